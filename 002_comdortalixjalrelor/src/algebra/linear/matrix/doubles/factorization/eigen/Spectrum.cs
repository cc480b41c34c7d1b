namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen
{
	/// <summary>
	/// The eigenvalues of a matrix, as found by an eigen-decomposition.
	/// </summary>
	public interface Spectrum
	{
		/// <returns> the eigenvalues, a list of java.lang.Double </returns>
		java.util.List getEigenvalues();
	}
}
