// Stand-in for akka.actor.ActorCell, the context of a running actor (what UntypedActor.getContext()
// gives): the stop of a child that FaultHandling's ActorStopper calls, the actor's system and the
// making of child actors. Hands on to Akka.NET: it wraps the actor's Akka.Actor.IActorContext.
namespace akka.actor
{
    public class ActorCell : java.lang.Object
    {
        private readonly Akka.Actor.IActorContext context;

        public ActorCell(Akka.Actor.IActorContext context) { this.context = context; }

        public virtual void stop(ActorRef actor) => context.Stop(actor.underlying);

        public virtual ActorSystem system() => new ActorSystem(context.System);

        public virtual ActorRef actorOf(Props props) => new ActorRef(context.ActorOf(props.underlying));
    }
}
