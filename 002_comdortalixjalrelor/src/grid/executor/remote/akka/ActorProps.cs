namespace com.dortalix.jalrelor.grid.executor.remote.akka {
    #region classes
    /// <summary>
    /// A collection of static configurations for Akka actor system.
    /// </summary>
    [global::IKVM.Attributes.SourceFile("thb")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
    public sealed class ActorProps : global::java.lang.Object {
    #region constructors

        /// <summary>
        /// No instances are created; every member is static.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 123, 232, 26 })]
        private ActorProps() {
        }

    #endregion
    #region methods
        
        /// <summary>
        /// Distribute computation among slaves.
        /// @param nWorkers number of workers in the slave
        /// @return {@code Props} for slave
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(54)]
        public static global::akka.actor.Props slaveProps(int nWorkers) {
            // Every slave actor built from these props gets the same nWorkers.
            return new global::akka.actor.Props(new com.dortalix.jalrelor.grid.executor.remote.akka.SlaveActorFactory(nWorkers));
        }
        
        /// <summary>
        /// Get a failure detector.
        /// 
        /// @param config a configuration
        /// @return a failure detector
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 115, 231, 159, 163, 235, 160, 76, 233, 58 })]
        public static com.dortalix.jalrelor.grid.executor.remote.akka.actor.Master.MasterAwareProps failureDetectorProps(com.dortalix.jalrelor.grid.config.remote.RemoteConfiguration config) {
            // A configured failure detector is used only when failure detection is configured and
            // the run is not repeatable. Repeatable runs always get the default, even if a
            // configuration is present.
            com.dortalix.jalrelor.grid.config.remote.RemoteConfiguration.FailureDetectionConfiguration failureDetectionConfig = config.failureDetectionConfiguration();
            if (failureDetectionConfig != null && !config.repeatable())
            {
                return new com.dortalix.jalrelor.grid.executor.remote.akka.FailureDetectorProps(failureDetectionConfig);
            }
            return com.dortalix.jalrelor.grid.executor.remote.akka.ActorProps.defaultFailureDetectorProps();
        }
        
        /// <summary>
        /// Collect results and order them as input.
        /// @param nResults number of results
        /// @return {@code Props} for an accumulator
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(12)]
        public static global::akka.actor.Props orderedAccumulatorProps(int nResults) {
            // Each master gets its own accumulator, sized to the number of results expected.
            return new global::akka.actor.Props(new com.dortalix.jalrelor.grid.executor.remote.akka.OrderedAccumulatorFactory(nResults));
        }
        
        /// <summary>
        /// Get a failure detector that is intolerable to slave failures.
        /// @return a failure detector
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(273)]
        public static global::com.dortalix.jalrelor.grid.executor.remote.akka.actor.Master.MasterAwareProps defaultFailureDetectorProps() {
            // Returns a new instance on every call.
            return new global::com.dortalix.jalrelor.grid.executor.remote.akka.DefaultMasterAwareProps();
        }
    #endregion
    #region fields
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private const long QUEUE_TIMEOUT = 9223372036854775807L;
        
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private const long MAILBOX_TIMEOUT = 9223372036854775807L;
        private const int ZERO = 0;
    #endregion
    }
    #endregion
}
