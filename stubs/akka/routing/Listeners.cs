// Stand-in for the akka.routing.Listeners trait that FSM extends: an empty marker (nothing calls
// through it).
namespace akka.routing
{
    public interface Listeners { }
}
