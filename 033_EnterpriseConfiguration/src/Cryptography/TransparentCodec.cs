/*
 * Pass-through codec: Encode and Decode return their input unchanged, so stored text stays
 * readable.
 */
namespace Enterprise.Configuration.Cryptography
{
    public sealed class TransparentCodec : ICryptographyCodec
    {
        public string Encode(string plainText)
        {
            return plainText;
        }

        public string Decode(string cypherText)
        {
            return cypherText;
        }
    }
}
