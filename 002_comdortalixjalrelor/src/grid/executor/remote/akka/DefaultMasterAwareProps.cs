using akka.actor;
using com.dortalix.jalrelor.grid.executor.remote.akka.actor;

namespace com.dortalix.jalrelor.grid.executor.remote.akka
{
	/// <summary>
	/// Builds a failure detector for a given master with default settings, used when no
	/// failure-detection configuration is supplied.
	/// </summary>
	internal sealed class DefaultMasterAwareProps : java.lang.Object, Master.MasterAwareProps
	{
		internal DefaultMasterAwareProps()
		{
		}

		public Props props(ActorRef master)
		{
			return new Props(new DefaultFailureDetectorFactory(this, master));
		}
	}
}
