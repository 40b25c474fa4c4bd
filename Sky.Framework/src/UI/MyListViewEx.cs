/*
 * ListView for data sources of several kinds, holding the source as a plain object. It offers
 * options for an index column, automatic column creation and a sum row over named columns.
 */
using System.Windows.Forms;
using Sky.Framework.Controls;
using System.Data;
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
	/// 支持DataTable、DataView、IEnumearble接口的ListView
	/// </summary>
	public class MyListViewEx : ListView
	{
		private const string _indexColumnName = "@index";
		
        bool _showIndex;

        public bool ShowIndex
        {
            get;set;
        }

       bool _autoAddColumn;
        /// <summary>
        /// 获取或设置自动生成表格列
        /// </summary>
        public bool AutoAddColumn
        {
            get;set;
        }

        bool _showSum;
        /// <summary>
        /// 获取或设置是否显示统计行
        /// </summary>
        public bool ShowSum
        {
            get;
            set;
        }
		
		
		
		string[] _sumColumns;
		/// <summary>
		/// 获取或设置进行统计的列
		/// </summary>
		public string[] SumColumns
		{
			get;set;
		}
		
		object _dataSource;
		/// <summary>
		/// 获取或设置数据源
		/// </summary>
		public object DataSource
		{
			get;
			set;
		}
		
		
		
		#region 额外属性
		
		
		/// <summary>
		/// Hides the base View with a set-only property whose setter discards the value.
		/// Assignments through a MyListViewEx reference leave the display mode unchanged, while
		/// assignments through a ListView reference still apply.
		/// </summary>
		public new View View
		{
			set { }
		}
		
    #endregion
		
		
		
		
		
		
		static MyListViewEx()
		{
			ElberexCopyRight.Startup();
			
		}

		
	}
		
}
