/*
 * Exposes one extension method per resource key on IResourceProvider, so callers write
 * provider.GetString_X() instead of passing a key string by hand. Each method does the same two
 * steps: it rejects a null provider with ArgumentNullException, then calls GetResource with a
 * fixed key literal and casts the result to String. The methods share no state and never call one
 * another, so they can be used in any order and from any number of call sites. Each call goes back
 * to the provider; nothing is cached here. In every shown method the key literal equals the method
 * name with the GetString_ prefix removed.
 */
using System;

#pragma warning disable 1591

namespace Enterprise.Common.Localizing
{
    public static partial class EnterpriseResourcesStringsResourceProviderHelper
    {
        /// <summary>
        /// Because this is an extension method,
        /// provider.GetString_ActionStep_UnexpectedErrorAtInstallationStep() compiles to a plain
        /// static call with the provider as the argument. That is why a null provider can reach the
        /// body at all, unlike an instance method call, which would fail before entering.
        /// </summary>
        public static string GetString_ActionStep_UnexpectedErrorAtInstallationStep(this IResourceProvider resourceProvider)
        {
            // Without this guard a null provider would fail one line later with
            // NullReferenceException on the GetResource call. Checking first gives callers
            // ArgumentNullException instead, which names the bad argument and throws before any
            // lookup is attempted.
            if (resourceProvider == null)
            {
                // The literal passed here becomes the exception's ParamName, so it must stay equal
                // to the parameter name if that parameter is ever renamed. Nothing at compile time
                // ties the two together.
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast applies to whatever GetResource returns. A null result passes through as
            // null, while a non-null value that is not a string makes the cast throw
            // InvalidCastException rather than quietly yielding null.
            return (String)resourceProvider.GetResource("ActionStep_UnexpectedErrorAtInstallationStep");
        }

        /// <summary>
        /// Follows the same guard-then-lookup pattern as the accessor above. The key is the method
        /// name minus GetString_, and nothing at compile time checks that a resource with that key
        /// exists.
        /// </summary>
        public static string GetString_Antispam_Component(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key literal is the only link between this accessor and its resource entry. If
            // the entry is renamed but this string is not, the method still compiles while the
            // lookup no longer matches.
            return (String)resourceProvider.GetResource("Antispam_Component");
        }

        /// <summary>
        /// Each call asks the provider again. If the provider starts returning different text for
        /// this key, the next call sees it without any reset here.
        /// </summary>
        public static string GetString_Antivirus_BackgroundScanTask(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // No culture or language argument is passed, so which text comes back for this key is
            // decided entirely inside GetResource.
            return (String)resourceProvider.GetResource("Antivirus_BackgroundScanTask");
        }

        /// <summary>
        /// Independent of the BackgroundScanTask accessor above even though the keys share a
        /// prefix. The two keys are looked up separately, and neither string is built from the
        /// other.
        /// </summary>
        public static string GetString_Antivirus_Component(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The returned value is not trimmed, defaulted or checked for emptiness. An empty
            // resource comes back as an empty string, and a null one as null.
            return (String)resourceProvider.GetResource("Antivirus_Component");
        }

        /// <summary>
        /// To add a new accessor, copy this shape and change the method name and the key literal
        /// together. The convention in this class is that the key equals the name without
        /// GetString_.
        /// </summary>
        public static string GetString_As_SubsystemName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key differs from "AsPolicy_SubsystemName" below only by the Policy part. The
            // lookups are separate, so a typo that swaps them still compiles and simply returns
            // the other entry's text.
            return (String)resourceProvider.GetResource("As_SubsystemName");
        }

        /// <summary>
        /// Has no dependency on the As_SubsystemName accessor. Calling either one first changes
        /// nothing for the other, since no state is kept between calls.
        /// </summary>
        public static string GetString_AsPolicy_SubsystemName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Like every accessor here, this one throws before touching the provider when the
            // provider is null. A non-null provider always gets exactly one GetResource call per
            // invocation.
            return (String)resourceProvider.GetResource("AsPolicy_SubsystemName");
        }

