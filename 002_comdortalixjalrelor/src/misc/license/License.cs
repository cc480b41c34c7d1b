/*
 * Manages a single process-wide license kept in static fields. It is loaded once, either lazily
 * from a file found on first access or explicitly through setLicenseFile or setLicenseKey, and any
 * second load is rejected. Each load records a LicenseSource description, parses the license, and
 * then runs the signature, version and MAC-address verifiers. The internal isValidated overloads,
 * used by Package, read named terms from the loaded license and check them against a date, a
 * package flag or a version. Because getLicense loads on demand, any query made before a license
 * is set commits to the file found by the default search.
 */
namespace com.dortalix.jalrelor.misc.license
{
    using System;
    using System.Runtime.CompilerServices;
    using ikvm.@internal;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using com.dortalix.jalrelor.Licensing;

    using File = java.io.File;
    using IOException = java.io.IOException;
    using URL = java.net.URL;
    using Thread = java.lang.Thread;
    using StackTraceElement = java.lang.StackTraceElement;
    using FileNotFoundException = java.io.FileNotFoundException;
    using String = java.lang.String;
    using DateVerifier = com.dortalix.jalrelor.misc.license.verifier.DateVerifier;
    using LicenseTerm = com.dortalix.jalrelor.misc.license.verifier.LicenseTerm;
    using Boolean = java.lang.Boolean;
    using MacAddressVerifier = com.dortalix.jalrelor.misc.license.verifier.MacAddressVerifier;
    using Arrays = java.util.Arrays;
    using Version = com.dortalix.jalrelor.misc.license.verifier.Version;
    using IkvmVerifier = com.dortalix.jalrelor.misc.license.verifier.IkvmVerifier;
    using Exception = java.lang.Exception;
    using Throwable = java.lang.Throwable;
    using Date = java.util.Date;
    using Integer = java.lang.Integer;
    using SignatureVerifier = com.dortalix.jalrelor.misc.license.verifier.SignatureVerifier;
    using VersionVerifier = com.dortalix.jalrelor.misc.license.verifier.VersionVerifier;

