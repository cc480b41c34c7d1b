// Stand-in for akka.actor.PoisonPill: the message that stops the actor that gets it. Hands on to
// Akka.NET's PoisonPill.
namespace akka.actor
{
    public static class PoisonPill
    {
        public static object getInstance() => Akka.Actor.PoisonPill.Instance;
    }
}
