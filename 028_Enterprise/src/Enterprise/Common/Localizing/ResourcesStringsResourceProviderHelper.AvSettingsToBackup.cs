/*
 * Exposes localized text as extension methods on IResourceProvider: each method checks that the
 * provider is not null, asks it for one fixed resource key and casts the returned value to string.
 * Nothing is stored here and no method calls another, so they can be called in any order and any
 * number of times, and each call goes to the provider again. The keys fall into an AvSettings_
 * group and a Backup_ group, and each key equals the method name with the GetString_ prefix
 * removed. What text comes back depends entirely on the provider's GetResource.
 */
namespace Enterprise.Common.Localizing
{
    using System;
    
    public static partial class ResourcesStringsResourceProviderHelper
    {
        /// <summary>
        /// Called as provider.GetString_AvSettings_HubProtection(). The key passed is the method
        /// name minus GetString_, here AvSettings_HubProtection, and every method below repeats
        /// this guard, lookup and cast unchanged.
        /// </summary>
        public static string GetString_AvSettings_HubProtection(this IResourceProvider resourceProvider)
        {
            // Extension methods can be invoked on a null reference, so without this check a null
            // provider would surface as a NullReferenceException from the GetResource call; the
            // check turns it into an ArgumentNullException that names the parameter.
            if ((resourceProvider == null))
            {
                // The literal must match the parameter name so the exception reports the right
                // argument; renaming the parameter means changing this string as well.
                throw new ArgumentNullException("resourceProvider");
            }
            // The explicit cast lets a null result through as null, but if GetResource yields an
            // object that is not a string, the cast throws InvalidCastException here instead of
            // converting it.
            return ((string)(resourceProvider.GetResource("AvSettings_HubProtection")));
        }
        
        /// <summary>
        /// Key AvSettings_Level. A caller that needs this value twice makes two GetResource calls,
        /// because nothing here caches a result.
        /// </summary>
        public static string GetString_AvSettings_Level(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Level")));
        }
        
        /// <summary>
        /// Reads AvSettings_LimitScanningTime; the method below reads a different key ending in 1,
        /// so changing one of them leaves the other untouched.
        /// </summary>
        public static string GetString_AvSettings_LimitScanningTime(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_LimitScanningTime")));
        }
        
        /// <summary>
        /// The trailing 1 is part of the key itself: this call passes
        /// AvSettings_LimitScanningTime1, not AvSettings_LimitScanningTime, and the two are looked
        /// up as separate entries.
        /// </summary>
        public static string GetString_AvSettings_LimitScanningTime1(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            // Returns whatever GetResource yields for this key, cast to string; no trimming,
            // formatting or fallback to the un-suffixed key is done.
            return ((string)(resourceProvider.GetResource("AvSettings_LimitScanningTime1")));
        }
        
        /// <summary>
        /// Key AvSettings_MailProtection. The null check comes first, so a null provider is
        /// rejected before any lookup is attempted.
        /// </summary>
        public static string GetString_AvSettings_MailProtection(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_MailProtection")));
        }
        
        /// <summary>
        /// Key AvSettings_MailStorages. Like every method here it takes no argument besides the
        /// provider, so the key cannot vary between calls.
        /// </summary>
        public static string GetString_AvSettings_MailStorages(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_MailStorages")));
        }
        
        /// <summary>
        /// Key AvSettings_Optimize; the next method reads AvSettings_OptimizeDescription, a longer
        /// key that shares this prefix but is looked up on its own.
        /// </summary>
        public static string GetString_AvSettings_Optimize(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Optimize")));
        }
        
        /// <summary>
        /// Key AvSettings_OptimizeDescription. Getting both this and the AvSettings_Optimize text
        /// takes two separate provider calls, in whichever order the caller makes them.
        /// </summary>
        public static string GetString_AvSettings_OptimizeDescription(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_OptimizeDescription")));
        }
        