    /// <summary>
    /// This class allows setting and verifying the license of JalreLor.
    /// </summary>
    [SourceFile("zjb")]
    public sealed class License : java.lang.Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void SharedInitializerStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getLicenseKey()
        {
            // Triggers lazy loading if nothing is loaded yet, then renders the license's terms as
            // a string.
            return getLicense().ToTermsString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool isValidated(Date date)
        {
            // Both dates are passed on as raw term strings; DateVerifier parses them and throws
            // InvalidLicense rather than returning false for a bad format or an out-of-period
            // date.
            string licenseStartDate = getLicense().GetTerm(LicenseTerm.START_DATE.term());
            string expiryDate = getLicense().GetTerm(LicenseTerm.EXPIRY.term());
            com.dortalix.jalrelor.misc.license.verifier.DateVerifier datev = new com.dortalix.jalrelor.misc.license.verifier.DateVerifier(date);
            return datev.verify(licenseStartDate, expiryDate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool isValidated(Package package, Version version)
        {
            // A package with no term in the license yields false instead of throwing, and the
            // caller raises the error.
            if (!isLicensed(package.name))
            {
                return false;
            }
            // The package's term value is handed to a VersionVerifier built around the requested
            // version.
            string versions = getLicense().GetTerm(package.name);
            com.dortalix.jalrelor.misc.license.verifier.VersionVerifier versionv = new com.dortalix.jalrelor.misc.license.verifier.VersionVerifier(version);
            return versionv.verify(versions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool isValidated(Package package)
        {
            // The .NET check runs before the package lookup, so it applies even when the package
            // itself is unlicensed.
            checkDotNetValidity();
            if (!isLicensed(package.name))
            {
                return false;
            }
            string result = getLicense().GetTerm(package.name);
            // parseBoolean is true only for "true" in any letter case; every other value,
            // including null, gives false.
            return Boolean.parseBoolean(result);
        }

        internal static LicenseSource getLicenseSource()
        {
            return licenseSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ensureNotLoaded()
        {
            // Once a license object is assigned it is never cleared, even if later verification
            // throws, so every second set or load call fails here.
            if (license != null)
            {
                throw new LicenseError("license has been loaded already");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void verifyLicense()
        {
            // Signature runs first. The version and MAC steps read the license through getLicense,
            // which returns the already-assigned field instead of searching again.
            verifySignature();
            verifyVersion();
            verifyMacAddresses();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getCallerLocation()
        {
            // Index 3 skips the getStackTrace frame, this method and setLicenseKey, landing on
            // whoever called setLicenseKey.
            StackTraceElement stackObserverInfo = Thread.currentThread().getStackTrace()[3];
            return String.format("%s::%s(%s:%s)", new object[]{
      stackObserverInfo.getClassName(),
      stackObserverInfo.getMethodName(),
      stackObserverInfo.getFileName(),
      Integer.valueOf(stackObserverInfo.getLineNumber())});
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static global::com.dortalix.jalrelor.Licensing.License2 getLicense()
        {
            if (license == null)
            {
                URL licenseFileURL = null;
                // Every candidate is tried and a later hit overwrites an earlier one, so
                // jalrelor.lic wins over dortalix.lic. When the jalrelor.license property is set,
                // every iteration looks up that same name.
                foreach (string defaultLicenseFileName in defaultLicenseFileNames)
                {
                    string fileName = java.lang.System.getProperty("jalrelor.license", defaultLicenseFileName);

                    try
                    {
                        licenseFileURL = LicenseLocator.FindLicenseFile(fileName);
                    }
                    catch (FileNotFoundException)
                    {
                        // A missing candidate is ignored; only the case where no candidate is
                        // found at all becomes an error.
                        ;
                    }
                }

                if (licenseFileURL == null)
                {
                    throw new LicenseError("license file not found - put the license file in the classpath, working directory, or next to jalrelor.jar");
                }
                // loadLicense also verifies, so the first query that reaches getLicense can throw
                // from the verification step as well as from loading.
                loadLicense(licenseFileURL);
            }
            return license;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void loadLicense(URL licenseFileURL)
        {
            ensureNotLoaded();
            // Recorded before parsing, so any LicenseError raised by a failed load already names
            // this file as its origin.
            licenseSource = LicenseSource.fromUrl(licenseFileURL);
            try
            {
                // Must be assigned before verifyLicense, whose steps read the license back through
                // the static field and getLicense.
                license = LicenseLocator.LoadFromUrl(licenseFileURL);
            }
            catch (IOException)
            {
                // The IOException's detail is dropped; LicenseError adds only the source
                // description to this message.
                throw new LicenseError("error loading license file");
            }
            verifyLicense();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void verifySignature()
        {
            new com.dortalix.jalrelor.misc.license.verifier.SignatureVerifier().verify(license);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void verifyVersion()
        {
            // The JALRELOR term takes priority; the generic VERSION term is read only when the
            // trimmed JALRELOR value is empty.
            string version = String.instancehelper_trim(getLicense().GetTerm(LicenseTerm.JALRELOR.term()));

            if (StringUtils.isNullOrEmpty(version))
            {
                version = String.instancehelper_trim(getLicense().GetTerm(LicenseTerm.VERSION.term()));
            }

            // The verifier is built around currentVersion, 3.0.0, and checks it against the
            // licensed version string; its boolean result is not used here, so only an exception
            // from verify stops the load.
            com.dortalix.jalrelor.misc.license.verifier.VersionVerifier versionv = new com.dortalix.jalrelor.misc.license.verifier.VersionVerifier(currentVersion);
            versionv.verify(version);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void verifyMacAddresses()
        {
            // The term is split on commas without trimming, so "a, b" yields the tokens "a" and "
            // b".
            java.util.List tokens = Arrays.asList(String.instancehelper_split(getLicense().GetTerm(LicenseTerm.MAC_ADDRESSES.term()), ","));
            MacAddressVerifier macv = new com.dortalix.jalrelor.misc.license.verifier.MacAddressVerifier();
            macv.verify(tokens);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void checkDotNetValidity()
        {
            // The IKVM check runs only when the license grants DOTNET; otherwise this method does
            // nothing.
            if (isDotNetLicensed())
            {
                com.dortalix.jalrelor.misc.license.verifier.IkvmVerifier ikvmv = new com.dortalix.jalrelor.misc.license.verifier.IkvmVerifier();
                ikvmv.verify();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool isLicensed(string packageName)
        {
            // A package counts as licensed whenever its name exists as a term, whatever the term's
            // value.
            return getLicense().IsTermSet(packageName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool isDotNetLicensed()
        {
            // Needs both the DOTNET term to be present and its value to parse as true.
            return isLicensed("DOTNET") && Boolean.parseBoolean(getLicense().GetTerm("DOTNET"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getVersion()
        {
            return currentVersion.toString();
        }

        static License()
        {
            defaultLicenseFileNames = new string[]
            {
        "dortalix.lic",
        "jalrelor.lic"};
            // getVersion reports this value, and each loaded license's version term is checked
            // against it.
            currentVersion = new Version(3, 0, 0);
            // Starts as a not-loaded placeholder so getLicenseLocation and LicenseError messages
            // have text before any load.
            licenseSource = LicenseSource.notLoaded();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getLicenseLocation()
        {
            // Returns only the description and, unlike getLicenseKey, never triggers loading.
            return getLicenseSource().toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private License()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setLicenseFile(File licenseFile)
        {
            // Follows the same sequence as loadLicense for a local File; it must be called before
            // anything triggers lazy loading, or ensureNotLoaded throws.
            ensureNotLoaded();
            licenseSource = LicenseSource.fromFile(licenseFile);
            try
            {
                license = LicenseLocator.LoadFromFile(licenseFile);
            }
            catch (IOException)
            {
                throw new LicenseError("error loading license file");
            }
            verifyLicense();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setLicenseKey(string key)
        {
            ensureNotLoaded();
            // The raw key is embedded in the source description, so it appears in every later
            // LicenseError message.
            licenseSource = LicenseSource.fromKey(key, getCallerLocation());
            try
            {
                license = License2.Parse(key);
            }
            catch (System.Exception ex)
            {
                // Exceptions that map to a Java Exception become InvalidLicense; anything else,
                // such as a Java Error, is rethrown unchanged.
                if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
                {
                    throw;
                }
                throw new InvalidLicense("invalid license key");
            }
            verifyLicense();
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static string[] DEFAULT_LICENSE_FILES
        {
            [HideFromJava]
            get
            {
                // Hands out the same array instance that getLicense iterates over.
                return defaultLicenseFileNames;
            }
        }

        /// <summary>
        /// Search order for the default license files; getLicense walks it in sequence.
        /// </summary>
        internal static string[] defaultLicenseFileNames;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Version currentVersion;

        /// <summary>
        /// Null until a load gets as far as parsing successfully; this class never clears it
        /// afterwards.
        /// </summary>
        private static global::com.dortalix.jalrelor.Licensing.License2 license;

        private static LicenseSource licenseSource;

        /// <summary>
        /// Names the system property that, when set, replaces every default name in getLicense's
        /// search.
        /// </summary>
        public const string LICENSE_FILE_PROPERTY = "jalrelor.license";

        /// <summary>
        /// The same pattern DateVerifier hard-codes when it parses the START_DATE and EXPIRY terms.
        /// </summary>
        public const string DATE_FORMAT_STRING = "yyyy-MM-dd";
    }
}
