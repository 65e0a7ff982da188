/*
 * Shows the pathology reports for one patient card: on load it queries the report list into the
 * grid, and clicking a row builds the report address from a URL template and loads it into a
 * browser inside the lower group box. The browser and its progress bar are created on the first
 * click and reused after that. The ID of the report on display is kept so that clicking the same
 * row again does nothing.
 */
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using System;
using System.Data;


namespace jalmeDor.Mt.Ris.Gui
{
    public partial class frmGTPACSReport : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private string m_strCardID = String.Empty;
        /// <summary>
        /// URL template read from a system parameter; it contains the literal text 申请单号, which is
        /// replaced by an application ID.
        /// </summary>
        private string strReportUrlPre;
        private DataTable dtReportList;
        /// <summary>
        /// Starts empty, so the first clicked row always loads a report.
        /// </summary>
        private string strCurApplyID = "";
        /// <summary>
        /// Stays null until a report is opened for the first time.
        /// </summary>
        private WebBrowser ctlWebBrowserReport;
        private ProgressBar ctlProgressBarReport;

        public frmGTPACSReport(string p_strCardID)
        {
            InitializeComponent();

            // Columns are bound through DataPropertyName only, so extra table columns are not
            // added to the grid.
            this.dgvReportList.AutoGenerateColumns = false;

            foreach (DataGridViewColumn objCol in this.dgvReportList.Columns)
            {
                objCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            m_strCardID = p_strCardID;
            this.Text = this.Text + " --诊疗卡号:" + m_strCardID;
            strReportUrlPre = clsGlobalParameterSettingTool.s_strGetSysParameterValue("6021", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Trim();
        }

        private void frmGTPACSApply_Load(object sender, EventArgs e)
        {
            // The form is disabled and repainted before the blocking query, so the loading label
            // appears while the user cannot click.
            this.Enabled = false;
            this.Show();
            this.Update();

            clsDataQuery objDataQuery = new clsDataQuery();
            objDataQuery.m_lngGetGTPacsReport_talrara(m_strCardID, out dtReportList);
            this.dgvReportList.DataSource = dtReportList;

            this.labLoading.Visible = false;
            this.Enabled = true;

            if (dtReportList.Rows.Count == 0)
            {
                MessageBox.Show("该病人目前没有病理报告记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        private void dgvApplyList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row have index -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            string apply_id = dgvReportList.Rows[e.RowIndex].Cells["colApplyID"].Value.ToString();

            m_mthOpenReport(apply_id);


        }

        private void m_mthOpenReport(string p_strApplyID)
        {
            if (strCurApplyID.Equals(p_strApplyID))
            {
                return;
            }
            else
            {
                strCurApplyID = p_strApplyID;
            }

            // For example, a template ending in "id=申请单号" with application ID 123 becomes
            // "id=123".
            string strReportUrl = strReportUrlPre.Replace("申请单号", p_strApplyID);
            this.gbReportRange.Text = "报告显示(来自" + strReportUrl + ")";
            CreateWebBrowser(strReportUrl);
        }

        private void CreateWebBrowser(string p_strReportUrl)
        {
            if (this.ctlWebBrowserReport == null)
            {
                // Built only once; later calls reuse the same browser and progress bar.
                this.ctlProgressBarReport = new ProgressBar();
                this.ctlWebBrowserReport = new WebBrowser();

                gbReportRange.Controls.Add(ctlProgressBarReport);
                this.ctlProgressBarReport.Dock = DockStyle.Bottom;
                this.ctlProgressBarReport.Height = 10;
                this.ctlProgressBarReport.Visible = false;

                gbReportRange.Controls.Add(ctlWebBrowserReport);
                this.ctlWebBrowserReport.Dock = DockStyle.Fill;

                this.ctlWebBrowserReport.ProgressChanged += new WebBrowserProgressChangedEventHandler(ctlWebBrowserReport_ProgressChanged);
            }

            try
            {
                // Stops any load still running and shows a waiting text; errors here are swallowed
                // so that the real navigation below still runs.
                this.ctlWebBrowserReport.Stop();
                this.ctlWebBrowserReport.Navigate("about:blank");
                this.ctlWebBrowserReport.Document.Body.InnerHtml = "正在打开，请稍后...";
            }
            catch { }

            this.ctlProgressBarReport.Value = this.ctlProgressBarReport.Minimum;
            this.ctlProgressBarReport.Visible = true;
            this.ctlWebBrowserReport.Navigate(p_strReportUrl);


        }

        private void ctlWebBrowserReport_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            this.ctlProgressBarReport.Visible = true;

            if (e.CurrentProgress > 0 && e.MaximumProgress > 0)
            {
                // PerformStep adds Step to Value and stops at Maximum; with a maximum of 100 and
                // progress of 40 then 70, Value goes 0, 40, then 100 (capped from 110).
                this.ctlProgressBarReport.Maximum = Convert.ToInt32(e.MaximumProgress);
                this.ctlProgressBarReport.Step = Convert.ToInt32(e.CurrentProgress);
                this.ctlProgressBarReport.PerformStep();
            }
            else
            {
                //加载完成后，归零，不显示进度条
                if (this.ctlWebBrowserReport.ReadyState == WebBrowserReadyState.Complete)
                {
                    this.ctlProgressBarReport.Value = 0;
                    this.ctlProgressBarReport.Visible = false;
                }
            }
        }
    }
}
