/*
 * Holds the license details shown on the dashboard and notifies the view when they change. Each
 * settable property ignores a value equal to the current one and otherwise raises a change
 * notification for itself. ExpirationDate is write-only and feeds the formatted ExpirationInfo,
 * and LicenseSettingsActivator turns the supplied action into a bindable command.
 */
using System;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
    public class DashboardLicenseViewModel : ViewModelBase
    {
        /// <summary>
        /// Placeholder text shown as ExpirationInfo when no expiration date is known.
        /// </summary>
        private readonly string _emptyExpirationDate;

        private bool _valid;
        private string _functionality;
        private string _status;
        private string _expirationInfo;
        private bool _willExpireSoon;
        private uint _licencedMailboxNumber;
        private string _additionalLicenseStatus;

        /// <summary>
        /// Both arguments are required: the action must not be null, and the placeholder must not
        /// be empty because it is shown whenever no date is set.
        /// </summary>
        public DashboardLicenseViewModel(string emptyExpirationDate, System.Action licenseSettingsActivator)
        {
            AdvancedGuard.CheckValuesNotNull(licenseSettingsActivator);

            Guard.CheckNotEmpty(emptyExpirationDate, "emptyExpirationDate");

            _emptyExpirationDate = emptyExpirationDate;
            // Starts with the placeholder so the view shows it before any date is assigned.
            _expirationInfo = emptyExpirationDate;

            LicenseSettingsActivator = new CommandSkeleton(licenseSettingsActivator);
        }

        public bool Valid
        {
            get
            {
                return _valid;
            }
            set
            {
                // Skipping equal values avoids raising change notifications, and the view updates
                // that follow them, when nothing changed.
                if (value == _valid)
                {
                    return;
                }

                _valid = value;

                InvokePropertyChanged(() => Valid);
            }
        }

        public string Functionality
        {
            get
            {
                return _functionality;
            }
            set
            {
                if (value == _functionality)
                {
                    return;
                }

                _functionality = value;

                InvokePropertyChanged(() => Functionality);
            }
        }

        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (value == _status)
                {
                    return;
                }

                _status = value;

                InvokePropertyChanged(() => Status);
            }
        }

        public string ExpirationInfo
        {
            get
            {
                return _expirationInfo;
            }
            private set
            {
                // String equality here is by value, so assigning the same formatted date again
                // raises nothing.
                if (value == _expirationInfo)
                {
                    return;
                }

                _expirationInfo = value;

                InvokePropertyChanged(() => ExpirationInfo);
            }
        }

        /// <summary>
        /// Write-only: the view reads ExpirationInfo instead. Setting null falls back to the
        /// placeholder, while a date is formatted as a short date in the current culture.
        /// </summary>
        public DateTime? ExpirationDate
        {
            set
            {
                ExpirationInfo = value.HasValue
                    ? value.Value.ToShortDateString()
                    : _emptyExpirationDate;
            }
        }

        public bool WillExpireSoon
        {
            get
            {
                return _willExpireSoon;
            }
            set
            {
                if (value == _willExpireSoon)
                {
                    return;
                }

                _willExpireSoon = value;

                InvokePropertyChanged(() => WillExpireSoon);
            }
        }

        public uint LicencedMailboxNumber
        {
            get
            {
                return _licencedMailboxNumber;
            }
            set
            {
                if (value == _licencedMailboxNumber)
                {
                    return;
                }

                _licencedMailboxNumber = value;

                InvokePropertyChanged(() => LicencedMailboxNumber);
            }
        }

        public string AdditionalLicenseStatus
        {
            get
            {
                return _additionalLicenseStatus;
            }
            set
            {
                if (value == _additionalLicenseStatus)
                {
                    return;
                }

                _additionalLicenseStatus = value;

                InvokePropertyChanged(() => AdditionalLicenseStatus);
            }
        }

        /// <summary>
        /// Executing the command runs the action passed to the constructor.
        /// </summary>
        public ICommand LicenseSettingsActivator { get; private set; }

    }
}
