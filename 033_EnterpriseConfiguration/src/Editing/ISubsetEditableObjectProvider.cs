namespace Enterprise.Configuration.Editing {
    /// <summary>
    /// Represents service that can give editable object by the subset object.
    /// </summary>
    public interface ISubsetEditableObjectProvider {
        /// <summary>
        /// Gets the editable object for a given subset object.
        /// </summary>
        /// <param name="subset">The subset.</param>
        /// <returns>The editable object for the <paramref name="subset"/>.</returns>
        ISubsetEditableObject GetEditableObject(object subset);
    }
}
