using System;
using System.IO;
using com.dortalix.jalrelor.Licensing;
using com.dortalix.jalrelor.misc.license.verifier;
using Xunit;

namespace jalrelor.Tests.Licensing
{
    public class LicenseSignerTests
    {
        [Fact]
        public void SignsAndVerifiesWithAStoredKeyPair()
        {
            var store = new KeyPairStore();
            java.security.KeyPair generated = store.GenerateKeyPair();
            string path = Path.Combine(Path.GetTempPath(), "jalrelor-keys-" + Guid.NewGuid());
            java.security.KeyPair pair;
            // The file is deleted even when writing or reading it fails.
            try
            {
                store.WriteKeyPair(generated, new java.io.File(path));
                pair = store.ReadKeyPair(new java.io.File(path));
            }
            finally
            {
                File.Delete(path);
            }
            Assert.Equal(generated.getPublic().getEncoded(), pair.getPublic().getEncoded());

            var signer = new LicenseSigner();
            var unsigned = new License2(LicenseTests.ExpiredUnlicensed().GetTerms());
            License2 signed = signer.Sign(unsigned, (java.security.interfaces.DSAPrivateKey)pair.getPrivate());
            // The public key travels as hex of its encoded form, the same form LoadPublicKey takes
            // for the library key.
            var publicKey = signer.LoadPublicKey(new string(HexCodec.ToHex(pair.getPublic().getEncoded())));

            Assert.True(signer.Verify(signed, publicKey));
            Assert.True(signer.Verify(License2.Parse(signed.ToTermsString()), publicKey));
            // an unsigned licence is not verified at all
            Assert.False(signer.Verify(unsigned, publicKey));
            Assert.Throws<java.lang.RuntimeException>(() => signer.Sign(signed, (java.security.interfaces.DSAPrivateKey)pair.getPrivate()));
            // only signed terms are covered: an unsigned term may change, a signed one may not
            Assert.True(signer.Verify(Replace(signed, "USER = test", "USER = other"), publicKey));
            Assert.False(signer.Verify(Replace(signed, "EXPIRY = 2000-12-31", "EXPIRY = 2999-12-31"), publicKey));
            // the library's own key refuses what this pair signed
            Assert.False(signer.Verify(signed, signer.LoadPublicKey(LicenseSignaturePublicKey.KEY)));
            // A code that does not decode to a key is refused with this message.
            var badKey = Assert.Throws<java.lang.RuntimeException>(() => signer.LoadPublicKey("00"));
            Assert.Equal("invalid verification code", badKey.getMessage());
        }

        [Fact]
        public void RefusesAnIncompleteKeyPairFile()
        {
            // A stream with only a public entry is refused.
            var stream = new java.io.InputStream(new MemoryStream(System.Text.Encoding.ASCII.GetBytes("public=00\n")));
            var e = Assert.Throws<java.lang.RuntimeException>(() => new KeyPairStore().ReadKeyPair(stream));
            Assert.Equal("key pair data is invalid", e.getMessage());
        }

        /// <summary>
        /// Edits go through the key form, so the result is parsed like a licence read from outside.
        /// </summary>
        private static License2 Replace(License2 license, string from, string to) => License2.Parse(license.ToTermsString().Replace(from, to));
    }
}
