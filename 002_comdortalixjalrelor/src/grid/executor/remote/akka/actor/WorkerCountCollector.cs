/*
 * Gathers one worker count from each slave actor and returns them as a list. A CollectWorkerCounts
 * message records the sender, sends every slave a WorkerCountRequest tagged with its index, and
 * schedules one timeout message. Each WorkerCountReply fills the slot at that index. The full list
 * goes back once the number of replies matches the slave count, or a partial one goes back if the
 * timeout fires first. CollectWorkerCounts must arrive first, since it sets requester and
 * timeoutTask.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using akka.actor;
using akka.japi;
using akka.util;
using com.dortalix.jalrelor.grid.executor.remote.akka.message;
using scala.concurrent;
using ikvm.@internal;
using java.lang;
using java.util;
namespace com.dortalix.jalrelor.grid.executor.remote.akka.actor
{
	
	public class WorkerCountCollector : UntypedActor
	{
		private Cancellable timeoutTask;
		/// <summary>
		/// A private object compared by reference, so no other message can match it.
		/// </summary>
		private static object timeoutMessage;
		private int replyCount;
		private List slaves;
		private ActorRef requester;
		private List workerCounts;
		private Timeout timeout;

		public static void clinit()
		{
		}

		public static Props props(List slaves, Timeout timeout)
		{
			return new Props(new WorkerCountCollectorFactory(slaves, timeout));
		}

		private WorkerCountCollector(List slaves, Timeout timeout)
		{
			this.replyCount = 0;
			this.slaves = slaves;
			// A fixed-size list of null slots, one per slave, filled by index; three slaves start
			// as [null, null, null].
			this.workerCounts = Arrays.asList(new Integer[slaves.size()]);
			this.timeout = timeout;
		}

		internal WorkerCountCollector(List slaves, Timeout timeout, WorkerCountCollectorFactory factory) : this(slaves, timeout)
		{
		}
		
		private void handleReply(WorkerCountReply reply)
		{
			// A duplicate reply overwrites its slot yet still counts, so the total can reach the
			// slave count before every slave has answered.
			this.workerCounts.set(reply.slaveId(), Integer.valueOf(reply.nWorkers()));
			this.replyCount++;
			if (this.replyCount == this.slaves.size())
			{
				this.timeoutTask.cancel();
				// A copy is sent so the requester never holds the list this actor keeps changing.
				this.requester.tell(new ArrayList(this.workerCounts), base.getSelf());
			}
		}

        private void requestCounts()
        {
            this.requester = base.getSender();
            int i = 0;
            while (i < this.slaves.size())
            {
                ((ActorRef)this.slaves.get(i)).tell(new WorkerCountRequest(i), base.getSelf());
                i++;
            }
            this.timeoutTask = base.getContext().system().scheduler().scheduleOnce(this.timeout.duration(), base.getSelf(), WorkerCountCollector.timeoutMessage, base.getContext().system().dispatcher());
        }

        private void handleTimeout()
        {
            // A copy of the partial counts is sent, with nulls for the missing slaves; replies
            // arriving later still update the collector's list and may send again.
            this.requester.tell(new ArrayList(this.workerCounts), base.getSelf());
        }

        public override void onReceive(object message)
        {
            if (message is WorkerCountReply)
            {
                this.handleReply((WorkerCountReply)message);
                return;
            }
            if (message is CollectWorkerCounts)
            {
                this.requestCounts();
                return;
            }
            if (message == WorkerCountCollector.timeoutMessage)
            {
                this.handleTimeout();
                return;
            }
            base.unhandled(message);
        }
      
		
		static WorkerCountCollector()
		{
			global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.WorkerCountCollector.timeoutMessage = new object();
		}
    }
}
