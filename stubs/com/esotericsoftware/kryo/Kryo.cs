// Stand-in for Kryo (com.esotericsoftware.kryo.Kryo and its io.Input and io.Output): writes an object
// graph with the classes of its objects, and reads it back. Hands on to Hyperion, which, like Kryo with
// StdInstantiatorStrategy, makes objects without calling a constructor. A Kryo is used by one thread
// at a time.
namespace com.esotericsoftware.kryo
{
    public class Kryo : java.lang.Object
    {
        // A java.util map goes as its class, keys and values in order, and is built again by put: Hyperion
        // cannot carry the stand-in's index into its linked entries.
        private readonly global::Hyperion.Serializer serializer = new global::Hyperion.Serializer(new global::Hyperion.SerializerOptions(versionTolerance: false, preserveObjectReferences: true,
            surrogates: new[] { global::Hyperion.Surrogate.Create<java.util.HashMap, MapEntries>(m => new MapEntries(m), e => e.Map()) }));

        private sealed class MapEntries
        {
            private readonly global::System.Type type;
            private readonly object[] entries;

            internal MapEntries(java.util.Map map)
            {
                type = map.GetType();
                entries = map.entrySet().toArray();
            }

            internal java.util.HashMap Map()
            {
                java.util.HashMap map = (java.util.HashMap)global::System.Activator.CreateInstance(type);
                foreach (java.util.Map.Entry e in entries) map.put(e.getKey(), e.getValue());
                return map;
            }
        }

        private com.esotericsoftware.shaded.org.objenesis.strategy.StdInstantiatorStrategy instantiatorStrategy;

        public virtual void setInstantiatorStrategy(com.esotericsoftware.shaded.org.objenesis.strategy.StdInstantiatorStrategy strategy)
        {
            instantiatorStrategy = strategy;
        }

        public virtual void writeClassAndObject(io.Output output, object obj) => serializer.Serialize(obj, output.stream);

        public virtual object readClassAndObject(io.Input input) => serializer.Deserialize(input.stream);
    }
}

namespace com.esotericsoftware.kryo.io
{
    public class Output : java.lang.Object
    {
        internal readonly global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();

        public virtual byte[] toBytes() => stream.ToArray();
    }

    public class Input : java.lang.Object
    {
        internal readonly global::System.IO.MemoryStream stream;

        public Input(byte[] buffer)
        {
            stream = new global::System.IO.MemoryStream(buffer, false);
        }
    }
}
