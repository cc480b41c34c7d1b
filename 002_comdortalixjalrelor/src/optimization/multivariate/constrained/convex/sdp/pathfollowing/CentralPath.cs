using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

namespace com.dortalix.jalrelor.optimization.multivariate.constrained.convex.sdp.pathfollowing
{
	/// <summary>
	/// A point (X, y, S) of a semidefinite program's primal and dual variables, as followed along
	/// the central path: X the primal matrix, y the dual vector, S the dual slack matrix.
	/// </summary>
	public class CentralPath : java.lang.Object
	{
		/// <summary>
		/// the dual vector y
		/// </summary>
		public readonly Vector y;

		/// <summary>
		/// the primal matrix X
		/// </summary>
		public readonly Matrix X;

		/// <summary>
		/// the dual slack matrix S
		/// </summary>
		public readonly Matrix S;

		/// <param name="X"> the primal matrix </param>
		/// <param name="y"> the dual vector </param>
		/// <param name="S"> the dual slack matrix </param>
		public CentralPath(Matrix X, Vector y, Matrix S)
		{
			this.X = X;
			this.y = y;
			this.S = S;
		}
	}
}
