namespace com.dortalix.jalrelor.stats.random.rng.univariate
{
	/// <summary>
	/// Binomial generator: the number of successes in n independent trials, each succeeding with
	/// probability p, each trial one uniform draw from the given generator.
	/// </summary>
	public class BinomialRNG : java.lang.Object, RandomNumberGenerator
	{
		private readonly int n;
		private readonly double p;
		private readonly RandomLongGenerator uniform;

		/// <param name="n"> the number of trials </param>
		/// <param name="p"> the probability of success in a trial </param>
		/// <param name="uniform"> the uniform generator the trials draw from </param>
		public BinomialRNG(int n, double p, RandomLongGenerator uniform)
		{
			this.n = n;
			this.p = p;
			this.uniform = uniform;
		}

		/// <returns> the number of successes, as a double </returns>
		public virtual double nextDouble()
		{
			int successes = 0;
			for (int i = 0; i < n; i++)
			{
				if (uniform.nextDouble() < p)
				{
					successes++;
				}
			}
			return successes;
		}
	}
}
