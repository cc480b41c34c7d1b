namespace com.dortalix.jalrelor.grid.config.local
{
	/// <summary>
	/// Settings of a local executor.
	/// </summary>
	public interface LocalConfiguration
	{
		/// <returns> the number of worker threads </returns>
		int concurrency();

		/// <returns> the seeds of the workers' random-number generators </returns>
		com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dynamicCreatorConfig();
	}
}
