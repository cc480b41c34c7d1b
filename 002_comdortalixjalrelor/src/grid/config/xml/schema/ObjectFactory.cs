/*
 * JAXB registry for the grid schema types: it tells the binding context which classes it may
 * create and declares the root element grid. Each create method returns a new, empty instance of
 * one schema class. createGrid wraps a GridConfig as that root element.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.dortalix.jalrelor.grid.config.xml.schema;


namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	[global::javax.xml.bind.annotation.XmlRegistry]
	public class ObjectFactory : java.lang.Object
	{
		/// <summary>
		/// Qualified name of the root element. Its namespace is the same string as
		/// GridExecutorFactoryFromConfig.XML_NAMESPACE, so a document's grid element must use that
		/// namespace to match.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Static | Modifiers.Private)]
		private static global::javax.xml.@namespace.QName gridQName;
		
		[LineNumberTable(178)]
		static ObjectFactory()
		{
			gridQName = new global::javax.xml.@namespace.QName("http://www.dortalix.com/grid", "grid");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			44, 232, 160, 82
		})]
		public ObjectFactory()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void clinit()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(61)]
		public virtual DynamicCreatorConfig createDynamicCreatorConfig()
		{
			return new DynamicCreatorConfig();
		}

		[LineNumberTable(173)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual GridConfig createGridConfig()
		{
			return new GridConfig();
		}

		/// <summary>
		/// Wraps the given config in a JAXBElement named by gridQName with declared type
		/// GridConfig. The null scope makes it a global element rather than one local to another
		/// type.
		/// </summary>
		[LineNumberTable(112)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/dortalix/jalrelor/grid/config/xml/schema/GridConfig;)Ljavax/xml/bind/JAXBElement<Lcom/dortalix/jalrelor/grid/config/xml/schema/GridConfig;>;")]
		[global::javax.xml.bind.annotation.XmlElementDecl(Namespace = "http://www.dortalix.com/grid", Name = "grid")]
		public virtual global::javax.xml.bind.JAXBElement createGrid(GridConfig value)
		{
			return new global::javax.xml.bind.JAXBElement(gridQName, global::ikvm.@internal.ClassLiteral<GridConfig>.Value, null, value);
		}

		[LineNumberTable(188)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RemoteConfig createRemoteConfig()
		{
			return new RemoteConfig();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(197)]
		public virtual SlaveConfig createSlaveConfig()
		{
			return new SlaveConfig();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(240)]
		public virtual FailureDetectionConfig createFailureDetectionConfig()
		{
			return new FailureDetectionConfig();
		}

		[LineNumberTable(244)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RngConfig createRngConfig()
		{
			return new RngConfig();
		}

		/// <summary>
		/// Slave entries sit inside a slaves element, and RemoteConfigurationAdaptor reads them
		/// through getSlaves().getSlave().
		/// </summary>
		[LineNumberTable(264)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SlavesConfig createSlavesConfig()
		{
			return new SlavesConfig();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(31)]
		public virtual LocalConfig createLocalConfig()
		{
			return new LocalConfig();
		}
	}

}
