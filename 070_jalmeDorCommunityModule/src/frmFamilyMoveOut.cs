/*
 * Shows a read-only summary of one family and lets the user either mark it as moved out or move it
 * into a new community picked through up to three cascading lookup boxes. All lookups filter the
 * same community table held by the controller, by rewriting its DefaultView.RowFilter and copying
 * the filtered rows with ToTable. The code of the community last picked is kept in the
 * controller's m_strCurrentCSCode, which each deeper level uses as its parent filter. Saving and
 * exiting are handed to the controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 功能：家庭信息迁出
    /// </summary>
    public partial class frmFamilyMoveOut : frmMDI_Child_Base
    {
        clsCtl_FamilyMoveOut m_objController;

        #region 属性

        /// <summary>
        /// Backing field for m_objListMember; being internal, other code in the same assembly can
        /// set it directly without going through the property.
        /// </summary>
        internal List<clsInhabitantRecord_VO> _m_objListMember ;
        /// <summary>
        /// 需要标记为“外迁”的家庭成员
        /// </summary>
        public List<clsInhabitantRecord_VO> m_objListMember
        {
            get { return _m_objListMember; }
            set { _m_objListMember = value; }
        }
        /// <summary>
        /// Starts at 1 and becomes 2 only in the save branch for moving into a new community;
        /// nothing in the form sets it back to 1.
        /// </summary>
        int _m_intFamilyMoveOutType = 1;//1 迁出   2   迁出成功进入新的社区中
        public int m_intFamilyMoveOutType
        {
            get { return _m_intFamilyMoveOutType; }
        }
        #endregion

        #region 构造函数

        public frmFamilyMoveOut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chained this() must leave m_objController set, since the next line dereferences it;
        /// the table is stored before m_mthDisplayView because that method filters it.
        /// </summary>
        public frmFamilyMoveOut(clsFamilyRecord_VO p_objFamily, DataTable p_dtbCommunityTable)
            : this()
        {
            m_objController.m_objFamily = p_objFamily;
            m_objController.m_dtbCommunityTable = p_dtbCommunityTable;
            m_mthDisplayView(p_objFamily);
        }

        #endregion

        #region 重写创建控制器类的方法

        public override void CreateController()
        {
            base.CreateController();
            m_objController = new clsCtl_FamilyMoveOut();
            m_objController.Set_GUI_Apperance(this);
        }

        #endregion 

        #region 自定义函数和方法

        /// <summary>
        /// 页面显示参数表里存在的数据
        /// </summary>
        /// <param name="p_objFamily">家庭对象</param>
        private void m_mthDisplayView(clsFamilyRecord_VO p_objFamily)
        {
            // Narrows the shared view to the family's current community; if no row matches,
            // m_txtCS keeps its empty text. The filter stays in place until a lookup's data source
            // method overwrites it.
            m_objController.m_dtbCommunityTable.DefaultView.RowFilter = "communitycode_chr = '" + p_objFamily.m_strcommunityCode_chr + "'";
            DataTable l_dtbTemp = m_objController.m_dtbCommunityTable.DefaultView.ToTable();
            if (l_dtbTemp.Rows.Count > 0)
                this.m_txtCS.Text = l_dtbTemp.Rows[0]["communityname_vchr"].ToString().Trim();
            this.m_txtHouseHolder.Text = p_objFamily.m_strInhabitantName.Trim();
            this.m_txtFamilyId.Text = p_objFamily.m_strFamilyCord_chr.Trim();

        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 选择“迁出至新社区”显示新社区选择控件
        /// </summary>
        private void m_rdbInNew_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbInNew.Checked)
            {
                // Only the first level is revealed here; levels two and three appear later, when
                // the level above has a selection.
                m_lblNew.Visible = m_txtNewLevel1.Visible = true; 
            }
        }

        /// <summary>
        /// 选择“迁出”隐藏新社区信息
        /// </summary>
        private void m_rdbMoveOut_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbMoveOut.Checked)
            {
                // Hides all three levels but leaves their text and the controller's
                // m_strCurrentCSCode unchanged, so switching back shows the earlier choices.
                m_lblNew.Visible = m_txtNewLevel1.Visible = m_txtNewLevel2.Visible = m_txtNewLevel3.Visible = false;
            }
        }

        /// <summary>
        /// 保存按钮事件响应
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Only the first level must be filled; picking level two or three is optional, and the
            // controller receives whatever code was selected last.
            if (m_rdbInNew.Checked && string.IsNullOrEmpty(this.m_txtNewLevel1.Text.Trim()))
            {
                MessageBox.Show("请选择要迁入的新社区", "选择社区", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_rdbMoveOut.Checked)
            {
                m_objController.m_mthMoveOut();
            }
            else
            {
                // Set before the controller call so that m_intFamilyMoveOutType already reads 2
                // while m_mthMoveInNew runs.
                _m_intFamilyMoveOutType = 2; 
                m_objController.m_mthMoveInNew();
            }
        }

        #region 新社区控件

        private DataTable m_txtNewLevel1_GetListDataSource()
        {
           // Returns null rather than an empty table when the community table is missing or has no
           // rows.
           if (m_objController.m_dtbCommunityTable == null || m_objController.m_dtbCommunityTable.Rows.Count == 0) return null;
           m_objController.m_dtbCommunityTable.DefaultView.RowFilter = "level = 1";
           return m_objController.m_dtbCommunityTable.DefaultView.ToTable();

        }

        private void m_txtNewLevel1_ItemSelectedOK(object s, EventArgs e)
        {
            m_objController.m_strCurrentCSCode = (s as txtListView).Value;
                        // On the first selection the level-two list is built; on later selections
                        // it is refilled straight from m_txtNewLevel2_GetListDataSource, which
                        // uses the code stored above.
                        if (m_txtNewLevel2.m_listView == null)//首次初始列表
            {
                clsColumns_VO[] l_emClumns = new clsColumns_VO[1];
                l_emClumns[0] = new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Center, m_txtNewLevel2.Width);
                m_txtNewLevel2.m_mthInitListView(l_emClumns);
            }
            else
            {
                m_txtNewLevel2.m_dtbDataSourse = m_txtNewLevel2_GetListDataSource(); 
                m_txtNewLevel2.m_mthFillData();
            }
                        m_txtNewLevel2.Visible = true; 
        }
        private DataTable m_txtNewLevel2_GetListDataSource()
        {
            if (m_objController.m_dtbCommunityTable == null || m_objController.m_dtbCommunityTable.Rows.Count == 0) return null;
            // Picks the children of the last selected community, e.g. with m_strCurrentCSCode
            // "A01" it keeps rows whose parentcommunity_chr is 'A01'. The code is pasted into the
            // filter text as is.
            m_objController.m_dtbCommunityTable.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strCurrentCSCode + "'";
            return m_objController.m_dtbCommunityTable.DefaultView.ToTable();

        }

        private void m_txtNewLevel2_ItemSelectedOK(object s, EventArgs e)
        {
            // Overwrites the level-one code, so the level-three list is filtered by the level-two
            // choice.
            m_objController.m_strCurrentCSCode = (s as txtListView).Value;
            if (m_txtNewLevel3.m_listView == null)//首次初始列表
            {
                clsColumns_VO[] l_emClumns = new clsColumns_VO[1];
                l_emClumns[0] = new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Center, m_txtNewLevel3.Width);
                m_txtNewLevel3.m_mthInitListView(l_emClumns);
            }
            else
            {
                m_txtNewLevel3.m_dtbDataSourse = m_txtNewLevel3_GetListDataSource();
                m_txtNewLevel3.m_mthFillData();
            }
            m_txtNewLevel3.Visible = true;
        }
        private DataTable m_txtNewLevel3_GetListDataSource()
        {
            if (m_objController.m_dtbCommunityTable == null || m_objController.m_dtbCommunityTable.Rows.Count == 0) return null;
            // Same filter as level two; it relies on m_strCurrentCSCode now holding the level-two
            // code.
            m_objController.m_dtbCommunityTable.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strCurrentCSCode + "'";
            return m_objController.m_dtbCommunityTable.DefaultView.ToTable();

        }

        private void m_txtNewLevel3_ItemSelectedOK(object s, EventArgs e)
        {
            // The deepest choice becomes the controller's current code, with no further level to
            // fill.
            m_objController.m_strCurrentCSCode = (s as txtListView).Value;
        }
        #endregion
        /// <summary>
        /// 退出事件响应
        /// </summary>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // The controller's m_mthExit is reached only when the user confirms with OK; Cancel
            // leaves the form open.
            DialogResult l_res = MessageBox.Show("家庭尚未成功迁出，确实要退出吗？", "确认", MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
            if (l_res == System.Windows.Forms.DialogResult.OK)
            m_objController.m_mthExit();
        }

        #endregion 
        /// <summary>
        /// frm显示式设置控件初始参数
        /// </summary>
        private void frmFamilyMoveOut_Shown(object sender, EventArgs e)
        {
            // The level-one list is built when the form is first shown, using a left-aligned
            // column as wide as the box; levels two and three are built later in the selection
            // handlers, with centered columns.
            clsColumns_VO[] l_emClumns = new clsColumns_VO[1];
            l_emClumns[0] = new clsColumns_VO("社区", "communityname_vchr", HorizontalAlignment.Left, m_txtNewLevel1.Width);
            m_txtNewLevel1.m_mthInitListView(l_emClumns);
        }

        private void frmFamilyMoveOut_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 按钮状态设置
        /// </summary>
        #region 按钮状态设置
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Puts back the colors the designer gives both buttons (text 73,90,118 and a silver
        /// border), undoing the hover colors set by m_button_setMouseMove.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        /// <summary>
        /// Shared by both buttons through the sender cast; it uses the same orange as the hover
        /// color.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        #endregion
    }
}
