/*
 * Builds Slave actors for Akka Props, each given the worker count fixed when the factory was made.
 * The factory is serializable so Props can carry it. The protected constructor restores
 * WorkerCount through IKVM's readObject, and the explicit Creator.create forwards to the public
 * create.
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
    internal sealed class SlaveActorFactory : java.lang.Object, UntypedActorFactory, Creator, scala.Serializable, java.io.Serializable.__Interface,
        ISerializable
    {
        private const long serialVersionUID = 3586408551920293957L;

        /// <summary>
        /// Every Slave from this factory receives this same value. It is not checked here, so a
        /// zero or negative count passes straight to Slave.
        /// </summary>
        internal int WorkerCount;

        public Actor create()
        {
            global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.Slave.clinit();
            return new Slave(this.WorkerCount);
        }

        [SecurityCritical]
        protected void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Serialization.writeObject(this, info);
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        protected SlaveActorFactory(SerializationInfo info, StreamingContext context)
        {
            Serialization.readObject(this, info);
        }

        internal SlaveActorFactory(int workerCount)
        {
            this.WorkerCount = workerCount;
        }

        object Creator.create()
        {
            return this.create();
        }
    }
}
