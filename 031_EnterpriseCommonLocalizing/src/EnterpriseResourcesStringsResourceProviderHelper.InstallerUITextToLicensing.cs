/*
 * Exposes a set of string lookups as extension methods on IResourceProvider, so callers write
 * provider.GetString_X() instead of passing a raw key. Every method takes the same two steps: it
 * rejects a null provider with ArgumentNullException, then calls GetResource with a fixed key and
 * casts the returned object to string. The key in each method is the method's own name without the
 * GetString_ prefix; for example, GetString_Licensing_Days reads "Licensing_Days". The class has
 * no fields, so calls share no state and can be made in any order, and all lookup behaviour apart
 * from the cast comes from the provider.
 */
using System;

namespace Enterprise.Common.Localizing
{
	public static partial class EnterpriseResourcesStringsResourceProviderHelper
	{
		/// <summary>
		/// Because this is an extension method, calling it on a null provider reference does not
		/// fail at the call site; the explicit check below is what turns that case into an
		/// ArgumentNullException.
		/// </summary>
		public static string GetString_Installer_UITextKB(this IResourceProvider resourceProvider)
		{
			// ReferenceEquals compares references only, so no equality operator can change the
			// outcome of the null test; the parameter name given to the exception is a plain
			// literal and must be edited by hand if the parameter is renamed.
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    // The cast is an explicit reference conversion: a null result passes through as null,
		    // while a non-string object such as a boxed number makes the cast throw
		    // InvalidCastException instead of returning text.
		    return (string)resourceProvider.GetResource("Installer_UITextKB");
		}

		/// <summary>
		/// Same null check and string cast as the getter above, so both can fail in the same ways;
		/// only the key differs.
		/// </summary>
		public static string GetString_Installer_UITextMB(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMB");
		}

		/// <summary>
		/// Renaming this method would not change what it reads, because the lookup depends only on
		/// the string literal and not on the method name.
		/// </summary>
		public static string GetString_Installer_UITextMenuAbsent(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMenuAbsent");
		}

		/// <summary>
		/// Each call goes back to the provider; nothing is cached here, so a provider whose
		/// resources change between calls yields the new text.
		/// </summary>
		public static string GetString_Installer_UITextMenuAdvertise(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMenuAdvertise");
		}

		/// <summary>
		/// The null test runs before any provider member is touched, so a null argument never
		/// reaches GetResource.
		/// </summary>
		public static string GetString_Installer_UITextMenuAllCD(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMenuAllCD");
		}

		/// <summary>
		/// Returns whatever string the provider holds for this key, or null if GetResource itself
		/// returns null.
		/// </summary>
		public static string GetString_Installer_UITextMenuAllLocal(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMenuAllLocal");
		}

		/// <summary>
		/// Keep the literal exactly equal to the resource name, since any change to it changes
		/// which entry is requested.
		/// </summary>
		public static string GetString_Installer_UITextMenuAllNetwork(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMenuAllNetwork");
		}

		/// <summary>
		/// Null guard first, then one GetResource call and a string cast, with no further
		/// processing of the text.
		/// </summary>
		public static string GetString_Installer_UITextMenuCD(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMenuCD");
		}

		/// <summary>
		/// Callers receive the provider's text unchanged; no trimming, formatting or fallback is
		/// applied here.
		/// </summary>
		public static string GetString_Installer_UITextMenuLocal(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMenuLocal");
		}

		/// <summary>
		/// For a non-null provider p, p.GetString_Installer_UITextMenuNetwork() gives the same
		/// result as (string)p.GetResource("Installer_UITextMenuNetwork").
		/// </summary>
		public static string GetString_Installer_UITextMenuNetwork(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextMenuNetwork");
		}

		/// <summary>
		/// Exceptions thrown by GetResource for this key are not caught here and reach the caller
		/// as they are.
		/// </summary>
		public static string GetString_Installer_UITextScriptInProgress(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextScriptInProgress");
		}

		/// <summary>
		/// Getters in this run differ only in their key, so adding one means copying the guard and
		/// changing the method name and the literal together.
		/// </summary>
		public static string GetString_Installer_UITextSelAbsentAbsent(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAbsentAbsent");
		}

