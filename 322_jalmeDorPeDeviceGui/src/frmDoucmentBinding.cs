using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// 结果文档绑定体检人: 按体检号或姓名查询体检人 (m_lngQuerryPatientInfo 返回 regno_chr, lastname_vchr,
    /// sex_chr, patage_vchr, regdate_dat, entname_vchr), 选中一人后绑定 (m_lngBingdingPatient)。
    /// 绑定成功时 m_objDocument 带回体检号与姓名, strSelectId / strSelectName 为所选体检人, 对话框返回 Yes。
    /// </summary>
    public class frmDoucmentBinding : Form
    {
        /// <summary>
        /// 要绑定的结果文档
        /// </summary>
        public clsPeResultDocument m_objDocument;
        /// <summary>
        /// 绑定的体检人姓名
        /// </summary>
        public string strSelectName = string.Empty;
        /// <summary>
        /// 绑定的体检号
        /// </summary>
        public string strSelectId = string.Empty;

        private clsDomainController_PeDeviceSvc m_objDomain = new clsDomainController_PeDeviceSvc();

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpDocument;
        private Label lblFileName;
        private Label lblCreateDate;
        private Label lblCurrent;
        private DataGridView dgvImages;
        private GroupBox grpPatient;
        private Label lblQuery;
        private TextBox txtQuery;
        private Button btnQuery;
        private DataGridView dgvPatient;
        private Button btnBinding;
        private Button btnCancel;

        public frmDoucmentBinding()
        {
            InitializeComponent();
        }

        private void frmDoucmentBinding_Load(object sender, EventArgs e)
        {
            if (m_objDocument == null)
            {
                return;
            }
            lblFileName.Text = "文件：" + m_objDocument.m_strFilename + (string.IsNullOrEmpty(m_objDocument.m_strFileType) ? "" : "." + m_objDocument.m_strFileType);
            lblCreateDate.Text = "采集时间：" + (string.IsNullOrEmpty(m_objDocument.m_strCreatedate) ? m_objDocument.m_datCreatedate.ToString("yyyy-MM-dd HH:mm:ss") : m_objDocument.m_strCreatedate);
            lblCurrent.Text = "已绑定：" + m_objDocument.m_strTestNum + " " + m_objDocument.m_strPatientName;

            // 文档的已上传图片
            DataTable dtbImages;
            if (!string.IsNullOrEmpty(m_objDocument.m_strId) && m_objDomain.m_lngQueryyImageInfos(m_objDocument.m_strId, out dtbImages) > 0 && dtbImages != null)
            {
                dgvImages.DataSource = dtbImages;
            }

            if (!string.IsNullOrEmpty(m_objDocument.m_strTestNum))
            {
                txtQuery.Text = m_objDocument.m_strTestNum;
                m_mthQuery();
            }
        }

        private void m_mthQuery()
        {
            DataTable dtbPatient;
            m_objDomain.m_lngQuerryPatientInfo(txtQuery.Text.Trim(), out dtbPatient);
            dgvPatient.DataSource = dtbPatient;
            if (dtbPatient == null || dtbPatient.Rows.Count == 0)
            {
                MessageBox.Show(this, "没有找到体检人！", "系统提示");
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            m_mthQuery();
        }

        private void txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_mthQuery();
            }
        }

        private void btnBinding_Click(object sender, EventArgs e)
        {
            if (dgvPatient.CurrentRow == null || !(dgvPatient.CurrentRow.DataBoundItem is DataRowView))
            {
                MessageBox.Show(this, "请选择体检人！", "系统提示");
                return;
            }
            DataRow dr = ((DataRowView)dgvPatient.CurrentRow.DataBoundItem).Row;
            string strRegNo = dr["regno_chr"].ToString();
            string strName = dr["lastname_vchr"].ToString();
            if (m_objDomain.m_lngBingdingPatient(m_objDocument.m_strId, strRegNo) > 0)
            {
                strSelectId = strRegNo;
                strSelectName = strName;
                m_objDocument.m_strTestNum = strRegNo;
                m_objDocument.m_strPatientName = strName;
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            else
            {
                MessageBox.Show(this, "绑定失败，请联系管理员！", "系统提示");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridViewTextBoxColumn m_colNew(string p_strHeader, string p_strProperty, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = p_strHeader;
            col.DataPropertyName = p_strProperty;
            col.Width = p_intWidth;
            col.ReadOnly = true;
            return col;
        }

        private void InitializeComponent()
        {
            this.grpDocument = new GroupBox();
            this.lblFileName = new Label();
            this.lblCreateDate = new Label();
            this.lblCurrent = new Label();
            this.dgvImages = new DataGridView();
            this.grpPatient = new GroupBox();
            this.lblQuery = new Label();
            this.txtQuery = new TextBox();
            this.btnQuery = new Button();
            this.dgvPatient = new DataGridView();
            this.btnBinding = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatient)).BeginInit();
            this.grpDocument.SuspendLayout();
            this.grpPatient.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDocument
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new Point(10, 20);
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Location = new Point(10, 42);
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new Point(10, 64);
            this.dgvImages.AllowUserToAddRows = false;
            this.dgvImages.AllowUserToDeleteRows = false;
            this.dgvImages.BackgroundColor = SystemColors.Window;
            this.dgvImages.Location = new Point(10, 86);
            this.dgvImages.Name = "dgvImages";
            this.dgvImages.ReadOnly = true;
            this.dgvImages.RowHeadersWidth = 24;
            this.dgvImages.Size = new Size(556, 80);
            this.grpDocument.Controls.AddRange(new Control[] { this.lblFileName, this.lblCreateDate, this.lblCurrent, this.dgvImages });
            this.grpDocument.Location = new Point(8, 6);
            this.grpDocument.Size = new Size(576, 176);
            this.grpDocument.Text = "结果文档";
            // 
            // grpPatient
            // 
            this.lblQuery.AutoSize = true;
            this.lblQuery.Location = new Point(10, 24);
            this.lblQuery.Text = "体检号/姓名";
            this.txtQuery.Location = new Point(86, 20);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new Size(180, 21);
            this.txtQuery.KeyDown += new KeyEventHandler(this.txtQuery_KeyDown);
            this.btnQuery.Location = new Point(276, 18);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(70, 25);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.dgvPatient.AllowUserToAddRows = false;
            this.dgvPatient.AllowUserToDeleteRows = false;
            this.dgvPatient.AutoGenerateColumns = false;
            this.dgvPatient.BackgroundColor = SystemColors.Window;
            this.dgvPatient.Columns.AddRange(new DataGridViewColumn[] {
                m_colNew("体检号", "regno_chr", 100), m_colNew("姓名", "lastname_vchr", 80), m_colNew("性别", "sex_chr", 50),
                m_colNew("年龄", "patage_vchr", 50), m_colNew("登记时间", "regdate_dat", 130), m_colNew("单位", "entname_vchr", 120) });
            this.dgvPatient.Location = new Point(10, 50);
            this.dgvPatient.MultiSelect = false;
            this.dgvPatient.Name = "dgvPatient";
            this.dgvPatient.ReadOnly = true;
            this.dgvPatient.RowHeadersWidth = 24;
            this.dgvPatient.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatient.Size = new Size(556, 200);
            this.grpPatient.Controls.AddRange(new Control[] { this.lblQuery, this.txtQuery, this.btnQuery, this.dgvPatient });
            this.grpPatient.Location = new Point(8, 188);
            this.grpPatient.Size = new Size(576, 262);
            this.grpPatient.Text = "体检人";
            // 
            // buttons
            // 
            this.btnBinding.Location = new Point(414, 458);
            this.btnBinding.Name = "btnBinding";
            this.btnBinding.Size = new Size(80, 26);
            this.btnBinding.Text = "绑定";
            this.btnBinding.Click += new EventHandler(this.btnBinding_Click);
            this.btnCancel.Location = new Point(504, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmDoucmentBinding
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(592, 494);
            this.Controls.Add(this.grpDocument);
            this.Controls.Add(this.grpPatient);
            this.Controls.Add(this.btnBinding);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDoucmentBinding";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "绑定体检人";
            this.Load += new EventHandler(this.frmDoucmentBinding_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatient)).EndInit();
            this.grpDocument.ResumeLayout(false);
            this.grpDocument.PerformLayout();
            this.grpPatient.ResumeLayout(false);
            this.grpPatient.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
