// Stand-in for java.lang.AutoCloseable: a resource released by close(). It derives from
// System.IDisposable, as the callers' C# "using" relies on, and hands on to nothing else.
namespace java.lang
{
    public interface AutoCloseable : global::System.IDisposable
    {
        void close();
    }
}
