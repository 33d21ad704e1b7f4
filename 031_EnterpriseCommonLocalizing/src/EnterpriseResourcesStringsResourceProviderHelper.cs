/*
 * Turns each installer message key into a named extension method on IResourceProvider, so calling
 * code writes provider.GetString_Installer_EmptyUserName() instead of passing the key text itself.
 * Each method takes the same two steps: it rejects a null provider with ArgumentNullException,
 * then asks the provider's GetResource for the key that equals the method name minus its
 * GetString_ prefix, and casts the result to string. The class has no fields and caches nothing,
 * so each call goes straight to the provider and returns whatever it holds at that moment. The
 * methods are independent and can be called in any order.
 */
namespace Enterprise.Common.Localizing
{
    using System;
    
    public static partial class EnterpriseResourcesStringsResourceProviderHelper
    {
        /// <summary>
        /// Callers use it as
        /// provider.GetString_Installer_AccountShouldHaveCreateDatabasePermission(). Because this
        /// is an extension method, a null provider variable still reaches this body instead of
        /// failing at the call site, which is why the guard below exists.
        /// </summary>
        public static string GetString_Installer_AccountShouldHaveCreateDatabasePermission(this IResourceProvider resourceProvider)
        {
            // The guard runs before any lookup, so a null provider surfaces as
            // ArgumentNullException naming resourceProvider rather than as a
            // NullReferenceException from GetResource.
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            // The explicit cast lets a null result through as null and throws InvalidCastException
            // if the provider hands back a non-string object. No culture is passed, so choosing
            // the language is left entirely to the provider.
            return (string)resourceProvider.GetResource("Installer_AccountShouldHaveCreateDatabasePermission");
        }

        /// <summary>
        /// Only the literal key links this method to its text, so that string must equal the stored
        /// resource name exactly.
        /// </summary>
        public static string GetString_Installer_AccountShouldHaveCreateTablePermission(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            // Each call performs a new lookup. If the provider's text changes between calls, the
            // next call returns the new value, because nothing is held here.
            return (string)resourceProvider.GetResource("Installer_AccountShouldHaveCreateTablePermission");
        }

        /// <summary>
        /// Renaming this method does not rename the key. The literal passed to GetResource is what
        /// the provider searches for, so the method name and the key must be edited together to
        /// keep the naming pattern.
        /// </summary>
        public static string GetString_Installer_AccountShouldHaveCreateXmlSchemaCollectionPermission(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            // If GetResource returns anything other than a string for this key, the cast fails
            // with InvalidCastException instead of converting the value.
            return (string)resourceProvider.GetResource("Installer_AccountShouldHaveCreateXmlSchemaCollectionPermission");
        }

        /// <summary>
        /// The text comes back exactly as the provider holds it. This method inserts no values and
        /// applies no formatting, so any placeholder substitution is the caller's job.
        /// </summary>
        public static string GetString_Installer_BackupDatabaseNameLabel(this IResourceProvider resourceProvider)
        {
            // The parameter name is given as a string literal, not with nameof, so renaming the
            // parameter leaves the exception reporting the old name unless this literal is edited
            // too.
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_BackupDatabaseNameLabel");
        }

        /// <summary>
        /// A null from the provider stays null after the cast, so callers that display this text
        /// may need their own fallback.
        /// </summary>
        public static string GetString_Installer_BadResultFromSelectSystemUser(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_BadResultFromSelectSystemUser");
        }

        /// <summary>
        /// Like every method here, it takes no argument besides the provider, so the result depends
        /// only on what the provider holds under Installer_CannotUseSystemDatabase.
        /// </summary>
        public static string GetString_Installer_CannotUseSystemDatabase(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_CannotUseSystemDatabase");
        }

        /// <summary>
        /// Nothing in this method depends on where the text is shown; it is fetched exactly like
        /// the error keys.
        /// </summary>
        public static string GetString_Installer_CheckSqlConnectionErrorDlgIconTooltip(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_CheckSqlConnectionErrorDlgIconTooltip");
        }

        /// <summary>
        /// This is a separate lookup from the method above even though the keys share a prefix; the
        /// two calls share no state.
        /// </summary>
        public static string GetString_Installer_CheckSqlConnectionErrorDlgText(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_CheckSqlConnectionErrorDlgText");
        }

        /// <summary>
        /// The null check and the lookup are written inline in every method instead of being
        /// shared, so a change to the pattern, such as the exception type, has to be repeated in
        /// each method of this file.
        /// </summary>
        public static string GetString_Installer_CheckSqlPermissionErrorMessage(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_CheckSqlPermissionErrorMessage");
        }

