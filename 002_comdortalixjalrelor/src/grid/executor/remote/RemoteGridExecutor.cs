namespace com.dortalix.jalrelor.grid.executor.remote
{
	/// <summary>
	/// A grid executor that runs its work on slave nodes over the network.
	/// </summary>
	public interface RemoteGridExecutor : com.dortalix.jalrelor.grid.executor.GridExecutor
	{
		/// <returns> the settings this executor was made with </returns>
		com.dortalix.jalrelor.grid.config.remote.RemoteConfiguration configuration();
	}
}