        /// <summary>
        /// Reads the key AvSettings_Perfomance exactly as spelled; the method after it reads
        /// AvSettings_Performance, and nothing in this code links the two keys.
        /// </summary>
        public static string GetString_AvSettings_Perfomance(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Perfomance")));
        }
        
        /// <summary>
        /// Key AvSettings_Performance. A caller must pick this method or the one above by the exact
        /// key it needs, since the one-letter difference selects a different entry.
        /// </summary>
        public static string GetString_AvSettings_Performance(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Performance")));
        }
        
        /// <summary>
        /// Key AvSettings_ProcessingRules; the value is cast, not converted, so a stored value of
        /// any other type fails here with InvalidCastException.
        /// </summary>
        public static string GetString_AvSettings_ProcessingRules(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ProcessingRules")));
        }
        
        /// <summary>
        /// Key AvSettings_Protected. A method further down reads Backup_Protected; the prefixes
        /// keep them as different keys even though the suffix is the same.
        /// </summary>
        public static string GetString_AvSettings_Protected(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Protected")));
        }
        
        /// <summary>
        /// Key AvSettings_PublicStorages; it matches AvSettings_MailStorages by name, but each
        /// method performs its own lookup.
        /// </summary>
        public static string GetString_AvSettings_PublicStorages(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_PublicStorages")));
        }
        
        /// <summary>
        /// Key AvSettings_Redundant. Null is the only input rejected before the lookup, and any
        /// exception GetResource itself throws passes straight through, since nothing here catches
        /// it.
        /// </summary>
        public static string GetString_AvSettings_Redundant(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Redundant")));
        }
        
        /// <summary>
        /// Key AvSettings_RuleEditorPageTitle. Methods are listed in alphabetical key order
        /// ignoring case, which is why this one precedes RulesHeader and RuleTitle; keeping that
        /// order makes a key easy to find.
        /// </summary>
        public static string GetString_AvSettings_RuleEditorPageTitle(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_RuleEditorPageTitle")));
        }
        
        /// <summary>
        /// Key AvSettings_RulesHeader; a case-sensitive ordinal sort would put it after RuleTitle,
        /// but it comes before it here because the order ignores case.
        /// </summary>
        public static string GetString_AvSettings_RulesHeader(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_RulesHeader")));
        }
        
        /// <summary>
        /// Key AvSettings_RuleTitle. If the provider hands back null, the caller gets null, because
        /// casting a null reference to string does not throw.
        /// </summary>
        public static string GetString_AvSettings_RuleTitle(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_RuleTitle")));
        }
        
        /// <summary>
        /// First of five AvSettings_RuleType keys (Corrupted, Erroneous, Infected, Suspicious,
        /// Timeouted); each has its own method and lookup, and there is no table here that maps a
        /// rule type to a key.
        /// </summary>
        public static string GetString_AvSettings_RuleTypeCorrupted(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_RuleTypeCorrupted")));
        }
        
        /// <summary>
        /// Key AvSettings_RuleTypeErroneous; a caller that chooses text by rule type has to select
        /// among these five methods itself.
        /// </summary>
        public static string GetString_AvSettings_RuleTypeErroneous(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_RuleTypeErroneous")));
        }
        
        /// <summary>
        /// Key AvSettings_RuleTypeInfected, passed as a literal; if the resource entry is renamed,
        /// this string must change with it, since the compiler cannot check it.
        /// </summary>
        public static string GetString_AvSettings_RuleTypeInfected(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_RuleTypeInfected")));
        }
        
        /// <summary>
        /// Key AvSettings_RuleTypeSuspicious, with the same null guard and cast as the other
        /// RuleType methods.
        /// </summary>
        public static string GetString_AvSettings_RuleTypeSuspicious(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_RuleTypeSuspicious")));
        }
        
        /// <summary>
        /// Key AvSettings_RuleTypeTimeouted, the last of the five RuleType keys in this group.
        /// </summary>
        public static string GetString_AvSettings_RuleTypeTimeouted(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_RuleTypeTimeouted")));
        }
        
