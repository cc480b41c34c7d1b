using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

namespace com.dortalix.jalrelor.optimization.multivariate.constrained.convex.sdp.problem
{
	/// <summary>
	/// A semidefinite program in its dual form:
	///   max b'y  subject to  y_1 A_1 + ... + y_p A_p + S = C,  S positive semidefinite,
	/// with C and the A_i symmetric n x n matrices. Its primal is
	///   min C.X  subject to  A_i.X = b_i,  X positive semidefinite,
	/// where A.X = tr(A X).
	/// </summary>
	public class SDPDualProblem : java.lang.Object
	{
		private readonly Vector b_;
		private readonly Matrix C_;
		private readonly Matrix[] A_;

		/// <param name="b"> the objective coefficients, one for each A_i </param>
		/// <param name="C"> the symmetric matrix that bounds the combination of the A_i </param>
		/// <param name="A"> the symmetric constraint matrices A_1, ..., A_p </param>
		public SDPDualProblem(Vector b, Matrix C, params Matrix[] A)
		{
			this.b_ = b;
			this.C_ = C;
			this.A_ = A;
		}

		/// <returns> n, the dimension of the matrices </returns>
		public virtual int n()
		{
			return C_.nRows();
		}

		/// <returns> p, the number of constraint matrices (and of dual variables) </returns>
		public virtual int p()
		{
			return A_.Length;
		}

		public virtual Vector b()
		{
			return b_;
		}

		public virtual Matrix C()
		{
			return C_;
		}

		/// <param name="i"> the index of a constraint matrix, from 1 to p </param>
		public virtual Matrix A(int i)
		{
			return A_[i - 1];
		}
	}
}
