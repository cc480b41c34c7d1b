/*
 * Computes eigenvalues and optionally eigenvectors of a symmetric matrix. It reduces the matrix to
 * tridiagonal form A = Q T Qᵀ and hands T's diagonal and subdiagonal to an MR3 solver. Eigenvalues
 * come straight from the solver. Eigenvectors are mapped back to A's basis by multiplying with Q.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.diagonalization;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.triangle;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.misc;

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.eigen.mr3
{

	public class SymmetricEigenByMR3 : java.lang.Object, Spectrum
	{
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private Matrix q;

		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private MR3 eigenSolver;

		[LineNumberTable(new byte[] { 159, 86, 98, 232, 27, 248, 159, 155, 242, 160, 
            193, 250, 159, 161, 232, 123, 236, 159, 68, 255, 0, 160, 173 }), MethodImpl(MethodImplOptions.NoInlining)]
		public SymmetricEigenByMR3(Matrix A, bool wantEigenvector, double epsilon)
		{
			// Symmetry is checked within epsilon before any work, so a non-symmetric input fails
			// here.
			ArgumentAssertion.assertTrue(MatrixPropertyUtils.isSymmetric(A, epsilon), "MR3 algorithm applies only to symmetric matrix", new object[0]);
			Matrix symmetricMatrix;
			// Inputs that are not already a SymmetricMatrix are wrapped so the tridiagonal
			// decomposition gets that type.
			if (!(A is SymmetricMatrix))
				symmetricMatrix = new SymmetricMatrix(A);
			else
				symmetricMatrix = A;
			SymmetricTridiagonalDecomposition symmetricTridiagonalDecomposition = new SymmetricTridiagonalDecomposition(symmetricMatrix);
			TridiagonalMatrix tridiagonalMatrix = symmetricTridiagonalDecomposition.T();
			// Q is kept because the solver only sees T, and its eigenvectors must be rotated back.
			this.q = symmetricTridiagonalDecomposition.Q();
			MR3.clinit();
			this.eigenSolver = new MR3(tridiagonalMatrix.getDiagonal(), tridiagonalMatrix.getSubDiagonal(), wantEigenvector);
		}

		[LineNumberTable(275), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Matrix getEigenvectorMatrix()
		{
			// T's eigenvectors times Q gives A's eigenvectors; the product is recomputed on every
			// call.
			return q.multiply(eigenSolver.getEigenvectorMatrix());
		}

		[LineNumberTable(new byte[] { 159, 178, 241, 160, 150 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/dortalix/jalrelor/algebra/linear/vector/doubles/Vector;>;")]
		public virtual java.util.List getEigenvectors()
		{
			// Each column of the eigenvector matrix becomes one list element, in column order.
			return java.util.Arrays.asList((object[])MatrixUtils.toColumns(this.getEigenvectorMatrix()));
		}

		[LineNumberTable(119), Signature("()Ljava/util/List<Ljava/lang/Double;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getEigenvalues()
		{
			return this.eigenSolver.getEigenvalues();
		}
	}
}
