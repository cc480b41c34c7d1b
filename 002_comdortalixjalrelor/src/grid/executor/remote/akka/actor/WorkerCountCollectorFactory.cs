using System;
using System.Runtime.Serialization;
using System.Security;
using akka.actor;
using akka.japi;
using akka.util;
using java.util;
namespace com.dortalix.jalrelor.grid.executor.remote.akka.actor
{
	/// <summary>
	/// Serializable, so slaves and timeout are serialized with the factory and must be serializable
	/// themselves.
	/// </summary>
	[Serializable]
	internal sealed class WorkerCountCollectorFactory : java.lang.Object, UntypedActorFactory, Creator, scala.Serializable, global::java.io.Serializable.__Interface, ISerializable
	{
		internal List slaves;

		/// <summary>
		/// Changing this breaks reading factories serialized with the current value.
		/// </summary>
		private const long serialVersionUID = 1L;

		internal Timeout timeout;

		internal WorkerCountCollectorFactory(List slaves, Timeout timeout)
		{
			this.slaves = slaves;
			this.timeout = timeout;
		}
  
		public Actor create()
		{
			global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.WorkerCountCollector.clinit();
			// Every create makes a new actor, and all of them share the same slaves list object.
			return new WorkerCountCollector(this.slaves, this.timeout, null);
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

		/// <summary>
		/// Deserialization constructor. It fills the fields through readObject, the counterpart of
		/// GetObjectData.
		/// </summary>
		protected WorkerCountCollectorFactory(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
