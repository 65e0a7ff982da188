/*
 * Builds dialect-specific SQL fragments as strings, choosing the text from the static
 * clsHRPTableService.bytDatabase_Selector so that one caller can emit Oracle or other database
 * syntax. Each member is static and keeps no state, and the caller splices its result into a
 * larger statement. Only the string date overload escapes its input; the other helpers insert
 * their arguments verbatim as column names or literals the caller has already quoted.
 */
using System;
using System.Linq;

namespace jalmeDor.Base.HRPService
{
    public class clsDatabaseSQLConvert
    {
        /// <summary>
        /// 按Oralce/Sql格式转化时间字段
        /// </summary>
        /// <param name="p_dtmDateTime">时间</param>
        /// <returns></returns>
        public static string  s_strGetSQLDateTimeFormat(DateTime p_dtmDateTime)
        {
            // Oracle gets to_date with a pattern matching the .NET format, both 24-hour, for
            // example to_date('2014-09-23 08:05:00','yyyy-mm-dd hh24:mi:ss'). Every other type,
            // unknown ones included, gets the same text as a quoted literal.
            switch (clsHRPTableService.bytDatabase_Selector)
            {
                case clsHRPTableService.DataBaseType.OralceClient:
                 return "to_date('" + p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "','yyyy-mm-dd hh24:mi:ss')";
                case clsHRPTableService.DataBaseType.ADO_NETClient:
                   return "'" + p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                case clsHRPTableService.DataBaseType.MySql:
                     return "'" + p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                case clsHRPTableService.DataBaseType.IBMDB2:
                     return "'" + p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                case clsHRPTableService.DataBaseType.Sybase:
                    return "'" + p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                default:
                    return "'" + p_dtmDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }

        }
        /// <summary>
        /// 按Oralce/Sql格式转化时间字段
        /// </summary>
        /// <param name="p_strDateTime">时间</param>
        /// <returns></returns>
        public static string s_strGetSQLDateTimeFormat(string p_strDateTime)
        {
            // The text is quoted but not parsed or reformatted, so on Oracle the caller must
            // supply the yyyy-mm-dd hh24:mi:ss layout. A null string gives '' on most types, or
            // to_date('',...) on Oracle.
            switch (clsHRPTableService.bytDatabase_Selector)
            {
                case clsHRPTableService.DataBaseType.OralceClient:
                    return "to_date('" + s_strEscapeLiteral(p_strDateTime) + "','yyyy-mm-dd hh24:mi:ss')";
                case clsHRPTableService.DataBaseType.ADO_NETClient:
                    return "'" + s_strEscapeLiteral(p_strDateTime) + "'";
                case clsHRPTableService.DataBaseType.Sybase:
                    return "'" + s_strEscapeLiteral(p_strDateTime) + "'";
                case clsHRPTableService.DataBaseType.IBMDB2:
                    return "'" + s_strEscapeLiteral(p_strDateTime) + "'";
                case clsHRPTableService.DataBaseType.MySql:
                    // Backslashes are doubled first and then quotes, because MySQL treats
                    // backslash as an escape in string literals by default. For example, a\'b
                    // becomes 'a\\''b'.
                    return "'" + (p_strDateTime == null ? null : s_strEscapeLiteral(p_strDateTime.Replace("\\", "\\\\"))) + "'";
                default:
                    return "'" + s_strEscapeLiteral(p_strDateTime) + "'";
            }

        }

        /// <summary>
        /// 转义字符串常量中的单引号
        /// </summary>
        /// <param name="p_strValue">字符串值</param>
        /// <returns></returns>
        private static string s_strEscapeLiteral(string p_strValue)
        {
            // Doubling a quote is the standard SQL escape inside a literal, so it's becomes it''s.
            // Null comes back as null.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }
        /// <summary>
        /// 按Oralce/Sql格式转化无效时间字段
        /// </summary>
        /// <returns></returns>
        public static string s_strGetSQLInvalidDateFormat()
        {
            // Oracle gets a full to_date with zero-padded month and day; the other types get a
            // plain literal without padding.
            switch (clsHRPTableService.bytDatabase_Selector)
            {
                case clsHRPTableService.DataBaseType.OralceClient:
                    return "to_date('1900-01-01 00:00:00','yyyy-mm-dd hh24:mi:ss')";
                case clsHRPTableService.DataBaseType.ADO_NETClient:
                    return "'1900-1-1 00:00:00'";
                case clsHRPTableService.DataBaseType.Sybase:
                    return "'1900-1-1 00:00:00'";
                case clsHRPTableService.DataBaseType.IBMDB2:
                    return "'1900-1-1 00:00:00'";
                case clsHRPTableService.DataBaseType.MySql:
                    return "'1900-1-1 00:00:00'";
                default:
                    return "'1900-1-1 00:00:00'";
            }

        }
        /// <summary>
        /// 按Oralce/Sql格式转化字符串为时间类型
        /// </summary>
        /// <param name="p_strDatefield">字符串值或字段名</param>
        /// <returns></returns>
        public static string s_strGetConvertToDateSQL(string p_strDatefield)
        {
            // The argument goes in verbatim, so it may be a column name or a quoted literal. Any
            // type other than Oracle gets convert(datetime, ...).
            if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.OralceClient)
                return " to_date(" + p_strDatefield + ",'yyyy-mm-dd hh24:mi:ss') ";
            else
                return " convert(datetime," + p_strDatefield + ") ";
        }

