using System.Data;
using System.Windows.Forms;
using Sky.Tax.SysPermHelper;
using Sky.Framework;
using System.Drawing;
using System.Collections;
using Sky.Framework.UI;
using Sky.Tax.RunTime;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 输入控件接口
    /// </summary>
    public interface ISkyInput
    {
        /// <summary>
        /// 所属字段控制器
        /// </summary>
        FieldsControl FieldsControl { get; }

        /// <summary>
        /// 绑定的数据行
        /// </summary>
        DataRow DataBoundRow { get; set; }

        /// <summary>
        /// 是否始终禁用
        /// </summary>
        bool AlwaysDisabled { get; set; }

        /// <summary>
        /// 结果值
        /// </summary>
        string ResultValue { get; set; }

        /// <summary>
        /// 表名
        /// </summary>
        string TableName { get; }

        /// <summary>
        /// 别名
        /// </summary>
        string Alias { get; set; }

        /// <summary>
        /// 字段名
        /// </summary>
        string FieldName { get; }

        /// <summary>
        /// 控件名称
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 是否必输
        /// </summary>
        bool IsMustInput { get; set; }

        /// <summary>
        /// 最大长度
        /// </summary>
        int MaxLength { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        string DefualtValue { get; set; }

        /// <summary>
        /// 是否记录日志
        /// </summary>
        bool IsTraceLog { get; set; }

        /// <summary>
        /// 输入数据类型
        /// </summary>
        Sky.Framework.UI.InputDataType InputDataType { get; set; }

        /// <summary>
        /// 定义的数据类型
        /// </summary>
        Sky.Tax.SysPermHelper.DefinedDataType DefinedDataType { get; set; }

        /// <summary>
        /// 使用的校验类型
        /// </summary>
        Sky.Tax.SysPermHelper.UsedValidateType UsedValidateType { get; set; }

        /// <summary>
        /// 校验表达式
        /// </summary>
        string ValidateExpression { get; }

        /// <summary>
        /// 校验表达式说明
        /// </summary>
        string ValidateExpressionRemark { get; set; }

        /// <summary>
        /// 属性集合
        /// </summary>
        AttributeCollection Attributes { get; }

        /// <summary>
        /// 字体
        /// </summary>
        Font Font { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        string Message { get; set; }

        /// <summary>
        /// 帮助文本
        /// </summary>
        string TxtHelper { get; set; }

        /// <summary>
        /// 错误类型
        /// </summary>
        Sky.Framework.ErrorType ErrorType { get; set; }

        /// <summary>
        /// 依赖的控件
        /// </summary>
        ArrayList DependentControls { get; }

        /// <summary>
        /// 设置启用状态
        /// </summary>
        void SetEnabled(bool enabled);

        /// <summary>
        /// 获取值
        /// </summary>
        string GetValue();

        /// <summary>
        /// 设置值
        /// </summary>
        void SetValue(object value);

        /// <summary>
        /// 置空
        /// </summary>
        void SetNull();

        /// <summary>
        /// 新增时初始化
        /// </summary>
        void SetNew(params object[] args);

        /// <summary>
        /// 刷新值
        /// </summary>
        void RefreshValue();

        /// <summary>
        /// 校验
        /// </summary>
        Sky.Framework.ErrorType Validate();

        /// <summary>
        /// 设置字段控制器
        /// </summary>
        void SetFieldsControl(FieldsControl control);

        /// <summary>
        /// 刷新依赖控件的值
        /// </summary>
        void RefreshDependentValue();
    }
}
