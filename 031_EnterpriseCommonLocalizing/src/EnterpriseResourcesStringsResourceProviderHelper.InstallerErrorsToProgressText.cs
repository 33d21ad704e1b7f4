/*
 * Exposes fixed string resources as extension methods on IResourceProvider, one method per
 * resource key: numbered installer errors, a few validation and security messages, files-in-use
 * dialog text and progress-step text. Every method takes the same two steps. It rejects a null
 * provider with ArgumentNullException, then calls GetResource with a literal key and casts the
 * returned object to string. No state is kept between calls, so each call asks the provider again
 * and the methods can be called in any order.
 */
namespace Enterprise.Common.Localizing
{
    using System;

    public static partial class EnterpriseResourcesStringsResourceProviderHelper
    {
        /// <summary>
        /// Returns the value stored under Installer_Error1803, the first of the numbered error keys
        /// here. Each accessor in the class is named GetString_ plus its exact key, so the key can
        /// be read off the method name and the other way round.
        /// </summary>
        public static string GetString_Installer_Error1803(this IResourceProvider resourceProvider)
        {
            // Because the method is an extension, provider.GetString_Installer_Error1803() still
            // runs when provider is null. This guard reports that as ArgumentNullException naming
            // resourceProvider, instead of letting the GetResource call fail with
            // NullReferenceException.
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The cast is a reference conversion. A null from GetResource comes back as null,
            // while a value of any type other than string throws InvalidCastException here, before
            // the caller sees it.
            return (string)resourceProvider.GetResource("Installer_Error1803");
        }

        public static string GetString_Installer_Error1804(this IResourceProvider resourceProvider)
        {
            // The parameter name is passed as a literal, not through nameof. Renaming the
            // parameter would leave the exception reporting a name the method no longer has.
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Nothing is cached, so each call goes back to GetResource. A provider that answers by
            // the current culture can return different text for Installer_Error1804 on two calls
            // in a row.
            return (string)resourceProvider.GetResource("Installer_Error1804");
        }

        public static string GetString_Installer_Error1805(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The value is returned as the provider stores it, with no trimming, no formatting and
            // no fallback text when it is null. Callers that display it must handle null
            // themselves.
            return (string)resourceProvider.GetResource("Installer_Error1805");
        }

        public static string GetString_Installer_Error1806(this IResourceProvider resourceProvider)
        {
            // The check comes first so that a null provider fails before any lookup starts.
            // Swapping the two lines would turn the ArgumentNullException into a
            // NullReferenceException.
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // A misspelt key still compiles, since the key is only a string. The mistake would
            // show up at run time as whatever the provider returns for an unknown key, so this
            // literal must match the resource entry character for character.
            return (string)resourceProvider.GetResource("Installer_Error1806");
        }

        public static string GetString_Installer_Error1807(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Installer_Error1807 is the last of the 18xx keys. The next member reads
            // Installer_Error19, not Installer_Error1901, because of how the keys are ordered.
            return (string)resourceProvider.GetResource("Installer_Error1807");
        }

        /// <summary>
        /// Members are ordered by key compared as text, not by number. Installer_Error19 is a
        /// prefix of Installer_Error1901, so it sorts after Installer_Error1807 and before
        /// Installer_Error1901, whereas by number 19 would come before 1803.
        /// </summary>
        public static string GetString_Installer_Error19(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The two-digit key is a separate entry, not a shorthand for the 19xx range. A caller
            // that wants one of the four-digit messages must use that accessor instead.
            return (string)resourceProvider.GetResource("Installer_Error19");
        }

        /// <summary>
        /// Installer_Error1901 opens the run of 19xx keys, which goes up in steps of one to
        /// Installer_Error1938 with one accessor per number.
        /// </summary>
        public static string GetString_Installer_Error1901(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Like the other accessors, this makes exactly one GetResource call and one cast. It
            // holds no fields, so concurrent calls share nothing but the provider itself.
            return (string)resourceProvider.GetResource("Installer_Error1901");
        }

        public static string GetString_Installer_Error1902(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The string literal is the only thing that sets this method apart from its
            // neighbours. When a method is copied to add a new key, both the method name and this
            // literal must change, or two methods will return the same text.
            return (string)resourceProvider.GetResource("Installer_Error1902");
        }

        public static string GetString_Installer_Error1903(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Returns null without complaint if the provider hands back null for
            // Installer_Error1903. The cast rejects only a value that is neither null nor a
            // string.
            return (string)resourceProvider.GetResource("Installer_Error1903");
        }

