using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///  数据库处理中的参数的封装类。包含参数数据库表名扩展称呼的封装类 
	///   包含字段名和字段值、及其比较关系的封装类   
	///  包含参数名称、值、数据类型、参数长度、参数方向的封装类 
	/// </summary>
	[Serializable]
	public class clsSQLParamVO : clsJALMEDOR_BaseVO
	{
		///<summary>
		///数据库表名
		///</summary>
		public string strDB_Table_Name = null;

		///<summary>
		///数据库表名扩展称呼
		///</summary>
		public string strDB_Table_ShortName = null;

		///<summary>
		///字段名
		///</summary>
		public string strDB_Field_Name = null;

		///<summary>
		///字段值
		///</summary>
		public string strDB_Field_Value = null;

		///<summary>
		///字段值是否加引号
		///</summary>
		public bool blnIs_Quoted = true;

		///<summary>
		///比较关系
		///</summary>
		public string strDB_Operator = null;

		/// <summary>
		/// Describes one condition on a table column: table name, alias, field name, value and
		/// comparison operator. Every string starts null, so a fresh object implies no operator and
		/// no value. blnIs_Quoted is the only member with a non-null default: it is true unless a
		/// caller sets it false. The value is held as a string whatever the column type.
		/// </summary>
		public clsSQLParamVO()
		{	}
	}

	/// <summary>
	/// clsSQLParamDefinitionVO 的摘要说明。
	/// 包含参数名称、值、数据类型、参数长度、参数方向的封装类
	/// </summary>
	[Serializable]
	public class clsSQLParamDefinitionVO : clsJALMEDOR_BaseVO
	{	
		///<summary>
		///参数类名
		///</summary>
		public string strParameter_Name = null;

		///<summary>
		///参数值
		///</summary>
		public object objParameter_Value = null;

		///<summary>
		///参数数据类型
		///</summary>
		public string strParameter_Type = null;

		///<summary>
		///参数长度
		///</summary>
		public int intParameter_Size = 4000;

		///<summary>
		///参数方向
		///</summary>
		public string strParameter_Direction = "Input";


		/// <summary>
		/// Describes one database command parameter. strParameter_Type and objParameter_Value start
		/// null. intParameter_Size starts at 4000 for every parameter, whatever its type. The
		/// default direction "Input" equals clsDirection.strInput. The strings in clsDbType and
		/// clsDirection are spelled exactly like the members of System.Data.DbType and
		/// System.Data.ParameterDirection, so Enum.Parse can turn them into those enums. A name
		/// with no matching member makes Enum.Parse throw ArgumentException. That includes the
		/// Oracle-only names in clsOracleDbType such as "RefCursor" or "NVarchar2".
		/// clsOracleDbType, clsDbType and clsDirection hold only static strings, so a serialized
		/// instance of them carries no data.
		/// </summary>
		public clsSQLParamDefinitionVO()
		{	}

	}

	/// <summary>
	/// clsOracleDbType 的摘要说明。
	/// Oracle数据库的数据类型
	/// </summary>
	[Serializable]
	public class clsOracleDbType 
	{
	/*
		克隆类 CoreLab.Oracle.OracleDbType 的数据类型。
	*/
		
		
		public clsOracleDbType()
		{
		}

		///<summary>
		///Indicates an Oracle BFile.
		///</summary>
		///
		public static string strBFile="BFile";

		///<summary>
		///Indicates an Oracle BLOB.
		///</summary>
		///
		public static string strBlob="Blob";

		///<summary>
		///Indicates Oracle TINYINT (or its private equivalent) by SignByte.
		///</summary>
		///
		///<remarks>
		///<para>
		///This type is only available in versions of Oracle that support the TINYINT data type.
		///</para>
		///<para>
		///This type is supported to provide a means to talk to a database that processes this data type.
		///</para>
		///</remarks>
		///
		public static String strByte="Byte";

		///<summary>
		///Indicates Oracle CHAR.
		///</summary>
		public static String strChar="Char";

		///<summary>
		///Indicates Oracle CLOB.
		///</summary>
		///
		public static String strClob="Clob";

		///<summary>
		///Indicates Oracle DATE.
		///</summary>
		///
		public static String strDate="Date";

		///<summary>
		///Indicates Oracle FLOAT or NUMBER with precision and scale.
		///</summary>
		///
		public static String strDecimal="Decimal";

		///<summary>
		///Indicates Oracle BINARY_DOUBLE.
		///</summary>
		///
		///<remarks>
		///This type is only available in versions of Oracle that support the BINARY_DOUBLE data type.
		///</remarks>
		///
		public static String strDouble="Double";

		///<summary>
		///Indicates Oracle SMALLINT (or its private equivalent) by Int16.
		///</summary>
		///
		public static String strInt16="Int16";

		///<summary>
		///Indicates Oracle INTEGER (or its private equivalent) by Int32.
		///</summary>
		///
		public static String strInt32="Int32";

		///<summary>
		///Indicates Oracle BIGINT (or its private equivalent) by Int64.
		///</summary>
		///
		///<remarks>
		///<para>
		///This type is only available in versions of Oracle that support the BIGINT data type.
		///</para>
		///<para>
		///This type is supported to provide a means to talk to a database that processes this data type.
		///</para>
		///</remarks>
		///
		public static String strInt64="Int64";

		///<summary>
		///Indicates Oracle INTERVAL DAY TO SECOND.
		///</summary>
		///
		public static String strIntervalDS="IntervalDS";

		///<summary>
		///Indicates Oracle INTERVAL YEAR TO MONTH.
		///</summary>
		///
		public static String strIntervalYM="IntervalYM";

		///<summary>
		///Indicates Oracle LONG.
		///</summary>
		///
		public static String strLong="Long";

		///<summary>
		///Indicates Oracle LONG RAW.
		///</summary>
		///
		public static String strLongRaw="LongRaw";

		///<summary>
		///Indicates Oracle NCHAR.
		///</summary>
		///
		public static String strNChar="NChar";

		///<summary>
		///Indicates Oracle NCLOB.
		///</summary>
		///
		public static String strNClob="NClob";

		///<summary>
		///Indicates Oracle NVARCHAR2.
		///</summary>
		///
		public static String strNVarchar2="NVarchar2";

		///<summary>
		///Indicates Oracle RAW.
		///</summary>
		///
		public static String strRaw="Raw";

		///<summary>
		///Indicates an Oracle REF CURSOR.
		///</summary>
		///
		public static String strRefCursor="RefCursor";

		///<summary>
		///Indicates Oracle BINARY_FLOAT.
		///</summary>
		///
		///<remarks>
		///This type is only avaialble in versions of Oracle that support the BINARY_FLOAT data type
		///</remarks>
		///
		public static String strSingle="Single";

		///<summary>
		///Indicates Oracle TIMESTAMP.
		///</summary>
		///
		public static String strTimeStamp="TimeStamp";

		///<summary>
		///Indicates Oracle TIMESTAMP WITH LOCAL TIMEZONE.
		///</summary>
		///
		public static String strTimeStampLTZ="TimeStampLTZ";

		///<summary>
		///Indicates Oracle TIMESTAMP WITH TIMEZONE.
		///</summary>
		///
		public static String strTimeStampTZ="TimeStampTZ";

		///<summary>
		///Indicates Oracle VARCHAR2.
		///</summary>
		///
		public static String strVarchar2="Varchar2";

		///<summary>
		///Indicates Oracle XMLTYPE.
		///</summary>
		///
		public static String strXmlType="XmlType";

		
	}

	/// <summary>
	/// clsDbType 的摘要说明。
	/// </summary>
	/// Oracle数据库的参数的数据类型
	[Serializable]
	public class clsDbType 
	{
		/*
			克隆类 System.Data.DbType 的数据类型。
		*/
		public clsDbType()
		{
		}
		
		///<summary>
		///Indicates an Ansi string (non Unicode).
		///</summary>
		public static string strAnsiString="AnsiString";

		///<summary>
		///Indicates an Ansi string (non Unicode) with a fixed length.
		///</summary>
		///
		public static string strAnsiStringFixedLength="AnsiStringFixedLength";

		///<summary>
		///Indicates a binary large object (BLOB).
		///</summary>
		///
		public static string strBinary="Binary";

		///<summary>
		///Indicates a simple type representing Boolean true or false.
		///</summary>
		///
		public static string strBoolean="Boolean";

		///<summary>
		///Indicates an 8-bit unsigned integer.
		///</summary>
		///
		public static string strByte="Byte";

		///<summary>
		///Indicates a currency value ranging from -2 63 (or -922,337,203,685,477.5808) 
		///to 2 63 -1 (or +922,337,203,685,477.5807) with an accuracy to a ten-thousandth of a currency unit.
		///</summary>
		///
		public static string strCurrency="Currency";

		///<summary>
		///Indicates a type representing a date value.
		///</summary>
		///
		public static string strDate="Date";

		///<summary>
		///Indicates a type representing a date and time value.
		///</summary>
		///
		public static string strDateTime="DateTime";

		///<summary>
		///Indicates a simple type representing values 
		///ranging from 1.0 x 10 -28 to approximately 7.9 x 10 28 with 28-29 significant digits.
		///</summary>
		///
		public static string strDecimal="Decimal";

		///<summary>
		///Indicates a floating point type representing values 
		///ranging from approximately 5.0 x 10 -324 to 1.7 x 10 308 with a precision of 15-16 digits.
		///</summary>
		///
		public static string strDouble="Double";

		///<summary>
		///Indicates a globally unique identifier (or GUID).
		///</summary>
		///
		public static string strGuid="Guid";

		///<summary>
		///Indicates an integral type representing signed 16-bit integers with values between -32768 and 32767.
		///</summary>
		///
		public static string strInt16="Int16";

		///<summary>
		///Indicates an integral type representing signed 32-bit integers with values between -2147483648 and 2147483647.
		///</summary>
		///
		public static string strInt32="Int32";

		///<summary>
		///Indicates an integral type representing signed 64-bit integers with values between 
		///-9223372036854775808 and 9223372036854775807.
		///</summary>
		///
		public static string strInt64="Int64";

		///<summary>
		///Indicates a general type representing any reference or value type not explicitly represented by another DbType value.
		///</summary>
		///
		public static string strObject="Object";

		///<summary>
		///Indicates an integral type representing signed 8-bit integers with values between -128 and 127.
		///</summary>
		///
		public static string strSByte="SByte";

		///<summary>
		///Indicates a floating point type representing values ranging from approximately 
		///1.5 x 10 -45 to 3.4 x 10 38 with a precision of 7 digits.
		///</summary>
		///
		public static string strSingle="Single";

		///<summary>
		///Indicates a type representing Unicode character strings.
		///</summary>
		///
		public static string strString="String";

		///<summary>
		///Indicates a type representing a fixed-length Unicode character strings.
		///</summary>
		///
		public static string strStringFixedLength="StringFixedLength";

		///<summary>
		///Indicates a type representing a SQL Server DateTime value. If you want to use a SQL Server time value, 
		///use System.Data.SqlDbType.Time.
		///</summary>
		///
		public static string strTime="Time";

		///<summary>
		///Indicates an integral type representing unsigned 16-bit integers with values between 0 and 65535.
		///</summary>
		///
		public static string strUInt16="UInt16";

		///<summary>
		///Indicates an integral type representing unsigned 32-bit integers with values between 0 and 4294967295.
		///</summary>
		///
		public static string strUInt32="UInt32";

		///<summary>
		///Indicates an integral type representing unsigned 64-bit integers with values between 0 and 18446744073709551615.
		///</summary>
		///
		public static string strUInt64="UInt64";

		///<summary>
		///Indicates a variable-length numeric value.
		///</summary>
		///
		public static string strVarNumeric="VarNumeric";
	}

	/// <summary>
	/// clsDirection 的摘要说明。
	/// 存储参数的方向类型
	/// </summary>
	[Serializable]
	public class clsDirection
	{
		/*
			克隆类 System.Data.ParameterDirection 的数据类型。
		*/
		public clsDirection()
		{
		}


		///<summary>
		///Indicates an input parameter.
		///</summary>
		///
		public static string strInput="Input";

		///<summary>
		///Indicates a parameter that is both input and output.
		///</summary>
		///
		public static string strInputOutput="InputOutput";

		///<summary>
		///Indicates an output parameter.
		///</summary>
		///
		public static string strOutput="Output";

		///<summary>
		///Indicates a return value parameter.
		///</summary>
		///
		public static string strReturnValue="ReturnValue";
	}
}
