namespace com.dortalix.jalrelor.grid.config.remote
{
	/// <summary>
	/// Settings of a remote executor: the host it listens on, its slaves, how many results it keeps
	/// waiting, failure detection and the generators' seeds.
	/// </summary>
	public interface RemoteConfiguration
	{
		/// <summary>
		/// When a slave counts as failed and how often its work is sent again.
		/// </summary>
		public interface FailureDetectionConfiguration
		{
			/// <returns> how long a job may stay unanswered, in milliseconds </returns>
			long timeoutMillis();

			/// <returns> how often unanswered jobs are looked for, in milliseconds </returns>
			long timeoutScanIntervalMillis();

			/// <returns> how often a failed job is sent again </returns>
			int maximumRetries();
		}

		/// <returns> the hostname the master's actor system listens on </returns>
		string hostname();

		/// <returns> the slaves, a list of Host </returns>
		java.util.List slaves();

		/// <returns> the failure detection settings, or null for none </returns>
		FailureDetectionConfiguration failureDetectionConfiguration();

		com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dynamicCreatorConfig();

		/// <returns> whether every run must give the same results </returns>
		bool repeatable();

		/// <returns> how many jobs the master keeps sent out at once </returns>
		int remoteQueueSize();
	}
}
