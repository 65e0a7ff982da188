// Part of the Oracle.DataAccess stand-in (ODP.NET is not served): rewrites the Oracle syntax that
// the program sends and that PostgreSQL 15 with orafce does not take. Text inside '...', "...",
// -- and /* */ is left alone. Bind variables (:1, :name) become Npgsql placeholders (@p0, @p1, ...)
// in the order they stand, as ODP.NET binds by position; the rest is the table s_arrRules, grown as
// the program's SQL needs it (orafce already gives nvl, decode, dual, to_date, add_months, ...).
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Oracle.DataAccess.Client
{
    internal static class OracleSqlRewriter
    {
        /// <summary>
        /// Oracle写法 -> PostgreSQL(orafce)写法
        /// </summary>
        private static readonly KeyValuePair<Regex, string>[] s_arrRules = new KeyValuePair<Regex, string>[]
        {
            // orafce的sysdate是函数 oracle.sysdate()
            s_objRule(@"\bsysdate\b(?!\s*\()", "sysdate()"),
            // 序列: seq.nextval / seq.currval
            s_objRule(@"\b((?:[A-Za-z_][\w$#]*\.)?[A-Za-z_][\w$#]*)\.nextval\b", "nextval('$1')"),
            s_objRule(@"\b((?:[A-Za-z_][\w$#]*\.)?[A-Za-z_][\w$#]*)\.currval\b", "currval('$1')"),
        };

        /// <summary>
        /// 绑定变量 :1 / :name (不含 := 与 ::)
        /// </summary>
        private static readonly Regex s_regBind = new Regex(@"(?<![:\w]):([A-Za-z_][\w$#]*|\d+)", RegexOptions.Compiled);

        private static KeyValuePair<Regex, string> s_objRule(string p_strPattern, string p_strReplacement)
        {
            return new KeyValuePair<Regex, string>(
                new Regex(p_strPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled), p_strReplacement);
        }

        /// <summary>
        /// 改写SQL
        /// </summary>
        /// <param name="p_strSQL">Oracle SQL</param>
        /// <param name="p_lstBindNames">按出现顺序的绑定变量名(不含':'),第i个写成@pi</param>
        /// <returns>PostgreSQL SQL</returns>
        internal static string s_strRewrite(string p_strSQL, List<string> p_lstBindNames)
        {
            StringBuilder sbResult = new StringBuilder(p_strSQL.Length + 16);
            StringBuilder sbCode = new StringBuilder();
            int i = 0;
            while (i < p_strSQL.Length)
            {
                char ch = p_strSQL[i];
                int intEnd = -1;
                if (ch == '\'' || ch == '"')
                {
                    // 引号内文字, '' 与 "" 为转义
                    intEnd = i + 1;
                    while (intEnd < p_strSQL.Length)
                    {
                        if (p_strSQL[intEnd] == ch)
                        {
                            if (intEnd + 1 < p_strSQL.Length && p_strSQL[intEnd + 1] == ch)
                            {
                                intEnd += 2;
                                continue;
                            }
                            break;
                        }
                        intEnd++;
                    }
                    intEnd = intEnd < p_strSQL.Length ? intEnd + 1 : p_strSQL.Length;
                }
                else if (ch == '-' && i + 1 < p_strSQL.Length && p_strSQL[i + 1] == '-')
                {
                    intEnd = p_strSQL.IndexOf('\n', i);
                    intEnd = intEnd < 0 ? p_strSQL.Length : intEnd;
                }
                else if (ch == '/' && i + 1 < p_strSQL.Length && p_strSQL[i + 1] == '*')
                {
                    intEnd = p_strSQL.IndexOf("*/", i + 2);
                    intEnd = intEnd < 0 ? p_strSQL.Length : intEnd + 2;
                }

                if (intEnd < 0)
                {
                    sbCode.Append(ch);
                    i++;
                    continue;
                }
                sbResult.Append(s_strRewriteCode(sbCode.ToString(), p_lstBindNames));
                sbCode.Length = 0;
                sbResult.Append(p_strSQL, i, intEnd - i);
                i = intEnd;
            }
            sbResult.Append(s_strRewriteCode(sbCode.ToString(), p_lstBindNames));
            return sbResult.ToString();
        }

        private static string s_strRewriteCode(string p_strCode, List<string> p_lstBindNames)
        {
            if (p_strCode.Length == 0)
            {
                return p_strCode;
            }
            string strCode = s_regBind.Replace(p_strCode, delegate(Match m)
            {
                p_lstBindNames.Add(m.Groups[1].Value);
                return "@p" + (p_lstBindNames.Count - 1);
            });
            foreach (KeyValuePair<Regex, string> objRule in s_arrRules)
            {
                strCode = objRule.Key.Replace(strCode, objRule.Value);
            }
            return strCode;
        }
    }
}
