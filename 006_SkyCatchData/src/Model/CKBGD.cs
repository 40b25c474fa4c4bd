using System.Data;
using Sky.Framework;
using Sky.Framework.Helper;

namespace Sky.Catch.Model
{
    /// <summary>
    /// 出口报关单:业务库 ckbgd 表的一行(扩展客户端的接口导入、文件导入写入此表)
    /// </summary>
    [Table("ckbgd")]
    public class CKBGD : ObjectBase
    {
        /// <summary>退税备货单类型_中文</summary>
        [Column("tztslx_mc", DbDataType.String, 50)]
        public string Tztslx_MC { get; set; }

        /// <summary>退税备货单类型</summary>
        [Column("tztslx", DbDataType.String, 10)]
        public string Tztslx { get; set; }

        /// <summary>退税单ID</summary>
        [Column("fk_hzb_id", DbDataType.String, 40)]
        public string Fk_hzb_id { get; set; }

        /// <summary>企业退税备货单ID</summary>
        [Column("sb_hzb_id", DbDataType.String, 40)]
        public string Sb_hzb_id { get; set; }

        /// <summary>来源标记</summary>
        [Column("source_flag", DbDataType.String, 10)]
        public string Source_flag { get; set; }

        /// <summary>关联号</summary>
        [Column("glh", DbDataType.String, 30)]
        public string Glh { get; set; }

        /// <summary>商品项号</summary>
        [Column("sbxh", DbDataType.Int, 8)]
        public int Sbxh { get; set; }

        /// <summary>退税机关代码</summary>
        [Column("tsjgdm", DbDataType.String, 20)]
        public string Tsjgdm { get; set; }

        /// <summary>出口发票号</summary>
        [Column("ckfph", DbDataType.String, 30)]
        public string Ckfph { get; set; }

        /// <summary>报关单号</summary>
        [Column("bgdh", DbDataType.String, 30)]
        public string Bgdh { get; set; }

        /// <summary>出口日期</summary>
        [Column("ckrq", DbDataType.String, 20)]
        public string Ckrq { get; set; }

        /// <summary>核销单编号</summary>
        [Column("hxdh", DbDataType.String, 30)]
        public string Hxdh { get; set; }

        /// <summary>商品代码</summary>
        [Column("spdm", DbDataType.String, 20)]
        public string Spdm { get; set; }

        /// <summary>商品名称</summary>
        [Column("spmc", DbDataType.String, 100)]
        public string Spmc { get; set; }

        /// <summary>计量单位_中文</summary>
        [Column("jldw_mc", DbDataType.String, 20)]
        public string Jldw_mc { get; set; }

        /// <summary>计量单位</summary>
        [Column("jldw", DbDataType.String, 10)]
        public string Jldw { get; set; }

        /// <summary>申报商品代码</summary>
        [Column("sbspdm", DbDataType.String, 20)]
        public string Sbspdm { get; set; }

        /// <summary>出口数量</summary>
        [Column("cksl", DbDataType.Numeric, 18)]
        public decimal Cksl { get; set; }

        /// <summary>美元离岸价</summary>
        [Column("mylaj", DbDataType.Numeric, 18)]
        public decimal Mylaj { get; set; }

        /// <summary>退税率</summary>
        [Column("tsl", DbDataType.Numeric, 18)]
        public decimal Tsl { get; set; }

        /// <summary>已退增值税额</summary>
        [Column("ytzzsse", DbDataType.Numeric, 18)]
        public decimal Ytzzsse { get; set; }

        /// <summary>已退消费税额</summary>
        [Column("ytxfsse", DbDataType.Numeric, 18)]
        public decimal Ytxfsse { get; set; }

        /// <summary>出口价合计</summary>
        [Column("ckjhje", DbDataType.Numeric, 18)]
        public decimal Ckjhje { get; set; }

        /// <summary>代理证明号</summary>
        [Column("dlzmh", DbDataType.String, 30)]
        public string Dlzmh { get; set; }

        /// <summary>电子底账标志</summary>
        [Column("dzbqbz", DbDataType.String, 2)]
        public string Dzbqbz { get; set; }

        /// <summary>预期收汇证明号</summary>
        [Column("yqshzmh", DbDataType.String, 30)]
        public string Yqshzmh { get; set; }

        /// <summary>备案单号</summary>
        [Column("bahth", DbDataType.String, 30)]
        public string Bahth { get; set; }

        /// <summary>海关企业代码</summary>
        [Column("hgqydm", DbDataType.String, 10)]
        public string Hgqydm { get; set; }

        /// <summary>申报年月</summary>
        [Column("sbny", DbDataType.String, 6)]
        public string Sbny { get; set; }

        /// <summary>批次</summary>
        [Column("pc", DbDataType.String, 10)]
        public string Pc { get; set; }

        /// <summary>部门代码</summary>
        [Column("bmdm", DbDataType.String, 10)]
        public string Bmdm { get; set; }

        /// <summary>数据状态</summary>
        [Column("datastatus", DbDataType.String, 2)]
        public string Datastatus { get; set; }

        /// <summary>备注</summary>
        [Column("bz", DbDataType.String, 200)]
        public string Bz { get; set; }

        public CKBGD()
            : base(null)
        {
        }

        /// <summary>由 ckbgd 表的一行创建</summary>
        public CKBGD(DataRow row)
            : base(row)
        {
            Initial();
        }

        static CKBGD()
        {
            ElberexCopyRight.Startup();
        }
    }
}
