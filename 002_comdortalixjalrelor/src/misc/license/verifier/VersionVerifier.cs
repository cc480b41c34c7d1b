/*
 * Checks that the library version is not newer than the version written in a license. verify
 * parses the licensed text and compares the two versions. It then either returns true or throws
 * InvalidLicense.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;

namespace com.dortalix.jalrelor.misc.license.verifier {
    [SourceFile("tfb")]
    public sealed class VersionVerifier : Object {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private Version libVersion;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 97, 232, 159, 138, 231, 160, 138})]
        public VersionVerifier(Version libVersion) {
            this.libVersion = libVersion;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            126, 231, 159, 106, 239, 160, 245, 255, 
            23, 159, 106, 226, 39, 225, 160, 185, 
            255, 1, 159, 145})]
        public bool verify(string versionLicensed) {
            try {
                Version version = Version.parse(versionLicensed);
                // The library must be at or below the licensed version. Licensed "2.*" accepts
                // library 2.5.1, since minor 5 - MaxValue is negative, while licensed "2.4.0"
                // rejects it.
                if (libVersion.compareTo(version) > 0) {
                    throw new InvalidLicense(String.format(
                        "validation failed - INCOMPATIBLE VERSION%nVersion licensed: %s%nVersion detected: %s%n",
                        new object[] {
                            versionLicensed,
                            libVersion}));
                }
            } catch (System.Exception ex) {
                // Exceptions that map to java.lang.RuntimeException, such as parse's error for
                // text with no digits, become an InvalidLicense reporting INVALID VERSION NUMBER.
                // Any other exception is rethrown unchanged.
                if (ByteCodeHelper.MapException<RuntimeException>(ex,
                                                                  ByteCodeHelper.MapFlags.Unused) ==
                    null) {
                    throw;
                }
                throw new InvalidLicense(
                    new StringBuilder().append("validation failed - INVALID VERSION NUMBER: ").append(
                        versionLicensed).
                    toString());
            }

            return true;
        }
    }
}
