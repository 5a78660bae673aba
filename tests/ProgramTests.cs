/*
 * Checks the generator against the decryptor: each test has Program.GenerateRSACryptor write
 * key.txt, whose first line holds the public key XML and second the private, then encrypts with
 * the public half for Program.RSADecrypt to undo.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace RSAGenKey.Tests
{
    public class ProgramTests
    {
        static string Encrypt(string publicKeyXML, string text)
        {
            using var rsa = RSA.Create();
            rsa.FromXmlString(publicKeyXML);
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), RSAEncryptionPadding.Pkcs1));
        }

        [Fact]
        public void KeyFileRoundTripsThroughRSADecrypt()
        {
            Program.GenerateRSACryptor();
            string[] lines = File.ReadAllLines("key.txt");
            Assert.DoesNotContain("<D>", lines[0]);
            Assert.Contains("<D>", lines[1]);
            using var key = RSA.Create();
            key.FromXmlString(lines[1]);
            Assert.Equal(2048, key.KeySize);

            // Non-ASCII text checks that UTF-8 bytes survive the round trip.
            Assert.True(Program.RSADecrypt(lines[1], Encrypt(lines[0], "héllo 世界"), out string text));
            Assert.Equal("héllo 世界", text);
        }

        [Fact]
        public void RSADecryptThrowsForKeyOfAnotherSize()
        {
            Program.GenerateRSACryptor();
            string publicKey = File.ReadAllLines("key.txt")[0];
            using var other = RSA.Create(1024);
            // The 2048-bit key yields 256-byte ciphertext, too long for a 1024-bit modulus.
            Assert.ThrowsAny<CryptographicException>(() =>
                Program.RSADecrypt(other.ToXmlString(true), Encrypt(publicKey, "x"), out _));
        }
    }
}
