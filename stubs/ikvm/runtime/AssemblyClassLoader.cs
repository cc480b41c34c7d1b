// Stand-in for the IKVM runtime's ikvm.runtime.AssemblyClassLoader: the class loader that IKVM
// reports for classes loaded from a .NET assembly. Class.getClassLoader hands out one per assembly.
namespace ikvm.runtime
{
    public sealed class AssemblyClassLoader : java.lang.ClassLoader
    {
        internal AssemblyClassLoader(global::System.Reflection.Assembly assembly) : base(assembly) { }
    }
}
