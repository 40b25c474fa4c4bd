/*
 * Collection of SoftConfig settings that also carries product identity: titles, edition, product
 * ID and name, version numbers and date, service addresses, a telephone number and company names.
 * VersionText assembles a multi-line version report from these values.
 */
using System.Collections;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 设置实体集合类
	/// </summary>
	public partial class SoftConfigCollection:CollectionBase<SoftConfig>
	{
		
		public string APP_TITLE { get; }
        public string APP_TITLE_VERSION { get; }
		EditionType _editionType;

		public EditionType EditionType {
			get;set;
		}
		int _productID;
		/// <summary>
		/// 获取或设置产品ID
		/// </summary>
		public int ProductID 
		{
			get;set;
		}
		
	    public string ProductName { get; }
	    public string VersionAreaNO { get; }
	    public string DB_Version { get; }

		
		/// <summary>
		/// 获取系统版本号
		/// </summary>
        public string VersionNO { get; }
        public string EXECUTIONSBNY { get; }

		/// <summary>
		/// 获取系统版本信息
		/// </summary>
        public virtual string VersionText
        {
            get
            {
                // Rebuilt on every read. VersionNO fills five of the seven labelled lines,
                // DB_Version the database line and VersionDate the last line. Each line ends in
                // CRLF, and a null value prints as empty. The property is virtual, so subclasses
                // may change the layout.
                return
VersionAreaNO + "\r\n" +
"  主程序版本号：" + VersionNO + "\r\n" +
"  客户端版本号：" + VersionNO + "\r\n" +
"  数据库结构版本号：" + DB_Version + "\r\n" +
"  服务器日志版本号：" + VersionNO + "\r\n" +
"  客户端日志版本号：" + VersionNO + "\r\n" +
"  升级程序版本号：" + VersionNO + "\r\n" +
"  更新日期：" + VersionDate + "\r\n";
            }
        }



        /// <summary>
        /// 获取版本更新日期
        /// </summary>
        public string VersionDate { get; }
        /// <summary>
        /// 获取远程服务网址
        /// </summary>
        public string URL_WebService { get; }
		/// <summary>
		/// 获取远程服务器网址
		/// </summary>
        public string URL_Host { get; }


        /// <summary>
        /// 获取告知更多具体开发商信息的电话
        /// </summary>
        public string Telephone { get; }
        
        
		/// <summary>
		/// 获取开发单位名称
		/// </summary>
		public string MyCompanyName { get; }
		/// <summary>
		/// 获取或设置用户公司名称
		/// </summary>
		public string UserCompanyName { get; set; }
		
		
		
		static SoftConfigCollection()
		{
			ElberexCopyRight.Startup();
			
		}

		
    }
}
