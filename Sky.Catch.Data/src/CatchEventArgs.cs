/*
 * Event arguments carrying a piece of original data text and its decrypted form as two settable
 * string properties.
 */
using System;
using Newtonsoft.Json;
using System.Resources;
using System.Windows.Forms;
using Sky.Framework;

namespace Sky.Catch.Data
{
    public class CatchEventArgs : EventArgs
    {
        private string _originData;
        private string _decryptData;

        public string OriginData { get; set; }

        public string DecryptData { get; set; }

    }

}
