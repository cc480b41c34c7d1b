// Stand-in for akka.actor.Scheduler (scheduleOnce: send a message after a delay) and Cancellable.
// Hands on to Akka.NET's IScheduler and ICancelable.
namespace akka.actor
{
    public class Scheduler : java.lang.Object
    {
        private readonly Akka.Actor.IScheduler scheduler;

        internal Scheduler(Akka.Actor.IScheduler scheduler)
        {
            this.scheduler = scheduler;
        }

        // Sent without a sender, as Akka's Java API does.
        public virtual Cancellable scheduleOnce(scala.concurrent.duration.FiniteDuration delay, ActorRef receiver, object message, scala.concurrent.ExecutionContext executor)
        {
            return new Cancellable(Akka.Actor.SchedulerExtensions.ScheduleTellOnceCancelable(scheduler, delay.toTimeSpan(), receiver.underlying, message, Akka.Actor.ActorRefs.NoSender));
        }
    }

    public class Cancellable : java.lang.Object
    {
        private readonly Akka.Actor.ICancelable cancelable;

        internal Cancellable(Akka.Actor.ICancelable cancelable)
        {
            this.cancelable = cancelable;
        }

        public virtual bool cancel()
        {
            bool pending = !cancelable.IsCancellationRequested;
            cancelable.Cancel();
            return pending;
        }
    }
}
