using System;
using System.Runtime.Serialization;
using System.Security;
using akka.actor;
using akka.japi;
using com.dortalix.jalrelor.grid.config.remote;
using com.dortalix.jalrelor.grid.executor.remote.akka.actor;
using ikvm.@internal;

namespace com.dortalix.jalrelor.grid.executor.remote.akka
{

	/// <summary>
	/// Builds failure detectors for a master using the configured scan interval, timeout and retry
	/// count.
	/// </summary>
	internal sealed class FailureDetectorProps : java.lang.Object, Master.MasterAwareProps
	{
		internal RemoteConfiguration.FailureDetectionConfiguration FailureDetection;

		internal FailureDetectorProps(RemoteConfiguration.FailureDetectionConfiguration failureDetection)
		{
			this.FailureDetection = failureDetection;
		}
		
		public Props props(ActorRef master)
		{
			return new Props(new ConfiguredFailureDetectorFactory(this, master));
		}
	}
}
