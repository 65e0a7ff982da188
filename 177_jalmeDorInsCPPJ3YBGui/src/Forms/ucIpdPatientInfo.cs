using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    /// <summary>
    /// 住院病人信息栏（frmYB_GZCity_PJ3_Main 的 ucPatientInfo）：输入住院登记号回车，经 InsuranceDomain 取病人 HIS 信息
    /// （m_lngGetPatientHisInfoonly）和费用明细（m_lngGetChargeInfoByID），给出 BihPatient_VO、RegisterID、dtDayAccountDetial，
    /// 并发出 PatientChanged；取数时显示 frmProgreesBar。
    /// </summary>
    public class ucIpdPatientInfo : UserControl
    {
        private TextBox m_txtRegisterID;
        private Label m_lblInfo;
        /// <summary>
        /// 取数进度条
        /// </summary>
        public ProgressBar frmProgreesBar;

        /// <summary>
        /// 病人（及其费用明细）已载入
        /// </summary>
        public event EventHandler PatientChanged;

        public ucIpdPatientInfo()
        {
            Label lblReg = new Label { Text = "住院登记号", Left = 4, Top = 6, Width = 70 };
            m_txtRegisterID = new TextBox { Left = 76, Top = 2, Width = 140 };
            m_lblInfo = new Label { Left = 224, Top = 6, Width = 420 };
            frmProgreesBar = new ProgressBar { Left = 650, Top = 4, Width = 120, Height = 16, Style = ProgressBarStyle.Marquee, Visible = false };
            m_txtRegisterID.KeyDown += new KeyEventHandler(m_txtRegisterID_KeyDown);
            this.Controls.AddRange(new Control[] { lblReg, m_txtRegisterID, m_lblInfo, frmProgreesBar });
            this.Size = new System.Drawing.Size(780, 26);
        }

        private clsBihPatient_VO m_objBihPatient = new clsBihPatient_VO();
        /// <summary>
        /// 当前住院病人
        /// </summary>
        public clsBihPatient_VO BihPatient_VO
        {
            get { return m_objBihPatient; }
        }

        /// <summary>
        /// 住院登记号
        /// </summary>
        public string RegisterID
        {
            get { return m_objBihPatient.RegisterID ?? string.Empty; }
        }

        private DataTable m_dtbDayAccountDetial = new DataTable();
        /// <summary>
        /// 病人费用明细
        /// </summary>
        public DataTable dtDayAccountDetial
        {
            get { return m_dtbDayAccountDetial; }
            set { m_dtbDayAccountDetial = value; }
        }

        private void m_txtRegisterID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_txtRegisterID.Text.Trim() != string.Empty)
            {
                m_mthFind(m_txtRegisterID.Text.Trim());
            }
        }

        /// <summary>
        /// 按住院登记号载入病人及其费用明细
        /// </summary>
        public void m_mthFind(string p_strRegisterID)
        {
            InsuranceDomain objDomain = new InsuranceDomain();
            DataTable dtbPatient = null;
            frmProgreesBar.Visible = true;
            Application.DoEvents();
            long lngRes = objDomain.m_lngGetPatientHisInfoonly(p_strRegisterID, out dtbPatient);
            if (lngRes <= 0 || dtbPatient == null || dtbPatient.Rows.Count == 0)
            {
                frmProgreesBar.Visible = false;
                MessageBox.Show("没有找到该住院病人！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow dr = dtbPatient.Rows[0];
            clsBihPatient_VO objPatient = new clsBihPatient_VO();
            objPatient.RegisterID = p_strRegisterID;
            objPatient.Zyh = m_strValue(dr, "inpatientid_chr");
            objPatient.Name = m_strValue(dr, "lastname_vchr");
            objPatient.InHjalririaDate = m_strValue(dr, "inpatient_dat");
            objPatient.m_strCurrentDeptName = m_strValue(dr, "deptname_vchr");
            objPatient.m_strMedicCode = m_strValue(dr, "insuranceid_vchr");
            objPatient.IdCard = m_strValue(dr, "idcard_chr");
            m_objBihPatient = objPatient;

            DataTable dtbCharge = null;
            objDomain.m_lngGetChargeInfoByID(p_strRegisterID, 1, 0, out dtbCharge);
            m_dtbDayAccountDetial = dtbCharge ?? new DataTable();
            m_lblInfo.Text = objPatient.Zyh + "  " + objPatient.Name + "  " + objPatient.m_strCurrentDeptName + "  入院:" + objPatient.InHjalririaDate;
            if (PatientChanged != null)
            {
                PatientChanged(this, EventArgs.Empty);
            }
        }

        private static string m_strValue(DataRow p_dr, string p_strColumn)
        {
            return p_dr.Table.Columns.Contains(p_strColumn) ? p_dr[p_strColumn].ToString().Trim() : string.Empty;
        }
    }
}
