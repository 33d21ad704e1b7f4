using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Common.Helpers.FlaggedEnum;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// ViewModel providing access to enumeration property and its localization.
    /// </summary>
    /// <typeparam name="THolder">Type of the property holder.</typeparam>
    /// <typeparam name="TEnum">Type of the enumeration.</typeparam>
    public sealed class EnumViewModel<THolder, TEnum> : ModelBasedViewModel<THolder>
        where THolder : class
        where TEnum : struct
    {
        /// <summary>
        /// Property/detail access to property of a type <typeparamref name="THolder"/>.
        /// </summary>
        private readonly SubsetPropertyWrapper<THolder, TEnum> _subsetPropertyWrapper;

        /// <summary>
        /// Used to localize enum values.
        /// </summary>
        private readonly IEnumValueLocalizer<TEnum> _localizer;

        /// <summary>
        /// String representation of all possible (localized) enum values.
        /// </summary>
        private readonly string[] _values;

        /// <summary>
        /// Defines whether <see cref="SetValue"/> was called at least once.
        /// </summary>
        private Boolean _valueWasSet;

        /// <summary>
        /// Initializes ViewModel.
        /// </summary>
        /// <param name="resourceProvider">Provides current culture-dependent enumeration's display strings.</param>
        /// <param name="propertyExpression">Property, expressed as expression.</param>
        public EnumViewModel(Expression<Func<THolder, TEnum>> propertyExpression, IResourceProvider resourceProvider)
            : this(propertyExpression, new AttributeBasedEnumValueLocalizer<TEnum>(resourceProvider.GetNotNull("resourceProvider")))
        {
        }

        /// <summary>
        /// Initializes ViewModel.
        /// </summary>
        /// <param name="propertyExpression">Property, expressed as expression.</param>
        /// <param name="localizer">Used to localize enum values.</param>
        public EnumViewModel(Expression<Func<THolder, TEnum>> propertyExpression, IEnumValueLocalizer<TEnum> localizer)
        {
            // Both arguments are required; the enum check below needs the wrapped property first.
            AdvancedGuard.CheckValuesNotNull(propertyExpression, localizer);

            _subsetPropertyWrapper = new SubsetPropertyWrapper<THolder, TEnum>(propertyExpression);
            _localizer = localizer;

            // TEnum has only a struct constraint, so this check enforces at run time that the
            // property is an enum.
            Guard.CheckTrue(_subsetPropertyWrapper.Property.PropertyType.IsEnum, () => new ArgumentException("Property must be of enum type"));
            // Localized names are computed once, in enum value order; a culture change later is
            // not reflected in Values.
            _values = EnumExtensions.GetValues<TEnum>().Select(value => _localizer.GetLocalizedString(value)).ToArray();
        }

        /// <summary>
        /// Occurs when value was changed.
        /// </summary>
        public event Action ValueChanged = Enterprise.Common.Actions.DoNothing;

        /// <summary>
        /// Value of enumeration.
        /// </summary>
        public TEnum EnumerationValue
        {
            get { return _subsetPropertyWrapper.Value; }
        }

        /// <summary>
        /// Localized current value of holder enum property.
        /// </summary>
        public string CurrentValue
        {
            get { return _localizer.GetLocalizedString(_subsetPropertyWrapper.Value); }
            set
            {
                AdvancedGuard.CheckValuesNotNull(value);
                SetValue(_localizer.GetValueFromLocalizedString(value));
            }
        }

        /// <summary>
        /// Localized names of available enum values.
        /// </summary>
        public IEnumerable<string> Values
        {
            get { return _values; }
        }

        /// <summary>
        /// Sets current value of holder enum property.
        /// </summary>
        public void SetValue(TEnum enumValue)
        {
            // The first call always writes and raises notifications, even if the holder already
            // holds the same value, so listeners get an initial ValueChanged.
            if (_valueWasSet)
            {
                if (_subsetPropertyWrapper.Value.Equals(enumValue))
                {
                    return; // early exit if not needed
                }
            }
            
            _valueWasSet = true;

            _subsetPropertyWrapper.Value = enumValue;
            this.InvokePropertyChanged(() => CurrentValue);
            this.InvokePropertyChanged(() => EnumerationValue);
            ValueChanged();
        }

        /// <summary>
        /// Updates the property source.
        /// </summary>
        /// <param name="source">New source presenting holder.</param>
        public void UpdatePropertySource(THolder source)
        {
            AdvancedGuard.CheckValuesNotNull(source);

            // Switching the holder does not reset the was-set flag, so an equal value on the new
            // source is then skipped.
            _subsetPropertyWrapper.Subset = source;
            OnModelChanged();
        }
    }
}
