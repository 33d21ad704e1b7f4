using System.Security.Cryptography;

namespace Enterprise.Configuration.Cryptography
{
    /// <summary>
    /// Local machine specific cryptography codec.
    /// </summary>
    public sealed class LocalMachineSpecificCryptographyCodec : CryptographyCodecBase
    {
        /// <summary>
        /// Creates an instance of the <see cref="LocalMachineSpecificCryptographyCodec"/> class.
        /// </summary>
        public LocalMachineSpecificCryptographyCodec() : base(DataProtectionScope.LocalMachine)
        {
        }
    }
}
