/*
 * Builds the registration checkout report for one registrar: it loads unchecked or already
 * checked-out registration records through m_clsDcrl, totals them and writes the figures into
 * named text objects of a DataWindow layout. The form's Load picks the layout and a report style
 * from intFlag and the global hjalriria; m_lngGetData then fetches data and hands it to
 * m_ShowReport or m_ShowReport_ZenderoNew. Shared fields carry state between the calls:
 * m_strNoRecTime is the cutoff time for unchecked records, isHistory chooses between the unchecked
 * query and a past checkout picked in ctlDgFind, and dtTolSource, dtRestoreDetail1 and dtInvoNo
 * hold the last result. Checking out posts the cutoff time, appends the returned balance time to
 * the history grid and switches the form to history mode. m_mthShow must set intFlag before Show,
 * because Load reads it.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Sybase.DataWindow;
using System.Collections.Generic;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    /// <summary>
    /// Report form on top of frmDataWindowReportBase; the base supplies DataWindowControl,
    /// LibraryList, DataWindowObject, LoginInfo, pnlQueryBox and btnQuery used below.
    /// </summary>
    public class frmCheckOutRegReport2 : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        /// <summary>
        /// Set in Load from the hjalriria. It switches the data calls, the show method, the reset
        /// method and the layout together, so all four must change together.
        /// </summary>
        public bool m_blnZenderoNewRegRecMode = false;

        #region 构造函数
        public frmCheckOutRegReport2()
        {
            // 该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();
        }
        #endregion

        #region 变量

        /// <summary>
        /// Every data call in the form goes through this one instance: summaries, restore details,
        /// invoice lists, history, checkout and the employee list.
        /// </summary>
        clsDomainConrol_Print m_clsDcrl = new clsDomainConrol_Print();

        clsPatientRegister_VO clsRegister = new clsPatientRegister_VO();

        /// <summary>
        /// dtTolSource and dtRestoreDetail1 start as empty tables so the Rows.Count checks in the
        /// checkout and print handlers work before any load. dtInvoNo is filled by
        /// m_lngGetRegisterInvoInfo, and both show methods read it from this field rather than from
        /// a parameter, so it must be loaded before either show method runs.
        /// </summary>
        private DataTable dtInvoNo,dtTolSource=new DataTable(),dtRestoreDetail1=new DataTable();
        private string strempno;
        //记录查询时间
        private string m_strNoRecTime = "";
        /// <summary>
        /// 4 is handled as its own value as well. It works like 1 but uses the
        /// d_op_registercheckout2 layout and prints the employee number and hjalriria name.
        /// </summary>
        private int intFlag = 1;//是否用于单据审计，1正常模式，2用于单据审计
        /// <summary>
        /// 0 means the unchecked query up to m_strNoRecTime; 1 means the checkout row selected in
        /// ctlDgFind is shown. Grid clicks and a successful checkout set it to 1; F7 and the time
        /// dialog set it back to 0.
        /// </summary>
        private int isHistory = 0;
        /// <summary>
        /// True only for the Cyvito hjalriria. It is passed to every data call.
        /// </summary>
        private bool m_blnIsNotContainsRegCert = false;
        //统一界面 加载程序时 取当前操作员及名称
        private string checkManID = "";
        private string checkManName = "";
        private string m_checkoutreg = "";
        private int ClickInt = 0;
        #endregion

        #region 公用方法

        /// <summary>
        /// Loads and shows one report. It chooses the operator, runs the summary call (which also
        /// returns the restore details), then the invoice-list call, and shows the result only when
        /// both return a value above zero. Otherwise it shows an error box and leaves the layout
        /// unchanged.
        /// </summary>
        public void m_lngGetData()
        {
            string strHjalririaName = "";
            // Modes 1 and 4 always report the logged-in employee. checkManID is overwritten here,
            // so a value left over from an earlier selection is not used.
            if (intFlag == 1)
            {
                checkManID = LoginInfo.m_strEmpID;
                strHjalririaName = LoginInfo.m_strEmpName;
            }
            else if (intFlag == 4)
            {
                checkManID = LoginInfo.m_strEmpID;
                strHjalririaName = LoginInfo.m_strEmpName;
            }

            else
            {
                // In other modes the registrar comes from the picker, and the method stops with a
                // prompt while nothing is selected.
                if (m_txtRegisterp.Tag == null)
                {
                    MessageBox.Show("请选择挂号员", "系统提示");
                    return;
                }
                else
                {
                    checkManID = m_txtRegisterp.SelectedValue;
                    strHjalririaName = m_txtRegisterp.SelectedText;
                }
            }
            long m_lngRes = 0;
            // Unchecked path: the data runs up to m_strNoRecTime for the current hjalriria.
            if (isHistory == 0)
            {
                DataTable dc = null;
                //从本地表中获取
                if (m_strNoRecTime == string.Empty)
                {
                    // First call only. Later calls reuse the stored cutoff, so repeated loads show
                    // the same set until F7 or the time dialog resets it.
                    m_strNoRecTime = clsOpdPublic.m_dtGetCurrentTime().ToString("yyyy-MM-dd HH:mm:ss");
                }
                // The report style decides which data call runs. Only the Rep2 call fills dc,
                // which m_ShowReport takes as p_dtbPayType; the ZenderoNew call leaves it null.
                if (m_blnZenderoNewRegRecMode)
                {
                     m_lngRes = m_clsDcrl.m_lngEndReport_ZenderoNew(LoginInfo.m_strHjalririaId, out dtTolSource, m_strNoRecTime, checkManID, out dtRestoreDetail1, m_blnIsNotContainsRegCert);
                }
                else
                {
                     m_lngRes = m_clsDcrl.m_lngEndReport_Rep2(LoginInfo.m_strHjalririaId, out dtTolSource, m_strNoRecTime, checkManID, out dtRestoreDetail1, m_blnIsNotContainsRegCert, out dc);
                }
                if (m_lngRes>0)
                {
                    // The cutoff is passed as both start and end, with 0 as the fourth argument;
                    // the history path passes its range with 1.
                    m_lngRes = m_clsDcrl.m_lngGetRegisterInvoInfo(checkManID, m_strNoRecTime, m_strNoRecTime, 0, LoginInfo.m_strHjalririaId, out dtInvoNo, m_blnIsNotContainsRegCert);
                    if (m_lngRes>0)
                    {
                        if (m_blnZenderoNewRegRecMode)
                        {
                            // Only the date part of the cutoff is printed as the checkout date,
                            // e.g. "2024-03-05 17:40:00" becomes the short date form of 5 March in
                            // the current culture.
                            m_ShowReport_ZenderoNew(Convert.ToDateTime(m_strNoRecTime).ToShortDateString(), dtTolSource, dtRestoreDetail1, false, strHjalririaName);
                        }
                        else
                        {
                                    m_ShowReport(Convert.ToDateTime(m_strNoRecTime).ToShortDateString(), dtTolSource, dtRestoreDetail1, false, strHjalririaName, dc);
                        }
                    }
                    else
                    {
                        MessageBox.Show("获取结帐数据出错！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("获取结帐数据出错！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                DataTable dc = null;
                string starDate = "";
                string endTime = "";
                List<string> lis = new List<string>();
                // History path: the grid row chosen by the click handler gives the checkout time.
                // Column 1 of ctlDgFind is BALANCE_DAT, because column 0 is the hidden Column1.
                int iRow = ctlDgFind.CurrentCell.RowNumber;
                if (iRow >= 0 && iRow < ctlDgFind.RowCount)
                {
                    string starDate1 = ctlDgFind[iRow, 1].ToString().Trim();
                    // The grid text is reformatted to yyyy-MM-dd HH:mm:ss so the data layer gets
                    // the same format as the unchecked path.
                    lis.Add(Convert.ToDateTime(starDate1).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (lis.Count > 1)
                {
                    starDate = lis[0].ToString();
                    endTime = lis[lis.Count - 1].ToString();
                }
                else if (lis.Count == 1)
                {
                    starDate = lis[0].ToString();
                    endTime = starDate;
                }
                else return;
                string endTime1 = endTime;
                if (m_blnZenderoNewRegRecMode)
                {
                     // The ZenderoNew history call takes no hjalriria id and no dc, unlike the
                     // Rep2 call.
                     m_lngRes = m_clsDcrl.m_lngHistoryReport_ZenderoNew(out dtTolSource, starDate, endTime, checkManID, out dtRestoreDetail1,m_blnIsNotContainsRegCert);
                }
                else
                {
                     m_lngRes = m_clsDcrl.m_lngHistoryReport_Rep2(LoginInfo.m_strHjalririaId, out dtTolSource, starDate, endTime, checkManID, out dtRestoreDetail1, m_blnIsNotContainsRegCert, out dc); 
                }
                
                if (m_lngRes>0)
                {
                    // The invoice lists are fetched for the same start and end times, flagged as
                    // history with 1.
                    m_lngRes = m_clsDcrl.m_lngGetRegisterInvoInfo(checkManID, starDate, endTime, 1, LoginInfo.m_strHjalririaId, out dtInvoNo, m_blnIsNotContainsRegCert); 
                    if (m_lngRes>0)
                    {
                        if (m_blnZenderoNewRegRecMode)
                        {
                            // The date shown is the date of the selected checkout, and true puts
                            // the checked-out marker on the report.
                            m_ShowReport_ZenderoNew(Convert.ToDateTime(endTime1).ToShortDateString(), dtTolSource, dtRestoreDetail1, true, strHjalririaName);
                        }
                        else
                        {
                            m_ShowReport(Convert.ToDateTime(endTime1).ToShortDateString(), dtTolSource, dtRestoreDetail1, true, strHjalririaName, dc);
                        }
                    }
                    else
                    {
                        MessageBox.Show("获取结帐数据出错！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("获取结帐数据出错！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        

        /// <summary>
        /// Backs ctlDgFind. Its columns match the grid's Column1 and BALANCE_DAT, and a successful
        /// checkout appends its balance time here.
        /// </summary>
        DataTable dtHistory = new DataTable();
        DataTable dtHistoryDetail = new DataTable();
        DataTable dtRestoreDetail = new DataTable();
        /// <summary>
        /// Lists past checkouts for the grid between the two date pickers. In mode 1 the logged-in
        /// employee is used; in every other mode the picker must hold a value. In mode 4 Load has
        /// already put the login employee's ID into the picker, so that check passes.
        /// </summary>
        private void m_getHistoryData()
        {
            if (intFlag == 1)
            {
                checkManID = LoginInfo.m_strEmpID;
            }
            else
            {
                if (m_txtRegisterp.SelectedValue.ToString()=="")
                {
                    MessageBox.Show("请选择挂号员", "系统提示");
                    return;
                }
                checkManID = m_txtRegisterp.SelectedValue;
            
            }
            // ToShortDateString drops the time, so the query runs on whole dates. With the
            // defaults from Load, opening on the 15th queries from the 1st of the month to the
            // 15th.
            string date1 = starDate.Value.ToShortDateString();
            string date2 = EndDate.Value.ToShortDateString();

            long m_lngRes = m_clsDcrl.m_lngGetHistory(date1, date2, checkManID, LoginInfo.m_strHjalririaId, out dtHistory);
            if (dtHistory.Rows.Count > 0)
            {
                // The returned table gets a Column1 so it matches the grid's hidden first column
                // before it is bound.
                dtHistory.Columns.Add("Column1");
                ctlDgFind.m_mthSetDataTable(dtHistory);
            }
            else
            {
                // With no rows the grid is not rebound, so it keeps whatever it showed before.
                dtHistory.Columns.Add("Column1");
                MessageBox.Show("没有历史记录", "系统提示");
            }
        }
        /// <summary>
        /// 显示报表
        /// </summary>
        public void m_ShowReport(string strDate, DataTable dtTolSource,
    DataTable dtRestoreDetail, bool isHisstroy, string checkMan, DataTable p_dtbPayType)
        {
            // Writes the totals into the d_op_registercheckout or d_op_registercheckout2 layout.
            // Every Modify names a text object, so that name must exist in the layout chosen in
            // Load. Redraw stays off until the end, so the many Modify calls repaint once.
            DataWindowControl dw = this.DataWindowControl;
            if (dw == null) return;

            dw.SetRedrawOff();
            dw.Reset();


            // Only the mode-4 layout has t_ygh and t_hjalriria.
            if (intFlag == 4)
            {
                string yghno = LoginInfo.m_strEmpNo.ToString();
                string hjalriria = clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);
                dw.Modify("t_ygh.text='" + yghno + "'");
                dw.Modify("t_hjalriria.text='" + hjalriria + "'");
            }
            dw.Modify("t_jzrq.text='" + strDate + "'");
            if (isHisstroy)
            {
                if (dtTolSource.Rows.Count > 0)
                {
                    dw.Modify("t_jzrq.text='" + strDate + "'");
                    DataView dv = new DataView(dtTolSource);
                    // Sorting by invodate gives the earliest and latest invoice dates, which are
                    // joined as "first～last". With invoices on the 3rd and 7th, the field reads
                    // from the 3rd to the 7th.
                    dv.Sort = "invodate asc";
                    dw.Modify("t_fprq.text='" + dv[0]["invodate"].ToString()+ "～" + dv[dv.Count - 1]["invodate"].ToString() + "'");
                }
                // Only history reports get the checked-out marker; the unchecked report clears it.
                dw.Modify("t_yjz.text='【己结帐】'");
            }
            else
            {
                dw.Modify("t_yjz.text=''");
            }

            #region 计算各种数值
            // Counters for three groups: kps/kpje for ordinary rows of dtTolSource (suffix 1),
            // tps/tpje for its rows with FLAG_INT 4 (suffix 3), and hfps/hfje for rows of
            // dtRestoreDetail (suffix 2). Each je sums the four charge columns of its rows.
            int kps = 0;
            double kpje = 0;
            int tps = 0;
            double tpje = 0;
            int hfps = 0;
            double hfje = 0;
            int yxps = 0;
            double ssje = 0;

            double rcharge1 = 0;
            double dcharge1 = 0;
            double gcharge1 = 0;
            double ccharge1 = 0;

            double rcharge2 = 0;
            double dcharge2 = 0;
            double gcharge2 = 0;
            double ccharge2 = 0;

            double rcharge3 = 0;
            double dcharge3 = 0;
            double gcharge3 = 0;
            double ccharge3 = 0;

            double rcharge4 = 0;
            double dcharge4 = 0;
            double gcharge4 = 0;
            double ccharge4 = 0;

            List<string> liInvoNO = new List<string>();
            // Fills liInvoNO from the INVNO_CHR column; the run-building loop further down reads
            // it as invoice numbers separated by "," entries.
            clsOpdPublic.m_Detach(dtTolSource, "INVNO_CHR", ref liInvoNO);
            DataTable dtReturn = new DataTable();
            dtReturn = dtTolSource.Clone();
            string strFromInv = "";
            string strEndInv = "";
            //求发票号起始号

            if (dtTolSource.Rows.Count > 0)
            {
                strFromInv = dtTolSource.Rows[0]["INVNO_CHR"].ToString();
                strEndInv = dtTolSource.Rows[dtTolSource.Rows.Count - 1]["INVNO_CHR"].ToString();
                for (int k1 = 0; k1 < dtTolSource.Rows.Count; k1++)
            {


                    // FLAG_INT is compared as text, so a value of 4 counts only when it prints as
                    // "4".
                    if (dtTolSource.Rows[k1]["FLAG_INT"].ToString() == "4")
                    {
                        DataRow newRow = dtReturn.NewRow();
                        newRow["REGISTERID_CHR"] = dtTolSource.Rows[k1]["REGISTERID_CHR"];
                        newRow["REGISTERDATE_DAT"] = dtTolSource.Rows[k1]["REGISTERDATE_DAT"];
                        newRow["REGISTERNO_CHR"] = dtTolSource.Rows[k1]["REGISTERNO_CHR"];
                        newRow["INVNO_CHR"] = dtTolSource.Rows[k1]["INVNO_CHR"];
                        newRow["PatientName"] = dtTolSource.Rows[k1]["PatientName"];
                        newRow["PAYTYPENAME_VCHR"] = dtTolSource.Rows[k1]["PAYTYPENAME_VCHR"];
                        newRow["LASTNAME_VCHR"] = dtTolSource.Rows[k1]["LASTNAME_VCHR"];
                        newRow["DEPTNAME_VCHR"] = dtTolSource.Rows[k1]["DEPTNAME_VCHR"];
                        newRow["rcharge"] = dtTolSource.Rows[k1]["rcharge"];
                        newRow["dcharge"] = dtTolSource.Rows[k1]["dcharge"];
                        newRow["gcharge"] = dtTolSource.Rows[k1]["gcharge"];
                        newRow["ccharge"] = dtTolSource.Rows[k1]["ccharge"];
                        dtReturn.Rows.Add(newRow);


                        tps++;
                        if (dtTolSource.Rows[k1]["rcharge"].ToString() != "" && dtTolSource.Rows[k1]["rcharge"].ToString() != null)
                        {
                            tpje += Convert.ToDouble(dtTolSource.Rows[k1]["rcharge"].ToString());
                            rcharge3 += Convert.ToDouble(dtTolSource.Rows[k1]["rcharge"].ToString());
                        }
                        if (dtTolSource.Rows[k1]["dcharge"].ToString() != "" && dtTolSource.Rows[k1]["dcharge"].ToString() != null)
                        {
                            tpje += Convert.ToDouble(dtTolSource.Rows[k1]["dcharge"].ToString());
                            dcharge3 += Convert.ToDouble(dtTolSource.Rows[k1]["dcharge"].ToString());
                        }
                        if (dtTolSource.Rows[k1]["gcharge"].ToString() != "" && dtTolSource.Rows[k1]["gcharge"].ToString() != null)
                        {
                            tpje += Convert.ToDouble(dtTolSource.Rows[k1]["gcharge"].ToString());
                            gcharge3 += Convert.ToDouble(dtTolSource.Rows[k1]["gcharge"].ToString());
                        }
                        if (dtTolSource.Rows[k1]["ccharge"].ToString() != "" && dtTolSource.Rows[k1]["ccharge"].ToString() != null)
                        {
                            tpje += Convert.ToDouble(dtTolSource.Rows[k1]["ccharge"].ToString());
                            ccharge3 += Convert.ToDouble(dtTolSource.Rows[k1]["ccharge"].ToString());
                        }
                    }
                    else
                    {
                        if (dtTolSource.Rows[k1]["rcharge"].ToString() != "" && dtTolSource.Rows[k1]["rcharge"].ToString() != null)
                        {
                            kpje += Convert.ToDouble(dtTolSource.Rows[k1]["rcharge"].ToString());
                            rcharge1 += Convert.ToDouble(dtTolSource.Rows[k1]["rcharge"].ToString());
                        }
                        if (dtTolSource.Rows[k1]["dcharge"].ToString() != "" && dtTolSource.Rows[k1]["dcharge"].ToString() != null)
                        {
                            kpje += Convert.ToDouble(dtTolSource.Rows[k1]["dcharge"].ToString());
                            dcharge1 += Convert.ToDouble(dtTolSource.Rows[k1]["dcharge"].ToString());
                        }
                        if (dtTolSource.Rows[k1]["gcharge"].ToString() != "" && dtTolSource.Rows[k1]["gcharge"].ToString() != null)
                        {
                            kpje += Convert.ToDouble(dtTolSource.Rows[k1]["gcharge"].ToString());
                            gcharge1 += Convert.ToDouble(dtTolSource.Rows[k1]["gcharge"].ToString());
                        }
                        if (dtTolSource.Rows[k1]["ccharge"].ToString() != "" && dtTolSource.Rows[k1]["ccharge"].ToString() != null)
                        {
                            kpje += Convert.ToDouble(dtTolSource.Rows[k1]["ccharge"].ToString());
                            ccharge1 += Convert.ToDouble(dtTolSource.Rows[k1]["ccharge"].ToString());
                        }

                        // Every row without FLAG_INT 4 is counted here, whatever its other flag
                        // value.
                        kps++;
                    }
                }
            }
            // Every restore row adds 1 to hfps, even when all of its charges are empty.
            if (dtRestoreDetail.Rows.Count > 0)
            {
                for (int i = 0; i < dtRestoreDetail.Rows.Count; i++)
                {
                    if (dtRestoreDetail.Rows[i]["rcharge"].ToString() != "" && dtRestoreDetail.Rows[i]["rcharge"].ToString() != null)
                    {
                        hfje += Convert.ToDouble(dtRestoreDetail.Rows[i]["rcharge"].ToString());
                        rcharge2 += Convert.ToDouble(dtRestoreDetail.Rows[i]["rcharge"].ToString());
                    }
                    if (dtRestoreDetail.Rows[i]["dcharge"].ToString() != "" && dtRestoreDetail.Rows[i]["dcharge"].ToString() != null)
                    {
                        hfje += Convert.ToDouble(dtRestoreDetail.Rows[i]["dcharge"].ToString());
                        dcharge2 += Convert.ToDouble(dtRestoreDetail.Rows[i]["dcharge"].ToString());
                    }
                    if (dtRestoreDetail.Rows[i]["gcharge"].ToString() != "" && dtRestoreDetail.Rows[i]["gcharge"].ToString() != null)
                    {
                        hfje += Convert.ToDouble(dtRestoreDetail.Rows[i]["gcharge"].ToString());
                        gcharge2 += Convert.ToDouble(dtRestoreDetail.Rows[i]["gcharge"].ToString());
                    }
                    if (dtRestoreDetail.Rows[i]["ccharge"].ToString() != "" && dtRestoreDetail.Rows[i]["ccharge"].ToString() != null)
                    {
                        hfje += Convert.ToDouble(dtRestoreDetail.Rows[i]["ccharge"].ToString());
                        ccharge2 += Convert.ToDouble(dtRestoreDetail.Rows[i]["ccharge"].ToString());
                    }
                    hfps++;
                }
            }
            
            // Effective count. For example, 5 ordinary rows, 1 row with FLAG_INT 4 and 2 restore
            // rows give 5 + 1 - 2 = 4.
            yxps = kps+tps-hfps;
            // Math.Abs makes the sign of the restore total irrelevant: with kpje 50 and tpje 10, a
            // restore total of -20 or of 20 both give ssje = 40.
            ssje = kpje + tpje-Math.Abs(hfje);

            //各种收费数
            double rcharge_j = rcharge1 + rcharge3;
            double dcharge_j = dcharge1 + dcharge3;
            double gcharge_j = gcharge1 + gcharge3;
            double ccharge_j = ccharge1 + ccharge3;

            double rcharge_h = rcharge2;
            double dcharge_h = dcharge2;
            double gcharge_h = gcharge2;
            double ccharge_h = ccharge2;

            double rcharge_y = rcharge_j - Math.Abs(rcharge_h);
            double dcharge_y = dcharge_j - Math.Abs(dcharge_h);
            double gcharge_y = gcharge_j - Math.Abs(gcharge_h);
            double ccharge_y = ccharge_j - Math.Abs(ccharge_h);

            dw.Modify("t_czy.text='" + checkMan + "'");
            dw.Modify("t_kps.text='" + kps + "'");
            dw.Modify("t_kpje.text='" + kpje + "'");
            dw.Modify("t_tps.text='" + hfps + "'");
            dw.Modify("t_tpje.text='" + hfje+ "'");
            
            dw.Modify("t_hfps.text='" + tps + "'");
            dw.Modify("t_hfje.text='" + tpje + "'");
            
            dw.Modify("t_yxps.text='" + yxps + "'");
            // Amounts that feed the net totals are printed with two decimals; the counts are
            // printed as plain integers.
            dw.Modify("t_ssje.text='" + ssje.ToString("0.00") + "'");

            dw.Modify("t_ghf.text='" + rcharge_y.ToString("0.00") + "'");
            dw.Modify("t_zlf.text='" + dcharge_y.ToString("0.00") + "'");
            dw.Modify("t_gbf.text='" + gcharge_y.ToString("0.00") + "'");
            

            #endregion

            #region 显示清单
            //增加发票首未号
            StringBuilder sb = new StringBuilder();

                // Builds "start-end" invoice runs. The list [A, B, ",", C, D] gives "A", then
                // "-B," and "C" at the comma, then "-D" at the end: "A-B,C-D". A single entry [A]
                // gives "A-A".
                if (liInvoNO.Count > 0)
                {
                    sb.Append(liInvoNO[0].ToString().Trim());
                    for (int i = 0; i < liInvoNO.Count; i++)
                    {
                        if (liInvoNO[i].ToString() == ",")
                        {
                            sb.Append("-" + liInvoNO[i - 1].ToString().Trim() + ",");
                            if (i != liInvoNO.Count - 1)
                            {
                                sb.Append(liInvoNO[i + 1].ToString().Trim());
                            }
                        }
                    }
                    sb.Append("-" + liInvoNO[liInvoNO.Count - 1].ToString().Trim());
                    dw.Modify("t_fph.text='" + sb.ToString() + "'");
                }
                else
                {
                    dw.Modify("t_fph.text=''");
                }
                // Uses the same flag codes as m_ShowReport_ZenderoNew, where each list is
                // labelled. The StringBuilder is cleared before each list is built.
                DataView dvFp = new DataView(dtInvoNo);
                dvFp.RowFilter = "flag = 3";
                dvFp.Sort = "invono asc";
                // The builder still holds the run text, so it is emptied before each flag list.
                // Each list is space-separated and sorted by invono.
                sb.Remove(0, sb.Length);

                foreach (DataRowView rowView in dvFp)
                {
                    sb.Append(rowView["invono"].ToString().Trim() + " ");
                }
                dw.Modify("t_tpfp.text='" + sb.ToString() + "'");

                dvFp.RowFilter = "flag = 4";
                dvFp.Sort = "invono asc";
                sb.Remove(0, sb.Length);

                foreach (DataRowView rowView in dvFp)
                {
                    sb.Append(rowView["invono"].ToString().Trim() + " ");
                }
                dw.Modify("t_hffp.text='" + sb.ToString() + "'");

                dvFp.RowFilter = "flag = 9";
                dvFp.Sort = "invono asc";
                sb.Remove(0, sb.Length);

                foreach (DataRowView rowView in dvFp)
                {
                    sb.Append(rowView["invono"].ToString().Trim() + " ");
                }
                dw.Modify("t_cdfp.text='" + sb.ToString() + "'");
           
            // The print time comes from the local clock, not from the cutoff time.
            dw.Modify("t_dysj.text='" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'");

            // Only the Rep2 data calls supply this table, so in the ZenderoNew style these three
            // fields are not written. The rows are summed by paytype_int: 0, 1, and everything
            // else.
            if (p_dtbPayType != null && p_dtbPayType.Rows.Count > 0)
            {
                decimal decXJZF = clsCommon.ConvertObjToDecimal(p_dtbPayType.Compute("sum(payment_mny)", "paytype_int=0"));
                decimal decYYZF = clsCommon.ConvertObjToDecimal(p_dtbPayType.Compute("sum(payment_mny)", "paytype_int=1"));
                decimal decOtherZF = clsCommon.ConvertObjToDecimal(p_dtbPayType.Compute("sum(payment_mny)", "paytype_int<>0 and paytype_int<>1"));
                dw.Modify("t_xjzf.text='" + decXJZF + "'");
                dw.Modify("t_yyzf.text='" + decYYZF + "'");
                dw.Modify("t_qtzf.text='" + decOtherZF + "'");
            }

            #endregion
            // Redraw is turned back on only after every field is written, then one refresh paints
            // the whole layout.
            dw.SetRedrawOn();
            dw.Refresh();
        }
        /// <summary>
        /// 显示报表
        /// </summary>
        public void m_ShowReport_ZenderoNew(string strDate, DataTable dtTolSource, DataTable dtRestoreDetail, bool isHisstroy, string checkMan)
        {
            // Fills the d_op_registercheckout_gxgynew layout. Instead of summing amounts it counts
            // rows per fixed price bucket, multiplies each count by its price, and writes issued,
            // refunded, effective and collected figures, plus the collected total in Chinese
            // capital-amount form.
            DataWindowControl dw = this.DataWindowControl;
            if (dw == null) return;

            dw.SetRedrawOff();
            dw.Reset();

            #region 【结账记录】
            dw.Modify("t_jzrq.text='" + strDate + "'");
            if (isHisstroy)
            {
                // In history mode the receipt number comes from the first summary row, or from the
                // first restore row when there are no summary rows.
                if (dtTolSource != null && dtTolSource.Rows.Count > 0)
                {
                    dw.Modify("t_jzrq.text='" + strDate + "'");
                    DataView dv = new DataView(dtTolSource);
                    dv.Sort = "invodate asc";
                    dw.Modify("t_fprq.text='" + dv[0]["invodate"].ToString() + "～" + dv[dv.Count - 1]["invodate"].ToString() + "'");
                    dw.Modify("t_recno.text='" + dtTolSource.Rows[0]["recno_vchr"].ToString() + "'"); //收据号
                }
                else if (dtRestoreDetail != null && dtRestoreDetail.Rows.Count > 0)
                {
                    dw.Modify("t_recno.text='" + dtRestoreDetail.Rows[0]["recno_vchr"].ToString() + "'");
                }
                dw.Modify("t_yjz.text='【己结帐】'");
            }
            else
            {
                dw.Modify("t_yjz.text=''");
            }
            dw.Modify("t_czy.text='" + checkMan + "'");

            #region 【电子发票、电子就诊卡票名】
            // Same "start-end" run building as in m_ShowReport; for example [A, B, ",", C] prints
            // "A-B,C-C".
            List<string> liInvoNO = new List<string>();
            clsOpdPublic.m_Detach(dtTolSource, "INVNO_CHR", ref liInvoNO);
            StringBuilder sb = new StringBuilder();
            if (liInvoNO.Count > 0)
            {
                sb.Append(liInvoNO[0].ToString().Trim());
                for (int i = 0; i < liInvoNO.Count; i++)
                {
                    if (liInvoNO[i].ToString() == ",")
                    {
                        sb.Append("-" + liInvoNO[i - 1].ToString().Trim() + ",");
                        if (i != liInvoNO.Count - 1)
                        {
                            sb.Append(liInvoNO[i + 1].ToString().Trim());
                        }
                    }
                }
                sb.Append("-" + liInvoNO[liInvoNO.Count - 1].ToString().Trim());
                dw.Modify("t_fph.text='" + sb.ToString() + "'");
            }
            else
            {
                dw.Modify("t_fph.text=''");
            }
            
            DataView dvFp = new DataView(dtInvoNo);
            dvFp.RowFilter = "flag = 3";
            dvFp.Sort = "invono asc";
            sb.Remove(0, sb.Length);

            foreach (DataRowView rowView in dvFp)
            {
                sb.Append(rowView["invono"].ToString().Trim() + " ");
            }
            dw.Modify("t_tpfp.text='" + sb.ToString() + "'");//退号发票

            dvFp.RowFilter = "flag = 4";
            dvFp.Sort = "invono asc";
            sb.Remove(0, sb.Length);

            foreach (DataRowView rowView in dvFp)
            {
                sb.Append(rowView["invono"].ToString().Trim() + " ");
            }
            dw.Modify("t_hffp.text='" + sb.ToString() + "'");//恢复发票

            dvFp.RowFilter = "flag = 9";
            dvFp.Sort = "invono asc";
            sb.Remove(0, sb.Length);

            foreach (DataRowView rowView in dvFp)
            {
                sb.Append(rowView["invono"].ToString().Trim() + " ");
            }
            dw.Modify("t_cdfp.text='" + sb.ToString() + "'");//电子票张单

            #endregion

            // The print time comes from the local clock.
            dw.Modify("t_dysj.text='" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'");//打印时间
            #endregion

            #region 【挂号记录】

            // Four groups of buckets: kps for issued rows, tps for refund rows, yxps for issued
            // minus refunded, and ssje for the money collected on the effective counts. The gh
            // buckets are keyed on rcharge and the zc buckets on dcharge.
            decimal kps_gh_05;//点评挂号记录本次挂号条数-投诉免挂号费
            decimal kps_gh_0;//点评挂号记录本次挂号条数-普通挂号
            decimal kps_gh_xj;//点评挂号记录本次挂号条数-小计
            decimal kps_zc_0;//点评挂号记录本次挂号条数-特殊挂号0元
            decimal kps_zc_1;//点评挂号记录本次挂号条数-特殊挂号1元
            decimal kps_zc_2;//点评挂号记录本次挂号条数-特殊挂号2元
            decimal kps_zc_3;//点评挂号记录本次挂号条数-特殊挂号3元
            decimal kps_zc_4;//点评挂号记录本次挂号条数-特殊挂号4元
            decimal kps_zc_8;//点评挂号记录本次挂号条数-特殊挂号8元
            decimal kps_zc_9;//点评挂号记录本次挂号条数-特殊挂号9元
            decimal kps_zc_xj;//点评挂号记录本次挂号条数-小计
            decimal kps_je;//点评挂号记录本次挂号条数-金额

            decimal tps_gh_05;//退费挂号记录本次挂号条数-投诉免挂号费
            decimal tps_gh_0;//退费挂号记录本次挂号条数-普通挂号
            decimal tps_gh_xj;//退费挂号记录本次挂号条数-小计
            decimal tps_zc_0;//退费挂号记录本次挂号条数-特殊挂号全免
            decimal tps_zc_1;//退费挂号记录本次挂号条数-特殊挂号1元
            decimal tps_zc_2;//退费挂号记录本次挂号条数-特殊挂号2元
            decimal tps_zc_3;//退费挂号记录本次挂号条数-特殊挂号3元
            decimal tps_zc_4;//退费挂号记录本次挂号条数-特殊挂号4元
            decimal tps_zc_8;//退费挂号记录本次挂号条数-特殊挂号8元
            decimal tps_zc_9;//退费挂号记录本次挂号条数-特殊挂号9元
            decimal tps_zc_xj;//退费挂号记录本次挂号条数-小计
            decimal tps_je;//退费挂号记录本次挂号条数-金额

            decimal yxps_gh_05;//有效挂号记录本次挂号条数-投诉免挂号费
            decimal yxps_gh_0;//有效挂号记录本次挂号条数-普通挂号
            decimal yxps_gh_xj;//有效挂号记录本次挂号条数-小计
            decimal yxps_zc_0;//有效挂号记录本次挂号条数-特殊挂号全免
            decimal yxps_zc_1;//有效挂号记录本次挂号条数-特殊挂号1元
            decimal yxps_zc_2;//有效挂号记录本次挂号条数-特殊挂号2元
            decimal yxps_zc_3;//有效挂号记录本次挂号条数-特殊挂号3元
            decimal yxps_zc_4;//有效挂号记录本次挂号条数-特殊挂号4元
            decimal yxps_zc_8;//有效挂号记录本次挂号条数-特殊挂号8元
            decimal yxps_zc_9;//有效挂号记录本次挂号条数-特殊挂号9元
            decimal yxps_zc_xj;//有效件挂号记录数-小计
            decimal yxps_je;//有效件挂号记录数-金额

            #region 计算点评挂号记录各项数量

            // Zeros are the values printed when a table is null or when a count cannot be parsed.
            kps_gh_05 = 0;
            kps_gh_0 = 0;
            kps_gh_xj = 0;
            kps_zc_0 = 0;
            kps_zc_1 = 0;
            kps_zc_2 = 0;
            kps_zc_3 = 0;
            kps_zc_4 = 0;
            kps_zc_8 = 0;
            kps_zc_9 = 0;
            kps_zc_xj = 0;
            kps_je = 0;

            // Each bucket is a DataTable.Compute count of rows whose rcharge or dcharge equals one
            // exact value. A row with an rcharge or dcharge outside the listed values is left out
            // of that group.
            if (dtTolSource != null)
            {
                // decimal.TryParse leaves the bucket at 0 when the count text does not parse, so a
                // failed count prints 0 instead of throwing.
                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "rcharge=0.5").ToString(), out kps_gh_05);
                kps_gh_xj += kps_gh_05;

                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "rcharge=0").ToString(), out kps_gh_0);
                kps_gh_xj += kps_gh_0;

                // The zc buckets are counted separately from the gh buckets, so one row adds to
                // one gh bucket and to one zc bucket.
                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "dcharge=0").ToString(), out kps_zc_0);
                kps_zc_xj += kps_zc_0;

                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "dcharge=1").ToString(), out kps_zc_1);
                kps_zc_xj += kps_zc_1;

                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "dcharge=2").ToString(), out kps_zc_2);
                kps_zc_xj += kps_zc_2;

                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "dcharge=3").ToString(), out kps_zc_3);
                kps_zc_xj += kps_zc_3;

                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "dcharge=4").ToString(), out kps_zc_4);
                kps_zc_xj += kps_zc_4;

                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "dcharge=8").ToString(), out kps_zc_8);
                kps_zc_xj += kps_zc_8;

                decimal.TryParse(dtTolSource.Compute("count(registerid_chr)", "dcharge=9").ToString(), out kps_zc_9);
                kps_zc_xj += kps_zc_9;
            }

            dw.Modify("kps_gh_05.text='" + kps_gh_05 + "'");
            dw.Modify("kps_gh_0.text='" + kps_gh_0 + "'");
            dw.Modify("kps_gh_xj.text='" + kps_gh_xj + "'");
            dw.Modify("kps_zc_0.text='" + kps_zc_0 + "'");
            dw.Modify("kps_zc_1.text='" + kps_zc_1 + "'");
            dw.Modify("kps_zc_2.text='" + kps_zc_2 + "'");
            dw.Modify("kps_zc_3.text='" + kps_zc_3 + "'");
            dw.Modify("kps_zc_4.text='" + kps_zc_4 + "'");
            dw.Modify("kps_zc_8.text='" + kps_zc_8 + "'");
            dw.Modify("kps_zc_9.text='" + kps_zc_9 + "'");
            dw.Modify("kps_zc_xj.text='" + kps_zc_xj + "'");

            // Issued amount is the count times the bucket price. For example, 3 rows with rcharge
            // 0.5 and dcharge 2 give 3×0.5 + 3×2 = 7.50.
            kps_je = 0;
            kps_je += kps_gh_05 * Convert.ToDecimal(0.5);
            kps_je += kps_gh_0 * Convert.ToDecimal(0);
            kps_je += kps_zc_0 * Convert.ToDecimal(0);
            kps_je += kps_zc_1 * Convert.ToDecimal(1);
            kps_je += kps_zc_2 * Convert.ToDecimal(2);
            kps_je += kps_zc_3 * Convert.ToDecimal(3);
            kps_je += kps_zc_4 * Convert.ToDecimal(4);
            kps_je += kps_zc_8 * Convert.ToDecimal(8);
            kps_je += kps_zc_9 * Convert.ToDecimal(9);
            dw.Modify("kps_je.text='" + kps_je.ToString("0.00") + "'");

            #endregion

            #region 计算退费挂号记录各项数量

            tps_gh_05 = 0;
            tps_gh_0 = 0;
            tps_gh_xj = 0;
            tps_zc_0 = 0;
            tps_zc_1 = 0;
            tps_zc_2 = 0;
            tps_zc_3 = 0;
            tps_zc_4 = 0;
            tps_zc_8 = 0;
            tps_zc_9 = 0;
            tps_zc_xj = 0;
            tps_je = 0;

            // Refund rows are matched mostly by negative amounts, such as rcharge -0.5 or dcharge
            // -2. Their counts are still positive numbers of rows.
            if (dtRestoreDetail != null)
            {
                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "rcharge=-0.5").ToString(), out tps_gh_05);
                tps_gh_xj += tps_gh_05;

                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "rcharge=0").ToString(), out tps_gh_0);
                tps_gh_xj += tps_gh_0;

                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "dcharge=0").ToString(), out tps_zc_0);
                tps_zc_xj += tps_zc_0;

                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "dcharge=1").ToString(), out tps_zc_1);
                tps_zc_xj += tps_zc_1;

                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "dcharge=-2").ToString(), out tps_zc_2);
                tps_zc_xj += tps_zc_2;

                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "dcharge=-3").ToString(), out tps_zc_3);
                tps_zc_xj += tps_zc_3;

                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "dcharge=-4").ToString(), out tps_zc_4);
                tps_zc_xj += tps_zc_4;

                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "dcharge=-8").ToString(), out tps_zc_8);
                tps_zc_xj += tps_zc_8;

                decimal.TryParse(dtRestoreDetail.Compute("count(registerid_chr)", "dcharge=-9").ToString(), out tps_zc_9);
                tps_zc_xj += tps_zc_9;
            }

            dw.Modify("tps_gh_05.text='" + tps_gh_05 + "'");
            dw.Modify("tps_gh_0.text='" + tps_gh_0 + "'");
            dw.Modify("tps_gh_xj.text='" + tps_gh_xj + "'");
            dw.Modify("tps_zc_0.text='" + tps_zc_0 + "'");
            dw.Modify("tps_zc_1.text='" + tps_zc_1 + "'");
            dw.Modify("tps_zc_2.text='" + tps_zc_2 + "'");
            dw.Modify("tps_zc_3.text='" + tps_zc_3 + "'");
            dw.Modify("tps_zc_4.text='" + tps_zc_4 + "'");
            dw.Modify("tps_zc_8.text='" + tps_zc_8 + "'");
            dw.Modify("tps_zc_9.text='" + tps_zc_9 + "'");
            dw.Modify("tps_zc_xj.text='" + tps_zc_xj + "'");

            // The refund amount uses negative prices, so it prints as a negative value. For
            // example, 2 rows with rcharge -0.5 give -1.00.
            tps_je = 0;
            tps_je += tps_gh_05 * Convert.ToDecimal(-0.5);
            tps_je += tps_gh_0 * Convert.ToDecimal(0);
            tps_je += tps_zc_0 * Convert.ToDecimal(0);
            tps_je += tps_zc_1 * Convert.ToDecimal(-2);
            tps_je += tps_zc_2 * Convert.ToDecimal(-2);
            tps_je += tps_zc_3 * Convert.ToDecimal(-3);
            tps_je += tps_zc_4 * Convert.ToDecimal(-4);
            tps_je += tps_zc_8 * Convert.ToDecimal(-8);
            tps_je += tps_zc_9 * Convert.ToDecimal(-9);
            dw.Modify("tps_je.text='" + tps_je.ToString("0.00") + "'");

            #endregion

            #region 计算有效挂号记录各项数量

            yxps_gh_05 = 0;
            yxps_gh_0 = 0;
            yxps_gh_xj = 0;
            yxps_zc_0 = 0;
            yxps_zc_1 = 0;
            yxps_zc_2 = 0;
            yxps_zc_3 = 0;
            yxps_zc_4 = 0;
            yxps_zc_8 = 0;
            yxps_zc_9 = 0;
            yxps_zc_xj = 0;
            yxps_je = 0;

            // Effective count per bucket is issued minus refunded. For example, 5 issued rows with
            // dcharge 2 and 1 refund row with dcharge -2 give 4.
            yxps_gh_05 = kps_gh_05 - tps_gh_05;
            yxps_gh_0 = kps_gh_0 - tps_gh_0;
            yxps_gh_xj = kps_gh_xj - tps_gh_xj;
            yxps_zc_0 = kps_zc_0 - tps_zc_0;
            yxps_zc_1 = kps_zc_1 - tps_zc_1;
            yxps_zc_2 = kps_zc_2 - tps_zc_2;
            yxps_zc_3 = kps_zc_3 - tps_zc_3;
            yxps_zc_4 = kps_zc_4 - tps_zc_4;
            yxps_zc_8 = kps_zc_8 - tps_zc_8;
            yxps_zc_9 = kps_zc_9 - tps_zc_9;
            yxps_zc_xj = kps_zc_xj - tps_zc_xj;

            dw.Modify("yxps_gh_05.text='" + yxps_gh_05 + "'");
            dw.Modify("yxps_gh_0.text='" + yxps_gh_0 + "'");
            dw.Modify("yxps_gh_xj.text='" + yxps_gh_xj + "'");
            dw.Modify("yxps_zc_0.text='" + yxps_zc_0 + "'");
            dw.Modify("yxps_zc_1.text='" + yxps_zc_1 + "'");
            dw.Modify("yxps_zc_2.text='" + yxps_zc_2 + "'");
            dw.Modify("yxps_zc_3.text='" + yxps_zc_3 + "'");
            dw.Modify("yxps_zc_4.text='" + yxps_zc_4 + "'");
            dw.Modify("yxps_zc_8.text='" + yxps_zc_8 + "'");
            dw.Modify("yxps_zc_9.text='" + yxps_zc_9 + "'");
            dw.Modify("yxps_zc_xj.text='" + yxps_zc_xj + "'");

            // Effective amount uses the positive bucket prices: 4 effective rows in the 2 bucket
            // give 8.00.
            yxps_je = 0;
            yxps_je += yxps_gh_05 * Convert.ToDecimal(0.5);
            yxps_je += yxps_gh_0 * Convert.ToDecimal(0);
            yxps_je += yxps_zc_0 * Convert.ToDecimal(0);
            yxps_je += yxps_zc_1 * Convert.ToDecimal(1);
            yxps_je += yxps_zc_2 * Convert.ToDecimal(2);
            yxps_je += yxps_zc_3 * Convert.ToDecimal(3);
            yxps_je += yxps_zc_4 * Convert.ToDecimal(4);
            yxps_je += yxps_zc_8 * Convert.ToDecimal(8);
            yxps_je += yxps_zc_9 * Convert.ToDecimal(9);
            dw.Modify("yxps_je.text='" + yxps_je.ToString("0.00") + "'");

            #endregion

            #region 计算实收金额各项数量

            decimal ssje_gh_05;
            decimal ssje_gh_0;
            decimal ssje_gh_xj;
            decimal ssje_zc_0;
            decimal ssje_zc_1;
            decimal ssje_zc_2;
            decimal ssje_zc_3;
            decimal ssje_zc_4;
            decimal ssje_zc_8;
            decimal ssje_zc_9;
            decimal ssje_zc_xj;
            decimal ssje_je;

            // Collected money repeats the effective price math bucket by bucket. ssje_je is the gh
            // subtotal plus the zc subtotal, and ssje_xj below receives the same total.
            ssje_gh_05 = Convert.ToDecimal(yxps_gh_05 * Convert.ToDecimal(0.5));
            ssje_gh_0 = Convert.ToDecimal(yxps_gh_0 * Convert.ToDecimal(0));
            ssje_gh_xj = ssje_gh_05 + ssje_gh_0;
            ssje_zc_0 = Convert.ToDecimal(yxps_zc_0 * Convert.ToDecimal(0));
            ssje_zc_1 = Convert.ToDecimal(yxps_zc_1 * Convert.ToDecimal(1));
            ssje_zc_2 = Convert.ToDecimal(yxps_zc_2 * Convert.ToDecimal(2));
            ssje_zc_3 = Convert.ToDecimal(yxps_zc_3 * Convert.ToDecimal(3));
            ssje_zc_4 = Convert.ToDecimal(yxps_zc_4 * Convert.ToDecimal(4));
            ssje_zc_8 = Convert.ToDecimal(yxps_zc_8 * Convert.ToDecimal(8));
            ssje_zc_9 = Convert.ToDecimal(yxps_zc_9 * Convert.ToDecimal(9));
            ssje_zc_xj = ssje_zc_0 + ssje_zc_1 + ssje_zc_2 + ssje_zc_3 + ssje_zc_4 + ssje_zc_8 + ssje_zc_9;
            ssje_je = ssje_gh_xj + ssje_zc_xj;

            dw.Modify("ssje_gh_05.text='" + ssje_gh_05.ToString("0.00") + "'");
            dw.Modify("ssje_gh_0.text='" + ssje_gh_0.ToString("0.00") + "'");
            dw.Modify("ssje_gh_xj.text='" + ssje_gh_xj.ToString("0.00") + "'");
            dw.Modify("ssje_zc_0.text='" + ssje_zc_0.ToString("0.00") + "'");
            dw.Modify("ssje_zc_1.text='" + ssje_zc_1.ToString("0.00") + "'");
            dw.Modify("ssje_zc_2.text='" + ssje_zc_2.ToString("0.00") + "'");
            dw.Modify("ssje_zc_3.text='" + ssje_zc_3.ToString("0.00") + "'");
            dw.Modify("ssje_zc_4.text='" + ssje_zc_4.ToString("0.00") + "'");
            dw.Modify("ssje_zc_8.text='" + ssje_zc_8.ToString("0.00") + "'");
            dw.Modify("ssje_zc_9.text='" + ssje_zc_9.ToString("0.00") + "'");
            dw.Modify("ssje_zc_xj.text='" + ssje_zc_xj.ToString("0.00") + "'");
            dw.Modify("ssje_je.text='" + ssje_je.ToString("0.00") + "'");
            dw.Modify("ssje_xj.text='" + ssje_je.ToString("0.00") + "'");

            // The total is converted into Chinese capital form from its absolute value, and the
            // sign is added back at the end.
            decimal liJ = Math.Abs(ssje_je);
            string strJe = "";
            string strJe1 = "";

            float curAmount1 = Convert.ToSingle(liJ);
            // The amount is turned into whole fen by multiplying by 100 and truncating, so 12.50
            // becomes 1250 fen.
            long lngfe = decimal.ToInt64(decimal.Truncate((decimal.Multiply(new decimal(curAmount1), 100))));

            // Each step divides by a power of ten to get one digit, then keeps the remainder. The
            // fen divisors 10^7 down to 1 carry the labels 拾, 万, 仟, 佰, 拾, 元, 角 and 分, so the first
            // two read together as the hundred-thousands place.
            strJe1 = (clsCommon.NumberToChineseNumber(Convert.ToString(lngfe / 10000000))).ToString();
            // A place label is added only once strJe is non-empty or the digit text differs from
            // the string "零", so leading places whose text equals "零" are dropped. For 1250 fen
            // only the tens place (1), 元 (2), 角 (5) and 分 (0) appear.
            if (strJe != String.Empty || strJe1 != "零")
            {
                strJe = strJe + strJe1 + "拾";
            }
            lngfe = lngfe % 10000000;
            strJe1 = (clsCommon.NumberToChineseNumber(Convert.ToString(lngfe / 1000000))).ToString();
            if (strJe != String.Empty || strJe1 != "零")
            {
                strJe = strJe + strJe1 + "万";
            }
            lngfe = lngfe % 1000000;

            strJe1 = (clsCommon.NumberToChineseNumber(Convert.ToString(lngfe / 100000))).ToString();
            if (strJe != String.Empty || strJe1 != "零")
            {
                strJe = strJe + strJe1 + "仟";
            }
            lngfe = lngfe % 100000;

            strJe1 = (clsCommon.NumberToChineseNumber(Convert.ToString(lngfe / 10000))).ToString();
            if (strJe != String.Empty || strJe1 != "零")
            {
                strJe = strJe + strJe1 + "佰";
            }
            lngfe = lngfe % 10000;

            strJe1 = (clsCommon.NumberToChineseNumber(Convert.ToString(lngfe / 1000))).ToString();
            if (strJe != String.Empty || strJe1 != "零")
            {
                strJe = strJe + strJe1 + "拾";
            }
            lngfe = lngfe % 1000;

            // The 元, 角 and 分 places are always appended, whatever their digits.
            strJe = strJe + (clsCommon.NumberToChineseNumber(Convert.ToString(lngfe / 100))).ToString() + "元";
            lngfe = lngfe % 100;
            strJe = strJe + (clsCommon.NumberToChineseNumber(Convert.ToString(lngfe / 10))).ToString() + "角";
            lngfe = lngfe % 10;
            strJe = strJe + (clsCommon.NumberToChineseNumber(Convert.ToString(lngfe / 1))).ToString() + "分";
            // A negative total is prefixed after the conversion, because the digits came from the
            // absolute value.
            if (ssje_je < 0) strJe = "负 " + strJe;

            dw.Modify("ssje_xj_b.text='" + strJe + "'");


            #endregion

            #endregion

            // As in m_ShowReport, the layout is repainted once after every field is written.
            dw.SetRedrawOn();
            dw.Refresh();
        }
        #endregion

        #region UI事件

        /// <summary>
        /// Moves the selection of a ListView one item up or down from index and wraps at both ends.
        /// For example, Down on the last item selects item 0 and Up on item 0 selects the last
        /// item.
        /// </summary>
        public void m_UpDown(int index, KeyEventArgs e, Object sender)
        {
            if (((ListView)sender).Items.Count > 0)
            {
                // The four checks run in sequence, but their index ranges do not overlap for a
                // given key, so one key press moves the selection at most once.
                if (index == ((ListView)sender).Items.Count - 1 && e.KeyCode == Keys.Down)
                {
                    ((ListView)sender).Items[index].Selected = false;
                    ((ListView)sender).Items[0].Selected = true;
                    ((ListView)sender).Items[0].EnsureVisible();
                }
                if (index == 0 && e.KeyCode == Keys.Up)
                {
                    ((ListView)sender).Items[0].Selected = false;
                    ((ListView)sender).Items[((ListView)sender).Items.Count - 1].Selected = true;
                    ((ListView)sender).Items[((ListView)sender).Items.Count - 1].EnsureVisible();
                }
                if ((index > 0 && index <= ((ListView)sender).Items.Count - 1) && e.KeyCode == Keys.Up)
                {
                    ((ListView)sender).Items[index].Selected = false;
                    ((ListView)sender).Items[index - 1].Selected = true;
                    ((ListView)sender).Items[index - 1].EnsureVisible();
                }
                if ((index >= 0 && index < ((ListView)sender).Items.Count - 1) && e.KeyCode == Keys.Down)
                {
                    ((ListView)sender).Items[index].Selected = false;
                    ((ListView)sender).Items[index + 1].Selected = true;
                    ((ListView)sender).Items[index + 1].EnsureVisible();
                }
            }
        }
        private void m_txtPatType_TextChanged(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "")
            {
                clsRegister.m_objDiagDoctor = new clsEmployeeVO();
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// Closes the books up to m_strNoRecTime for the logged-in employee, after the user
        /// confirms.
        /// </summary>
        private void m_btnCheckOut_Click(object sender, EventArgs e)
        {
            // At least one of the summary and restore tables must have rows. Both tables start
            // empty, so this also blocks checkout before any load.
            if (dtTolSource.Rows.Count == 0 && dtRestoreDetail1.Rows.Count == 0)
            {
                MessageBox.Show("当前没有可结帐的数据", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string m_strCurDate = System.DateTime.Now.ToShortDateString();//获取结帐日期
            long m_lngRes = 0;
            if (MessageBox.Show("是否要结帐?结帐后数据不能再修改", "ixlavex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                string out_time = "";
                // The checkout always uses LoginInfo.m_strEmpID, not the registrar chosen in the
                // picker, and returns the balance time in out_time.
                m_lngRes = m_clsDcrl.m_lngGetCheckOutReg(LoginInfo.m_strEmpID, m_strNoRecTime, LoginInfo.m_strHjalririaId, out out_time);
                // The layout fields are cleared whatever the checkout returned, using the reset
                // that matches the report style.
                if (m_blnZenderoNewRegRecMode)
                {
                    m_Resetdw_ZenderoNew();
                }
                else
                {
                    m_Resetdw();
                }
                // Only a result of exactly 1 counts as success.
                if (m_lngRes == 1)
                {
                    // The new balance time is appended to the grid's table and selected, so a
                    // click on it reloads this checkout as history.
                    DataRow newRow = dtHistory.NewRow();
                    newRow["Column1"] = "";
                    newRow["BALANCE_DAT"] = out_time;
                    dtHistory.Rows.Add(newRow);
                    ctlDgFind.m_mthSelectARow(dtHistory.Rows.Count - 1);
                    // History mode with checkout disabled stops a second checkout on the same
                    // cutoff until F7 or the time dialog switches back.
                    isHistory = 1;
                    m_btnCheckOut.Enabled = false;
                }
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Puts zeros and empty strings into the fields written by m_ShowReport, for the
        /// d_op_registercheckout layouts.
        /// </summary>
        void m_Resetdw()
        {
            DataWindowControl dw = this.DataWindowControl;
            if (dw == null) return;
            dw.Modify("t_fprq.text=''");
            dw.Modify("t_kps.text='0'");
            dw.Modify("t_kpje.text='0.00'");
            dw.Modify("t_tps.text='0'");
            dw.Modify("t_tpje.text='0.00'");

            dw.Modify("t_hfps.text='0'");
            dw.Modify("t_hfje.text='0.00'");
            
            dw.Modify("t_yxps.text='0'");
            dw.Modify("t_ssje.text='0.00'");

            dw.Modify("t_ghf.text='0.00'");
            dw.Modify("t_zlf.text='0.00'");
            dw.Modify("t_gbf.text='0.00'");

            dw.Modify("t_fph.text=''");
            dw.Modify("t_tpfp.text=''");
            dw.Modify("t_hffp.text=''");
            dw.Modify("t_cdfp.text=''");
        }
        /// <summary>
        /// 恢复界面为空白
        /// </summary>
        void m_Resetdw_ZenderoNew()
        {
            // Blanks the header, the invoice lists and the bucket fields written by
            // m_ShowReport_ZenderoNew.
            DataWindowControl dw = this.DataWindowControl;
            if (dw == null) return;

            dw.Modify("t_jzrq.text=''");
            dw.Modify("t_yjz.text=''");
            dw.Modify("t_czy.text=''");
            dw.Modify("t_dysj.text=''");

            dw.Modify("t_fph.text=''");
            dw.Modify("t_tpfp.text=''");
            dw.Modify("t_hffp.text=''");
            dw.Modify("t_cdfp.text=''");

            dw.Modify("kps_gh_05.text=''");
            dw.Modify("kps_gh_0.text=''");
            dw.Modify("kps_gh_xj.text=''");
            dw.Modify("kps_zc_2.text=''");
            dw.Modify("kps_zc_3.text=''");
            dw.Modify("kps_zc_4.text=''");
            dw.Modify("kps_zc_8.text=''");
            dw.Modify("kps_zc_9.text=''");
            dw.Modify("kps_zc_xj.text=''");

            dw.Modify("tps_gh_05.text=''");
            dw.Modify("tps_gh_0.text=''");
            dw.Modify("tps_gh_xj.text=''");
            dw.Modify("tps_zc_2.text=''");
            dw.Modify("tps_zc_3.text=''");
            dw.Modify("tps_zc_4.text=''");
            dw.Modify("tps_zc_8.text=''");
            dw.Modify("tps_zc_9.text=''");
            dw.Modify("tps_zc_xj.text=''");

            dw.Modify("yxps_gh_05.text=''");
            dw.Modify("yxps_gh_0.text=''");
            dw.Modify("yxps_gh_xj.text=''");
            dw.Modify("yxps_zc_2.text=''");
            dw.Modify("yxps_zc_3.text=''");
            dw.Modify("yxps_zc_4.text=''");
            dw.Modify("yxps_zc_8.text=''");
            dw.Modify("yxps_zc_9.text=''");
            dw.Modify("yxps_zc_xj.text=''");

            dw.Modify("ssje_gh_05.text=''");
            dw.Modify("ssje_gh_0.text=''");
            dw.Modify("ssje_gh_xj.text=''");
            dw.Modify("ssje_zc_2.text=''");
            dw.Modify("ssje_zc_3.text=''");
            dw.Modify("ssje_zc_4.text=''");
            dw.Modify("ssje_zc_8.text=''");
            dw.Modify("ssje_zc_9.text=''");
            dw.Modify("ssje_zc_xj.text=''");
        }

        /// <summary>
        /// 全部未结查询
        /// </summary>
        private void m_btnqul_Click(object sender, EventArgs e)
        {
            // Uses the local clock as the new cutoff, so records up to the moment of the click are
            // included, then reloads in unchecked mode.
            isHistory = 0;
            m_btnCheckOut.Enabled = true;
            m_strNoRecTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            m_lngGetData();
        }

        #region 打印补发票历史小票
        void objPrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthQueryReport(e);
        }

        private void m_mthQueryReport(System.Drawing.Printing.PrintPageEventArgs e)
        {
            long lngRes = 1;
            if (ClickInt != 1)
            {
                frmHistoryCheckOut frmHistoryCheckOut
    = new frmHistoryCheckOut((string)m_txtRegisterp.Tag, LoginInfo.m_strEmpNo);
                m_checkoutreg = frmHistoryCheckOut.m_mthSelectItem();
                strempno = LoginInfo.m_strEmpID;
                if (m_checkoutreg == null) return;
                
                DataTable dc = null;
                lngRes = m_clsDcrl.m_lngHistoryReport_Rep2(LoginInfo.m_strHjalririaId, out dtHistoryDetail, m_checkoutreg, m_checkoutreg, strempno, out dtRestoreDetail, m_blnIsNotContainsRegCert,out dc);
                ClickInt = 1;
            }
            if (lngRes <= 0)
            {
                MessageBox.Show("获取历史数据失败！", "系统提示");
                
            }
            
            this.m_btnCheckOut.Enabled = false;
            dtTolSource = null;
        }

        #endregion
        #region 打印小票
        /// <summary>
        /// 打印小票
        /// </summary>
       private void m_btnPrint_Click(object sender, EventArgs e)
        {
            if (this.dtTolSource.Rows.Count == 0 && this.dtRestoreDetail1.Rows.Count == 0)
            {
                MessageBox.Show("当前没有可打印数据！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }
        #endregion

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #endregion

        #region 窗体事件

        /// <summary>
        /// Sets up the form state before the first load. The report style, the Cyvito flag and the
        /// layout must be settled before m_lngGetData runs at the end.
        /// </summary>
        private void frmCheckOutRegReport_Load(object sender, EventArgs e)
        {
            // The report style follows the global hjalriria; only Zendero selects the ZenderoNew
            // path.
            m_blnZenderoNewRegRecMode = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Zendero;

            // The columns match the grid's definitions from InitializeComponent: a hidden Column1
            // and BALANCE_DAT, which is column index 1 and is read back in m_lngGetData.
            dtHistory.Columns.Add("Column1");
            dtHistory.Columns.Add("BALANCE_DAT", typeof(System.String));
            ctlDgFind.m_mthSetDataTable(dtHistory);
            ctlDgFind.ReadOnly = true;


            //统一界面 加载程序时 取当前操作员及名称
            checkManID = LoginInfo.m_strEmpID;
            checkManName = LoginInfo.m_strEmpName;
     
            m_blnIsNotContainsRegCert = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Cyvito;
            base.ExportButtonEnabled = false;
            // The layouts are looked up in the DataWindow library registered under "opd.register".
            LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.register");
            // Mode 4 takes priority over the hjalriria, so with intFlag 4 the
            // d_op_registercheckout2 layout is used even for Zendero.
            if (intFlag == 4)
            {
                DataWindowObject = "d_op_registercheckout2";
            }
            else
            {
                if (m_blnZenderoNewRegRecMode)
                {
                    DataWindowObject = "d_op_registercheckout_gxgynew";
                }
                else
                {
                    DataWindowObject = "d_op_registercheckout";
                }
            }
            starDate.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分00秒");
            EndDate.Value = System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒"));
            // The start picker ends up on the first day of the current month at midnight, and the
            // end picker on the current time.
            starDate.Value = System.Convert.ToDateTime(starDate.Value.Year.ToString()+"-"+ starDate.Value.Month.ToString() + "-01");
            
            // Modes 1 and 4 lock the picker to the logged-in employee, show the checkout button
            // and load the unchecked report at once.
            if (intFlag == 1)
            {
                this.m_txtRegisterp.Enabled = false;
                this.m_txtRegisterp.SelectedText = LoginInfo.m_strEmpName;
                this.m_txtRegisterp.SelectedValue = LoginInfo.m_strEmpID;
                this.m_btnCheckOut.Visible = true;
                this.m_lngGetData();
            }
            else if (intFlag == 4)
            {
                this.m_txtRegisterp.Enabled = false;
                this.m_txtRegisterp.SelectedText = LoginInfo.m_strEmpName;
                this.m_txtRegisterp.SelectedValue = LoginInfo.m_strEmpID;
                this.m_btnCheckOut.Visible = true;
                this.m_lngGetData();
            }

            else
            {
                // Any other mode leaves loading to the user: the picker is enabled and filled with
                // all employees, and the checkout button is hidden.
                this.m_txtRegisterp.Enabled = true;
                this.m_btnCheckOut.Visible = false;
                m_lngGetAllEmpInfo();
            }
           
        }

        public void m_mthShow(string strflag)
        {
            // Convert.ToInt32 throws on a non-numeric string, and the form is then not shown. The
            // value has to be in place before Show, because Show raises Load.
            intFlag = Convert.ToInt32(strflag);
            this.Show();
        }

        private void frmCheckOutRegReport_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview is on, so these keys reach the form even while a child control has focus.
            if (e.KeyCode == Keys.F10) m_btnCheckOut_Click(sender, e);
            if (e.KeyCode == Keys.F7) m_btnqul_Click(sender, e);
            if (e.KeyCode == Keys.F9)
            {
                m_btnPrint_Click(sender, e);

            }
            if (e.KeyCode == Keys.F6) this.Close();
            // Unlike btnQuery, F2 does not delete the grid's rows first, so when the query returns
            // no rows the previous list stays.
            if (e.KeyCode == Keys.F2)
            {
                this.m_getHistoryData();
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            m_getHistoryData();
        }

        #endregion

        private void btnNoReckDate_Click(object sender, EventArgs e)
        {
            // The button starts hidden in InitializeComponent. When the dialog returns OK, its
            // CustomTime becomes the new cutoff for an unchecked reload.
            frmAidChooseRecTime2 frmApd = new frmAidChooseRecTime2();
            if (frmApd.ShowDialog() == DialogResult.OK)
            {
                isHistory = 0;
                m_btnCheckOut.Enabled = true;
                m_strNoRecTime = frmApd.CustomTime;
                m_lngGetData();
            }
        }
        /// <summary>
        /// 获取工号信息
        /// </summary>
        public void m_lngGetAllEmpInfo()
        {
            // Binds the employee table to the registrar picker: the value is empid_chr and the
            // text is lastname_vchr. The ID filter column has width 0 and so stays hidden. Nothing
            // is bound when the call fails or returns no rows.
            DataTable m_dtbData = null;
            long m_lngRes = this.m_clsDcrl.m_lngGetAllEmpInfo(this.LoginInfo.m_strHjalririaId, out m_dtbData);
            if (m_lngRes > 0 && m_dtbData != null && m_dtbData.Rows.Count > 0)
            {
                this.m_txtRegisterp.ValueMember = "empid_chr";
                this.m_txtRegisterp.DisplayMember = "lastname_vchr";
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                column = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0);
                this.m_txtRegisterp.Columns.Add(column);
                column = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "工号", 80);
                this.m_txtRegisterp.Columns.Add(column);
                column = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "姓名", 120);
                this.m_txtRegisterp.Columns.Add(column);
                column = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
                this.m_txtRegisterp.Columns.Add(column); 
                this.m_txtRegisterp.DataSource = m_dtbData;
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The rows are cleared first, so an empty result leaves an empty grid.
            ctlDgFind.m_mthDeleteAllRow();
            m_getHistoryData();
        }

        private void ctlDgFind_m_evtDoubleClickCell(object sender, jalmeDor.Base.Control.clsDGTextMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// A click always switches to history mode and disables checkout, even on an empty cell. A
        /// report loads only when the cell has text, after it becomes the current cell that
        /// m_lngGetData reads.
        /// </summary>
        private void ctlDgFind_m_evtClickCell(object sender, jalmeDor.Base.Control.clsDGTextMouseClickEventArgs e)
        {
            isHistory = 1;
            m_btnCheckOut.Enabled = false;
            if (ctlDgFind[e.m_intRowNumber, e.m_intColNumber].ToString() == "")
                return;
            ctlDgFind.CurrentCell = new DataGridCell(e.m_intRowNumber, e.m_intColNumber);
            m_lngGetData();
        }

        private void ctlDgFind_m_evtCurrentCellChanged(object sender, EventArgs e)
        {

            // Highlights the whole current row.
            ctlDgFind.m_mthSelectRow(ctlDgFind.CurrentCell.RowNumber, true);
        }

        #region Windows 窗体设计器生成的代码

        private System.Windows.Forms.Button m_btnCheckOut;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.DateTimePicker starDate;
        internal jalmeDor.Base.Control.ctlDataGrid ctlDgFind;
        internal System.Windows.Forms.DateTimePicker EndDate;
        private System.Windows.Forms.GroupBox groupBox1;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtRegisterp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnNoReckDate;
        private System.Windows.Forms.Button m_btnqul;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pnlQueryBox and btnQuery come from the base form. The checkout button
        /// and the hidden time-range button share the same position. ctlDgFind gets a zero-width
        /// Column1 and a read-only BALANCE_DAT column.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            jalmeDor.Base.Control.clsColumnInfo clsColumnInfo1 = new jalmeDor.Base.Control.clsColumnInfo();
            jalmeDor.Base.Control.clsColumnInfo clsColumnInfo2 = new jalmeDor.Base.Control.clsColumnInfo();
            this.m_btnCheckOut = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_btnqul = new System.Windows.Forms.Button();
            this.btnNoReckDate = new System.Windows.Forms.Button();
            this.m_txtRegisterp = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.starDate = new System.Windows.Forms.DateTimePicker();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.ctlDgFind = new jalmeDor.Base.Control.ctlDataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlQueryBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlDgFind)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.groupBox1);
            this.pnlQueryBox.Controls.Add(this.groupBox2);
            this.pnlQueryBox.Controls.Add(this.panel1);
            this.pnlQueryBox.Location = new System.Drawing.Point(4, 42);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 530);
            this.pnlQueryBox.Controls.SetChildIndex(this.panel1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.groupBox2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(139, 413);
            this.btnQuery.Size = new System.Drawing.Size(88, 32);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // m_btnCheckOut
            // 
            this.m_btnCheckOut.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnCheckOut.Location = new System.Drawing.Point(118, 35);
            this.m_btnCheckOut.Name = "m_btnCheckOut";
            this.m_btnCheckOut.Size = new System.Drawing.Size(109, 32);
            this.m_btnCheckOut.TabIndex = 57;
            this.m_btnCheckOut.Text = "结 帐  F10";
            this.m_btnCheckOut.UseVisualStyleBackColor = false;
            this.m_btnCheckOut.Click += new System.EventHandler(this.m_btnCheckOut_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_btnCheckOut);
            this.groupBox1.Controls.Add(this.m_btnqul);
            this.groupBox1.Controls.Add(this.btnNoReckDate);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 449);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 81);
            this.groupBox1.TabIndex = 66;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "结帐操作";
            // 
            // m_btnqul
            // 
            this.m_btnqul.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.m_btnqul.Location = new System.Drawing.Point(2, 35);
            this.m_btnqul.Name = "m_btnqul";
            this.m_btnqul.Size = new System.Drawing.Size(109, 32);
            this.m_btnqul.TabIndex = 68;
            this.m_btnqul.Text = "全部未结 F7";
            this.m_btnqul.UseVisualStyleBackColor = false;
            this.m_btnqul.Click += new System.EventHandler(this.m_btnqul_Click);
            // 
            // btnNoReckDate
            // 
            this.btnNoReckDate.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnNoReckDate.Location = new System.Drawing.Point(118, 35);
            this.btnNoReckDate.Name = "btnNoReckDate";
            this.btnNoReckDate.Size = new System.Drawing.Size(109, 32);
            this.btnNoReckDate.TabIndex = 70;
            this.btnNoReckDate.Text = "按时段未结";
            this.btnNoReckDate.UseVisualStyleBackColor = false;
            this.btnNoReckDate.Visible = false;
            this.btnNoReckDate.Click += new System.EventHandler(this.btnNoReckDate_Click);
            // 
            // m_txtRegisterp
            // 
            this.m_txtRegisterp.DisplayMember = "";
            this.m_txtRegisterp.Enabled = false;
            this.m_txtRegisterp.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRegisterp.IsEnterShow = true;
            this.m_txtRegisterp.Location = new System.Drawing.Point(2, 30);
            this.m_txtRegisterp.m_objTag = listViewItem1;
            this.m_txtRegisterp.Name = "m_txtRegisterp";
            this.m_txtRegisterp.SelectedValue = "";
            this.m_txtRegisterp.Size = new System.Drawing.Size(225, 23);
            this.m_txtRegisterp.TabIndex = 71;
            this.m_txtRegisterp.Tag = listViewItem1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(2, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 69;
            this.label2.Text = "挂号员号：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.starDate);
            this.groupBox2.Controls.Add(this.EndDate);
            this.groupBox2.Controls.Add(this.ctlDgFind);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 389);
            this.groupBox2.TabIndex = 67;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "结帐记录";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(2, 298);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 65;
            this.label3.Text = "结束时间：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(2, 245);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 64;
            this.label4.Text = "开始时间：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // starDate
            // 
            this.starDate.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.starDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starDate.Location = new System.Drawing.Point(2, 267);
            this.starDate.Name = "starDate";
            this.starDate.Size = new System.Drawing.Size(225, 26);
            this.starDate.TabIndex = 62;
            this.starDate.Value = new System.DateTime(2005, 5, 14, 11, 42, 5, 468);
            // 
            // EndDate
            // 
            this.EndDate.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.EndDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.EndDate.Location = new System.Drawing.Point(2, 320);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(225, 26);
            this.EndDate.TabIndex = 63;
            this.EndDate.Value = new System.DateTime(2005, 5, 14, 11, 42, 5, 468);
            // 
            // ctlDgFind
            // 
            this.ctlDgFind.AllowAddNew = false;
            this.ctlDgFind.AllowDelete = false;
            this.ctlDgFind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlDgFind.AutoAppendRow = false;
            this.ctlDgFind.AutoScroll = true;
            this.ctlDgFind.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ctlDgFind.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDgFind.CaptionText = "";
            this.ctlDgFind.CaptionVisible = false;
            this.ctlDgFind.ColumnHeadersVisible = true;
            clsColumnInfo1.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            clsColumnInfo1.BackColor = System.Drawing.Color.White;
            clsColumnInfo1.Column_Type = jalmeDor.Base.Control.enum_DataType.String;
            clsColumnInfo1.ColumnIndex = 0;
            clsColumnInfo1.ColumnName = "Column1";
            clsColumnInfo1.ColumnWidth = 0;
            clsColumnInfo1.Enabled = true;
            clsColumnInfo1.ForeColor = System.Drawing.Color.Black;
            clsColumnInfo1.HeadText = "Column1";
            clsColumnInfo1.ReadOnly = false;
            clsColumnInfo1.TextFont = new System.Drawing.Font("宋体", 10F);
            clsColumnInfo2.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            clsColumnInfo2.BackColor = System.Drawing.Color.White;
            clsColumnInfo2.Column_Type = jalmeDor.Base.Control.enum_DataType.String;
            clsColumnInfo2.ColumnIndex = 1;
            clsColumnInfo2.ColumnName = "BALANCE_DAT";
            clsColumnInfo2.ColumnWidth = 150;
            clsColumnInfo2.Enabled = false;
            clsColumnInfo2.ForeColor = System.Drawing.Color.Black;
            clsColumnInfo2.HeadText = "结帐时间";
            clsColumnInfo2.ReadOnly = true;
            clsColumnInfo2.TextFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlDgFind.Columns.Add(clsColumnInfo1);
            this.ctlDgFind.Columns.Add(clsColumnInfo2);
            this.ctlDgFind.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlDgFind.ForeColor = System.Drawing.Color.OrangeRed;
            this.ctlDgFind.FullRowSelect = true;
            this.ctlDgFind.HandWriterEnabled = false;
            this.ctlDgFind.Location = new System.Drawing.Point(2, 23);
            this.ctlDgFind.MultiSelect = false;
            this.ctlDgFind.Name = "ctlDgFind";
            this.ctlDgFind.ReadOnly = false;
            this.ctlDgFind.RowHeadersVisible = true;
            this.ctlDgFind.RowHeaderWidth = 30;
            this.ctlDgFind.SelectedRowBackColor = System.Drawing.Color.Purple;
            this.ctlDgFind.SelectedRowForeColor = System.Drawing.Color.White;
            this.ctlDgFind.Size = new System.Drawing.Size(225, 217);
            this.ctlDgFind.TabIndex = 61;
            this.ctlDgFind.m_evtCurrentCellChanged += new System.EventHandler(this.ctlDgFind_m_evtCurrentCellChanged);
            this.ctlDgFind.m_evtClickCell += new jalmeDor.Base.Control.clsDGTextMouseClickEventHandler(this.ctlDgFind_m_evtClickCell);
            this.ctlDgFind.m_evtDoubleClickCell += new jalmeDor.Base.Control.clsDGTextMouseClickEventHandler(this.ctlDgFind_m_evtDoubleClickCell);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.m_txtRegisterp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(230, 60);
            this.panel1.TabIndex = 72;
            // 
            // frmCheckOutRegReport2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 726);
            this.ConditionPanelSize = new System.Drawing.Size(240, 726);
            this.FooterPanelSize = new System.Drawing.Size(772, 0);
            this.KeyPreview = true;
            this.Name = "frmCheckOutRegReport2";
            this.Text = "挂号结帐";
            this.Load += new System.EventHandler(this.frmCheckOutRegReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCheckOutRegReport_KeyDown);
            this.pnlQueryBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlDgFind)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
