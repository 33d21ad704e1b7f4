namespace Enterprise.Configuration.Cryptography {
    /// <summary>Represents an object able to encrypt and decrypt plain text.</summary>
    public interface ICryptographyCodec {
        /// <summary>Encrypts a <paramref name="plainText"/> string</summary>
        /// <returns>If an error occurred, the description of the error, otherwise, the encrypted string.</returns>
        string Encode(string plainText);

        /// <summary>Decrypts the cypher text</summary>
        /// <param name="cypherText">Encrypted text</param>
        /// <returns>If an error occurred, the description of the error, otherwise, - a plain text.</returns>
        string Decode(string cypherText);
    }
}
