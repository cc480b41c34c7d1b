#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka.message
{
	using IKVM.Attributes;

	/// <summary>
	/// Sent to a slave to ask how many workers it runs; the id comes back in the reply.
	/// </summary>
	[SourceFile("ucb")]
	public class WorkerCountRequest : object
	{
		[Modifiers(Modifiers.Private)]
		private int slave;

		[LineNumberTable(new byte[]{160, 64, 232, 97, 231, 159, 138})]
		public WorkerCountRequest(int slaveId)
		{
			slave = slaveId;
		}

		public virtual int slaveId()
		{
			return slave;
		}
	}

}
