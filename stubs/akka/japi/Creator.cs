// Stand-in for akka.japi.Creator, a factory of one value. Hands on to nothing.
namespace akka.japi
{
    public interface Creator
    {
        object create();
    }
}
