/*
 * Signs and verifies license terms with DSA over SHA-1. Sign and Verify both turn the license's
 * term list into the same canonical string through BuildSignedContent, so a signature made by Sign
 * checks out under Verify with the matching public key. Signatures travel as uppercase hex text
 * through HexCodec, and public keys arrive as hex-encoded X.509 bytes parsed by LoadPublicKey.
 * Checked security exceptions are rethrown as RuntimeException with short messages.
 */
namespace com.dortalix.jalrelor.Licensing {
public class LicenseSigner : global::java.lang.Object {
    
    private const global::System.String SignatureAlgorithm="SHA1withDSA";
    
    public LicenseSigner()
    {
    }
    
    /// <summary>
    /// Decodes the hex string to encoded key bytes and has a DSA KeyFactory build the key. An
    /// odd-length hex string raises IllegalArgumentException inside HexCodec, which is reported
    /// here as an invalid serial number.
    /// </summary>
    public virtual global::java.security.interfaces.DSAPublicKey LoadPublicKey(global::System.String publicKeyString) {
        try {
            global::java.security.spec.X509EncodedKeySpec spec = new global::java.security.spec.X509EncodedKeySpec(global::com.dortalix.jalrelor.Licensing.HexCodec.FromHex(global::java.lang.String.instancehelper_toCharArray(publicKeyString)));
            global::java.security.KeyFactory instance = global::java.security.KeyFactory.getInstance("DSA");
            global::System.Object obj = instance.generatePublic((global::java.security.spec.KeySpec)spec);
            return (global::java.security.interfaces.DSAPublicKey)obj;
        }
        catch (global::java.security.spec.InvalidKeySpecException)
        {
            throw new global::java.lang.RuntimeException("invalid verification code");
        }
        catch (global::java.security.NoSuchAlgorithmException)
        {
            throw new global::java.lang.RuntimeException("verification algorithm is not found");
        }
        catch (global::java.lang.IllegalArgumentException)
        {
            throw new global::java.lang.RuntimeException("invalid serial number");
        }
    }
    
    public virtual bool Verify(global::com.dortalix.jalrelor.Licensing.License2 license, global::java.security.interfaces.DSAPublicKey publicKey) {
        // An unsigned license fails verification at once, without any signature work.
        if (!license.IsSigned()) {
            return false;
        }
        try {
            global::java.security.Signature instance = global::java.security.Signature.getInstance("SHA1withDSA");
            instance.initVerify((global::java.security.PublicKey)publicKey);
            // These bytes must be built exactly as in Sign, because any change in entry order or
            // separators changes the digest. The no-argument getBytes uses the platform default
            // charset, so signer and verifier need the same one.
            byte[] bytes = global::java.lang.String.instancehelper_getBytes(BuildSignedContent(license.GetTerms()));
            instance.update(bytes);
            // A signature that decodes but does not match returns false. A malformed signature may
            // instead surface as SignatureException or IllegalArgumentException, and each is
            // rethrown below.
            return instance.verify(global::com.dortalix.jalrelor.Licensing.HexCodec.FromHex(global::java.lang.String.instancehelper_toCharArray(license.GetSignature())));
        }
        catch (global::java.security.NoSuchAlgorithmException)
        {
            throw new global::java.lang.RuntimeException("verification algorithm is not found");
        }
        catch (global::java.security.InvalidKeyException)
        {
            throw new global::java.lang.RuntimeException("invalid verification code");
        }
        catch (global::java.security.SignatureException)
        {
            throw new global::java.lang.RuntimeException("verification process failed");
        }
        catch (global::java.lang.IllegalArgumentException)
        {
            throw new global::java.lang.RuntimeException("invalid serial number");
        }
    }
    
    private static global::System.String BuildSignedContent(global::java.util.List list) {
        // Copying the entries into a TreeSet with ReverseEntryComparer fixes their order whatever
        // order the list had, so the same terms always give the same string. Entries that the
        // comparer reports as equal collapse to one.
        global::java.util.TreeSet treeSet = new global::java.util.TreeSet((global::java.util.Comparator)new global::com.dortalix.jalrelor.Licensing.ReverseEntryComparer());
        treeSet.addAll((global::java.util.Collection)list);
        global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder(100);
        global::java.util.Iterator iterator = treeSet.iterator();
        while (iterator.hasNext()) {
            global::com.dortalix.jalrelor.Licensing.LicenseItem item = (global::com.dortalix.jalrelor.Licensing.LicenseItem)(object)iterator.next();
            // The ordinal map decides each entry's role. An entry mapping to 1 is written as name,
            // "-/-", value and then "|\|", so name a with value 1 gives "a-/-1|\|". An entry
            // mapping to 2 is left out of the signed text, and any other mapping throws.
            switch (global::com.dortalix.jalrelor.Licensing.LicenseEnumMap.ordinalMap[item.ItemType.ordinal()]) {
                    case 1:
                        stringBuilder.append(item.ItemName).append("-/-").append(item.ItemValue).append("|\\|");
                        break;
                    
                    case 2:
                        break;
                    
                    default:
                        throw new global::java.lang.RuntimeException("reach the unreachable");
            }
        }
        return stringBuilder.toString();
    }
    
    public virtual global::com.dortalix.jalrelor.Licensing.License2 Sign(global::com.dortalix.jalrelor.Licensing.License2 license, global::java.security.interfaces.DSAPrivateKey privateKey) {
        // A license that is already signed is rejected before any signing work is done.
        if (license.IsSigned()) {
            throw new global::java.lang.RuntimeException("the license is already signed");
        }
        string obj = BuildSignedContent(license.GetTerms());
        try {
            global::java.security.Signature instance = global::java.security.Signature.getInstance("SHA1withDSA");
            instance.initSign((global::java.security.PrivateKey)privateKey);
            instance.update(global::java.lang.String.instancehelper_getBytes(obj));
            byte[] array = instance.sign();
            // The raw signature bytes become uppercase hex, twice as many characters as bytes.
            // license.Sign receives that text, and whatever it returns is passed back as the
            // result.
            global::System.String str = new global::System.String(global::com.dortalix.jalrelor.Licensing.HexCodec.ToHex(array));
            return license.Sign(str);
        }
        catch (global::java.security.NoSuchAlgorithmException)
        {
            throw new global::java.lang.RuntimeException("license issuance algorithm is not found");
        }
        catch (global::java.security.InvalidKeyException)
        {
            throw new global::java.lang.RuntimeException("invalid issuance code");
        }
        catch (global::java.security.SignatureException)
        {
            throw new global::java.lang.RuntimeException("issuance process failed");
        }
    }
}
}
