/*
 * Form that gathers report conditions and hands each step to a clsCtl_RptInHisBillIncome
 * controller, which CreateController builds and gives this form. On load it fills both date ranges
 * and calls the controller's m_mthInit; the query button records the chosen report type before
 * calling m_mthQuery. The two date-range check boxes switch each other, so one range is enabled at
 * a time.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public partial class frmRptInHisBillIncome : frmDataWindowReportBase
    {
        public DateTime BeginDate
        {
            get
            {
                // Drops the time of day, so a pick at 14:30 yields 00:00:00 of that day.
                return Convert.ToDateTime(m_dateTimePickerBegin.Value.ToString("yyyy-MM-dd 00:00:00"));
            }
            set
            {
                m_dateTimePickerBegin.Value = value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                // Keeps the time but drops fractions of a second.
                return Convert.ToDateTime(m_dateTimePickerEnd.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            set
            {
                m_dateTimePickerEnd.Value = value;
            }
        }
        internal bool m_blnParam1152 = false;
        /// <summary>
        /// Stays -1 until the first query; it is also -1 when no report type is selected.
        /// </summary>
        internal  int m_intReportIndex = -1;

        internal string m_strReportID = string.Empty;

        public frmRptInHisBillIncome()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_RptInHisBillIncome();
            this.objController.Set_GUI_Apperance(this);
        }
        /// <summary>
        /// 作用： 遵照窗体规范提供1个指定参数打开模块窗体的方法
        /// 参数说明：p_strParmVal  预打开报表 参数代码
        /// </summary>
        public void m_mthShow(string p_strParmVal)
        {
            m_strReportID = p_strParmVal;
            // A null or empty code shows a message and the form is not shown.
            if (string.IsNullOrEmpty(m_strReportID))
            {
                MessageBox.Show(this, "\r\n打开参数不能为空！", "云HIS", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
            else
            {
                base.Show();
            }
        }

        private void frmRptInHisBillIncome_Load(object sender, EventArgs e)
        {
            // Both ranges start one month back at 00:00:00 and end today at 23:59:59.
            this.m_dateTimePickerPBegin.Value = this.m_dateTimePickerBegin.Value = DateTime.Parse(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd 00:00:00"));
            this.m_dateTimePickerPEnd.Value = this.m_dateTimePickerEnd.Value = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            ((clsCtl_RptInHisBillIncome)this.objController).m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            m_intReportIndex = this.m_ctlSelectReportType.SelectedIndex;
            ((clsCtl_RptInHisBillIncome)this.objController).m_mthQuery();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (sender as CheckBox);
            this.m_dateTimePickerEnd.Enabled = this.m_dateTimePickerBegin.Enabled = checkBox.Checked;
            // Unchecking the other box runs its handler, which sets this box to true; it is
            // already true, so the chain stops there.
            m_CbPatienCharge.Checked = !checkBox.Checked;
        }

        private void m_CbPatienCharge_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (sender as CheckBox);
            this.m_dateTimePickerPBegin.Enabled = this.m_dateTimePickerPEnd.Enabled= checkBox.Checked;
            m_CbCharge.Checked = !checkBox.Checked;
            // Either way this selects the second status item, 离院.
            this.cmbInhosStatus.SelectedIndex = 1;
        }

        private void cmbInhosStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (sender as ComboBox); 
        }
    }
}
