using jalmeDor.Pub;
using jalmeDor.Base.Gui;
namespace jalmeDor.CommunityModule
{
    partial class frmModifyRelation
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModifyRelation));
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_dgvMember = new System.Windows.Forms.DataGridView();
            this.m_colMemberID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMemberCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMemberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMemberSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMemberAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colMemberRelation = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMember)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdExit.Location = new System.Drawing.Point(292, 12);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(110, 37);
            this.m_cmdExit.TabIndex = 296;
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdSave.Location = new System.Drawing.Point(127, 12);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 37);
            this.m_cmdSave.TabIndex = 295;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            // 
            // m_dgvMember
            // 
            this.m_dgvMember.AllowUserToAddRows = false;
            this.m_dgvMember.AllowUserToDeleteRows = false;
            this.m_dgvMember.AllowUserToResizeColumns = false;
            this.m_dgvMember.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvMember.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvMember.ColumnHeadersHeight = 28;
            this.m_dgvMember.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvMember.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colMemberID,
            this.m_colMemberCode,
            this.m_colMemberName,
            this.m_colMemberSex,
            this.m_colMemberAge,
            this.m_colMemberRelation});
            this.m_dgvMember.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_dgvMember.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvMember.EnableHeadersVisualStyles = false;
            this.m_dgvMember.Location = new System.Drawing.Point(0, 0);
            this.m_dgvMember.MultiSelect = false;
            this.m_dgvMember.Name = "m_dgvMember";
            this.m_dgvMember.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dgvMember.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvMember.RowTemplate.Height = 23;
            this.m_dgvMember.Size = new System.Drawing.Size(530, 318);
            this.m_dgvMember.TabIndex = 297;
            this.m_dgvMember.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvMember_DataError);
            // 
            // m_colMemberID
            // 
            this.m_colMemberID.HeaderText = "m_lngSeqID";
            this.m_colMemberID.Name = "m_colMemberID";
            this.m_colMemberID.ReadOnly = true;
            this.m_colMemberID.Visible = false;
            this.m_colMemberID.Width = 120;
            // 
            // m_colMemberCode
            // 
            this.m_colMemberCode.DataPropertyName = "inhabitantcode_chr";
            this.m_colMemberCode.HeaderText = "居民编号";
            this.m_colMemberCode.Name = "m_colMemberCode";
            this.m_colMemberCode.ReadOnly = true;
            this.m_colMemberCode.Width = 120;
            // 
            // m_colMemberName
            // 
            this.m_colMemberName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_colMemberName.DataPropertyName = "inhabitantname_vchr";
            this.m_colMemberName.HeaderText = "居民姓名";
            this.m_colMemberName.Name = "m_colMemberName";
            this.m_colMemberName.ReadOnly = true;
            // 
            // m_colMemberSex
            // 
            this.m_colMemberSex.DataPropertyName = "sex";
            this.m_colMemberSex.HeaderText = "性别";
            this.m_colMemberSex.Name = "m_colMemberSex";
            this.m_colMemberSex.ReadOnly = true;
            this.m_colMemberSex.Width = 60;
            // 
            // m_colMemberAge
            // 
            this.m_colMemberAge.DataPropertyName = "birthdate_vchr";
            this.m_colMemberAge.HeaderText = "出生日期";
            this.m_colMemberAge.Name = "m_colMemberAge";
            this.m_colMemberAge.ReadOnly = true;
            this.m_colMemberAge.Width = 110;
            // 
            // m_colMemberRelation
            // 
            this.m_colMemberRelation.DataPropertyName = "rehouseholder_vchr";
            this.m_colMemberRelation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_colMemberRelation.HeaderText = "与户主关系";
            this.m_colMemberRelation.MaxDropDownItems = 15;
            this.m_colMemberRelation.Name = "m_colMemberRelation";
            this.m_colMemberRelation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colMemberRelation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colMemberRelation.Width = 120;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdSave);
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 318);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 63);
            this.panel1.TabIndex = 298;
            // 
            // frmModifyRelation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdExit;
            this.ClientSize = new System.Drawing.Size(530, 381);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_dgvMember);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(536, 413);
            this.Name = "frmModifyRelation";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改与户主关系";
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMember)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Button m_cmdSave;
        internal System.Windows.Forms.DataGridView m_dgvMember;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colMemberID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colMemberCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colMemberName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colMemberSex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colMemberAge;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_colMemberRelation;
        private System.Windows.Forms.Panel panel1;
    }
}
