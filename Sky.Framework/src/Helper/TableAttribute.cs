using System;

namespace Sky.Framework.Helper
{
	/// <summary>
	/// 实体对应的数据表
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TableAttribute : Attribute
	{
		public TableAttribute(string tableName)
		{
			TableName = tableName;
		}

		/// <summary>数据表名</summary>
		public string TableName { get; private set; }
	}
}
