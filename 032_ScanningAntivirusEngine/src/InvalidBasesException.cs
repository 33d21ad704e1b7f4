namespace Scanning.Antivirus.Engine;

using System;
using System.Runtime.Serialization;
using Scanning.Antivirus.Engine.Interop;

/// <summary> 
/// Represents the error raised when the antivirus databases are invalid.
/// </summary>
[Serializable]
public class InvalidBasesException : AntivirusEngineException
{
    /// <summary>
    /// Initializes a new instance of the <c>InvalidBasesException</c> class.
    /// </summary>
    public InvalidBasesException()
        : base(NativeErrorCode.InvalidBases)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>InvalidBasesException</c> class.
    /// </summary>
    /// <param name="message">Error message.</param>
    public InvalidBasesException(string message)
        : base(message, NativeErrorCode.InvalidBases)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>InvalidBasesException</c> class.
    /// </summary>        
    /// <param name="message">Error message.</param>
    /// <param name="innerException">Represents inner exception.</param>
    public InvalidBasesException(string message, Exception innerException)
        : base(message, NativeErrorCode.InvalidBases, innerException)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <c>InvalidBasesException</c> class.
    /// </summary>
    /// <param name="info">Grasps the data.</param>
    /// <param name="context">Represents the context of the serialized stream.</param>
    protected InvalidBasesException(
		SerializationInfo info,
		StreamingContext context)
		: base(info, context)
	{ 
	}
}
