/*
 * Outpatient visit-count report form: on load it points LibraryList and DataWindowObject at
 * d_opr_outcountsort in the opd.charge library, and the query button fills that report. The query
 * method takes the two picked days and the logged-in user's name. Only when lngRes is positive and
 * dtbResult is non-null does it stamp the header texts and load the rows.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmOutpatientCountSort : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        

        public frmOutpatientCountSort()
        {
            InitializeComponent();
        }

        

        #region 页面事件

        private void frmOutpatientCountSort_Load(object sender, EventArgs e)
        {
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.DataWindowObject = "d_opr_outcountsort";
        }
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            this.m_lngFindOutpatientCountSort(LoginInfo.m_strEmpName);
          
        }
        #endregion

        public void m_lngFindOutpatientCountSort(string p_strEmpName)
        {
            Sybase.DataWindow.DataWindowControl dwMain = this.DataWindowControl;
            // Checked before the progress bar appears, so with no report control the method
            // returns with nothing to hide.
            if (dwMain == null)
            {
                return;
            }

            Inf_clsSvc_ChargeReport_Query myservice = null;
            Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            try
            {
                // Only the day part is kept, as yyyy-MM-dd; the same strings become the t_fromdate
                // and t_todate header texts.
                string strStartTime = this.dtpStart.Value.ToString("yyyy-MM-dd");
                string strEndTime = this.dtpEnd.Value.ToString("yyyy-MM-dd");
                System.Data.DataTable dtbResult = null;
                long lngRes = 0;
                if (myservice != null) lngRes = myservice.m_lngFindOutpatientCountSort(strStartTime, strEndTime, out dtbResult);
                // A zero or negative lngRes skips both branches: no rows load and no message
                // appears.
                if (lngRes > 0)
                {
                    if (dtbResult != null)
                    {
                        dwMain.SetRedrawOff();
                        dwMain.Reset();
                        dwMain.Modify("t_fromdate.text = '" + strStartTime + "'");
                        dwMain.Modify("t_todate.text = '" + strEndTime + "'");
                        dwMain.Modify("t_oprname.text = '" + p_strEmpName + "'");
                        dwMain.Modify("t_printdate.text = '" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'");
                        dwMain.Retrieve(dtbResult);
                        // Sort and CalculateGroups run after Retrieve so the ordering and group
                        // breaks reflect the newly loaded rows.
                        dwMain.Sort();
                        dwMain.CalculateGroups();
                        dwMain.SetRedrawOn();
                        dwMain.Refresh();
                    }
                    else
                    {
                        Pub.Utility.clsMessageBox.Show("没有查到任何结果!");
                        return;
                    }
                }
            }
            catch (Exception objEx)
            {
                Pub.Utility.clsMessageBox.Show(objEx.Message);
                return;
            }
            finally
            {
                // Runs after the catch's return too, so the progress bar closes on every path.
                Opd.Base.Gui.ProgressBar.Hide();
                if (myservice != null) myservice = null;
            }
        }
    }
}
