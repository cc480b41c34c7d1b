using com.dortalix.jalrelor.algebra.linear.vector.doubles;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// The absolute splitting test of BlockSplitPointSearch, chosen by a negative threshold: the
	/// coupling E(i) is negligible when |E(i)| is at most |threshold| times the matrix norm.
	/// </summary>
	internal class OffDiagonalCriterion : java.lang.Object, BlockSplitPointSearch.NegligibleCriterion
	{
		private readonly BlockSplitPointSearch search;
		private readonly Vector E;

		internal OffDiagonalCriterion(BlockSplitPointSearch search, Vector E)
		{
			this.search = search;
			this.E = E;
		}

		public virtual bool isNegligible(int index)
		{
			return java.lang.Math.abs(E.get(index)) <= java.lang.Math.abs(BlockSplitPointSearch.GetSplitThreshold(search)) * BlockSplitPointSearch.GetMatrixNorm(search);
		}
	}
}
