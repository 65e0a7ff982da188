/*
 * Fills Sybase DataWindow settlement reports for one cashier, identified by EmpID, from DataTables
 * returned by clsDcl_frmRptReckoningEmpUnion, and forwards the remaining settlement, remark and
 * verify calls to that domain object or to a service. Each of the three report methods uses the
 * single-settlement query when lstRecTime holds one entry and the _Collect query when it holds
 * more, and draws nothing when it is empty. Each then tallies invoice, payment-type and prepayment
 * rows, writes every figure into a report label through Modify, and returns p_intReckFlag. Invoice
 * and receipt numbers are compressed into ranges by m_strGetPrnInvoNo and m_strGetPrnPreNo. The
 * constructor loads the tail length and the pay-type id lists those paths need. Set_GUI_Apperance
 * must run before the combined report draws the d_bih_reckoningempunion_tornevel template, because
 * that path reads the viewer.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Sybase.DataWindow;
using Sybase.DataWindow.Util;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.Interface;
using jalmeDor.Ins.ValueObject;

using jalmeDor.Pub.Utility;
using DataWindow;
using System.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 收费员统结报表
    /// </summary>
    public class clsCtl_frmRptReckoningEmpUnion : clsController_Base
    {
        #region "类变量声明"
        // frmMDI_Child_Base对象
        private frmRptReckoningEmpUnion m_objViewer;
        // 收费员统结能力
        private clsDcl_frmRptReckoningEmpUnion m_objDomain;
        #endregion



        #region "公共函数定义"
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HjalririaName
        {
            // Returns hospname, which the constructor fills from the global hjalriria record;
            // nothing else in this class reads it, so setting it affects only later reads of this
            // property.
            get { return hospname; }
            set { hospname = value; }
        }
        #endregion


        #region "公共变量声明"
        /// <summary>
        /// 支付方式为工子医保
        /// </summary>
        ArrayList arrPaytypeGZYB = null;
        /// <summary>
        /// 支付方式为工子医保公务员
        /// </summary>
        ArrayList arrPaytypeGZGT = null;
        /// <summary>
        /// 支付方式为省公子医保家庭成员
        /// </summary>
        ArrayList arrPaytypeSGZJZ = null;
        /// <summary>
        /// 支付方式为市医保
        /// </summary>
        ArrayList arrPaytypeYDYB = null;
        /// <summary>
        /// 发票号码长度
        /// </summary>
        int intNumLenght = 0;
        /// <summary>
        /// Backing field for HjalririaName; it starts empty and the constructor replaces it with
        /// m_strHJALRIRIA_NAME_CHR of the global hjalriria record.
        /// </summary>
        private string hospname = "";
        #endregion
        #region "构造方法"
        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_frmRptReckoningEmpUnion()
        {
            // One domain object per controller: every report and pass-through method below calls
            // this same instance, except m_lngGetEmployee, which builds its own
            // clsDcl_ReckoningEmp.
            m_objDomain = new clsDcl_frmRptReckoningEmpUnion();
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Fallback tail length for m_strGetPrnPreNo; the TryParse below replaces it only when
            // setting 1085 parses as an int, so a missing or non-numeric setting keeps 8.
            intNumLenght = 8;
            // intNumLenght is read from system setting 1085 for the current hjalriria. It is the
            // number of trailing characters compared in m_strGetPrnPreNo.
            int intSetLen;
            if (int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1085", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intSetLen))
                intNumLenght = intSetLen;
            // Each list holds what clsPublic.m_ArrGettoken returns for a system parameter and the
            // ';' separator. The report loops test a "&2" payment row's paytypeid_chr against
            // these lists in the fixed order GZYB, GZGT, YDYB, SGZJZ, so an id present in two
            // lists is counted only under the first list that contains it.
            arrPaytypeGZYB = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0038"), ";");
            arrPaytypeGZGT = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0036"), ";");
            arrPaytypeYDYB = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0051"), ";");
            arrPaytypeSGZJZ = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("9109"), ";");
        }
        #endregion
        #region "实现抽象方法"
        /// <summary>
        /// 获取窗体的类型
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体的类型</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Keeps the child form as the concrete frmRptReckoningEmpUnion; a form of any other
            // type makes the cast throw InvalidCastException. m_objViewer is read only when the
            // combined report draws the tornevel template (for m_strXNHPayTypeId), so this call
            // must come before that report.
            m_objViewer = (frmRptReckoningEmpUnion)frmMDI_Child_Base_in;
        }
        #endregion


        #region "公共方法定义"
        public void m_mthRptReckoningEmpUnion(string EmpID, string EmpName, string m_strchargetime, bool IsRec, List<string> lstRecTime, Hashtable hasRecDate1, Hashtable hasRecDate2, DataWindowControl dwRep, string p_strRptID, out int p_intReckFlag)
        {
            // Draws the combined report: invoice counts and amounts, payment-type totals,
            // prepayment receipts with their number ranges, and template-specific extras. The flag
            // stays -1 when the queries fail or lstRecTime is empty. It ends as 0 when both
            // invoice and prepayment money exist, 2 for prepayment money only, and 1 for invoice
            // money only. With neither, it is 1 if the grand total dTotal was nonzero.
            p_intReckFlag = -1;
            bool fpzy = false;
            bool fYJcreditcard = false;
            DataTable dtInvoice = null;
            DataTable dtPay = null;
            DataTable dtInvoiceNo = null;
            DataTable dtPrepay = null;
            DataTable dtcat = null;
            DataTable dtcpt = null;
            string strRemark = "";
            DataTable dtcpts = null;
            DataTable dtUsePre = null;
            DataTable dtinvoTyPre = null;
            string strRemark2 = "";
            string dtRemark3 = "";
            long res = 0;
            long res2 = 0;
            long res1 = 0;
            if (lstRecTime.Count == 1)
            {
                // With one settlement, dtRemark3 is the entry itself; it keys the three queries,
                // feeds t_ssrq and col2, and is the upper bound when class 3 prepayment rows are
                // filtered in settled mode.
                dtRemark3 = lstRecTime[0];
                // The settlement query fills invoice rows (dtInvoice), invoice numbers
                // (dtInvoiceNo), payment rows (dtPay), the prepayment rows used for the receipt
                // lists (dtPrepay) and the first remark.
                res = m_objDomain.m_lngRptReckoningEmp(EmpID, IsRec, m_strchargetime, dtRemark3, out dtInvoice, out dtInvoiceNo, out dtPay, out dtPrepay, out strRemark);
                // The prepayment query fills dtinvoTyPre, which is tallied near the end and merged
                // into the t_fpsj time range, and dtUsePre, plus the second remark.
                res2 = m_objDomain.m_lngRptReckoningEmpPre(EmpID, IsRec, m_strchargetime, dtRemark3, out dtinvoTyPre, out dtUsePre, out strRemark2);
                // The category query, keyed also by p_strRptID, fills dtcat for the report's
                // detail rows and dtcpt for the refund and card totals.
                res1 = m_objDomain.m_lngRptReckoningEmpCat(EmpID, IsRec, m_strchargetime, dtRemark3, p_strRptID, out dtcat, out dtcpt);
            }
            else if (lstRecTime.Count > 1)
            {
                // With several settlements there is no single date or name, so dtRemark3 and
                // EmpName are cleared. As a result, t_ssrq and t_jkr print empty and the prebillno
                // lookup below is skipped because dtRemark3 is blank.
                dtRemark3 = "";
                EmpName = "";
                res = m_objDomain.m_lngRptReckoningEmp_Collect(EmpID, lstRecTime, out dtInvoice, out dtInvoiceNo, out dtPay, out dtPrepay, out strRemark);
                res2 = m_objDomain.m_lngRptReckoningEmpPre_Collect(EmpID, lstRecTime, out dtinvoTyPre, out dtUsePre, out strRemark2);
                res1 = m_objDomain.m_lngRptReckoningEmpCat_Collect(EmpID, lstRecTime, p_strRptID, out dtcat, out dtcpt);
            }
            // Drawing happens only when both the settlement query (res) and the prepayment query
            // (res2) return a positive result; otherwise the control keeps its previous contents
            // and p_intReckFlag stays -1.
            if (res > 0 && res2 > 0)
            {
                // Redraw stays off for the whole fill and is turned back on after all labels and
                // child rows are set; Reset clears the rows left by an earlier report in the same
                // control.
                dwRep.SetRedrawOff();
                dwRep.Reset();
                int rowcount = dtcat.Rows.Count;
                DataRow dr;
                int intKpcsIT = 0;
                int intTpcsIT = 0;
                int intZfcsIT = 0;
                int intCDcsIT = 0;

                decimal decKpsumIT = 0.00M;
                decimal decTpsumIT = 0.00M;
                decimal decZfsumIT = 0.00M;
                decimal decRepsumIT = 0.00M;
                decimal invo_hj = 0.00M;
                if (rowcount > 0)
                {
                    for (int i = 0; i < rowcount; i++)
                    {
                        dr = dtcat.Rows[i];
                        // InsertRow(0) appends one detail row per dtcat row, with submoney
                        // reformatted to two decimals; a submoney that does not parse makes
                        // decimal.Parse throw, and no caller-side catch exists in this method for
                        // that step.
                        int row1 = dwRep.InsertRow(0);
                        dwRep.SetItemString(row1, "colname", dr["typename_vchr"].ToString().Trim());
                        dwRep.SetItemString(row1, "colmoney", decimal.Parse(dr["submoney"].ToString()).ToString("0.00"));
                    }
                }
                else
                {
                    // An empty category table still gets one blank row, because row 1 must exist
                    // for the SetItemSqlString(1, ...) calls further down that store EmpID, date
                    // and remark.
                    dwRep.InsertRow(0);
                }
                DataView dataViewIT = new DataView(dtInvoice);

                if (IsRec)
                {
                    // In settled mode t_ssrq shows the first 10 characters of dtRemark3, while an
                    // empty dtRemark3 (several settlements) is printed as empty instead of being
                    // cut; non-settled mode always clears the label.
                    dwRep.Modify("t_ssrq.text = '" + ((dtRemark3 == string.Empty) ? dtRemark3 : dtRemark3.Substring(0, 10)) + "'");
                }
                else
                {
                    dwRep.Modify("t_ssrq.text = ''");
                }

                // Sorting both views by invotime ascending makes row 0 the earliest and the last
                // row the latest, which is all the range code below reads.
                dataViewIT.Sort = "invotime asc";
                DataView dataViewITR = new DataView(dtinvoTyPre);
                dataViewITR.Sort = "invotime asc";
                // These DateTime.Now values never reach the report: each one is printed only
                // inside a branch that first overwrote it from a non-empty view.
                DateTime dtInvoicStartIT = DateTime.Now;
                DateTime dtInvoicEndIT = DateTime.Now;
               
                DateTime dtInvoicStartITr = DateTime.Now;
                DateTime dtInvoicEndITr= DateTime.Now;
                if (dataViewIT.Count > 0)
                {
                    dtInvoicStartIT = Convert.ToDateTime(dataViewIT[0]["invotime"].ToString());
                    dtInvoicEndIT = Convert.ToDateTime(dataViewIT[dataViewIT.Count - 1]["invotime"].ToString());
                }
               
                if (dataViewITR.Count > 0)
                {
                    dtInvoicStartITr = Convert.ToDateTime(dataViewITR[0]["invotime"].ToString());
                    dtInvoicEndITr = Convert.ToDateTime(dataViewITR[dataViewITR.Count - 1]["invotime"].ToString());
                    string sartDate;
                    string endDate;
                    if (dataViewIT.Count > 0)
                    {
                        // When both views have rows, the printed range runs from the earlier of
                        // the two starts to the later of the two ends. Example: invoices from
                        // 08:00 to 17:00 and prepayments from 07:30 to 16:00 print 07:30～17:00,
                        // each with its full date text.
                        sartDate = dtInvoicStartITr < dtInvoicStartIT ? dtInvoicStartITr.ToString() : dtInvoicStartIT.ToString();
                        endDate = dtInvoicEndITr > dtInvoicEndIT ? dtInvoicEndITr.ToString() : dtInvoicEndIT.ToString();
                    }else
                    {
                        sartDate = dtInvoicStartITr.ToString();
                        endDate = dtInvoicEndITr.ToString();
                        
                    }
                    
                        dwRep.Modify("t_fpsj.text = '" + sartDate + "～" + endDate + "'");
                   
                }
                else {
                    if (dataViewIT.Count > 0)
                    {
                        dwRep.Modify("t_fpsj.text = '" + dtInvoicStartIT.ToString() + "～" + dtInvoicEndIT.ToString() + "'");
                    }
                    else
                    {
                        // With no invoice rows and no prepayment rows, t_fpsj is cleared.
                        dwRep.Modify("t_fpsj.text = ''");
                    }
                }

                // Invoice rows are classified by type_int and status_int: type 1 counts under Kp,
                // type 2 with status 2 under Tp, type 2 with status 0 under Zf, and type 9 under
                // Cd. Any other combination, such as type 2 with status 1, is counted nowhere.
                foreach (DataRowView drIT in dataViewIT)
                {
                    if (drIT["type_int"].ToString() == "1")
                    {
                        intKpcsIT++;
                        decKpsumIT = decKpsumIT + clsPublic.ConvertObjToDecimal(drIT["totalsum_mny"]);
                    }
                    else if (drIT["type_int"].ToString() == "2" && drIT["status_int"].ToString() == "2")
                    {
                        intTpcsIT++;
                        decTpsumIT = decTpsumIT + clsPublic.ConvertObjToDecimal(drIT["totalsum_mny"]);
                    }
                    else if (drIT["type_int"].ToString() == "2" && drIT["status_int"].ToString() == "0")
                    {
                        intZfcsIT++;
                        decZfsumIT = decZfsumIT + clsPublic.ConvertObjToDecimal(drIT["totalsum_mny"]);
                    }
                    else if (drIT["type_int"].ToString() == "9")
                    {
                        intCDcsIT++;
                        decRepsumIT = decRepsumIT + clsPublic.ConvertObjToDecimal(drIT["totalsum_mny"]);
                    }
                }
                // invo_hj sums the Kp, Tp and Zf amounts only; Cd money appears in t_fp_cdhj but
                // stays out of this total. Example: Kp 1,000.00, Tp 50.00, Zf 0.00 and Cd 20.00
                // give invo_hj 1,050.00.
                invo_hj = decKpsumIT + decTpsumIT + decZfsumIT;
                if (intKpcsIT + intCDcsIT > 0)
                {
                    // The count label adds Cd invoices to Kp invoices, while the amount beside it
                    // is the Kp sum alone; 3 Kp and 1 Cd invoice show "4张" next to the sum of the
                    // three Kp amounts.
                    dwRep.Modify("t_fp_kps.text = '" + (intKpcsIT + intCDcsIT).ToString() + "张'");
                    dwRep.Modify("t_fp_kphj.text = '" + decKpsumIT.ToString("###,##0.00") + "'");
                }
                else
                {
                    // When a count is zero, both the count label and the amount label get '0.00',
                    // not '0张'; the same pattern repeats for each pair below.
                    dwRep.Modify("t_fp_kps.text = '0.00'");
                    dwRep.Modify("t_fp_kphj.text = '0.00'");
                }
                if (intTpcsIT > 0)
                {
                    dwRep.Modify("t_fp_tps.text = '" + intTpcsIT.ToString() + "张'");
                    dwRep.Modify("t_fp_tphj.text = '" + decTpsumIT.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_tps.text = '0.00'");
                    dwRep.Modify("t_fp_tphj.text = '0.00'");
                }
                if (intZfcsIT > 0)
                {
                    dwRep.Modify("t_fp_zfps.text = '" + intZfcsIT.ToString() + "张'");
                    dwRep.Modify("t_fp_zfhj.text = '" + decZfsumIT.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_zfps.text = '0.00'");
                    dwRep.Modify("t_fp_zfhj.text = '0.00'");
                }
                if (intCDcsIT > 0)
                {
                    dwRep.Modify("t_fp_cdps.text = '" + intCDcsIT.ToString() + "张'");
                    dwRep.Modify("t_fp_cdhj.text = '" + decRepsumIT.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_cdps.text = '0.00'");
                    dwRep.Modify("t_fp_cdhj.text = '0.00'");
                }

                // fpzy marks that invoice money exists under Kp, Tp or Zf. It ignores Cd amounts,
                // so a period with only type 9 invoices leaves it false.
                if ((decKpsumIT != 0.00M || decTpsumIT != 0.00M) || decZfsumIT != 0.00M)
                {
                    fpzy = true;
                }
                if (invo_hj != 0.00M)
                {
                    // The _d label receives the total as clsCommon.DoubleConvertToCurrency renders
                    // it from a double, and the _x label receives the grouped figure, such as
                    // 12,345.60; both fall back to '0.00' when the total is zero.
                    dwRep.Modify("t_fp_hjje_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(invo_hj)) + "'");
                    dwRep.Modify("t_fp_hjje_x.text = '" + invo_hj.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_hjje_d.text = '0.00'");
                    dwRep.Modify("t_fp_hjje_x.text = '0.00'");
                }

                decimal cyje = 0.00M;
                decimal zl = 0.00M;
                decimal xj = 0.00M;
                decimal zp = 0.00M;
                decimal yhk = 0.00M;
                decimal hkd = 0.00M;
                decimal qt = 0.00M;
                decimal gf = 0.00M;
                decimal wx = 0.00M;
                decimal zfb = 0.00M;
                decimal tb = 0.00M;
                decimal yb = 0.00M;
                decimal yl = 0.00M;
                decimal qt2 = 0.00M;
                decimal ick = 0.00M;
                decimal ydyb = 0.00M;
                decimal sgy = 0.00M;
                // Each payment row lands in one bucket chosen by its paytype code, tested top to
                // bottom. The first matching branch wins, and anything unmatched falls to the
                // final else.
                for (int i = 0; i < dtPay.Rows.Count; i++)
                {
                    // Code 999 accumulates cyje and code #0 accumulates zl. zl is never printed on
                    // its own, and cyje prints in t_cyfk and, for calvatro, in t_aj_czhj; both
                    // then adjust cash below.
                    if (dtPay.Rows[i]["paytype"].ToString() == "999")
                    {
                        cyje = cyje + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#0")
                    {
                        zl = zl + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#1")
                    {
                        xj = xj + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#2")
                    {
                        zp = zp + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#3")
                    {
                        yhk = yhk + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#4")
                    {
                        ick = ick + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#5")
                    {
                        hkd = hkd + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#6")
                    {
                        qt = qt + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#7")
                    {
                        wx = wx + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#8")
                    {
                        zfb = zfb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&1")
                    {
                        gf = gf + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&2" && arrPaytypeGZYB.Contains(dtPay.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        yb = yb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&2" && arrPaytypeGZGT.Contains(dtPay.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        tb = tb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&2" && arrPaytypeYDYB.Contains(dtPay.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        ydyb = ydyb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&2" && arrPaytypeSGZJZ.Contains(dtPay.Rows[i]["paytypeid_chr"].ToString()))
                    {

                        // sgy gets these rows only for the renvavan hjalriria. Everywhere else they
                        // are added to qt2, and the t_fp_sgy label is left untouched.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria== enmHjalriria.renvavan)
                            sgy += clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                        else
                            qt2 += clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);

                    }
                    else
                    {
                        // Rows matched by no earlier branch go to yb when system parameter 1000
                        // for this hjalriria equals "025" and the row is "&2". In every other case
                        // they go to qt2. The parameter is read again for each such row.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "025")
                        {
                            if (dtPay.Rows[i]["paytype"].ToString() == "&2")
                            {
                                yb = yb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                            }
                            else
                            {
                                qt2 = qt2 + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                            }
                        }else
                        {
                            qt2 = qt2 + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                        }
                        
                    }
                    // Every payment row adds its discar column to yl, whatever its paytype,
                    // including 999 and #0 rows; yl prints as t_fp_yh and is part of dTotal.
                    yl = yl + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["discar"]);
                }
                if (cyje != 0.00M)
                {
                    dwRep.Modify("t_cyfk_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(cyje)) + "'");
                    dwRep.Modify("t_cyfk_x.text = '" + cyje.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_cyfk_d.text = '0.00'");
                    dwRep.Modify("t_cyfk_x.text = '0.00'");
                }
                // Cash is reduced by cyje and increased back by zl. Example: xj 500.00, cyje 30.00
                // and zl 10.00 give 500 - (30 - 10) = 480.00, the figure printed in t_fp_xj and
                // used in dTotal and t_sum_xj.
                xj = xj - (cyje - zl);
                // dTotal starts as every payment bucket except cyje and zl, which are already
                // folded into xj; the prepayment category amounts are added later, before t_yjhj
                // is written.
                decimal dTotal = xj + zp + yhk + hkd + qt + ick + wx + zfb + gf + yb + tb + ydyb + qt2 + yl + sgy;
                if (xj != 0.00M)
                {
                    dwRep.Modify("t_fp_xj.text = '" + xj.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_xj.text = '0.00'");
                }
                if (zp != 0.00M)
                {
                    dwRep.Modify("t_fp_zp.text = '" + zp.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_zp.text = '0.00'");
                }
                if (yhk != 0.00M)
                {
                    dwRep.Modify("t_fp_yhk.text = '" + yhk.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_yhk.text = '0.00'");
                }
                if (hkd != 0.00M)
                {
                    dwRep.Modify("t_fp_hkd.text = '" + hkd.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_hkd.text = '0.00'");
                }
                if (qt != 0.00M)
                {
                    dwRep.Modify("t_fp_qt.text = '" + qt.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_qt.text = '0.00'");
                }
                if (yb != 0.00M)
                {
                    dwRep.Modify("t_fp_yb.text = '" + yb.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_yb.text = '0.00'");
                }
                if (tb != 0.00M)
                {
                    dwRep.Modify("t_fp_tb.text='" + tb.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_tb.text='0.00'");
                }
                // The ydyb label is written only for milenex outside the Jiangsu derive version.
                // ydyb is still part of dTotal elsewhere; there the label keeps its template text.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.milenex && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Jiangsu))
                {
                    if (ydyb != 0.00M)
                    {
                        dwRep.Modify("t_fp_ydyb.text='" + ydyb.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_ydyb.text='0.00'");
                    }
                }
                if (gf != 0.00M)
                {
                    dwRep.Modify("t_fp_gf.text = '" + gf.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_gf.text = '0.00'");
                }
                if (yl != 0.00M)
                {
                    dwRep.Modify("t_fp_yh.text = '" + yl.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_yh.text = '0.00'");
                }
                if (qt2 != 0.00M)
                {
                    dwRep.Modify("t_fp_qt2.text = '" + qt2.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_qt2.text = '0.00'");
                }
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.renvavan)
                {
                    if (sgy != 0.00M)
                    {
                        dwRep.Modify("t_fp_sgy.text = '" + sgy.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_sgy.text = '0.00'");
                    }
                }
                decimal dRefusje = 0.00M;
                decimal dCardje = 0.00M;
                // dtcpt rows are split by paytype_int: type 0 adds its refusum_mny to the refund
                // total, and any other type adds paysum_mny minus refusum_mny to dCardje. Example:
                // rows (type 0, pay 0, refund 15) and (type 1, pay 200, refund 20) give a refund
                // of 15.00 and dCardje of 180.00.
                foreach (DataRow drCpt in dtcpt.Rows)
                {
                    decimal payType = clsPublic.ConvertObjToDecimal(drCpt["paytype_int"]);
                    decimal Paymoney = clsPublic.ConvertObjToDecimal(drCpt["paysum_mny"]);
                    decimal RefMoney = clsPublic.ConvertObjToDecimal(drCpt["refusum_mny"]);
                    if (payType == 0)
                    {
                        dRefusje += RefMoney;
                    }
                    else
                    {
                        dCardje += (Paymoney - RefMoney);
                    }
                }
                if (dRefusje != 0.00M)
                {
                    dwRep.Modify("t_tkje_d.text='" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(dRefusje)) + "'");
                    dwRep.Modify("t_tkje_x.text='" + dRefusje.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_tkje_d.text='0.00'");
                    dwRep.Modify("t_tkje_x.text='0.00'");
                }
                // dCardje is written only as the grouped number in t_bsje_x; no currency-text
                // version is produced for it.
                if (dCardje != 0.00M)
                {
                    dwRep.Modify("t_bsje_x.text='" + dCardje.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_bsje_x.text='0.00'");
                }
                //获取发票号码信息(作废、)
                DataView dataViewinv = new DataView(dtInvoiceNo);
                // Each RowFilter below narrows this one view to this cashier and one flag set
                // before m_strGetPrnInvoNo builds ranges. Flag 0 feeds t_fp_zfdh, flags 1 and 999
                // feed t_fp_kpdh, flag 2 feeds t_fp_tpdh, and flag 999 feeds t_fp_cddh.
                dataViewinv.Sort = "invono asc";
                dataViewinv.RowFilter = "empid = '" + EmpID + "' and flag = 0";
                string strZfdh = this.m_strGetPrnInvoNo(dataViewinv);
                if (strZfdh != "")
                {
                    dwRep.Modify("t_fp_zfdh.text = '" + strZfdh + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_zfdh.text = ''");
                }
                // Because flag 999 is also listed alone under t_fp_cddh below, a flag 999 number
                // appears in both the Kp and the Cd label.
                dataViewinv.RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)";
                string strKpdh = this.m_strGetPrnInvoNo(dataViewinv);
                if (strKpdh != "")
                {
                    dwRep.Modify("t_fp_kpdh.text = '" + strKpdh + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_kpdh.text = ''");
                }
                dataViewinv.RowFilter = "empid = '" + EmpID + "' and flag = 2";
                string strTpdh = this.m_strGetPrnInvoNo(dataViewinv);
                if (strTpdh != "")
                {
                    dwRep.Modify("t_fp_tpdh.text = '" + strTpdh + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_tpdh.text = ''");
                }
                dataViewinv.RowFilter = "empid = '" + EmpID + "' and flag = 999";
                string strCddh = this.m_strGetPrnInvoNo(dataViewinv);
                if (strCddh != "")
                {
                    dwRep.Modify("t_fp_cddh.text = '" + strCddh + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_cddh.text = ''");
                }
                string strTmp = "";
                // The two remarks are joined and passed to clsPublic.m_mthConvertNewLineStrLbl
                // with 50, and its ref output goes into t_bz; the unconverted join is what col3
                // stores.
                clsPublic.m_mthConvertNewLineStrLbl(strRemark + strRemark2, 50, ref strTmp);
                dwRep.Modify("t_bz.text = '" + strTmp + "'");
                dwRep.Modify("t_jkr.text = '" + EmpName + "'");
                // Row 1 columns col1 to col3 carry EmpID, the settlement date and the remark; row
                // 1 exists here because the category step inserted at least one row.
                dwRep.SetItemSqlString(1, "col1", EmpID);
                dwRep.SetItemSqlString(1, "col2", dtRemark3);
                dwRep.SetItemSqlString(1, "col3", strRemark + strRemark2);
                

                int intPrepayCount = 0;
                int intCheckCount = 0;
                int intPosNoCount = 0;
                int intRedemptionVoucher = 0;

                int intPreRepeatCount1 = 0;
                decimal decPrepayPriceTotal = 0.00M;
                decimal decRedemptionTotal = 0.00M;
                decimal decPrepayPriceTotal5 = 0.00M;
                decimal decCheckPriceTotal = 0.00M;
                decimal decPosNoPriceTotal = 0.00M;
                decimal decPreRepeatTotal = 0.00M;

                decimal decCash = 0M;
                decimal decProvincialneighborhoodsByCash = 0M;
                decimal decProvincialneighborhoodsByUnionPay = 0M;
                decimal decProvincialneighborhoodsByScan = 0M;
                decimal decExemption = 0M;
                decimal decWx = 0M;
                decimal decZfb = 0M;
                List<string> lstBillPrepayCash = new List<string>();//现金预缴单号
                List<string> lstBillPrepayRepeat = new List<string>();
                List<string> lstBillPrepayUnion = new List<string>();//银行刷卡预缴单号
                List<string> lstBillPrepayMedical = new List<string>();//医保预缴单号
                List<string> lstBillPrepayFeature = new List<string>();//内部预缴单号
                List<string> lstBillPrepayRedemption = new List<string>();//冲销预缴金单号
                List<string> lstBillPrepayCheve = new List<string>();//支票退预缴金单号
                List<string> lstBillPrepayPos = new List<string>();//暂押金
                List<string> lstBillPrepayRepUse = new List<string>();//冲销预缴单号
                string prebillno = "";

                // prebillno is the settlement time one step before the current one. hasRecDate1
                // maps the settlement text to a position, the position is stepped back by one, and
                // hasRecDate2 maps that position, as a string key, to the earlier date text.
                // Example: hasRecDate1[dtRemark3] = 3 gives key "2". A missing key or a value of 0
                // gives key "0".
                if (dtRemark3.Trim() != "" && hasRecDate1 != null)
                {
                    int intSavid = 0;
                    if (hasRecDate1.ContainsKey(dtRemark3))
                    {
                        int.TryParse(hasRecDate1[dtRemark3].ToString(), out intSavid);
                    }
                    if (intSavid > 0)
                    {
                        intSavid -= 1;
                    }
                    prebillno = hasRecDate2[intSavid.ToString()].ToString();
                }
                string strQprebillno = "";
                // strQprebillno is the hasRecDate2 entry under key Count - 1. An empty table
                // leaves it empty, and in non-settled mode that lets every class 3 row through.
                if (hasRecDate2.Count > 0)
                {
                    int intSavid = hasRecDate2.Count - 1;
                    strQprebillno = hasRecDate2[intSavid.ToString()].ToString();
                }



                for (int i = 0; i < dtPrepay.Rows.Count; i++)
                {
                    dr = dtPrepay.Rows[i];
                    string strPrebillno = dr["prepayinv_vchr"].ToString();
                    // In settled mode a class 3 row is listed only when its operdate_dat falls
                    // after prebillno and on or before dtRemark3. Rows of any other class are
                    // listed without a date check. Both lists feed the t_aj_cds count and, for
                    // calvatro, t_aj_cddh.
                    if (IsRec)
                    {
                        if (dr["class_int"].ToString() == "3")
                        {
                            if (Convert.ToDateTime(prebillno) < Convert.ToDateTime(dr["operdate_dat"].ToString()) && Convert.ToDateTime(dtRemark3) >= Convert.ToDateTime(dr["operdate_dat"].ToString()))
                            {
                                lstBillPrepayRepUse.Add(strPrebillno);
                            }
                        }
                        else
                        {
                            lstBillPrepayRedemption.Add(strPrebillno);
                        }
                    }
                    else
                    {
                        if (dr["class_int"].ToString() == "3")
                        {
                            // Outside settled mode, a class 3 row is listed when no earlier
                            // settlement time exists or when its operdate_dat is strictly later
                            // than strQprebillno.
                            if (strQprebillno == "" || Convert.ToDateTime(dr["operdate_dat"].ToString()) > Convert.ToDateTime(strQprebillno))
                            {
                                lstBillPrepayRepUse.Add(strPrebillno);
                            }
                        }
                        else
                        {
                            lstBillPrepayRedemption.Add(strPrebillno);
                        }
                    }
                }
                // dataViewIT is reused for the prepayment detail table without a sort. Order does
                // not matter here, because m_strGetPrnPreNo sorts whatever list it receives.
                dataViewIT = new DataView(dtinvoTyPre);
                foreach (DataRowView drIT in dataViewIT)
                {
                    string strPrebillno = drIT["prepayinv_vchr"].ToString();
                    // chargeno_chr "999" marks a repeat row. Its amount goes to decPreRepeatTotal
                    // and its number to both the repeat and the cash lists. It skips the paytype,
                    // uptype and cuycate tallies entirely.
                    if (drIT["chargeno_chr"].ToString() == "999")
                    {
                        intPreRepeatCount1 += 1;
                        decPreRepeatTotal += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                        lstBillPrepayRepeat.Add(strPrebillno);
                        lstBillPrepayCash.Add(strPrebillno);
                    }
                    else
                    {
                        // Other rows are classified three independent ways: by paytype_int into a
                        // count, amount and number list, by uptype_int into the medical or feature
                        // list, and by cuycate_int into a category amount. One row can feed a
                        // paytype total and a category total at once; a paytype other than 1, 2, 3
                        // or 5 adds to no count.
                        if (drIT["paytype_int"].ToString() == "1")
                        {
                            intPrepayCount += 1;
                            decPrepayPriceTotal += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                            lstBillPrepayCash.Add(strPrebillno);
                        }
                        else if (drIT["paytype_int"].ToString() == "2")
                        {
                            intCheckCount += 1;
                            decCheckPriceTotal += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                            lstBillPrepayUnion.Add(strPrebillno);
                        }
                        else if (drIT["paytype_int"].ToString() == "3")
                        {
                            intRedemptionVoucher += 1;
                            decRedemptionTotal += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                            lstBillPrepayCheve.Add(strPrebillno);
                        }
                        else if (drIT["paytype_int"].ToString() == "5")
                        {
                            intPosNoCount += 1;
                            decPosNoPriceTotal += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                            lstBillPrepayPos.Add(strPrebillno);
                        }
                        if (drIT["uptype_int"].ToString() == "0")
                        {
                            lstBillPrepayMedical.Add(strPrebillno);
                        }
                        else if (drIT["uptype_int"].ToString() == "1")
                        {
                            lstBillPrepayFeature.Add(strPrebillno);
                        }
                        // The category amounts are what dTotal and the t_sum labels use; codes 1
                        // to 7 map to the seven buckets, and any other cuycate value adds nothing
                        // anywhere.
                        if (drIT["cuycate_int"].ToString() == "1")
                        {
                            decCash += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                        }
                        else if (drIT["cuycate_int"].ToString() == "2")
                        {
                            decProvincialneighborhoodsByCash += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                        }
                        else if (drIT["cuycate_int"].ToString() == "3")
                        {
                            decProvincialneighborhoodsByUnionPay += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                        }
                        else if (drIT["cuycate_int"].ToString() == "4")
                        {
                            decProvincialneighborhoodsByScan += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                        }
                        else if (drIT["cuycate_int"].ToString() == "5")
                        {
                            decExemption += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                        }
                        else if (drIT["cuycate_int"].ToString() == "6")
                        {
                            decZfb += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                        }
                        else if (drIT["cuycate_int"].ToString() == "7")
                        {
                            decWx += clsPublic.ConvertObjToDecimal(drIT["money_dec"]);
                        }
                    }
                }

                // decPrepayPriceTotal5 starts at zero, so += simply assigns the sum of the four
                // paytype totals, with repeat rows excluded. Example: 600.00 paytype 1, 200.00
                // paytype 2, 0.00 paytype 3 and 50.00 paytype 5 give 850.00.
                decPrepayPriceTotal5 += decPrepayPriceTotal + decCheckPriceTotal + decRedemptionTotal + decPosNoPriceTotal;

                // The t_aj_kps count includes repeat rows, while t_aj_kphj shows only the paytype
                // 1 amount; 4 paytype 1 rows and 1 repeat print "5张" beside the four rows' amount.
                if (intPrepayCount + intPreRepeatCount1 > 0)
                {
                    dwRep.Modify("t_aj_kps.text = '" + (intPrepayCount + intPreRepeatCount1).ToString() + "张'");
                    dwRep.Modify("t_aj_kphj.text = '" + decPrepayPriceTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_kps.text = '0.00'");
                    dwRep.Modify("t_aj_kphj.text = '0.00'");
                }
                if (intCheckCount > 0)
                {
                    dwRep.Modify("t_aj_tps.text = '" + intCheckCount.ToString() + "张'");
                    dwRep.Modify("t_aj_tphj.text = '" + decCheckPriceTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_tps.text = '0.00'");
                    dwRep.Modify("t_aj_tphj.text = '0.00'");
                }
                if (intPosNoCount > 0)
                {
                    dwRep.Modify("t_aj_zfps.text = '" + intPosNoCount.ToString() + "张'");
                    dwRep.Modify("t_aj_zfhj.text = '" + decPosNoPriceTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_zfps.text = '0.00'");
                    dwRep.Modify("t_aj_zfhj.text = '0.00'");
                }

                if (intPreRepeatCount1 > 0)
                {
                    dwRep.Modify("t_aj_repps.text = '" + intPreRepeatCount1.ToString() + "张'");
                    dwRep.Modify("t_aj_rephj.text = '" + decPreRepeatTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_repps.text = '0.00'");
                    dwRep.Modify("t_aj_rephj.text = '0.00'");
                }
                if (intRedemptionVoucher > 0)
                {
                    dwRep.Modify("t_aj_hfs.text = '" + intRedemptionVoucher.ToString() + "张'");
                    dwRep.Modify("t_aj_hfhj.text = '" + decRedemptionTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_hfs.text = '0.00'");
                    dwRep.Modify("t_aj_hfhj.text = '0.00'");
                }
                // t_aj_yxps is the paytype 1 count minus the paytype 2 count plus the paytype 3
                // count. Example: 10, 2 and 1 give "9张"; a result of zero or less prints '0.00'.
                if (intPrepayCount - intCheckCount + intRedemptionVoucher > 0)
                {
                    dwRep.Modify("t_aj_yxps.text = '" + Convert.ToString((intPrepayCount - intCheckCount + intRedemptionVoucher)) + "张'");
                }
                else
                {
                    dwRep.Modify("t_aj_yxps.text = '0.00'");
                }
                // t_aj_cds counts the entries gathered from dtPrepay above, both the non-class-3
                // rows and the class 3 rows that passed the date test; a number that occurs twice
                // is counted twice.
                if (lstBillPrepayRedemption.Count + lstBillPrepayRepUse.Count > 0)
                {
                    dwRep.Modify("t_aj_cds.text = '" + Convert.ToString(lstBillPrepayRedemption.Count + lstBillPrepayRepUse.Count) + "张'");
                }
                else
                {
                    dwRep.Modify("t_aj_cds.text = '0.00'");
                }
                // fYJcreditcard marks that prepayment money exists under paytype 1, 2, 3 or 5;
                // repeat amounts alone do not set it.
                if ((decPrepayPriceTotal != 0.00M || decCheckPriceTotal != 0.00M || decRedemptionTotal != 0.00M) || decPosNoPriceTotal != 0.00M)
                {
                    fYJcreditcard = true;
                }
                if (decPrepayPriceTotal5 != 0.00M)
                {
                    dwRep.Modify("t_aj_hjje_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(decPrepayPriceTotal5)) + "'");
                    dwRep.Modify("t_aj_hjje_x.text = '" + decPrepayPriceTotal5.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_hjje_d.text = '0.00'");
                    dwRep.Modify("t_aj_hjje_x.text = '0.00'");
                }
                // Before the grand total is printed, dTotal gains the seven prepayment category
                // amounts. The paytype-based totals are not added, so a row whose cuycate is
                // outside 1 to 7 counts toward t_aj_hjje but not toward t_yjhj.
                dTotal = dTotal + decProvincialneighborhoodsByScan + decCash + decProvincialneighborhoodsByUnionPay + decProvincialneighborhoodsByCash + decExemption + decWx + decZfb;
                if (dTotal != 0.00M)
                {
                    dwRep.Modify("t_yjhj_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(dTotal)) + "'");
                    dwRep.Modify("t_yjhj_x.text = '" + dTotal.ToString("###,##0.00") + "'");
                    // The value 1 set here holds only provisionally: the flag checks after redraw
                    // overwrite it whenever fpzy or fYJcreditcard is true.
                    p_intReckFlag = 1;
                }
                else
                {
                    dwRep.Modify("t_yjhj_d.text = '0.00'");
                    dwRep.Modify("t_yjhj_x.text = '0.00'");
                }
                if (decCash != 0.00M)
                {
                    dwRep.Modify("t_aj_xj.text = '" + decCash.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_xj.text = '0.00'");
                }
                if (decProvincialneighborhoodsByCash != 0.00M)
                {
                    dwRep.Modify("t_aj_zp.text = '" + decProvincialneighborhoodsByCash.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_zp.text = '0.00'");
                }
                if (decProvincialneighborhoodsByUnionPay != 0.00M)
                {
                    dwRep.Modify("t_aj_yhk.text = '" + decProvincialneighborhoodsByUnionPay.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_yhk.text = '0.00'");
                }
                if (decProvincialneighborhoodsByScan != 0.00M)
                {
                    dwRep.Modify("t_aj_hkd.text = '" + decProvincialneighborhoodsByScan.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_hkd.text = '0.00'");
                }
                //微信
                try
                {
                    // The catch swallows any exception from these two Modify calls, so the labels
                    // after this block are still written.
                    if (decWx != 0.00M)
                    {
                        dwRep.Modify("t_aj_wx.text = '" + decWx.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_aj_wx.text = '0.00'");
                    }
                    if (decZfb != 0.00M)
                    {
                        dwRep.Modify("t_aj_zfb.text = '" + decZfb.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_aj_zfb.text = '0.00'");
                    }
                }
                catch (Exception)
                {
                }
                if (decExemption != 0.00M)
                {
                    dwRep.Modify("t_aj_qt.text = '" + decExemption.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_qt.text = '0.00'");
                }

                // Each receipt list is compressed into ranges by m_strGetPrnPreNo, and an empty
                // list returns "" so the label is cleared. The cash list also holds the repeat
                // rows' numbers, so those appear in both t_aj_kpdh and t_aj_repdh.
                string strReckPrePrintId1 = this.m_strGetPrnPreNo(lstBillPrepayCash);
                if (strReckPrePrintId1 != "")
                {
                    dwRep.Modify("t_aj_kpdh.text = '" + strReckPrePrintId1 + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_kpdh.text = ''");
                }
                // The feature list (uptype_int 1) goes to t_aj_sgdh. The Union list holds paytype
                // 2 numbers for t_aj_tpdh, the Pos list holds paytype 5 numbers for t_aj_zfdh, and
                // the Cheve list holds paytype 3 numbers for t_aj_hfdh.
                string strReckPrePrintId2 = this.m_strGetPrnPreNo(lstBillPrepayFeature);
                if (strReckPrePrintId2 != "")
                {
                    dwRep.Modify("t_aj_sgdh.text = '" + strReckPrePrintId2 + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_sgdh.text = ''");
                }
                string strReckPrePrintId3 = this.m_strGetPrnPreNo(lstBillPrepayUnion);
                if (strReckPrePrintId3 != "")
                {
                    dwRep.Modify("t_aj_tpdh.text = '" + strReckPrePrintId3 + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_tpdh.text = ''");
                }
                string strReckPrePrintId4 = this.m_strGetPrnPreNo(lstBillPrepayPos);
                if (strReckPrePrintId4 != "")
                {
                    dwRep.Modify("t_aj_zfdh.text = '" + strReckPrePrintId4 + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_zfdh.text = ''");
                }
                string strReckPrePrintId5 = this.m_strGetPrnPreNo(lstBillPrepayCheve);
                if (strReckPrePrintId5 != "")
                {
                    dwRep.Modify("t_aj_hfdh.text = '" + strReckPrePrintId5 + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_hfdh.text = ''");
                }
                string strReckPrttr = this.m_strGetPrnPreNo(lstBillPrepayRepeat);
                if (strReckPrttr != "")
                {
                    dwRep.Modify("t_aj_repdh.text = '" + strReckPrttr + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_repdh.text = ''");
                }

                // For calvatro, t_aj_cddh joins both receipt lists. The second list gets the "
                // 呆帐结算冲单:" prefix, and t_aj_czhj shows cyje.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.calvatro)
                {
                    string tmp1 = m_strGetPrnPreNo(lstBillPrepayRedemption);
                    string tmp2 = m_strGetPrnPreNo(lstBillPrepayRepUse);

                    // When both lists are empty the label is cleared; when only one has numbers,
                    // only that part is printed, with the prefix kept in front of the second
                    // list's part.
                    if (tmp1 == "" && tmp2 == "")
                    {
                        dwRep.Modify("t_aj_cddh.text = ''");
                    }
                    else
                    {
                        if (tmp1 != "" && tmp2 != "")
                        {
                            dwRep.Modify("t_aj_cddh.text = '" + tmp1 + " 呆帐结算冲单:" + tmp2 + "'");
                        }
                        else if (tmp1 != "" && tmp2 == "")
                        {
                            dwRep.Modify("t_aj_cddh.text = '" + tmp1 + "'");
                        }
                        else if (tmp1 == "" && tmp2 != "")
                        {
                            dwRep.Modify("t_aj_cddh.text = ' 呆帐结算冲单:" + tmp2 + "'");
                        }
                    }



                    // t_aj_czhj repeats the cyje total taken from code 999 payment rows.
                    if (cyje != 0.00M)
                    {
                        dwRep.Modify("t_aj_czhj.text = '" + cyje.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_aj_czhj.text = '0.00'");
                    }
                }


                // The t_sum labels combine each invoice payment bucket with its prepayment
                // category. Example: net cash xj 480.00 plus decCash 200.00 prints 680.00 in
                // t_sum_xj. ick has no prepayment counterpart. These labels are written even when
                // zero, because the format turns 0 into "0.00".
                decimal xjT = (xj + decCash);
                decimal yhkT = (yhk + decProvincialneighborhoodsByUnionPay);
                decimal hkdT = (hkd + decProvincialneighborhoodsByScan);
                decimal zpT = (zp + decProvincialneighborhoodsByCash);
                decimal qtT = (qt + decExemption);
                decimal zfBT = (zfb + decZfb);
                decimal wxT = (wx + decWx);
                decimal ickT = ick;
                dwRep.Modify("t_sum_xj.text = '" + xjT.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_zp.text = '" + zpT.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_yhk.text = '" + yhkT.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_qt.text = '" + qtT.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_hkd.text = '" + hkdT.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_ick.text = '" + ickT.ToString("###,##0.00") + "'");
                try
                {
                    // As with the prepayment wx and zfb labels, any exception from these two
                    // Modify calls is swallowed.
                    dwRep.Modify("t_sum_wx.text = '" + wxT.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_sum_zfb.text = '" + zfBT.ToString("###,##0.00") + "'");
                }
                catch
                {

                }

                //西农行报表显示
                if (dwRep.DataWindowObject == "d_bih_reckoningempunion_tornevel")
                {
                    // Extra figures drawn only for the d_bih_reckoningempunion_tornevel template:
                    // the card split by bank label, the classification tables for children dw_1
                    // and dw_2, t_xnhyh, and the recno_vchr and lastname_vchr labels.
                    DataTable dtReckpaytype = null;
                    DataTable dtInveset = null;
                    DataTable dtInitiativelogout = null;
                    DataTable dtinvoicbank = null;
                    DataTable dtCreditCard2 = null;
                    long n = 0;
                    // The bank query runs only when the combined card money yhkT is nonzero, and
                    // it is keyed by dtRemark3, which is empty for several settlements. If it does
                    // not return exactly 1, or returns no rows, the four labels keep whatever text
                    // they had.
                    if (yhkT != 0.00M)
                    {
                        n = m_objDomain.m_lngRptPayGetYhk(EmpID, IsRec, dtRemark3, p_strRptID, out dtinvoicbank);
                        if (n == 1 && dtinvoicbank != null && dtinvoicbank.Rows.Count != 0)
                        {
                            decimal di = 0.00M;
                            decimal sd = 0.00M;
                            int i = 0;
                            int x = 0;
                            for (int j = 0; j < dtinvoicbank.Rows.Count; j++)
                            {
                                // Rows are counted and summed for two fixed paytype literals; rows
                                // with any other paytype are ignored. Example: three matching rows
                                // of 100.00 each print 300.00 and "3笔".
                                if (dtinvoicbank.Rows[j]["paytype"].ToString() == "工行")
                                {
                                    i += 1;
                                    di += clsPublic.ConvertObjToDecimal(dtinvoicbank.Rows[j]["sumpay"].ToString());
                                }
                                if (dtinvoicbank.Rows[j]["paytype"].ToString() == "建行")
                                {
                                    x += 1;
                                    sd += clsPublic.ConvertObjToDecimal(dtinvoicbank.Rows[j]["sumpay"].ToString());
                                }
                            }
                            dwRep.Modify("t_icbc_sum.text = '" + di.ToString("###,##0.00") + "'");
                            dwRep.Modify("t_icbc_count.text = '" + i.ToString() + "笔'");
                            dwRep.Modify("t_teltevan_sum.text = '" + sd.ToString("###,##0.00") + "'");
                            dwRep.Modify("t_teltevan_count.text = '" + x.ToString() + "笔'");
                        }
                    }
                    else
                    {
                        dwRep.Modify("t_icbc_sum.text = '0.00'");
                        dwRep.Modify("t_icbc_count.text = '0笔'");
                        dwRep.Modify("t_teltevan_sum.text = '0.00'");
                        dwRep.Modify("t_teltevan_count.text = '0笔'");
                    }
                    long m = 0;
                    //应收负担
                    if (lstRecTime.Count == 1)
                    {
                        // Single settlements use m_lngRptPayclassification with dtRemark3, and
                        // several use the _Collect variant over lstRecTime. Both read the viewer's
                        // m_strXNHPayTypeId, so m_objViewer must already be set.
                        m = m_objDomain.m_lngRptPayclassification(EmpID, IsRec, dtRemark3, p_strRptID, m_objViewer.m_strXNHPayTypeId, out dtReckpaytype, out dtInveset, out dtCreditCard2, out dtInitiativelogout);
                    }
                    else if (lstRecTime.Count > 1)
                    {
                        m_objDomain.m_lngRptPayclassification_Collect(EmpID, lstRecTime, p_strRptID, m_objViewer.m_strXNHPayTypeId, out dtReckpaytype, out dtInveset, out dtCreditCard2, out dtInitiativelogout);
                    }
                    // The first cell of dtCreditCard2 is parsed as a decimal, and a value that
                    // fails to parse becomes 0 and prints '0.00'. An empty or null table leaves
                    // t_xnhyh with whatever text it had.
                    if (dtCreditCard2 != null && dtCreditCard2.Rows.Count > 0)
                    {
                        decimal TotalPay = 0.00M;
                        decimal.TryParse(dtCreditCard2.Rows[0][0].ToString(), out TotalPay);
                        if (TotalPay != 0.00M)
                        {
                            dwRep.Modify("t_xnhyh.text = '" + TotalPay.ToString("###,##0.00") + "'");
                        }
                        else
                        {
                            dwRep.Modify("t_xnhyh.text = '0.00'");
                        }
                    }
                    // With several settlements, the receipt and name labels are cleared. With one,
                    // they come from the first row of dtInitiativelogout, and an empty column or a
                    // missing table clears them.
                    if (lstRecTime.Count > 1)
                    {
                        dwRep.Modify("t_recno.text = ''");
                        dwRep.Modify("t_shr.text = ''");
                    }
                    else
                    {
                        if (dtInitiativelogout != null && dtInitiativelogout.Rows.Count > 0)
                        {
                            if (dtInitiativelogout.Rows[0]["recno_vchr"].ToString() != "")
                            {
                                dwRep.Modify("t_recno.text = '" + dtInitiativelogout.Rows[0]["recno_vchr"].ToString() + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_recno.text = ''");
                            }
                            if (dtInitiativelogout.Rows[0]["lastname_vchr"].ToString() != "")
                            {
                                dwRep.Modify("t_shr.text = '" + dtInitiativelogout.Rows[0]["lastname_vchr"].ToString() + "'");
                            }
                            else
                            {
                                dwRep.Modify("t_shr.text = ''");
                            }
                        }
                        else
                        {
                            dwRep.Modify("t_recno.text = ''");
                            dwRep.Modify("t_shr.text = ''");
                        }
                    }

                    // Each dtReckpaytype row is appended to child dw_1. Blank dealmoney_dec or
                    // chargeno_chr text is stored as 0, and any other text is converted with
                    // Convert.ToDecimal.
                    if (dtReckpaytype.Rows.Count > 0)
                    {
                        DataWindowChild dwkhmx1;
                        //==================新的修改，对dw_1列表进行赋值                           
                        dwkhmx1 = dwRep.GetChild("dw_1");
                        DataRow datarow1 = null;
                        int rowindex1;

                        for (int x = 0; x < dtReckpaytype.Rows.Count; x++)
                        {
                            datarow1 = dtReckpaytype.Rows[x];
                            // InsertRow(0) appends, so the child rows follow the order the query
                            // returned.
                            rowindex1 = dwkhmx1.InsertRow(0);
                            dwkhmx1.SetItemString(rowindex1, "bankname_vchr", datarow1["bankname_vchr"].ToString());
                            dwkhmx1.SetItemDecimal(rowindex1, "dealmoney_dec", datarow1["dealmoney_dec"].ToString().Trim().Length == 0 ? 0 : Convert.ToDecimal(datarow1["dealmoney_dec"].ToString()));
                            dwkhmx1.SetItemDecimal(rowindex1, "chargeno_chr", datarow1["chargeno_chr"].ToString().Trim().Length == 0 ? 0 : Convert.ToDecimal(datarow1["chargeno_chr"].ToString()));
                        }
                    }

                    // dw_2 is filled the same way from dtInveset, except that it takes
                    // paytypename_vchr trimmed, whereas dw_1 takes bankname_vchr as it is.
                    if (dtInveset.Rows.Count > 0)
                    {
                        DataWindowChild dwkhmx2;
                        dwkhmx2 = dwRep.GetChild("dw_2");
                        DataRow datarow2 = null;
                        int rowindex2;

                        for (int x = 0; x < dtInveset.Rows.Count; x++)
                        {
                            datarow2 = dtInveset.Rows[x];
                            rowindex2 = dwkhmx2.InsertRow(0);
                            dwkhmx2.SetItemString(rowindex2, "paytypename_vchr", datarow2["paytypename_vchr"].ToString().Trim());
                            dwkhmx2.SetItemDecimal(rowindex2, "dealmoney_dec", datarow2["dealmoney_dec"].ToString().Trim().Length == 0 ? 0 : Convert.ToDecimal(datarow2["dealmoney_dec"].ToString()));
                            dwkhmx2.SetItemDecimal(rowindex2, "chargeno_chr", datarow2["chargeno_chr"].ToString().Trim().Length == 0 ? 0 : Convert.ToDecimal(datarow2["chargeno_chr"].ToString()));
                        }
                    }
                }

                // Redraw resumes here for the main layout; the yx branch below turns it off again
                // around its own rebuild.
                dwRep.SetRedrawOn();
                dwRep.Refresh();

                // With neither flag set, the value from the dTotal check stays in place, so the
                // result is 1 if dTotal was nonzero and -1 otherwise.
                if (fYJcreditcard && fpzy)
                {
                    p_intReckFlag = 0;
                }
                else if (fYJcreditcard && !fpzy)
                {
                    p_intReckFlag = 2;
                }
                else if (fpzy && !fYJcreditcard)
                {
                    p_intReckFlag = 1;
                }
                // For the d_bih_reckoningempunion5_yx template, the rows drawn above are replaced.
                // The control is reset and refilled from the sort query's dtcpts, and the category
                // rows are appended afterwards. Labels set by Modify stay, since Reset clears
                // rows, and the flag has already been decided.
                if (dwRep.DataWindowObject == "d_bih_reckoningempunion5_yx")
                {
                    long resdd2 = 0;
                    if (lstRecTime.Count == 1)
                    {
                        // The single-settlement sort query runs when lstRecTime has exactly one
                        // entry; any other count, including several settlements, takes the
                        // _Collect variant.
                        resdd2 = m_objDomain.m_lngRptReckoningEmpSort(EmpID, IsRec, dtRemark3, out dtcpts);
                    }
                    else
                    {
                        resdd2 = m_objDomain.m_lngRptReckoningEmpSort_Collect(EmpID, lstRecTime, out dtcpts);
                    }

                    if (resdd2 > 0)
                    {
                        try
                        {
                            // After this Reset, an empty dtcpts leaves the control with no rows at
                            // all.
                            dwRep.SetRedrawOff();
                            dwRep.Reset();
                            dr = null;
                            decimal decybry = 0.00M;
                            decimal decNum = 0.00M;
                            // The first pass totals the yb column into decybry and the zf, xj, zp
                            // and yl columns of all rows into decNum. gf is read only in the
                            // second pass and is in neither total.
                            for (int i = 0; i < dtcpts.Rows.Count; i++)
                            {
                                decimal dec = 0.00M;
                                dr = dtcpts.Rows[i];
                                // TryParse leaves 0 in dec for blank or non-numeric cells, so such
                                // cells count as zero in every sum.
                                decimal.TryParse(dr["yb"].ToString(), out dec);
                                decybry += dec;
                                decimal.TryParse(dr["zf"].ToString(), out dec);
                                decNum += dec;
                                decimal.TryParse(dr["xj"].ToString(), out dec);
                                decNum += dec;
                                decimal.TryParse(dr["zp"].ToString(), out dec);
                                decNum += dec;
                                decimal.TryParse(dr["yl"].ToString(), out dec);
                                decNum += dec;
                            }
                            for (int i = 0; i < dtcpts.Rows.Count; i++)
                            {
                                // The second pass appends one row per dtcpts row. hj is that row's
                                // zf + xj + zp + yl, and yb is the row's share of decybry in
                                // proportion to hj.
                                int nRowIndex = dwRep.InsertRow(0);
                                dr = dtcpts.Rows[i];
                                decimal dec = 0.00M;
                                decimal ybSum = 0.00M;
                                dwRep.SetItemString(nRowIndex, "fl", dr["fl"].ToString());
                                decimal.TryParse(dr["zf"].ToString(), out dec);
                                ybSum += dec;
                                decimal.TryParse(dr["xj"].ToString(), out dec);
                                ybSum += dec;
                                decimal.TryParse(dr["zp"].ToString(), out dec);
                                ybSum += dec;
                                decimal.TryParse(dr["yl"].ToString(), out dec);
                                ybSum += dec;
                                dwRep.SetItemDecimal(nRowIndex, "hj",ybSum);
                                // Example: decybry 300.00, decNum 1,000.00 and a row with hj
                                // 250.00 give 250 / 1000 * 300 = 75.00.
                                dec = ybSum/ decNum * decybry;
                                // Rows whose fl text contains 自费 get a yb of 0 instead of the
                                // computed share, while their hj still counts in decNum.
                                if (dr["fl"].ToString().IndexOf("自费") < 0)
                                {
                                    dwRep.SetItemDecimal(nRowIndex, "yb", dec);
                                }
                                else
                                {
                                    dwRep.SetItemDecimal(nRowIndex, "yb", 0.00m);
                                }
                                
                                decimal.TryParse(dr["zf"].ToString(), out dec);
                                dwRep.SetItemDecimal(nRowIndex, "zf", dec);
                                decimal.TryParse(dr["xj"].ToString(), out dec);
                                dwRep.SetItemDecimal(nRowIndex, "xj", dec);
                                decimal.TryParse(dr["zp"].ToString(), out dec);
                                dwRep.SetItemDecimal(nRowIndex, "zp", dec);
                                decimal.TryParse(dr["yl"].ToString(), out dec);
                                dwRep.SetItemDecimal(nRowIndex, "yl", dec);
                                decimal.TryParse(dr["gf"].ToString(), out dec);
                                dwRep.SetItemDecimal(nRowIndex, "gf", dec);
                            }
                            // Row 1 receives col1 to col3 again because Reset removed the earlier
                            // rows. The dtcat category rows are then appended after the sort rows,
                            // with one blank row when dtcat is empty.
                            if (dtcpts.Rows.Count > 0)
                            {
                                dwRep.SetItemSqlString(1, "col1", EmpID);
                                dwRep.SetItemSqlString(1, "col2", dtRemark3);
                                dwRep.SetItemSqlString(1, "col3", strRemark + strRemark2);
                                if (res > 0 && res2 > 0)
                                {
                                    rowcount = dtcat.Rows.Count;
                                    if (rowcount > 0)
                                    {
                                        for (int i = 0; i < rowcount; i++)
                                        {
                                            dr = dtcat.Rows[i];
                                            int row1 = dwRep.InsertRow(0);
                                            dwRep.SetItemString(row1, "colname", dr["typename_vchr"].ToString().Trim());
                                            dwRep.SetItemString(row1, "colmoney", decimal.Parse(dr["submoney"].ToString()).ToString("0.00"));
                                        }
                                    }
                                    else
                                    {
                                        dwRep.InsertRow(0);
                                    }
                                }
                            }

                            // Sort and CalculateGroups apply the template's own sort and grouping
                            // to the mixed rows before redraw resumes.
                            dwRep.Sort();
                            dwRep.CalculateGroups();
                            dwRep.SetRedrawOn();
                            dwRep.Refresh();
                        }
                        catch (Exception ex)
                        {
                            // Any exception during the rebuild, such as a submoney that does not
                            // parse, is reported in this message box instead of reaching the
                            // caller.
                            MessageBox.Show("生成报表失败。 原因： " + ex.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 打印预缴单号（连续的预缴金打印成 a-b）
        /// </summary>
        /// <param name="objArr">预缴单号列表</param>
        /// <returns>以逗号分隔的预缴单号</returns>
        public string m_strGetPrnPreNo(List<string> objArr)
        {
            string strTmp = "";
            // Compresses receipt numbers into ranges joined by 、, and a null or empty list returns
            // "". Example with intNumLenght 8: A00000101, A00000102, A00000103 and A00000105 give
            // "A00000101-A00000103、A00000105" before the final conversion.
            if (objArr == null || objArr.Count == 0)
            {
                return "";
            }
            List<string> objArrIT = new List<string>();
            List<clsBihReckoningPreNo_VO> objArrVO = new List<clsBihReckoningPreNo_VO>();
            for (int i = 0; i < objArr.Count; i++)
            {
                // Each number is wrapped in clsBihReckoningPreNo_VO so that List.Sort can order
                // them by that type's comparison; duplicate numbers are kept.
                clsBihReckoningPreNo_VO objVO = new clsBihReckoningPreNo_VO();
                objVO.PreNo = objArr[i].ToString();
                objArrVO.Add(objVO);
            }
            objArrVO.Sort();
            // A single number is output alone, without a range.
            if (objArrVO.Count == 1)
            {
                clsBihReckoningPreNo_VO objVO = objArrVO[0];
                objArrIT.Add(objVO.PreNo);
            }
            else
            {
                // uSame counts consecutive steps in the current run, and strFrist holds the run's
                // first number. A run closes at a gap, and the last pair is handled separately so
                // that both the final run and the final number are emitted.
                int uSame = 0;
                clsBihReckoningPreNo_VO objVOFir = objArrVO[0];
                string strFrist = objVOFir.PreNo;
                for (int i = 1; i < objArrVO.Count; i++)
                {
                    clsBihReckoningPreNo_VO objVO1 = objArrVO[i - 1];
                    clsBihReckoningPreNo_VO objVO2 = objArrVO[i];

                    if (i == objArrVO.Count - 1)
                    {
                        try
                        {
                            // Two numbers are consecutive when the int value of their last
                            // intNumLenght characters differs by exactly one; the characters
                            // before that tail are not compared. A number shorter than
                            // intNumLenght, or a tail that is not an int, throws, and the empty
                            // catch then adds nothing for that pair.
                            if (int.Parse(objVO1.PreNo.Substring(objVO1.PreNo.Length - intNumLenght)) + 1 == int.Parse(objVO2.PreNo.Substring(objVO2.PreNo.Length - intNumLenght)))
                            {
                                if (uSame > 0)
                                {
                                    // A run that reaches the last number prints from strFrist.
                                    // With no open run, the last two numbers alone form the range,
                                    // for example A00000107-A00000108.
                                    objArrIT.Add(strFrist + "-" + objVO2.PreNo);
                                }
                                else
                                {
                                    objArrIT.Add(objVO1.PreNo + "-" + objVO2.PreNo);
                                }
                            }
                            else
                            {
                                // At a final gap, the open run or the lone strFrist is emitted,
                                // followed by the last number on its own.
                                if (uSame > 0)
                                {
                                    objArrIT.Add(strFrist + "-" + objVO1.PreNo);
                                }
                                else
                                {
                                    objArrIT.Add(strFrist);
                                }
                                objArrIT.Add(objVO2.PreNo);
                            }
                        }
                        catch
                        { }

                    }
                    else
                    {
                        try
                        {
                            // An inner pair that throws is skipped by the empty catch, which
                            // leaves uSame and strFrist as they were.
                            if (int.Parse(objVO1.PreNo.Substring(objVO1.PreNo.Length - intNumLenght)) + 1 == int.Parse(objVO2.PreNo.Substring(objVO2.PreNo.Length - intNumLenght)))
                            {
                                uSame++;
                            }
                            else
                            {
                                // At an inner gap, the run ending at objVO1 is emitted, or objVO1
                                // alone, and a new run starts at objVO2 with uSame reset to 0.
                                if (uSame > 0)
                                {
                                    objArrIT.Add(strFrist + "-" + objVO1.PreNo);
                                }
                                else
                                {
                                    objArrIT.Add(objVO1.PreNo);
                                }
                                uSame = 0;
                                strFrist = objVO2.PreNo;
                            }
                        }
                        catch { }
                    }
                }
            }
            // Items are joined with 、 and the trailing separator is removed. The text then passes
            // through clsPublic.m_mthConvertNewLineStrLbl with 44, and its ref output is what the
            // method returns.
            string strPreNoStr = "";
            for (int i = 0; i < objArrIT.Count; i++)
            {
                strPreNoStr = strPreNoStr + objArrIT[i].ToString() + "、";
            }
            if (strPreNoStr != "")
            {
                strPreNoStr = strPreNoStr.Substring(0, strPreNoStr.Length - 1);
            }
            clsPublic.m_mthConvertNewLineStrLbl(strPreNoStr, 44, ref strTmp);
            return strTmp;
        }

        /// <summary>
        /// 打印发票号码（连续的发票打印成 a-b）
        /// </summary>
        /// <param name="dv">发票号DataView</param>
        /// <returns>以逗号分隔的发票号</returns>
        public string m_strGetPrnInvoNo(DataView dv)
        {
            string strTmp = "";
            // An empty view returns "" so the caller clears its label. The view's current
            // RowFilter decides which rows are read, so callers set the filter before each call.
            if (dv.Count == 0)
            {
                return "";
            }

            // Numbers are trimmed and de-duplicated through a Hashtable keyed by the number; for a
            // repeated number, only the first row's flag is kept.
            Hashtable invohs = new Hashtable();
            foreach (DataRowView dr in dv)
            {
                string strInvNo = dr["invono"].ToString().Trim();
                if (!invohs.ContainsKey(strInvNo))
                {
                    clsBihReckoningInvoNo_VO invovo = new clsBihReckoningInvoNo_VO();
                    invovo.Flag = dr["flag"].ToString();
                    invovo.InvoNo = strInvNo;
                    invohs.Add(strInvNo, invovo);
                }
            }

            ArrayList arr = new ArrayList();
            ArrayList arr1 = new ArrayList();
            // Hashtable values come out in no defined order, so the list is sorted by
            // clsBihReckoningInvoNo_VO's comparison before runs are built.
            arr1.AddRange(invohs.Values);
            //排序
            arr1.Sort();
            
            if (arr1.Count == 1)
            {
                clsBihReckoningInvoNo_VO invoVO = arr1[0] as clsBihReckoningInvoNo_VO;
                arr.Add(invoVO.InvoNo);
            }
            else
            {
                // Runs are built as in m_strGetPrnPreNo, but consecutiveness comes from
                // clsPublic.m_blnIsNextInvoNo with no try/catch, so an exception from that check
                // propagates to the report method.
                int uSame = 0;
                clsBihReckoningInvoNo_VO invoFrist = arr1[0] as clsBihReckoningInvoNo_VO;
                string surgDate = invoFrist.InvoNo;
                for (int i = 1; i < arr1.Count; i++)
                {
                    clsBihReckoningInvoNo_VO invoVO = arr1[i - 1] as clsBihReckoningInvoNo_VO;
                    clsBihReckoningInvoNo_VO invoVO2 = arr1[i] as clsBihReckoningInvoNo_VO;
                    if (i == arr1.Count - 1)
                    {

                        // Consecutiveness here compares everything after the first two characters
                        // as a number, or the trailing digits when that is not a number. Example:
                        // "XY000123" and "XY000124" compare as 123 and 124, so they join one range.
                        if (clsPublic.m_blnIsNextInvoNo(invoVO.InvoNo, invoVO2.InvoNo))
                        {
                            if (uSame > 0)
                            {
                                arr.Add(surgDate + "-" + invoVO2.InvoNo);
                            }
                            else
                            {
                                arr.Add(invoVO.InvoNo + "-" + invoVO2.InvoNo);
                            }
                        }
                        else
                        {
                            if (uSame > 0)
                            {
                                arr.Add(surgDate + "-" + invoVO.InvoNo);
                            }
                            else
                            {
                                arr.Add(surgDate);
                            }
                            arr.Add(invoVO2.InvoNo);
                        }
                    }
                    else
                    {

                        //整理数据 
                        if (clsPublic.m_blnIsNextInvoNo(invoVO.InvoNo, invoVO2.InvoNo))
                        {
                            uSame++;
                        }
                        else
                        {
                            if (uSame > 0)
                            {
                                arr.Add(surgDate + "-" + invoVO.InvoNo);
                            }
                            else
                            {
                                arr.Add(invoVO.InvoNo);
                            }
                            uSame = 0;
                            // A gap restarts the run at the later number with uSame back at 0.
                            surgDate = invoVO2.InvoNo;
                        }

                    }
                }
            }
            // Ranges are joined with 、, and the result passes through
            // clsPublic.m_mthConvertNewLineStrLbl with 50, not the 44 used for receipt numbers.
            string str = "";

            for (int i = 0; i < arr.Count; i++)
            {
                str = str + arr[i] + "、";
            }
            if (str != "")
            {
                str = str.Substring(0, str.Length - 1);
            }
            clsPublic.m_mthConvertNewLineStrLbl(str, 50, ref strTmp);

            return strTmp;
        }

        /// <summary>
        /// Returns the domain object's status and fills dt from its m_lngGetDayReckoningTime for
        /// EmpID between BeginDate and EndDate; nothing is checked or changed on the way.
        /// </summary>
        public long m_lngGetDayReckoningTime(string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt)
        {
            // The current hjalriria kind is passed along with the range and type.
            return m_objDomain.m_lngGetDayReckoningTime(EmpID, BeginDate, EndDate, p_intType, out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
        }

        /// <summary>
        /// Passes p_strReckDate straight through and returns the domain object's status together
        /// with the filled clsYYTVO_CCBUNIONPAY.
        /// </summary>
        public long m_lngGetReckingCcbunionpay(string p_strReckDate, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY)
        {
            return m_objDomain.m_lngGetReckingCcbunionpay(p_strReckDate, out p_objCCBUNIONPAY);
        }

        /// <summary>
        /// Forwards the remark update for the cashier and settlement date and returns the domain
        /// object's result unchanged.
        /// </summary>
        public long m_lngUpdateDayRecRemark(string EmpID, string RecDate, string RemarkInfo)
        {
            return m_objDomain.m_lngUpdateDayRecRemark(EmpID, RecDate, RemarkInfo);
        }
        /// <summary>
        /// Forwards the record to the domain object's m_lngReckingCcbunionpay and returns its
        /// status.
        /// </summary>
        public long m_lngReckingCcbunionpay(clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY)
        {
            return m_objDomain.m_lngReckingCcbunionpay(p_objCCBUNIONPAY);
        }
        /// <summary>
        /// 日结
        /// </summary>
        /// <param name="EmpID">收费员ID</param>
        /// <param name="RecDate">日结日期</param>
        /// <param name="RemarkInfo">日结备注</param>
        /// <param name="RecType">日结类型</param>
        /// <returns></returns>
        public long m_lngDayReckoningUnion(string EmpID, string RecDate, string RemarkInfo, int RecType, string m_strchargetime)
        {
            // The current hjalriria kind is passed with the settlement request.
            return m_objDomain.m_lngDayReckoningUnion(EmpID, RecDate, RemarkInfo, RecType, m_strchargetime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
        }

        /// <summary>
        /// 打印预发票报表
        /// </summary>
        /// <param name="EmpID">收费员ID</param>
        /// <param name="EmpName">收费员姓名</param>
        /// <param name="IsRec">查询模式</param>
        /// <param name="lstRecTime">日结时间</param>
        /// <param name="hasRecDate1">日结时间</param>
        /// <param name="hasRecDate2">日结时间</param>
        /// <param name="dwRep">报表控件</param>
        /// <param name="p_strRptID">报表ID</param>
        public void m_mthRptReckoningEmpInvoic(string EmpID, string EmpName, bool IsRec, List<string> lstRecTime, Hashtable hasRecDate1, Hashtable hasRecDate2, DataWindowControl dwRep, string p_strRptID, out int p_intReckFlag)
        {
            // Draws the invoice-only report into child d_bih_reckoninginvoice plus two list
            // children. The flag ends as 1 when Kp, Tp or Zf money exists; otherwise it stays -1,
            // including when the queries fail.
            p_intReckFlag = -1;
            bool fpzy = false;
            DataTable dtInvoice = null;
            DataTable dtPay = null;
            DataTable dtInvoiceNo = null;
            DataTable dtPrepay = null;
            string strRemark = "";
            DataTable dtinvo = null;
            DataTable dtinvpre = null;
            string strRemark2 = "";
            string strRemark3 = "";
            long res = 0;
            long res1 = 0;
            if (lstRecTime.Count == 1)
            {
                strRemark3 = lstRecTime[0];
                // The settlement query gets the current time text as its charge-time argument. The
                // two later queries both write strRemark2, so the last call's remark is the one
                // kept.
                res = m_objDomain.m_lngRptReckoningEmp(EmpID, IsRec, System.DateTime.Now.ToString(), strRemark3, out dtInvoice, out dtInvoiceNo, out dtPay, out dtPrepay, out strRemark);
                res1 = m_objDomain.m_lngRptReckoningInvoic(EmpID, IsRec, strRemark3, out dtinvo, out strRemark2);
                long resdd = m_objDomain.m_lngRptReckoningUsePre(EmpID, IsRec, strRemark3, out dtinvpre, out strRemark2);
            }
            else if (lstRecTime.Count > 1)
            {
                strRemark3 = "";
                // Clearing EmpName leaves t_jkr blank on a multi-settlement report.
                EmpName = "";
                res = m_objDomain.m_lngRptReckoningEmp_Collect(EmpID, lstRecTime, out dtInvoice, out dtInvoiceNo, out dtPay, out dtPrepay, out strRemark);
                res1 = m_objDomain.m_lngRptReckoningInvoic_Collect(EmpID, lstRecTime, out dtinvo, out strRemark2);
                long resdd = m_objDomain.m_lngRptReckoningUsePre_Collect(EmpID, lstRecTime, out dtinvpre, out strRemark2);
            }

            // Only the settlement and invoice-list queries decide whether drawing happens.
            if (res > 0 && res1 > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Reset();
                //显示收费发票（实用）
                DataView dataView = new DataView(dtInvoice);
                // All header labels go to child d_bih_reckoninginvoice, which gets one row to
                // carry them; this method writes no labels on dwRep itself.
                DataWindowChild dwkhmx = dwRep.GetChild("d_bih_reckoninginvoice");
                dwkhmx.InsertRow(0);
                if (IsRec)
                {
                    dwkhmx.Modify("t_ssrq.text = '" + ((strRemark3 == string.Empty) ? strRemark3 : strRemark3.Substring(0, 10)) + "'");
                }
                else
                {
                    dwkhmx.Modify("t_ssrq.text = ''");
                }
                // t_dyrq shows today's date as yyyy/MM/dd, independent of the settlement date.
                dwkhmx.Modify("t_dyrq.text = '" + DateTime.Now.ToString("yyyy/MM/dd") + "'");

                DateTime dtInvoicStart = DateTime.Now;
                DateTime dtInvoicEnd = DateTime.Now;
                // This view is not sorted, so the start and end shown are the invotime of the
                // first and last rows in the order dtInvoice holds them.
                if (dataView.Count > 0)
                {
                    dtInvoicStart = Convert.ToDateTime(dataView[0]["invotime"].ToString());
                    dtInvoicEnd = Convert.ToDateTime(dataView[dataView.Count - 1]["invotime"].ToString());
                    //传统的格式为  发票使用时间2018-07-10 23:28:00 ～ 2018-07-11 20:06:00
                    dwkhmx.Modify("t_fpsj.text = '" + dtInvoicStart.ToString() + "～" + dtInvoicEnd.ToString() + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fpsj.text = ''");
                }

                int intKpcs = 0;
                int intTpcs = 0;
                int intZfcs = 0;
                int intCDcs = 0;

                decimal decKpsum = 0.00M;
                decimal decTpsum = 0.00M;
                decimal decZfsum = 0.00M;
                decimal decRepsum = 0.00M;
                decimal invo_hj = 0.00M;

                // Invoice classification and the Kp, Tp, Zf and Cd labels follow the same rules as
                // in the combined report, including the count that adds Cd to Kp.
                foreach (DataRowView dr in dataView)
                {
                    if (dr["type_int"].ToString() == "1")
                    {
                        intKpcs++;
                        decKpsum = decKpsum + clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "2" && dr["status_int"].ToString() == "2")
                    {
                        intTpcs += 1;
                        decTpsum = decTpsum + clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "2" && dr["status_int"].ToString() == "0")
                    {
                        intZfcs += 1;
                        decZfsum = decZfsum + clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "9")
                    {
                        intCDcs += 1;
                        decRepsum = decRepsum + clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                }
                invo_hj = decKpsum + decTpsum + decZfsum;
                if (intKpcs + intCDcs > 0)
                {
                    dwkhmx.Modify("t_fp_kps.text = '" + (intKpcs + intCDcs).ToString() + "张'");
                    dwkhmx.Modify("t_fp_kphj.text = '" + decKpsum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_kps.text = '0.00'");
                    dwkhmx.Modify("t_fp_kphj.text = '0.00'");
                }
                if (intTpcs > 0)
                {
                    dwkhmx.Modify("t_fp_tps.text = '" + intTpcs.ToString() + "张'");
                    dwkhmx.Modify("t_fp_tphj.text = '" + decTpsum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_tps.text = '0.00'");
                    dwkhmx.Modify("t_fp_tphj.text = '0.00'");
                }
                if (intZfcs > 0)
                {
                    dwkhmx.Modify("t_fp_zfps.text = '" + intZfcs.ToString() + "张'");
                    dwkhmx.Modify("t_fp_zfhj.text = '" + decZfsum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_zfps.text = '0.00'");
                    dwkhmx.Modify("t_fp_zfhj.text = '0.00'");
                }
                if (intCDcs > 0)
                {
                    dwkhmx.Modify("t_fp_cdps.text = '" + intCDcs.ToString() + "张'");
                    dwkhmx.Modify("t_fp_cdhj.text = '" + decRepsum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_cdps.text = '0.00'");
                    dwkhmx.Modify("t_fp_cdhj.text = '0.00'");
                }

                if ((decKpsum != 0.00M || decTpsum != 0.00M) || decZfsum != 0.00M)
                {
                    fpzy = true;
                }
                //应收负担
                if (invo_hj != 0.00M)
                {
                    dwkhmx.Modify("t_fp_hjje_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(invo_hj)) + "'");
                    dwkhmx.Modify("t_fp_hjje_x.text = '" + invo_hj.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_hjje_d.text = '0.00'");
                    dwkhmx.Modify("t_fp_hjje_x.text = '0.00'");
                }

                decimal cyje = 0.00M;
                decimal zl = 0.00M;
                decimal xj = 0.00M;
                decimal zp = 0.00M;
                decimal yhk = 0.00M;
                decimal hkd = 0.00M;
                decimal qt = 0.00M;
                decimal gf = 0.00M;
                decimal wx = 0.00M;
                decimal zfb = 0.00M;
                decimal tb = 0.00M;
                decimal yb = 0.00M;
                decimal yl = 0.00M;
                decimal qt2 = 0.00M;
                decimal ick = 0.00M;
                decimal ydyb = 0.00M;
                // The payment split matches the combined report except that there is no SGZJZ
                // branch and parameter 1000 is not read. Every unmatched row, including any "&2"
                // id outside the three lists, goes to qt2.
                for (int i = 0; i < dtPay.Rows.Count; i++)
                {
                    if (dtPay.Rows[i]["paytype"].ToString() == "999")
                    {
                        cyje = cyje + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#0")
                    {
                        zl = zl + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#1")
                    {
                        xj = xj + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#2")
                    {
                        zp = zp + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#3")
                    {
                        yhk = yhk + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#4")
                    {
                        ick = ick + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#5")
                    {
                        hkd = hkd + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#6")
                    {
                        qt = qt + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#7")
                    {
                        wx = wx + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "#8")
                    {
                        zfb = zfb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&1")
                    {
                        gf = gf + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&2" && arrPaytypeGZYB.Contains(dtPay.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        yb = yb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&2" && arrPaytypeGZGT.Contains(dtPay.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        tb = tb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else if (dtPay.Rows[i]["paytype"].ToString() == "&2" && arrPaytypeYDYB.Contains(dtPay.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        ydyb = ydyb + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    else
                    {
                        qt2 = qt2 + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["paysum"]);
                    }
                    // discar is added to yl for every row here as well.
                    yl = yl + clsPublic.ConvertObjToDecimal(dtPay.Rows[i]["discar"]);
                }
                if (cyje != 0.00M)
                {
                    dwkhmx.Modify("t_cyfk_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(cyje)) + "'");
                    dwkhmx.Modify("t_cyfk_x.text = '" + cyje.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_cyfk_d.text = '0.00'");
                    dwkhmx.Modify("t_cyfk_x.text = '0.00'");
                }
                xj = xj - (cyje - zl);
                // This dTotal covers the invoice payment buckets only; wx and zfb are printed in
                // t_sum_wx and t_sum_zfb but are not added here. Example: xj 480.00, yhk 100.00
                // and yl 5.00 give 585.00.
                decimal dTotal = xj + zp + yhk + hkd + qt + ick + gf + yb + tb + ydyb + qt2 + yl;
                if (xj != 0.00M)
                {
                    dwkhmx.Modify("t_fp_xj.text = '" + xj.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_xj.text = '0.00'");
                }
                if (zp != 0.00M)
                {
                    dwkhmx.Modify("t_fp_zp.text = '" + zp.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_zp.text = '0.00'");
                }
                if (yhk != 0.00M)
                {
                    dwkhmx.Modify("t_fp_yhk.text = '" + yhk.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_yhk.text = '0.00'");
                }
                if (hkd != 0.00M)
                {
                    dwkhmx.Modify("t_fp_hkd.text = '" + hkd.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_hkd.text = '0.00'");
                }
                if (qt != 0.00M)
                {
                    dwkhmx.Modify("t_fp_qt.text = '" + qt.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_qt.text = '0.00'");
                }
                if (yb != 0.00M)
                {
                    dwkhmx.Modify("t_fp_yb.text = '" + yb.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_yb.text = '0.00'");
                }
                if (tb != 0.00M)
                {
                    dwkhmx.Modify("t_fp_tb.text='" + tb.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_tb.text='0.00'");
                }
                // The same milenex and Jiangsu condition as in the combined report decides whether
                // the child's t_fp_ydyb label is written.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.milenex && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Jiangsu))
                {
                    if (ydyb != 0.00M)
                    {
                        dwkhmx.Modify("t_fp_ydyb.text='" + ydyb.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwkhmx.Modify("t_fp_ydyb.text='0.00'");
                    }
                }
                if (gf != 0.00M)
                {
                    dwkhmx.Modify("t_fp_gf.text = '" + gf.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_gf.text = '0.00'");
                }
                if (yl != 0.00M)
                {
                    dwkhmx.Modify("t_fp_yh.text = '" + yl.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_yh.text = '0.00'");
                }
                if (qt2 != 0.00M)
                {
                    dwkhmx.Modify("t_fp_qt2.text = '" + qt2.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_qt2.text = '0.00'");
                }
                //获取发票号码信息(作废、)
                DataView dataViewinv = new DataView(dtInvoiceNo);
                // The number ranges use the same flag filters as the combined report and are
                // written to the child's labels.
                dataViewinv.Sort = "invono asc";
                dataViewinv.RowFilter = "empid = '" + EmpID + "' and flag = 0";
                string strZfdh = this.m_strGetPrnInvoNo(dataViewinv);
                if (strZfdh != "")
                {
                    dwkhmx.Modify("t_fp_zfdh.text = '" + strZfdh + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_zfdh.text = ''");
                }
                dataViewinv.RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)";
                string strKpdh = this.m_strGetPrnInvoNo(dataViewinv);
                if (strKpdh != "")
                {
                    dwkhmx.Modify("t_fp_kpdh.text = '" + strKpdh + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_kpdh.text = ''");
                }
                dataViewinv.RowFilter = "empid = '" + EmpID + "' and flag = 2";
                string strTpdh = this.m_strGetPrnInvoNo(dataViewinv);
                if (strTpdh != "")
                {
                    dwkhmx.Modify("t_fp_tpdh.text = '" + strTpdh + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_tpdh.text = ''");
                }
                dataViewinv.RowFilter = "empid = '" + EmpID + "' and flag = 999";
                string strCddh = this.m_strGetPrnInvoNo(dataViewinv);
                if (strCddh != "")
                {
                    dwkhmx.Modify("t_fp_cddh.text = '" + strCddh + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fp_cddh.text = ''");
                }
                string strTmp = "";
                clsPublic.m_mthConvertNewLineStrLbl(strRemark + strRemark2, 50, ref strTmp);
                dwkhmx.Modify("t_jkr.text = '" + EmpName + "'");

                // The t_sum labels here show the invoice buckets alone, since this report has no
                // prepayment categories to add; xj is already net of cyje and zl.
                decimal decXJ = xj;
                decimal decZP = zp;
                decimal decYHK = yhk;
                decimal decQT = qt;
                decimal decHKD = hkd;
                decimal decICK = ick;
                decimal decWX = wx;
                decimal decZFB = zfb;
                dwkhmx.Modify("t_sum_xj.text = '" + decXJ.ToString("###,##0.00") + "'");
                dwkhmx.Modify("t_sum_zp.text = '" + decZP.ToString("###,##0.00") + "'");
                dwkhmx.Modify("t_sum_yhk.text = '" + decYHK.ToString("###,##0.00") + "'");
                dwkhmx.Modify("t_sum_qt.text = '" + decQT.ToString("###,##0.00") + "'");
                dwkhmx.Modify("t_sum_hkd.text = '" + decHKD.ToString("###,##0.00") + "'");
                dwkhmx.Modify("t_sum_ick.text = '" + decICK.ToString("###,##0.00") + "'");
                try
                {
                    dwkhmx.Modify("t_sum_wx.text = '" + decWX.ToString("###,##0.00") + "'");
                    dwkhmx.Modify("t_sum_zfb.text = '" + decZFB.ToString("###,##0.00") + "'");
                }
                catch
                {
                }
                if (dTotal != 0.00M)
                {
                    dwkhmx.Modify("t_yjhj_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(dTotal)) + "'");
                    dwkhmx.Modify("t_yjhj_x.text = '" + dTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_yjhj_d.text = '0.00'");
                    dwkhmx.Modify("t_yjhj_x.text = '0.00'");
                }
                DataWindowChild dwkhmx1;
                dwkhmx1 = dwRep.GetChild("d_bih_invoicelist");
                // The two list children are filled from dtinvo and dtinvpre by passing each table
                // to Retrieve; their rows are not counted into any total here.
                dwkhmx1.Retrieve(dtinvo);

                DataWindowChild dwkhmx2;
                dwkhmx2 = dwRep.GetChild("d_bih_useprepaylist");
                dwkhmx2.Retrieve(dtinvpre);

                dwRep.SetRedrawOn();
                dwRep.Refresh();

                // Only invoice money sets the flag, because this method tallies no prepayment
                // amounts.
                if (fpzy)
                {
                    p_intReckFlag = 1;
                }
            }
        }
        /// <summary>
        /// 打印预收款统结表
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="EmpName"></param>
        /// <param name="IsRec"></param>
        /// <param name="lstRecTime"></param>
        /// <param name="hasRecDate1"></param>
        /// <param name="hasRecDate2"></param>
        /// <param name="dwRep"></param>
        /// <param name="p_strRptID"></param>
        public void m_mthRptReckoningEmpPrepay(string EmpID, string EmpName, bool IsRec, List<string> lstRecTime, Hashtable hasRecDate1, Hashtable hasRecDate2, DataWindowControl dwRep, string p_strRptID, out int p_intReckFlag)
        {
            // Draws the prepayment-only report into child d_bih_reckoningprepay plus the
            // d_bih_prepaylist child. The flag ends as 2 when prepayment money exists under
            // paytype 1, 2, 3 or 5, and stays -1 otherwise.
            p_intReckFlag = -1;
            bool fYJcreditcard = false;
            DataTable dtPrepay = null;
            string strRemark = "";
            //收费员预缴金报表
            DataTable dtpaydetail = null;
            DataTable dtclear = null;
            string strRemark2 = "";
            string strRemark3 = "";
            long res = 0;
            long res1 = 0;
            if (lstRecTime.Count == 1)
            {
                strRemark3 = lstRecTime[0];
                // m_lngRptReckoningEmpPre fills dtpaydetail with the rows counted below; the
                // current time text is passed as the charge-time argument.
                res = m_objDomain.m_lngRptReckoningEmpPre(EmpID, IsRec, System.DateTime.Now.ToString(), strRemark3, out dtpaydetail, out dtclear, out strRemark2);
                res1 = m_objDomain.m_lngRptReckoningPrepay(EmpID, IsRec, strRemark3, out dtPrepay, out strRemark);
            }
            else if (lstRecTime.Count > 1)
            {
                strRemark3 = "";
                EmpName = "";
                res = m_objDomain.m_lngRptReckoningEmpPre_Collect(EmpID, lstRecTime, out dtpaydetail, out dtclear, out strRemark2);
                res1 = m_objDomain.m_lngRptReckoningPrepay_Collect(EmpID, lstRecTime, out dtPrepay, out strRemark);
            }

            // Drawing depends only on res from the prepayment detail query.
            if (res > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Reset();
                DataWindowChild dwkhmx = dwRep.GetChild("d_bih_reckoningprepay");
                // The child gets one row to carry the header labels.
                dwkhmx.InsertRow(0);
                if (IsRec)
                {
                    dwkhmx.Modify("t_ssrq.text = '" + ((strRemark3 == string.Empty) ? strRemark3 : strRemark3.Substring(0, 10)) + "'");
                }
                else
                {
                    dwkhmx.Modify("t_ssrq.text = ''");
                }
                dwkhmx.Modify("t_dyrq.text = '" + DateTime.Now.ToString("yyyy/MM/dd") + "'");
                //获取发票号码信息
                DataView dataViewinv = new DataView(dtpaydetail);
                // Sorted by invotime, the first and last rows give the range printed in t_fpsj;
                // with no rows the label is cleared.
                dataViewinv.Sort = "invotime asc";
                DateTime dtInvoicStart = DateTime.Now;
                DateTime dtInvoicEnd = DateTime.Now;
                if (dataViewinv.Count > 0)
                {
                    dtInvoicStart = Convert.ToDateTime(dataViewinv[0]["invotime"].ToString());
                    dtInvoicEnd = Convert.ToDateTime(dataViewinv[dataViewinv.Count - 1]["invotime"].ToString());
                    string strzfStart = "";
                    string strzfEnd = "";
                    strzfStart = dtInvoicStart.ToString();
                    strzfEnd = dtInvoicEnd.ToString();
                    dwkhmx.Modify("t_fpsj.text = '" + strzfStart + "～" + strzfEnd + "'");
                }
                else
                {
                    dwkhmx.Modify("t_fpsj.text = ''");
                }
                //操作员信息
                string strTmp = "";
                clsPublic.m_mthConvertNewLineStrLbl(strRemark + strRemark2, 50, ref strTmp);
                dwkhmx.Modify("t_jkr.text = '" + EmpName + "'");

                // A fresh, unsorted view of the same table drives the counting loop.
                dataViewinv = new DataView(dtpaydetail);

                int intPrepayCount = 0;
                int intCheckCount = 0;
                int intPosNoCount = 0;
                int intRedemptionVoucher = 0;

                int intPreRepeatCount1 = 0;
                decimal decPrepayPriceTotal = 0.00M;
                decimal decRedemptionTotal = 0.00M;
                decimal decPrepayPriceTotal5 = 0.00M;
                decimal decCheckPriceTotal = 0.00M;
                decimal decPosNoPriceTotal = 0.00M;
                decimal decPreRepeatTotal = 0.00M;

                decimal decCash = 0M;
                decimal decProvincialneighborhoodsByCash = 0M;
                decimal decProvincialneighborhoodsByUnionPay = 0M;
                decimal decProvincialneighborhoodsByScan = 0M;
                decimal decExemption = 0M;
                List<string> lstBillPrepayRepeat = new List<string>();
                List<string> lstBillPrepayCheck = new List<string>();//支票预缴单号
                List<string> lstBillPrepayMedical = new List<string>();//医保预缴单号
                List<string> lstBillPrepayFeature = new List<string>();//内部预缴单号
                List<string> lstBillPrepayCheve = new List<string>();//支票退预缴金单号
                List<string> lstBillPrepayPos = new List<string>();//暂押金
                List<string> lstBillPrepayRepUse = new List<string>();//冲销预缴单号

                foreach (DataRowView dr in dataViewinv)
                {
                    string strPrebillno = dr["prepayinv_vchr"].ToString();
                    // In this report, repeat rows and paytype 1 rows both go into
                    // lstBillPrepayRepUse, and paytype 2 numbers go into lstBillPrepayCheck.
                    if (dr["chargeno_chr"].ToString() == "999")
                    {
                        intPreRepeatCount1 += 1;
                        decPreRepeatTotal += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        lstBillPrepayRepeat.Add(strPrebillno);
                        lstBillPrepayRepUse.Add(strPrebillno);
                    }
                    else
                    {
                        if (dr["paytype_int"].ToString() == "1")
                        {
                            intPrepayCount += 1;
                            decPrepayPriceTotal += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstBillPrepayRepUse.Add(strPrebillno);
                        }
                        else if (dr["paytype_int"].ToString() == "2")
                        {
                            intCheckCount += 1; ;
                            decCheckPriceTotal += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstBillPrepayCheck.Add(strPrebillno);
                        }
                        else if (dr["paytype_int"].ToString() == "3")
                        {
                            intRedemptionVoucher++;
                            decRedemptionTotal += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstBillPrepayCheve.Add(strPrebillno);
                        }
                        else if (dr["paytype_int"].ToString() == "5")
                        {
                            intPosNoCount += 1;
                            decPosNoPriceTotal += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstBillPrepayPos.Add(strPrebillno);
                        }
                        // The uptype lists and cuycate buckets are filled as in the combined
                        // report, but cuycate codes 6 and 7 are not tallied here.
                        if (dr["uptype_int"].ToString() == "0")
                        {
                            lstBillPrepayMedical.Add(strPrebillno);
                        }
                        else if (dr["uptype_int"].ToString() == "1")
                        {
                            lstBillPrepayFeature.Add(strPrebillno);
                        }
                        if (dr["cuycate_int"].ToString() == "1")
                        {
                            decCash += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "2")
                        {
                            decProvincialneighborhoodsByCash += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "3")
                        {
                            decProvincialneighborhoodsByUnionPay += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "4")
                        {
                            decProvincialneighborhoodsByScan += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "5")
                        {
                            decExemption += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                    }
                }
                // This is the same paytype total as in the combined report: paytype 1, 2, 3 and 5
                // amounts, with repeats excluded.
                decPrepayPriceTotal5 += decPrepayPriceTotal + decCheckPriceTotal + decRedemptionTotal + decPosNoPriceTotal;
                if (intPrepayCount + intPreRepeatCount1 > 0)
                {
                    dwkhmx.Modify("t_aj_kps.text = '" + (intPrepayCount + intPreRepeatCount1).ToString() + "张'");
                    dwkhmx.Modify("t_aj_kphj.text = '" + decPrepayPriceTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_kps.text = '0.00'");
                    dwkhmx.Modify("t_aj_kphj.text = '0.00'");
                }
                if (intCheckCount > 0)
                {
                    dwkhmx.Modify("t_aj_tps.text = '" + intCheckCount.ToString() + "张'");
                    dwkhmx.Modify("t_aj_tphj.text = '" + decCheckPriceTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_tps.text = '0.00'");
                    dwkhmx.Modify("t_aj_tphj.text = '0.00'");
                }
                if (intPosNoCount > 0)
                {
                    dwkhmx.Modify("t_aj_zfps.text = '" + intPosNoCount.ToString() + "张'");
                    dwkhmx.Modify("t_aj_zfhj.text = '" + decPosNoPriceTotal.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_zfps.text = '0.00'");
                    dwkhmx.Modify("t_aj_zfhj.text = '0.00'");
                }

                // The repeat count is printed, but no repeat amount label is written in this
                // report.
                if (intPreRepeatCount1 > 0)
                {
                    dwkhmx.Modify("t_aj_repps.text = '" + intPreRepeatCount1.ToString() + "张'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_repps.text = '0.00'");
                }
                // t_aj_yxps here is the paytype 1 count minus the paytype 5 count, not the formula
                // used in the combined report. Example: 10 and 3 give "7张".
                if (intPrepayCount - intPosNoCount > 0)
                {
                    dwkhmx.Modify("t_aj_yxps.text = '" + Convert.ToString((intPrepayCount - intPosNoCount)) + "张'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_yxps.text = '0.00'");
                }
                if ((decPrepayPriceTotal != 0.00M || decCheckPriceTotal != 0.00M || decRedemptionTotal != 0.00M) || decPosNoPriceTotal != 0.00M)
                {
                    fYJcreditcard = true;
                }
                if (decPrepayPriceTotal5 != 0.00M)
                {
                    // t_aj_hjje_d receives the grouped number here, not the
                    // clsCommon.DoubleConvertToCurrency text that the _d labels get elsewhere.
                    dwkhmx.Modify("t_aj_hjje_d.text = '" + decPrepayPriceTotal5.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_hjje_d.text = '0.00'");
                }
                if (decCash != 0.00M)
                {
                    dwkhmx.Modify("t_aj_xj.text = '" + decCash.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_xj.text = '0.00'");
                }
                if (decProvincialneighborhoodsByCash != 0.00M)
                {
                    dwkhmx.Modify("t_aj_zp.text = '" + decProvincialneighborhoodsByCash.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_zp.text = '0.00'");
                }
                if (decProvincialneighborhoodsByUnionPay != 0.00M)
                {
                    dwkhmx.Modify("t_aj_yhk.text = '" + decProvincialneighborhoodsByUnionPay.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_yhk.text = '0.00'");
                }
                if (decProvincialneighborhoodsByScan != 0.00M)
                {
                    dwkhmx.Modify("t_aj_hkd.text = '" + decProvincialneighborhoodsByScan.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_hkd.text = '0.00'");
                }

                if (decExemption != 0.00M)
                {
                    dwkhmx.Modify("t_aj_qt.text = '" + decExemption.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwkhmx.Modify("t_aj_qt.text = '0.00'");
                }
                DataWindowChild dwkhmx1;
                //预缴金
                dwkhmx1 = dwRep.GetChild("d_bih_prepaylist");
                // The prepayment list child is filled by passing dtPrepay to Retrieve.
                dwkhmx1.Retrieve(dtPrepay);

                dwRep.SetRedrawOn();
                dwRep.Refresh();
                if (fYJcreditcard)
                {
                    p_intReckFlag = 2;
                }
            }

        }
        /// <summary>
        /// Creates a separate clsDcl_ReckoningEmp for each call and returns its status, EmpID and
        /// EmpName for the given code; m_objDomain is not used.
        /// </summary>
        public long m_lngGetEmployee(string EmpCode, out string EmpID, out string EmpName)
        {
            clsDcl_ReckoningEmp objDomain = new clsDcl_ReckoningEmp();
            return objDomain.m_lngGetEmployee(EmpCode, out EmpID, out EmpName);
        }

        /// <summary>
        /// 功能:审核、取消审核
        /// </summary>
        public void m_mthVerify(string strRec, string strEmp, string strType, string strRemark)
        {
            // Calls the verify service with the controller's objPrincipal and the current
            // hjalriria id, then shows the outcome. strType "1" selects verify texts and "2"
            // selects cancel texts; any other type still shows a box, with empty text.
            string strText = "";
            global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpSvc objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningEmpSvc>();
            long res = objSvc.m_lngVerify(this.objPrincipal, strRec, strEmp, strType, strRemark,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objSvc = null;
            // A positive res selects the success text, while zero or a negative value selects the
            // failure text.
            if (res > 0)
            {
                if (strType == "1")
                {
                    strText = "审核成功！";
                }
                else if (strType == "2")
                {
                    strText = "取消审核成功！";
                }
            }
            else
            {
                if (strType == "1")
                {
                    strText = "审核失败！";
                }
                else if (strType == "2")
                {
                    strText = "取消审核失败！";
                }
            }

            // The box always uses the OK button, the question icon and the 提示 caption, for success
            // and failure alike.
            MessageBox.Show(strText, "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
        } 
        #endregion
    }
}
