namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3.getvec
{
	/// <summary>
	/// The result of a differential qd transform of L D L^t - lambda I, 1-based (index 0 unused):
	/// the subdiagonal of the new unit bidiagonal factor, the auxiliary quantities of the
	/// recurrence (s(i) for the stationary transform, p(i) for the progressive one; the twisted
	/// pivot at k is s(k) + p(k) + lambda), the number of negative pivots, and whether the
	/// overflow-protected sweep was used.
	/// </summary>
	internal class QDDecomposition
	{
		internal readonly double[] subDiagonal;
		internal readonly int negCount;
		internal readonly double[] intermediate;
		internal readonly bool sawNaN;

		internal QDDecomposition(double[] subDiagonal, int negCount, double[] intermediate, bool sawNaN)
		{
			this.subDiagonal = subDiagonal;
			this.negCount = negCount;
			this.intermediate = intermediate;
			this.sawNaN = sawNaN;
		}
	}
}
