/*
 * Abstract base for business rows; the optional DataRow is passed straight to ObjectBase.
 */
using System.Data;
using Sky.Framework;

namespace Sky.Tax.Model
{
    /// <summary>
    /// 业务实体基类:业务数据库中一张表的一行
    /// </summary>
    public abstract class BizBase : ObjectBase
    {
        protected BizBase(DataRow data = null)
            : base(data)
        {
        }
    }
}
