/*
 * Shows health-record statistics for a chosen date range. The constructor sets the two date
 * pickers to the year ending now and runs a count straight away. The count button repeats the
 * count with whatever dates are picked. ShowRecordCnt hands the range to the health-record
 * controller, receives every total through ref parameters, and writes each total into its label.
 */
using System;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using ZedGraph;

namespace jalmeDor.CommunityModule
{
    public partial class frmDataCnt : frmMDI_Child_Base
    {
        private clsCtl_InhabitantHealthRecord m_objController;//健康档案类实例
        public frmDataCnt()
        {
            InitializeComponent();
            m_objController = new clsCtl_InhabitantHealthRecord();
            DateTime dtEndTime = System.DateTime.Now;
            // The window runs exactly one year back from the current moment, time of day included.
            DateTime dtStartTime = dtEndTime.AddYears(-1);
            dtpStartTime.Value = dtStartTime;
            dtpEndTime.Value = dtEndTime;
            // The handler ignores its arguments, so passing nulls is fine, and the labels are
            // filled before the form is shown.
            btnCnt_Click(null, null);
        }

        private void btnCnt_Click(object sender, EventArgs e)
        {
            ShowRecordCnt(dtpStartTime.Value, dtpEndTime.Value);
        }

        //统计档案信息
        private void ShowRecordCnt(DateTime dtStartDate, DateTime dtEndDate)
        {
            // Every counter starts at zero, so a value the controller leaves unset still displays
            // as 0.
            int lngRrecordTotal = 0, lngYJZKTotal = 0, lngEJZKTotal = 0;
            decimal dblYLL = 0;
            int lngGXYRecordCnt = 0, lngGXYVisitCnt = 0, lngGXYTINBCnt = 0;
            int lngNBRecordCnt = 0, lngNBVisitCnt = 0, lngNBTINBCnt = 0;
            int lngLNRecordCnt = 0, lngLNTINBCnt = 0;
            // The return value is not checked, so the labels are updated whatever the call
            // reports.
            m_objController.m_lngGetRecordCnt(dtStartDate, dtEndDate, ref lngRrecordTotal, ref lngYJZKTotal, ref lngEJZKTotal, ref dblYLL, ref lngGXYRecordCnt, ref lngGXYVisitCnt, ref lngGXYTINBCnt, ref lngNBRecordCnt, ref lngNBVisitCnt, ref lngNBTINBCnt, ref lngLNRecordCnt, ref lngLNTINBCnt);

            labRecordTotal.Text = "已建档人数:" + lngRrecordTotal.ToString();
            labYJZKRecord.Text = "一级质控人数:" + lngYJZKTotal.ToString();
            labEJZKRecord.Text = "二级质控人数:" + lngEJZKTotal.ToString();
            // dblYLL is treated as a fraction: 0.1234 times 100 gives "12.34%".
            labLYL.Text = "档案利用率:" + (dblYLL * 100).ToString("0.00") + "%";

            labGXYRecord.Text = "高血压建档人数:" + lngGXYRecordCnt.ToString();
            labGXYVisitCnt.Text = "高血压随访人数:" + lngGXYVisitCnt.ToString();
            labGXYTJCnt.Text = "高血压体检人数:" + lngGXYTINBCnt.ToString();

            labTNBRecord.Text = "糖尿病建档人数:" + lngNBRecordCnt.ToString();
            labTNBVisitCnt.Text = "糖尿病随访人数:" + lngNBVisitCnt.ToString();
            labTNBTJCnt.Text = "糖尿病体检人数:" + lngNBTINBCnt.ToString();

            labLRRecord.Text = "老年人建档人数:" + lngLNRecordCnt.ToString();
            labLRTJCnt.Text = "老年人体检人数:" + lngLNTINBCnt.ToString();
        }

        private void frmDataCnt_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
