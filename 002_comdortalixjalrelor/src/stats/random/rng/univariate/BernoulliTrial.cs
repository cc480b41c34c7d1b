namespace com.dortalix.jalrelor.stats.random.rng.univariate
{
	/// <summary>
	/// A single Bernoulli trial: success with probability p, from one uniform draw.
	/// </summary>
	public sealed class BernoulliTrial : java.lang.Object
	{
		private BernoulliTrial()
		{
		}

		/// <param name="uniform"> the uniform generator on [0, 1) </param>
		/// <param name="p"> the probability of success; 0 never succeeds, 1 always does </param>
		/// <returns> true on success </returns>
		public static bool nextTrial(RandomNumberGenerator uniform, double p)
		{
			return uniform.nextDouble() < p;
		}
	}
}
