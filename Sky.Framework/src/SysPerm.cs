/*
 * Permission entry describing one menu item or form: display name, menu type, icon and icon key,
 * class name with arguments, assembly file, group and sort values, visibility, enablement, and
 * whether it shows as a tool button or tree node. ParentID, ParentNode and ChildPerms link entries
 * into a tree, and PermEvent holds a delegate to run. The type is serializable. ChildPerms and
 * PermEvent are excluded from XML, and the delegate's backing field is excluded from binary
 * serialization, so a round trip drops the delegate in both formats and the child list in XML.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
#pragma warning disable 1591
namespace Sky.Framework
{
	/// <summary>
	/// 权限基类
	/// </summary>
	[Serializable]
	public class SysPerm:ObjectBase,ISysPerm
	{
		/// <summary>
		/// 获取权限ID
		/// </summary>
		public string PermID { get; protected set; }

		string _displayName;
		/// <summary>
		/// 获取或设置显示名称
		/// </summary>
        public string DisplayName
        {
            get
            {
				return _displayName;
            }
            set
            {
				_displayName = value;
            }

        }

		MenuType _menuType;
		/// <summary>
		/// 获取或设置菜单类型
		/// </summary>
		public MenuType MenuType
		{
			get
			{
				return _menuType;
			}
			set
			{
				_menuType = value;
			}
		}

		string _iconKey;
		/// <summary>
		/// 获取或设置图标关键字
		/// </summary>
        public string IconKey 
		{
			get
			{
				return _iconKey;
			}
			set
			{
				_iconKey = value;
			}
		}

		string _iconName;
		Image _icon;

        /// <summary>
        /// 获取或设置图标
        /// </summary>
        public Image Icon { 
			get
			{
				return _icon;
			}
			set
			{
				_icon = value;
			}
		}

		/// <summary>
		/// ParentID holds the parent's key, while ParentNode holds the parent object; nothing here
		/// keeps the two in step.
		/// </summary>
		string _parentID;
		/// <summary>
		/// 获取或设置父节点ID
		/// </summary>
		public string ParentID 
		{
			get
			{
				return _parentID;
			}
			set
			{
				_parentID = value;
			}
		}

		SysPerm _parentNode;
		/// <summary>
		/// 获取或设置父节点对象实例
		/// </summary>
		public SysPerm ParentNode 
		{
			get;
			set;
		}

		SysPermCollection _childPerms;
		/// <summary>
		/// 获取或设置子节点集合
		/// </summary>
		[XmlIgnore]
		public SysPermCollection ChildPerms 
		{
			get;
			set;
		}

		string _className;
		/// <summary>
		/// 获取或设置类名
		/// </summary>
		public string ClassName 
		{
			get
			{
				return _className;
			}
			set
			{
				_className = value;
			}
		}
        
	    /// <summary>
		/// 获取或设置参数
		/// </summary>
		public string Arguments
		{
			get;set;
		}
		
		string _assemblyFile;
		/// <summary>
		/// 获取或设置 程序集文件
		/// </summary>
		public virtual string AssemblyFile
		{
			// Virtual, so a derived permission may change how the assembly path is read or stored.
			get
			{
				return _assemblyFile;
			}
			set
			{
				_assemblyFile = value;
			}
		}

		string _sortCode;
		/// <summary>
		/// 获取或设置分组序号
		/// </summary>
		public int GroupIndex 
		{
			get
			{
				return _groupIndex;
			}
			set
			{
				_groupIndex = value;
			}
		}

		int _groupIndex;
		/// <summary>
		/// 获取或设置排序号
		/// </summary>
		public string SortCode 
		{
			get
			{
				return _sortCode;
			}
			set
			{
				_sortCode =value;
			}
			
        }

			string _visibleText;
		/// <summary>
		/// 获取或设置可见性
		/// </summary>
		public bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				_visible = value;
			}
		}

		bool _enabled;
		/// <summary>
		/// 获取或设置可操作性
		/// </summary>
		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled = value;
			}
		}

		bool _toolButton;
		/// <summary>
		/// 设置是否添加为工具按钮
		/// </summary>
		public bool ToolButton
		{
			get
			{
				return _toolButton;
			}
			set
			{
				_toolButton = value;
			}
		}

		bool _treeNode;
		/// <summary>
		/// 设置是否是树节点
		/// </summary>
		public bool TreeNode
		{
			get
			{
				return _treeNode;
			}
			set
			{
				_treeNode = value;
			}
		}

		bool _visible;

		string _remark;
		/// <summary>
		/// 获取或设置注释
		/// </summary>
		public string Remark
		{
			get
			{
				return _remark;
			}
			set
			{
				_remark = value;
			}
		}

		/// <summary>
		/// NonSerialized keeps the delegate, and with it the object it targets, out of binary
		/// serialization, so PermEvent is null after deserialization.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		PermEventDelegate _permEvent;
		/// <summary>
		/// 获取或设置需要执行的事件
		/// </summary>
		[XmlIgnore]
		public PermEventDelegate PermEvent { 
			set
			{
				_permEvent = value;
			}get
			{
				return _permEvent;
			}
		}

		
		
		static SysPerm()
		{
			ElberexCopyRight.Startup();
			
		}

		
	}
}
