/*
 * Akka actor that watches work items sent out through the master, and either resends them or
 * reports them as finally failed. Each Work message is recorded under its index with the time it
 * was sent. A success Result drops that record, while a temporary or final failure Result goes to
 * the shared failure handling. When the scan interval is not long.MaxValue, the actor schedules a
 * CheckExpiredJobs message to itself. Each scan handles the records older than the timeout and
 * then schedules the next scan. Failure handling either resends the Work to the master with a
 * higher retry count, or sends a final-failure Result to the master and forgets the job.
 */
namespace com.dortalix.jalrelor.grid.executor.remote.akka.actor
{
	[global::IKVM.Attributes.SourceFile("rhb")]
	public class FailureDetector : global::akka.actor.UntypedActor
	{
		/// <summary>
		/// Age in milliseconds after which a job with no result counts as failed during a scan.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private long timeoutMillis;

		/// <summary>
		/// Delay between scans; long.MaxValue turns scanning off entirely (see preStart).
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private long scanIntervalMillis;

		/// <summary>
		/// One shared message instance is reused for every scheduled scan; onReceive recognises it
		/// by its type.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.CheckExpiredJobs checkExpiredJobsMessage;

		/// <summary>
		/// Number of resends allowed before a job is given up; with 0, the first failure is already
		/// final.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int maxRetries;

		/// <summary>
		/// Receives both resent Work messages and final-failure Results.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::akka.actor.ActorRef master;

		/// <summary>
		/// Open jobs keyed by Work index; an entry lives from TrackWork until a success result
		/// arrives or the job is given up.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/Integer;Lcom/dortalix/jalrelor/grid/executor/remote/akka/actor/FailureDetector$TimedJob;>;")]
		private java.util.Map jobs;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}

		/// <summary>
		/// The scan interval is stored here, but the first scan is only scheduled in preStart, once
		/// the actor has started.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 93, 232, 159, 70, 235, 160, 219, 231, 159, 79, 231, 160, 212, 231, 72, 232, 41 })]
		public FailureDetector(global::akka.actor.ActorRef master, long scanInterval, long timeoutMillis, int maxRetries) : 
				base()
		{
			jobs = new java.util.HashMap();
			this.master = master;
			scanIntervalMillis = scanInterval;
			this.timeoutMillis = timeoutMillis;
			this.maxRetries = maxRetries;
		}

