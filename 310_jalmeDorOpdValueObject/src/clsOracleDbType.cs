 /*
  * Supplies Oracle parameter data type names as public static strings, one per type, whose values
  * fit the string strParameter_Type of clsSQLParamDefinitionVO. The class has no instance members,
  * so it is used only through these static fields.
  */
 using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    ///<br>[Create Date] = 2009/09/20</br>
    /// <br>[Description] = Oracle存储过程参数数据类型</br>
    /// </summary>
    [Serializable]
    public class clsOracleDbType
    {
        /// <summary>
        /// Each value is its field name minus the str prefix, in the same mixed casing; since the
        /// fields are static but neither const nor readonly, an assignment anywhere changes the
        /// value for every reader.
        /// </summary>
        public static string strBFile = "BFile";
        public static string strBlob = "Blob";
        public static string strByte = "Byte";
        public static string strChar = "Char";
        public static string strClob = "Clob";
        public static string strDate = "Date";
        public static string strDecimal = "Decimal";
        public static string strDouble = "Double";
        public static string strInt16 = "Int16";
        public static string strInt32 = "Int32";
        public static string strInt64 = "Int64";
        public static string strIntervalDS = "IntervalDS";
        public static string strIntervalYM = "IntervalYM";
        public static string strLong = "Long";
        public static string strLongRaw = "LongRaw";
        public static string strNChar = "NChar";
        public static string strNClob = "NClob";
        public static string strNVarchar2 = "NVarchar2";
        public static string strRaw = "Raw";
        public static string strRefCursor = "RefCursor";
        public static string strSingle = "Single";
        public static string strTimeStamp = "TimeStamp";
        public static string strTimeStampLTZ = "TimeStampLTZ";
        public static string strTimeStampTZ = "TimeStampTZ";
        public static string strVarchar2 = "Varchar2";
        public static string strXmlType = "XmlType";
    }
}
