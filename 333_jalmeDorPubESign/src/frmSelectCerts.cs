using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pub.ESign
{
	/// <summary>
	/// 选择证书：Key 盘中有多张证书时由用户选一张
	/// </summary>
	public class frmSelectCerts : System.Windows.Forms.Form
	{
		/// <summary>
		/// 证书名称列表，顺序与 Key 盘中的证书一致
		/// </summary>
		public System.Windows.Forms.ComboBox cmbCertsName;
		private System.Windows.Forms.Label lblCerts;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// 选中的证书位置，从 1 开始（与证书集合的下标一致）；未选时为 0
		/// </summary>
		public int intSelectCerts = 0;

		public frmSelectCerts()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblCerts = new System.Windows.Forms.Label();
			this.cmbCertsName = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCerts
			// 
			this.lblCerts.Location = new System.Drawing.Point(12, 15);
			this.lblCerts.Name = "lblCerts";
			this.lblCerts.Size = new System.Drawing.Size(60, 20);
			this.lblCerts.Text = "证书：";
			this.lblCerts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbCertsName
			// 
			this.cmbCertsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCertsName.Location = new System.Drawing.Point(78, 15);
			this.cmbCertsName.Name = "cmbCertsName";
			this.cmbCertsName.Size = new System.Drawing.Size(230, 20);
			this.cmbCertsName.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(152, 52);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(233, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			// 
			// frmSelectCerts
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(322, 90);
			this.Controls.Add(this.lblCerts);
			this.Controls.Add(this.cmbCertsName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectCerts";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择证书";
			this.Load += new System.EventHandler(this.frmSelectCerts_Load);
			this.ResumeLayout(false);
		}

		private void frmSelectCerts_Load(object sender, System.EventArgs e)
		{
			if (this.cmbCertsName.Items.Count > 0 && this.cmbCertsName.SelectedIndex < 0)
			{
				this.cmbCertsName.SelectedIndex = 0;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (this.cmbCertsName.SelectedIndex < 0)
			{
				MessageBox.Show("请选择证书", "电子签名", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			this.intSelectCerts = this.cmbCertsName.SelectedIndex + 1;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
