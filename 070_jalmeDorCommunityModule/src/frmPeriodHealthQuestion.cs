/*
 * Edits a resident's periodic health check records: the upper fields hold one check, and the lower
 * grid lists every check stored for the resident series kept in the hidden label m_lblSeries. All
 * data access goes through the controller that CreateController builds, which the handlers here
 * cast to clsCtl_PeriodHealthQuestion. Clicking a grid row copies that record into the fields and
 * keeps its id_int in the hidden label m_lblFlag. Save and Delete then reload the grid from the
 * series. On close, the grid's table is handed back to objInhabitantEdit, which must therefore be
 * set before the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    public partial class frmPeriodHealthQuestion : jalmeDor.Base.Gui.frmMDI_Child_Base, jalmeDor.CommunitySystem.IWorkItem
    {
        #region IWorkItem 成员

        /// <summary>
        /// Explicit IWorkItem member that only brings the form forward through Form.Activate; it is
        /// distinct from the public Active method, which does the one-time control setup.
        /// </summary>
        void jalmeDor.CommunitySystem.IWorkItem.Activate()
        {
            base.Activate();
        }

        #endregion

        private string m_intOccupation;
        private string m_strName = null;
        private string m_strSEX_VCHR = null;
        private string m_intSex = null;
        private string m_strBirthday = null;
        private string m_strMemberFileCode = null;
        private string m_strOccupation = null;
        private string m_strSeries = "";
        private DataTable m_dtbPeriod;
        /// <summary>
        /// Owning editor that receives this form's grid table on close, both as its grid source and
        /// as dtbPeriodHealth; it is dereferenced without a null check.
        /// </summary>
        internal ctlInhabitantHealthRecordsEdit objInhabitantEdit;

        public frmPeriodHealthQuestion()
        {
            // InitializeComponent must run first, because Active configures controls that it
            // creates.
            this.InitializeComponent();
            this.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.Active();
        }
        public override void CreateController()
        {
            // Every cast to clsCtl_PeriodHealthQuestion in this form depends on this assignment.
            this.objController = new clsCtl_PeriodHealthQuestion();
            this.objController.Set_GUI_Apperance(this);
        }

        public string M_strName
        {
            get { return this.m_txtName.Text; }
            set { this.m_txtName.Text = value; }
        }
        public string M_strSex
        {
            get { return this.m_txtSex.Text; }
            set { this.m_txtSex.Text = value; }
        }
        public string M_intSex
        {
            // Value is the stored code from the list box's save field (DICTID_CHR), while Text is
            // the displayed name, so M_strSex and M_intSex can differ for the same selection.
            get { return this.m_txtSex.Value; }
            set { this.m_txtSex.Value = value; }
        }
       
        public string M_strBirthday
        {
            get { return this.m_dtpBirthday.Text; }
            set { this.m_dtpBirthday.Text = value; }
        }
        public string M_strMemberFileCode
        {
            get { return this.m_txtMemberFileCode.Text; }
            set { this.m_txtMemberFileCode.Text = value; }
        }
        public string M_strOccupation
        {
            get { return this.m_txtOccupation.Text; }
            set { this.m_txtOccupation.Text = value; }
        }
        public string M_intOccupation
        {
            get { return this.m_txtOccupation.Value; }
            set { this.m_txtOccupation.Value = value; }
        }
        /// <summary>
        /// The series lives in an invisible label's Text; m_mthSelectPeriodHealth parses it with
        /// long.Parse, so it must hold digits before Save or Delete runs, or a FormatException is
        /// thrown.
        /// </summary>
        public string M_strSeries
        {
            get { return this.m_lblSeries.Text; }
            set { this.m_lblSeries.Text = value; }
        }
        public DataTable M_dtbPeriod
        {
            // The getter is a direct cast, so it only works while the grid is bound to a DataTable
            // (or null).
            get { return (DataTable)m_dgvPeriodHeath.DataSource; }
            set { m_dgvPeriodHeath.DataSource = value; }
        }
        #region IWorkItem 成员

        /// <summary>
        /// 初始化方法
        /// </summary>
        public void Active()
        {
            this.m_mthInitListViewTextBox();
            this.m_mthInitJumpControls();

           
        }
        public void Clear()
        {
            this.m_mthClear();
        }
        public void Delete()
        {
            if (MessageBox.Show("确定要删除吗？", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A result above zero counts as success; zero or a negative value goes to the
                // failure message, and the fields stay as they were.
                long lngRes = ((clsCtl_PeriodHealthQuestion)objController).m_lngDeletePeriodHealthQuestion();
                if (lngRes > 0)
                {
                    MessageBox.Show("删除成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The fields are cleared before the reload so that m_lblFlag no longer holds
                    // the id of the deleted row.
                    m_mthClear();
                    m_mthSelectPeriodHealth();
                }
                else
                {
                    MessageBox.Show("删除失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        public void Exit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string ItemName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void Save()
        {
            ((clsCtl_PeriodHealthQuestion)objController).m_lngAddPeriodHealthQuestion();
            // The grid is rebuilt from the database after the add call, so a new record appears
            // only if the controller actually stored it.
            m_mthSelectPeriodHealth();
        }

        public string Title
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        ///快捷键
        /// </summary>
        /// <param name="e"></param>
        public void onKeyDown(System.Windows.Forms.KeyEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 初始化跳转控件
        /// </summary>
        private void m_mthInitJumpControls()
        {
            CommunitySystem.clsCtl_Public objPublic = new jalmeDor.CommunitySystem.clsCtl_Public();
            // The array order is the Enter-key path: each Enter moves focus to the next control in
            // the list, from check date through to diagnosis.
            objPublic.m_mthJumpControl(((Form)base.FindForm()), new Control[] { m_dtpCheckDate, m_txtDoctor, 
                m_cboFeel, m_txtNotFeel, 
                m_txtStature, m_txtAvoirdupois,m_txtShrink, m_txtExtend, 
                m_txtHeart, m_txtLung, m_txtLiver, m_txtSpleen, m_txtOther, 
                m_txtTestImage,m_chkAbnormity,m_txtMainHealth,m_txtHealthCare,
                m_txtHerbalist,m_txtDiagnose }, Keys.Enter, false);
            // Both helpers are applied to the whole form, not just to the controls in the jump
            // list.
            objPublic.m_mthSetControlHighLight(this, System.Drawing.Color.Moccasin);
            objPublic.m_mthSelectAllText(this);
        }

        private void m_mthInitListViewTextBox()
        {
            //这部分是为listView设置数据源及相关特修
            Ehr.Control.clsColumns_VO[] objListColumns;
            //存放数据

            objListColumns = new Ehr.Control.clsColumns_VO[]{
                                                    new Ehr.Control.clsColumns_VO("编码","DICTID_CHR",HorizontalAlignment.Left,40),
                                                    new Ehr.Control.clsColumns_VO("拼音码","PYCODE_CHR",HorizontalAlignment.Left,60),
                                                     new Ehr.Control.clsColumns_VO("类型","DICTNAME_VCHR",HorizontalAlignment.Left,80)
                                                  };
            // The column field names must match the columns in the table returned by the matching
            // GetListDataSource handler. Occupation and herbalist use the same three-column
            // layout.
            this.m_txtOccupation.m_mthInitListView(objListColumns);

          
            objListColumns = new Ehr.Control.clsColumns_VO[]{
                                                    new Ehr.Control.clsColumns_VO("编码","DICTID_CHR",HorizontalAlignment.Left,50),
                                                    new Ehr.Control.clsColumns_VO("性别","DICTNAME_VCHR",HorizontalAlignment.Left,80)
                                                  };
            this.m_txtSex.m_mthInitListView(objListColumns);

      
            objListColumns = new Ehr.Control.clsColumns_VO[]{
                                                    new Ehr.Control.clsColumns_VO("工号","empno_chr",HorizontalAlignment.Left,50),
                                                    new Ehr.Control.clsColumns_VO("拼音码","pycode_chr",HorizontalAlignment.Left,60),
                                                      new Ehr.Control.clsColumns_VO("姓名","lastname_vchr",HorizontalAlignment.Left,80)
                                                  };
            this.m_txtDoctor.m_mthInitListView(objListColumns);
            objListColumns = new Ehr.Control.clsColumns_VO[]{
                                                    new Ehr.Control.clsColumns_VO("编码","DICTID_CHR",HorizontalAlignment.Left,40),
                                                    new Ehr.Control.clsColumns_VO("拼音码","PYCODE_CHR",HorizontalAlignment.Left,60),
                                                     new Ehr.Control.clsColumns_VO("类型","DICTNAME_VCHR",HorizontalAlignment.Left,80)
                                                  };
            this.m_txtHerbalist.m_mthInitListView(objListColumns);

        }
     
        /// <summary>
        /// Wired to the list box's GetListDataSource event in the designer; the controller fills
        /// the out table, and whatever it leaves there (possibly null) becomes the list's data.
        /// </summary>
        private DataTable m_txtOccupation_GetListDataSource()
        {
            DataTable dtbTemp = null;
            ((clsCtl_PeriodHealthQuestion)objController).m_mthGetOccupation(out dtbTemp);

            return dtbTemp;
        }
        private DataTable m_txtDoctor_GetListDataSource()
        {
            DataTable dtbTemp = null;
            ((clsCtl_PeriodHealthQuestion)objController).m_mthGetInvestigator(out dtbTemp);

            return dtbTemp;
        }

        private DataTable m_txtHerbalist_GetListDataSource()
        {
            DataTable dtbTemp = null;
            ((clsCtl_PeriodHealthQuestion)objController).m_mthGetHerbalist(out  dtbTemp);

            return dtbTemp;
        }
      
        private DataTable m_txtSex_GetListDataSource()
        {
            DataTable dtbTemp = null;
            ((clsCtl_PeriodHealthQuestion)objController).m_mthGetSex(out  dtbTemp);

            return dtbTemp;
        }


        private void m_mthSelectPeriodHealth()
        {
            // A fresh table is passed by ref, so the controller can fill it or replace it; the
            // grid is then rebound to the result.
            DataTable dt = new DataTable();
            ((clsCtl_PeriodHealthQuestion)objController).m_mthSelectPeriodHealthQuestion(ref dt, long.Parse(this.M_strSeries));
            this.m_dgvPeriodHeath.DataSource = dt;
        }

        private void m_mthClear()
        {
            // Spaces in place of the digit slots blank the masked date while keeping the literal
            // year, month and day characters of its mask.
            m_dtpCheckDate.Text = "    年  月  日";
            m_txtDoctor.Text = "";
            // Text and Value are both cleared on each list box, so a stale code cannot remain
            // behind an empty display name.
            m_txtDoctor.Value = "";
            m_cboFeel.Text = "";
            m_txtNotFeel.Text = "";
            m_txtStature.Text = "";
            m_txtAvoirdupois.Text = "";
            m_txtShrink.Text = "";
            m_txtExtend.Text = "";
            m_txtHeart.Text = "";
            m_txtLung.Text = "";
            m_txtLiver.Text = "";
            m_txtSpleen.Text = "";
            m_txtOther.Text = "";
            m_txtTestImage.Text = "";
            m_chkAbnormity.Checked = false;
            m_txtMainHealth.Text = "";
            m_txtHealthCare.Text = "";
            m_txtHerbalist.Text = "";
            m_txtHerbalist.Value = "";
            m_txtDiagnose.Text = "";
            m_lblFlag.Text = "";
        }

        private void frmPeriodHealthQuestion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shares the same DataTable instance with the owning editor rather than a copy, so
            // later changes to it show in both places.
            DataTable dtbRes = (DataTable)this.m_dgvPeriodHeath.DataSource;
            this.objInhabitantEdit.m_dgvPeriodHeath.DataSource = dtbRes;
            this.objInhabitantEdit.dtbPeriodHealth = dtbRes;
        }

        private void m_txtStature_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.', Enter ('\r') and Backspace (0x08) get through; for example 'a' or
            // '-' is swallowed by setting Handled. Pasted text does not raise KeyPress.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.' && e.KeyChar != '\r') && e.KeyChar != 0x08)
            {
                m_txtStature.Focus();
                e.Handled = true;
            }

        }

        private void m_txtAvoirdupois_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.' && e.KeyChar != '\r') && e.KeyChar != 0x08)
            {
                m_txtAvoirdupois.Focus();
                e.Handled = true;
            }
        }

        private void m_txtShrink_KeyPress(object sender, KeyPressEventArgs e)
        {
           // The '.' passes here, but the TextChanged handler parses whole numbers only, so typing
           // "120." is trimmed back to "120" there.
           if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.' && e.KeyChar != '\r') && e.KeyChar != 0x08)
            {
                m_txtShrink.Focus();
                e.Handled = true;
            }

        }

        private void m_txtExtend_KeyPress(object sender, KeyPressEventArgs e)
        {
           if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.' && e.KeyChar != '\r') && e.KeyChar != 0x08)
            {
                m_txtExtend.Focus();
                e.Handled = true;
            }

        }

        private void m_dgvPeriodHeath_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column-header row, which has no bound item.
            if (e.RowIndex != -1)
            {
                DataRowView dataRow = (DataRowView)m_dgvPeriodHeath.Rows[e.RowIndex].DataBoundItem;
                // Rows without a resident file number are ignored, and the current field values
                // stay untouched.
                if (String.IsNullOrEmpty(dataRow["memberfilecodeid_chr"].ToString()))
                {
                    return;
                }  

                // Reformatted into the same year-month-day pattern as the picker's mask so the
                // masked text lines up; a null or unparsable date throws here.
                m_dtpCheckDate.Text = Convert.ToDateTime(dataRow["checkdate_dat"].ToString()).ToString("yyyy年MM月dd日");
                m_txtDoctor.Text = dataRow["lastname_vchr"].ToString();
                m_txtDoctor.Value = dataRow["maindoctor_vchr"].ToString();
                // The stored value is used as an index into the three designer items, 0 to 2; a
                // non-numeric value throws, and an index outside 0 to 2 throws.
                m_cboFeel.SelectedIndex = int.Parse(dataRow["feelself_vchr"].ToString());
                m_txtNotFeel.Text = dataRow["unwell_vchr"].ToString();
                m_txtStature.Text = dataRow["stature_int"].ToString();
                m_txtAvoirdupois.Text = dataRow["avoirdupois_int"].ToString();
                m_txtShrink.Text = dataRow["shrink_int"].ToString();
                m_txtExtend.Text = dataRow["extend_int"].ToString();
                m_txtHeart.Text = dataRow["heart_vchr"].ToString();
                m_txtLung.Text = dataRow["lung_vchr"].ToString();
                m_txtLiver.Text = dataRow["liver_vchr"].ToString();
                m_txtSpleen.Text = dataRow["spleen_vchr"].ToString();
                m_txtOther.Text = dataRow["other_vchr"].ToString();
                m_txtTestImage.Text = dataRow["testimage_vchr"].ToString();
                m_txtMainHealth.Text = dataRow["mainhealth_vchr"].ToString();
                // The abnormal box is not stored directly: it is checked exactly when the main
                // health problem text is non-empty.
                if (m_txtMainHealth.Text != null && m_txtMainHealth.Text != "")
                {
                    m_chkAbnormity.Checked = true;
                }
                else
                {
                    m_chkAbnormity.Checked = false;
                }
                m_txtHealthCare.Text = dataRow["healthcare_vchr"].ToString();
                // The display name comes from the joined dictname_vchr column, and the code from
                // herbalistdoctor_vchr, matching the list box's show and save fields.
                m_txtHerbalist.Text = dataRow["dictname_vchr"].ToString();
                m_txtHerbalist.Value = dataRow["herbalistdoctor_vchr"].ToString();
                m_txtDiagnose.Text = dataRow["diagnose_vchr"].ToString();
                // m_lblFlag receives this row's id, while m_mthClear empties it.
                m_lblFlag.Text = dataRow["id_int"].ToString();
            }
        }
        private void m_cmdNewMake_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Save();
        }
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which already hands the table back; the lines after it
            // assign the same table again.
            this.Close();
            DataTable dtbRes = (DataTable)this.m_dgvPeriodHeath.DataSource;
            this.objInhabitantEdit.m_dgvPeriodHeath.DataSource = dtbRes;
            this.objInhabitantEdit.dtbPeriodHealth = dtbRes;
        }
        private void m_txtShrink_TextChanged(object sender, EventArgs e)
        {
            this.m_txtShrink.ForeColor = System.Drawing.Color.Black;
            try
            {
                // Empty text counts as 0, which is below 90, so an empty box is colored red even
                // though no digits show.
                int intValue = m_txtShrink.Text == "" ? 0 : System.Convert.ToInt32(m_txtShrink.Text.ToString());
                // Values from 90 to 139 inclusive stay black and anything else turns red; for
                // example 145 is red and 120 is black.
                if (intValue > 139 || intValue < 90)
                {
                    this.m_txtShrink.ForeColor = System.Drawing.Color.Red;
                }

            }
            catch (System.Exception)
            {

                // Drops the last character of the trimmed text. For "120." the parse fails, the
                // text becomes "120", and setting Text raises this handler again, where "120"
                // parses cleanly.
                if (m_txtShrink.Text.ToString().Trim().Length > 1)
                {
                    m_txtShrink.Text = m_txtShrink.Text.ToString().Trim().Substring(0, m_txtShrink.Text.ToString().Trim().Length - 1);
                }
                else
                {
                    m_txtShrink.Text = "";
                }
                MessageBox.Show("该文本框中只能输入数字！");

            }
        }

        private void m_txtExtend_TextChanged(object sender, EventArgs e)
        {
            this.m_txtExtend.ForeColor = System.Drawing.Color.Black;
            try
            {
                int intValue = m_txtExtend.Text == "" ? 0 : System.Convert.ToInt32(m_txtExtend.Text.ToString());
                // The normal band is 60 to 89 inclusive; for example 95 or 55 turns red and 75
                // stays black, and empty text is again treated as 0.
                if (intValue > 89 || intValue < 60)
                {
                    this.m_txtExtend.ForeColor = System.Drawing.Color.Red;
                }

            }
            catch (System.Exception)
            {
                // Same recovery as the systolic box: the last character is removed, or the box is
                // emptied when one character or less remains, and then the digits-only message is
                // shown.
                if (m_txtExtend.Text.ToString().Trim().Length > 1)
                {
                    m_txtExtend.Text = m_txtExtend.Text.ToString().Trim().Substring(0, m_txtExtend.Text.ToString().Trim().Length - 1);
                }
                else
                {
                    m_txtExtend.Text = "";
                }
                MessageBox.Show("该文本框中只能输入数字！");

            }
        }
    }
}
