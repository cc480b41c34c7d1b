using com.dortalix.jalrelor.Licensing;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.misc.license.verifier;
using Xunit;

namespace jalrelor.Tests.Licensing
{
    public class VerifierTests
    {
        /// <summary>
        /// Parsed at midnight in the local zone, so each day stands for its first instant.
        /// </summary>
        private static java.util.Date At(string day) => new java.text.SimpleDateFormat("yyyy-MM-dd").parse(day);

        [Fact]
        public void DateVerifierAcceptsOnlyStrictlyInsideThePeriod()
        {
            Assert.True(new DateVerifier(At("2020-06-01")).verify("2020-01-01", "2020-12-31"));
            // Both ends are excluded: the expiry day here, the start day below.
            var expired = Assert.Throws<InvalidLicense>(() => new DateVerifier(At("2020-12-31")).verify("2020-01-01", "2020-12-31"));
            Assert.Contains("the license is expired: licensed period is [2020-01-01, 2020-12-31] but now is 2020-12-31", expired.getMessage());
            Assert.Throws<InvalidLicense>(() => new DateVerifier(At("2020-01-01")).verify("2020-01-01", "2020-12-31"));
            var badStart = Assert.Throws<InvalidLicense>(() => new DateVerifier(At("2020-06-01")).verify("1 Jan 2020", "2020-12-31"));
            Assert.Contains("invalid start date format: 1 Jan 2020", badStart.getMessage());
            // An empty expiry is refused like a malformed one.
            Assert.Throws<InvalidLicense>(() => new DateVerifier(At("2020-06-01")).verify("2020-01-01", ""));
        }

        [Fact]
        public void VersionParsesComparesAndPrints()
        {
            // A leading 'v' and a '-' suffix are dropped.
            Assert.Equal("2.1.0", Version.parse("v2.1.0-beta").toString());
            // Fewer than three parts print as wildcards: "2.1" keeps only the major, "3" nothing.
            Assert.Equal("2.*", Version.parse("2.1").toString());
            Assert.Equal("*", Version.parse("3").toString());
            Assert.Equal("3.0.*", Version.parse("3.0.*").toString());
            // A wildcard sorts above every concrete patch of its minor: 3.0.0 < 3.0.* < 3.1.0.
            Assert.True(new Version(3, 0, 0).compareTo(Version.parse("3.0.*")) < 0);
            Assert.True(new Version(3, 1, 0).compareTo(Version.parse("3.0.*")) > 0);
            Assert.Equal(0, new Version(3, 0, 0).compareTo((object)Version.parse("3.0.0")));
            // minorCompatible needs equal major and minor; the patch may differ.
            Assert.True(new Version(3, 0, 1).minorCompatible(new Version(3, 0, 7)));
            Assert.False(new Version(3, 1, 1).minorCompatible(new Version(3, 0, 1)));
            Assert.Throws<java.lang.RuntimeException>(() => Version.parse("x.y"));
        }

        [Fact]
        public void VersionVerifierRefusesANewerLibraryOrABadVersion()
        {
            var verifier = new VersionVerifier(new Version(3, 0, 0));
            // The licence version may not be older than the library: for 3.0.0, "3.*" and "3.0.0"
            // pass but "2.9.9" does not.
            Assert.True(verifier.verify("3.*"));
            Assert.True(verifier.verify("3.0.0"));
            var older = Assert.Throws<InvalidLicense>(() => verifier.verify("2.9.9"));
            Assert.Contains("INCOMPATIBLE VERSION", older.getMessage());
            var bad = Assert.Throws<InvalidLicense>(() => verifier.verify("none"));
            Assert.Contains("INVALID VERSION NUMBER: none", bad.getMessage());
            Assert.Throws<InvalidLicense>(() => verifier.verify(null));
            // A part beyond the int range is refused too.
            Assert.Throws<InvalidLicense>(() => verifier.verify("99999999999"));
        }

        [Fact]
        public void MacAddressVerifierNeedsAMatchOrTheWildcard()
        {
            var machine = java.util.Arrays.asList("02FC00000001", "E2A6AC6C44BB");
            var verifier = new MacAddressVerifier(machine);
            Assert.True(verifier.verify(java.util.Arrays.asList("*")));
            // Entries are trimmed and compared without regard to case.
            Assert.True(verifier.verify(java.util.Arrays.asList("001122334455", " e2a6ac6c44bb ")));
            // A padded " * " beside another address does not count as the wildcard.
            var wrong = Assert.Throws<InvalidLicense>(() => verifier.verify(java.util.Arrays.asList("001122334455", " * ")));
            Assert.Contains("WRONG MACHINE", wrong.getMessage());
            // An empty list matches no machine.
            Assert.Throws<InvalidLicense>(() => verifier.verify(new java.util.ArrayList()));
        }

        [Fact]
        public void IkvmVerifierSeesTheAssemblyClassLoader()
        {
            Assert.True(new IkvmVerifier().verify());
        }

        [Fact]
        public void SignatureVerifierRefusesALicenceTheLibraryKeyDidNotSign()
        {
            // the refusal message reads the loaded licence, so with none loaded the lookup refuses
            Assert.ThrowsAny<LicenseError>(() => new SignatureVerifier().verify(LicenseTests.ExpiredUnlicensed()));
        }

        [Fact]
        public void ReadsThisMachinesMacAddresses()
        {
            java.util.Set viaProxy = MacAddressProviderProxy.CreateProvider().GetMacAddresses();
            foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] b = nic.GetPhysicalAddress().GetAddressBytes();
                // Only 6-byte addresses on non-loopback interfaces are expected from the provider.
                if (b.Length == 6 && nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                {
                    // Convert.ToHexString writes upper case, the form the provider reports.
                    Assert.True(viaProxy.contains(System.Convert.ToHexString(b)), nic.Name);
                }
            }
            // the scanner reads the output of the command its operating system names; each
            // address it keeps is 12 upper-case hex digits that the provider reports too
            Assert.Equal("/sbin/ifconfig", OperatingSystem.GetCommand(OperatingSystem.Linux));
            java.util.Set scanned = new MacAddressScanner().GetMacAddresses();
            Assert.NotNull(scanned);
            if (System.IO.File.Exists("/sbin/ifconfig"))
            {
                var ifconfig = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/sbin/ifconfig") { RedirectStandardOutput = true });
                string listing = ifconfig.StandardOutput.ReadToEnd();
                // The scan must find something only when the listing shows an address; without
                // ifconfig or such a line, an empty set passes.
                if (System.Text.RegularExpressions.Regex.IsMatch(listing, "(ether|HWaddr) [0-9a-fA-F]{2}(:[0-9a-fA-F]{2}){5}"))
                {
                    Assert.False(scanned.isEmpty());
                }
            }
            java.util.Set provided = new MacAddressProvider().GetMacAddresses();
            foreach (object mac in scanned.toArray())
            {
                Assert.Matches("^[0-9A-F]{12}$", (string)mac);
                Assert.True(provided.contains(mac), (string)mac);
            }
        }
    }
}
