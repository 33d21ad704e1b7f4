/*
 * Provides typed accessors for localized strings as extension methods on IResourceProvider, so
 * callers write provider.GetString_X() instead of passing raw keys around. Each accessor first
 * rejects a null provider with ArgumentNullException, then asks the provider for the object stored
 * under one fixed key and casts it to string. The key is the method name with the GetString_
 * prefix removed, and the keys fall into groups by prefix such as Licensing, Logging,
 * Notification, PostInstallationWizard and Report. No state is held and no call order is needed:
 * every call goes straight to the provider that is passed in.
 */
using System;
using System.Resources;
using Enterprise.Common.Localizing;

namespace Enterprise.Common.Localizing
{
    public static partial class EnterpriseResourcesStringsResourceProviderHelper
    {
        /// <summary>
        /// Because this is an extension method, a call such as
        /// provider.GetString_Licensing_InvalidityReasonSubscriptionAsReserved() passes the
        /// receiver as resourceProvider, and a null receiver reaches this body without any
        /// NullReferenceException at the call site.
        /// </summary>
        public static string GetString_Licensing_InvalidityReasonSubscriptionAsReserved( this IResourceProvider resourceProvider )
        {
            // An extension method can be invoked on a null reference, so the check has to be
            // explicit; it runs before GetResource, so an absent provider is never dereferenced.
            if ( resourceProvider == null )
            {
                // The parameter name is passed as a string literal rather than through nameof, so
                // renaming resourceProvider means editing this string as well, or the exception
                // will report a name that no longer exists.
                throw new ArgumentNullException( "resourceProvider" );
            }

            // GetResource returns object. The explicit cast passes null through as null, but
            // throws InvalidCastException for any non-string value, so a key that maps to some
            // other type fails here rather than later in the caller.
            return (string)resourceProvider.GetResource( "Licensing_InvalidityReasonSubscriptionAsReserved" );
        }

        /// <summary>
        /// Same guard-then-cast shape as the accessor above. The key is this method's name with
        /// GetString_ stripped: GetString_Licensing_InvalidityReasonTrialAlreadyInUse looks up
        /// "Licensing_InvalidityReasonTrialAlreadyInUse".
        /// </summary>
        public static string GetString_Licensing_InvalidityReasonTrialAlreadyInUse( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            // The key is a compiled-in literal, so a mismatch with the provider's keys only shows
            // at runtime, in whatever way the provider answers an unknown key.
            return (string)resourceProvider.GetResource( "Licensing_InvalidityReasonTrialAlreadyInUse" );
        }

        /// <summary>
        /// Looks up "Licensing_InvalidityReasonTrialPeriodIsOver"; a null provider throws
        /// ArgumentNullException before any lookup takes place.
        /// </summary>
        public static string GetString_Licensing_InvalidityReasonTrialPeriodIsOver( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_InvalidityReasonTrialPeriodIsOver" );
        }

        /// <summary>
        /// Returns the "Licensing_InvalidityReasonValid" resource as a string; it differs from the
        /// other InvalidityReason accessors only in the key it passes.
        /// </summary>
        public static string GetString_Licensing_InvalidityReasonValid( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_InvalidityReasonValid" );
        }

        /// <summary>
        /// Fetches "Licensing_InvalidityReasonWrongProduct"; the cast throws InvalidCastException
        /// if the provider returns a non-string object for that key.
        /// </summary>
        public static string GetString_Licensing_InvalidityReasonWrongProduct( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_InvalidityReasonWrongProduct" );
        }

        /// <summary>
        /// Resolves "Licensing_KeyDoesNotProvideSupport" through the given provider; nothing is
        /// cached here, so each call asks the provider again.
        /// </summary>
        public static string GetString_Licensing_KeyDoesNotProvideSupport( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyDoesNotProvideSupport" );
        }

        /// <summary>
        /// Reads "Licensing_KeyIsAlreadyInUse"; a null result from the provider is returned as
        /// null, because casting a null reference to string does not throw.
        /// </summary>
        public static string GetString_Licensing_KeyIsAlreadyInUse( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyIsAlreadyInUse" );
        }

        /// <summary>
        /// Key "Licensing_KeyIsInstalled"; as in the other accessors, the null guard fires before
        /// GetResource is called.
        /// </summary>
        public static string GetString_Licensing_KeyIsInstalled( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyIsInstalled" );
        }

