/*
 * Wraps a readable description of where the current license came from. Static factories build it
 * for a file, a URL, a key with its call site, or the not-loaded state, and toString returns it
 * unchanged. License keeps one instance, and LicenseError appends it to its messages.
 */
namespace com.dortalix.jalrelor.misc.license
{
    using System;
    using System.Runtime.CompilerServices;
    using ikvm.@internal;
    using IKVM.Attributes;
    using IKVM.Runtime;

    using File = java.io.File;
    using URL = java.net.URL;

    [SourceFile("ieb")]
    internal sealed class LicenseSource : java.lang.Object
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string description;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LicenseSource(string description)
        {
            this.description = description;
        }

        public override string toString()
        {
            return description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseSource fromFile(File licenseFile)
        {
            // Uses the absolute path, so a relative File such as x.lic is reported resolved
            // against the working directory.
            return new LicenseSource(java.lang.String.format("license file: %s", new object[]{
                licenseFile.getAbsoluteFile()}));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseSource fromUrl(URL licenseFileURL)
        {
            // Only the URL's path part is kept, so the protocol and host are not shown.
            return new LicenseSource(java.lang.String.format("license file: %s", new object[]{
       licenseFileURL.getPath()}));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseSource notLoaded()
        {
            return new LicenseSource("license not yet loaded");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LicenseSource fromKey(string key, string location)
        {
            // Example: location A::b(A.java:10) and key K give "license key defined at
            // A::b(A.java:10): K".
            return new LicenseSource(java.lang.String.format("license key defined at %s: %s", new object[]{
       location,
       key}));
        }
    }

}
