/*
 * Builds a grid executor factory from an XML grid configuration, read either from a stream or from
 * a classpath resource. The constructor parses the document into a GridConfig and takes the
 * dynamic-creator settings and the repeatable flag from its optional rng section. It then wraps
 * either the local or the remote section in an adaptor and creates the matching factory. That
 * factory is kept in a field, and every newExecutor call is passed to it. Type initialization runs
 * Package.validate with "GRID" before any instance can be built.
 */
using System;
using java.io;
using System.Security;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.dortalix.jalrelor.grid.config.dc;
using com.dortalix.jalrelor.grid.config.xml.schema;
using com.dortalix.jalrelor.grid.executor;
using com.dortalix.jalrelor.grid.executor.local;
using com.dortalix.jalrelor.grid.executor.remote.akka;
using com.dortalix.jalrelor.misc.license;
using javax.xml.bind;
using javax.xml.@namespace;
using ikvm.@internal;
namespace com.dortalix.jalrelor.grid.config.xml
{
	[Implements(new string[] { "com.dortalix.jalrelor.grid.executor.GridExecutorFactory" })]
	[SourceFile("cfb")]
	public class GridExecutorFactoryFromConfig : java.lang.Object, global::com.dortalix.jalrelor.grid.executor.GridExecutorFactory
	{
		// Set once in the constructor to either a LocalGridExecutorFactory or an
		// AkkaGridExecutorFactory, and never reassigned.
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private com.dortalix.jalrelor.grid.executor.GridExecutorFactory factory;

		public const string SCHEMA_FILE = "xsd/grid.xsd";

		public const string XML_NAMESPACE = "http://www.dortalix.com/grid";

		[SpecialName]
		private static CallerID callerId;

		// Looks the path up through this class's class loader, so the path is a classpath resource
		// name rather than a file path. A missing resource becomes a RuntimeException wrapping
		// FileNotFoundException, and that message gives the path resolved against the working
		// directory.
		[LineNumberTable(new byte[]
		{
			160, 74, 246, 84, 227, 160, 72, 251, 159, 161
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static InputStream OpenResource(string path)
		{
			InputStream resourceAsStream = ClassLiteral<GridExecutorFactoryFromConfig>.Value.getClassLoader(GetCallerId()).getResourceAsStream(path);
			if (resourceAsStream == null)
			{
				throw new global::java.lang.RuntimeException(new FileNotFoundException(new File(path).getAbsolutePath()));
			}
			return resourceAsStream;
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 57, 11 })]
		static GridExecutorFactoryFromConfig()
		{
			Package.validate("GRID");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void clinit()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 115, 232, 84, 231, 27, 230, 159, 163, 226,
			160, 88, 232, 97, 228, 159, 79, 233, 160, 212,
			228, 72, 232, 159, 9, 233, 160, 150, 239, 159,
			152, 232, 160, 105, 255, 18, 159, 116, 232, 160,
			155, 255, 18, 60, 240, 159, 146
		})]
		public GridExecutorFactoryFromConfig(InputStream inputStream)
		{
			GridConfig config = GridConfigXmlUtils.parse(inputStream);
			// Default creator settings, replaced only when rng contains a dynamicCreator element.
			global::com.dortalix.jalrelor.grid.config.dc.DynamicCreatorConfiguration dcConfig = new com.dortalix.jalrelor.grid.config.dc.DefaultDynamicCreatorConfiguration();
			// Stays false unless rng is present and its repeatable value is a non-null true.
			bool repeatable = false;
			RngConfig rng = config.getRng();
			if (rng != null)
			{
				com.dortalix.jalrelor.grid.config.xml.schema.DynamicCreatorConfig dynamicCreator = rng.getDynamicCreator();
				if (dynamicCreator != null)
				{
					dcConfig = new DynamicCreatorConfigurationAdaptor(dynamicCreator);
				}
				global::java.lang.Boolean isRepeatable = rng.isRepeatable();
				repeatable = isRepeatable != null && isRepeatable.booleanValue();
			}
			// If both sections are present, local wins and remote is ignored; if neither is
			// present, construction fails.
			if (config.getLocal() != null)
			{
				LocalGridExecutorFactory.clinit();
				com.dortalix.jalrelor.grid.config.xml.schema.LocalConfig local = config.getLocal();
				factory = new LocalGridExecutorFactory(new LocalConfigurationAdaptor(local, dcConfig));
			}
			else if (config.getRemote() != null)
			{
				com.dortalix.jalrelor.grid.config.xml.schema.RemoteConfig remote = config.getRemote();
				// Only the remote adaptor receives the repeatable flag.
				factory = new AkkaGridExecutorFactory(new RemoteConfigurationAdaptor(remote, dcConfig, repeatable));
			}
			else
			{
				throw new global::java.lang.RuntimeException("configuration should contain either 'local' or 'remote' settings");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 141, 238, 159, 110 })]
		public GridExecutorFactoryFromConfig(string configPath)
			: this(OpenResource(configPath))
		{
		}

		// Created on first use and reused afterwards.
		[SpecialName]
		private static CallerID GetCallerId()
		{
			if (callerId == null)
			{
				callerId = new DefaultCallerId();
			}
			return callerId;
		}

		// Each call delegates to the factory picked at construction.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(181)]
		public virtual GridExecutor newExecutor()
		{
			return factory.newExecutor();
		}

		private sealed class DefaultCallerId : CallerID
		{
			internal DefaultCallerId()
			{
			}
		}
	}

}
