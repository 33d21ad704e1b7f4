/*
 * Maintains the actions shown for the quarantine grid's current selection and splits them into
 * directly visible ones and one overflow entry. Each CurrentSelectionChanged rebuilds Items from
 * the grid's context-menu actions, putting four predefined commands first in fixed order, with
 * disabled placeholders for any the grid lacks, then the rest. The named properties look actions
 * up by localized name, and WrappedActions groups everything past VisibleActionsCount.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
	#region Usings

	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Enterprise.Common;
	using Enterprise.Common.Collections;
	using Enterprise.Common.Localizing;
	using Enterprise.Ui.Mmc.Presentation.Commands;
	using Enterprise.Ui.Mmc.Presentation.ViewModel;
	using Lanrodex.Ui.Mmc.Backup.Collections;
	using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;
	#endregion

	public class WrappableContextActionList : ViewModelBase
	{
		#region Constructors
		public WrappableContextActionList(
			QuarantineGridViewModel gridViewModel, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new { gridViewModel, resourceProvider });
			
			_gridViewModel = gridViewModel;
			_resourceProvider = resourceProvider;
			// Needs _resourceProvider assigned above; the localized names are read once here.
			_predefinedCommands = CreateCommandNames();
			_gridViewModel.CurrentSelectionChanged += _ => RepopulateSelf();
			Items = new List<CompositeAction>();
		}
		#endregion
		#region Public Properties

		public ICollection<CompositeAction> Items
		{
			get
			{
				return _items;
			}
			
			private set
			{
				// Reference check only; RepopulateSelf always passes a new list, so every rebuild
				// raises the notification.
				if (value == _items)
				{
					return;
				}
				
				_items = value;
				InvokePropertyChanged(() => Items);
			}
		}
		
		public CompositeAction DeleteObjectAction
		{
			get
			{
				return FindActionByName(
					_resourceProvider.GetString_Backup_DeleteObject());
			}
		}

		public CompositeAction ShowPropertiesAction
		{
			get
			{
				return FindActionByName(
					_resourceProvider.GetString_Common_Properties());
			}
		}

		public CompositeAction SendToRecipientsAction
		{
			get
			{
				return FindActionByName(
					_resourceProvider.GetString_Backup_SendObjectToRecipients());
			}
		}
		
		public CompositeAction SaveObjectAction
		{
			get
			{
				return FindActionByName(
					_resourceProvider.GetString_Backup_SaveObjectToDisk());
			}
		}
		public CompositeAction SendForAnalysisAction
		{
			get
			{
				// This name is not among the predefined commands, so a real action appears only
				// when the grid supplies one.
				return FindActionByName(
					_resourceProvider.GetString_Backup_SendObjectForAnalysis());
			}
		}

		public CompositeAction WrappedActions
		{
			get
			{
				// With 6 items and VisibleActionsCount 4, items 5 and 6 are wrapped; with a count
				// of 6 the result is null.
				return WrapActionsAt(
					_items, _visibleActionsCount);
			}
		}

		public int VisibleActionsCount
		{
			get
			{
				return _visibleActionsCount;
			}
			set
			{
				if (value == _visibleActionsCount)
				{
					return;
				}
				_visibleActionsCount = value;
				// Only WrappedActions depends on the count, so it alone is announced.
				InvokePropertyChanged(() => WrappedActions);
			}
		}
		#endregion
		#region Non-Public Methods

		private void RepopulateSelf()
		{
			var actions = new List<CompositeAction>();
			actions.ReplaceContentWithRange(
				BuildFullActionList(_gridViewModel.ContextMenuItems.ActionsList));
			Items = actions;
			// The named properties are recomputed by lookup, so each is announced again after
			// Items changes.
			InvokePropertyChanged(() => ShowPropertiesAction);
			InvokePropertyChanged(() => DeleteObjectAction);
			InvokePropertyChanged(() => SendToRecipientsAction);
			InvokePropertyChanged(() => SaveObjectAction);
			InvokePropertyChanged(() => SendForAnalysisAction);
			InvokePropertyChanged(() => WrappedActions);
		}
		private CompositeAction FindActionByName(string name)
		{
			var supportedAction =
				(from action in _items where action.Name == name select action)
					.FirstOrDefault();
			// When no action matches, a new placeholder is built on every read, so repeated reads
			// give different instances.
			return supportedAction ??
				   new CompositeAction(
					name, string.Empty, -1,
					new AggregateCommand());
		}

		private IEnumerable<CompositeAction> BuildFullActionList(
			IEnumerable<CompositeAction> supportedActions)
		{
			// Missing predefined actions become placeholders whose command does nothing and can
			// never execute, so the four slots keep their order.
			var fullActions = (
				from
					entry in _predefinedCommands.Select(
						predefinedCommand => new
						{
							predefinedCommand,
							supportedAction =
								supportedActions
									.FirstOrDefault(
										item => item.Name ==
												predefinedCommand)
						})
						.Select(e => e.supportedAction ??
									 new CompositeAction(
										 e.predefinedCommand,
										 string.Empty, -1,
										 new RelayCommand(
											 e.predefinedCommand,
											 Actions.DoNothing,
											 _ => false)))
				select entry).ToList();
			// Appends the grid's remaining actions after the predefined slots without repeating
			// those already placed.
			var otherActions =
				supportedActions.Except(fullActions).ToList();
			return fullActions.Concat(otherActions);
		}

		private CompositeAction WrapActionsAt(
			IEnumerable<CompositeAction> actions, int index)
		{
			// Only exact equality gives null; a larger index yields an entry with no children.
			if (index == actions.Count()) return null;
			CompositeAction[] otherActions =
				actions.Skip(index).ToArray();
			return new CompositeAction(
				_resourceProvider.GetString_Backup_Additionally(),
				string.Empty,
				-1,
				RelayCommand.EmptyCommand,
				new ObservableReadOnlyCollection<CompositeAction>(
					otherActions));
		}

		private string[] CreateCommandNames()
		{
			return new string[]
		           	{
						_resourceProvider.GetString_Backup_DeleteObject(),
						_resourceProvider.GetString_Common_Properties(),
						_resourceProvider.GetString_Backup_SendObjectToRecipients(),
						_resourceProvider.GetString_Backup_SaveObjectToDisk()
		           	};
		}
		#endregion
		#region Non-Public Members

		private readonly QuarantineGridViewModel _gridViewModel;
		private readonly IResourceProvider _resourceProvider;
		private readonly string[] _predefinedCommands;
		private ICollection<CompositeAction> _items;
		/// <summary>
		/// Defaults to 0, so all actions are wrapped until the view sets a count.
		/// </summary>
		private int _visibleActionsCount;
		#endregion

	}
}
