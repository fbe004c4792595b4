using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace LanraTec.Common.Encryption
{
    /// <summary>
    /// Reads practice tokens: a token is the Base64 text of the practice id's decimal digits,
    /// encrypted with AES-128 in CBC mode (PKCS#7 padding) under this key and IV.
    /// </summary>
    public class EncryptHelper
    {
        static readonly byte[] Key = { 0x4a, 0x5b, 0x39, 0xb3, 0x77, 0xcf, 0x57, 0xf4, 0x82, 0xa1, 0x52, 0xf3, 0x03, 0xe1, 0xd6, 0x6a };
        static readonly byte[] IV = { 0xb6, 0x1f, 0x8b, 0xfd, 0x58, 0xc4, 0x2c, 0x5d, 0x25, 0xcc, 0x4d, 0x2b, 0x2d, 0x31, 0x6e, 0x80 };

        /// <summary>The integer in the token; throws for any text that is not such a token.</summary>
        public int DecryptInteger(string token)
        {
            var cipherText = Convert.FromBase64String(token);
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Key, IV))
            {
                var plainText = decryptor.TransformFinalBlock(cipherText, 0, cipherText.Length);
                return int.Parse(Encoding.ASCII.GetString(plainText), NumberStyles.None, CultureInfo.InvariantCulture);
            }
        }
    }
}
