/*
 * Two import policies, Adapter and InsertSql, numbered 0 and 1.
 */
namespace Sky.DataMove.Component
{
    public enum ImportPolicyType
    {
        Adapter=0,
        InsertSql =1
    }
}
