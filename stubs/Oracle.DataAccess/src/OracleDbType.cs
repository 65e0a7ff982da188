// Stand-in for Oracle.DataAccess.Client.OracleDbType (ODP.NET, not served): the type names the
// code uses (directly, and by name through jalmeDor.Opd.ValueObject.clsOracleDbType and
// Enum.Parse), each handed on to an Npgsql type in OracleParameter.
namespace Oracle.DataAccess.Client
{
    public enum OracleDbType
    {
        BFile,
        Blob,
        Byte,
        Char,
        Clob,
        Date,
        Decimal,
        Double,
        Int16,
        Int32,
        Int64,
        IntervalDS,
        IntervalYM,
        Long,
        LongRaw,
        NChar,
        NClob,
        NVarchar2,
        Raw,
        RefCursor,
        Single,
        TimeStamp,
        TimeStampLTZ,
        TimeStampTZ,
        Varchar2,
        XmlType
    }
}
