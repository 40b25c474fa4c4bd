// Stand-in for the USB-key crypto COM control (ProgID namespace Cryp_Ctl, class CryptCtl) that
// 001's frmSetUKeyPwd and Signature call. The real control talks to a USB key holding the
// declarant's password and signing key. This stand-in is a plain device in a folder: the folder
// ./ukey/ under the working folder is the plugged-in key, its file "pin" holds the key's password,
// and the key's RSA signing key is kept in its file "key.xml" (made by the key on first use).
// No folder: no key plugged in.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Cryp_Ctl
{
    /// <summary>Stand-in for the USB-key crypto control: password check and signing on a folder device.</summary>
    public class CryptCtl
    {
        /// <summary>The folder that stands for the USB key.</summary>
        const string DeviceFolder = "ukey";

        private bool _opened;

        /// <summary>Opens the key; false when no key is plugged in.</summary>
        public bool OpenDevice()
        {
            return Directory.Exists(DeviceFolder) && File.Exists(Path.Combine(DeviceFolder, "pin"));
        }

        /// <summary>Checks the key's password; the key stays open for signing after a right one.</summary>
        public bool VerifyPin(string pin)
        {
            _opened = OpenDevice() && File.ReadAllText(Path.Combine(DeviceFolder, "pin")).Trim() == (pin ?? string.Empty);
            return _opened;
        }

        /// <summary>Signs the data (SHA1 with the key's RSA key) and returns the signature in Base64.</summary>
        public string SignData(string data)
        {
            if (!_opened)
                throw new InvalidOperationException("USB KEY 未验证口令");
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                string keyFile = Path.Combine(DeviceFolder, "key.xml");
                if (File.Exists(keyFile))
                    rsa.FromXmlString(File.ReadAllText(keyFile));
                else
                    File.WriteAllText(keyFile, rsa.ToXmlString(true));
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(data), new SHA1CryptoServiceProvider()));
            }
        }
    }
}