        /// <summary>
        /// Returns the value under "Licensing_KeyIsInvalid" exactly as the provider supplies it,
        /// with no formatting or fallback text added.
        /// </summary>
        public static string GetString_Licensing_KeyIsInvalid( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyIsInvalid" );
        }

        /// <summary>
        /// Looks up "Licensing_KeyIsWrongForProduct"; renaming this method does not change the key,
        /// so the literal has to be kept in step by hand.
        /// </summary>
        public static string GetString_Licensing_KeyIsWrongForProduct( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyIsWrongForProduct" );
        }

        /// <summary>
        /// Passes the key "Licensing_KeyNotFound"; the method is static and keeps no state, so
        /// concurrent calls share nothing except the provider they are given.
        /// </summary>
        public static string GetString_Licensing_KeyNotFound( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyNotFound" );
        }

        /// <summary>
        /// First of the Licensing_KeyType accessors (Absent, Beta, Commercial, OEM, Subscription,
        /// SubscriptionProtection, Test, Trial); this one passes "Licensing_KeyTypeAbsent".
        /// </summary>
        public static string GetString_Licensing_KeyTypeAbsent( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyTypeAbsent" );
        }

        /// <summary>
        /// Reads "Licensing_KeyTypeBeta"; it differs from its KeyType neighbours only in the key
        /// literal.
        /// </summary>
        public static string GetString_Licensing_KeyTypeBeta( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyTypeBeta" );
        }

        /// <summary>
        /// Passes "Licensing_KeyTypeCommercial" to the provider and casts the returned object to
        /// string.
        /// </summary>
        public static string GetString_Licensing_KeyTypeCommercial( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyTypeCommercial" );
        }

        /// <summary>
        /// Passes the key "Licensing_KeyTypeOEM" with its upper-case suffix, and the literal must
        /// match the key as the provider compares it.
        /// </summary>
        public static string GetString_Licensing_KeyTypeOEM( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyTypeOEM" );
        }

        /// <summary>
        /// Looks up "Licensing_KeyTypeSubscription"; the next accessor's key starts with the same
        /// text, but the two are separate literals and separate calls.
        /// </summary>
        public static string GetString_Licensing_KeyTypeSubscription( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyTypeSubscription" );
        }

        /// <summary>
        /// Key "Licensing_KeyTypeSubscriptionProtection"; a null provider raises
        /// ArgumentNullException naming resourceProvider.
        /// </summary>
        public static string GetString_Licensing_KeyTypeSubscriptionProtection( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyTypeSubscriptionProtection" );
        }

        /// <summary>
        /// Reads "Licensing_KeyTypeTest" with the same guard and cast as the rest of the KeyType
        /// group.
        /// </summary>
        public static string GetString_Licensing_KeyTypeTest( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyTypeTest" );
        }

        /// <summary>
        /// Last of the KeyType group, with key "Licensing_KeyTypeTrial"; a non-string stored value
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public static string GetString_Licensing_KeyTypeTrial( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_KeyTypeTrial" );
        }

        /// <summary>
        /// Returns the "Licensing_LicenseOperationRunning" string; the method takes no values and
        /// does no formatting, so any substitution is the caller's job.
        /// </summary>
        public static string GetString_Licensing_LicenseOperationRunning( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_LicenseOperationRunning" );
        }

        /// <summary>
        /// Key "Licensing_NotInitialized"; a null provider is rejected with an exception rather
        /// than treated as missing text.
        /// </summary>
        public static string GetString_Licensing_NotInitialized( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_NotInitialized" );
        }

        /// <summary>
        /// Starts the Licensing_Operation accessors (Fail, Informational, Success, Warning); this
        /// one reads "Licensing_OperationFail".
        /// </summary>
        public static string GetString_Licensing_OperationFail( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_OperationFail" );
        }

        /// <summary>
        /// Reads "Licensing_OperationInformational" with the usual guard-then-cast pattern.
        /// </summary>
        public static string GetString_Licensing_OperationInformational( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_OperationInformational" );
        }

        /// <summary>
        /// Passes "Licensing_OperationSuccess"; the cast only checks the type of the reference the
        /// provider returns and creates no new string.
        /// </summary>
        public static string GetString_Licensing_OperationSuccess( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_OperationSuccess" );
        }

