// Stand-in for java.lang.Class and java.lang.ClassLoader over global::System.Type and global::System.Reflection.
// ClassLiteral<T>.Value and getClass() give one Class object per type. A .NET assembly's classes
// report an ikvm.runtime.AssemblyClassLoader, as IKVM does. Resources are looked up among the
// assembly's embedded resources, then as files in the application's folder (its class path).
using System.Collections.Concurrent;
using System.Reflection;

namespace java.lang
{
    public sealed class Class : Object
    {
        private static readonly ConcurrentDictionary<global::System.Type, Class> classes = new ConcurrentDictionary<global::System.Type, Class>();

        internal readonly global::System.Type type;

        private Class(global::System.Type type)
        {
            this.type = type;
        }

        public static Class forType(global::System.Type type) => classes.GetOrAdd(type, t => new Class(t));

        public static explicit operator Class(global::System.Type type) => forType(type);

        public static explicit operator global::System.Type(Class c) => c.type;

        public string getName() => type.FullName.Replace('+', '$');

        public string getSimpleName() => type.Name;

        public string getCanonicalName() => type.FullName.Replace('+', '.');

        public bool isInstance(object o) => type.IsInstanceOfType(o);

        public ClassLoader getClassLoader() => ClassLoader.forAssembly(type.Assembly);

        public ClassLoader getClassLoader(ikvm.@internal.CallerID callerId) => getClassLoader();

        public java.security.ProtectionDomain getProtectionDomain() => new java.security.ProtectionDomain(type.Assembly);

        /// <summary>
        /// Java resolves a name without a leading slash against the class's package. Here every
        /// name is taken from the root, so relative names are not resolved against the package.
        /// </summary>
        public java.io.InputStream getResourceAsStream(string name) => getClassLoader().getResourceAsStream(name.TrimStart('/'));

        public override string toString() => (type.IsInterface ? "interface " : "class ") + getName();

        public bool isAssignableFrom(Class c) => type.IsAssignableFrom(c.type);
    }

    public abstract class ClassLoader : Object
    {
        private static readonly ConcurrentDictionary<Assembly, ClassLoader> loaders = new ConcurrentDictionary<Assembly, ClassLoader>();

        private readonly Assembly assembly;

        protected ClassLoader(Assembly assembly)
        {
            this.assembly = assembly;
        }

        internal static ClassLoader forAssembly(Assembly assembly) => loaders.GetOrAdd(assembly, a => new ikvm.runtime.AssemblyClassLoader(a));

        public static ClassLoader getSystemClassLoader() => forAssembly(typeof(ClassLoader).Assembly);

        public static java.util.Enumeration getSystemResources(string name) => getSystemClassLoader().getResources(name);

        public virtual java.io.InputStream getResourceAsStream(string name)
        {
            string resource = name.Replace('/', '.');
            global::System.IO.Stream s = assembly.GetManifestResourceStream(resource);
            if (s != null)
            {
                return new java.io.InputStream(s);
            }
            string file = global::System.IO.Path.Combine(global::System.AppContext.BaseDirectory, name);
            return global::System.IO.File.Exists(file) ? new java.io.InputStream(global::System.IO.File.OpenRead(file)) : null;
        }

        public virtual java.util.Enumeration getResources(string name)
        {
            var found = new java.util.ArrayList();
            string file = global::System.IO.Path.Combine(global::System.AppContext.BaseDirectory, name);
            if (global::System.IO.File.Exists(file))
            {
                found.add(new java.io.File(file).toURI().toURL());
            }
            return java.util.Collections.enumeration(found);
        }
    }
}
