using RandomLongGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator;

namespace com.dortalix.jalrelor.stats.random.rng
{
	/// <summary>
	/// Hands out the generators of another iterable, each seeded with the same seeds before it is
	/// handed out. Each iterator starts again from the first generator of the source.
	/// </summary>
	public class ConstantSeeder : java.lang.Object, java.lang.Iterable
	{
		private readonly java.lang.Iterable generators;
		private readonly long[] seeds;

		/// <param name="generators"> an iterable of <seealso cref="RandomLongGenerator"/>s </param>
		/// <param name="seeds"> the seeds given to every generator </param>
		public ConstantSeeder(java.lang.Iterable generators, long[] seeds)
		{
			this.generators = generators;
			this.seeds = seeds;
		}

		public virtual java.util.Iterator iterator()
		{
			return new SeedingIterator(generators.iterator(), seeds);
		}

		private sealed class SeedingIterator : java.lang.Object, java.util.Iterator
		{
			private readonly java.util.Iterator source;
			private readonly long[] seeds;

			internal SeedingIterator(java.util.Iterator source, long[] seeds)
			{
				this.source = source;
				this.seeds = seeds;
			}

			public bool hasNext()
			{
				return source.hasNext();
			}

			public object next()
			{
				RandomLongGenerator generator = (RandomLongGenerator)source.next();
				generator.seed(seeds);
				return generator;
			}

			public void remove()
			{
				throw new java.lang.UnsupportedOperationException();
			}
		}
	}
}
