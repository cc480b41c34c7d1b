// Stand-in for javax.xml.namespace.QName: a namespace URI and a local name. Hands on to nothing.
namespace javax.xml.@namespace
{
    public class QName : java.lang.Object
    {
        private readonly string namespaceURI;
        private readonly string localPart;

        public QName(string namespaceURI, string localPart)
        {
            this.namespaceURI = namespaceURI ?? "";
            this.localPart = localPart;
        }
    }
}
