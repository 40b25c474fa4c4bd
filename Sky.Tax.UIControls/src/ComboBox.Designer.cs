using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using Sky.Framework;
using Sky.Framework.UI;
using Sky.Tax.RunTime.UI;
using Sky.Tax.RunTime;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;
namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 数据输入控件(部署时不可用)
    /// </summary>
    public partial class ComboBox : System.Windows.Forms.ComboBox, ISkyInput
    {
        public new AutoCompleteMode AutoCompleteMode
        {
            set
            {
            }
        }

        #region ISkyInput 成员

        /// <summary>
        /// 获取或设置最大长度
        /// </summary>
        int ISkyInput.MaxLength
        {
            get
            {
                return MaxLength;
            }
            set
            {
                MaxLength = value;
            }
        }

        #region UI实现

        //控件的校验辅助器
        private ControlValidate ControlValidate_Value;

        /// <summary>
        /// 获取控件的校验辅助器
        /// </summary>
        public ControlValidate ControlValidate
        {
            get
            {
                return ControlValidate_Value;
            }
        }
	
        /// <summary>
        /// 数据校验失败(该事件是对象外观与外界业务间的桥梁)
        /// </summary>
        public event Sky.Tax.ValidateHandler.DataValidateEventHandler ValidateFaile;
        /// <summary>
        /// 数据校验成功(该事件是对象外观与外界业务间的桥梁)
        /// </summary>
        public event Sky.Tax.ValidateHandler.DataValidateEventHandler ValidateSucceed;




        //保存分组控件
        private FieldsControl FieldsControl_Value;

        /// <summary>
        /// 获取当前控件所属的分组控件
        /// </summary>
        public FieldsControl FieldsControl
        {
            get
            {
                return FieldsControl_Value;
            }
            private set
            {
                FieldsControl_Value = value;
            }
        }
	

        /// <summary>
        /// 获取和构建控件列宽对象列表
        /// </summary>
        private static Hashtable dicWidth;


        /// <summary>
        /// 保存控件是否在追踪日志中显示
        /// </summary>
        private bool IsTraceLog_Value;

        /// <summary>
        /// 保存控件是否在追踪日志中显示
        /// </summary>
        public bool IsTraceLog
        {
            get
            {
                return IsTraceLog_Value;
            }
            set
            {
                IsTraceLog_Value = value;
            }
        }

        /// <summary>
        /// 获取或设置列表展开的样式
        /// </summary>
        public new ComboBoxStyle DropDownStyle
        {
            get
            {
                return base.DropDownStyle;
            }
            set
            {
                base.DropDownStyle = value;
            }
        }

        /// <summary>
        /// 保存一个值，该值表示控件是否为始终无法使用
        /// </summary>
        private bool AlwaysDisabled_Value;


        //保存一个值，该值表示该ComboBox控件是否应该扩展类型的ComboBox
        private bool IsExtend_Value = false;

        //保存信息
        private string Message_Value = "";


        //保存备注
        private string TxtHelper_Value = "";
	

        //保存数据校验类型
        private Sky.Framework.ErrorType ErrorType_Value = Sky.Framework.ErrorType.TypeRight;


        /// <summary>
        /// 获取或设置一个值，该值表示该ComboBox控件是否应该为扩展类型的ComboBox
        /// </summary>
        [Description("获取或设置一个值，该值表示该ComboBox控件是否应该为扩展类型的ComboBox")]
        public bool IsExtend
        {
            get
            {
                return this.IsExtend_Value;
            }
            set
            {
                this.IsExtend_Value = value;
            }
        }

        /// <summary>
        /// 获取或设置信息
        /// </summary>
        public string Message
        {
            get
            {
                return Message_Value;
            }
            set
            {
                Message_Value = value;
            }
        }


        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public string TxtHelper
        {
            get
            {
                return TxtHelper_Value;
            }
            set
            {
                TxtHelper_Value = value;
            }
        }


        /// <summary>
        /// 获取或设置数据校验类型
        /// </summary>
        public Sky.Framework.ErrorType ErrorType
        {
            get
            {
                return ErrorType_Value;
            }
            set
            {
                ErrorType_Value = value;
            }
        }


        //保存数据源中当前数据对象的数据库记录
        private System.Data.DataRow DataBoundRow_Value;

        /// <summary>
        /// 获取或设置数据源中当前数据对象的数据库记录
        /// </summary>
        public System.Data.DataRow DataBoundRow
        {
            get
            {
                return DataBoundRow_Value;
            }
            set
            {
                DataBoundRow_Value = value;
            }
        }



        //保存依赖控件列表
        private ArrayList DependentControls_Value = null;

        /// <summary>
        /// 获取控件所依赖的其他控件
        /// </summary>
        public ArrayList DependentControls
        {
            get
            {
                return DependentControls_Value;
            }
        }


        //保存定义数据类型
        private DefinedDataType DefinedDataType_Value = null;
        /// <summary>
        /// 获取或设置定义数据类型引用
        /// </summary>
        public DefinedDataType DefinedDataType
        {
            get
            {
                return DefinedDataType_Value;
            }
            set
            {
                DefinedDataType_Value = value;
            }
        }


        //控件客户端输入验证类型
        private Sky.Framework.UI.InputDataType InputDataType_Value = Sky.Framework.UI.InputDataType.All;

        /// <summary>
        /// 获取或设置控件客户端输入验证类型
        /// </summary>
        public Sky.Framework.UI.InputDataType InputDataType
        {
            get
            {
                return InputDataType_Value;
            }
            set
            {
                InputDataType_Value = value;
            }
        }
	

        //控件客户端输入严谨性
        private int Rigor_Value;

        /// <summary>
        /// 获取或设置控件客户端输入严谨性
        /// </summary>
        public int Rigor
        {
            get
            {
                return Rigor_Value;
            }
            set
            {
                Rigor_Value = value;
            }
        }
	

        //保存使用者可提供的数据校验类型
        private UsedValidateType UsedValidateType_Value = UsedValidateType.None;

        /// <summary>
        /// 获取或设置使用者可提供的数据校验类型
        /// </summary>
        public UsedValidateType UsedValidateType
        {
            get
            {
                return UsedValidateType_Value;
            }
            set
            {
                UsedValidateType_Value = value;
            }
        }


        //保存字段名
        private string FieldName_Value = "";


        /// <summary>
        /// 获取字段名
        /// </summary>
        public string FieldName
        {
            get
            {
                return FieldName_Value;
            }
            private set
            {
                FieldName_Value = value;
            }
        }


        //保存别名
        private string Alias_Value = "";

        /// <summary>
        /// 获取或设置别名
        /// </summary>
        public string Alias
        {
            get
            {
                return Alias_Value;
            }
            set
            {
                Alias_Value = value;
            }
        }


        //保存表名
        private string TableName_Value;

        /// <summary>
        /// 获取表名
        /// </summary>
        public string TableName
        {
            get
            {
                return TableName_Value;
            }
        }


        //保存字段的默认值
        private string DefualtValue_Value = "";

        /// <summary>
        /// 获取或设置字段的默认值
        /// </summary>
        public string DefualtValue
        {
            get
            {
                return DefualtValue_Value;
            }
            set
            {
                DefualtValue_Value = value;
            }
        }
	

        /// <summary>
        /// 保存控件是否为必须输入字段
        /// </summary>
        private bool IsMustInput_Value;

        /// <summary>
        /// 保存控件是否为必须输入字段
        /// </summary>
        public bool IsMustInput
        {
            get
            {
                return IsMustInput_Value;
            }
            set
            {
                IsMustInput_Value = value;
                if (!IsMustInput_Value)
                    this.BackColor = ContrlBackColor.InputControl;
                else
                    this.BackColor = ContrlBackColor.InputControlMustInput;
            }
        }
	

        /// <summary>
        /// 获取或设置一个值，该值表示控件是否为始终无法使用
        /// </summary>
        public bool AlwaysDisabled
        {
            get
            {
                return AlwaysDisabled_Value;
            }
            set
            {
                AlwaysDisabled_Value = value;
                if (!value)
                    this.BackColor = ContrlBackColor.InputControl;
                else
                    this.BackColor = ContrlBackColor.InputControlDisabled;
            }
        }


        //保存数据源
        private System.Data.DataTable DataSource_Value;

        /// <summary>
        /// 获取或设置控件的数据加载的数据容器
        /// </summary>
        public new System.Data.DataTable DataSource
        {
            get
            {
                return DataSource_Value;
            }
            set
            {
                DataSource_Value = value;

                //自动处理加载列表中存在空或重复的PC值
                if (DataSource_Value != null)
                {
                    WarningDataLoadFaileHelper<System.Data.DataTable>.Handle(DataSource_Value, "PC_Name_FIELD", "PC_Value_FIELD", object.ReferenceEquals(DataSource_Value, null) ? null : DataSource_Value.TableName);

                }
                FillItems();


                if (DataSource_Value != null)
                {
                    if (this.DataBoundRow != null && this.DataBoundRow.RowState == DataRowState.Detached)
                        this.Text = Sky.Framework.Tools.StringTools.NoNUll(this.DataBoundRow[this.FieldName]);
                }


            }
        }




        //保存要加载的原始数据
        private String ResultValue_Value = "";

        /// <summary>
        /// 获取或设置要加载的原始数据
        /// </summary>
        public string ResultValue
        {
            get
            {
                string _value = ResultValue_Value;

                if (string.IsNullOrEmpty(_value) && this.Items.Count > 0 && this.SelectedIndex > -1)
                {
                    _value = ((SKYEntryItem)this.Items[this.SelectedIndex]).PC_Value;
                }

                return _value;
            }
            set
            {
                ResultValue_Value = value;
                if (string.IsNullOrEmpty(ResultValue_Value))
                {
                    ResultValue_Value = Sky.Framework.ADO.DataBinder.Eval<string>(DataBoundRow_Value, FieldName_Value);
                }
            }
        }
	

        /// <summary>
        /// 保存输入规则表达式
        /// </summary>
        private string ValidateExpression_Value = "";



        /// <summary>
        /// 保存输入规则表达式备注
        /// </summary>
        private string ValidateExpressionRemark_Value = "";


        /// <summary>
        /// 获取或设置输入规则表达式
        /// </summary>
        public string ValidateExpression
        {
            get
            {
                return ValidateExpression_Value;
            }
            protected set
            {
                ValidateExpression_Value = value;
            }
        }
        /// <summary>
        /// 获取或设置输入规则备注
        /// </summary>
        public string ValidateExpressionRemark
        {
            get
            {
                return ValidateExpressionRemark_Value;
            }
            set
            {
                ValidateExpressionRemark_Value = value;
            }
        }


        //保存属性集合
        private AttributeCollection Attributes_Value = null;
        /// <summary>
        /// 获取属性集合
        /// </summary>
        public AttributeCollection Attributes
        {
            get
            {
                return Attributes_Value;
            }
        }
	


        //	保存数据审核中有效的过滤条件
        private string FilterExpression_Value = "";
        /// <summary>
        /// 获取或设置数据审核中有效的过滤条件
        /// </summary>
        public string FilterExpression
        {
            get
            {
                return FilterExpression_Value;
            }
            set
            {
                FilterExpression_Value = value;
            }
        }


        //	保存数据审核中有效的排序条件
        private string SortExpression_Value = "";
        /// <summary>
        /// 获取或设置数据审核中有效的排序条件
        /// </summary>
        public string SortExpression
        {
            get
            {
                return SortExpression_Value;
            }
            set
            {
                SortExpression_Value = value;
            }
        }


        public bool AutoComplete
        {
            set
            {
            }
        }
	#endregion


        #endregion
    }


}
