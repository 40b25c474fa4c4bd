/*
 * Packs a given list of files into one zip archive, each stored under its bare file name,
 * replacing any archive already at that path, and then hands the archive path to
 * AfterCreateZipFile subscribers.
 */
using Microsoft.Win32;
using Sky.Tax.Factory;
using System.Windows.Forms;
using Sky.Framework.UI;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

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

        /// <summary>
        /// 把各文件(不带目录)打进一个压缩包 zipFile,已有的先删去
        /// </summary>
        public void CreateZipFile(string zipFile, IEnumerable<string> files)
        {
            if (File.Exists(zipFile))
                File.Delete(zipFile);
            using (ZipFile zip = ZipFile.Create(zipFile))
            {
                zip.BeginUpdate();
                // Entry names drop the folder, so two inputs with the same file name from
                // different folders map to the same entry name.
                foreach (string file in files)
                    zip.Add(file, Path.GetFileName(file));
                zip.CommitUpdate();
            }
            // Raised only after the using block has closed the archive, so handlers can open or
            // measure the finished file.
            if (_afterCreatedZipFile != null)
                _afterCreatedZipFile(this, new GenerateZipEventArgs(zipFile));
        }
    }
}
