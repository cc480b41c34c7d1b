#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka.message
{
	using IKVM.Attributes;

	[SourceFile("dbb")]
	public class WorkerCountReply : object
	{
		[Modifiers(Modifiers.Private)]
		private int slave;

		[Modifiers(Modifiers.Private)]
		private int workers;
		public virtual int nWorkers()
		{
			return this.workers;
		}

		public virtual int slaveId()
		{
			return slave;
		}

		/// <summary>
		/// Pairs a worker count with the id of the slave that reported it, so the sender can match
		/// replies to requests.
		/// </summary>
		[LineNumberTable(new byte[]{160, 97, 232, 159, 138, 231, 160, 138, 103})]
		public WorkerCountReply(int slaveId, int nWorkers)
		{
			slave = slaveId;
			this.workers = nWorkers;
		}
	}

}