		/// <summary>
		/// Schedules a single delivery, not a repeating one; the scan keeps going only because
		/// ScanExpiredJobs calls this again at its end.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 78, 255, 34, 46 })]
		private void ScheduleCheck()
		{
			getContext().system().scheduler().scheduleOnce(scala.concurrent.duration.FiniteDuration.apply(scanIntervalMillis, java.util.concurrent.TimeUnit.MILLISECONDS), getSelf(), checkExpiredJobsMessage, getContext().system().dispatcher());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Work<*>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 127, 248, 100, 254, 159, 78 })]
		private void TrackWork(global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Work work)
		{
			// A Work with an index already tracked is ignored, so the original send time and retry
			// count are kept.
			if (!jobs.containsKey(java.lang.Integer.valueOf(work.index())))
				jobs.put(java.lang.Integer.valueOf(work.index()), new global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob(work, null));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result<*>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 145, 255, 7, 159, 52, 247, 89, 226, 38, 231, 14, 226, 124, 255, 11, 160, 190 })]
		private void OnResult(global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result result)
		{
			// The Result type's ordinal is translated through ResultTypeOrdinals into the case
			// numbers below; a type missing from that table maps to 0 and lands in default.
			switch (global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.ResultTypeSwitchMap.ResultTypeOrdinals[result.type().ordinal()])
			{
			// Success: the job is done and no longer tracked; a success for an untracked index
			// just removes nothing.
			case 1: 
			{
				jobs.remove(java.lang.Integer.valueOf(result.index()));
				break;
			}

			// Temporary and final failures from the result both take the same path as a timeout,
			// so either one can lead to a resend.
			case 2: 
			case 3: 
			{
				OnFailedResult(result);
				break;
			}

			// Any other ordinal aborts message handling with a RuntimeException.
			default: 
			{
				throw new java.lang.RuntimeException(new java.lang.StringBuilder().append("unknown result type: ").append(result.type()).toString());
			}
			}
		}

		/// <summary>
		/// Finds the tracked jobs whose last send is older than the timeout, handles each as a
		/// failure, and schedules the next scan.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 41, 230, 159, 171, 233, 160, 158, 241, 44, 255, 7, 160, 65, 234, 24, 235, 159, 182, 252, 100, 234, 159, 147, 232, 69 })]
		private void ScanExpiredJobs()
		{
			long now = java.lang.System.currentTimeMillis();
			// Example: now 10000 and timeout 3000 give threshold 7000; a job last sent at 6500
			// expires, while one sent at exactly 7000 does not, because the test below is strict.
			long expiryThreshold = now - timeoutMillis;
			// Expired jobs are collected first, because HandleFailure can remove entries from
			// jobs, and removing during the iteration over jobs.values() would break that
			// iterator.
			java.util.ArrayList expiredJobs = new java.util.ArrayList(jobs.size());
			java.util.Iterator iterator = jobs.values().iterator();
			while (iterator.hasNext())
			{
				global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job = (global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob)iterator.next();
				if (global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob.GetLastSentMillis(job) < expiryThreshold)
					expiredJobs.add(job);
			}
			// A resent job has its send time reset by retry, so it will not expire again until
			// another full timeout has passed.
			iterator = expiredJobs.iterator();
			while (iterator.hasNext())
			{
				global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job = (global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob)iterator.next();
				HandleFailure(job);
			}
			// Rescheduled unconditionally, so the scan repeats even when nothing expired.
			ScheduleCheck();
		}

		/// <summary>
		/// Handles a failure result for an index; the job is looked up by that index.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Result<*>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 76, 252, 37, 227, 2, 233, 160, 132 })]
		private void OnFailedResult(global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result result)
		{
			global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job = (global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob)jobs.get(java.lang.Integer.valueOf(result.index()));
			// A result for an index that is not tracked, for example one already given up, is
			// ignored.
			if (job != null)
				HandleFailure(job);
		}

		/// <summary>
		/// Given up jobs get a final-failure message to the master and then their entry is removed;
		/// all other jobs are resent and stay tracked.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 162, 233, 160, 246, 231, 159, 110, 254, 160, 158, 233, 159, 78 })]
		private void HandleFailure(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job)
		{
			if (ShouldGiveUp(job))
			{
				SendFinalFailure(job);
				jobs.remove(java.lang.Integer.valueOf(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob.GetWork(job).index()));
			}
			else
				Resend(job);
		}

		/// <summary>
		/// Gives up at once for deterministic-assignment work; otherwise only once the retry count
		/// reaches maxRetries. Example with maxRetries 2: the first and second failures resend
		/// (counts 1 and 2), and the third gives up.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(228)]
		private bool ShouldGiveUp(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job)
		{
			return !(!global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob.GetWork(job).useDeterministicAssignment() && global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob.GetRetryCount(job) < maxRetries);
		}

		/// <summary>
		/// Reports only the Work index to the master, as a final-failure Result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 133, 255, 4, 159, 141 })]
		private void SendFinalFailure(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job)
		{
			master.tell(global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result.finalFailure(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob.GetWork(job).index()), getSelf());
		}

		/// <summary>
		/// Resends the stored Work object to the master, not to a worker.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 48, 230, 160, 139, 249, 61 })]
		private void Resend(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job)
		{
			// Resets the send time before telling the master, so the next scan measures the
			// timeout from this resend.
			job.retry();
			master.tell(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob.GetWork(job), getSelf());
		}

		/// <summary>
		/// Messages are dispatched by type in this order: Work, then Result, then the scan trigger;
		/// anything else is passed to unhandled.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"java.lang.Exception"})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 116, 232, 159, 114, 238, 160, 155, 232, 159, 50, 238, 160, 147, 232, 61, 232, 99, 233, 98 })]
		public override void onReceive(object message)
		{
			if (message is global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Work)
			{
				TrackWork((global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Work)message);
				return;
			}
			if (message is global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result)
			{
				OnResult((global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result)message);
				return;
			}
			if (!(message is global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.CheckExpiredJobs))
			{
				unhandled(message);
				return;
			}
			ScanExpiredJobs();
		}

		/// <summary>
		/// Creates the single scan message used by every ScheduleCheck call.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(109)]
		static FailureDetector()
		{
			checkExpiredJobsMessage = new global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.CheckExpiredJobs(null);
		}

		/// <summary>
		/// Starts the scan cycle only when scanning is enabled; with long.MaxValue no scan is ever
		/// scheduled, so jobs only leave the map through results.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 150, 241, 159, 73, 232, 99 })]
		public override void preStart()
		{
			if (scanIntervalMillis != long.MaxValue)
				ScheduleCheck();
		}

		/// <summary>
		/// Record kept for one open job: the Work, when it was last sent, and how many times it has
		/// been resent.
		/// </summary>
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.SourceFile("rhb")]
		internal sealed class TimedJob : java.lang.Object
		{
			/// <summary>
			/// Set when the record is created and reset by each retry; scans compare it against the
			/// timeout threshold.
			/// </summary>
			private long lastSentMillis;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.Signature("Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Work<*>;")]
			private global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Work work;

			/// <summary>
			/// Starts at 0 for the first send and grows by one per resend; ShouldGiveUp compares it
			/// with maxRetries.
			/// </summary>
			private int retryCount;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::IKVM.Attributes.LineNumberTable(2)]
			internal TimedJob(global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Work work, global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.ResultTypeSwitchMap unused) : 
					this(work)
			{
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			[global::IKVM.Attributes.LineNumberTable(2)]
			internal static global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Work GetWork(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job)
			{
				return job.work;
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			[global::IKVM.Attributes.LineNumberTable(2)]
			internal static int GetRetryCount(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job)
			{
				return job.retryCount;
			}

			/// <summary>
			/// Call this just before resending, so the timestamp and the count describe the resend.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 23, 235, 125, 238, 159, 125 })]
			public void retry()
			{
				lastSentMillis = java.lang.System.currentTimeMillis();
				retryCount++;
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			[global::IKVM.Attributes.LineNumberTable(2)]
			internal static long GetLastSentMillis(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.TimedJob job)
			{
				return job.lastSentMillis;
			}

			/// <summary>
			/// The record's start time is the moment TrackWork sees the Work, not when a worker
			/// receives it.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("(Lcom/dortalix/jalrelor/grid/executor/remote/akka/message/Work<*>;)V")]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 109, 104, 235, 159, 108, 231, 161, 1 })]
			private TimedJob(global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Work work) : 
					base()
			{
				lastSentMillis = java.lang.System.currentTimeMillis();
				this.work = work;
			}
		}

		/// <summary>
		/// Marker type for the scan trigger; it carries no data.
		/// </summary>
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.SourceFile("rhb")]
		internal sealed class CheckExpiredJobs : java.lang.Object
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(42)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic)]
			internal CheckExpiredJobs(global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.ResultTypeSwitchMap unused) : 
					this()
			{
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(42)]
			private CheckExpiredJobs() : 
					base()
			{
			}
		}

		/// <summary>
		/// Lookup table that turns each Result.Type ordinal into the case number used by OnResult:
		/// 1 for success, 2 for temporary failure, 3 for final failure.
		/// </summary>
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.EnclosingMethod("com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector", null, null)]
		[global::IKVM.Attributes.SourceFile("rhb")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal class ResultTypeSwitchMap : java.lang.Object
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			internal static int[] ResultTypeOrdinals;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void clinit()
			{
			}

			[global::IKVM.Attributes.LineNumberTable(259)]
			static ResultTypeSwitchMap()
			{
				// Sized to the number of Result.Type constants; every slot starts at 0, which
				// OnResult treats as unknown.
				ResultTypeOrdinals = new int[global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result.Type.values().Length];
				try
				{
					// Each assignment has its own try, so if one constant is missing only that
					// slot stays 0 and the remaining ones are still filled.
					ResultTypeOrdinals[global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result.Type.SuccessType.ordinal()] = 1;
				}
				catch (global::System.Exception successError) when (global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.NoSuchFieldError>(successError, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) != null)
				{
				}
				try
				{
					ResultTypeOrdinals[global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result.Type.TemporaryFailureType.ordinal()] = 2;
				}
				catch (global::System.Exception temporaryFailureError) when (global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.NoSuchFieldError>(temporaryFailureError, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) != null)
				{
				}
				try
				{
					ResultTypeOrdinals[global::com.dortalix.jalrelor.grid.executor.remote.akka.message.Result.Type.FinalFailureType.ordinal()] = 3;
				}
				catch (global::System.Exception finalFailureError) when (global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.NoSuchFieldError>(finalFailureError, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) != null)
				{
				}
			}

			internal ResultTypeSwitchMap()
			{
				throw null;
			}
		}
	}
}
