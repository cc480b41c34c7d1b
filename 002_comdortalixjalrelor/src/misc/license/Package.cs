/*
 * Lets callers check that the loaded license covers named packages. Each check first requires the
 * current moment to fall inside the license period, then checks the package's own term, either as
 * a boolean flag or through a version check. Failures surface as InvalidLicense rather than false,
 * so any value these methods return is true. validateAll stops at the first failing name, while
 * validateAny swallows InvalidLicense for each name and throws only after all of them fail.
 */
namespace com.dortalix.jalrelor.misc.license
{
    using System;
    using System.Runtime.CompilerServices;
    using ikvm.@internal;
    using IKVM.Attributes;
    using IKVM.Runtime;

    using Version = com.dortalix.jalrelor.misc.license.verifier.Version;
    using Date = java.util.Date;
    using String = java.lang.String;
    using Arrays = java.util.Arrays;

    /// <summary>
    /// This api allows user to query the validity of any libraries.
    /// 
    /// <para>
    /// Please see <seealso cref="License#setLicenseKey(String)"/>, <seealso cref="License#getVersion()"/>, or
    /// <seealso cref="License#setLicenseFile(File)"/> for more information about initializing a license.
    /// </para>
    /// </summary>
    [SourceFile("idb")]
    public sealed class Package : java.lang.Object
    {
        /// <summary>
        /// Also serves as the license term key that License looks up.
        /// </summary>
        [Modifiers(Modifiers.Final)]
        internal string name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool validate(string packageName)
        {
            Package package = new Package(packageName);
            return package.checkValidity();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Package(string name)
        {
            this.name = name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkValidity()
        {
            // && short-circuits, so a license outside its period throws from DateVerifier before
            // the package term is read; the date check returns true or throws and never yields
            // false.
            bool isValidation = License.isValidated(new Date()) && License.isValidated(this);
            if (!isValidation)
            {
                string error = String.format("The license is invalid for the %s package", new object[]{
        name});
                throw new InvalidLicense(error);
            }
            return isValidation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool validateAll(params string[] packageNames)
        {
            // An empty argument list returns true without loading or checking anything.
            foreach (string pkg in packageNames)
            {
                validate(pkg);
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool validateVersion(string packageName, string versionString)
        {
            Package package = new Package(packageName);
            Version v = Version.parse(versionString);

            // Uses the version overload of isValidated, which skips the .NET check that the
            // package-only overload performs.
            if (!(License.isValidated(new Date()) && License.isValidated(package, v)))
            {
                throw new InvalidLicense(String.format("The license is invalid for the version (%s) of package (%s)", new object[]{
          v,
          packageName}));
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool validateAny(params string[] packageNames)
        {
            foreach (string pkg in packageNames)
            {
                try
                {
                    // Any exception other than InvalidLicense, such as a plain LicenseError for a
                    // missing file, escapes at once instead of moving to the next name.
                    bool valid = validate(pkg);
                    if (valid)
                    {
                        return true;
                    }
                    else
                    {
                        continue;
                    }
                }
                catch (InvalidLicense)
                {
                    ;
                }
            }
            // Also reached when no names are given; Arrays.toString renders the names as [a, b].
            throw new InvalidLicense(String.format("The license is not valid for any of these packages: %s", new object[]{
        Arrays.toString(packageNames)}));
        }
    }
}
