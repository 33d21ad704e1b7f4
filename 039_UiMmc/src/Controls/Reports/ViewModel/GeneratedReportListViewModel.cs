/*
 * Presents the reports held by two storage subsets as one newest-first list and offers show, save
 * and delete commands over a selected set of items. Assigning either subset rebuilds the list of
 * item view models, and views and events are re-raised only when the set of ids differs. Each
 * command turns its parameter into report ids, looks up the matching descriptor in the merged
 * subsets, and hands the slow part to the trackable async operation performer. The browser,
 * performer, requesters, file name generator and presenter are injected through setters and must
 * be assigned before a command runs, since each is fetched through a guard at the moment of use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;

using Configuration.SecurityForExchange.Statistics;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Controls.Reports.HtmlPresenting;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

using Common.Statistics;
using Ui.Mmc.Controls.Reports.View;

namespace Ui.Mmc.Controls.Reports.ViewModel
{
	public class GeneratedReportListViewModel : ViewModelBase
	{
		private readonly IFormatProvider _regionalSettings;
		private readonly string _filter;
		private readonly IResourceProvider _resourceProvider;

		private IReportStorageRegistryMailboxSubset _reportStorageRegistryMailboxSubset;
		private IReportStorageRegistryHubSubset _reportStorageRegistryHubSubset;

		public GeneratedReportListViewModel(IResourceProvider resourceProvider, IFormatProvider regionalSettings)
		{
			AdvancedGuard.CheckValuesNotNull(resourceProvider, regionalSettings);
			_resourceProvider = resourceProvider;
			_regionalSettings = regionalSettings;
			// With an extension E this gives "*E|*E", the label and pattern halves of a file
			// dialog filter.
			_filter = string.Format("*{0}|*{0}", resourceProvider.GetString_ReportExtension());

			Reports = Enumerable.Empty<GeneratedReportViewModel>();

			// Show and save need exactly one selected item, while delete needs at least one; the
			// parameter is the view's selection collection.
			SaveReportCommand = new RelayCommand(o => SaveReport(ToReportDescriptorsList(o).Single()),
											 o => ToReportDescriptorsList(o).Count() == 1);

			ShowReportCommand = new RelayCommand(o => ShowReport(ToReportDescriptorsList(o).Single()),
											 o => ToReportDescriptorsList(o).Count() == 1);

			DeleteReportCommand = new RelayCommand(o => DeleteReports(ToReportDescriptorsList(o)),
											 o => ToReportDescriptorsList(o).Any());
		}

		public IReportStorageRegistryMailboxSubset ReportStorageRegistryMailboxSubset 
		{
			get { return _reportStorageRegistryMailboxSubset; }
			set
			{
				_reportStorageRegistryMailboxSubset = value;
				OnModelChanged();
			}
		}

		public IReportStorageRegistryHubSubset ReportStorageRegistryHubSubset
		{
			get { return _reportStorageRegistryHubSubset; }
			set
			{
				_reportStorageRegistryHubSubset = value;
				OnModelChanged();
			}
		}

		public IEnumerable<GeneratedReportViewModel> Reports { get; private set; }

		public IReportBrowser ReportBrowser { private get; set; }
		public ITrackableAsyncOperationPerformer TrackableAsyncOperationPerformer { private get; set; }
		public ISaveFilePathRequester SaveFilePathRequester { private get; set; }
		public IConfirmationRequester ConfirmationRequester { private get; set; }
		public IReportFileNameGenerator ReportFileNameGenerator { private get; set; }
		public IHtmlPresenter HtmlPresenter { private get; set; }

		public ICommand SaveReportCommand { get; private set; }
		public ICommand ShowReportCommand { get; private set; }
		public ICommand DeleteReportCommand { get; private set; }

		/// <summary>
		/// Hub reports come before mailbox reports, but callers sort or search the result, so this
		/// order only matters for First when ids repeat.
		/// </summary>
		private IEnumerable<ReportDescriptor> MergedSubsetReports
		{
			get { return _reportStorageRegistryHubSubset.GetReportsSafely().Concat(_reportStorageRegistryMailboxSubset.GetReportsSafely()); }
		}

		/// <summary>
		/// Runs from both subset setters, so the list is rebuilt each time either subset is
		/// assigned.
		/// </summary>
		protected void OnModelChanged()
		{
			IEnumerable<GeneratedReportViewModel> reportList = CreateGeneratedReportList();
			if (AreListsTheSame(reportList, Reports))
			{
				return;
			}

			UpdateReportList(reportList);
			OnPropertiesChanged();
		}

		private static IEnumerable<string> ToReportDescriptorsList(object commandParameter)
		{
			// A null or non-enumerable parameter throws InvalidOperationException, and Cast throws
			// if any item is not a GeneratedReportViewModel; the Select is lazy, so ids are read
			// when enumerated.
			var items = Guard.GetNotNull((commandParameter as IEnumerable), () => new InvalidOperationException());
			return items.Cast<GeneratedReportViewModel>().Select(item => item.Id);
		}

		private static bool AreListsTheSame(IEnumerable<GeneratedReportViewModel> first, IEnumerable<GeneratedReportViewModel> second)
		{
			// Compares only counts and id membership, so a list that merely changes order, for
			// example from [a, b] to [b, a], counts as unchanged and is not replaced.
			return first.Count() == second.Count() && first.All(report => second.Any(otherReport => otherReport.Id == report.Id));
		}

		private IEnumerable<GeneratedReportViewModel> CreateGeneratedReportList()
		{
			return
				(from reportDescriptor in MergedSubsetReports orderby reportDescriptor.GenerationDate descending select reportDescriptor).Select(
					(ReportDescriptor reportDescriptor) => new GeneratedReportViewModel(reportDescriptor, _resourceProvider, _regionalSettings, TimeZoneInfo.Local)).ToList();
		}

		private void UpdateReportList(IEnumerable<GeneratedReportViewModel> newReportList)
		{
			Reports = newReportList;

			foreach (GeneratedReportViewModel report in Reports)
			{
				// Each new item's show request is routed back here by id; the items of the
				// previous list keep their own handlers.
				report.ShowRequested += () => ShowReport(report.Id);
			}

			InvokePropertyChanged(() => Reports);
		}

		private string GetReportViewerCaption(ReportDescriptor report)
		{
			// The caption format takes the report name as its first argument and the formatted
			// time frame as its second.
			return string.Format(_resourceProvider.GetString_Report_ViewReportCaption(), 
				report.Name, PeriodFormattingUtility.GetTimeFrame(report.TimeFrameStart, report.TimeFrameLength, _regionalSettings));
		}

		private void ShowReport(string id)
		{
			// The browser is fetched before the async operation starts, so a missing browser fails
			// on the calling side instead of inside the operation.
			var browser = GuardedGetReportBrowser();

			// First throws if no subset holds the id any more.
			ReportDescriptor report = MergedSubsetReports.First(reportDescriptor => reportDescriptor.Id == id);

			GuardedGetTrackableAsyncOperationPerformer().Execute(
				new DelegatingAsyncOperationDescription(_resourceProvider.GetString_Report_OpeningReport(), _ =>
				{
					// The work delegate only fetches the body and returns the presenting action,
					// so retrieving and showing are separate steps handed to the performer.
					string reportBody = browser.GetReportBody(id);
					return () => GuardedGetHtmlPresenter().Present( GetReportViewerCaption(report), reportBody);
				}));
		}

		private void SaveReport(string id)
		{
			var reportFileNameGenerator = Guard.GetNotNull(ReportFileNameGenerator, () => new InvalidOperationException("ReportFileNameGenerator not set"));
			ReportDescriptor descriptor = MergedSubsetReports.First(t => t.Id == id);
			// The suggested file name is built from the report's name, its generation date and the
			// localized extension.
			string fileName = reportFileNameGenerator.GenerateReportFileName(descriptor.Name, descriptor.GenerationDate, _resourceProvider.GetString_ReportExtension());

			var filePathRequester = Guard.GetNotNull(SaveFilePathRequester, () => new InvalidOperationException("SaveFilePathRequester not set"));
			// The write happens only in the callback, which receives the chosen path.
			filePathRequester.RequestFilePath(fileName, _filter,
				 path => SaveReportsToFolder(id, path));
		}

		private void SaveReportsToFolder(string id, string filePath)
		{
			var browser = GuardedGetReportBrowser();

			GuardedGetTrackableAsyncOperationPerformer().Execute(
				new DelegatingAsyncOperationDescription(_resourceProvider.GetString_Report_SavingReports(), tracker =>
				{
					// WriteAllText creates the file or overwrites an existing one, and there is
					// nothing to present afterwards, so the returned action does nothing.
					File.WriteAllText(filePath, browser.GetReportBody(id));
					return new Action(Actions.DoNothing);
				}));
		}

		private void DeleteReports(IEnumerable<string> ids)
		{
			var browser = GuardedGetReportBrowser();
			// Materialises the lazy id sequence now, because the deletion runs later, after
			// confirmation, when the selection it came from may have changed.
			ids = ids.ToArray();

			GuardedConfirmationRequester().RequestConfirmation(
				_resourceProvider.GetString_Report_DeleteConfiguration(), () =>
				GuardedGetTrackableAsyncOperationPerformer().Execute(
				new DelegatingAsyncOperationDescription(_resourceProvider.GetString_Report_DeletingReports(), tracker =>
				{
					foreach (string id in ids)
					{							
						browser.Remove(id);
						// TotalWork equals the id count, so for three ids progress goes 1, 2, 3
						// and reaches the total after the last removal.
						tracker.WorkProcessed += 1;
					}

					return new Action(Actions.DoNothing);
				}) { TotalWork = ids.Count() } ));
		}

		/// <summary>
		/// Each guarded getter reads its injected property at the moment of use and fails through
		/// the guard when it is unset.
		/// </summary>
		private IReportBrowser GuardedGetReportBrowser()
		{
			return AdvancedGuard.GetNotNullProperty(() => ReportBrowser);
		}

		private IConfirmationRequester GuardedConfirmationRequester()
		{
			return AdvancedGuard.GetNotNullProperty(() => ConfirmationRequester);
		}

		private IHtmlPresenter GuardedGetHtmlPresenter()
		{
			return AdvancedGuard.GetNotNullProperty(() => HtmlPresenter);
		}

		private ITrackableAsyncOperationPerformer GuardedGetTrackableAsyncOperationPerformer()
		{
			return AdvancedGuard.GetNotNullProperty(() => TrackableAsyncOperationPerformer);
		}
	}
}
