/*
 * Opens the USB key and checks its PIN when constructed, so an existing Signature can sign. Sign
 * builds one text from each XML file's name and SHA-1 hash, has the key sign it, and writes the
 * signed value as an XML-serialized Digest to digest.sig in the same folder.
 */
using Sky.Tax.Factory;
using System.Security.Cryptography.X509Certificates;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Cryp_Ctl;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// 用 USB KEY 对报文签名
    /// </summary>
    class Signature
    {
        /// <summary>签名文件名,与XML文件同在报文目录中</summary>
        public const string DIGEST_FILE = "digest.sig";

        CryptCtl ctl;

        /// <summary>
        /// 打开 USB KEY 并验证其口令;没有 KEY 或口令错误时引发异常
        /// </summary>
        public Signature(string ukeyPwd)
        {
            ctl = new CryptCtl();
            if (!ctl.OpenDevice())
                throw new InvalidOperationException("未检测到USB KEY。");
            if (!ctl.VerifyPin(ukeyPwd))
                throw new InvalidOperationException("USB KEY 口令错误。");
        }

        /// <summary>
        /// 目录中各XML文件的名称与摘要(SHA1)按名称排列,由 USB KEY 签名,写入同目录的签名文件
        /// </summary>
        public Digest Sign(string directory)
        {
            string[] files = Directory.GetFiles(directory, "*.xml");
            // Ordinal sorting makes the text independent of the order GetFiles returns, so the
            // same files always give the same text.
            Array.Sort(files, StringComparer.Ordinal);
            StringBuilder text = new StringBuilder();
            using (SHA1 sha1 = SHA1.Create())
            {
                // Each file adds name:hash; with the hash as uppercase hex pairs joined by
                // hyphens, such as a.xml:0A-1B-…;
                foreach (string file in files)
                    text.Append(Path.GetFileName(file)).Append(':').Append(BitConverter.ToString(sha1.ComputeHash(File.ReadAllBytes(file)))).Append(';');
            }
            Digest digest = new Digest();
            digest.DigestStr = ctl.SignData(text.ToString());
            using (StreamWriter writer = new StreamWriter(Path.Combine(directory, DIGEST_FILE)))
            {
                new XmlSerializer(typeof(Digest)).Serialize(writer, digest);
            }
            return digest;
        }
    }
}