        /// <summary>
        /// 数据库中提取第一行记录的Sql关键字
        /// </summary>
        /// <returns></returns>
        public static string s_StrTop1
        {            
            get 
            {
                // Pairs with s_StrRownum, with the rest of the statement placed between the two.
                // Oracle wraps the query as select * from(select ...) where rownum = 1.
                // ADO_NETClient uses top 1 with no suffix. DB2 gets a plain select followed by
                // fetch first 1 row only. For MySql, Sybase and other types, neither property
                // limits the rows.
                if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.OralceClient)
                    return "select * from(select ";
                else if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.ADO_NETClient)
                    return " select top 1 ";
                else
                    return "select  ";
            }
        }

        /// <summary>
        /// 数据库中提取第一行记录的Sql关键字
        /// </summary>
        /// <returns></returns>
        public static string s_StrRownum
        {
            get
            {
                // Must be appended after the whole query, any ORDER BY included, because on Oracle
                // it closes the subquery that s_StrTop1 opens.
                if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.OralceClient)
                    return ") where rownum = 1 ";
                else if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.IBMDB2)
                    return " fetch first 1 row only";
                return "";
            }
        }


        /// <summary>
        /// 数据库中获取日期时间的函数名
        /// </summary>
        /// <returns></returns>
        public static string s_StrGetServDateFuncName
        {
            get
            {
                // Every type except Oracle and DB2 gets getdate(). The values carry surrounding
                // spaces so they can be concatenated directly.
                if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.OralceClient)
                    return " sysdate ";
                else if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.IBMDB2)
                    return " current timestamp ";
                else
                    return " getdate() ";
            }
        }


        /// <summary>
        /// 数据库中转换数据类型函数
        /// </summary>
        /// <returns></returns>
        public static string s_StrGetTurnNumricFuncName(string p_strValue,string p_strDataType)
        {
            // Oracle ignores p_strDataType and uses to_number; the other types cast to the given
            // type name.
            if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.OralceClient)
                return " to_number(" + p_strValue + ") ";
            else
                return " cast(" + p_strValue + " as " + p_strDataType + ") ";
        }

        /// <summary>
        /// 返回关键字时排除为Null的值
        /// </summary>
        /// <returns></returns>
        public static string s_StrGetNullFuncName
        {           
            get
            {
                if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.OralceClient)
                    return " nvl ";
                else if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.ADO_NETClient)
                    return " isnull ";
                // Databases other than Oracle and SQL Server use the standard coalesce function.
                return " coalesce ";
            }
        }


        /// <summary>
        /// 根据出生年月计算当前年龄
        /// </summary>
        /// <param name="p_strBirthField">年月字段名</param>
        /// <returns></returns>
        public static string s_strGetAgeSQL(string p_strBirthField)
        {
            // Both forms subtract calendar years only, ignoring month and day, so a birth date of
            // 2000-12-31 counts as age 1 on 2001-01-01.
            if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.OralceClient)
                return " (to_number(to_char(sysdate,'YYYY'))-to_number(to_char(" + p_strBirthField + ",'YYYY'))) ";
            else
                return " datediff ( year , " + p_strBirthField + " , getdate() ) ";
        }



        /// <summary>
        /// 按天的时间计算两个日期间相差天数
        /// </summary>
        /// <param name="p_strDateBegin">开始时间字段名或值</param>
        /// <param name="p_strDateEnd">结束时间字段名或值</param>
        /// <returns></returns>
        public static string s_strGetDaysBetween2DateSQL(string p_strDateBegin, string p_strDateEnd)
        {
            // On Oracle both arguments go through to_date, so they must be text in yyyy-mm-dd
            // hh24:mi:ss layout, and subtracting two dates gives days that can be fractional. On
            // other types, datediff counts day boundaries from begin to end.
            if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.OralceClient)
                return " to_date(" + p_strDateEnd + ",'yyyy-mm-dd hh24:mi:ss')-to_date(" + p_strDateBegin + ",'yyyy-mm-dd hh24:mi:ss') ";
            else
                return " datediff ( Day , " + p_strDateBegin + " , " + p_strDateEnd + ") ";
        }


        /// <summary>
        /// 返回调用函数的 SQL
        /// </summary>
        /// <param name="p_strFuntionField"></param>
        /// <returns></returns>
        public static string s_strGetFuntionSQL(string p_strFuntionField)
        {
            // Only ADO_NETClient adds the dbo. schema prefix to the function call text; every
            // other type gets it back unchanged.
            if (clsHRPTableService.bytDatabase_Selector == clsHRPTableService.DataBaseType.ADO_NETClient)
                return "dbo." + p_strFuntionField;
            return p_strFuntionField;
        }
    }
}
