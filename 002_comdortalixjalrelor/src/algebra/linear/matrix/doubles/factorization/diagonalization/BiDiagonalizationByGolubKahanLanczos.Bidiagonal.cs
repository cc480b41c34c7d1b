using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.diagonalization
{
	public partial class BiDiagonalizationByGolubKahanLanczos
	{
		/// <summary>
		/// the upper bidiagonal matrix B of A = U B V^t
		/// </summary>
		private BidiagonalMatrix bidiagonal;
	}
}
