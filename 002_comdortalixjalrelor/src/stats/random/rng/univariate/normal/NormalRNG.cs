namespace com.dortalix.jalrelor.stats.random.rng.univariate.normal
{
	/// <summary>
	/// Normal generator with mean mu and standard deviation sigma: mu + sigma * z for a standard
	/// normal z.
	/// </summary>
	public class NormalRNG : java.lang.Object, RandomNumberGenerator, Seedable
	{
		private readonly double mu;
		private readonly double sigma;
		private readonly StandardNormalRNG z = new StandardNormalRNG();

		/// <param name="mu"> the mean </param>
		/// <param name="sigma"> the standard deviation </param>
		public NormalRNG(double mu, double sigma)
		{
			this.mu = mu;
			this.sigma = sigma;
		}

		public virtual void seed(params long[] seeds)
		{
			z.seed(seeds);
		}

		public virtual double nextDouble()
		{
			return mu + sigma * z.nextDouble();
		}
	}
}
