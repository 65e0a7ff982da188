using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 按诊断提示可进入的临床路径 (clsCtl_EnterTheCpByDiagnosis 的界面): m_arrCpId 为符合诊断的路径ID,
    /// 载入时列出各路径的名称、ICD编码和诊断(rtxtCpIn), m_cboCpInfo 供选择(Tag 为路径表, 第 i 项即第 i 行); 选定后"确定".
    /// </summary>
    public class frmEnterTheCpByDiagnosis : frmMDI_Child_Base
    {
        private clsCtl_EnterTheCpByDiagnosis m_objController;

        /// <summary>符合诊断的路径ID</summary>
        public string[] m_arrCpId = new string[0];
        internal RichTextBox rtxtCpIn;
        internal ComboBox m_cboCpInfo;

        public frmEnterTheCpByDiagnosis()
        {
            InitializeComponent();
        }

        public frmEnterTheCpByDiagnosis(string[] p_arrCpId)
            : this()
        {
            if (p_arrCpId != null)
            {
                m_arrCpId = p_arrCpId;
            }
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_EnterTheCpByDiagnosis();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            this.rtxtCpIn = new RichTextBox();
            this.m_cboCpInfo = new ComboBox();
            Panel pnlBottom = new Panel();
            Label lblCp = new Label();
            Button btnOK = new Button();
            Button btnCancel = new Button();

            this.rtxtCpIn.Dock = DockStyle.Fill;
            this.rtxtCpIn.ReadOnly = true;
            this.rtxtCpIn.BackColor = Color.White;

            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            lblCp.Text = "进入路径";
            lblCp.AutoSize = true;
            lblCp.Location = new Point(10, 13);
            this.m_cboCpInfo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboCpInfo.Location = new Point(70, 9);
            this.m_cboCpInfo.Size = new Size(200, 20);
            btnOK.Text = "确定";
            btnOK.Location = new Point(280, 7);
            btnOK.Size = new Size(70, 25);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(356, 7);
            btnCancel.Size = new Size(70, 25);
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.AddRange(new Control[] { lblCp, this.m_cboCpInfo, btnOK, btnCancel });

            this.ClientSize = new Size(440, 360);
            this.Controls.Add(this.rtxtCpIn);
            this.Controls.Add(pnlBottom);
            this.CancelButton = btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "符合诊断的临床路径";
            this.Load += delegate { m_objController.m_mthInitEnterCpStandard(); };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.m_cboCpInfo.SelectedIndex < 0)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
