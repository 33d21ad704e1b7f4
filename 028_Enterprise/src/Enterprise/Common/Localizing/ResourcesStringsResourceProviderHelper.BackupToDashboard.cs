/*
 * Gives typed access to named string resources. Each extension method on IResourceProvider rejects
 * a null provider, asks it for one fixed key through GetResource and casts the returned object to
 * string. The methods share no state and need no call order. The provider passed in decides which
 * text comes back, so the same call on two providers can return different strings. The keys run
 * through the Backup_, Bootstrapper_, Common_, Configuration_, Dasboard_ and Dashboard_ groups and
 * are listed in case-insensitive alphabetical order.
 */
using System;

namespace Enterprise.Common.Localizing
{
	public static partial class ResourcesStringsResourceProviderHelper
	{
		/// <summary>
		/// Every accessor below repeats this shape: an explicit null check, then one GetResource
		/// call whose key is a literal matching the method's suffix.
		/// </summary>
		public static string GetString_Backup_SourceAntivirus(this IResourceProvider resourceProvider)
		{
			// An extension method can be called on a null reference without any error at the call
			// site, so without this check a null provider would only fail later, as a
			// NullReferenceException inside the GetResource call, instead of as an argument error.
			if (resourceProvider == null)
			{
				// The parameter name is given as a plain string literal, so if the parameter is
				// renamed, this text has to be changed by hand to match.
				throw new System.ArgumentNullException("resourceProvider");
			}
			// The explicit cast passes a null result through as null but throws
			// InvalidCastException if the provider returns a non-string object for this key. The
			// key text, not the method name, decides which entry is read.
			return (string)resourceProvider.GetResource("Backup_SourceAntivirus");
		}

		/// <summary>
		/// Reads Backup_Spam. The Backup_SpamVerdict key just below is a separate entry with its
		/// own accessor.
		/// </summary>
		public static string GetString_Backup_Spam(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_Spam");
		}

		/// <summary>
		/// Returns the entry stored under Backup_SpamVerdict, using the same null guard and string
		/// cast as the accessor above it.
		/// </summary>
		public static string GetString_Backup_SpamVerdict(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_SpamVerdict");
		}

		/// <summary>
		/// Looks up Backup_Status and hands back exactly what the provider holds, with no
		/// formatting or trimming applied here.
		/// </summary>
		public static string GetString_Backup_Status(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_Status");
		}

		/// <summary>
		/// The Backup_StoreObjectID literal keeps its uppercase ID suffix and is passed unchanged,
		/// so any rule about letter case belongs to the provider.
		/// </summary>
		public static string GetString_Backup_StoreObjectID(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_StoreObjectID");
		}

		/// <summary>
		/// Backup_Subject is fetched on each call; this class caches nothing, so repeated calls go
		/// to the provider every time.
		/// </summary>
		public static string GetString_Backup_Subject(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_Subject");
		}

		/// <summary>
		/// Returns the Backup_Suspicious text. A null provider is rejected before any lookup is
		/// tried.
		/// </summary>
		public static string GetString_Backup_Suspicious(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_Suspicious");
		}

		/// <summary>
		/// Accessor for Backup_TheWholeStorageSize. The result is a plain string; no size figure is
		/// inserted into it here.
		/// </summary>
		public static string GetString_Backup_TheWholeStorageSize(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_TheWholeStorageSize");
		}

		/// <summary>
		/// Backup_TimedOut sorts before Backup_TimeReceived because keys are compared without
		/// regard to case: after "Time", "d" comes before "r".
		/// </summary>
		public static string GetString_Backup_TimedOut(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_TimedOut");
		}

		/// <summary>
		/// Fetches Backup_TimeReceived. It and Backup_TimeSent are distinct keys, each read by its
		/// own accessor.
		/// </summary>
		public static string GetString_Backup_TimeReceived(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_TimeReceived");
		}

		/// <summary>
		/// Reads Backup_TimeSent with the same guard-then-cast steps. An exception raised inside
		/// GetResource propagates unchanged, since nothing here catches it.
		/// </summary>
		public static string GetString_Backup_TimeSent(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_TimeSent");
		}

