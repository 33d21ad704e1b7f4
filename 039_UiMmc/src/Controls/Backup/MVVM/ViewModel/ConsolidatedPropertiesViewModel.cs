/*
 * Builds two localized text lines that each show an object count and a formatted total size: one
 * for the predefined filter totals and one for the objects matched by a user filter. The
 * constructor fills both lines from a zeroed summary, so bound views have text before any data
 * arrives. SetData then rebuilds both lines and the applied-filter flag, raising a change
 * notification after each property is set.
 */
using System;
using BackupServices.ClientFacade;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
	public class ConsolidatedPropertiesViewModel : HideableAndDisableableViewModel
	{
		private readonly IBytesSizeToStringFormatter _sizeFormatter;
		private readonly IResourceProvider _resourceProvider;
		private readonly IFormatProvider _regionalSettingsProvider;

		public ConsolidatedPropertiesViewModel(
			IBytesSizeToStringFormatter sizeFormatter,
			IResourceProvider resourceProvider,
			IFormatProvider regionalSettingsProvider)
		{
			AdvancedGuard.CheckValuesNotNull(
				new
				{
					sizeFormatter,
					resourceProvider,
					regionalSettingsProvider,
				});

			_sizeFormatter = sizeFormatter;
			_resourceProvider = resourceProvider;
			_regionalSettingsProvider = regionalSettingsProvider;

			// BriefCollectionSummary is a value type, so default gives a zero count and zero size,
			// and both lines start out as a zero summary rather than null.
			PredefinedFiltersProperties = DescribeCollectionSummary(
				_resourceProvider.GetString_Backup_TotalSummaryTemplate(),
				default(BriefCollectionSummary));

			CustomFiltersProperties = DescribeCollectionSummary(
				_resourceProvider.GetString_Backup_ObjectsInFilterSummaryTemplate(),
				default(BriefCollectionSummary));
		}

		public string PredefinedFiltersProperties { get; private set; }
		public string CustomFiltersProperties { get; private set; }
		public bool IsCustomFiltersApplied { get; private set; }

		public void SetData(BriefCollectionSummary aspectSummary, BriefCollectionSummary? userFilterSummary)
		{
			// A null user summary clears the flag and makes CustomFiltersProperties fall back to
			// the zeroed default summary, so text from an earlier filter is not kept.
			IsCustomFiltersApplied = userFilterSummary.HasValue;
			this.OnPropertyChanged("IsCustomFiltersApplied");

			PredefinedFiltersProperties = DescribeCollectionSummary(
				_resourceProvider.GetString_Backup_TotalSummaryTemplate(),
				aspectSummary);
			OnPropertyChanged("PredefinedFiltersProperties");

			CustomFiltersProperties = DescribeCollectionSummary(
				_resourceProvider.GetString_Backup_ObjectsInFilterSummaryTemplate(),
				userFilterSummary ?? default(BriefCollectionSummary));
			OnPropertyChanged("CustomFiltersProperties");
		}

		/// <summary>
		/// The object count is passed as format argument 0 and the size as argument 1. The size is
		/// already text from the size formatter, so the regional format provider only affects how
		/// the count is rendered.
		/// </summary>
		private string DescribeCollectionSummary(string descriptionTemplate, BriefCollectionSummary collectionSummary)
		{
			string localeSize = _sizeFormatter.ToString(collectionSummary.TotalSize);
			return string.Format(
				_regionalSettingsProvider,
				descriptionTemplate,
				collectionSummary.ObjectCount,
				localeSize);
		}
	}
}
