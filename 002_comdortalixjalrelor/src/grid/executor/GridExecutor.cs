namespace com.dortalix.jalrelor.grid.executor
{
	/// <summary>
	/// Runs a function over a list of inputs, on local threads or on remote slaves, and gives the
	/// results in input order.
	/// </summary>
	public interface GridExecutor
	{
		/// <summary>
		/// Applies f to every input; result i is f applied to input i.
		/// </summary>
		java.util.List map(java.util.List xs, com.dortalix.jalrelor.grid.function.Function f);

		/// <summary>
		/// Applies f to start, start + increment, ... while below end.
		/// </summary>
		java.util.List forLoop(int start, int end, int increment, com.dortalix.jalrelor.grid.function.Function f);

		/// <summary>
		/// Applies f to every index from start up to end - 1.
		/// </summary>
		java.util.List forLoop(int start, int end, com.dortalix.jalrelor.grid.function.Function f);

		/// <summary>
		/// Releases the threads or actor systems of this executor.
		/// </summary>
		void shutdown();
	}
}
