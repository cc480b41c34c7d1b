// Stand-in for akka.kernel.Main, the Akka microkernel: main(args) makes each Bootable class named in
// args (by its full name, from the loaded assemblies), starts it, and then keeps the process running
// until it is stopped (Ctrl-C or a termination signal), when it shuts each one down again.
namespace akka.kernel
{
    public static class Main
    {
        public static void main(string[] args)
        {
            var boots = new global::System.Collections.Generic.List<Bootable>();
            foreach (string name in args)
            {
                global::System.Type type = null;
                foreach (var assembly in global::System.AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = type ?? assembly.GetType(name);
                }
                if (type == null)
                {
                    throw new java.lang.IllegalArgumentException("no class " + name);
                }
                boots.Add((Bootable)global::System.Activator.CreateInstance(type));
            }
            foreach (Bootable boot in boots)
            {
                java.lang.System.@out.println("Starting up " + boot.GetType().FullName);
                boot.startup();
            }
            java.lang.System.@out.println("Successfully started Akka");
            using (var stopped = new global::System.Threading.ManualResetEventSlim())
            {
                global::System.Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
                using var terminated = global::System.Runtime.InteropServices.PosixSignalRegistration.Create(global::System.Runtime.InteropServices.PosixSignal.SIGTERM, c => { c.Cancel = true; stopped.Set(); });
                stopped.Wait();
            }
            java.lang.System.@out.println("Shutting down Akka...");
            foreach (Bootable boot in boots)
            {
                boot.shutdown();
            }
        }
    }
}
