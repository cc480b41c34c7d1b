namespace com.dortalix.jalrelor.stats.random.rng.multivariate
{
	/// <summary>
	/// A generator of random vectors from one multivariate distribution.
	/// </summary>
	public interface RandomVectorGenerator
	{
		/// <returns> the next random vector </returns>
		double[] nextVector();
	}
}
