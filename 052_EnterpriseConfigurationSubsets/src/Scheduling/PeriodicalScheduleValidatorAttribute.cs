/*
 * Attribute, allowed once on an interface or class, that creates a PeriodicalScheduleValidator
 * with its Tag and Negated; targetType is ignored.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class PeriodicalScheduleValidatorAttribute : ValueValidatorAttribute
    {
        protected override Validator DoCreateValidator(System.Type targetType)
        {
            return new PeriodicalScheduleValidator(Tag, Negated);
        }
    }
}