        /// <summary>
        /// Key AvSettings_SaveBackup; despite the word Backup in its suffix it belongs to the
        /// AvSettings_ group, not to the Backup_ group that starts further down.
        /// </summary>
        public static string GetString_AvSettings_SaveBackup(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_SaveBackup")));
        }
        
        /// <summary>
        /// Key AvSettings_ScanArchives; first of the consecutive AvSettings_Scan methods (Archives,
        /// Containers, ContainersExtraInfo, Kernels, MaxTime, Outgoing, Preferences, Threads), each
        /// reading one key.
        /// </summary>
        public static string GetString_AvSettings_ScanArchives(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ScanArchives")));
        }
        
        /// <summary>
        /// Key AvSettings_ScanContainers; the ExtraInfo method below reads a longer key and does
        /// not fall back to this one.
        /// </summary>
        public static string GetString_AvSettings_ScanContainers(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ScanContainers")));
        }
        
        /// <summary>
        /// Key AvSettings_ScanContainersExtraInfo; nothing here joins it with the ScanContainers
        /// text, so callers that need both combine them themselves.
        /// </summary>
        public static string GetString_AvSettings_ScanContainersExtraInfo(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ScanContainersExtraInfo")));
        }
        
        /// <summary>
        /// Key AvSettings_ScanKernels, looked up on every call because this class has no fields to
        /// hold a result.
        /// </summary>
        public static string GetString_AvSettings_ScanKernels(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ScanKernels")));
        }
        
        /// <summary>
        /// Key AvSettings_ScanMaxTime; the result is text only, and nothing here parses it into a
        /// time value.
        /// </summary>
        public static string GetString_AvSettings_ScanMaxTime(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ScanMaxTime")));
        }
        
        /// <summary>
        /// Key AvSettings_ScanOutgoing. Because the argument check runs before the lookup, an
        /// ArgumentNullException means this key was never requested.
        /// </summary>
        public static string GetString_AvSettings_ScanOutgoing(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ScanOutgoing")));
        }
        
        /// <summary>
        /// Key AvSettings_ScanPreferences, passed through unchanged; any fallback or culture
        /// handling belongs to the provider.
        /// </summary>
        public static string GetString_AvSettings_ScanPreferences(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ScanPreferences")));
        }
        
        /// <summary>
        /// Key AvSettings_ScanThreads; the result is a string, and nothing here converts it to a
        /// number.
        /// </summary>
        public static string GetString_AvSettings_ScanThreads(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_ScanThreads")));
        }
        
        /// <summary>
        /// Key AvSettings_Skip; the Backup_Skipped method further down reads a different key.
        /// </summary>
        public static string GetString_AvSettings_Skip(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Skip")));
        }
        
        /// <summary>
        /// Key AvSettings_Standart, spelled exactly as the method name after GetString_; changing
        /// only one of the two spellings would break the name-to-key pattern that every other
        /// method follows.
        /// </summary>
        public static string GetString_AvSettings_Standart(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Standart")));
        }
        
        /// <summary>
        /// Key AvSettings_Threat. Like the others, it can be called as
        /// resourceProvider.GetString_AvSettings_Threat() wherever the Enterprise.Common.Localizing
        /// namespace is in scope.
        /// </summary>
        public static string GetString_AvSettings_Threat(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_Threat")));
        }
        
        /// <summary>
        /// Key AvSettings_TryDisinfect; a null result from the provider is returned as null, so
        /// callers that display it must allow for that.
        /// </summary>
        public static string GetString_AvSettings_TryDisinfect(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_TryDisinfect")));
        }
        
        /// <summary>
        /// Key AvSettings_TurnOnHubProtection, distinct from the AvSettings_HubProtection key at
        /// the top of the group.
        /// </summary>
        public static string GetString_AvSettings_TurnOnHubProtection(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_TurnOnHubProtection")));
        }
        
