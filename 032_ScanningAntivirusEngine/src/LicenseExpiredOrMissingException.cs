namespace Scanning.Antivirus.Engine;

using System;
using System.Runtime.Serialization;
using Scanning.Antivirus.Engine.Interop;

/// <summary> 
/// Represents the error raised when the license is expired or missing.
/// </summary>
[Serializable]
public class LicenseExpiredOrMissingException : AntivirusEngineException
{
    /// <summary>
    /// Initializes a new instance of the <c>LicenseExpiredOrMissingException</c> class.
    /// </summary>
    public LicenseExpiredOrMissingException()
        : base(NativeErrorCode.LicenseExpiredOrMissing)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>LicenseExpiredOrMissingException</c> class.
    /// </summary>
    /// <param name="message">Error message.</param>
    public LicenseExpiredOrMissingException(string message)
        : base(message, NativeErrorCode.LicenseExpiredOrMissing)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>LicenseExpiredOrMissingException</c> class.
    /// </summary>        
    /// <param name="message">Error message.</param>
    /// <param name="innerException">Represents inner exception.</param>
    public LicenseExpiredOrMissingException(string message, Exception innerException)
        : base(message, NativeErrorCode.LicenseExpiredOrMissing, innerException)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>LicenseExpiredOrMissingException</c> class.
    /// </summary>
    /// <param name="info">Grasps the data.</param>
    /// <param name="context">Represents the context of the serialized stream.</param>
    protected LicenseExpiredOrMissingException(
		SerializationInfo info,
		StreamingContext context)
		: base(info, context)
	{ 
	}
}