		/// <summary>
		/// As with every getter here, a provider that returns a non-string for this key makes the
		/// call throw rather than return a converted value.
		/// </summary>
		public static string GetString_Installer_UITextSelAbsentAdvertise(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAbsentAdvertise");
		}

		/// <summary>
		/// The method neither reads nor writes any other state, so its result depends only on the
		/// provider passed in.
		/// </summary>
		public static string GetString_Installer_UITextSelAbsentCD(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAbsentCD");
		}

		/// <summary>
		/// Two different providers can give different text for the same key; this method adds no
		/// culture or language handling of its own.
		/// </summary>
		public static string GetString_Installer_UITextSelAbsentLocal(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAbsentLocal");
		}

		/// <summary>
		/// A null provider yields ArgumentNullException naming resourceProvider, not a
		/// NullReferenceException from inside the lookup.
		/// </summary>
		public static string GetString_Installer_UITextSelAbsentNetwork(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAbsentNetwork");
		}

		/// <summary>
		/// Key and method name stay in step here, following the prefix rule stated for the whole
		/// class.
		/// </summary>
		public static string GetString_Installer_UITextSelAdvertiseAbsent(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAdvertiseAbsent");
		}

		/// <summary>
		/// Because the cast comes after GetResource returns, a wrongly typed entry is only detected
		/// when this getter is actually called.
		/// </summary>
		public static string GetString_Installer_UITextSelAdvertiseAdvertise(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAdvertiseAdvertise");
		}

		/// <summary>
		/// Nothing here checks the returned text for being empty; an empty string from the provider
		/// is returned as is.
		/// </summary>
		public static string GetString_Installer_UITextSelAdvertiseCD(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAdvertiseCD");
		}

		/// <summary>
		/// Calling this repeatedly performs one provider lookup per call; callers that need the
		/// text often can keep the result themselves.
		/// </summary>
		public static string GetString_Installer_UITextSelAdvertiseLocal(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAdvertiseLocal");
		}

		/// <summary>
		/// The literal is the only link to the resource entry, so the entry and this string must be
		/// renamed together.
		/// </summary>
		public static string GetString_Installer_UITextSelAdvertiseNetwork(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelAdvertiseNetwork");
		}

		/// <summary>
		/// Reaches GetResource only after the guard, with exactly one argument: the fixed key
		/// written below.
		/// </summary>
		public static string GetString_Installer_UITextSelCDAbsent(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelCDAbsent");
		}

		/// <summary>
		/// As a static extension on an interface, this works for any IResourceProvider
		/// implementation without changes here.
		/// </summary>
		public static string GetString_Installer_UITextSelCDAdvertise(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelCDAdvertise");
		}

		/// <summary>
		/// A null return from the provider for this key is passed straight to the caller, who must
		/// handle it if that can occur.
		/// </summary>
		public static string GetString_Installer_UITextSelCDCD(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelCDCD");
		}

		/// <summary>
		/// Independent of every other getter; calling this one first or last makes no difference to
		/// its result.
		/// </summary>
		public static string GetString_Installer_UITextSelCDLocal(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelCDLocal");
		}

		/// <summary>
		/// Same guard-then-cast sequence; swapping those two steps would let a null provider fail
		/// inside the lookup call instead of at the guard.
		/// </summary>
		public static string GetString_Installer_UITextSelChildCostNeg(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelChildCostNeg");
		}

		/// <summary>
		/// Paired by name with the getter above, but it is a separate lookup with its own key and
		/// no shared logic.
		/// </summary>
		public static string GetString_Installer_UITextSelChildCostPos(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelChildCostPos");
		}

		/// <summary>
		/// The method returns the resource object only after casting; it never inspects or alters
		/// the string's contents.
		/// </summary>
		public static string GetString_Installer_UITextSelCostPending(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelCostPending");
		}

		/// <summary>
		/// Extension syntax means provider.GetString_Installer_UITextSelLocalAbsent() and the
		/// static call with the provider as argument behave the same.
		/// </summary>
		public static string GetString_Installer_UITextSelLocalAbsent(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelLocalAbsent");
		}

