/*
 * Runs one health-check scheme's result entry. The top box shows the scheme header, the left grid
 * lists the scheme's residents, and the right box edits the selected resident's results. Loading
 * and saving go through clsCtl_CheckSchemeImport, which is built with this control and holds the
 * shared tables m_dtCheckMember (the resident list) and m_dtEmployee (the doctor list). This code
 * moves values between those value objects and the fields, and it filters the resident table's
 * DefaultView. After each filter change it hands the current row back to the controller, so the
 * right panel always follows the grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using jalmeDor.CommunitySystem;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlCheckSchemeImport : ctlCSBaseControl, IWorkItem
    {
        private clsCtl_CheckSchemeImport m_objController;
        /// <summary>
        /// Set to 1 by the constructor, so the first Activate does the one-time setup, then resets
        /// it to 0 so later activations skip that setup.
        /// </summary>
        private int m_intIsInit = 0;
        private string _m_strSchemeId;
        /// <summary>
        /// Holds a scheme id set before activation; Activate reads the backing field and loads that
        /// scheme when it is not null or empty.
        /// </summary>
        public string m_strSchmeId
        {
            get { return _m_strSchemeId; }
            set
            {
                _m_strSchemeId = value;
            }
        }

        public ctlCheckSchemeImport()
        {
            InitializeComponent();
            m_objController = new clsCtl_CheckSchemeImport(this);
            m_intIsInit = 1;
            // Both grids bind only through the designer columns' DataPropertyName, so extra table
            // columns are not added as visible columns.
            m_dgvCheckResult.AutoGenerateColumns = false;
            m_dgvMember.AutoGenerateColumns = false;
        }

        public void Activate()
        {
            if (m_intIsInit == 1)
            {
                m_mthInitTxtList();
                // Passes the four free-text result boxes to the inherited m_mthSetTemplate.
                m_mthSetTemplate(new Control[] { m_txtCheckOther, m_txtDiagnose, m_txtCureOption, m_txtTreamment });
                m_intIsInit = 0;
            }
            if (!string.IsNullOrEmpty(_m_strSchemeId))
            {
                m_objController.m_mthFindSchemeId(_m_strSchemeId);
            }
            // Setting the index raises SelectedIndexChanged only when it differs from the current
            // one. On the first activation it moves from -1 to 0, which clears the text box and
            // the row filter.
            m_cboFilter.SelectedIndex = 0;
            m_cboSee.SelectedIndex = 0;
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Exit()
        {
            // Removes the control from its hosting form before disposing it, so the form no longer
            // holds a disposed child.
            Form parentForm = this.FindForm();
            parentForm.Controls.Remove(this);
            this.Dispose();
        }

        public string ItemName
        {
            // ItemName is the designer Name and Title is the AccessibleDescription set in the
            // designer.
            get { return this.Name; }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public void onKeyDown(KeyEventArgs e)
        {

        }

        #region  初始化
        internal void m_mthInitTxtList()
        {
            // Defines the drop-down columns of the doctor picker: job number, name and pinyin
            // code, with widths 60, 120 and 60. The field names match m_strFieldsArr in the
            // designer.
            clsColumns_VO[] objColumnsVO = new clsColumns_VO[3];
            objColumnsVO[0] = new clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 60);
            objColumnsVO[1] = new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 120);
            objColumnsVO[2] = new clsColumns_VO("拼音码", "pycode_chr", HorizontalAlignment.Left, 60);

            m_txtListDutyDoc.m_mthInitListView(objColumnsVO);
        }

        private DataTable m_txtListDutyDoc_GetListDataSource()
        {
            // Feeds the picker from the controller's employee table, returning null while that
            // table has not been loaded.
            if (m_objController.m_dtEmployee == null) return null;
            return m_objController.m_dtEmployee;
        }
        #endregion 

        #region 录入程序行为
        internal void m_mthSetCheckScheme(clsCheckScheme_VO p_objRecord)
        {
            // A null record blanks all eight header fields instead of failing.
            if (p_objRecord == null)
            {
                m_mthClear();
                return;
            }
            m_txtCheckSchemeId.Text = p_objRecord.m_strCheckSchemeId_chr;
            m_txtSchemeArea.Text = p_objRecord.m_strCheckArea;
            m_txtCheckType.Text = p_objRecord.m_strCheckType_chr;
            m_txtCheckAddress.Text = p_objRecord.m_strCheckAddress_vchr;
            m_txtStartDat.Text = p_objRecord.m_strStartDat_dat;
            m_txtEndDat.Text = p_objRecord.m_strEndDat_dat;
            m_txtNotifyDat.Text = p_objRecord.m_strNotifyDat_dat;
            m_txtRemark.Text = p_objRecord.m_strRemark_vchr;
        }

        internal void m_mthClear()
        {
            m_txtCheckSchemeId.Text = "";
            m_txtSchemeArea.Text = "";
            m_txtCheckType.Text = "";
            m_txtCheckAddress.Text = "";
            m_txtStartDat.Text = "";
            m_txtEndDat.Text = "";
            m_txtNotifyDat.Text = "";
            m_txtRemark.Text = "";
        }

        internal void m_thClearCheckResult()
        {
            m_txtCheckOther.Text = "";
            m_txtDiagnose.Text = "";
            m_txtCureOption.Text = "";
            m_txtTreamment.Text = "";
            m_dtpCheckDat.Text = "";
            m_txtListDutyDoc.Text = "";
            m_txtListDutyDoc.Value = "";
        }

        /// <summary>
        /// Loads the resident's saved results and then fills in defaults. An unset date reads back
        /// as the bare mask "    年  月  日" and is replaced with today's date in the mask's format.
        /// An empty doctor name becomes the logged-in employee's name and id.
        /// </summary>
        internal void m_mthSetCheckMember(clsCheckInhabitant_VO p_objRecord)
        {
            m_txtInhabitantId.Text = p_objRecord.m_strInhabitantId_vchr;
            m_txtName.Text = p_objRecord.m_strInhabitantName;
            m_txtDiagnose.Text = p_objRecord.m_strCheckResult_vchr;
            m_txtCureOption.Text = p_objRecord.m_strOpinion_vchr;
            m_dtpCheckDat.Text = p_objRecord.m_strCheckDat_dat;
            m_txtCheckOther.Text = p_objRecord.m_strOtherCheck_vchr;
            m_txtTreamment.Text = p_objRecord.m_strTreatMent_vchr;
            m_txtListDutyDoc.Text = p_objRecord.m_strCheckDocName;
            m_txtListDutyDoc.Value = p_objRecord.m_strCheckDocId_chr;
            if (m_dtpCheckDat.Text == "    年  月  日")
            {
                m_dtpCheckDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            }
            if (m_txtListDutyDoc.Text == string.Empty)
            {
                m_txtListDutyDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                m_txtListDutyDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            }
        }

        /// <summary>
        /// Copies only the editable result fields into the caller's record. Id, name and the other
        /// fields are left as they were.
        /// </summary>
        internal void m_mthGetCheckMember(ref clsCheckInhabitant_VO p_objRecord)
        {
            p_objRecord.m_strCheckResult_vchr = m_txtDiagnose.Text;
            p_objRecord.m_strOpinion_vchr = m_txtCureOption.Text;
            p_objRecord.m_strOtherCheck_vchr = m_txtCheckOther.Text;
            p_objRecord.m_strTreatMent_vchr = m_txtTreamment.Text;
            p_objRecord.m_strCheckDat_dat = m_dtpCheckDat.Text;
            p_objRecord.m_strCheckDocName = m_txtListDutyDoc.Text;
            p_objRecord.m_strCheckDocId_chr = m_txtListDutyDoc.Value;
        }

        /// <summary>
        /// The sense is inverted: it returns true when input is missing. It shows a message for the
        /// first failing check only. The bare mask fails the date check, and so does a filled mask
        /// that DateTime.TryParse rejects. After that, the name and the id from the picker must
        /// both be non-empty.
        /// </summary>
        internal bool m_blnCheckNotNull()
        {
            DateTime l_datCheckDat;
            if (m_dtpCheckDat.Text == "    年  月  日" || !DateTime.TryParse(m_dtpCheckDat.Text, out l_datCheckDat))
            {
                MessageBox.Show("请输入检查日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            if (string.IsNullOrEmpty(m_txtListDutyDoc.Text) || string.IsNullOrEmpty(m_txtListDutyDoc.Value))
            {
                MessageBox.Show("请选择检查者！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }
        #endregion 

        #region  程序行为
        private void m_txtCheckSchemeId_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return with a non-empty scheme id starts a search; other keys and an empty box
            // do nothing.
            if (string.IsNullOrEmpty(m_txtCheckSchemeId.Text)) return;
            if (e.KeyCode == Keys.Return)
            {
                m_objController.m_mthFindSchemeId(m_txtCheckSchemeId.Text);
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSave();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {            
            this.Exit();
        }

        private void m_cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the search column clears the old search text.
            m_txtFilter.Text = "";
        }

        /// <summary>
        /// Escapes text for a DataView LIKE pattern. The characters [, ], * and % are wrapped in
        /// brackets so they match literally, and a single quote is doubled to stay inside the
        /// quoted string. For example, a%b becomes a[%]b and O'x becomes O''x.
        /// </summary>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            StringBuilder sbValue = new StringBuilder();
            foreach (char chValue in p_strValue)
            {
                if (chValue == '[' || chValue == ']' || chValue == '*' || chValue == '%')
                    sbValue.Append('[').Append(chValue).Append(']');
                else if (chValue == '\'')
                    sbValue.Append("''");
                else
                    sbValue.Append(chValue);
            }
            return sbValue.ToString();
        }

        private void m_txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (string.IsNullOrEmpty(m_txtFilter.Text)) return;
                // Nothing happens until the resident table is loaded and has rows.
                if (m_objController.m_dtCheckMember == null || m_objController.m_dtCheckMember.Rows.Count <= 0) return;
                string strFilter = m_strEscapeLikeValue(m_txtFilter.Text);
                // Index 0 searches resident ids, 1 names and 2 disease names, each as a contains
                // match. Any other index, such as -1, falls back to names. The text filter
                // replaces any filter set by m_cboSee rather than combining with it.
                switch (m_cboFilter.SelectedIndex)
                {
                    case 0:
                        m_objController.m_dtCheckMember.DefaultView.RowFilter = "inhabitantid_vchr like '%" + strFilter + "%'";
                        break;
                    case 1:
                        m_objController.m_dtCheckMember.DefaultView.RowFilter = "inhabitantname_vchr like '%" + strFilter + "%'";
                        break;
                    case 2:
                        m_objController.m_dtCheckMember.DefaultView.RowFilter = "diseasename_vchr like '%" + strFilter + "%'";
                        break;
                    default:
                        m_objController.m_dtCheckMember.DefaultView.RowFilter = "inhabitantname_vchr like '%" + strFilter + "%'";
                        break;
                }
                // Called directly so the right panel shows whichever row is current after
                // filtering.
                m_dgvMember_SelectionChanged(null, null);
            }
        }

        private void m_cmdReturn_Click(object sender, EventArgs e)
        {
            // Clears the row filter and resets both selectors. When m_cboSee was not already 0,
            // its handler also runs and clears the filter again.
            if (m_objController.m_dtCheckMember == null || m_objController.m_dtCheckMember.Rows.Count <= 0) return;
            m_objController.m_dtCheckMember.DefaultView.RowFilter = "";
            m_cboSee.SelectedIndex = 0;
            m_txtFilter.Text = "";
            m_dgvMember_SelectionChanged(null, null);
        }

        private void m_cboSee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_objController.m_dtCheckMember == null || m_objController.m_dtCheckMember.Rows.Count <= 0) return;
            // Index 0 shows all rows, 1 keeps rows that have a checkdoctorid, and 2 keeps rows
            // without one. This replaces any text filter.
            switch (m_cboSee.SelectedIndex)
            {
                case 0:
                    m_objController.m_dtCheckMember.DefaultView.RowFilter = "";
                    break;
                case 1:
                    m_objController.m_dtCheckMember.DefaultView.RowFilter = "checkdoctorid is not null";
                    break;
                case 2:
                    m_objController.m_dtCheckMember.DefaultView.RowFilter = "checkdoctorid is null";
                    break;
            }                        
            m_dgvMember_SelectionChanged(null,null);
        }

        private void m_dgvMember_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the filtered view is empty. The controller is then not
            // called and the right panel keeps its old values.
            if (m_dgvMember.CurrentRow == null) return;
            // The bound item is a DataRowView because the grid is bound to the controller's
            // DataTable; the underlying DataRow is passed on.
            m_objController.m_mthCellClick(((DataRowView)(m_dgvMember.CurrentRow.DataBoundItem)).Row);
        }

        private void m_cmsiLCTJJG_Click(object sender, EventArgs e)
        {
            // Opens the modal history dialog for the selected resident's id, with an empty string
            // as the second argument.
            if (m_dgvMember.SelectedRows.Count > 0)
            {
                string strInhabitantId = m_dgvMember.SelectedRows[0].Cells["m_colInhabitantId"].Value.ToString();
                frmCheckResultHistory frmcheckResult = new frmCheckResultHistory(strInhabitantId, "");
                frmcheckResult.ShowDialog();
            }
        }

        private void m_dgvMember_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void m_dgvMember_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking cell content opens the same history dialog as the context menu.
            m_cmsiLCTJJG_Click(null,null);
        }

        #endregion

        #region 按钮事件
        /// <summary>
        /// Shared hover style for the flat buttons: orange background with white text and a darker
        /// orange border.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the resting look, matching the ForeColor and Silver border set in the designer.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        /// <summary>
        /// Shows the same orange while the button is pressed.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        #endregion 
    }
}
