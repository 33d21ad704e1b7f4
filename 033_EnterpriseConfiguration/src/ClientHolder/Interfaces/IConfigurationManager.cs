namespace Enterprise.Configuration.ClientHolder.Interfaces {
    using System;
    using System.Runtime.InteropServices;

    using Common.Threading;

    /// <summary>
    /// Business logic interface implemented by both client and server. it provides methods for saving and storing settings
    /// to back-end storage.
    /// </summary>
    [ComVisible(false)]
    [Concurrent]
    public interface IConfigurationManager {
        /// <summary>Loads object with the same type as subsetInterface argument.</summary>
        /// <param name="subsetInterface">Type of the subset to load</param>
        /// <returns>Generic instance of <see cref="object"/></returns>
        object Load(Type subsetInterface);

        /// <summary>Saves object of type T in the organization's configuration</summary>
        /// <param name="subset">The subset to save</param>
        void Save(object subset);                
    }
}
