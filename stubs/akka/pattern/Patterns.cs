// Stand-in for akka.pattern.Patterns.ask (send a message, get the answer as a Future) and
// AskTimeoutException. Hands on to Akka.NET's Ask. A timeout longer than a .NET timer can wait (as
// the grid's of centuries) means no timeout.
namespace akka.pattern
{
    public static class Patterns
    {
        public static scala.concurrent.Future ask(akka.actor.ActorRef actor, object message, akka.util.Timeout timeout)
        {
            global::System.TimeSpan wait = timeout.duration().toTimeSpan();
            global::System.TimeSpan? limit = wait == global::System.Threading.Timeout.InfiniteTimeSpan ? (global::System.TimeSpan?)null : wait;
            return new scala.concurrent.Future(Akka.Actor.Futures.Ask(actor.underlying, message, limit));
        }
    }

    [global::System.Serializable]
    public class AskTimeoutException : java.lang.RuntimeException
    {
        public AskTimeoutException(string message) : base(message) { }
    }
}
