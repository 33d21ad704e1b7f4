namespace Enterprise.Configuration.ClientHolder.Interfaces {
    using System;

    /// <summary>
    ///  The SettingsService determines how to load settings based the requested setting Type.  It will use
    /// one of the SettingsHolder objects to do the actual loading of settings.
    /// </summary>
    public interface ISubsetInstantiator {
        /// <summary>Loads settings of the specified <paramref name="settingsInterfaceType"/>.</summary>
        /// <param name="settingsInterfaceType">Type of the subset to load.</param>
        object LoadSubset(Type settingsInterfaceType);
        
        /// <summary>Creates default instance of subset interface <paramref name="type"/></summary>
        /// <param name="type">Type of subset to create</param>
        /// <returns>Default instance of subset</returns>
        object CreateDefaultSubset(Type type);
    }
    /// <summary>Represents the method that handles modification of any subset inside holder.</summary>
    public delegate void SubsetChangedEventHandler(object source, SubsetChangedEventArgs args);
}
