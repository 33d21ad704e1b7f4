namespace Enterprise.Configuration.Persistence {
    using System;
    using System.Reflection;

    using Common;

    /// <summary>
    /// Describes generic subset
    /// </summary>
    public sealed class SubsetInfo {
        private readonly PropertyInfo _subsetProperty;
        private Action<object> _updatePropertyValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SubsetInfo"/> class.
        /// </summary>
        /// <param name="subsetProperty">The property to be managed with specified subset.</param>
        public SubsetInfo(PropertyInfo subsetProperty) {
            AdvancedGuard.CheckValuesNotNull(subsetProperty);
            _subsetProperty = subsetProperty;
            // Both actions start as no-ops, so OnNewValueLoadedAction and
            // UpdatePersistedPropertyValue can be called before any update is prepared.
            OnNewValueLoadedAction = Actions.DoNothing;
            SubsetHoldingPropertyType = _subsetProperty.PropertyType;
            _updatePropertyValue = Actions.DoNothing;
        }

        /// <summary>Represents the part of configuration loaded from external storage</summary>
        /// <value>The object loaded for current subset.</value>
        public object SubsetInstance { get; private set; }

        /// <summary>
        /// Prepares the property for the update.
        /// </summary>
        /// <param name="newPropertyValue">The new property value.</param>
        public void PreparePropertyForUpdate(object newPropertyValue) {
            AdvancedGuard.CheckValuesNotNull(newPropertyValue);
            // The update is deferred until a holder is given. It clears IsModified, stores the
            // instance, sets the property, notifies, and then resets itself so a second call does
            // nothing until the next PreparePropertyForUpdate. A later Prepare replaces an earlier
            // one that was never applied.
            _updatePropertyValue = propertyHolder => {
                                    IsModified = false;
                                    SubsetInstance = newPropertyValue;
                                    // GetSetMethod returns only a public setter; with no public
                                    // setter this is null and the call throws.
                                    _subsetProperty.GetSetMethod().Invoke(propertyHolder, new[] { newPropertyValue });
                                    OnNewValueLoadedAction();
                                    _updatePropertyValue = Actions.DoNothing;
                                };
        }

        /// <summary>Gets or sets a value indicating whether this instance is modified.</summary>
        public bool IsModified { get; set; }

        /// <summary>
        /// Gets or sets the action performed when a new subset is loaded (passed to ctor or changed after load(new instance created))
        /// </summary>
        /// <value>The action performed when a new subset is loaded.</value>
        public Action OnNewValueLoadedAction { get; set; }

        /// <summary>
        /// Gets the type of holder for the subset.
        /// </summary>
        /// <value>The type of the subset holder.</value>
        public Type SubsetHoldingPropertyType { get; private set; }

        /// <summary>
        /// Updates the value of the property referring to the subset.
        /// </summary>
        /// <param name="propertyHolder">The holder containing the persisted property.</param>
        public void UpdatePersistedPropertyValue(object propertyHolder) {
            AdvancedGuard.CheckValuesNotNull(propertyHolder);
            // Runs the pending update once, or does nothing if none is prepared.
            _updatePropertyValue(propertyHolder);
        }
    }
}
