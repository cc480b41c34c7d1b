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

		// Null leaves hostname out of the written XML, although the schema requires it.
		public virtual void setHostname(string value)
		{
			this.hostname = value;
		}
		
		// Until set or read from XML, hostname is null and port is 0.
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
		
		// No range check here: values outside 0 to 65535 are stored as given, and only the schema
		// type limits them.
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
