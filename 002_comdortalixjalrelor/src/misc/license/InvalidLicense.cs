/*
 * Defines the license error types. LicenseError is a java.lang.Error that records where the
 * license was loaded from when it is constructed and adds that source to its message.
 * InvalidLicense is a sealed subclass thrown when a license check fails. Both skip stack-trace
 * capture.
 */
namespace com.dortalix.jalrelor.misc.license
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using ikvm.@internal;
    using IKVM.Attributes;
    using IKVM.Runtime;

    /// <summary>
    /// thrown to indicate the invalid license state of a product or a library
    /// </summary>
    [Serializable]
    [SourceFile("dmb")]
    public sealed class InvalidLicense : LicenseError
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidLicense(string msg) : base(msg)
        {
        }

        [HideFromJava]
        protected InvalidLicense(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        private const long serialVersionUID = 1L;
    }

    [Serializable]
    [SourceFile("ijb")]
    public class LicenseError : java.lang.Error
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getMessage()
        {
            // Example: message "bad key" with source "license file: /x.lic" reads "bad key (loaded
            // license from: license file: /x.lic)".
            return java.lang.String.format("%s (loaded license from: %s)", new object[]{
      base.getMessage(),
      licenseSource});
        }

        /// <summary>
        /// Returning this without capturing frames leaves these errors with no stack trace, so the
        /// message alone identifies the failure.
        /// </summary>
        public override Exception fillInStackTrace()
        {
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LicenseError(string msg) : base(msg)
        {
            // The source is read when the error is built, so an error raised before any license
            // loads reports the not-yet-loaded description.
            licenseSource = License.getLicenseSource();
        }

        [HideFromJava]
        protected LicenseError(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        private const long serialVersionUID = 1L;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private LicenseSource licenseSource;
    }
}
