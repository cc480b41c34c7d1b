namespace com.dortalix.jalrelor.optimization.problem
{
	/// <summary>
	/// The result of a minimization: the point where the objective is least, and its value there.
	/// </summary>
	public interface MinimizationSolution
	{
		/// <returns> the minimum value of the objective </returns>
		double minimum();

		/// <returns> the point where the minimum is attained </returns>
		object minimizer();
	}
}
