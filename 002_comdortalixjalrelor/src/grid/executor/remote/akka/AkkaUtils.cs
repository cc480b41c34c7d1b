namespace com.dortalix.jalrelor.grid.executor.remote.akka {
    #region classes
    /// <summary>
    /// Utility functions related to Akka.
    /// <p>
    /// This class is primarily designed to manage Akka-related parameters.
    /// Some parameters are static; others are not.
    /// Non-static parameters are all in the configuration file, except the
    /// port number.
    /// This class changes the default port before Akka kernels are started.
    /// If the changed port number is absurd
    /// (outside the range 0 to 65535 inclusively),
    /// or when attempting to start too many Akka kernels in a single JVM,
    /// starting a kernel will fail. Therefore, this class exposes a method
    /// that allows resetting the default port number.
    /// </summary>
    [global::IKVM.Attributes.SourceFile("cgb")]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
    public sealed class AkkaUtils : global::java.lang.Object {
        [global::System.Runtime.CompilerServices.SpecialName]
        private static global::ikvm.@internal.CallerID callerId;

    #region constructors

        /// <summary>
        /// No instances are created; every member is static.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 123, 232, 26 })]
        private AkkaUtils() {
        }

    #endregion
    #region fields

        // The system name in Akka.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        public const string DEFAULT_SYSTEM_NAME = "system";
        
        /// <summary>
        /// Set once by the static constructor to the class loader of this class. It is used both to
        /// load the configuration and to create actor systems, so configuration resources and actor
        /// classes come from the same loader.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private static global::java.lang.ClassLoader classLoader;
        
        // The port value to indicate that the port number will be automatically picked by Akka.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        public const int AUTO_SELECT_PORT = 0;
        
    #endregion
    #region methods

        /// <summary>
        /// Has no body. Calling it makes the static constructor run, which sets classLoader.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void clinit() {
        }
        
        /// <summary>
        /// Create an Akka system.
        /// @param name the name of the system
        /// @return the system
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(269)]
        public static global::akka.actor.ActorSystem createActorSystem(string name) {
            // The configuration is loaded again on every call. Hostname and port properties set
            // before this call are picked up; properties set afterwards do not affect the system
            // returned here.
            return global::akka.actor.ActorSystem.create(name, global::com.typesafe.config.ConfigFactory.load(classLoader), classLoader);
        }
        
        /// <summary>
        /// Get the port on which an Akka system is running.
        /// @param system an Akka system
        /// @return the port of the system
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 135, 255, 1, 159, 143 })]
        public static int getSystemPort(global::akka.actor.ActorSystem system) {
            // The port is a Scala Option, and get() throws when the provider's default address has
            // no port.
            return ((global::java.lang.Integer)system.provider().getDefaultAddress().port().get()).intValue();
        }

        /// <summary>
        /// Set Akka hostname for connections to this kernel from other kernels.
        /// @param hostname the hostname
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 73, 236, 69, 236, 78, 231, 159, 111 })]
        public static void setAkkaHostname(string hostname) {
            // The advertised hostname and the outbound local address are both set to the same
            // value. As system properties, they take precedence over values in the configuration
            // file when ConfigFactory.load merges them.
            global::java.lang.System.setProperty("akka.remote.netty.hostname", hostname);
            global::java.lang.System.setProperty("akka.remote.netty.outbound-local-address", hostname);
            // Without this, a configuration cached by an earlier load would not see the new
            // properties.
            InvalidateConfigCache();
        }
        
        /// <summary>
        /// Set Akka port for connections to this kernel from other kernels.
        /// @param port the port number
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 111, 241, 27, 231, 159, 107 })]
        public static void setAkkaPort(int port) {
            // The value is stored as a string property, so it is not range-checked here. A port
            // outside 0 to 65535 fails only when a kernel starts.
            global::java.lang.System.setProperty("akka.remote.netty.port", global::java.lang.Integer.toString(port));
            InvalidateConfigCache();
        }
        
        /// <summary>
        /// ConfigFactory caches loaded configurations. Clearing the cache makes the next load read
        /// the current system properties.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 13, 231, 160, 212 })]
        private static void InvalidateConfigCache() {
            global::com.typesafe.config.ConfigFactory.invalidateCaches();
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(221)]
        private static string GetKernelPath(com.dortalix.jalrelor.grid.config.remote.Host host) {
            // A kernel path depends only on the host's hostname and port.
            return com.dortalix.jalrelor.grid.executor.remote.akka.Kernel.getAkkaRemoteAddress(host.hostname(), host.port());
        }

        /// <summary>
        /// Run an Akka kernel; as no other port number is set, Akka doesn't use a well-known port
        /// but automatically selects a dynamic port to use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 76, 230, 37, 232, 2 })]
        public static void runKernel(global::akka.kernel.Bootable kernel) {
            // Port 0 (AUTO_SELECT_PORT) lets Akka pick a free port. It also clears any port left
            // by an earlier setAkkaPort call. The property has to be set before startup reads it.
            setAkkaPort(AUTO_SELECT_PORT);
            kernel.startup();
        }
        
        /// <summary>
        /// Construct an array of kernel paths.
        /// 
        /// @param hosts a collection of hosts
        /// @return an array of kernel paths based on the input host list
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/dortalix/jalrelor/grid/config/remote/Host;>;)[Ljava/lang/String;")]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 62, 236, 160, 118, 226, 159, 114, 251, 160, 155, 232, 159, 50, 229, 160, 147, 228, 61, 226, 103 })]
        public static string[] getKernelPathsFromHosts(global::java.util.Collection hosts) {
            // Each host's path goes at its position in iteration order. For a List this is the
            // list order, and callers match slaves by that index. An empty collection yields an
            // empty array.
            string[] result = new string[hosts.size()];
            int n = 0;
            global::java.util.Iterator iterator = hosts.iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                com.dortalix.jalrelor.grid.config.remote.Host host = (com.dortalix.jalrelor.grid.config.remote.Host)iterator.next();
                result[n] = GetKernelPath(host);
                n++;
            }
            return result;
        }

        /// <summary>
        /// Run an Akka kernel at a specific port number.
        /// @param port the port number
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 30, 230, 55, 230, 160, 148, 232, 159, 91 })]
        public static void runKernel(global::akka.kernel.Bootable kernel, int port) {
            // Startup reads the port property, so the port has to be set first.
            setAkkaPort(port);
            kernel.startup();
            // The port is reset to 0 afterwards, so kernels started later in this process do not
            // try to bind the same port.
            setAkkaPort(AUTO_SELECT_PORT);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private static global::ikvm.@internal.CallerID GetCallerId() {
            // The holder is created on first use.
            if (callerId == null)
            {
                callerId = new global::com.dortalix.jalrelor.grid.executor.remote.akka.AkkaUtils.CallerIdHolder();
            }
            return callerId;
        }

    #endregion
        private sealed class CallerIdHolder : global::ikvm.@internal.CallerID {

            internal CallerIdHolder() {
            }

        }
        
        [global::IKVM.Attributes.LineNumberTable(97)]
        static AkkaUtils() {
            // Runs before any static member is used, so classLoader is set before
            // createActorSystem can read it.
            classLoader = global::ikvm.@internal.ClassLiteral<com.dortalix.jalrelor.grid.executor.remote.akka.AkkaUtils>.Value.getClassLoader(GetCallerId());
        }
    }
    #endregion
}
