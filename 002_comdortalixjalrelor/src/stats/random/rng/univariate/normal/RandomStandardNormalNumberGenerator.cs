namespace com.dortalix.jalrelor.stats.random.rng.univariate.normal
{
	/// <summary>
	/// A seedable generator of standard normal numbers, N(0, 1).
	/// </summary>
	public interface RandomStandardNormalNumberGenerator : RandomNumberGenerator, Seedable
	{
	}
}
