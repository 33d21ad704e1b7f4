namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// A part of a <see cref="ViewModelBase" /> that can be saved,
    /// modified and then rolled back to the original value.
    /// </summary>
    /// <typeparam name="T">Type of the described field.</typeparam>
    public sealed class RollbackingViewModelField<T>
    {
        private readonly Func<T> _getter;
        private readonly Action<T> _setter;

        private T _storedValue = default(T);
        private bool _isValueStored = false;

        private readonly ViewModelBase _ownerViewModel;
        private readonly string _propertyName;

        /// <summary>
        /// Initializes a new instance of the <see cref="RollbackingViewModelField&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="getter">The getter function used to read the current value.</param>
        /// <param name="setter">The setter action used to switch to a new value.</param>
        /// <param name="ownerViewModel">The view model that owns this object.</param>
        /// <param name="property">The property within the view model that allows access to this instance.</param>
        public RollbackingViewModelField(Func<T> getter, Action<T> setter, ViewModelBase ownerViewModel,
            Expression<Func<RollbackingViewModelField<T>>> property)
        {
            _getter = Enterprise.Common.Guard.GetNotNull(getter, "getter");
            _setter = Enterprise.Common.Guard.GetNotNull(setter, "setter");
            _ownerViewModel = Enterprise.Common.Guard.GetNotNull(ownerViewModel, "ownerViewModel");
            // The expression must be a plain member access such as () => Field. Any other form
            // fails this cast with InvalidCastException.
            _propertyName = ((MemberExpression)property.Body).Member.Name;
        }

        /// <summary>
        /// Gets or sets the value of the field.
        /// </summary>
        public T Value
        {
            get
            {
                return _getter();
            }
            set
            {
                T currentValue = Value;
                // Null is compared with null first, so Equals is called only on a non-null current
                // value. Equal values skip both the setter and the notification.
                if ((currentValue == null && value == null) || (currentValue != null && currentValue.Equals(value)))
                {
                    return;
                }

                _setter(value);
                // The notification names the owning view model's property, not Value, so bindings
                // on that property refresh.
                _ownerViewModel.OnPropertyChanged(_propertyName);
            }
        }

        /// <summary>
        /// Saves the current value of the field.
        /// </summary>
        /// <remarks>
        /// The value is stored for future use. Once a value is stored, subsequent value stores
        /// do nothing until given value is rolled back.
        /// </remarks>
        public void SaveValue()
        {
            // Only the first save counts until a rollback. A second save cannot overwrite the
            // value captured before editing began.
            if (!_isValueStored)
            {
                _storedValue = Value;
                _isValueStored = true;
            }
        }

        /// <summary>
        /// Rolls back to the previously stored value (see <see cref="SaveValue"/> regarding value storage).
        /// </summary>
        public void RollbackValue()
        {
            // Rollback without a prior save does nothing. After a rollback, the next SaveValue
            // captures again.
            if (_isValueStored)
            {
                Value = _storedValue;
                _isValueStored = false;
            }
        }
    }
}
