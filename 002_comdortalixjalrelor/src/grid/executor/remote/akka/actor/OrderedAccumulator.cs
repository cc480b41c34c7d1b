namespace com.dortalix.jalrelor.grid.executor.remote.akka.actor
{
	using ActorRef = global::akka.actor.ActorRef;
	using GetResults = com.dortalix.jalrelor.grid.executor.remote.akka.message.GetResults;
	using Result = com.dortalix.jalrelor.grid.executor.remote.akka.message.Result;

	/// <summary>
	/// Gathers the results of a map call of a known size at their indices. The first Result of each
	/// index counts (a failure as null); later ones are ignored. GetResults is answered once every
	/// index has its result, at once for a call of no inputs, with a Result whose index is the size
	/// and whose value is the list of results in input order.
	/// </summary>
	public class OrderedAccumulator : global::akka.actor.UntypedActor
	{
		private readonly object[] results;

		private readonly bool[] filled;

		private int count;

		private ActorRef requester;

		public static void clinit()
		{
		}

		/// <param name="size"> the number of results </param>
		public OrderedAccumulator(int size)
		{
			results = new object[size];
			filled = new bool[size];
		}

		public override void onReceive(object message)
		{
			if (message is Result)
			{
				Result result = (Result)message;
				if (!filled[result.index()])
				{
					filled[result.index()] = true;
					results[result.index()] = result.value();
					count++;
				}
				answerWhenDone();
			}
			else if (message is GetResults)
			{
				requester = getSender();
				answerWhenDone();
			}
			else
			{
				unhandled(message);
			}
		}

		private void answerWhenDone()
		{
			if (requester != null && count == results.Length)
			{
				requester.tell(Result.success(results.Length, new java.util.ArrayList(java.util.Arrays.asList(results))), getSelf());
				requester = null;
			}
		}
	}
}
