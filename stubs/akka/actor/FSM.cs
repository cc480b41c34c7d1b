// Stand-in for the rest of akka.actor.FSM's null partial function (FSM.FsmPartialFunction; the 001_akka
// piece holds its forwarders): the partial function that is defined nowhere, so applying it fails.
// Hands on to nothing.
namespace akka.actor
{
    public partial interface FSM
    {
        public partial class FsmPartialFunction
        {
            public virtual bool isDefinedAt(object x) => false;

            public virtual object apply(object v1) => throw new java.lang.RuntimeException("undefined");
        }
    }
}
