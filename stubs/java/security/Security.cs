// Stand-in for java.security (DSA keys, SHA1withDSA signatures, key factories and generators,
// SecureRandom, ProtectionDomain/CodeSource) over global::System.Security.Cryptography.DSA. Keys travel
// in Java's encodings: X.509 SubjectPublicKeyInfo and PKCS#8; signatures are DER sequences, as
// Java writes them.
using System.Security.Cryptography;

namespace java.security
{
    [global::System.Serializable]
    public class GeneralSecurityException : java.lang.Exception
    {
        public GeneralSecurityException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class NoSuchAlgorithmException : GeneralSecurityException
    {
        public NoSuchAlgorithmException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class InvalidKeyException : GeneralSecurityException
    {
        public InvalidKeyException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class SignatureException : GeneralSecurityException
    {
        public SignatureException(string message) : base(message) { }
    }

    public interface Key
    {
        string getAlgorithm();
        byte[] getEncoded();
    }

    public interface PublicKey : Key
    {
    }

    public interface PrivateKey : Key
    {
    }

    /// <summary>A DSA key held by its Java encoding (X.509 for public, PKCS#8 for private keys).</summary>
    internal class DsaKey : java.lang.Object, Key
    {
        internal static DsaKey Of(byte[] encoded, bool isPrivate) => isPrivate ? new DsaPrivate(encoded) : new DsaPublic(encoded);

        internal readonly byte[] encoded;
        internal readonly bool isPrivate;

        internal DsaKey(byte[] encoded, bool isPrivate)
        {
            this.encoded = encoded;
            this.isPrivate = isPrivate;
        }

        internal DSA Open()
        {
            DSA dsa = DSA.Create();
            if (isPrivate)
            {
                dsa.ImportPkcs8PrivateKey(encoded, out _);
            }
            else
            {
                dsa.ImportSubjectPublicKeyInfo(encoded, out _);
            }
            return dsa;
        }

        public string getAlgorithm() => "DSA";

        public byte[] getEncoded() => (byte[])encoded.Clone();

        private sealed class DsaPublic : DsaKey, interfaces.DSAPublicKey
        {
            internal DsaPublic(byte[] encoded) : base(encoded, false) { }
        }

        private sealed class DsaPrivate : DsaKey, interfaces.DSAPrivateKey
        {
            internal DsaPrivate(byte[] encoded) : base(encoded, true) { }
        }
    }

    public sealed class KeyPair : java.lang.Object
    {
        private readonly PublicKey publicKey;
        private readonly PrivateKey privateKey;

        public KeyPair(PublicKey publicKey, PrivateKey privateKey)
        {
            this.publicKey = publicKey;
            this.privateKey = privateKey;
        }

        public PublicKey getPublic() => publicKey;

        public PrivateKey getPrivate() => privateKey;
    }

    /// <summary>
    /// This SecureRandom has no members, unlike Java's, and nothing shown here reads it.
    /// </summary>
    public class SecureRandom : java.lang.Object
    {
    }

    public sealed class KeyFactory : java.lang.Object
    {
        private KeyFactory() { }

        public static KeyFactory getInstance(string algorithm)
        {
            // Only DSA is accepted here, unlike Java, which also provides RSA and EC key
            // factories.
            if (algorithm != "DSA")
            {
                throw new NoSuchAlgorithmException(algorithm + " KeyFactory not available");
            }
            return new KeyFactory();
        }

        public PublicKey generatePublic(spec.KeySpec keySpec) => (PublicKey)Generate(keySpec, false);

        public PrivateKey generatePrivate(spec.KeySpec keySpec) => (PrivateKey)Generate(keySpec, true);

        private static DsaKey Generate(spec.KeySpec keySpec, bool isPrivate)
        {
            var encodedSpec = keySpec as spec.EncodedKeySpec;
            if (encodedSpec == null || encodedSpec.isPrivate != isPrivate)
            {
                throw new spec.InvalidKeySpecException("Inappropriate key specification");
            }
            var key = DsaKey.Of(encodedSpec.getEncoded(), isPrivate);
            try
            {
                key.Open().Dispose();
            }
            catch (CryptographicException e)
            {
                throw new spec.InvalidKeySpecException(e.Message);
            }
            return key;
        }
    }

    public sealed class KeyPairGenerator : java.lang.Object
    {
        private int keySize = 1024;

        private KeyPairGenerator() { }

        public static KeyPairGenerator getInstance(string algorithm)
        {
            if (algorithm != "DSA")
            {
                throw new NoSuchAlgorithmException(algorithm + " KeyPairGenerator not available");
            }
            return new KeyPairGenerator();
        }

        /// <summary>
        /// The random argument is ignored and the size is not checked here. Java throws
        /// InvalidParameterException at once for a DSA size it does not support; this stub fails
        /// only in genKeyPair.
        /// </summary>
        public void initialize(int keySize, SecureRandom random)
        {
            this.keySize = keySize;
        }

        public KeyPair genKeyPair()
        {
            using DSA dsa = DSA.Create(keySize);
            return new KeyPair((PublicKey)DsaKey.Of(dsa.ExportSubjectPublicKeyInfo(), false), (PrivateKey)DsaKey.Of(dsa.ExportPkcs8PrivateKey(), true));
        }
    }

    public sealed class Signature : java.lang.Object
    {
        private DsaKey key;
        private readonly global::System.IO.MemoryStream data = new global::System.IO.MemoryStream();

        private Signature() { }

        public static Signature getInstance(string algorithm)
        {
            // Only SHA1withDSA is accepted here, unlike Java, which also offers SHA256withDSA,
            // SHA256withRSA and others.
            if (algorithm != "SHA1withDSA")
            {
                throw new NoSuchAlgorithmException(algorithm + " Signature not available");
            }
            return new Signature();
        }

        public void initVerify(PublicKey publicKey) => Init(publicKey, false);

        public void initSign(PrivateKey privateKey) => Init(privateKey, true);

        private void Init(Key k, bool isPrivate)
        {
            if (!(k is DsaKey d) || d.isPrivate != isPrivate)
            {
                throw new InvalidKeyException("not a DSA " + (isPrivate ? "private" : "public") + " key");
            }
            key = d;
            data.SetLength(0);
        }

        public void update(byte[] bytes)
        {
            if (key == null)
            {
                throw new SignatureException("object not initialized for signature or verification");
            }
            data.Write(bytes, 0, bytes.Length);
        }

        public byte[] sign()
        {
            if (key == null || !key.isPrivate)
            {
                throw new SignatureException("object not initialized for signing");
            }
            using DSA dsa = key.Open();
            byte[] s = dsa.SignData(data.ToArray(), HashAlgorithmName.SHA1, DSASignatureFormat.Rfc3279DerSequence);
            data.SetLength(0);
            return s;
        }

        public bool verify(byte[] signature)
        {
            if (key == null || key.isPrivate)
            {
                throw new SignatureException("object not initialized for verification");
            }
            using DSA dsa = key.Open();
            try
            {
                return dsa.VerifyData(data.ToArray(), signature, HashAlgorithmName.SHA1, DSASignatureFormat.Rfc3279DerSequence);
            }
            catch (CryptographicException e)
            {
                throw new SignatureException("could not verify signature: " + e.Message);
            }
            finally
            {
                data.SetLength(0);
            }
        }
    }

    public sealed class CodeSource : java.lang.Object
    {
        private readonly java.net.URL location;

        internal CodeSource(java.net.URL location)
        {
            this.location = location;
        }

        public java.net.URL getLocation() => location;
    }

    public sealed class ProtectionDomain : java.lang.Object
    {
        private readonly global::System.Reflection.Assembly assembly;

        internal ProtectionDomain(global::System.Reflection.Assembly assembly)
        {
            this.assembly = assembly;
        }

        public CodeSource getCodeSource() => new CodeSource(new java.io.File(string.IsNullOrEmpty(assembly.Location) ? global::System.AppContext.BaseDirectory : assembly.Location).toURI().toURL());
    }
}

namespace java.security.spec
{
    public interface KeySpec
    {
    }

    [global::System.Serializable]
    public class InvalidKeySpecException : GeneralSecurityException
    {
        public InvalidKeySpecException(string message) : base(message) { }
    }

    public abstract class EncodedKeySpec : java.lang.Object, KeySpec
    {
        private readonly byte[] encoded;
        internal readonly bool isPrivate;

        internal EncodedKeySpec(byte[] encoded, bool isPrivate)
        {
            this.encoded = (byte[])encoded.Clone();
            this.isPrivate = isPrivate;
        }

        public byte[] getEncoded() => (byte[])encoded.Clone();
    }

    public class X509EncodedKeySpec : EncodedKeySpec
    {
        public X509EncodedKeySpec(byte[] encoded) : base(encoded, false) { }
    }

    public class PKCS8EncodedKeySpec : EncodedKeySpec
    {
        public PKCS8EncodedKeySpec(byte[] encoded) : base(encoded, true) { }
    }
}

namespace java.security.interfaces
{
    public interface DSAPublicKey : PublicKey
    {
    }

    public interface DSAPrivateKey : PrivateKey
    {
    }
}
