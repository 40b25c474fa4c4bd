/*
 * Defines the event arguments passed while importing declared data from a sample file: when
 * choosing the file, when loading it and just before writing. Three of the args derive from
 * CancelEventArgs, so a handler stops the import by setting Cancel. The loading args instead let a
 * handler supply the data itself.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Sky.Tax.ImportHandler
{
    // 业务申报数据从格式化样本文件导入时的事件(2012-04-21)

    public delegate void BeforeChoiceFileEventHandler(object sender, BeforeChoiceFileEventArgs e);

    public delegate void AfterChoiceFileEventHandler(object sender, AfterChoiceFileEventArgs e);

    public delegate void LoadSourceFileEventHandler(object sender, LoadSourceFileEventArgs e);

    public delegate void BeforeImportEventHandler(object sender, BeforeImportEventArgs e);

    /// <summary>选择导入文件之前:可改文件过滤串或取消导入</summary>
    public class BeforeChoiceFileEventArgs : CancelEventArgs
    {
        public BeforeChoiceFileEventArgs(string filter)
        {
            Filter = filter;
        }

        /// <summary>打开文件对话框的过滤串</summary>
        public string Filter { get; set; }
    }

    /// <summary>选定导入文件之后:可取消导入</summary>
    public class AfterChoiceFileEventArgs : CancelEventArgs
    {
        public AfterChoiceFileEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }

    /// <summary>读取导入文件:处理者可自行读出数据放入 Data,否则按文本样本文件读取</summary>
    public class LoadSourceFileEventArgs : EventArgs
    {
        /// <summary>
        /// FileName is fixed by whoever raises the event. Data starts null and stays null unless a
        /// handler assigns a table.
        /// </summary>
        public LoadSourceFileEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        /// <summary>读出的数据,列名为业务表的列名或其标题</summary>
        public DataTable Data { get; set; }
    }

    /// <summary>导入入库之前:可检查或修改读出的数据,或取消导入</summary>
    public class BeforeImportEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Data cannot be replaced, but handlers can still edit the rows and columns of the table
        /// it refers to.
        /// </summary>
        public BeforeImportEventArgs(DataTable data)
        {
            Data = data;
        }

        public DataTable Data { get; private set; }
    }
}
