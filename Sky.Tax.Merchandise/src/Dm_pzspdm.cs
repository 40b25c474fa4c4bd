/*
 * Wraps one dm_pzspdm row in a read-only object and provides static lookups that assemble SQL text
 * and load rows through a shared static database access object. Object looks up by id only and
 * passes the condition to Find. Find wraps whatever row comes back in a new instance, and the
 * DataTable overloads return whole result tables. Properties read columns of _value through
 * GetString and GetInt, turning a missing row or DBNull into "" or 0 and rethrowing failures as
 * MyException. No Initial override is declared here, so construction from a DataRow runs only the
 * base initialisation.
 */
using System;
using System.Data;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Framework.Helper;

namespace Sky.Tax.Merchandise
{
	public class Dm_pzspdm : ObjectBase
	{
		/// <summary>
        /// 数据库操作接口
        /// </summary>
        private static IDatabaseAccess iHelper = SqlHelper.Create(); 
		/// <summary>
        /// 数据表名称
        /// </summary>
        private const string CnstTableName = "dm_pzspdm";
		/// <summary>
        /// 签名：是否使用缓存
        /// </summary>
        public static bool BoolUseCache {
			 // Always false.
			 get {
				 return false;
			}
	    }

		/// <summary>
        /// 查找指定编号的对象
        /// </summary>
        /// <param name="m_id">要查找的对象编号</param>
        /// <returns>返回要查找的对象，没有找到返回null</returns>
        public static Dm_pzspdm Object(object m_id)
        {
            // Unlike the other lookup classes, only the id column is matched. A null m_id throws
            // at ToString before any query runs.
            return Find("id='" + MyString.SqlEncode(m_id.ToString()) + "'");
        }

		/// <summary>
        /// 查找指定编号的单个对象
        /// </summary>
        /// <param name="m_where">需要查找的对象的编号</param>
        /// <returns>返回对象，没有返回null</returns>
        public static Dm_pzspdm Find(string m_where)
        {
            // The caller's text goes directly after "where"; the result is always a new instance,
            // never null from this method.
            return new Dm_pzspdm(iHelper.ExecuteDatarow("select  * from dm_pzspdm where " + m_where));
        }

		/// <summary>
        /// 查找全部数据(慎用)
        /// </summary>
        /// <returns>返回全部数据</returns>
        public static DataTable DataTable()
        {
            // Loads the full table, sorted by tablename and then colorder.
            return iHelper.ExecuteDatatable("select * from dm_pzspdm order by tablename,colorder");
        }

		/// <summary>
        /// 按条件进行查询，并返回符合条件的数据集
        /// </summary>
        /// <param name="m_wheres">查询条件</param>
        /// <param name="m_orders">排序条件</param>
        /// <returns>返回数据集合</returns>
        public static DataTable DataTable(string m_wheres, string m_orders)
        {
            // A condition of 3 characters or fewer becomes 1=1, so an empty string returns every
            // row.
            string allWheres = ((m_wheres != null && m_wheres.Length > 3) ? m_wheres.Trim() : "1=1");
            string allOrders = ((m_orders != null && m_orders.Trim().Length != 0) ? m_orders.ToLower().Trim() : "");

            // Strips a leading "where " in any letter case, so callers may pass either "where
            // id='x'" or "id='x'".
            if (allWheres.ToLower().IndexOf("where ") == 0)
                allWheres = allWheres.Substring(5).Trim();

            if (allOrders.Length > 0)
            {
                // A sort clause not starting with "order " gets "order by " prepended; for
                // example, "spmc" becomes "order by spmc".
                if (allOrders.IndexOf("order ") != 0)
                {
                    allOrders = "order by " + allOrders;
                }
            }
            else
            {
                // The default sort is by id.
                allOrders = "order by id";
            }
            //改为该表主键,这样速度会快
            string cmdtext = "select * from dm_pzspdm where " + allWheres + " "+allOrders;

            return iHelper.ExecuteDatatable(cmdtext);
        }
		/// <summary>
		/// 构造函数
		/// </summary>
		public Dm_pzspdm()
		{
		}

		/// <summary>
		/// 带有主键参数的构造函数
		/// </summary>
		/// <param name="m_id">指定默认该对象</param>
		public Dm_pzspdm(object m_id)
		{
		}

		/// <summary>
        /// 用给出的数据创建数据对象
        /// </summary>
        /// <param name="data"></param>
        public Dm_pzspdm(DataRow data)
            : base(data)
        {
			// Calls the base Initial, since this class declares no override.
			Initial();
        }
		#region 类属性

		public string Blbz1
		{
			get{
				return  GetString("blbz1");
			}
		}

		public string Blbz2
		{
			get{
				return  GetString("blbz2");
			}
		}

		public string Blbz3
		{
			get{
				return  GetString("blbz3");
			}
		}

		public string Blbz4
		{
			get{
				return  GetString("blbz4");
			}
		}

		public string Bz
		{
			get{
				return  GetString("bz");
			}
		}

		/// <summary>
		/// Null or DBNull gives 0; non-integer text makes GetInt throw MyException.
		/// </summary>
		public int Delstatus
		{
			get{
				return  GetInt("delstatus");
			}
		}

		public string Id
		{
			get{
				return  GetString("id");
			}
		}

		public string Pzjldw_mc
		{
			get{
				return  GetString("pzjldw_mc");
			}
		}

		public string Pzspmc
		{
			get{
				return  GetString("pzspmc");
			}
		}

		public string Spdm
		{
			get{
				return  GetString("spdm");
			}
		}

		public string Spmc
		{
			get{
				return  GetString("spmc");
			}
		}

		#endregion 类属性

		#region 私有成员
		/// <summary>
        /// 返回指定列的字符串值
        /// </summary>
        /// <param name="colname">要返回的列名</param>
        /// <returns>字符串形式的列值</returns>
        protected virtual string GetString(string colname)
        {
            try
            {
                // A missing row or DBNull yields ""; otherwise the column value's ToString result
                // is returned.
                if (_value == null || _value[colname] == DBNull.Value)
                    return "";
                else
                    return _value[colname].ToString();
            }
            catch (Exception ex)
            {
                throw new MyException("获取进区水电气代码值失败：" + ex.Message);
            }
        }
		/// <summary>
        /// 返回指定列的浮点型值
        /// </summary>
        /// <param name="colname">要返回的列名</param>
        /// <returns>浮点型形式的列值</returns>
        protected virtual double GetDouble(string colname)
        {
            try
            {
                // No property of this class reads through GetDouble; it returns 0 for a missing
                // row or DBNull.
                if (_value == null || _value[colname] == DBNull.Value)
                    return 0f;
                else
                    return double.Parse(_value[colname].ToString());
            }
            catch (Exception ex)
            {
                throw new MyException("获取进区水电气代码值失败：" + ex.Message);
            }
        }
		/// <summary>
        /// 返回指定列的整型值
        /// </summary>
        /// <param name="colname">要返回的列名</param>
        /// <returns>整型值形式的列值</returns>
        protected virtual int GetInt(string colname)
        {
            try
            {
                // Any parse or column-access failure is rethrown as MyException carrying the inner
                // message.
                if (_value == null || _value[colname] == DBNull.Value)
                    return 0;
                else
                    return int.Parse(_value[colname].ToString());
            }
            catch (Exception ex)
            {
                throw new MyException("获取进区水电气代码值失败：" + ex.Message);
            }
        }
		#endregion 私有成员
	}
}
