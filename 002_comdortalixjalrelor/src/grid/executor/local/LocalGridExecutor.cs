namespace com.dortalix.jalrelor.grid.executor.local
{
	/// <summary>
	/// A grid executor that runs on the threads of this process.
	/// </summary>
	public interface LocalGridExecutor : com.dortalix.jalrelor.grid.executor.GridExecutor
	{
		/// <summary>
		/// The settings this executor was made with, or null when it was made without any.
		/// </summary>
		com.dortalix.jalrelor.grid.config.local.LocalConfiguration configuration();
	}
}
