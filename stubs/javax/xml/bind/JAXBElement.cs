// Stand-in for javax.xml.bind.JAXBElement: an XML element's name, declared type, scope and value, as
// ObjectFactory.createGrid builds it. Hands on to nothing.
namespace javax.xml.bind
{
    public class JAXBElement : java.lang.Object
    {
        private readonly javax.xml.@namespace.QName name;
        private readonly java.lang.Class declaredType;
        private readonly java.lang.Class scope;
        private readonly object value;

        public JAXBElement(javax.xml.@namespace.QName name, java.lang.Class declaredType, java.lang.Class scope, object value)
        {
            this.name = name;
            this.declaredType = declaredType;
            this.scope = scope;
            this.value = value;
        }
    }
}
