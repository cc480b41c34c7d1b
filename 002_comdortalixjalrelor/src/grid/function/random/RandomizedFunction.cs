namespace com.dortalix.jalrelor.grid.function.random
{
	/// <summary>
	/// A function that draws random numbers. It does not make its generators itself: each thread
	/// or worker that runs it gets its own generators, made by getRNGFactory() from a seed generator
	/// that the executor hands out, so runs with the same seeds give the same results. In eval, the
	/// function reads its generators from rngs().
	/// </summary>
	public abstract class RandomizedFunction : java.lang.Object, com.dortalix.jalrelor.grid.function.Function
	{
		/// <summary>
		/// Gives the generators of the current thread or worker.
		/// </summary>
		public interface RNGSource
		{
			RNGs rngs();
		}

		/// <summary>
		/// Makes a set of generators from a seed generator.
		/// </summary>
		public interface RNGFactory
		{
			RNGs newRNGs(com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator seedGenerator);
		}

		[System.NonSerialized]
		private RNGSource rngSource;

		public abstract object eval(object x);

		/// <returns> the factory of this function's generators </returns>
		public abstract RNGFactory getRNGFactory();

		/// <returns> the generators of the thread or worker that runs this function </returns>
		protected internal virtual RNGs rngs()
		{
			if (rngSource == null)
			{
				throw new java.lang.IllegalStateException("a randomized function gets its generators from a grid executor");
			}
			return rngSource.rngs();
		}

		/// <summary>
		/// Binds a copy of f to a source of generators; f itself is left as it is.
		/// </summary>
		/// <returns> a copy of f whose rngs() come from source </returns>
		public static com.dortalix.jalrelor.grid.function.Function withRngSource(RandomizedFunction f, RNGSource source)
		{
			RandomizedFunction bound = (RandomizedFunction)f.clone();
			bound.rngSource = source;
			return bound;
		}
	}
}
