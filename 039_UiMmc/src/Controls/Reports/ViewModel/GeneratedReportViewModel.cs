/*
 * Turns one report descriptor into display strings for a row of the report list and relays the
 * row's show command and selection changes as events. All fields are computed once in the
 * constructor from the descriptor, the regional format provider and the given time zone. The
 * generation moment is shown in local time, while the reporting period is shown in UTC dates.
 */
using System;
using System.Windows.Input;

using Configuration.SecurityForExchange.Statistics;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Controls.Reports.ViewModel
{
	public class GeneratedReportViewModel : ViewModelBase
	{
		private bool _isSelected;
		private readonly IResourceProvider _resourceProvider;
		private readonly IFormatProvider _regionalSettings;

		public GeneratedReportViewModel(ReportDescriptor reportDescriptor, IResourceProvider resourceProvider, IFormatProvider regionalSettings, TimeZoneInfo localTimeZone)
		{
			AdvancedGuard.CheckValuesNotNull(resourceProvider, regionalSettings, localTimeZone);

			_resourceProvider = resourceProvider;
			_regionalSettings = regionalSettings;
			Name = reportDescriptor.Name;
			Type = reportDescriptor.Type.GetLocalizedValue(_resourceProvider);
			Id = reportDescriptor.Id;

			// The generation moment is converted to the given zone before splitting it into a
			// short date ("d") and a long time ("T") string.
			var localDate = TimeZoneInfo.ConvertTime(reportDescriptor.GenerationDate, localTimeZone);
			Date = GetLocalDateString(localDate);
			Time = GetLocalTimeString(localDate);
			// The end of the time frame is exclusive, so one day is taken off it: a frame starting
			// on day 1 whose end is day 8 shows as day 1 to day 7.
			Period = GetUtcDateString(reportDescriptor.TimeFrameStart) + " - " + GetUtcDateString(reportDescriptor.TimeFrameEnd - TimeSpan.FromDays(1));
			DetailLevel = reportDescriptor.Detalization.GetLocalizedValue(_resourceProvider);

			// Executing Show raises ShowRequested, which the list view model wires to opening this
			// report by id.
			Show = new CommandSkeleton(() => ShowRequestedImplementation());
		}

		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				_isSelected = value;
				// SelectedChanged fires before the property change notification, so listeners see
				// the new value when they are called.
				SelectedChanged();

				InvokePropertyChanged(() => IsSelected);
			}
		}

		public string Name {get; private set;}
		public string Type {get; private set;}
		public string Date {get; private set;}
		public string Time {get; private set;}
		public string DetailLevel {get; private set;}
		public string Period { get; private set; }
		public string Id { get; private set; }
		public ICommand Show { get; set; }

		/// <summary>
		/// Both events start with a do-nothing handler, so raising them with no subscribers does
		/// not throw.
		/// </summary>
		public event Action SelectedChanged = Actions.DoNothing;
		public event Action ShowRequested = Actions.DoNothing;

		private void ShowRequestedImplementation()
		{
			ShowRequested();
		}

		private string GetLocalDateString(DateTimeOffset dateTime)
		{
			return FormatDate(dateTime);
		}

		private string GetLocalTimeString(DateTimeOffset dateTime)
		{
			return dateTime.ToString("T", _regionalSettings);
		}

		private string GetUtcDateString(DateTimeOffset dateTime)
		{
			// Period dates are converted to UTC before formatting, unlike the generation date,
			// which uses the local zone.
			return FormatDate(dateTime.ToUniversalTime());
		}

		private string FormatDate(IFormattable dateTime)
		{
			return dateTime.ToString("d", _regionalSettings);
		}
	}
}