		/// <summary>
		/// If GetResource throws for an unknown or failing key, that exception propagates unchanged
		/// through this method.
		/// </summary>
		public static string GetString_Installer_UITextSelLocalAdvertise(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelLocalAdvertise");
		}

		/// <summary>
		/// Only the key literal distinguishes this method from its neighbours; the guard and cast
		/// are identical.
		/// </summary>
		public static string GetString_Installer_UITextSelLocalCD(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelLocalCD");
		}

		/// <summary>
		/// The returned reference is whatever the provider gave back; this method creates no new
		/// string.
		/// </summary>
		public static string GetString_Installer_UITextSelLocalLocal(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelLocalLocal");
		}

		/// <summary>
		/// Reads its key fresh on each call, so the result follows any change the provider makes to
		/// its data.
		/// </summary>
		public static string GetString_Installer_UITextSelLocalNetwork(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelLocalNetwork");
		}

		/// <summary>
		/// As elsewhere, the ArgumentNullException comes from the guard here, before the provider
		/// is consulted.
		/// </summary>
		public static string GetString_Installer_UITextSelNetworkAbsent(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelNetworkAbsent");
		}

		/// <summary>
		/// Adding parameters would change every caller; the key is fixed, so this getter takes only
		/// the provider.
		/// </summary>
		public static string GetString_Installer_UITextSelNetworkAdvertise(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelNetworkAdvertise");
		}

		/// <summary>
		/// No default text is supplied when the provider has nothing useful; the caller sees null
		/// or an exception, as the provider and cast decide.
		/// </summary>
		public static string GetString_Installer_UITextSelNetworkLocal(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelNetworkLocal");
		}

		/// <summary>
		/// The cast to string is the only type check on the resource; values of any other type fail
		/// at this line.
		/// </summary>
		public static string GetString_Installer_UITextSelNetworkNetwork(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelNetworkNetwork");
		}

		/// <summary>
		/// Same two-step shape as every getter in the class: guard on the provider, then look up
		/// and cast.
		/// </summary>
		public static string GetString_Installer_UITextSelParentCostNegNeg(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelParentCostNegNeg");
		}

		/// <summary>
		/// This getter's result depends only on the provider's answer for its own key, not on any
		/// earlier call.
		/// </summary>
		public static string GetString_Installer_UITextSelParentCostNegPos(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelParentCostNegPos");
		}

		/// <summary>
		/// The key literal is case as written; whether a different case would match depends on the
		/// provider, not on this code.
		/// </summary>
		public static string GetString_Installer_UITextSelParentCostPosNeg(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelParentCostPosNeg");
		}

		/// <summary>
		/// Removing the guard would still throw on a null provider, but from the GetResource call
		/// and with a different exception type.
		/// </summary>
		public static string GetString_Installer_UITextSelParentCostPosPos(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextSelParentCostPosPos");
		}

		/// <summary>
		/// Returns the stored text as is; any placeholders it may hold are left for the caller to
		/// fill.
		/// </summary>
		public static string GetString_Installer_UITextTimeRemaining(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextTimeRemaining");
		}

		/// <summary>
		/// Another lookup that relies only on its literal; IDE renames of the method will not
		/// update the key.
		/// </summary>
		public static string GetString_Installer_UITextVolumeCostAvailable(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextVolumeCostAvailable");
		}

		/// <summary>
		/// The provider is used once per call and not kept, so the class holds no reference to it
		/// afterwards.
		/// </summary>
		public static string GetString_Installer_UITextVolumeCostDifference(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextVolumeCostDifference");
		}

		/// <summary>
		/// Failures here come from only three points: the null guard, GetResource itself, or the
		/// string cast.
		/// </summary>
		public static string GetString_Installer_UITextVolumeCostRequired(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextVolumeCostRequired");
		}

		/// <summary>
		/// Keep this key in step with the resource entry; a mismatch shows up only when this method
		/// runs.
		/// </summary>
		public static string GetString_Installer_UITextVolumeCostSize(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextVolumeCostSize");
		}

		/// <summary>
		/// A boxed value of any non-string type stored under this key would make the cast throw
		/// InvalidCastException.
		/// </summary>
		public static string GetString_Installer_UITextVolumeCostVolume(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UITextVolumeCostVolume");
		}

