// Stand-in for Oracle.DataAccess.Client.OracleParameter (ODP.NET, not served).
// Holds name, type, direction and value as the code sets them; OracleCommand turns it into an
// NpgsqlParameter. Oracle converts types on its own side, so character values go to PostgreSQL
// untyped (NpgsqlDbType.Unknown, PostgreSQL takes the column's type), and an empty string is
// sent as NULL, as Oracle stores '' as NULL.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleParameter : DbParameter, ICloneable
    {
        private string m_strParameterName = string.Empty;
        private OracleDbType m_enmOracleDbType = OracleDbType.Varchar2;
        private bool m_blnTypeSet;
        private ParameterDirection m_enmDirection = ParameterDirection.Input;
        private object m_objValue;
        private string m_strSourceColumn = string.Empty;

        public OracleParameter()
        {
        }

        public OracleParameter(string parameterName, OracleDbType type)
        {
            m_strParameterName = parameterName ?? string.Empty;
            this.OracleDbType = type;
        }

        public OracleParameter(string parameterName, object obj)
        {
            m_strParameterName = parameterName ?? string.Empty;
            m_objValue = obj;
        }

        public OracleDbType OracleDbType
        {
            get { return m_blnTypeSet ? m_enmOracleDbType : s_enmInferType(m_objValue); }
            set
            {
                m_enmOracleDbType = value;
                m_blnTypeSet = true;
            }
        }

        public override DbType DbType
        {
            get
            {
                switch (this.OracleDbType)
                {
                    case OracleDbType.Date:
                    case OracleDbType.TimeStamp:
                    case OracleDbType.TimeStampLTZ:
                    case OracleDbType.TimeStampTZ: return DbType.DateTime;
                    case OracleDbType.Int16: return DbType.Int16;
                    case OracleDbType.Int32: return DbType.Int32;
                    case OracleDbType.Int64: return DbType.Int64;
                    case OracleDbType.Decimal: return DbType.Decimal;
                    case OracleDbType.Double: return DbType.Double;
                    case OracleDbType.Single: return DbType.Single;
                    case OracleDbType.Byte: return DbType.Byte;
                    case OracleDbType.Blob:
                    case OracleDbType.Raw:
                    case OracleDbType.LongRaw:
                    case OracleDbType.BFile: return DbType.Binary;
                    case OracleDbType.Char:
                    case OracleDbType.NChar: return DbType.StringFixedLength;
                    case OracleDbType.RefCursor: return DbType.Object;
                    default: return DbType.String;
                }
            }
            set
            {
                switch (value)
                {
                    case DbType.Date:
                    case DbType.DateTime:
                    case DbType.DateTime2:
                    case DbType.Time: this.OracleDbType = OracleDbType.Date; break;
                    case DbType.DateTimeOffset: this.OracleDbType = OracleDbType.TimeStampTZ; break;
                    case DbType.Int16:
                    case DbType.UInt16:
                    case DbType.SByte: this.OracleDbType = OracleDbType.Int16; break;
                    case DbType.Int32:
                    case DbType.UInt32: this.OracleDbType = OracleDbType.Int32; break;
                    case DbType.Int64:
                    case DbType.UInt64: this.OracleDbType = OracleDbType.Int64; break;
                    case DbType.Decimal:
                    case DbType.Currency:
                    case DbType.VarNumeric: this.OracleDbType = OracleDbType.Decimal; break;
                    case DbType.Double: this.OracleDbType = OracleDbType.Double; break;
                    case DbType.Single: this.OracleDbType = OracleDbType.Single; break;
                    case DbType.Byte: this.OracleDbType = OracleDbType.Byte; break;
                    case DbType.Binary: this.OracleDbType = OracleDbType.Blob; break;
                    case DbType.StringFixedLength:
                    case DbType.AnsiStringFixedLength: this.OracleDbType = OracleDbType.Char; break;
                    default: this.OracleDbType = OracleDbType.Varchar2; break;
                }
            }
        }

        public override void ResetDbType()
        {
            m_blnTypeSet = false;
            m_enmOracleDbType = OracleDbType.Varchar2;
        }

        public override ParameterDirection Direction
        {
            get { return m_enmDirection; }
            set { m_enmDirection = value; }
        }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return m_strParameterName; }
            set { m_strParameterName = value ?? string.Empty; }
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return m_strSourceColumn; }
            set { m_strSourceColumn = value ?? string.Empty; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override object Value
        {
            get { return m_objValue; }
            set { m_objValue = value; }
        }

        public object Clone()
        {
            OracleParameter objClone = new OracleParameter(m_strParameterName, m_objValue);
            objClone.m_enmOracleDbType = m_enmOracleDbType;
            objClone.m_blnTypeSet = m_blnTypeSet;
            objClone.m_enmDirection = m_enmDirection;
            objClone.Size = this.Size;
            objClone.IsNullable = this.IsNullable;
            objClone.SourceColumn = m_strSourceColumn;
            return objClone;
        }

        private static OracleDbType s_enmInferType(object p_objValue)
        {
            if (p_objValue is DateTime) return OracleDbType.Date;
            if (p_objValue is DateTimeOffset) return OracleDbType.TimeStampTZ;
            if (p_objValue is short) return OracleDbType.Int16;
            if (p_objValue is int) return OracleDbType.Int32;
            if (p_objValue is long) return OracleDbType.Int64;
            if (p_objValue is decimal) return OracleDbType.Decimal;
            if (p_objValue is double) return OracleDbType.Double;
            if (p_objValue is float) return OracleDbType.Single;
            if (p_objValue is byte) return OracleDbType.Byte;
            if (p_objValue is byte[]) return OracleDbType.Blob;
            return OracleDbType.Varchar2;
        }

        /// <summary>
        /// 生成对应的Npgsql参数
        /// </summary>
        /// <param name="p_strName">SQL中的参数名</param>
        /// <param name="p_objValue">要传的值(数组绑定时为该行的值)</param>
        internal NpgsqlParameter m_objToNpgsql(string p_strName, object p_objValue)
        {
            NpgsqlParameter objParam = new NpgsqlParameter();
            objParam.ParameterName = p_strName;
            objParam.Direction = m_enmDirection;
            if (m_enmDirection == ParameterDirection.Output || m_enmDirection == ParameterDirection.ReturnValue)
            {
                // 输出参数只需类型
                if (m_blnTypeSet && s_enmNpgsqlType(m_enmOracleDbType) != NpgsqlDbType.Unknown)
                {
                    objParam.NpgsqlDbType = s_enmNpgsqlType(m_enmOracleDbType);
                }
                return objParam;
            }
            object objValue = p_objValue;
            if (objValue == null || objValue == DBNull.Value)
            {
                objParam.NpgsqlDbType = m_blnTypeSet ? s_enmNpgsqlType(m_enmOracleDbType) : NpgsqlDbType.Unknown;
                objParam.Value = DBNull.Value;
                return objParam;
            }

            OracleDbType enmType = m_blnTypeSet ? m_enmOracleDbType : s_enmInferType(objValue);
            if (!m_blnTypeSet && objValue is bool)
            {
                // Oracle无布尔类型
                objParam.Value = objValue;
                return objParam;
            }
            NpgsqlDbType enmPgType = s_enmNpgsqlType(enmType);
            objParam.NpgsqlDbType = enmPgType;
            switch (enmPgType)
            {
                case NpgsqlDbType.Unknown:
                    string strValue = objValue is DateTime
                        ? ((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                        : Convert.ToString(objValue, CultureInfo.InvariantCulture);
                    objParam.Value = strValue.Length == 0 ? (object)DBNull.Value : strValue;
                    break;
                case NpgsqlDbType.Timestamp:
                case NpgsqlDbType.TimestampTz:
                    objParam.Value = objValue is DateTime || objValue is DateTimeOffset ? objValue : s_objConvert(objValue, typeof(DateTime));
                    break;
                case NpgsqlDbType.Smallint: objParam.Value = s_objConvert(objValue, typeof(short)); break;
                case NpgsqlDbType.Integer: objParam.Value = s_objConvert(objValue, typeof(int)); break;
                case NpgsqlDbType.Bigint: objParam.Value = s_objConvert(objValue, typeof(long)); break;
                case NpgsqlDbType.Numeric: objParam.Value = s_objConvert(objValue, typeof(decimal)); break;
                case NpgsqlDbType.Double: objParam.Value = s_objConvert(objValue, typeof(double)); break;
                case NpgsqlDbType.Real: objParam.Value = s_objConvert(objValue, typeof(float)); break;
                // Oracle 的空串即 NULL
                default: objParam.Value = objValue is string && ((string)objValue).Length == 0 ? (object)DBNull.Value : objValue; break;
            }
            return objParam;
        }

        private static object s_objConvert(object p_objValue, Type p_typTarget)
        {
            if (p_objValue.GetType() == p_typTarget)
            {
                return p_objValue;
            }
            if (p_objValue is string && ((string)p_objValue).Trim().Length == 0)
            {
                return DBNull.Value;
            }
            return Convert.ChangeType(p_objValue, p_typTarget, CultureInfo.InvariantCulture);
        }

        private static NpgsqlDbType s_enmNpgsqlType(OracleDbType p_enmType)
        {
            switch (p_enmType)
            {
                case OracleDbType.Date:
                case OracleDbType.TimeStamp: return NpgsqlDbType.Timestamp;
                case OracleDbType.TimeStampLTZ:
                case OracleDbType.TimeStampTZ: return NpgsqlDbType.TimestampTz;
                case OracleDbType.Byte:
                case OracleDbType.Int16: return NpgsqlDbType.Smallint;
                case OracleDbType.Int32: return NpgsqlDbType.Integer;
                case OracleDbType.Int64: return NpgsqlDbType.Bigint;
                case OracleDbType.Decimal: return NpgsqlDbType.Numeric;
                case OracleDbType.Double: return NpgsqlDbType.Double;
                case OracleDbType.Single: return NpgsqlDbType.Real;
                case OracleDbType.Blob:
                case OracleDbType.Raw:
                case OracleDbType.LongRaw:
                case OracleDbType.BFile: return NpgsqlDbType.Bytea;
                case OracleDbType.RefCursor: return NpgsqlDbType.Refcursor;
                case OracleDbType.IntervalDS:
                case OracleDbType.IntervalYM: return NpgsqlDbType.Interval;
                default: return NpgsqlDbType.Unknown;
            }
        }
    }
}
