/*
 * A five-member enum whose values take the default numbers zero through four.
 */
namespace Sky.Catch.Data
{
    public enum LogicType
    {
        EQ,
        CT,
        BG,
        TL,
        BT
    }
}
