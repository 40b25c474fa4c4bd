using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sky.Framework;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;
using Sky.Tax.SysPermHelper;
using Sky.Tax.ValidateHandler;
using Sky.Framework.UI;
using Sky.Tax.Factory;

namespace Sky.Tax.UIControls
{
    public partial class FieldsControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        #region 字段和属性
        #region 控件输入时引起的事件


        //控件校验失败时引起的事件
        public event DataValidateEventHandler ControlValidateFaile;
	
        //控件校验成功时引起的事件
        public event DataValidateEventHandler ControlValidateSucceed;
	
        //响应数据加载事件
        public event InitialingControlEventHandler InitialingControl;
	
        //响应控件得到输入焦点时发生的事件
        public event InputControlGotFocusEventHandler AfterInputControlGotFocus;
	
        //数据状态变化时引起的事件
        public event DataStateChangedEventHandler AfterDataStateChanged;
	
        //数据绑定到当前控件时引起的事件
        public event DataRowBindEventHandler AfterDataRowBind;
	
        //响应控件初始化完毕事件
        public event EventHandler EndInitial;
	
        //响应最后一个可视控件得到输入焦点时发生的事件
        public event EventHandler AfterLastInputControlGotFoucs;
	#endregion	
	

        //自动增加控件时使用的名字字符格式
        private const string INPUT_CONTROL_FORMAT_NAME = "ctr_{0}__{1}",
                             LABEL_CONTROL_FORMAT_NAME = "lab_{0}__{1}";
        //当前被加载的控件上的列布局列数
        private int ReadColumnsCount = 0;
        //当前控件上的列数
        private int CurrentColumnsCount = 0;
        //当前读取了多少列(由于列布局中最末尾可能存在3个空白控件)
        private int HaveReadColumnsCount = 0;
        //控件在当前行始终坐标
        private int _X;
        //当前控件在当前列中的纵坐标
        private int _Y;
        //当前行最后控件控件绘制后最大偏侈的距离
        private int _MaxWidth;
        //字体
        private Font _DefaultFont;
        //保存控件校验失败事件方法列表
        private DataValidateEventHandler ControlValidateFaileEventHandler;
        //保存控件校验成功事件方法列表
        private DataValidateEventHandler ControlValidateSucceedEventHandler;
        //保存控件初始化事件方法列表(该参数用于缓存该事件方法引用列表，从而更方便删除该列表已经被缓存的方法列表)
        private InitialingControlEventHandler DrawControlEventHandler;
        private InputControlGotFocusEventHandler GotCurrentInputControlEventHandler;  //保存控件得到输入焦点事件到列表中
        //保存数据源缩影事件的方法列表
        private DataStateChangedEventHandler CurrentDataStateEventHandler;
        //保存记录绑定事件方法列表
        private DataRowBindEventHandler AfterDataRowBindEventHandler;
        //保存初始化完毕事件方法列表
        private EventHandler EndInitialEventHandler;

        //保存最后一个输入控件得到焦点事件方法列表
        private EventHandler YesLastInputControlEventHandler;

        //响应绘制背景事件
        private PaintEventHandler PaintBackgroundEventHandler;
        private ShowHintInfoEventHandler ShowHintInfoEventHandler;
        //保存输入控件右击事件方法列表
        private ShowHintInfoEventHandler ShowTxtHelperOnCtrlRightEventHandler;





        #region UI

        #region 布局


        /// <summary>
        /// 获取或设置获取新序号的方法
        /// </summary>
        public GetNewSNXH GetNewValue
        {
            get;
            set;

        }

        //保存控件是否允许自动生成标签
        private bool AutoAddLabel_Value = true;

        /// <summary>
        /// 获取或设置控件是否允许自动生成标签
        /// </summary>
        public bool AutoAddLabel
        {
            get
            {
                return AutoAddLabel_Value;
            }
            set
            {
                AutoAddLabel_Value = value;
            }
        }

        //保存控件是否允许自动生成输入
        private bool AutoAddInput_Value = true;

        /// <summary>
        /// 获取或设置控件是否允许自动生成输入
        /// </summary>
        public bool AutoAddInput
        {
            get
            {
                return AutoAddInput_Value;
            }
            set
            {
                AutoAddInput_Value = value;
            }
        }
	
        /// <summary>
        /// 获取控件包括输入在内
        /// </summary>
        public new ControlCollection Controls
        {
            get
            {
                WarningOnRunTime.Handle(!Tax.UITools.DesignHelper.IsDesignMode(this), "分组控件的所有输入控件应在自动加载完成后才能访问!");

                return base.Controls;
            }
        }

