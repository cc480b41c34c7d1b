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
		
		// Null leaves the dynamicCreator element out of the written XML. The object is stored by
		// reference, so later changes to it show up here.
		public virtual void setDynamicCreator(com.dortalix.jalrelor.grid.config.xml.schema.DynamicCreatorConfig value)
		{
			this.dynamicCreator = value;
		}
		
		// XmlAccessorType FIELD makes JAXB read and write the fields directly, bypassing these
		// accessors. JAXB also needs this no-argument constructor.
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
		
		// Null puts repeatable back to unset, so isRepeatable returns null again and the element
		// is not written.
		public virtual void setRepeatable(global::java.lang.Boolean value)
		{
			this.repeatable = value;
		}
	}
}
