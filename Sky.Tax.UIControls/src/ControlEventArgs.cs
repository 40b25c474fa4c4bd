/*
 * Defines the argument objects passed with these controls' events. Row-related ones derive from
 * DataEventArgs, which adds a settable Cancel flag, usually through DataRowEventArgs, which adds
 * the row's RowGUID string. The others derive straight from EventArgs. Most values fixed by a
 * constructor have private setters, while flags and texts a handler may change have public ones.
 * Each class has a static constructor that calls ElberexCopyRight.Startup once before the type is
 * first used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sky.Tax.RunTime;

namespace Sky.Tax.UIControls
{
    /// <summary>
    /// Both properties are settable and have no constructor, so whoever raises the event fills them
    /// in and a handler may change them.
    /// </summary>
    public class InitialingControlEventArgs : EventArgs
    {
        public bool Visible
        {
            get;
            set;
        }

        public ColAttribute ColAttribute
        {
            get;
            set;
        }

        static InitialingControlEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    /// <summary>
    /// Cancel defaults to false. The row, print, PC, summary and resort argument classes all
    /// inherit it.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
        public bool Cancel
        {
            get;
            set;
        }

        static DataEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class DataRowEventArgs : DataEventArgs
    {
        /// <summary>
        /// An ordinary string property; every DataRowEventArgs subclass inherits it along with
        /// Cancel.
        /// </summary>
        public string RowGUID
        {
            get;
            set;
        }

        static DataRowEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class DataSaveEventArgs : DataRowEventArgs
    {
        /// <summary>
        /// Starts with an empty message list and IsContinue set to true, so a handler that only
        /// reads need not initialise either. MsgList itself cannot be replaced, only added to.
        /// </summary>
        public DataSaveEventArgs()
        {
            MsgList = new List<string>();
            IsContinue = true;
        }

        public bool IsContinue
        {
            get;
            set;
        }

        public List<string> MsgList
        {
            get;
            private set;
        }

        static DataSaveEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class ShowInformationEventArgs : DataRowEventArgs
    {
        public InformationType Information
        {
            get;
            private set;
        }

        static ShowInformationEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class RowChangedEventArgs : DataRowEventArgs
    {
        public string Message
        {
            get;
            set;
        }

        static RowChangedEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class DataRowBindEventArgs : DataRowEventArgs
    {
        public DataRowBindEventArgs(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// Set only by the constructor; it is the very DataRow passed in, not a copy.
        /// </summary>
        public DataRow Row
        {
            get;
            private set;
        }

        static DataRowBindEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class DataStateChangedEventArgs : DataRowEventArgs
    {
        public DataStateType DataState
        {
            get;
            set;
        }

        static DataStateChangedEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class AfterDataValidateEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the caller's list object rather than a copy, so messages a handler adds appear in
        /// the caller's list. ValidateResult stays reassignable, and the constructor gives
        /// CustomResult no value.
        /// </summary>
        public AfterDataValidateEventArgs(List<string> msgList, Sky.Framework.ErrorType result)
        {
            MsgList = msgList;
            ValidateResult = result;
        }

        public ValidateResultType CustomResult
        {
            get;
            set;
        }

        public List<string> MsgList
        {
            get;
            private set;
        }

        public Sky.Framework.ErrorType ValidateResult
        {
            get;
            set;
        }

        static AfterDataValidateEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class FindDataEventArgs : DataRowEventArgs
    {
        /// <summary>
        /// The column name and value are fixed at construction and cannot be changed by handlers.
        /// </summary>
        public FindDataEventArgs(string colName, string colValue)
        {
            ColName = colName;
            ColValue = colValue;
        }

        public string ColName
        {
            get;
            private set;
        }

        public string ColValue
        {
            get;
            private set;
        }

        static FindDataEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class FiltrationDataEvenArgs : DataRowEventArgs
    {
        /// <summary>
        /// Where and Sort both start as null, not empty.
        /// </summary>
        public string Where
        {
            get;
            set;
        }

        public string Sort
        {
            get;
            set;
        }

        static FiltrationDataEvenArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class DataPrintEvenArgs : DataEventArgs
    {
        /// <summary>
        /// The internal setter means only code in this assembly can supply the table; handlers
        /// elsewhere can only read it.
        /// </summary>
        public DataTable Data
        {
            get;
            internal set;
        }

        static DataPrintEvenArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class PCChangedEventArgs : DataEventArgs
    {
        public PCChangedEventArgs(string pc)
        {
            PC = pc;
        }

        public string PC
        {
            get;
            private set;
        }

        static PCChangedEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class SummaryColChangedEventArgs : DataEventArgs
    {
        public SummaryColChangedEventArgs(string summaryColName, string summaryColValue)
        {
            SummaryColName = summaryColName;
            SummaryColValue = summaryColValue;
        }

        public string SummaryColName
        {
            get;
            private set;
        }

        public string SummaryColValue
        {
            get;
            private set;
        }

        static SummaryColChangedEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class ResortSBXHEventArgs : DataEventArgs
    {
        /// <summary>
        /// A plain settable integer that starts at 0.
        /// </summary>
        public int MinSbxh
        {
            get;
            set;
        }

        static ResortSBXHEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    /// <summary>
    /// Has its own Cancel flag because it derives from EventArgs, not DataEventArgs.
    /// </summary>
    public class InputControlEventArgs : EventArgs
    {
        public bool Cancel
        {
            get;
            set;
        }

        static InputControlEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class ReadAlignmentChangedEventArgs : EventArgs
    {
        public ReadAlignmentChangedEventArgs(ReadAlignmentType readAlignment)
        {
            ReadAlignment = readAlignment;
        }

        public ReadAlignmentType ReadAlignment
        {
            get;
            private set;
        }

        static ReadAlignmentChangedEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }

    public class ShowHintInfoEventArgs : EventArgs
    {
        /// <summary>
        /// Tag, Message, AutoHide and the X and Y position are all freely settable and start at
        /// their type defaults: null, false and 0.
        /// </summary>
        public object Tag
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public bool AutoHide
        {
            get;
            set;
        }

        public int X
        {
            get;
            set;
        }

        public int Y
        {
            get;
            set;
        }

        static ShowHintInfoEventArgs()
        {
            ElberexCopyRight.Startup();
        }
    }
}