		/// <summary>
		/// Same guard and cast; the result is the provider's string for this key or null.
		/// </summary>
		public static string GetString_Installer_UnsupportedBackupDatabaseVersion(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_UnsupportedBackupDatabaseVersion");
		}

		/// <summary>
		/// First of the Installer_WixUI keys; like the others, each gets its own method rather than
		/// a shared helper taking a key argument.
		/// </summary>
		public static string GetString_Installer_WixUIBack(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUIBack");
		}

		/// <summary>
		/// The key is passed as a constant, so callers cannot redirect this getter to another
		/// entry.
		/// </summary>
		public static string GetString_Installer_WixUICancel(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUICancel");
		}

		/// <summary>
		/// The null guard makes the failure point explicit: the caller's argument, not the resource
		/// entry.
		/// </summary>
		public static string GetString_Installer_WixUIFinish(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUIFinish");
		}

		/// <summary>
		/// No caching layer sits between caller and provider; each call is a separate GetResource
		/// request.
		/// </summary>
		public static string GetString_Installer_WixUIIgnore(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUIIgnore");
		}

		/// <summary>
		/// For a non-null provider p, the call is equivalent to
		/// (string)p.GetResource("Installer_WixUINext").
		/// </summary>
		public static string GetString_Installer_WixUINext(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUINext");
		}

		/// <summary>
		/// Whatever string the provider supplies is returned without change, including an empty
		/// one.
		/// </summary>
		public static string GetString_Installer_WixUINo(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUINo");
		}

		/// <summary>
		/// The key ends with the same text as the method name, following the naming rule used
		/// throughout the class.
		/// </summary>
		public static string GetString_Installer_WixUIOK(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUIOK");
		}

		/// <summary>
		/// Text is fetched on demand here, so a provider with no entry for this key affects only
		/// callers of this method.
		/// </summary>
		public static string GetString_Installer_WixUIPrint(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUIPrint");
		}

		/// <summary>
		/// Independent of the other WixUI getters: each checks its provider and reads its own key.
		/// </summary>
		public static string GetString_Installer_WixUIRetry(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUIRetry");
		}

		/// <summary>
		/// Last Installer key in this class; the cast and guard match every other getter.
		/// </summary>
		public static string GetString_Installer_WixUIYes(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Installer_WixUIYes");
		}

		/// <summary>
		/// First of the Licensing keys; the lookup logic is unchanged, and only the key prefix
		/// differs from the Installer group.
		/// </summary>
		public static string GetString_Licensing_AdditionalLicenseKeyIsDisabledForBeta(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_AdditionalLicenseKeyIsDisabledForBeta");
		}

		/// <summary>
		/// A null provider fails here with ArgumentNullException before the Licensing_AddLicense
		/// key is requested.
		/// </summary>
		public static string GetString_Licensing_AddLicense(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_AddLicense");
		}

		/// <summary>
		/// The text for this key is returned as stored, with nothing added or replaced.
		/// </summary>
		public static string GetString_Licensing_BlackListCorrupted(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_BlackListCorrupted");
		}

		/// <summary>
		/// As everywhere in the class, the key is the method name minus GetString_, so searches for
		/// either find the other.
		/// </summary>
		public static string GetString_Licensing_CantRegBetaKeyForRelease(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegBetaKeyForRelease");
		}

		/// <summary>
		/// GetResource is called exactly once per call; its result is cast, and nothing else is
		/// done with it.
		/// </summary>
		public static string GetString_Licensing_CantRegConflictsWithCommercial(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegConflictsWithCommercial");
		}

		/// <summary>
		/// If this entry holds a non-string object, the cast on the return line throws.
		/// </summary>
		public static string GetString_Licensing_CantRegExpiredNonCommercialKey(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegExpiredNonCommercialKey");
		}

		/// <summary>
		/// The guard protects only against a null provider; a provider that returns null still
		/// yields null.
		/// </summary>
		public static string GetString_Licensing_CantRegExpiredReserveKey(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegExpiredReserveKey");
		}

		/// <summary>
		/// Same structure as its neighbours, so a change to the shared pattern must be repeated
		/// here by hand.
		/// </summary>
		public static string GetString_Licensing_CantRegKeyCorrupted(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegKeyCorrupted");
		}

