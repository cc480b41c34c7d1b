/*
 * Wraps an array of messages in a single object. The array is stored as given, and messages
 * returns that same array without copying it.
 */
#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka.message
{
	using IKVM.Attributes;

	[SourceFile("lkb")]
	public sealed class BroadcastMessage : object
	{
		[Modifiers(Modifiers.Private)]
		private object[] payload;

		[LineNumberTable(new byte[]{160, 157, 232, 159, 136, 231, 159, 143})]
		public BroadcastMessage(object[] messages)
		{
			payload = messages;
		}

		public object[] messages()
		{
			return payload;
		}
	}

}
