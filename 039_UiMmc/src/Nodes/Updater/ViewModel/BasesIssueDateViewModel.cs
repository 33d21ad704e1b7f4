/*
 * Describes how old the installed bases are for display: a formatted issue date, a red or black
 * brush, and a tooltip when the bases are older than a threshold. The abstract base does the
 * checks against the current UTC time from the injected provider. Each subclass supplies the
 * threshold, the localized message and the unit in which the age is counted: hours for antispam
 * and days for antivirus.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Media;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Updater.ViewModel
{
    public abstract class BasesIssueDateViewModel : ViewModelBase
    {
        protected readonly IResourceProvider ResourceProvider;
        private DateTime? _baseIssueDate;

        private readonly ICurrentTimeProvider _currentTimeProvider;

        protected BasesIssueDateViewModel(ICurrentTimeProvider currentTimeProvider, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(currentTimeProvider, resourceProvider);
            _currentTimeProvider = currentTimeProvider;
            ResourceProvider = resourceProvider;
        }

        public string IssueDate
        {
            get
            {
                // A missing date is shown as the localized corrupted-date text; otherwise the
                // stored time is converted to local time and printed in the general short date and
                // time format.
                return BaseIssueDate == null
                    ? EnterpriseResourcesStringsResourceProviderHelper.GetString_Update_CorruptedBasesDate(ResourceProvider)
                    : BaseIssueDate.Value.ToLocalTime().ToString("g");
            }
        }

        public DateTime? BaseIssueDate
        {
            get { return _baseIssueDate; }
            set
            {
                // The setter always notifies, even for an unchanged value, and raises every
                // derived property because each one is computed from this date when it is read.
                _baseIssueDate = value;

                InvokePropertyChanged(() => BasesIssueDateBrush);
                InvokePropertyChanged(() => IssueDate);
                InvokePropertyChanged(() => HeavilyOutdatedBasesTooltip);
                InvokePropertyChanged(() => IsHeavilyOutdatedBasesTooltipVisible);
            }
        }

        public Brush BasesIssueDateBrush
        {
            get
            {
                // Red when there is no date or when the age is strictly greater than the
                // threshold; an age exactly equal to the threshold stays black. The age is
                // computed on each read, so the brush only changes in the view when a notification
                // is raised.
                return BaseIssueDate == null || _currentTimeProvider.GetCurrentUtcTime().Subtract(BaseIssueDate.Value) > HeavilyOutdatedBasesThreshold
                    ? Brushes.Red
                    : Brushes.Black;
            }
        }

        public string HeavilyOutdatedBasesTooltip
        {
            get
            {
                if (BaseIssueDate == null)
                {
                    return string.Empty;
                }

                TimeSpan obsolescense = _currentTimeProvider.GetCurrentUtcTime().Subtract(BaseIssueDate.Value);
                if (obsolescense > HeavilyOutdatedBasesThreshold)
                {
                    // The message takes the age, counted in the subclass's unit, as its format
                    // argument.
                    return string.Format( HeavilyOutdatedBasesMessage, GetOutdatedBasesSubstraction(obsolescense));
                }

                return string.Empty;
            }
        }

        public bool IsHeavilyOutdatedBasesTooltipVisible
        {
            get { return !string.IsNullOrEmpty(HeavilyOutdatedBasesTooltip); }
        }

        protected abstract string HeavilyOutdatedBasesMessage { get; }
        protected abstract int GetOutdatedBasesSubstraction(TimeSpan obsolescense);
        protected abstract TimeSpan HeavilyOutdatedBasesThreshold { get; }
    }

    public class AntispamBasesIssueDateViewModel : BasesIssueDateViewModel
    {
        public AntispamBasesIssueDateViewModel(ICurrentTimeProvider currentTimeProvider, IResourceProvider resourceProvider)
            : base(currentTimeProvider, resourceProvider)
        {
        }

        protected override string HeavilyOutdatedBasesMessage
        {
            get { return EnterpriseResourcesStringsResourceProviderHelper.GetString_Update_AsBasesOutdated(ResourceProvider); }
        }

        protected override int GetOutdatedBasesSubstraction(TimeSpan obsolescense)
        {
            // Whole hours, rounded down: an age of 3 hours 40 minutes gives 3.
            return Convert.ToInt32(Math.Truncate(obsolescense.TotalHours));
        }

        protected override TimeSpan HeavilyOutdatedBasesThreshold
        {
            get { return TimeSpan.FromHours(1); }
        }
    }

    public class AntivirusBasesIssueDateViewModel : BasesIssueDateViewModel
    {
        public AntivirusBasesIssueDateViewModel(ICurrentTimeProvider currentTimeProvider, IResourceProvider resourceProvider)
            : base(currentTimeProvider, resourceProvider)
        {
        }

        protected override string HeavilyOutdatedBasesMessage
        {
            get { return EnterpriseResourcesStringsResourceProviderHelper.GetString_Update_AvBasesOutdated(ResourceProvider); }
        }

        protected override int GetOutdatedBasesSubstraction(TimeSpan obsolescense)
        {
            // Whole days, rounded down: an age of 2.9 days gives 2.
            return Convert.ToInt32(Math.Truncate(obsolescense.TotalDays));
        }

        protected override TimeSpan HeavilyOutdatedBasesThreshold
        {
            get { return TimeSpan.FromDays(1); }
        }
    }
}
