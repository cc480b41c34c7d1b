namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	/// <summary>
	/// JAXB binds the fields directly (FIELD access), so field names are the XML element names.
	/// Renaming a field changes the document format.
	/// </summary>
	[global::javax.xml.bind.annotation.XmlAccessorTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlAccessorType;", "value", new object[] { (byte)101, "Ljavax/xml/bind/annotation/XmlAccessType, IKVM/OpenJDK/XML/Bind, Version=7/2/4630/5, Culture=neutral, PublicKeyToken=13235d27fcbfff58;", "FIELD" } })]
	[global::javax.xml.bind.annotation.XmlTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlType;", "name", "slavesConfig", "propOrder", new object[] { (byte)91, "slave" } })]
	[global::IKVM.Attributes.SourceFileAttribute("fbb")]
	public class SlavesConfig : global::java.lang.Object
	{
		// Repeated slave elements.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/dortalix/jalrelor/grid/config/xml/schema/SlaveConfig;>" +
			";")]
		protected internal global::java.util.List slave;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(176)]
		public SlavesConfig()
			: base()
		{
		}
		
		// Never returns null. The returned list is the live field, so callers add entries to it
		// instead of calling a setter.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 141, 232, 159, 110, 235, 160, 116 })]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/dortalix/jalrelor/grid/config/xml/schema/SlaveCo" +
			"nfig;>;")]
		public virtual global::java.util.List getSlave()
		{
			if (this.slave == null)
			{
				this.slave = new global::java.util.ArrayList();
			}
			return this.slave;
		}
	}
}

namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	/// <summary>
	/// Elements are written in the order hostname, port.
	/// </summary>
	[global::javax.xml.bind.annotation.XmlAccessorTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlAccessorType;", "value", new object[] { (byte)101, "Ljavax/xml/bind/annotation/XmlAccessType, IKVM/OpenJDK/XML/Bind, Version=7/2/4630/5, Culture=neutral, PublicKeyToken=13235d27fcbfff58;", "FIELD" } })]
	[global::javax.xml.bind.annotation.XmlTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlType;", "name", "slaveConfig", "propOrder", new object[] { (byte)91, "hostname", "port" } })]
	[global::IKVM.Attributes.SourceFileAttribute("kkb")]
	public class SlaveConfig : global::java.lang.Object
	{
		// Required element in the schema.
		[global::javax.xml.bind.annotation.XmlElementAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlElement;", "required", true })]
		protected internal string hostname;

		// Schema range is 0 to 65535, kept in an int. 0 when never set.
		[global::javax.xml.bind.annotation.XmlSchemaTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlSchemaType;", "name", "unsignedShort" })]
		protected internal int port;

		public virtual void setHostname(string value)
		{
			this.hostname = value;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(271)]
		public SlaveConfig()
			: base()
		{
		}
		
		public virtual string getHostname()
		{
			return this.hostname;
		}
		
		public virtual void setPort(int value)
		{
			this.port = value;
		}
		
		public virtual int getPort()
		{
			return this.port;
		}
	}
}

namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	/// <summary>
	/// Elements are written in the order repeatable, dynamicCreator. Both are optional.
	/// </summary>
	[global::javax.xml.bind.annotation.XmlAccessorTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlAccessorType;", "value", new object[] { (byte)101, "Ljavax/xml/bind/annotation/XmlAccessType, IKVM/OpenJDK/XML/Bind, Version=7/2/4630/5, Culture=neutral, PublicKeyToken=13235d27fcbfff58;", "FIELD" } })]
	[global::javax.xml.bind.annotation.XmlTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlType;", "name", "rngConfig", "propOrder", new object[] { (byte)91, "repeatable", "dynamicCreator" } })]
	[global::IKVM.Attributes.SourceFileAttribute("xjb")]
	public class RngConfig : global::java.lang.Object
	{
		// Boxed, so isRepeatable returns null when never set. Callers must decide how to treat
		// null themselves.
		[global::javax.xml.bind.annotation.XmlElementAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlElement;", "defaultValue", "false" })]
		protected internal global::java.lang.Boolean repeatable;

		// Null when the element is absent.
		protected internal global::com.dortalix.jalrelor.grid.config.xml.schema.DynamicCreatorConfig dynamicCreator;

		public virtual global::java.lang.Boolean isRepeatable()
		{
			return this.repeatable;
		}
		
		public virtual void setDynamicCreator(com.dortalix.jalrelor.grid.config.xml.schema.DynamicCreatorConfig value)
		{
			this.dynamicCreator = value;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(26)]
		public RngConfig()
			: base()
		{
		}
		
		public virtual com.dortalix.jalrelor.grid.config.xml.schema.DynamicCreatorConfig getDynamicCreator()
		{
			return this.dynamicCreator;
		}
		
		public virtual void setRepeatable(global::java.lang.Boolean value)
		{
			this.repeatable = value;
		}
	}
}

namespace com.dortalix.jalrelor.grid.config.xml.schema
{
	/// <summary>
	/// Elements are written in the order hostname, slaves, queueSize, failureDetection. hostname
	/// and slaves are required.
	/// </summary>
	[global::javax.xml.bind.annotation.XmlAccessorTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlAccessorType;", "value", new object[] { (byte)101, "Ljavax/xml/bind/annotation/XmlAccessType, IKVM/OpenJDK/XML/Bind, Version=7/2/4630/5, Culture=neutral, PublicKeyToken=13235d27fcbfff58;", "FIELD" } })]
	[global::javax.xml.bind.annotation.XmlTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlType;", "name", "remoteConfig", "propOrder", new object[] { (byte)91, "hostname", "slaves", "queueSize", "failureDetection" } })]
	[global::IKVM.Attributes.SourceFileAttribute("sbb")]
	public class RemoteConfig : global::java.lang.Object
	{
		// Boxed and null when never set. The schema range is 0 to 65535.
		[global::javax.xml.bind.annotation.XmlElementAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlElement;", "defaultValue", "0" })]
		[global::javax.xml.bind.annotation.XmlSchemaTypeAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlSchemaType;", "name", "unsignedShort" })]
		protected internal global::java.lang.Integer queueSize;

		[global::javax.xml.bind.annotation.XmlElementAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlElement;", "required", true })]
		protected internal global::com.dortalix.jalrelor.grid.config.xml.schema.SlavesConfig slaves;

		// Optional, and null when absent.
		protected internal global::com.dortalix.jalrelor.grid.config.xml.schema.FailureDetectionConfig failureDetection;

		[global::javax.xml.bind.annotation.XmlElementAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlElement;", "required", true })]
		protected internal string hostname;

		public virtual global::java.lang.Integer getQueueSize()
		{
			return this.queueSize;
		}
		
		public virtual void setHostname(string value)
		{
			this.hostname = value;
		}
		
		public virtual string getHostname()
		{
			return this.hostname;
		}
		
		public virtual void setQueueSize(global::java.lang.Integer value)
		{
			this.queueSize = value;
		}
		
		public virtual com.dortalix.jalrelor.grid.config.xml.schema.FailureDetectionConfig getFailureDetection()
		{
			return this.failureDetection;
		}
		
		public virtual void setSlaves(com.dortalix.jalrelor.grid.config.xml.schema.SlavesConfig value)
		{
			this.slaves = value;
		}
		
		public virtual void setFailureDetection(com.dortalix.jalrelor.grid.config.xml.schema.FailureDetectionConfig value)
		{
			this.failureDetection = value;
		}
		
		public virtual com.dortalix.jalrelor.grid.config.xml.schema.SlavesConfig getSlaves()
		{
			return this.slaves;
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(124)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RemoteConfig()
			: base()
		{
		}
	}
}
