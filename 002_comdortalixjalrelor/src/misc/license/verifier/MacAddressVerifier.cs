/*
 * Checks that one of the MAC addresses named in a license belongs to this machine. The machine's
 * addresses are given to the constructor or, by default, fetched from the platform provider.
 * verify compares the licensed list against them and throws InvalidLicense when none matches.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.util;
using com.dortalix.jalrelor.Licensing;

namespace com.dortalix.jalrelor.misc.license.verifier {
    [SourceFile("qcb")]
    public sealed class MacAddressVerifier : Object {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/Collection<Ljava/lang/String;>;")]
        private Collection machineMacs;
        /// <summary>
        /// A licensed entry equal to this string accepts any machine.
        /// </summary>
        private const string Wildcard = "*";
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Collection<Ljava/lang/String;>;)V")]
        [LineNumberTable(new byte[] {
            160, 157, 232, 159, 136, 231, 159, 143})]
        public MacAddressVerifier(Collection machineMacs) {
            this.machineMacs = machineMacs;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Ljava/lang/String;>;)Z")]
        [LineNumberTable(new byte[] {
            123, 237, 26, 226, 160, 146, 251, 158, 
            233, 248, 160, 119, 228, 48})]
        public bool verify(List macLicensed) {
            // The wildcard test is exact, so an entry such as " * " with spaces around it is not
            // treated as a wildcard.
            if (macLicensed.contains(Wildcard)) {
                return true;
            }

            Iterator iter = macLicensed.iterator();
            while (iter.hasNext()) {
                string mac = (string) iter.next();
                // Only the licensed side is normalized: " aa-bb " becomes "AA-BB". The machine
                // list must therefore already hold trimmed, upper-case strings for a match.
                if (machineMacs.contains(
                    mac.Trim().ToUpperInvariant())) {
                    return true;
                }
            }

            throw new InvalidLicense(String.format(
                "validation failed - WRONG MACHINE%nMAC licensed: %s%nMAC detected: %s%n",
                new object[] {
                    macLicensed,
                    machineMacs}));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            44, 242, 160, 82})]
        public MacAddressVerifier()
          : this((Collection) MacAddressProviderProxy.CreateProvider().GetMacAddresses()) {}
    }
}
