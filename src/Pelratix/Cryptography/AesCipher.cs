using System.Security.Cryptography;

namespace Pelratix.Cryptography
{
    /// <summary>
    /// AES in CBC mode with PKCS7 padding, on the key and IV last set.
    /// </summary>
    internal sealed class AesCipher
    {
        private byte[] key;
        private byte[] iv;

        public byte[] Key
        {
            set { key = value; }
        }

        public byte[] IV
        {
            set { iv = value; }
        }

        private Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = key;
            aes.IV = iv;
            return aes;
        }

        public byte[] Encrypt(byte[] data)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Returns null on any failure: a wrong key or bad padding, a length that is no whole
        /// number of blocks, or null data.
        /// </summary>
        public byte[] Decrypt(byte[] data)
        {
            try
            {
                using (Aes aes = CreateAes())
                using (ICryptoTransform transform = aes.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
