using System.Collections.Generic;
using Sky.Tax.Factory;
using Sky.Tax.SJSBHandler;
using Sky.Framework.InterLog;
using Cryp_Ctl;
using Sky.Framework.UI;
using Sky.Tax.SysPermHelper;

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
        Dictionary<string, string> _sjjbwjfrc;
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
        public Dictionary<string, string> FileList { get { return _sjjbwjfrc; } }
        /// <summary>
        /// 获取批量压缩后压缩包总大小列表
        /// </summary>
        public List<string> FileSizeList { get { return fileSizeList; } }
        /// <summary>
        /// 获取批量打包后压缩包名称列表
        /// </summary>
        public List<string> PdfZipList { get { return pdfZipList; } }
        #endregion
    }
}
