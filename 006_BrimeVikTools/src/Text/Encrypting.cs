using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BrimeVik.Tools.Text
{
    public static class Encrypting
    {
        /// <summary>
        /// Lower-case hex MD5 of the UTF-8 text.
        /// </summary>
        public static string Md5(this string text) => Md5(new MemoryStream(Encoding.UTF8.GetBytes(text ?? string.Empty)));

        /// <summary>
        /// Lower-case hex MD5 of the file's content.
        /// </summary>
        public static string Md5(this FileInfo file)
        {
            using (var stream = file.OpenRead())
                return Md5(stream);
        }

        /// <summary>
        /// RSA (PKCS#1 v1.5) of the UTF-8 text with <paramref name="publicKey"/>, an RSAKeyValue XML
        /// key; base64. Text longer than one block is encrypted block by block.
        /// </summary>
        public static string RsaEncrypt(this string text, string publicKey)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKey);
                var data = Encoding.UTF8.GetBytes(text);
                var block = rsa.KeySize / 8 - 11;
                using (var output = new MemoryStream())
                {
                    for (var i = 0; i < data.Length; i += block)
                    {
                        var encrypted = rsa.Encrypt(data.Skip(i).Take(block).ToArray(), false);
                        output.Write(encrypted, 0, encrypted.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        private static string Md5(Stream stream)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(stream).Select(b => b.ToString("x2")));
        }
    }
}
