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
		public string CategoryId
		{
			get;set;
		}
		
		string _displayName;
		/// <summary>
		/// 获取或设置父类ID
		/// </summary>
		public string Parentid 
		{
			get;set;
		}
		
		string _itemValue;
		/// <summary>
		/// 获取或设置项目名称
		/// </summary>
		public string ItemKey 
		{
			get;set;
		}
		
		int _indexId;
		/// <summary>
		/// 获取或设置显示名称
		/// </summary>
		public string DisplayName 
		{
			get;set;
		}
		
		string _sortCode;
		/// <summary>
		/// 获取或设置项目值
		/// </summary>
        public string ItemValue
		{
			get;set;
		}
		
		string _remark;
		/// <summary>
		/// 获取或设置项目排序号
		/// </summary>
		public int IndexId 
		{
			get;set;
		}
		/// <summary>
		/// 获取或设置排序码(弃用)
		/// </summary>
		public string SortCode 
		{
			get;set;
		}
		/// <summary>
		/// 获取或设置注释
		/// </summary>
		public string Remark 
		{
			get;set;
		}
		
		
		
		static SoftConfig()
		{
			ElberexCopyRight.Startup();
			
		}
        
	}
}