        /// <summary>
        /// Key "Licensing_OperationWarning", the last of the Operation group.
        /// </summary>
        public static string GetString_Licensing_OperationWarning( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_OperationWarning" );
        }

        /// <summary>
        /// Reads "Licensing_ReadSecureDataError"; its name pairs with the WriteSecureDataError
        /// accessor further down, but each passes its own key.
        /// </summary>
        public static string GetString_Licensing_ReadSecureDataError( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_ReadSecureDataError" );
        }

        /// <summary>
        /// Looks up "Licensing_ReplaceLicense"; a null provider throws before any lookup.
        /// </summary>
        public static string GetString_Licensing_ReplaceLicense( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_ReplaceLicense" );
        }

        /// <summary>
        /// Key "Licensing_SecureDataCorrupt"; the result is null whenever the provider yields null,
        /// so callers that display it should allow for that.
        /// </summary>
        public static string GetString_Licensing_SecureDataCorrupt( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_SecureDataCorrupt" );
        }

        /// <summary>
        /// Returns the "Licensing_SubsystemName" string; compare the Notifications_SubsystemName
        /// accessor, whose key uses the plural prefix.
        /// </summary>
        public static string GetString_Licensing_SubsystemName( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_SubsystemName" );
        }

        /// <summary>
        /// Key "Licensing_SystemError"; the cast throws InvalidCastException for a non-string
        /// value.
        /// </summary>
        public static string GetString_Licensing_SystemError( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_SystemError" );
        }

        /// <summary>
        /// Last Licensing accessor, with key "Licensing_WriteSecureDataError"; the guard and cast
        /// are as above.
        /// </summary>
        public static string GetString_Licensing_WriteSecureDataError( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Licensing_WriteSecureDataError" );
        }

        /// <summary>
        /// First of the accessors whose keys begin "Logging_"; this one uses
        /// "Logging_ArchiveFileCountLimit".
        /// </summary>
        public static string GetString_Logging_ArchiveFileCountLimit( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_ArchiveFileCountLimit" );
        }

        /// <summary>
        /// Reads "Logging_Customize"; the method returns only the text and has no effect on any
        /// logging setting.
        /// </summary>
        public static string GetString_Logging_Customize( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_Customize" );
        }

        /// <summary>
        /// Passes "Logging_DetailedDiagnosticsSettings" and casts the provider's answer to string.
        /// </summary>
        public static string GetString_Logging_DetailedDiagnosticsSettings( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_DetailedDiagnosticsSettings" );
        }

        /// <summary>
        /// Key "Logging_EnableVerboseLogging"; the guard comes before the lookup, as in every
        /// accessor here.
        /// </summary>
        public static string GetString_Logging_EnableVerboseLogging( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_EnableVerboseLogging" );
        }

        /// <summary>
        /// Looks up "Logging_EnterSize"; no size value is passed in, so any number shown next to
        /// this text comes from the caller.
        /// </summary>
        public static string GetString_Logging_EnterSize( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_EnterSize" );
        }

        /// <summary>
        /// Key "Logging_LoggingLevel"; the four accessors that follow add Custom, Max, Min and
        /// Normal to this key.
        /// </summary>
        public static string GetString_Logging_LoggingLevel( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_LoggingLevel" );
        }

        /// <summary>
        /// Reads "Logging_LoggingLevelCustom", one of the LoggingLevel keys, each fetched by its
        /// own method.
        /// </summary>
        public static string GetString_Logging_LoggingLevelCustom( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_LoggingLevelCustom" );
        }

        /// <summary>
        /// Passes "Logging_LoggingLevelMax"; the returned value is only text and has no numeric
        /// meaning here.
        /// </summary>
        public static string GetString_Logging_LoggingLevelMax( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_LoggingLevelMax" );
        }

        /// <summary>
        /// Key "Logging_LoggingLevelMin"; a null provider throws ArgumentNullException.
        /// </summary>
        public static string GetString_Logging_LoggingLevelMin( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_LoggingLevelMin" );
        }

        /// <summary>
        /// Reads "Logging_LoggingLevelNormal" with the same cast, which turns a null result into
        /// null and a non-string into InvalidCastException.
        /// </summary>
        public static string GetString_Logging_LoggingLevelNormal( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_LoggingLevelNormal" );
        }

