using RandomNumberGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.RandomNumberGenerator;

namespace com.dortalix.jalrelor.stats.random.rng.multivariate
{
	/// <summary>
	/// A vector of independent, identically distributed draws from one univariate generator.
	/// </summary>
	public class IID : java.lang.Object, RandomVectorGenerator
	{
		private readonly RandomNumberGenerator rng;
		private readonly int dimension;

		/// <param name="rng"> the univariate generator </param>
		/// <param name="dimension"> the length of the vectors </param>
		public IID(RandomNumberGenerator rng, int dimension)
		{
			this.rng = rng;
			this.dimension = dimension;
		}

		public virtual double[] nextVector()
		{
			double[] v = new double[dimension];
			for (int i = 0; i < dimension; i++)
			{
				v[i] = rng.nextDouble();
			}
			return v;
		}
	}
}
