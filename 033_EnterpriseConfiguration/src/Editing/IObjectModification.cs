namespace Enterprise.Configuration.Editing {
    /// <summary>Represents an editor for a type</summary>
    /// <typeparam name="T">Type of the family that is used in the modification</typeparam>
    public interface IObjectModification<T> where T : class {
        /// <summary>Gets the instance of family that is modified</summary>
        T Object { get; }

        /// <summary>
        /// Finishes the editing and applies the changes
        /// </summary>
        void Apply();
    }
}
