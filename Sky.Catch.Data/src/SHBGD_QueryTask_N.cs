/*
 * Newer-family query task with one keyword, Ckbgdh, which starts empty and is stored without any
 * check.
 */
namespace Sky.Catch.Data
{
    /// <summary>
    /// 查询商品核注单
    /// </summary>
    public class SHBGD_QueryTask_N : QueryTaskBase_N
    {
        private string _Ckbgdh = string.Empty;
        /// <summary>
        /// 出口报关单号
        /// </summary>
        public string Ckbgdh
        {
            get { return _Ckbgdh; }
            set { _Ckbgdh = value; }
        }
    }
}
