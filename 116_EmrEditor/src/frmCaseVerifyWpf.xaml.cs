/*
 * Lets the user search verification records by date range and status, list them in a grid, and
 * open a reason dialog for the selected row. A search checks the dates, collects the ticked status
 * codes, and runs the domain query on a background thread while a busy indicator shows. The result
 * comes back through the Dispatcher, because the grid and the indicator may only be touched on the
 * UI thread. Verify, stop-use, double-click and the initial load all call the search handler again
 * to refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;

namespace Emr.Editor
{
    /// <summary>
    /// frmCaseVerifyWpf.xaml 的交互逻辑
    /// </summary>
    public partial class frmCaseVerifyWpf : UserControl
    {
        /// <summary>
        /// Shared by the UI thread, which creates it, and the background load, which queries it.
        /// </summary>
        private clsCaseVerifyDomain objCaseAuditDomain;
        public frmCaseVerifyWpf()
        {
            InitializeComponent();
            objCaseAuditDomain = new clsCaseVerifyDomain();
            // Default range runs from one month back to today; on 15 March that is 15 February to
            // 15 March.
            dtpkStartTime.SelectedDate = DateTime.Now.Date.AddMonths(-1);
            dtpkEndTime.SelectedDate = DateTime.Now.Date;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnMax_Click(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnMin_Click(object sender, MouseButtonEventArgs e)
        {
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Either picker can be cleared, so both are checked before .Value is read below.
            if (!dtpkStartTime.SelectedDate.HasValue || !dtpkEndTime.SelectedDate.HasValue)
            {
                MessageBox.Show("请填写正确的时间日期");
                return;
            }

            if (dtpkStartTime.SelectedDate.Value > dtpkEndTime.SelectedDate.Value)
            {
                // Clears the grid so results from the previous search are not left showing for a
                // bad range.
                m_dgvReportDetails.ItemsSource = null;
                MessageBox.Show("您当前选择的开始时间大于结束时间，请重新选择");
                return;
            }
            // Each ticked box adds the status code the status converter labels; with none ticked
            // an empty array is still passed on.
            var StatusArr = new List<int>();
            if (checkBoxForVerify.IsChecked == true)
                StatusArr.Add(0);
            if (checkBoxVerifyed.IsChecked == true)
                StatusArr.Add(1);
            if (checkBoxBack.IsChecked == true)
                StatusArr.Add(2);
            if (checkBoxStopUse.IsChecked == true)
                StatusArr.Add(-1);

            var dtStart = dtpkStartTime.SelectedDate.Value;
            // Makes the end day inclusive: an end date of 10 May becomes 10 May 23:59:59.
            var dtEnd = dtpkEndTime.SelectedDate.Value.AddDays(1).AddSeconds(-1);
            if (objCaseAuditDomain == null) objCaseAuditDomain = new clsCaseVerifyDomain();
            busyIndicator1.IsBusy = true;
            // BeginInvoke runs the load on a thread-pool thread, and passing EndInvoke as the
            // callback completes the call.
            Action<DateTime, DateTime, int[]> mthLoad = m_mthLoadSearchResult;
            mthLoad.BeginInvoke(dtStart, dtEnd, StatusArr.ToArray(), mthLoad.EndInvoke, null);
          
        }
        /// <summary>
        /// Runs off the UI thread; controls are touched only inside the Dispatcher callback, after
        /// the out parameter has been filled.
        /// </summary>
        private void m_mthLoadSearchResult(DateTime dtStart, DateTime dtEnd, int[] intStatusArr)
        {
            DataTable dtbResult = null;
            objCaseAuditDomain.m_lngGetVerify(dtStart, dtEnd, intStatusArr, out dtbResult);
            // Queued to the UI thread, where the busy indicator is cleared whatever the result.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                busyIndicator1.IsBusy = false;
                if (dtbResult != null)
                    m_dgvReportDetails.ItemsSource = dtbResult.AsDataView();
                else
                    m_dgvReportDetails.ItemsSource =null;
            }));

        }
        private void btnVerify_Click(object sender, RoutedEventArgs e)
        {
            // Rows arrive as DataRowView because the grid is bound to a DataView; with nothing
            // selected the handler does nothing.
            var row = m_dgvReportDetails.SelectedItem as DataRowView;
            if (row == null)
            {
                return;
            }
            var vo = new Emr.EditorToolValueObject.clsCaseTempVerify_VO();
            vo.m_strRecID = row["rec_id_vchr"].ToString();//审核的id
            // Uses an empty verifier id when no global employee is set.
            vo.m_strVerifyID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            vo.m_strCaseID = row["caseid_vchr"].ToString();//病历id
            vo.m_strReamrk = row["remark_vchr"].ToString();
            vo.m_intSatus = Convert.ToInt32(row["ststus"]);
            vo.m_strCaseName = row["casename_vchr"].ToString();
            var frm = new frmTemplateVerifyReason(vo);
            // The grid is searched again only when the dialog returns true.
            if (frm.ShowDialog() == true)
            {
                btnSearch_Click(null, null);
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The first load uses the default dates and the checkboxes' initial states.
            btnSearch_Click(null, null);
        }

        private void m_dgvReportDetails_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Acts on the selected row; the null sender and args are not read by that handler.
            btnVerify_Click(null, null);
        }

        private void dtpkStartTime_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // If either date is null the comparison is false and nothing is reset.
            if (this.dtpkStartTime.SelectedDate > this.dtpkEndTime.SelectedDate)
                this.dtpkStartTime.SelectedDate = DateTime.Now.Date.AddMonths(-1);
        }

        private void btnStopUse_Click(object sender, RoutedEventArgs e)
        {
            // Same row mapping, dialog and refresh as the verify handler.
            var row = m_dgvReportDetails.SelectedItem as DataRowView;
            if (row == null)
            {
                return;
            }
            var vo = new Emr.EditorToolValueObject.clsCaseTempVerify_VO();
            vo.m_strRecID = row["rec_id_vchr"].ToString();//审核的id
            vo.m_strVerifyID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            vo.m_strCaseID = row["caseid_vchr"].ToString();//病历id
            vo.m_strReamrk = row["remark_vchr"].ToString();
            vo.m_intSatus = Convert.ToInt32(row["ststus"]);
            vo.m_strCaseName = row["casename_vchr"].ToString();
            var frm = new frmTemplateVerifyReason(vo);
            if (frm.ShowDialog() == true)
            {
                btnSearch_Click(null, null);
            }
        }

    }
}
