/*
 * Decrypts Base64 Triple DES ciphertext into UTF-8 text using a key derived from a passphrase.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Calsarex.Framework
{
    public static class TripleDESUtil
    {
        public static string Decrypt(string key, string text)
        {
            using (var md5 = MD5.Create())
            using (var des = TripleDES.Create())
            {
                // MD5 yields 16 bytes, a valid two-key Triple DES length, so passphrases of any
                // length give a usable key.
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                byte[] data = Convert.FromBase64String(text);
                using (var decryptor = des.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
