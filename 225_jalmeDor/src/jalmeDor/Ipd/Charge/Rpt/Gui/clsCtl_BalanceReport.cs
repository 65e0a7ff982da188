/*
 * Builds two cashier settlement reports for a date range in a Sybase DataWindow: one for actual
 * receipts and one for prepayments. Each report method gets its tables from clsDcl_BalanceReport.
 * It writes per-category amounts into the report's text labels with Modify, then inserts one
 * detail row per person and date, with counts and money summed over all of that pair's rows. The
 * income report also uses three payment type id lists, loaded once in the constructor, to split
 * rows whose paytype is "&2" into separate buckets. When the domain call gives no positive result
 * or no detail rows, each method shows a notice and reloads an empty report object instead.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using Sybase.DataWindow;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Controller paired with frmBalanceReport. Between calls it keeps only the viewer reference,
    /// the domain object and the payment type lists, not any report data.
    /// </summary>
    public class clsCtl_BalanceReport : clsController_Base
    {
        /// <summary>
        /// Token lists of paytypeid_chr values, split on ';'. The income report checks GZYB, then
        /// GZGT, then YDYB, so an id that appears in more than one list counts only under the first
        /// match.
        /// </summary>
        private ArrayList arrPaytypeGZGT = null;
        private ArrayList arrPaytypeGZYB = null;
        private ArrayList arrPaytypeYDYB = null;
        /// <summary>
        /// Source of every table the report methods read.
        /// </summary>
        private clsDcl_BalanceReport m_objDomain;
        /// <summary>
        /// Set by Set_GUI_Apperance. The report methods take their DataWindowControl as a parameter
        /// rather than reading it from this viewer.
        /// </summary>
        private frmBalanceReport m_objViewer;

        public clsCtl_BalanceReport()
        {
            this.m_objDomain = new clsDcl_BalanceReport();
            // The system parameters are read once per controller instance, so a change to them
            // affects only controllers created afterwards.
            this.arrPaytypeGZYB = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0038"), ";");
            this.arrPaytypeGZGT = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0036"), ";");
            this.arrPaytypeYDYB = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("0051"), ";");
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if the framework passes any form other than
            // frmBalanceReport.
            this.m_objViewer = (frmBalanceReport) frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Fills dwRep with the actual-receipt settlement report. The summary table drives the
        /// label totals and the detail table drives the per-person rows, and both come from one
        /// domain call.
        /// </summary>
        public void m_mthGetIncomeBalanceReport(string p_strStartDate, string p_strEndDate, DataWindowControl dwRep)
        {
            DataTable p_dtbBalanceDetail = null;
            DataTable p_dtbBalanceSum = null;
            // Rows.Count is read before the result is checked, so the domain call must hand back a
            // detail table even when it finds nothing.
            long num = this.m_objDomain.lngGetIncomeBalanceReport(p_strStartDate, p_strEndDate, out p_dtbBalanceDetail, out p_dtbBalanceSum);
            int rowCount = p_dtbBalanceDetail.Rows.Count;
            if ((num > 0L) && (rowCount > 0))
            {
                // Redraw stays off while many labels and rows change, and is switched back on,
                // with a refresh, at the end of this branch.
                dwRep.SetRedrawOff();
                // Reset clears detail rows left from a previous run, so the rows inserted below
                // are not added twice.
                dwRep.Reset();
                DataView view = new DataView(p_dtbBalanceDetail);
                // Each accumulator collects the paysum of one paytype bucket from the summary
                // table. num8 holds "999"; num12, num16, num20, num24, num28, num32 and num35 hold
                // "#0" to "#6" in order; num38 holds "&1"; num44, num47 and num51 hold "&2" rows
                // found in the GZYB, GZGT and YDYB lists; num50 holds every other row; num41 holds
                // discar.
                decimal num8 = 0M;
                decimal num12 = 0M;
                decimal num16 = 0M;
                decimal num20 = 0M;
                decimal num24 = 0M;
                decimal num28 = 0M;
                decimal num32 = 0M;
                decimal num35 = 0M;
                decimal num38 = 0M;
                decimal num41 = 0M;
                decimal num44 = 0M;
                decimal num47 = 0M;
                decimal num50 = 0M;
                decimal num51 = 0M;
                // Each summary row lands in exactly one bucket, picked by the first matching
                // branch. paytype is compared as exact text, so any unlisted value, and any "&2"
                // row whose paytypeid_chr is in none of the three lists, falls into num50.
                for (int i = 0; i < p_dtbBalanceSum.Rows.Count; i++)
                {
                    if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "999")
                    {
                        num8 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "#0")
                    {
                        num12 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "#1")
                    {
                        num16 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "#2")
                    {
                        num20 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "#3")
                    {
                        num24 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "#4")
                    {
                        num28 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "#5")
                    {
                        num32 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "#6")
                    {
                        num35 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if (p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "&1")
                    {
                        num38 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if ((p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "&2") && this.arrPaytypeGZYB.Contains(p_dtbBalanceSum.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        num44 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if ((p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "&2") && this.arrPaytypeGZGT.Contains(p_dtbBalanceSum.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        num47 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else if ((p_dtbBalanceSum.Rows[i]["paytype"].ToString() == "&2") && this.arrPaytypeYDYB.Contains(p_dtbBalanceSum.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        num51 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    else
                    {
                        num50 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["paysum"]);
                    }
                    // discar is summed from every summary row, whatever bucket its paysum went to.
                    num41 += clsPublic.ConvertObjToDecimal(p_dtbBalanceSum.Rows[i]["discar"]);
                }
                // Every label pair below follows the same rule: a nonzero amount uses the
                // ###,##0.00 pattern, and zero is written as a bare 0. For example, 1234.5 shows
                // as 1,234.50 and -20 as -20.00.
                if (num16 != 0M)
                {
                    dwRep.Modify("t_fp_xj.text = '" + num16.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_xj.text = '0'");
                }
                // t_f_xj is num8 less num12, and t_xj_sum is num16 less that difference. For
                // example, num16 1000, num8 300 and num12 50 give 250 and 750.
                if ((num8 - num12) != 0M)
                {
                    dwRep.Modify("t_f_xj.text = '" + (num8 - num12).ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_f_xj.text = '0'");
                }
                if (((num16 - num8) + num12) != 0M)
                {
                    dwRep.Modify("t_xj_sum.text = '" + ((num16 - num8) + num12).ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_xj_sum.text = '0'");
                }
                if (num20 != 0M)
                {
                    dwRep.Modify("t_fp_zp.text = '" + num20.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_zp_sum.text = '" + num20.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_zp.text = '0'");
                    dwRep.Modify("t_zp_sum.text = '0'");
                }
                // Every t_f_ label other than t_f_xj is fixed at 0, so each t_..._sum label shows
                // the same value as its t_fp_ label.
                dwRep.Modify("t_f_zp.text = '0'");
                if (num24 != 0M)
                {
                    dwRep.Modify("t_fp_pos.text = '" + num24.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_pos_sum.text = '" + num24.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_pos.text = '0'");
                    dwRep.Modify("t_pos_sum.text = '0'");
                }
                dwRep.Modify("t_f_pos.text = '0'");
                if (num32 != 0M)
                {
                    dwRep.Modify("t_fp_hk.text = '" + num32.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_hk_sum.text = '" + num32.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_hk.text = '0'");
                    dwRep.Modify("t_hk_sum.text = '0'");
                }
                dwRep.Modify("t_f_hk.text = '0'");
                if (num8 != 0M)
                {
                    dwRep.Modify("t_fp_yjj.text = '" + num8.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_yjj_sum.text = '" + num8.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_yjj.text = '0'");
                    dwRep.Modify("t_yjj_sum.text = '0'");
                }
                dwRep.Modify("t_f_yjj.text = '0'");
                // num35 (paytype "#6") and the fall-through bucket num50 are reported together in
                // the single qt pair.
                if ((num35 + num50) != 0M)
                {
                    dwRep.Modify("t_fp_qt.text = '" + (num35 + num50).ToString("###,##0.00") + "'");
                    dwRep.Modify("t_qt_sum.text = '" + (num35 + num50).ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_qt.text = '0'");
                    dwRep.Modify("t_qt_sum.text = '0'");
                }
                dwRep.Modify("t_f_qt.text = '0'");
                if (num44 != 0M)
                {
                    dwRep.Modify("t_fp_tcj.text = '" + num44.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_tcj_sum.text = '" + num44.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_tcj.text = '0'");
                    dwRep.Modify("t_tcj_sum.text = '0'");
                }
                dwRep.Modify("t_f_tcj.text = '0'");
                if (num47 != 0M)
                {
                    dwRep.Modify("t_fp_tldz.text='" + num47.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_tldz_sum.text='" + num47.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_tldz.text='0'");
                    dwRep.Modify("t_tldz_sum.text = '0'");
                }
                dwRep.Modify("t_f_tldz.text = '0'");
                if (num28 != 0M)
                {
                    dwRep.Modify("t_fp_ick.text='" + num28.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_ick_sum.text='" + num28.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_ick.text='0'");
                    dwRep.Modify("t_ick_sum.text = '0'");
                }
                dwRep.Modify("t_f_ick.text = '0'");
                if (num38 != 0M)
                {
                    dwRep.Modify("t_fp_gf.text = '" + num38.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_gf_sum.text = '" + num38.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_gf.text = '0'");
                    dwRep.Modify("t_gf_sum.text = '0'");
                }
                dwRep.Modify("t_f_gf.text = '0'");
                // The tpjm labels show the discar total num41 rather than a paysum bucket.
                if (num41 != 0M)
                {
                    dwRep.Modify("t_fp_tpjm.text = '" + num41.ToString("###,##0.00") + "'");
                    dwRep.Modify("t_tpjm_sum.text = '" + num41.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_tpjm.text = '0'");
                    dwRep.Modify("t_tpjm_sum.text = '0'");
                }
                dwRep.Modify("t_f_tpjm.text = '0'");
                // The ydyb labels are written only when m_enmHjalriria is valvarex and the
                // virtualHjalririaVersion check fails. num51 still enters the grand total either
                // way.
                if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.valvarex) && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.virtualHjalririaVersion))
                {
                    if (num51 != 0M)
                    {
                        dwRep.Modify("t_fp_ydyb.text = '" + num51.ToString("###,##0.00") + "'");
                        dwRep.Modify("t_ydyb_sum.text = '" + num51.ToString("###,##0.00") + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_fp_ydyb.text = '0'");
                        dwRep.Modify("t_ydyb_sum.text = '0'");
                    }
                }
                // The grand total adds every paysum bucket and the discar total, then subtracts
                // num8 and adds back num12, the same adjustment used for t_xj_sum. With only num16
                // 1000, num8 300 and num12 50 it comes to 750.
                decimal num52 = ((((((((((((num16 + num20) + num24) + num38) + num28) + num32) + num35) + num41) + num44) + num47) + num51) + num50) - num8) + num12;
                dwRep.Modify("t_total.text = '" + num52.ToString("###,##0.00") + "'");
                DataRow row = null;
                DataRow row2 = null;
                // Holds each name-and-date key already written, so later rows of the same pair are
                // skipped by the outer loop.
                List<string> list = new List<string>();
                for (int j = 0; j < rowCount; j++)
                {
                    row = p_dtbBalanceDetail.Rows[j];
                    string str = row["lastname_vchr"].ToString();
                    string str2 = row["recdat"].ToString();
                    string str3 = row["empno_chr"].ToString();
                    // A tab separates name and date, so different splits of the same characters
                    // cannot produce one key.
                    string strKey = str + "\t" + str2;
                    decimal num57 = 0M;
                    decimal num58 = 0M;
                    decimal num59 = 0M;
                    decimal num60 = 0M;
                    // On the first row of a pair, the inner loop scans every later row for the
                    // same lastname_vchr and recdat, which is quadratic in the row count.
                    // empno_chr is taken from that first row only.
                    if (!list.Contains(strKey))
                    {
                        // type_int 1 counts toward kps, type_int 2 with status_int 0 toward zfps,
                        // and type_int 2 with status_int 2 toward tps. A row matching none of
                        // these is counted in no column, but its money still goes into zsr.
                        if (row["type_int"].ToString() == "1")
                        {
                            num57 += 1M;
                        }
                        else if ((row["type_int"].ToString() == "2") && (row["status_int"].ToString() == "0"))
                        {
                            num59 += 1M;
                        }
                        else if ((row["type_int"].ToString() == "2") && (row["status_int"].ToString() == "2"))
                        {
                            num58 += 1M;
                        }
                        // Convert.ToDecimal needs numeric text here. A DBNull value becomes an
                        // empty string and throws FormatException.
                        num60 += Convert.ToDecimal(row["totalsum_mny"].ToString());
                        for (int k = j + 1; k < rowCount; k++)
                        {
                            row2 = p_dtbBalanceDetail.Rows[k];
                            if ((str == row2["lastname_vchr"].ToString()) && (str2 == row2["recdat"].ToString()))
                            {
                                if (row2["type_int"].ToString() == "1")
                                {
                                    num57 += 1M;
                                }
                                else if ((row2["type_int"].ToString() == "2") && (row2["status_int"].ToString() == "0"))
                                {
                                    num59 += 1M;
                                }
                                else if ((row2["type_int"].ToString() == "2") && (row2["status_int"].ToString() == "2"))
                                {
                                    num58 += 1M;
                                }
                                num60 += Convert.ToDecimal(row2["totalsum_mny"].ToString());
                            }
                        }
                        list.Add(strKey);
                        // InsertRow(0) appends after the last row, so report rows follow the order
                        // in which each pair first appears in the detail table.
                        int num62 = dwRep.InsertRow(0);
                        dwRep.SetItemString(num62, "no", str3);
                        dwRep.SetItemString(num62, "name", str);
                        dwRep.SetItemString(num62, "chargedate", str2);
                        dwRep.SetItemString(num62, "kps", num57.ToString());
                        dwRep.SetItemString(num62, "zfps", num59.ToString());
                        dwRep.SetItemString(num62, "tps", num58.ToString());
                        // zsr uses the plain 0.00 format without group separators, unlike the
                        // labels.
                        dwRep.SetItemString(num62, "zsr", num60.ToString("0.00"));
                    }
                }
                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
            else
            {
                // On no result or no detail rows, a notice is shown and the report object is
                // reloaded from the PBL path. Setting DataWindowObject to null first makes the
                // reassignment load the definition afresh, dropping rows and label text from an
                // earlier run.
                MessageBox.Show("没有实收收款结账记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dwRep.LibraryList = clsPublic.PBLPath;
                dwRep.DataWindowObject = null;
                dwRep.DataWindowObject = "d_bih_allincomestat";
            }
        }

        /// <summary>
        /// Fills dwRep with the prepayment settlement report from one detail table. Label totals
        /// come from cuycate_int, and one row is written per person and balance_dat.
        /// </summary>
        public void m_mthGetPreBalanceReport(string p_strStartDate, string p_strEndDate, DataWindowControl dwRep)
        {
            DataTable p_dtbPreinExpense = null;
            // As in the income report, a table must come back even when nothing is found, because
            // its row count is read first.
            long num = this.m_objDomain.m_lngGetPreBalanceReport(p_strStartDate, p_strEndDate, out p_dtbPreinExpense);
            int rowCount = p_dtbPreinExpense.Rows.Count;
            if ((num > 0L) && (rowCount > 0))
            {
                dwRep.SetRedrawOff();
                dwRep.Reset();
                decimal num4 = 0M;
                decimal num8 = 0M;
                decimal num12 = 0M;
                decimal num16 = 0M;
                decimal num20 = 0M;
                DataRow row = null;
                DataRow row2 = null;
                // cuycate_int 1 sums into num4 (xj), 2 into num12 (zp), 3 into num8 (pos), 4 into
                // num16 (hk), and any other value into num20 (qt). Each money_dec is counted once,
                // so num22 equals the sum over all rows.
                for (int i = 0; i < rowCount; i++)
                {
                    row = p_dtbPreinExpense.Rows[i];
                    string str = row["cuycate_int"].ToString();
                    if (str == "1")
                    {
                        num4 += Convert.ToDecimal(row["money_dec"].ToString());
                    }
                    else if (str == "2")
                    {
                        num12 += Convert.ToDecimal(row["money_dec"].ToString());
                    }
                    else if (str == "3")
                    {
                        num8 += Convert.ToDecimal(row["money_dec"].ToString());
                    }
                    else if (str == "4")
                    {
                        num16 += Convert.ToDecimal(row["money_dec"].ToString());
                    }
                    else
                    {
                        num20 += Convert.ToDecimal(row["money_dec"].ToString());
                    }
                }
                decimal num22 = (((num4 + num8) + num12) + num16) + num20;
                // Unlike the income report, these labels are written even when zero, giving 0.00
                // rather than 0. Each t_..._sum repeats its t_aj_ value because every t_f_ label
                // is 0.00.
                dwRep.Modify("t_aj_xj.text='" + num4.ToString("###,##0.00") + "'");
                dwRep.Modify("t_aj_pos.text='" + num8.ToString("###,##0.00") + "'");
                dwRep.Modify("t_aj_zp.text='" + num12.ToString("###,##0.00") + "'");
                dwRep.Modify("t_aj_hk.text='" + num16.ToString("###,##0.00") + "'");
                dwRep.Modify("t_aj_qt.text='" + num20.ToString("###,##0.00") + "'");
                dwRep.Modify("t_f_xj.text='0.00'");
                dwRep.Modify("t_f_pos.text='0.00'");
                dwRep.Modify("t_f_zp.text='0.00'");
                dwRep.Modify("t_f_hk.text='0.00'");
                dwRep.Modify("t_f_qt.text='0.00'");
                dwRep.Modify("t_xj_sum.text='" + num4.ToString("###,##0.00") + "'");
                dwRep.Modify("t_pos_sum.text='" + num8.ToString("###,##0.00") + "'");
                dwRep.Modify("t_zp_sum.text='" + num12.ToString("###,##0.00") + "'");
                dwRep.Modify("t_hk_sum.text='" + num16.ToString("###,##0.00") + "'");
                dwRep.Modify("t_qt_sum.text='" + num20.ToString("###,##0.00") + "'");
                dwRep.Modify("t_total.text='" + num22.ToString("###,##0.00") + "'");
                List<string> list = new List<string>();
                for (int j = 0; j < rowCount; j++)
                {
                    row = p_dtbPreinExpense.Rows[j];
                    string str2 = row["lastname_vchr"].ToString();
                    string str3 = row["balance_dat"].ToString();
                    string str4 = row["empno_chr"].ToString();
                    // Rows are grouped by lastname_vchr and balance_dat with the same
                    // first-occurrence scan as the income report.
                    string strKey = str2 + "\t" + str3;
                    decimal num23 = 0M;
                    decimal num25 = 0M;
                    decimal num24 = 0M;
                    decimal num26 = 0M;
                    if (!list.Contains(strKey))
                    {
                        // paytype_int 1 counts toward kps, and paytype_int 2 counts toward tps
                        // while also adding its money to tfje. Money from every row of the pair
                        // goes into zje and zsr, so a pair with 500 of type 1 and 100 of type 2
                        // gives tfje 100.00 and zje 600.00.
                        if (row["paytype_int"].ToString() == "1")
                        {
                            num23 += 1M;
                        }
                        else if (row["paytype_int"].ToString() == "2")
                        {
                            num25 += 1M;
                            num26 += Convert.ToDecimal(row["money_dec"].ToString());
                        }
                        num24 += Convert.ToDecimal(row["money_dec"].ToString());
                        for (int k = j + 1; k < rowCount; k++)
                        {
                            row2 = p_dtbPreinExpense.Rows[k];
                            if ((str2 == row2["lastname_vchr"].ToString()) && (str3 == row2["balance_dat"].ToString()))
                            {
                                if (row2["paytype_int"].ToString() == "1")
                                {
                                    num23 += 1M;
                                }
                                else if (row2["paytype_int"].ToString() == "2")
                                {
                                    num25 += 1M;
                                    num26 += Convert.ToDecimal(row2["money_dec"].ToString());
                                }
                                num24 += Convert.ToDecimal(row2["money_dec"].ToString());
                            }
                        }
                        list.Add(strKey);
                        int num27 = dwRep.InsertRow(0);
                        dwRep.SetItemString(num27, "no", str4);
                        dwRep.SetItemString(num27, "name", str2);
                        dwRep.SetItemString(num27, "chargedate", str3);
                        dwRep.SetItemString(num27, "kps", num23.ToString());
                        // zfps is always 0 in this report.
                        dwRep.SetItemString(num27, "zfps", "0");
                        dwRep.SetItemString(num27, "tps", num25.ToString());
                        dwRep.SetItemString(num27, "tfje", num26.ToString("0.00"));
                        dwRep.SetItemString(num27, "zje", num24.ToString("0.00"));
                        dwRep.SetItemString(num27, "zsr", num24.ToString("0.00"));
                    }
                }
                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
            else
            {
                // Same empty-result handling as the income report, but reloading the
                // d_bih_allprepaystat object.
                MessageBox.Show("没有预交金收款结账记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dwRep.LibraryList = clsPublic.PBLPath;
                dwRep.DataWindowObject = null;
                dwRep.DataWindowObject = "d_bih_allprepaystat";
            }
        }
    }
}
