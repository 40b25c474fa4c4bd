/*
 * Checks Sky.Encrypt.Encryption by decrypting its output with DES and a fixed key and IV.
 * EncryptString must give Base64 of UTF-8 ciphertext, EncryptFile must write raw ciphertext of
 * UTF-16 text, and GenerateFile must write a BinaryFormatter-serialized Base64 string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Sky.Encrypt;
using Xunit;

namespace Sky.Tests
{
    public class EncryptionTests
    {
        /// <summary>
        /// Reverses EncryptString using the DESCryptoServiceProvider defaults (CBC, PKCS7 padding)
        /// and the key's UTF-8 bytes, which must come to 8 for DES or CreateDecryptor throws.
        /// </summary>
        static string Decrypt(byte[] cipher, string key)
        {
            var des = new DESCryptoServiceProvider();
            // The round trips below pass only if Encryption uses this same IV.
            var iv = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            return System.Text.Encoding.UTF8.GetString(
                des.CreateDecryptor(System.Text.Encoding.UTF8.GetBytes(key), iv).TransformFinalBlock(cipher, 0, cipher.Length));
        }

        [Fact]
        public void EncryptString_GivesDesCbcBase64_ThatTheKeyOpens()
        {
            string cipher = new Encryption().EncryptString("出口退税 2026", "k3y!abcd");
            Assert.Equal("出口退税 2026", Decrypt(Convert.FromBase64String(cipher), "k3y!abcd"));
            // Empty input must give an empty string, not the Base64 of a padding block.
            Assert.Equal("", new Encryption().EncryptString("", "k3y!abcd"));
        }

        [Fact]
        public void EncryptFile_And_GenerateFile_WriteWhatTheKeyOpens()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string raw = Path.Combine(dir, "a.bin"), serial = Path.Combine(dir, "b.bin");
            new Encryption().EncryptFile("档案", raw, "12345678");
            Assert.Equal("档案", DecryptUnicode(File.ReadAllBytes(raw), "12345678"));
            new Encryption().GenerateFile("档案", serial, "12345678");
            using (var s = File.OpenRead(serial))
            {
                var text = (string)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(s);
                Assert.Equal("档案", Decrypt(Convert.FromBase64String(text), "12345678"));
            }
        }

        /// <summary>
        /// Same decryption as Decrypt, but the plaintext is read as UTF-16, the encoding
        /// EncryptFile's bytes are expected in.
        /// </summary>
        static string DecryptUnicode(byte[] cipher, string key)
        {
            var iv = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            var plain = new DESCryptoServiceProvider().CreateDecryptor(System.Text.Encoding.UTF8.GetBytes(key), iv)
                .TransformFinalBlock(cipher, 0, cipher.Length);
            return System.Text.Encoding.Unicode.GetString(plain);
        }

    }
}
