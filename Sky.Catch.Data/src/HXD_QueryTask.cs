/*
 * A query task built on QueryTaskBase that keeps a start date, an end date and a TradeType as
 * private state.
 */
namespace Sky.Catch.Data
{
    using Sky.Catch.Active;
    using Sky.Catch.Model;
    using Sky.Catch.RunTime;
    using Sky.Framework;
    using System;
    using System.Web;

    public class HXD_QueryTask : QueryTaskBase
    {
        private DateTime startDate;
        private DateTime endDate;
        private TradeType tradeType;
    }
}
