using System;

using Sky.Catch;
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

        /// <summary>
        /// Runs once per type, before first use.
        /// </summary>
        static ScratchCkbgd()
        {
            ElberexCopyRight.Startup();
        }
    }
}