        /// <summary>
        /// The key is used exactly as spelled here, Installer_DatabaseNameCannotBeEmpry. A resource
        /// stored under any other spelling would not be reached through this method.
        /// </summary>
        public static string GetString_Installer_DatabaseNameCannotBeEmpry(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_DatabaseNameCannotBeEmpry");
        }

        /// <summary>
        /// As an extension method, this needs the Enterprise.Common.Localizing namespace in scope
        /// at the call site for provider.GetString_Installer_EmptyDomainName() to compile.
        /// </summary>
        public static string GetString_Installer_EmptyDomainName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_EmptyDomainName");
        }

        /// <summary>
        /// This method only returns the stored text; it never inspects or checks any connection
        /// string itself.
        /// </summary>
        public static string GetString_Installer_EmptySqlConnectionString(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_EmptySqlConnectionString");
        }

        /// <summary>
        /// Nothing is cached, so repeated calls in a loop each go to the provider. Keep the
        /// returned string in a local if it is needed many times.
        /// </summary>
        public static string GetString_Installer_EmptyUserName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_EmptyUserName");
        }

        /// <summary>
        /// Error0 sorts first among the numbered keys because the methods are ordered by comparing
        /// key text character by character, not by numeric value.
        /// </summary>
        public static string GetString_Installer_Error0(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error0");
        }

        /// <summary>
        /// Error1 is followed by Error10, not Error2, because Error1 is a prefix of Error10 and a
        /// prefix sorts before any longer key it starts.
        /// </summary>
        public static string GetString_Installer_Error1(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1");
        }

        /// <summary>
        /// Error10 precedes Error11 because the character after Error1 is '0' in one and '1' in the
        /// other.
        /// </summary>
        public static string GetString_Installer_Error10(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error10");
        }

        /// <summary>
        /// Error11 is a prefix of Error1101, so under the text order it sorts directly before it.
        /// </summary>
        public static string GetString_Installer_Error11(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error11");
        }

        /// <summary>
        /// Error1101 comes before Error12 because the character after Error1 is '1' against '2'.
        /// Under text comparison, length matters only when one key is a prefix of the other.
        /// </summary>
        public static string GetString_Installer_Error1101(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1101");
        }

        /// <summary>
        /// This is the static-method form's entry point too:
        /// EnterpriseResourcesStringsResourceProviderHelper.GetString_Installer_Error12(provider)
        /// is the same call as provider.GetString_Installer_Error12().
        /// </summary>
        public static string GetString_Installer_Error12(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error12");
        }

        /// <summary>
        /// Error13 heads the run from Error1301 to Error1336 because it is the prefix they all
        /// share.
        /// </summary>
        public static string GetString_Installer_Error13(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error13");
        }

        /// <summary>
        /// This is the first of the four-digit keys under Error13; these methods differ only in the
        /// digits of their names and keys.
        /// </summary>
        public static string GetString_Installer_Error1301(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1301");
        }

        /// <summary>
        /// The digits in the method name and in the key must stay identical. A mismatch would make
        /// this method return another entry's text without raising any error, provided that key
        /// exists.
        /// </summary>
        public static string GetString_Installer_Error1302(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1302");
        }

        /// <summary>
        /// The provider is asked for the whole string Installer_Error1303; the number is only part
        /// of the key text and is never parsed.
        /// </summary>
        public static string GetString_Installer_Error1303(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1303");
        }

        /// <summary>
        /// Any exception thrown inside GetResource passes through unchanged, since there is no try
        /// or catch here.
        /// </summary>
        public static string GetString_Installer_Error1304(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1304");
        }

        /// <summary>
        /// Any IResourceProvider implementation gets this method, because the extension targets the
        /// interface rather than a concrete class.
        /// </summary>
        public static string GetString_Installer_Error1305(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1305");
        }

        /// <summary>
        /// An empty stored text comes back as an empty string; this method neither trims the result
        /// nor checks it for emptiness.
        /// </summary>
        public static string GetString_Installer_Error1306(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1306");
        }

        /// <summary>
        /// The explicit cast is stricter than an as-conversion: a non-string value throws here
        /// instead of quietly becoming null.
        /// </summary>
        public static string GetString_Installer_Error1307(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1307");
        }

        /// <summary>
        /// The class has no fields, so concurrent calls share nothing here; any concurrency
        /// behaviour comes from the provider's GetResource.
        /// </summary>
        public static string GetString_Installer_Error1308(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1308");
        }

        /// <summary>
        /// The guard applies even though the method body is one lookup, so a null provider never
        /// reaches GetResource.
        /// </summary>
        public static string GetString_Installer_Error1309(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1309");
        }

        /// <summary>
        /// Error1310 follows Error1309 because '1' sorts after '0' in the character after Error13.
        /// </summary>
        public static string GetString_Installer_Error1310(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1310");
        }

        /// <summary>
        /// This uses the same lookup and cast as its neighbours; only the key literal
        /// Installer_Error1311 distinguishes it.
        /// </summary>
        public static string GetString_Installer_Error1311(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1311");
        }

        /// <summary>
        /// Editing the key here changes which stored text the callers of
        /// GetString_Installer_Error1312 receive, with no compile-time check that the new key
        /// exists.
        /// </summary>
        public static string GetString_Installer_Error1312(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1312");
        }

        /// <summary>
        /// No culture or format provider flows through this method, so the same call can yield
        /// different text only if the provider itself changes language.
        /// </summary>
        public static string GetString_Installer_Error1313(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1313");
        }

        /// <summary>
        /// The returned reference is whatever the provider's object cast to string is; no new
        /// string is built here.
        /// </summary>
        public static string GetString_Installer_Error1314(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1314");
        }

        /// <summary>
        /// Error1315 sits mid-run; inserting a method for another Error13 key keeps the list
        /// searchable if it goes where that key sorts as text.
        /// </summary>
        public static string GetString_Installer_Error1315(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1315");
        }

        /// <summary>
        /// A failure to find the key is reported however GetResource reports it; this method adds
        /// no handling of its own.
        /// </summary>
        public static string GetString_Installer_Error1316(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1316");
        }

        /// <summary>
        /// The receiver parameter is marked with this, which is what lets callers invoke it with
        /// dot syntax on a provider variable.
        /// </summary>
        public static string GetString_Installer_Error1317(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1317");
        }

        /// <summary>
        /// For Installer_Error1318, a null provider yields ArgumentNullException before any
        /// resource work starts.
        /// </summary>
        public static string GetString_Installer_Error1318(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1318");
        }

        /// <summary>
        /// Error1319 and Error1320 differ in two characters, yet their order still depends only on
        /// the first difference, '1' against '2'.
        /// </summary>
        public static string GetString_Installer_Error1319(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1319");
        }

        /// <summary>
        /// This method and its key follow the same naming rule as the others: drop GetString_ from
        /// the method name to get the key.
        /// </summary>
        public static string GetString_Installer_Error1320(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1320");
        }

        /// <summary>
        /// Each method here returns string, so callers never deal with the object type GetResource
        /// produces.
        /// </summary>
        public static string GetString_Installer_Error1321(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1321");
        }

        /// <summary>
        /// Cast failures and null results are the caller-visible outcomes besides the guard
        /// exception; there is no default text.
        /// </summary>
        public static string GetString_Installer_Error1322(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1322");
        }

        /// <summary>
        /// Installer_Error1323 is requested by its full name, including the Installer_ prefix that
        /// each key in this file carries.
        /// </summary>
        public static string GetString_Installer_Error1323(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1323");
        }

        /// <summary>
        /// There is no overload taking a culture or arguments, so a formatted message has to be
        /// built by the caller from the returned text.
        /// </summary>
        public static string GetString_Installer_Error1324(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1324");
        }

        /// <summary>
        /// The lookup has no side effects in this method; calling it only reads from the provider.
        /// </summary>
        public static string GetString_Installer_Error1325(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1325");
        }

        /// <summary>
        /// Reordering these methods has no effect on behaviour; the text order exists only to make
        /// entries easy to find.
        /// </summary>
        public static string GetString_Installer_Error1326(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1326");
        }

        /// <summary>
        /// Removing this method breaks any caller that uses GetString_Installer_Error1327, even if
        /// the resource itself stays in the store.
        /// </summary>
        public static string GetString_Installer_Error1327(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1327");
        }

        /// <summary>
        /// Adding a resource under a new key does not create a method here; access through this
        /// class needs a matching method added by hand.
        /// </summary>
        public static string GetString_Installer_Error1328(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1328");
        }

        /// <summary>
        /// Error1329 continues the text-ordered run that ends at Error1336.
        /// </summary>
        public static string GetString_Installer_Error1329(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1329");
        }

        /// <summary>
        /// The character after Error13 is now '3', so Error1330 through Error1336 sort after the
        /// Error132x keys.
        /// </summary>
        public static string GetString_Installer_Error1330(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1330");
        }

        /// <summary>
        /// Here, as elsewhere, the result is cast rather than converted, so a number stored under
        /// this key would throw, not turn into text.
        /// </summary>
        public static string GetString_Installer_Error1331(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1331");
        }

        /// <summary>
        /// Null checks cover only the provider; the key is a compile-time literal and can never be
        /// null.
        /// </summary>
        public static string GetString_Installer_Error1332(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1332");
        }

        /// <summary>
        /// The provider receives a new call for Installer_Error1333 every time; the result is not
        /// remembered between calls.
        /// </summary>
        public static string GetString_Installer_Error1333(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1333");
        }

        /// <summary>
        /// For this key, too, the guard and lookup order matters: swapping them would let a null
        /// provider fail inside the call with a less specific exception.
        /// </summary>
        public static string GetString_Installer_Error1334(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1334");
        }

        /// <summary>
        /// Installer_Error1335 is looked up as a plain string, with no prefix added at run time.
        /// </summary>
        public static string GetString_Installer_Error1335(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1335");
        }

        /// <summary>
        /// Error1336 is the last key of the Error13 group; Error14 follows because '4' sorts after
        /// '3' in the character after Error1.
        /// </summary>
        public static string GetString_Installer_Error1336(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1336");
        }

        /// <summary>
        /// Error14 sorts after Error1336 even though 14 is the smaller number, because the order is
        /// by text.
        /// </summary>
        public static string GetString_Installer_Error14(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error14");
        }

        /// <summary>
        /// This is the first of the Error14 four-digit keys, which run from Error1401 to Error1410.
        /// </summary>
        public static string GetString_Installer_Error1401(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1401");
        }

        /// <summary>
        /// The method mirrors its key one to one, Installer_Error1402, so a search for either name
        /// finds both.
        /// </summary>
        public static string GetString_Installer_Error1402(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1402");
        }

        /// <summary>
        /// The returned string can be shown directly; no escaping or encoding is applied here.
        /// </summary>
        public static string GetString_Installer_Error1403(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1403");
        }

        /// <summary>
        /// The guard protects only this call; it does not check whether the provider can actually
        /// supply the key.
        /// </summary>
        public static string GetString_Installer_Error1404(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1404");
        }

        /// <summary>
        /// This follows the same shape as the Error13 methods: guard, lookup by literal key, cast.
        /// </summary>
        public static string GetString_Installer_Error1405(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1405");
        }

        /// <summary>
        /// A provider that returns a boxed non-string value for Installer_Error1406 makes this
        /// method throw InvalidCastException.
        /// </summary>
        public static string GetString_Installer_Error1406(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1406");
        }

        /// <summary>
        /// Calls here are independent of calls for other keys; nothing is loaded in bulk or shared
        /// between them.
        /// </summary>
        public static string GetString_Installer_Error1407(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1407");
        }

        /// <summary>
        /// The literal Installer_Error1408 is the sole source of the key; no constant or table
        /// elsewhere in this file supplies it.
        /// </summary>
        public static string GetString_Installer_Error1408(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1408");
        }

        /// <summary>
        /// Error1409 sorts before Error1410 because '0' precedes '1' in the character after
        /// Error14.
        /// </summary>
        public static string GetString_Installer_Error1409(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1409");
        }

        /// <summary>
        /// Error1410 ends the Error14 group, and Error15 follows it in text order.
        /// </summary>
        public static string GetString_Installer_Error1410(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1410");
        }

        /// <summary>
        /// Error15 heads the keys that start with Error15, as a shared prefix always sorts first.
        /// </summary>
        public static string GetString_Installer_Error15(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error15");
        }

        /// <summary>
        /// Unlike the neighbouring groups, the keys after Error15 begin at 1500; the methods simply
        /// mirror whichever keys the text store defines.
        /// </summary>
        public static string GetString_Installer_Error1500(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1500");
        }

        /// <summary>
        /// The lookup asks only for Installer_Error1501, and the result is returned after the same
        /// explicit cast.
        /// </summary>
        public static string GetString_Installer_Error1501(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1501");
        }

        /// <summary>
        /// Null-provider handling here is the same early ArgumentNullException used throughout this
        /// file.
        /// </summary>
        public static string GetString_Installer_Error1502(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1502");
        }

        /// <summary>
        /// Error1503 ends the Error15 group; Error16 follows because '6' sorts after '5'.
        /// </summary>
        public static string GetString_Installer_Error1503(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1503");
        }

        /// <summary>
        /// Error16 precedes Error1601 because it is a prefix of that key.
        /// </summary>
        public static string GetString_Installer_Error16(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error16");
        }

        /// <summary>
        /// The Error16 four-digit keys run from Error1601 to Error1609 in text order.
        /// </summary>
        public static string GetString_Installer_Error1601(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1601");
        }

        /// <summary>
        /// If the provider returns null for Installer_Error1602, callers receive null rather than
        /// an exception.
        /// </summary>
        public static string GetString_Installer_Error1602(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1602");
        }

        /// <summary>
        /// This method adds nothing to the text, so log output or dialogs built from it show
        /// exactly the stored value.
        /// </summary>
        public static string GetString_Installer_Error1603(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1603");
        }

        /// <summary>
        /// Only the literal on the return line would need to change to point this method at a
        /// different resource.
        /// </summary>
        public static string GetString_Installer_Error1604(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1604");
        }

        /// <summary>
        /// The guard's parameter name, resourceProvider, matches the actual parameter, so the
        /// exception identifies the argument correctly.
        /// </summary>
        public static string GetString_Installer_Error1605(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1605");
        }

        /// <summary>
        /// A static class cannot be instantiated, so this method is reached only through the
        /// provider or the class name.
        /// </summary>
        public static string GetString_Installer_Error1606(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1606");
        }

        /// <summary>
        /// This is another plain lookup; the cast to string is the only conversion applied.
        /// </summary>
        public static string GetString_Installer_Error1607(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1607");
        }

        /// <summary>
        /// Error1608 sorts before Error1609 by its final character, the only position where they
        /// differ.
        /// </summary>
        public static string GetString_Installer_Error1608(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1608");
        }

        /// <summary>
        /// Error1609 closes the Error16 group, and Error17 begins the next prefix.
        /// </summary>
        public static string GetString_Installer_Error1609(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1609");
        }

        /// <summary>
        /// Error17 sorts before Error1701 because a prefix comes before any longer key it starts.
        /// </summary>
        public static string GetString_Installer_Error17(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error17");
        }

        /// <summary>
        /// The Error17 keys form the longest numbered run in this file, from Error1701 to
        /// Error1732.
        /// </summary>
        public static string GetString_Installer_Error1701(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1701");
        }

        /// <summary>
        /// A non-string value stored under Installer_Error1702 raises InvalidCastException at this
        /// cast rather than later in the caller.
        /// </summary>
        public static string GetString_Installer_Error1702(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1702");
        }

        /// <summary>
        /// Every call pays for a provider lookup; nothing in this method shortens that path.
        /// </summary>
        public static string GetString_Installer_Error1703(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1703");
        }

        /// <summary>
        /// Exceptions from the provider for Installer_Error1704 propagate to the caller unchanged.
        /// </summary>
        public static string GetString_Installer_Error1704(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1704");
        }

        /// <summary>
        /// This method's result depends only on the provider's state, not on any previous call made
        /// through this class.
        /// </summary>
        public static string GetString_Installer_Error1705(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1705");
        }

        /// <summary>
        /// Text order puts Error1706 between Error1705 and Error1707 by its final digit.
        /// </summary>
        public static string GetString_Installer_Error1706(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1706");
        }

        /// <summary>
        /// The key string is complete at compile time, so a mistyped key shows up only when the
        /// lookup runs.
        /// </summary>
        public static string GetString_Installer_Error1707(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1707");
        }

        /// <summary>
        /// Error1709 follows Error1707 directly, because the methods mirror the defined keys in
        /// text order.
        /// </summary>
        public static string GetString_Installer_Error1709(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1709");
        }

        /// <summary>
        /// From Error1710 on, the character after Error17 is '1', so these keys sort after the
        /// Error170x ones.
        /// </summary>
        public static string GetString_Installer_Error1710(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1710");
        }

        /// <summary>
        /// The returned text is not checked against any expected content; whatever the provider
        /// stores is passed on.
        /// </summary>
        public static string GetString_Installer_Error1711(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1711");
        }

        /// <summary>
        /// A null provider for this key fails fast in the guard before GetResource is touched.
        /// </summary>
        public static string GetString_Installer_Error1712(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1712");
        }

        /// <summary>
        /// The cast result is returned directly, with no intermediate variable or processing.
        /// </summary>
        public static string GetString_Installer_Error1713(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1713");
        }

        /// <summary>
        /// Installer_Error1714 is requested by its exact name; case and spelling must match what
        /// the provider stores, as far as its comparison rules require.
        /// </summary>
        public static string GetString_Installer_Error1714(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1714");
        }

        /// <summary>
        /// The method has no other parameters, so there is no way to ask it for a variant of this
        /// text.
        /// </summary>
        public static string GetString_Installer_Error1715(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1715");
        }

        /// <summary>
        /// Any IResourceProvider passed in, whatever its implementation, is asked in the same way
        /// for Installer_Error1716.
        /// </summary>
        public static string GetString_Installer_Error1716(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1716");
        }

        /// <summary>
        /// Callers that need this text in several places can call this method each time, since it
        /// has no per-call cost here beyond the provider lookup.
        /// </summary>
        public static string GetString_Installer_Error1717(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1717");
        }

        /// <summary>
        /// Error1718 and Error1719 complete the Error171x keys before Error1720 begins.
        /// </summary>
        public static string GetString_Installer_Error1718(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1718");
        }

        /// <summary>
        /// The guard is the only validation performed; the lookup result itself is never validated.
        /// </summary>
        public static string GetString_Installer_Error1719(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1719");
        }

        /// <summary>
        /// Error1720 starts the Error172x keys, which sort after Error1719 because '2' follows '1'.
        /// </summary>
        public static string GetString_Installer_Error1720(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1720");
        }

        /// <summary>
        /// If the provider raises an error while resolving Installer_Error1721, that error reaches
        /// the caller as is.
        /// </summary>
        public static string GetString_Installer_Error1721(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1721");
        }

        /// <summary>
        /// This method returns null only when the provider returns null; it never substitutes a
        /// default.
        /// </summary>
        public static string GetString_Installer_Error1722(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1722");
        }

        /// <summary>
        /// Installer_Error1723 is looked up by the same literal-key rule as every other method
        /// here.
        /// </summary>
        public static string GetString_Installer_Error1723(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1723");
        }

        /// <summary>
        /// Renaming the key requires changing only this literal; callers depend on the method name,
        /// not on the key.
        /// </summary>
        public static string GetString_Installer_Error1724(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1724");
        }

        /// <summary>
        /// The explicit cast makes a wrongly typed resource fail loudly here instead of producing
        /// odd text.
        /// </summary>
        public static string GetString_Installer_Error1725(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1725");
        }

        /// <summary>
        /// A null provider gives ArgumentNullException for this key too, raised before any lookup.
        /// </summary>
        public static string GetString_Installer_Error1726(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1726");
        }

        /// <summary>
        /// Nothing is written back to the provider; this method only reads.
        /// </summary>
        public static string GetString_Installer_Error1727(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1727");
        }

        /// <summary>
        /// Installer_Error1728 is fetched fresh on each call, since this class stores no values.
        /// </summary>
        public static string GetString_Installer_Error1728(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1728");
        }

        /// <summary>
        /// Error1729 closes the Error172x keys; Error1730 follows because '3' sorts after '2'.
        /// </summary>
        public static string GetString_Installer_Error1729(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1729");
        }

        /// <summary>
        /// The Error173x keys run from Error1730 to Error1732 and end the Error17 group.
        /// </summary>
        public static string GetString_Installer_Error1730(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1730");
        }

        /// <summary>
        /// As with its neighbours, changing what this method returns means changing the literal key
        /// below.
        /// </summary>
        public static string GetString_Installer_Error1731(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1731");
        }

        /// <summary>
        /// Error1732 is the last Error17 key; Error18 comes next in text order.
        /// </summary>
        public static string GetString_Installer_Error1732(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error1732");
        }

        /// <summary>
        /// Error18 precedes Error1801 because it is that key's prefix.
        /// </summary>
        public static string GetString_Installer_Error18(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            return (string)resourceProvider.GetResource("Installer_Error18");
        }

        /// <summary>
        /// Error1801 and Error1802 are the only four-digit keys that follow Error18 in this file.
        /// </summary>
        public static string GetString_Installer_Error1801(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            // A null result from the provider for this key is returned as null, not replaced.
            return (string)resourceProvider.GetResource("Installer_Error1801");
        }

        /// <summary>
        /// This is the final method, and it follows the same guard, lookup and cast as every method
        /// above it.
        /// </summary>
        public static string GetString_Installer_Error1802(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }

            // The literal Installer_Error1802 must match the stored resource name for this method
            // to return its text.
            return (string)resourceProvider.GetResource("Installer_Error1802");
        }
    }
}
