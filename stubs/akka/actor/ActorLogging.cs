// Stand-in for the akka.actor.ActorLogging trait that FSM extends: an empty marker (nothing calls
// through it).
namespace akka.actor
{
    public interface ActorLogging { }
}
