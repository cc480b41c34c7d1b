// Stand-in for Objenesis's StdInstantiatorStrategy (shaded in Kryo): make objects without calling a
// constructor. Hyperion, under the Kryo stand-in, always does so; this is the marker Kryo is given.
namespace com.esotericsoftware.shaded.org.objenesis.strategy
{
    public class StdInstantiatorStrategy : java.lang.Object
    {
    }
}
