namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    partial class frmElecSelectTerminal
    {
        private System.ComponentModel.IContainer components = null;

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
            this.dgvTerminal = new System.Windows.Forms.DataGridView();
            this.colTerminalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminal)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTerminal
            // 
            this.dgvTerminal.AllowUserToAddRows = false;
            this.dgvTerminal.AllowUserToDeleteRows = false;
            this.dgvTerminal.AutoGenerateColumns = false;
            this.dgvTerminal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTerminalCode,
            this.colTerminalName,
            this.colDeptName,
            this.colPosition});
            this.dgvTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTerminal.MultiSelect = false;
            this.dgvTerminal.Name = "dgvTerminal";
            this.dgvTerminal.ReadOnly = true;
            this.dgvTerminal.RowHeadersVisible = false;
            this.dgvTerminal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTerminal.TabIndex = 0;
            // 
            // columns
            // 
            this.colTerminalCode.DataPropertyName = "TERMINALCODE";
            this.colTerminalCode.HeaderText = "终端编码";
            this.colTerminalCode.Name = "colTerminalCode";
            this.colTerminalCode.Width = 120;
            this.colTerminalName.DataPropertyName = "TERMINALNAME";
            this.colTerminalName.HeaderText = "终端名称";
            this.colTerminalName.Name = "colTerminalName";
            this.colTerminalName.Width = 150;
            this.colDeptName.DataPropertyName = "DEPARTMENTNAME";
            this.colDeptName.HeaderText = "科室";
            this.colDeptName.Name = "colDeptName";
            this.colDeptName.Width = 120;
            this.colPosition.DataPropertyName = "INSTALLATIONPOSITIOR";
            this.colPosition.HeaderText = "安装位置";
            this.colPosition.Name = "colPosition";
            this.colPosition.Width = 150;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Height = 44;
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(380, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(470, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmElecSelectTerminal
            // 
            this.ClientSize = new System.Drawing.Size(560, 360);
            this.Controls.Add(this.dgvTerminal);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmElecSelectTerminal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择本机终端";
            this.Load += new System.EventHandler(this.frmElecSelectTerminal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminal)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvTerminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeptName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPosition;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
