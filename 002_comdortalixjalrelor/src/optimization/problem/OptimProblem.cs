using RealScalarFunction = com.dortalix.jalrelor.analysis.function.rn2r1.RealScalarFunction;

namespace com.dortalix.jalrelor.optimization.problem
{
	/// <summary>
	/// An optimization problem: the objective function f to optimize over R^n.
	/// </summary>
	public interface OptimProblem
	{
		/// <returns> the objective function </returns>
		RealScalarFunction f();
	}
}
