using StandardNormalRNG = com.dortalix.jalrelor.stats.random.rng.univariate.normal.StandardNormalRNG;

namespace com.dortalix.jalrelor.stats.random.rng.multivariate
{
	/// <summary>
	/// Multivariate standard normal generator, N(0, I): a vector of independent standard normals.
	/// Correlated normals are L * z for a Cholesky factor L of the covariance.
	/// </summary>
	public class NormalRVG : java.lang.Object, RandomVectorGenerator, Seedable
	{
		private readonly StandardNormalRNG z = new StandardNormalRNG();
		private readonly IID iid;

		/// <param name="dimension"> the length of the vectors </param>
		public NormalRVG(int dimension)
		{
			iid = new IID(z, dimension);
		}

		public virtual void seed(params long[] seeds)
		{
			z.seed(seeds);
		}

		public virtual double[] nextVector()
		{
			return iid.nextVector();
		}
	}
}
