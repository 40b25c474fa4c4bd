/*
 * Adds to MyTextBox the field binding that ISkyInput expects: the owning group control, the bound
 * data row, table and field names, alias, default value, validation events, custom attributes and
 * messages. ResultValue is the box's Text in both directions, so assigning it does not go through
 * the key filter. The IsMustInput and AlwaysDisabled setters recolour the box from
 * ContrlBackColor, and whichever was set last decides the colour.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Sky.Tax.ValidateHandler;
using Sky.Tax.RunTime.UI;
using Sky.Tax.Factory;
using Sky.Tax.RunTime;
using Sky.Framework;
using Sky.Tax.SysPermHelper;
using Sky.Tax.Merchandise;
using Sky.Framework.UI;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 输入控件的类型为数值型时，该控件的输入控制(本控件继承自微软标准控件TextBox，并对输入数据进行了强控制)
    /// </summary>
    public partial class TextBox : MyTextBox, ISkyInput
    {
        /// <summary>
        /// A failed check and a passed check are signalled through separate events, so subscribers
        /// attach to each event they care about.
        /// </summary>
        public event DataValidateEventHandler ValidateFaile;

        public event DataValidateEventHandler ValidateSucceed;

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
            // Private setter: only this class can attach the box to a group control.
            private set
            {
                FieldsControl_Value = value;
            }
        }

        //保存数据源中当前数据对象的数据库记录
        private System.Data.DataRow DataBoundRow_Value;

        /// <summary>
        /// 获取或设置数据源中当前数据对象的数据库记录
        /// </summary>
        public System.Data.DataRow DataBoundRow
        {
            // Returns whatever row was last assigned, or null before any assignment.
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
        private ArrayList DependentControls_Value;

        /// <summary>
        /// 获取控件所依赖的其他控件
        /// </summary>
        public ArrayList DependentControls
        {
            get
            {
                // Returns the list object itself, so callers add or remove dependencies on it
                // directly.
                return DependentControls_Value;
            }
        }

        //保存定义数据类型
        private DefinedDataType DefinedDataType_Value;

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

        //保存使用者可提供的数据校验类型
        private UsedValidateType UsedValidateType_Value;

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
        private string FieldName_Value;

        //保存表名
        private string TableName_Value;

        /// <summary>
        /// 获取表名
        /// </summary>
        public string TableName
        {
            get
            {
                // Read-only to all callers; only code inside the class can fill the backing field.
                return TableName_Value;
            }
        }

        /// <summary>
        /// 获取字段名
        /// </summary>
        public string FieldName
        {
            get
            {
                return FieldName_Value;
            }
            // Private setter, so outside code can read the field name but not change it.
            private set
            {
                FieldName_Value = value;
            }
        }

        /// <summary>
        /// 保存别名
        /// </summary>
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
                // Starts empty, not null, and is stored as given.
                Alias_Value = value;
            }
        }

        /// <summary>
        /// 保存一个值，该值表示控件是否为必须输入控件
        /// </summary>
        private bool IsMustInput_Value;
        /// <summary>
        /// 获取或设置控件是否为必须输入字段
        /// </summary>
        public bool IsMustInput
        {
            get
            {
                return IsMustInput_Value;
            }
            set
            {
                // Stores the flag first, then picks the colour. Setting it to false gives the
                // plain input colour even if AlwaysDisabled is true, because the last setter to
                // run wins.
                IsMustInput_Value = value;
                if (!IsMustInput_Value)
                    this.BackColor = ContrlBackColor.InputControl;
                else
                    this.BackColor = ContrlBackColor.InputControlMustInput;

            }
        }

        /// <summary>
        /// 保存字段的默认值
        /// </summary>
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
                // Stored as text; it starts empty, not null.
                DefualtValue_Value = value;
            }
        }

        /// <summary>
        /// 保存是否允许跟踪日志
        /// </summary>
        private bool IsTraceLog_Value;

        /// <summary>
        /// 获取或设置是否允许跟踪日志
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
        /// 保存一个值，该值表示控件是否为始终无法使用
        /// </summary>
        private bool AlwaysDisabled_Value;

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
                // True gives the disabled colour and false the plain input colour; this setter
                // changes only the colour, not Enabled.
                if (!value)
                    this.BackColor = ContrlBackColor.InputControl;
                else
                    this.BackColor = ContrlBackColor.InputControlDisabled;
            }
        }

        /// <summary>
        /// 获取或设置控件的结果值
        /// </summary>
        public string ResultValue
        {
            get
            {
                // Returns Text exactly, untrimmed; an empty box gives an empty string.
                return this.Text;
            }
            set
            {
                // Assigning Text directly does not pass through OnKeyPress, so a value set here is
                // not filtered by data type. TextChanged is raised as for any change to Text.
                this.Text = value;
            }
        }

        /// <summary>
        /// 保存控件的自定义属性集合
        /// </summary>
        AttributeCollection Attributes_Value;
        /// <summary>
        /// 获取自定义属性集合
        /// </summary>
        public AttributeCollection Attributes
        {
            get
            {
                // Returns the collection itself; callers change it in place.
                return Attributes_Value;
            }
        }

        /// <summary>
        /// 保存显示的信息
        /// </summary>
        string Message_Value;

        /// <summary>
        /// 获取或设置控件输入信息
        /// </summary>
        public string Message
        {
            get
            {
                return Message_Value;
            }
            set
            {
                // Message and TxtHelper start as null, unlike Alias and DefualtValue, which start
                // empty, so check for null before using them.
                Message_Value = value;
            }
        }

        /// <summary>
        /// 保存提示信息
        /// </summary>
        string TxtHelper_Value;
        /// <summary>
        /// 获取或设置控件提示信息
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
        /// 保存数据类型提示信息
        /// </summary>
        ErrorType ErrorType_Value;

        /// <summary>
        /// 获取或设置数据类型提示信息
        /// </summary>
        public ErrorType ErrorType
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
    }
}
