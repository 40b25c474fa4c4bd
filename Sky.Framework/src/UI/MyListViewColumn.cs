/*
 * Column definition for MyListView holding the bound data property, a column name and a width
 * given as a percentage.
 */
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
	/// 列表框列定义
	/// </summary>
	public class MyListViewColumn
	{
		string _dataProperty;
		string _columnName;
		int _percent;

		/// <summary>
		/// 获取或设置绑定的数据属性
		/// </summary>
		public string DataProperty
		{
			get { return _dataProperty; }
			set { _dataProperty = value; }
		}
		/// <summary>
		/// 获取或设置列名
		/// </summary>
		public string ColumnName
		{
			get { return _columnName; }
			set { _columnName = value; }
		}
		/// <summary>
		/// 获取或设置列宽百分比
		/// </summary>
		public int Percent
		{
			// The percentage is stored as given; nothing here checks that it lies between 0 and
			// 100.
			get { return _percent; }
			set { _percent = value; }
		}

		static MyListViewColumn()
		{
			ElberexCopyRight.Startup();
		}
	}
}
