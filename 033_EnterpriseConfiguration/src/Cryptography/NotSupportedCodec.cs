/*
 * Codec that throws NotSupportedException on every encode and decode, which storage TryDecode does
 * not catch.
 */
using System;

namespace Enterprise.Configuration.Cryptography
{
    public sealed class NotSupportedCodec : ICryptographyCodec
    {
        public string Encode(string plainText)
        {
            throw new NotSupportedException();
        }

        public string Decode(string cypherText)
        {
            throw new NotSupportedException();
        }
    }
}
