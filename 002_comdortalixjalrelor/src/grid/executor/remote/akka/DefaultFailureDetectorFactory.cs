/*
 * Builds FailureDetector actors for Akka Props with fixed arguments instead of configured ones,
 * reporting to the given monitor actor. It is serializable so Props can carry it, with its fields
 * written and read through IKVM's Serialization helpers. Both create methods yield the same actor.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using akka.actor;
using akka.japi;
using com.dortalix.jalrelor.grid.executor.remote.akka.actor;
using ikvm.@internal;
namespace com.dortalix.jalrelor.grid.executor.remote.akka

{
  
	[Serializable]
	internal class DefaultFailureDetectorFactory : java.lang.Object, UntypedActorFactory, Creator, scala.Serializable, global::java.io.Serializable.__Interface, ISerializable
	{
  		private const long serialVersionUID = -4090637767321373818L;

		internal DefaultMasterAwareProps owner;

		internal ActorRef Monitor;

		internal DefaultFailureDetectorFactory(DefaultMasterAwareProps owner, ActorRef monitor)
		{
			this.owner = owner;
			this.Monitor = monitor;
		}
		
		public virtual Actor create()
		{
			global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.clinit();
			// Arguments go in the order monitor, scan interval, timeout, retries: both times are
			// long.MaxValue and the retry limit is zero.
			return new FailureDetector(this.Monitor, long.MaxValue, long.MaxValue, 0);
		}

		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		protected DefaultFailureDetectorFactory(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}

		object Creator.create()
		{
			return this.create();
		}
	}
}
