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
