/*
 * Dialog for viewing and editing an inhabitant's operation-history entries. The constructor hands
 * the inhabitant and the caller's record list to a controller, which fills the list view. Clicking
 * a row copies its record into the input fields, and Save and Delete go through the controller and
 * then clear the fields. On load, the form walks its controls, fills each ctlComboBox with stored
 * phrases, and hooks the box's add, modify and delete menu events. The list view paints its own
 * headers and stretches its last column to fill the view's width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class frmOperationHistoryRecord : frmMDI_Child_Base
    {
        #region 变量声明

        /// <summary>
        /// Created in CreateController, and read by the parameterised constructor and the button
        /// handlers.
        /// </summary>
        private clsCtl_OperationHistoryRecord m_objController;
        private bool[] m_blnIsFirstClick;
        /// <summary>
        /// Output of the domain lookup in the Load handler.
        /// </summary>
        private clsComboBoxValue[] m_cboValueArr;
        private clsComboBoxDomain m_objDomain;
        private clsLoginInfo m_objcurrentUser;
        private string m_strDefaultDeptID;
        #endregion
        #region 构造函数
        /// <summary>
        /// Runs before the parameterised constructor's body through its `: this()` chain.
        /// </summary>
        public frmOperationHistoryRecord()
        {
            InitializeComponent();
            m_objDomain = new clsComboBoxDomain();
            m_objcurrentUser = clsGlobalValueTool.m_ObjGlobalLoginInfo;
            m_cboValueArr = null;
        }
        /// <summary>
        /// The override only builds the controller and passes this form to it.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_OperationHistoryRecord();
            m_objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// The body uses m_objController straight away, so CreateController must already have run
        /// when it starts. The parameter p_ListOperationHistoryRecord is never reassigned, so the
        /// controller holds the same list instance the caller passed. An empty or null list leaves
        /// the list view unfilled.
        /// </summary>
        public frmOperationHistoryRecord(clsInhabitantRecord_VO p_objInhabitantRecord, ref List<clsOperationHistory_VO> p_ListOperationHistoryRecord, int p_intPara)
            : this()
        {
            // Stored before Load runs, where a value of 1 switches the third field to address
            // mode.
            m_intCityStandard = p_intPara;
            this.m_objController.m_objInhabitant = p_objInhabitantRecord;
            this.m_objController.m_lstRecord = p_ListOperationHistoryRecord;
            if (p_ListOperationHistoryRecord != null && p_ListOperationHistoryRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_ListOperationHistoryRecord, this.m_lsvOperationHistory);
            }
        }


        #endregion
        /// <summary>
        /// Resets the inputs for a new entry and unlocks editing that a read-only row may have
        /// locked. Setting the Tag to null drops the record that a row click stored there.
        /// </summary>
        internal void m_mthClear()
        {
            this.m_txtOperationName.Tag = null;
            this.m_txtOperationName.Text = "";
            this.m_dtpOperationDate.Text = "    年  月  日";
            this.m_txtRemark.Text = "";
            m_txtOperationName.Focus();
            this.panel1.Enabled = true;
            this.m_cmdSave.Enabled = true;
            this.m_cmdDel.Enabled = true;
        }
        /// <summary>
        /// Copies a record into the inputs and keeps it in the name box's Tag. A record whose
        /// m_lngSEQID_INT is 0 is shown read-only: the input panel, Save and Delete are disabled
        /// and the red message label is shown. Any other id re-enables them all and hides the
        /// label.
        /// </summary>
        internal void m_mthSetOperationHistory(clsOperationHistory_VO p_objRecord)
        {
            this.m_txtOperationName.Tag = p_objRecord;
            this.m_txtOperationName.Text = p_objRecord.m_strOPERATIONNAME_VCHR;
            this.m_dtpOperationDate.Text = p_objRecord.m_strOPERATIONDATE_DAT;
            this.m_txtRemark.Text = p_objRecord.m_strREMARK_VCHR;
            this.m_txtAddress.Text = p_objRecord.m_strOPERATIONADDRESS_VCHR;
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
        /// Fills the given record from the inputs, taking the inhabitant code from the controller.
        /// The date text is copied untrimmed, as the mask produces it. The status is always set to
        /// 1.
        /// </summary>
        internal void m_mthGetOperationHistory(ref clsOperationHistory_VO p_objRecord)
        {
            p_objRecord.m_strINHABITANTCODE_VCHR = this.m_objController.m_objInhabitant.m_strINHABITANTCODE_CHR;
            p_objRecord.m_intSTATUS_INT = 1;
            p_objRecord.m_strOPERATIONNAME_VCHR = m_txtOperationName.Text.Trim();
            p_objRecord.m_strOPERATIONDATE_DAT = this.m_dtpOperationDate.Text;
            p_objRecord.m_strREMARK_VCHR = this.m_txtRemark.Text.Trim();
            p_objRecord.m_strOPERATIONADDRESS_VCHR = this.m_txtAddress.Text.Trim();
        }
        /// <summary>
        /// Returns true when input is missing, which is the reverse of a success flag. The Save
        /// handler stops on true. Only the name and the date are checked, and focus moves to
        /// whichever field failed.
        /// </summary>
        internal bool m_blnCheckedNull()
        {
            if (String.IsNullOrEmpty(this.m_txtOperationName.Text))
            {
                MessageBox.Show("请输入手术名称", "手术史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtOperationName.Focus();
                return true;
            }
            else if (this.m_dtpOperationDate.Text == "0001年01月01日" || this.m_dtpOperationDate.Text == "    年  月")
            {
                MessageBox.Show("请选择正确的手术日期", "手术史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_dtpOperationDate.Focus();
                return true;
            }
            else
                return false;
       
        }
        #region  按钮事件

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
        }
        /// <summary>
        /// After a successful save, the Add handler is called to clear the inputs for the next
        /// entry. If the save fails, the inputs are left as they are.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_blnCheckedNull())
                return;
            if (this.m_objController.m_blnOperationHistoryRecordSave())
                m_cmdAdd_Click(null, null);
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected; the list view's MultiSelect is off, so a count of
            // 0 is the usual failure here.
            if (m_lsvOperationHistory.SelectedItems == null || m_lsvOperationHistory.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录", "手术史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Button2 makes "No" the default, so pressing Enter on the prompt does not delete.
            if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The row's Tag is cast to clsOperationHistory_VO, so every list row must carry
                // one.
                if (m_objController.m_blnOperationHistoryRecordDel(((clsOperationHistory_VO)m_lsvOperationHistory.SelectedItems[0].Tag).m_lngSEQID_INT))
                {
                    MessageBox.Show("删除成功！", "手术史", MessageBoxButtons.OK, MessageBoxIcon.Information); m_cmdAdd_Click(null, null);
                }
                else
                    MessageBox.Show("删除失败！", "手术史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
      

        /// <summary>
        /// A click that lands off any row leaves the inputs unchanged because no item is selected.
        /// </summary>
        private void m_lsvOperationHistoryRecord_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.m_lsvOperationHistory.SelectedItems != null && m_lsvOperationHistory.SelectedItems.Count > 0 && this.m_lsvOperationHistory.SelectedItems[0].Tag != null)
            {
                m_mthSetOperationHistory(this.m_lsvOperationHistory.SelectedItems[0].Tag as clsOperationHistory_VO);
            }
        }

        /// <summary>
        /// Wired to the three combo boxes so that Enter moves focus to the next control in tab
        /// order.
        /// </summary>
        private void m_Controls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Set by the parameterised constructor; 0 keeps the remark layout.
        /// </summary>
        internal int m_intCityStandard = 0;

        #region 加载窗体时，设置病历模板
        /// <summary>
        /// 加载窗体时，设置病历模板
        /// </summary>
        private void frmOperationHistoryRecord_Load(object sender, EventArgs e)
        {
            // Loads by the hjalriria and the user's department. The phrase handlers below always
            // use department "9999" instead.
            this.m_objDomain.m_lngGetAllItemByTypeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objcurrentUser.m_strDepartmentID, this.Name, out this.m_cboValueArr);
            // Runs after the lookup and before the layout switch, so every combo box, including
            // the hidden one, gets its phrase list.
            m_mthSetRichTemplateInContainer(this);
            // With m_intCityStandard 1, the remark box is replaced by the address box in its
            // position. The third column is relabelled, and the address is prefilled with the
            // hjalriria name. Otherwise the address box stays hidden.
            if (m_intCityStandard == 1)
            {
                // Column index 2 is the third column added in the designer, which is headed remark
                // by default.
                this.m_lsvOperationHistory.Columns[2].Text = "地点";
                this.labRemark.Text = "地  点";
                this.m_txtRemark.Visible = false;
                // The address box takes the hidden remark box's spot, so the layout shows no gap.
                this.m_txtAddress.Location = new Point(this.m_txtRemark.Location.X, this.m_txtRemark.Location.Y);
                this.m_txtAddress.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            }
            else
            {
                this.m_txtAddress.Visible = false;
            }
        }

        /// <summary>
        /// 迭代窗体内所有控件
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {
            // Only direct children are looped here; nested controls are reached by the recursive
            // call below.
            foreach (Control ctlChild in p_ctlContainer.Controls)
            {
                // Because && binds tighter than ||, a child is skipped when it has an empty Name
                // and is not a TabPage, or when its type name is one of the three listed.
                if (ctlChild.Name == ""
                   && ctlChild.GetType().FullName != "System.Windows.Forms.TabPage"
                   || ctlChild.GetType().Name == "ctlTimePicker"
                   || ctlChild.GetType().Name == "ctlPaintContainer"
                   || ctlChild.GetType().Name == "DataGrid"
                   )
                    continue;
                // Matching is on the exact full type name, so a subclass of ctlComboBox falls to
                // the default branch and is searched as a container instead.
                switch (ctlChild.GetType().FullName)
                {
                    case "jalmeDor.Base.Control.ctlComboBox":
                        this.m_mthAssociateComboBoxItemEvent(ctlChild);
                        break;
                    default:
                        // Descends into panels and similar containers; for example, form to panel1
                        // to m_txtOperationName.
                        this.m_mthSetRichTemplateInContainer(ctlChild);
                        break;
                }
            }
        }

        /// <summary>
        /// The combo box's list is loaded whether or not its item menu is enabled; the handlers are
        /// attached only when it is.
        /// </summary>
        protected virtual void m_mthAssociateComboBoxItemEvent(Control p_ctlParent)
        {
            ctlComboBox cbo = p_ctlParent as ctlComboBox;
            if (cbo != null)
            {
                m_mthSetComboBoxListItem(cbo);
                if (cbo.m_blnEnableItemEventMenu)
                {
                    // Removing before adding keeps each handler attached once, even though the
                    // designer already wired them. For example, the designer's one subscription is
                    // removed and one is added back.
                    cbo.evtAddItem -= new EventHandler(m_mthComboBox_Additem);
                    cbo.evtModifyItem -= new EventHandler(m_mthComboBox_Modifyitem);
                    cbo.evtDelItem -= new EventHandler(m_mthComboBox_Deleteitem);
                    cbo.evtAddItem += new EventHandler(m_mthComboBox_Additem);
                    cbo.evtModifyItem += new EventHandler(m_mthComboBox_Modifyitem);
                    cbo.evtDelItem += new EventHandler(m_mthComboBox_Deleteitem);
                }
            }
        }

        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The sender is expected to be a MenuItem whose context menu belongs to a combo box.
            // The box is found through SourceControl.
            ctlComboBox cbo = ((System.Windows.Forms.MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cbo == null) return;
            if (cbo.Text == "") return;
            clsComboBoxValue objValue = new clsComboBoxValue();
            // The phrase key is department "9999", the form's Name as the type and the box's Name
            // as the item; m_mthSetComboBoxListItem reads with the same key.
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = cbo.Name;
            objValue.m_strItemContent = cbo.Text;
            long lngRes = new clsDcl_ComboBoxDomain().m_lngAddItemToDB(objValue);
            // A result below 1 is treated as failure and leaves the box unchanged.
            if (lngRes < 1) return;
            // The new phrase goes to the top of the list and becomes the selection.
            cbo.InsertItem(0, objValue.m_strItemContent);
            cbo.SelectedIndex = 0;
        }

        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox cbo = ((System.Windows.Forms.MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cbo == null) return;
            // Both a typed text and a selected item are needed. The selected item is the old
            // phrase, and the typed text becomes its replacement.
            if (cbo.Text == "" || cbo.SelectedItem == null) return;
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = cbo.Name;
            objValue.m_strItemContent = cbo.SelectedItem.ToString();
            long lngRes = new clsDcl_ComboBoxDomain().m_lngModifyItem(objValue, cbo.Text);
            if (lngRes < 1) return;
            // The new text is captured before the selected item is removed, so it survives
            // whatever the removal does to the box's text.
            string p_strItemContent = cbo.Text;
            cbo.RemoveItem(cbo.SelectedItem);
            cbo.Update();
            cbo.InsertItem(0, p_strItemContent);
            cbo.SelectedIndex = 0;
        }

        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox cbo = ((System.Windows.Forms.MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (cbo == null) return;
            // Deletes the selected phrase, not the typed text, and only after the store reports
            // success.
            if (cbo.Text == "" || cbo.SelectedItem == null) return;
            clsComboBoxValue objValue = new clsComboBoxValue();
            objValue.m_strDeptID = "9999";
            objValue.m_strTypeID = this.Name;
            objValue.m_strItemID = cbo.Name;
            objValue.m_strItemContent = cbo.SelectedItem.ToString();
            long lngRes = new clsDcl_ComboBoxDomain().m_lngDeleteItem(objValue);
            if (lngRes < 1) return;
            cbo.RemoveItem(cbo.SelectedItem);
            cbo.Update();
        }

        /// <summary>
        /// Reads phrases under "9999", the form's Name and the box's Name. A null result keeps the
        /// current list, while any result clears the list first. Null or empty entries are skipped.
        /// </summary>
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            if (p_cboSender == null) return;
            clsComboBoxValue[] arrcomboBoxValue = null;
            new clsDcl_ComboBoxDomain().m_lngGetAllItem("9999", this.Name, p_cboSender.Name, out arrcomboBoxValue);
            if (arrcomboBoxValue == null) return;
            p_cboSender.ClearItem();
            for (int i = 0; i < arrcomboBoxValue.Length; i++)
            {
                if (arrcomboBoxValue[i].m_strItemContent != null && arrcomboBoxValue[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(arrcomboBoxValue[i].m_strItemContent);
            }
        }

        #endregion

        #region new
        /// <summary>
        /// Only hover colours are set here; m_button_setMouseLeave restores the designer's text and
        /// border colours.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }

        /// <summary>
        /// Fills the header with a light grey and centres the text. The border height is reduced by
        /// 1 so its bottom edge stays inside e.Bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color tcolor = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush brush = new SolidBrush(tcolor);
            SolidBrush fcolor = new SolidBrush(Color.Black);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11f), fcolor, e.Bounds, format);
            Pen pen = new Pen(Color.Gray, 1F);
            e.Graphics.DrawRectangle(pen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// Widens the last column so that all columns together are 4 pixels narrower than the view.
        /// For example, with a width of 614 and columns of 230, 110 and 240, the sum is 580 and 580
        /// + 4 &lt; 614, so the last column becomes 614 − 340 − 4 = 270. Setting that width raises
        /// this event again, but the sum is now 610, so the condition is false and it stops.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView myListView = (ListView)sender;
            int totalWidth = myListView.Width;
            int subItemTotolWidthExceptLast = 0;
            for (int i = 0; i < myListView.Columns.Count - 1; i++)
            {
                subItemTotolWidthExceptLast += myListView.Columns[i].Width;
            }

            int middleResult = 0;
            for (int i = 0; i < myListView.Columns.Count; i++)
            {
                middleResult = middleResult + myListView.Columns[i].Width;
            }
            // Only grows the last column: if the columns already reach within 4 pixels of the
            // view's width or beyond, nothing is changed.
            if (middleResult != totalWidth - 4 && middleResult + 4 < totalWidth)
            {
                myListView.Columns[myListView.Columns.Count - 1].Width = totalWidth - subItemTotolWidthExceptLast - 4;
            }
        }

        /// <summary>
        /// With OwnerDraw on, only headers are custom-painted; rows and cells keep the default
        /// drawing.
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same width rule as listView_ColumnWidthChanged, applied when the view itself is resized.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView myListView = (ListView)sender;
            int totalWidth = myListView.Width;
            int subItemTotolWidthExceptLast = 0;
            for (int i = 0; i < myListView.Columns.Count - 1; i++)
            {
                subItemTotolWidthExceptLast += myListView.Columns[i].Width;
            }

            int middleResult = 0;
            for (int i = 0; i < myListView.Columns.Count; i++)
            {
                middleResult = middleResult + myListView.Columns[i].Width;
            }
            if (middleResult != totalWidth - 4 && middleResult + 4 < totalWidth)
            {
                myListView.Columns[myListView.Columns.Count - 1].Width = totalWidth - subItemTotolWidthExceptLast - 4;
            }
        }

        /// <summary>
        /// Reloads the list from the store each time the box opens, so phrases changed elsewhere
        /// appear.
        /// </summary>
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            this.m_mthSetComboBoxListItem((ctlComboBox)sender);
        }
        #endregion

      


    }
}
