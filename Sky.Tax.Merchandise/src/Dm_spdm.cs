/*
 * Wraps one dm_spdm row as read-only string properties. Find selects with the caller's condition
 * and passes the resulting row to the row constructor, and each property reads its column through
 * GetString.
 */
using System;
using System.Data;
using Sky.Framework;
using Sky.Tax.Factory;

namespace Sky.Tax.Merchandise
{
	/// <summary>
	/// 商品代码(dm_spdm):同一商品代码按起始、结束日期分段有效(见 CodeImportOldFormat)
	/// </summary>
	public class Dm_spdm : ObjectBase
	{
		/// <summary>
        /// 按条件查找单个商品代码记录
        /// </summary>
        /// <param name="m_where">查询条件</param>
        /// <returns>返回对象，没有时 Exist 为 false</returns>
        public static Dm_spdm Find(string m_where)
        {
            // m_where follows "where" exactly as given, so it has to be a complete SQL condition.
            return new Dm_spdm(SqlHelper.Create().ExecuteDatarow("select * from dm_spdm where " + m_where));
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		public Dm_spdm()
		{
		}

		/// <summary>
        /// 用给出的数据创建数据对象
        /// </summary>
        public Dm_spdm(DataRow data)
            : base(data)
        {
			Initial();
        }

		#region 类属性

		/// <summary>商品代码</summary>
		public string Spdm
		{
			get { return GetString("spdm"); }
		}

		/// <summary>起始日期</summary>
		public string Qsrq
		{
			get { return GetString("qsrq"); }
		}

		/// <summary>结束日期</summary>
		public string Jsrq
		{
			get { return GetString("jsrq"); }
		}

		#endregion 类属性

        /// <summary>
        /// 返回指定列的字符串值
        /// </summary>
        protected virtual string GetString(string colname)
        {
            // No row at all and a database null both give "", so an empty jsrq looks the same as a
            // missing record.
            if (_value == null || _value[colname] == DBNull.Value)
                return "";
            return _value[colname].ToString();
        }
	}
}
