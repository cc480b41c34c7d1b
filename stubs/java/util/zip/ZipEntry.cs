// Stand-in for java.util.zip.ZipEntry (an entry of a zip archive, known by its name) and
// java.util.jar.JarEntry (an entry of a jar archive). Hands on to nothing: the archive is read with
// System.IO.Compression by whoever makes the entries.
namespace java.util.zip
{
    public class ZipEntry : java.lang.Object
    {
        private readonly string name;

        public ZipEntry(string name)
        {
            if (name == null) throw new java.lang.NullPointerException("name");
            this.name = name;
        }

        public string getName() => name;

        public bool isDirectory() => name.EndsWith("/", global::System.StringComparison.Ordinal);

        public override string toString() => name;
    }
}

namespace java.util.jar
{
    public class JarEntry : java.util.zip.ZipEntry
    {
        public JarEntry(string name) : base(name) { }
    }
}
