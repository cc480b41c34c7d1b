namespace com.dortalix.jalrelor.stats.random.rng.univariate
{
	/// <summary>
	/// A seedable uniform generator that gives random 64-bit integers as well as numbers in [0, 1)
	/// from nextDouble.
	/// </summary>
	public interface RandomLongGenerator : RandomNumberGenerator, Seedable
	{
		/// <returns> the next random long, uniform over all 2^64 values </returns>
		long nextLong();
	}
}
