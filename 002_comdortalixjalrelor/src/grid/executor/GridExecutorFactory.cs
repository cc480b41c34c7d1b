namespace com.dortalix.jalrelor.grid.executor
{
	/// <summary>
	/// Makes grid executors from one configuration. The caller owns each executor it gets and shuts
	/// it down.
	/// </summary>
	public interface GridExecutorFactory
	{
		GridExecutor newExecutor();
	}
}
