/*
 * Builds SQL text fragments that differ by database engine. Each member reads the static
 * clsHRPTableService.bytDatabase_Selector when it is called, so the result follows whichever
 * engine is selected at that moment. Oracle usually gets its own syntax and every other value
 * shares a common form, with SQL Server or DB2 singled out where their syntax differs. Callers
 * splice the returned strings into larger statements, so the leading and trailing spaces matter.
 */
using System;
using com.obsania.jalmeDor.middletier.HRPService;

namespace com.obsania.Utility.SQLConvert
{
	/// <summary>
	/// clsDatabaseSQLConvert 數據庫連接信息設置類
	/// </summary>
	public class clsDatabaseSQLConvert
	{
		/// <summary>
		/// 構造函數
		/// </summary>
		public clsDatabaseSQLConvert(){}

		/// <summary>
		/// 數據庫日期時間格式化
		/// </summary>
		/// <param name="p_dtmDateTime">datetime對象</param>
		/// <returns>數據庫日期時間格式的字符串</returns>
		public static string s_strGetSQLDateTimeFormat(DateTime p_dtmDateTime)
		{
			// The format gives a zero-padded 24-hour timestamp, which matches the Oracle mask
			// 'yyyy-mm-dd hh24:mi:ss' in the first branch; every other engine gets the same text
			// as a quoted literal.
			switch(clsHRPTableService.bytDatabase_Selector)
			{
				case(byte)HRPEnumService.DatabaseType.ORACLE:  //ORACLE
					return "to_date('"+p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss")+"','yyyy-mm-dd hh24:mi:ss')";
				case(byte)HRPEnumService.DatabaseType.ACCESS:    //ACCESS
					return "'"+p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss")+"'";
				case(byte)HRPEnumService.DatabaseType.DB2:       //DB2
					return "'"+p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss")+"'";
				case(byte)HRPEnumService.DatabaseType.SQLSERVER: //SQLSERVER
					return "'"+p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss")+"'";
				case(byte)HRPEnumService.DatabaseType.SYBASE: //SYBASE
					return "'"+p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss")+"'";
			    default:  //默認SQLSERVER
					return "'"+p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss")+"'";
			}
		}

		/// <summary>
		/// 數據庫日期時間格式化
		/// </summary>
		/// <param name="p_strDateTime">datetime字符串</param>
		/// <returns>數據庫日期時間格式的字符串</returns>
		public static string s_strGetSQLDateTimeFormat(string p_strDateTime)
		{
			// Quotes are doubled before wrapping so the text stays one SQL literal, e.g. a'b
			// becomes a''b; a null input stays null and concatenates as empty, giving '' inside
			// the quotes. The string is not parsed, so for Oracle's to_date the caller must supply
			// it in the yyyy-mm-dd hh24:mi:ss shape.
			p_strDateTime=s_strEscapeLiteral(p_strDateTime);
            switch (clsHRPTableService.bytDatabase_Selector)
			{
                case (byte)HRPEnumService.DatabaseType.ORACLE:  //ORACLE
					return "to_date('"+p_strDateTime+"','yyyy-mm-dd hh24:mi:ss')";
                case (byte)HRPEnumService.DatabaseType.ACCESS:    //ACCESS
					return "'"+p_strDateTime+"'";
                case (byte)HRPEnumService.DatabaseType.SYBASE:       //SYBASE
					return "'"+p_strDateTime+"'";
                case (byte)HRPEnumService.DatabaseType.DB2: //DB2
					return "'"+p_strDateTime+"'";
                case (byte)HRPEnumService.DatabaseType.SQLSERVER: //SQLSERVER
					return "'"+p_strDateTime+"'";				
				default:
					return "'"+p_strDateTime+"'";
			}
		}

		/// <summary>
		/// 將字符串中的單引號轉義，用於SQL字符串常量
		/// </summary>
		private static string s_strEscapeLiteral(string p_strValue)
		{
			if(p_strValue==null)
				return p_strValue;
			return p_strValue.Replace("'","''");
		}

		/// <summary>
		/// 獲得無效日期(如1900-1-1)的轉換數據庫字符串表達式
		/// </summary>
		/// <returns>數據庫無效日期格式的字符串</returns>
		public static string s_strGetSQLInvalidDateFormat()
		{
			switch(clsHRPTableService.bytDatabase_Selector)
			{
                case (byte)HRPEnumService.DatabaseType.ORACLE:  //ORACLE
					// The 1900-01-01 midnight value marks an invalid date; Oracle needs to_date
					// with an explicit mask, while the other engines take the unpadded quoted
					// text.
					return "to_date('1900-01-01 00:00:00','yyyy-mm-dd hh24:mi:ss')";
                case (byte)HRPEnumService.DatabaseType.ACCESS:    //ACCESS
					return "'1900-1-1 00:00:00'";
                case (byte)HRPEnumService.DatabaseType.SYBASE:       //SYBASE
					return "'1900-1-1 00:00:00'";
                case (byte)HRPEnumService.DatabaseType.DB2: //DB2
					return "'1900-1-1 00:00:00'";
                case (byte)HRPEnumService.DatabaseType.SQLSERVER: //SQLSERVER
					return "'1900-1-1 00:00:00'";
				default:
					return "'1900-1-1 00:00:00'";
			}
		}

