/*
 * Table description pairing a name with a list of column definitions. Both constructors create an
 * empty list, so ColumnCollection is never null. Callers add columns to that list directly, since
 * the property has no setter.
 */
using System.Collections.Generic;
#pragma warning disable 1591
namespace Sky.Framework.Helper
{
	/// <summary>
	/// 数据表结构
	/// </summary>
	public class TableSchema : IDataTable<IDataColumn>
	{
		string _tableName;
		List<IDataColumn> _columnCollection;

		/// <summary>
		/// 获取或设置表名
		/// </summary>
		public string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}
		/// <summary>
		/// 获取列集合
		/// </summary>
		public List<IDataColumn> ColumnCollection
		{
			get { return _columnCollection; }
		}

		/// <summary>
		/// TableName stays null with this constructor until it is set.
		/// </summary>
		public TableSchema()
		{
			_columnCollection = new List<IDataColumn>();
		}

		public TableSchema(string tableName)
		{
			_tableName = tableName;
			_columnCollection = new List<IDataColumn>();
		}

		static TableSchema()
		{
			ElberexCopyRight.Startup();
		}
	}
}
