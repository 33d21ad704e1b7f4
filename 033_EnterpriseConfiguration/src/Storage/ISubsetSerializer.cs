using System.Xml;

using Enterprise.Common.XmlSerialization;

namespace Enterprise.Configuration.Storage {
    /// <summary>
    /// Provides an interface to serializing and deserializing settings.
    /// </summary>
    /// <remarks>The implementation code need to be as good as possible with different settings format versions and return default, empty result
    /// in case of a corrupted input.
    /// </remarks>
    public interface ISubsetSerializer : IXmlSerializer {
        /// <summary>
        /// Checks whether the subset in the reader specified has the version of the subset that XmlSerializer handles
        /// </summary>
        /// <param name="subsetXmlReader">The xml reader that provides access to settings in it's current position.</param>
        /// <returns><see langword="true"/> if the version of subset in the reader is supported, otherwise - <see langword="false"/>.</returns>
        bool CheckSubsetVersion(XmlReader subsetXmlReader);
    }
}
