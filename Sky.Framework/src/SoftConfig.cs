using Sky.Framework.Helper;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 软件设置实体类
	/// </summary>
	public class SoftConfig:ObjectBase
	{
		/// <summary>
		/// Table the settings rows belong to.
		/// </summary>
		const string ConstTableName="categoryvalue";
		/// <summary>
		/// Backing fields are not used by the auto-properties below; each property has its own
		/// storage.
		/// </summary>
		string _categoryId;
		string _parentid;
		string _itemKey;
		/// <summary>
		/// 获取或设置要操作的表名
		/// </summary>
		[Column("categoryid", DbDataType.String, 40)]
		public string CategoryId
		{
			get;set;
		}
		
		string _displayName;
		/// <summary>
		/// 获取或设置父类ID
		/// </summary>
		[Column("parentid", DbDataType.String, 40)]
		public string Parentid 
		{
			get;set;
		}
		
		string _itemValue;
		/// <summary>
		/// 获取或设置项目名称
		/// </summary>
		[Column("itemkey", DbDataType.String, 50)]
		public string ItemKey 
		{
			get;set;
		}
		
		int _indexId;
		/// <summary>
		/// 获取或设置显示名称
		/// </summary>
		[Column("displayname", DbDataType.String, 100)]
		public string DisplayName 
		{
			get;set;
		}
		
		string _sortCode;
		/// <summary>
		/// 获取或设置项目值
		/// </summary>
        [Column("itemvalue", DbDataType.String, 200)]
        public string ItemValue
		{
			get;set;
		}
		
		string _remark;
		/// <summary>
		/// 获取或设置项目排序号
		/// </summary>
		[Column("indexid", DbDataType.Int, 8)]
		public int IndexId 
		{
			get;set;
		}
		/// <summary>
		/// 获取或设置排序码(弃用)
		/// </summary>
		[Column("sortcode", DbDataType.String, 20)]
		public string SortCode 
		{
			get;set;
		}
		/// <summary>
		/// 获取或设置注释
		/// </summary>
		[Column("remark", DbDataType.String, 200)]
		public string Remark 
		{
			get;set;
		}
		
		
		
		/// <summary>
		/// 由 categoryvalue 表的一行创建设置
		/// </summary>
		public SoftConfig(System.Data.DataRow row)
			: base(row)
		{
			Initial();
		}

		static SoftConfig()
		{
			ElberexCopyRight.Startup();
			
		}
        
	}
}
