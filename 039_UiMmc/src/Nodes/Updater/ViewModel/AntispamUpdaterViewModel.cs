/*
 * Antispam updater page model: it feeds the base update view model with antispam task settings and
 * status. The record count is hidden. Settings must be assigned before any base property reads
 * them.
 */
using Configuration.SecurityForExchange.Updates;
using Enterprise.Common.Interop;
using Enterprise.Common.Localizing;
using Enterprise.Common.XmlSerialization;
using Enterprise.Configuration.Subsets.Updates;
using Enterprise.Ui.Mmc.Presentation.Controls.Updater.ViewModel;

namespace Ui.Mmc.Nodes.Updater.ViewModel
{
	public class AntispamUpdaterViewModel : BasesUpdateViewModel
	{
		private IAntispamUpdaterTaskSubset _settings;

		/// <summary>
		/// Passing false for showRecordCount makes the base report the record count as Collapsed.
		/// </summary>
		public AntispamUpdaterViewModel(BasesUpdateViewModelArguments basesUpdateViewModelArguments,
			BasesIssueDateViewModel basesIssueDateViewModel)
			: base(basesUpdateViewModelArguments, false, basesIssueDateViewModel)
		{
		}

		public IAntispamUpdaterTaskSubset Settings
		{
			get { return _settings; }
			// OnModelChanged rebinds the schedule and the user source to the new settings and then
			// refreshes all bindings.
			set
			{
				_settings = value;
				OnModelChanged();
			}
		}

		public IAntispamUpdateStatusSubset Status
		{
			// Write-only: the base LastUpdateStatus setter copies the issue date, the state and
			// the result text from the status.
			set
			{
				Enterprise.Common.Guard.CheckNotNull(value, "value");
				LastUpdateStatus = value;
			}
		}

		protected override IUpdaterTaskSettings UpdaterTaskSettings
		{
			// Every base getter that touches settings goes through this. A null Settings makes
			// them throw NullReferenceException.
			get { return Settings; }
		}
	}
}
