using RealVectorFunction = com.dortalix.jalrelor.analysis.function.rn2rm.RealVectorFunction;

namespace com.dortalix.jalrelor.optimization.problem
{
	/// <summary>
	/// An optimization problem whose objective is smooth, so that the minimizers that follow the
	/// gradient (steepest descent, quasi-Newton) can use it.
	/// </summary>
	public interface C2OptimProblem : OptimProblem
	{
		/// <returns> the gradient of f: a function from R^n to R^n </returns>
		RealVectorFunction g();
	}
}
