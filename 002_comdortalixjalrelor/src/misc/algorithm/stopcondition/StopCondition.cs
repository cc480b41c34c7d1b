namespace com.dortalix.jalrelor.misc.algorithm.stopcondition
{
	/// <summary>
	/// Decides when an iterative algorithm stops, from its current state and the values it has
	/// computed there (e.g. the best point found so far and its function value).
	/// </summary>
	public interface StopCondition
	{
		/// <param name="state"> the current state of the algorithm </param>
		/// <param name="values"> the values computed at that state </param>
		/// <returns> true when the algorithm should stop </returns>
		bool isStopped(object state, params double[] values);
	}
}
