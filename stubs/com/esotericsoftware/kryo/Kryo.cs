// Stand-in for Kryo (com.esotericsoftware.kryo.Kryo and its io.Input and io.Output): writes an object
// graph with the classes of its objects, and reads it back. Hands on to Hyperion, which, like Kryo with
// StdInstantiatorStrategy, makes objects without calling a constructor. A Kryo is used by one thread
// at a time.
namespace com.esotericsoftware.kryo
{
    public class Kryo : java.lang.Object
    {
        private readonly global::Hyperion.Serializer serializer = new global::Hyperion.Serializer(new global::Hyperion.SerializerOptions(versionTolerance: false, preserveObjectReferences: true));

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
