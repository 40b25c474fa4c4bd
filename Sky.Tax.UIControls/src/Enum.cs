namespace Sky.Tax.UIControls
{
    /// <summary>
    /// 后背色类型
    /// </summary>
    public enum BackColorType
    {
        /// <summary>
        /// 输入控件
        /// </summary>
        InputControl = 0,

        /// <summary>
        /// 非输入控件
        /// </summary>
        NotInputControl = 1,

        /// <summary>
        /// 输入控件时的文本色
        /// </summary>
        InputControlText = 2,

        /// <summary>
        /// 输入控件获取焦点后的控件颜色
        /// </summary>
        InputControlFocus = 3,

        /// <summary>
        /// 必输控件
        /// </summary>
        InputControlMustInput = 4,

        /// <summary>
        /// 输入控件的启用状态
        /// </summary>
        InputControlEnabled = 5,

        /// <summary>
        /// 输入控件禁用状态
        /// </summary>
        InputControlDisabled = 6,

        /// <summary>
        /// 按钮背景色
        /// </summary>
        Button_BackColor = 7,

        /// <summary>
        /// 复选框背景色
        /// </summary>
        CheckBox_BackColor = 8,

        /// <summary>
        /// 选择列表背景色
        /// </summary>
        CheckedListBox_BackColor = 9,

        /// <summary>
        /// 下拉框背景色
        /// </summary>
        Combox_BackColor = 10,

        /// <summary>
        /// 表格背景色
        /// </summary>
        DataGridView_BackColor = 11,

        /// <summary>
        /// 日期选取器背景色
        /// </summary>
        DateTimePicker_BackColor = 12,

        /// <summary>
        /// 停靠窗口的背景色
        /// </summary>
        DockForm_BackColor = 13,

        /// <summary>
        /// 停靠面板的背景色
        /// </summary>
        DockPanel_BackColor = 14,

        /// <summary>
        /// 群组的背景色
        /// </summary>
        GroupBox_BackColor = 15,

        /// <summary>
        /// 文本的背景色
        /// </summary>
        Label_BackColor = 16,

        /// <summary>
        /// 列表视图的背景色
        /// </summary>
        ListBox_BackColor = 17,

        /// <summary>
        /// 项列表的 视图
        /// </summary>
        ListView_BackColor = 18,

        /// <summary>
        /// 模式窗口的背树立
        /// </summary>
        ModelForm_BackColor = 19,

        /// <summary>
        /// 面包的背景色
        /// </summary>
        Panel_BackColor = 20,

        /// <summary>
        /// 图片的背景色
        /// </summary>
        PictureBox_BackColor = 21,

        /// <summary>
        /// 打印预览的背景色
        /// </summary>
        PrintPreviewDialog_BackColor = 22,

        /// <summary>
        /// 进度条的背景色
        /// </summary>
        ProgressBar_BackColor = 23,

        /// <summary>
        /// 单选按钮的背景色
        /// </summary>
        RadioButton_BackColor = 24,

        /// <summary>
        /// 富文本视图的背景色
        /// </summary>
        RichTextBox_BackColor = 25,

        /// <summary>
        /// 分割线v
        /// </summary>
        Splitter_BackColor = 26,

        /// <summary>
        /// 选项卡的背景色
        /// </summary>
        Tab_BackColor = 27,

        /// <summary>
        /// 表布局的背景色
        /// </summary>
        TableLayout_BackColor = 28,

        /// <summary>
        /// 文本框的背景色
        /// </summary>
        TextBox_BackColor = 29,

        /// <summary>
        /// 树表的背景色
        /// </summary>
        TreeView_BackColor = 30,

        /// <summary>
        /// 网页浏览器的背景色
        /// </summary>
        WebBrowser_BackColor = 31,
    }

    /// <summary>
    /// 广义文本信息文本
    /// </summary>
    public enum InformationType
    {
        /// <summary>
        /// 不提供广义文本信息
        /// </summary>
        Hide = 0,

        /// <summary>
        ///没有对应的文本提示
        /// </summary>
        Help = 1,

        /// <summary>
        /// 有对应的文本提示
        /// </summary>
        Doubt = 2,

        /// <summary>
        ///提供默认文本
        /// </summary>
        Default = 3,
    }

    /// <summary>
    /// 信息类型
    /// </summary>
    public enum MultiLineMessageBoxInfoType
    {
        /// <summary>
        /// Values are explicit and can be compared or stored as integers. INFO_ERROR is the only
        /// negative value, so the ascending order is error, info, warn, print.
        /// </summary>
        INFO_ERROR = -1,
        INFO_INFO = 0,
        INFO_WARN = 1,
        /// <summary>
        /// INFO_PRINT is the highest value; a new type added after it should take 3 so that
        /// existing numbers stay unchanged.
        /// </summary>
        INFO_PRINT = 2
    }

    /// <summary>
    /// 按钮值类型
    /// </summary>
    public enum MultiLineMessageBoxButton
    {
        /// <summary>
        /// BUTTON_CLOSE is -1, the only negative value. ValidateResultType repeats every name and
        /// number here, so a cast between the two enums keeps its meaning only while both lists
        /// stay in step.
        /// </summary>
        BUTTON_CLOSE = -1,
        /// <summary>
        /// BUTTON_OK is 0, which is also default(MultiLineMessageBoxButton), so an unset field
        /// reads as OK, not as NONE.
        /// </summary>
        BUTTON_OK = 0,
        BUTTON_NO = 1,
        BUTTON_YES = 2,
        BUTTON_MODIFY = 3,
        BUTTON_IGNORE = 4,
        BUTTON_SAVE = 5,
        /// <summary>
        /// After CLOSE, the values 0 to 9 run without gaps, giving eleven members in all.
        /// </summary>
        BUTTON_SAVEANDADD = 6,
        BUTTON_PRINT = 7,
        BUTTON_SAVEAS = 8,
        /// <summary>
        /// BUTTON_NONE is 9 rather than 0, so it must be checked for explicitly; it is never the
        /// default value.
        /// </summary>
        BUTTON_NONE = 9,
    }

    /// <summary>
    ///  按钮值类型 ==所有描述值与MultiLineMessageBoxButton==
    /// </summary>
    public enum ValidateResultType
    {
        /// <summary>
        /// Each number matches MultiLineMessageBoxButton, from CLOSE -1 through NONE 9; changing or
        /// inserting a value in one enum needs the same change in the other.
        /// </summary>
        CLOSE = -1,
        /// <summary>
        /// default(ValidateResultType) is OK (0), so an uninitialised result reads as OK.
        /// </summary>
        OK = 0,
        NO = 1,
        YES = 2,
        MODIFY = 3,
        IGNORE = 4,
        SAVE = 5,
        SAVEANDADD = 6,
        PRINT = 7,
        SAVEAS = 8,
        /// <summary>
        /// NONE is 9, not the default; for example, casting MultiLineMessageBoxButton.BUTTON_NONE
        /// to ValidateResultType gives NONE.
        /// </summary>
        NONE = 9,
    }

    /// <summary>
    /// 布局类型
    /// </summary>
    public enum ReadAlignmentType
    {
        /// <summary>
        /// 左右布局:两列
        /// </summary>
        LeftRight = 0,

        /// <summary>
        /// 左右布局:三列
        /// </summary>
        LeftRightThree = 1,

        /// <summary>
        /// 上下布局:单列
        /// </summary>
        TopBottomSingle = 2,

        /// <summary>
        /// 上下布局:两列
        /// </summary>
        TopBottomDouble = 3,

        /// <summary>
        /// 上下布局:三列
        /// </summary>
        TopBottomThree = 4,

        /// <summary>
        /// 不分列:按控件宽度自动排列
        /// </summary>
        NonColumn = 5,
    }

    /// <summary>
    /// 导航栏显示类型
    /// </summary>
    public enum NavigationItemType
    {

        /// <summary>
        /// 首条  
        /// </summary>
        First = 0,

        /// <summary>
        /// 上一条   
        /// </summary>
        Prev = 1,

        /// <summary>
        /// 下一条   
        /// </summary>
        Next = 2,

        /// <summary>
        /// 末条   
        /// </summary>
        Last = 3,
        /// <summary>
        /// 过滤  
        /// </summary>
        Filtration = 4,

        /// <summary>
        /// 打印
        /// </summary>
        Print = 5,
        /// <summary>
        /// 段名  
        /// </summary>
        SearchColName = 6,

        /// <summary>
        /// 字段值  
        /// </summary>
        SearchColValue = 7,

        /// <summary>
        /// 显示信息   
        /// </summary>
        ShowInfo = 8,

        /// <summary>
        /// 快速        
        /// </summary>
        PC = 9,

        /// <summary>
        /// 快速标签   
        /// </summary>
        PCText = 10,

        /// <summary>
        /// 重排序  
        /// </summary>
        ResortSbxh = 11,

        /// <summary>
        ///求和字段  
        /// </summary>
        SummaryCol = 12,
        /// <summary>
        /// 求和标签    
        /// </summary>
        SummaryColText = 13,
        /// <summary>
        /// 数据导入
        /// </summary>
        DataImport = 14,
        /// <summary>
        /// 布局模式
        /// </summary>
        LayoutType = 15,
        /// <summary>
        /// 布局标题
        /// </summary>
        LayoutText = 16,
    }

    /// <summary>
    /// 皮肤颜色类型
    /// </summary>
    public enum VisualStyles
    {
        /// <summary>
        /// 相当高彩色背景模式
        /// </summary>
        Mozilla = 0,

        /// <summary>
        /// 类似于XP的漩涡模式
        /// </summary>
        XP = 1,

        /// <summary>
        /// 类似于98模式
        /// </summary>
        Win9x = 2,
        /// <summary>
        /// 类似与菜单条占位和两边权柄模式
        /// </summary>
        DoubleDots = 3,
        /// <summary>
        /// 分割线模式
        /// </summary>
        Lines = 4,
    }

    /// <summary>
    /// 界面输入状态
    /// </summary>
    public enum DataStateType
    {
        /// <summary>
        /// 无意义
        /// </summary>
        None = 0,

        /// <summary>
        /// 新增状态
        /// </summary>
        New = 1,

        /// <summary>
        /// 修改状态
        /// </summary>
        Modify = 2,
    }

    /// <summary>
    /// 常用的CURD按钮
    /// </summary>
    public enum CURDButtonType
    {
        /// <summary>
        /// 新增按钮
        /// </summary>
        Add = 0,

        /// <summary>
        /// 修改按钮
        /// </summary>
        Modify = 1,

        /// <summary>
        /// 删除按钮
        /// </summary>
        Delete = 2,

        /// <summary>
        /// 保存按钮
        /// </summary>
        Save = 3,

        /// <summary>
        /// 取消按钮
        /// </summary>
        Cancel = 4,
    }

    /// <summary>
    /// 分割条状态
    /// </summary>
    public enum SplitterState
    {
        /// <summary>
        /// 折叠状态
        /// </summary>
        Collapsed = 0,

        /// <summary>
        /// 正在展开
        /// </summary>
        Expanding = 1,

        /// <summary>
        /// 展开状态
        /// </summary>
        Expanded = 2,

        /// <summary>
        /// 正在折叠
        /// </summary>
        Collapsing = 3,
    }
}
