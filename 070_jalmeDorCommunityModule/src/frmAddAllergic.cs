/*
 * Edits the allergy entries of one clsInhabitantRecord_VO: drug name, date and remark, with a list
 * view of the existing entries. The constructor hands the record and the caller's list to
 * m_objController, which fills the list view; clicking a row copies its record into the editors,
 * Save checks the drug name and then delegates to the controller, and Delete confirms and removes
 * by sequence ID. On Load, the stored phrase list is read once into m_cboValueArr, then a
 * recursive control walk fills each ctlComboBox from it and hooks context-menu handlers that add,
 * modify or delete phrases in the database and mirror the change in the box. The remaining
 * handlers only restyle buttons, draw column headers and stretch the last list column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 编辑过敏史
    /// </summary>
    public partial class frmAddAllergic : frmMDI_Child_Base
    {
        #region 构造函数
        private clsCtl_AddAllergic m_objController;
        /// <summary>
        /// Phrases for every combo box on this form, read once in frmAddAllergic_Load and filtered
        /// per box by m_strItemID matching the box's Name.
        /// </summary>
        private clsComboBoxValue[] m_cboValueArr;
        private clsComboBoxDomain m_objDomain;
        private clsLoginInfo m_objcurrentUser;
        /// <summary>
        /// When set, this department ID is used for phrase add/modify/delete instead of the
        /// logged-in user's department.
        /// </summary>
        private string m_strDefaultDeptID;
        /// <summary>
        /// Boxes already filled from m_cboValueArr, so the Load walk and later DropDown events do
        /// not add the same phrases twice.
        /// </summary>
        private List<ctlComboBox> m_lstLoadedComboBox = new List<ctlComboBox>();

        /// <summary>
        /// The constructor below reads m_objController right after this(), which does not create
        /// it, so this override must already have run by then.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_AddAllergic();
            m_objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmAddAllergic()
        {
            InitializeComponent();
            m_objDomain = new clsComboBoxDomain();
            m_objcurrentUser = clsGlobalValueTool.m_ObjGlobalLoginInfo;
            m_cboValueArr = null;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objInhabitantRecord"></param>
        public frmAddAllergic(clsInhabitantRecord_VO p_objInhabitantRecord,ref List<clsAllergicRecord_VO> p_ListAllergicRecord)
            : this()
        {
            m_objController.m_objInhabitantRecord = p_objInhabitantRecord;
            m_objController.m_ListAllergicRecord = p_ListAllergicRecord;
            // An empty or null list leaves the list view untouched; the reference is still handed
            // to the controller.
            if (p_ListAllergicRecord != null && p_ListAllergicRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_ListAllergicRecord, m_listAllergic);
            }
        }

        #endregion

        #region 自定义方法
        /// <summary>
        /// 清除
        /// </summary>
        internal void m_mthClear()
        {
            //清空
            m_txtAllergicName.Tag = null;
            // Tag is reset to null together with the editors, so the record loaded by m_mthSetView
            // is no longer attached.
            m_txtAllergicName.Text = "";
            m_dtpAllergicTime.Text = "";
            m_txtRemark.Text = "";

            m_txtAllergicName.Focus();
        }

        /// <summary>
        /// 显示已有记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetView(clsAllergicRecord_VO p_objRecord)
        {
            //显示在界面上
            m_txtAllergicName.Tag = p_objRecord;
            // The record object itself is kept in Tag, alongside its three fields shown in the
            // editors.
            m_txtAllergicName.Text = p_objRecord.m_strALLERGICREMEDY_VCHR;
            m_dtpAllergicTime.Text = p_objRecord.m_strALLERGICDATE_DAT;
            m_txtRemark.Text = p_objRecord.m_strREMARK_VCHR;
        }

        /// <summary>
        /// 编辑模式
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetVoFromView(ref clsAllergicRecord_VO p_objRecord)
        {
            p_objRecord.m_strALLERGICREMEDY_VCHR = m_txtAllergicName.Text;
            // The masked picker shows the bare mask literals when no date is typed; in that case
            // the record keeps whatever date it already had instead of receiving the blank mask
            // text.
            if(m_dtpAllergicTime.Text!="    年  月  日")
                p_objRecord.m_strALLERGICDATE_DAT = m_dtpAllergicTime.Text;
            p_objRecord.m_strREMARK_VCHR = m_txtRemark.Text;
        }

        /// <summary>
        /// 检测输入项是否为空
        /// </summary>
        /// <returns></returns>
        internal Boolean m_mthCheckedNotNull()
        {
            //检查输入控制项是否空
            if (string.IsNullOrEmpty(m_txtAllergicName.Text))
            {
                // The return value is inverted from what the name suggests: true means the drug
                // name is missing and the caller must stop. Only an empty name fails; whitespace
                // passes.
                MessageBox.Show("请输入过敏药物", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtAllergicName.Focus();
                return true;
            }
            return false;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 新增按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
        }

        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            //检测输入是否完成
            if (m_mthCheckedNotNull()) return;
            //保存方法
            if (m_objController.m_blnSave())
                m_mthClear();
        }

        /// <summary>
        /// 退出按钮点击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Esc reaches this too, because the designer sets m_cmdExit as the form's
            // CancelButton.
            this.Close();
        }

        #endregion

        /// <summary>
        /// listView点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listAllergic_MouseClick(object sender, MouseEventArgs e)
        {
            //获取选择的项
            if (m_listAllergic.SelectedItems != null && m_listAllergic.SelectedItems.Count > 0)
            {
                // Items whose Tag is not a clsAllergicRecord_VO are ignored, leaving the editors
                // unchanged.
                clsAllergicRecord_VO l_objItemCheckUp_VO = m_listAllergic.SelectedItems[0].Tag as clsAllergicRecord_VO;
                if (l_objItemCheckUp_VO != null)
                {
                    m_mthSetView(l_objItemCheckUp_VO);
                }
            }
        }

        private void m_Controls_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke so focus moves to the next control in tab order
            // (name, date, remark).
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// 删除选中记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            //获取选择的项
            if (m_listAllergic.SelectedItems != null && m_listAllergic.SelectedItems.Count > 0 && m_listAllergic.SelectedItems[0].Tag != null)
            {
                // MessageBoxDefaultButton.Button2 makes "No" the default, so pressing Enter on the
                // prompt does not delete.
                if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.Yes)
                {
                    // Deletion goes by the record's m_lngSeqId_int, not by list position.
                    if (m_objController.m_blnDelAllergic((m_listAllergic.SelectedItems[0].Tag as clsAllergicRecord_VO).m_lngSeqId_int) == true)
                    {
                        MessageBox.Show("删除成功！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Reuses the Add handler to clear the editors after a successful delete.
                        m_cmdAdd_Click(null, null);
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的过敏药物", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        private void frmAddAllergic_Load(object sender, EventArgs e)
        {
            // Stock phrases are keyed by hjalriria, the user's department and this form's Name.
            // This must run before the control walk below, because filling each combo box reads
            // m_cboValueArr.
            m_objDomain.m_lngGetAllItemByTypeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,m_objcurrentUser.m_strDepartmentID,this.Name, out m_cboValueArr);
            // Starts the walk at the form itself so combo boxes nested in panels are reached.
            m_mthSetRichTemplateInContainer(this);
        }

        /// <summary>
        /// 递归给控件加载ComboBoxItemEvent
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {
            foreach (Control l_ctlChild in p_ctlContainer.Controls)
            {
                // Because && binds tighter than ||, unnamed controls are skipped unless they are
                // TabPages, and any ctlTimePicker, ctlPaintContainer or DataGrid is skipped
                // regardless of name.
                if (l_ctlChild.Name == "" && l_ctlChild.GetType().FullName != "System.Windows.Forms.TabPage"
                    || l_ctlChild.GetType().Name == "ctlTimePicker" || l_ctlChild.GetType().Name == "ctlPaintContainer"
                    || l_ctlChild.GetType().Name=="DataGrid")
                    continue;
                // Matching uses the exact full type name, so only ctlComboBox itself is handled
                // here and its children are not walked; every other control, including subclasses,
                // is recursed into.
                switch (l_ctlChild.GetType().FullName)
                {
                    case "jalmeDor.Base.Control.ctlComboBox":
                        m_mthAssociateComboBoxItemEvent(l_ctlChild);
                        break;
                    default:
                        m_mthSetRichTemplateInContainer(l_ctlChild);
                        break;
                }
            }

        }

        /// <summary>
        /// 为Combox加载右键菜单
        /// </summary>
        /// <param name="p_ctlParent"></param>
        protected virtual void m_mthAssociateComboBoxItemEvent(Control p_ctlParent)
        {
            ctlComboBox l_cboTemp = p_ctlParent as ctlComboBox;
            if (l_cboTemp != null)
            {
                // The list is filled even when the context-menu events stay off.
                m_mthSetComboBoxListItem(l_cboTemp);
                if (l_cboTemp.m_blnEnableItemEventMenu == true)
                {
                    //为ComboBox添加自定义方法
                    l_cboTemp.evtAddItem -= new EventHandler(m_mthComboBox_Additem);
                    l_cboTemp.evtModifyItem -= new EventHandler(m_mthComboBox_Modifyitem);
                    l_cboTemp.evtDelItem -= new EventHandler(m_mthComboBox_Deleteitem);
                    l_cboTemp.evtAddItem += new EventHandler(m_mthComboBox_Additem);
                    l_cboTemp.evtModifyItem += new EventHandler(m_mthComboBox_Modifyitem);
                    l_cboTemp.evtDelItem += new EventHandler(m_mthComboBox_Deleteitem);
                }
            }
        }

        /// <summary>
        /// 控件ComboBox添加新项前激发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The sender is the context-menu item; the combo box it was opened on comes from
            // SourceControl, and any other source is ignored.
            ctlComboBox l_cboTemp = ((System.Windows.Forms.MenuItem)(sender)).GetContextMenu().SourceControl as ctlComboBox;
            if (l_cboTemp == null) return;
            if (l_cboTemp.Text == "") return;
            clsComboBoxValue l_objComboBoxValue = new clsComboBoxValue();
            if (String.IsNullOrEmpty(m_strDefaultDeptID))
            {
                l_objComboBoxValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                l_objComboBoxValue.m_strDeptID = m_strDefaultDeptID;
            }
            // The phrase is keyed by this form's Name as type and the box's Name as item ID, the
            // same key m_mthSetComboBoxListItem filters on when reloading.
            l_objComboBoxValue.m_strTypeID = this.Name;
            l_objComboBoxValue.m_strItemID = l_cboTemp.Name;
            l_objComboBoxValue.m_strItemContent = l_cboTemp.Text;

            long l_lngRes;
            l_lngRes = m_objDomain.m_lngAddItemToDB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,l_objComboBoxValue);
            // A result below 1 counts as failure, leaving the box unchanged; on success the new
            // phrase goes to the top and is selected.
            if(l_lngRes<1)return;
            l_cboTemp.InsertItem(0, l_objComboBoxValue.m_strItemContent);
            l_cboTemp.SelectedIndex = 0;
        }

        /// <summary>
        /// 控件ComboBox修改原有项前激发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox l_cboTemp = ((System.Windows.Forms.MenuItem)(sender)).GetContextMenu().SourceControl as ctlComboBox;
            if (l_cboTemp == null) return;
            if (l_cboTemp.Text == "" || l_cboTemp.SelectedItem == null) return;

            clsComboBoxValue l_objComboBoxValue = new clsComboBoxValue();
            if (String.IsNullOrEmpty(m_strDefaultDeptID))
            {
                l_objComboBoxValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                l_objComboBoxValue.m_strDeptID = m_strDefaultDeptID;
            }
            l_objComboBoxValue.m_strTypeID = this.Name;
            l_objComboBoxValue.m_strItemID = l_cboTemp.Name;
            // The selected item holds the old phrase to be found, while the box's current Text,
            // passed as the third argument, is the replacement.
            l_objComboBoxValue.m_strItemContent = l_cboTemp.SelectedItem.ToString();

            long l_lngRes;
            l_lngRes = m_objDomain.m_lngModifyItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, l_objComboBoxValue, l_cboTemp.Text);
            if (l_lngRes < 1) return;
            // Text is captured before RemoveItem so the inserted entry uses the edited text even
            // if removing the selected item changes what the box shows.
            string l_strTemp = l_cboTemp.Text;
            l_cboTemp.RemoveItem(l_cboTemp.SelectedItem);
            l_cboTemp.Update();
            l_cboTemp.InsertItem(0, l_strTemp);
            l_cboTemp.SelectedIndex = 0;
        }

        /// <summary>
        /// 控件ComboBox删除原有项前激发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox l_cboTemp = ((System.Windows.Forms.MenuItem)(sender)).GetContextMenu().SourceControl as ctlComboBox;
            if (l_cboTemp == null) return;
            if (l_cboTemp.Text == ""||l_cboTemp.SelectedItem==null) return;
            clsComboBoxValue l_objComboBoxValue = new clsComboBoxValue();
            if (String.IsNullOrEmpty(m_strDefaultDeptID))
            {
                l_objComboBoxValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                l_objComboBoxValue.m_strDeptID = m_strDefaultDeptID;
            }
            l_objComboBoxValue.m_strTypeID = this.Name;
            l_objComboBoxValue.m_strItemID = l_cboTemp.Name;
            // The phrase removed is the selected item, not the typed text.
            l_objComboBoxValue.m_strItemContent = l_cboTemp.SelectedItem.ToString();

            long l_lngRes;
            l_lngRes = m_objDomain.m_lngDeleteItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, l_objComboBoxValue);
            if (l_lngRes < 1) return;
            l_cboTemp.RemoveItem(l_cboTemp.SelectedItem);
            l_cboTemp.Update();
        }

        /// <summary>
        /// 加载CombohItemList
        /// </summary>
        /// <param name="p_cboSender"></param>
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            // With no stored phrases the box is not marked as loaded and simply returns.
            if (m_cboValueArr == null || m_cboValueArr.Length == 0) return;
            // Each combo box is filled from the stored phrases only once.
            if (m_lstLoadedComboBox.Contains(p_cboSender)) return;
            m_lstLoadedComboBox.Add(p_cboSender);

            clsComboBoxValue l_objComboBoxValueTemp = null;
            for (int i = 0; i < m_cboValueArr.Length; i++)
            {
                l_objComboBoxValueTemp = m_cboValueArr[i];
                // Only phrases whose item ID equals this box's Name are added, and null or empty
                // contents are skipped.
                if (l_objComboBoxValueTemp.m_strItemID == p_cboSender.Name)
                {
                    //加载下拉列表
                    if (l_objComboBoxValueTemp.m_strItemContent != null && l_objComboBoxValueTemp.m_strItemContent != string.Empty)
                        p_cboSender.AddItem(l_objComboBoxValueTemp.m_strItemContent);
                }
            }
        }

        /// <summary>
        /// Hover turns the button orange with white text and a darker orange border.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(0xe6, 0x7c, 0x1e);

        }

        /// <summary>
        /// Restores the resting look; 0x49, 0x5a, 0x76 are 73, 90, 118, the same ForeColor the
        /// designer gives each button.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(0x49, 0x5a, 0x76);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        /// <summary>
        /// Only the pressed-state background is set; the leave handler restores the rest.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);

        }
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers get a light gray fill, centered black text and a 1-pixel gray border.
            Color headerColor = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush backBrush = new SolidBrush(headerColor);
            SolidBrush hForeBrush = new SolidBrush(Color.Black);

            // Set the alignment of the column header text.
            StringFormat colHeaderString = new StringFormat();
            colHeaderString.Alignment = StringAlignment.Center;
            colHeaderString.LineAlignment = StringAlignment.Center;

            // Draw the column header background, text, and border.
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11F), hForeBrush, e.Bounds, colHeaderString);
            Pen borderPen = new Pen(Color.Gray, 1);
            // The height is reduced by 1 so the bottom edge of the border falls inside the header
            // bounds.
            e.Graphics.DrawRectangle(borderPen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// Stretches the last column so all columns together fill the list width minus a 4-pixel
        /// margin.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView listView = (ListView)sender;
            int width = listView.Width;
            int otherColumnTotalWidth = 0;
            int totalWidth;
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                otherColumnTotalWidth += listView.Columns[i].Width;
            }
            totalWidth = 0;
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                totalWidth += listView.Columns[i].Width;
            }
            // Example with the designer sizes: width 468, columns 180+130+130 = 440; 440 is
            // neither 464 nor reaches 464, so the last column becomes 468-310-4 = 154. That raises
            // this event again, but the total is then 464 and nothing changes, so the resizing
            // stops. Columns already wider than the list are never shrunk.
            if (totalWidth != width - 4 && totalWidth+4 < width)
            {
                listView.Columns[listView.Columns.Count - 1].Width = width - otherColumnTotalWidth -4;
            }
        }


        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // The list is OwnerDraw only for its custom headers; rows and cells use the default
            // drawing.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Hooked to the list's StyleChanged event by the designer; applies the same last-column
        /// stretch as listView_ColumnWidthChanged.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            int width = listView.Width;
            int otherColumnTotalWidth = 0;
            int totalWidth;
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                otherColumnTotalWidth += listView.Columns[i].Width;
            }
            totalWidth = 0;
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                totalWidth += listView.Columns[i].Width;
            }
            if (totalWidth != width - 4 && totalWidth + 4 < width)
            {
                listView.Columns[listView.Columns.Count - 1].Width = width - otherColumnTotalWidth - 4;
            }
        }

        /// <summary>
        /// 控件ComboBox滚动显示项激发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // Lazily fills the box on opening; m_lstLoadedComboBox keeps this from adding phrases
            // already loaded during Load.
            m_mthSetComboBoxListItem((ctlComboBox)sender);
        }

    }
}
