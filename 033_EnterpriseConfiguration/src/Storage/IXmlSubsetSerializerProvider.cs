namespace Enterprise.Configuration.Storage {
    using System;

    /// <summary>
    /// Provides serializers of the xml subsets versions which are needed for correct subset import/export
    /// </summary>
    public interface IXmlSubsetSerializerProvider {
        /// <summary>
        /// Creates the subset serializer.
        /// </summary>
        /// <param name="type">The type of the subset.</param>
        /// <returns>The subset serializer if exists, otherwise - <see langword="null"/>.</returns>
        /// <exception cref="ArgumentException"><strong>type</strong> is <see langword="null"/> or type parameters.</exception>
        ISubsetSerializer CreateSubsetSerializer(Type type);
    }
}
