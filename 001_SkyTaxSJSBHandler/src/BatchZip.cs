using Microsoft.Win32;
using Sky.Tax.Factory;
using System.Windows.Forms;
using Sky.Framework.UI;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// Raises AfterCreateZipFile through the private delegate; it is null when nobody subscribed.
    /// </summary>
    public class BatchZip
    {
        #region Define Variable
        SqlHelper sqlHelper;
        GenerateZipEventHandler _afterCreatedZipFile;
        #endregion


        public event GenerateZipEventHandler AfterCreateZipFile
        {
            add { _afterCreatedZipFile += value; }
            remove { _afterCreatedZipFile -= value; }
        }
    }
}
