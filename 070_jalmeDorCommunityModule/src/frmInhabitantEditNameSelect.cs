/*
 * Dialog for searching residents by the text in m_txtNameOrId, which an opener may preset through
 * M_name. It hands the chosen resident's row to the clsCtl_InhabitantNameSelect controller, which
 * loads it into the edit control given through M_ObjInhabitantEdit. Load runs the first search,
 * and Find repeats it with the current text. Double-clicking a data row, or pressing OK with a row
 * selected, clears the edit control through the controller, fills it from that row and closes the
 * form; Cancel closes without change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Data;

namespace jalmeDor.CommunityModule
{
    public class frmInhabitantEditNameSelect : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Edit control that receives the chosen resident. It is handed to the controller on each
        /// selection rather than once at creation.
        /// </summary>
        private ctlInhabitantHealthRecordsEdit m_objInhabitantEdit;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnFind;
        private System.Windows.Forms.TextBox m_txtNameOrId;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DataGridView m_dgvMember;
        private DataGridViewTextBoxColumn m_dgvtxtInhabitanRecordID;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn m_dgvtxtName;
        private DataGridViewTextBoxColumn m_dgvtxtSex;
        private DataGridViewTextBoxColumn m_dgvtxtBirthDate;
        private DataGridViewTextBoxColumn m_dgvtxtRelation;
        private DataGridViewTextBoxColumn m_dgvtxtDomicile;
        private DataGridViewTextBoxColumn m_dgvtxtEducation;
        private DataGridViewTextBoxColumn m_dgvtxtJob;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmInhabitantEditNameSelect()
        {
            InitializeComponent();
            // Only designer columns appear. The hidden ones (seriesid_int,
            // registeredresidence_vchr, culture_vchr, occupation_vchr) are still bound, and the
            // DataRowView passed to the controller carries every column of the bound row.
            m_dgvMember.AutoGenerateColumns = false;
        }
        /// <summary>
        /// Setting this before the form loads makes the Load search use that text. A later set only
        /// changes the box until Find is clicked.
        /// </summary>
        public string M_name
        {
            set { m_txtNameOrId.Text = value; }
            get { return m_txtNameOrId.Text; }
        }

        public ctlInhabitantHealthRecordsEdit M_ObjInhabitantEdit
        {
            set { m_objInhabitantEdit = value; }
            get { return m_objInhabitantEdit; }
        }
        /// <summary>
        /// The handlers cast objController to clsCtl_InhabitantNameSelect, so the controller
        /// created here must keep that type.
        /// </summary>
        public override void CreateController()
        {
            base.CreateController();
            objController = new clsCtl_InhabitantNameSelect();
            objController.Set_GUI_Apperance(this);
        }

        private void frmInhabitantEditNameSelect_Load(object sender, EventArgs e)
        {
            ((clsCtl_InhabitantNameSelect)objController).m_mthBinderToGrid(m_txtNameOrId.Text);
        }

        private void m_dgvMember_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A column-header double-click reports RowIndex -1 and is ignored, so the form stays
            // open.
            if (e.RowIndex < 0)
                return;
            ((clsCtl_InhabitantNameSelect)objController).ObjInhabitantEdit = m_objInhabitantEdit;
            // The clicked row's own bound item is used, so the row chosen matches the row shown
            // even after the grid is sorted.
            DataRowView m_drv = (DataRowView)this.m_dgvMember.Rows[e.RowIndex].DataBoundItem;
            ((clsCtl_InhabitantNameSelect)objController).m_mthClear(m_objInhabitantEdit);
            ((clsCtl_InhabitantNameSelect)objController).m_mthFillInhabitantEdit(m_drv);
            this.Close();
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is selected when the grid is empty, so OK then does nothing and leaves the
            // form open.
            if (m_dgvMember.SelectedCells.Count == 0)
                return;
            ((clsCtl_InhabitantNameSelect)objController).ObjInhabitantEdit = m_objInhabitantEdit;
            // With FullRowSelect and MultiSelect off, every selected cell lies in one row. For
            // example, a click on the name cell of row 3 makes SelectedCells[0].RowIndex equal 3,
            // and that row's bound item is passed on.
            DataRowView m_drv = (DataRowView)this.m_dgvMember.Rows[m_dgvMember.SelectedCells[0].RowIndex].DataBoundItem;
            ((clsCtl_InhabitantNameSelect)objController).m_mthClear(m_objInhabitantEdit);
            ((clsCtl_InhabitantNameSelect)objController).m_mthFillInhabitantEdit(m_drv);
             // Clear runs before fill in both handlers. m_mthFillInhabitantEdit takes only the row
             // view, while the target reaches the controller through ObjInhabitantEdit and
             // m_mthClear.
             this.Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_btnFind_Click(object sender, EventArgs e)
        {
            ((clsCtl_InhabitantNameSelect)objController).m_mthBinderToGrid(m_txtNameOrId.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInhabitantEditNameSelect));
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnFind = new System.Windows.Forms.Button();
            this.m_txtNameOrId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dgvMember = new System.Windows.Forms.DataGridView();
            this.m_dgvtxtInhabitanRecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtSex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtBirthDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtRelation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtDomicile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtEducation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvtxtJob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMember)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCancel.Location = new System.Drawing.Point(703, 231);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(79, 27);
            this.m_btnCancel.TabIndex = 14;
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOK.Location = new System.Drawing.Point(703, 176);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(79, 27);
            this.m_btnOK.TabIndex = 13;
            this.m_btnOK.Text = "确定";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnFind
            // 
            this.m_btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnFind.Location = new System.Drawing.Point(703, 120);
            this.m_btnFind.Name = "m_btnFind";
            this.m_btnFind.Size = new System.Drawing.Size(79, 27);
            this.m_btnFind.TabIndex = 12;
            this.m_btnFind.Text = "查找";
            this.m_btnFind.UseVisualStyleBackColor = true;
            this.m_btnFind.Click += new System.EventHandler(this.m_btnFind_Click);
            // 
            // m_txtNameOrId
            // 
            this.m_txtNameOrId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtNameOrId.Location = new System.Drawing.Point(204, 14);
            this.m_txtNameOrId.Name = "m_txtNameOrId";
            this.m_txtNameOrId.Size = new System.Drawing.Size(178, 23);
            this.m_txtNameOrId.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 14);
            this.label1.TabIndex = 10;
            this.label1.Text = "请输入居民姓名或居民档案号";
            // 
            // m_dgvMember
            // 
            this.m_dgvMember.AllowUserToAddRows = false;
            this.m_dgvMember.AllowUserToDeleteRows = false;
            this.m_dgvMember.AllowUserToResizeRows = false;
            this.m_dgvMember.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvMember.ColumnHeadersHeight = 25;
            this.m_dgvMember.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dgvtxtInhabitanRecordID,
            this.Column1,
            this.m_dgvtxtName,
            this.m_dgvtxtSex,
            this.m_dgvtxtBirthDate,
            this.m_dgvtxtRelation,
            this.m_dgvtxtDomicile,
            this.m_dgvtxtEducation,
            this.m_dgvtxtJob});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvMember.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvMember.Location = new System.Drawing.Point(9, 48);
            this.m_dgvMember.MultiSelect = false;
            this.m_dgvMember.Name = "m_dgvMember";
            this.m_dgvMember.ReadOnly = true;
            this.m_dgvMember.RowHeadersVisible = false;
            this.m_dgvMember.RowTemplate.Height = 23;
            this.m_dgvMember.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvMember.Size = new System.Drawing.Size(686, 343);
            this.m_dgvMember.TabIndex = 15;
            this.m_dgvMember.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvMember_CellDoubleClick);
            // 
            // m_dgvtxtInhabitanRecordID
            // 
            this.m_dgvtxtInhabitanRecordID.DataPropertyName = "memberfilecodeid_chr";
            this.m_dgvtxtInhabitanRecordID.HeaderText = "居民健康档案号";
            this.m_dgvtxtInhabitanRecordID.Name = "m_dgvtxtInhabitanRecordID";
            this.m_dgvtxtInhabitanRecordID.ReadOnly = true;
            this.m_dgvtxtInhabitanRecordID.Width = 125;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "seriesid_int";
            this.Column1.HeaderText = "序列号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // m_dgvtxtName
            // 
            this.m_dgvtxtName.DataPropertyName = "membername_vchr";
            this.m_dgvtxtName.HeaderText = "姓名";
            this.m_dgvtxtName.Name = "m_dgvtxtName";
            this.m_dgvtxtName.ReadOnly = true;
            this.m_dgvtxtName.Width = 80;
            // 
            // m_dgvtxtSex
            // 
            this.m_dgvtxtSex.DataPropertyName = "sex";
            this.m_dgvtxtSex.HeaderText = "性别";
            this.m_dgvtxtSex.Name = "m_dgvtxtSex";
            this.m_dgvtxtSex.ReadOnly = true;
            this.m_dgvtxtSex.Width = 60;
            // 
            // m_dgvtxtBirthDate
            // 
            this.m_dgvtxtBirthDate.DataPropertyName = "birthday_dat";
            this.m_dgvtxtBirthDate.HeaderText = "出生日期";
            this.m_dgvtxtBirthDate.Name = "m_dgvtxtBirthDate";
            this.m_dgvtxtBirthDate.ReadOnly = true;
            this.m_dgvtxtBirthDate.Width = 90;
            // 
            // m_dgvtxtRelation
            // 
            this.m_dgvtxtRelation.DataPropertyName = "relationhouseholder";
            this.m_dgvtxtRelation.HeaderText = "与户主关系";
            this.m_dgvtxtRelation.Name = "m_dgvtxtRelation";
            this.m_dgvtxtRelation.ReadOnly = true;
            // 
            // m_dgvtxtDomicile
            // 
            this.m_dgvtxtDomicile.DataPropertyName = "registeredresidence_vchr";
            this.m_dgvtxtDomicile.HeaderText = "户口性质";
            this.m_dgvtxtDomicile.Name = "m_dgvtxtDomicile";
            this.m_dgvtxtDomicile.ReadOnly = true;
            this.m_dgvtxtDomicile.Visible = false;
            this.m_dgvtxtDomicile.Width = 80;
            // 
            // m_dgvtxtEducation
            // 
            this.m_dgvtxtEducation.DataPropertyName = "culture_vchr";
            this.m_dgvtxtEducation.HeaderText = "文化程序";
            this.m_dgvtxtEducation.Name = "m_dgvtxtEducation";
            this.m_dgvtxtEducation.ReadOnly = true;
            this.m_dgvtxtEducation.Visible = false;
            this.m_dgvtxtEducation.Width = 80;
            // 
            // m_dgvtxtJob
            // 
            this.m_dgvtxtJob.DataPropertyName = "occupation_vchr";
            this.m_dgvtxtJob.HeaderText = "职业";
            this.m_dgvtxtJob.Name = "m_dgvtxtJob";
            this.m_dgvtxtJob.ReadOnly = true;
            this.m_dgvtxtJob.Visible = false;
            this.m_dgvtxtJob.Width = 80;
            // 
            // frmInhabitantEditNameSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 415);
            this.Controls.Add(this.m_dgvMember);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnFind);
            this.Controls.Add(this.m_txtNameOrId);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInhabitantEditNameSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询居民";
            this.Load += new System.EventHandler(this.frmInhabitantEditNameSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvMember)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
