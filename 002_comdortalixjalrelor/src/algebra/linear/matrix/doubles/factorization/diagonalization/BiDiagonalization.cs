using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.diagonalization
{
	/// <summary>
	/// A = U B V^t, with B upper bidiagonal and U, V orthogonal.
	/// </summary>
	public interface BiDiagonalization
	{
		/// <returns> B </returns>
		BidiagonalMatrix GetBidiagonal();

		/// <returns> U </returns>
		Matrix GetLeftVectors();

		/// <returns> V </returns>
		Matrix GetRightVectors();
	}
}
