namespace com.dortalix.jalrelor.stats.random.rng.univariate
{
	/// <summary>
	/// A generator of random numbers from one univariate distribution.
	/// </summary>
	public interface RandomNumberGenerator
	{
		/// <returns> the next random number </returns>
		double nextDouble();
	}
}
