/*
 * Builds FailureDetector actors for Akka Props, passing the monitor actor together with the scan
 * interval, timeout and retry limit taken from the owner's FailureDetection settings. Both create
 * methods yield the same actor. The factory is serializable so Props can carry it, with its fields
 * written and read through IKVM's Serialization helpers.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using akka.actor;
using akka.japi;
using com.dortalix.jalrelor.grid.executor.remote.akka.actor;

namespace com.dortalix.jalrelor.grid.executor.remote.akka
{
	[Serializable]
	internal class ConfiguredFailureDetectorFactory : java.lang.Object, UntypedActorFactory, Creator, scala.Serializable, global::java.io.Serializable.__Interface, ISerializable
	{
		private const long serialVersionUID = -4090637767321373818L;

		internal FailureDetectorProps owner;

		internal ActorRef Monitor;

		internal ConfiguredFailureDetectorFactory(FailureDetectorProps owner, ActorRef monitor)
		{
			this.owner = owner;
			this.Monitor = monitor;
		}

		public virtual Actor create()
		{
			global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.FailureDetector.clinit();
			// The settings are read from owner on each call rather than in the constructor, so
			// every new actor gets whatever owner holds at the moment it is created.
			return new FailureDetector(this.Monitor, this.owner.FailureDetection.timeoutScanIntervalMillis(), this.owner.FailureDetection.timeoutMillis(), this.owner.FailureDetection.maximumRetries());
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

		protected ConfiguredFailureDetectorFactory(SerializationInfo info, StreamingContext context)
		{
			global::ikvm.@internal.Serialization.readObject(this, info);
		}

		object Creator.create()
		{
			return this.create();
		}
	}
}
