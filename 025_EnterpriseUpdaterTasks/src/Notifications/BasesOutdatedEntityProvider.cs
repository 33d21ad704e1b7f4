/*
 * Supplies the placeholder values for an outdated-bases notification on top of a base entity
 * provider. The values are the bases type, the issue date and the age in days, each produced
 * lazily by a delegate keyed by its placeholder name.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Notifications;
using Enterprise.Notifications.Providers;

namespace Enterprise.Updater.Tasks.Notifications
{
	public sealed class BasesOutdatedEntityProvider : CommonInformationEntityProviderBase
	{
		private const string BasesType = "BASES_TYPE";

		private const string BasesIssueDate = "BASES_ISSUE_DATE";

		private const string Outdated = "OUTDATED";

		public BasesOutdatedEntityProvider(IEntityValueProvider baseProvider, string basesType, DateTime updateIssueDate, TimeSpan obsolescense, IResourceProvider resourceProvider)
			: base(baseProvider, resourceProvider, GetEntityValues(basesType, updateIssueDate, obsolescense))
		{
		}

		/// <summary>
		/// Uses DefaultEntitiesProvider as the base provider when none is given.
		/// </summary>
		public BasesOutdatedEntityProvider(string basesType, DateTime updateIssueDate, TimeSpan obsolescense, IResourceProvider resourceProvider)
			: this(new DefaultEntitiesProvider(), basesType, updateIssueDate, obsolescense, resourceProvider)
		{
		}

		/// <summary>
		/// The age is reported in whole days and truncated, so an age of 9 days 23 hours yields 9.
		/// The issue date uses the current culture's general short format.
		/// </summary>
		private static IDictionary<string, Func<string>> GetEntityValues(string basesType, DateTime updateIssueDate, TimeSpan obsolescense)
		{
			Guard.CheckNotEmpty(basesType, "basesType");

			return
				new Dictionary<string, Func<string>>
					{
						{ BasesType, () => basesType },
						{ BasesIssueDate, () => updateIssueDate.ToString("g") },
						{ Outdated, () => obsolescense.Days.ToString() },
					};
		}
	}
}