        /// <summary>
        /// Key AvSettings_TurnOnVirusProtection, the last AvSettings_ key; every method after this
        /// one uses the Backup_ prefix.
        /// </summary>
        public static string GetString_AvSettings_TurnOnVirusProtection(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("AvSettings_TurnOnVirusProtection")));
        }
        
        /// <summary>
        /// The Backup_ group starts here with the same guard and cast; keys are Backup_ plus the
        /// method suffix, so this one reads Backup_AbsentObject.
        /// </summary>
        public static string GetString_Backup_AbsentObject(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AbsentObject")));
        }
        
        /// <summary>
        /// Key Backup_AccessDenied; this method only reads text and takes part in no access check.
        /// </summary>
        public static string GetString_Backup_AccessDenied(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AccessDenied")));
        }
        
        /// <summary>
        /// Key Backup_AllEmails; Backup_OnlySpam and Backup_OnlyViruses further down are separate
        /// lookups, not derived from this one.
        /// </summary>
        public static string GetString_Backup_AllEmails(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AllEmails")));
        }
        
        /// <summary>
        /// First of the Backup_Antispam keys (Blacklisted, CheckingIsNotComplete, Error, Formal,
        /// NotDetected, ProbableSpam, Spam, Trusted); each has its own method, and nothing here
        /// maps a status value to a key.
        /// </summary>
        public static string GetString_Backup_AntispamBlacklisted(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntispamBlacklisted")));
        }
        
        /// <summary>
        /// Key Backup_AntispamCheckingIsNotComplete, sorted second in the Antispam run because C
        /// follows B.
        /// </summary>
        public static string GetString_Backup_AntispamCheckingIsNotComplete(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntispamCheckingIsNotComplete")));
        }
        
        /// <summary>
        /// Key Backup_AntispamError; the later Backup_AntivirusError and Backup_ScanError methods
        /// read unrelated keys.
        /// </summary>
        public static string GetString_Backup_AntispamError(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntispamError")));
        }
        
        /// <summary>
        /// Key Backup_AntispamFormal. Exceptions thrown inside GetResource are not caught here and
        /// reach the caller unchanged.
        /// </summary>
        public static string GetString_Backup_AntispamFormal(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntispamFormal")));
        }
        
        /// <summary>
        /// Key Backup_AntispamNotDetected. The cast is the only processing done on the provider's
        /// result.
        /// </summary>
        public static string GetString_Backup_AntispamNotDetected(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntispamNotDetected")));
        }
        
        /// <summary>
        /// Key Backup_AntispamProbableSpam; Backup_PossibleSpam further down is a different key
        /// with its own method.
        /// </summary>
        public static string GetString_Backup_AntispamProbableSpam(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntispamProbableSpam")));
        }
        
        /// <summary>
        /// Key Backup_AntispamSpam, not the same entry as Backup_OnlySpam; the two keys are looked
        /// up separately.
        /// </summary>
        public static string GetString_Backup_AntispamSpam(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntispamSpam")));
        }
        
        /// <summary>
        /// Key Backup_AntispamTrusted, the last Antispam key; Backup_BlackList below is not part of
        /// this run.
        /// </summary>
        public static string GetString_Backup_AntispamTrusted(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntispamTrusted")));
        }
        
        /// <summary>
        /// Key Backup_AntivirusError, ordered after the Antispam run because antiv sorts after
        /// antis.
        /// </summary>
        public static string GetString_Backup_AntivirusError(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_AntivirusError")));
        }
        
        /// <summary>
        /// Key Backup_Attachment; the three DeliverToRecipientsAttachmentName...Format methods read
        /// their own keys instead of building on this one.
        /// </summary>
        public static string GetString_Backup_Attachment(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Attachment")));
        }
        
        /// <summary>
        /// Key Backup_BlackList, a separate entry from Backup_AntispamBlacklisted above because the
        /// two literals differ.
        /// </summary>
        public static string GetString_Backup_BlackList(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_BlackList")));
        }
        
        /// <summary>
        /// Key Backup_Canceled; the two CancellingSend...Description methods that follow use
        /// longer, independent keys.
        /// </summary>
        public static string GetString_Backup_Canceled(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Canceled")));
        }
        
        /// <summary>
        /// Key Backup_CancellingSendObjectForAnalysisDescription; calling it cancels nothing and
        /// only returns the stored string.
        /// </summary>
        public static string GetString_Backup_CancellingSendObjectForAnalysisDescription(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_CancellingSendObjectForAnalysisDescription")));
        }
        
        /// <summary>
        /// Key Backup_CancellingSendObjectToRecipientsDescription, the ToRecipients counterpart of
        /// the previous method, with its own entry.
        /// </summary>
        public static string GetString_Backup_CancellingSendObjectToRecipientsDescription(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_CancellingSendObjectToRecipientsDescription")));
        }
        
        /// <summary>
        /// Key Backup_Cc. Short keys get the same null guard as long ones, so even this lookup
        /// throws ArgumentNullException on a null provider.
        /// </summary>
        public static string GetString_Backup_Cc(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Cc")));
        }
        
        /// <summary>
        /// Key Backup_Clean; in this code it has no link to the Backup_Disinfected or
        /// Backup_Infected lookups.
        /// </summary>
        public static string GetString_Backup_Clean(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Clean")));
        }
        
        /// <summary>
        /// Key Backup_ClusterName; the value comes from the provider, not from the machine or
        /// cluster this code runs on.
        /// </summary>
        public static string GetString_Backup_ClusterName(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ClusterName")));
        }
        
        /// <summary>
        /// Key Backup_ConfirmDeletingAllObjectsMessage; nothing is confirmed or shown here, and the
        /// caller decides what to do with the text.
        /// </summary>
        public static string GetString_Backup_ConfirmDeletingAllObjectsMessage(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ConfirmDeletingAllObjectsMessage")));
        }
        
        /// <summary>
        /// Key Backup_ConfirmDeletingObjectCaption; it matches the Message method below by name,
        /// but a caller that needs both makes two calls.
        /// </summary>
        public static string GetString_Backup_ConfirmDeletingObjectCaption(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ConfirmDeletingObjectCaption")));
        }
        
        /// <summary>
        /// Key Backup_ConfirmDeletingObjectMessage. No formatting arguments are accepted, so any
        /// substitution into the text is up to the caller.
        /// </summary>
        public static string GetString_Backup_ConfirmDeletingObjectMessage(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ConfirmDeletingObjectMessage")));
        }
        
        /// <summary>
        /// Key Backup_Corrupted, separate from AvSettings_RuleTypeCorrupted in the earlier group
        /// because the prefix is part of the key.
        /// </summary>
        public static string GetString_Backup_Corrupted(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Corrupted")));
        }
        
        /// <summary>
        /// First of three Backup_Database keys (CannotBeUpgraded, UpgradingStarted,
        /// WasSuccessfullyUpgraded); reading them triggers no database work.
        /// </summary>
        public static string GetString_Backup_DatabaseCannotBeUpgraded(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DatabaseCannotBeUpgraded")));
        }
        
        /// <summary>
        /// Key Backup_DatabaseUpgradingStarted, with the same guard, lookup and cast sequence as
        /// every other method.
        /// </summary>
        public static string GetString_Backup_DatabaseUpgradingStarted(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DatabaseUpgradingStarted")));
        }
        
        /// <summary>
        /// Key Backup_DatabaseWasSuccessfullyUpgraded; a null from the provider comes back as null,
        /// not as an empty string.
        /// </summary>
        public static string GetString_Backup_DatabaseWasSuccessfullyUpgraded(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DatabaseWasSuccessfullyUpgraded")));
        }
        
        /// <summary>
        /// Key Backup_DateAdded; the method returns text, not a date, and does no date formatting.
        /// </summary>
        public static string GetString_Backup_DateAdded(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DateAdded")));
        }
        
        /// <summary>
        /// Key Backup_DeleteObject; the Description method below reads
        /// Backup_DeleteObjectDescription as a separate entry.
        /// </summary>
        public static string GetString_Backup_DeleteObject(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DeleteObject")));
        }
        
        /// <summary>
        /// Key Backup_DeleteObjectDescription; no object is deleted by this call.
        /// </summary>
        public static string GetString_Backup_DeleteObjectDescription(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DeleteObjectDescription")));
        }
        
        /// <summary>
        /// First of three Backup_DeliverToRecipientsAttachmentNameWith...Format keys, which differ
        /// only in MessageAttachment, MessageBody or WholeEmail; the caller picks the method and
        /// gets the stored string without any formatting.
        /// </summary>
        public static string GetString_Backup_DeliverToRecipientsAttachmentNameWithMessageAttachmentFormat(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DeliverToRecipientsAttachmentNameWithMessageAttachmentFormat")));
        }
        
        /// <summary>
        /// Key Backup_DeliverToRecipientsAttachmentNameWithMessageBodyFormat. Like its siblings it
        /// takes no values to insert, so nothing is formatted here.
        /// </summary>
        public static string GetString_Backup_DeliverToRecipientsAttachmentNameWithMessageBodyFormat(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DeliverToRecipientsAttachmentNameWithMessageBodyFormat")));
        }
        
        /// <summary>
        /// Key Backup_DeliverToRecipientsAttachmentNameWithWholeEmailFormat, the third variant;
        /// choosing among the three is left to the caller.
        /// </summary>
        public static string GetString_Backup_DeliverToRecipientsAttachmentNameWithWholeEmailFormat(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DeliverToRecipientsAttachmentNameWithWholeEmailFormat")));
        }
        
        /// <summary>
        /// Key Backup_DeliverToRecipientsBody; it shares the DeliverToRecipients prefix with the
        /// three methods above but reads its own entry.
        /// </summary>
        public static string GetString_Backup_DeliverToRecipientsBody(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_DeliverToRecipientsBody")));
        }
        
        /// <summary>
        /// Key Backup_Description; a null provider is rejected before the key is used.
        /// </summary>
        public static string GetString_Backup_Description(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Description")));
        }
        
        /// <summary>
        /// Key Backup_Disinfected; it shares no lookup with AvSettings_TryDisinfect.
        /// </summary>
        public static string GetString_Backup_Disinfected(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Disinfected")));
        }
        
        /// <summary>
        /// Key Backup_EngineDatabaseCreationTime; it returns the stored text, not a time read from
        /// any engine.
        /// </summary>
        public static string GetString_Backup_EngineDatabaseCreationTime(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_EngineDatabaseCreationTime")));
        }
        
        /// <summary>
        /// Key Backup_FailedToSendForAnalysis; the ToRecipients variant below reads a separate key.
        /// </summary>
        public static string GetString_Backup_FailedToSendForAnalysis(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_FailedToSendForAnalysis")));
        }
        
        /// <summary>
        /// Key Backup_FailedToSendToRecipients; the method reports no failure itself and only
        /// fetches text.
        /// </summary>
        public static string GetString_Backup_FailedToSendToRecipients(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_FailedToSendToRecipients")));
        }
        
        /// <summary>
        /// Key Backup_Failure, independent of the two FailedToSend keys above.
        /// </summary>
        public static string GetString_Backup_Failure(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Failure")));
        }
        
        /// <summary>
        /// Key Backup_Folder: one key, one provider call per invocation.
        /// </summary>
        public static string GetString_Backup_Folder(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Folder")));
        }
        
        /// <summary>
        /// Key Backup_From, a short key like Backup_Cc, with the same null guard and cast.
        /// </summary>
        public static string GetString_Backup_From(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_From")));
        }
        
        /// <summary>
        /// Key Backup_Infected, separate from AvSettings_RuleTypeInfected because the whole
        /// prefixed string is the key.
        /// </summary>
        public static string GetString_Backup_Infected(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Infected")));
        }
        
        /// <summary>
        /// Key Backup_LastWeek; no date range is computed here, and only the text is returned.
        /// </summary>
        public static string GetString_Backup_LastWeek(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_LastWeek")));
        }
        
        /// <summary>
        /// Key Backup_LicenseViolation; no license state is read, and the call only asks the
        /// provider for this key.
        /// </summary>
        public static string GetString_Backup_LicenseViolation(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_LicenseViolation")));
        }
        
        /// <summary>
        /// Key Backup_Message; the MessageBody method that follows uses a longer key that is not
        /// derived from this one.
        /// </summary>
        public static string GetString_Backup_Message(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Message")));
        }
        
        /// <summary>
        /// Key Backup_MessageBody, returned exactly as the provider gives it, apart from the cast.
        /// </summary>
        public static string GetString_Backup_MessageBody(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_MessageBody")));
        }
        
        /// <summary>
        /// Key Backup_NA. As in every method here, the literal is the only link to the resource
        /// entry, so the compiler cannot detect a key that does not exist.
        /// </summary>
        public static string GetString_Backup_NA(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_NA")));
        }
        
        /// <summary>
        /// Key Backup_ObjectDeleted; it begins the run of Backup_Object keys that continues to
        /// Backup_ObjectType.
        /// </summary>
        public static string GetString_Backup_ObjectDeleted(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ObjectDeleted")));
        }
        
        /// <summary>
        /// Key Backup_ObjectInserted; nothing is inserted here.
        /// </summary>
        public static string GetString_Backup_ObjectInserted(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ObjectInserted")));
        }
        
        /// <summary>
        /// Key Backup_ObjectName; no object is passed in, so the result cannot be the name of any
        /// particular object.
        /// </summary>
        public static string GetString_Backup_ObjectName(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ObjectName")));
        }
        
        /// <summary>
        /// Key Backup_ObjectsDeletingDialogCaption, sorted before ObjectSentToRecipient and
        /// ObjectsNumber because the order ignores case (objectsd, objectse, objectsn).
        /// </summary>
        public static string GetString_Backup_ObjectsDeletingDialogCaption(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ObjectsDeletingDialogCaption")));
        }
        
        /// <summary>
        /// Key Backup_ObjectSentToRecipient, with singular Recipient, unlike the
        /// SendObjectToRecipients keys further down, which are separate entries.
        /// </summary>
        public static string GetString_Backup_ObjectSentToRecipient(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ObjectSentToRecipient")));
        }
        
        /// <summary>
        /// Key Backup_ObjectsNumber; it returns text only, with no count inserted.
        /// </summary>
        public static string GetString_Backup_ObjectsNumber(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ObjectsNumber")));
        }
        
        /// <summary>
        /// Key Backup_ObjectType, the last key in the Backup_Object run.
        /// </summary>
        public static string GetString_Backup_ObjectType(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ObjectType")));
        }
        
        /// <summary>
        /// Key Backup_OnlySpam, read independently of Backup_AllEmails and Backup_OnlyViruses.
        /// </summary>
        public static string GetString_Backup_OnlySpam(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_OnlySpam")));
        }
        
        /// <summary>
        /// Key Backup_OnlyViruses, with the same guard and cast as its neighbours.
        /// </summary>
        public static string GetString_Backup_OnlyViruses(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_OnlyViruses")));
        }
        
        /// <summary>
        /// Key Backup_Path; the result is resource text and is never checked or combined as a file
        /// system path.
        /// </summary>
        public static string GetString_Backup_Path(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Path")));
        }
        
        /// <summary>
        /// Key Backup_PossibleSpam, distinct from Backup_AntispamProbableSpam above.
        /// </summary>
        public static string GetString_Backup_PossibleSpam(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_PossibleSpam")));
        }
        
        /// <summary>
        /// Key Backup_Protected; its AvSettings_Protected counterpart is a separate lookup.
        /// </summary>
        public static string GetString_Backup_Protected(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Protected")));
        }
        
        /// <summary>
        /// Key Backup_QuarantineID, with ID in capitals exactly as in the literal.
        /// </summary>
        public static string GetString_Backup_QuarantineID(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_QuarantineID")));
        }
        
        /// <summary>
        /// Key Backup_RoundedSize; nothing is rounded here, and Backup_Size below is a different
        /// key.
        /// </summary>
        public static string GetString_Backup_RoundedSize(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_RoundedSize")));
        }
        
        /// <summary>
        /// Key Backup_ScanError; exceptions from the provider propagate unchanged.
        /// </summary>
        public static string GetString_Backup_ScanError(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ScanError")));
        }
        
        /// <summary>
        /// Key Backup_SendObjectForAnalysis; nothing is sent, and the Description method below
        /// reads its own key.
        /// </summary>
        public static string GetString_Backup_SendObjectForAnalysis(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_SendObjectForAnalysis")));
        }
        
        /// <summary>
        /// Key Backup_SendObjectForAnalysisDescription; its Cancelling counterpart earlier uses a
        /// different key.
        /// </summary>
        public static string GetString_Backup_SendObjectForAnalysisDescription(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_SendObjectForAnalysisDescription")));
        }
        
        /// <summary>
        /// Key Backup_SendObjectsForAnalysisCompletedSuccessfully, with plural Objects, unlike the
        /// singular SendObject keys beside it.
        /// </summary>
        public static string GetString_Backup_SendObjectsForAnalysisCompletedSuccessfully(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_SendObjectsForAnalysisCompletedSuccessfully")));
        }
        
        /// <summary>
        /// Key Backup_SendObjectsToRecipientsCompletedSuccessfully, sorted before
        /// SendObjectToRecipients because objects comes before objectt when case is ignored.
        /// </summary>
        public static string GetString_Backup_SendObjectsToRecipientsCompletedSuccessfully(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_SendObjectsToRecipientsCompletedSuccessfully")));
        }
        
        /// <summary>
        /// Key Backup_SendObjectToRecipients, with the same guard and cast as the ForAnalysis
        /// variant.
        /// </summary>
        public static string GetString_Backup_SendObjectToRecipients(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_SendObjectToRecipients")));
        }
        
        /// <summary>
        /// Key Backup_SendObjectToRecipientsDescription, fetched separately from the key above.
        /// </summary>
        public static string GetString_Backup_SendObjectToRecipientsDescription(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_SendObjectToRecipientsDescription")));
        }
        
        /// <summary>
        /// Key Backup_ServerHostName; the text comes from the provider, not from the host this code
        /// runs on.
        /// </summary>
        public static string GetString_Backup_ServerHostName(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_ServerHostName")));
        }
        
        /// <summary>
        /// Key Backup_Size; it has no link here to Backup_RoundedSize.
        /// </summary>
        public static string GetString_Backup_Size(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Size")));
        }
        
        /// <summary>
        /// Key Backup_Skipped, which differs from AvSettings_Skip in both prefix and suffix.
        /// </summary>
        public static string GetString_Backup_Skipped(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_Skipped")));
        }
        
        /// <summary>
        /// Key Backup_SourceAntispam, the last method here. Any added key follows the same null
        /// check, literal key and string cast, placed at its alphabetical position.
        /// </summary>
        public static string GetString_Backup_SourceAntispam(this IResourceProvider resourceProvider)
        {
            if ((resourceProvider == null))
            {
                throw new ArgumentNullException("resourceProvider");
            }
            return ((string)(resourceProvider.GetResource("Backup_SourceAntispam")));
        }
    }
}
