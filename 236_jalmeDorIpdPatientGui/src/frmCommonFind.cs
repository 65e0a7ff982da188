using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 查找病人: 按住院号或姓名找住院登记, 选中的登记号(RegisterID)与住院号(Zyh)交回调用方.
    /// 医保住院管理(194 clsCtl_IpdManage.m_mthFind)按名载入并置 Status, frmTitle; 236 clsCtlRegisterLog 取 Zyh.
    /// Status 0 只列在院病人(未办实际出院的), 其他值列全部登记.
    /// </summary>
    public class frmCommonFind : Form
    {
        internal TextBox m_txtZyh;
        internal TextBox m_txtName;
        internal ListView m_lsvPatient;
        private Button m_cmdFind;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        /// <summary>
        /// 查找状态: 0 在院病人, 其他 全部
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 窗体标题
        /// </summary>
        public string frmTitle
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// 选中病人的住院登记号
        /// </summary>
        public string RegisterID { get; private set; }

        /// <summary>
        /// 选中病人的住院号
        /// </summary>
        public string Zyh { get; private set; }

        public frmCommonFind()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            Label lblZyh = new Label();
            Label lblName = new Label();
            this.m_txtZyh = new TextBox();
            this.m_txtName = new TextBox();
            this.m_cmdFind = new Button();
            this.m_lsvPatient = new ListView();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            lblZyh.Text = "住院号:";
            lblZyh.Location = new Point(12, 15);
            lblZyh.Size = new Size(56, 20);
            this.m_txtZyh.Location = new Point(70, 12);
            this.m_txtZyh.Size = new Size(120, 21);
            this.m_txtZyh.KeyDown += new KeyEventHandler(this.m_txt_KeyDown);
            lblName.Text = "姓名:";
            lblName.Location = new Point(205, 15);
            lblName.Size = new Size(44, 20);
            this.m_txtName.Location = new Point(250, 12);
            this.m_txtName.Size = new Size(120, 21);
            this.m_txtName.KeyDown += new KeyEventHandler(this.m_txt_KeyDown);
            this.m_cmdFind.Text = "查找(&F)";
            this.m_cmdFind.Location = new Point(385, 10);
            this.m_cmdFind.Size = new Size(80, 25);
            this.m_cmdFind.Click += new EventHandler(this.m_cmdFind_Click);
            this.m_lsvPatient.View = View.Details;
            this.m_lsvPatient.FullRowSelect = true;
            this.m_lsvPatient.MultiSelect = false;
            this.m_lsvPatient.HideSelection = false;
            this.m_lsvPatient.Location = new Point(12, 45);
            this.m_lsvPatient.Size = new Size(560, 260);
            this.m_lsvPatient.Columns.Add("住院号", 90);
            this.m_lsvPatient.Columns.Add("姓名", 80);
            this.m_lsvPatient.Columns.Add("性别", 40);
            this.m_lsvPatient.Columns.Add("病区", 100);
            this.m_lsvPatient.Columns.Add("床号", 50);
            this.m_lsvPatient.Columns.Add("入院日期", 100);
            this.m_lsvPatient.Columns.Add("状态", 80);
            this.m_lsvPatient.DoubleClick += new EventHandler(this.m_cmdOK_Click);
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Location = new Point(400, 315);
            this.m_cmdOK.Size = new Size(80, 25);
            this.m_cmdOK.Click += new EventHandler(this.m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Location = new Point(492, 315);
            this.m_cmdCancel.Size = new Size(80, 25);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.m_cmdFind;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(584, 352);
            this.Controls.AddRange(new Control[] { lblZyh, this.m_txtZyh, lblName, this.m_txtName, this.m_cmdFind, this.m_lsvPatient, this.m_cmdOK, this.m_cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查找病人";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_cmdFind_Click(sender, e);
            }
        }

        /// <summary>
        /// 按住院号(尾号)或姓名查找
        /// </summary>
        private void m_cmdFind_Click(object sender, EventArgs e)
        {
            if (this.m_txtZyh.Text.Trim() == "" && this.m_txtName.Text.Trim() == "")
            {
                MessageBox.Show("请输入住院号或姓名!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_txtZyh.Focus();
                return;
            }
            clsPatientQueryCondition objCondition = new clsPatientQueryCondition();
            objCondition.InhjalririaNo = this.m_txtZyh.Text.Trim();
            objCondition.PatientName = this.m_txtName.Text.Trim();
            DataTable dtbResult;
            new clsDcl_PatientQuery().m_lngGetPatientInfoByCondition(objCondition, out dtbResult);
            this.m_lsvPatient.Items.Clear();
            if (dtbResult == null)
            {
                return;
            }
            foreach (DataRow drPatient in dtbResult.Rows)
            {
                if (this.Status == 0 && drPatient["inhjalririastatus"].ToString() == "实际出院")
                {
                    continue;
                }
                ListViewItem objItem = this.m_lsvPatient.Items.Add(drPatient["inpatientno"].ToString());
                objItem.SubItems.Add(drPatient["lastname_vchr"].ToString());
                objItem.SubItems.Add(drPatient["sex_chr"].ToString());
                objItem.SubItems.Add(drPatient["deptname"].ToString());
                objItem.SubItems.Add(drPatient["bedno"].ToString());
                objItem.SubItems.Add(drPatient["inpatient_dat"] == DBNull.Value ? "" : Convert.ToDateTime(drPatient["inpatient_dat"]).ToString("yyyy-MM-dd"));
                objItem.SubItems.Add(drPatient["inhjalririastatus"].ToString());
                objItem.Tag = drPatient;
            }
            if (this.m_lsvPatient.Items.Count > 0)
            {
                this.m_lsvPatient.Items[0].Selected = true;
                this.m_lsvPatient.Focus();
            }
            else
            {
                MessageBox.Show("没有找到符合条件的病人!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 选中病人
        /// </summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (this.m_lsvPatient.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择病人!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataRow drPatient = (DataRow)this.m_lsvPatient.SelectedItems[0].Tag;
            this.RegisterID = drPatient["registerid_chr"].ToString();
            this.Zyh = drPatient["inpatientno"].ToString();
            this.DialogResult = DialogResult.OK;
        }
    }
}
