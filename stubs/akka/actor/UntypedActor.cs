// Stand-in for akka.actor.Actor, UntypedActor and UntypedActorFactory. UntypedActor hands on to
// Akka.NET: it is an Akka.Actor.UntypedActor whose OnReceive, PreStart and PostStop call onReceive,
// preStart and postStop; getSelf, getSender and getContext wrap Self, Sender and Context.
namespace akka.actor
{
    public interface Actor
    {
    }

    public interface UntypedActorFactory : akka.japi.Creator
    {
        new Actor create();
    }

    public abstract class UntypedActor : Akka.Actor.UntypedActor, Actor
    {
        public abstract void onReceive(object message);

        public virtual void preStart()
        {
        }

        public virtual void postStop()
        {
        }

        protected sealed override void OnReceive(object message) => onReceive(message);

        protected sealed override void PreStart() => preStart();

        protected sealed override void PostStop() => postStop();

        public ActorRef getSelf() => new ActorRef(Self);

        // A message sent without a sender has the dead letters as its sender.
        public ActorRef getSender() => new ActorRef(Sender ?? Context.System.DeadLetters);

        public ActorCell getContext() => new ActorCell(Context);

        public virtual void unhandled(object message) => Unhandled(message);
    }
}
