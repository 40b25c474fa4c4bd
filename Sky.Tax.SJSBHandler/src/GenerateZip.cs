/*
 * Packs the files lying directly in one directory into a single zip under
 * Package.TEMPDIRECTORYZIP, named from the taxpayer id, two call arguments and the ITaxZipInfo's
 * ZipID. The constructor fixes the id and the directory, while PermCL can swap the ITaxZipInfo
 * later. CreateZipFile raises BeforeCreatedZipFile with the target path and returns null if a
 * handler set Cancel. Otherwise it writes the zip and raises AfterCreatedZipFile with the same
 * event object.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Sky.Tax.Factory;
using Sky.Tax.SJSBHandler;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.SJSBHandler
{
    public class GenerateZip
    {
        #region Variable Definition
        GenerateZipEventHandler _afterCreatedZipFile;
        GenerateZipEventHandler _beforeCreatedZipFile;
        ITaxZipInfo _perm;
        string _NSRSBH;
        string xmlDirectory;
        #endregion

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH
        {
            get { return _NSRSBH; }
        }

        #region Public Event
        public event GenerateZipEventHandler AfterCreatedZipFile
        { add { _afterCreatedZipFile += value; } remove { _afterCreatedZipFile -= value; } }
        public event GenerateZipEventHandler BeforeCreatedZipFile
        {
            add { _beforeCreatedZipFile += value; } remove { _beforeCreatedZipFile -= value; }
        }
        /// <summary>
        /// 报文上传权限
        /// </summary>
        public ITaxZipInfo PermCL
        {
            get { return _perm; }
            set { _perm = value; }
        }
        public string XmlDirectory
        {
            get { return xmlDirectory; }
        }
        #endregion

        public GenerateZip(ITaxZipInfo perm, string nsrsbh, string xmlDirectory)
        {
            _perm = perm;
            _NSRSBH = nsrsbh;
            this.xmlDirectory = xmlDirectory;
        }

        /// <summary>
        /// 把XML目录中的文件打成报文包 Package.TEMPDIRECTORYZIP/纳税人识别号_年月_批次_报文编号.zip;取消时返回 null
        /// </summary>
        public string CreateZipFile(string sbny, string pc)
        {
            // Does nothing if the folder already exists, so repeated calls are fine.
            Directory.CreateDirectory(Package.TEMPDIRECTORYZIP);
            // Example: nsrsbh "N1", sbny "S", pc "2" and ZipID "7" give "N1_S_2_7.zip". ZipID is
            // read at call time, so a PermCL set after construction is used.
            string zipFile = Path.Combine(Package.TEMPDIRECTORYZIP, string.Format("{0}_{1}_{2}_{3}.zip", _NSRSBH, sbny, pc, _perm.ZipID));
            GenerateZipEventArgs e = new GenerateZipEventArgs(zipFile);
            if (_beforeCreatedZipFile != null)
                _beforeCreatedZipFile(this, e);
            if (e.Cancel)
                return null;
            // Passing false skips subdirectories, and a null filter takes every file in the top
            // folder.
            new FastZip().CreateZip(zipFile, xmlDirectory, false, null);
            if (_afterCreatedZipFile != null)
                _afterCreatedZipFile(this, e);
            return zipFile;
        }
    }
}