		/// <summary>
		/// Callers get the provider's string or null; this method supplies no fallback message.
		/// </summary>
		public static string GetString_Licensing_CantRegKeyCreationDateInvalid(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegKeyCreationDateInvalid");
		}

		/// <summary>
		/// Key literal and method name match under the prefix rule; keep them matched when
		/// renaming.
		/// </summary>
		public static string GetString_Licensing_CantRegKeyInstallDateInvalid(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegKeyInstallDateInvalid");
		}

		/// <summary>
		/// The provider decides what happens for an unknown key; this method only forwards the
		/// request.
		/// </summary>
		public static string GetString_Licensing_CantRegMoreKeys(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegMoreKeys");
		}

		/// <summary>
		/// A call with a null provider throws here, never reaching GetResource.
		/// </summary>
		public static string GetString_Licensing_CantRegNonBetaForBeta(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegNonBetaForBeta");
		}

		/// <summary>
		/// Each Licensing getter is a separate lookup, so one missing entry does not affect the
		/// others.
		/// </summary>
		public static string GetString_Licensing_CantRegNonValidReserveKey(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegNonValidReserveKey");
		}

		/// <summary>
		/// The string is returned by reference as given by the provider, not copied here.
		/// </summary>
		public static string GetString_Licensing_CantRegReserveKeyExpiredBeforeActive(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegReserveKeyExpiredBeforeActive");
		}

		/// <summary>
		/// Guard, one lookup, one cast; nothing else runs in this method.
		/// </summary>
		public static string GetString_Licensing_CantRegSecondTrial(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegSecondTrial");
		}

		/// <summary>
		/// An InvalidCastException from this line means the entry under this key is not a string.
		/// </summary>
		public static string GetString_Licensing_CantRegSignError(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegSignError");
		}

		/// <summary>
		/// The class keeps no state between calls, so this method can be called at any time after
		/// the provider exists.
		/// </summary>
		public static string GetString_Licensing_CantRegSubscriptionKeyAsReserved(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegSubscriptionKeyAsReserved");
		}

		/// <summary>
		/// As with all getters here, behaviour for a missing key is left to GetResource.
		/// </summary>
		public static string GetString_Licensing_CantRegTrialPeriodIsOver(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantRegTrialPeriodIsOver");
		}

		/// <summary>
		/// The null check uses the same parameter-name literal as the others and must follow any
		/// rename.
		/// </summary>
		public static string GetString_Licensing_CantReplaceValidKeyWithExpired(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_CantReplaceValidKeyWithExpired");
		}

		/// <summary>
		/// Returns the provider's text for Licensing_Days unchanged; any number to go with it is
		/// the caller's concern.
		/// </summary>
		public static string GetString_Licensing_Days(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_Days");
		}

		/// <summary>
		/// Fetched fresh on each call; the method does not remember earlier results.
		/// </summary>
		public static string GetString_Licensing_DeleteLicenseQuestion(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_DeleteLicenseQuestion");
		}

		/// <summary>
		/// Text for this key comes straight from the provider and is cast without further checks.
		/// </summary>
		public static string GetString_Licensing_EmptyExpirationDate(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_EmptyExpirationDate");
		}

		/// <summary>
		/// A null provider produces the guard's ArgumentNullException rather than a lookup error.
		/// </summary>
		public static string GetString_Licensing_EmptyLicenseNumber(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_EmptyLicenseNumber");
		}

		/// <summary>
		/// The key literal is the only input to the lookup besides the provider itself.
		/// </summary>
		public static string GetString_Licensing_EmptyLicenseOwner(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_EmptyLicenseOwner");
		}

		/// <summary>
		/// Errors inside GetResource are not wrapped; callers see the provider's own exception.
		/// </summary>
		public static string GetString_Licensing_FetchBlacklistError(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_FetchBlacklistError");
		}

		/// <summary>
		/// Same guard and cast as the other Fetch getters, each with its own key.
		/// </summary>
		public static string GetString_Licensing_FetchError(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_FetchError");
		}

