#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka.message
{
	using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
	using MersenneExponent = com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.dynamiccreation.MersenneExponent;

	/// <summary>
	/// Sets up a generator for a range of ids: the period plus one Mersenne Twister seed array and
	/// one DynamicCreator seed array.
	/// </summary>
	public sealed class InitDynamicCreator : java.lang.Object
	{
		private long[] mtSeedValues;
		private long[] dcSeedValues;
		private MersenneExponent exponent;
		private InitDynamicCreator.IdRange range;

		public MersenneExponent period()
		{
			return this.exponent;
		}

		public long[] dcSeeds()
		{
			return this.dcSeedValues;
		}

		public long[] mtSeeds()
		{
			return this.mtSeedValues;
		}

		/// <param name="idRange"> The range of ids for mtSeeds and dcSeeds. </param>
		/// <param name="period"> The MersenneNumber period. </param>
		/// <param name="mtSeeds"> The MersenneTwister seeds. </param>
		/// <param name="dcSeeds"> The DynamicCreator seeds. </param>
		public InitDynamicCreator(InitDynamicCreator.IdRange idRange, MersenneExponent period, long[] mtSeeds, long[] dcSeeds)
		{
			// The seed arrays are stored as given and returned as they are by mtSeeds() and
			// dcSeeds(), so later changes by the caller show through.
			range = idRange;
			exponent = period;
			mtSeedValues = mtSeeds;
			dcSeedValues = dcSeeds;
		}

		public InitDynamicCreator.IdRange idRange()
		{
			return range;
		}

		public sealed class IdRange : java.lang.Object
		{
			private int endId;
			private int startId;

			/// <summary>
			/// Construct a id-range starting at start and ending at end - 1.
			/// 
			/// Eg. start = 3, end = 8, then the range has ids {3, 4, 5, 6, 7} </summary>
			/// <param name="start">  The beginning of the range (inclusive). </param>
			/// <param name="end"> The end of the range (exclusive). </param>
			public IdRange(int start, int end)
			{
				// Both bounds must be non-negative and start may equal end, giving an empty range.
				ArgumentAssertion.assertNonNegative(java.lang.Integer.valueOf(start), "start");
				ArgumentAssertion.assertNonNegative(java.lang.Integer.valueOf(end), "end");
				ArgumentAssertion.assertTrue(start <= end, "invalid id range: start > end", new object[0]);
				this.startId = start;
				this.endId = end;
			}

			public int start()
			{
				return this.startId;
			}

			/// <returns> The length of the range. </returns>
			public int length()
			{
				// Never negative, because the constructor rejects start > end; for example {3..7}
				// gives 8 - 3 = 5.
				return this.endId - this.startId;
			}

			public int end()
			{
				return this.endId;
			}

			/// <returns> An empty id-range. </returns>
			public static InitDynamicCreator.IdRange emptyRange()
			{
				return new InitDynamicCreator.IdRange(0, 0);
			}

			/// <param name="id"> The single id. </param>
			/// <returns> The id-range containing the only id. </returns>
			public static InitDynamicCreator.IdRange singleId(int id)
			{
				// For example id 4 gives [4, 5), length 1.
				return new InitDynamicCreator.IdRange(id, id + 1);
			}
		}
	}

}
