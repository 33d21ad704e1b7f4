// Stand-in for Enterprise Library Validation: RangeValidator<T>, checks that a value lies between
// two bounds. Message template arguments: {0} value, {1} key, {2} tag, {3} lower bound, {4} its
// type, {5} upper bound, {6} its type.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public class RangeValidator<T> : ValueValidator<T>
        where T : IComparable
    {
        private readonly T _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly T _upperBound;
        private readonly RangeBoundaryType _upperBoundType;

        public RangeValidator(T lowerBound, RangeBoundaryType lowerBoundType, T upperBound, RangeBoundaryType upperBoundType, string messageTemplate, bool negated)
            : base(messageTemplate, null, negated)
        {
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "The value must lie between {3} ({4}) and {5} ({6})."; }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return "The value must not lie between {3} ({4}) and {5} ({6})."; }
        }

        protected override void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            bool inRange = IsWithin(objectToValidate.CompareTo(_lowerBound), _lowerBoundType)
                && IsWithin(-objectToValidate.CompareTo(_upperBound), _upperBoundType);
            LogUnlessValid(inRange, validationResults, currentTarget, key,
                objectToValidate, key, Tag, _lowerBound, _lowerBoundType, _upperBound, _upperBoundType);
        }

        /// <summary>
        /// Whether a value on the inner side of the bound by comparison (positive), or on it
        /// (zero), is within.
        /// </summary>
        private static bool IsWithin(int comparison, RangeBoundaryType boundaryType)
        {
            switch (boundaryType)
            {
                case RangeBoundaryType.Inclusive:
                    return comparison >= 0;
                case RangeBoundaryType.Exclusive:
                    return comparison > 0;
                default:
                    return true;
            }
        }
    }
}
