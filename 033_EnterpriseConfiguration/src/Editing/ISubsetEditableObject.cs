namespace Enterprise.Configuration.Editing {
    using System.ComponentModel;
    using Microsoft.Practices.EnterpriseLibrary.Validation;

    /// <summary>
    /// Extends the <see cref="IEditableObject"/> with validation for configuration purposes.
    /// </summary>
    public interface ISubsetEditableObject : IEditableObject {
        /// <summary>
        /// Performs object validation against validation rules set on the time of creation.
        /// </summary>
        /// <returns><see cref="ValidationResults"/> with all validation errors that were found.</returns>
        /// <remarks>The object must be constructed for this one to work appropriately.</remarks>
        ValidationResults Validate();
    }
}
