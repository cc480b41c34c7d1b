// Stand-in for java.lang.Throwable and the Java exception classes the project catches and throws.
// They keep Java's hierarchy as global::System.Exception subclasses (Throwable > Exception >
// RuntimeException > IllegalArgumentException ...; Throwable > Error), Java's message rules (a cause
// alone gives its toString as the message) and printStackTrace onto a java.io.PrintWriter.
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class Throwable : global::System.Exception
    {
        private readonly string detailMessage;
        private readonly global::System.Exception cause;

        public Throwable() { }
        public Throwable(string message) : base(message) { detailMessage = message; }
        public Throwable(string message, global::System.Exception cause) : base(message, cause) { detailMessage = message; this.cause = cause; }
        public Throwable(global::System.Exception cause) : this(cause == null ? null : Describe(cause), cause) { }
        protected Throwable(SerializationInfo info, StreamingContext context) : base(info, context) { }

        internal static string Describe(global::System.Exception e) => e is Throwable t ? t.toString() : e.GetType().FullName + (e.Message == null ? "" : ": " + e.Message);

        public virtual string getMessage() => detailMessage;
        public virtual string getLocalizedMessage() => getMessage();
        public virtual global::System.Exception getCause() => cause;
        public override string Message => getMessage() ?? "";
        /// <summary>
        /// This returns the instance without recording anything, whereas Java's fillInStackTrace
        /// records the current stack again.
        /// </summary>
        public virtual global::System.Exception fillInStackTrace() => this;
        /// <summary>
        /// .NET's StackTrace(Exception) holds only the frames passed since the throw, so an
        /// instance that was never thrown has none, whereas Java captures the stack at
        /// construction.
        /// </summary>
        public virtual StackTraceElement[] getStackTrace() => StackTraceElement.of(new global::System.Diagnostics.StackTrace(this, true), 0);

        public virtual string toString()
        {
            string m = getLocalizedMessage();
            return GetType().FullName.Replace('+', '$') + (m == null ? "" : ": " + m);
        }

        public override string ToString() => toString();

        public virtual void printStackTrace() => printStackTrace(new java.io.PrintWriter(System.err));

        public virtual void printStackTrace(java.io.PrintWriter w)
        {
            w.println(toString());
            foreach (StackTraceElement e in getStackTrace())
            {
                w.println("\tat " + e);
            }
            global::System.Exception c = getCause();
            if (c != null)
            {
                // Java also prints the cause's own frames after this line, but this prints only
                // the one line.
                w.println("Caused by: " + Describe(c));
            }
            w.flush();
        }

        public static string instancehelper_getMessage(global::System.Exception e) => e is Throwable t ? t.getMessage() : e.Message;
    }

    [global::System.Serializable]
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(string message, global::System.Exception cause) : base(message, cause) { }
        public Exception(global::System.Exception cause) : base(cause) { }
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [global::System.Serializable]
    public class Error : Throwable
    {
        public Error() { }
        public Error(string message) : base(message) { }
        public Error(string message, global::System.Exception cause) : base(message, cause) { }
        public Error(global::System.Exception cause) : base(cause) { }
        protected Error(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [global::System.Serializable]
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }
        public RuntimeException(global::System.Exception cause) : base(cause) { }
        protected RuntimeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [global::System.Serializable]
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
        public IllegalArgumentException(string message, global::System.Exception cause) : base(message, cause) { }
        public IllegalArgumentException(global::System.Exception cause) : base(cause) { }
    }

    [global::System.Serializable]
    public class NumberFormatException : IllegalArgumentException
    {
        public NumberFormatException() { }
        public NumberFormatException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
        public IllegalStateException(string message, global::System.Exception cause) : base(message, cause) { }
    }

    [global::System.Serializable]
    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }
        public UnsupportedOperationException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class ArithmeticException : RuntimeException
    {
        public ArithmeticException() { }
        public ArithmeticException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException() { }
        public IndexOutOfBoundsException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class ClassCastException : RuntimeException
    {
        public ClassCastException() { }
        public ClassCastException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class InterruptedException : Exception
    {
        public InterruptedException() { }
        public InterruptedException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class CloneNotSupportedException : Exception
    {
        public CloneNotSupportedException() { }
        public CloneNotSupportedException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class NoSuchFieldError : Error
    {
        public NoSuchFieldError() { }
        public NoSuchFieldError(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class AssertionError : Error
    {
        public AssertionError() { }
        /// <summary>
        /// Java makes a Throwable detail the cause as well, but here it only becomes the message.
        /// </summary>
        public AssertionError(object detail) : base(String.valueOf(detail)) { }
    }

    [global::System.Serializable]
    public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
    {
        public ArrayIndexOutOfBoundsException(int index) : base("Array index out of range: " + index) { }
    }
}
