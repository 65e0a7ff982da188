using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// 预约登记（由预约查询界面的“预约”按钮打开）：
    /// 按诊疗卡取病人资料，选择预约日期、时段、专家，取最小空闲预约号后保存。
    /// </summary>
    public class frmAppointment : Form
    {
        private clsDcl_Appointment objDomain = new clsDcl_Appointment();

        private TextBox txtPatientCard;
        private TextBox txtPatientName;
        private ComboBox cmbSex;
        private DateTimePicker dtpBirth;
        private TextBox txtIdCard;
        private TextBox txtPhone;
        private TextBox txtAddress;
        private DateTimePicker dtpReserveDate;
        private ComboBox cmbPeriod;
        private ComboBox cmbExpert;
        private TextBox txtReserveNo;
        private ComboBox cmbReserveType;
        private Button btnSave;
        private Button btnClose;

        /// <summary>
        /// 病人ID（按卡号取得）
        /// </summary>
        private string m_strPatientId = string.Empty;
        private bool m_blnIsZlk = true;

        public frmAppointment()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Text = "预约登记";
            this.Name = "frmAppointment";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(560, 330);
            this.Font = new Font("宋体", 10.5F);

            txtPatientCard = new TextBox { Name = "txtPatientCard" };
            txtPatientName = new TextBox { Name = "txtPatientName" };
            cmbSex = new ComboBox { Name = "cmbSex", DropDownStyle = ComboBoxStyle.DropDownList };
            cmbSex.Items.AddRange(new object[] { "男", "女" });
            dtpBirth = new DateTimePicker { Name = "dtpBirth", Format = DateTimePickerFormat.Short };
            txtIdCard = new TextBox { Name = "txtIdCard" };
            txtPhone = new TextBox { Name = "txtPhone" };
            txtAddress = new TextBox { Name = "txtAddress" };
            dtpReserveDate = new DateTimePicker { Name = "dtpReserveDate", Format = DateTimePickerFormat.Short };
            cmbPeriod = new ComboBox { Name = "cmbPeriod", DropDownStyle = ComboBoxStyle.DropDownList };
            cmbPeriod.Items.AddRange(new object[] { "上午", "下午" });
            cmbExpert = new ComboBox { Name = "cmbExpert", DropDownStyle = ComboBoxStyle.DropDownList };
            txtReserveNo = new TextBox { Name = "txtReserveNo", ReadOnly = true };
            cmbReserveType = new ComboBox { Name = "cmbReserveType", DropDownStyle = ComboBoxStyle.DropDownList };
            cmbReserveType.Items.AddRange(new object[] { "现场一站服务台", "电话" });
            btnSave = new Button { Name = "btnSave", Text = "保存(&S)", Size = new Size(90, 30) };
            btnClose = new Button { Name = "btnClose", Text = "关闭(&C)", Size = new Size(90, 30) };

            m_mthAddRow("诊疗卡号", txtPatientCard, "病人姓名", txtPatientName, 0);
            m_mthAddRow("性别", cmbSex, "出生日期", dtpBirth, 1);
            m_mthAddRow("身份证号", txtIdCard, "联系电话", txtPhone, 2);
            m_mthAddRow("住址", txtAddress, "预约方式", cmbReserveType, 3);
            m_mthAddRow("预约日期", dtpReserveDate, "预约时段", cmbPeriod, 4);
            m_mthAddRow("预约专家", cmbExpert, "预约号", txtReserveNo, 5);
            btnSave.Location = new Point(340, 285);
            btnClose.Location = new Point(450, 285);
            this.Controls.Add(btnSave);
            this.Controls.Add(btnClose);
            // no AcceptButton: Enter in the card box looks the patient up (an AcceptButton would take Enter first and save)
            this.CancelButton = btnClose;

            txtPatientCard.KeyDown += new KeyEventHandler(txtPatientCard_KeyDown);
            dtpReserveDate.ValueChanged += new EventHandler(m_mthReservePlanChanged);
            cmbPeriod.SelectedIndexChanged += new EventHandler(m_mthReservePlanChanged);
            cmbExpert.SelectedIndexChanged += new EventHandler(cmbExpert_SelectedIndexChanged);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            this.Load += new EventHandler(frmAppointment_Load);
            this.ResumeLayout(false);
        }

        private void m_mthAddRow(string p_strLabel1, System.Windows.Forms.Control p_ctl1, string p_strLabel2, System.Windows.Forms.Control p_ctl2, int p_intRow)
        {
            int intTop = 15 + p_intRow * 42;
            this.Controls.Add(new Label { Text = p_strLabel1, Location = new Point(10, intTop + 3), AutoSize = true });
            p_ctl1.Location = new Point(90, intTop);
            p_ctl1.Width = 170;
            this.Controls.Add(p_ctl1);
            this.Controls.Add(new Label { Text = p_strLabel2, Location = new Point(290, intTop + 3), AutoSize = true });
            p_ctl2.Location = new Point(370, intTop);
            p_ctl2.Width = 170;
            this.Controls.Add(p_ctl2);
        }

        private void frmAppointment_Load(object sender, EventArgs e)
        {
            cmbSex.SelectedIndex = 0;
            cmbReserveType.SelectedIndex = 0;
            dtpReserveDate.Value = DateTime.Today.AddDays(1);
            cmbPeriod.SelectedIndex = 0;
        }

        /// <summary>
        /// 诊疗卡回车：取病人资料
        /// </summary>
        private void txtPatientCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtPatientCard.Text.Trim() == string.Empty)
            {
                return;
            }
            string strPatientId, strName, strSex, strBirth, strAddress;
            bool blnIsZlk;
            long lngRes = objDomain.m_lngGetPatByCardID(txtPatientCard.Text.Trim(), out strPatientId, out strName, out strSex, out strBirth, out strAddress, out blnIsZlk);
            if (lngRes > 0 && !string.IsNullOrEmpty(strPatientId))
            {
                m_strPatientId = strPatientId;
                m_blnIsZlk = blnIsZlk;
                txtPatientName.Text = strName;
                cmbSex.SelectedItem = strSex == "女" ? "女" : "男";
                DateTime dtmBirth;
                if (DateTime.TryParse(strBirth, out dtmBirth))
                {
                    dtpBirth.Value = dtmBirth;
                }
                txtAddress.Text = strAddress;
                txtPhone.Focus();
            }
            else
            {
                m_strPatientId = string.Empty;
                txtPatientName.Focus();
            }
        }

        /// <summary>
        /// 日期、时段变化：重取当天出诊专家
        /// </summary>
        private void m_mthReservePlanChanged(object sender, EventArgs e)
        {
            DataTable dtbExpertDayPlan = null;
            objDomain.m_lngGetExpertDayPlan(dtpReserveDate.Value.Date, cmbPeriod.Text.Trim(), out dtbExpertDayPlan);
            cmbExpert.DataSource = null;
            if (dtbExpertDayPlan != null && dtbExpertDayPlan.Columns.Contains("empid_chr") && dtbExpertDayPlan.Columns.Contains("lastname_vchr"))
            {
                cmbExpert.DisplayMember = "lastname_vchr";
                cmbExpert.ValueMember = "empid_chr";
                cmbExpert.DataSource = dtbExpertDayPlan;
            }
            txtReserveNo.Text = string.Empty;
        }

        /// <summary>
        /// 专家变化：取最小空闲预约号
        /// </summary>
        private void cmbExpert_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtReserveNo.Text = string.Empty;
            if (cmbExpert.SelectedValue == null || cmbExpert.SelectedValue is DataRowView)
            {
                return;
            }
            int intFreeMinNo;
            long lngRes = objDomain.m_lngGetFreeYYNo(dtpReserveDate.Value.Date, cmbPeriod.Text.Trim(), cmbExpert.SelectedValue.ToString(), out intFreeMinNo);
            if (lngRes > 0 && intFreeMinNo > 0)
            {
                txtReserveNo.Text = intFreeMinNo.ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtPatientName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入病人姓名！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPatientName.Focus();
                return;
            }
            if (cmbExpert.SelectedValue == null || txtReserveNo.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请选择预约专家，该专家当前时段须有空闲预约号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cmbExpert.Focus();
                return;
            }

            clsAppointment_VO objVO = new clsAppointment_VO();
            objVO.m_strPatientId = m_strPatientId;
            objVO.m_strPatientCard = txtPatientCard.Text.Trim();
            objVO.m_blnIsZlk = m_blnIsZlk;
            objVO.m_strPatientName = txtPatientName.Text.Trim();
            objVO.m_strSex = cmbSex.Text;
            objVO.m_dtBirth = dtpBirth.Value.Date;
            objVO.m_strIdCardNo = txtIdCard.Text.Trim();
            objVO.m_strPhone = txtPhone.Text.Trim();
            objVO.m_strAddress = txtAddress.Text.Trim();
            objVO.m_dtReserveDate = dtpReserveDate.Value.Date;
            objVO.m_strReservePeriod = cmbPeriod.Text.Trim();
            // 6:现场一站服务台 4:电话（与预约查询界面的方式代码一致）
            objVO.m_strReserveType = cmbReserveType.SelectedIndex == 1 ? "4" : "6";
            objVO.m_strReserveDocId = cmbExpert.SelectedValue.ToString();
            objVO.m_strReserveDocName = cmbExpert.Text;
            DataRowView drvExpert = cmbExpert.SelectedItem as DataRowView;
            if (drvExpert != null && drvExpert.Row.Table.Columns.Contains("opdept_chr"))
            {
                objVO.m_strReserveDeptId = drvExpert["opdept_chr"].ToString().Trim();
            }
            objVO.m_strReserveNo = txtReserveNo.Text.Trim();
            objVO.m_strReserveDocNo = objVO.m_strReserveNo;
            objVO.m_intStatus = 0;
            objVO.m_dtOpDate = DateTime.Now;
            if (clsGlobalValueTool.m_ObjGlobalEmployee != null)
            {
                objVO.m_strOpEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            }

            long lngRes = objDomain.m_lngSaveReserveInfo(new List<clsAppointment_VO> { objVO });
            if (lngRes > 0)
            {
                MessageBox.Show("预约成功！预约号：" + objVO.m_strReserveNo, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("预约保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
