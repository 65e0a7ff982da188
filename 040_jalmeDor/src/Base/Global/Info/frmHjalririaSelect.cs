using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// 多家医院,选择医院
    /// Login dialog for an account that exists in more than one hjalriria. It lists the rows of
    /// Inf_clsGlobalDataSvc.m_lngGetHjalririaByEmpNo (hjalririaid_chr, hjalriria_name_chr); after
    /// a DialogResult of OK, StrHjalririaId holds the chosen hjalririaid_chr.
    /// </summary>
    public class frmHjalririaSelect : System.Windows.Forms.Form
    {
        private DataTable m_dtbHjalriria;

        private string m_strHjalririaId = string.Empty;
        /// <summary>
        /// 选中医院的ID; empty until a row is confirmed.
        /// </summary>
        public string StrHjalririaId
        {
            get { return m_strHjalririaId; }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHjalriria;
        private System.Windows.Forms.ListBox lstHjalriria;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public frmHjalririaSelect(DataTable p_dtbHjalriria)
        {
            InitializeComponent();

            m_dtbHjalriria = p_dtbHjalriria;
            m_mthFillHjalriria();
        }

        /// <summary>
        /// Shows the hjalriria name, or the ID when the row has no name column or an empty name.
        /// </summary>
        private void m_mthFillHjalriria()
        {
            lstHjalriria.Items.Clear();
            if (m_dtbHjalriria == null)
            {
                return;
            }
            bool blnHasName = m_dtbHjalriria.Columns.Contains("hjalriria_name_chr");
            foreach (DataRow dr in m_dtbHjalriria.Rows)
            {
                string strName = blnHasName ? dr["hjalriria_name_chr"].ToString().Trim() : string.Empty;
                if (strName == string.Empty)
                {
                    strName = dr["hjalririaid_chr"].ToString().Trim();
                }
                lstHjalriria.Items.Add(strName);
            }
            if (lstHjalriria.Items.Count > 0)
            {
                lstHjalriria.SelectedIndex = 0;
            }
        }

        private void m_mthConfirm()
        {
            int intIndex = lstHjalriria.SelectedIndex;
            if (intIndex < 0)
            {
                return;
            }
            m_strHjalririaId = m_dtbHjalriria.Rows[intIndex]["hjalririaid_chr"].ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_mthConfirm();
        }

        private void lstHjalriria_DoubleClick(object sender, EventArgs e)
        {
            m_mthConfirm();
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

        private void InitializeComponent()
        {
            this.lblHjalriria = new System.Windows.Forms.Label();
            this.lstHjalriria = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHjalriria
            // 
            this.lblHjalriria.AutoSize = true;
            this.lblHjalriria.Location = new System.Drawing.Point(12, 12);
            this.lblHjalriria.Name = "lblHjalriria";
            this.lblHjalriria.Text = "请选择登录医院:";
            // 
            // lstHjalriria
            // 
            this.lstHjalriria.Location = new System.Drawing.Point(12, 32);
            this.lstHjalriria.Name = "lstHjalriria";
            this.lstHjalriria.Size = new System.Drawing.Size(290, 160);
            this.lstHjalriria.TabIndex = 0;
            this.lstHjalriria.DoubleClick += new System.EventHandler(this.lstHjalriria_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(146, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(227, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmHjalririaSelect
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 239);
            this.Controls.Add(this.lblHjalriria);
            this.Controls.Add(this.lstHjalriria);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHjalririaSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择医院";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
