// Stand-in for akka.actor.ActorRef: a handle on an actor. Hands on to Akka.NET: it wraps the
// Akka.Actor.IActorRef of the actor.
namespace akka.actor
{
    public class ActorRef : java.lang.Object
    {
        internal readonly Akka.Actor.IActorRef underlying;

        public ActorRef(Akka.Actor.IActorRef underlying) { this.underlying = underlying; }

        public override bool equals(object obj) => obj is ActorRef o && o.underlying.Equals(underlying);

        public override int hashCode() => underlying.GetHashCode();

        public override string toString() => underlying.ToString();

        // A null sender sends without one (Akka.NET's NoSender).
        public virtual void tell(object message, ActorRef sender) => underlying.Tell(message, sender?.underlying ?? Akka.Actor.ActorRefs.NoSender);
    }
}
