/*
 * Antivirus updates view model built on BasesUpdateViewModel, passing true as the base's second
 * constructor argument. Assigning Settings raises the model-changed notification. Assigning Status
 * copies its record count and keeps the status as the last update status.
 */
using Enterprise.Common;
using Enterprise.Configuration.Subsets.Updates;
using Ui.Mmc.Controls.Updater;
using System;

namespace Ui.Mmc.Nodes.Updater.ViewModel
{
    public class AntivirusUpdaterViewModel : BasesUpdateViewModel
    {
        private IAntivirusUpdaterTaskSubset _settings;
        

        public AntivirusUpdaterViewModel(BasesUpdateViewModelArguments basesUpdateViewModelArguments, BasesIssueDateViewModel basesIssueDateViewModel) 
            : base(basesUpdateViewModelArguments, true, basesIssueDateViewModel)
        {
        }

        public IAntivirusUpdaterTaskSubset Settings
        {
            get { return _settings; }
            set
            {
                _settings = value;
                OnModelChanged();
            }
        }

        public IAntivirusUpdateStatusSubset Status
        {
            set
            {
                // A null status throws before RecordCount or LastUpdateStatus changes.
                Guard.CheckNotNull(value, "value");

                // When NumberOfRecords is null, RecordCount becomes 0. When it is 1200,
                // RecordCount becomes 1200.
                RecordCount = value.NumberOfRecords != null ? value.NumberOfRecords.Value : 0;
                LastUpdateStatus = value;
            }
        }

        protected override IUpdaterTaskSettings UpdaterTaskSettings
        {
            // Throws InvalidOperationException while Settings is unassigned.
            get{ return Guard.GetNotNull(Settings, () => new InvalidOperationException("UpdaterTaskSettings not set.")); }
        }
    }
}
