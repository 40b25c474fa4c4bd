/*
 * Query settings for the newer task family: a Ckbgdh keyword that defaults to empty and an integer
 * CardType that defaults to 0. Both are stored without range or format checks.
 */
namespace Sky.Catch.Data
{
    /// <summary>
    /// 出口放行单查询任务
    /// </summary>
    public class CKBGD_QueryTask_N : QueryTaskBase_N
    {
        private string keyValue = string.Empty;

        /// <summary>
        /// 设置或返回查询的关键字
        /// </summary>
        public string Ckbgdh
        {
            get { return keyValue; }
            set { keyValue = value; }
        }

        private int _CardType = 0;

        public int CardType
        {
            get { return _CardType; }
            set { _CardType = value; }
        }

    }
}
