/*
 * Lists 24 named integer values in one unbroken run from 0x0 to 0x17, written in hex; several
 * names differ only by a Lamda, Condition or Sql ending.
 */
namespace SelvaZa.DbCore
{
    public enum EmDbContextMethod
    {
        ExecSql = 0x0,
        Insert = 0x1,
        InsertBulk = 0x2,
        Update = 0x3,
        UpdateLamda = 0x4,
        UpdateCondition = 0x5,
        Delete = 0x6,
        DeleteLamda = 0x7,
        DeleteCondition = 0x8,
        QuerySql = 0x9,
        QueryWhereSql = 0xa,
        QueryLamda = 0xb,
        QueryCondition = 0xc,
        QueryConditionAndSql = 0xd,
        QueryScalarSql = 0xe,
        QueryMaxLamda = 0xf,
        QueryMaxCondition = 0x10,
        QueryMinLamda = 0x11,
        QueryMinCondition = 0x12,
        QuerySumLamda = 0x13,
        QuerySumCondition = 0x14,
        QueryCountLamda = 0x15,
        QueryCountCondition = 0x16,
        /// <summary>
        /// A new member would take 0x18 to keep the run unbroken.
        /// </summary>
        ExecProcedure = 0x17,
    }
}
