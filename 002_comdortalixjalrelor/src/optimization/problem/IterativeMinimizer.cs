using IterativeMethod = com.dortalix.jalrelor.misc.algorithm.iterative.IterativeMethod;

namespace com.dortalix.jalrelor.optimization.problem
{
	/// <summary>
	/// A minimization solution that is found by iterating from initial guesses: search from the
	/// initials, or setInitials and then step by hand.
	/// </summary>
	public interface IterativeMinimizer : MinimizationSolution, IterativeMethod
	{
	}
}
