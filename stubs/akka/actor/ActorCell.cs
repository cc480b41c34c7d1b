// Stand-in for akka.actor.ActorCell, the context of a running actor; here only the stop of a child that
// FaultHandling's ActorStopper calls. Hands on to Akka.NET: it wraps the actor's Akka.Actor.IActorContext.
namespace akka.actor
{
    public class ActorCell : java.lang.Object
    {
        private readonly Akka.Actor.IActorContext context;

        public ActorCell(Akka.Actor.IActorContext context) { this.context = context; }

        public virtual void stop(ActorRef actor) => context.Stop(actor.underlying);
    }
}
