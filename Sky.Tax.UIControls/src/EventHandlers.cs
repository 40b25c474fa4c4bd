/*
 * Declares the delegate types the data-entry control and its parts use for their events. Every one
 * except the last takes the sender plus its own event-args type. Several args type names end in
 * EvenArgs, and the delegates use them exactly as spelled. The navigation bar below passes some of
 * these args: its row buttons pass OrientationRowEvenArgs, a batch change passes
 * PCChangedEventArgs with the new batch, and Find, ResortSBXH and ReadAlignmentChanged pass their
 * matching args.
 */
using System.Data;

namespace Sky.Tax.UIControls
{
    // 数据录入控件(DataViewControl 及其各部件)所发事件的委托

    public delegate void InitialingControlEventHandler(object sender, InitialingControlEventArgs e);

    /// <summary>
    /// ListNavigation's filter button raises its Filtration event with an empty DataRowEventArgs.
    /// The filter condition itself is left in ListNavigation.FilterExpression, not in the args.
    /// </summary>
    public delegate void DataRowEventHandler(object sender, DataRowEventArgs e);

    public delegate void DataSaveEventHandler(object sender, DataSaveEventArgs e);

    public delegate void DataRowBindEventHandler(object sender, DataRowBindEventArgs e);

    public delegate void DataStateChangedEventHandler(object sender, DataStateChangedEventArgs e);

    public delegate void ShowHintInfoEventHandler(object sender, ShowHintInfoEventArgs e);

    public delegate void AfterDataValidateEventHandler(object sender, AfterDataValidateEventArgs e);

    public delegate void InputControlGotFocusEventHandler(object sender, InputControlEventArgs e);

    public delegate void DataPrintEventHandler(object sender, DataPrintEvenArgs e);

    public delegate void FiltrationDataEventHandler(object sender, FiltrationDataEvenArgs e);

    public delegate void OrientationRowEventHandler(object sender, OrientationRowEvenArgs e);

    public delegate void FindDataEventHandler(object sender, FindDataEventArgs e);

    public delegate void ShowInfoEventHandler(object sender, ShowInformationEventArgs e);

    public delegate void PCChangedEventHandler(object sender, PCChangedEventArgs e);

    public delegate void SummaryColChangedEventHandler(object sender, SummaryColChangedEventArgs e);

    public delegate void ResortSBXHEventHandler(object sender, ResortSBXHEventArgs e);

    public delegate void ReadAlignmentChangedEventHandler(object sender, ReadAlignmentChangedEventArgs e);

    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);

    public delegate void CurrentColumnChangedEventHandler(object sender, CurrentColumnChangedEventArgs e);

    /// <summary>
    /// 取新增记录的申报序号(sbxh):data 为当前批次已有的记录
    /// </summary>
    public delegate int GetNewSNXH(DataTable data, string pc);
}
