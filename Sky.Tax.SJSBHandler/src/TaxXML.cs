/*
 * Turns a taxpayer's undeclared rows for a month and batch into one XML file per table. Each file
 * is a DataSet holding the head schema's table, with one summary row, and the body schema's table,
 * with one row per data row filled from the table's column list, written to
 * TEMPDIRECTORY/<table>.xml. GenerateFiles raises the cancelable BeforeGenerateFiles, wipes the
 * folder and calls GenerateFile for each table, which raises AfterGenerateFileSucceed per file.
 * NSRSBH must be set first, since both the query and the head row use it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Sky.Framework;
using Sky.Tax.Model;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using System.ComponentModel;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// 批量生成XML文件
    /// </summary>
    public class TaxXML
    {
        #region Define Variable
        private SqlHelper sqlHelper;
        private GenerateSucceesEventHandler _afterGenerateFileSucceed;
        private GenerateEventHandler _beforeGenerate;
        /// <summary>
        /// 生成XML文件
        /// </summary>
        [Description("生成XML文件时，临时存放目录")]
        public static string TEMPDIRECTORY { get; } = "./temp/xml/";
        /// <summary>
        /// Relative paths resolve against the process working directory, not the assembly folder.
        /// </summary>
        public static string TEMPDIRECTORYTXT { get; } = "./temp/txt/";
        /// <summary>
        /// 生成影像资料压缩包
        /// </summary>
        [Description("生成影像资料压缩包后存放的临时路径")]
        public static string TEMPDIRECTORYPDF { get; } = "./temp/pdf/";

        /// <summary>
        /// Events use explicit add and remove over private delegate fields; raising them must go
        /// through those fields.
        /// </summary>
        public event GenerateSucceesEventHandler AfterGenerateFileSucceed
        { add { _afterGenerateFileSucceed += value; } remove { _afterGenerateFileSucceed -= value; } }
        public event GenerateEventHandler BeforeGenerateFiles
        {
            add { _beforeGenerate += value; } remove { _beforeGenerate -= value; }
        }
        /// <summary>
        /// Exposed read-only through Perm_SJCL; no setter is shown, so it changes only inside this
        /// class.
        /// </summary>
        private ITaxZipInfo srcPerm_SJCL;

        public ITaxZipInfo Perm_SJCL { get { return srcPerm_SJCL; } }
        #endregion

        private string _NSRSBH;//报文主键

        public string NSRSBH { get { return _NSRSBH; } set { _NSRSBH = value; } }
        /// <summary>
        /// The array is returned by reference, so callers of TableNameList can change its elements.
        /// </summary>
        private string[] tableNames;

        public string[] TableNameList { get { return tableNames; } }

        /// <summary>
        /// 申报月份批次中未申报(数据状态为空或已更新)的行
        /// </summary>
        private const string SQL_ROWS = "select * from {0} where delstatus = 0 and sbny = @sbny and pc = @pc and hgqydm = @hgqydm and (datastatus = '' or datastatus = @datastatus) order by sbxh";

        public TaxXML(ITaxZipInfo perm)
        {
            srcPerm_SJCL = perm;
            sqlHelper = new SqlHelper(Constant.Conn, Constant.Provider);
            // A copy of the keys taken at construction; later changes to ZipTables do not show in
            // TableNameList.
            tableNames = new List<string>(perm.ZipTables.Keys).ToArray();
        }

        /// <summary>
        /// 清空临时目录后,为申报月份批次的各表生成一个XML文件(报文头与报文体);取消时返回 null
        /// </summary>
        public List<string> GenerateFiles(string sbny, string pc, string[] tables)
        {
            // Fresh arguments each call, so a Cancel set in an earlier run does not carry over;
            // the cancel check comes before the folder is touched, so a cancel keeps earlier
            // files.
            BeforeGenerateEventArgs before = new BeforeGenerateEventArgs();
            if (_beforeGenerate != null)
                _beforeGenerate(this, before);
            if (before.Cancel)
                return null;
            // Removing the whole folder drops files of earlier runs, digest.sig included, so only
            // this call's files get packed.
            if (Directory.Exists(TEMPDIRECTORY))
                Directory.Delete(TEMPDIRECTORY, true);
            Directory.CreateDirectory(TEMPDIRECTORY);
            List<string> files = new List<string>();
            // An empty tables array gives an empty list, not null; null is kept for cancel.
            foreach (string table in tables)
                files.Add(GenerateFile(table, sbny, pc));
            return files;
        }

        /// <summary>
        /// 一个表的XML文件 TEMPDIRECTORY/表名.xml:报文头一行(纳税人识别号、年月、批次、表、条数),报文体每行一个
        /// </summary>
        internal string GenerateFile(string table, string sbny, string pc)
        {
            DataTable rows = sqlHelper.ExecuteDatatable(string.Format(SQL_ROWS, table),
                sqlHelper.Parameter("@sbny", sbny), sqlHelper.Parameter("@pc", pc), sqlHelper.Parameter("@hgqydm", _NSRSBH),
                sqlHelper.Parameter("@datastatus", ((int)DataStatus.UpdateStatus).ToString()));
            XsdOperateHead head = new XsdOperateHead();
            XsdOperateBody body = new XsdOperateBody(table);
            DataSet xml = head.Xsd;
            DataTable bodyTable = body.Xsd.Tables[0];
            // The body table must leave its own DataSet first, since a DataTable can belong to
            // only one DataSet.
            body.Xsd.Tables.Remove(bodyTable);
            xml.Tables.Add(bodyTable);
            string alias;
            srcPerm_SJCL.ZipTables.TryGetValue(table, out alias);
            // Values fill head columns by position: NSRSBH A, sbny M, pc 2, table t with no alias
            // and 3 rows gives A, M, 2, t, t, 3.
            xml.Tables[0].Rows.Add(_NSRSBH, sbny, pc, table, alias ?? table, rows.Rows.Count);
            foreach (DataRow row in rows.Rows)
            {
                DataRow line = bodyTable.NewRow();
                // Every column named in ColAttrs must exist in the source rows; DBNull becomes an
                // empty string.
                foreach (ColAttribute col in body.ColAttrs)
                    line[col.Name] = Convert.ToString(row[col.Name]);
                bodyTable.Rows.Add(line);
            }
            // Named by table, so a table listed twice overwrites its own file.
            string file = Path.Combine(TEMPDIRECTORY, table + ".xml");
            xml.WriteXml(file);
            if (_afterGenerateFileSucceed != null)
                _afterGenerateFileSucceed(this, new GenerateSucceesEventArgs(file, table));
            return file;
        }
    }
}
