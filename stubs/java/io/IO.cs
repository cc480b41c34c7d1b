// Stand-in for the java.io classes the project calls: File (over global::System.IO paths), byte streams over
// global::System.IO.Stream, character readers and writers, PrintStream/PrintWriter, and the IOException
// family. Stand-ins that call .NET throw the Java type that the callers catch.
using System.Text;
using java.lang;

namespace java.io
{
    public static class Serializable
    {
        public interface __Interface
        {
        }
    }

    public interface Closeable
    {
        void close();
    }

    [global::System.Serializable]
    public class IOException : java.lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
        public IOException(string message, global::System.Exception cause) : base(message, cause) { }
        public IOException(global::System.Exception cause) : base(cause) { }
    }

    [global::System.Serializable]
    public class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }
        public FileNotFoundException(string message) : base(message) { }
    }

    /// <summary>
    /// File.delete: Java's File.delete returns false when a directory is not empty. Here
    /// Directory.Delete throws a .NET IOException instead, and a file that cannot be removed throws
    /// too.
    /// </summary>
    public class File : java.lang.Object
    {
        private readonly string path;

        public File(string path)
        {
            this.path = path ?? throw new NullPointerException();
        }

        public File(File parent, string child) : this(parent == null ? child : global::System.IO.Path.Combine(parent.path, child)) { }

        public File(string parent, string child) : this(parent == null ? child : global::System.IO.Path.Combine(parent, child)) { }

        public File(java.net.URI uri) : this(new global::System.Uri(uri.toString()).LocalPath) { }

        public string getPath() => path;

        public string getName() => global::System.IO.Path.GetFileName(path);

        public bool exists() => global::System.IO.File.Exists(path) || global::System.IO.Directory.Exists(path);

        public bool isDirectory() => global::System.IO.Directory.Exists(path);

        public bool delete()
        {
            if (global::System.IO.File.Exists(path)) { global::System.IO.File.Delete(path); return true; }
            if (global::System.IO.Directory.Exists(path)) { global::System.IO.Directory.Delete(path); return true; }
            return false;
        }

        public string getAbsolutePath() => global::System.IO.Path.GetFullPath(path);

        public File getAbsoluteFile() => new File(getAbsolutePath());

        /// <summary>
        /// Java's getCanonicalFile also resolves symbolic links. This one only makes the path
        /// absolute.
        /// </summary>
        public File getCanonicalFile() => new File(global::System.IO.Path.GetFullPath(path));

        public File getParentFile()
        {
            string parent = global::System.IO.Path.GetDirectoryName(path);
            return string.IsNullOrEmpty(parent) ? null : new File(parent);
        }

        public java.net.URI toURI()
        {
            string full = getAbsolutePath();
            if (isDirectory() && !full.EndsWith("/")) full += "/";
            return new java.net.URI(new global::System.Uri(full).AbsoluteUri);
        }

        public override bool equals(object obj) => obj is File f && f.path == path;

        public override int hashCode() => String.instancehelper_hashCode(path) ^ 1234321;

        public override string toString() => path;

        /// <exception cref="IOException">when the file cannot be made</exception>
        public static File createTempFile(string prefix, string suffix)
        {
            string path = global::System.IO.Path.Combine(global::System.IO.Path.GetTempPath(), prefix + global::System.Guid.NewGuid().ToString("N") + (suffix ?? ".tmp"));
            try
            {
                global::System.IO.File.WriteAllBytes(path, global::System.Array.Empty<byte>());
            }
            catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException)
            {
                throw new IOException(e.Message);
            }
            return new File(path);
        }
    }

    public class InputStream : java.lang.Object, Closeable
    {
        internal readonly global::System.IO.Stream stream;

        public InputStream(global::System.IO.Stream stream)
        {
            this.stream = stream;
        }

        public virtual int read()
        {
            try { return stream.ReadByte(); }
            catch (global::System.IO.IOException e) { throw new IOException(e.Message, e); }
        }

        public virtual int read(byte[] b, int off, int len)
        {
            try { int n = stream.Read(b, off, len); return n == 0 && len > 0 ? -1 : n; }
            catch (global::System.IO.IOException e) { throw new IOException(e.Message, e); }
        }

        public virtual void close() => stream.Dispose();
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(File file) : base(Open(file)) { }

        private static global::System.IO.Stream Open(File file)
        {
            try { return global::System.IO.File.OpenRead(file.getPath()); }
            catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(file.getPath() + " (" + e.Message + ")");
            }
        }
    }

    public class OutputStream : java.lang.Object, Closeable
    {
        internal readonly global::System.IO.Stream stream;

        public OutputStream(global::System.IO.Stream stream)
        {
            this.stream = stream;
        }

        public virtual void write(byte[] b) => stream.Write(b, 0, b.Length);

        public virtual void flush() => stream.Flush();

        public virtual void close() => stream.Dispose();
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(File file) : base(Open(file)) { }

        internal static global::System.IO.Stream Open(File file)
        {
            try { return global::System.IO.File.Create(file.getPath()); }
            catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(file.getPath() + " (" + e.Message + ")");
            }
        }
    }

    public abstract class Reader : java.lang.Object, Closeable
    {
        public abstract void close();
    }

    public class InputStreamReader : Reader
    {
        internal readonly global::System.IO.TextReader reader;

        public InputStreamReader(InputStream input)
        {
            reader = new global::System.IO.StreamReader(input.stream, new UTF8Encoding(false));
        }

        public override void close() => reader.Dispose();
    }

    public class BufferedReader : Reader
    {
        private readonly global::System.IO.TextReader reader;

        public BufferedReader(InputStreamReader input)
        {
            reader = input.reader;
        }

        public virtual string readLine()
        {
            try { return reader.ReadLine(); }
            catch (global::System.IO.IOException e) { throw new IOException(e.Message, e); }
        }

        public override void close() => reader.Dispose();
    }

    public abstract class Writer : java.lang.Object, Closeable
    {
        internal abstract global::System.IO.TextWriter Target { get; }

        public virtual Writer append(CharSequence csq)
        {
            Target.Write(csq == null ? "null" : csq.ToString());
            return this;
        }

        public virtual void write(string s) => Target.Write(s);

        public virtual void flush() => Target.Flush();

        public virtual void close() => Target.Dispose();
    }

    public class StringWriter : Writer
    {
        private readonly global::System.IO.StringWriter writer = new global::System.IO.StringWriter();

        internal override global::System.IO.TextWriter Target => writer;

        public override void close() { }

        public override string toString() => writer.ToString();
    }

    public class PrintWriter : Writer
    {
        private readonly global::System.IO.TextWriter writer;

        public PrintWriter(Writer w)
        {
            writer = w.Target;
        }

        public PrintWriter(PrintStream s)
        {
            writer = s.writer;
        }

        public PrintWriter(File file, string encoding)
        {
            writer = new global::System.IO.StreamWriter(FileOutputStream.Open(file), Encoding.GetEncoding(encoding));
        }

        internal override global::System.IO.TextWriter Target => writer;

        public virtual void println(string s)
        {
            writer.Write(s);
            writer.Write(java.lang.System.getProperty("line.separator"));
        }

        public virtual void println(object o) => println(String.valueOf(o));

        public virtual void print(string s) => writer.Write(s);
    }

    public class PrintStream : java.lang.Object, Closeable
    {
        internal readonly global::System.IO.TextWriter writer;

        public PrintStream(global::System.IO.TextWriter writer)
        {
            this.writer = writer;
        }

        public virtual void println(string s) => writer.WriteLine(s);

        public virtual void println(object o) => writer.WriteLine(String.valueOf(o));

        public virtual void println() => writer.WriteLine();

        public virtual void print(string s) => writer.Write(s);

        public virtual void flush() => writer.Flush();

        /// <summary>
        /// Java's PrintStream.close closes the stream underneath. This one only flushes, so the
        /// TextWriter stays open.
        /// </summary>
        public virtual void close() => writer.Flush();
    }
}
