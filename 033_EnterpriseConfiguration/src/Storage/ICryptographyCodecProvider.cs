using System;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Cryptography;

namespace Enterprise.Configuration.Storage {
    /// <summary>
    /// Provides with the ICryptographyCodec
    /// </summary>
    public interface ICryptographyCodecProvider {
        /// <summary>Gets the codec for the type of subset</summary>
        /// <param name="subsetType">Type of the subset for which the codec is requested</param>
        /// <returns>ICryptographyCodec for encrypting and decrypting the subset of <paramref name="subsetType"/></returns>
        ICryptographyCodec GetCodec(Type subsetType);
    }
}
