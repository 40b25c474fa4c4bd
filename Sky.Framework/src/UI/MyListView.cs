/*
 * ListView with data-binding settings: a DataTable source, column definitions, member names for
 * tooltips, values, image indexes and groups, and a filter expression. CurrentItem returns the
 * first selected item or null. AfterSelectedIndexChanged keeps its own combined delegate and
 * attaches each added handler straight to SelectedIndexChanged, so the handlers run whenever the
 * base event fires.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Sky.Framework.UI;
using Sky.Framework.Helper;
using System.ComponentModel;
using Sky.Framework;
#pragma warning disable 1591
namespace Sky.Framework.UI
{
	/// <summary>
	/// 列表框
	/// </summary>
	public partial class MyListView : ListView
	{

#region 私有字段
		List<MyListViewColumn> _myColumns;
		DataTable _dataSource;
		bool _dataBound=false;
		string _toolTipMember;
		string _valueMember;
		bool _showToolTip;
		string _imageIndexMember;
		bool _showGroup;
		string _groupMember;
		string _filterExpression;

#endregion
		/// <summary>
		/// 获取或设置显示方式
		/// </summary>
		public new View View {
        
        get
			{
				return base.View;
			}
			set
			{
				base.View = value;
			}
		}
#region 属性
		public List<MyListViewColumn> MyColumns {
			get;private set;
		}
		public DataTable DataSource
		{
			get
			{
				return _dataSource;
			}
			set
			{
				_dataSource=value;
			}
		}
		/// <summary>
		/// 获取或设置显示为提示的列名
		/// </summary>
		public string ToolTipMember
		{
			get;set;
		}
		/// <summary>
		/// 获取或设置取数据的源列名
		/// </summary>
		public string ValueMember
		{
			get;set;
		}
		public string ImageIndexMember
		{
			get;set;
		}
		/// <summary>
		/// 获取或设置数据分组所用的列名
		/// </summary>
		public string GroupMember { 
			get;set;
		}
		/// <summary>
		/// 获取或设置一个表达式，该表达式用于筛选显示在用户界面的数据
		/// </summary>
		[Description("获取或设置一个表达式，该表达式用于筛选显示在用户界面的数据")]
		public string FilterExpression
		{
			get;set;
		}
		/// <summary>
		/// 获取当前选定的项
		/// </summary>
		public ListViewItem CurrentItem
		{
			get
			{
				// With several items selected, the first is returned; with none selected, the
				// result is null.
				if (this.SelectedItems.Count > 0)
					return this.SelectedItems[0];
				else
					return null;
			}
		}
#endregion
        
		EventHandler _afterSelectedIndexChanged;
		/// <summary>
		/// 当选择项发生变化时发生
		/// </summary>
		public event EventHandler AfterSelectedIndexChanged
		{
			remove
			{
				_afterSelectedIndexChanged=null;
				this.SelectedIndexChanged -= SelectedIndexChangedHandler(value);
			}
			add
			{
				// Stores the combined list; when the list actually changes, the new handler is hooked
				// to SelectedIndexChanged.
				EventHandler tempAfterSelectedIndexChanged = this._afterSelectedIndexChanged;
				// Delegate.Combine returns the same delegate when value is null, so the reference
				// check sees no change; adding null therefore stores nothing and hooks nothing.
				EventHandler combined = (EventHandler)Delegate.Combine(tempAfterSelectedIndexChanged, value);
				if (tempAfterSelectedIndexChanged != combined)
				{
					this._afterSelectedIndexChanged = combined;
					this.SelectedIndexChanged += SelectedIndexChangedHandler(value);
				}
			}
		}
		
        /// <summary>
        /// 挂到 SelectedIndexChanged 上的处理程序:所加的处理程序本身
        /// </summary>
        private static EventHandler SelectedIndexChangedHandler(EventHandler handler)
        {
            // Returns the handler unchanged, so the delegate given to -= in the remove accessor
            // equals the one attached by += and is found there.
            return handler;
        }

        static MyListView()
		{
			ElberexCopyRight.Startup();

		}

	}
		
	}
