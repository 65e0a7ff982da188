/*
 * Prints medical-insurance settlement forms for one inpatient through DataWindow DataStores: a
 * trial settlement summary, a trial settlement detail sheet, and a list of self-paid items. Each
 * print method first asks a clsDcl_Report object for patient rows and insurance figures, returns
 * without printing when key data is missing, then picks a DataWindow object by the patient's pay
 * type ID. It fills an inserted row, or two child windows, and prints. The pay type ID list from
 * the constructor is the only instance state; the summary and self-paid item methods pass it to
 * their queries. In the two trial-settlement methods a failed query is logged and shown in a
 * message box, and an error while filling the form is shown as a warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.ValueObject.Query;
using jalmeDor.Ipd.Public;


namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 东源医保打印接口
    /// </summary>
    public class clsYBReportPrint_HY
    {
        /// <summary>
        /// 医保类别格式化后的ID数组
        /// </summary>
        private List<string> m_lstPayTypeID = new List<string>();

        /// <summary>
        /// Copies the given pay type IDs into m_lstPayTypeID. A null or empty array leaves the list
        /// empty. In that case m_mthPrintYBTrialBalanceTable returns before querying, and
        /// m_mthPrintZfItem_HY passes an empty array to its queries.
        /// </summary>
        public clsYBReportPrint_HY(string[] p_strPayTypeIDArr)
        {
            if (p_strPayTypeIDArr != null
                && p_strPayTypeIDArr.Length > 0)
            {
                m_lstPayTypeID.AddRange(p_strPayTypeIDArr);
            }
        }

        /// <summary>
        /// DataWindow Modify 文本中的引号转义
        /// </summary>
        private static string m_strEscapeModifyText(string p_strText)
        {
            // Null or empty text is returned as given, so callers can pass any field value
            // straight through.
            if (string.IsNullOrEmpty(p_strText))
            {
                return p_strText;
            }
            // The tilde is the DataWindow escape character, so tildes are doubled first and then
            // every single quote is prefixed with one. Doing it the other way round would double
            // the tildes just added for the quotes. Example: a~b's becomes a~~b~'s, which then
            // fits inside the single-quoted Text value the callers build.
            return p_strText.Replace("~", "~~").Replace("'", "~'");
        }

        /// <summary>
        /// 试算结算清单
        /// </summary>
        public void m_mthPrintYBTrialBalanceTable(string p_strRegisterID, bool p_blnPrintDouble)
        {
            // Without a registration ID there is nothing to query, so no form is printed.
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return;
            }

            // The trial balance query is filtered by the constructor's pay type IDs; with none,
            // the method returns before any server call.
            if (m_lstPayTypeID.Count <= 0)
            {
                return;
            }
             
             // These outputs stay null if the query throws; they are checked after the finally
             // block.
             DataTable m_objPatient = null;
             DataTable m_objYBInvoiceInfo = null;
             clsYBFliedHY_VO m_objYbSubmitFieldList = null;

             clsDcl_Report m_objTrialBalance = new clsDcl_Report();
             try
             {
                 // Success is judged by the patient table and field object checks further down,
                 // not by m_lngRes.
                 long m_lngRes = m_objTrialBalance.m_lngDclYBTrialBalanceInfo(p_strRegisterID,
                     m_lstPayTypeID.ToArray(),
                   out m_objPatient, out m_objYBInvoiceInfo, out m_objYbSubmitFieldList);
             }
             catch (Exception m_objError)
             {
                 // On a query exception the error is logged and shown, and the method ends; the
                 // finally block still runs first.
                 clsLogText objLogger = new clsLogText();
                 objLogger.LogError("连接中间件(clsYBReportQuery_HY_Serv)操作异常，" + m_objError.Message);
                
                 MessageBox.Show(m_objError.Message);
                 return;
             }
             finally
             {
                 // Runs on both success and failure, so the report object is released before any
                 // DataStore work begins.
                 m_objTrialBalance.Dispose();
                 m_objTrialBalance = null;
             }

            // Only the first patient row is read below, so an empty table means no form.
            if (m_objPatient == null || m_objPatient.Rows.Count <= 0)
            {
                return;
            }


            // Every amount on the summary comes from this object, so without it nothing is
            // printed.
            if (m_objYbSubmitFieldList == null)
            {
                return;
            }

            try
            {
                DataStore m_objDataStroe = new DataStore();
                #region 按医保类别选择报表
                // The library list is assigned before the DataWindow object name so the name is
                // looked up in the ipd.charge libraries.
                m_objDataStroe.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
                // Pay types 0010 and 0011 get no summary form here and return without printing;
                // m_mthPrintYBTrialDetialTable gives them their own layout. Every other pay type
                // uses d_bih_yb_trialbalance_hy.
                if (m_objPatient.Rows[0]["paytypeid_chr"].ToString() == "0010" ||
                    m_objPatient.Rows[0]["paytypeid_chr"].ToString() == "0011")
                {
                    return;
                }
                else
                {
                    //其他的医保
                    m_objDataStroe.DataWindowObject = "d_bih_yb_trialbalance_hy";
                }
                #endregion

                // InsertRow(0) appends a single row, and every field below is written into it as
                // text.
                int m_intDataRow = m_objDataStroe.InsertRow(0);

                DataRow m_objRow = m_objPatient.Rows[0];
                m_objDataStroe.SetItemString(m_intDataRow, "col_medicalinsuranceno", m_objRow["insuranceid_vchr"].ToString().Trim());
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhjalririano", m_objRow["inpatientid_chr"].ToString().Trim());
                m_objDataStroe.SetItemString(m_intDataRow, "col_hjalririaname", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR);
                m_objDataStroe.SetItemString(m_intDataRow, "col_name", m_objRow["lastname_vchr"].ToString().Trim());
                m_objDataStroe.SetItemString(m_intDataRow, "col_sex", m_objRow["sex_chr"].ToString().Trim());
                // Both worker boxes are cleared first, so exactly one of them gets the tick below.
                m_objDataStroe.SetItemString(m_intDataRow, "col_townworker", "");
                m_objDataStroe.SetItemString(m_intDataRow, "col_foreignworkers", "");
                bool m_blnIsTownMemeber = true;
                string m_strTmpPayTypeID = m_objRow["paytypeid_chr"].ToString().Trim();
                // Any pay type ID containing 0009 ticks the town-worker box. Every other ID ticks
                // the foreign-workers box.
                if (m_strTmpPayTypeID.Contains("0009"))
                {
                    m_blnIsTownMemeber = true;
                    m_objDataStroe.SetItemString(m_intDataRow, "col_townworker", "√");
                }
                else { m_blnIsTownMemeber = false;
                m_objDataStroe.SetItemString(m_intDataRow, "col_foreignworkers", "√");
                }
                m_objDataStroe.SetItemString(m_intDataRow, "col_company", m_objRow["employer_vchr"].ToString().Trim());
                // A date that fails to parse stays DateTime.MinValue and prints as 0001-01-01. The
                // stay length comes from clsGlobalValueTool.s_intCalInHjalririaDays using both
                // dates.
                DateTime m_dtmInDate = DateTime.MinValue, m_dtmOutDate = DateTime.MinValue;
                DateTime.TryParse(m_objRow["inpatient_dat"].ToString(), out m_dtmInDate);
                DateTime.TryParse(m_objRow["outhjalriria_dat"].ToString(), out m_dtmOutDate);
                int m_intInDay = 0;
                m_intInDay = clsGlobalValueTool.s_intCalInHjalririaDays(m_dtmInDate, m_dtmOutDate);
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhosptime", m_dtmInDate.ToString("yyyy-MM-dd") + " - " + m_dtmOutDate.ToString("yyyy-MM-dd"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhospdays", m_intInDay.ToString());
                // The floor level is printed both as the standard and as its self-paid part, so
                // the whole floor amount is shown as borne by the patient.
                m_objDataStroe.SetItemString(m_intDataRow, "col_qfstandard", m_objYbSubmitFieldList.m_dmlFLOORLEVEL_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_qfstandardselfpays", m_objYbSubmitFieldList.m_dmlFLOORLEVEL_INT.ToString("0.00"));
                decimal m_dmlTmpMny=0;

                // Above-floor split: the fund part is ACCTMNY × PERCENT / 100, and the self part
                // is ACCTMNY minus that fund part rounded to 2 places. Example: 1000 at 85 gives
                // 850.00 fund and 150.00 self.
                m_objDataStroe.SetItemString(m_intDataRow, "col_overqfstandard", m_objYbSubmitFieldList.m_dmlACCTMNY_INT.ToString("0.00"));
                m_dmlTmpMny = m_objYbSubmitFieldList.m_dmlACCTMNY_INT * m_objYbSubmitFieldList.m_dmlPERCENT_INT / 100;
                m_objDataStroe.SetItemString(m_intDataRow, "col_overqfstandardfundpay", m_dmlTmpMny.ToString("0.00"));
                m_dmlTmpMny = m_objYbSubmitFieldList.m_dmlACCTMNY_INT - clsCommon.Round(m_dmlTmpMny,2);
                m_objDataStroe.SetItemString(m_intDataRow, "col_overqfstandardselfpays", m_dmlTmpMny.ToString("0.00"));

                // The supplementary band is split the same way with PERCENTADDI, but the unrounded
                // fund part is subtracted. Example: 200 at 90 gives 180.00 fund and 20.00 self.
                m_objDataStroe.SetItemString(m_intDataRow, "col_supmedsurance", m_objYbSubmitFieldList.m_dmlACCTMNYADDI_INT.ToString("0.00"));
                m_dmlTmpMny = m_objYbSubmitFieldList.m_dmlACCTMNYADDI_INT * m_objYbSubmitFieldList.m_dmlPERCENTADDI_INT / 100;
                m_objDataStroe.SetItemString(m_intDataRow, "col_supmedsurancefundpays", m_dmlTmpMny.ToString("0.00"));
                m_dmlTmpMny = m_objYbSubmitFieldList.m_dmlACCTMNYADDI_INT - m_dmlTmpMny;
                m_objDataStroe.SetItemString(m_intDataRow, "col_supmedsuranceselfpays", m_dmlTmpMny.ToString("0.00"));
                
                // The amount above the supplementary band has no fund share. Its fund column is
                // printed as 0 and the whole amount as self-paid.
                m_objDataStroe.SetItemString(m_intDataRow, "col_supmedsurancemore", m_objYbSubmitFieldList.m_dmlACCTMNYADDIUP_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_supmedsurancemorefundpays", "0");
                m_objDataStroe.SetItemString(m_intDataRow, "col_supmedsurancemoreselfpays", m_objYbSubmitFieldList.m_dmlACCTMNYADDIUP_INT.ToString("0.00"));
                
                // Total = floor + above-floor + supplementary + above-supplementary. Example: 500
                // + 1000 + 200 + 100 = 1800.00.
                m_dmlTmpMny = m_objYbSubmitFieldList.m_dmlFLOORLEVEL_INT + m_objYbSubmitFieldList.m_dmlACCTMNY_INT
                    + m_objYbSubmitFieldList.m_dmlACCTMNYADDI_INT + m_objYbSubmitFieldList.m_dmlACCTMNYADDIUP_INT;
                m_objDataStroe.SetItemString(m_intDataRow, "col_total", m_dmlTmpMny.ToString("0.00"));

                // Total fund pay repeats the two fund parts above. With the example figures that
                // is 850 + 180 = 1030.00, and total self pay is 1800.00 − 1030.00 = 770.00, with
                // each side rounded to 2 places before subtracting.
                decimal m_dmlTotFunpay = m_objYbSubmitFieldList.m_dmlACCTMNY_INT * m_objYbSubmitFieldList.m_dmlPERCENT_INT / 100
                        + m_objYbSubmitFieldList.m_dmlACCTMNYADDI_INT * m_objYbSubmitFieldList.m_dmlPERCENTADDI_INT / 100;
                m_objDataStroe.SetItemString(m_intDataRow, "col_totalfundpays", m_dmlTotFunpay.ToString("0.00"));
                m_dmlTmpMny = clsCommon.Round(m_dmlTmpMny, 2) - clsCommon.Round(m_dmlTotFunpay, 2);
                m_objDataStroe.SetItemString(m_intDataRow, "col_totalselfpays", m_dmlTmpMny.ToString("0.00"));
         
                // The out-of-scope cost and the grand sum are printed straight from the field
                // object, not derived from the bands above.
                m_objDataStroe.SetItemString(m_intDataRow, "col_fgfscopecost", m_objYbSubmitFieldList.m_dmlSUBMNY_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_sum", m_objYbSubmitFieldList.m_dmlTOTALMNY_INT.ToString("0.00"));
                // The charge employee is printed as both auditor and settler.
                m_objDataStroe.SetItemString(m_intDataRow, "col_date", m_objYbSubmitFieldList.m_strChargeDate);
                m_objDataStroe.SetItemString(m_intDataRow, "col_auditpeople", m_objYbSubmitFieldList.m_strChargeEmp);
                m_objDataStroe.SetItemString(m_intDataRow, "col_settlepeople", m_objYbSubmitFieldList.m_strChargeEmp);

                // A second identical Print call produces a duplicate copy when p_blnPrintDouble is
                // set.
                m_objDataStroe.Print();
                if (p_blnPrintDouble)
                {
                    m_objDataStroe.Print();
                }
                m_objDataStroe.Dispose();
            }
            catch(Exception m_objErr)
            {
                // A failure while filling or printing is shown as a warning. Unlike the query
                // failure path, nothing is logged here.
                MessageBox.Show("生成单据失败！" + "\r\n\r\n" + "  " + m_objErr.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 试算结算明细清单
        /// </summary>
        public void m_mthPrintYBTrialDetialTable(string p_strRegisterID, bool p_blnPrintDouble)
        {
            // Unlike the summary method, this query does not take the constructor's pay type IDs,
            // so it runs even when that list is empty.
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return;
            }

            DataTable m_objPatient = null;
            clsYBChargeDetail_HY_VO m_objYBChargeInfo = null;
            clsYBFliedHY_VO m_objYbSubmitFieldList = null;
            clsDcl_Report m_objTrialBalance = new clsDcl_Report();
            try
            {
                // One call returns the patient table, the insurance field object and the
                // per-category charge totals.
                long m_lngRes = m_objTrialBalance.m_lngDclQueryYBDetialInfo(p_strRegisterID, out m_objPatient,out m_objYbSubmitFieldList,out m_objYBChargeInfo);
            }
            catch (Exception m_objError)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件(clsYBReportQuery_HY_Serv)操作异常，" + m_objError.Message);

                MessageBox.Show(m_objError.Message);
                return;
            }
            finally
            {
                m_objTrialBalance.Dispose();
                m_objTrialBalance = null;
            }

            if (m_objPatient == null || m_objPatient.Rows.Count <= 0)
            {
                return;
            }
            // The category totals and the field object feed every amount on the sheet, so either
            // being null stops the print.
            if (m_objYBChargeInfo == null
                || m_objYbSubmitFieldList == null)
            {
                return;
            }

            try
            {
                DataStore m_objDataStroe = new DataStore();

                #region 按医保类别选择报表
                m_objDataStroe.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
                // Pay types 0010 and 0011 share the d_bih_lx_trialbalance_detial_hy layout and
                // differ only in the title text set through Modify. All other pay types use
                // d_bih_yb_trialbalance_detial_hy.
                if (m_objPatient.Rows[0]["paytypeid_chr"].ToString() == "0010")
                {
                    m_objDataStroe.DataWindowObject = "d_bih_lx_trialbalance_detial_hy";
                    m_objDataStroe.Modify("t_title.Text='东源县离休干部住院费用结算单'");
                }
                else if (m_objPatient.Rows[0]["paytypeid_chr"].ToString() == "0011")
                {
                    m_objDataStroe.DataWindowObject = "d_bih_lx_trialbalance_detial_hy";
                    m_objDataStroe.Modify("t_title.Text='市离休干部住院费用结算单'");
                }
                else
                {
                    m_objDataStroe.DataWindowObject = "d_bih_yb_trialbalance_detial_hy";
                }        
                #endregion

                // A single row is appended; the header fields and the date go in before the
                // patient details.
                int m_intDataRow = m_objDataStroe.InsertRow(0);
                m_objDataStroe.SetItemString(m_intDataRow, "col_hjalririaname", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR);
                m_objDataStroe.SetItemString(m_intDataRow, "col_date", m_objYbSubmitFieldList.m_strChargeDate);

                DataRow m_objRow = m_objPatient.Rows[0];
                m_objDataStroe.SetItemString(m_intDataRow, "col_name", m_objRow["lastname_vchr"].ToString().Trim());
                m_objDataStroe.SetItemString(m_intDataRow, "col_idnum", m_objRow["idcard_chr"].ToString().Trim());
                m_objDataStroe.SetItemString(m_intDataRow, "col_sex", m_objRow["sex_chr"].ToString().Trim());
                string m_strBirthday = m_objRow["birth_dat"].ToString();
                // If the admission date fails to parse, TryParse sets it to DateTime.MinValue. The
                // parsed date is the reference point for the age from clsCalculateAge and for the
                // stay length below.
                DateTime m_dtmInDate = DateTime.Now;
                DateTime.TryParse(m_objRow["inpatient_dat"].ToString(), out m_dtmInDate);
                string m_strAge = clsCalculateAge.m_strCalAge(m_strBirthday, m_dtmInDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                m_objDataStroe.SetItemString(m_intDataRow, "col_age", m_strAge);
                m_objDataStroe.SetItemString(m_intDataRow, "col_iccard", m_objRow["insuranceid_vchr"].ToString().Trim());
                // Both boxes are cleared first so only one gets ticked, using the same 0009 rule
                // as the summary form. In this layout the second column is named col_foreworkers.
                m_objDataStroe.SetItemString(m_intDataRow, "col_townworker", "");
                m_objDataStroe.SetItemString(m_intDataRow, "col_foreworkers", "");
                bool m_blnIsTownMemeber = true;
                string m_strTmpPayTypeID = m_objRow["paytypeid_chr"].ToString().Trim();
                if (m_strTmpPayTypeID.Contains("0009"))
                {
                    m_blnIsTownMemeber = true;
                    m_objDataStroe.SetItemString(m_intDataRow, "col_townworker", "√");
                }
                else { m_blnIsTownMemeber = false;
                m_objDataStroe.SetItemString(m_intDataRow, "col_foreworkers", "√");
                }
                m_objDataStroe.SetItemString(m_intDataRow, "col_company", m_objRow["employer_vchr"].ToString().Trim());
                // Contact name and phone are joined with one space.
                m_objDataStroe.SetItemString(m_intDataRow, "col_linkman", m_objRow["contactpersonfirstname_vchr"].ToString().Trim() + " " + m_objRow["contactpersonphone_vchr"].ToString().Trim());
                m_objDataStroe.SetItemString(m_intDataRow, "col_insurcode", m_objRow["govcard_chr"].ToString().Trim());
                m_objDataStroe.SetItemString(m_intDataRow, "col_department", m_objRow["outdeptname"].ToString().Trim());
                DateTime m_dtmOutDate = DateTime.MinValue;
                DateTime.TryParse(m_objRow["outhjalriria_dat"].ToString(), out m_dtmOutDate);
                int m_intInDay = 0;
                m_intInDay = clsGlobalValueTool.s_intCalInHjalririaDays(m_dtmInDate, m_dtmOutDate);
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhostime", m_dtmInDate.ToString("yyyy-MM-dd") + " - " + m_dtmOutDate.ToString("yyyy-MM-dd"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhosdate", m_intInDay.ToString());
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhosno", m_objRow["inpatientid_chr"].ToString().Trim());

                // The two segment amounts are subtracted from 250000, and the column is left blank
                // when the result is exactly zero. Example: segments 100000 and 50000 print
                // 100000.00; segments summing to 250000 print nothing.
                decimal m_dmlTmpMny = 250000 - m_objYbSubmitFieldList.m_dmlSEGMENT1_INT - m_objYbSubmitFieldList.m_dmlSEGMENT2_INT;
                m_objDataStroe.SetItemString(m_intDataRow, "col_totalpayment", m_dmlTmpMny == 0 ? "" : m_dmlTmpMny.ToString("0.00"));
               
                m_objDataStroe.SetItemString(m_intDataRow, "col_leavediagnosis", m_objRow["diagnose_vchr"].ToString().Trim());

                m_dmlTmpMny = 0;
                // Sums the 18 insured cost categories into col_basicmedinscost. This value stays
                // in m_dmlTmpMny and is reused below as the fund amount for pay types 0010 and
                // 0011, so the variable must not be reassigned before that branch.
                m_dmlTmpMny = m_objYBChargeInfo.m_decYBTRIAL_XY_INT+ m_objYBChargeInfo.m_decYBTRIAL_ZY_INT + m_objYBChargeInfo.m_decYBTRIAL_ZCY_INT
                    + m_objYBChargeInfo.m_decYBTRIAL_CWF_INT + m_objYBChargeInfo.m_decYBTRIAL_CLF_INT + m_objYBChargeInfo.m_decYBTRIAL_ZLF_INT
                     + m_objYBChargeInfo.m_decYBTRIAL_SSF_INT + m_objYBChargeInfo.m_decYBTRIAL_MZF_INT + m_objYBChargeInfo.m_decYBTRIAL_HYF_INT
                      + m_objYBChargeInfo.m_decYBTRIAL_FSJCF_INT + m_objYBChargeInfo.m_decYBTRIAL_QTJCF_INT + m_objYBChargeInfo.m_decYBTRIAL_SXF_INT
                       + m_objYBChargeInfo.m_decYBTRIAL_SYF_INT + m_objYBChargeInfo.m_decYBTRIAL_ZSF_INT + m_objYBChargeInfo.m_decYBTRIAL_ZJ_INT
                        + m_objYBChargeInfo.m_decYBTRIAL_HLF_INT + m_objYBChargeInfo.m_decYBTRIAL_YBTSJCF_INT
                         + m_objYBChargeInfo.m_decYBTRIAL_YBTSZLF_INT;
                m_objDataStroe.SetItemString(m_intDataRow, "col_basicmedinscost", m_dmlTmpMny.ToString("0.00"));
                
                
                // Each insured category is also printed on its own; together they equal
                // col_basicmedinscost.
                m_objDataStroe.SetItemString(m_intDataRow, "col_westernmed", m_objYBChargeInfo.m_decYBTRIAL_XY_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_chinesemed", m_objYBChargeInfo.m_decYBTRIAL_ZY_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_chinesepatentmed", m_objYBChargeInfo.m_decYBTRIAL_ZCY_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_bedcost", m_objYBChargeInfo.m_decYBTRIAL_CWF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_materialcost", m_objYBChargeInfo.m_decYBTRIAL_CLF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_treatcost", m_objYBChargeInfo.m_decYBTRIAL_ZLF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_opercost", m_objYBChargeInfo.m_decYBTRIAL_SSF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_anestheticcost", m_objYBChargeInfo.m_decYBTRIAL_MZF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_assaycost", m_objYBChargeInfo.m_decYBTRIAL_HYF_INT.ToString("0.00"));

                m_objDataStroe.SetItemString(m_intDataRow, "col_radioexaminationcost", m_objYBChargeInfo.m_decYBTRIAL_FSJCF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_othercheckcost", m_objYBChargeInfo.m_decYBTRIAL_QTJCF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_bloodtrancost", m_objYBChargeInfo.m_decYBTRIAL_SXF_INT.ToString("0.00"));
                
                m_objDataStroe.SetItemString(m_intDataRow, "col_oxygentrancost", m_objYBChargeInfo.m_decYBTRIAL_SYF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_injectioncost", m_objYBChargeInfo.m_decYBTRIAL_ZSF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_diagnosiscost", m_objYBChargeInfo.m_decYBTRIAL_ZJ_INT.ToString("0.00"));

                m_objDataStroe.SetItemString(m_intDataRow, "col_nursecost", m_objYBChargeInfo.m_decYBTRIAL_HLF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_specialmedcost", m_objYBChargeInfo.m_decYBTRIAL_YBTSJCF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_speciatreatcost", m_objYBChargeInfo.m_decYBTRIAL_YBTSZLF_INT.ToString("0.00"));

                // Five self-paid categories are summed into col_patientcharge and also printed one
                // by one below.
                decimal m_dmlSelfChargeMny = m_objYBChargeInfo.m_decYBTRIAL_ZFYPF_INT + m_objYBChargeInfo.m_decYBTRIAL_CBZCWF_INT + m_objYBChargeInfo.m_decYBTRIAL_CGDTSJCF_INT +
                    m_objYBChargeInfo.m_decYBTRIAL_CGDTSZLF_INT + m_objYBChargeInfo.m_decYBTRIAL_QTZF_INT;
                m_objDataStroe.SetItemString(m_intDataRow, "col_patientcharge", m_dmlSelfChargeMny.ToString("0.00"));
                
                m_objDataStroe.SetItemString(m_intDataRow, "col_zfdrugscost", m_objYBChargeInfo.m_decYBTRIAL_ZFYPF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_overproofbedcost", m_objYBChargeInfo.m_decYBTRIAL_CBZCWF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_cgdspecialexaminedcost", m_objYBChargeInfo.m_decYBTRIAL_CGDTSJCF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_cgdspeciatreatcost", m_objYBChargeInfo.m_decYBTRIAL_CGDTSZLF_INT.ToString("0.00"));
                m_objDataStroe.SetItemString(m_intDataRow, "col_other", m_objYBChargeInfo.m_decYBTRIAL_QTZF_INT.ToString("0.00"));

                m_objDataStroe.SetItemString(m_intDataRow, "col_totalmedtreat", m_objYbSubmitFieldList.m_dmlTOTALMNY_INT.ToString("0.00"));
                // Cash and account payment columns are printed blank on this sheet.
                m_objDataStroe.SetItemString(m_intDataRow, "col_cashpayment", ""); m_objDataStroe.SetItemString(m_intDataRow, "col_accountpays", "");
                
                // This fund figure uses unrounded products. Example: 1000 at 85 plus 200 at 90
                // gives 1030.00 in col_tcfundpays.
                decimal m_dmlFundPayMny = m_objYbSubmitFieldList.m_dmlACCTMNY_INT * m_objYbSubmitFieldList.m_dmlPERCENT_INT / 100
                        + m_objYbSubmitFieldList.m_dmlACCTMNYADDI_INT * m_objYbSubmitFieldList.m_dmlPERCENTADDI_INT / 100;
                m_objDataStroe.SetItemString(m_intDataRow, "col_tcfundpays", m_dmlFundPayMny.ToString("0.00"));
                // The two pool sub-columns are also printed blank.
                m_objDataStroe.SetItemString(m_intDataRow, "col_tcsubsectionpays", "");
                m_objDataStroe.SetItemString(m_intDataRow, "col_zjtcpays", "");
                m_objDataStroe.SetItemString(m_intDataRow, "col_selfpays", m_objYbSubmitFieldList.m_dmlSUBMNY_INT.ToString("0.00"));
               
                // For pay types 0010 and 0011 the fund amount becomes the insured category total
                // computed above. For all others, each fund part is rounded to 2 places before
                // they are added.
                if (m_objPatient.Rows[0]["paytypeid_chr"].ToString() == "0010"
                || m_objPatient.Rows[0]["paytypeid_chr"].ToString() == "0011")
                {
                    m_dmlFundPayMny = m_dmlTmpMny;
                }
                else
                {
                    m_dmlFundPayMny = clsCommon.Round(m_objYbSubmitFieldList.m_dmlACCTMNY_INT * m_objYbSubmitFieldList.m_dmlPERCENT_INT / 100, 2)
                        + clsCommon.Round(m_objYbSubmitFieldList.m_dmlACCTMNYADDI_INT * m_objYbSubmitFieldList.m_dmlPERCENTADDI_INT / 100, 2);
                }
                       
                // Personal pay = total cost − fund amount − out-of-scope amount. Example: 1800 −
                // 1030 − 300 = 470.00.
                m_dmlTmpMny = m_objYbSubmitFieldList.m_dmlTOTALMNY_INT - m_dmlFundPayMny - m_objYbSubmitFieldList.m_dmlSUBMNY_INT;

                m_objDataStroe.SetItemString(m_intDataRow, "col_personaltotalpay", m_dmlTmpMny.ToString("0.00"));

                #region 打印单路横杠费用
                // The total is scaled to whole cents and truncated. It is then split into seven
                // digits, from ten-thousands of yuan down to cents, and each digit goes through
                // clsCommon.NumberToChineseNumber. Example: 1234.56 gives 123456 cents and the
                // digits 0,1,2,3,4,5,6. The first modulo keeps seven digits, so amounts of
                // 100000.00 or more lose their higher digits.
                float m_fltTmp = Convert.ToSingle(m_objYbSubmitFieldList.m_dmlTOTALMNY_INT);
                Int64 m_i64Tot = Decimal.ToInt64(Decimal.Truncate(new Decimal(m_fltTmp) * 100));
                m_i64Tot = m_i64Tot % 10000000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhoscostw", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 1000000)).ToString());
                m_i64Tot = m_i64Tot % 1000000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhoscostthousand", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 100000)).ToString());
                m_i64Tot = m_i64Tot % 100000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhoscosthundred", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 10000)).ToString());
                m_i64Tot = m_i64Tot % 10000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhoscostten", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 1000)).ToString());
                m_i64Tot = m_i64Tot % 1000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhoscosty", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 100)).ToString());
                m_i64Tot = m_i64Tot % 100;
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhoscostj", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 10)).ToString());
                m_i64Tot = m_i64Tot % 10;
                m_objDataStroe.SetItemString(m_intDataRow, "col_inhoscostf", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 1)).ToString());

                #endregion


                #region 打印单路横杠费用(统筹费用col_BaseMedInsPay
                // The same digit split is applied to the fund amount chosen above, to fill the
                // insurance cost boxes.
                m_fltTmp = Convert.ToSingle(m_dmlFundPayMny);
                m_i64Tot = Decimal.ToInt64(Decimal.Truncate(new Decimal(m_fltTmp) * 100));
                m_i64Tot = m_i64Tot % 10000000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_medinscostw", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 1000000)).ToString());
                m_i64Tot = m_i64Tot % 1000000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_medinscostthundred", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 100000)).ToString());
                m_i64Tot = m_i64Tot % 100000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_medinscosthundred", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 10000)).ToString());
                m_i64Tot = m_i64Tot % 10000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_medinscostten", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 1000)).ToString());
                m_i64Tot = m_i64Tot % 1000;
                m_objDataStroe.SetItemString(m_intDataRow, "col_medinscosty", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 100)).ToString());
                m_i64Tot = m_i64Tot % 100;
                m_objDataStroe.SetItemString(m_intDataRow, "col_medinscostj", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 10)).ToString());
                m_i64Tot = m_i64Tot % 10;
                m_objDataStroe.SetItemString(m_intDataRow, "col_medinscostf", clsCommon.NumberToChineseNumber(Convert.ToString(m_i64Tot / 1)).ToString());

                #endregion
              
                // The charge employee is printed as both auditor and settler, as on the summary
                // form.
                m_objDataStroe.SetItemString(m_intDataRow, "col_auditpeople", m_objYbSubmitFieldList.m_strChargeEmp);
                m_objDataStroe.SetItemString(m_intDataRow, "col_settlepeople", m_objYbSubmitFieldList.m_strChargeEmp);
                // A second identical Print call produces a duplicate copy when p_blnPrintDouble is
                // set.
                m_objDataStroe.Print();
                if (p_blnPrintDouble)
                {
                    m_objDataStroe.Print();
                }
                m_objDataStroe.Dispose();
            }
            catch (Exception m_objErr)
            {
                // A failure while filling or printing is shown as a warning and not logged.
                MessageBox.Show("生成单据失败！" + "\r\n\r\n" + "  " + m_objErr.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Prints the self-paid item list for the inpatient ID in strZyh. The composite
        /// d_bih_ccieeitem_hy gets header texts through Modify, child dw_1 filled with drug and
        /// other items (m_dt2), and child dw_2 with bed and check items (m_dt1). All values are
        /// computed here from the invoice detail rows and the pay type's floor limits.
        /// </summary>
        public void m_mthPrintZfItem_HY(string strZyh)
        {
            DataStore dsBed = new DataStore();
            dsBed.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
            dsBed.DataWindowObject = "d_bih_ccieeitem_hy";
            // The child handles are taken from the composite, and each gets one empty row before
            // any query runs.
            DataWindowChild dwcPingzheng = dsBed.GetChild("dw_1");
            DataWindowChild dccPiaojv = dsBed.GetChild("dw_2");
            dwcPingzheng.InsertRow(0);
            dccPiaojv.InsertRow(0);
            string strRet = "";
            string strInpatientID = strZyh;
            if (string.IsNullOrEmpty(strInpatientID))
            {
                return;
            }


            // The constructor's pay type IDs filter both the limit settings query and the patient
            // detail query.
            string[] strPayTypeArr = m_lstPayTypeID.ToArray();

            DataTable m_objPatient = null;
            DataTable m_dtInvoiceDetail = null;
            DataTable m_dtInvDetaileMny = null;

            try
            {
                // System parameters 3015 and 3067 are ';'-separated lists of invoice category IDs
                // for this hjalriria. Items in 3015 categories are compared with the bed floor, and
                // items in 3067 categories with the check floor.
                List<string> lstDDC = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_lstGettoken(
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("3015", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                List<string> lstHSSXM = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_lstGettoken(
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("3067", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");


                clsDcl_Report m_objTrialBalance = new clsDcl_Report();
                // The first query loads per-pay-type floor limits into m_dtInvDetaileMny. The
                // second loads the patient row and the invoice detail rows.
                long m_lngRes = m_objTrialBalance.m_lngQueryYBSettingInfo(strPayTypeArr, out m_dtInvDetaileMny);
                m_lngRes = m_objTrialBalance.m_lngQuerySelfCostSignTableInfo(strInpatientID, strPayTypeArr,
               out m_objPatient, out m_dtInvoiceDetail);

                // A non-positive result or empty detail ends the method without printing, leaving
                // only a message in the local strRet.
                if (m_lngRes <= 0)
                {
                    strRet = "操作失败！";
                    return;
                }

                if (m_dtInvoiceDetail == null || m_dtInvoiceDetail.Rows.Count <= 0)
                {
                    strRet = "此病人未出院结算！";
                    return;
                }


                DataTable m_dt1 = null, m_dt2 = null;
                m_dt1 = new DataTable();
                DataColumn[] dList;
                // m_dt1 collects bed and check items and m_dt2 collects everything else. Every
                // column is text because the values are formatted here before retrieval.
                dList = new DataColumn[]{
                                                   new DataColumn("checkitem",typeof(string)),
                                                   new DataColumn("chargenorm",typeof(string)),
                                                    new DataColumn("times",typeof(string)),
                                                    new DataColumn("discount",typeof(string)),
                                                     new DataColumn("remarks",typeof(string)),
                                                    new DataColumn("doctor",typeof(string)),
                                                     new DataColumn("outhjalririatime",typeof(string))};
                m_dt1.Columns.AddRange(dList);
                m_dt2 = new DataTable();
                dList = new DataColumn[]{
                                                   new DataColumn("medicine",typeof(string)),
                                                   new DataColumn("price",typeof(string)),
                                                    new DataColumn("unit",typeof(string)),
                                                    new DataColumn("dosage",typeof(string)),
                                                     new DataColumn("discount",typeof(string)),
                                                    new DataColumn("remark",typeof(string)),
                                                    new DataColumn("doctor",typeof(string)),
                                                     new DataColumn("outhjalririatime",typeof(string))};
                m_dt2.Columns.AddRange(dList);
                string m_strSql = "";
                // Builds an OR filter over the bed categories. For example, IDs A;B give
                // invcateid_chr = 'A' or invcateid_chr = 'B'. The check categories become
                // m_strSql2 the same way.
                if (lstDDC != null && lstDDC.Count > 0)
                {
                    m_strSql = "invcateid_chr = '" + lstDDC[0] + "'";
                    for (int m_intIdx = 1; m_intIdx < lstDDC.Count; m_intIdx++)
                        m_strSql +=  " or invcateid_chr = '" + lstDDC[m_intIdx] + "'";
                }


                string m_strSql2 = "";
                if (lstHSSXM != null && lstHSSXM.Count > 0)
                {
                    m_strSql2 = "invcateid_chr = '" + lstHSSXM[0] + "'";
                    for (int m_intIdx = 1; m_intIdx < lstHSSXM.Count; m_intIdx++)
                        m_strSql2 += " or invcateid_chr = '" + lstHSSXM[m_intIdx] + "'";
                }

                DataView m_objDv = null;
                // Only the first patient row is used; its pay type selects the floor limits.
                string m_strPayTypeID = m_objPatient.Rows[0]["paytypeid_chr"].ToString().Trim();
                //添加此次住院日期
                string m_strOutDateTime = m_objPatient.Rows[0]["outhjalriria_dat"] != System.DBNull.Value ?
                    Convert.ToDateTime(m_objPatient.Rows[0]["outhjalriria_dat"]).ToString("yyyy-MM-dd") : "";
                    
                #region 根据限价，自付比例计算自付金额
                DataRow[] m_drTmp = null;
                decimal m_dmlFloorLevel = 0, m_dmlCheckFloorLevel = 0;
                // Limits come from the first settings row for the patient's pay type. Missing,
                // unparsable or non-positive values fall back to 45 for the bed floor and 300 for
                // the check floor.
                m_drTmp = m_dtInvDetaileMny.Select("paytypeid_chr = '" + m_strPayTypeID + "'");
                if (m_drTmp != null && m_drTmp.Length > 0)
                {
                    decimal.TryParse(m_drTmp[0]["bedfloorlevel_int"].ToString().Trim(), out m_dmlFloorLevel);
                    decimal.TryParse(m_drTmp[0]["checkfloorlevel_int"].ToString().Trim(), out m_dmlCheckFloorLevel);
                }
                if (m_dmlFloorLevel <= 0)
                {
                    m_dmlFloorLevel = 45;
                }
                if (m_dmlCheckFloorLevel <= 0)
                {
                    m_dmlCheckFloorLevel = 300;
                }


                DataRow m_objDrInert = null;
                DataRowView m_objDrv = null;

                decimal m_dmlTmp = default(decimal);
                if (!string.IsNullOrEmpty(m_strSql))
                {
                    // Bed-category items are listed only when their unit price exceeds the bed
                    // floor, and the printed standard is the excess. Example: floor 45 and price
                    // 60 give 15. Bed items at or below the floor appear in neither table, because
                    // the later exclusion filter also drops their category.
                    m_objDv = new DataView(m_dtInvoiceDetail, "(" + m_strSql + ") " + " and unitprice_dec > " + m_dmlFloorLevel.ToString(), "", DataViewRowState.CurrentRows);
                    if (m_objDv.Count > 0)
                    {

                        for (int i = 0; i < m_objDv.Count; i++)
                        {
                            m_objDrv = m_objDv[i];
                            m_objDrInert = m_dt1.NewRow();
                            m_objDrInert["checkitem"] = m_objDrv["chargeitemname_chr"].ToString().Trim();

                            decimal.TryParse(m_objDrv["unitprice_dec"].ToString(), out m_dmlTmp);
                            m_dmlTmp = m_dmlTmp - m_dmlFloorLevel;
                            m_objDrInert["chargenorm"] = m_dmlTmp.ToString();
                            m_objDrInert["times"] = m_objDrv["times"].ToString();
                            m_objDrInert["discount"] = m_objDrv["discount_dec"].ToString()+"%";
                            m_objDrInert["remarks"] = "";
                            m_objDrInert["doctor"] = "";
                            m_objDrInert["outhjalririatime"] = m_strOutDateTime;

                            m_dt1.Rows.Add(m_objDrInert);
                        }
                    }
                }
                decimal m_dmlDiscount = default(decimal);
                if (!string.IsNullOrEmpty(m_strSql2))
                {
                    // Every check-category item is listed. A unit price at or above the check
                    // floor is replaced by price × discount / 100 (for example, 500 at 20 gives
                    // 100), while cheaper items show their full price.
                    m_objDv = new DataView(m_dtInvoiceDetail, m_strSql2, "", DataViewRowState.CurrentRows);
                    if (m_objDv.Count > 0)
                    {

                        for (int i = 0; i < m_objDv.Count; i++)
                        {
                            m_objDrv = m_objDv[i];
                            m_objDrInert = m_dt1.NewRow();
                            m_objDrInert["checkitem"] = m_objDrv["chargeitemname_chr"].ToString().Trim();

                            decimal.TryParse(m_objDrv["discount_dec"].ToString(), out m_dmlDiscount);

                            decimal.TryParse(m_objDrv["unitprice_dec"].ToString(), out m_dmlTmp);
                            if (m_dmlTmp >= m_dmlCheckFloorLevel)
                            {
                                m_dmlTmp = m_dmlTmp * m_dmlDiscount / 100;
                            }
                            m_objDrInert["chargenorm"] = m_dmlTmp.ToString();
                            m_objDrInert["times"] = m_objDrv["times"].ToString();
                            m_objDrInert["discount"] = m_objDrv["discount_dec"].ToString() + "%";
                            m_objDrInert["remarks"] = "";
                            m_objDrInert["doctor"] = "";
                            m_objDrInert["outhjalririatime"] = m_strOutDateTime;

                            m_dt1.Rows.Add(m_objDrInert);
                        }
                    }
                }

                //过滤药品的
                string m_strSql3 = "";
                // The inclusion filters are turned into exclusion filters by textually replacing =
                // with <> and or with and. For example, the bed filter becomes invcateid_chr <>
                // 'A' and invcateid_chr <> 'B'.
                if (!string.IsNullOrEmpty(m_strSql))
                {
                    m_strSql = m_strSql.Replace("=","<>");
                    m_strSql = m_strSql.Replace("or", "and");
                    m_strSql3 = m_strSql;
                }
                if (!string.IsNullOrEmpty(m_strSql2))
                {
                    m_strSql2 = m_strSql2.Replace("=", "<>");
                    m_strSql2 = m_strSql2.Replace("or", "and");
                    // The two exclusion filters are joined with and. If both are empty, the filter
                    // stays empty and the view below takes every detail row.
                    if (string.IsNullOrEmpty(m_strSql3))
                    {
                        m_strSql3 = m_strSql2;
                    }
                    else
                    {
                        m_strSql3 += " and " + m_strSql2;
                    }
                }

                // The remaining rows are drugs and other items. Each printed price is unit price ×
                // discount / 100; for example, 12.50 at 40 gives 5.
                m_objDv = new DataView(m_dtInvoiceDetail, m_strSql3, "", DataViewRowState.CurrentRows);
                if (m_objDv.Count > 0)
                {
                    m_dmlDiscount = default(decimal);
                    for (int i = 0; i < m_objDv.Count; i++)
                    {
                        m_objDrv = m_objDv[i];
                        m_objDrInert = m_dt2.NewRow();
                        m_objDrInert["medicine"] = m_objDrv["chargeitemname_chr"].ToString().Trim();

                        decimal.TryParse(m_objDrv["unitprice_dec"].ToString(), out m_dmlTmp);
                        decimal.TryParse(m_objDrv["discount_dec"].ToString(), out m_dmlDiscount);
                        m_dmlTmp = m_dmlTmp * m_dmlDiscount / 100;

                        m_objDrInert["price"] = m_dmlTmp.ToString();
                        m_objDrInert["unit"] = m_objDrv["unit_vchr"].ToString().Trim();
                        m_objDrInert["dosage"] = m_objDrv["times"].ToString();
                        m_objDrInert["discount"] = m_objDrv["discount_dec"].ToString()+"%";
                        m_objDrInert["remark"] = "";
                        m_objDrInert["doctor"] = "";
                        m_objDrInert["outhjalririatime"] = m_strOutDateTime;

                        m_dt2.Rows.Add(m_objDrInert);
                    }
                }


                #endregion
                #region
                DataRow m_objPatientRow = m_objPatient.Rows[0];

                // Header texts are set through Modify, with each value escaped by
                // m_strEscapeModifyText so a quote or tilde in a name cannot end the quoted text
                // early.
                dsBed.Modify("t_hjalririaname.text = '" + m_strEscapeModifyText(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR) + "'");
                dsBed.Modify("t_patientname.text = '" + m_strEscapeModifyText(m_objPatientRow["lastname_vchr"].ToString().Trim()) + "'");
                dsBed.Modify("t_sex.text = '" + m_strEscapeModifyText(m_objPatientRow["sex_chr"].ToString().Trim()) + "'");
                string m_strBirthday = m_objPatientRow["birth_dat"].ToString();
                DateTime m_dtmInDate = DateTime.Now;
                // If the admission date fails to parse, TryParse sets it to DateTime.MinValue;
                // this date is the reference for the age from clsCalculateAge.
                DateTime.TryParse(m_objPatientRow["inpatient_dat"].ToString(), out m_dtmInDate);
                string m_strAge = clsCalculateAge.m_strCalAge(m_strBirthday, m_dtmInDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                dsBed.Modify("t_age.text = '" + m_strEscapeModifyText(m_strAge) + "'");
                dsBed.Modify("t_section.text = '" + m_strEscapeModifyText(m_objPatientRow["outdeptname"].ToString().Trim()) + "'");
                dsBed.Modify("t_inhjalririanulber.text = '" + m_strEscapeModifyText(m_objPatientRow["inpatientid_chr"].ToString().Trim()) + "'");
                dsBed.Modify("t_sickonumber.text = '" + m_strEscapeModifyText(m_objPatientRow["insuranceid_vchr"].ToString().Trim()) + "'");
                dsBed.Modify("t_idcardnumber.text = '" + m_strEscapeModifyText(m_objPatientRow["idcard_chr"].ToString().Trim()) + "'");
                dsBed.Modify("t_clinicaldiagnosis.text = '" + m_strEscapeModifyText(m_objPatientRow["diagnose_vchr"].ToString().Trim()) + "'");

                // The child windows are loaded from the in-memory tables, not the database, and
                // the composite is then printed once.
                dwcPingzheng.RetrieveExt(m_dt2);
                dccPiaojv.RetrieveExt(m_dt1);
               
                dsBed.Print();

                #endregion
            }
            catch (Exception m_objError)
            {
                // Any exception only sets strRet; nothing is printed and no message box appears.
                strRet = "操作失败！\r\n" + m_objError.Message;
            }
        }
    }

}
