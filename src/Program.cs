using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace RSAGenKey
{
    class Program
    {
        static void Main(string[] args)
        {
            GenerateRSACryptor();
            Console.WriteLine("Hello World!");
        }

        public static void GenerateRSACryptor()
        {
            // The 2048 here sets the modulus size in bits; the XML strings below carry that size
            // implicitly, and RSADecrypt must receive a key of matching size.
            using RSA rsaProvider = new RSACryptoServiceProvider(2048);  // RSA2048位       
            string publicKey = rsaProvider.ToXmlString(false);  // 只包含公钥         
            string privateKey = rsaProvider.ToXmlString(true);  // 包含公钥和私钥 

            // "key.txt" is relative to the working directory and is overwritten each run; line one
            // is the public key, line two the full private key.
            using (StreamWriter sw = new StreamWriter("key.txt"))
            {
                sw.WriteLine(publicKey);
                sw.WriteLine(privateKey);
            }
        }

        #region 解密

        /// <summary>
        /// 解密
        /// </summary>
        public static bool RSADecrypt(string privateKeyXML, string encryptedText, out string decryptedText)
        {
            // Every failure throws rather than returning false, so true is the only result
            // returned.
            decryptedText = "";

            using RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(512);
            rsaProvider.FromXmlString(privateKeyXML);
            byte[] cipherbytes = Convert.FromBase64String(encryptedText);
            // false selects PKCS#1 v1.5 padding, so ciphertext must have been produced with the
            // same padding, otherwise Decrypt throws.
            byte[] originalBytes = rsaProvider.Decrypt(cipherbytes, false);
            decryptedText = Encoding.UTF8.GetString(originalBytes);
            return true;
        }

        #endregion
    }
}
