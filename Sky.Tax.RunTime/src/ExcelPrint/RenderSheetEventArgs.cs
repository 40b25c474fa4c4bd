/*
 * Carries a sheet's index and content to the printer's begin and end handlers, and lets a begin
 * handler cancel rendering.
 */
using System;

namespace Sky.Tax.ExcelPrint.Event
{
    /// <summary>
    /// 生成一个工作表前后的事件参数;生成前置 Cancel 为 true 时不再生成,也不写出工作簿
    /// </summary>
    public class RenderSheetEventArgs : EventArgs
    {
        public RenderSheetEventArgs(int index, ExcelTemplateInfo info)
        {
            Index = index;
            Info = info;
        }

        /// <summary>工作表的序号(从 0 起)</summary>
        public int Index { get; private set; }

        /// <summary>工作表的内容</summary>
        public ExcelTemplateInfo Info { get; private set; }

        /// <summary>取消生成</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Signature of both printer events; the sender is the ExcelTemplatePrinter.
    /// </summary>
    public delegate void RenderSheetEventHandler(object sender, RenderSheetEventArgs e);
}
