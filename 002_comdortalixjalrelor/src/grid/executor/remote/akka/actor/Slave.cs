namespace com.dortalix.jalrelor.grid.executor.remote.akka.actor
{
	using ActorRef = global::akka.actor.ActorRef;
	using InitDynamicCreator = com.dortalix.jalrelor.grid.executor.remote.akka.message.InitDynamicCreator;
	using Work = com.dortalix.jalrelor.grid.executor.remote.akka.message.Work;
	using WorkerCountReply = com.dortalix.jalrelor.grid.executor.remote.akka.message.WorkerCountReply;
	using WorkerCountRequest = com.dortalix.jalrelor.grid.executor.remote.akka.message.WorkerCountRequest;
	using DynamicCreator = com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister.dynamiccreation.DynamicCreator;
	using RandomLongGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator;

	/// <summary>
	/// The actor of a slave node: it runs nWorkers Worker actors and hands them the Work that masters
	/// send, in turn, with the master as the sender so that results go straight back to it.
	/// <para>
	/// WorkerCountRequest is answered with the number of workers. InitDynamicCreator gives worker k
	/// the Mersenne Twister of id idRange.start() + k that a DynamicCreator with the message's period
	/// and dcSeeds makes, seeded with its mtSeeds, as a ConstantSeeder over that DynamicCreator gives
	/// it; the turn then starts again at worker 0, so the same Work in the same order meets the same
	/// generators.
	/// </para>
	/// </summary>
	public class Slave : global::akka.actor.UntypedActor
	{
		private readonly int nWorkers;

		private ActorRef[] workers;

		private int nextWorker;

		public static void clinit()
		{
		}

		/// <summary>
		/// A slave with as many workers as the kernel's default (one per processor).
		/// </summary>
		public Slave() : this(com.dortalix.jalrelor.grid.executor.remote.akka.Kernel.N_WORKERS)
		{
		}

		public Slave(int nWorkers)
		{
			this.nWorkers = nWorkers;
		}

		public override void preStart()
		{
			workers = new ActorRef[nWorkers];
			for (int i = 0; i < nWorkers; i++)
			{
				workers[i] = getContext().actorOf(new global::akka.actor.Props(global::ikvm.@internal.ClassLiteral<Worker>.Value));
			}
		}

		public override void onReceive(object message)
		{
			if (message is Work)
			{
				workers[nextWorker].tell(message, getSender());
				nextWorker = (nextWorker + 1) % nWorkers;
			}
			else if (message is WorkerCountRequest)
			{
				getSender().tell(new WorkerCountReply(((WorkerCountRequest)message).slaveId(), nWorkers), getSelf());
			}
			else if (message is InitDynamicCreator)
			{
				initGenerators((InitDynamicCreator)message);
			}
			else
			{
				unhandled(message);
			}
		}

		private void initGenerators(InitDynamicCreator init)
		{
			DynamicCreator creator = new DynamicCreator(init.period(), init.dcSeeds());
			InitDynamicCreator.IdRange range = init.idRange();
			for (int k = 0; k < nWorkers && k < range.length(); k++)
			{
				RandomLongGenerator generator = creator.create(range.start() + k);
				generator.seed(init.mtSeeds());
				workers[k].tell(generator, getSelf());
			}
			nextWorker = 0;
		}
	}
}
