using System;
using System.Security.Cryptography;
using System.Text;

namespace SelreLix.Core.Crypto
{
    public class CryptoService
    {
        /// <summary>
        /// Decrypts Base64 <paramref name="cipherText"/> with AES, the UTF-8 bytes of
        /// <paramref name="key"/> being the key (16, 24 or 32 bytes), and returns the UTF-8 text.
        /// Returns an empty string when the text or key is not valid for that.
        /// </summary>
        public string AesDecrypt(string cipherText, string key, CipherMode mode, PaddingMode padding)
        {
            try
            {
                using (var aes = Aes.Create())
                {
                    aes.Key = Encoding.UTF8.GetBytes(key);
                    aes.Mode = mode;
                    aes.Padding = padding;
                    var cipher = Convert.FromBase64String(cipherText);
                    using (var decryptor = aes.CreateDecryptor())
                    {
                        return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                    }
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is ArgumentException)
            {
                return string.Empty;
            }
        }
    }
}
