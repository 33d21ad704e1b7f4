namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The code of an antispam engine error.
    /// </summary>
    public enum KasErrorCode
    {
        OperationFailed,
        CorruptBadFormat
    }
}
