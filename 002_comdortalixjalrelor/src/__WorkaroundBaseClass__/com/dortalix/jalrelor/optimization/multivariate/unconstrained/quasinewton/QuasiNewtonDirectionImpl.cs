/*
 * Abstract subclass of SteepestDescentMinimizer.SteepestDescentImpl, hidden from Java and editor
 * listings, which hands its minimizer and problem to the base and leaves getDirection for
 * subclasses.
 */
using System.ComponentModel;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.steepestdescent;
using com.dortalix.jalrelor.optimization.problem;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using IKVM.Attributes;
using java.lang;

namespace __WorkaroundBaseClass__.com.dortalix.jalrelor.optimization.multivariate.unconstrained.quasinewton
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[HideFromJava]
	public abstract class QuasiNewtonDirectionImpl : SteepestDescentMinimizer.SteepestDescentImpl
	{
		/// <summary>
		/// Internal, so only this assembly can derive from it.
		/// </summary>
		[HideFromJava]
		internal QuasiNewtonDirectionImpl(SteepestDescentMinimizer minimizer, C2OptimProblem problem) : base(minimizer, problem)
		{
		}

		[HideFromJava]
		protected internal override Vector getDirection(Vector x)
		{
			// A subclass that does not override getDirection fails here only when it is called.
			throw new AbstractMethodError();
		}
	}
}
