/*
 * Builds and runs a high-cost statistics query over inpatient charges, returning one row per
 * patient, department, stay length and diagnosis with summed total, insurance, account and
 * item-entry amounts. m_lngGetSBcostCP checks the caller's privilege, normalises the pay-type list
 * and builds an optional filter on the per-charge total. It then picks an admission-date or
 * discharge-date SQL template and replaces its bracketed placeholders with IN lists of positional
 * parameters or with literal fragments. The private helpers validate a comparison operator,
 * canonicalise a money value and quote a pay-type list, so only checked text is spliced into the
 * SQL. Parameters must be filled in the order their placeholders appear in the text: category ids,
 * department ids, two DateTime bounds, then two string bounds.
 */
using System;
using System.Collections;
using jalmeDor;
using System.Data;
using System.Globalization;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsReport : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Returns the privilege-check value, the data service's result, or -1 when the privilege
        /// check fails; rows go to p_dtbResult. p_strRptType selects which date the period applies
        /// to. str_Arr holds calculation category ids that limit the expenses sub-sum, DeptIDArr
        /// limits discharge departments, and strTotalMoney holds a start amount, an end amount and
        /// an operator text. str_Arr and strDiagnose must be non-null, and so must DeptIDArr when
        /// str_Arr is not empty.
        /// </summary>
        public long m_lngGetSBcostCP(IPrincipal p_objPrincipal, int p_strRptType, string p_strStartDate, string p_strEndDate,
                                               string RptID, ArrayList DeptIDArr, string[] str_Arr,
                                               string strDiagnose, string[] strTotalMoney,
                                               out DataTable p_dtbResult,string p_strHjalririaID)
        {
            // Assigned first so the out parameter is set on the early return below; it stays null
            // if the query is never run.
            p_dtbResult = null;
            long lngRes = 0;
            string strSql = string.Empty;
            string strTemp1 = string.Empty;

            // The privilege check is keyed by this class and method name; any negative result
            // stops the method before any SQL is built.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetSBcostCP");

            if (lngRes < 0)
            {
                return -1;
            }

            // The hjalriria id is concatenated into quoted literals, so single quotes are doubled
            // to keep it inside them.
            if (p_strHjalririaID != null) p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            // Turns the pay-type ids into a comma list for the IN clause: all-digit items stay
            // bare and others become quoted literals, e.g. "1, x" becomes "1,'x'".
            RptID = m_strFormatPayTypeList(RptID);

            #region 临床路径高额费用统计

            // strTemp1 becomes the WHERE clause placed after the derived table t, so it filters
            // each charge row by its own totalsum_mny before the outer GROUP BY sums them; when
            // strTotalMoney is null it stays empty and the placeholder is removed.
            if (strTotalMoney != null && strTotalMoney != null)
            {
                string strStart = strTotalMoney[0].ToString();
                string strEnd = strTotalMoney[1].ToString();
                // The number of ';'-separated pieces in the third element picks the mode: one
                // piece is a single operator comparison, two pieces means BETWEEN start and end
                // (the pieces themselves are then not read), and anything else drops the filter.
                // For example ">=" with start "5000" gives "where totalmoney  >= 5000".
                string[] strNum = strTotalMoney[2].ToString().Split(new char[] { ';' });
                if (strNum.Length == 1)
                {
                    // An operator outside the accepted set throws ArgumentException here, outside
                    // the try block, so it reaches the caller rather than the log.
                    if (!string.IsNullOrEmpty(strStart))
                    {
                        strTemp1 = "where totalmoney " + m_strCheckOperator(strNum[0].ToString()) + m_strFormatMoney(strStart) + "";
                    }
                    // When both start and end are filled, this assignment runs second, so only the
                    // end amount is compared with the operator.
                    if (!string.IsNullOrEmpty(strEnd))
                    {
                        strTemp1 = "where totalmoney " + m_strCheckOperator(strNum[0].ToString()) + m_strFormatMoney(strEnd) + "";
                    }
                }
                else if (strNum.Length == 2)
                {
                    // BETWEEN includes both ends; both amounts must parse as numbers or
                    // m_strFormatMoney throws, again before the try block.
                    strTemp1 = "where totalmoney between " + m_strFormatMoney(strStart) + " and " + m_strFormatMoney(strEnd) + "";
                }
                else
                {
                    strTemp1 = "";
                }
            }
            #endregion

            #region 编写sql
            if (p_strRptType == 0)//入院日统计
            {
                // The inner query yields one row per charge record of a stay, with the stay
                // length, the charge's total, insurance and account sums, and the sum of its item
                // entries (limited by [strTemp]); the outer query sums those per patient,
                // department, stay length and diagnosis. The stay length rounds discharge minus
                // admission to whole days and counts 0 as 1, so 0.3 days gives 1 and 2.6 gives 3.
                // Every table is matched on the same hjalriria id, and the period is tested twice:
                // once with DateTime parameters and once with to_date on the string bounds.
                strSql = @"select t.lastname_vchr,t.inpatientid_chr,
                                   t.deptname_vchr,
                                   t.hjalririadays,
                                   sum(t.totalmoney) as totalmoney,
                                   sum(t.sbmoney) as sbmoney,
                                   sum(t.acctmoney) as acctmoney,
                                   nvl(sum(t.expenses),0) as expenses,
                                   t.diagnose_vchr
                            from (select b.lastname_vchr,b.inpatientid_chr,
                                   c.deptname_vchr,
                                   decode(round(d.outhjalriria_dat - a.inpatient_dat),
                                          0,
                                          1,
                                          round(d.outhjalriria_dat - a.inpatient_dat)) as hjalririadays,
                                   e.totalsum_mny as totalmoney,
                                   e.sbsum_mny as sbmoney,
                                   e.acctsum_mny as acctmoney,
                                   (select sum(f.totalmoney_dec) as totalmoney_dec
                                     from t_opr_bih_chargeitementry f
                                    where e.chargeno_chr = f.chargeno_chr and f.hjalririaid_chr='"+p_strHjalririaID+@"'
                                      [strTemp]) as expenses,
                                   d.diagnose_vchr
                              from t_opr_bih_register        a,
                                   t_bse_patient             b,
                                   t_bse_deptdesc            c,
                                   t_opr_bih_leave           d,
                                   t_opr_bih_charge          e
                             where a.patientid_chr = b.patientid_chr(+)
                               and c.deptid_chr = d.outdeptid_chr
                               and a.registerid_chr = d.registerid_chr(+)
                               and a.registerid_chr = e.registerid_chr(+)                               
                               and e.status_int = 1
 and a.hjalririaid_chr='"+p_strHjalririaID+@"' and b.hjalririaid_chr(+)='"+p_strHjalririaID+@"' and c.hjalririaid_chr='"+p_strHjalririaID+@"'
 and d.hjalririaid_chr(+)='"+p_strHjalririaID+@"' and e.hjalririaid_chr(+)='"+p_strHjalririaID+@"'
                               [strTemp2]
                               and d.status_int = 1
                               [m_strTemp3]
                               and a.status_int = 1
                               and a.paytypeid_chr in ("+RptID+@")
                               and a.inpatient_dat between ? and ?
                               and a.inpatient_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                             group by b.lastname_vchr,b.inpatientid_chr,
                                      c.deptname_vchr,
                                      d.outhjalriria_dat,
                                      a.inpatient_dat,
                                      e.totalsum_mny,
                                      e.sbsum_mny,
                                      e.acctsum_mny,
                                      e.chargeno_chr,
                                      d.diagnose_vchr) t
                                      [Totalmoney_dec]
                               group by   t.lastname_vchr,t.inpatientid_chr,
                                           t.deptname_vchr,
                                           t.hjalririadays,
                                           t.diagnose_vchr";
            }
            else if (p_strRptType == 1)//出院日统计
            {
                // Same query as the admission template except that both period conditions test
                // d.outhjalriria_dat, the discharge date; any p_strRptType other than 0 or 1
                // leaves strSql empty.
                strSql = @"select t.lastname_vchr,t.inpatientid_chr,
                                   t.deptname_vchr,
                                   t.hjalririadays,
                                   sum(t.totalmoney) as totalmoney,
                                   sum(t.sbmoney) as sbmoney,
                                   sum(t.acctmoney) as acctmoney,
                                   nvl(sum(t.expenses),0) as expenses,
                                   t.diagnose_vchr
                            from (select b.lastname_vchr,b.inpatientid_chr,
                                   c.deptname_vchr,
                                   decode(round(d.outhjalriria_dat - a.inpatient_dat),
                                          0,
                                          1,
                                          round(d.outhjalriria_dat - a.inpatient_dat)) as hjalririadays,
                                   e.totalsum_mny as totalmoney,
                                   e.sbsum_mny as sbmoney,
                                   e.acctsum_mny as acctmoney,
                                   (select sum(f.totalmoney_dec) as totalmoney_dec
                                     from t_opr_bih_chargeitementry f
                                    where e.chargeno_chr = f.chargeno_chr and f.hjalririaid_chr='" + p_strHjalririaID + @"'
                                      [strTemp]) as expenses,
                                   d.diagnose_vchr
                              from t_opr_bih_register        a,
                                   t_bse_patient             b,
                                   t_bse_deptdesc            c,
                                   t_opr_bih_leave           d,
                                   t_opr_bih_charge          e
                             where a.patientid_chr = b.patientid_chr(+)
                               and c.deptid_chr = d.outdeptid_chr
                               and a.registerid_chr = d.registerid_chr(+)
                               and a.registerid_chr = e.registerid_chr(+)
                               and e.status_int = 1
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
                               [strTemp2]
                               and d.status_int = 1
                               [m_strTemp3]
                               and a.status_int = 1
                               and a.paytypeid_chr in (" + RptID + @")
                               and d.outhjalriria_dat between ? and ?
                               and d.outhjalriria_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                             group by b.lastname_vchr,b.inpatientid_chr,
                                      c.deptname_vchr,
                                      d.outhjalriria_dat,
                                      a.inpatient_dat,
                                      e.totalsum_mny,
                                      e.sbsum_mny,
                                      e.acctsum_mny,
                                      e.chargeno_chr,
                                      d.diagnose_vchr) t
                                      [Totalmoney_dec]
                              group by t.lastname_vchr,t.inpatientid_chr,
                                       t.deptname_vchr,
                                       t.hjalririadays,
                                       t.diagnose_vchr";
            }
            #endregion

            #region 编写诊断的sql
            string StrTemp = string.Empty;

            // The diagnosis filter goes into [m_strTemp3] as a literal: quotes are doubled and the
            // text may match anywhere within d.diagnose_vchr, so "abc" matches "xabcy". A blank or
            // whitespace-only value yields a single space, which removes the filter. ToString is
            // called on strDiagnose here, before the try block, so it must not be null.
            if (strDiagnose.ToString().Trim() != "" && strDiagnose.ToString().Trim() != null)//如果诊断不为空
            {
                StrTemp = " and d.diagnose_vchr like '%" + strDiagnose.ToString().Replace("'", "''") + "%'";
            }
            else
            {
                StrTemp = " ";
            }
            #endregion

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] p_objPars = null;

                // Three branches fill p_objPars in the positional order of the placeholders in the
                // SQL text: category ids from [strTemp], then department ids from [strTemp2], then
                // the two DateTime bounds, then the two string bounds for to_date. With 2
                // categories and 3 departments there are 9 parameters: 0-1 categories, 2-4
                // departments, 5-6 DateTime and 7-8 strings.
                if (str_Arr.Length > 0)
                {
                    if (DeptIDArr.Count > 0)
                    {
                        // The size covers every category and department id plus the four date
                        // bounds.
                        objTableService.CreateDatabaseParameter(str_Arr.Length + DeptIDArr.Count + 4, out p_objPars);

                        string strTemp = " and f.calccateid_chr in (";
                        for (int i = 0; i < str_Arr.Length; i++)
                        {
                            p_objPars[i].Value = str_Arr[i].ToString();
                            strTemp += "?,";
                        }
                        // The trailing comma is removed, so two ids give " and f.calccateid_chr in
                        // (?,?)".
                        strTemp = strTemp.TrimEnd(new char[] { ',' }) + ")";
                        strSql = strSql.Replace("[strTemp]", strTemp);

                        string strTemp2 = " and d.outdeptid_chr in (";
                        for (int i = 0; i < DeptIDArr.Count; i++)
                        {
                            // Department values follow the category values, offset by
                            // str_Arr.Length.
                            p_objPars[str_Arr.Length + i].Value = DeptIDArr[i].ToString();
                            strTemp2 += "?,";
                        }
                        strTemp2 = strTemp2.TrimEnd(new char[] { ',' }) + ")";
                        strSql = strSql.Replace("[strTemp2]", strTemp2);

                        // The day boundaries are appended so the end date is included up to
                        // 23:59:59; a start or end text that does not parse throws here and is
                        // caught and logged below.
                        p_objPars[str_Arr.Length + DeptIDArr.Count].Value = DateTime.Parse(p_strStartDate + " 00:00:00");
                        p_objPars[str_Arr.Length + DeptIDArr.Count + 1].Value = DateTime.Parse(p_strEndDate + " 23:59:59");

                        // The same bounds are also passed as plain strings for the to_date(?,
                        // 'yyyy-mm-dd hh24:mi:ss') pair, so the date texts must fit that mask.
                        p_objPars[str_Arr.Length + DeptIDArr.Count + 2].Value = p_strStartDate + " 00:00:00";
                        p_objPars[str_Arr.Length + DeptIDArr.Count + 3].Value = p_strEndDate + " 23:59:59";

                    }
                    else
                    {
                        objTableService.CreateDatabaseParameter(str_Arr.Length + 4, out p_objPars);

                        string strTemp = " and f.calccateid_chr in (";
                        for (int i = 0; i < str_Arr.Length; i++)
                        {
                            p_objPars[i].Value = str_Arr[i].ToString();
                            strTemp += "?,";
                        }
                        strTemp = strTemp.TrimEnd(new char[] { ',' }) + ")";
                        strSql = strSql.Replace("[strTemp]", strTemp);

                        // With no department list the placeholder becomes a space, and the date
                        // bounds start right after the category values.
                        strSql = strSql.Replace("[strTemp2]", " ");

                        p_objPars[str_Arr.Length].Value = DateTime.Parse(p_strStartDate + " 00:00:00");
                        p_objPars[str_Arr.Length + 1].Value = DateTime.Parse(p_strEndDate + " 23:59:59");

                        p_objPars[str_Arr.Length + 2].Value = p_strStartDate + " 00:00:00";
                        p_objPars[str_Arr.Length + 3].Value = p_strEndDate + " 23:59:59";
                    }
                }
                else
                {
                    // Without categories the expenses sub-sum covers every item entry of the
                    // charge; on this path a null DeptIDArr counts as empty.
                    strSql = strSql.Replace("[strTemp]", " ");

                    int intDeptCount = DeptIDArr == null ? 0 : DeptIDArr.Count;
                    objTableService.CreateDatabaseParameter(intDeptCount + 4, out p_objPars);

                    string strTemp2 = " ";
                    if (intDeptCount > 0)
                    {
                        strTemp2 = " and d.outdeptid_chr in (";
                        for (int i = 0; i < intDeptCount; i++)
                        {
                            p_objPars[i].Value = DeptIDArr[i].ToString();
                            strTemp2 += "?,";
                        }
                        strTemp2 = strTemp2.TrimEnd(new char[] { ',' }) + ")";
                    }
                    strSql = strSql.Replace("[strTemp2]", strTemp2);

                    // With no departments intDeptCount is 0, so the four date bounds occupy
                    // indices 0 to 3.
                    p_objPars[intDeptCount].Value = DateTime.Parse(p_strStartDate + " 00:00:00");
                    p_objPars[intDeptCount + 1].Value = DateTime.Parse(p_strEndDate + " 23:59:59");

                    p_objPars[intDeptCount + 2].Value = p_strStartDate + " 00:00:00";
                    p_objPars[intDeptCount + 3].Value = p_strEndDate + " 23:59:59";
                }

                // These two placeholders carry literal text only, so they add no parameters and
                // can be replaced after the parameter array is filled.
                strSql = strSql.Replace("[m_strTemp3]", StrTemp);
                strSql = strSql.Replace("[Totalmoney_dec]", strTemp1);

                // Its return value becomes the method result, and p_dtbResult receives the rows.
                lngRes = objTableService.lngGetDataTableWithParameters(strSql, out p_dtbResult, p_objPars);
                objTableService.Dispose();
                objTableService = null;
            }
            catch (Exception excep)
            {
                // Any exception in the try block is logged and not rethrown, so the method then
                // returns the privilege-check value and p_dtbResult may remain null.
                jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                log.LogError(excep);
            }

            return lngRes;
        }

        /// <summary>
        /// Accepts only the seven listed comparison operators after trimming and returns them
        /// padded with spaces, so "&gt;= " becomes " &gt;= ". Anything else, including an empty
        /// string, throws ArgumentException naming strTotalMoney as the parameter, and a null input
        /// fails at Trim.
        /// </summary>
        private static string m_strCheckOperator(string p_strOperator)
        {
            string strOp = p_strOperator.Trim();
            switch (strOp)
            {
                case "=":
                case "<>":
                case "!=":
                case ">":
                case ">=":
                case "<":
                case "<=":
                    return " " + strOp + " ";
                default:
                    throw new ArgumentException("Invalid comparison operator.", "strTotalMoney");
            }
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Number, which allows surrounding
        /// spaces, a sign, a '.' decimal point and ',' thousands separators, then prints the
        /// decimal back in invariant form. So " 1,234.50 " becomes "1234.50", only digits, sign and
        /// point reach the SQL, and non-numeric text throws FormatException.
        /// </summary>
        private static string m_strFormatMoney(string p_strValue)
        {
            decimal decValue = decimal.Parse(p_strValue.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
            return decValue.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each comma-separated item is trimmed. Items made only of digits pass bare; others lose
        /// one pair of surrounding quotes if present and are re-quoted with inner quotes doubled.
        /// So "1, 02,'A',B'C" becomes "1,02,'A','B''C'", and null becomes an empty string.
        /// </summary>
        private static string m_strFormatPayTypeList(string p_strIDs)
        {
            if (p_strIDs == null)
            {
                return string.Empty;
            }
            string[] strItems = p_strIDs.Split(new char[] { ',' });
            for (int i = 0; i < strItems.Length; i++)
            {
                string strItem = strItems[i].Trim();
                // An empty item starts as not-digits, so it is quoted as '' rather than left bare.
                bool blnDigits = strItem.Length > 0;
                foreach (char c in strItem)
                {
                    if (!char.IsDigit(c)) { blnDigits = false; break; }
                }
                if (blnDigits)
                {
                    strItems[i] = strItem;
                    continue;
                }
                if (strItem.Length >= 2 && strItem.StartsWith("'") && strItem.EndsWith("'"))
                {
                    strItem = strItem.Substring(1, strItem.Length - 2);
                }
                strItems[i] = "'" + strItem.Replace("'", "''") + "'";
            }
            return string.Join(",", strItems);
        }
    }
}
