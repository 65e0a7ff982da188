/*
 * Lets the user set each family member's relation to the householder through a drop-down filled
 * from a relation table, then save it through a controller. The constructor binds the member and
 * relation tables to the grid. Save passes the work to the controller. Exit reports through
 * DialogResult whether any save succeeded.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Pub;
using jalmeDor.Base.Gui;
using System.Data;

namespace jalmeDor.CommunityModule
{
    public partial class frmModifyRelation : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 自定义属性
        /// <summary>
        /// Built in CreateController, so that must run before Save is clicked.
        /// </summary>
        private clsCtl_ModifyRelation m_objController;
        internal DataTable m_dtbMemberTable;
        internal DataTable m_dtbRelationTable;
        internal string m_strFamilyCode;
        /// <summary>
        /// Set after the first successful save and never cleared, so Exit can report that data
        /// changed.
        /// </summary>
        internal bool m_blnIsChanged;
        internal int m_intCount;
        #endregion

        #region Override
        public override void CreateController()
        {
            base.CreateController();

            m_objController = new clsCtl_ModifyRelation();
            m_objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region "属性"
        internal string _m_strHouseHolderCodeOrigin;
        public string m_strHouseHolderCodeOrigin
        {
            get { return _m_strHouseHolderCodeOrigin; }
            set { _m_strHouseHolderCodeOrigin = value; }
        }
        #endregion

        #region 构造函数

        public frmModifyRelation()
        {
            InitializeComponent();
            m_intCount = 0;
            // Only the designer's columns appear; each binds to the member table through its
            // DataPropertyName, and other table columns stay hidden.
            m_dgvMember.AutoGenerateColumns = false;
            m_blnIsChanged = false;
        }

        public frmModifyRelation(string p_strFamilyCode, DataTable p_dtbMemberTable, DataTable p_dtbRelationTable)
            : this()
        {
            m_strFamilyCode = p_strFamilyCode;
            m_dtbMemberTable = p_dtbMemberTable;
            m_dtbRelationTable = p_dtbRelationTable;

            // Display and value are both dictname_vchr, so the relation name itself is written
            // into rehouseholder_vchr.
            m_colMemberRelation.DisplayMember = "dictname_vchr";
            m_colMemberRelation.ValueMember = "dictname_vchr";
            m_colMemberRelation.DataSource = m_dtbRelationTable;

            m_dgvMember.DataSource = m_dtbMemberTable;            
            // Marks every row Unchanged, so only edits made in this dialog count as row changes.
            m_dtbMemberTable.AcceptChanges();
        }
        
        #endregion

        private void m_dgvMember_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Suppresses the grid's default error dialog, for example when a stored relation is
            // not among the drop-down values.
            e.Cancel = true;
        }

        #region 界面控制
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // A result of 1 means success and -1 failure; any other value shows no message and
            // leaves m_blnIsChanged as it was.
            int p_intResult = m_objController.m_blnUpdateRelation();

            if (p_intResult == 1)
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_blnIsChanged = true;
            }
            else if (p_intResult == -1)
            {
                MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Yes if any save succeeded while the dialog was open, even if a later one failed;
            // otherwise No.
            if (m_blnIsChanged)
                this.DialogResult = DialogResult.Yes;
            else
                this.DialogResult = DialogResult.No;
            this.Close();
        }        

        /// <summary>
        /// Hover turns the button orange with white text; the leave handler below restores the
        /// normal colors.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((System.Windows.Forms.Button)sender).FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            ((System.Windows.Forms.Button)sender).ForeColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
        }
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Button)sender).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Button)sender).ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        }
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((System.Windows.Forms.Button)sender).FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
        }
        #endregion

    }
}
