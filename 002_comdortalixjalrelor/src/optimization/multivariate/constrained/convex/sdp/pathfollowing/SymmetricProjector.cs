using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;

namespace com.dortalix.jalrelor.optimization.multivariate.constrained.convex.sdp.pathfollowing
{
	/// <summary>
	/// The projection of a square matrix onto the symmetric matrices: its symmetric part
	/// (A + A') / 2.
	/// </summary>
	public class SymmetricProjector : java.lang.Object
	{
		public virtual Matrix evaluate(Matrix A)
		{
			return A.add(A.t()).scaled(0.5);
		}
	}
}
