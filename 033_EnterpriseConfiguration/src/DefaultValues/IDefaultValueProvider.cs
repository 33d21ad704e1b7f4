using System;

namespace Enterprise.Configuration.DefaultValues {
    /// <summary>
    /// Represents an object that can generate default values for types
    /// </summary>
    public interface IDefaultValueProvider {
        /// <summary>Returns a default value for a specified type</summary>
        /// <param name="targetType">The type of the instance to return</param>
        /// <returns>Instance of <paramref name="targetType"/></returns>
        object GetValue(Type targetType);
    }
}
