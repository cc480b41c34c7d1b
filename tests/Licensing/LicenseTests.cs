using System;
using System.IO;
using com.dortalix.jalrelor.Licensing;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.misc.license.verifier;
using Xunit;

namespace jalrelor.Tests.Licensing
{
    /// <summary>
    /// The licence is loaded once per process, so the whole load sequence runs in one test: the
    /// licence it loads grants no package, has expired and is not signed by the library's key.
    /// </summary>
    public class LicenseTests
    {
        internal static License2 ExpiredUnlicensed()
        {
            var terms = new java.util.ArrayList();
            terms.add(new LicenseItem(SignatureMode.Signed, "START-DATE", "2000-01-01"));
            terms.add(new LicenseItem(SignatureMode.Signed, "EXPIRY", "2000-12-31"));
            terms.add(new LicenseItem(SignatureMode.Signed, "JALRELOR", "3.*"));
            terms.add(new LicenseItem(SignatureMode.Signed, "MAC-ADDRESSES", "*"));
            terms.add(new LicenseItem(SignatureMode.Unsigned, "USER", "test"));
            return new License2(terms).Sign("302C02140102");
        }

        [Fact]
        public void LoadsOnceAndRefusesWhatItCannotVerify()
        {
            Assert.Equal("license not yet loaded", License.getLicenseLocation());
            Assert.Equal("3.0.0", License.getVersion());

            // the lazy lookup finds no licence file
            string name = "missing-" + Guid.NewGuid() + ".lic";
            java.lang.System.setProperty(License.LICENSE_FILE_PROPERTY, name);
            try
            {
                var notFound = Assert.Throws<LicenseError>(() => Package.validate("BASIC"));
                Assert.Contains("license file not found", notFound.getMessage());
                Assert.ThrowsAny<LicenseError>(() => License.getLicenseKey());
                Assert.Throws<java.io.FileNotFoundException>(() => LicenseLocator.FindLicenseFile(name));

                // a key that does not parse is refused and leaves nothing loaded
                var invalidKey = Assert.Throws<InvalidLicense>(() => License.setLicenseKey("not a license key"));
                Assert.Contains("invalid license key", invalidKey.getMessage());

                // a well-formed file whose signature the library's key does not accept
                string path = Path.Combine(Path.GetTempPath(), "jalrelor-" + Guid.NewGuid() + ".lic");
                LicenseLocator.WriteLicense(ExpiredUnlicensed(), new java.io.File(path), "made by a test");
                try
                {
                    var wrongSignature = Assert.Throws<InvalidLicense>(() => License.setLicenseFile(new java.io.File(path)));
                    Assert.Contains("WRONG SERIAL NUMBER", wrongSignature.getMessage());
                    Assert.Contains("license file: " + path, wrongSignature.getMessage());
                }
                finally
                {
                    File.Delete(path);
                }

                // the parsed licence is kept, so a second load is refused
                var second = Assert.ThrowsAny<LicenseError>(() => License.setLicenseKey(ExpiredUnlicensed().ToTermsString()));
                Assert.IsNotType<InvalidLicense>(second);
                Assert.Contains("license has been loaded already", second.getMessage());
                Assert.Equal(ExpiredUnlicensed().ToTermsString(), License.getLicenseKey());
                Assert.StartsWith("license file: ", License.getLicenseLocation());

                // and every check still refuses it: it has expired
                var expired = Assert.Throws<InvalidLicense>(() => Package.validate("BASIC"));
                Assert.Contains("the license is expired", expired.getMessage());
                Assert.Throws<InvalidLicense>(() => Package.validateVersion("BASIC", "3.0"));
            }
            finally
            {
                java.lang.System.clearProperty(License.LICENSE_FILE_PROPERTY);
            }
        }

        [Fact]
        public void PackageChecksRefuseAsTheirCodeSays()
        {
            Assert.True(Package.validateAll());
            Assert.ThrowsAny<LicenseError>(() => Package.validateAll("BASIC", "STATS"));
            var none = Assert.Throws<InvalidLicense>(() => Package.validateAny());
            Assert.Contains("not valid for any of these packages: []", none.getMessage());
            // a missing or unusable licence is not swallowed by validateAny
            Assert.ThrowsAny<LicenseError>(() => Package.validateAny("BASIC"));
            // the version is parsed before the licence is read
            var bad = Assert.Throws<java.lang.RuntimeException>(() => Package.validateVersion("BASIC", "no version"));
            Assert.Contains("Illegal version string", bad.getMessage());
        }

        [Fact]
        public void FindsALicenseFileInTheApplicationFolder()
        {
            string name = "found-" + Guid.NewGuid() + ".lic";
            string path = Path.Combine(AppContext.BaseDirectory, name);
            LicenseLocator.WriteLicense(ExpiredUnlicensed(), new java.io.File(path), "first", "second");
            try
            {
                java.net.URL url = LicenseLocator.FindLicenseFile(name);
                Assert.EndsWith(name, url.getPath());
                Assert.Equal(ExpiredUnlicensed(), LicenseLocator.LoadFromUrl(url));
                Assert.Equal(ExpiredUnlicensed(), LicenseLocator.LoadFromFile(new java.io.File(path)));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
