/*
 * Dialog for searching households by the text in m_txtNameOrId, which the label prompts as a
 * householder name or family record number. It copies one chosen household's codes and address
 * parts into the edit control that the opener supplies through M_objFamilyRecord. The
 * clsCtl_InhabitantEditFamilyCodeSelect controller created in CreateController runs the search
 * once on Load and again on each Find click, and keeps its result in m_dtbResult. OK and a grid
 * double-click both copy the current row through m_mthFillDataToText and then close the form;
 * Cancel closes it without copying.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Data;

namespace jalmeDor.CommunityModule
{
    public class frmInhabitantEditFamilyCodeSelect : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal System.Windows.Forms.DataGridView m_dgvFamily;
        private System.Windows.Forms.TextBox m_txtNameOrId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnFind;
        /// <summary>
        /// Target of the copy; it must be assigned through M_objFamilyRecord before OK or a
        /// double-click, because m_mthFillDataToText writes into its text boxes whenever the result
        /// has rows.
        /// </summary>
        private ctlInhabitantHealthRecordsEdit objFamilyRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn SERIESID_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAMILYRECORDID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn definerecordno_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn HOUSEHOLDERNAME_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PHONE_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PROVINCE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn COUNTRY;
        private System.Windows.Forms.DataGridViewTextBoxColumn COMMITE;
        private System.Windows.Forms.DataGridViewTextBoxColumn STREET;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADDRESS_PLACE_VCHR;

        public ctlInhabitantHealthRecordsEdit M_objFamilyRecord
        {
            set { objFamilyRecord = value; }
            get { return objFamilyRecord; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmInhabitantEditFamilyCodeSelect()
        {
            InitializeComponent();
            // Set after InitializeComponent, which creates the grid. With this off, only the
            // designer columns are shown; the address id columns read in m_mthFillDataToText are
            // never displayed and stay reachable only through the bound DataRow.
            m_dgvFamily.AutoGenerateColumns = false;
        }

        public override void CreateController()
        {
            // Every handler below casts objController to clsCtl_InhabitantEditFamilyCodeSelect, so
            // the controller assigned here must keep that type.
            base.CreateController();
            objController = new clsCtl_InhabitantEditFamilyCodeSelect();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// The first search uses whatever text the box holds when the form loads; no member of this
        /// form presets it.
        /// </summary>
        private void frmInhabitantEditFamilyCodeSelect_Load(object sender, EventArgs e)
        {
            ((clsCtl_InhabitantEditFamilyCodeSelect)objController).m_mthBinderToGrid(m_txtNameOrId.Text);
        }

        private void m_dgvFamily_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The copy runs before Close, while the grid and its current row still exist.
            m_mthFillDataToText();
            this.Close();
        }

        /// <summary>
        /// The grid's current row is taken from its bound row in m_dtbResult, whatever the grid's
        /// sort order. With a null or empty result nothing is
        /// copied, yet the callers still close the dialog.
        /// </summary>
        private void m_mthFillDataToText()
        {
            DataTable m_tbl=((clsCtl_InhabitantEditFamilyCodeSelect)objController).m_dtbResult;
            if (m_tbl != null&&m_tbl.Rows.Count>0)
            {
                DataRow m_row=((DataRowView)this.m_dgvFamily.CurrentRow.DataBoundItem).Row;
                this.objFamilyRecord.m_txtFamilyFileCode.Text = m_row["familyrecordid_chr"].ToString();
                this.objFamilyRecord.m_txtUserDefineCode.Text = m_row["definerecordno_vchr"].ToString();
                this.objFamilyRecord.m_txtProvince.Text = m_row["province"].ToString();
                // Each address box gets two values: Text takes the display column and Value takes
                // the matching *id_int column. For example, the province box gets province as Text
                // and address_provinceid_int as Value.
                this.objFamilyRecord.m_txtProvince.Value = m_row["address_provinceid_int"].ToString();
                this.objFamilyRecord.m_txtCity.Text = m_row["city"].ToString();
                this.objFamilyRecord.m_txtCity.Value = m_row["address_cityid_int"].ToString();
                this.objFamilyRecord.m_txtContry.Text = m_row["country"].ToString();
                this.objFamilyRecord.m_txtContry.Value = m_row["address_conid_int"].ToString();
                this.objFamilyRecord.m_txtStreet.Text = m_row["street"].ToString();
                this.objFamilyRecord.m_txtStreet.Value = m_row["address_streetid_int"].ToString();
                // The row key is "committe", the same spelling as the COMMITE column's
                // DataPropertyName, so the result table must use that column name.
                this.objFamilyRecord.m_txtCommittee.Text = m_row["committe"].ToString();
                this.objFamilyRecord.m_txtCommittee.Value = m_row["address_committeeid_int"].ToString();
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            m_mthFillDataToText();
            this.Close();
        }

        /// <summary>
        /// Rebinds from the current box text. The result replaces m_dtbResult, which OK and
        /// double-click read afterwards.
        /// </summary>
        private void m_btnFind_Click(object sender, EventArgs e)
        {
            ((clsCtl_InhabitantEditFamilyCodeSelect)objController).m_mthBinderToGrid(m_txtNameOrId.Text);
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// In two columns the Name differs from the bound field: COMMITE binds committe, and
        /// ADDRESS_PLACE_VCHR binds ADDRESS_ROAD_VCHR. Renaming result fields must follow
        /// DataPropertyName. SERIESID_INT and definerecordno_vchr are bound but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInhabitantEditFamilyCodeSelect));
            this.m_dgvFamily = new System.Windows.Forms.DataGridView();
            this.SERIESID_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAMILYRECORDID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.definerecordno_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HOUSEHOLDERNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PHONE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PROVINCE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CITY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COUNTRY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COMMITE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STREET = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADDRESS_PLACE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtNameOrId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnFind = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamily)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvFamily
            // 
            this.m_dgvFamily.AllowUserToAddRows = false;
            this.m_dgvFamily.AllowUserToResizeRows = false;
            this.m_dgvFamily.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvFamily.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SERIESID_INT,
            this.FAMILYRECORDID_CHR,
            this.definerecordno_vchr,
            this.HOUSEHOLDERNAME_VCHR,
            this.PHONE_VCHR,
            this.PROVINCE,
            this.CITY,
            this.COUNTRY,
            this.COMMITE,
            this.STREET,
            this.ADDRESS_PLACE_VCHR});
            this.m_dgvFamily.Location = new System.Drawing.Point(9, 49);
            this.m_dgvFamily.Name = "m_dgvFamily";
            this.m_dgvFamily.ReadOnly = true;
            this.m_dgvFamily.RowHeadersVisible = false;
            this.m_dgvFamily.RowTemplate.Height = 23;
            this.m_dgvFamily.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvFamily.Size = new System.Drawing.Size(754, 382);
            this.m_dgvFamily.TabIndex = 6;
            this.m_dgvFamily.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvFamily_CellDoubleClick);
            // 
            // SERIESID_INT
            // 
            this.SERIESID_INT.DataPropertyName = "SERIESID_INT";
            this.SERIESID_INT.HeaderText = "序列号";
            this.SERIESID_INT.Name = "SERIESID_INT";
            this.SERIESID_INT.ReadOnly = true;
            this.SERIESID_INT.Visible = false;
            // 
            // FAMILYRECORDID_CHR
            // 
            this.FAMILYRECORDID_CHR.DataPropertyName = "FAMILYRECORDID_CHR";
            this.FAMILYRECORDID_CHR.HeaderText = "家庭档案号";
            this.FAMILYRECORDID_CHR.Name = "FAMILYRECORDID_CHR";
            this.FAMILYRECORDID_CHR.ReadOnly = true;
            this.FAMILYRECORDID_CHR.Width = 115;
            // 
            // definerecordno_vchr
            // 
            this.definerecordno_vchr.DataPropertyName = "definerecordno_vchr";
            this.definerecordno_vchr.HeaderText = "自定义家庭号";
            this.definerecordno_vchr.Name = "definerecordno_vchr";
            this.definerecordno_vchr.ReadOnly = true;
            this.definerecordno_vchr.Visible = false;
            this.definerecordno_vchr.Width = 110;
            // 
            // HOUSEHOLDERNAME_VCHR
            // 
            this.HOUSEHOLDERNAME_VCHR.DataPropertyName = "HOUSEHOLDERNAME_VCHR";
            this.HOUSEHOLDERNAME_VCHR.FillWeight = 115F;
            this.HOUSEHOLDERNAME_VCHR.HeaderText = "户主姓名";
            this.HOUSEHOLDERNAME_VCHR.Name = "HOUSEHOLDERNAME_VCHR";
            this.HOUSEHOLDERNAME_VCHR.ReadOnly = true;
            // 
            // PHONE_VCHR
            // 
            this.PHONE_VCHR.DataPropertyName = "PHONE_VCHR";
            this.PHONE_VCHR.HeaderText = "电话";
            this.PHONE_VCHR.Name = "PHONE_VCHR";
            this.PHONE_VCHR.ReadOnly = true;
            this.PHONE_VCHR.Width = 75;
            // 
            // PROVINCE
            // 
            this.PROVINCE.DataPropertyName = "PROVINCE";
            this.PROVINCE.HeaderText = "省";
            this.PROVINCE.Name = "PROVINCE";
            this.PROVINCE.ReadOnly = true;
            this.PROVINCE.Width = 75;
            // 
            // CITY
            // 
            this.CITY.DataPropertyName = "CITY";
            this.CITY.HeaderText = "市";
            this.CITY.Name = "CITY";
            this.CITY.ReadOnly = true;
            this.CITY.Width = 75;
            // 
            // COUNTRY
            // 
            this.COUNTRY.DataPropertyName = "COUNTRY";
            this.COUNTRY.HeaderText = "区/县";
            this.COUNTRY.Name = "COUNTRY";
            this.COUNTRY.ReadOnly = true;
            this.COUNTRY.Width = 80;
            // 
            // COMMITE
            // 
            this.COMMITE.DataPropertyName = "committe";
            this.COMMITE.HeaderText = "居委会";
            this.COMMITE.Name = "COMMITE";
            this.COMMITE.ReadOnly = true;
            this.COMMITE.Width = 80;
            // 
            // STREET
            // 
            this.STREET.DataPropertyName = "STREET";
            this.STREET.HeaderText = "街道";
            this.STREET.Name = "STREET";
            this.STREET.ReadOnly = true;
            this.STREET.Width = 75;
            // 
            // ADDRESS_PLACE_VCHR
            // 
            this.ADDRESS_PLACE_VCHR.DataPropertyName = "ADDRESS_ROAD_VCHR";
            this.ADDRESS_PLACE_VCHR.HeaderText = "地址";
            this.ADDRESS_PLACE_VCHR.Name = "ADDRESS_PLACE_VCHR";
            this.ADDRESS_PLACE_VCHR.ReadOnly = true;
            this.ADDRESS_PLACE_VCHR.Width = 75;
            // 
            // m_txtNameOrId
            // 
            this.m_txtNameOrId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtNameOrId.Location = new System.Drawing.Point(215, 12);
            this.m_txtNameOrId.Name = "m_txtNameOrId";
            this.m_txtNameOrId.Size = new System.Drawing.Size(178, 23);
            this.m_txtNameOrId.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "请输入户主姓名或家庭档案号";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(796, 257);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(79, 27);
            this.m_btnCancel.TabIndex = 9;
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.Location = new System.Drawing.Point(796, 202);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(79, 27);
            this.m_btnOK.TabIndex = 8;
            this.m_btnOK.Text = "确定";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnFind
            // 
            this.m_btnFind.Location = new System.Drawing.Point(796, 146);
            this.m_btnFind.Name = "m_btnFind";
            this.m_btnFind.Size = new System.Drawing.Size(79, 27);
            this.m_btnFind.TabIndex = 7;
            this.m_btnFind.Text = "查找";
            this.m_btnFind.UseVisualStyleBackColor = true;
            this.m_btnFind.Click += new System.EventHandler(this.m_btnFind_Click);
            // 
            // frmInhabitantEditFamilyCodeSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(887, 460);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnFind);
            this.Controls.Add(this.m_dgvFamily);
            this.Controls.Add(this.m_txtNameOrId);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInhabitantEditFamilyCodeSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询家庭";
            this.Load += new System.EventHandler(this.frmInhabitantEditFamilyCodeSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamily)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
