using System;

namespace Enterprise.Configuration {
    /// <summary>
    /// Represents the context that is given to visiting logic
    /// </summary>
    public interface IFieldVisitorFuncContext {
        /// <summary>Gets or sets the value of the currently visited field</summary>
        /// <value>The value of the field</value>
        /// <remarks>After the method returns, the new value is set to field back</remarks>
        object FieldValue { get; set; }

        /// <summary>
        /// Gets the type of the field
        /// </summary>
        /// <value>The type of the field.</value>
        Type FieldType { get; }

        /// <summary>Gets the name of the field</summary>
        /// <value>The name of the field.</value>
        string FieldName { get; }
    
        /// <summary>
        /// Gets a value indicating whether the field is a collection of interfaces.
        /// </summary>
        bool IsInterfacesCollectionField { get; }
    }
}
