/*
 * Turns chosen tables into a declaration package. Generate has TaxXML write one XML file per table
 * into TaxXML.TEMPDIRECTORY and lets RDXX add files for hotspot tables that hold rows. It signs
 * the folder with the USB key when a PIN is set, then packs it through a new GenerateZip into
 * TEMPDIRECTORYZIP. Only when a package is made does it mark the tables' rows declared and rewrite
 * the declaration log in one batch of statements. BatchZip later gathers every package of a month
 * into one archive and fills the shared name and size lists.
 */
using System.Collections.Generic;
using Sky.Tax.Factory;
using Sky.Tax.SJSBHandler;
using Cryp_Ctl;
using Sky.Framework.UI;
using Sky.Tax.SysPermHelper;
using System;
using System.Data.Common;
using System.IO;
using Sky.Tax.Model;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// (v1.1.2)报文控制处理类
    /// </summary>
    public class Package
    {
        #region 字段
        TaxXML xml;
        GenerateZipEventHandler _afterGenerateZipFile;
        GenerateZipEventHandler _beforeGenerateZipFile;
        GeneratePDFEventHandler _beforeGeneratePDFZIP;
        SqlHelper sqlHelper;
        GenerateZip generateZip;
        /// <summary>
        /// Upper bound on the number of scanned files; it starts at zero when never assigned.
        /// </summary>
        int maxFileNum;//影像文件最大数量
        /// <summary>
        /// 生成影像资料压缩包路径
        /// </summary>
        public static string TEMPDIRECTORYZIP { get; } = "./temp/zip/";
        ITaxZipInfo Perm;

        /// <summary>
        /// FileList returns this dictionary itself, so callers share and can change its contents.
        /// </summary>
        Dictionary<string, string> _fileList;
        List<string> fileSizeList;
        /// <summary>
        /// PdfZipList and FileSizeList hand out these same lists, not copies.
        /// </summary>
        List<string> pdfZipList;//批量打包[压缩包后的名称]
        #endregion

        #region 属性
        public event GenerateZipEventHandler AfterGenerateZipFile
        {
            add { _afterGenerateZipFile += value; }
            remove { _afterGenerateZipFile -= value; }
        }
        public event GenerateZipEventHandler BeforeGenerateZipFile
        { add { _beforeGenerateZipFile += value; } remove { _beforeGenerateZipFile -= value; } }
        public event GeneratePDFEventHandler BeforeGeneratePDFZIP
        { add { _beforeGeneratePDFZIP += value; } remove { _beforeGeneratePDFZIP -= value; } }
        /// <summary>
        /// 用户报文权限
        /// </summary>
        public ITaxZipInfo Perm_SJCL { get { return Perm; } }
        /// <summary>
        /// 获取已经“打了7z包”的数据包名称集合
        /// </summary>
        public Dictionary<string, string> FileList { get { return _fileList; } }
        /// <summary>
        /// 获取批量压缩后压缩包总大小列表
        /// </summary>
        public List<string> FileSizeList { get { return fileSizeList; } }
        /// <summary>
        /// 获取批量打包后压缩包名称列表
        /// </summary>
        public List<string> PdfZipList { get { return pdfZipList; } }
        /// <summary>
        /// 纳税人识别号(报文主键)
        /// </summary>
        public string NSRSBH { get; set; }
        /// <summary>
        /// USB KEY 的口令;设了口令时报文由 USB KEY 签名
        /// </summary>
        public string UKEYPWD { get; set; }
        #endregion

        /// <summary>
        /// 申报后:未申报的行标为已申报并记下申报日期;此前同一报文、批次、表的申报日志不再是最终的,另记一条
        /// </summary>
        const string SQL_DECLARE = "update {0} set datastatus = @declared, zssbrq = @sbtime where delstatus = 0 and sbny = @sbny and pc = @pc and hgqydm = @hgqydm and (datastatus = '' or datastatus = @undeclared)";
        /// <summary>
        /// Runs before SQL_LOG for the same table, so the newly inserted row ends up the only one
        /// with isfinally = 1 for that ZipID, month, batch and table.
        /// </summary>
        const string SQL_LOG_OLD = "update bd_sb_log set isfinally = 0 where permid = @permid and sbny = @sbny and pc = @pc and mappingtablename = @tablename";
        const string SQL_LOG = "insert into bd_sb_log (permid, sbny, pc, mappingtablename, sbtime, cxtime, isfinally) values (@permid, @sbny, @pc, @tablename, @sbtime, '1900-01-01', 1)";

        public Package(ITaxZipInfo perm)
        {
            Perm = perm;
            sqlHelper = new SqlHelper(Constant.Conn, Constant.Provider);
            xml = new TaxXML(perm);
            _fileList = new Dictionary<string, string>();
            fileSizeList = new List<string>();
            pdfZipList = new List<string>();
        }

        /// <summary>
        /// 生成申报月份批次所选表的报文包:各表的XML文件与热点信息,有口令时由 USB KEY 签名,打包到 TEMPDIRECTORYZIP;
        /// 其后各表的行为已申报,并记下申报日志。返回报文包文件,取消时为 null
        /// </summary>
        public string Generate(string sbny, string pc, string[] tables)
        {
            // Copied on every call because TaxXML keeps its own value and uses it both to filter
            // rows and to fill the package head.
            xml.NSRSBH = NSRSBH;
            // Null means a BeforeGenerateFiles handler cancelled; nothing is zipped and no row or
            // log changes. This call also empties TEMPDIRECTORY, so the steps below must come
            // after it.
            if (xml.GenerateFiles(sbny, pc, tables) == null)
                return null;
            new RDXX(TaxXML.TEMPDIRECTORY, NSRSBH).Generate(xml, sbny, pc);
            // Signing comes after every XML file is written, because Sign hashes the *.xml files
            // present at that moment; a file added later would not be covered.
            if (UKEYPWD != null)
                new Signature(UKEYPWD).Sign(TaxXML.TEMPDIRECTORY);
            generateZip = new GenerateZip(Perm, NSRSBH, TaxXML.TEMPDIRECTORY);
            // The delegates held now are copied in, so handlers added to or removed from Package
            // later only affect the next Generate.
            generateZip.BeforeCreatedZipFile += _beforeGenerateZipFile;
            generateZip.AfterCreatedZipFile += _afterGenerateZipFile;
            // For NSRSBH A, sbny M, pc 2 and ZipID 7 this gives TEMPDIRECTORYZIP/A_M_2_7.zip,
            // which the month pattern in BatchZip matches.
            string zipFile = generateZip.CreateZipFile(sbny, pc);
            if (zipFile == null)
                return null;
            // Keyed by file name, so packing the same month, batch and ZipID again replaces the
            // entry instead of adding a second one.
            _fileList[Path.GetFileName(zipFile)] = zipFile;

            string sbtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            List<string> sqls = new List<string>();
            List<DbParameter[]> paras = new List<DbParameter[]>();
            // Three statements per table in a fixed order: mark rows, clear the old final log
            // rows, insert the new final one; each log statement gets its own freshly built
            // parameter array.
            foreach (string table in tables)
            {
                sqls.Add(string.Format(SQL_DECLARE, table));
                // Rows with an empty status or the UpdateStatus value, the same rows TaxXML
                // selected, get the MonthSave value.
                paras.Add(new DbParameter[] { sqlHelper.Parameter("@declared", ((int)DataStatus.MonthSave).ToString()), sqlHelper.Parameter("@sbtime", sbtime),
                    sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", pc), sqlHelper.Parameter("@hgqydm", NSRSBH),
                    sqlHelper.Parameter("@undeclared", ((int)DataStatus.UpdateStatus).ToString()) });
                sqls.Add(SQL_LOG_OLD);
                paras.Add(LogParameters(sbny, pc, table, sbtime));
                sqls.Add(SQL_LOG);
                paras.Add(LogParameters(sbny, pc, table, sbtime));
            }
            sqlHelper.ExecuteNonQuery(sqls.ToArray(), paras.ToArray());
            return zipFile;
        }

        private DbParameter[] LogParameters(string sbny, string pc, string table, string sbtime)
        {
            return new DbParameter[] { sqlHelper.Parameter("@permid", Perm.ZipID), sqlHelper.Parameter("@sbny", sbny),
                sqlHelper.Parameter("@pc", pc), sqlHelper.Parameter("@tablename", table), sqlHelper.Parameter("@sbtime", sbtime) };
        }

        /// <summary>
        /// 批量打包:申报月份已生成的各报文包打进一个压缩包 saveFile(压缩前引发 BeforeGeneratePDFZIP,可取消);
        /// PdfZipList 为打进的报文包,FileSizeList 为压缩包的大小。返回打进的报文包数
        /// </summary>
        public int BatchZip(string sbny, string saveFile, GenerateZipEventHandler afterCreateZipFile)
        {
            // Emptied in place, so references handed out earlier by PdfZipList and FileSizeList
            // also show only this call's results.
            pdfZipList.Clear();
            fileSizeList.Clear();
            List<string> files = new List<string>();
            if (Directory.Exists(TEMPDIRECTORYZIP))
                files.AddRange(Directory.GetFiles(TEMPDIRECTORYZIP, "*_" + sbny + "_*.zip"));
            GeneraPDFEventArgs e = new GeneraPDFEventArgs(files, saveFile, null);
            if (_beforeGeneratePDFZIP != null)
                _beforeGeneratePDFZIP(this, e);
            // On cancel or when no package matches, saveFile is not created and both lists stay
            // empty.
            if (e.Cancel || files.Count == 0)
                return 0;
            BatchZip batch = new BatchZip();
            batch.AfterCreateZipFile += afterCreateZipFile;
            // afterCreateZipFile runs inside this call, before the lists below are filled, so a
            // handler still sees PdfZipList and FileSizeList empty.
            batch.CreateZipFile(saveFile, files);
            foreach (string file in files)
                pdfZipList.Add(Path.GetFileName(file));
            fileSizeList.Add(new FileInfo(saveFile).Length.ToString());
            return files.Count;
        }
    }
}
