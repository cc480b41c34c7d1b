/*
 * Defines the nine keys a license can carry as a Java-style enum; each constant has a Java name,
 * an ordinal and the text that term() returns. The static constructor creates every constant and
 * the allTerms array in one place. values() hands out copies of that array, and valueOf resolves a
 * constant by its Java name through java.lang.Enum. The static properties such as USER return the
 * same instances held in the internal fields, so reference comparison between them holds.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java.lang;

namespace com.dortalix.jalrelor.misc.license.verifier {
    using IKVM.Attributes;

    [System.Serializable]
    [Signature("Ljava/lang/Enum<Lcom/dortalix/jalrelor/misc/license/verifier/LicenseTerm;>;")]
    [SourceFile("wgb")]
    [Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class LicenseTerm : Enum {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm JalrelorTerm;
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm ExpiryTerm;
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm StartDateTerm;
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm MacAddressesTerm;
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm CreationDateTerm;
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm UserTerm;
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm VersionTerm;
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm OrganizationTerm;
        
        /// <summary>
        /// Holds the constants in ordinal order, 0 to 8; values() relies on this order and never
        /// returns the array itself.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        private static LicenseTerm[] allTerms;
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        internal static LicenseTerm EmailTerm;
        
        /// <summary>
        /// The text of this term, which equals the Java name except that underscores become
        /// hyphens, as in MAC_ADDRESSES and MAC-ADDRESSES.
        /// </summary>
        [Modifiers(Modifiers.Final)]
        internal string termText;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStatics() {
        }
        
        /// <summary>
        /// Passes name and ordinal to java.lang.Enum. Being private, it is called only from the
        /// static constructor, which keeps each ordinal unique.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            71, 234, 113, 231, 159, 117})]
        [Signature("(Ljava/lang/String;)V")]
        private LicenseTerm(string name, int ordinal, string term)
          : base(name, ordinal) {
            this.termText = term;
        }

        /// <summary>
        /// Returns a clone, so a caller that writes into the array cannot change the order or
        /// contents that later callers see.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(200)]
        public static LicenseTerm[] values() {
            return (LicenseTerm[]) allTerms.Clone();
        }
        
        /// <summary>
        /// Looks up by Java name, not by term text: "MAC_ADDRESSES" resolves, while "MAC-ADDRESSES"
        /// is rejected by Enum.valueOf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(200)]
        public static LicenseTerm valueOf(string name) {
            return (LicenseTerm) Enum.valueOf(ClassLiteral<LicenseTerm>.Value, name);
        }

        /// <summary>
        /// Builds the constants in ordinal order, then fills allTerms in that same order. A new
        /// term must get the next ordinal and be appended to the array, or values() and ordinal()
        /// disagree.
        /// </summary>
        [LineNumberTable(new byte[] {
            160, 117, 117, 245, 159, 137, 245, 160,
            158, 245, 159, 109, 245, 113, 245, 26,
            245, 159, 163, 245, 118, 245, 160, 104})]
        static LicenseTerm() {
            OrganizationTerm = new LicenseTerm("ORGANIZATION", 0, "ORGANIZATION");
            UserTerm = new LicenseTerm("USER", 1, "USER");
            EmailTerm = new LicenseTerm("EMAIL", 2, "EMAIL");
            MacAddressesTerm = new LicenseTerm("MAC_ADDRESSES", 3, "MAC-ADDRESSES");
            VersionTerm = new LicenseTerm("VERSION", 4, "VERSION");
            JalrelorTerm = new LicenseTerm("JALRELOR", 5, "JALRELOR");
            CreationDateTerm = new LicenseTerm("CREATION_DATE", 6, "CREATION-DATE");
            StartDateTerm = new LicenseTerm("START_DATE", 7, "START-DATE");
            ExpiryTerm = new LicenseTerm("EXPIRY", 8, "EXPIRY");
            allTerms = new LicenseTerm[] {
                OrganizationTerm, UserTerm, EmailTerm, MacAddressesTerm, VersionTerm,
                JalrelorTerm, CreationDateTerm, StartDateTerm, ExpiryTerm};
        }
        
        /// <summary>
        /// Returns the hyphenated text, for example "CREATION-DATE" for CREATION_DATE, rather than
        /// name().
        /// </summary>
        public string term() {
            return this.termText;
        }
        
        /// <summary>
        /// These read-only properties return the instances stored in the internal fields and are
        /// hidden from Java code, which sees the fields themselves as the enum constants.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm JALRELOR {
            [HideFromJava] get {
                return LicenseTerm.JalrelorTerm;
            }
        }
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm EXPIRY {
            [HideFromJava] get {
                return LicenseTerm.ExpiryTerm;
            }
        }
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm START_DATE {
            [HideFromJava] get {
                return LicenseTerm.StartDateTerm;
            }
        }
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm MAC_ADDRESSES {
            [HideFromJava] get {
                return LicenseTerm.MacAddressesTerm;
            }
        }
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm CREATION_DATE {
            [HideFromJava] get {
                return LicenseTerm.CreationDateTerm;
            }
        }
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm USER {
            [HideFromJava] get {
                return LicenseTerm.UserTerm;
            }
        }
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm VERSION {
            [HideFromJava] get {
                return LicenseTerm.VersionTerm;
            }
        }
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm ORGANIZATION {
            [HideFromJava] get {
                return LicenseTerm.OrganizationTerm;
            }
        }
        
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
        public static LicenseTerm EMAIL {
            [HideFromJava] get {
                return LicenseTerm.EmailTerm;
            }
        }
        
        /// <summary>
        /// A .NET-only enum hidden from Java; its numeric values are set here and are not taken
        /// from the ordinals in the static constructor.
        /// </summary>
        [System.Serializable]
        [HideFromJava]
        public enum __Enum : int {
            JALRELOR = 0,
            EXPIRY = 1,
            START_DATE = 2,
            MAC_ADDRESSES = 3,
            CREATION_DATE = 4,
            USER = 5,
            VERSION = 6,
            ORGANIZATION = 7,
            EMAIL = 9
        }
    }
}
