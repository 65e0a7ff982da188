/*
 * Shows an outpatient chronic-disease medical-insurance report in a DataWindow, filtered by
 * patient pay type and date range. A caller hands a semicolon-separated pay-type string to
 * m_mthShow, which stores it before showing the form. The Load handler passes that list to the
 * service to fill the pay-type combo box, then picks the DataWindow library and object. The query
 * button turns the combo choice into a list of pay-type ids, writes the header texts, fetches rows
 * from the service and loads them into the DataWindow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmMbybStat_Gy : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        public frmMbybStat_Gy()
        {
            InitializeComponent();
        }

        #region 字段

        /// <summary>
        /// 病人身份列表
        /// </summary>
        private List<string> m_arryPatientType = null;

        #endregion

        #region 自定义函数

        /// <summary>
        /// Call this instead of Show so the filter list exists before Load runs m_mthInitPayType;
        /// with a null argument the list stays null and is passed to the service as null.
        /// </summary>
        public void m_mthShow(string p_strPatientType)
        {
            if (p_strPatientType != null)
            {
                m_arryPatientType = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(p_strPatientType.Trim(), ';');
            }

            this.Show();
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 加载病人身份信息
        /// </summary>
        private void m_mthInitPayType()
        {
            System.Data.DataTable dtbPayType = null;
            Inf_clsSvc_MbybStat_Gy SvcDeposit = null;
            try
            {
                SvcDeposit = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_MbybStat_Gy>();
                // If this call throws, the error is only logged and dtbPayType stays null.
                SvcDeposit.m_lngGetPayType(m_arryPatientType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbPayType);
            }
            catch (Exception error)
            {
                Pub.Utility.clsLogText oblog = new Pub.Utility.clsLogText();
                oblog.LogError("连接中间件clsDepositReportSvc操作异常，" + error.Message);
            }
            finally
            {
                if (SvcDeposit != null)
                {
                    SvcDeposit = null;
                }
            }

            // With a null or empty table the combo stays unbound, so m_mthReportQuery returns at
            // its first check.
            if (dtbPayType != null && dtbPayType.Rows.Count > 0)
            {
                cbmPatientType.DataSource = dtbPayType;
                // The query later reads this same column from the bound rows, so both names must
                // match the service's table.
                cbmPatientType.ValueMember = "paytypeid_chr";
                cbmPatientType.DisplayMember = "paytypename_vchr";
            }
        }

        #endregion

        #region 页面事件

        private void frmMbybStat_Gy_Load(object sender, EventArgs e)
        {
            m_mthInitPayType();
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("Opd.Charge");
            this.DataWindowObject = "d_op_mbybstat_gy";
        }

        #endregion


        #region 查询报表按钮事件代码

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.m_mthReportQuery();
        }

        private void m_mthReportQuery()
        {
            Sybase.DataWindow.DataWindowControl dw = this.DataWindowControl;

            // Without a DataWindow, a bound combo or a selection, nothing is queried and no
            // progress bar appears.
            if (dw == null || cbmPatientType.DataSource == null || cbmPatientType.SelectedValue == null)
            {
                return;
            }

            Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            try
            {
                string strStartTime = dtpStart.Value.ToString("yyyy-MM-dd");
                string strEndTime = dtpEnd.Value.ToString("yyyy-MM-dd");
                List<string> arryPayType = new List<string>();
                string strPayType = string.Empty;

                //病人身份
                if (cbmPatientType.SelectedValue.ToString() == "All")
                {
                    // For example, rows All, 01 and 02 give the list [01, 02], and the header uses
                    // the fixed text instead of a combo label.
                    foreach (System.Data.DataRow dtrPayType in (cbmPatientType.DataSource as System.Data.DataTable).Rows)
                    {
                        if (dtrPayType["paytypeid_chr"].ToString() != "All")
                        {
                            arryPayType.Add(dtrPayType["paytypeid_chr"].ToString());
                            strPayType = "慢病医保";
                        }
                    }
                }
                else
                {
                    // A single choice sends only its id and shows its displayed name in the
                    // header.
                    arryPayType.Add(cbmPatientType.SelectedValue.ToString());
                    strPayType = cbmPatientType.Text;
                }


                // Redraw stays off through the reset, header edits and retrieve, and is switched
                // back on only after the groups are calculated.
                dw.SetRedrawOff();
                dw.Reset();
                // Header dates use yyyy-MM-dd only, e.g. 2024-01-05, while the service receives
                // the full DateTime values.
                dw.Modify("t_date.text = '门诊" + strPayType + "人员名单查询时间段：" + strStartTime + " 到 " + strEndTime + "'");
                dw.Modify("t_num.text = '" + strPayType + "人数：'");




                System.Data.DataTable dtbRptData = null;
                Inf_clsSvc_MbybStat_Gy SvcDeposit = null;
                try
                {
                    SvcDeposit = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_MbybStat_Gy>();
                    SvcDeposit.m_lngMbybStat_Gy(dtpStart.Value, dtpEnd.Value, arryPayType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbRptData);
                }
                catch (Exception error)
                {
                    Pub.Utility.clsLogText oblog = new Pub.Utility.clsLogText();
                    oblog.LogError("连接中间件clsDepositReportSvc操作异常，" + error.Message);
                }
                finally
                {
                    if (SvcDeposit != null)
                    {
                        SvcDeposit = null;
                    }
                }

                // On a service failure the DataWindow stays empty after Reset and the user gets no
                // message, only a log entry.
                if (dtbRptData != null)
                    dw.Retrieve(dtbRptData);
                
                dw.CalculateGroups();

                dw.SetRedrawOn();
                dw.Refresh();
                // The DataWindow is set read-only after every query.
                dw.Modify("DataWindow.ReadOnly='yes'");
            }
            catch (Exception error)
            {
                Pub.Utility.clsMessageBox.Show(error.Message);
            }
            finally
            {
                // The progress bar is hidden even when the query throws.
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        #endregion
    }
}
