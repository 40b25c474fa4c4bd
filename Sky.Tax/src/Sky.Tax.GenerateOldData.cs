/*
 * Defines the object model for an XML declaration file. A root object (DZSBB_NEW or DZSBB) holds
 * three tables, each made of a BTXX header and a list of ITEM detail rows, plus two flat ITEM
 * lists for the transport forms. XmlSerializer turns this object graph into elements named after
 * its public properties, and every table field is a string, so no number, rate or date is parsed
 * or checked here. Private, internal and [XmlIgnore] members stay out of the XML, and
 * [NonSerialized] fields also stay out of binary serialization. Alongside the model sit a static
 * database-access holder, a Manager with generation settings and Before/After events, their
 * argument types, and a resource class that returns named byte arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
namespace Sky.Tax
{
    namespace GenerateOldData
    {
        #region class DZSBB_NEW : 电子申报DZSBB_NEW
        /// <summary>
        /// XmlRoot("DZSBB") serializes this class under a DZSBB root element. The DZSBB class below
        /// gets that same element name by default from its type name, so output from either class
        /// starts with the same root. Namespace "" keeps this type's own member elements in no
        /// namespace. A table property left null is left out of the XML instead of being written
        /// empty. Because of [Serializable], binary serialization also works, and it walks into the
        /// nested table types, which are all marked [Serializable] as well.
        /// </summary>
        [Serializable]
        [XmlRoot("DZSBB")]
        [XmlType(Namespace = "")]
        public class DZSBB_NEW
        {

            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明）
            /// </summary>
            public SB_CKHWZMSB SB_CKHWZMSB { get; set; }


            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明售出）
            /// </summary>
            public SB_CKHWZMSCB SB_CKHWZMSCB { get; set; }

            /// <summary>
            /// 进口料件内销征稅申报表
            /// </summary>
            public SB_JKLJMNDKSE SB_JKLJMNDKSE { get; set; }

            /// <summary>
            /// 视同内销货物（国际运输）申报表
            /// </summary>
            public List<SB_YSFWGJYS.ITEM> SB_YSFWGJYS { get; set; }

            /// <summary>
            /// 视同内销货物（应税非国际运输）申报表
            /// </summary>
            public List<SB_YSFWYFSJ.ITEM> SB_YSFWYFSJ { get; set; }


            /// <summary>
            /// StrA and the private readonly strings after it are never written by XmlSerializer,
            /// which reads only public fields and public read/write properties. The class is
            /// [Serializable] and none of these fields is marked [NonSerialized], so binary
            /// serialization still includes every one of them.
            /// </summary>
            private readonly string StrA;
            /// <summary>
            /// 流程控制编号
            /// </summary>
            private readonly string CODE_LCKZBH;
            /// <summary>
            /// 进口码
            /// </summary>
            private readonly string STR_JKMA;
            /// <summary>
            /// 操作标识
            /// </summary>
            private readonly string CODE_OPERATOR;
            /// <summary>
            /// 豆腐块税号
            /// </summary>
            private readonly string CODE_SH;
            /// <summary>
            /// 豆腐块企业名称
            /// </summary>
            private readonly string CODE_QYMC;
            /// <summary>
            /// 豆腐块海关企业编码
            /// </summary>
            private readonly string CODE_QYBM;
            /// <summary>
            /// 豆腐块登记序号编号
            /// </summary>
            private readonly string CODE_DJXH;
            /// <summary>
            /// 主管税务机关代码
            /// + "负责标识"
            /// </summary>
            private readonly string CODE_ZGSWJGDM;
            /// <summary>
            /// 销货凭证编码
            /// </summary>
            private readonly string CODE_XHPZBM;
            /// <summary>
            /// 生产销售方式代码
            /// </summary>
            private readonly string CODE_SCXXFSDM;

            /// <summary>
            /// 进项转出预留  横向
            /// </summary>
            private readonly string CODE_JXZCYL;

            /// <summary>
            /// 进项转出预留  纵向
            /// </summary>
            private readonly string CODE_JXZCYL1;

            /// <summary>
            /// The three reserved fields follow the same rule as the control fields above them:
            /// they are left out of the XML but carried in binary serialization.
            /// </summary>
            private readonly string CODE_RESERVED1;
            private readonly string CODE_RESERVED2;
            private readonly string CODE_RESERVED3;


            /// <summary>
            /// [NonSerialized] drops _ExecutionSbny from binary serialization. Binary
            /// deserialization does not run field initializers, so a deserialized copy holds null
            /// here whatever the original held.
            /// </summary>
            [NonSerialized]
            private string _ExecutionSbny = null;
            /// <summary>
            /// [XmlIgnore] keeps ExecutionSbny out of the XML. The private setter means only code
            /// inside DZSBB_NEW can assign it. Together with the field attribute above, the value
            /// exists only on the live object and is carried by neither serializer.
            /// </summary>
            [XmlIgnore]
            public string ExecutionSbny { get { return _ExecutionSbny; } private set { _ExecutionSbny = value; } }
        }
        #endregion

        #region class SB_CKHWZMSCB : 出口货物退（免）税明细申报表（出口转内销证明售出）

        /// <summary>
        /// Namespace "cb" puts the header and detail elements written for this type's members in
        /// the cb namespace. TypeName "x" renames the XML type, the name used in schemas and
        /// xsi:type and in XmlSerializer's check for types with the same name and namespace. It
        /// does not rename the element: that still takes the name of the property holding the
        /// object, SB_CKHWZMSCB on the root.
        /// </summary>
        [Serializable]
        [XmlType(Namespace = "cb", TypeName = "x")]
        public class SB_CKHWZMSCB
        {
            /// <summary>
            /// Both backing fields start null, so a freshly built instance serializes with no
            /// header and no detail block until the properties are assigned.
            /// </summary>
            private BTXX _SB_CKHWZMSCB_BTXX = null;
            /// <summary>
            /// A null list is left out of the XML entirely, while an empty list writes an empty
            /// SB_CKHWZMSCB_MXXX element with no ITEM children. The two cases therefore give
            /// different output.
            /// </summary>
            private List<ITEM> _SB_CKHWZMSCB_MXXX = null;

            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明售出）表头
            /// </summary>
            public BTXX SB_CKHWZMSCB_BTXX { get { return _SB_CKHWZMSCB_BTXX; } set { _SB_CKHWZMSCB_BTXX = value; } }


            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明售出申报表）明细
            /// </summary>
            public List<ITEM> SB_CKHWZMSCB_MXXX { get { return _SB_CKHWZMSCB_MXXX; } set { _SB_CKHWZMSCB_MXXX = value; } }

            #region class SB_CKHWZMSCB.ITEM : 出口货物退（免）税明细申报表（出口转内销证明售出申报表）表明细

            /// <summary>
            /// One detail row of the sold-certificate table. Its public string properties become
            /// child elements. The internal fields marked [NonSerialized] are written by neither
            /// serializer: XmlSerializer skips them because they are not public, and the binary
            /// formatter skips them because of the attribute. Any value put in them is lost across
            /// a round trip. Amounts, quantities, exchange rates and tax rates are plain strings,
            /// so their number format is whatever the code filling them writes, and nothing here
            /// checks it.
            /// </summary>
            [Serializable]
            public class ITEM
            {
                /// <summary>
                /// 统计级次
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_HGDM { get; set; }


                /// <summary>
                /// 申报表SBH号
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_SB_NO { get; set; }
                /// <summary>
                /// 申报SHBCBH号
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_SBCB_NO { get; set; }

                /// <summary>
                /// 出口发票号 
                /// </summary>
                [NonSerialized]
                internal string SB_CKHWZMSCB_MXXX_CKFPH = null;

                /// <summary>
                /// 报关单号
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_BGDHM { get; set; }

                /// <summary>
                /// 免税性质代码:01
                /// </summary>
                [NonSerialized]
                internal string SB_CKHWZMSCB_MXXX_MYXZDM = null;

                /// <summary>
                /// 出口日期
                /// </summary>
                [NonSerialized]
                internal string SB_CKHWZMSCB_MXXX_CKRQ = null;
                /// <summary>
                /// 业务类型：130
                /// </summary>

                [NonSerialized]
                internal string SB_CKHWZMSCB_MXXX_YWLX = null;

                /// <summary>
                /// 出口类型：1
                /// </summary>

                [NonSerialized]
                internal string SB_CKHWZMSCB_MXXX_CKLX = null;

                /// <summary>
                /// 出口证明号
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_CKZMH { get; set; }

                /// <summary>
                /// 商品代码
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_SPDM { get; set; }

                /// <summary>
                /// 商品名称
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_SPMC { get; set; }

                /// <summary>
                /// 计量单位代码
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_JLDW_DM { get; set; }

                /// <summary>
                /// 出口数量
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_CKSL { get; set; }

                /// <summary>
                /// 外币代码
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_WBCODE { get; set; }

                /// <summary>
                /// 外币类型
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_WBKIND { get; set; }

                /// <summary>
                /// 外币金额
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_WBJE { get; set; }

                /// <summary>
                /// 外币汇率
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_WBHL { get; set; }

                /// <summary>
                /// 报关单金额
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_BGDRMBJE { get; set; }

                /// <summary>
                /// 免抵汇率		
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_MYHL { get; set; }


                /// <summary>
                /// 免抵金额
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_MYJE { get; set; }

                /// <summary>
                /// 出口金额
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_CKRMBJE { get; set; }

                /// <summary>
                /// 征收率
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_ZSL { get; set; }


                /// <summary>
                /// 退税率
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_TSL { get; set; }

                /// <summary>
                /// 应退增值税额
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_YYMDTSE { get; set; }
                /// <summary>
                /// 可退进项税额
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_BYDKSE { get; set; }

                /// <summary>
                /// 报送类型标志
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_BSLXBZ { get; set; }
                /// <summary>
                /// 已抵扣标志
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_YDKBZ { get; set; }

                /// <summary>
                /// 备注		
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_NOTE { get; set; }

                /// <summary>
                /// 计量机关登记号码
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_JLJGDJHM { get; set; }
                /// <summary>
                /// 计税分配率
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_JHFPL { get; set; }
                /// <summary>
                /// 组成计税价格
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_ZCJSJG { get; set; }
                /// <summary>
                /// 免抵退税额调整额
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_MDTSEDJE { get; set; }
                /// <summary>
                /// 实际免抵退税额
                /// </summary>
                public string SB_CKHWZMSCB_MXXX_SJMDTSE { get; set; }

            }
            #endregion

            #region class SB_CKHWZMSCB.BTXX : 出口货物退（免）税明细申报表（出口转内销证明售出）表头

            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明售出）
            /// </summary>
            [Serializable]
            public class BTXX
            {
                /// <summary>
                /// 纳税人识别号
                /// </summary>
                public string SB_CKHWZMSCB_NSRSBH { get; set; }

                /// <summary>
                /// 纳税人名称
                /// </summary>
                public string SB_CKHWZMSCB_NSRMC { get; set; }
                /// <summary>
                /// 申报年月
                /// </summary>
                public string SB_CKHWZMSCB_SBDKSSQ { get; set; }
                /// <summary>
                /// 填表日期
                /// </summary>
                public string SB_CKHWZMSCB_TBRQ { get; set; }
            }
            #endregion
        }
        #endregion

        #region class SB_CKHWZMSB : 出口货物退（免）税明细申报表（出口转内销证明）表

        /// <summary>
        /// Same header-plus-details layout as SB_CKHWZMSCB, but in namespace "zb" and with no
        /// TypeName, so the XML type keeps the class name. Its nested BTXX repeats the zb namespace
        /// in its own XmlType, while its nested ITEM declares no XmlType at all. A change to one
        /// type's namespace therefore does not carry over to the other.
        /// </summary>
        [Serializable]
        [XmlType(Namespace = "zb")]
        public class SB_CKHWZMSB
        {
            /// <summary>
            /// Null until assigned. While null, no header element is written.
            /// </summary>
            private BTXX _SB_CKHWZMSB_BTXX = null;
            /// <summary>
            /// Null leaves the detail block out of the XML, while an empty list writes an empty
            /// SB_CKHWZMSB_MXXX element. Rows are written in list order.
            /// </summary>
            private List<ITEM> _SB_CKHWZMSB_MXXX = null;

            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明）表头
            /// </summary>
            public BTXX SB_CKHWZMSB_BTXX { get { return _SB_CKHWZMSB_BTXX; } set { _SB_CKHWZMSB_BTXX = value; } }


            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明）明细
            /// </summary>
            public List<ITEM> SB_CKHWZMSB_MXXX { get { return _SB_CKHWZMSB_MXXX; } set { _SB_CKHWZMSB_MXXX = value; } }

            #region class SB_CKHWZMSB.ITEM : 出口货物退（免）税明细申报表（出口转内销证明）表明细

            /// <summary>
            /// One detail row of the certificate table. Only the exemption code, business type and
            /// export type are internal [NonSerialized] fields, so neither serializer writes them.
            /// The export date, unlike in SB_CKHWZMSCB.ITEM, is a public property here and is
            /// written to the XML. The taxpayer number and enterprise code are carried on every row
            /// as well as in the header, and nothing here makes the row values agree with the
            /// header.
            /// </summary>
            [Serializable]
            public class ITEM
            {

                /// <summary>
                /// 统计级次
                /// </summary>
                public string SB_CKHWZMSB_MXXX_HGDM { get; set; }


                /// <summary>
                /// 纳税人识别号		
                /// </summary>
                public string SB_CKHWZMSB_MXXX_NSRSBH { get; set; }


                /// <summary>
                /// 企业编码
                /// </summary>
                public string SB_CKHWZMSB_MXXX_QYBM { get; set; }

                /// <summary>
                /// 申报表SB号
                /// </summary>
                public string SB_CKHWZMSB_MXXX_SB_NO { get; set; }

                /// <summary>
                /// 发票号
                /// </summary>
                public string SB_CKHWZMSB_MXXX_INV_NO { get; set; }

                /// <summary>
                /// 免税性质代码		
                /// </summary>
                [NonSerialized]
                internal string SB_CKHWZMSB_MXXX_MYXZDM = null;

                /// <summary>
                /// 业务类型			
                /// </summary>
                [NonSerialized]
                internal string SB_CKHWZMSB_MXXX_YWLX = null;

                /// <summary>
                /// 出口类型			
                /// </summary>
                [NonSerialized]
                internal string SB_CKHWZMSB_MXXX_CKLX = null;

                /// <summary>
                /// 出口日期		
                /// </summary>
                public string SB_CKHWZMSB_MXXX_CKRQ { get; set; }

                /// <summary>
                /// 特定业务代码TDCODE
                /// </summary>
                public string SB_CKHWZMSB_MXXX_TDCODE { get; set; }

                /// <summary>
                /// 出口人民币金额		
                /// </summary>
                public string SB_CKHWZMSB_MXXX_CKRMBJE { get; set; }

                /// <summary>
                /// 进转_凭证号		
                /// </summary>
                public string SB_CKHWZMSB_MXXX_JZPZH { get; set; }

                /// <summary>
                /// 调整标志		
                /// </summary>
                public string SB_CKHWZMSB_MXXX_TZBJ { get; set; }

                /// <summary>
                /// 备注		
                /// </summary>
                public string SB_CKHWZMSB_MXXX_NOTE { get; set; }

                /// <summary>
                /// flag
                /// </summary>
                public string SB_CKHWZMSB_MXXX_FLAG { get; set; }
            }

            #endregion

            #region class SB_CKHWZMSB.BTXX : 出口货物退（免）税明细申报表（出口转内销证明）表头

            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明）
            /// </summary>
            [Serializable]
            [XmlType(Namespace = "zb")]
            public class BTXX
            {
                /// <summary>
                /// 纳税人识别号
                /// </summary>
                public string SB_CKHWZMSB_NSRSBH { get; set; }

                /// <summary>
                /// 纳税人名称
                /// </summary>
                public string SB_CKHWZMSB_NSRMC { get; set; }
                /// <summary>
                /// 申报年月
                /// </summary>
                public string SB_CKHWZMSB_SBDKSSQ { get; set; }
                /// <summary>
                /// 填表日期
                /// </summary>
                public string SB_CKHWZMSB_TBRQ { get; set; }
            }
            #endregion
        }
        #endregion

        #region class SB_JKLJMNDKSE : 进口料件内销征稅申报表

        /// <summary>
        /// Header-plus-details table in namespace "jldk". The structure and the null/empty rules
        /// match the two export tables above, and only the namespace and the member names differ.
        /// </summary>
        [Serializable]
        [XmlType(Namespace = "jldk")]
        public class SB_JKLJMNDKSE
        {
            /// <summary>
            /// Null until set. While null, no header element is emitted for this table.
            /// </summary>
            private BTXX _SB_JKLJMNDKSE_BTXX = null;
            /// <summary>
            /// Detail rows for this table. A null list omits the element, while an empty list
            /// writes an empty wrapper with no ITEM children.
            /// </summary>
            private List<ITEM> _SB_JKLJMNDKSE_MXXX = null;

            /// <summary>
            /// 进口料件内销征稅申报表(进转料件)表头
            /// </summary>
            public BTXX SB_JKLJMNDKSE_BTXX { get { return _SB_JKLJMNDKSE_BTXX; } set { _SB_JKLJMNDKSE_BTXX = value; } }


            /// <summary>
            /// 进口料件内销征稅申报表(进转料件)明细
            /// </summary>
            public List<ITEM> SB_JKLJMNDKSE_MXXX { get { return _SB_JKLJMNDKSE_MXXX; } set { _SB_JKLJMNDKSE_MXXX = value; } }


            #region class SB_JKLJMNDKSE.ITEM : 进口料件内销征稅申报表(进转料件)明细

            /// <summary>
            /// Every member of this row is a public string property, so each one, including
            /// JS_MODE, the sequence numbers and FLAG, is written to the XML. No field is kept only
            /// in memory. The amount fields, such as the deducted, non-deductible and refundable
            /// tax, are strings, so any arithmetic on them happens where they are filled.
            /// </summary>
            [Serializable]
            public class ITEM
            {
                /// <summary>
                /// 统计级次
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_HGDM { get; set; }
                /// <summary>
                /// 纳税人识别号
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_NSRSBH { get; set; }
                /// <summary>
                /// Mode
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_JS_MODE { get; set; }
                /// <summary>
                /// 申报表编号
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_SB_NO { get; set; }
                /// <summary>
                /// 序号
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_NO { get; set; }

                /// <summary>
                /// 当前所属月份的进口商品的项次序号
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_ITEM_NO { get; set; }
                /// <summary>
                /// 采集月份
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_CJ_YM { get; set; }
                /// <summary>
                /// 已抵扣税额
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_YDKSE { get; set; }
                /// <summary>
                /// 不予抵扣的进项税额
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_BYDKDJE { get; set; }
                /// <summary>
                /// 应退税额
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_YTSE { get; set; }

                /// <summary>
                /// 备注
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_NOTE { get; set; }
                /// <summary>
                /// flag
                /// </summary>
                public string SB_JKLJMNDKSE_MXXX_FLAG { get; set; }
            }
            #endregion

            #region class SB_JKLJMNDKSE.BTXX : 进口料件内销征稅申报表表头

            /// <summary>
            /// 标题
            /// </summary>
            [Serializable]
            public class BTXX
            {

                /// <summary>
                /// 纳税人识别号
                /// </summary>
                public string SB_JKLJMNDKSE_NSRSBH { get; set; }

                /// <summary>
                /// 纳税人名称
                /// </summary>
                public string SB_JKLJMNDKSE_NSRMC { get; set; }
                /// <summary>
                /// 申报时期
                /// </summary>
                public string SB_JKLJMNDKSE_SBDKSSQ { get; set; }
                /// <summary>
                /// 填表日期
                /// </summary>
                public string SB_JKLJMNDKSE_TBRQ { get; set; }
            }
            #endregion
        }
        #endregion

        namespace SB_YSFWGJYS
        {
            #region class SB_YSFWGJYS.ITEM : NAMESPACE:gjys

            /// <summary>
            /// One row of the international-transport form. The root holds these rows directly in a
            /// List, with no BTXX header around them. The C# namespace SB_YSFWGJYS lets the class
            /// be named ITEM next to the other ITEM classes. The "gjys" XML namespace keeps it
            /// distinct as an XML type as well, because XmlSerializer tells types apart by name
            /// plus namespace. The four BLZD spare fields are ordinary public strings and are
            /// written like every other column, even when null values leave them out.
            /// </summary>
            [Serializable]
            [XmlType(Namespace = "gjys")]
            public class ITEM
            {

                /// <summary>
                /// 海关企业代码
                /// </summary>
                public string HGQYDM { get; set; }

                /// <summary>
                /// 企业税号
                /// </summary>
                public string NSRSBH { get; set; }

                /// <summary>
                /// 批次
                /// </summary>
                public string PC { get; set; }

                /// <summary>
                /// 申报序号编号
                /// </summary>
                public string SBXH { get; set; }

                /// <summary>
                /// 商品代码
                /// </summary>
                public string SPDM { get; set; }


                /// <summary>
                /// 商品名称
                /// </summary>
                public string SPMC { get; set; }


                /// <summary>
                /// 计量单位
                /// </summary>
                public string JLDW { get; set; }

                /// <summary>
                /// 计量单位代码
                /// </summary>
                public string JLDWDM { get; set; }

                /// <summary>
                /// 补偿运输次数
                /// </summary>
                public string BCYSCS { get; set; }

                /// <summary>
                /// 造运程度费数
                /// </summary>
                public string ZYCDFS { get; set; }

                /// <summary>
                /// 总运送份数
                /// </summary>
                public string ZYTDFS_ZKRS { get; set; }

                /// <summary>
                /// 运输费用余额_折人民币
                /// </summary>
                public string YSFWYYE_ZRMB { get; set; }

                /// <summary>
                /// 运输费用余额_外币折美元
                /// </summary>
                public string YSFWYYE_ZFJK { get; set; }

                /// <summary>
                /// 运输费用余额_计税金额
                /// </summary>
                public string YSFWYYE_JSJE { get; set; }

                /// <summary>
                /// 增值税税率
                /// </summary>
                public string ZSL { get; set; }

                /// <summary>
                /// 退税率
                /// </summary>
                public string TSL { get; set; }

                /// <summary>
                /// 拆分合并后数量
                /// </summary>
                public string JSJECZTSLC { get; set; }

                /// <summary>
                /// 计税金额调整
                /// </summary>
                public string JSJECTSL { get; set; }

                /// <summary>
                /// 备注
                /// </summary>
                public string BZ { get; set; }

                /// <summary>
                /// 备用字段1
                /// </summary>
                public string BLZD1 { get; set; }
                /// <summary>
                /// 备用字段2
                /// </summary>
                public string BLZD2 { get; set; }
                /// <summary>
                /// 备用字段3
                /// </summary>
                public string BLZD3 { get; set; }
                /// <summary>
                /// 备用字段4
                /// </summary>
                public string BLZD4 { get; set; }


            }
            #endregion
        }

        namespace SB_YSFWYFSJ
        {
            #region class SB_YSFWYFSJ.ITEM : NAMESPACE:yfsj

            /// <summary>
            /// One row of the non-international transport form, in XML namespace "yfsj". It shares
            /// its first eight columns, the YSFWYYE amounts, ZSL, TSL, JSJECZTSLC, BZ and BLZD1-4
            /// with the gjys ITEM, so both forms emit elements with those names, told apart only by
            /// namespace. In between sit contract and settlement columns that exist only here. In
            /// the last adjustment slot this form uses XSECTSL where the gjys form uses JSJECTSL,
            /// so code copying between the two types must map that column by hand.
            /// </summary>
            [Serializable]
            [XmlType(Namespace = "yfsj")]
            public class ITEM
            {

                /// <summary>
                /// 海关企业代码
                /// </summary>
                public string HGQYDM { get; set; }

                /// <summary>
                /// 企业税号
                /// </summary>
                public string NSRSBH { get; set; }

                /// <summary>
                /// 批次
                /// </summary>
                public string PC { get; set; }

                /// <summary>
                /// 申报序号编号
                /// </summary>
                public string SBXH { get; set; }

                /// <summary>
                /// 商品代码
                /// </summary>
                public string SPDM { get; set; }


                /// <summary>
                /// 商品名称
                /// </summary>
                public string SPMC { get; set; }


                /// <summary>
                /// 计量单位
                /// </summary>
                public string JLDW { get; set; }

                /// <summary>
                /// 计量单位代码
                /// </summary>
                public string JLDWDM { get; set; }

                /// <summary>
                /// 合同号
                /// </summary>
                public string YFSJ_HTH { get; set; }

                /// <summary>
                /// 境外单位名称
                /// </summary>
                public string JWDWMC { get; set; }

                /// <summary>
                /// 境外单位国家
                /// </summary>
                public string JWDWGJ { get; set; }

                /// <summary>
                /// 合同总价_美元
                /// </summary>
                public string HTZJE_ZMY { get; set; }

                /// <summary>
                /// 合同总价_折人民币
                /// </summary>
                public string HTZJE_ZRMB { get; set; }

                /// <summary>
                /// 外币清算凭证方式代码
                /// </summary>
                public string BQSKPZFS { get; set; }

                /// <summary>
                /// 外币清算金额
                /// </summary>
                public string BQSKJE_RMB { get; set; }

                /// <summary>
                /// 拆分合并后数量
                /// </summary>
                public string BQSKRMB_CZTSLC { get; set; }

                /// <summary>
                /// 计税金额调整
                /// </summary>
                public string BQSKRMB_CTSL { get; set; }

                /// <summary>
                /// 外币清算金额_人民币
                /// </summary>
                public string BQSKJE_MY { get; set; }

                /// <summary>
                /// 运输费用余额_折人民币
                /// </summary>
                public string YSFWYYE_ZRMB { get; set; }

                /// <summary>
                /// 运输费用余额_外币折美元
                /// </summary>
                public string YSFWYYE_ZFJK { get; set; }

                /// <summary>
                /// 运输费用余额_计税金额
                /// </summary>
                public string YSFWYYE_JSJE { get; set; }

                /// <summary>
                /// 增值税税率
                /// </summary>
                public string ZSL { get; set; }

                /// <summary>
                /// 退税率
                /// </summary>
                public string TSL { get; set; }

                /// <summary>
                /// 拆分合并后数量
                /// </summary>
                public string JSJECZTSLC { get; set; }

                /// <summary>
                /// 计税金额调整
                /// </summary>
                public string XSECTSL { get; set; }

                /// <summary>
                /// 备注
                /// </summary>
                public string BZ { get; set; }

                /// <summary>
                /// 备用字段1
                /// </summary>
                public string BLZD1 { get; set; }
                /// <summary>
                /// 备用字段2
                /// </summary>
                public string BLZD2 { get; set; }
                /// <summary>
                /// 备用字段3
                /// </summary>
                public string BLZD3 { get; set; }
                /// <summary>
                /// 备用字段4
                /// </summary>
                public string BLZD4 { get; set; }


            }
            #endregion
        }
        #region  辅助类
    
        #region class DbHelper : 辅助类

        /// <summary>
        /// 辅助类
        /// </summary>
        public class DbHelper
        {
            /// <summary>
            /// Static, so a single instance is shared by every caller in the AppDomain. It starts
            /// null and holds whatever SetDbHelper last stored.
            /// </summary>
            private static Sky.Framework.Helper.IDatabaseAccess _helper = null;

            /// <summary>
            /// Stores the argument as given, with no null check. A later call replaces the earlier
            /// instance for every user of the class, and passing null clears it.
            /// </summary>
            public static void SetDbHelper(Sky.Framework.Helper.IDatabaseAccess helper)
            {

                _helper = helper;
            }
        }
        #endregion
        #region class Manager : 辅助类

        /// <summary>
        /// 辅助类
        /// </summary>
        public class Manager
        {

            /// <summary>
            /// 生成前
            /// </summary>
            public event BeforeGenerateEventHandler BeforeGenerate;
            /// <summary>
            /// 生成后
            /// </summary>
            public event AfterGenerateEventHandler AfterGenerate;


            /// <summary>
            /// Exposed through the get-only PATH_CONFIG_OLD_DATA below. Being private, it can be
            /// changed only by Manager's own code, and it stays null until that code sets it.
            /// </summary>
            private string _PATH_CONFIG_OLD_DATA = null;
            /// <summary>
            /// 选择Config文件
            /// </summary>
            public string PATH_CONFIG_OLD_DATA { get { return _PATH_CONFIG_OLD_DATA; } }
            /// <summary>
            /// Has no property of its own and is kept separate from _PATH_CONFIG_OLD_DATA. Outside
            /// code can neither read nor write it.
            /// </summary>
            private string _ConfigFilePath = null;
            /// <summary>
            /// Protected, so classes derived from Manager can use the handler directly, while other
            /// code cannot reach it. It starts null.
            /// </summary>
            protected Sky.DataMove.Component.Handler _handler = null;


            /// <summary>
            /// 纳税人识别号
            /// </summary>
            public string TaxID { get; set; }
            /// <summary>
            /// OldSoftVersion, OldSoftSN and OldSoftOther are public auto-properties, like TaxID,
            /// with no validation. Any string, null included, is accepted and kept as given.
            /// </summary>
            public string OldSoftVersion { get; set; }
            public string OldSoftSN { get; set; }
            public string OldSoftOther { get; set; }
            /// <summary>
            /// Held as a plain string on the Manager and readable through its public getter by any
            /// code holding the instance.
            /// </summary>
            public string ZipFilePassword { get; set; }


            /// <summary>
            /// Starts at DBType.None. The private setter on DBType means outside code can read the
            /// database type but only Manager itself can change it.
            /// </summary>
            private DBType _DBType = DBType.None;
            public DBType DBType { get { return _DBType; } private set { _DBType = value; } }

            /// <summary>
            /// Unlike DBType, the connection string can be set publicly. The two values can
            /// therefore be set independently of each other, and nothing here checks that they
            /// match.
            /// </summary>
            public string ConnectionString { get; set; }

            /// <summary>
            /// Backing field for Sbny. It is null until Manager's own code assigns it.
            /// </summary>
            private string _Sbny = null;
            /// <summary>
            /// Read-only to callers because the setter is private, so only Manager can change the
            /// declaration period it reports.
            /// </summary>
            public string Sbny { get { return _Sbny; } private set { _Sbny = value; } }

            /// <summary>
            /// Backing field for Pc. It starts null.
            /// </summary>
            private string _Pc = null;
            /// <summary>
            /// Same pattern as Sbny: public read, private write.
            /// </summary>
            public string Pc { get { return _Pc; } private set { _Pc = value; } }

        }
        #endregion

        #region class DZSBB : 电子申报DZSBB

        /// <summary>
        /// Carries the same five tables as DZSBB_NEW but has no XmlRoot, so its root element takes
        /// the default name DZSBB from the class name. That matches the root DZSBB_NEW declares
        /// explicitly. In the List&lt;SB_YSFWGJYS.ITEM&gt; and List&lt;SB_YSFWYFSJ.ITEM&gt;
        /// declarations, the prefix resolves to the namespace of that name and not to the property
        /// of the same name, because C# type-name lookup considers only types and namespaces.
        /// </summary>
        [Serializable]
        [XmlType(Namespace = "")]
        public class DZSBB
        {

            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明）
            /// </summary>
            public SB_CKHWZMSB SB_CKHWZMSB { get; set; }


            /// <summary>
            /// 出口货物退（免）税明细申报表（出口转内销证明售出）
            /// </summary>
            public SB_CKHWZMSCB SB_CKHWZMSCB { get; set; }

            /// <summary>
            /// 进口料件内销征稅申报表
            /// </summary>
            public SB_JKLJMNDKSE SB_JKLJMNDKSE { get; set; }

            /// <summary>
            /// 视同内销货物（国际运输）申报表
            /// </summary>
            public List<SB_YSFWGJYS.ITEM> SB_YSFWGJYS { get; set; }

            /// <summary>
            /// 视同内销货物（应税非国际运输）申报表
            /// </summary>
            public List<SB_YSFWYFSJ.ITEM> SB_YSFWYFSJ { get; set; }



            /// <summary>
            /// FLSB_KZXX and the control fields below are private, so XmlSerializer leaves them
            /// out. The class is [Serializable] and none of these fields is marked [NonSerialized],
            /// so binary serialization still carries them. Compared with DZSBB_NEW's control
            /// fields, this set adds the export invoice number and the domestic buyer's name,
            /// taxpayer number, input invoice, goods, quantity, price, input tax and shipping date.
            /// </summary>
            private readonly string FLSB_KZXX;
            /// <summary>
            /// 流程控制编号
            /// </summary>
            private readonly string FLSB_KZXX_KZBH;
            /// <summary>
            /// 进口码
            /// </summary>
            private readonly string FLSB_KZXX_JKM;
            /// <summary>
            /// 操作标识
            /// </summary>
            private readonly string FLSB_KZXX_CZBS;
            /// <summary>
            /// 豆腐块企业税号
            /// </summary>
            private readonly string FLSB_KZXX_QYSH;
            /// <summary>
            /// 豆腐块企业名称
            /// </summary>
            private readonly string FLSB_KZXX_QYMC;
            /// <summary>
            /// 豆腐块海关企业编码
            /// </summary>
            private readonly string FLSB_KZXX_QYBM;
            /// <summary>
            /// 豆腐块登记序号编号
            /// </summary>
            private readonly string FLSB_KZXX_DJXH;
            /// <summary>
            /// 主管税务机关代码
            /// + "负责标识"
            /// </summary>
            private readonly string FLSB_KZXX_ZGSWJGDM;

            /// <summary>
            /// 进项转出预留  横向
            /// </summary>
            private readonly string FLSB_KZXX_JXZCYL_X;

            /// <summary>
            /// 进项转出预留  纵向
            /// </summary>
            private readonly string FLSB_KZXX_JXZCYL_Y;

            /// <summary>
            /// 销货凭证编码
            /// </summary>
            private readonly string FLSB_KZXX_XHPZBM;
            /// <summary>
            /// 生产销售方式代码
            /// </summary>
            private readonly string FLSB_KZXX_SCXSFSDM;
            /// <summary>
            /// 出口发票号
            /// </summary>
            private readonly string FLSB_KZXX_CKFPH;
            /// <summary>
            /// 境内购货企业名称
            /// </summary>
            private readonly string FLSB_KZXX_GHQYMC;
            /// <summary>
            /// 境内购货企业纳税人号
            /// </summary>
            private readonly string FLSB_KZXX_GHQYNSRH;
            /// <summary>
            /// 境内购货企业进项发票号
            /// </summary>
            private readonly string FLSB_KZXX_JXFPH;
            /// <summary>
            /// 境内购货企业商品代码
            /// </summary>
            private readonly string FLSB_KZXX_SPDM;
            /// <summary>
            /// 境内购货企业商品名称
            /// </summary>
            private readonly string FLSB_KZXX_SPMC;
            /// <summary>
            /// 境内购货企业数量
            /// </summary>
            private readonly string FLSB_KZXX_SL;
            /// <summary>
            /// 境内购货企业价格
            /// </summary>
            private readonly string FLSB_KZXX_JG;
            /// <summary>
            /// 境内进项税额
            /// </summary>
            private readonly string FLSB_KZXX_JXSE;
            /// <summary>
            /// 境内出运日期
            /// </summary>
            private readonly string FLSB_KZXX_CYRQ;

            /// <summary>
            /// Left out of binary serialization. Because a bool field defaults to false and binary
            /// deserialization runs no initializers, a deserialized DZSBB always reads false here.
            /// </summary>
            [NonSerialized]
            private bool _IsNewRule = false;
            /// <summary>
            /// Unlike ExecutionSbny on DZSBB_NEW, this flag has a public setter. [XmlIgnore] still
            /// keeps it out of the XML, so with the field attribute above it exists only on the
            /// live object.
            /// </summary>
            [XmlIgnore]
            public bool IsNewRule { get { return _IsNewRule; } set { _IsNewRule = value; } }
        }
        #endregion

        #region 事件声明

        /// <summary>
        /// BeforeGenerateEventHandler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">BeforeGenerateEventArgs</param>
        public delegate void BeforeGenerateEventHandler(object sender, BeforeGenerateEventArgs e);
        /// <summary>
        /// AfterGenerateEventHandler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">AfterGenerateEventArgs</param>
        public delegate void AfterGenerateEventHandler(object sender, AfterGenerateEventArgs e);
        #endregion

        #region class BeforeGenerateEventArgs : 事件-BeforeGenerateEventArgs

        /// <summary>
        /// 事件-BeforeGenerateEventArgs
        /// </summary>
        public class BeforeGenerateEventArgs : EventArgs
        {
            /// <summary>
            /// The private setter lets only BeforeGenerateEventArgs assign Configs, so a handler
            /// cannot swap in another table. It can only work with the one it is given, which is
            /// null unless the class sets it.
            /// </summary>
            public Hashtable Configs { get; private set; }
        }
        #endregion

        #region class AfterGenerateEventArgs : 事件-AfterGenerateEventArgs

        /// <summary>
        /// 事件-AfterGenerateEventArgs
        /// </summary>
        public class AfterGenerateEventArgs : EventArgs
        {
            /// <summary>
            /// Also has a private setter, so handlers of AfterGenerate can read the config file
            /// value but not replace it. It is null unless the class assigns it.
            /// </summary>
            public string ConfigFile { get; private set; }
        }
        #endregion
        #endregion

        #region 资源文件

        /// <summary>
        ///   一个强类型的资源类，用于查找本地化的字符串等。
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal class ConfigFile
        {
            /// <summary>
            /// Cached ResourceManager. It is created on first access to the ResourceManager
            /// property and reused by every byte[] property after that.
            /// </summary>
            private static global::System.Resources.ResourceManager resourceMan = null;
            /// <summary>
            /// Null by default, in which case each lookup falls back to the current thread's
            /// CurrentUICulture. Assigning Culture overrides that for every resource property
            /// below.
            /// </summary>
            private static global::System.Globalization.CultureInfo resourceCulture = null;
            /// <summary>
            ///   返回此类使用的缓存的 ResourceManager 实例。
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager
            {
                // Lazy initialization: the first read builds the manager, and every later read
                // returns the cached one.
                get
                {
                    // ReferenceEquals gives a plain null test that no overloaded equality operator
                    // can change.
                    if (object.ReferenceEquals(resourceMan, null))
                    {
                        // The base name has to match the name of the embedded .resources data in
                        // this assembly. If it does not, the first GetObject call throws
                        // MissingManifestResourceException instead of returning null.
                        resourceMan = new global::System.Resources.ResourceManager("Sky.Tax.GenerateOldData.ConfigFile", typeof(ConfigFile).Assembly);
                    }
                    // Every byte[] property below calls GetObject on this instance with
                    // resourceCulture and converts with "as". A name with no entry, or an entry
                    // that is not a byte array, therefore yields null rather than an exception.
                    // The entries come in pairs whose names end in SQLITE and sqlServer.
                    return resourceMan;
                }
            }
            /// <summary>
            ///   使用此强类型资源类，为所有资源查找
            ///   重写当前线程的 CurrentUICulture 属性。
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Globalization.CultureInfo Culture { get { return resourceCulture; } set { resourceCulture = value; } }
            /// <summary>
            ///   查找类似 SHA1acb10047ed81c5f271ed834ed876e85bc7a64020000000000000000 的信息。
            /// </summary>
            internal static byte[] SC_DZ_SQLITE { get { return ResourceManager.GetObject("SC_DZ_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1acb10047ed81c5f271ed834ed876e85bc7a642000000006009006a00 的信息。
            /// </summary>
            internal static byte[] SC_DZ_sqlServer { get { return ResourceManager.GetObject("SC_DZ_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA14c52c946268f2805c8583dc39b21f0f59f3a36c80000000000000000 的信息。
            /// </summary>
            internal static byte[] SC_JLJG_SQLITE { get { return ResourceManager.GetObject("SC_JLJG_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA14c52c946268f2805c8583dc39b21f0f59f3a36c80000000066008900 的信息。
            /// </summary>
            internal static byte[] SC_JLJG_sqlServer { get { return ResourceManager.GetObject("SC_JLJG_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1e17be4a0cb358ea14255849c67017f2bf1a026050000000000000000 的信息。
            /// </summary>
            internal static byte[] SC_TS_SQLITE { get { return ResourceManager.GetObject("SC_TS_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1e17be4a0cb358ea14255849c67017f2bf1a026050000000067009300 的信息。
            /// </summary>
            internal static byte[] SC_TS_sqlServer { get { return ResourceManager.GetObject("SC_TS_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1319644bb1a7db4cdd53ca771432c246725cb63b40000000000000000 的信息。
            /// </summary>
            internal static byte[] SC_TS_YSB_SQLITE { get { return ResourceManager.GetObject("SC_TS_YSB_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1319644bb1a7db4cdd53ca771432c246725cb63b4000000007000b000 的信息。
            /// </summary>
            internal static byte[] SC_TS_YSB_sqlServer { get { return ResourceManager.GetObject("SC_TS_YSB_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA10d8fa9845f90b505ff6103cb442fc8f0803b9f790000000000000000 的信息。
            /// </summary>
            internal static byte[] SC_YQBA_SQLITE { get { return ResourceManager.GetObject("SC_YQBA_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA10d8fa9845f90b505ff6103cb442fc8f0803b9f790000000071009a00 的信息。
            /// </summary>
            internal static byte[] SC_YQBA_sqlServer { get { return ResourceManager.GetObject("SC_YQBA_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1c2d3cadf5329e09342bc8114383151ce0a317b290000000000000000 的信息。
            /// </summary>
            internal static byte[] WM_DZ_SQLITE { get { return ResourceManager.GetObject("WM_DZ_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1c2d3cadf5329e09342bc8114383151ce0a317b2900000007e001200 的信息。
            /// </summary>
            internal static byte[] WM_DZ_sqlServer { get { return ResourceManager.GetObject("WM_DZ_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1a64f95c39bb9582bada0372e76b4305d9e8a201c0000000000000000 的信息。
            /// </summary>
            internal static byte[] WM_JXDX_SQLITE { get { return ResourceManager.GetObject("WM_JXDX_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1a64f95c39bb9582bada0372e76b4305d9e8a201c000000007f001300 的信息。
            /// </summary>
            internal static byte[] WM_JXDX_sqlServer { get { return ResourceManager.GetObject("WM_JXDX_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1508b9ae9ccf3edb4f493edbd19e1efe4fae4b04c00000000000000000 的信息。
            /// </summary>
            internal static byte[] WM_TS_YSB_Sqlite { get { return ResourceManager.GetObject("WM_TS_YSB_Sqlite", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1508b9ae9ccf3edb4f493edbd19e1efe4fae4b04c0000000080000d000 的信息。
            /// </summary>
            internal static byte[] WM_TS_YSB_sqlServer { get { return ResourceManager.GetObject("WM_TS_YSB_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA19b9f948a805914231c8aabe5b0a16a267eb0fd2c00000000000000000 的信息。
            /// </summary>
            internal static byte[] WM_TS_ZSSB_SQLITE { get { return ResourceManager.GetObject("WM_TS_ZSSB_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA19b9f948a805914231c8aabe5b0a16a267eb0fd2c0000000081000e000 的信息。
            /// </summary>
            internal static byte[] WM_TS_ZSSB_sqlServer { get { return ResourceManager.GetObject("WM_TS_ZSSB_sqlServer", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1a3de37b93f684760d3ca46592dd0f57daa68a70d00000000000000000 的信息。
            /// </summary>
            internal static byte[] WM_YQBA_SQLITE { get { return ResourceManager.GetObject("WM_YQBA_SQLITE", resourceCulture) as byte[]; } }
            /// <summary>
            ///   查找类似 SHA1a3de37b93f684760d3ca46592dd0f57daa68a70d000000008a001600 的信息。
            /// </summary>
            internal static byte[] WM_YQBA_sqlServer { get { return ResourceManager.GetObject("WM_YQBA_sqlServer", resourceCulture) as byte[]; } }
        }
        #endregion
    }
}
