using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult
{
    /// <summary>
    /// 会诊通知查询: lists the consultation requests not yet answered for the login employee's
    /// departments (clsConsultationCPSearchDomain). Opened by the consultation reminder
    /// (frmEMR_RemindConsultation) and by the patient explorer (Emr.PatientManage.Gui) by name.
    /// </summary>
    public class frmConsultationSearch : Form
    {
        private ListView m_lsvRecords;
        private Button m_cmdRefresh;
        private Button m_cmdClose;
        private Panel m_pnlBottom;
        private string m_strDeptType = "0";

        public frmConsultationSearch()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_lsvRecords = new ListView();
            this.m_pnlBottom = new Panel();
            this.m_cmdRefresh = new Button();
            this.m_cmdClose = new Button();
            this.m_pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // m_lsvRecords
            this.m_lsvRecords.Dock = DockStyle.Fill;
            this.m_lsvRecords.FullRowSelect = true;
            this.m_lsvRecords.GridLines = true;
            this.m_lsvRecords.HideSelection = false;
            this.m_lsvRecords.MultiSelect = false;
            this.m_lsvRecords.Name = "m_lsvRecords";
            this.m_lsvRecords.View = View.Details;
            this.m_lsvRecords.Columns.Add("申请科室", 120);
            this.m_lsvRecords.Columns.Add("会诊科室", 120);
            this.m_lsvRecords.Columns.Add("申请医生", 100);
            this.m_lsvRecords.Columns.Add("会诊时间", 140);
            this.m_lsvRecords.Columns.Add("病历摘要", 300);
            // m_pnlBottom
            this.m_pnlBottom.Controls.Add(this.m_cmdRefresh);
            this.m_pnlBottom.Controls.Add(this.m_cmdClose);
            this.m_pnlBottom.Dock = DockStyle.Bottom;
            this.m_pnlBottom.Height = 40;
            this.m_pnlBottom.Name = "m_pnlBottom";
            // m_cmdRefresh
            this.m_cmdRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdRefresh.Location = new Point(590, 8);
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Size = new Size(80, 26);
            this.m_cmdRefresh.Text = "刷新";
            this.m_cmdRefresh.Click += new EventHandler(this.m_cmdRefresh_Click);
            // m_cmdClose
            this.m_cmdClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdClose.Location = new Point(680, 8);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new Size(80, 26);
            this.m_cmdClose.Text = "关闭";
            this.m_cmdClose.Click += new EventHandler(this.m_cmdClose_Click);
            // frmConsultationSearch
            this.ClientSize = new Size(770, 420);
            this.Controls.Add(this.m_lsvRecords);
            this.Controls.Add(this.m_pnlBottom);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmConsultationSearch";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会诊通知";
            this.m_pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 打开会诊通知
        /// </summary>
        /// <param name="p_strDeptType">"0": 登录员工所有科室; 其它: 仅默认住院科室 (与系统参数3009同义)</param>
        public void m_mthOpenThis(string p_strDeptType)
        {
            m_strDeptType = p_strDeptType;
            m_mthLoadRecords();
            this.Show();
            this.Activate();
        }

        private string[] m_strGetDeptIDs()
        {
            clsEmrDept_VO[] objDeptArr = null;
            // 科室由病人管理部件取得(按名调用, 与 frmEMR_RemindConsultation 相同)
            object objDomain = Assembly.LoadFrom(Application.StartupPath + "\\Emr.PatientManage.Gui.dll")
                .CreateInstance("jalmeDor.Emr.PatientManage.Gui.clsHjalririaManagerDomain");
            ((dynamic)objDomain).m_lngGetDeptInfoByEmp_All(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out objDeptArr);
            if (objDeptArr == null || objDeptArr.Length == 0) return null;
            if (m_strDeptType == "0")
            {
                string[] strIDs = new string[objDeptArr.Length];
                for (int i = 0; i < objDeptArr.Length; i++) strIDs[i] = objDeptArr[i].m_strDEPTID_CHR;
                return strIDs;
            }
            for (int i = 0; i < objDeptArr.Length; i++)
            {
                if (objDeptArr[i].m_intDEFAULT_INPATIENT_DEPT_INT == 1) return new string[] { objDeptArr[i].m_strDEPTID_CHR };
            }
            return null;
        }

        private void m_mthLoadRecords()
        {
            m_lsvRecords.Items.Clear();
            string[] strDeptIDs = m_strGetDeptIDs();
            if (strDeptIDs == null) return;
            clsConsultationCPRecordContent[] objRecordArr = null;
            new clsConsultationCPSearchDomain().m_lngGetRecordContentWithServ(strDeptIDs, out objRecordArr);
            if (objRecordArr == null) return;
            foreach (clsConsultationCPRecordContent objRecord in objRecordArr)
            {
                ListViewItem item = new ListViewItem(objRecord.m_strApplyConsultationDeptName);
                item.SubItems.Add(objRecord.m_strConsultationDeptName);
                item.SubItems.Add(objRecord.m_strRequestDoctorNameArr != null && objRecord.m_strRequestDoctorNameArr.Length > 0 ? objRecord.m_strRequestDoctorNameArr[0] : string.Empty);
                item.SubItems.Add(objRecord.m_dtmConsultationDate == DateTime.MinValue ? string.Empty : objRecord.m_dtmConsultationDate.ToString("yyyy-MM-dd HH:mm"));
                item.SubItems.Add(objRecord.m_strCaseHistory);
                item.Tag = objRecord;
                m_lsvRecords.Items.Add(item);
            }
        }

        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            m_mthLoadRecords();
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
