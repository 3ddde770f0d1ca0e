using System;
using System.Security.Cryptography;
using System.Text;

namespace ElvaLinPublicClass
{
    /// <summary>
    /// 3DES 加密与解密：密钥为口令的 MD5，ECB 模式，文本按 UTF-8 编码，密文为 Base64。
    /// </summary>
    internal class PassWordHelper
    {
        public static string Des3(string text, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(Provider(key).CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
        }

        /// <summary>
        /// 空值或无法解密的密文返回空字符串。
        /// </summary>
        public static string UnDes3(string text, string key)
        {
            try
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(Provider(key).CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
            }
            catch
            {
                // Bad Base64, a wrong key or broken padding all land here, so an empty result
                // cannot be told apart from an empty plaintext.
                return string.Empty;
            }
        }

        private static TripleDES Provider(string key)
        {
            TripleDES des = TripleDES.Create();
            // MD5 yields 16 bytes, which 3DES takes as a two-key key; the same passphrase always
            // gives the same key.
            des.Key = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(key));
            des.Mode = CipherMode.ECB;
            return des;
        }
    }

    internal class Encrypt
    {
        public static string Decrypt(object text, object key)
        {
            return PassWordHelper.UnDes3((string)text, (string)key);
        }
    }
}