		/// <summary>
		/// Backup_To is placed ahead of Backup_Total because a key that is a prefix of a longer key
		/// sorts first.
		/// </summary>
		public static string GetString_Backup_To(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_To");
		}

		/// <summary>
		/// Returns the Backup_Total string without combining it with any count.
		/// </summary>
		public static string GetString_Backup_Total(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_Total");
		}

		/// <summary>
		/// Reads Backup_TotalObjectsInStorage. The cast to string is the only conversion applied to
		/// the provider's result.
		/// </summary>
		public static string GetString_Backup_TotalObjectsInStorage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_TotalObjectsInStorage");
		}

		/// <summary>
		/// Backup_TotalSize and the next key, Backup_TotalSizeOfObjectsInFilter, are separate
		/// entries, even though one key is a prefix of the other.
		/// </summary>
		public static string GetString_Backup_TotalSize(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_TotalSize");
		}

		/// <summary>
		/// Looks up Backup_TotalSizeOfObjectsInFilter, the longest key in the Backup_ run, and
		/// passes it to GetResource exactly as written.
		/// </summary>
		public static string GetString_Backup_TotalSizeOfObjectsInFilter(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_TotalSizeOfObjectsInFilter");
		}

		/// <summary>
		/// Backup_Type is read through the provider like the rest. Adding a new Backup_ key means
		/// adding a method of this same shape at its alphabetical place.
		/// </summary>
		public static string GetString_Backup_Type(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_Type");
		}

		/// <summary>
		/// Returns the Backup_UserFilter text. If the provider yields null for the key, the cast
		/// keeps it null and the caller receives null.
		/// </summary>
		public static string GetString_Backup_UserFilter(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_UserFilter");
		}

		/// <summary>
		/// Backup_Verdict does not depend on Backup_SpamVerdict or Backup_VirusVerdict; each of the
		/// three reads its own key.
		/// </summary>
		public static string GetString_Backup_Verdict(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_Verdict");
		}

