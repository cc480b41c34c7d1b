/*
 * Carries the outcome of a group of parallel tasks that did not all succeed: the collected results
 * and the ExecutionExceptions raised. Both lists are stored as given and exposed only through
 * read-only views. getMessage builds its text on demand from the stored exceptions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using ikvm.@internal;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent;

using CharSequence = java.lang.CharSequence;

namespace com.dortalix.jalrelor.misc.parallel {
    [System.Serializable]
    [SourceFile("zbb")]
    public class MultipleExecutionException : Exception {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Ljava/util/concurrent/ExecutionException;>;")]
        private List exceptions;
        
        /// <summary>
        /// Read once from the line.separator system property in the static constructor and written
        /// after each stack trace in getMessage.
        /// </summary>
        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
        private static string LineSeparator;
        
        private const long serialVersionUID = 1L;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<*>;")]
        private List results;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void clinit() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<*>;Ljava/util/List<Ljava/util/concurrent/ExecutionException;>;)V")]
        [LineNumberTable(new byte[] {
            46, 232, 160, 185, 231, 158, 233, 231, 
            160, 119})]
        public MultipleExecutionException(List results, List exceptions) {
            this.results = results;
            this.exceptions = exceptions;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Ljava/util/concurrent/ExecutionException;>;")]
        public virtual List getExceptions() {
            // The view reflects later changes a caller makes to the list it passed in, but callers
            // of this getter cannot modify it.
            return Collections.unmodifiableList(exceptions);
        }
        
        [LineNumberTable(94)]
        static MultipleExecutionException() {
            LineSeparator = java.lang.System.getProperty("line.separator");
        }
        
        /// <summary>
        /// Concatenates the full stack trace of each non-null exception, each followed by the line
        /// separator. Null entries are skipped, and an empty list yields an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 115, 230, 84, 231, 27, 255, 1, 
            159, 163, 227, 160, 88, 231, 97, 255, 
            1, 107})]
        public override string getMessage() {
            var stringWriter = new StringWriter();
            var printWriter = new PrintWriter(stringWriter);
            Iterator iter = exceptions.iterator();
            while (iter.hasNext())
            {
                var executionException = (ExecutionException) iter.next();
                if (executionException != null)
                {
                    executionException.printStackTrace(printWriter);
                    printWriter.append((CharSequence) LineSeparator);
                }
            }

            return stringWriter.toString();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<*>;")]
        public virtual List getResults() {
            return Collections.unmodifiableList(results);
        }
        
        /// <summary>
        /// Constructor for .NET deserialization, hidden from Java; it defers entirely to the base
        /// Exception constructor.
        /// </summary>
        [HideFromJava]
        protected MultipleExecutionException(SerializationInfo a, StreamingContext b)
          : base(a, b) {
        }
    }
}
