/*
 * Trade categories with None first, so a default-initialised TradeType field holds None.
 */
namespace Sky.Catch.Data
{
    public enum TradeType
    {
        None,
        YBMY,
        JLJG,
        LLJG,
        QT
    }
}
