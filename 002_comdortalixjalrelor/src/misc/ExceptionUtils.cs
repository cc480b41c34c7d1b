/*
 * Holds one static helper that throws a given runtime exception only when one is passed in, and a
 * private constructor so the class is never instantiated.
 */
namespace com.dortalix.jalrelor.misc
{
	using System.Runtime.CompilerServices;
	using ikvm.@internal;
	using IKVM.Attributes;
	using IKVM.Runtime;


	using Throwable = java.lang.Throwable;

    [SourceFile("bkb")]
    public sealed class ExceptionUtils : java.lang.Object
    {
        /// <summary>
        /// A null argument returns quietly; otherwise the same instance is thrown as it is.
        /// </summary>
        public static void throwIfNotNull(java.lang.RuntimeException error) 
        {
            if (error != null) 
            {
                throw error;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ExceptionUtils()
        {
        }
    }

}
