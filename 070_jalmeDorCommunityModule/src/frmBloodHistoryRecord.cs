/*
 * Edits a resident's list of blood-transfusion records. The parameterised constructor gives the
 * resident and the caller's record list to the controller, which fills the list view. Clicking a
 * row copies that record into the input fields. Add clears the fields, Save validates them and
 * then hands off to the controller, and Delete removes the selected row by its sequence id. On
 * load the form walks its controls and fills each ctlComboBox with stored phrases keyed by "9999",
 * the form's Name and the box's Name; the boxes' context-menu handlers add, rename or delete those
 * phrases in the store and in the box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class frmBloodHistoryRecord : frmMDI_Child_Base
    {
        /// <summary>
        /// Created in CreateController; it holds the resident and the shared record list, and does
        /// the list-view filling, saving and deleting.
        /// </summary>
        private clsCtl_BloodHistoryRecord m_objController;
        /// <summary>
        /// Filled in the Load handler by m_lngGetAllItemByTypeId for this form's Name, the current
        /// user's department and the global hjalriria id.
        /// </summary>
        clsComboBoxValue[] m_cboValueArr;
        clsComboBoxDomain m_objDomain;
        jalmeDor.Base.Global.Data.clsLoginInfo m_objcurrentUser;
        string m_strDefaultDeptID;
        
        /// <summary>
        /// Display mode set by the constructor's last argument; the Load handler checks it against
        /// 1 to switch the remark field to an address field.
        /// </summary>
        internal int m_intCityStandard = 0;
        
       

        public frmBloodHistoryRecord()
        {
            InitializeComponent();
            this.m_objDomain = new clsComboBoxDomain();
            this.m_objcurrentUser = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo;
            this.m_cboValueArr = null;
            
        }

        /// <summary>
        /// Depends on m_objController already existing once this() returns, because the next lines
        /// write to it. The list is kept by reference in the controller, not copied, so the
        /// controller's changes to it reach the caller's list. A null or empty list leaves the list
        /// view unfilled.
        /// </summary>
        public frmBloodHistoryRecord(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objInhabitantRecord, ref List<clsBloodHistory_VO> p_ListBloodHistoryRecord,int p_intPara)
            : this()
        {
            m_intCityStandard = p_intPara;
            this.m_objController.m_objInhabitant = p_objInhabitantRecord;
            this.m_objController.m_lstRecord = p_ListBloodHistoryRecord;
            if (p_ListBloodHistoryRecord != null && p_ListBloodHistoryRecord.Count > 0)
            {
                // Rows are only filled here; when the list is null or empty, the list view keeps
                // whatever the designer gave it.
                this.m_objController.m_mthShowToListView(p_ListBloodHistoryRecord, this.m_lsvBloodHistory);
            }
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_BloodHistoryRecord();
            m_objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Resets the editor for a new record. Clearing Tag removes the link to the record that was
        /// loaded last, and editing, saving and deleting are turned back on even if a read-only
        /// record was showing.
        /// </summary>
        internal void m_mthClear()
        {
            this.m_txtBloodReason.Tag = null;
            this.m_txtBloodReason.Text = "";
            this.m_dtpBloodDate.Text = "    年  月  日";
            this.m_txtRemark.Text = "";
            this.m_txtBloodReason.Focus();
            this.panel1.Enabled = true;
            this.m_cmdSave.Enabled = true;
            this.m_cmdDel.Enabled = true;
            this.m_lblMessage.Visible = false;
        }

        /// <summary>
        /// Loads a record into the fields and keeps it in m_txtBloodReason.Tag. A record whose
        /// m_lngSEQID_INT is 0 is shown read-only: the input panel, Save and Delete are disabled
        /// and the red message label is shown.
        /// </summary>
        internal void m_mthSetBloodHistory(clsBloodHistory_VO p_objRecord)
        {
            this.m_txtBloodReason.Tag = p_objRecord;
            this.m_txtBloodReason.Text = p_objRecord.m_strBLOODREASON_VCHR;
            this.m_dtpBloodDate.Text = p_objRecord.m_strBLOODDATE_DAT;
            this.m_txtRemark.Text = p_objRecord.m_strREMARK_VCHR;
            this.m_txtAddress.Text = p_objRecord.m_strBLOODADDRESS_VCHR;
            if (p_objRecord.m_lngSEQID_INT == 0)
            {
                this.panel1.Enabled = false;
                this.m_cmdSave.Enabled = false;
                this.m_cmdDel.Enabled = false;
                this.m_lblMessage.Visible = true;
            }
            else
            {
                this.panel1.Enabled = true;
                this.m_cmdSave.Enabled = true;
                this.m_cmdDel.Enabled = true;
                this.m_lblMessage.Visible = false;
            }
        }

        /// <summary>
        /// Copies the field values into the given record and sets its status to 1. Text fields are
        /// trimmed, but the date goes in as the raw masked text, so its format follows the picker's
        /// mask.
        /// </summary>
        internal void m_mthGetBloodHistory(ref clsBloodHistory_VO p_objRecord)
        {
            p_objRecord.m_strINHABITANTCODE_VCHR = this.m_objController.m_objInhabitant.m_strINHABITANTCODE_CHR;
            p_objRecord.m_intSTATUS_INT = 1;
            p_objRecord.m_strBLOODREASON_VCHR = this.m_txtBloodReason.Text.Trim();
            p_objRecord.m_strBLOODDATE_DAT = this.m_dtpBloodDate.Text;
            p_objRecord.m_strREMARK_VCHR = this.m_txtRemark.Text.Trim();
            p_objRecord.m_strBLOODADDRESS_VCHR = this.m_txtAddress.Text.Trim();
        }

        /// <summary>
        /// Returns true when the input is NOT valid, so callers stop on true. The reason is checked
        /// before the date, and the first field that fails gets focus.
        /// </summary>
        internal bool m_blnCheckedNull()
        {
            if (string.IsNullOrEmpty(this.m_txtBloodReason.Text))
            {
                MessageBox.Show("请输入输血名称", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_txtBloodReason.Focus();
                return true;
            }
            else if (this.m_dtpBloodDate.Text == "0001年01月01日" || this.m_dtpBloodDate.Text == "    年  月")
            {
                MessageBox.Show("请选择正确的输血日期", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_dtpBloodDate.Focus();
                return true;
            }
            else
                return false;
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            this.m_mthClear();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (this.m_blnCheckedNull())
                return;
            // A failed save leaves the fields as they are so the user can retry. A successful one
            // resets the editor through the Add handler.
            if (this.m_objController.m_blnBloodHistoryRecordSave())
                m_cmdAdd_Click(null, null);
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected. The list view's MultiSelect is off, so in practice
            // this only rejects the case where nothing is selected.
            if (this.m_lsvBloodHistory.SelectedItems == null || this.m_lsvBloodHistory.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Button2 makes No the default, so pressing Enter on the prompt does not delete.
            if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The row's Tag must hold a clsBloodHistory_VO; the delete goes through its
                // sequence id.
                if (this.m_objController.m_blnBloodHistoryRecordDel((m_lsvBloodHistory.SelectedItems[0].Tag as clsBloodHistory_VO).m_lngSEQID_INT))
                {
                    MessageBox.Show("删除成功！", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_cmdAdd_Click(null, null);
                }
                else
                    MessageBox.Show("删除失败！", "输血史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_lsvBloodHistoryRecord_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.m_lsvBloodHistory.SelectedItems != null && this.m_lsvBloodHistory.SelectedItems.Count > 0 && this.m_lsvBloodHistory.SelectedItems[0].Tag != null)
            {
                this.m_mthSetBloodHistory(this.m_lsvBloodHistory.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsBloodHistory_VO);
            }
        }

        private void m_lsvBloodHistory_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.m_lsvBloodHistory.SelectedItems != null && this.m_lsvBloodHistory.SelectedItems.Count > 0 && this.m_lsvBloodHistory.SelectedItems[0].Tag != null)
            {
                this.m_mthSetBloodHistory(this.m_lsvBloodHistory.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsBloodHistory_VO);
            }
        }

        //按Enter键为Tab键
        private void m_Controls_KeyDown(object sender, KeyEventArgs e)
        {
            // Turns Enter into Tab so the cursor moves to the next field.
            if (e.KeyCode == Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Walks the control tree recursively. A ctlComboBox gets its items and handlers, and any
        /// other control is searched for children. A ctlComboBox's own children are not visited.
        /// </summary>
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {

            // Because && binds tighter than ||, a control is skipped when it is unnamed and not a
            // TabPage, or when its type is ctlTimePicker or ctlPaintContainer.
            foreach (Control ctlChild in p_ctlContainer.Controls)
            {
                //跳过无名控件
                if (ctlChild.Name == "" && ctlChild.GetType().FullName != "System.Windows.Forms.TabPage"
                    || ctlChild.GetType().Name == "ctlTimePicker"
                    || ctlChild.GetType().Name == "ctlPaintContainer")
                    continue;
                //跳过DataGrid
                if (ctlChild.GetType().Name == "DataGrid")
                    continue;

                switch (ctlChild.GetType().FullName)
                {
                    case "jalmeDor.Base.Control.ctlComboBox": //自动加载值对象
                        this.m_mthAssociateComboBoxItemEvent(ctlChild);
                        break;

                    default:
                        this.m_mthSetRichTemplateInContainer(ctlChild);
                        break;

                }
                 
                
            }

        }
        //加载下拉选项并关联选项维护事件
        protected virtual void m_mthAssociateComboBoxItemEvent(Control p_ctlParent)
        {
            // Controls that are not a ctlComboBox are ignored.
            ctlComboBox cboSender = p_ctlParent as ctlComboBox;
            if (cboSender != null)
            {
                this.m_mthSetComboBoxListItem(cboSender);
                if (cboSender.m_blnEnableItemEventMenu)
                {
                    // The designer already subscribes these handlers on all three boxes. Removing
                    // before adding leaves exactly one subscription, so each menu action runs once
                    // rather than twice.
                    cboSender.evtAddItem -= new EventHandler(m_mthComboBox_Additem);
                    cboSender.evtModifyItem -= new EventHandler(m_mthComboBox_Modifyitem);
                    cboSender.evtDelItem -= new EventHandler(m_mthComboBox_Deleteitem);
                    cboSender.evtAddItem += new EventHandler(m_mthComboBox_Additem);
                    cboSender.evtModifyItem += new EventHandler(m_mthComboBox_Modifyitem);
                    cboSender.evtDelItem += new EventHandler(m_mthComboBox_Deleteitem);
                }
            }
        }

        //新增选项事件
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The sender is the context-menu item, and the box is found through the menu's
            // SourceControl. Any other source control gives null and nothing happens.
            ctlComboBox cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cboSender == null)
                return;
            if (cboSender.Text == "")
                return;
            // The store key is department "9999", the form's Name as type, and the box's Name as
            // item id. The load and modify paths use the same key to find the phrase.
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = cboSender.Name;
            objValue.m_strItemContent = cboSender.Text;
            clsDcl_ComboBoxDomain comboDomain = new clsDcl_ComboBoxDomain();
            long lngRes = comboDomain.m_lngAddItemToDB(objValue);
            // On success (a result of 1 or more) the new phrase is put at the top of the list and
            // selected. Otherwise the list is left as it was.
            if (lngRes < 1)//插入失败则返回
                return;
            cboSender.InsertItem(0, objValue.m_strItemContent);
            cboSender.SelectedIndex = 0;
        }

        // 修改选项事件
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cboSender == null)
                return;
            // A rename needs an existing selected phrase (the old value) and the typed text (the
            // new value).
            if (cboSender.Text == "" || cboSender.SelectedItem == null)
                return;
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = cboSender.Name;
            objValue.m_strItemContent = cboSender.SelectedItem.ToString();
            clsDcl_ComboBoxDomain comboDomain = new clsDcl_ComboBoxDomain();
            // Sends the old content in objValue and the new content as the second argument. For
            // example, selecting "A", typing "B" and choosing modify renames "A" to "B".
            long lngRes = comboDomain.m_lngModifyItem(objValue, cboSender.Text);
            if (lngRes < 1)
                return;
            // The new text is saved before RemoveItem, because removing the selected item may
            // change cboSender.Text.
            string strNew = cboSender.Text;
            cboSender.RemoveItem(cboSender.SelectedItem);
            cboSender.Update();
            cboSender.InsertItem(0, strNew);
            cboSender.SelectedIndex = 0;
        }

        //删除选项事件
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cboSender == null)
                return;
            if (cboSender.Text == "" || cboSender.SelectedItem == null)
                return;
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = cboSender.Name;
            objValue.m_strItemContent = cboSender.SelectedItem.ToString();
            clsDcl_ComboBoxDomain comboDomain = new clsDcl_ComboBoxDomain();
            // The selected phrase, not the typed text, is what gets deleted from the store.
            long lngRes = comboDomain.m_lngDeleteItem(objValue);
            if (lngRes < 1)
                return;
            cboSender.RemoveItem(cboSender.SelectedItem);
            cboSender.Update();
        }

        //获取下拉选项内容
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            // Reloads a box's list from the store using the same "9999"/form Name/box Name key as
            // the menu handlers.
            if (p_cboSender == null)
                return;
            clsComboBoxValue[] objListValue = null;
            clsDcl_ComboBoxDomain com_dal = new clsDcl_ComboBoxDomain();
            com_dal.m_lngGetAllItem("9999", this.Name, p_cboSender.Name, out objListValue);
            // A null result keeps the current items. Otherwise the list is rebuilt, skipping null
            // or empty entries.
            if (objListValue == null)
                return;
            p_cboSender.ClearItem();
            for (int i = 0; i < objListValue.Length; i++)
            {
                if (objListValue[i].m_strItemContent != null && objListValue[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(objListValue[i].m_strItemContent);
            }
        }

        private void frmBloodHistoryRecord_Load(object sender, EventArgs e)
        {
            // Runs before the control walk, so m_cboValueArr is filled before any box loads its
            // items.
            this.m_objDomain.m_lngGetAllItemByTypeId(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_objcurrentUser.m_strDepartmentID, this.Name, out this.m_cboValueArr);
            this.m_mthSetRichTemplateInContainer(this);
            // Mode 1 turns the third column and the remark label into "place". The address box
            // takes the hidden remark box's position and starts with the hjalriria name. Any other
            // value hides the address box instead.
            if (m_intCityStandard == 1)
            {
                m_lsvBloodHistory.Columns[2].Text = "地点";
                lblRemark.Text = "地  点";
                m_txtRemark.Visible = false;
                m_txtAddress.Location = new Point(m_txtRemark.Location.X, m_txtRemark.Location.Y);
                m_txtAddress.Text = Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            }
            else
            {
                m_txtAddress.Visible = false;
            }
        }
        //设置按钮鼠标移动时的样式
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((System.Windows.Forms.Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((System.Windows.Forms.Button)sender).ForeColor = Color.White;
            ((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);

        }
        //设置按钮鼠标离开时的样式
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Button)sender).BackColor = Color.White;
            ((System.Windows.Forms.Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        //设置按钮鼠标点击时的样式
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((System.Windows.Forms.Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        //设置listView列头的样式
        private void listView_DrawColumnHeader(object sender,DrawListViewColumnHeaderEventArgs  e)
        {
            // Owner-draws only the header: a light grey fill, text centred both ways in 11pt, and
            // a grey border one pixel shorter than the bounds so its bottom edge stays inside the
            // header.
            Color color = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush backgroundBrush = new SolidBrush(color);
            SolidBrush fontBrush = new SolidBrush(Color.Black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11f, FontStyle.Regular), fontBrush, e.Bounds, sf);
            Pen borderPen = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(borderPen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }
        //设置列头宽度调整时的事件
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            //松开鼠标改列宽之后
            ListView lv = (ListView)sender;
            //获取listView的宽度
            int lvW = lv.Width;
            //计量列宽之和，不包含最后一列
            int r = 0;
            // r adds up every column but the last, and lvcW adds up all of them.
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                r = r + lv.Columns[i].Width;
            }
            //计量列宽之和
            int lvcW = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                lvcW = lvcW + lv.Columns[i].Width;
            }

            //当某列的宽度变化后，最后一列的宽度等于listView的宽度-从第一列到倒数第二列宽度之和
            if (lvcW != lvW - 4 && lvcW + 4 < lvW)
            {
                // Setting the width fires this handler again. The total is then 610 = 614-4, so
                // the condition is false and the recursion stops.
                lv.Columns[lv.Columns.Count - 1].Width = lvW - r - 4;
            }
        }
        private void listView_DrawItem(Object sender, DrawListViewItemEventArgs e)
        {
            // OwnerDraw is on for the whole list, so rows and cells must ask for default drawing
            // here; only the header is custom-drawn.
            e.DrawDefault = true;
        }
        //默认绘制指定的ListViewItem的样式
        private void listView_DrawSubItem(Object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        //listview大小调整时的事件
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            //当窗口发生变化后，最后一列的宽度等于listview的宽度-从第一列到倒数第二列宽度之和
            ListView lv = (ListView)sender;
            //获取listView的宽度
            int lvW = lv.Width;
            //计量列宽之和，不包含最后一列
            int r = 0;
            // Same stretch rule as the column-width handler, applied when docking or resizing
            // changes the list's width. A narrower list leaves the columns as they are.
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                r = r + lv.Columns[i].Width;
            }
            //计量列宽之和
            int lvcW = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                lvcW = lvcW + lv.Columns[i].Width;
            }

            //当某列的宽度变化后，最后一列的宽度等于listView的宽度-从第一列到倒数第二列宽度之和
            if (lvcW != lvW - 4 && lvcW + 4 < lvW)
            {
                lv.Columns[lv.Columns.Count - 1].Width = lvW - r - 4;
            }
        }
        //设置下拉菜单事件
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // Reloads the phrases each time the list opens, so changes saved elsewhere show up
            // without reopening the form.
            this.m_mthSetComboBoxListItem((ctlComboBox)sender);
        }
    }

   
}
