namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Base class for all view models that represent values within a given range.
    /// </summary>
    /// <typeparam name="T">Type of the value.</typeparam>
    public abstract class RangedValueViewModel<T> : 
        ViewModelBase
        where T : struct
    {
        private T _minimum;
        private T _maximum;

        /// <summary>
        /// Gets or sets the model value.
        /// </summary>
        public abstract T ModelValue
        {
            get;
            set;
        }

        /// <summary>
        /// Coerces the value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public abstract T CoerceValue(T value);

        /// <summary>
        /// Determines whether the specified x is equal.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public abstract bool AreEqual(T x, T y);

        /// <summary>
        /// Gets or sets the minimum allowed value.
        /// </summary>
        public T Minimum
        {
            get
            {
                return _minimum;
            }

            set
            {
                _minimum = value;
                this.InvokePropertyChanged(() => Minimum);
            }
        }

        /// <summary>
        /// Gets or sets the maximum allowed value.
        /// </summary>
        public T Maximum
        {
            get
            {
                return _maximum;
            }

            set
            {
                _maximum = value;
                this.InvokePropertyChanged(() => Maximum);
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public T Value
        {
            get
            {
                return ModelValue;
            }

            set
            {
                // The value is coerced before it is compared. An out-of-range input that clamps to
                // the current value therefore changes nothing and raises no notification.
                var coercedValue = CoerceValue(value);

                if (AreEqual(ModelValue, coercedValue))
                {
                    return;
                }

                // ModelValue is written only when the coerced value differs, and each write is
                // followed by exactly one change notification.
                ModelValue = coercedValue;
                OnValueChanged();
            }
        }

        /// <summary>
        /// Called when value is changed.
        /// </summary>
        public virtual void OnValueChanged()
        {
            this.InvokePropertyChanged(() => Value); 
        }
    }
}
