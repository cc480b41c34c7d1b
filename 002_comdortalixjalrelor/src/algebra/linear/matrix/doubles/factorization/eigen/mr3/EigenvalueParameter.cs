namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{
	/// <summary>
	/// The state of a bisection over the eigenvalues from..to of a block: for each 1-based index,
	/// the interval that holds the eigenvalue and whether it has converged. Index 0 is unused.
	/// </summary>
	internal class EigenvalueParameter : java.lang.Object
	{
		internal readonly double[] leftBoundary;
		internal readonly double[] rightBoundary;
		internal readonly bool[] converged;

		/// <param name="to"> the largest index bisected </param>
		internal EigenvalueParameter(int to)
		{
			leftBoundary = new double[to + 1];
			rightBoundary = new double[to + 1];
			converged = new bool[to + 1];
		}
	}
}
