// Stand-in for akka.actor.ActorSystem and the parts of its ActorRefProvider and Address that the grid
// reads. Hands on to Akka.NET's ActorSystem. actorFor gives a reference to an actor by path without
// contacting it (through the provider's ResolveActorRef); an Akka 2.1 remote path akka://sys@host:port/...
// is Akka.NET's akka.tcp://sys@host:port/....
namespace akka.actor
{
    public class ActorSystem : java.lang.Object
    {
        internal readonly Akka.Actor.ActorSystem underlying;

        internal ActorSystem(Akka.Actor.ActorSystem underlying)
        {
            this.underlying = underlying;
        }

        public static ActorSystem create(string name, com.typesafe.config.Config config, java.lang.ClassLoader classLoader)
        {
            return new ActorSystem(Akka.Actor.ActorSystem.Create(name, config.underlying));
        }

        public virtual ActorRef actorOf(Props props) => new ActorRef(underlying.ActorOf(props.underlying));

        public virtual ActorRef actorOf(Props props, string name) => new ActorRef(underlying.ActorOf(props.underlying, name));

        public virtual ActorRef actorFor(string path)
        {
            if (path.StartsWith("akka://") && path.IndexOf('@') > 0)
            {
                path = "akka.tcp://" + path.Substring("akka://".Length);
            }
            return new ActorRef(((Akka.Actor.ExtendedActorSystem)underlying).Provider.ResolveActorRef(path));
        }

        public virtual ActorRef deadLetters() => new ActorRef(underlying.DeadLetters);

        public virtual Scheduler scheduler() => new Scheduler(underlying.Scheduler);

        public virtual scala.concurrent.ExecutionContext dispatcher() => Dispatcher.Instance;

        public virtual ActorRefProvider provider() => new ActorRefProvider(((Akka.Actor.ExtendedActorSystem)underlying).Provider);

        public virtual void shutdown() => underlying.Terminate();

        // Throws java.util.concurrent.TimeoutException when the system has not stopped in time.
        public virtual void awaitTermination(scala.concurrent.duration.Duration timeout)
        {
            scala.concurrent.Await.result(new scala.concurrent.Future(underlying.WhenTerminated.ContinueWith(t => (object)null)), timeout);
        }

        private sealed class Dispatcher : java.lang.Object, scala.concurrent.ExecutionContext
        {
            internal static readonly Dispatcher Instance = new Dispatcher();
        }
    }

    public class ActorRefProvider : java.lang.Object
    {
        private readonly Akka.Actor.IActorRefProvider provider;

        internal ActorRefProvider(Akka.Actor.IActorRefProvider provider)
        {
            this.provider = provider;
        }

        public virtual Address getDefaultAddress() => new Address(provider.DefaultAddress);
    }

    public class Address : java.lang.Object
    {
        private readonly Akka.Actor.Address address;

        internal Address(Akka.Actor.Address address)
        {
            this.address = address;
        }

        // Some(port) as a java.lang.Integer, or None for an address without one.
        public virtual scala.Option port() => address.Port.HasValue ? new scala.Some(java.lang.Integer.valueOf(address.Port.Value)) : scala.None.Instance;
    }
}
