namespace com.dortalix.jalrelor.grid.executor.remote.akka.serialization
{
	/// <summary>
	/// Serializes the messages that cross the wire between master and slaves, with the user's
	/// functions and their inputs and results, with Kryo. Each thread uses its own Kryo. It is named
	/// in application.conf, bound to every message type that has no serializer of its own.
	/// </summary>
	public class KryoSerializer : global::akka.serialization.JSerializer
	{
		/// <summary>
		/// The id of this serializer in the serialized messages; other serializers have other ids.
		/// </summary>
		public const int IDENTIFIER = 1836284;

		private readonly KryoThreadLocal kryos;

		public KryoSerializer(global::Akka.Actor.ExtendedActorSystem system) : base(system)
		{
			kryos = new KryoThreadLocal(this);
		}

		public override int identifier()
		{
			return IDENTIFIER;
		}

		/// <summary>
		/// The class is written with the object, so no manifest is needed.
		/// </summary>
		public override bool includeManifest()
		{
			return false;
		}

		public override byte[] toBinary(object obj)
		{
			global::com.esotericsoftware.kryo.io.Output output = new global::com.esotericsoftware.kryo.io.Output();
			((global::com.esotericsoftware.kryo.Kryo)kryos.get()).writeClassAndObject(output, obj);
			return output.toBytes();
		}

		public override object fromBinaryJava(byte[] bytes, java.lang.Class manifest)
		{
			return ((global::com.esotericsoftware.kryo.Kryo)kryos.get()).readClassAndObject(new global::com.esotericsoftware.kryo.io.Input(bytes));
		}
	}
}
