namespace com.dortalix.jalrelor.grid.executor.remote.akka.actor
{
	using Function = com.dortalix.jalrelor.grid.function.Function;
	using RandomizedFunction = com.dortalix.jalrelor.grid.function.random.RandomizedFunction;
	using RNGs = com.dortalix.jalrelor.grid.function.random.RNGs;
	using RandomLongGenerator = com.dortalix.jalrelor.stats.random.rng.univariate.RandomLongGenerator;
	using Result = com.dortalix.jalrelor.grid.executor.remote.akka.message.Result;
	using Work = com.dortalix.jalrelor.grid.executor.remote.akka.message.Work;

	/// <summary>
	/// One worker of a Slave: it applies the function of each Work to its input and answers the
	/// sender with the success, or with a temporary failure when the function throws.
	/// <para>
	/// A RandomizedFunction gets its generators from this worker: per function class, one set made by
	/// the function's RNGFactory from the worker's seed generator. The slave gives the worker a new
	/// seed generator (a RandomLongGenerator message) for each run; the sets made from the old one are
	/// then dropped.
	/// </para>
	/// </summary>
	public class Worker : global::akka.actor.UntypedActor
	{
		private readonly java.util.Map rngsByClass = new java.util.HashMap();

		private RandomLongGenerator seedGenerator;

		public override void onReceive(object message)
		{
			if (message is Work)
			{
				Work work = (Work)message;
				Result result;
				try
				{
					Function f = work.GetFunction();
					if (f is RandomizedFunction)
					{
						f = RandomizedFunction.withRngSource((RandomizedFunction)f, new WorkerRngSource(this, (RandomizedFunction)f));
					}
					result = Result.success(work.index(), f.eval(work.data()));
				}
				catch (System.Exception)
				{
					result = Result.temporaryFailure(work.index());
				}
				getSender().tell(result, getSelf());
			}
			else if (message is RandomLongGenerator)
			{
				seedGenerator = (RandomLongGenerator)message;
				rngsByClass.clear();
			}
			else
			{
				unhandled(message);
			}
		}

		private sealed class WorkerRngSource : java.lang.Object, RandomizedFunction.RNGSource
		{
			private readonly Worker worker;

			private readonly RandomizedFunction function;

			internal WorkerRngSource(Worker worker, RandomizedFunction function)
			{
				this.worker = worker;
				this.function = function;
			}

			public RNGs rngs()
			{
				RNGs rngs = (RNGs)worker.rngsByClass.get(function.getClass());
				if (rngs == null)
				{
					if (worker.seedGenerator == null)
					{
						throw new java.lang.IllegalStateException("the slave has given this worker no generator (InitDynamicCreator)");
					}
					rngs = function.getRNGFactory().newRNGs(worker.seedGenerator);
					worker.rngsByClass.put(function.getClass(), rngs);
				}
				return rngs;
			}
		}
	}
}