		/// <summary>
		/// Returns null if the provider returns null for this key, since casting null to string
		/// succeeds.
		/// </summary>
		public static string GetString_Licensing_FetchFileError(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_FetchFileError");
		}

		/// <summary>
		/// The method name minus GetString_ gives the key, following the same rule as every other
		/// getter.
		/// </summary>
		public static string GetString_Licensing_FetchRegistryError(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_FetchRegistryError");
		}

		/// <summary>
		/// First of the FunctionalityLevel keys; each level has its own getter with an identical
		/// body apart from the key.
		/// </summary>
		public static string GetString_Licensing_FunctionalityLevelFullFunctionality(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_FunctionalityLevelFullFunctionality");
		}

		/// <summary>
		/// No mapping from any level value to text happens here; the caller picks which getter to
		/// call.
		/// </summary>
		public static string GetString_Licensing_FunctionalityLevelFunctionWithoutUpdates(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_FunctionalityLevelFunctionWithoutUpdates");
		}

		/// <summary>
		/// Casting a non-string entry under this key throws; a string entry is returned as is.
		/// </summary>
		public static string GetString_Licensing_FunctionalityLevelNoFeatures(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_FunctionalityLevelNoFeatures");
		}

		/// <summary>
		/// Independent lookup: the result does not depend on which other FunctionalityLevel getters
		/// were called.
		/// </summary>
		public static string GetString_Licensing_FunctionalityLevelOnlyUpdates(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_FunctionalityLevelOnlyUpdates");
		}

		/// <summary>
		/// The guard runs first, so a null provider never triggers a lookup for this key.
		/// </summary>
		public static string GetString_Licensing_GetDateError(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_GetDateError");
		}

		/// <summary>
		/// First of the InvalidityReason keys; like the rest, it reads one fixed key and returns
		/// the cast result.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonBlackListed(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonBlackListed");
		}

		/// <summary>
		/// Nothing here combines reasons; each reason text comes from its own key and its own call.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonCantBeUsedAsReserved(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonCantBeUsedAsReserved");
		}

		/// <summary>
		/// The provider's string is returned unchanged, and no formatting is applied to it.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonConflictsWithCommercial(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonConflictsWithCommercial");
		}

		/// <summary>
		/// A missing or wrongly typed entry for this key affects only this getter's callers.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonCorrupted(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonCorrupted");
		}

		/// <summary>
		/// The key must match the resource entry exactly as written; there is no alternative key to
		/// fall back on.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonExpired(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonExpired");
		}

		/// <summary>
		/// Same guard, lookup and cast; the method has no branch other than the null check.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonExpiredAsReserve(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonExpiredAsReserve");
		}

		/// <summary>
		/// Each call asks the provider again, so the text follows any change to the provider's
		/// resources.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonIllegalUpdate(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonIllegalUpdate");
		}

		/// <summary>
		/// If the provider returns null for this key, the caller receives null.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonInconsistentUpdate(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonInconsistentUpdate");
		}

		/// <summary>
		/// The literal key is the method name without its prefix, as for every getter in the class.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonInvalidBlacklist(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonInvalidBlacklist");
		}

		/// <summary>
		/// The null guard runs before the lookup, so the failure points are the same as in every
		/// other getter.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonKeyCreationDateInvalid(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonKeyCreationDateInvalid");
		}

		/// <summary>
		/// This key differs from the one above by a single word, so mixing the two up would go
		/// unnoticed until the wrong text appears.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonKeyInstallDateInvalid(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonKeyInstallDateInvalid");
		}

		/// <summary>
		/// Only a null provider is rejected here; an unusable resource value surfaces from the cast
		/// instead.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonNoLicenseKey(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonNoLicenseKey");
		}

		/// <summary>
		/// Last getter in the class, with the same guard-then-cast body, so it can fail in exactly
		/// the ways described for the first one.
		/// </summary>
		public static string GetString_Licensing_InvalidityReasonNotSigned(this IResourceProvider resourceProvider)
		{
			if (ReferenceEquals( resourceProvider , null ))
				throw new ArgumentNullException("resourceProvider");

		    return (string)resourceProvider.GetResource("Licensing_InvalidityReasonNotSigned");
		}
	}
}