        public static string GetString_Installer_Error1904(this IResourceProvider resourceProvider)
        {
            // The provider is used only for the null test and the single lookup; it is not stored
            // or checked further, so any non-null IResourceProvider implementation is accepted.
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1904");
        }

        public static string GetString_Installer_Error1905(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The lookup uses exactly this text. Whether it ignores case or falls back to another
            // culture is decided by the provider's GetResource, not here.
            return (string)resourceProvider.GetResource("Installer_Error1905");
        }

        public static string GetString_Installer_Error1906(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // If the entry for Installer_Error1906 holds something other than a string, such as a
            // byte array, the cast throws InvalidCastException, because a string accessor cannot
            // return that value.
            return (string)resourceProvider.GetResource("Installer_Error1906");
        }

        public static string GetString_Installer_Error1907(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The raw message text is returned with no error number or prefix added. A caller that
            // wants the number shown must add it itself.
            return (string)resourceProvider.GetResource("Installer_Error1907");
        }

        public static string GetString_Installer_Error1908(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1908");
        }

        public static string GetString_Installer_Error1909(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Calling this twice performs two lookups. A caller that needs the text in a loop can
            // keep the returned string, since strings cannot be changed and can be reused freely.
            return (string)resourceProvider.GetResource("Installer_Error1909");
        }

        public static string GetString_Installer_Error1910(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Installer_Error1910 and Installer_Error1901 differ only in the order of their last
            // two digits. Both are read independently, so swapping the digits in the literal would
            // return the wrong message with no error.
            return (string)resourceProvider.GetResource("Installer_Error1910");
        }

        public static string GetString_Installer_Error1911(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1911");
        }

        public static string GetString_Installer_Error1912(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1912");
        }

        public static string GetString_Installer_Error1913(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1913");
        }

        public static string GetString_Installer_Error1914(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The text returned is whatever the provider holds for Installer_Error1914 at the
            // moment of the call. Later changes to the resources reach the caller only on its next
            // call.
            return (string)resourceProvider.GetResource("Installer_Error1914");
        }

        public static string GetString_Installer_Error1915(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1915");
        }

        public static string GetString_Installer_Error1916(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1916");
        }

        public static string GetString_Installer_Error1917(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1917");
        }

        public static string GetString_Installer_Error1918(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // As in every method here, an exception thrown inside GetResource is not caught and
            // reaches the caller unchanged.
            return (string)resourceProvider.GetResource("Installer_Error1918");
        }

        public static string GetString_Installer_Error1919(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1919");
        }

        public static string GetString_Installer_Error1920(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1920");
        }

        public static string GetString_Installer_Error1921(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1921");
        }

        public static string GetString_Installer_Error1922(this IResourceProvider resourceProvider)
        {
            // A static call such as
            // EnterpriseResourcesStringsResourceProviderHelper.GetString_Installer_Error1922(provider)
            // behaves the same as the extension call. Both go through the same null check and
            // lookup.
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1922");
        }

        public static string GetString_Installer_Error1923(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1923");
        }

        public static string GetString_Installer_Error1924(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1924");
        }

        public static string GetString_Installer_Error1925(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1925");
        }

        public static string GetString_Installer_Error1926(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The cast happens in the same expression as the lookup, so no unconverted object
            // escapes the method. The only ways out are a string, null or an exception.
            return (string)resourceProvider.GetResource("Installer_Error1926");
        }

        public static string GetString_Installer_Error1927(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1927");
        }

        public static string GetString_Installer_Error1928(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1928");
        }

        public static string GetString_Installer_Error1929(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1929");
        }

        public static string GetString_Installer_Error1930(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1930");
        }

        public static string GetString_Installer_Error1931(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1931");
        }

        public static string GetString_Installer_Error1932(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1932");
        }

        public static string GetString_Installer_Error1933(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1933");
        }

        public static string GetString_Installer_Error1934(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1934");
        }

        public static string GetString_Installer_Error1935(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1935");
        }

        public static string GetString_Installer_Error1936(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1936");
        }

        public static string GetString_Installer_Error1937(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error1937");
        }

        public static string GetString_Installer_Error1938(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Installer_Error1938 ends the 19xx run. The key after it is Installer_Error2, not
            // Installer_Error1939 or Installer_Error20.
            return (string)resourceProvider.GetResource("Installer_Error1938");
        }

