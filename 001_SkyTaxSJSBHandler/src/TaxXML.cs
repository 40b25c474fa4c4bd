using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Framework.InterLog;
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
        private string[] tableName;

        public string[] TableNameList { get { return tableName; } }
    }
}
