// Stand-in for the akka.kernel.Main closure that loads the deploy jars (loadDeployJars); JarFileFilter
// takes it as its outer instance and never uses it. Hands on to nothing.
namespace akka.kernel
{
    public sealed class DeployJarsLoader : java.lang.Object { }
}
