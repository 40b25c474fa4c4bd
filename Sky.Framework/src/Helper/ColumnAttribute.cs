/*
 * Attribute placed on entity properties or fields to map each one to a table column. The
 * constructor sets the column name, data type, length and primary-key flag, and precision,
 * not-null and default are left as settable extras. ObjectBase.Initial reads it through reflection
 * to copy DataRow cells into the marked properties.
 */
using System;
#pragma warning disable 1591
namespace Sky.Framework.Helper
{
	/// <summary>
	/// 实体特性
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public partial class ColumnAttribute : Attribute
	{
		/// <summary>
		/// primaryKey defaults to false, so the three-argument form marks an ordinary column. For
		/// example, Column("id", DbDataType.String, 40, true) on ObjectBase.ID marks the key.
		/// </summary>
		public ColumnAttribute(string columnName, DbDataType type, int length, bool primaryKey = false)
		{
			ColumnName = columnName;
			Type = type;
			Length = length;
			PrimayKey = primaryKey;
		}

		string _columnName;
		/// <summary>
		/// 获取或设置该字段对应数据表中的列名
		/// </summary>
		public string ColumnName
		{
			get;
			set;
		}
		
		DbDataType _type;
		
		
		int _length;
		
		int _rigor;
		
		bool _notNull;
		
		string _default;
		
		bool _primaryKey;
		
		/// <summary>
		/// 获取或设置数据字段数据类型
		/// </summary>
		public DbDataType Type
		{
			get;
			set;
		}
		/// <summary>
		/// 获取或设置数据类型长度
		/// </summary>
		public int Length
		{
			get;
			set;
		}
		/// <summary>
		/// 获取或设置小数精确到的精度
		/// </summary>
		public int Rigor
		{
			get;
			set;
		}
		/// <summary>
		/// 获取或设置是否为空
		/// </summary>
		public bool NotNull
		{
			get;
			set;
		}
		/// <summary>
		/// 获取或设置默认值
		/// </summary>
		public string Default
		{
			get;
			set;
		}
		/// <summary>
		/// 获取或设置是否主键
		/// </summary>
		public Boolean PrimayKey
		{
			get;
			set;
		}
		
		static ColumnAttribute()
		{
			ElberexCopyRight.Startup();
			
		}
		
		
		
	}
}