        /// <summary>
        /// This can also be called as
        /// EnterpriseResourcesStringsResourceProviderHelper.GetString_Av_SubsystemName(provider).
        /// That form behaves the same way, including the ArgumentNullException on null.
        /// </summary>
        public static string GetString_Av_SubsystemName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The string is returned as stored. No formatting or substitution happens here, so any
            // values a caller wants inserted must be added by that caller.
            return (String)resourceProvider.GetResource("Av_SubsystemName");
        }

        /// <summary>
        /// A plain pass-through to GetResource with a fixed key. The method adds only the null
        /// guard and the string cast to what the provider already does.
        /// </summary>
        public static string GetString_AvBasesUpdates(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Callers that display this text should allow for a null result. Neither the guard nor
            // the cast replaces null with a default value.
            return (String)resourceProvider.GetResource("AvBasesUpdates");
        }

        /// <summary>
        /// Separate from the AvPolicy-less Av_SubsystemName key above. Keeping these literals
        /// distinct is what keeps the two names from being mixed up at run time.
        /// </summary>
        public static string GetString_AvPolicy_SubsystemName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast does not convert other types to text. A number or other non-string resource
            // stored under this key would make the cast throw rather than being turned into a
            // string.
            return (String)resourceProvider.GetResource("AvPolicy_SubsystemName");
        }

        /// <summary>
        /// This is the first of three AvSettings accessors, each with its own key literal. Changing
        /// one does not affect the others.
        /// </summary>
        public static string GetString_AvSettingsExternalIp(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key carries no section prefix with an underscore, unlike most keys here.
            // GetResource receives it exactly as written, so the literal must match the stored
            // entry character for character.
            return (String)resourceProvider.GetResource("AvSettingsExternalIp");
        }

        /// <summary>
        /// Each call performs one lookup and returns immediately. There is no loop, retry or
        /// fallback key if the lookup yields nothing useful.
        /// </summary>
        public static string GetString_AvSettingsInternalDomains(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Only the provider decides what is returned for this key. This method neither caches
            // the result nor falls back to an alternative key.
            return (String)resourceProvider.GetResource("AvSettingsInternalDomains");
        }

        /// <summary>
        /// Like its AvSettings neighbours, this method's result depends only on the provider passed
        /// in. Two different providers can return different text for the same key.
        /// </summary>
        public static string GetString_AvSettingsTransportHeader(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Whatever exception GetResource itself raises for this key is not caught here. It
            // reaches the caller unchanged.
            return (String)resourceProvider.GetResource("AvSettingsTransportHeader");
        }

        /// <summary>
        /// This is the first of the Backup_ accessors. They all use the same guard, the same single
        /// GetResource call and the same cast, and differ only in name and key.
        /// </summary>
        public static string GetString_Backup_AddCondition(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The argument passed to GetResource is a compile-time constant. Callers cannot
            // redirect this accessor to another key.
            return (String)resourceProvider.GetResource("Backup_AddCondition");
        }

        /// <summary>
        /// The null check happens on every call, not once per provider, because the class holds no
        /// state in which to record a provider that was already checked.
        /// </summary>
        public static string GetString_Backup_Additionally(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns the provider's value for this key with only a reference cast. The same
            // provider and key give back whatever the provider supplies on each call.
            return (String)resourceProvider.GetResource("Backup_Additionally");
        }

        /// <summary>
        /// The key is unrelated to any data shown on screen. It is a fixed identifier, and only the
        /// text stored under it is returned.
        /// </summary>
        public static string GetString_Backup_AddRemoveColumns(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Misspelling this literal is not caught by the compiler. The method name and the key
            // are separate tokens that happen to match by convention.
            return (String)resourceProvider.GetResource("Backup_AddRemoveColumns");
        }

        /// <summary>
        /// The All* accessors that follow each look up their own key. Nothing here groups or
        /// combines them.
        /// </summary>
        public static string GetString_Backup_AllData(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null provider never reaches this line. The guard above throws first.
            return (String)resourceProvider.GetResource("Backup_AllData");
        }

        /// <summary>
        /// Independent of the AllData accessor above. Each reads only its own key.
        /// </summary>
        public static string GetString_Backup_AllObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // If GetResource returns an object that is not a string, the cast throws
            // InvalidCastException, so a mis-typed resource shows up on the first call.
            return (String)resourceProvider.GetResource("Backup_AllObjects");
        }

        /// <summary>
        /// One of three ConsolidatedStatisticsDescription accessors, alongside the MaliciousObjects
        /// and UndesirableObjects variants below. Each reads a separate key.
        /// </summary>
        public static string GetString_Backup_AllObjectsConsolidatedStatisticsDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This is a long key, but it gets no special handling. The full literal is passed as
            // is.
            return (String)resourceProvider.GetResource("Backup_AllObjectsConsolidatedStatisticsDescription");
        }

        /// <summary>
        /// Description text is fetched the same way as short labels. Length and content make no
        /// difference to how the lookup is done.
        /// </summary>
        public static string GetString_Backup_AspectPropertiesDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The result is handed back without modification. Formatting, if any is needed,
            // belongs to the caller.
            return (String)resourceProvider.GetResource("Backup_AspectPropertiesDescription");
        }

        /// <summary>
        /// Paired in name with BackupOperationsPreparing below. The two are separate lookups with
        /// no ordering between them.
        /// </summary>
        public static string GetString_Backup_BackupOperationsNothingToDo(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Calling this more than once issues a fresh GetResource call each time, because the
            // value is not stored in a field.
            return (String)resourceProvider.GetResource("Backup_BackupOperationsNothingToDo");
        }

        /// <summary>
        /// Can be called before or after the NothingToDo accessor with the same result. The methods
        /// share no state.
        /// </summary>
        public static string GetString_Backup_BackupOperationsPreparing(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The returned string is whatever the provider holds for this key. No trimming or
            // ellipsis handling is added here.
            return (String)resourceProvider.GetResource("Backup_BackupOperationsPreparing");
        }

        /// <summary>
        /// Caption keys in this class are distinct entries in their own right. No accessor derives
        /// a caption from a body text or the other way round.
        /// </summary>
        public static string GetString_Backup_ConfigurationPropertiesCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast to String is the only conversion step. A null from GetResource stays null.
            return (String)resourceProvider.GetResource("Backup_ConfigurationPropertiesCaption");
        }

        /// <summary>
        /// The body text and its caption, which comes next, are separate keys. Changing one
        /// resource entry does not change the other.
        /// </summary>
        public static string GetString_Backup_ConfirmUserFilterDeletion(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This returns only the stored text. Any confirmation dialog that uses it is built by
            // the caller.
            return (String)resourceProvider.GetResource("Backup_ConfirmUserFilterDeletion");
        }

        /// <summary>
        /// The caption counterpart of ConfirmUserFilterDeletion. It is looked up with its own key,
        /// not derived from the body text.
        /// </summary>
        public static string GetString_Backup_ConfirmUserFilterDeletionCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Like the other Caption accessors, this adds nothing to the key and does not fall
            // back to the uncaptioned entry.
            return (String)resourceProvider.GetResource("Backup_ConfirmUserFilterDeletionCaption");
        }

        /// <summary>
        /// Looks up its own key, independently of the other PropertiesDescription accessors in this
        /// class.
        /// </summary>
        public static string GetString_Backup_ConsolidatedPropertiesDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null provider has already been rejected by the time this line runs, so GetResource
            // is never invoked on null.
            return (String)resourceProvider.GetResource("Backup_ConsolidatedPropertiesDescription");
        }

        /// <summary>
        /// A short label key, handled the same as every other accessor.
        /// </summary>
        public static string GetString_Backup_Constraints(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key is passed as written. Keep the literal in step with the resource entry if
            // either one changes.
            return (String)resourceProvider.GetResource("Backup_Constraints");
        }

        /// <summary>
        /// This is the first of several comparison-operator labels, such as the Contains, EndsWith
        /// and IsEqualTo accessors. Each is a separate lookup with no shared logic.
        /// </summary>
        public static string GetString_Backup_Contains(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns only text. No comparison is performed here, whatever the key's name
            // suggests.
            return (String)resourceProvider.GetResource("Backup_Contains");
        }

        /// <summary>
        /// The action name and its description, which comes next, are two separate keys.
        /// </summary>
        public static string GetString_Backup_CreateNewFilter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The result is not combined with the description text. Callers fetch each part
            // separately.
            return (String)resourceProvider.GetResource("Backup_CreateNewFilter");
        }

        /// <summary>
        /// Pairs with CreateNewFilter above by naming convention only. The code links the two in no
        /// way.
        /// </summary>
        public static string GetString_Backup_CreateNewFilterActionDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Each call issues exactly one GetResource call with this literal.
            return (String)resourceProvider.GetResource("Backup_CreateNewFilterActionDescription");
        }

        /// <summary>
        /// Returns the message as stored. If the text expects page numbers inserted, this method
        /// does not insert them.
        /// </summary>
        public static string GetString_Backup_CurrentPageShouldBeBetween(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Page bounds are not checked here. This method only fetches text and has no page
            // value to check.
            return (String)resourceProvider.GetResource("Backup_CurrentPageShouldBeBetween");
        }

        /// <summary>
        /// Like the message above, this is only a text lookup. It contains no validation of any
        /// page number.
        /// </summary>
        public static string GetString_Backup_CurrentPageShouldNotBeNegative(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // No arguments reach GetResource beyond the key. The provider gets no context about
            // the current page.
            return (String)resourceProvider.GetResource("Backup_CurrentPageShouldNotBeNegative");
        }

        /// <summary>
        /// The CustomFilterValueWatermark and PredefinedFilterValueWatermark keys are looked up
        /// independently of each other.
        /// </summary>
        public static string GetString_Backup_CustomFilterValueWatermark(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast makes a non-string resource under this key fail fast with
            // InvalidCastException.
            return (String)resourceProvider.GetResource("Backup_CustomFilterValueWatermark");
        }

        /// <summary>
        /// Returns only the label. It deletes nothing.
        /// </summary>
        public static string GetString_Backup_DeleteAllFilters(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Whatever GetResource throws for this key reaches the caller directly.
            return (String)resourceProvider.GetResource("Backup_DeleteAllFilters");
        }

        /// <summary>
        /// Independent of AddCondition. Each accessor reads only its own key.
        /// </summary>
        public static string GetString_Backup_DeleteCondition(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null result is passed back unchanged for the caller to handle.
            return (String)resourceProvider.GetResource("Backup_DeleteCondition");
        }

        /// <summary>
        /// This description is a separate entry from any action label. It is fetched by its own
        /// literal.
        /// </summary>
        public static string GetString_Backup_DeleteEmailDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // No state is touched. The only side effects are those of GetResource itself.
            return (String)resourceProvider.GetResource("Backup_DeleteEmailDescription");
        }

        /// <summary>
        /// The label and the DeleteEverythingDescription text that follows are distinct keys.
        /// </summary>
        public static string GetString_Backup_DeleteEverything(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The result is returned as the provider supplies it, with no post-processing.
            return (String)resourceProvider.GetResource("Backup_DeleteEverything");
        }

        /// <summary>
        /// Fetched independently of the DeleteEverything label above. Either can be changed without
        /// touching the other.
        /// </summary>
        public static string GetString_Backup_DeleteEverythingDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This literal must match the stored entry exactly. The compiler cannot check that it
            // does.
            return (String)resourceProvider.GetResource("Backup_DeleteEverythingDescription");
        }

        /// <summary>
        /// The DeleteFilter and DeleteFilterActionDescription accessors follow the same
        /// label-plus-description naming as CreateNewFilter and LoadFilter.
        /// </summary>
        public static string GetString_Backup_DeleteFilter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null provider is rejected before this line, so this call always has a receiver.
            return (String)resourceProvider.GetResource("Backup_DeleteFilter");
        }

        /// <summary>
        /// The description counterpart of DeleteFilter. It is a separate lookup with its own
        /// literal.
        /// </summary>
        public static string GetString_Backup_DeleteFilterActionDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast is by reference only. No ToString call turns other types into text.
            return (String)resourceProvider.GetResource("Backup_DeleteFilterActionDescription");
        }

        /// <summary>
        /// DeliverToRecipients and DeliverToRecipientsDescription are separate keys read by
        /// separate methods.
        /// </summary>
        public static string GetString_Backup_DeliverToRecipients(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Each call queries the provider anew, so results are never stale relative to the
            // provider.
            return (String)resourceProvider.GetResource("Backup_DeliverToRecipients");
        }

        /// <summary>
        /// Returns only the description text. It delivers nothing.
        /// </summary>
        public static string GetString_Backup_DeliverToRecipientsDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // No formatting is applied to the returned value.
            return (String)resourceProvider.GetResource("Backup_DeliverToRecipientsDescription");
        }

        /// <summary>
        /// This comparison label is independent of its positive form, Contains, and has a key of
        /// its own.
        /// </summary>
        public static string GetString_Backup_DoesNotContain(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The provider's result for this key is returned after the String cast alone.
            return (String)resourceProvider.GetResource("Backup_DoesNotContain");
        }

        /// <summary>
        /// Another PropertiesDescription entry, looked up the same way as the Aspect and
        /// Consolidated variants.
        /// </summary>
        public static string GetString_Backup_EmailPropertiesDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // If the provider returns null for this key, so does this method.
            return (String)resourceProvider.GetResource("Backup_EmailPropertiesDescription");
        }

        /// <summary>
        /// EmptySelection, SingleSelection and MultipleSelection titles each have their own
        /// accessor and key. Nothing picks among them here.
        /// </summary>
        public static string GetString_Backup_EmptySelectionActionsTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // This method does not look at any selection count. It only fetches the title text.
            return (String)resourceProvider.GetResource("Backup_EmptySelectionActionsTitle");
        }

        /// <summary>
        /// The StartsWith counterpart appears further down. The two are unrelated lookups.
        /// </summary>
        public static string GetString_Backup_EndsWith(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key is fixed at compile time and is never built from parts.
            return (String)resourceProvider.GetResource("Backup_EndsWith");
        }

        /// <summary>
        /// Filter and Filters are two distinct keys. The plural is not produced by changing the
        /// singular at run time.
        /// </summary>
        public static string GetString_Backup_Filter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A single lookup with a reference cast; nothing else happens on this path.
            return (String)resourceProvider.GetResource("Backup_Filter");
        }

        /// <summary>
        /// Returns only the message text. This method does not check whether any filter exists.
        /// </summary>
        public static string GetString_Backup_FilterAlreadyExists(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Any placeholders the stored text may contain are left as they are.
            return (String)resourceProvider.GetResource("Backup_FilterAlreadyExists");
        }

        /// <summary>
        /// Separate from FilterAlreadyExists above. Each message has its own key.
        /// </summary>
        public static string GetString_Backup_FilterDoesNotExist(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Same pattern: the null guard first, then one GetResource call, then the cast.
            return (String)resourceProvider.GetResource("Backup_FilterDoesNotExist");
        }

        /// <summary>
        /// Plural entry, looked up independently of the singular Filter key.
        /// </summary>
        public static string GetString_Backup_Filters(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The literal differs from the singular key only by the trailing s, so typos here
            // would silently change which entry is read.
            return (String)resourceProvider.GetResource("Backup_Filters");
        }

        /// <summary>
        /// Returns the explanation text only. No decision about fullness is made in this method.
        /// </summary>
        public static string GetString_Backup_FullnessDecisionExplanation(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The result comes straight from the provider with only the String cast applied.
            return (String)resourceProvider.GetResource("Backup_FullnessDecisionExplanation");
        }

        /// <summary>
        /// GreaterThan and NotGreaterThan are separate keys. The negated label is not built from
        /// the positive one.
        /// </summary>
        public static string GetString_Backup_GreaterThan(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // One call to GetResource per invocation, with no caching between calls.
            return (String)resourceProvider.GetResource("Backup_GreaterThan");
        }

        /// <summary>
        /// Returns only the operator label. No range check happens here.
        /// </summary>
        public static string GetString_Backup_IsBetween(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A non-string value under this key makes the cast throw InvalidCastException.
            return (String)resourceProvider.GetResource("Backup_IsBetween");
        }

        /// <summary>
        /// IsEqualTo and IsNotEqualTo are separate entries, each with its own accessor.
        /// </summary>
        public static string GetString_Backup_IsEqualTo(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The returned string is not altered in any way.
            return (String)resourceProvider.GetResource("Backup_IsEqualTo");
        }

        /// <summary>
        /// The counterpart of IsEqualTo, looked up separately.
        /// </summary>
        public static string GetString_Backup_IsNotEqualTo(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The provider alone determines the text. This method passes only the key.
            return (String)resourceProvider.GetResource("Backup_IsNotEqualTo");
        }

        /// <summary>
        /// Another comparison label with no logic attached. Only text is fetched.
        /// </summary>
        public static string GetString_Backup_IsOneOf(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null provider never gets here, because the guard above throws first.
            return (String)resourceProvider.GetResource("Backup_IsOneOf");
        }

        /// <summary>
        /// LessThan and NotLessThan are separate keys, like the GreaterThan pair.
        /// </summary>
        public static string GetString_Backup_LessThan(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Each invocation queries the provider once and returns its result.
            return (String)resourceProvider.GetResource("Backup_LessThan");
        }

        /// <summary>
        /// Label for the load action. Its description comes from the next accessor under a
        /// different key.
        /// </summary>
        public static string GetString_Backup_LoadFilter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns the text only; no filter is loaded here.
            return (String)resourceProvider.GetResource("Backup_LoadFilter");
        }

        /// <summary>
        /// Separate from LoadFilter. Both must be kept in step with their resource entries
        /// independently.
        /// </summary>
        public static string GetString_Backup_LoadFilterActionDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The literal ends in ActionDescription, matching the convention used by the Create
            // and Delete filter descriptions.
            return (String)resourceProvider.GetResource("Backup_LoadFilterActionDescription");
        }

        /// <summary>
        /// Any trailing dots are part of the stored text. This method appends nothing.
        /// </summary>
        public static string GetString_Backup_LoadingDotDotDot(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The value is returned without trimming or padding.
            return (String)resourceProvider.GetResource("Backup_LoadingDotDotDot");
        }

        /// <summary>
        /// The body text and the LooseChangesInFilterEditorCaption entry that follows are separate
        /// keys.
        /// </summary>
        public static string GetString_Backup_LooseChangesInFilterEditor(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key keeps the exact spelling of the method name. Correcting the spelling of one
            // without the other would break the match.
            return (String)resourceProvider.GetResource("Backup_LooseChangesInFilterEditor");
        }

        /// <summary>
        /// The caption counterpart of the message above, fetched independently.
        /// </summary>
        public static string GetString_Backup_LooseChangesInFilterEditorCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null result is not replaced with a default caption.
            return (String)resourceProvider.GetResource("Backup_LooseChangesInFilterEditorCaption");
        }

        /// <summary>
        /// MaliciousObjects and UndesirableObjects are parallel labels with separate keys and
        /// accessors.
        /// </summary>
        public static string GetString_Backup_MaliciousObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A single lookup. Exceptions from the provider propagate unchanged.
            return (String)resourceProvider.GetResource("Backup_MaliciousObjects");
        }

        /// <summary>
        /// One of the three ConsolidatedStatisticsDescription entries, read by its own literal.
        /// </summary>
        public static string GetString_Backup_MaliciousObjectsConsolidatedStatisticsDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast is the only step after the lookup.
            return (String)resourceProvider.GetResource("Backup_MaliciousObjectsConsolidatedStatisticsDescription");
        }

        /// <summary>
        /// Returns only the label text. No storage size is read or checked here.
        /// </summary>
        public static string GetString_Backup_MaxStorageSize(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The provider's value is returned without conversion of units or numbers.
            return (String)resourceProvider.GetResource("Backup_MaxStorageSize");
        }

        /// <summary>
        /// Independent of MaxStorageSize. Each accessor reads only its own key.
        /// </summary>
        public static string GetString_Backup_MaxStoringTime(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Each call goes to the provider again. Nothing is remembered between calls.
            return (String)resourceProvider.GetResource("Backup_MaxStoringTime");
        }

        /// <summary>
        /// This is a message lookup only. No values are compared here.
        /// </summary>
        public static string GetString_Backup_MinValueGreaterThanMaxValue(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Any values the message may need are not supplied to GetResource, which receives only
            // the key.
            return (String)resourceProvider.GetResource("Backup_MinValueGreaterThanMaxValue");
        }

        /// <summary>
        /// One of the three selection-title keys. This accessor does not choose among them.
        /// </summary>
        public static string GetString_Backup_MultipleSelectionActionsTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The same guard, lookup and cast as the Empty and Single selection title accessors.
            return (String)resourceProvider.GetResource("Backup_MultipleSelectionActionsTitle");
        }

        /// <summary>
        /// The message and the NoPropertiesForAbsentObjectCaption entry that follows are separate
        /// keys.
        /// </summary>
        public static string GetString_Backup_NoPropertiesForAbsentObject(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns only text. This method does not check whether any object exists.
            return (String)resourceProvider.GetResource("Backup_NoPropertiesForAbsentObject");
        }

        /// <summary>
        /// The caption counterpart, read by its own literal rather than derived from the message.
        /// </summary>
        public static string GetString_Backup_NoPropertiesForAbsentObjectCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null result comes back as null for the caller to handle.
            return (String)resourceProvider.GetResource("Backup_NoPropertiesForAbsentObjectCaption");
        }

        /// <summary>
        /// The negated label, looked up separately from GreaterThan.
        /// </summary>
        public static string GetString_Backup_NotGreaterThan(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // One GetResource call per invocation.
            return (String)resourceProvider.GetResource("Backup_NotGreaterThan");
        }

        /// <summary>
        /// The negated label, looked up separately from LessThan.
        /// </summary>
        public static string GetString_Backup_NotLessThan(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The returned string is passed through without changes.
            return (String)resourceProvider.GetResource("Backup_NotLessThan");
        }

        /// <summary>
        /// ObjectsInFilter and ObjectsInFilterSummaryTemplate are different keys. The template is
        /// not derived from the label.
        /// </summary>
        public static string GetString_Backup_ObjectsInFilter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Only the fixed key is passed, so the provider cannot tell which filter the caller
            // means.
            return (String)resourceProvider.GetResource("Backup_ObjectsInFilter");
        }

        /// <summary>
        /// The text is returned unformatted. Filling in any counts is up to the caller.
        /// </summary>
        public static string GetString_Backup_ObjectsInFilterSummaryTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The stored template is not validated here. A malformed template only shows up when a
            // caller formats it.
            return (String)resourceProvider.GetResource("Backup_ObjectsInFilterSummaryTemplate");
        }

        /// <summary>
        /// Returns the label only. No page size is read or enforced.
        /// </summary>
        public static string GetString_Backup_ObjectsPerPage(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Like every accessor here, the result depends only on the provider and this fixed
            // key.
            return (String)resourceProvider.GetResource("Backup_ObjectsPerPage");
        }

        /// <summary>
        /// Returns the title text only. No dialog is opened here.
        /// </summary>
        public static string GetString_Backup_ObjectStreamFilePathDialogTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A non-string resource under this key makes the cast throw InvalidCastException.
            return (String)resourceProvider.GetResource("Backup_ObjectStreamFilePathDialogTitle");
        }

        /// <summary>
        /// This message and SaveObjectToDiskSucceded are separate keys. This method does not know
        /// whether a save happened.
        /// </summary>
        public static string GetString_Backup_ObjectWasNotSavedToDisk(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The message is returned as stored. Any detail about the object must be added by the
            // caller.
            return (String)resourceProvider.GetResource("Backup_ObjectWasNotSavedToDisk");
        }

        /// <summary>
        /// Of and OutOf are distinct short keys. Their text is not composed from each other.
        /// </summary>
        public static string GetString_Backup_Of(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Very short keys are handled the same way as long ones: one lookup and a cast.
            return (String)resourceProvider.GetResource("Backup_Of");
        }

        /// <summary>
        /// Independent of the Of key above, despite the similar name.
        /// </summary>
        public static string GetString_Backup_OutOf(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns the provider's value without trimming, so any surrounding spaces in the
            // stored text are kept.
            return (String)resourceProvider.GetResource("Backup_OutOf");
        }

        /// <summary>
        /// Fetches the message only. No page index is checked here.
        /// </summary>
        public static string GetString_Backup_PageIsOutOfRange(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The guard ensures GetResource is only ever called on a real provider.
            return (String)resourceProvider.GetResource("Backup_PageIsOutOfRange");
        }

        /// <summary>
        /// The message and its caption, which comes next, are fetched by separate accessors.
        /// </summary>
        public static string GetString_Backup_PostErrorContinuation(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // No continuation logic runs here. Only text is returned.
            return (String)resourceProvider.GetResource("Backup_PostErrorContinuation");
        }

        /// <summary>
        /// The caption counterpart of PostErrorContinuation, with its own key.
        /// </summary>
        public static string GetString_Backup_PostErrorContinuationCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null result is not replaced by the body text or any other default.
            return (String)resourceProvider.GetResource("Backup_PostErrorContinuationCaption");
        }

        /// <summary>
        /// Independent of CustomFilterValueWatermark. Each watermark has its own key.
        /// </summary>
        public static string GetString_Backup_PredefinedFilterValueWatermark(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast to String is the only operation after the lookup.
            return (String)resourceProvider.GetResource("Backup_PredefinedFilterValueWatermark");
        }

        /// <summary>
        /// A plain title lookup with the same guard and cast as every other accessor.
        /// </summary>
        public static string GetString_Backup_PropertiesTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Each call asks the provider again; the title is not stored.
            return (String)resourceProvider.GetResource("Backup_PropertiesTitle");
        }

        /// <summary>
        /// The label and the RefreshNowDescription entry that follows are separate keys.
        /// </summary>
        public static string GetString_Backup_RefreshNow(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns only text. Nothing is refreshed by calling this.
            return (String)resourceProvider.GetResource("Backup_RefreshNow");
        }

        /// <summary>
        /// The description counterpart, looked up by its own literal.
        /// </summary>
        public static string GetString_Backup_RefreshNowDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The value comes back exactly as the provider returns it, after the cast.
            return (String)resourceProvider.GetResource("Backup_RefreshNowDescription");
        }

        /// <summary>
        /// Returns only the label. No settings are changed.
        /// </summary>
        public static string GetString_Backup_RestoreDefaults(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Exceptions raised inside GetResource for this key are not caught here.
            return (String)resourceProvider.GetResource("Backup_RestoreDefaults");
        }

        /// <summary>
        /// RestrictStorageDuration and RestrictStorageSize are parallel labels with separate keys.
        /// </summary>
        public static string GetString_Backup_RestrictStorageDuration(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A single lookup; no restriction is applied by this method.
            return (String)resourceProvider.GetResource("Backup_RestrictStorageDuration");
        }

        /// <summary>
        /// Independent of RestrictStorageDuration. Each reads only its own key.
        /// </summary>
        public static string GetString_Backup_RestrictStorageSize(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The returned text is not combined with any size value.
            return (String)resourceProvider.GetResource("Backup_RestrictStorageSize");
        }

        /// <summary>
        /// The label, its description and the success message are three distinct keys, each with
        /// its own accessor.
        /// </summary>
        public static string GetString_Backup_SaveObjectToDisk(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns only text. No file is written here.
            return (String)resourceProvider.GetResource("Backup_SaveObjectToDisk");
        }

        /// <summary>
        /// The description counterpart of SaveObjectToDisk, fetched separately.
        /// </summary>
        public static string GetString_Backup_SaveObjectToDiskDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The literal ends in Description and must match that stored entry exactly.
            return (String)resourceProvider.GetResource("Backup_SaveObjectToDiskDescription");
        }

        /// <summary>
        /// The key keeps the method name's exact spelling. Changing the spelling in only one of the
        /// two would break the lookup.
        /// </summary>
        public static string GetString_Backup_SaveObjectToDiskSucceded(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The message is returned unformatted, so any path or name has to be added by the
            // caller.
            return (String)resourceProvider.GetResource("Backup_SaveObjectToDiskSucceded");
        }

        /// <summary>
        /// A plain label lookup. No search is performed.
        /// </summary>
        public static string GetString_Backup_Search(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // One GetResource call per invocation, with no caching.
            return (String)resourceProvider.GetResource("Backup_Search");
        }

        /// <summary>
        /// Returns the label only. No selection is read here.
        /// </summary>
        public static string GetString_Backup_SelectedObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null result from the provider stays null.
            return (String)resourceProvider.GetResource("Backup_SelectedObjects");
        }

        /// <summary>
        /// A short label key, handled exactly like the longer ones.
        /// </summary>
        public static string GetString_Backup_Shown(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The cast throws InvalidCastException if the stored value is not a string.
            return (String)resourceProvider.GetResource("Backup_Shown");
        }

        /// <summary>
        /// The third selection-title key, alongside the Empty and Multiple variants.
        /// </summary>
        public static string GetString_Backup_SingleSelectionActionsTitle(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The title is returned as stored, with no selection count inserted.
            return (String)resourceProvider.GetResource("Backup_SingleSelectionActionsTitle");
        }

        /// <summary>
        /// The counterpart to EndsWith, with a separate key and lookup.
        /// </summary>
        public static string GetString_Backup_StartsWith(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Same pattern: guard, then lookup, then cast.
            return (String)resourceProvider.GetResource("Backup_StartsWith");
        }

        /// <summary>
        /// A caption-only key. No separate body-text accessor with this exact prefix appears in
        /// this class.
        /// </summary>
        public static string GetString_Backup_StopActionAfterErrorCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The caption is fetched independently of the PostErrorContinuation texts.
            return (String)resourceProvider.GetResource("Backup_StopActionAfterErrorCaption");
        }

        /// <summary>
        /// The Duration and Size restriction details are separate keys read by separate accessors.
        /// </summary>
        public static string GetString_Backup_StorageDurationRestrictionDetails(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The details text is returned without any values filled in.
            return (String)resourceProvider.GetResource("Backup_StorageDurationRestrictionDetails");
        }

        /// <summary>
        /// Independent of StorageDurationRestrictionDetails above.
        /// </summary>
        public static string GetString_Backup_StorageSizeRestrictionDetails(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Each call queries the provider again and returns its current value for this key.
            return (String)resourceProvider.GetResource("Backup_StorageSizeRestrictionDetails");
        }

        /// <summary>
        /// The warning and the StoreIsFullError message that follows are separate keys. This method
        /// does not measure how full anything is.
        /// </summary>
        public static string GetString_Backup_StoreIsAlmostFullWarning(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns the warning text only; no threshold is compared here.
            return (String)resourceProvider.GetResource("Backup_StoreIsAlmostFullWarning");
        }

        /// <summary>
        /// Returns the error text only. It raises no error itself.
        /// </summary>
        public static string GetString_Backup_StoreIsFullError(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null result is passed back unchanged.
            return (String)resourceProvider.GetResource("Backup_StoreIsFullError");
        }

        /// <summary>
        /// One of several *_SubsystemName keys in this class. Each is read by its own accessor.
        /// </summary>
        public static string GetString_Backup_SubsystemName(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The key follows the same Section_SubsystemName shape as the As, Av and policy
            // variants.
            return (String)resourceProvider.GetResource("Backup_SubsystemName");
        }

        /// <summary>
        /// The template is returned raw. Any totals must be substituted by the caller.
        /// </summary>
        public static string GetString_Backup_TotalSummaryTemplate(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Only the key is sent to the provider, so no counts reach GetResource.
            return (String)resourceProvider.GetResource("Backup_TotalSummaryTemplate");
        }

        /// <summary>
        /// The parallel label to MaliciousObjects, with a separate key.
        /// </summary>
        public static string GetString_Backup_UndesirableObjects(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Each call makes one lookup and applies the String cast.
            return (String)resourceProvider.GetResource("Backup_UndesirableObjects");
        }

        /// <summary>
        /// The third ConsolidatedStatisticsDescription entry, independent of the AllObjects and
        /// MaliciousObjects ones.
        /// </summary>
        public static string GetString_Backup_UndesirableObjectsConsolidatedStatisticsDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The long literal is passed unchanged and must match its resource entry exactly.
            return (String)resourceProvider.GetResource("Backup_UndesirableObjectsConsolidatedStatisticsDescription");
        }

        /// <summary>
        /// Returns the description text only. No filter is inspected.
        /// </summary>
        public static string GetString_Backup_UserFilterDescription(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // The provider decides the text; this method adds only the null guard and the cast.
            return (String)resourceProvider.GetResource("Backup_UserFilterDescription");
        }

        /// <summary>
        /// The message and the WaitingForDataCaption entry that follows are separate keys.
        /// </summary>
        public static string GetString_Backup_WaitingForData(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Returns only the message. This method does not wait for anything.
            return (String)resourceProvider.GetResource("Backup_WaitingForData");
        }

        /// <summary>
        /// The caption counterpart, fetched with its own literal.
        /// </summary>
        public static string GetString_Backup_WaitingForDataCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // A null result is not replaced with the message text.
            return (String)resourceProvider.GetResource("Backup_WaitingForDataCaption");
        }

        /// <summary>
        /// The day count is not part of the lookup, so the stored text is returned without any
        /// number inserted.
        /// </summary>
        public static string GetString_Backup_XDays(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
            {
                throw new ArgumentNullException("resourceProvider");
            }

            // Like every accessor in this class, this ends with a single GetResource call and a
            // reference cast. Any value substitution is left to the caller.
            return (String)resourceProvider.GetResource("Backup_XDays");
        }
    }
}
