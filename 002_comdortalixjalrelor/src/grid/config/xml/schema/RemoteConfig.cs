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

		// Required in the schema. GridConfigXmlUtils also refuses a remote element without slaves.
		[global::javax.xml.bind.annotation.XmlElementAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlElement;", "required", true })]
		protected internal global::com.dortalix.jalrelor.grid.config.xml.schema.SlavesConfig slaves;

		// Optional, and null when absent.
		protected internal global::com.dortalix.jalrelor.grid.config.xml.schema.FailureDetectionConfig failureDetection;

		// Required in the schema. GridConfigXmlUtils also refuses a remote element without
		// hostname.
		[global::javax.xml.bind.annotation.XmlElementAttribute(new object[] { (byte)64, "Ljavax/xml/bind/annotation/XmlElement;", "required", true })]
		protected internal string hostname;

		// Returns null when queueSize was never set; the annotation's default of 0 is not applied
		// here.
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
		
		// No range check here. GridConfigXmlUtils keeps the value within 0 to 65535.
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

		// Every field starts as null until its setter is called.
		[global::IKVM.Attributes.LineNumberTableAttribute(124)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RemoteConfig()
			: base()
		{
		}
	}
}
