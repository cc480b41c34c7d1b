namespace com.dortalix.jalrelor.optimization
{
	/// <summary>
	/// Solves an optimization problem. What it takes and gives depends on the kind of optimizer:
	/// e.g. an OptimProblem in, a MinimizationSolution out.
	/// </summary>
	public interface Optimizer
	{
		/// <param name="problem"> the problem to solve </param>
		/// <returns> the solution (often one that still searches, from initials given to it) </returns>
		object solve(object problem);
	}
}