        /// <summary>
        /// Passes the key "Logging_NumberOfEventsOccured", spelled exactly as written, because the
        /// literal must match the stored key.
        /// </summary>
        public static string GetString_Logging_NumberOfEventsOccured( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_NumberOfEventsOccured" );
        }

        /// <summary>
        /// Looks up "Logging_ProductLogHeaderFirstLine"; the method for the second line is separate
        /// and is not combined with this one here.
        /// </summary>
        public static string GetString_Logging_ProductLogHeaderFirstLine( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_ProductLogHeaderFirstLine" );
        }

        /// <summary>
        /// Key "Logging_ProductLogHeaderSecondLine"; to join it with the first line, callers make
        /// both calls and join the results themselves.
        /// </summary>
        public static string GetString_Logging_ProductLogHeaderSecondLine( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_ProductLogHeaderSecondLine" );
        }

        /// <summary>
        /// Reads "Logging_RollInterval"; the returned text carries no interval value.
        /// </summary>
        public static string GetString_Logging_RollInterval( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_RollInterval" );
        }

        /// <summary>
        /// Last Logging accessor, with key "Logging_SameMessageReportingTimes".
        /// </summary>
        public static string GetString_Logging_SameMessageReportingTimes( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Logging_SameMessageReportingTimes" );
        }

        /// <summary>
        /// The only MmcConsole accessor, with key "MmcConsole_ErrorOpeningSecondInstance"; it only
        /// reads text and checks nothing about running instances.
        /// </summary>
        public static string GetString_MmcConsole_ErrorOpeningSecondInstance( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "MmcConsole_ErrorOpeningSecondInstance" );
        }

        /// <summary>
        /// First of the Notification accessors; passes "Notification_CorruptedObject".
        /// </summary>
        public static string GetString_Notification_CorruptedObject( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_CorruptedObject" );
        }

        /// <summary>
        /// Key "Notification_EditAdministratorEmailTitle"; the value is fetched again from the
        /// provider on every call.
        /// </summary>
        public static string GetString_Notification_EditAdministratorEmailTitle( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_EditAdministratorEmailTitle" );
        }

        /// <summary>
        /// Reads "Notification_EditEmailSending" and casts the result to string.
        /// </summary>
        public static string GetString_Notification_EditEmailSending( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_EditEmailSending" );
        }

