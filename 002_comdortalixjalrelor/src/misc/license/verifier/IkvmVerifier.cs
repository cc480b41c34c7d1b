/*
 * Guards the license check against use outside IKVM by looking at the class of the loader that
 * loaded License. verify either throws InvalidLicense or returns true. It never returns false, so
 * callers learn of a rejection only through the exception.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;

namespace com.dortalix.jalrelor.misc.license.verifier {
    [SourceFile("vfb")]
    public sealed class IkvmVerifier : Object {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(271)]
        private static bool IsRunningOnIkvm() {
            // Passes when the canonical name of the loader's runtime class starts with "ikvm". The
            // comparison is ordinal and so case-sensitive.
            return Object.instancehelper_getClass(ClassLiteral<License>.Value.getClassLoader(GetCallerId())).getCanonicalName().StartsWith("ikvm", System.StringComparison.Ordinal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 43, 231, 160, 138, 235, 159, 138 })]
        public bool verify()
        {
            if (!IkvmVerifier.IsRunningOnIkvm())
                throw new InvalidLicense(".NET license cannot be used with the Java library");
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(104)]
        public IkvmVerifier()
        {
        }
        
        /// <summary>
        /// Created on the first GetCallerId call and reused after that.
        /// </summary>
        [SpecialName]
        private static CallerID callerId;

        [SpecialName]
        private static CallerID GetCallerId() {
            if (callerId == null) {
                callerId = new DefaultCallerId();
            }

            return callerId;
        }

        private sealed class DefaultCallerId : CallerID {
            internal DefaultCallerId() {}
        }

    }
}
