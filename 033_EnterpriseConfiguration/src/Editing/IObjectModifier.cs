namespace Enterprise.Configuration.Editing {
    /// <summary>Business interface that is implemented by an object that handles subset editing</summary>
    public interface IObjectModifier {
        /// <summary>
        /// Begins the modification process.
        /// </summary>
        /// <typeparam name="T">Type of the family of settings that is edited</typeparam>
        /// <param name="obj">Instance of the parameter to be edited</param>
        /// <returns>Instance of <see cref="IObjectModification{T}"/> that is used to finish the modification or return unchanges.</returns>
        IObjectModification<T> BeginModify<T>(T obj) where T : class;
    }
}
