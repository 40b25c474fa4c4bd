using System;

namespace Sky.Tax.Client.Tools
{
    /// <summary>
    /// Event data that carries the PC batch value to subscribers.
    /// PC tells the handler which batch received the data.
    /// </summary>
    public  class MoveDataSuccessEventArgs : EventArgs
    {
        private string pc;

        public MoveDataSuccessEventArgs(string pc)
        {
            this.pc = pc;
        }

        /// <summary>
        /// Read-only; subscribers cannot change the batch value.
        /// </summary>
        public string PC
        {
            get { return pc; }
        }
    }
}
