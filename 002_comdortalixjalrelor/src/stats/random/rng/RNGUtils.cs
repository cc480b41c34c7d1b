using RandomLongGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator;
using RandomStandardNormalNumberGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.normal.RandomStandardNormalNumberGenerator;
using StandardNormalRNG = com.dortalix.jalrelor.stats.random.rng.univariate.normal.StandardNormalRNG;
using UniformRNG = com.dortalix.jalrelor.stats.random.rng.univariate.uniform.UniformRNG;

namespace com.dortalix.jalrelor.stats.random.rng
{
	/// <summary>
	/// Generators shared by the code that is given none. Their draws are synchronized; seeding one
	/// changes the draws of every user.
	/// </summary>
	public sealed class RNGUtils
	{
		/// <summary>
		/// The shared uniform generator.
		/// </summary>
		public static readonly RandomLongGenerator UniformLongRng = new UniformRNG();

		/// <summary>
		/// The shared standard normal generator.
		/// </summary>
		public static readonly RandomStandardNormalNumberGenerator StandardNormalRng = new StandardNormalRNG();

		private RNGUtils()
		{
		}
	}
}