        /// <summary>
        /// Installer_Error2 comes after Installer_Error1938 in text order. Both start with
        /// Installer_Error, and at the next character '2' is greater than '1', so the shorter
        /// number still sorts later.
        /// </summary>
        public static string GetString_Installer_Error2(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error2");
        }

        /// <summary>
        /// Installer_Error20 follows Installer_Error2 because a key that is a prefix of another
        /// sorts first. The run then continues 21, 22, 23.
        /// </summary>
        public static string GetString_Installer_Error20(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error20");
        }

        public static string GetString_Installer_Error21(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error21");
        }

        public static string GetString_Installer_Error22(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error22");
        }

        public static string GetString_Installer_Error23(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error23");
        }

        /// <summary>
        /// Installer_Error32 follows Installer_Error23 because the first digits already differ, '2'
        /// against '3', so the second digits never decide the order.
        /// </summary>
        public static string GetString_Installer_Error32(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error32");
        }

        public static string GetString_Installer_Error33(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error33");
        }

        /// <summary>
        /// Installer_Error4 comes after Installer_Error33 because '3' sorts before '4'. The
        /// single-digit keys 5, 7, 8 and 9 then follow in that order.
        /// </summary>
        public static string GetString_Installer_Error4(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error4");
        }

        public static string GetString_Installer_Error5(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error5");
        }

        public static string GetString_Installer_Error7(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error7");
        }

        public static string GetString_Installer_Error8(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_Error8");
        }

        public static string GetString_Installer_Error9(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Installer_Error9 is the last numbered key. Installer_InvalidCredentials comes next
            // because the 'E' of Error sorts before the 'I' of Invalid.
            return (string)resourceProvider.GetResource("Installer_Error9");
        }

        /// <summary>
        /// Only supplies message text. No credentials are examined here, and the caller decides
        /// when the message applies.
        /// </summary>
        public static string GetString_Installer_InvalidCredentials(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_InvalidCredentials");
        }

        public static string GetString_Installer_InvalidDomainName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_InvalidDomainName");
        }

        /// <summary>
        /// No version is read or compared in this method; it returns the message text alone, like
        /// the domain-name accessor above it.
        /// </summary>
        public static string GetString_Installer_InvalidSqlServerVersion(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_InvalidSqlServerVersion");
        }

        /// <summary>
        /// The msierr keys start with a lowercase letter yet come before the MsiRM keys, so the
        /// order ignores case. Comparing msie with MsiR with case set aside, e sorts before r.
        /// </summary>
        public static string GetString_Installer_msierrSecureObjectsFailedCreateSD(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The literal keeps the lowercase msierr prefix exactly. Whether a key spelt in
            // different case would still match is up to the provider's GetResource.
            return (string)resourceProvider.GetResource("Installer_msierrSecureObjectsFailedCreateSD");
        }

        public static string GetString_Installer_msierrSecureObjectsFailedSet(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_msierrSecureObjectsFailedSet");
        }

        public static string GetString_Installer_msierrSecureObjectsUnknownType(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Returns the stored text and nothing more. Any detail about the object involved must
            // be added by the caller.
            return (string)resourceProvider.GetResource("Installer_msierrSecureObjectsUnknownType");
        }

        /// <summary>
        /// Installer_MsiRMFilesInUse_Title, with an underscore before Title, and
        /// Installer_MsiRMFilesInUseTitle further down are two separate keys read by two separate
        /// methods. Each returns only its own entry.
        /// </summary>
        public static string GetString_Installer_MsiRMFilesInUse_Title(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_MsiRMFilesInUse_Title");
        }

