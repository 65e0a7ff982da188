/*
 * Provides a window for viewing, adding, saving and deleting one inhabitant's wound-history
 * entries, with a list of existing records above an entry panel of name, year-month date and
 * remark. Entry and persistence go through the controller created in CreateController, which
 * shares the inhabitant and the record list passed to the second constructor. Clicking a row
 * copies that record into the fields and keeps it in the name box's Tag; Add clears them, and a
 * successful save or delete clears them again. The name and remark combo boxes load their
 * suggestion lists from storage keyed by form name and control name, and their context-menu events
 * add, rename or delete suggestions in that storage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class frmWoundHistoryRecord : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region//Fields Declare
        /// <summary>
        /// Created in CreateController; the second constructor and every save, delete and read of
        /// the inhabitant code go through it, so it must exist before those run.
        /// </summary>
        private jalmeDor.CommunityModule.clsCtl_WoundHistoryRecord m_objController;
        /// <summary>
        /// Filled by the Load handler from the domain lookup for the current department and this
        /// form's name; null until then.
        /// </summary>
        private clsComboBoxValue[] m_cboValueArr;
        private jalmeDor.CommunitySystem.clsComboBoxDomain m_objDomain;
        /// <summary>
        /// Taken from the global login info when the form is built; its department ID is passed to
        /// the Load lookup.
        /// </summary>
        private clsLoginInfo m_objcurrentUser;
        private string m_strDefaultDeptID;
        #endregion
        #region//Methods Declare
        /// <summary>
        /// Builds the controller and lets it apply its appearance settings to this form; the
        /// parameterized constructor expects this to have run before its own body, or the
        /// controller assignments there would throw.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new jalmeDor.CommunityModule.clsCtl_WoundHistoryRecord();
            m_objController.Set_GUI_Apperance(this);
        }

        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpWoundDate;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button m_cmdCancel;
        internal System.Windows.Forms.ListView m_lsvWoundHistory;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.Button m_cmdDel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel2;
        internal jalmeDor.Base.Control.ctlComboBox m_txtWoundName;
        internal jalmeDor.Base.Control.ctlComboBox m_txtRemark;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region//Constructor
        public frmWoundHistoryRecord()
        {
            InitializeComponent();
            m_objDomain = new jalmeDor.CommunitySystem.clsComboBoxDomain();
            m_objcurrentUser = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo;
            m_cboValueArr = null;
        }
        /// <summary>
        /// Runs the default constructor first, then hands the inhabitant and the caller's list to
        /// the controller, which keeps the same list object the caller passed. Rows are shown only
        /// when the list has at least one record.
        /// </summary>
        public frmWoundHistoryRecord(clsInhabitantRecord_VO p_objInhabitantRecord, ref System.Collections.Generic.List<clsWoundHistory_VO> p_ListWoundHistoryRecord)
            : this()
        {
            this.m_objController.m_objInhabitant = p_objInhabitantRecord;
            this.m_objController.m_lstRecord = p_ListWoundHistoryRecord;
            if (p_ListWoundHistoryRecord != null && p_ListWoundHistoryRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_ListWoundHistoryRecord, m_lsvWoundHistory);
            }
        }
        #endregion
        #region//GUI
        /// <summary>
        /// A null Tag marks that no existing record is being edited. Focus returns to the name box
        /// so typing can start at once.
        /// </summary>
        internal void m_mthClear()
        {
            m_txtWoundName.Tag = null;
            m_txtWoundName.Text = "";
            m_dtpWoundDate.Text = "    年  月  日";
            m_txtRemark.Text = "";
            m_txtWoundName.Focus();
        }
        /// <summary>
        /// Keeps the whole record in the name box's Tag so later code can tell which stored record
        /// is on screen.
        /// </summary>
        internal void m_mthSetWoundHistory(clsWoundHistory_VO p_objRecord)
        {
            m_txtWoundName.Tag = p_objRecord;
            m_txtWoundName.Text = p_objRecord.m_strWOUNDNAME_VCHR;
            m_dtpWoundDate.Text = p_objRecord.m_strWOUNDDATE_DAT;
            m_txtRemark.Text = p_objRecord.m_strREMARK_VCHR;
        }
        /// <summary>
        /// Copies the fields into the given record, stamping the inhabitant code from the
        /// controller and setting status 1. Name and remark are trimmed, and the date is the masked
        /// text as shown. The controller's inhabitant must be set first.
        /// </summary>
        internal void m_mthGetWoundHistory(ref clsWoundHistory_VO p_objRecord)
        {
            p_objRecord.m_strINHABITANTCODE_VCHR = m_objController.m_objInhabitant.m_strINHABITANTCODE_CHR;
            p_objRecord.m_intSTATUS_INT = 1;
            p_objRecord.m_strWOUNDNAME_VCHR = m_txtWoundName.Text.Trim();
            p_objRecord.m_strWOUNDDATE_DAT = m_dtpWoundDate.Text;
            p_objRecord.m_strREMARK_VCHR = m_txtRemark.Text.Trim();
        }
        #endregion
        #region//function
        /// <summary>
        /// Returns true when input is missing, not when it is valid, and moves focus to the
        /// offending field. An empty name is checked before the date. A date equal to the empty
        /// year-month mask text or to the minimum date text counts as missing.
        /// </summary>
        internal bool m_blnCheckedNull()
        {
            if (string.IsNullOrEmpty(m_txtWoundName.Text))
            {
                MessageBox.Show("请输入外伤名称", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtWoundName.Focus();
                return true;
            }
            else if (m_dtpWoundDate.Text == "0001年01月01日" || m_dtpWoundDate.Text == "    年  月")
            {
                MessageBox.Show("请选择正确的外伤日期", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_dtpWoundDate.Focus();
                return true;
            }
            return false;
        }
        #endregion
        #region//Events
        /// <summary>
        /// 新加
        /// </summary>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void m_cmdSave_Click(object sender, System.EventArgs e)
        {
            // Stops on the first failed check. On a successful save the form is cleared through
            // the Add handler.
            if (m_blnCheckedNull()) return;

            if (m_objController.m_blnWoundHistoryRecordSave())
                m_cmdAdd_Click(null, null);
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected; the list disallows multi-select, so this mostly
            // catches no selection.
            if (m_lsvWoundHistory.SelectedItems == null || m_lsvWoundHistory.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The question box defaults to No, so pressing Enter does not delete.
            if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                // Each row's Tag must hold a clsWoundHistory_VO, because its sequence ID is what
                // the controller deletes by.
                if (m_objController.m_blnWoundHistoryRecordDel((m_lsvWoundHistory.SelectedItems[0].Tag as clsWoundHistory_VO).m_lngSEQID_INT))
                {
                    MessageBox.Show("删除成功！", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_cmdAdd_Click(null, null);
                }
                else
                    MessageBox.Show("删除失败！", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// ListView的CLick事件
        /// </summary>
        private void m_lsvWoundHistoryRecord_MouseClick(object sender, MouseEventArgs e)
        {
            // Same body as the handler below; the designer wires m_lsvWoundHistory_MouseClick to
            // the list.
            if (m_lsvWoundHistory.SelectedItems != null && m_lsvWoundHistory.SelectedItems.Count > 0 && m_lsvWoundHistory.SelectedItems[0].Tag != null)
            {
                m_mthSetWoundHistory(m_lsvWoundHistory.SelectedItems[0].Tag as clsWoundHistory_VO);
            }
        }
        private void m_lsvWoundHistory_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_lsvWoundHistory.SelectedItems != null && m_lsvWoundHistory.SelectedItems.Count > 0 && m_lsvWoundHistory.SelectedItems[0].Tag != null)
            {
                m_mthSetWoundHistory(m_lsvWoundHistory.SelectedItems[0].Tag as clsWoundHistory_VO);
            }
        }
        /// <summary>
        /// 回车--tab事件
        /// </summary>
        private void m_Controls_KeyDown(object sender, KeyEventArgs e)
        {
            // Turns Enter into Tab, so Enter in either combo box moves focus to the next control.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
        }
        /// <summary>
        /// 窗体级
        /// </summary>
        private void frmWoundHistoryRecord_Load(object sender, System.EventArgs e)
        {
            // Loads the combo values for the global type ID, the user's department and this form's
            // name into m_cboValueArr before the controls are walked.
            m_objDomain.m_lngGetAllItemByTypeId(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objcurrentUser.m_strDepartmentID, this.Name, out m_cboValueArr);
            //设置ctlComboBox内容
            m_mthSetRichTemplateInContainer(this);
        }
        #endregion
        #region//public method
        /// <summary>
        /// Walks the control tree recursively. Since &amp;&amp; binds tighter than ||, a control is
        /// skipped when it is unnamed and not a TabPage, or when it is a ctlTimePicker, a
        /// ctlPaintContainer or a DataGrid. A ctlComboBox gets its items and menu events and is not
        /// searched further. Any other control is searched for nested controls.
        /// </summary>
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {
            foreach (Control l_item in p_ctlContainer.Controls)
            {
                if (l_item.Name == "" && l_item.GetType().FullName != "System.Windows.Forms.TabPage" || l_item.GetType().Name == "ctlTimePicker" || l_item.GetType().Name == "ctlPaintContainer")
                    continue;
                if (l_item.GetType().Name == "DataGrid")
                    continue;

                switch (l_item.GetType().FullName)
                {
                    case "jalmeDor.Base.Control.ctlComboBox":
                        m_mthAssociateComboBoxItemEvent(l_item);
                        break;
                    default:
                        m_mthSetRichTemplateInContainer(l_item);
                        break;
                }
            }
        }
        #endregion
        #region//protectedmethod
        /// <summary>
        /// Each handler is removed before it is added, so repeated calls, or the subscriptions made
        /// in InitializeComponent, leave exactly one of each. When the menu flag is off, any
        /// existing subscriptions are left as they are.
        /// </summary>
        protected virtual void m_mthAssociateComboBoxItemEvent(Control p_ctlParent)
        {
            jalmeDor.Base.Control.ctlComboBox l_comSender = p_ctlParent as jalmeDor.Base.Control.ctlComboBox;
            if (l_comSender != null)
            {
                this.m_mthSetComboBoxListItem(l_comSender);
                if (l_comSender.m_blnEnableItemEventMenu)
                {
                    l_comSender.evtAddItem -= new System.EventHandler(m_mthComboBox_Additem);
                    l_comSender.evtModifyItem -= new System.EventHandler(m_mthComboBox_Modifyitem);
                    l_comSender.evtDelItem -= new System.EventHandler(m_mthComboBox_Deleteitem);
                    l_comSender.evtAddItem += new System.EventHandler(m_mthComboBox_Additem);
                    l_comSender.evtModifyItem += new System.EventHandler(m_mthComboBox_Modifyitem);
                    l_comSender.evtDelItem += new System.EventHandler(m_mthComboBox_Deleteitem);
                }
            }
        }
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The sender is a context-menu item; the combo box is found as the control that opened
            // that menu.
            jalmeDor.Base.Control.ctlComboBox l_comSender = ((MenuItem)sender).GetContextMenu().SourceControl as jalmeDor.Base.Control.ctlComboBox;
            if (l_comSender == null) return;
            if (l_comSender.Text == "") return;
            clsComboBoxValue l_objdel = new clsComboBoxValue();
            // Suggestions are stored under department "9999", this form's name as type and the
            // control's name as item, so renaming the form or a combo box changes which stored
            // list it reads and writes.
            l_objdel.m_strDeptID = "9999";
            l_objdel.m_strTypeID = this.Name;//窗口名
            l_objdel.m_strItemID = l_comSender.Name; ;//窗体控件名
            l_objdel.m_strItemContent = l_comSender.Text;
            long result = new clsDcl_ComboBoxDomain().m_lngAddItemToDB(l_objdel);
            // The new text is shown at the top of the list and selected only when storage reports
            // at least one affected row.
            if (result < 1) return;
            l_comSender.InsertItem(0, l_objdel.m_strItemContent);
            l_comSender.SelectedIndex = 0;
        }
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {

            jalmeDor.Base.Control.ctlComboBox l_comSender = ((MenuItem)sender).GetContextMenu().SourceControl as jalmeDor.Base.Control.ctlComboBox;
            if (l_comSender == null) return;
            // The selected item is the old value and the current text is the new one, so both must
            // be present.
            if (l_comSender.Text == "" || l_comSender.SelectedItem == null) return;
            clsComboBoxValue l_objModify = new clsComboBoxValue();
            l_objModify.m_strDeptID = "9999";
            l_objModify.m_strTypeID = this.Name;
            l_objModify.m_strItemID = l_comSender.Name;
            l_objModify.m_strItemContent = l_comSender.SelectedItem.ToString();
            long result = new clsDcl_ComboBoxDomain().m_lngModifyItem(l_objModify, l_comSender.Text);
            if (result < 1) return;
            // After a successful rename the old entry is dropped and the new text is inserted at
            // index 0 and selected.
            string StrText = l_comSender.Text;
            l_comSender.RemoveItem(l_comSender.SelectedItem);
            l_comSender.Update();
            l_comSender.InsertItem(0, StrText);
            l_comSender.SelectedIndex = 0;
        }
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            jalmeDor.Base.Control.ctlComboBox l_comSender = ((MenuItem)sender).GetContextMenu().SourceControl as jalmeDor.Base.Control.ctlComboBox;
            if (l_comSender == null) return;
            // Deletes the selected suggestion, matched by its content under the same department,
            // form and control keys.
            if (l_comSender.Text == "" || l_comSender.SelectedItem == null) return;
            clsComboBoxValue l_objdel = new clsComboBoxValue();
            l_objdel.m_strDeptID = "9999";
            l_objdel.m_strTypeID = this.Name;
            l_objdel.m_strItemID = l_comSender.Name;
            l_objdel.m_strItemContent = l_comSender.SelectedItem.ToString();
            long result = new clsDcl_ComboBoxDomain().m_lngDeleteItem(l_objdel);
            if (result < 1) return;
            l_comSender.RemoveItem(l_comSender.SelectedItem);
            l_comSender.Update();
        }

        /// <param name="p_cboSender"></param>
        private void m_mthSetComboBoxListItem(jalmeDor.Base.Control.ctlComboBox p_cboSender)
        {
            if (p_cboSender == null)
            {
                return;
            }

            clsComboBoxValue[] l_objItemArr = null;
            new clsDcl_ComboBoxDomain().m_lngGetAllItem("9999", this.Name, p_cboSender.Name, out l_objItemArr);
            if (l_objItemArr == null) return;

            p_cboSender.ClearItem();
            for (int i = 0; i < l_objItemArr.Length; i++)
            {
                if (l_objItemArr[i].m_strItemContent != null && l_objItemArr[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(l_objItemArr[i].m_strItemContent);
            }
        }

        #endregion

        /// <summary>
        /// Hover styling: orange background while the pointer is over the flat button, white text
        /// and a darker orange border.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            (sender as Button).FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            (sender as Button).ForeColor = System.Drawing.Color.White;
            (sender as Button).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
        }
        /// <summary>
        /// Restores the resting look: white background, slate-blue text and silver border, matching
        /// the designer values.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackColor = System.Drawing.Color.White;
            (sender as Button).ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            (sender as Button).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        }
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as Button).FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
        }
        /// <summary>
        /// Paints each header cell a light gray with centered black text and a gray outline. The
        /// outline is one pixel shorter than the cell so its bottom edge stays inside the bounds.
        /// Rows and subitems use default drawing.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color c = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush brush = new SolidBrush(c);  //f2f2f2
            SolidBrush brush1 = new SolidBrush(Color.Black);   //Font color
            StringFormat formats = new StringFormat();
            formats.Alignment = StringAlignment.Center;
            formats.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", (float)11), brush1, e.Bounds, formats);
            Pen pen = new Pen(Color.Gray, 1);//pen
            e.Graphics.DrawRectangle(pen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new System.Drawing.Size(e.Bounds.Width, e.Bounds.Height - 1)));//LINE
        }

        /// <summary>
        /// Stretches the last column so the columns fill the list minus 4 pixels. With width 614
        /// and columns 230, 110 and 235 the total of 575 plus 4 is under 614, so the last column
        /// becomes 614 - 340 - 4 = 270. The event that this raises finds a total of 610, equal to
        /// width - 4, and stops. The last column is never shrunk.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView tempListView = (ListView)sender;
            int width = tempListView.Width;
            int tempColumnWidth = 0;

            for (int i = 0; i < tempListView.Columns.Count - 1; i++)
            {
                tempColumnWidth += tempListView.Columns[i].Width;
            }
            int columnWidth = 0;

            for (int i = 0; i < tempListView.Columns.Count; i++)
            {
                columnWidth += tempListView.Columns[i].Width;
            }
            if (columnWidth != width - 4 && columnWidth + 4 < width)
            {
                tempListView.Columns[tempListView.Columns.Count - 1].Width = width - tempColumnWidth - 4;
            }
        }

        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // OwnerDraw is on for the custom header, so rows must opt back into default drawing
            // here.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same fill rule as the column-width handler, applied when the list is resized by docking.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView tempListView = (ListView)sender;
            int width = tempListView.Width;
            int tempColumnWidth = 0;

            for (int i = 0; i < tempListView.Columns.Count - 1; i++)
            {
                tempColumnWidth += tempListView.Columns[i].Width;
            }
            int columnWidth = 0;

            for (int i = 0; i < tempListView.Columns.Count; i++)
            {
                columnWidth += tempListView.Columns[i].Width;
            }
            if (columnWidth != width - 4 && columnWidth + 4 < width)
            {
                tempListView.Columns[tempListView.Columns.Count - 1].Width = width - tempColumnWidth - 4;
            }
        }
        /// <summary>
        /// Reloads the suggestions from storage every time a list is opened, so changes made
        /// through the menus or elsewhere show up.
        /// </summary>
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            this.m_mthSetComboBoxListItem((jalmeDor.Base.Control.ctlComboBox)sender);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The date picker uses year-month mode with a year-month mask, which is the text
        /// m_blnCheckedNull compares against. The list fills the space between the top entry panel
        /// and the bottom button panel. The form's Name is the type key for the combo storage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dtpWoundDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_lsvWoundHistory = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtWoundName = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dtpWoundDate
            // 
            this.m_dtpWoundDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpWoundDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpWoundDate.Location = new System.Drawing.Point(445, 11);
            this.m_dtpWoundDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonth;
            this.m_dtpWoundDate.Mask = "0000年90月";
            this.m_dtpWoundDate.Name = "m_dtpWoundDate";
            this.m_dtpWoundDate.Size = new System.Drawing.Size(130, 26);
            this.m_dtpWoundDate.TabIndex = 1;
            this.m_dtpWoundDate.ValidatingType = typeof(System.DateTime);
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "备注";
            this.columnHeader30.Width = 235;
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdAdd.Location = new System.Drawing.Point(40, 25);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(110, 35);
            this.m_cmdAdd.TabIndex = 1;
            this.m_cmdAdd.Text = "新加(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            this.m_cmdAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAdd.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdSave.Location = new System.Drawing.Point(181, 25);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 35);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.Location = new System.Drawing.Point(23, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "外伤名称:";
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdCancel.Location = new System.Drawing.Point(464, 25);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(110, 35);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "返回(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_lsvWoundHistory
            // 
            this.m_lsvWoundHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader27,
            this.columnHeader30});
            this.m_lsvWoundHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvWoundHistory.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvWoundHistory.FullRowSelect = true;
            this.m_lsvWoundHistory.GridLines = true;
            this.m_lsvWoundHistory.Location = new System.Drawing.Point(0, 78);
            this.m_lsvWoundHistory.MultiSelect = false;
            this.m_lsvWoundHistory.Name = "m_lsvWoundHistory";
            this.m_lsvWoundHistory.OwnerDraw = true;
            this.m_lsvWoundHistory.Size = new System.Drawing.Size(614, 250);
            this.m_lsvWoundHistory.TabIndex = 2;
            this.m_lsvWoundHistory.TabStop = false;
            this.m_lsvWoundHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvWoundHistory.View = System.Windows.Forms.View.Details;
            this.m_lsvWoundHistory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvWoundHistory.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvWoundHistory.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvWoundHistory.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvWoundHistory.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvWoundHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvWoundHistory_MouseClick);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "外伤名称";
            this.columnHeader29.Width = 230;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "外伤时间";
            this.columnHeader27.Width = 110;
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdDel.Location = new System.Drawing.Point(322, 25);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(110, 35);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            this.m_cmdDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_txtWoundName);
            this.panel1.Controls.Add(this.m_txtRemark);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.m_dtpWoundDate);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(614, 78);
            this.panel1.TabIndex = 0;
            // 
            // m_txtWoundName
            // 
            this.m_txtWoundName.AccessibleDescription = "";
            this.m_txtWoundName.BorderColor = System.Drawing.Color.Silver;
            this.m_txtWoundName.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtWoundName.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtWoundName.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtWoundName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtWoundName.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtWoundName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtWoundName.ListBackColor = System.Drawing.Color.White;
            this.m_txtWoundName.ListForeColor = System.Drawing.Color.Black;
            this.m_txtWoundName.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtWoundName.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtWoundName.Location = new System.Drawing.Point(96, 10);
            this.m_txtWoundName.m_BlnEnableItemEventMenu = true;
            this.m_txtWoundName.MaxLength = 200;
            this.m_txtWoundName.Name = "m_txtWoundName";
            this.m_txtWoundName.SelectedIndex = -1;
            this.m_txtWoundName.SelectedItem = null;
            this.m_txtWoundName.SelectionStart = 0;
            this.m_txtWoundName.Size = new System.Drawing.Size(248, 26);
            this.m_txtWoundName.TabIndex = 0;
            this.m_txtWoundName.TextBackColor = System.Drawing.Color.White;
            this.m_txtWoundName.TextForeColor = System.Drawing.Color.Black;
            this.m_txtWoundName.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtWoundName.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtWoundName.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtWoundName.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            this.m_txtWoundName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "";
            this.m_txtRemark.BorderColor = System.Drawing.Color.Silver;
            this.m_txtRemark.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtRemark.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtRemark.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtRemark.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtRemark.ListBackColor = System.Drawing.Color.White;
            this.m_txtRemark.ListForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtRemark.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtRemark.Location = new System.Drawing.Point(96, 42);
            this.m_txtRemark.m_BlnEnableItemEventMenu = true;
            this.m_txtRemark.MaxLength = 200;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.SelectedIndex = -1;
            this.m_txtRemark.SelectedItem = null;
            this.m_txtRemark.SelectionStart = 0;
            this.m_txtRemark.Size = new System.Drawing.Size(479, 26);
            this.m_txtRemark.TabIndex = 2;
            this.m_txtRemark.TextBackColor = System.Drawing.Color.White;
            this.m_txtRemark.TextForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtRemark.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtRemark.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtRemark.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            this.m_txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label7.Location = new System.Drawing.Point(372, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 2;
            this.label7.Text = "外伤日期:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label10.Location = new System.Drawing.Point(27, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "备      注:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(614, 85);
            this.panel2.TabIndex = 1;
            // 
            // frmWoundHistoryRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(614, 413);
            this.Controls.Add(this.m_lsvWoundHistory);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmWoundHistoryRecord";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "外伤史";
            this.Load += new System.EventHandler(this.frmWoundHistoryRecord_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
