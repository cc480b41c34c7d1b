using System;
using System.Runtime.Serialization;
using System.Security;
using akka.actor;
using akka.japi;
using com.dortalix.jalrelor.grid.executor.remote.akka.actor;
using ikvm.@internal;

namespace com.dortalix.jalrelor.grid.executor.remote.akka
{
	/// <summary>
	/// Serializable so the Props can be shipped with remote deployment; the IKVM serialization
	/// hooks keep Java and .NET serialization consistent.
	/// </summary>
	[Serializable]
	internal sealed class OrderedAccumulatorFactory : java.lang.Object, UntypedActorFactory, Creator, scala.Serializable, global::java.io.Serializable.__Interface, ISerializable
	{
		private const long serialVersionUID = -1648025270925993690L;

		internal int Size;

		internal OrderedAccumulatorFactory(int size)
		{
			this.Size = size;
		}

		public Actor create()
		{
			// Runs the accumulator's static setup before the first instance is built.
			global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.OrderedAccumulator.clinit();
			return new OrderedAccumulator(this.Size);
		}

		object Creator.create()
		{
			return this.create();
		}

		[SecurityCritical]
		protected void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		protected OrderedAccumulatorFactory(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