        /// <summary>
        /// 获取不包括当前行没有输入空白控件数量
        /// </summary>
        protected int VisibleControlsCount
        {
            get
            {
                Control[] ct = this.GetInputControls();
                Control last = ct[ct.Length - 1];

                if (last.GetType().FullName == "Sky.Tax.UIControls.TextBox" ||
                   last.GetType().FullName == "Sky.Tax.UIControls.ComboBox" ||
                   last.GetType().FullName == "Sky.Tax.UIControls.CheckBox" ||
                   last.GetType().FullName == "Sky.Tax.RunTime.UI.DateTimePicker")
                {
                    WarningOnRunTime.Handle(last.Visible == false, "分组控件中最后一个可输入控件不能不显示");
                    return ct.Length;
                }
                else if (last.GetType().FullName == "Sky.Tax.RunTime.UI.BlankControl")
                {
                    for (int i = ct.Length - 1; i >= 0; i--)
                    {
                        if (ct[i].Width < BlankControl.MIN_WIDTH)
                            return i;
                    }
                }
                else if (last.GetType().FullName == "Sky.Tax.UIControls.DataSelectButton")
                {
                    return ct.Length;
                }
                else if (last.GetType().FullName == "Sky.Tax.UIControls.SearchBox.SearchBox")
                {
                    return ct.Length;
                }
                else if (last.GetType().FullName == "Sky.Tax.RunTime.UI.LabelControl" ||
                        last.GetType().FullName == "Sky.Tax.RunTime.UI.DataInfoValue")
                {
                    MessageHandler.Handle(last.Visible == true, "分组控件中最后一个控件应该为可输入控件");
                }

                return 0;
            }
        }

        /// <summary>
        /// 根据给定的字段名称提取控件的输入控件
        /// </summary>
        public ISkyInput this[string columnName]
        {
            get
            {
                foreach (Control ct in this.GetInputControls())
                {
                    ISkyInput input = ct as ISkyInput;
                    if (input != null && input.FieldName == columnName)
                        return input;
                }

                WarningOnRunTime.Warning("辅助名称为" + columnName + "的字段名在分组控件中尚未定义!");
                return null;
            }
        }

        /// <summary>
        /// 根据指定的名字返回控件(该控件未必是校验输入类型的控件)
        /// </summary>
        public Control this[string objectName, bool isControlName]
        {
            get
            {
                Control ct = base.Controls.Find(objectName, true).FirstOrDefault();

                WarningOnRunTime.Handle(ct == null, String.Format("控件中名称为：\"{0}\"的控件不存在!", objectName));



                return ct;
            }
        }

        #endregion
	
	
        /// <summary>
        /// 保存当前业务关联的PC
        /// </summary>
        private string PC_Value = "";
        /// <summary>
        /// 获取或设置当前业务关联的PC
        /// </summary>
        public string PC
        {
            get
            {
                return PC_Value;
            }
            set
            {
                PC_Value = value;
            }
        }
        #endregion
        /// <summary>
        /// 获取或设置数据加载的数据容器
        /// </summary>
        public DataTable DataSource
        {

            get;
            private set;
        }



        /// <summary>
        /// 获取一个值，该值表示分组控件是否正在占线中(设计和加载过程，会引起控件的属性状态的不同)
        /// </summary>
        public bool IsBusy
        {
            get;
            private set;
        }

        //保存数据状态
        private DataStateType DataState_Value = DataStateType.None;

        /// <summary>
        /// 获取或设置数据状态
        /// </summary>
        public DataStateType DataState
        {
            get
            {
                return DataState_Value;
            }
            private set
            {
                DataState_Value = value;
            }
        }


        //保存表名
        private string TableName_Value;

        /// <summary>
        /// 获取或设置表名
        /// </summary>
        public string TableName
        {
            get
            {
                return TableName_Value;
            }
            set
            {
                TableName_Value = value;
            }
        }


        //保存列属性
        private ColAttributeCollection ColAttributes_Value = new ColAttributeCollection();

        /// <summary>
        /// 获取列属性
        /// </summary>
        public ColAttributeCollection ColAttributes
        {
            get
            {
                return ColAttributes_Value;
            }
        }


        //保存当前读取对齐类型
        private ReadAlignmentType ReadAlignment_Value = ReadAlignmentType.NonColumn;

        /// <summary>
        /// 获取当前读取对齐类型
        /// </summary>
        public ReadAlignmentType ReadAlignment
        {
            get
            {
                return ReadAlignment_Value;
            }
            private set
            {
                ReadAlignment_Value = value;

            }
        }
        #endregion

        #region 公共方法


        /// <summary>
        /// 响应背景事件
        /// </summary>
        public event PaintEventHandler PaintBackground;
	
        /// <summary>
        /// 通过该事件，响应分组控件中表格右击响应事件
        /// </summary>
        public event ShowHintInfoEventHandler ShowHintInfo;
	
        /// <summary>
        /// 通过该事件，响应分组控件中输入控件右击响应事件
        /// </summary>
        public event ShowHintInfoEventHandler ShowTxtHelperOnCtrlRight;
	
        #endregion
    }
}
