// Stand-in for akka.serialization.JSerializer, the base of serializers written in Java: identifier,
// includeManifest, toBinary and fromBinaryJava. Hands on to Akka.NET: it is an
// Akka.Serialization.Serializer, so a subclass is named in the configuration's akka.actor.serializers
// and Akka.NET makes it with the ExtendedActorSystem.
namespace akka.serialization
{
    public abstract class JSerializer : Akka.Serialization.Serializer
    {
        protected JSerializer(Akka.Actor.ExtendedActorSystem system) : base(system)
        {
        }

        public abstract int identifier();

        public abstract bool includeManifest();

        public abstract byte[] toBinary(object obj);

        public abstract object fromBinaryJava(byte[] bytes, java.lang.Class manifest);

        public sealed override int Identifier => identifier();

        public sealed override bool IncludeManifest => includeManifest();

        public sealed override byte[] ToBinary(object obj) => toBinary(obj);

        public sealed override object FromBinary(byte[] bytes, global::System.Type type) => fromBinaryJava(bytes, type == null ? null : java.lang.Class.forType(type));
    }
}
