namespace Sky.Tax.SBSJSH
{
    /// <summary>
    /// 申报的设置中的对象:frmGeneratePackage 与 frmYDLB 只声明其字段,未用其任何成员
    /// </summary>
    public class SBSJZC
    {
    }
}
