using System;
using System.Security.Cryptography;
using System.Text;
using Enterprise.Common;

namespace Enterprise.Configuration.Cryptography
{
    /// <summary>
    /// A base class for cryptography codecs.
    /// </summary>
    public abstract class CryptographyCodecBase : ICryptographyCodec
    {
        private readonly DataProtectionScope _dataProtectionScope;

        /// <summary>
        /// Creates an instance of the <see cref="CryptographyCodecBase"/> class with
        /// the given data protection scope.
        /// </summary>
        /// <param name="dataProtectionScope">Data protection scope.</param>
        protected CryptographyCodecBase(DataProtectionScope dataProtectionScope)
        {
            _dataProtectionScope = dataProtectionScope;
        }

        /// <summary>
        /// Encodes plain text into an cypher text.
        /// </summary>
        /// <param name="plainText">Plain text.</param>
        /// <returns>Cypher text.</returns>
        public string Encode(string plainText)
        {
            AdvancedGuard.CheckValuesNotNull(new { plainText });
            
            // Text is encoded as UTF-16 before protection, so Decode must use the same encoding to
            // round-trip; output is Base64 for storage as a string.
            return Convert.ToBase64String(
                Protect(Encoding.Unicode.GetBytes(plainText)));
        }

        /// <summary>
        /// Decodes cypher text into plain text.
        /// </summary>
        /// <param name="cypherText">Cypher text.</param>
        /// <returns>Plain text.</returns>
        public string Decode(string cypherText)
        {
            AdvancedGuard.CheckValuesNotNull(new { cypherText });

            // Throws FormatException for non-Base64 input and CryptographicException if the data
            // was protected under another scope or machine.
            return Encoding.Unicode.GetString(
                Unprotect(Convert.FromBase64String(cypherText)));
        }

        private byte[] Protect(byte[] data)
        {
            // No extra entropy is supplied, so any process able to use the same scope can
            // unprotect the value.
            return ProtectedData.Protect(data, null, _dataProtectionScope);
        }

        private byte[] Unprotect(byte[] data)
        {
            return ProtectedData.Unprotect(data, null, _dataProtectionScope);
        }
    }
}
