/*
 * Turns the native store's logging callbacks into entries in the enterprise component logger. Each
 * callback fetches a localized format string from the resource provider, fills it with its
 * arguments and writes it tagged with the matching event from ObjectStoreLoggerEvents. An instance
 * reaches the store through ObjectStoreFactory.ObjectStoreLogger.
 */
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Common.Logging;
using System;

namespace Enterprise.ObjectStore
{
    /// <summary>
    /// One member per callback of the logger interface; each method tags its entry with the member
    /// of the same name.
    /// </summary>
    public enum ObjectStoreLoggerEvents
    {
        FileNotFound,
        FileAccessError,
        FileStoreInitSucceeded,
        FileStoreInitFailed,
        OutOfDiskSpace,
        MemoryStoreInitCreated,
        MemoryStoreInitOpened,
        MemoryStoreInitFailed,
        MemoryStoreNotEnoughMemory,
        MemoryAccessError
    }

    /// <summary>
    ///     Adapter used to allow a <see cref="Interop.IObjectStore4" /> to use enterprise logging
    /// </summary>
    public sealed class ObjectStore4Logger : Interop.IObjectStore4Logger
    {
        #region Fields

        /// <summary>
        /// Receives every formatted message, categorized by ObjectStoreLoggerEvents.
        /// </summary>
        private readonly IComponentLogger<ObjectStoreLoggerEvents> _logger;
        /// <summary>
        /// Supplies one localized format string per callback.
        /// </summary>
        private readonly IResourceProvider _resourceProvider;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="ObjectStore4Logger" /> class.
        /// </summary>
        /// <param name="logger">Logger to use when objectstore wants to log</param>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <exception cref="System.ArgumentNullException">
        ///     if <paramref name="logger" /> is <see langword="null" />.
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        ///     if <paramref name="resourceProvider" /> is <see langword="null" />.
        /// </exception>
        public ObjectStore4Logger(IComponentLogger<ObjectStoreLoggerEvents> logger, IResourceProvider resourceProvider)
        {
            // The anonymous object's property names are the parameter names, so the guard can name
            // whichever argument is null in the ArgumentNullException.
            AdvancedGuard.CheckValuesNotNull(new
            {
                logger,
                resourceProvider
            });

            _logger = logger;
            _resourceProvider = resourceProvider;
        }

        #endregion

        #region Methods

        /// <summary>
        /// {0} is the file name and {1} the namespace; a resource string that refers to a higher
        /// index makes string.Format throw FormatException inside the callback.
        /// </summary>
        public void FileNotFound(string fileName, Guid nameSpace)
        {
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_FileNotFound(), fileName, nameSpace),
                ObjectStoreLoggerEvents.FileNotFound);
        }

        public void FileAccessError(Int32 error, string operation, string fileName, Guid nameSpace)
        {
            // {0} error code, {1} operation, {2} file name, {3} namespace.
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_FileAccessError(), error, operation, fileName, nameSpace),
                ObjectStoreLoggerEvents.FileAccessError);
        }

        public void FileStoreInitSucceeded(Guid nameSpace, String folder)
        {
            // The arguments are reordered relative to the parameters: {0} is the folder and {1}
            // the namespace.
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_FileStoreInitSucceeded(), folder, nameSpace),
                ObjectStoreLoggerEvents.FileStoreInitSucceeded);
        }

        public void FileStoreInitFailed(Int32 error, Guid nameSpace, string folder)
        {
            // {0} error code, {1} folder, {2} namespace, with the namespace placed last as in the
            // other messages.
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_FileStoreInitFailed(), error, folder, nameSpace),
                ObjectStoreLoggerEvents.FileStoreInitFailed);
        }


        #region Implementation of IObjectStore4Logger

        /// <summary>
        /// {0} operation, {1} file name, {2} namespace.
        /// </summary>
        public void OutOfDiskSpace(string operation, string fileName, Guid nameSpace)
        {
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_OutOfDiskSpace(), operation, fileName, nameSpace),
                ObjectStoreLoggerEvents.OutOfDiskSpace);
        }

        /// <summary>
        /// Only the namespace is available, so the resource string can use just {0}.
        /// </summary>
        public void MemoryStoreInitCreated(Guid nameSpace)
        {
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_MemoryStoreInitCreated(), nameSpace),
                ObjectStoreLoggerEvents.MemoryStoreInitCreated);
        }

        public void MemoryStoreInitOpened(Guid nameSpace)
        {
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_MemoryStoreInitOpened(), nameSpace),
                ObjectStoreLoggerEvents.MemoryStoreInitOpened);
        }

        /// <summary>
        /// {0} error code, {1} namespace.
        /// </summary>
        public void MemoryStoreInitFailed(Int32 error, Guid nameSpace)
        {
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_MemoryStoreInitFailed(), error, nameSpace),
                ObjectStoreLoggerEvents.MemoryStoreInitFailed);
        }

        public void MemoryStoreNotEnoughMemory(uint sizeInMb, Int32 error, Guid nameSpace)
        {
            // {0} is the error code and {1} the size in megabytes, the reverse of the parameter
            // order, so the resource string has to follow this layout.
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_MemoryStoreNotEnoughMemory(), error, sizeInMb, nameSpace),
                ObjectStoreLoggerEvents.MemoryStoreNotEnoughMemory);
        }

        public void MemoryAccessError(Guid nameSpace)
        {
            _logger.Write(string.Format(_resourceProvider.GetString_Service_ObjectStore_MemoryAccessError(), nameSpace),
                ObjectStoreLoggerEvents.MemoryAccessError);
        }

        #endregion

        #endregion
    }
}
