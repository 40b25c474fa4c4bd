/*
 * Encrypts text with DES using a UTF-8 key and a fixed 8-byte IV, producing either Base64 text or
 * raw cipher bytes on disk. GenerateFile passes the Base64 result of EncryptString to
 * SerializeFile, so its file holds a BinaryFormatter-serialized string. EncryptFile instead
 * encodes the text as UTF-16 and streams the cipher bytes straight to the file.
 */
using System.IO;
using System.Security.Cryptography;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace Sky.Encrypt
{
    /// <summary>
    /// Has no fields; every method builds its own DES instance, so calls share no state.
    /// </summary>
    public class Encryption
    {
        #region 存取档案管理功能
        /// <summary>
        /// 写入档案
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fileName"></param>
        /// <param name="key"></param>
        public void GenerateFile(string data, string fileName, string key)
        {
            ////加密
            string encryptData = this.EncryptString(data, key);

            ////档案如果存在就先移除
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            ////序列化成档案
            this.SerializeFile(encryptData, fileName);
        }
        #endregion

        #region 加解密功能
        /// <summary>
        /// 加密文字(密文)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public string EncryptString(string data, string key)
        {
            string result = "";
            // Null or empty input returns an empty string before the key is read, so a bad key
            // goes unnoticed in that case.
            if (data != null && data != "")
            {
                MemoryStream memoryStream = new MemoryStream();
                // DES needs exactly 8 key bytes, or CreateEncryptor throws; "abcdefgh" gives 8
                // UTF-8 bytes, but a non-ASCII character takes several bytes and changes the
                // count.
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(key);
                byte[] rgbIV = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
                System.Security.Cryptography.DES dESCryptoServiceProvider = new DESCryptoServiceProvider();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, dESCryptoServiceProvider.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                try
                {
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
                    cryptoStream.Write(bytes, 0, bytes.Length);
                    // Pads and writes the last block, without which ToArray would miss it; 5 input
                    // bytes become 8 cipher bytes, then 12 Base64 characters.
                    cryptoStream.FlushFinalBlock();
                    result = Convert.ToBase64String(memoryStream.ToArray());
                }
                finally
                {
                    cryptoStream.Close();
                    memoryStream.Close();
                }
            }
            return result;
        }
        
        /// <summary>
        /// 储存用档名(Ex.CAFDSAS-D)(内容是原始资料(实体档))
        /// </summary>
        /// <param name="data"></param>
        /// <param name="targetFile"></param>
        /// <param name="key"></param>
        public void EncryptFile(string data, string targetFile, string key)
        {
            if (data != null && data != "")
            {
                byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(key);
                byte[] rgbIV = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
                // UTF-16 makes "abc" 6 bytes, padded to 8, so output differs from EncryptString
                // for the same text.
                MemoryStream mStream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(data), false);
                FileStream fsOut = new FileStream(targetFile, FileMode.Create, FileAccess.Write);
                fsOut.SetLength(0);
                byte[] byteBuffer = new byte[100];
                System.Security.Cryptography.DES dESCryptoServiceProvider = new DESCryptoServiceProvider();
                try
                {
                    CryptoStream cryptoStream = new CryptoStream(mStream, dESCryptoServiceProvider.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Read);
                    // Reads 100 bytes at a time until the stream returns 0 at the end of the
                    // padded data.
                    int bytesRead = cryptoStream.Read(byteBuffer, 0, 100);
                    while (bytesRead > 0)
                    {
                        fsOut.Write(byteBuffer, 0, bytesRead);
                        bytesRead = cryptoStream.Read(byteBuffer, 0, 100);
                    }
                }
                finally
                {
                    mStream.Close();
                    fsOut.Close();
                }
            }
        }
        #endregion

        #region 资料处理使用之经常需用函式　由此开始

        private void SerializeFile(string data, string path)
        {
            IFormatter formatter = new BinaryFormatter();

            // EncryptString never returns null, so GenerateFile still writes a file for empty
            // input.
            if(data != null)
            {
                using(FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    // Reading this back takes deserializing the string first, then decoding Base64
                    // and decrypting.
                    formatter.Serialize(stream, data);
                }
            }
        }

        #endregion

    }
}
