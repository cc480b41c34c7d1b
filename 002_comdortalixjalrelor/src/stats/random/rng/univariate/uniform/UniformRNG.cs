using MersenneTwister = com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.MersenneTwister;

namespace com.dortalix.jalrelor.stats.random.rng.univariate.uniform
{
	/// <summary>
	/// Uniform generator on [0, 1), drawing from its own Mersenne Twister (MT19937). Until it is
	/// seeded, each instance starts from a different seed.
	/// </summary>
	public class UniformRNG : java.lang.Object, RandomLongGenerator
	{
		private readonly MersenneTwister twister = new MersenneTwister();

		public virtual void seed(params long[] seeds)
		{
			twister.seed(seeds);
		}

		public virtual double nextDouble()
		{
			return twister.nextDouble();
		}

		public virtual long nextLong()
		{
			return twister.nextLong();
		}
	}
}
