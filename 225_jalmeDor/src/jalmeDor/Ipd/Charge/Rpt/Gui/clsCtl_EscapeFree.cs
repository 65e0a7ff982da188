/*
 * Builds two reports of escaped-charge patients for a date range: a detail report and a
 * by-department report. Each method fetches a DataTable from clsDcl_EscapeFree and then
 * redistributes the premny column among rows that share an inpatient ID. The aim is that for each
 * row, premny plus that row's share of the account balance does not exceed the row's department
 * charge. The adjusted rows are then written into the DataWindow, optionally skipping rows that
 * are exactly covered. The report object names come from the viewer, so Set_GUI_Apperance must run
 * first.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Charge.Rpt.Gui;
using jalmeDor.Base.ValueObject;
using System.Data;
using System.Collections.Generic;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsCtl_EscapeFree : clsController_Base
    {
        /// <summary>
        /// Data-access object created in the constructor and used by both report methods.
        /// </summary>
        private clsDcl_EscapeFree objReport = null;
        private frmRptEscapeFree m_objViewer = null;

        public clsCtl_EscapeFree()
        {
            objReport = new clsDcl_EscapeFree();
        }

        /// <summary>
        /// Override base class method. Set default GUI apperance.
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"> Child GUI instance. Should be main GUI instance for this controler. Eg. "frmRptSum".</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptEscapeFree)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 查询明细
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intIncl"></param>
        /// <param name="p_dwRpt"></param>
        public void m_mthGetEscapeChargeRpt(string p_strStartDate, string p_strEndDate, int p_intIncl, DataWindowControl p_dwRpt)
        {
            DataTable dt = null;
            // The report rows come back through dt, which is read for its row count before the
            // result code is checked.
            long ret = objReport.m_lngGetEscapeChargeRpt(p_strStartDate, p_strEndDate, out dt);
            int row = dt.Rows.Count;
            // Clearing and then setting DataWindowObject loads the detail report named by the
            // viewer into the control.
            p_dwRpt.DataWindowObject = null;
            p_dwRpt.DataWindowObject = m_objViewer.m_strRptName_detail;
            p_dwRpt.Reset();
            p_dwRpt.SetRedrawOff();
            p_dwRpt.Modify("t_date.text='统计时间:" + p_strStartDate.ToString() + " 至 " + p_strEndDate.ToString() + "'");
            int index = 0;
            DataRow dr = null;
            DataRow[] drRows = null;
            string sqlWere = "inpatientid_chr = '";
            string sqlOrder = "lastname_vchr asc , lackmny desc";
            string inpatientid = "";
            List<string> inpatientlist = new List<string>();

            if (ret > 0 && row > 0)
            {
                #region 计算费用均摊
                for (int k = 0; k < row; k++)
                {
                    dr = dt.Rows[k];
                    inpatientid = dr["inpatientid_chr"].ToString();
                    if (inpatientlist.Contains(inpatientid))
                    {
                        continue;
                    }
                    // Selects every row of the same inpatient, ordered by name and then lackmny
                    // descending; this order decides which rows receive surplus first.
                    drRows = dt.Select(sqlWere + inpatientid + "'", sqlOrder);
                    decimal totalmny, deptmny, premny, acctmny, percent, fenpei;
                    totalmny = deptmny = premny = acctmny = percent = 0;
                    foreach (DataRow row1 in drRows)
                    {
                        totalmny = clsPublic.ConvertObjToDecimal(row1["totalsum_mny"]);//住院总费用
                        deptmny = clsPublic.ConvertObjToDecimal(row1["depttotalmny"]);//科室总费用
                        acctmny = clsPublic.ConvertObjToDecimal(row1["acctsummny"]);//当前账户余额
                        // The row's share of the account is its department charge divided by the
                        // patient's total charge, passed through clsCommon.Round with 1.
                        percent = clsCommon.Round(deptmny / totalmny, 1);
                        premny = clsPublic.ConvertObjToDecimal(row1["premny"]);
                        fenpei = acctmny * percent;
                        // Worked case: with total 1000, department 300, account 200 and premny
                        // 280, the share is 0.3 and fenpei is 60. Because 280 + 60 > 300, premny
                        // becomes 240 and lackprice becomes 40.
                        if ((premny + fenpei) > deptmny)
                        {
                            row1["premny"] = (deptmny - fenpei).ToString();
                            decimal lackprice = premny + fenpei - deptmny;
                            decimal totalmny1, deptmny1, percent1, premny1;
                            totalmny1 = deptmny1 = percent1 = premny1 = 0;
                            // The surplus is offered to each row of the same patient, including
                            // the current one. A row whose premny plus account share already
                            // reaches its department charge is skipped.
                            foreach (DataRow row2 in drRows)
                            {
                                totalmny1 = clsPublic.ConvertObjToDecimal(row2["totalsum_mny"]);
                                deptmny1 = clsPublic.ConvertObjToDecimal(row2["depttotalmny"]);
                                percent1 = clsCommon.Round(deptmny1 / totalmny1, 1);
                                premny1 = clsPublic.ConvertObjToDecimal(row2["premny"]);
                                decimal fenpei1 = acctmny * percent1;
                                if ((premny1 + fenpei1) >= deptmny1)
                                {
                                    continue;
                                }
                                else
                                {
                                    // Continuing the example, a row with department 700 (share
                                    // 0.7, fenpei 140) and premny 400 has room. Since 400 + 140 +
                                    // 40 < 700, premny becomes 440 and lackprice drops to 0.
                                    if ((premny1 + fenpei1 + lackprice) < deptmny1)
                                    {
                                        row2["premny"] = (premny1 + lackprice).ToString();
                                        lackprice = 0;
                                    }
                                    else
                                    {
                                        // When the surplus exceeds the room, the row is filled
                                        // exactly to its department charge and only the amount
                                        // used is taken off lackprice.
                                        row2["premny"] = (deptmny1 - fenpei1).ToString();
                                        lackprice -= (deptmny1 - premny1 - fenpei1);
                                    }
                                }
                            }

                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                #endregion
                #region 填充datawindow
                for (int i = 0; i < row; i++)
                {
                    dr = dt.Rows[i];
                    decimal totalmoney = clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);//住院总费用
                    decimal deptmoney = clsPublic.ConvertObjToDecimal(dr["depttotalmny"]);//科室总费用
                    decimal acctmoney = clsPublic.ConvertObjToDecimal(dr["acctsummny"]);//当前账户余额
                    // The share is recomputed from the same columns, so the displayed account
                    // portion matches the one used in the rebalancing.
                    decimal percent1 = clsCommon.Round(deptmoney / totalmoney, 1);
                    decimal premny1 = clsPublic.ConvertObjToDecimal(dr["premny"]);
                    // When p_intIncl is 1, rows whose department charge exactly equals premny plus
                    // the account share are left out of the report.
                    if (deptmoney == (premny1 + acctmoney * percent1) && p_intIncl == 1)
                    {
                        continue;
                    }
                    // InsertRow(0) returns the new row's index; final row order comes from the
                    // Sort calls below.
                    index = p_dwRpt.InsertRow(0);
                    p_dwRpt.SetItemString(index, "deptname", dr["deptname_vchr"].ToString());
                    p_dwRpt.SetItemString(index, "inpatientid", dr["inpatientid_chr"].ToString());
                    p_dwRpt.SetItemString(index, "name", dr["lastname_vchr"].ToString());
                    p_dwRpt.SetItemString(index, "totalmny", clsPublic.ConvertObjToDecimal(dr["depttotalmny"]).ToString("0.00"));
                    // The acctmny column shows the row's share of the account balance, not the raw
                    // balance.
                    p_dwRpt.SetItemString(index, "acctmny", clsPublic.ConvertObjToDecimal(acctmoney * percent1).ToString("0.00"));
                    p_dwRpt.SetItemString(index, "premny", clsPublic.ConvertObjToDecimal(dr["premny"]).ToString("0.00"));
                    p_dwRpt.SetItemString(index, "indate", Convert.ToDateTime(dr["inpatient_dat"].ToString()).ToShortDateString());
                    p_dwRpt.SetItemString(index, "outdate", Convert.ToDateTime(dr["outhjalriria_dat"].ToString()).ToShortDateString());
                    p_dwRpt.SetItemString(index, "zycs", dr["countnum"].ToString());
                    p_dwRpt.SetItemString(index, "freetype", dr["paytypename_vchr"].ToString());
                    p_dwRpt.SetItemString(index, "type", dr["name_cnr"].ToString());
                    p_dwRpt.SetItemString(index, "empname", dr["empname"].ToString());

                }
                #endregion
            }
            // Applies the DataWindow's own sort criteria, recalculates group totals, and then
            // sorts again before redraw resumes.
            p_dwRpt.Sort();
            p_dwRpt.CalculateGroups();
            p_dwRpt.Sort();
            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }

        /// <summary>
        /// 按科室查询
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intIncl"></param>
        /// <param name="p_dwRpt"></param>
        public void m_mthdEscapePart(string p_strStartDate, string p_strEndDate, int p_intIncl, DataWindowControl p_dwRpt)
        {
            DataTable dt = null;
            long ret = objReport.m_lngEscapePart(p_strStartDate, p_strEndDate, out dt);
            int row = dt.Rows.Count;
            p_dwRpt.DataWindowObject = null;
            // The by-department report object replaces whatever report the control held before.
            p_dwRpt.DataWindowObject = m_objViewer.m_strRptName_part;
            p_dwRpt.Reset();
            p_dwRpt.SetRedrawOff();
            p_dwRpt.Modify("t_date.text='统计时间:" + p_strStartDate.ToString() + " 至 " + p_strEndDate.ToString() + "'");
            int index = 0;
            DataRow dr = null;
            DataRow[] drRows = null;
            string sqlWere = "inpatientid_chr = '";
            // Rows of one patient are ordered by name only here, which decides which rows receive
            // surplus first in this report.
            string sqlOrder = "lastname_vchr asc";
            string inpatientid = "";
            List<string> inpatientlist = new List<string>();
            if (ret > 0 && row > 0)
            {
                #region 计算费用均摊
                for (int k = 0; k < row; k++)
                {
                    dr = dt.Rows[k];
                    inpatientid = dr["inpatientid_chr"].ToString();
                    if (inpatientlist.Contains(inpatientid))
                    {
                        continue;
                    }
                    // Same per-patient redistribution of premny as in m_mthGetEscapeChargeRpt,
                    // writing back into dt before the fill loop reads it.
                    drRows = dt.Select(sqlWere + inpatientid + "'", sqlOrder);
                    decimal totalmny, deptmny, premny, acctmny, percent, fenpei;
                    totalmny = deptmny = premny = acctmny = percent = 0;
                    foreach (DataRow row1 in drRows)
                    {
                        totalmny = clsPublic.ConvertObjToDecimal(row1["totalsum_mny"]);
                        deptmny = clsPublic.ConvertObjToDecimal(row1["depttotalmny"]);
                        acctmny = clsPublic.ConvertObjToDecimal(row1["acctsummny"]);
                        percent = clsCommon.Round(deptmny / totalmny, 1);
                        premny = clsPublic.ConvertObjToDecimal(row1["premny"]);
                        fenpei = acctmny * percent;
                        if ((premny + fenpei) > deptmny)
                        {
                            row1["premny"] = (deptmny - fenpei).ToString();
                            decimal lackprice = premny + fenpei - deptmny;
                            decimal totalmny1, deptmny1, percent1, premny1;
                            totalmny1 = deptmny1 = percent1 = premny1 = 0;
                            foreach (DataRow row2 in drRows)
                            {
                                totalmny1 = clsPublic.ConvertObjToDecimal(row2["totalsum_mny"]);
                                deptmny1 = clsPublic.ConvertObjToDecimal(row2["depttotalmny"]);
                                percent1 = clsCommon.Round(deptmny1 / totalmny1, 1);
                                premny1 = clsPublic.ConvertObjToDecimal(row2["premny"]);
                                decimal fenpei1 = acctmny * percent1;
                                if ((premny1 + fenpei1) >= deptmny1)
                                {
                                    continue;
                                }
                                else
                                {
                                    if ((premny1 + fenpei1 + lackprice) < deptmny1)
                                    {
                                        row2["premny"] = (premny1 + lackprice).ToString();
                                        lackprice = 0;
                                    }
                                    else
                                    {
                                        row2["premny"] = (deptmny1 - fenpei1).ToString();
                                        lackprice -= (deptmny1 - premny1 - fenpei1);
                                    }
                                }
                            }

                        }
                        else
                        {
                            continue;
                        }
                    }


                }
                #endregion

                #region 填充datawindow
                for (int i = 0; i < row; i++)
                {
                    dr = dt.Rows[i];
                    dr = dt.Rows[i];
                    decimal totalmoney = clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    decimal deptmoney = clsPublic.ConvertObjToDecimal(dr["depttotalmny"]);
                    decimal acctmoney = clsPublic.ConvertObjToDecimal(dr["acctsummny"]);
                    decimal percent1 = clsCommon.Round(deptmoney / totalmoney, 1);
                    decimal premny1 = clsPublic.ConvertObjToDecimal(dr["premny"]);
                    // The same exact-equality filter as the detail report applies when p_intIncl
                    // is 1.
                    if (deptmoney == (premny1 + acctmoney * percent1) && p_intIncl == 1)
                    {
                        continue;
                    }
                    index = p_dwRpt.InsertRow(0);
                    p_dwRpt.SetItemString(index, "inpatientid", dr["inpatientid_chr"].ToString());
                    p_dwRpt.SetItemString(index, "name", dr["lastname_vchr"].ToString());
                    p_dwRpt.SetItemString(index, "deptname", dr["deptname_vchr"].ToString());
                    // Only department, account share and premny amounts are shown, each formatted
                    // with two decimals.
                    p_dwRpt.SetItemString(index, "deptmny", deptmoney.ToString("0.00"));
                    p_dwRpt.SetItemString(index, "acctmny", (acctmoney * percent1).ToString("0.00"));
                    p_dwRpt.SetItemString(index, "premny", premny1.ToString("0.00"));
                }
                #endregion
            }
            p_dwRpt.Sort();
            p_dwRpt.CalculateGroups();
            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }

    }
}
