/*
 * Gives each thread its own Kryo instance, created the first time that thread calls get. A Kryo
 * instance is therefore never shared between threads. StdInstantiatorStrategy lets Kryo build
 * objects without calling a constructor, so classes that lack a no-argument constructor can still
 * be created.
 */
#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka.serialization
{
	using IKVM.Attributes;

	using Kryo = com.esotericsoftware.kryo.Kryo;
	using StdInstantiatorStrategy = com.esotericsoftware.shaded.org.objenesis.strategy.StdInstantiatorStrategy;

	[Signature("Ljava/lang/ThreadLocal<Lcom/esotericsoftware/kryo/Kryo;>;")]
	[SourceFile("fgb")]
	internal class KryoThreadLocal : java.lang.ThreadLocal
	{
		internal KryoSerializer serializer;

		[LineNumberTable(151)]
		internal KryoThreadLocal(KryoSerializer serializer)
		{
			this.serializer = serializer;
		}

		protected override object initialValue()
		{
			Kryo kryo = new Kryo();
			// Without this strategy, Kryo needs a no-argument constructor for each class it
			// creates.
			kryo.setInstantiatorStrategy(new StdInstantiatorStrategy());

			return kryo;
		}
	}
}
