using com.dortalix.jalrelor.algebra.linear.vector.doubles;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// The relative splitting test of BlockSplitPointSearch, chosen by a non-negative threshold:
	/// the coupling E(i) is negligible when |E(i)| is at most threshold times
	/// sqrt(|D(i)|) sqrt(|D(i+1)|).
	/// </summary>
	internal class DiagonalScaledCriterion : java.lang.Object, BlockSplitPointSearch.NegligibleCriterion
	{
		private readonly BlockSplitPointSearch search;
		private readonly Vector E;
		private readonly Vector D;

		internal DiagonalScaledCriterion(BlockSplitPointSearch search, Vector E, Vector D)
		{
			this.search = search;
			this.E = E;
			this.D = D;
		}

		public virtual bool isNegligible(int index)
		{
			return java.lang.Math.abs(E.get(index)) <= BlockSplitPointSearch.GetSplitThreshold(search) * java.lang.Math.sqrt(java.lang.Math.abs(D.get(index))) * java.lang.Math.sqrt(java.lang.Math.abs(D.get(index + 1)));
		}
	}
}