		/// <summary>
		/// Backup_VirtualServerName comes before Backup_Virus because, at the fourth letter of the
		/// suffix, "t" sorts before "u".
		/// </summary>
		public static string GetString_Backup_VirtualServerName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_VirtualServerName");
		}

		/// <summary>
		/// Reads Backup_Virus. It is followed by Backup_VirusVerdict, the longer key that shares
		/// its prefix.
		/// </summary>
		public static string GetString_Backup_Virus(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_Virus");
		}

		/// <summary>
		/// Backup_VirusVerdict lookup. A missing provider makes the guard throw
		/// ArgumentNullException rather than letting a NullReferenceException surface.
		/// </summary>
		public static string GetString_Backup_VirusVerdict(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_VirusVerdict");
		}

		/// <summary>
		/// Backup_WordSearch is the last Backup_ key; the Bootstrapper_ accessors follow under the
		/// same ordering rule.
		/// </summary>
		public static string GetString_Backup_WordSearch(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Backup_WordSearch");
		}

		/// <summary>
		/// First of the Bootstrapper_ accessors. Bootstrapper_AdditionalMaterials is read with the
		/// usual null check and string cast.
		/// </summary>
		public static string GetString_Bootstrapper_AdditionalMaterials(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_AdditionalMaterials");
		}

		/// <summary>
		/// Looks up this download-related Bootstrapper_ key. The method does no download or network
		/// work; it only reads a resource.
		/// </summary>
		public static string GetString_Bootstrapper_AdobePdfViewerDownload(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_AdobePdfViewerDownload");
		}

		/// <summary>
		/// Bootstrapper_ClientOnlyPackage and Bootstrapper_FullPackage are separate keys, and
		/// nothing here chooses between them.
		/// </summary>
		public static string GetString_Bootstrapper_ClientOnlyPackage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_ClientOnlyPackage");
		}

		/// <summary>
		/// The key Bootstrapper_Exit_Text has a second underscore, which also appears in the method
		/// name. The literal must keep it for the lookup to reach this entry.
		/// </summary>
		public static string GetString_Bootstrapper_Exit_Text(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Exit_Text");
		}

		/// <summary>
		/// Fetches Bootstrapper_FullPackage. It sorts before the Fx35 keys because, after "F", "u"
		/// comes before "x".
		/// </summary>
		public static string GetString_Bootstrapper_FullPackage(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_FullPackage");
		}

		/// <summary>
		/// Several Bootstrapper_ keys here come in Download and Installed pairs; this method reads
		/// the Download variant of the Fx35Sp1 pair.
		/// </summary>
		public static string GetString_Bootstrapper_Fx35Sp1Download(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Fx35Sp1Download");
		}

		/// <summary>
		/// Installed counterpart of the previous key. It reads a text entry only and does not check
		/// what is installed on the machine.
		/// </summary>
		public static string GetString_Bootstrapper_Fx35Sp1Installed(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Fx35Sp1Installed");
		}

		/// <summary>
		/// Returns Bootstrapper_InstallationGuide as stored; no path or link is built in this
		/// method.
		/// </summary>
		public static string GetString_Bootstrapper_InstallationGuide(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_InstallationGuide");
		}

		/// <summary>
		/// Bootstrapper_ManagementConsoleFor is returned as stored; nothing is appended to it here.
		/// </summary>
		public static string GetString_Bootstrapper_ManagementConsoleFor(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_ManagementConsoleFor");
		}

		/// <summary>
		/// Download half of the Mmc30 pair. The Mmc30 keys sort after ManagementConsoleFor because,
		/// after the shared "M", "a" comes before "m".
		/// </summary>
		public static string GetString_Bootstrapper_Mmc30Download(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Mmc30Download");
		}

		/// <summary>
		/// Reads Mmc30Installed with the same guard and cast, but from a different key than the
		/// Download half above.
		/// </summary>
		public static string GetString_Bootstrapper_Mmc30Installed(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Mmc30Installed");
		}

		/// <summary>
		/// Msi45Download starts the Msi45 pair. It comes before MsXml4 because, in case-insensitive
		/// order, "i" sorts before "x".
		/// </summary>
		public static string GetString_Bootstrapper_Msi45Download(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Msi45Download");
		}

		/// <summary>
		/// Reads Bootstrapper_Msi45Installed. The result is whatever object the provider holds,
		/// cast to string.
		/// </summary>
		public static string GetString_Bootstrapper_Msi45Installed(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Msi45Installed");
		}

		/// <summary>
		/// MsXml4Download keeps the mixed casing of its key, and the literal is sent to GetResource
		/// exactly as written.
		/// </summary>
		public static string GetString_Bootstrapper_MsXml4Download(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_MsXml4Download");
		}

		/// <summary>
		/// Installed variant of the MsXml4 pair. As with every accessor, an exception thrown by the
		/// provider during the lookup is not caught.
		/// </summary>
		public static string GetString_Bootstrapper_MsXml4Installed(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_MsXml4Installed");
		}

		/// <summary>
		/// Bootstrapper_Prerequisites lookup: one call, one key, and no fallback text supplied here
		/// if the entry is absent.
		/// </summary>
		public static string GetString_Bootstrapper_Prerequisites(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Prerequisites");
		}

		/// <summary>
		/// Returns Bootstrapper_Product. This key is separate from Dashboard_InstalledProduct
		/// further down, which has its own accessor.
		/// </summary>
		public static string GetString_Bootstrapper_Product(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Product");
		}

		/// <summary>
		/// Bootstrapper_Sql comes before Bootstrapper_SQLExpress64 because, ignoring case, "sql" is
		/// a prefix of "sqlexpress64" and so sorts first, despite the capitals.
		/// </summary>
		public static string GetString_Bootstrapper_Sql(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Sql");
		}

		/// <summary>
		/// Reads Bootstrapper_SQLExpress64, keeping the uppercase spelling unchanged in the
		/// literal.
		/// </summary>
		public static string GetString_Bootstrapper_SQLExpress64(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_SQLExpress64");
		}

		/// <summary>
		/// Bootstrapper_Title is the last Bootstrapper_ key before the Common_ group starts.
		/// </summary>
		public static string GetString_Bootstrapper_Title(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Bootstrapper_Title");
		}

		/// <summary>
		/// First of twelve Common_ keys ending in GenitiveCase, one for each month. Each has its
		/// own accessor, and none is derived from a date value here.
		/// </summary>
		public static string GetString_Common_AprilGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_AprilGenitiveCase");
		}

		/// <summary>
		/// Common_AtTime sits between the April and August keys because the keys are ordered by
		/// name, not by calendar month.
		/// </summary>
		public static string GetString_Common_AtTime(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_AtTime");
		}

		/// <summary>
		/// AugustGenitiveCase lookup. The month accessors take no month number, so the method
		/// called fixes which month's text is returned.
		/// </summary>
		public static string GetString_Common_AugustGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_AugustGenitiveCase");
		}

		/// <summary>
		/// Reads Common_ConfirmResettingConfigurationToDefaultValues. This key is separate from
		/// Common_ResettingConfigurationToDefaultValues and Common_ResetToDefaults further on.
		/// </summary>
		public static string GetString_Common_ConfirmResettingConfigurationToDefaultValues(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_ConfirmResettingConfigurationToDefaultValues");
		}

		/// <summary>
		/// Returns Common_DataAvailabilityGroupAbbreviation unchanged; nothing is expanded or
		/// shortened here.
		/// </summary>
		public static string GetString_Common_DataAvailabilityGroupAbbreviation(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_DataAvailabilityGroupAbbreviation");
		}

		/// <summary>
		/// DecemberGenitiveCase follows the DataAvailability key because, at the second letter, "a"
		/// sorts before "e".
		/// </summary>
		public static string GetString_Common_DecemberGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_DecemberGenitiveCase");
		}

		/// <summary>
		/// FebruaryGenitiveCase has the same shape as the other month accessors and is tied to its
		/// own literal key.
		/// </summary>
		public static string GetString_Common_FebruaryGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_FebruaryGenitiveCase");
		}

		/// <summary>
		/// January comes after February here because the keys are sorted alphabetically, not in
		/// calendar order.
		/// </summary>
		public static string GetString_Common_JanuaryGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_JanuaryGenitiveCase");
		}

		/// <summary>
		/// Reads JulyGenitiveCase. July comes before June because "l" sorts before "n".
		/// </summary>
		public static string GetString_Common_JulyGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_JulyGenitiveCase");
		}

		/// <summary>
		/// JuneGenitiveCase lookup, guarded against a null provider like the rest.
		/// </summary>
		public static string GetString_Common_JuneGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_JuneGenitiveCase");
		}

		/// <summary>
		/// MarchGenitiveCase. The next method, MayGenitiveCase, follows it because "r" sorts before
		/// "y".
		/// </summary>
		public static string GetString_Common_MarchGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_MarchGenitiveCase");
		}

		/// <summary>
		/// Returns the MayGenitiveCase entry from the provider passed in; calling it on a different
		/// provider can give different text.
		/// </summary>
		public static string GetString_Common_MayGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_MayGenitiveCase");
		}

		/// <summary>
		/// Common_MessageTruncated is only fetched here; this method truncates no message.
		/// </summary>
		public static string GetString_Common_MessageTruncated(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_MessageTruncated");
		}

		/// <summary>
		/// Reads Common_NoItemsToDisplay. Nothing here inspects any list or count.
		/// </summary>
		public static string GetString_Common_NoItemsToDisplay(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_NoItemsToDisplay");
		}

		/// <summary>
		/// Common_NoSubject lookup. It comes before NovemberGenitiveCase because, after the shared
		/// "No", "s" sorts before "v".
		/// </summary>
		public static string GetString_Common_NoSubject(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_NoSubject");
		}

		/// <summary>
		/// NovemberGenitiveCase accessor, with the same null guard and cast as the other months.
		/// </summary>
		public static string GetString_Common_NovemberGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_NovemberGenitiveCase");
		}

		/// <summary>
		/// OctoberGenitiveCase read. The month accessors differ only in their key literal, so
		/// copying another month's literal here would return that month's text with no error.
		/// </summary>
		public static string GetString_Common_OctoberGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_OctoberGenitiveCase");
		}

		/// <summary>
		/// Common_Print returns a label string only; the method prints nothing.
		/// </summary>
		public static string GetString_Common_Print(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_Print");
		}

		/// <summary>
		/// Common_ResettingConfigurationToDefaultValues sorts before Common_ResetToDefaults
		/// because, after "Resett", the next letters are "i" and "o".
		/// </summary>
		public static string GetString_Common_ResettingConfigurationToDefaultValues(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_ResettingConfigurationToDefaultValues");
		}

		/// <summary>
		/// Reads Common_ResetToDefaults. It performs no reset, only the lookup.
		/// </summary>
		public static string GetString_Common_ResetToDefaults(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_ResetToDefaults");
		}

		/// <summary>
		/// Common_SelectAll matches Common_UnselectAll below; each reads its own key.
		/// </summary>
		public static string GetString_Common_SelectAll(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_SelectAll");
		}

		/// <summary>
		/// SeptemberGenitiveCase is the last of the twelve month keys in this run.
		/// </summary>
		public static string GetString_Common_SeptemberGenitiveCase(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_SeptemberGenitiveCase");
		}

		/// <summary>
		/// Common_Size lookup; no size value is formatted into the string here.
		/// </summary>
		public static string GetString_Common_Size(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_Size");
		}

		/// <summary>
		/// Common_UnselectAll is the last Common_ key; the Configuration_ accessors follow.
		/// </summary>
		public static string GetString_Common_UnselectAll(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Common_UnselectAll");
		}

		/// <summary>
		/// Configuration_ActiveDirectoryObjectNotFound returns message text. This method throws
		/// only for a null provider, never because a directory object is missing.
		/// </summary>
		public static string GetString_Configuration_ActiveDirectoryObjectNotFound(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Configuration_ActiveDirectoryObjectNotFound");
		}

		/// <summary>
		/// ActiveDirectoryOperationFailed comes after ObjectNotFound because, after the shared "O",
		/// "b" sorts before "p".
		/// </summary>
		public static string GetString_Configuration_ActiveDirectoryOperationFailed(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Configuration_ActiveDirectoryOperationFailed");
		}

		/// <summary>
		/// Reads Configuration_ByPathWasNotFoundInActiveDirectory. The method takes no path
		/// argument, so no path is inserted here.
		/// </summary>
		public static string GetString_Configuration_ByPathWasNotFoundInActiveDirectory(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Configuration_ByPathWasNotFoundInActiveDirectory");
		}

		/// <summary>
		/// Configuration_InvalidCredentials lookup. No credential is examined; only the resource
		/// key is read.
		/// </summary>
		public static string GetString_Configuration_InvalidCredentials(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Configuration_InvalidCredentials");
		}

		/// <summary>
		/// Fetches the Configuration_SubkeyIsNotOpenForWrite text as stored; no subkey is opened or
		/// tested here.
		/// </summary>
		public static string GetString_Configuration_SubkeyIsNotOpenForWrite(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Configuration_SubkeyIsNotOpenForWrite");
		}

		/// <summary>
		/// The key literal here is spelled Dasboard_, without the "h", and the lookup uses that
		/// exact text. These three accessors therefore read entries distinct from any Dashboard_
		/// key, and they sort ahead of them.
		/// </summary>
		public static string GetString_Dasboard_AntispamStatisticsHeader(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dasboard_AntispamStatisticsHeader");
		}

		/// <summary>
		/// Dasboard_MailboxAntivirusStatisticsHeader: the method name and the key share the same
		/// spelling, so both must change together if the resource is renamed.
		/// </summary>
		public static string GetString_Dasboard_MailboxAntivirusStatisticsHeader(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dasboard_MailboxAntivirusStatisticsHeader");
		}

		/// <summary>
		/// Dasboard_TransportAntivirusStatisticsHeader is the last key with this spelling.
		/// </summary>
		public static string GetString_Dasboard_TransportAntivirusStatisticsHeader(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dasboard_TransportAntivirusStatisticsHeader");
		}

		/// <summary>
		/// First Dashboard_ accessor. Dashboard_ActivateReports is read with the same guard and
		/// cast as the others.
		/// </summary>
		public static string GetString_Dashboard_ActivateReports(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_ActivateReports");
		}

		/// <summary>
		/// Dashboard_AdditionalLicence is followed by its Installed and NotInstalled keys; the
		/// three are distinct entries.
		/// </summary>
		public static string GetString_Dashboard_AdditionalLicence(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_AdditionalLicence");
		}

		/// <summary>
		/// Reads Dashboard_AdditionalLicenceInstalled. No license state is checked here.
		/// </summary>
		public static string GetString_Dashboard_AdditionalLicenceInstalled(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_AdditionalLicenceInstalled");
		}

		/// <summary>
		/// NotInstalled counterpart of the key above. This class does not choose between the
		/// Installed and NotInstalled texts.
		/// </summary>
		public static string GetString_Dashboard_AdditionalLicenceNotInstalled(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_AdditionalLicenceNotInstalled");
		}

		/// <summary>
		/// Dashboard_AntispamBasesHeader comes before AntivirusBasesHeader because, after "Anti",
		/// "s" sorts before "v".
		/// </summary>
		public static string GetString_Dashboard_AntispamBasesHeader(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_AntispamBasesHeader");
		}

		/// <summary>
		/// Dashboard_AntispamDeferredQueueLength returns a caption; the queue length itself is not
		/// read here.
		/// </summary>
		public static string GetString_Dashboard_AntispamDeferredQueueLength(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_AntispamDeferredQueueLength");
		}

		/// <summary>
		/// Reads Dashboard_AntispamTotalDeferredLetters, another caption with no count attached.
		/// </summary>
		public static string GetString_Dashboard_AntispamTotalDeferredLetters(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_AntispamTotalDeferredLetters");
		}

		/// <summary>
		/// Dashboard_AntivirusBasesHeader lookup, guarded like all the others.
		/// </summary>
		public static string GetString_Dashboard_AntivirusBasesHeader(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_AntivirusBasesHeader");
		}

		/// <summary>
		/// Dashboard_Components text. The method enumerates no components.
		/// </summary>
		public static string GetString_Dashboard_Components(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_Components");
		}

		/// <summary>
		/// Dashboard_Dashboard repeats the group word as its suffix, and the key literal keeps both
		/// parts.
		/// </summary>
		public static string GetString_Dashboard_Dashboard(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_Dashboard");
		}

		/// <summary>
		/// Dashboard_DatabaseIssueDateTime returns a label; no date is formatted here.
		/// </summary>
		public static string GetString_Dashboard_DatabaseIssueDateTime(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_DatabaseIssueDateTime");
		}

		/// <summary>
		/// Dashboard_DatabaseRecordsCount: a caption string obtained with a single GetResource
		/// call.
		/// </summary>
		public static string GetString_Dashboard_DatabaseRecordsCount(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_DatabaseRecordsCount");
		}

		/// <summary>
		/// Dashboard_InstalledProduct is separate from Bootstrapper_Product above.
		/// </summary>
		public static string GetString_Dashboard_InstalledProduct(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_InstalledProduct");
		}

		/// <summary>
		/// Dashboard_LastUpdateDateCaption comes before LastUpdateSucceeded because "D" sorts
		/// before "S".
		/// </summary>
		public static string GetString_Dashboard_LastUpdateDateCaption(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_LastUpdateDateCaption");
		}

		/// <summary>
		/// Reads Dashboard_LastUpdateSucceeded. This method has no knowledge of whether an update
		/// succeeded.
		/// </summary>
		public static string GetString_Dashboard_LastUpdateSucceeded(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_LastUpdateSucceeded");
		}

		/// <summary>
		/// Dashboard_LicenseSettings sorts before the LinkTo keys because, at the third letter, "c"
		/// comes before "n".
		/// </summary>
		public static string GetString_Dashboard_LicenseSettings(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_LicenseSettings");
		}

		/// <summary>
		/// Caption key for the antispam link. It comes before the antivirus link key by the same
		/// rule: "s" sorts before "v".
		/// </summary>
		public static string GetString_Dashboard_LinkToAntispamUpdatePaneCaption(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_LinkToAntispamUpdatePaneCaption");
		}

		/// <summary>
		/// Dashboard_LinkToAntivirusUpdatePaneCaption lookup, with the same guard and cast as the
		/// antispam caption above.
		/// </summary>
		public static string GetString_Dashboard_LinkToAntivirusUpdatePaneCaption(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_LinkToAntivirusUpdatePaneCaption");
		}

		/// <summary>
		/// Dashboard_MailboxNumber returns text only; no mailbox count is computed.
		/// </summary>
		public static string GetString_Dashboard_MailboxNumber(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_MailboxNumber");
		}

		/// <summary>
		/// First of four Dashboard_ProductComponentState keys. No state value is passed in, so the
		/// choice among the four is not made here.
		/// </summary>
		public static string GetString_Dashboard_ProductComponentStateImpossibleToInstall(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_ProductComponentStateImpossibleToInstall");
		}

		/// <summary>
		/// ProductComponentStateNotInstalled lookup, reading the second of the four state keys.
		/// </summary>
		public static string GetString_Dashboard_ProductComponentStateNotInstalled(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_ProductComponentStateNotInstalled");
		}

		/// <summary>
		/// ProductComponentStateRunning lookup, behind the same null guard.
		/// </summary>
		public static string GetString_Dashboard_ProductComponentStateRunning(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_ProductComponentStateRunning");
		}

		/// <summary>
		/// ProductComponentStateTurnedOff is the last of the four state keys.
		/// </summary>
		public static string GetString_Dashboard_ProductComponentStateTurnedOff(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_ProductComponentStateTurnedOff");
		}

		/// <summary>
		/// Dashboard_ProductVersion returns a caption; no version number is read here.
		/// </summary>
		public static string GetString_Dashboard_ProductVersion(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_ProductVersion");
		}

		/// <summary>
		/// Dashboard_ServerProtectionSettings text, fetched from the provider on each call.
		/// </summary>
		public static string GetString_Dashboard_ServerProtectionSettings(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_ServerProtectionSettings");
		}

		/// <summary>
		/// Dashboard_TotalEmailCount comes before TotalObjectCount because "E" sorts before "O".
		/// </summary>
		public static string GetString_Dashboard_TotalEmailCount(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_TotalEmailCount");
		}

		/// <summary>
		/// Dashboard_TotalObjectCount lookup; the count itself is not computed here.
		/// </summary>
		public static string GetString_Dashboard_TotalObjectCount(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_TotalObjectCount");
		}

		/// <summary>
		/// First of six Dashboard_VerdictVariety keys: NotSpam, NotVirus, Other, Spam, Unchecked
		/// and Virus. Each has its own accessor, and none takes a verdict value.
		/// </summary>
		public static string GetString_Dashboard_VerdictVarietyNotSpam(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_VerdictVarietyNotSpam");
		}

		/// <summary>
		/// VerdictVarietyNotVirus comes after NotSpam because "S" sorts before "V".
		/// </summary>
		public static string GetString_Dashboard_VerdictVarietyNotVirus(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_VerdictVarietyNotVirus");
		}

		/// <summary>
		/// VerdictVarietyOther reads its own entry; it is not a fallback that the other verdict
		/// accessors use.
		/// </summary>
		public static string GetString_Dashboard_VerdictVarietyOther(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_VerdictVarietyOther");
		}

		/// <summary>
		/// VerdictVarietySpam is distinct from VerdictVarietyNotSpam; the two literals differ only
		/// by the "Not" prefix.
		/// </summary>
		public static string GetString_Dashboard_VerdictVarietySpam(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_VerdictVarietySpam");
		}

		/// <summary>
		/// VerdictVarietyUnchecked lookup, read with the same cast to string.
		/// </summary>
		public static string GetString_Dashboard_VerdictVarietyUnchecked(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_VerdictVarietyUnchecked");
		}

		/// <summary>
		/// Dashboard_VerdictVarietyVirus lookup, the last key in this declaration.
		/// </summary>
		public static string GetString_Dashboard_VerdictVarietyVirus(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null)
			{
				throw new System.ArgumentNullException("resourceProvider");
			}
			return (string)resourceProvider.GetResource("Dashboard_VerdictVarietyVirus");
		}
	}
}
