/*
 * Builds a GridExecutorFactory from an XML configuration found on the class path. The static
 * configurationPath selects the resource; the static constructor sets it to grid.xml after the
 * GRID package validation, and setConfigurationPath replaces it for later getInstance calls.
 * getInstance opens the resource through OpenResource and hands the stream to
 * GridExecutorFactoryFromConfig, using a bundled fallback resource only when the path is the
 * default one. The class has only static members and a private constructor.
 */
namespace com.dortalix.jalrelor.grid.executor
{
	[global::IKVM.Attributes.SourceFileAttribute("ufb")]
	public class DefaultGridExecutorFactory : global::java.lang.Object
	{
		public const string DEFAULT_CONFIG_PATH = "grid.xml";

		/// <summary>
		/// A process-wide static that each getInstance call reads afresh, so changing it does not
		/// affect factories already returned.
		/// </summary>
		private static string configurationPath;

		public const string FALLBACK_CONFIG_PATH = "default/grid.xml";

		[global::System.Runtime.CompilerServices.SpecialName]
		private static global::ikvm.@internal.CallerID callerId;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void clinit()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(46)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int getDefaultConcurrency()
		{
			// Returns the processor count reported by the Java runtime, for example 8 on an
			// eight-core machine.
			return global::java.lang.Runtime.getRuntime().availableProcessors();
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 83, 246, 0, 227, 17, 226, 160, 239 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.io.InputStream OpenResource(string path)
		{
			// Tries this class's own class loader first, passing the caller id cached by
			// GetCallerId.
			global::java.io.InputStream resourceAsStream = global::ikvm.@internal.ClassLiteral<com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory>.Value.getClassLoader(com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.GetCallerId()).getResourceAsStream(path);
			if (resourceAsStream != null)
			{
				return resourceAsStream;
			}
			// Falls back to the current thread's context class loader, which may see resources the
			// library's loader does not. The method yields null if neither loader finds the path.
			return global::java.lang.Thread.currentThread().getContextClassLoader().getResourceAsStream(path);
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 75, 232, 160, 71 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private DefaultGridExecutorFactory()
			: base()
		{
		}
		
		public static void setConfigurationPath(string path)
		{
			com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.configurationPath = path;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 148, 235, 160, 121, 227, 101, 241, 160, 82, 237, 27, 245, 8 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static com.dortalix.jalrelor.grid.executor.GridExecutorFactory getInstance()
		{
			string path = com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.configurationPath;
			global::java.io.InputStream inputStream = com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.OpenResource(path);
			if (inputStream == null)
			{
				// Only the default path may fall back. A custom path set through
				// setConfigurationPath that cannot be found fails at once with a RuntimeException
				// wrapping a FileNotFoundException that names the path.
				if (!global::java.lang.String.instancehelper_equals(path, global::com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.DEFAULT_CONFIG_PATH))
				{
					throw new global::java.lang.RuntimeException(new global::java.io.FileNotFoundException(com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.configurationPath));
				}
				// When grid.xml is missing, the bundled default/grid.xml is looked up through the
				// same two class loaders, and that result goes to the config constructor.
				inputStream = com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.OpenResource(com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.FALLBACK_CONFIG_PATH);
			}
			return new com.dortalix.jalrelor.grid.config.xml.GridExecutorFactoryFromConfig(inputStream);
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 119, 235, 59 })]
		static DefaultGridExecutorFactory()
		{
			global::com.dortalix.jalrelor.misc.license.Package.validate("GRID");
			// This is assigned after validate, so the default path is in place before any static
			// method can read it.
			com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.configurationPath = com.dortalix.jalrelor.grid.executor.DefaultGridExecutorFactory.DEFAULT_CONFIG_PATH;
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		private static global::ikvm.@internal.CallerID GetCallerId()
		{
			// Created on the first request and reused by later OpenResource calls.
			if (callerId == null)
			{
				callerId = new DefaultCallerId();
			}
			return callerId;
		}
		
		private sealed class DefaultCallerId : global::ikvm.@internal.CallerID
		{
			internal DefaultCallerId()
				: base()
			{
			}
		}
	}
}
