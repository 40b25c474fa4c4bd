namespace Sky.Tax.Client
{
    /// <summary>
    /// frmInput 的输入校验规则:返回错误信息,输入合法时返回 null 或空串
    /// </summary>
    public delegate string ValidateInput(string input);
}
