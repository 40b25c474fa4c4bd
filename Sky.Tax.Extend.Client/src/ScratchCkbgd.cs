using System;

using Sky.Catch.Model;

using Sky.Tax.Model;

namespace Sky.Tax.Extend.Client
{
    /// <summary>
    /// A customs declaration record (CKBGD) extended with the invoice and scratch-ticket fields
    /// used when processing tickets.
    /// </summary>
    public class ScratchCkbgd:CKBGD
    {
        private string _scratchCode;
        public int _index;
        private string _scratchNo;
        

        public string InvoicescratchID { get; internal set; }

        /// <summary>
        /// Settable only inside this assembly.
        /// </summary>
        public int Index { get; internal set; }

        public string Invoice { get; internal set; }

        /// <summary>由出口报关单与其刮销记录(invoicescratch 的 scratchid、scratchno、scratchcode 列,未刮销时为空)的一行创建</summary>
        public ScratchCkbgd(System.Data.DataRow row, int index)
            : base(row)
        {
            _index = index;
            Index = index;
            Invoice = Ckfph;
            InvoicescratchID = row.Table.Columns.Contains("scratchid") && !row.IsNull("scratchid") ? row["scratchid"].ToString() : null;
            _scratchNo = row.Table.Columns.Contains("scratchno") ? System.Convert.ToString(row["scratchno"]) : "";
            _scratchCode = row.Table.Columns.Contains("scratchcode") ? System.Convert.ToString(row["scratchcode"]) : "";
        }

        /// <summary>刮销号</summary>
        public string ScratchNo
        {
            get { return _scratchNo; }
            internal set { _scratchNo = value; }
        }

        /// <summary>刮销码</summary>
        public string ScratchCode
        {
            get { return _scratchCode; }
            internal set { _scratchCode = value; }
        }

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static ScratchCkbgd()
        {
            ElberexCopyRight.Startup();
        }
    }
}
