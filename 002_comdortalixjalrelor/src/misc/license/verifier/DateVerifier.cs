/*
 * Checks that a fixed moment lies strictly between two yyyy-MM-dd date strings, used for the
 * license's start and expiry terms. The moment is supplied at construction. verify parses both
 * strings and either returns true or throws InvalidLicense for a bad format or a moment outside
 * the period.
 */
namespace com.dortalix.jalrelor.misc.license.verifier
{
    using System;
    using System.Runtime.CompilerServices;
    using ikvm.@internal;
    using IKVM.Attributes;
    using IKVM.Runtime;

    using SimpleDateFormat = java.text.SimpleDateFormat;
    using Date = java.util.Date;
    using ParseException = java.text.ParseException;
    using StringBuilder = java.lang.StringBuilder;
    using DateFormat = java.text.DateFormat;
    using String = java.lang.String;

    [SourceFile("rjb")]
    public sealed class DateVerifier : java.lang.Object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool verify(string licenseStartDateString, string licenseExpiryString)
        {
            // A new formatter is created for each call; parsed dates fall at midnight in the
            // default time zone.
            SimpleDateFormat format = new SimpleDateFormat("yyyy-MM-dd");
            Date licensedFrom;
            try
            {
                licensedFrom = format.parse(licenseStartDateString);
            }
            catch (ParseException)
            {
                throw new InvalidLicense(new StringBuilder().append("invalid start date format: ").append(licenseStartDateString).toString());
            }
            Date licensedUntil;
            try
            {
                licensedUntil = format.parse(licenseExpiryString);
            }
            catch (ParseException)
            {
                throw new InvalidLicense(new StringBuilder().append("invalid expiry date format").append(licenseExpiryString).toString());
            }
            // Both bounds are exclusive: an expiry day D parses to midnight starting D, so any
            // moment on D itself fails, and a moment exactly at the start day's midnight also
            // fails.
            if (now.after(licensedFrom) && now.before(licensedUntil))
            {
                return true;
            }
            throw new InvalidLicense(String.format("the license is expired: licensed period is [%s, %s] but now is %s", new object[]{
      licenseStartDateString,
      licenseExpiryString,
      format.format(now)}));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateVerifier(Date now)
        {
            // The reference moment is fixed here, so every call on one verifier compares against
            // the same instant.
            this.now = now;
        }

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private Date now;
    }
}
