#region Using Directives

using System;
using System.Windows;

using Enterprise.Common;

#endregion

namespace Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// Provides an API that simplifies registration of dependency properties.
    /// </summary>
    /// 
    /// <typeparam name="TPropertyType">Represents the type of property to register.</typeparam>
    /// <typeparam name="TAcceptor">Represents the accepting type for the dependency property.</typeparam>
    public sealed class DependencyPropertyRegisterer<TPropertyType, TAcceptor> where TAcceptor : DependencyObject
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the DependencyPropertyRegisterer.
        /// </summary>
        /// <param name="propertyName">Represents the name of the property to register.</param>
        /// <exception cref="ArgumentNullException">propertyName is a null reference.</exception>
        /// <exception cref="ArgumentException">propertyName is empty.</exception>
        public DependencyPropertyRegisterer(string propertyName)
        {
            // The name is checked here but the setter below accepts any value, so a null or empty
            // name assigned later reaches DependencyProperty.Register unchecked.
            PropertyName = Guard.GetNotEmpty(propertyName, "propertyName");

            // Defaults let the metadata callbacks invoke these delegates without null checks; a
            // caller that sets either property to null makes the change or validation callback
            // throw.
            OnValueChanged = Actions.DoNothing<TAcceptor, TPropertyType, TPropertyType>;
            ValueValidator = Functions.GetTrue<TPropertyType>;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the property to register.
        /// </summary>
        public string PropertyName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the default value of the property to register.
        /// </summary>
        public TPropertyType DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a callback invoked when the property to register changes.
        /// </summary>
        public Action<TAcceptor, TPropertyType, TPropertyType> OnValueChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a callback that coerces the value of the property to register.
        /// </summary>
        public Func<TAcceptor, TPropertyType, TPropertyType> ValueCoercer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a callback that validates the value of the property to register.
        /// </summary>
        public Func<TPropertyType, bool> ValueValidator
        {
            get;
            set;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Registers the dependency property and returns its identifier.
        /// </summary>
        /// <returns>A dependency property identifier.</returns>
        public DependencyProperty Register()
        {
            // The validator runs on every value WPF checks, including the default, so a
            // DefaultValue it rejects makes registration fail. The cast throws if the value is not
            // a TPropertyType.
            return DependencyProperty.Register(PropertyName, typeof(TPropertyType), typeof(TAcceptor),
                CreatePropertyMetadata(),
                value => ValueValidator((TPropertyType)value));
        }

        /// <summary>
        /// Registers the attached dependency property and returns its identifier.
        /// </summary>
        /// <typeparam name="TDefiner">Represents the type that registers the dependency property. Actually, it might not be TAcceptor.</typeparam>
        /// <returns>A dependency property identifier.</returns>
        public DependencyProperty RegisterAttached<TDefiner>()
        {
            // Owner is TDefiner rather than TAcceptor, yet the change and coerce callbacks still
            // cast the target to TAcceptor; attaching the property to any other element type
            // throws InvalidCastException there.
            return DependencyProperty.RegisterAttached(PropertyName, typeof(TPropertyType), typeof(TDefiner),
                CreatePropertyMetadata(),
                value => ValueValidator((TPropertyType)value));
        }

        /// <summary>
        /// Registers the read-only dependency property and returns its identifier.
        /// </summary>
        /// <returns>Gets a dependency property key, needed to set the property value.</returns>
        public DependencyPropertyKey RegisterReadOnly()
        {
            // Only the returned key can set the value, so callers must keep it private and expose
            // its DependencyProperty.
            return DependencyProperty.RegisterReadOnly(PropertyName, typeof(TPropertyType), typeof(TAcceptor),
                CreatePropertyMetadata(),
                value => ValueValidator((TPropertyType)value));
        }

        private FrameworkPropertyMetadata CreatePropertyMetadata()
        {
            // The coerce callback is supplied only when ValueCoercer is set, so a null coercer
            // never gets called. Delegates are read when a callback fires, not at registration, so
            // changes made afterwards still take effect.
            return ValueCoercer == null
                ? new FrameworkPropertyMetadata(DefaultValue,
                                                (sender, args) => OnValueChanged(
                                                    (TAcceptor)sender,
                                                    (TPropertyType)args.OldValue,
                                                    (TPropertyType)args.NewValue))

                : new FrameworkPropertyMetadata(DefaultValue,
                                                (sender, args) => OnValueChanged(
                                                    (TAcceptor)sender,
                                                    (TPropertyType)args.OldValue,
                                                    (TPropertyType)args.NewValue),
                                                (element, value) => ValueCoercer((TAcceptor)element, (TPropertyType)value));
        }

        #endregion
    }
}
