/*
 * A message with no fields, so only its type carries meaning to a receiver.
 */
#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka.message
{
	using IKVM.Attributes;

	[SourceFile("agb")]
	public class CollectWorkerCounts : object
	{
		[LineNumberTable(200)]
		public CollectWorkerCounts()
		{
		}
	}
}
