/*
 * Implements the persistence and subset-saving interfaces only to get a hook at load time.
 * IsModified is always false, Validate always returns true, Save does nothing and Modified is
 * never raised here. The constructor hands the context actions provider to the backup data view
 * model.
 */
#region Using Directives

using System;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Configuration;
using Ui.Mmc.Controls.Backup.MVVM.ViewModel;
using Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane;

#endregion

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils
{
	public class PostLoadViewModelAdjuster : IPersistenceManager, ISubsetSaver
	{
		private readonly FilteredBackupDataViewModel _backupDataViewModel;
		private readonly ISynchronizationContext _synchronizationContext;

		public PostLoadViewModelAdjuster(FilteredBackupDataViewModel backupDataViewModel, ISynchronizationContext synchronizationContext,
			IContextActionsProvider contextActionsProvider)
		{
			Guard.CheckNotNull(backupDataViewModel, "backupDataViewModel");
			Guard.CheckNotNull(synchronizationContext, "synchronizationContext");

			_backupDataViewModel = backupDataViewModel;
			_synchronizationContext = synchronizationContext;

			_backupDataViewModel.SetContextActionsProvider(contextActionsProvider);
		}

		public event EventHandler Modified;

		public bool IsModified
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The adjustments are passed to the synchronization context's Post instead of being run
		/// directly in Load.
		/// </summary>
		public void Load()
		{
			// WORKAROUND: adjustments should be performed when control is loaded, currently binding is too early
			_synchronizationContext.Post(() =>
				{
					_backupDataViewModel.IsSelected = true;
					// This makes WPF commands re-evaluate whether they can execute once the
					// selection has changed.
					CommandManager.InvalidateRequerySuggested();
				});
		}

		public bool Validate()
		{
			return true;
		}

		public void Save()
		{}
	}
}
