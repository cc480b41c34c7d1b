// Stand-in for akka.kernel.Bootable, a class that the Akka microkernel starts and stops. Hands on to
// nothing.
namespace akka.kernel
{
    public interface Bootable
    {
        void startup();

        void shutdown();
    }
}
