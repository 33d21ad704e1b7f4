namespace Enterprise.Configuration {
	using System;    

	/// <summary>
	/// A service that is able to instantiate objects
	/// </summary>
	public interface IObjectCreator { 
		/// <summary>Creates new instance of object of specified interface</summary>
        /// <typeparam name="T">The type of the instance to create</typeparam>
		/// <returns>New instance of the family</returns>
		T CreateObject<T>() where T : class;

        /// <summary>
        /// Creates a copy of the specified object.
        /// </summary>
        /// <typeparam name="T">The type of the instance to clone</typeparam>
        /// <param name="prototype">The object to copy.</param>
        /// <returns>New instance that is a copy of <paramref name="prototype"/>.</returns>
        T CloneObject<T>(T prototype) where T : class;
        
		/// <summary>
        /// Creates a new instance of the subset (<paramref name="subsetInterface"></paramref>) dynamically.
        /// </summary>
        /// <param name="subsetInterface">The type of the subset.</param>
        /// <returns>New instance of the subset.</returns>
		object CreateObject(Type subsetInterface);
	}
}
