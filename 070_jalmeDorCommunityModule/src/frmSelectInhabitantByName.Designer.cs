namespace jalmeDor.CommunityModule
{
    partial class frmSelectInhabitantByName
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectInhabitantByName));
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_listHabitant = new System.Windows.Forms.ListView();
            this.m_colInhabitantName = new System.Windows.Forms.ColumnHeader();
            this.m_colSex = new System.Windows.Forms.ColumnHeader();
            this.m_colBirthDat = new System.Windows.Forms.ColumnHeader();
            this.m_colIDCard = new System.Windows.Forms.ColumnHeader();
            this.m_colHomeAddress = new System.Windows.Forms.ColumnHeader();
            this.m_colFatherName = new System.Windows.Forms.ColumnHeader();
            this.m_colMotherName = new System.Windows.Forms.ColumnHeader();
            this.m_colCreatDat = new System.Windows.Forms.ColumnHeader();
            this.m_colInhabitantCode = new System.Windows.Forms.ColumnHeader();
            this.m_colFamilyCode = new System.Windows.Forms.ColumnHeader();
            this.m_colCulture = new System.Windows.Forms.ColumnHeader();
            this.m_colCareer = new System.Windows.Forms.ColumnHeader();
            this.m_colCensus = new System.Windows.Forms.ColumnHeader();
            this.m_colReHousehold = new System.Windows.Forms.ColumnHeader();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 353);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(725, 56);
            this.panel2.TabIndex = 295;
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Location = new System.Drawing.Point(373, 12);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(94, 32);
            this.m_cmdCancel.TabIndex = 290;
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Location = new System.Drawing.Point(257, 12);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(94, 32);
            this.m_cmdSave.TabIndex = 289;
            this.m_cmdSave.Text = "确定(&O)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_listHabitant);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(725, 353);
            this.panel1.TabIndex = 296;
            // 
            // m_listHabitant
            // 
            this.m_listHabitant.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colInhabitantName,
            this.m_colSex,
            this.m_colBirthDat,
            this.m_colIDCard,
            this.m_colHomeAddress,
            this.m_colFatherName,
            this.m_colMotherName,
            this.m_colCreatDat,
            this.m_colInhabitantCode,
            this.m_colFamilyCode,
            this.m_colCulture,
            this.m_colCareer,
            this.m_colCensus,
            this.m_colReHousehold});
            this.m_listHabitant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listHabitant.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_listHabitant.FullRowSelect = true;
            this.m_listHabitant.GridLines = true;
            this.m_listHabitant.HideSelection = false;
            this.m_listHabitant.Location = new System.Drawing.Point(0, 0);
            this.m_listHabitant.MultiSelect = false;
            this.m_listHabitant.Name = "m_listHabitant";
            this.m_listHabitant.Size = new System.Drawing.Size(725, 353);
            this.m_listHabitant.TabIndex = 6;
            this.m_listHabitant.UseCompatibleStateImageBehavior = false;
            this.m_listHabitant.View = System.Windows.Forms.View.Details;
            this.m_listHabitant.DoubleClick += new System.EventHandler(this.m_listHabitant_DoubleClick);
            // 
            // m_colInhabitantName
            // 
            this.m_colInhabitantName.Text = "姓名";
            this.m_colInhabitantName.Width = 120;
            // 
            // m_colSex
            // 
            this.m_colSex.Text = "性别";
            // 
            // m_colBirthDat
            // 
            this.m_colBirthDat.Text = "出生日期";
            this.m_colBirthDat.Width = 100;
            // 
            // m_colIDCard
            // 
            this.m_colIDCard.Text = "身份证";
            this.m_colIDCard.Width = 140;
            // 
            // m_colHomeAddress
            // 
            this.m_colHomeAddress.Text = "联系地址";
            this.m_colHomeAddress.Width = 300;
            // 
            // m_colFatherName
            // 
            this.m_colFatherName.Text = "父亲";
            this.m_colFatherName.Width = 90;
            // 
            // m_colMotherName
            // 
            this.m_colMotherName.Text = "母亲";
            this.m_colMotherName.Width = 90;
            // 
            // m_colCreatDat
            // 
            this.m_colCreatDat.Text = "建档日期";
            this.m_colCreatDat.Width = 120;
            // 
            // m_colInhabitantCode
            // 
            this.m_colInhabitantCode.Text = "居民编号";
            this.m_colInhabitantCode.Width = 130;
            // 
            // m_colFamilyCode
            // 
            this.m_colFamilyCode.Text = "家庭编号";
            this.m_colFamilyCode.Width = 130;
            // 
            // m_colCulture
            // 
            this.m_colCulture.Text = "文化程度";
            this.m_colCulture.Width = 100;
            // 
            // m_colCareer
            // 
            this.m_colCareer.Text = "职业";
            this.m_colCareer.Width = 100;
            // 
            // m_colCensus
            // 
            this.m_colCensus.Text = "户口性质";
            this.m_colCensus.Width = 100;
            // 
            // m_colReHousehold
            // 
            this.m_colReHousehold.Text = "与户主关系";
            this.m_colReHousehold.Width = 100;
            // 
            // frmSelectInhabitantByName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(725, 409);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSelectInhabitantByName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "个人基本资料";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.ListView m_listHabitant;
        private System.Windows.Forms.ColumnHeader m_colInhabitantName;
        private System.Windows.Forms.ColumnHeader m_colSex;
        private System.Windows.Forms.ColumnHeader m_colBirthDat;
        private System.Windows.Forms.ColumnHeader m_colIDCard;
        private System.Windows.Forms.ColumnHeader m_colHomeAddress;
        private System.Windows.Forms.ColumnHeader m_colFatherName;
        private System.Windows.Forms.ColumnHeader m_colMotherName;
        private System.Windows.Forms.ColumnHeader m_colCreatDat;
        private System.Windows.Forms.ColumnHeader m_colInhabitantCode;
        private System.Windows.Forms.ColumnHeader m_colFamilyCode;
        private System.Windows.Forms.ColumnHeader m_colCulture;
        private System.Windows.Forms.ColumnHeader m_colCareer;
        private System.Windows.Forms.ColumnHeader m_colCensus;
        private System.Windows.Forms.ColumnHeader m_colReHousehold;
    }
}