        /// <summary>
        /// Passes "Notification_EnterAdministratorEmailMessage"; the null guard comes first.
        /// </summary>
        public static string GetString_Notification_EnterAdministratorEmailMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_EnterAdministratorEmailMessage" );
        }

        /// <summary>
        /// Key "Notification_InfectedObject"; it sits beside the CorruptedObject, ProtectedObject
        /// and SuspiciousObject accessors, which differ only in key.
        /// </summary>
        public static string GetString_Notification_InfectedObject( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_InfectedObject" );
        }

        /// <summary>
        /// Looks up "Notification_LicenseIssues"; a non-string value stored under that key makes
        /// the cast throw.
        /// </summary>
        public static string GetString_Notification_LicenseIssues( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_LicenseIssues" );
        }

        /// <summary>
        /// Reads "Notification_ProtectedObject" with the shared guard-then-cast pattern.
        /// </summary>
        public static string GetString_Notification_ProtectedObject( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_ProtectedObject" );
        }

        /// <summary>
        /// Key "Notification_Recipients"; only text is returned, and no recipient data is read
        /// here.
        /// </summary>
        public static string GetString_Notification_Recipients( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_Recipients" );
        }

        /// <summary>
        /// Passes "Notification_ReportToEventLog"; the method writes nothing to any log.
        /// </summary>
        public static string GetString_Notification_ReportToEventLog( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_ReportToEventLog" );
        }

        /// <summary>
        /// Key "Notification_SendEmail"; the method only fetches text and sends nothing.
        /// </summary>
        public static string GetString_Notification_SendEmail( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_SendEmail" );
        }

        /// <summary>
        /// Reads "Notification_Sender"; a null provider throws ArgumentNullException naming
        /// resourceProvider.
        /// </summary>
        public static string GetString_Notification_Sender( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_Sender" );
        }

        /// <summary>
        /// Passes "Notification_SuspiciousObject"; if the provider returns null, this method
        /// returns null too.
        /// </summary>
        public static string GetString_Notification_SuspiciousObject( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_SuspiciousObject" );
        }

        /// <summary>
        /// Key "Notification_SystemIssues"; it pairs by prefix with LicenseIssues and UpdateIssues.
        /// </summary>
        public static string GetString_Notification_SystemIssues( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_SystemIssues" );
        }

        /// <summary>
        /// Looks up the short key "Notification_To"; the cast and guard are as in the other
        /// accessors.
        /// </summary>
        public static string GetString_Notification_To( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_To" );
        }

        /// <summary>
        /// Reads "Notification_TypeAdditionalAddressHere"; no address is passed in or checked.
        /// </summary>
        public static string GetString_Notification_TypeAdditionalAddressHere( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_TypeAdditionalAddressHere" );
        }

        /// <summary>
        /// Last Notification_ accessor, with key "Notification_UpdateIssues".
        /// </summary>
        public static string GetString_Notification_UpdateIssues( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notification_UpdateIssues" );
        }

        /// <summary>
        /// Key "Notifications_SubsystemName", with a plural prefix unlike the Notification_ keys
        /// above; the literal must keep that extra s to match.
        /// </summary>
        public static string GetString_Notifications_SubsystemName( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Notifications_SubsystemName" );
        }

        /// <summary>
        /// The only PageableViewModel accessor, passing "PageableViewModel_Information"; it returns
        /// fixed text and takes no page values.
        /// </summary>
        public static string GetString_PageableViewModel_Information( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PageableViewModel_Information" );
        }

        /// <summary>
        /// First of the PostInstallationWizard accessors; reads
        /// "PostInstallationWizard_ClosingQuestion".
        /// </summary>
        public static string GetString_PostInstallationWizard_ClosingQuestion( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_ClosingQuestion" );
        }

        /// <summary>
        /// Key "PostInstallationWizard_LicenseSavingErrorMessage"; this method only reads text and
        /// saves nothing.
        /// </summary>
        public static string GetString_PostInstallationWizard_LicenseSavingErrorMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_LicenseSavingErrorMessage" );
        }

        /// <summary>
        /// Passes "PostInstallationWizard_LicensingDescription" and casts the provider's object to
        /// string.
        /// </summary>
        public static string GetString_PostInstallationWizard_LicensingDescription( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_LicensingDescription" );
        }

        /// <summary>
        /// Reads "PostInstallationWizard_LicensingErrorMessage"; a null provider throws before the
        /// lookup.
        /// </summary>
        public static string GetString_PostInstallationWizard_LicensingErrorMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_LicensingErrorMessage" );
        }

        /// <summary>
        /// Key "PostInstallationWizard_LicensingLoadingMessage"; the returned text is fixed and
        /// reports no progress value.
        /// </summary>
        public static string GetString_PostInstallationWizard_LicensingLoadingMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_LicensingLoadingMessage" );
        }

        /// <summary>
        /// Looks up "PostInstallationWizard_LicensingSettingsTitle"; compare UpdaterSettingsTitle
        /// further down, which has its own key.
        /// </summary>
        public static string GetString_PostInstallationWizard_LicensingSettingsTitle( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_LicensingSettingsTitle" );
        }

        /// <summary>
        /// Passes "PostInstallationWizard_LoadMessage"; it differs from LoadWelcomeMessage only in
        /// the key.
        /// </summary>
        public static string GetString_PostInstallationWizard_LoadMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_LoadMessage" );
        }

        /// <summary>
        /// Reads "PostInstallationWizard_LoadWelcomeMessage"; the SaveWelcomeMessage accessor below
        /// reads a different key.
        /// </summary>
        public static string GetString_PostInstallationWizard_LoadWelcomeMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_LoadWelcomeMessage" );
        }

        /// <summary>
        /// Key "PostInstallationWizard_MainWindowTitle"; a non-string stored value raises
        /// InvalidCastException from the cast.
        /// </summary>
        public static string GetString_PostInstallationWizard_MainWindowTitle( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_MainWindowTitle" );
        }

        /// <summary>
        /// Looks up "PostInstallationWizard_NeedRunningFromInstaller"; the method does not check
        /// how the process was started.
        /// </summary>
        public static string GetString_PostInstallationWizard_NeedRunningFromInstaller( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_NeedRunningFromInstaller" );
        }

        /// <summary>
        /// Passes "PostInstallationWizard_RunAdminConsoleMessage"; it starts nothing and only
        /// returns text.
        /// </summary>
        public static string GetString_PostInstallationWizard_RunAdminConsoleMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_RunAdminConsoleMessage" );
        }

        /// <summary>
        /// Reads "PostInstallationWizard_SaveMessage" with the usual guard and cast.
        /// </summary>
        public static string GetString_PostInstallationWizard_SaveMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_SaveMessage" );
        }

        /// <summary>
        /// Key "PostInstallationWizard_SaveWelcomeMessage"; a null result from the provider is
        /// returned unchanged as null.
        /// </summary>
        public static string GetString_PostInstallationWizard_SaveWelcomeMessage( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_SaveWelcomeMessage" );
        }

        /// <summary>
        /// Looks up "PostInstallationWizard_TurnOnAntivirus"; the method changes no setting.
        /// </summary>
        public static string GetString_PostInstallationWizard_TurnOnAntivirus( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_TurnOnAntivirus" );
        }

        /// <summary>
        /// Passes "PostInstallationWizard_TurnOnAutoUpdates"; like its neighbour, it only returns
        /// the label text.
        /// </summary>
        public static string GetString_PostInstallationWizard_TurnOnAutoUpdates( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_TurnOnAutoUpdates" );
        }

        /// <summary>
        /// Last wizard accessor, with key "PostInstallationWizard_UpdaterSettingsTitle".
        /// </summary>
        public static string GetString_PostInstallationWizard_UpdaterSettingsTitle( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "PostInstallationWizard_UpdaterSettingsTitle" );
        }

        /// <summary>
        /// First of the Report accessors, all of which pass keys beginning "Report_"; this one
        /// reads "Report_Antivirus".
        /// </summary>
        public static string GetString_Report_Antivirus( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_Antivirus" );
        }

        /// <summary>
        /// Key "Report_AntivirusReportTemplateDefaultName"; it pairs by name with
        /// GenericReportTemplateDefaultName further down.
        /// </summary>
        public static string GetString_Report_AntivirusReportTemplateDefaultName( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_AntivirusReportTemplateDefaultName" );
        }

        /// <summary>
        /// Passes "Report_CreateReport"; no report is created here, only text is fetched.
        /// </summary>
        public static string GetString_Report_CreateReport( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_CreateReport" );
        }

        /// <summary>
        /// Reads the short key "Report_Delete"; it is separate from DeleteConfiguration and
        /// DeletingReports.
        /// </summary>
        public static string GetString_Report_Delete( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_Delete" );
        }

        /// <summary>
        /// Key "Report_DeleteConfiguration"; a null provider throws ArgumentNullException before
        /// the lookup.
        /// </summary>
        public static string GetString_Report_DeleteConfiguration( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_DeleteConfiguration" );
        }

        /// <summary>
        /// Looks up "Report_DeletingReports" and casts the result to string.
        /// </summary>
        public static string GetString_Report_DeletingReports( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_DeletingReports" );
        }

        /// <summary>
        /// Passes "Report_Detailed"; it is distinct from the DetailLevel and ListHeaderDetailLevel
        /// keys.
        /// </summary>
        public static string GetString_Report_Detailed( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_Detailed" );
        }

        /// <summary>
        /// Reads "Report_DetailLevel" with the same guard-then-cast shape.
        /// </summary>
        public static string GetString_Report_DetailLevel( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_DetailLevel" );
        }

        /// <summary>
        /// Key "Report_For"; the method does no joining, so any text that follows it is added by
        /// the caller.
        /// </summary>
        public static string GetString_Report_For( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_For" );
        }

        /// <summary>
        /// Looks up "Report_Generate"; compare GenerateReport and GeneratedReports below, which are
        /// three separate keys.
        /// </summary>
        public static string GetString_Report_Generate( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_Generate" );
        }

        /// <summary>
        /// Passes "Report_GeneratedReports"; a non-string value under that key makes the cast
        /// throw.
        /// </summary>
        public static string GetString_Report_GeneratedReports( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_GeneratedReports" );
        }

        /// <summary>
        /// Reads "Report_GenerateReport"; it is called only when the caller chooses and generates
        /// nothing itself.
        /// </summary>
        public static string GetString_Report_GenerateReport( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_GenerateReport" );
        }

        /// <summary>
        /// Key "Report_GenericReportTemplateDefaultName"; the value comes back exactly as the
        /// provider returns it.
        /// </summary>
        public static string GetString_Report_GenericReportTemplateDefaultName( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_GenericReportTemplateDefaultName" );
        }

        /// <summary>
        /// First of the Report_Header accessors (Enabled, Name, Result, Type); this one passes
        /// "Report_HeaderEnabled".
        /// </summary>
        public static string GetString_Report_HeaderEnabled( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_HeaderEnabled" );
        }

        /// <summary>
        /// Reads "Report_HeaderName"; it is separate from ListHeaderName and Report_Name, each with
        /// its own key.
        /// </summary>
        public static string GetString_Report_HeaderName( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_HeaderName" );
        }

        /// <summary>
        /// Key "Report_HeaderResult"; a null provider is rejected before the lookup.
        /// </summary>
        public static string GetString_Report_HeaderResult( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_HeaderResult" );
        }

        /// <summary>
        /// Looks up "Report_HeaderType"; compare ListHeaderType, which reads a different key.
        /// </summary>
        public static string GetString_Report_HeaderType( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_HeaderType" );
        }

        /// <summary>
        /// First of the period accessors (LastDay, LastMonth, LastWeek, LastYear); this one reads
        /// "Report_LastDay" and computes no dates.
        /// </summary>
        public static string GetString_Report_LastDay( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_LastDay" );
        }

        /// <summary>
        /// Passes "Report_LastMonth"; only the text is returned and no date range is built.
        /// </summary>
        public static string GetString_Report_LastMonth( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_LastMonth" );
        }

        /// <summary>
        /// Key "Report_LastWeek" with the same guard and cast.
        /// </summary>
        public static string GetString_Report_LastWeek( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_LastWeek" );
        }

        /// <summary>
        /// Reads "Report_LastYear"; a null result from the provider is returned as null.
        /// </summary>
        public static string GetString_Report_LastYear( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_LastYear" );
        }

        /// <summary>
        /// First of the Report_ListHeader accessors (Date, DetailLevel, Name, Period, Time, Type);
        /// this one passes "Report_ListHeaderDate".
        /// </summary>
        public static string GetString_Report_ListHeaderDate( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_ListHeaderDate" );
        }

        /// <summary>
        /// Looks up "Report_ListHeaderDetailLevel", distinct from the plain DetailLevel key above.
        /// </summary>
        public static string GetString_Report_ListHeaderDetailLevel( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_ListHeaderDetailLevel" );
        }

        /// <summary>
        /// Key "Report_ListHeaderName"; the cast throws InvalidCastException for a non-string
        /// value.
        /// </summary>
        public static string GetString_Report_ListHeaderName( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_ListHeaderName" );
        }

        /// <summary>
        /// Passes "Report_ListHeaderPeriod"; no period value is read or formatted.
        /// </summary>
        public static string GetString_Report_ListHeaderPeriod( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_ListHeaderPeriod" );
        }

        /// <summary>
        /// Reads "Report_ListHeaderTime"; like ListHeaderDate, it returns only header text.
        /// </summary>
        public static string GetString_Report_ListHeaderTime( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_ListHeaderTime" );
        }

        /// <summary>
        /// Key "Report_ListHeaderType", the last ListHeader accessor.
        /// </summary>
        public static string GetString_Report_ListHeaderType( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            return (string)resourceProvider.GetResource( "Report_ListHeaderType" );
        }

        /// <summary>
        /// Last accessor in the class, passing "Report_Name"; a null provider throws
        /// ArgumentNullException before GetResource runs.
        /// </summary>
        public static string GetString_Report_Name( this IResourceProvider resourceProvider )
        {
            if ( resourceProvider == null )
            {
                throw new ArgumentNullException( "resourceProvider" );
            }

            // Returns the provider's object under "Report_Name" cast to string, so null stays null
            // and any other type throws InvalidCastException.
            return (string)resourceProvider.GetResource( "Report_Name" );
        }

    }
}
