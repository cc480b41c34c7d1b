/*
 * Starts a remote worker node. main takes a hostname and a port, passes them to AkkaUtils, then
 * hands this class's canonical name to the Akka kernel's Main, which boots it through the Bootable
 * startup method. startup creates an actor system named SYSTEM and registers one Slave actor under
 * ACTOR. getAkkaRemoteAddress builds the address clients use from those same two names. getPort
 * and shutdown use the actor system, so they only work after startup.
 */
#pragma warning disable 1591

namespace com.dortalix.jalrelor.grid.executor.remote.akka
{
	using IKVM.Attributes;

	using Slave = com.dortalix.jalrelor.grid.executor.remote.akka.actor.Slave;

	[Implements(new string[]{"akka.kernel.Bootable"})]
	[SourceFile("ldb")]
	public class Kernel : object, global::akka.kernel.Bootable
	{
		// These names are shared by startup, startActor and getAkkaRemoteAddress. Changing either
		// one changes the address clients must connect to.
		public const string ACTOR = "slave";
		public const string SYSTEM = "kernel";

		// Set once in the static constructor and exposed through N_WORKERS.
		internal static int defaultConcurrency;
		// Null until startup runs. getPort checks this field before using it.
		private global::akka.actor.ActorSystem system;

		public static int N_WORKERS
		{
			get
			{
				return defaultConcurrency;
			}
		}

		[Modifiers(Modifiers.Private), LineNumberTable(new byte[]{84, 251, 159, 125})]
		private void startActor()
		{
			// The Slave class is wrapped in Props so the actor system builds the actor. The name
			// ACTOR gives it the path /user/slave.
			system.actorOf(new global::akka.actor.Props(ikvm.@internal.ClassLiteral<Slave>.Value), ACTOR);
		}

		[Modifiers(Modifiers.Private | Modifiers.Static), LineNumberTable(new byte[]{160, 159, 232, 159, 181})]
		private static void setHostname(string hostname)
		{
			AkkaUtils.setAkkaHostname(hostname);
		}

		[Modifiers(Modifiers.Private | Modifiers.Static), LineNumberTable(new byte[]{160, 129, 231, 159, 50, 241, 160, 183, 226, 28, 225, 61, 229, 99})]
		private static void setPort(string port)
		{
			try
			{
				// A port such as "25x2" makes parseInt throw. printUsage then ends the process.
				AkkaUtils.setAkkaPort(java.lang.Integer.parseInt(port));
			}
			catch (java.lang.NumberFormatException)
			{
				printUsage();
			}
		}

		[Modifiers(Modifiers.Private | Modifiers.Static), LineNumberTable(new byte[]{160, 107, 239, 56, 232, 119})]
		private static void printUsage()
		{
			java.lang.System.@out.println("Please run the program with two arguments: The address of this machine and the port to run the Kernel on, e.g. 1.2.3.4 2552.");
			// Exits with status 0 even on bad input, so main never reaches the kernel boot after a
			// usage error.
			java.lang.System.exit(0);
		}

		[LineNumberTable(new byte[]{160, 73, 229, 69, 232, 78, 234, 159, 97, 229, 74, 250, 160, 166}), Throws(new string[]{"java.lang.Exception"})]
		public static void main(string[] args)
		{
			if (args.Length == 2)
			{
				setHostname(args[0]);
				setPort(args[1]);
			}
			else
			{
				printUsage();
			}

			// Hostname and port must already be stored, because booting calls startup, which
			// creates the actor system.
			global::akka.kernel.Main.main(new string[]{ikvm.@internal.ClassLiteral<com.dortalix.jalrelor.grid.executor.remote.akka.Kernel>.Value.getCanonicalName()});
		}

		[LineNumberTable(283)]
		public static string getAkkaRemoteAddress(string hostname, int port)
		{
			return java.lang.String.format("akka://%s@%s:%d/user/%s", new object[]{SYSTEM, hostname, java.lang.Integer.valueOf(port), ACTOR});
		}

		[LineNumberTable(new byte[]{160, 111, 235, 27, 249, 159, 107})]
		public virtual void shutdown()
		{
			system.shutdown();
			// Blocks for at most five seconds while the system terminates.
			system.awaitTermination(scala.concurrent.duration.Duration.create(5L, java.util.concurrent.TimeUnit.SECONDS));
		}

		[LineNumberTable(94)]
		public Kernel()
		{
		}

		[LineNumberTable(new byte[]{160, 157, 235, 159, 16})]
		static Kernel()
		{
			// Runs when the class is initialized, before the concurrency default is read.
			com.dortalix.jalrelor.misc.license.Package.validate("GRID");
			defaultConcurrency = DefaultGridExecutorFactory.getDefaultConcurrency();
		}

		[LineNumberTable(new byte[]{159, 154, 240, 161, 1, 232, 159, 31})]
		public virtual void startup()
		{
			system = AkkaUtils.createActorSystem(SYSTEM);
			startActor();
		}

		[LineNumberTable(new byte[]{160, 166, 232, 158, 248, 240, 160, 169}), Throws(new string[]{"java.lang.Exception"})]
		public virtual int getPort()
		{
			if (system == null)
			{
				throw new java.lang.RuntimeException("the kernel has not been started yet");
			}

			return AkkaUtils.getSystemPort(system);
		}
	}

}
