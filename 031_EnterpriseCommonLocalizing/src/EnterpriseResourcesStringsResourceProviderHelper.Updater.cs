namespace Enterprise.Common.Localizing {
	using System;
	
	/// <summary>
	/// Provides extension methods to easily localize a resource provider
	/// </summary>
	public static partial class EnterpriseResourcesStringsResourceProviderHelper {
	
		/// <summary>
		/// Gets localized resource with key Updater_CurrentVersionIsNewer from the resource provider
		/// </summary>
		public static String GetString_Updater_CurrentVersionIsNewer(this IResourceProvider resourceProvider) {
			// Extension methods can be invoked on a null reference without a
			// NullReferenceException at the call site, so this explicit check is the only thing
			// that rejects a missing provider before any lookup runs.
			if (resourceProvider == null) {
				// The parameter name passed here must match the actual parameter so the exception
				// points at the right argument; keep them in step if the parameter is ever
				// renamed.
				throw new ArgumentNullException("resourceProvider");
			}
			// The key literal must match the resource name exactly, including case as far as the
			// provider distinguishes it. The method name is not used for the lookup, so renaming
			// the method alone leaves the key unchanged.
			var resource = resourceProvider.GetResource("Updater_CurrentVersionIsNewer");
			// The direct cast, rather than "as", throws InvalidCastException if the provider
			// returns a non-string object for this key. A null resource passes through the cast
			// and reaches the caller as null, so callers must handle a null message.
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_CustomStepFailed from the resource provider
		/// </summary>
		public static String GetString_Updater_CustomStepFailed(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The key is taken verbatim from this literal, so it must stay identical to the entry
			// stored by the provider.
			var resource = resourceProvider.GetResource("Updater_CustomStepFailed");
			// A non-string resource under this key causes an InvalidCastException here; null is
			// returned unchanged.
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_DnsCantResolveProxy from the resource provider
		/// </summary>
		public static String GetString_Updater_DnsCantResolveProxy(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The key must match the stored resource name character for character; a mismatch is
			// not detected here and surfaces only through what the provider returns.
			var resource = resourceProvider.GetResource("Updater_DnsCantResolveProxy");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_DownloadError from the resource provider
		/// </summary>
		public static String GetString_Updater_DownloadError(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The key literal, not the method name, drives the lookup; both read alike only by
			// convention.
			var resource = resourceProvider.GetResource("Updater_DownloadError");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_DownloadTimeout from the resource provider
		/// </summary>
		public static String GetString_Updater_DownloadTimeout(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The same cast rule applies as in the other helpers: a string or null is returned,
			// and anything else throws.
			var resource = resourceProvider.GetResource("Updater_DownloadTimeout");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_FailedToCreateFolder from the resource provider
		/// </summary>
		public static String GetString_Updater_FailedToCreateFolder(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_FailedToCreateFolder");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_FtpAuthorizationError from the resource provider
		/// </summary>
		public static String GetString_Updater_FtpAuthorizationError(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The provider is queried on every call; this helper keeps no cached copy of the
			// message.
			var resource = resourceProvider.GetResource("Updater_FtpAuthorizationError");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_GenericFileOperationFailure from the resource provider
		/// </summary>
		public static String GetString_Updater_GenericFileOperationFailure(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_GenericFileOperationFailure");
			// A null result is returned as is, so a missing or empty resource does not fall back
			// to any default text here.
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_InitialBackupFailed from the resource provider
		/// </summary>
		public static String GetString_Updater_InitialBackupFailed(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_InitialBackupFailed");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_InternalError from the resource provider
		/// </summary>
		public static String GetString_Updater_InternalError(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_InternalError");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_InvalidSignature from the resource provider
		/// </summary>
		public static String GetString_Updater_InvalidSignature(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_InvalidSignature");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_LicenseExpired from the resource provider
		/// </summary>
		public static String GetString_Updater_LicenseExpired(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_LicenseExpired");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_NoError from the resource provider
		/// </summary>
		public static String GetString_Updater_NoError(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// This key names a success outcome, yet it follows the same lookup and cast rules as
			// the error messages.
			var resource = resourceProvider.GetResource("Updater_NoError");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_NoOperationRequested from the resource provider
		/// </summary>
		public static String GetString_Updater_NoOperationRequested(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The key must stay identical to the provider's entry; the compiler cannot check a
			// string literal against resource names.
			var resource = resourceProvider.GetResource("Updater_NoOperationRequested");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_NoReservedUpdateDescription from the resource provider
		/// </summary>
		public static String GetString_Updater_NoReservedUpdateDescription(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_NoReservedUpdateDescription");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_NoSourceFile from the resource provider
		/// </summary>
		public static String GetString_Updater_NoSourceFile(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_NoSourceFile");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_NoSuchFileOrDirectory from the resource provider
		/// </summary>
		public static String GetString_Updater_NoSuchFileOrDirectory(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_NoSuchFileOrDirectory");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_NotAllComponentsAreUpdated from the resource provider
		/// </summary>
		public static String GetString_Updater_NotAllComponentsAreUpdated(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_NotAllComponentsAreUpdated");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_NotEnoughPermissions from the resource provider
		/// </summary>
		public static String GetString_Updater_NotEnoughPermissions(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_NotEnoughPermissions");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_NothingToUpdate from the resource provider
		/// </summary>
		public static String GetString_Updater_NothingToUpdate(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_NothingToUpdate");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_ProxyAuthorizationError from the resource provider
		/// </summary>
		public static String GetString_Updater_ProxyAuthorizationError(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The provider check above always runs before the lookup, so GetResource is never
			// called with a null receiver.
			var resource = resourceProvider.GetResource("Updater_ProxyAuthorizationError");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_RemoteHostHasClosedConnection from the resource provider
		/// </summary>
		public static String GetString_Updater_RemoteHostHasClosedConnection(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_RemoteHostHasClosedConnection");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_RetranslationSuccessful from the resource provider
		/// </summary>
		public static String GetString_Updater_RetranslationSuccessful(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// Success and failure messages share one lookup path; only the key literal differs
			// between helpers.
			var resource = resourceProvider.GetResource("Updater_RetranslationSuccessful");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_RollbackFailed from the resource provider
		/// </summary>
		public static String GetString_Updater_RollbackFailed(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_RollbackFailed");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_ScannersReloadFailed from the resource provider
		/// </summary>
		public static String GetString_Updater_ScannersReloadFailed(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_ScannersReloadFailed");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_ServerAuthentificationError from the resource provider
		/// </summary>
		public static String GetString_Updater_ServerAuthentificationError(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The key keeps the spelling used in the stored resource; correcting it here without
			// changing the resource would break the lookup.
			var resource = resourceProvider.GetResource("Updater_ServerAuthentificationError");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_UpdateDescriptionDamaged from the resource provider
		/// </summary>
		public static String GetString_Updater_UpdateDescriptionDamaged(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_UpdateDescriptionDamaged");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_UpdateFailed from the resource provider
		/// </summary>
		public static String GetString_Updater_UpdateFailed(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_UpdateFailed");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_UpdaterServiceInstantinationFailed from the resource provider
		/// </summary>
		public static String GetString_Updater_UpdaterServiceInstantinationFailed(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The key keeps the spelling used in the stored resource; correcting it here without
			// changing the resource would break the lookup.
			var resource = resourceProvider.GetResource("Updater_UpdaterServiceInstantinationFailed");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_UpdateSuccessfulRetranslationFailed from the resource provider
		/// </summary>
		public static String GetString_Updater_UpdateSuccessfulRetranslationFailed(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// The key literal must match the provider entry exactly for the lookup to succeed.
			var resource = resourceProvider.GetResource("Updater_UpdateSuccessfulRetranslationFailed");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_UrlsExhausted from the resource provider
		/// </summary>
		public static String GetString_Updater_UrlsExhausted(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			var resource = resourceProvider.GetResource("Updater_UrlsExhausted");
			return ((String)(resource));
		}
	
		/// <summary>
		/// Gets localized resource with key Updater_WrongKey from the resource provider
		/// </summary>
		public static String GetString_Updater_WrongKey(this IResourceProvider resourceProvider) {
			if (resourceProvider == null) {
				throw new ArgumentNullException("resourceProvider");
			}
			// A non-string value under this key throws InvalidCastException; a null value is
			// returned to the caller unchanged.
			var resource = resourceProvider.GetResource("Updater_WrongKey");
			return ((String)(resource));
		}
	}
}
