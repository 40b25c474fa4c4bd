using System;
using System.Data;

namespace Sky.Framework
{
	/// <summary>
	/// 设置实体集合类:由系统库 categoryvalue 表的设置行填充,按项目名称(ItemKey)查找
	/// </summary>
	public partial class SoftConfigCollection
	{
		/// <summary>
		/// 由设置行创建集合,并取出各项设置的值
		/// </summary>
		public SoftConfigCollection(DataTable collection)
			: base(collection)
		{
			VersionAreaNO = ValueOf("VersionAreaNO");
			VersionNO = ValueOf("VersionNO");
			DB_Version = ValueOf("DB_VERSION");
			URL_WebService = ValueOf("URL_WebService");
			URL_Host = ValueOf("URL_Host");
			FOR_CORPORATION = Convert.ToInt32(ValueOf("FOR_CORPORATION") ?? "0");
		}

		/// <summary>
		/// 获取本版本适用的单位类型标志(业务库产品ID中必须含有的位)
		/// </summary>
		public int FOR_CORPORATION { get; }

		string ValueOf(string itemKey)
		{
			SoftConfig item = this[itemKey];
			return item == null ? null : item.ItemValue;
		}

		protected override void InitialItems()
		{
			foreach (DataRow row in ValueCollection.Rows)
			{
				Add(new SoftConfig(row));
			}
		}

		protected override int Compare(SoftConfig x, SoftConfig y)
		{
			return x.IndexId.CompareTo(y.IndexId);
		}

		protected override bool Predicate(SoftConfig obj)
		{
			return string.Equals(obj.ItemKey, _tempkey, StringComparison.OrdinalIgnoreCase);
		}
	}
}