		/// <summary>
		/// 轉換為日期SQL級別的操作符 
		/// </summary>
        /// <param name="p_strDatefield">需要轉換為日期的字段名稱</param>
		/// <returns></returns>
		public static string s_strGetConvertToDateSQL(string p_strDatefield)
		{
            // The argument is inserted verbatim, so it must be a column name or expression; every
            // non-Oracle selector, DB2 and Access included, gets convert(datetime, ...).
            if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.ORACLE)
				return " to_date("+p_strDatefield+",'yyyy-mm-dd hh24:mi:ss') ";
			else
				return " convert(datetime,"+p_strDatefield+") ";
		}

		/// <summary>
		/// 查詢前N行數據的TOP1操作符
		/// </summary>
		public static string s_StrTop1
		{
			get
			{
                // Paired with s_StrRownum: the caller writes s_StrTop1, then the columns and the
                // rest of the query, then s_StrRownum. Oracle opens a subselect here, SQL Server
                // limits up front with top 1, and the other engines get a plain select.
                if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.ORACLE)
					return "select * from(select ";
                else if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.SQLSERVER)
					return " select top 1 ";
				else
					return "select  ";
			}
		}

		/// <summary>
		/// 查詢前N行數據的取第一操作符
		/// </summary>
		public static string s_StrRownum
		{
			get
			{
                // Oracle's suffix closes the subselect that s_StrTop1 opened and keeps row 1, DB2
                // appends FETCH FIRST, and SQL Server and the other engines get an empty suffix.
                if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.ORACLE)
					return ") where rownum = 1 ";
                else if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.DB2)
                    return " FETCH FIRST 1 ROW ONLY";
                else
			        return "";
			}
		}

		/// <summary>
		/// 獲取數據庫服務器時間函數
		/// </summary>
		public static string s_StrGetServDateFuncName
		{
			get
			{
                if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.ORACLE)
					return " sysdate ";
                else if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.DB2)
					return " current timestamp ";
				else
					return " getdate() ";
			}
		}
  
        /// <summary>
        /// 轉換數值函數
        /// </summary>
        public static string s_StrGetTurnNumricFuncName(string p_strValue,string p_strDataType)
        {
            // Oracle's TO_NUMBER ignores p_strDataType; other engines cast to it, e.g. x with int
            // gives cast(x as int).
            if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.ORACLE)
                return " TO_NUMBER(" + p_strValue + ") ";
            else
                return " cast(" + p_strValue + " as " + p_strDataType +") ";
        }

		/// <summary>
		/// 獲取Null值運算函數
		/// </summary>
		public static string s_StrGetNullFuncName
		{
			get
			{
                // Only the function name is returned, and the caller appends the value and the
                // fallback in parentheses, e.g. Nvl (a,0) on Oracle or isnull (a,0) on SQL Server.
                if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.ORACLE)
                    return " Nvl ";
                else if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.SQLSERVER)
					return " isnull ";
				else
					return " coalesce ";
			}
		}

		/// <summary>
		/// 獲取患者年齡（周歲）
		/// </summary>
		public static string s_strGetAgeSQL(string p_strBirthField)
		{
            // Both branches compare calendar years only, so someone born in December and measured
            // in January of the next year gets 1, whatever the birthday.
            if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.ORACLE)
				return " (to_number(To_Char(sysdate,'YYYY'))-to_number(To_Char("+p_strBirthField+",'YYYY'))) ";
			else
			    return " DATEDIFF ( year , "+p_strBirthField+" , getdate() ) ";
		}


		/// <summary>
		/// 獲取兩個日期相隔的天數
		/// </summary>
		public static string s_strGetDaysBetween2DateSQL(string p_strDateBegin, string p_strDateEnd)
		{
            // Oracle subtracts two to_date values, so both arguments must be text in the
            // yyyy-mm-dd hh24:mi:ss shape and the result can be fractional, e.g. 0.5 for twelve
            // hours; DATEDIFF counts the day boundaries crossed and returns whole days.
            if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.ORACLE)
                return " to_date(" + p_strDateEnd + ",'yyyy-mm-dd hh24:mi:ss')-to_date(" + p_strDateBegin + ",'yyyy-mm-dd hh24:mi:ss') ";
			else
                return " DATEDIFF ( Day , " + p_strDateBegin + " , " + p_strDateEnd + ") ";
		}

        /// <summary>
        /// Adds dbo. only on SQL Server, where scalar user functions must be called with their
        /// schema; other engines get the name unchanged.
        /// </summary>
        public static string s_strGetFuntionSQL(string p_strFuntionField)
        {
            if (clsHRPTableService.bytDatabase_Selector == (byte)HRPEnumService.DatabaseType.SQLSERVER)
                return "dbo." + p_strFuntionField;
            else
                return p_strFuntionField;
        }




	}


}
