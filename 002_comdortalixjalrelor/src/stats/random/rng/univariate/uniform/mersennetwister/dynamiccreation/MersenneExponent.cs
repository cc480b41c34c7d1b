namespace com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.dynamiccreation
{
	/// <summary>
	/// A Mersenne exponent p (2^p - 1 prime): the period 2^p - 1 of the twisters that DynamicCreator
	/// makes.
	/// </summary>
	public sealed class MersenneExponent : java.lang.Enum
	{
		/// <summary>
		/// p = 521, the period the grid gives its generators.
		/// </summary>
		public static readonly MersenneExponent bsq = new MersenneExponent("bsq", 0, 521);

		private readonly int p;

		private MersenneExponent(string name, int ordinal, int p)
			: base(name, ordinal)
		{
			this.p = p;
		}

		/// <returns> the exponent p </returns>
		internal int exponent()
		{
			return p;
		}
	}
}
