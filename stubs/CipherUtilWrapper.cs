// Stand-in for the wrapper of the vendor's cipher library, which is not in the repository.
// It decrypts the product-list file for real: the file is a 16-byte IV followed by
// AES-256-CBC (key = SHA-256 of the key string) of the SHA-256 of the plain text and the plain text.
// The stand-in server (stubs/StubServer) writes the same format.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace RenvaBex
{
    public class CipherUtilWrapper : IDisposable
    {
        private Aes aes = Aes.Create();

        /// <summary>
        /// Returns 0 when srcPath does not decrypt with key, non-zero when dstPath holds the plain text.
        /// </summary>
        public int DoDecryptFile(string srcPath, string dstPath, string key)
        {
            try
            {
                byte[] data = File.ReadAllBytes(srcPath);
                byte[] iv = data.Take(16).ToArray();
                using (SHA256 sha = SHA256.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(sha.ComputeHash(Encoding.UTF8.GetBytes(key)), iv))
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                    byte[] text = plain.Skip(32).ToArray();
                    if (!sha.ComputeHash(text).SequenceEqual(plain.Take(32)))
                        return 0;
                    File.WriteAllBytes(dstPath, text);
                }
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public void Dispose()
        {
            aes.Dispose();
        }
    }
}
