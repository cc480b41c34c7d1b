using System.Runtime.CompilerServices;
using UniformRNG = com.dortalix.jalrelor.stats.random.rng.univariate.uniform.UniformRNG;

namespace com.dortalix.jalrelor.stats.random.rng.univariate.normal
{
	/// <summary>
	/// Standard normal generator by Marsaglia's polar method: a point (x, y) drawn uniformly in the unit
	/// disc, with s = x^2 + y^2, gives two independent normals x*sqrt(-2 log(s) / s) and
	/// y*sqrt(-2 log(s) / s); the second is kept for the next call.
	/// </summary>
	public class StandardNormalRNG : java.lang.Object, RandomStandardNormalNumberGenerator
	{
		private readonly UniformRNG uniform = new UniformRNG();
		private double spare;
		private bool hasSpare;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void seed(params long[] seeds)
		{
			uniform.seed(seeds);
			// A kept value belongs to the old stream.
			hasSpare = false;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual double nextDouble()
		{
			if (hasSpare)
			{
				hasSpare = false;
				return spare;
			}
			double x;
			double y;
			double s;
			do
			{
				x = 2.0 * uniform.nextDouble() - 1.0;
				y = 2.0 * uniform.nextDouble() - 1.0;
				s = x * x + y * y;
			}
			while (s >= 1.0 || s == 0.0);
			double f = System.Math.Sqrt(-2.0 * System.Math.Log(s) / s);
			spare = y * f;
			hasSpare = true;
			return x * f;
		}
	}
}
