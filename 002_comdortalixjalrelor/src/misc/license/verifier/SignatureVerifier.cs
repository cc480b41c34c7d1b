/*
 * Checks a license's signature against the built-in public key, loading the key again on each
 * call. verify returns normally on success and throws InvalidLicense on failure. The error message
 * carries the key from the static License.getLicenseKey(), not a value read from the license
 * argument.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using com.dortalix.jalrelor.Licensing;

namespace com.dortalix.jalrelor.misc.license.verifier {
    [SourceFile("xeb")]
    public sealed class SignatureVerifier : Object {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            43, 230, 160, 138, 230, 159, 138, 240, 
            45, 255, 5, 160, 177})]
        public void verify(License2 license) {
            LicenseSigner signer = new LicenseSigner();
            var publicKeySignature = signer.LoadPublicKey(LicenseSignaturePublicKey.KEY);
            if (!signer.Verify(license, publicKeySignature)) {
                throw new InvalidLicense(
                    new StringBuilder().
                        append("validation failed - WRONG SERIAL NUMBER - ").
                        append(License.getLicenseKey()).toString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(104)]
        public SignatureVerifier() {
        }
    }
}
