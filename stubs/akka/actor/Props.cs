// Stand-in for akka.actor.Props, how to make an actor: from an UntypedActorFactory, or from an actor
// class with a constructor without arguments. Hands on to Akka.NET: it holds the Akka.Actor.Props,
// which makes the actor inside its actor cell, as Akka.NET requires.
namespace akka.actor
{
    public class Props : java.lang.Object
    {
        internal readonly Akka.Actor.Props underlying;

        public Props(UntypedActorFactory factory)
        {
            underlying = Akka.Actor.Props.CreateBy(new FactoryProducer(factory));
        }

        public Props(java.lang.Class actorClass)
        {
            underlying = Akka.Actor.Props.Create((global::System.Type)actorClass);
        }

        private sealed class FactoryProducer : Akka.Actor.IIndirectActorProducer
        {
            private readonly UntypedActorFactory factory;

            internal FactoryProducer(UntypedActorFactory factory)
            {
                this.factory = factory;
            }

            public global::System.Type ActorType => typeof(UntypedActor);

            public Akka.Actor.ActorBase Produce() => (Akka.Actor.ActorBase)factory.create();

            public void Release(Akka.Actor.ActorBase actor)
            {
            }
        }
    }
}
