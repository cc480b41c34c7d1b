using java.io;
using java.lang;
using java.util;
using Math = System.Math;
using ikvm.@internal;
using java.security;
using java.security.spec;
using java.util.logging;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.dortalix.jalrelor.Licensing
{
	/// <summary>
	/// This class encapsulates data related to a license.
	/// <p />
	/// An iterator lists all terms a license has.
	/// A term is a feature string followed by a user string.
	/// For example,
	/// <p style="margin-left: 0.25in">license type = enterprise edition</p>
	/// has the valid feature "license type" and the valid user string "enterprise edition".
	/// <p />
	/// Another term is
	/// <p style="margin-left: 0.25in">expiry date = June 30, 2013</p>
	/// which has the valid feature "expiry date" and the valid user string "June 30, 2013".
	/// <p />
	/// When a license is issued, the serial number is already stored.
	/// Other specific terms can be accessed via <see cref="GetTerm"/>.
	/// However, the serial number is unaccessible via this mechanism.
	/// </summary>
	/// <seealso cref="LicenseItem"/>
	[SourceFile("zjb")]
	public sealed class License2 : Object
	{
		/// <value> the serial number of the license. </value>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string signCode;

		/// <value>
		/// the canonical form of a license, i.e.,
		/// feature_1 = user_1 ; feature_2 = user_2 ; ... ; feature_n = user_n
		/// </value>
		private const string TermSeparator = ";";

		/// <seealso cref="GetSerialTag"/>
		public const string DefaultSerialTag = "SERIAL-NUMBER";

		/// <value> the serial tag of the license </value>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string serialTag;

		/// <value> the signature of the license </value>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private string signature;

		/// <value> the bit masks of the term types packed into the sign code </value>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static byte[] BitMasks;

		/// <value>
		/// a list of terms </value>
		/// <seealso cref="LicenseItem"/>
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/dortalix/jalrelor/Licensing/LicenseItem;>;")]
		private List terms;

		/// <value> the newline character that organizes a license file into lines </value>
		private const string LineSeparator = "\n";

		/// <seealso cref="toString"/>
		private const string KeyValueSeparator = "=";

		/// <summary>
		/// Parses the one-line form written by ToTermsString, with terms and the serial line joined
		/// by ";".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			31, 236, 159, 185
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static License2 Parse(string licenseString)
		{
			// A user string holding ";" would split a term, which is why SanitizeTerms strips ";"
			// from values before a license is ever formatted.
			string[] a = java.lang.String.instancehelper_split(licenseString, ";");

			return ParseLines(java.util.Arrays.asList((object[])a));
		}

		public string GetSignature()
		{
			return signature;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(102)]
		public string ToTermsString()
		{
			// The one-line form that Parse reads back; toString gives the same content one term
			// per line.
			return Format(";");
		}

		/// <summary>
		/// Gets a specific term. </summary>
		/// <param name="termName">    the feature we are interested in </param>
		/// <returns> the user string associated with the feature </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			95, 255, 1, 3, 238, 160,
			175, 233, 159, 77
		})]
		public string GetTerm(string termName)
		{
			// The first term whose name matches wins; a null termName throws rather than returning
			// "".
			Iterator iterator = terms.iterator();

			while (iterator.hasNext())
			{
				LicenseItem item = (LicenseItem) iterator.next();

				if (termName.Equals(item.ItemName))
				{
					return item.ItemValue;
				}
			}

			// A missing term gives "", not null, so it cannot be told apart from a term with an
			// empty value.
			return "";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 146, 255, 1, 160, 254, 238, 159, 62, 240,
			160, 199
		})]
		public bool IsTermSet(string termName)
		{
			Iterator iterator = terms.iterator();

			while (iterator.hasNext())
			{
				LicenseItem item = (LicenseItem) iterator.next();

				if (termName.Equals(item.ItemName))
				{
					// True only for a term that exists and is flagged SignedMode; an absent term
					// counts as not set.
					return item.ItemType == SignatureMode.SignedMode;
				}
			}

			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(20)]
		public bool IsSigned()
		{
			// A license built from terms alone gets signature "", so it is unsigned until Sign is
			// called.
			return signature.Length != 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/dortalix/jalrelor/Licensing/LicenseItem;>;")]
		[LineNumberTable(new byte[]
		{
			51, 236, 160, 150
		})]
		public List GetTerms()
		{
			// The stored list is unmodifiable; callers get a detached, modifiable copy, so edits
			// to it never reach this license.
			ArrayList ret = new ArrayList(terms);

			return ret;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 115, 232, 84, 240, 159, 126
		})]
		public License2 Sign(string signature)
		{
			// A license is signed only once; signing again throws instead of replacing the
			// signature.
			if (IsSigned())
			{
				throw new RuntimeException("this license has already been signed");
			}

			// Returns a new license with the same terms, serial tag and sign code; this instance
			// stays unsigned.
			return new License2(GetTerms(), serialTag, signCode, signature);
		}

		/// <summary>
		/// Expects every line except the last to be "name = value", and the last to be "serialTag =
		/// signature followed by sign code". An empty list throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ljava/lang/String;>;)Lcom/dortalix/jalrelor/Licensing/License2;")]
		[LineNumberTable(new byte[]
		{
			160, 78, 238, 78, 231, 60, 244, 159, 111, 236,
			160, 166, 234, 89, 234, 89, 237, 159, 181, 244, 159, 170,
			240, 40, 233, 13, 227, 160, 147, 255, 0, 61, 238, 103,
			235, 60, 235, 74, 245, 88, 230, 35, 226, 20
		})]
		public static License2 ParseLines(List licenseLines)
		{
			ArrayList list = new ArrayList(licenseLines.size() - 1);
			ArrayList list2 = new ArrayList(licenseLines);
			string item = (string) list2.remove(list2.size() - 1);
			string[] array = java.lang.String.instancehelper_split(item, "=");
			string text = java.lang.String.instancehelper_trim(array[0]);
			string text2 = java.lang.String.instancehelper_trim(array[1]);
			// The sign code is the fixed-length hex suffix. For example, 10 terms need 4
			// characters, and everything before them is the signature.
			int num = GetSignCodeLength(list2.size());
			int endIndex = text2.Length - num;
			string input = text2.Substring(0, endIndex);
			string text3 = text2.Substring(input.Length);
			// Decodes whole bytes, so this gives at least as many flags as terms. Flags past the
			// term count are padding and are ignored.
			SignatureMode[] array2 = DecodeTermTypes(text3);
			int num2 = 0;
			Iterator iterator = list2.iterator();

			while (iterator.hasNext())
			{
				string input2 = (string) iterator.next();
				string[] array3 = java.lang.String.instancehelper_split(input2, "=");
				string left = java.lang.String.instancehelper_trim(array3[0]);
				string right = java.lang.String.instancehelper_trim(array3[1]);
				// Only the first two pieces of a split are kept, so text after a second "=" on a
				// line is dropped.
				list.add(new LicenseItem(array2[num2], left, right));
				num2++;
			}

			// Argument order is terms, serial tag, sign code, signature; the signature is the part
			// left after the sign code is removed.
			return new License2(list, text, text3, input);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(238)]
		public override string toString()
		{
			return Format("\n");
		}

		/// <summary>
		/// Constructs a license object. </summary>
		/// <param name="terms">    the term list </param>
		/// <param name="serialTag">    the tag associated with the serial number </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/dortalix/jalrelor/Licensing/LicenseItem;>;Ljava/lang/String;)V")]
		[LineNumberTable(new byte[]
		{
			159, 144, 245, 160, 119
		})]
		public License2(List terms, string serialTag) : this(terms, serialTag, ComputeSignCode(terms), "")
		{
		}

		/// <summary>
		/// Packs one bit per term, with term i in byte i/8 under mask 1 &lt;&lt; (i % 8). For
		/// example, 3 terms with only the second signed give byte 0x02, or "02".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 169, 243, 160, 234, 226, 159, 147, 254, 159,
			145, 255, 3, 160, 107, 255, 7, 57, 226, 159, 187, 226,
			160, 100, 240, 159, 92, 233, 160, 193
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/dortalix/jalrelor/Licensing/LicenseItem;>;)Ljava/lang/String;")]
		private static string ComputeSignCode(List terms)
		{
			// GetSignCodeLength counts hex characters, two per byte, so halving it gives the byte
			// count.
			byte[] array = new byte[GetSignCodeLength(terms.size()) >> 1];
			int num = 0;
			Iterator iterator = terms.iterator();

			while (iterator.hasNext())
			{
				LicenseItem item = (LicenseItem) iterator.next();

				if (item.ItemType == SignatureMode.SignedMode)
				{
					array[num / 8] = (byte)(array[num / 8] | BitMasks[num % 8]);
				}
				else if (item.ItemType != SignatureMode.UnsignedMode)
				{
					// Every term must be SignedMode or UnsignedMode. Any other type would have no
					// bit meaning, so it is rejected.
					throw new RuntimeException("unknown term type");
				}

				num++;
			}

			return java.lang.String.newhelper(HexCodec.ToHex(array));
		}

		/// <summary>
		/// Constructs a license object. </summary>
		/// <param name="terms">    the terms </param>
		/// <param name="serialTag">    the serial tag prepended to the serial number </param>
		/// <param name="signCode">    the sign code </param>
		/// <param name="signature">    the signature </param>
		[LineNumberTable(new byte[]
		{
			159, 173, 232, 160, 76, 17, 231, 118, 103, 232,
			159, 108
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/dortalix/jalrelor/Licensing/LicenseItem;>;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V")]
		public License2(List terms, string serialTag, string signCode, string signature)
		{
			// The sign code is taken as given and not recomputed here, so the caller must keep it
			// consistent with the term types and order.
			this.terms = Collections.unmodifiableList(SanitizeTerms(terms));
			this.serialTag = serialTag;
			this.signCode = signCode;
			this.signature = signature;
		}

		[LineNumberTable(new byte[]
		{
			160, 83, 236, 159, 132, 251, 125, 231, 159, 125,
			241, 160, 252, 241, 159, 110, 249, 159, 168, 229, 160, 204
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/dortalix/jalrelor/Licensing/LicenseItem;>;)Ljava/util/List<Lcom/dortalix/jalrelor/Licensing/LicenseItem;>;")]
		private static List SanitizeTerms(List terms)
		{
			ArrayList list = new ArrayList(terms.size());
			Iterator iterator = terms.iterator();

			while (iterator.hasNext())
			{
				LicenseItem item = (LicenseItem) iterator.next();
				string text = item.ItemValue;
				// "=" and ";" are the separators Parse and ParseLines split on; removing them from
				// values keeps formatted text parseable. Names are stored unchanged.
				text = text.Replace("=", "");
				text = text.Replace(";", "");
				list.add(new LicenseItem(item.ItemType, item.ItemName, text));
			}

			return list;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(209)]
		private static int GetSignCodeLength(int termCount)
		{
			// Whole bytes of 8 flags, two hex characters each. For example, 0 terms give 0, 8 give
			// 2, and 9 give 4.
			return (int) Math.Ceiling(termCount / 8.0) << 1;
		}

		[LineNumberTable(new byte[]
		{
			159, 166, 236, 88, 234, 160, 117, 231, 160, 91,
			250, 7, 234, 159, 103, 232, 160, 119, 230, 160, 102
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static SignatureMode[] DecodeTermTypes(string signCode)
		{
			byte[] array = HexCodec.FromHex(signCode.ToCharArray());
			// Each byte yields 8 flags, in the same bit order ComputeSignCode uses.
			SignatureMode[] array2 = new SignatureMode[array.Length << 3];
			for (int i = 0; i < array2.Length; i++)
			{
				// After promotion, a negative sbyte still has bit 7 set, so the 128 mask tests
				// correctly.
				sbyte b = (sbyte)array[i >> 3];

				if ((b & BitMasks[i % 8]) == 0)
				{
					array2[i] = SignatureMode.UnsignedMode;
				}
				else
				{
					array2[i] = SignatureMode.SignedMode;
				}
			}

			return array2;
		}

		/// <summary>
		/// Returns a string representation of the license file.
		/// </summary>
		/// <param name="lineSeparator">    the line separator </param>
		/// <returns> a string representation of the license file. </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 120, 232, 54, 255, 1, 159, 142, 255, 31, 159,
			152, 255, 23, 160, 121
		})]
		private string Format(string lineSeparator)
		{
			StringBuilder builder = new StringBuilder(100);
			Iterator iterator = terms.iterator();

			while (iterator.hasNext())
			{
				LicenseItem item = (LicenseItem) iterator.next();
				// Spaces around "=" are cosmetic; ParseLines trims them.
				builder.append(item.ItemName).append(" ").append("=").append(" ").append(item.ItemValue).append(lineSeparator);
			}

			// The serial line comes last with no trailing separator, which is where ParseLines
			// looks for it.
			builder.append(serialTag).append(" ").append("=").append(" ").append(GetSignatureText());

			return builder.toString();
		}

		/// <summary>
		/// Gets the signature followed by the sign code. </summary>
		/// <returns> the signature followed by the sign code </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(196)]
		public string GetSignatureText()
		{
			// The signature and sign code are concatenated with no delimiter; ParseLines separates
			// them only by the sign code's length.
			return (new StringBuilder()).append(signature).append(signCode).toString();
		}

		/// <returns> the serial tag </returns>
		public string GetSerialTag()
		{
			return serialTag;
		}

		/// <seealso cref="Object.hashCode"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			112, 226, 160, 115, 252, 159, 116, 252, 106, 252,
			126, 252, 12
		})]
		public override int hashCode()
		{
			// Uses the same four fields as equals, so equal licenses hash alike.
			int num = 5;
			num = 53 * num + ((terms == null) ? 0 : java.lang.Object.instancehelper_hashCode(terms));
			num = 53 * num + ((serialTag == null) ? 0 : java.lang.String.instancehelper_hashCode(serialTag));
			num = 53 * num + ((signCode == null) ? 0 : java.lang.String.instancehelper_hashCode(signCode));
			num = 53 * num + ((signature == null) ? 0 : java.lang.String.instancehelper_hashCode(signature));

			return num;
		}

		/// <seealso cref="Object.equals"/>
		[LineNumberTable(new byte[]
		{
			15, 227, 113, 226, 8, 238, 59, 226, 160, 183, 231,
			110, 255, 10, 159, 48, 226, 160, 97, 255, 6, 160, 74,
			226, 159, 88, 255, 6, 160, 90, 226, 159, 179, 255, 6,
			160, 71, 226, 159, 157
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Exact type match; a null argument returns false before this.
			if (!GetType().Equals(obj.GetType()))
			{
				return false;
			}

			License2 other = (License2) obj;

			if (terms != other.terms && (terms == null || !java.lang.Object.instancehelper_equals(terms, other.terms)))
			{
				return false;
			}

			if (serialTag == null ? other.serialTag != null : !serialTag.Equals(other.serialTag))
			{
				return false;
			}

			if (signCode == null ? other.signCode != null : !signCode.Equals(other.signCode))
			{
				return false;
			}

			if (signature == null ? other.signature != null : !signature.Equals(other.signature))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Constructs a license object. </summary>
		/// <param name="terms">    the terms </param>
		[LineNumberTable(new byte[]
		{
			85, 238, 159, 163
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/dortalix/jalrelor/Licensing/LicenseItem;>;)V")]
		public License2(List terms) : this(terms, "SERIAL-NUMBER")
		{
		}

		[LineNumberTable(26)]
		static License2()
		{
			// Entry k is 1 << k, selecting bit k within a sign-code byte.
			BitMasks = new byte[]
			{
				1,
				2,
				4,
				8,
				16,
				32,
				64,
				128
			};
		}
	}

	/// <summary>
	/// Stores a key pair as hex-encoded key bytes under the "public" and "private" properties, and
	/// rebuilds it as DSA.
	/// </summary>
	[SourceFile("hec")]
	public class KeyPairStore : Object
	{
		[LineNumberTable(new byte[]
		{
			160, 130, 230, 49, 246, 84, 246, 159, 143, 237,
			160, 76, 237, 59, 232, 97, 230, 159, 79, 232, 160, 212
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public virtual void WriteKeyPair(KeyPair pair, java.io.OutputStream stream)
		{
			Properties properties = new Properties();
			java.security.Key privateKey = pair.getPrivate();
			// ReadKeyPair decodes the private key as PKCS#8 and the public key as X.509, so the
			// encoded forms must match those.
			string privateStr = java.lang.String.newhelper(HexCodec.ToHex(privateKey.getEncoded()));
			java.security.Key publicKey = pair.getPublic();
			string publicStr = java.lang.String.newhelper(HexCodec.ToHex(publicKey.getEncoded()));

			properties.setProperty("public", publicStr);
			properties.setProperty("private", privateStr);
			properties.store(stream, null);
			stream.flush();
			// Closes the caller's stream; do not write to it afterwards.
			stream.close();
		}

		/// <exception cref="IOException"> if the stream cannot be read </exception>
		[LineNumberTable(new byte[]
		{
			160, 159, 226, 159, 181, 230, 159, 170, 231, 160, 118,
			230, 159, 114, 236, 160, 155, 236, 5, 230, 61, 240, 160,
			69, 241, 35, 236, 159, 153, 234, 160, 95, 242, 119, 235,
			159, 133, 255, 5, 124, 226, 159, 135, 226, 160, 175, 255,
			12, 159, 77
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public virtual KeyPair ReadKeyPair(java.io.InputStream stream)
		{
			Properties properties = new Properties();
			properties.load(stream);
			// The stream is closed as soon as it is loaded, before the content is checked.
			stream.close();

			string privateStr = properties.getProperty("private");
			string publicStr = properties.getProperty("public");

			// Both keys must be present; a half-written file is rejected rather than giving a
			// partial pair.
			if (privateStr == null || publicStr == null)
			{
				throw new RuntimeException("key pair data is invalid");
			}

			KeyPair keyPair;

			try
			{
				// Keys are always rebuilt as DSA, whatever algorithm wrote them.
				PKCS8EncodedKeySpec keySpec = new PKCS8EncodedKeySpec(HexCodec.FromHex(privateStr.ToCharArray()));
				KeyFactory keyFactory = KeyFactory.getInstance("DSA");
				PrivateKey privateKey = keyFactory.generatePrivate(keySpec);

				X509EncodedKeySpec keySpec2 = new X509EncodedKeySpec(HexCodec.FromHex(publicStr.ToCharArray()));
				PublicKey publicKey = keyFactory.generatePublic(keySpec2);

				keyPair = new KeyPair(publicKey, privateKey);
			}
			catch (System.Exception obj)
			{
				Exception ex = ByteCodeHelper.MapException<Exception>(obj, ByteCodeHelper.MapFlags.None);

				// Failures that do not map to a Java exception are rethrown unchanged; the rest
				// become a RuntimeException.
				if (ex == null)
				{
					throw;
				}

				throw new RuntimeException("invalid stream: " + ex.getMessage());
			}

			return keyPair;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(42)]
		public KeyPairStore()
		{
		}

		/// <summary>
		/// Writes a key pair to a file. </summary>
		/// <param name="pair">    the key pair to write </param>
		/// <param name="file">    the file, to which the key pair is written </param>
		/// <exception cref="IOException">    if the file does not exist and cannot be created, or
		///                                        the file exists but is a directory rather than a regular file,
		///                                        or for some other reason cannot be opened for writing </exception>
		[LineNumberTable(new byte[]
		{
			32, 239, 160, 105
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void WriteKeyPair(KeyPair pair, java.io.File file)
		{
			// The stream overload closes the file stream.
			WriteKeyPair(pair, (java.io.OutputStream) new FileOutputStream(file));
		}

		/// <summary>
		/// Reads a key pair from a file. </summary>
		/// <param name="file">    the key pair file </param>
		/// <returns> the key pair read from the file </returns>
		/// <exception cref="IOException">    if the file is not accessible </exception>
		[LineNumberTable(190)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public virtual KeyPair ReadKeyPair(File file)
		{
			// The stream overload closes the file stream even when parsing fails.
			return ReadKeyPair((java.io.InputStream) new FileInputStream(file));
		}

		/// <summary>
		/// Generates a key pair. </summary>
		/// <returns> the key pair generated, if the algorithm we requested, DSA, is not supported, null is returned </returns>
		[LineNumberTable(new byte[]
		{
			55, 226, 119, 235, 159, 108, 230, 161, 1, 235,
			159, 31, 236, 160, 153, 249, 159, 62, 226, 160, 70,
			226, 125, 252, 39
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual KeyPair GenerateKeyPair()
		{
			KeyPair item = null;

			try
			{
				KeyPairGenerator instance = KeyPairGenerator.getInstance("DSA");
				SecureRandom secureRandom = new SecureRandom();
				// 1024-bit DSA, seeded from a fresh SecureRandom.
				instance.initialize(1024, secureRandom);
				item = instance.genKeyPair();
			}
			catch (NoSuchAlgorithmException ex)
			{
				Logger.getLogger(ClassLiteral<KeyPairStore>.Value.getName()).log(Level.SEVERE, null, ex);
			}

			// Null when DSA is unavailable; the failure is only logged, so callers must check for
			// null.
			return item;
		}
	}
}
