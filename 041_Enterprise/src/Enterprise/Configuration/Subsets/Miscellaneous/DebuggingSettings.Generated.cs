/*
 * Holds debugging switches for a file-stored subset: crash dumps on unhandled exceptions, a flag
 * named for simulating an unhandled exception after service start, and a virtual memory threshold
 * in megabytes. Each setter stores the value, fires SubsetAction when present, then calls
 * ValidateProperty with the property name.
 */
namespace Enterprise.Configuration.Subsets.Miscellaneous
{
    using Enterprise.Configuration;
    using Enterprise.Configuration.CodeGenerationHelpers;                
    using Enterprise.Configuration.Persistence;
    using Enterprise.Configuration.Storage;
    using Enterprise.Configuration.Subsets.Miscellaneous;

    [FileStored]
    [PersistenceGenerated]
    public class DebuggingSettings : IDebuggingSettings 
    {
        /// <summary>
        /// Notified after each of the three setters stores its value.
        /// </summary>
        private System.Action SubsetAction;
        
        /// <summary>
        /// The declared default is true, but the bool field is false until something assigns it.
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {true})]
        public virtual bool CreateCrashDumpOnUnhandledExceptions
        {
            get
            {
                return _CreateCrashDumpOnUnhandledExceptions;
            }
            set
            {
                _CreateCrashDumpOnUnhandledExceptions = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "CreateCrashDumpOnUnhandledExceptions");
            }
        }
        private bool _CreateCrashDumpOnUnhandledExceptions;
        
        /// <summary>
        /// With no default attribute, this flag is off unless explicitly set to true.
        /// </summary>
        public virtual bool SimulateUnhandledExceptionSoonAfterServiceStart
        {
            get
            {
                return _SimulateUnhandledExceptionSoonAfterServiceStart;
            }
            set
            {
                _SimulateUnhandledExceptionSoonAfterServiceStart = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "SimulateUnhandledExceptionSoonAfterServiceStart");
            }
        }
        private bool _SimulateUnhandledExceptionSoonAfterServiceStart;
        
        /// <summary>
        /// The default is 1900 megabytes and there is no range attribute, so zero, negative or very
        /// large ints are stored as given.
        /// </summary>
        [DefaultPropertyValue(Values = new object[] {1900})]
        public virtual int ThrowOutOfMemoryIfVirtualMemorySizeExceedsThisNumberOfMegabytes
        {
            get
            {
                return _ThrowOutOfMemoryIfVirtualMemorySizeExceedsThisNumberOfMegabytes;
            }
            set
            {
                // The field starts at 0 rather than the declared 1900 until assigned.
                _ThrowOutOfMemoryIfVirtualMemorySizeExceedsThisNumberOfMegabytes = value;
                if (SubsetAction != null) 
                {
                    SubsetAction();
                }
                CodeGenerationHelper.ValidateProperty(this, "ThrowOutOfMemoryIfVirtualMemorySizeExceedsThisNumberOfMegabytes");
            }
        }
        private int _ThrowOutOfMemoryIfVirtualMemorySizeExceedsThisNumberOfMegabytes;
    }
}
