namespace jalmeDor.Ipd.Bed.Gui
{
    partial class frmBedUrgentApply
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblIDCard = new System.Windows.Forms.Label();
            this.lblBirth = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblInDept = new System.Windows.Forms.Label();
            this.lblOpDoctor = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cboSex = new System.Windows.Forms.ComboBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.dtpBirth = new System.Windows.Forms.DateTimePicker();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.txtInDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtOpDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.btnSave = new jalmeDor.Base.Control.UCButtonEx();
            this.btnCancel = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblName.Location = new System.Drawing.Point(24, 23);
            this.lblName.Name = "lblName";
            this.lblName.Text = "姓名：";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtName.Location = new System.Drawing.Point(110, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 25);
            this.txtName.TabIndex = 0;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblSex.Location = new System.Drawing.Point(24, 58);
            this.lblSex.Name = "lblSex";
            this.lblSex.Text = "性别：";
            // 
            // cboSex
            // 
            this.cboSex.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.cboSex.Location = new System.Drawing.Point(110, 55);
            this.cboSex.Name = "cboSex";
            this.cboSex.Size = new System.Drawing.Size(200, 25);
            this.cboSex.TabIndex = 1;
            // 
            // lblIDCard
            // 
            this.lblIDCard.AutoSize = true;
            this.lblIDCard.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblIDCard.Location = new System.Drawing.Point(24, 93);
            this.lblIDCard.Name = "lblIDCard";
            this.lblIDCard.Text = "身份证号：";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtIDCard.Location = new System.Drawing.Point(110, 90);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(200, 25);
            this.txtIDCard.TabIndex = 2;
            // 
            // lblBirth
            // 
            this.lblBirth.AutoSize = true;
            this.lblBirth.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblBirth.Location = new System.Drawing.Point(24, 128);
            this.lblBirth.Name = "lblBirth";
            this.lblBirth.Text = "出生日期：";
            // 
            // dtpBirth
            // 
            this.dtpBirth.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.dtpBirth.Location = new System.Drawing.Point(110, 125);
            this.dtpBirth.Name = "dtpBirth";
            this.dtpBirth.Size = new System.Drawing.Size(200, 25);
            this.dtpBirth.TabIndex = 3;
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblTel.Location = new System.Drawing.Point(24, 163);
            this.lblTel.Name = "lblTel";
            this.lblTel.Text = "联系电话：";
            // 
            // txtTel
            // 
            this.txtTel.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtTel.Location = new System.Drawing.Point(110, 160);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(200, 25);
            this.txtTel.TabIndex = 4;
            // 
            // lblInDept
            // 
            this.lblInDept.AutoSize = true;
            this.lblInDept.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblInDept.Location = new System.Drawing.Point(24, 198);
            this.lblInDept.Name = "lblInDept";
            this.lblInDept.Text = "入住科室：";
            // 
            // txtInDept
            // 
            this.txtInDept.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtInDept.Location = new System.Drawing.Point(110, 195);
            this.txtInDept.Name = "txtInDept";
            this.txtInDept.Size = new System.Drawing.Size(200, 25);
            this.txtInDept.TabIndex = 5;
            // 
            // lblOpDoctor
            // 
            this.lblOpDoctor.AutoSize = true;
            this.lblOpDoctor.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblOpDoctor.Location = new System.Drawing.Point(24, 233);
            this.lblOpDoctor.Name = "lblOpDoctor";
            this.lblOpDoctor.Text = "门诊医生：";
            // 
            // txtOpDoctor
            // 
            this.txtOpDoctor.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtOpDoctor.Location = new System.Drawing.Point(110, 230);
            this.txtOpDoctor.Name = "txtOpDoctor";
            this.txtOpDoctor.Size = new System.Drawing.Size(200, 25);
            this.txtOpDoctor.TabIndex = 6;
            this.cboSex.Items.AddRange(new object[] { "男", "女", "未知" });
            this.dtpBirth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBirth.CustomFormat = "yyyy-MM-dd";
            this.txtIDCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIDCard_KeyDown);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSave.Location = new System.Drawing.Point(110, 275);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnCancel.Location = new System.Drawing.Point(228, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.lblIDCard);
            this.panel1.Controls.Add(this.lblBirth);
            this.panel1.Controls.Add(this.lblTel);
            this.panel1.Controls.Add(this.lblInDept);
            this.panel1.Controls.Add(this.lblOpDoctor);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.cboSex);
            this.panel1.Controls.Add(this.txtIDCard);
            this.panel1.Controls.Add(this.dtpBirth);
            this.panel1.Controls.Add(this.txtTel);
            this.panel1.Controls.Add(this.txtInDept);
            this.panel1.Controls.Add(this.txtOpDoctor);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // frmBedUrgentApply
            // 
            this.ClientSize = new System.Drawing.Size(340, 360);
            this.Controls.Add(this.panel1);
            this.Name = "frmBedUrgentApply";
            this.Text = "门诊床位申请";
            this.Load += new System.EventHandler(this.frmBedUrgentApply_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label lblIDCard;
        private System.Windows.Forms.Label lblBirth;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Label lblInDept;
        private System.Windows.Forms.Label lblOpDoctor;
        internal System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.ComboBox cboSex;
        internal System.Windows.Forms.TextBox txtIDCard;
        internal System.Windows.Forms.DateTimePicker dtpBirth;
        internal System.Windows.Forms.TextBox txtTel;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtInDept;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtOpDoctor;
        internal jalmeDor.Base.Control.UCButtonEx btnSave;
        internal jalmeDor.Base.Control.UCButtonEx btnCancel;
        private System.Windows.Forms.Panel panel1;
    }
}
