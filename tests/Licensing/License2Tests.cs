using com.dortalix.jalrelor.Licensing;
using Xunit;

namespace jalrelor.Tests.Licensing
{
    public class License2Tests
    {
        [Fact]
        public void ParsesItsKeyAndFileFormsBack()
        {
            License2 license = LicenseTests.ExpiredUnlicensed();
            string key = license.ToTermsString();
            // The key form joins the terms with ';' and puts the serial tag and the signature text
            // last.
            Assert.Equal("START-DATE = 2000-01-01;EXPIRY = 2000-12-31;JALRELOR = 3.*;MAC-ADDRESSES = *;USER = test;SERIAL-NUMBER = 302C021401020F", key);
            Assert.Equal(license, License2.Parse(key));
            Assert.Equal(license.GetHashCode(), License2.Parse(key).GetHashCode());
            Assert.Equal(license, License2.ParseLines(java.util.Arrays.asList(license.toString().Split('\n'))));

            Assert.Equal("2000-12-31", license.GetTerm("EXPIRY"));
            Assert.Equal("", license.GetTerm("BASIC"));
            Assert.True(license.IsTermSet("EXPIRY"));
            // USER has a value but is unsigned, and IsTermSet reports it as unset.
            Assert.False(license.IsTermSet("USER"));
            Assert.False(license.IsTermSet("BASIC"));
            // GetSignature drops the trailing sign-code byte that GetSignatureText keeps; term i
            // sets bit i % 8 of byte i / 8, so four signed terms give 0F.
            Assert.Equal("302C02140102", license.GetSignature());
            Assert.Equal("302C021401020F", license.GetSignatureText());
            Assert.Equal("SERIAL-NUMBER", license.GetSerialTag());
            Assert.True(license.IsSigned());
        }

        [Fact]
        public void SignsOnceKeepsTermsAndStripsSeparators()
        {
            var terms = new java.util.ArrayList();
            for (int i = 0; i < 9; i++)
            {
                terms.add(new LicenseItem(i == 8 ? SignatureMode.Signed : SignatureMode.Unsigned, "T" + i, "a=b;c"));
            }
            var unsigned = new License2(terms, "SERIAL");
            Assert.False(unsigned.IsSigned());
            // '=' and ';' are removed from values because they delimit the key form and would
            // break Parse.
            Assert.Equal("abc", unsigned.GetTerm("T0"));
            // 9 terms need two sign-code bytes; only the ninth is signed
            Assert.Equal("0001", unsigned.GetSignatureText());

            // Sign returns a new licence; the one it was called on stays unsigned.
            License2 signed = unsigned.Sign("AB");
            Assert.False(unsigned.IsSigned());
            Assert.Equal("AB0001", signed.GetSignatureText());
            Assert.Equal(signed, License2.Parse(signed.ToTermsString()));
            Assert.True(License2.Parse(signed.ToTermsString()).IsTermSet("T8"));
            var again = Assert.Throws<java.lang.RuntimeException>(() => signed.Sign("CD"));
            Assert.Equal("this license has already been signed", again.getMessage());

            // the copy of the terms is detached from the licence
            java.util.List copy = signed.GetTerms();
            copy.clear();
            Assert.Equal(9, signed.GetTerms().size());
            Assert.Equal("T0 = abc (UNSIGNED)", signed.GetTerms().get(0).ToString());
            Assert.Equal(SignatureMode.Signed, SignatureMode.valueOf("SIGNED"));
            // valueOf matches the upper-case name exactly.
            Assert.Throws<java.lang.IllegalArgumentException>(() => SignatureMode.valueOf("Signed"));
        }
    }
}
