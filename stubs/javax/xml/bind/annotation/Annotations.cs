// Stand-in for the JAXB annotations javax.xml.bind.annotation (XmlAccessorType with XmlAccessType,
// XmlType, XmlElement, XmlList, XmlSchemaType, XmlRegistry, XmlElementDecl): inert attributes. Some are
// written in IKVM's raw form (one object[] holding the annotation), some with named values. The grid's
// XML is read by the project's own parser (GridConfigXmlUtils). Hands on to nothing.
namespace javax.xml.bind.annotation
{
    public enum XmlAccessType
    {
        PROPERTY,
        FIELD,
        PUBLIC_MEMBER,
        NONE
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    public sealed class XmlAccessorTypeAttribute : global::System.Attribute
    {
        /// <summary>
        /// Each constructor in this file drops its arguments, so no annotation value can be read
        /// back by reflection, unlike Java annotations, whose values JAXB reads at run time.
        /// </summary>
        public XmlAccessorTypeAttribute(XmlAccessType value) { }

        public XmlAccessorTypeAttribute(object[] definition) { }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    public sealed class XmlTypeAttribute : global::System.Attribute
    {
        public XmlTypeAttribute() { }

        public XmlTypeAttribute(object[] definition) { }

        public string Name { get; set; }

        public string[] PropOrder { get; set; }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Field | global::System.AttributeTargets.Method)]
    public sealed class XmlElementAttribute : global::System.Attribute
    {
        public XmlElementAttribute() { }

        public XmlElementAttribute(object[] definition) { }

        public string DefaultValue { get; set; }

        public bool Required { get; set; }

        public global::System.Type Type { get; set; }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Field | global::System.AttributeTargets.Method)]
    public sealed class XmlListAttribute : global::System.Attribute
    {
        public XmlListAttribute() { }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Field | global::System.AttributeTargets.Method)]
    public sealed class XmlSchemaTypeAttribute : global::System.Attribute
    {
        public XmlSchemaTypeAttribute() { }

        public XmlSchemaTypeAttribute(object[] definition) { }

        public string Name { get; set; }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    public sealed class XmlRegistryAttribute : global::System.Attribute
    {
        public XmlRegistryAttribute() { }
    }

    [global::System.AttributeUsage(global::System.AttributeTargets.Method)]
    public sealed class XmlElementDeclAttribute : global::System.Attribute
    {
        public XmlElementDeclAttribute() { }

        public string Namespace { get; set; }

        public string Name { get; set; }
    }
}
