/*
 * A pick-list form for family records. The user types a householder name or family record number,
 * and the controller clsCtl_SelectFamilyRecordsByDouble runs the search and binds its result table
 * to m_dgvFamily. Pressing OK or double-clicking a row copies that row into the calling
 * ctlFamilyHealthRecordsEdit editor, loads the household's members into the editor's m_dgvMember,
 * and then closes the form. The record must be copied before the member query runs, because the
 * member query reads the family record number that the copy writes into the editor. The public
 * overloads repeat the copy and member load for callers that hold their own editor, grid, table
 * and controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    public class frmSelectFamilyRecordsByDouble : frmMDI_Child_Base
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtNameOrId;
        private System.Windows.Forms.Button m_btnFind;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
        /// <summary>
        /// Internal rather than private, so code elsewhere in the assembly can reach this grid. Its
        /// columns are fixed in InitializeComponent, and SERIESID_INT and definerecordno_vchr are
        /// hidden.
        /// </summary>
        internal System.Windows.Forms.DataGridView m_dgvFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn SERIESID_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAMILYRECORDID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn definerecordno_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn HOUSEHOLDERNAME_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PHONE_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PROVINCE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CITY;
        private System.Windows.Forms.DataGridViewTextBoxColumn COUNTRY;
        /// <summary>
        /// Bound to the data column "committe", the same lower-case name the fill methods read.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn COMMITE;
        private System.Windows.Forms.DataGridViewTextBoxColumn STREET;
        /// <summary>
        /// Despite its name, InitializeComponent binds this column to ADDRESS_ROAD_VCHR.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ADDRESS_PLACE_VCHR;
        /// <summary>
        /// The editor that receives the chosen record. Only the one-argument constructor sets it,
        /// and the OK and double-click paths write into it.
        /// </summary>
        private ctlFamilyHealthRecordsEdit objFamilyRecord = null;
        private System.ComponentModel.IContainer components = null;

        public frmSelectFamilyRecordsByDouble(ctlFamilyHealthRecordsEdit p_Family)
        {
            InitializeComponent();
            // Only the designer columns are shown. The result table can still carry extra columns,
            // such as the id and house-detail fields, which the fill methods read from the
            // DataRow.
            m_dgvFamily.AutoGenerateColumns = false;
            objFamilyRecord = p_Family;
        }
        /// <summary>
        /// Leaves objFamilyRecord null, so selecting a row with this constructor needs an editor
        /// assigned some other way first.
        /// </summary>
        public frmSelectFamilyRecordsByDouble()
        {
            InitializeComponent();
            m_dgvFamily.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Override of the base form's controller hook. It creates this form's controller and
        /// passes the form to Set_GUI_Apperance, and every handler below casts objController back
        /// to this type.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_SelectFamilyRecordsByDouble();
            ((clsCtl_SelectFamilyRecordsByDouble)objController).Set_GUI_Apperance(this);
        }       

        /// <summary>
        /// Sends the raw text box contents to the controller, which binds the grid.
        /// m_mthFillDataToText later reads the matching rows from the controller's m_dtbResult.
        /// </summary>
        private void m_btnFind_Click(object sender, EventArgs e)
        {          
            ((clsCtl_SelectFamilyRecordsByDouble)objController).m_mthBinderToGrid(this.m_txtNameOrId.Text);
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Must run first, because m_mthFillDataToMemberGrid queries members by the record
            // number this call writes into the editor.
            this.m_mthFillDataToText();

            this.m_mthFillDataToMemberGrid();
            this.Close();
        }
        /// <summary>
        /// Copies one result row into the editor. With no result table, or an empty one, it copies
        /// nothing, and the member load that follows then uses whatever record number the editor
        /// already holds.
        /// </summary>
        private void m_mthFillDataToText()
        {
            DataTable dt = ((clsCtl_SelectFamilyRecordsByDouble)objController).m_dtbResult;
            if (dt != null && dt.Rows.Count > 0)
            {
                // The row is taken from the current grid row's bound item, so a sorted grid still
                // yields the chosen household. A cell must be current.
                DataRowView drv = this.m_dgvFamily.CurrentRow.DataBoundItem as DataRowView;
                // When the grid item is not a DataRowView, it falls back to the table row at the
                // current cell's index, which matches only while the grid order equals the table
                // order.
                DataRow dr = drv != null ? drv.Row : dt.Rows[this.m_dgvFamily.CurrentCell.RowIndex];
                // Lower-case names still match the upper-case result columns, because the DataRow
                // name lookup falls back to a case-insensitive match.
                objFamilyRecord.m_txtFamilyRecordID.Text = dr["familyrecordid_chr"].ToString();
                objFamilyRecord.m_txtUserDefineCode.Text = dr["definerecordno_vchr"].ToString();
                objFamilyRecord.m_txtHouseHolderName.Text = dr["householdername_vchr"].ToString();
                objFamilyRecord.m_txtPhone.Text = dr["phone_vchr"].ToString();
                objFamilyRecord.m_txtProvince.Text = dr["province"].ToString();
                // Each coded field gets a pair: its display name in Text and the matching id
                // column from the same row in Value.
                objFamilyRecord.m_txtProvince.Value = dr["address_provinceid_int"].ToString();
                objFamilyRecord.m_txtCity.Text = dr["city"].ToString();
                objFamilyRecord.m_txtCity.Value = dr["address_cityid_int"].ToString();
                objFamilyRecord.m_txtContry.Text = dr["country"].ToString();
                objFamilyRecord.m_txtContry.Value = dr["address_conid_int"].ToString();
                objFamilyRecord.m_txtStreet.Text = dr["street"].ToString();
                objFamilyRecord.m_txtStreet.Value = dr["address_streetid_int"].ToString();
                objFamilyRecord.m_txtCommittee.Text = dr["committe"].ToString();
                objFamilyRecord.m_txtCommittee.Value = dr["address_committeeid_int"].ToString();
                objFamilyRecord.m_txtMemberCount.Text = dr["membercount_int"].ToString();
                objFamilyRecord.m_txtHousType.Text = dr["housetype"].ToString();
                objFamilyRecord.m_txtHousType.Value = dr["houstypeid_vchr"].ToString();
                objFamilyRecord.m_txtHouseArea.Text = dr["housearea_int"].ToString();
                objFamilyRecord.m_txtFuel.Text = dr["fueltype"].ToString();
                objFamilyRecord.m_txtFuel.Value = dr["fueltypeid_vchr"].ToString();
                objFamilyRecord.m_txtToilet.Text = dr["toilettype"].ToString();
                objFamilyRecord.m_txtToilet.Value = dr["toilettypeid_vchr"].ToString();
                objFamilyRecord.m_txtFamilyEarning.Text = dr["familyearning"].ToString();
                objFamilyRecord.m_txtFamilyEarning.Value = dr["familyearning_int"].ToString();
                objFamilyRecord.m_txtMedicalInstitutionDistance.Text = dr["distance"].ToString();
                objFamilyRecord.m_txtMedicalInstitutionDistance.Value = dr["distanceid_vchr"].ToString();
                objFamilyRecord.m_txtDoctor.Text = dr["dutydoctor"].ToString();
                objFamilyRecord.m_txtDoctor.Value = dr["dutydoctorid_chr"].ToString();
                objFamilyRecord.m_txtRecorder.Text = dr["creator"].ToString();
                objFamilyRecord.m_txtRecorder.Value = dr["creatorid_chr"].ToString();
                // The record date must hold a date string Convert.ToDateTime can parse. It is
                // shown in the year-month-day form used throughout, e.g. 2010-03-05 becomes
                // 2010年03月05日.
                objFamilyRecord.m_dtpRecordDate.Text = Convert.ToDateTime(dr["recorddate_dat"].ToString()).ToString("yyyy年MM月dd日");
                // Any value other than the text "0" counts as moved. For example, "1" checks the
                // box, and so does an empty value.
                objFamilyRecord.m_chkIsMove.Checked = (dr["ismove_int"].ToString() == "0" ? false : true);
                string strMoveDate = dr["movedate_dat"].ToString();
                 // A record that has not moved shows a blank year-month-day placeholder. A moved
                 // record with an empty move date keeps the picker's current text, and otherwise
                 // the move date is formatted like the record date.
                 if (!objFamilyRecord.m_chkIsMove.Checked)
                objFamilyRecord.m_dtpMoveDate.Text = "  年 月 日";
                else
                    objFamilyRecord.m_dtpMoveDate.Text = strMoveDate == "" ? objFamilyRecord.m_dtpMoveDate.Text : Convert.ToDateTime(strMoveDate).ToString("yyyy年MM月dd日");
            }
        }

        /// <summary>
        /// Same copy as the private fill, but for a caller that supplies its own editor, grid and
        /// result table. The same bound-row and current-cell rules apply.
        /// </summary>
        public void m_mthFillDataToText(ctlFamilyHealthRecordsEdit objFamilyRecordAtName, DataGridView m_dgvFamily, DataTable dt)
        {
            // Same guard as the private fill: with no rows, the editor is left unchanged.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRowView drv = m_dgvFamily.CurrentRow.DataBoundItem as DataRowView;
                DataRow dr = drv != null ? drv.Row : dt.Rows[m_dgvFamily.CurrentCell.RowIndex];
                objFamilyRecordAtName.m_txtFamilyRecordID.Text = dr["familyrecordid_chr"].ToString();
                objFamilyRecordAtName.m_txtUserDefineCode.Text = dr["definerecordno_vchr"].ToString();
                objFamilyRecordAtName.m_txtHouseHolderName.Text = dr["householdername_vchr"].ToString();
                objFamilyRecordAtName.m_txtPhone.Text = dr["phone_vchr"].ToString();
                objFamilyRecordAtName.m_txtProvince.Text = dr["province"].ToString();
                objFamilyRecordAtName.m_txtProvince.Value = dr["address_provinceid_int"].ToString();
                objFamilyRecordAtName.m_txtCity.Text = dr["city"].ToString();
                objFamilyRecordAtName.m_txtCity.Value = dr["address_cityid_int"].ToString();
                objFamilyRecordAtName.m_txtContry.Text = dr["country"].ToString();
                objFamilyRecordAtName.m_txtContry.Value = dr["address_conid_int"].ToString();
                objFamilyRecordAtName.m_txtStreet.Text = dr["street"].ToString();
                objFamilyRecordAtName.m_txtStreet.Value = dr["address_streetid_int"].ToString();
                objFamilyRecordAtName.m_txtCommittee.Text = dr["committe"].ToString();
                objFamilyRecordAtName.m_txtCommittee.Value = dr["address_committeeid_int"].ToString();
                objFamilyRecordAtName.m_txtMemberCount.Text = dr["membercount_int"].ToString();
                objFamilyRecordAtName.m_txtHousType.Text = dr["housetype"].ToString();
                objFamilyRecordAtName.m_txtHousType.Value = dr["houstypeid_vchr"].ToString();
                objFamilyRecordAtName.m_txtHouseArea.Text = dr["housearea_int"].ToString();
                objFamilyRecordAtName.m_txtFuel.Text = dr["fueltype"].ToString();
                objFamilyRecordAtName.m_txtFuel.Value = dr["fueltypeid_vchr"].ToString();
                objFamilyRecordAtName.m_txtToilet.Text = dr["toilettype"].ToString();
                objFamilyRecordAtName.m_txtToilet.Value = dr["toilettypeid_vchr"].ToString();
                objFamilyRecordAtName.m_txtFamilyEarning.Text = dr["familyearning"].ToString();
                objFamilyRecordAtName.m_txtFamilyEarning.Value = dr["familyearning_int"].ToString();
                objFamilyRecordAtName.m_txtMedicalInstitutionDistance.Text = dr["distance"].ToString();
                objFamilyRecordAtName.m_txtMedicalInstitutionDistance.Value = dr["distanceid_vchr"].ToString();
                objFamilyRecordAtName.m_txtDoctor.Text = dr["dutydoctor"].ToString();
                objFamilyRecordAtName.m_txtDoctor.Value = dr["dutydoctorid_chr"].ToString();
                objFamilyRecordAtName.m_txtRecorder.Text = dr["creator"].ToString();
                objFamilyRecordAtName.m_txtRecorder.Value = dr["creatorid_chr"].ToString();
                objFamilyRecordAtName.m_dtpRecordDate.Text = Convert.ToDateTime(dr["recorddate_dat"].ToString()).ToString("yyyy年MM月dd日");
                objFamilyRecordAtName.m_chkIsMove.Checked = (dr["ismove_int"].ToString() == "0" ? false : true);
                string strMoveDate = dr["movedate_dat"].ToString();
                // Same move-date rule as the private fill: placeholder when not moved, current
                // text kept when the move date is empty.
                if (!objFamilyRecordAtName.m_chkIsMove.Checked)
                    objFamilyRecordAtName.m_dtpMoveDate.Text = "  年 月 日";
                else
                    objFamilyRecordAtName.m_dtpMoveDate.Text = strMoveDate == "" ? objFamilyRecordAtName.m_dtpMoveDate.Text : Convert.ToDateTime(strMoveDate).ToString("yyyy年MM月dd日");
            }
        }

        /// <summary>
        /// Closes without writing anything into the editor.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same sequence as OK. The row comes from the grid's current row, not from e.RowIndex.
        /// </summary>
        private void m_dgvFamily_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.m_mthFillDataToText();
            
            this.m_mthFillDataToMemberGrid();
            this.Close();
        }

        /// <summary>
        /// Replaces the editor's member grid with the members of the record number now in the
        /// editor.
        /// </summary>
        private void m_mthFillDataToMemberGrid()
        {
            // The table is passed by ref, so the controller may fill it or replace it. The null
            // check below covers a replacement with null.
            DataTable dt = new DataTable();
            ((clsCtl_SelectFamilyRecordsByDouble)objController).m_lngGetAllMembersOneFamily(objFamilyRecord.m_txtFamilyRecordID.Text, ref dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Keeps the member grid's own designed columns instead of generating one for each
                // data column.
                objFamilyRecord.m_dgvMember.AutoGenerateColumns = false;
                objFamilyRecord.m_dgvMember.DataSource = dt.DefaultView;
            }
            else
            {
                // No members, or no table, clears any members shown from an earlier record.
                objFamilyRecord.m_dgvMember.DataSource = null;
            }
        }

        /// <summary>
        /// Member load driven by a caller-supplied controller and editor, so another screen can
        /// refresh members without using this form's own controller or editor.
        /// </summary>
        public void m_mthFillDataToMemberGrid(ctlFamilyHealthRecordsEdit objFamilyRecordAtName, clsCtl_SelectFamilyRecordsByDouble objCtlSelectFamilyByDouble)
        {
            DataTable dt = new DataTable();
            objCtlSelectFamilyByDouble.m_lngGetAllMembersOneFamily(objFamilyRecordAtName.m_txtFamilyRecordID.Text, ref dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                objFamilyRecordAtName.m_dgvMember.AutoGenerateColumns = false;
                objFamilyRecordAtName.m_dgvMember.DataSource = dt.DefaultView;
            }
            else
            {
                objFamilyRecordAtName.m_dgvMember.DataSource = null;
            }
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base form disposes the
        /// controls.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectFamilyRecordsByDouble));
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtNameOrId = new System.Windows.Forms.TextBox();
            this.m_btnFind = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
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
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamily)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入户主姓名或家庭档案号";
            this.m_txtNameOrId.Location = new System.Drawing.Point(222, 13);
            this.m_txtNameOrId.Name = "m_txtNameOrId";
            this.m_txtNameOrId.Size = new System.Drawing.Size(178, 23);
            this.m_txtNameOrId.TabIndex = 1;
            this.m_btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnFind.Location = new System.Drawing.Point(783, 147);
            this.m_btnFind.Name = "m_btnFind";
            this.m_btnFind.Size = new System.Drawing.Size(79, 27);
            this.m_btnFind.TabIndex = 2;
            this.m_btnFind.Text = "查找";
            this.m_btnFind.UseVisualStyleBackColor = true;
            this.m_btnFind.Click += new System.EventHandler(this.m_btnFind_Click);
            this.m_btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOK.Location = new System.Drawing.Point(783, 203);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(79, 27);
            this.m_btnOK.TabIndex = 4;
            this.m_btnOK.Text = "确定";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCancel.Location = new System.Drawing.Point(783, 258);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(79, 27);
            this.m_btnCancel.TabIndex = 5;
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            this.m_dgvFamily.AllowUserToAddRows = false;
            this.m_dgvFamily.AllowUserToResizeRows = false;
            this.m_dgvFamily.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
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
            this.m_dgvFamily.GridColor = System.Drawing.Color.FromArgb(248,248,248);
            this.m_dgvFamily.Location = new System.Drawing.Point(5, 48);
            this.m_dgvFamily.Name = "m_dgvFamily";
            this.m_dgvFamily.ReadOnly = true;
            this.m_dgvFamily.RowHeadersVisible = false;
            this.m_dgvFamily.RowTemplate.Height = 23;
            this.m_dgvFamily.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvFamily.Size = new System.Drawing.Size(761, 385);
            this.m_dgvFamily.TabIndex = 3;
            this.m_dgvFamily.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvFamily_CellDoubleClick);
            this.SERIESID_INT.DataPropertyName = "SERIESID_INT";
            this.SERIESID_INT.HeaderText = "序列号";
            this.SERIESID_INT.Name = "SERIESID_INT";
            this.SERIESID_INT.ReadOnly = true;
            this.SERIESID_INT.Visible = false;
            this.FAMILYRECORDID_CHR.DataPropertyName = "FAMILYRECORDID_CHR";
            this.FAMILYRECORDID_CHR.HeaderText = "家庭档案号";
            this.FAMILYRECORDID_CHR.Name = "FAMILYRECORDID_CHR";
            this.FAMILYRECORDID_CHR.ReadOnly = true;
            this.FAMILYRECORDID_CHR.Width = 115;
            this.definerecordno_vchr.DataPropertyName = "definerecordno_vchr";
            this.definerecordno_vchr.HeaderText = "自定义家庭号";
            this.definerecordno_vchr.Name = "definerecordno_vchr";
            this.definerecordno_vchr.ReadOnly = true;
            this.definerecordno_vchr.Visible = false;
            this.definerecordno_vchr.Width = 110;
            this.HOUSEHOLDERNAME_VCHR.DataPropertyName = "HOUSEHOLDERNAME_VCHR";
            this.HOUSEHOLDERNAME_VCHR.HeaderText = "姓名";
            this.HOUSEHOLDERNAME_VCHR.Name = "HOUSEHOLDERNAME_VCHR";
            this.HOUSEHOLDERNAME_VCHR.ReadOnly = true;
            this.HOUSEHOLDERNAME_VCHR.Width = 78;
            this.PHONE_VCHR.DataPropertyName = "PHONE_VCHR";
            this.PHONE_VCHR.HeaderText = "电话";
            this.PHONE_VCHR.Name = "PHONE_VCHR";
            this.PHONE_VCHR.ReadOnly = true;
            this.PHONE_VCHR.Width = 85;
            this.PROVINCE.DataPropertyName = "PROVINCE";
            this.PROVINCE.HeaderText = "省";
            this.PROVINCE.Name = "PROVINCE";
            this.PROVINCE.ReadOnly = true;
            this.PROVINCE.Width = 80;
            this.CITY.DataPropertyName = "CITY";
            this.CITY.HeaderText = "市";
            this.CITY.Name = "CITY";
            this.CITY.ReadOnly = true;
            this.CITY.Width = 80;
            this.COUNTRY.DataPropertyName = "COUNTRY";
            this.COUNTRY.HeaderText = "区/县";
            this.COUNTRY.Name = "COUNTRY";
            this.COUNTRY.ReadOnly = true;
            this.COUNTRY.Width = 80;
            this.COMMITE.DataPropertyName = "committe";
            this.COMMITE.HeaderText = "居委会";
            this.COMMITE.Name = "COMMITE";
            this.COMMITE.ReadOnly = true;
            this.COMMITE.Width = 90;
            this.STREET.DataPropertyName = "STREET";
            this.STREET.HeaderText = "街道";
            this.STREET.Name = "STREET";
            this.STREET.ReadOnly = true;
            this.STREET.Width = 90;
            this.ADDRESS_PLACE_VCHR.DataPropertyName = "ADDRESS_ROAD_VCHR";
            this.ADDRESS_PLACE_VCHR.HeaderText = "地址";
            this.ADDRESS_PLACE_VCHR.Name = "ADDRESS_PLACE_VCHR";
            this.ADDRESS_PLACE_VCHR.ReadOnly = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(885, 458);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_dgvFamily);
            this.Controls.Add(this.m_btnFind);
            this.Controls.Add(this.m_txtNameOrId);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectFamilyRecordsByDouble";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查找家庭档案";
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFamily)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
