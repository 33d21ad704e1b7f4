/*
 * Holds the bindable status of one dashboard database: last update outcome, its time, failure
 * details, record count and issue date, plus a command running the supplied settings action.
 * Notifying setters raise PropertyChanged only on a real change, while name, caption, command and
 * record-count visibility are fixed at construction. Equals compares update outcome, issue date
 * and record count only.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using Enterprise.Common;
using Ui.Mmc.Nodes.Updater.ViewModel;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
	/// <summary>
	/// Represents details of the databases in the dashboard.
	/// </summary>
	public class DashboardDatabaseStatusViewModel : ViewModelBase, IEquatable<DashboardDatabaseStatusViewModel>
	{
		#region Fields

		bool _lastUpdateSucceeded;
		string _lastUpdateFailureDetails;
		DateTime? _dateOfLastUpdate;
		int? _recordsCount;
		DashboardDatabaseType _databaseType;

		#endregion

		#region Constructors

		public DashboardDatabaseStatusViewModel(string name,
			string updateSettingsCommandCaption,
			Action updateSettingsActivator,
			BasesIssueDateViewModel basesIssueDateViewModel,
			DashboardDatabaseType databaseType)
		{
			// Equals reads BaseIssueDate from both instances' BasesIssueDateViewModel, so it must
			// be present from the start.
			AdvancedGuard.CheckValuesNotNull(updateSettingsActivator, basesIssueDateViewModel);
			Guard.CheckNotEmpty(name, "name");
			Guard.CheckNotEmpty(updateSettingsCommandCaption, "updateSettingsCommandCaption");

			BasesIssueDateViewModel = basesIssueDateViewModel;

			Name = name;
			// Decided once from the constructor argument; assigning DatabaseType later does not
			// change it, so only databases built as Antivirus show a record count.
			RecordCountIsVisible = databaseType == DashboardDatabaseType.Antivirus;
			UpdateSettingsCommandCaption = updateSettingsCommandCaption;
			// The settings action is wrapped as an ICommand so the view can bind a button to it.
			UpdateSettingsActivator = new CommandSkeleton(updateSettingsActivator);
			DatabaseType = databaseType;
		}

		#endregion

		#region BindingProperties

		public BasesIssueDateViewModel BasesIssueDateViewModel { get; set; }

		public string Name { get; private set; }

		public bool LastUpdateSucceeded
		{
			get
			{
				return _lastUpdateSucceeded;
			}
			set
			{
				// Skipping equal values keeps bindings from receiving redundant PropertyChanged
				// events; every notifying setter below follows the same pattern.
				if (value == _lastUpdateSucceeded)
				{
					return;
				}
				_lastUpdateSucceeded = value;
				InvokePropertyChanged(() => LastUpdateSucceeded);
			}
		}

		public string LastUpdateFailureDetails
		{
			get
			{
				return _lastUpdateFailureDetails;
			}
			set
			{
				if (value == _lastUpdateFailureDetails)
				{
					return;
				}
				_lastUpdateFailureDetails = value;
				InvokePropertyChanged(() => LastUpdateFailureDetails);
			}
		}

		public DateTime? DateOfLastUpdate
		{
			get
			{
				return _dateOfLastUpdate;
			}
			set
			{
				// Lifted nullable comparison: null equals null, so clearing an already empty date
				// raises no notification.
				if (value == _dateOfLastUpdate)
				{
					return;
				}
				_dateOfLastUpdate = value;
				InvokePropertyChanged(() => DateOfLastUpdate);
			}
		}

		public int? RecordsCount
		{
			get
			{
				return _recordsCount;
			}
			set
			{
				if (value == _recordsCount)
				{
					return;
				}
				_recordsCount = value;
				InvokePropertyChanged(() => RecordsCount);
			}
		}

		public bool RecordCountIsVisible { get; private set; }

		public DashboardDatabaseType DatabaseType
		{
			get
			{
				return _databaseType;
			}
			set
			{
				if (value == _databaseType)
				{
					return;
				}
				_databaseType = value;
				InvokePropertyChanged(() => DatabaseType);
			}
		}

		public string UpdateSettingsCommandCaption { get; private set; }

		public ICommand UpdateSettingsActivator { get; private set; }

		#endregion
		
		public bool Equals(DashboardDatabaseStatusViewModel other)
		{
			if (other == null)
			{
				return false;
			}

			// Name, DatabaseType and caption are left out, so two databases with identical update
			// results compare equal.
			return _lastUpdateSucceeded == other._lastUpdateSucceeded &&
				_lastUpdateFailureDetails == other._lastUpdateFailureDetails &&
				_dateOfLastUpdate == other._dateOfLastUpdate &&
				BasesIssueDateViewModel.BaseIssueDate == other.BasesIssueDateViewModel.BaseIssueDate &&
		       _recordsCount == other._recordsCount;
		}

	}
}
