/*
 * Codec that passes DataProtectionScope.CurrentUser to CryptographyCodecBase; all encoding
 * behaviour comes from that base.
 */
namespace Enterprise.Configuration.Cryptography
{
    using System.Security.Cryptography;

    public sealed class UserSpecificCryptographyCodec : CryptographyCodecBase
    {
        public UserSpecificCryptographyCodec()
            : base(DataProtectionScope.CurrentUser)
        {
        }
    }
}
