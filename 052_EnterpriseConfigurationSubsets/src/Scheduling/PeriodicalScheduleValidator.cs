/*
 * Validates a periodical schedule. Only when PeriodType is Day does it cap TimesPerPeriod at
 * MaximumNumberOfDaysForEveryNthDayPeriodicSchedule, logging a localized message with that limit
 * filled in. The base is given a null template, so both default-template properties throw and the
 * message must come from the resource.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Scheduling;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    public sealed class PeriodicalScheduleValidator : ValueValidator<IPeriodicalScheduleSubset>
    {
        public PeriodicalScheduleValidator(string tag, bool negated)
            : base(null, tag, negated)
        {
        }

        protected override void DoValidate(IPeriodicalScheduleSubset objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Null produces no result here.
            if (objectToValidate == null)
            {
                return;
            }

            // Other period types rely only on the 1 to 360 range validator; for example, Week with
            // 300 passes here.
            if (objectToValidate.PeriodType != PeriodType.Day)
            {
                return;
            }

            // Day with 49 passes, while Day with 50 reaches the failure below.
            if (objectToValidate.TimesPerPeriod <= Constants.MaximumNumberOfDaysForEveryNthDayPeriodicSchedule)
            {
                return;
            }

            var message = string.Format(ResourceProvider.Default.GetString_Configuration_PeriodicalScheduleValidatorMessage(), Constants.MaximumNumberOfDaysForEveryNthDayPeriodicSchedule);
            LogValidationResult(validationResults, message, currentTarget, key);
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get
            {
                throw new System.NotSupportedException("DefaultNonNegatedMessageTemplate is not supported by " + GetType());
            }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get
            {
                throw new System.NotSupportedException("DefaultNegatedMessageTemplate is not supported by " + GetType());
            }
        }
    }
}