        /// <summary>
        /// Description sorts after _Title here, which matches a comparison in lower case, where '_'
        /// comes before 'd'.
        /// </summary>
        public static string GetString_Installer_MsiRMFilesInUseDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_MsiRMFilesInUseDescription");
        }

        /// <summary>
        /// DontUseRM and UseRM are two distinct keys, one text for each choice. The helper returns
        /// the text only and plays no part in choosing between them.
        /// </summary>
        public static string GetString_Installer_MsiRMFilesInUseDontUseRM(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_MsiRMFilesInUseDontUseRM");
        }

        public static string GetString_Installer_MsiRMFilesInUseText(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The stored text is returned as is. If it contains placeholders, filling them in is
            // left to the caller.
            return (string)resourceProvider.GetResource("Installer_MsiRMFilesInUseText");
        }

        /// <summary>
        /// This key has no underscore before Title, so it is a different key from the _Title
        /// accessor above. Callers must pick the key whose text they want, because the helper
        /// neither merges the two nor falls back from one to the other.
        /// </summary>
        public static string GetString_Installer_MsiRMFilesInUseTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_MsiRMFilesInUseTitle");
        }

        /// <summary>
        /// Pairs with the DontUseRM accessor above. Each reads its own key, so changing one entry
        /// does not affect the other.
        /// </summary>
        public static string GetString_Installer_MsiRMFilesInUseUseRM(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_MsiRMFilesInUseUseRM");
        }

        /// <summary>
        /// Begins the progress-text keys. Many of them come in pairs, a plain key and a key ending
        /// in Template, each read by its own method.
        /// </summary>
        public static string GetString_Installer_ProgressTextAdvertise(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextAdvertise");
        }

        public static string GetString_Installer_ProgressTextAllocateRegistrySpace(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextAllocateRegistrySpace");
        }

        /// <summary>
        /// Returns the template text exactly as stored. No substitution happens here, so if the
        /// text carries placeholders the caller fills them, for example with string.Format and the
        /// values for the current step.
        /// </summary>
        public static string GetString_Installer_ProgressTextAllocateRegistrySpaceTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The Template key is looked up separately from
            // Installer_ProgressTextAllocateRegistrySpace, and the two calls share nothing. A
            // caller that needs both texts makes two lookups.
            return (string)resourceProvider.GetResource("Installer_ProgressTextAllocateRegistrySpaceTemplate");
        }

        public static string GetString_Installer_ProgressTextAppSearch(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextAppSearch");
        }

        public static string GetString_Installer_ProgressTextAppSearchTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // A null from the provider comes back as null. Passing that to string.Format as the
            // format string throws ArgumentNullException, so callers that format the result should
            // check it first.
            return (string)resourceProvider.GetResource("Installer_ProgressTextAppSearchTemplate");
        }

        public static string GetString_Installer_ProgressTextBindImage(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextBindImage");
        }

        public static string GetString_Installer_ProgressTextBindImageTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextBindImageTemplate");
        }

        /// <summary>
        /// Installer_ProgressTextCCPSearch has no Template partner among these accessors, and
        /// neither do CostFinalize and CostInitialize, which follow it.
        /// </summary>
        public static string GetString_Installer_ProgressTextCCPSearch(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextCCPSearch");
        }

        /// <summary>
        /// CostFinalize comes before CostInitialize because the keys are ordered by text, and 'F'
        /// sorts before 'I'.
        /// </summary>
        public static string GetString_Installer_ProgressTextCostFinalize(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextCostFinalize");
        }

        public static string GetString_Installer_ProgressTextCostInitialize(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextCostInitialize");
        }

        public static string GetString_Installer_ProgressTextCreateFolders(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The plain and Template keys for CreateFolders are kept next to each other because
            // the Template key only adds a suffix to the plain one, so it sorts right after it.
            return (string)resourceProvider.GetResource("Installer_ProgressTextCreateFolders");
        }

        public static string GetString_Installer_ProgressTextCreateFoldersTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextCreateFoldersTemplate");
        }

        public static string GetString_Installer_ProgressTextCreateShortcuts(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextCreateShortcuts");
        }

        public static string GetString_Installer_ProgressTextCreateShortcutsTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextCreateShortcutsTemplate");
        }

        /// <summary>
        /// DeleteServices comes before DuplicateFiles because 'e' sorts before 'u' at the second
        /// letter, even though both begin with D.
        /// </summary>
        public static string GetString_Installer_ProgressTextDeleteServices(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextDeleteServices");
        }

        public static string GetString_Installer_ProgressTextDeleteServicesTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextDeleteServicesTemplate");
        }

        public static string GetString_Installer_ProgressTextDuplicateFiles(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Like every accessor, this performs a fresh lookup. Progress text requested many
            // times during a long operation costs one GetResource call each time unless the caller
            // keeps the result.
            return (string)resourceProvider.GetResource("Installer_ProgressTextDuplicateFiles");
        }

        public static string GetString_Installer_ProgressTextDuplicateFilesTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextDuplicateFilesTemplate");
        }

        /// <summary>
        /// Installer_ProgressTextFileCost is a plain key with no Template form here. The method
        /// returns its text unchanged.
        /// </summary>
        public static string GetString_Installer_ProgressTextFileCost(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextFileCost");
        }

        public static string GetString_Installer_ProgressTextFindRelatedProducts(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextFindRelatedProducts");
        }

        public static string GetString_Installer_ProgressTextFindRelatedProductsTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextFindRelatedProductsTemplate");
        }

        public static string GetString_Installer_ProgressTextGenerateScript(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The returned text is not localised further by this method. Culture handling, if any,
            // happens inside the provider before the value reaches the cast.
            return (string)resourceProvider.GetResource("Installer_ProgressTextGenerateScript");
        }

        public static string GetString_Installer_ProgressTextGenerateScriptTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Template text for GenerateScript is read from its own key. If the entry is missing
            // or not a string, what reaches the caller depends on GetResource, or the cast throws.
            return (string)resourceProvider.GetResource("Installer_ProgressTextGenerateScriptTemplate");
        }

        public static string GetString_Installer_ProgressTextInstallAdminPackage(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallAdminPackage");
        }

        public static string GetString_Installer_ProgressTextInstallAdminPackageTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallAdminPackageTemplate");
        }

        public static string GetString_Installer_ProgressTextInstallFiles(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The InstallFiles plain key and its Template key are independent entries, so the
            // provider can hold one without the other. The missing one then yields whatever
            // GetResource returns for an unknown key.
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallFiles");
        }

        public static string GetString_Installer_ProgressTextInstallFilesTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallFilesTemplate");
        }

        public static string GetString_Installer_ProgressTextInstallODBC(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Installer_ProgressTextInstallODBC has no Template partner. Its text is returned
            // exactly as the provider holds it.
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallODBC");
        }

        public static string GetString_Installer_ProgressTextInstallServices(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallServices");
        }

        public static string GetString_Installer_ProgressTextInstallServicesTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallServicesTemplate");
        }

        /// <summary>
        /// InstallServices comes before InstallSFPCatalogFile. After the shared S, the letters e
        /// and F compare as e and f when case is ignored, and e sorts first.
        /// </summary>
        public static string GetString_Installer_ProgressTextInstallSFPCatalogFile(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallSFPCatalogFile");
        }

        public static string GetString_Installer_ProgressTextInstallSFPCatalogFileTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallSFPCatalogFileTemplate");
        }

        public static string GetString_Installer_ProgressTextInstallValidate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Installer_ProgressTextInstallValidate, like LaunchConditions below it, is read as a
            // single plain key with no Template companion.
            return (string)resourceProvider.GetResource("Installer_ProgressTextInstallValidate");
        }

        public static string GetString_Installer_ProgressTextLaunchConditions(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextLaunchConditions");
        }

        public static string GetString_Installer_ProgressTextMigrateFeatureStates(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextMigrateFeatureStates");
        }

        /// <summary>
        /// The Template variant returns unformatted text. Substituting any per-item values is the
        /// caller's job, as with the other Template accessors.
        /// </summary>
        public static string GetString_Installer_ProgressTextMigrateFeatureStatesTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextMigrateFeatureStatesTemplate");
        }

        public static string GetString_Installer_ProgressTextMoveFiles(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextMoveFiles");
        }

        public static string GetString_Installer_ProgressTextMoveFilesTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // MoveFiles and its Template key come before the MsiPublishAssemblies pair because 'o'
            // sorts before 's' at the second letter.
            return (string)resourceProvider.GetResource("Installer_ProgressTextMoveFilesTemplate");
        }

        public static string GetString_Installer_ProgressTextMsiPublishAssemblies(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            return (string)resourceProvider.GetResource("Installer_ProgressTextMsiPublishAssemblies");
        }

        public static string GetString_Installer_ProgressTextMsiPublishAssembliesTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // Installer_ProgressTextMsiPublishAssembliesTemplate is read on its own. No check
            // links it to the plain MsiPublishAssemblies entry above.
            return (string)resourceProvider.GetResource("Installer_ProgressTextMsiPublishAssembliesTemplate");
        }

        /// <summary>
        /// The last accessor in the list. A new key added after it keeps the text order only if
        /// that key sorts after Installer_ProgressTextMsiUnpublishAssemblies.
        /// </summary>
        public static string GetString_Installer_ProgressTextMsiUnpublishAssemblies(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) throw new ArgumentNullException("resourceProvider");
            // The cast and the null guard work as in every other accessor. A non-string entry
            // throws InvalidCastException, and a null provider has already been rejected.
            return (string)resourceProvider.GetResource("Installer_ProgressTextMsiUnpublishAssemblies");
        }
    }
}
