// Part of the Oracle.DataAccess stand-in (ODP.NET is not served): rewrites the Oracle syntax that
// the program sends and that PostgreSQL 15 with orafce does not take. Text inside '...', "...",
// -- and /* */ is set aside first and put back unchanged. Bind variables (:1, :name) become Npgsql
// placeholders (@p0, @p1, ...) in the order they stand, as ODP.NET binds by position; the rest is
// the tables s_arrRules (word rules) and s_arrStatementRules (rules that need the statement's
// structure), grown as the program's SQL needs it (orafce already gives nvl, decode, dual,
// to_date, add_months, ...). A statement whose shape a rule does not know is left as it is.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Oracle.DataAccess.Client
{
    internal static class OracleSqlRewriter
    {
        /// <summary>
        /// 标识符(Oracle允许$和#; 别名可为中文)
        /// </summary>
        private const string c_strId = @"[\p{L}_][\w$#]*";

        /// <summary>
        /// 被替下的引号文字的占位: \uE000序号\uE001; 注释的占位: \uE002序号\uE003
        /// </summary>
        private const string c_strHole = "[\uE000\uE002]\\d+[\uE001\uE003]";

        /// <summary>
        /// Oracle写法 -> PostgreSQL(orafce)写法: 逐词替换
        /// </summary>
        private static readonly KeyValuePair<Regex, string>[] s_arrRules = new KeyValuePair<Regex, string>[]
        {
            // orafce的sysdate是函数 oracle.sysdate()
            s_objRule(@"\bsysdate\b(?!\s*\()", "sysdate()"),
            // 序列: seq.nextval / seq.currval
            s_objRule(@"\b((?:[A-Za-z_][\w$#]*\.)?[A-Za-z_][\w$#]*)\.nextval\b", "nextval('$1')"),
            s_objRule(@"\b((?:[A-Za-z_][\w$#]*\.)?[A-Za-z_][\w$#]*)\.currval\b", "currval('$1')"),
            // 方案(Oracle用户)名限定 JALMEDOR.表: 表在public, 去掉限定
            s_objRule(@"(?<![\w$#.])jalmedor\s*\.\s*(?=[A-Za-z_])", ""),
            // cast(x as number(10, 2)): Oracle的number类型 -> numeric
            s_objRule(@"(?<![\w$#.])(as\s+)number(?=\s*[()])", "$1numeric"),
            // 整数常量相除 1 / 24: Oracle得小数, PostgreSQL整除 -> 1::numeric / 24
            s_objRule(@"(?<![\w$#.:\uE001])(\d+)(?=\s*/\s*\d+(?![\w.]))", "$1::numeric"),
            // delete 表 [别名] where ... (省略from) -> delete from 表 ...
            s_objRule(@"^((?:\s|" + c_strHole + @")*delete\s+)(?!from\b)(?=[A-Za-z_])", "$1from "),
        };

        /// <summary>
        /// 需按语句结构改写的规则, 依次执行
        /// </summary>
        private static readonly Func<string, string>[] s_arrStatementRules = new Func<string, string>[]
        {
            // update 表 别名 set 别名.列 = ... : PostgreSQL的set列表不许带限定, 去掉
            s_strRewriteUpdateSetQualifier,
            // insert into 表 别名 (别名.列, ...): 去掉别名与列的限定
            s_strRewriteInsertAlias,
            // start with ... connect by [nocycle] prior ... 层次查询 -> with recursive
            s_strRewriteConnectBy,
            // 每个查询块: from中无别名的子查询补别名; where中的(+)外连接 -> left join; rownum -> limit / row_number()
            s_strRewriteQueryBlocks,
            // decode(x, 1, 'a', 0, 'b', ''): 数字常量的比较值写成'1', 按x的类型比较(orafce的decode要求同类型)
            s_strRewriteDecodeKeys,
            // decode的参数多于orafce的8个, 或结果中有除法 -> case when x is not distinct from 值 then 结果 ... else 缺省 end
            s_strRewriteLongDecode,
            // nvl(x, 0): 整数常量写成'0', 取x的类型(Oracle把第二个参数转成第一个的类型; orafce无nvl(varchar, integer))
            s_strRewriteNvlDefault,
        };

        /// <summary>
        /// 绑定变量 :1 / :name (不含 := 与 ::)
        /// </summary>
        private static readonly Regex s_regBind = new Regex(@"(?<![:\w]):([A-Za-z_][\w$#]*|\d+)", RegexOptions.Compiled);

        private static readonly Regex s_regHole = new Regex("[\uE000\uE002](\\d+)[\uE001\uE003]", RegexOptions.Compiled);
        private static readonly Regex s_regCommentHole = new Regex("\uE002\\d+\uE003", RegexOptions.Compiled);

        private static KeyValuePair<Regex, string> s_objRule(string p_strPattern, string p_strReplacement)
        {
            return new KeyValuePair<Regex, string>(
                new Regex(p_strPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled), p_strReplacement);
        }

        private static Regex s_regKeyword(string p_strPattern)
        {
            return new Regex(@"\G(?:" + p_strPattern + @")(?![\w$#])", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        /// <summary>
        /// 改写SQL
        /// </summary>
        /// <param name="p_strSQL">Oracle SQL</param>
        /// <param name="p_lstBindNames">按出现顺序的绑定变量名(不含':'),第i个写成@pi</param>
        /// <returns>PostgreSQL SQL</returns>
        internal static string s_strRewrite(string p_strSQL, List<string> p_lstBindNames)
        {
            List<string> lstHoles = new List<string>();
            string strMasked = s_strMask(p_strSQL, lstHoles);

            // 绑定变量先于结构改写编号, 条件移动后仍按名绑定到原来的位置
            string strCode = s_regBind.Replace(strMasked, delegate(Match m)
            {
                p_lstBindNames.Add(m.Groups[1].Value);
                // :1and 之类: 占位后接标识符时隔开
                int intNext = m.Index + m.Length;
                return "@p" + (p_lstBindNames.Count - 1) + (intNext < strMasked.Length && s_blnIsIdChar(strMasked[intNext]) ? " " : "");
            });
            foreach (KeyValuePair<Regex, string> objRule in s_arrRules)
            {
                strCode = objRule.Key.Replace(strCode, objRule.Value);
            }
            foreach (Func<string, string> objRule in s_arrStatementRules)
            {
                strCode = objRule(strCode);
            }
            return s_strUnmask(strCode, lstHoles);
        }

        #region 引号文字与注释
        /// <summary>
        /// 把引号内文字与注释换成占位, 原文存入p_lstHoles
        /// </summary>
        private static string s_strMask(string p_strSQL, List<string> p_lstHoles)
        {
            StringBuilder sbResult = new StringBuilder(p_strSQL.Length);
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
                    sbResult.Append(ch);
                    i++;
                    continue;
                }
                bool blnComment = ch == '-' || ch == '/';
                sbResult.Append(blnComment ? '\uE002' : '\uE000').Append(p_lstHoles.Count).Append(blnComment ? '\uE003' : '\uE001');
                p_lstHoles.Add(p_strSQL.Substring(i, intEnd - i));
                i = intEnd;
            }
            return sbResult.ToString();
        }

        /// <summary>
        /// 放回引号文字与注释; 改写后后面接了代码的 -- 注释写成 /* */
        /// </summary>
        private static string s_strUnmask(string p_strCode, List<string> p_lstHoles)
        {
            if (p_lstHoles.Count == 0)
            {
                return p_strCode;
            }
            return s_regHole.Replace(p_strCode, delegate(Match m)
            {
                string strText = p_lstHoles[int.Parse(m.Groups[1].Value)];
                int intNext = m.Index + m.Length;
                if (strText.StartsWith("--") && intNext < p_strCode.Length && p_strCode[intNext] != '\n' && p_strCode[intNext] != '\r')
                {
                    return strText.Contains("*/") ? " " : "/*" + strText.Substring(2) + "*/";
                }
                return strText;
            });
        }
        #endregion

        #region 扫描工具
        private static bool s_blnIsIdChar(char p_ch)
        {
            return char.IsLetterOrDigit(p_ch) || p_ch == '_' || p_ch == '$' || p_ch == '#';
        }

        /// <summary>
        /// 在[p_intStart, p_intEnd)中找第一个同层(括号外)的关键字, 没有返回-1
        /// </summary>
        private static int s_intFindTop(string p_strCode, int p_intStart, int p_intEnd, Regex p_regKeyword)
        {
            int intDepth = 0;
            for (int i = p_intStart; i < p_intEnd; i++)
            {
                char ch = p_strCode[i];
                if (ch == '(')
                {
                    intDepth++;
                }
                else if (ch == ')')
                {
                    intDepth--;
                }
                else if (intDepth == 0 && (i == 0 || !s_blnIsIdChar(p_strCode[i - 1]) && p_strCode[i - 1] != '.') && p_regKeyword.Match(p_strCode, i).Success)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 只替换括号外(同层)的匹配
        /// </summary>
        private static string s_strReplaceTop(string p_strText, Regex p_regPattern, string p_strReplacement)
        {
            return p_regPattern.Replace(p_strText, delegate(Match m)
            {
                int intDepth = 0;
                for (int i = 0; i < m.Index; i++)
                {
                    intDepth += p_strText[i] == '(' ? 1 : p_strText[i] == ')' ? -1 : 0;
                }
                return intDepth == 0 ? p_strReplacement : m.Value;
            });
        }

        /// <summary>
        /// 与p_intOpen处的'('配对的')'位置, 没有返回-1
        /// </summary>
        private static int s_intMatchParen(string p_strCode, int p_intOpen)
        {
            int intDepth = 0;
            for (int i = p_intOpen; i < p_strCode.Length; i++)
            {
                if (p_strCode[i] == '(')
                {
                    intDepth++;
                }
                else if (p_strCode[i] == ')' && --intDepth == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 按同层的分隔符(','或关键字)拆分
        /// </summary>
        private static List<string> s_lstSplitTop(string p_strText, char p_chSeparator)
        {
            List<string> lstParts = new List<string>();
            int intDepth = 0;
            int intStart = 0;
            for (int i = 0; i < p_strText.Length; i++)
            {
                char ch = p_strText[i];
                if (ch == '(')
                {
                    intDepth++;
                }
                else if (ch == ')')
                {
                    intDepth--;
                }
                else if (ch == p_chSeparator && intDepth == 0)
                {
                    lstParts.Add(p_strText.Substring(intStart, i - intStart));
                    intStart = i + 1;
                }
            }
            lstParts.Add(p_strText.Substring(intStart));
            return lstParts;
        }
        #endregion

        #region update ... set 别名.列
        private static readonly Regex s_regUpdate = new Regex(@"^(?:\s|" + c_strHole + @")*update\s+(?:" + c_strId + @"\s*\.\s*)?(" + c_strId
            + @")(?:\s+(?:as\s+)?(?!set\b)(" + c_strId + @"))?\s+set\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regWhereKeyword = s_regKeyword("where|returning");

        /// <summary>
        /// update 表 别名 set 别名.列 = 值, (别名.列, ...) = (...) : 去掉set目标列的限定
        /// </summary>
        private static string s_strRewriteUpdateSetQualifier(string p_strCode)
        {
            Match m = s_regUpdate.Match(p_strCode);
            if (!m.Success)
            {
                return p_strCode;
            }
            string strNames = Regex.Escape(m.Groups[1].Value) + (m.Groups[2].Success ? "|" + Regex.Escape(m.Groups[2].Value) : "");
            Regex regQualifier = new Regex(@"(^\s*|[(,]\s*)(?:" + strNames + @")\s*\.\s*(?=[\p{L}_])", RegexOptions.IgnoreCase);
            int intSetStart = m.Index + m.Length;
            int intSetEnd = s_intFindTop(p_strCode, intSetStart, p_strCode.Length, s_regWhereKeyword);
            if (intSetEnd < 0)
            {
                intSetEnd = p_strCode.Length;
            }
            List<string> lstItems = s_lstSplitTop(p_strCode.Substring(intSetStart, intSetEnd - intSetStart), ',');
            bool blnChanged = false;
            for (int i = 0; i < lstItems.Count; i++)
            {
                // 目标: '='之前的部分(单列, 或括号中的列表)
                string strItem = lstItems[i];
                int intEq = s_lstSplitTop(strItem, '=')[0].Length;
                if (intEq == strItem.Length)
                {
                    continue;
                }
                string strTarget = regQualifier.Replace(strItem.Substring(0, intEq), "$1");
                if (strTarget.Length != intEq)
                {
                    lstItems[i] = strTarget + strItem.Substring(intEq);
                    blnChanged = true;
                }
            }
            if (!blnChanged)
            {
                return p_strCode;
            }
            return p_strCode.Substring(0, intSetStart) + string.Join(",", lstItems.ToArray()) + p_strCode.Substring(intSetEnd);
        }

        private static readonly Regex s_regInsertAlias = new Regex(@"^((?:\s|" + c_strHole + @")*insert\s+into\s+(?:" + c_strId + @"\s*\.\s*)?(" + c_strId
            + @"))\s+(?!values\b|select\b|with\b)(" + c_strId + @")(?=\s*(?:\(|values\b|select\b|with\b))", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// insert into 表 别名 (别名.列, ...) -> insert into 表 (列, ...)
        /// </summary>
        private static string s_strRewriteInsertAlias(string p_strCode)
        {
            Match m = s_regInsertAlias.Match(p_strCode);
            if (!m.Success)
            {
                return p_strCode;
            }
            string strRest = p_strCode.Substring(m.Index + m.Length).TrimStart();
            if (!strRest.StartsWith("(") || Regex.IsMatch(strRest, @"^\(\s*(?:select|with)\b", RegexOptions.IgnoreCase))
            {
                return m.Groups[1].Value + " " + strRest;
            }
            int intOpen = p_strCode.IndexOf('(', m.Index + m.Length);
            int intClose = s_intMatchParen(p_strCode, intOpen);
            if (intClose < 0)
            {
                return p_strCode;
            }
            Regex regQualifier = new Regex(@"(^\s*|,\s*)(?:" + Regex.Escape(m.Groups[2].Value) + "|" + Regex.Escape(m.Groups[3].Value)
                + @")\s*\.\s*(?=[\p{L}_])", RegexOptions.IgnoreCase);
            string strColumns = regQualifier.Replace(p_strCode.Substring(intOpen + 1, intClose - intOpen - 1), "$1");
            return m.Groups[1].Value + " " + p_strCode.Substring(intOpen, 1) + strColumns + p_strCode.Substring(intClose);
        }
        #endregion

        #region 查询块: 子查询别名, (+)外连接, rownum
        private static readonly Regex s_regSelect = new Regex(@"(?<![\w$#\uE001])select(?![\w$#])", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regFrom = s_regKeyword("from");
        private static readonly Regex s_regWhere = s_regKeyword("where");
        private static readonly Regex s_regTail = s_regKeyword(@"group\s+by|order\s+by|having|connect\s+by|start\s+with|for\s+update");
        private static readonly Regex s_regSetOperator = s_regKeyword("union|minus|intersect|except");
        private static readonly Regex s_regJoin = s_regKeyword("join|on");
        private static readonly Regex s_regForUpdate = s_regKeyword(@"for\s+update");
        private static readonly Regex s_regGroup = s_regKeyword(@"group\s+by|having");
        private static readonly Regex s_regAggregate = new Regex(@"\G(?:count|sum|avg|min|max)\s*\(", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regDistinct = new Regex(@"^\s*(?:distinct|unique)(?![\w$#])", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regPlus = new Regex(@"(?<![\w$#.\uE001])(?:(" + c_strId + @")\s*\.\s*)?(" + c_strId + @")\s*\(\s*\+\s*\)", RegexOptions.Compiled);
        private static readonly Regex s_regPlusMark = new Regex(@"\s*\(\s*\+\s*\)", RegexOptions.Compiled);
        private static readonly Regex s_regQualified = new Regex(@"(?<![\w$#.\uE001])(" + c_strId + @")\s*\.\s*[\p{L}_]", RegexOptions.Compiled);
        private static readonly Regex s_regTableItem = new Regex(@"^\s*(?:" + c_strId + @"\s*\.\s*)?(" + c_strId + @")(?:\s+(?:as\s+)?(" + c_strId + @"))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regSubqueryAlias = new Regex(@"^\s*(?:(?:as\s+)?(" + c_strId + @"))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regRownumSelect = new Regex(@"(?<![\w$#.\uE001""])rownum(?![\w$#]|\s*\()", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regRownumItem = new Regex(@"(?<![\w$#.\uE001])rownum(?=\s*(,|$))", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regRownumFilter = new Regex(@"^\s*rownum\s*(<=|<|=)\s*(\d+|@p\d+)\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regAnd = s_regKeyword("and");
        private static readonly Regex s_regOr = s_regKeyword("or");
        private static readonly Regex s_regBetween = s_regKeyword("between");
        private static readonly Regex s_regCase = s_regKeyword("case");
        private static readonly Regex s_regEnd = s_regKeyword("end");
        private static readonly string[] s_arrReserved = { "where", "group", "order", "having", "connect", "start", "union", "minus", "intersect", "for", "left", "right", "inner", "full", "cross", "join", "on", "natural", "set" };

        /// <summary>
        /// from列表中的一项
        /// </summary>
        private class clsFromItem
        {
            public string m_strText;
            public string m_strName;
            public int m_intIndex;
            public List<string> m_lstOnConditions = new List<string>();
            public List<string> m_lstDepends = new List<string>();
        }

        /// <summary>
        /// 自后向前处理每个select块, 内层块先于外层块改写
        /// </summary>
        private static string s_strRewriteQueryBlocks(string p_strCode)
        {
            MatchCollection mcSelect = s_regSelect.Matches(p_strCode);
            if (mcSelect.Count == 0)
            {
                return p_strCode;
            }
            int intAlias = 0;
            for (int k = mcSelect.Count - 1; k >= 0; k--)
            {
                p_strCode = s_strRewriteBlock(p_strCode, mcSelect[k].Index, ref intAlias);
            }
            return p_strCode;
        }

        private static string s_strRewriteBlock(string p_strCode, int p_intStart, ref int p_intAlias)
        {
            int intEnd = s_intBlockEnd(p_strCode, p_intStart);
            int intSelectEnd = p_intStart + 6;
            int intFrom = s_intFindTop(p_strCode, intSelectEnd, intEnd, s_regFrom);
            if (intFrom < 0)
            {
                return p_strCode;
            }
            int intWhere = s_intFindTop(p_strCode, intFrom + 4, intEnd, s_regWhere);
            int intTail = s_intFindTop(p_strCode, intWhere >= 0 ? intWhere + 5 : intFrom + 4, intEnd, s_regTail);
            if (intTail < 0)
            {
                intTail = intEnd;
            }
            int intFromEnd = intWhere >= 0 ? intWhere : intTail;
            string strSelectList = p_strCode.Substring(intSelectEnd, intFrom - intSelectEnd);
            string strFrom = p_strCode.Substring(intFrom + 4, intFromEnd - intFrom - 4);
            string strWhere = intWhere >= 0 ? p_strCode.Substring(intWhere + 5, intTail - intWhere - 5) : null;
            string strTail = p_strCode.Substring(intTail, intEnd - intTail);
            bool blnChanged = false;

            // from项; 无别名的子查询补别名(PostgreSQL 15要求)
            List<clsFromItem> lstItems = new List<clsFromItem>();
            bool blnAnsiJoin = false;
            List<string> lstFromParts = s_lstSplitTop(strFrom, ',');
            for (int i = 0; i < lstFromParts.Count; i++)
            {
                clsFromItem objItem = new clsFromItem();
                objItem.m_strText = lstFromParts[i];
                objItem.m_intIndex = i;
                string strTrim = s_regCommentHole.Replace(objItem.m_strText, " ").Trim();
                if (s_intFindTop(strTrim, 0, strTrim.Length, s_regJoin) >= 0)
                {
                    blnAnsiJoin = true;
                }
                else if (strTrim.StartsWith("("))
                {
                    int intClose = s_intMatchParen(strTrim, 0);
                    Match mAlias = intClose > 0 ? s_regSubqueryAlias.Match(strTrim.Substring(intClose + 1)) : Match.Empty;
                    if (mAlias.Success && mAlias.Groups[1].Success && !s_blnIsReserved(mAlias.Groups[1].Value))
                    {
                        objItem.m_strName = mAlias.Groups[1].Value;
                    }
                    else if (mAlias.Success && !mAlias.Groups[1].Success)
                    {
                        objItem.m_strName = "ora_sub" + (++p_intAlias);
                        objItem.m_strText = objItem.m_strText.TrimEnd() + " " + objItem.m_strName + " ";
                        lstFromParts[i] = objItem.m_strText;
                        blnChanged = true;
                    }
                }
                else
                {
                    Match mTable = s_regTableItem.Match(strTrim);
                    if (mTable.Success && !(mTable.Groups[2].Success && s_blnIsReserved(mTable.Groups[2].Value)))
                    {
                        objItem.m_strName = mTable.Groups[2].Success ? mTable.Groups[2].Value : mTable.Groups[1].Value;
                    }
                }
                lstItems.Add(objItem);
            }
            if (blnChanged)
            {
                strFrom = string.Join(",", lstFromParts.ToArray());
            }
            // ansi连接的on中的(+)多余(已是外连接), 去掉
            if (blnAnsiJoin && strFrom.IndexOf('+') >= 0)
            {
                string strStripped = s_strRemovePlus(strFrom);
                if (strStripped != strFrom)
                {
                    strFrom = strStripped;
                    blnChanged = true;
                }
            }

            string strLimit = null;
            if (strWhere != null)
            {
                List<string> lstConditions = s_lstSplitConditions(strWhere);
                if (lstConditions != null)
                {
                    bool blnWhereChanged = false;
                    if (!blnAnsiJoin && strWhere.IndexOf('+') >= 0
                        && s_blnOuterJoinToAnsi(lstItems, lstConditions, ref strFrom))
                    {
                        blnWhereChanged = true;
                    }
                    if (s_blnRownumToLimit(strSelectList, strTail, lstConditions, ref strLimit))
                    {
                        blnWhereChanged = true;
                    }
                    if (blnWhereChanged)
                    {
                        strWhere = lstConditions.Count == 0 ? null : " " + string.Join(" and ", lstConditions.ToArray()) + " ";
                        blnChanged = true;
                    }
                }
            }

            // 选择列表中的伪列rownum -> row_number() over ()
            // 不带别名的选择项rownum, 列名仍是rownum (Oracle的列名)
            string strNewSelectList = s_strReplaceTop(strSelectList, s_regRownumItem, "row_number() over () as \"rownum\"");
            strNewSelectList = s_strReplaceTop(strNewSelectList, s_regRownumSelect, "row_number() over ()");
            if (strNewSelectList != strSelectList)
            {
                strSelectList = strNewSelectList;
                blnChanged = true;
            }
            if (!blnChanged)
            {
                return p_strCode;
            }
            if (strLimit != null)
            {
                int intForUpdate = s_intFindTop(strTail, 0, strTail.Length, s_regForUpdate);
                strTail = intForUpdate < 0 ? strTail.TrimEnd() + " limit " + strLimit + " "
                    : strTail.Substring(0, intForUpdate) + " limit " + strLimit + " " + strTail.Substring(intForUpdate);
            }
            string strBlock = strSelectList + "from" + strFrom + (strWhere != null ? "where" + strWhere : "") + strTail;
            return p_strCode.Substring(0, intSelectEnd) + strBlock + p_strCode.Substring(intEnd);
        }

        private static bool s_blnIsReserved(string p_strWord)
        {
            return Array.IndexOf(s_arrReserved, p_strWord.ToLowerInvariant()) >= 0;
        }

        /// <summary>
        /// 查询块的结束: 同层的')'、';'、union/minus/intersect之前, 或语句末尾
        /// </summary>
        private static int s_intBlockEnd(string p_strCode, int p_intStart)
        {
            int intDepth = 0;
            for (int i = p_intStart + 6; i < p_strCode.Length; i++)
            {
                char ch = p_strCode[i];
                if (ch == '(')
                {
                    intDepth++;
                }
                else if (ch == ')')
                {
                    if (intDepth == 0)
                    {
                        return i;
                    }
                    intDepth--;
                }
                else if (intDepth == 0 && (ch == ';' || (!s_blnIsIdChar(p_strCode[i - 1]) && s_regSetOperator.Match(p_strCode, i).Success)))
                {
                    return i;
                }
            }
            return p_strCode.Length;
        }

        /// <summary>
        /// where条件按同层的and拆分(between ... and、case ... end 不拆); 同层有or时返回null
        /// </summary>
        private static List<string> s_lstSplitConditions(string p_strWhere)
        {
            List<string> lstConditions = new List<string>();
            int intDepth = 0;
            int intCase = 0;
            bool blnBetween = false;
            int intStart = 0;
            for (int i = 0; i < p_strWhere.Length; i++)
            {
                char ch = p_strWhere[i];
                if (ch == '(')
                {
                    intDepth++;
                    continue;
                }
                if (ch == ')')
                {
                    intDepth--;
                    continue;
                }
                if (intDepth != 0 || (i > 0 && (s_blnIsIdChar(p_strWhere[i - 1]) || p_strWhere[i - 1] == '.')) || !char.IsLetter(ch))
                {
                    continue;
                }
                if (s_regCase.Match(p_strWhere, i).Success)
                {
                    intCase++;
                }
                else if (s_regEnd.Match(p_strWhere, i).Success)
                {
                    intCase--;
                }
                else if (intCase == 0 && s_regBetween.Match(p_strWhere, i).Success)
                {
                    blnBetween = true;
                }
                else if (intCase == 0 && s_regOr.Match(p_strWhere, i).Success)
                {
                    return null;
                }
                else if (intCase == 0 && s_regAnd.Match(p_strWhere, i).Success)
                {
                    if (blnBetween)
                    {
                        blnBetween = false;
                        continue;
                    }
                    lstConditions.Add(p_strWhere.Substring(intStart, i - intStart).Trim());
                    intStart = i + 3;
                }
            }
            lstConditions.Add(p_strWhere.Substring(intStart).Trim());
            // 只有注释的一段并入前一个(或后一个)条件
            for (int i = lstConditions.Count - 1; i >= 0 && lstConditions.Count > 1; i--)
            {
                if (s_regCommentHole.Replace(lstConditions[i], "").Trim().Length == 0)
                {
                    int intInto = i > 0 ? i - 1 : 1;
                    lstConditions[intInto] = i > 0 ? lstConditions[intInto] + " " + lstConditions[i] : lstConditions[i] + "\n" + lstConditions[intInto];
                    lstConditions.RemoveAt(i);
                }
            }
            return lstConditions;
        }

        /// <summary>
        /// 去掉不在子查询中的(+)
        /// </summary>
        private static string s_strRemovePlus(string p_strText)
        {
            bool[] arrNested = s_arrInSubquery(p_strText);
            return s_regPlusMark.Replace(p_strText, delegate(Match m)
            {
                return arrNested[m.Index + m.Length - 1] ? m.Value : "";
            });
        }

        /// <summary>
        /// 标出条件中属于子查询(括号内以select开头)的位置
        /// </summary>
        private static bool[] s_arrInSubquery(string p_strText)
        {
            bool[] arrNested = new bool[p_strText.Length];
            Stack<bool> stkParen = new Stack<bool>();
            bool blnNested = false;
            for (int i = 0; i < p_strText.Length; i++)
            {
                char ch = p_strText[i];
                if (ch == '(')
                {
                    stkParen.Push(blnNested);
                    if (!blnNested)
                    {
                        string strRest = p_strText.Substring(i + 1).TrimStart();
                        blnNested = strRest.StartsWith("select", StringComparison.OrdinalIgnoreCase)
                            && (strRest.Length == 6 || !s_blnIsIdChar(strRest[6]));
                    }
                }
                else if (ch == ')' && stkParen.Count > 0)
                {
                    blnNested = stkParen.Pop();
                }
                arrNested[i] = blnNested;
            }
            return arrNested;
        }

        /// <summary>
        /// where中的Oracle外连接 a.x = b.y(+) [and b.z(+) = 常量] 改成 from a left join b on a.x = b.y and b.z = 常量;
        /// 一个(+)表只与常量比较时去掉(+)留在where; 形状不认识(同层有or、ansi连接、无法确定的表)时返回false不改
        /// </summary>
        private static bool s_blnOuterJoinToAnsi(List<clsFromItem> p_lstItems, List<string> p_lstConditions, ref string p_strFrom)
        {
            Dictionary<string, clsFromItem> dicItems = new Dictionary<string, clsFromItem>(StringComparer.OrdinalIgnoreCase);
            foreach (clsFromItem objItem in p_lstItems)
            {
                if (objItem.m_strName == null)
                {
                    continue;
                }
                if (dicItems.ContainsKey(objItem.m_strName))
                {
                    return false;
                }
                dicItems[objItem.m_strName] = objItem;
            }

            bool blnFound = false;
            List<string> lstRemain = new List<string>();
            List<string> lstNewConditions = new List<string>(p_lstConditions);
            for (int c = 0; c < p_lstConditions.Count; c++)
            {
                string strCondition = p_lstConditions[c];
                bool[] arrNested = s_arrInSubquery(strCondition);
                string strOuter = null;
                StringBuilder sbStripped = new StringBuilder();
                int intLast = 0;
                foreach (Match m in s_regPlus.Matches(strCondition))
                {
                    if (arrNested[m.Index])
                    {
                        continue;
                    }
                    string strName;
                    if (m.Groups[1].Success)
                    {
                        strName = m.Groups[1].Value;
                    }
                    else if (p_lstItems.Count == 1 && p_lstItems[0].m_strName != null)
                    {
                        strName = p_lstItems[0].m_strName;
                    }
                    else
                    {
                        return false;
                    }
                    if (!dicItems.ContainsKey(strName) || (strOuter != null && !string.Equals(strOuter, strName, StringComparison.OrdinalIgnoreCase)))
                    {
                        return false;
                    }
                    strOuter = dicItems[strName].m_strName;
                    Match mMark = s_regPlusMark.Match(strCondition, m.Groups[2].Index + m.Groups[2].Length);
                    sbStripped.Append(strCondition, intLast, mMark.Index - intLast);
                    intLast = mMark.Index + mMark.Length;
                }
                if (strOuter == null)
                {
                    continue;
                }
                blnFound = true;
                sbStripped.Append(strCondition, intLast, strCondition.Length - intLast);
                string strStripped = sbStripped.ToString().Trim();

                // 依赖: 条件中引用的其他from项
                clsFromItem objOuter = dicItems[strOuter];
                List<string> lstDepends = new List<string>();
                foreach (Match mRef in s_regQualified.Matches(strStripped))
                {
                    clsFromItem objRef;
                    if (dicItems.TryGetValue(mRef.Groups[1].Value, out objRef) && objRef != objOuter && !lstDepends.Contains(objRef.m_strName))
                    {
                        lstDepends.Add(objRef.m_strName);
                    }
                }
                objOuter.m_lstOnConditions.Add(strStripped);
                foreach (string strDepend in lstDepends)
                {
                    if (!objOuter.m_lstDepends.Contains(strDepend))
                    {
                        objOuter.m_lstDepends.Add(strDepend);
                    }
                }
                lstNewConditions[c] = "\u0002" + strOuter + "\u0002" + strStripped;
            }
            if (!blnFound)
            {
                return false;
            }

            // 只与常量比较的(+)不构成外连接: 去掉(+)留在where
            List<clsFromItem> lstOuter = new List<clsFromItem>();
            foreach (clsFromItem objItem in p_lstItems)
            {
                if (objItem.m_lstDepends.Count > 0)
                {
                    lstOuter.Add(objItem);
                }
            }

            // 连通分量(并查集)与拓扑顺序
            Dictionary<clsFromItem, clsFromItem> dicParent = new Dictionary<clsFromItem, clsFromItem>();
            foreach (clsFromItem objItem in p_lstItems)
            {
                dicParent[objItem] = objItem;
            }
            Func<clsFromItem, clsFromItem> fnRoot = null;
            fnRoot = delegate(clsFromItem p_objItem)
            {
                while (dicParent[p_objItem] != p_objItem)
                {
                    p_objItem = dicParent[p_objItem];
                }
                return p_objItem;
            };
            foreach (clsFromItem objItem in lstOuter)
            {
                foreach (string strDepend in objItem.m_lstDepends)
                {
                    clsFromItem objA = fnRoot(objItem);
                    clsFromItem objB = fnRoot(dicItems[strDepend]);
                    if (objA != objB)
                    {
                        if (objA.m_intIndex < objB.m_intIndex)
                        {
                            dicParent[objB] = objA;
                        }
                        else
                        {
                            dicParent[objA] = objB;
                        }
                    }
                }
            }

            List<string> lstGroups = new List<string>();
            HashSet<clsFromItem> setPlaced = new HashSet<clsFromItem>();
            foreach (clsFromItem objRoot in p_lstItems)
            {
                if (fnRoot(objRoot) != objRoot)
                {
                    continue;
                }
                StringBuilder sbGroup = new StringBuilder();
                List<clsFromItem> lstPending = new List<clsFromItem>();
                foreach (clsFromItem objItem in p_lstItems)
                {
                    if (fnRoot(objItem) != objRoot)
                    {
                        continue;
                    }
                    if (lstOuter.Contains(objItem))
                    {
                        lstPending.Add(objItem);
                        continue;
                    }
                    sbGroup.Append(sbGroup.Length == 0 ? " " : " cross join ").Append(objItem.m_strText.Trim());
                    setPlaced.Add(objItem);
                }
                while (lstPending.Count > 0)
                {
                    clsFromItem objNext = null;
                    foreach (clsFromItem objItem in lstPending)
                    {
                        if (objItem.m_lstDepends.TrueForAll(delegate(string p_strName) { return setPlaced.Contains(dicItems[p_strName]); }))
                        {
                            objNext = objItem;
                            break;
                        }
                    }
                    if (objNext == null || sbGroup.Length == 0)
                    {
                        return false;
                    }
                    sbGroup.Append(" left join ").Append(objNext.m_strText.Trim()).Append(" on ")
                        .Append(string.Join(" and ", objNext.m_lstOnConditions.ToArray()));
                    setPlaced.Add(objNext);
                    lstPending.Remove(objNext);
                }
                lstGroups.Add(sbGroup.ToString());
            }

            // where留下: 非外连接条件, 与只跟常量比较的(+)条件
            foreach (string strCondition in lstNewConditions)
            {
                if (strCondition.Length > 0 && strCondition[0] == '\u0002')
                {
                    int intMark = strCondition.IndexOf('\u0002', 1);
                    if (dicItems[strCondition.Substring(1, intMark - 1)].m_lstDepends.Count > 0)
                    {
                        continue;
                    }
                    lstRemain.Add(strCondition.Substring(intMark + 1));
                    continue;
                }
                lstRemain.Add(strCondition);
            }
            p_lstConditions.Clear();
            p_lstConditions.AddRange(lstRemain);
            p_strFrom = string.Join(",", lstGroups.ToArray()) + "\n ";
            return true;
        }

        /// <summary>
        /// 同层的 rownum = 1 / rownum &lt;= n / rownum &lt; n 条件 -> limit
        /// </summary>
        private static bool s_blnRownumToLimit(string p_strSelectList, string p_strTail, List<string> p_lstConditions, ref string p_strLimit)
        {
            int intFound = -1;
            for (int i = 0; i < p_lstConditions.Count; i++)
            {
                if (p_lstConditions[i].IndexOf("rownum", StringComparison.OrdinalIgnoreCase) < 0
                    || !s_regRownumSelect.IsMatch(p_lstConditions[i]))
                {
                    continue;
                }
                if (intFound >= 0 || !s_regRownumFilter.IsMatch(s_regCommentHole.Replace(p_lstConditions[i], "")))
                {
                    return false;
                }
                intFound = i;
            }
            if (intFound < 0)
            {
                return false;
            }
            // 先筛行再聚合/去重的块不能改成limit
            if (s_regDistinct.IsMatch(p_strSelectList) || s_intFindTop(p_strTail, 0, p_strTail.Length, s_regGroup) >= 0
                || s_intFindTop(p_strSelectList, 0, p_strSelectList.Length, s_regAggregate) >= 0)
            {
                return false;
            }
            Match m = s_regRownumFilter.Match(s_regCommentHole.Replace(p_lstConditions[intFound], ""));
            string strValue = m.Groups[2].Value;
            switch (m.Groups[1].Value)
            {
                case "=":
                    if (strValue != "1")
                    {
                        return false;
                    }
                    p_strLimit = "1";
                    break;
                case "<=":
                    p_strLimit = strValue;
                    break;
                default:
                    long lngValue;
                    if (strValue.StartsWith("@"))
                    {
                        p_strLimit = "(" + strValue + " - 1)";
                    }
                    else if (long.TryParse(strValue, out lngValue))
                    {
                        p_strLimit = (lngValue - 1).ToString();
                    }
                    else
                    {
                        return false;
                    }
                    break;
            }
            p_lstConditions.RemoveAt(intFound);
            return true;
        }
        #endregion

        #region connect by
        private static readonly Regex s_regConnectBy = s_regKeyword(@"connect\s+by");
        private static readonly Regex s_regStartWith = s_regKeyword(@"start\s+with");
        private static readonly Regex s_regHierarchyEnd = s_regKeyword(@"connect\s+by|start\s+with|group\s+by|order\s+by|having|for\s+update");
        private static readonly Regex s_regNocycle = new Regex(@"^\s*nocycle(?![\w$#])", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regPrior = new Regex(@"(?<![\w$#.@\uE001])prior\s+(?:(" + c_strId + @")\s*\.\s*)?(" + c_strId + @")(?![\w$#]|\s*[.(])", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regColumn = new Regex(@"(?<![\w$#.@\uE001])(?:(" + c_strId + @")\s*\.\s*)?(" + c_strId + @")(?![\w$#]|\s*[.(])", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regSetOperatorBefore = new Regex(@"(?:union(?:\s+all)?|minus|intersect|except)\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly string[] s_arrConditionWords = { "and", "or", "not", "null", "is", "in", "like", "between", "exists", "select", "from", "where", "prior", "level" };

        /// <summary>
        /// 自后向前处理每个带connect by的select块(内层先改)
        /// </summary>
        private static string s_strRewriteConnectBy(string p_strCode)
        {
            if (p_strCode.IndexOf("connect", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return p_strCode;
            }
            MatchCollection mcSelect = s_regSelect.Matches(p_strCode);
            int intNo = 0;
            for (int k = mcSelect.Count - 1; k >= 0; k--)
            {
                p_strCode = s_strRewriteHierarchicalBlock(p_strCode, mcSelect[k].Index, ref intNo);
            }
            return p_strCode;
        }

        /// <summary>
        /// select 列 from 项 [where 条件] [start with 根条件] connect by [nocycle] 连接条件 [start with 根条件] [order by ...] 改成
        /// with recursive ora_cbN as (select 别名.*, 1 as level from 项 别名 [where 根条件]
        ///   union all select 别名.*, ora_prior.level + 1 from 项 别名 join ora_cbN ora_prior on 连接条件(prior x -> ora_prior.x))
        ///   cycle prior列 set ora_is_cycle using ora_path
        /// select 列 from ora_cbN 别名 where not 别名.ora_is_cycle and (条件) [order by ...];
        /// Oracle先连接、再遍历、后筛选: where留在遍历之后; 多个from项(或ansi连接)时, 连接条件与用到的列先放进 ora_srcN.
        /// 遇环(nocycle)不再下行. 形状不认识时不改
        /// </summary>
        private static string s_strRewriteHierarchicalBlock(string p_strCode, int p_intStart, ref int p_intNo)
        {
            int intEnd = s_intBlockEnd(p_strCode, p_intStart);
            int intSelectEnd = p_intStart + 6;
            int intConnect = s_intFindTop(p_strCode, intSelectEnd, intEnd, s_regConnectBy);
            int intFrom = s_intFindTop(p_strCode, intSelectEnd, intEnd, s_regFrom);
            if (intConnect < 0 || intFrom < 0 || intFrom > intConnect)
            {
                return p_strCode;
            }
            // 无start with时每行都是根
            int intStartWith = s_intFindTop(p_strCode, intFrom + 4, intEnd, s_regStartWith);
            int intHierarchy = intStartWith < 0 ? intConnect : Math.Min(intConnect, intStartWith);
            int intWhere = s_intFindTop(p_strCode, intFrom + 4, intHierarchy, s_regWhere);

            // connect by与start with子句(先后皆可, 须相连)
            int intConnectBody = intConnect + s_regConnectBy.Match(p_strCode, intConnect).Length;
            int intConnectEnd = s_intFindTop(p_strCode, intConnectBody, intEnd, s_regHierarchyEnd);
            intConnectEnd = intConnectEnd < 0 ? intEnd : intConnectEnd;
            int intTail = intConnectEnd;
            string strRoot = null;
            if (intStartWith >= 0)
            {
                int intStartBody = intStartWith + s_regStartWith.Match(p_strCode, intStartWith).Length;
                int intStartEnd = s_intFindTop(p_strCode, intStartBody, intEnd, s_regHierarchyEnd);
                intStartEnd = intStartEnd < 0 ? intEnd : intStartEnd;
                if (intConnect < intStartWith ? intConnectEnd != intStartWith : intStartEnd != intConnect)
                {
                    return p_strCode;
                }
                intTail = Math.Max(intConnectEnd, intStartEnd);
                strRoot = p_strCode.Substring(intStartBody, intStartEnd - intStartBody).Trim();
            }

            string strSelectList = p_strCode.Substring(intSelectEnd, intFrom - intSelectEnd);
            string strFrom = p_strCode.Substring(intFrom + 4, (intWhere >= 0 ? intWhere : intHierarchy) - intFrom - 4);
            string strWhere = intWhere >= 0 ? p_strCode.Substring(intWhere + 5, intHierarchy - intWhere - 5).Trim() : null;
            string strConnect = p_strCode.Substring(intConnectBody, intConnectEnd - intConnectBody);
            string strTail = p_strCode.Substring(intTail, intEnd - intTail);
            Match mNocycle = s_regNocycle.Match(strConnect);
            if (mNocycle.Success)
            {
                strConnect = strConnect.Substring(mNocycle.Length);
            }
            strConnect = strConnect.Trim();

            p_intNo++;
            string strCte = "ora_cb" + p_intNo;
            string strSourceCte = null;
            string strSource;
            string strAlias;
            List<string> lstFromParts = s_lstSplitTop(strFrom, ',');
            string strFirst = s_regCommentHole.Replace(lstFromParts[0], " ").Trim();
            Match mTable = s_regTableItem.Match(strFirst);
            if (lstFromParts.Count == 1 && mTable.Success && !(mTable.Groups[2].Success && s_blnIsReserved(mTable.Groups[2].Value)))
            {
                // 单表
                strAlias = mTable.Groups[2].Success ? mTable.Groups[2].Value : mTable.Groups[1].Value;
                strSource = strFirst.Substring(0, mTable.Groups[1].Index + mTable.Groups[1].Length);
            }
            else if (lstFromParts.Count == 1 && strFirst.StartsWith("(") && s_intFindTop(strFirst, 0, strFirst.Length, s_regJoin) < 0)
            {
                // 有别名的子查询
                int intClose = s_intMatchParen(strFirst, 0);
                Match mAlias = intClose > 0 ? s_regSubqueryAlias.Match(strFirst.Substring(intClose + 1)) : Match.Empty;
                if (!mAlias.Success || !mAlias.Groups[1].Success || s_blnIsReserved(mAlias.Groups[1].Value))
                {
                    return p_strCode;
                }
                strAlias = mAlias.Groups[1].Value;
                strSource = "ora_src" + p_intNo;
                strSourceCte = strFirst.Substring(1, intClose - 1);
            }
            else
            {
                // 多个from项或ansi连接: 连接条件(涉及两个以上from项或带(+))放进ora_srcN, 其余条件遍历后筛选;
                // 列、根条件、连接条件、筛选条件与排序用到的 项.列 作为ora_srcN的列, 去掉限定
                List<string> lstNames = new List<string>();
                foreach (string strPart in lstFromParts)
                {
                    foreach (Match mName in Regex.Matches(strPart, @"(?:^|\bjoin\s+)\s*(?:" + c_strId + @"\s*\.\s*)?" + c_strId + @"(?:\s+(?:as\s+)?(?!on\b|left\b|right\b|inner\b|full\b|join\b|cross\b)(" + c_strId + @"))?", RegexOptions.IgnoreCase))
                    {
                        Match mItem = s_regTableItem.Match(mName.Value.Substring(mName.Value.ToLowerInvariant().StartsWith("join") ? 4 : 0));
                        if (mItem.Success)
                        {
                            lstNames.Add(mItem.Groups[2].Success ? mItem.Groups[2].Value : mItem.Groups[1].Value);
                        }
                    }
                }
                List<string> lstJoin = new List<string>();
                List<string> lstFilter = new List<string>();
                if (strWhere != null)
                {
                    List<string> lstConditions = s_lstSplitConditions(strWhere);
                    if (lstConditions == null)
                    {
                        lstJoin.Add(strWhere);
                    }
                    else
                    {
                        foreach (string strCondition in lstConditions)
                        {
                            List<string> lstRefs = new List<string>();
                            foreach (Match mRef in s_regQualified.Matches(strCondition))
                            {
                                if (lstNames.Exists(delegate(string p_strName) { return string.Equals(p_strName, mRef.Groups[1].Value, StringComparison.OrdinalIgnoreCase); })
                                    && !lstRefs.Contains(mRef.Groups[1].Value.ToLowerInvariant()))
                                {
                                    lstRefs.Add(mRef.Groups[1].Value.ToLowerInvariant());
                                }
                            }
                            (lstRefs.Count > 1 || s_regPlusMark.IsMatch(strCondition) ? lstJoin : lstFilter).Add(strCondition);
                        }
                    }
                }
                string strFilter = string.Join(" and ", lstFilter.ToArray());
                Regex regItemColumn = new Regex(@"(?<![\w$#.@\uE001])(" + string.Join("|", lstNames.ConvertAll<string>(Regex.Escape).ToArray()) + @")\s*\.\s*(" + c_strId + @")(?![\w$#])", RegexOptions.IgnoreCase);
                Dictionary<string, string> dicColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match mColumn in regItemColumn.Matches(strSelectList + " " + strConnect + " " + (strRoot ?? "") + " " + strFilter + " " + strTail))
                {
                    string strColumn = mColumn.Groups[1].Value + "." + mColumn.Groups[2].Value;
                    string strKnown;
                    if (dicColumns.TryGetValue(mColumn.Groups[2].Value, out strKnown) && !string.Equals(strKnown, strColumn, StringComparison.OrdinalIgnoreCase))
                    {
                        return p_strCode;
                    }
                    dicColumns[mColumn.Groups[2].Value] = strColumn;
                }
                if (lstNames.Count == 0 || dicColumns.Count == 0)
                {
                    return p_strCode;
                }
                strSourceCte = "select " + string.Join(", ", new List<string>(dicColumns.Values).ToArray()) + " from " + strFrom.Trim()
                    + (lstJoin.Count > 0 ? " where " + string.Join(" and ", lstJoin.ToArray()) : "");
                strSelectList = regItemColumn.Replace(strSelectList, "$2");
                strConnect = regItemColumn.Replace(strConnect, "$2");
                strRoot = strRoot == null ? null : regItemColumn.Replace(strRoot, "$2");
                strWhere = lstFilter.Count > 0 ? regItemColumn.Replace(strFilter, "$2") : null;
                strTail = regItemColumn.Replace(strTail, "$2");
                strSource = "ora_src" + p_intNo;
                strAlias = strSource;
            }

            // 连接条件: prior 列 -> ora_prior.列, 其余无限定的列 -> 别名.列; prior列即遇环判断的列
            List<string> lstPriorColumns = new List<string>();
            string strJoinOn = s_regPrior.Replace(strConnect, delegate(Match m)
            {
                if (!lstPriorColumns.Contains(m.Groups[2].Value.ToLowerInvariant()))
                {
                    lstPriorColumns.Add(m.Groups[2].Value.ToLowerInvariant());
                }
                return "ora_prior." + m.Groups[2].Value;
            });
            if (lstPriorColumns.Count == 0)
            {
                return p_strCode;
            }
            strJoinOn = s_regColumn.Replace(strJoinOn, delegate(Match m)
            {
                if (m.Groups[1].Success || Array.IndexOf(s_arrConditionWords, m.Groups[2].Value.ToLowerInvariant()) >= 0)
                {
                    return m.Value;
                }
                return strAlias + "." + m.Value;
            });

            StringBuilder sbBlock = new StringBuilder();
            sbBlock.Append("with recursive ");
            if (strSourceCte != null)
            {
                sbBlock.Append(strSource).Append(" as (").Append(strSourceCte).Append("),\n ");
            }
            string strItem = strSource + " " + strAlias;
            sbBlock.Append(strCte).Append(" as (select ").Append(strAlias).Append(".*, 1 as level from ").Append(strItem).Append(strRoot != null ? " where " + strRoot : "")
                .Append("\n union all select ").Append(strAlias).Append(".*, ora_prior.level + 1 from ").Append(strItem)
                .Append(" join ").Append(strCte).Append(" ora_prior on ").Append(strJoinOn).Append(")\n cycle ")
                .Append(string.Join(", ", lstPriorColumns.ToArray())).Append(" set ora_is_cycle using ora_path\n")
                .Append("select").Append(strSelectList).Append("from ").Append(strCte).Append(" ").Append(strAlias)
                .Append(" where not ").Append(strAlias).Append(".ora_is_cycle")
                .Append(strWhere != null ? " and (" + strWhere + "\n)" : "").Append(" ").Append(strTail.TrimStart());
            string strBlock = sbBlock.ToString();
            // union的分支: with须在括号中
            if (s_regSetOperatorBefore.IsMatch(s_regCommentHole.Replace(p_strCode.Substring(0, p_intStart), " "))
                || (intEnd < p_strCode.Length && s_regSetOperator.Match(p_strCode, intEnd).Success))
            {
                strBlock = "(" + strBlock + ")";
            }
            return p_strCode.Substring(0, p_intStart) + strBlock + p_strCode.Substring(intEnd);
        }
        #endregion

        #region decode, nvl
        private static readonly Regex s_regDecode = new Regex(@"(?<![\w$#.\uE001])decode\s*\(", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regNvl = new Regex(@"(?<![\w$#.\uE001])nvl\s*\(", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex s_regNumber = new Regex(@"^(\s*)(-?\d+(?:\.\d+)?)(\s*)$", RegexOptions.Compiled);
        private static readonly Regex s_regInteger = new Regex(@"^(\s*)(-?\d+)(\s*)$", RegexOptions.Compiled);

        /// <summary>
        /// decode(表达式, 值1, 结果1, 值2, 结果2, ..., 缺省) 中数字常量的值写成'值'
        /// </summary>
        private static string s_strRewriteDecodeKeys(string p_strCode)
        {
            return s_strQuoteNumberArguments(p_strCode, s_regDecode, s_regNumber, 1, 2, 1);
        }

        /// <summary>
        /// 参数多于8个的decode(orafce最多8个), 及结果中有除法的decode(Oracle只算选中的结果, orafce全算, 除零报错) 写成case;
        /// decode中null与null相等, 用is not distinct from
        /// </summary>
        private static string s_strRewriteLongDecode(string p_strCode)
        {
            MatchCollection mcDecode = s_regDecode.Matches(p_strCode);
            for (int k = mcDecode.Count - 1; k >= 0; k--)
            {
                int intOpen = mcDecode[k].Index + mcDecode[k].Length - 1;
                int intClose = s_intMatchParen(p_strCode, intOpen);
                if (intClose < 0)
                {
                    continue;
                }
                List<string> lstArgs = s_lstSplitTop(p_strCode.Substring(intOpen + 1, intClose - intOpen - 1), ',');
                if (lstArgs.Count <= 8 && !lstArgs.Exists(a => a.Contains("/")))
                {
                    continue;
                }
                StringBuilder sbCase = new StringBuilder("(case");
                int i = 1;
                for (; i + 1 < lstArgs.Count; i += 2)
                {
                    sbCase.Append(" when (").Append(lstArgs[0].Trim()).Append(") is not distinct from ").Append(lstArgs[i].Trim())
                        .Append(" then ").Append(lstArgs[i + 1].Trim());
                }
                if (i < lstArgs.Count)
                {
                    sbCase.Append(" else ").Append(lstArgs[i].Trim());
                }
                sbCase.Append(" end)");
                p_strCode = p_strCode.Substring(0, mcDecode[k].Index) + sbCase.ToString() + p_strCode.Substring(intClose + 1);
            }
            return p_strCode;
        }

        /// <summary>
        /// nvl(表达式, 整数) 的整数写成'整数'(小数不改: orafce的nvl(numeric, integer)会把'0.5'当整数)
        /// </summary>
        private static string s_strRewriteNvlDefault(string p_strCode)
        {
            return s_strQuoteNumberArguments(p_strCode, s_regNvl, s_regInteger, 1, 1, 0);
        }

        /// <summary>
        /// 函数调用中第p_intFirst, p_intFirst+p_intStep, ... 个参数(其后至少还有p_intAfter个参数)是数字常量时加引号
        /// </summary>
        private static string s_strQuoteNumberArguments(string p_strCode, Regex p_regCall, Regex p_regNumber, int p_intFirst, int p_intStep, int p_intAfter)
        {
            MatchCollection mcCall = p_regCall.Matches(p_strCode);
            for (int k = mcCall.Count - 1; k >= 0; k--)
            {
                int intOpen = mcCall[k].Index + mcCall[k].Length - 1;
                int intClose = s_intMatchParen(p_strCode, intOpen);
                if (intClose < 0)
                {
                    continue;
                }
                List<string> lstArgs = s_lstSplitTop(p_strCode.Substring(intOpen + 1, intClose - intOpen - 1), ',');
                bool blnChanged = false;
                for (int i = p_intFirst; i + p_intAfter < lstArgs.Count; i += p_intStep)
                {
                    Match m = p_regNumber.Match(lstArgs[i]);
                    if (m.Success)
                    {
                        lstArgs[i] = m.Groups[1].Value + "'" + m.Groups[2].Value + "'" + m.Groups[3].Value;
                        blnChanged = true;
                    }
                }
                if (blnChanged)
                {
                    p_strCode = p_strCode.Substring(0, intOpen + 1) + string.Join(",", lstArgs.ToArray()) + p_strCode.Substring(intClose);
                }
            }
            return p_strCode;
        }
        #endregion
    }
}
