/*
 * Builds the context actions offered for a selection of quarantine metadata items. An empty
 * selection gets ContextActions.Empty. Any other selection gets a properties action, every
 * available action whose CanExecute accepts the selection, and the delete action. A single item's
 * properties are assembled locally from its payload. Several items' consolidated properties are
 * fetched from the pane model's backup reader through an async command run under a blocking
 * progress tracker. Both paths end in ShowPropertiesDialog, which hosts a WPF view inside a
 * Windows Forms dialog and wires its close command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.Dialogs;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Lanrodex.Ui.Mmc.Backup.Actions;
using Lanrodex.Ui.Mmc.Backup.Collections;
using Lanrodex.Ui.Mmc.Backup.Model;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;
using BackupServices.ClientFacade;
using BackupServices.ClientFacade.MetadataStorageService;
using BackupServices.ClientFacade.QuarantineBackupMetadata;
using Ui.Mmc.Controls.Backup.MVVM.View;
using Ui.Mmc.Controls.Backup.QuarantineGrid;
using CompositeAction = Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane.CompositeAction;
using Enterprise.Resources.Strings;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.ActionPane
{
	public class ContextActionsProvider : IContextActionsProvider
	{
		/// <summary>
		/// Candidate actions; each one is offered only when its CanExecute accepts the current
		/// selection.
		/// </summary>
		private readonly IEnumerable<IUserActivatableBackupAction> _availableActions;
		private readonly IBackupActionExecuterFactory _actionExecuterFactory;
		private readonly IDialogPresenter _dialogPresenter;
		private readonly BackupPaneModel _backupPaneModel;
		private readonly ISynchronizationContext _synchronizationContext;
		/// <summary>
		/// Kept apart from the candidate list and wrapped for every non-empty selection without a
		/// CanExecute check.
		/// </summary>
		private readonly IUserActivatableBackupAction _deleteAction;
		/// <summary>
		/// Used by the blocking executer to track and stop the consolidated-properties fetch.
		/// </summary>
		private readonly IStoppableProgressTrackerFacility _progressTrackerFacility;
		private readonly IGeneralErrorPresenter _errorPresenter;
		private readonly IResourceProvider _resourceProvider;
		private readonly IJobExecuter _jobExecuter;
		/// <summary>
		/// Passed into each single-item grid view model so that its values are formatted with these
		/// regional settings.
		/// </summary>
		private readonly IFormatProvider _regionalSettingsProvider;


		public ContextActionsProvider(IEnumerable<IUserActivatableBackupAction> availableActions,
									  IBackupActionExecuterFactory actionExecuterFactory,
									  IDialogPresenter dialogPresenter,
									  BackupPaneModel backupPaneModel,
									  ISynchronizationContext synchronizationContext,
									  IUserActivatableBackupAction deleteAction,
									  IStoppableProgressTrackerFacility progressTrackerFacility,
									  IGeneralErrorPresenter errorPresenter,
									  IResourceProvider resourceProvider,
									  IFormatProvider regionalSettingsProvider,
									  IJobExecuter jobExecuter)
		{
			AdvancedGuard.CheckValuesNotNull(availableActions, actionExecuterFactory, dialogPresenter, backupPaneModel, synchronizationContext, deleteAction, progressTrackerFacility, errorPresenter, resourceProvider, regionalSettingsProvider, jobExecuter);

			_availableActions = availableActions;
			_actionExecuterFactory = actionExecuterFactory;
			_dialogPresenter = dialogPresenter;
			_backupPaneModel = backupPaneModel;
			_synchronizationContext = synchronizationContext;
			_deleteAction = deleteAction;
			_progressTrackerFacility = progressTrackerFacility;
			_errorPresenter = errorPresenter;
			_resourceProvider = resourceProvider;
			_regionalSettingsProvider = regionalSettingsProvider;
			_jobExecuter = jobExecuter;
		}

		public ContextActions GetAppropriateActionsForObjects(TypedQuarantineMetadata[] objects)
		{
			Guard.CheckNotNull(objects, "objects");

			// An empty selection produces no actions at all, not even properties or delete.
			if (objects.Count() == 0)
				return ContextActions.Empty;

			// Exactly one item gets the detailed view. Two or more get the consolidated one, which
			// satisfies that method's guard because zero was already handled above.
			var singlePropertiesShower = objects.Count() == 1 ?
				CreateSingleItemPropertiesShower(objects.Single()) :
				CreateMultipleItemsPropertiesShower(objects.Select(item => item.MetadataId));

			// The filter is deferred, so CanExecute runs once per action when
			// CreateActionsForSelection materializes it with ToArray.
			var applicableActions = _availableActions.Where(action => action.CanExecute(objects));

			return new ContextActions(CreateActionsForSelection(applicableActions, objects),
									  singlePropertiesShower,
									  CreateCompositeAction(_deleteAction, objects));
		}

		/// <summary>
		/// The grid item view model and the dialog are built only when the command executes, not
		/// when the action is created.
		/// </summary>
		private CompositeAction CreateSingleItemPropertiesShower(TypedQuarantineMetadata metadata)
		{
			return new CompositeAction(
				EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_Properties(_resourceProvider),
				EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_EmailPropertiesDescription(_resourceProvider),
				9,
				new MVVM.ViewModel.Utils.RelayCommand(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_Properties(_resourceProvider), _ => ShowGridItemProperties(new QuarantineGridItemViewModel(metadata, _resourceProvider, _regionalSettingsProvider))));
		}

		private CompositeAction CreateMultipleItemsPropertiesShower(IEnumerable<int> objectIds)
		{
			// This path is reached only for selections of two or more, so a smaller count means a
			// caller bypassed GetAppropriateActionsForObjects.
			Guard.CheckTrue(objectIds.Count() > 1, "objectIds count < 2");

			return new CompositeAction(
				EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_Properties(_resourceProvider),
				EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_ConsolidatedPropertiesDescription(_resourceProvider),
				20,
				new MVVM.ViewModel.Utils.RelayCommand(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_Properties(_resourceProvider),
				_ => ShowConsolidatedObjectProperties(objectIds)));
		}

		private ObservableReadOnlyCollection<CompositeAction> CreateActionsForSelection(IEnumerable<IUserActivatableBackupAction> applicableActions, IEnumerable<TypedQuarantineMetadata> objects)
		{
			var actions = applicableActions.Select(action => CreateCompositeAction(action, objects));
			// ToArray fixes the list at creation, so the collection does not re-run CanExecute
			// later.
			return new ObservableReadOnlyCollection<CompositeAction>(actions.ToArray());
		}

		/// <summary>
		/// The selection is captured in a closure, and the executer factory receives a delegate
		/// that returns it whenever the command runs.
		/// </summary>
		private CompositeAction CreateCompositeAction(IUserActivatableBackupAction action, IEnumerable<TypedQuarantineMetadata> objects)
		{
			return new CompositeAction(
				action.LocalizedName,
				action.Description,
				action.IconIndex,
				_actionExecuterFactory.CreateCommand(action, () => objects));
		}

		private void ShowGridItemProperties(QuarantineGridItemViewModel item)
		{
			// The row order here is the display order. The two separators split identity, message
			// and host data from the verdict and size.
			var values = new List<ViewModelBase>
			             	{
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_Virus(_resourceProvider),	item.Metadata.Payload.Virus),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_ObjectType(_resourceProvider),	item.ItemType),
			             		new BackupObjectSinglePropertySeparator(),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_From(_resourceProvider),	item.Metadata.Payload.FromAddress),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_To(_resourceProvider),	item.Metadata.Payload.ToAddresses),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_Cc(_resourceProvider),	item.Metadata.Payload.CcAddresses),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_ObjectName(_resourceProvider), item.Metadata.Payload.ObjectName),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_RoundedSize(_resourceProvider), item.FormattedRoundedSize),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_Subject(_resourceProvider), item.Metadata.Payload.Subject),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_Path(_resourceProvider),	item.Metadata.Payload.Path),
								new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_ServerHostName(_resourceProvider),	item.Metadata.Payload.ServerHostName),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_VirtualServerName(_resourceProvider),	item.Metadata.Payload.VirtualServerName),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_ClusterName(_resourceProvider),	item.Metadata.Payload.ClusterName),
								new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_TimeReceived(_resourceProvider), item.TimeReceived.ToString()),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_TimeSent(_resourceProvider), item.TimeSent.ToString()),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_EngineDatabaseCreationTime(_resourceProvider),	item.Metadata.Payload.EngineDatabaseCreationTime.ToString()),
			             		new BackupObjectSinglePropertySeparator(),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_Verdict(_resourceProvider), item.ScanResult),
			             		new BackupObjectSinglePropertyViewModel(ResourcesStringsResourceProviderHelper.GetString_Backup_Size(_resourceProvider), item.FormattedSize),
			             	};

			// The header pair labels the two columns of the dialog's property/value grid.
			var viewModel = new BackupObjectPropertiesViewModel(
				new KeyValuePair<string, string>(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_WordProperty(_resourceProvider),
				EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_WordValue(_resourceProvider)),
				values);
			
			ShowPropertiesDialog(EnterpriseResourcesStringsResourceProviderHelper.GetString_Common_Properties(_resourceProvider), viewModel);
		}
		
		private void ShowConsolidatedObjectProperties(IEnumerable<int> objectIds)
		{
			// This is filled on the background job and read only after TryExecute reports success,
			// so it stays null on failure or cancellation.
			DataTable recordset = null;
			// The localized title is a format string, and the "selected objects" text is inserted
			// into it.
			string commandName = string.Format(EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_PropertiesTitle(_resourceProvider), EnterpriseResourcesStringsResourceProviderHelper.GetString_Backup_SelectedObjects(_resourceProvider));
			// This fails immediately if the pane model has no reader, rather than failing later
			// inside the async job.
			var backupReader = Guard.GetNotNull(_backupPaneModel.BackupReader, "BackupPaneModel.BackupReader should always have a non-null BackupReader.");

			var command = new CommandSkeleton(() =>
			                                  	{
			                                  		recordset = backupReader.GetConsolidatedProperties(objectIds);
			                                  	});
			var commandExecuter = AsyncCommandExecuter.CreateAsyncCommandExecuter(_synchronizationContext, command, _jobExecuter, _errorPresenter);
			var blockingExecuter = new AsyncCommandBlockingExecuter(_progressTrackerFacility, commandExecuter, _errorPresenter, commandName);

			// On failure or stop no dialog is shown. Any error reporting is left to the executers,
			// which hold the error presenter.
			if (!blockingExecuter.TryExecute())
				return;

			// Column 0 is the property name and column 1 is the value. The indexed Select makes
			// isSpecial true only for the last row: with 3 rows, i is 2 on the last one and ++i
			// gives 3, which equals Rows.Count.
			var values = recordset.Rows.Cast<DataRow>().Select(((row, i) => (ViewModelBase)new BackupObjectSinglePropertyViewModel(row[0].ToString(), GetStringPresentation(row[1]), ++i == recordset.Rows.Count))).ToList();
			// The header comes from the recordset's own column captions, unlike the single-item
			// dialog, which uses fixed localized words.
			var viewModel = new BackupObjectPropertiesViewModel(GetRecordsetFieldNames(recordset), values);
			ShowPropertiesDialog(commandName, viewModel);
		}

		private void ShowPropertiesDialog(string commandName, BackupObjectPropertiesViewModel viewModel)
		{
			var objectPropertiesView = new BackupObjectPropertiesView {DataContext = viewModel};
			var hostingForm = new WindowsFormHostingWpfView(commandName) { View = objectPropertiesView };

			// The close command is assigned before ShowDialog so the view's close binding already
			// targets this hosting form when it opens.
			viewModel.CloseCommand = new CommandSkeleton(hostingForm.Close);

			_dialogPresenter.ShowDialog(hostingForm);
		}



		private static KeyValuePair<string, string> GetRecordsetFieldNames(DataTable recordset)
		{
			// Both columns are required: the first supplies the property header and the second the
			// value header.
			Guard.CheckTrue(recordset.Columns.Count >= 2, "recordset should contain at least 2 columns: one for property name and one for property value.");
			return new KeyValuePair<string, string>(recordset.Columns[0].Caption, recordset.Columns[1].Caption);
		}

		private static string GetStringPresentation(object obj)
		{
			// DateTime values are converted to local time before formatting. For a value whose
			// Kind is Unspecified, ToLocalTime treats it as UTC.
			if (obj is DateTime)
			{
				var date = (DateTime) obj;
				return date.ToLocalTime().ToString();
			}

			// A DB null value comes through as DBNull and reaches ToString here, while a plain
			// null becomes an empty string.
			return (obj ?? string.Empty).ToString();

		}
	}
}
