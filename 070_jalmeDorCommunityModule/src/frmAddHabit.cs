/*
 * A WinForms child window for entering, viewing and deleting one inhabitant's life-habit records,
 * working with a clsCtl_AddHabit controller that holds the dictionary table, the record list,
 * saving and deleting. The habit-type picker shows dictionary rows of kind 26, and choosing a type
 * refills the habit-name picker with rows whose kind equals the chosen type's value. Selecting a
 * row in the list loads that record into the entry fields, and Save validates the required fields
 * before handing off to the controller. On load, stored combo-box entries for this form and
 * department are fetched and attached to every ctlComboBox found by walking the control tree. Each
 * of those combo boxes also gets context-menu handlers that write an add, modify or delete to the
 * database before changing the visible items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Control;
using jalmeDor.Emr;


namespace jalmeDor.CommunityModule
{
    public class frmAddHabit : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Created in CreateController rather than in the constructor, and used by the constructor
        /// right after InitializeComponent, so it must already exist by then.
        /// </summary>
        private clsCtl_AddHabit m_objController;
        /// <summary>
        /// Entries fetched in frmAddHabit_Load and read by m_mthSetComboBoxListItem; while it is
        /// null or empty no stored entries are added to any combo box.
        /// </summary>
        private clsComboBoxValue[] m_cboValueArr = null;
        /// <summary>
        /// Data access for the stored combo-box entries: the load in frmAddHabit_Load, and the add,
        /// modify and delete menu handlers.
        /// </summary>
        private clsComboBoxDomain m_objDomain;
        //当前操作员信息。
        private clsLoginInfo m_objcurrentUser = null;
        /// <summary>
        /// 默认科室
        /// </summary>
        private string m_strDefaultDeptID;

        public frmAddHabit()
        {
            InitializeComponent();
            m_objController.m_mthGetDictSet();
            m_mthInittxtList();
            m_objDomain = new jalmeDor.CommunitySystem.clsComboBoxDomain();
            // The department of this login is the fallback department for combo-box entries when
            // m_strDefaultDeptID is empty.
            m_objcurrentUser = clsGlobalValueTool.m_ObjGlobalLoginInfo;
            m_cboValueArr = null;
        }

        /// <summary>
        /// The controller keeps the same list object the caller passed, not a copy, so the form and
        /// the caller share one collection of records.
        /// </summary>
        public frmAddHabit(clsInhabitantRecord_VO p_objInhabitantRecord, ref List<clsHabitRecord_VO> p_listRecord)
            : this()
        {
            m_objController.m_objInhabitantRecord = p_objInhabitantRecord;
            m_objController.m_ListRecord = p_listRecord;
            // An empty list leaves the list view as the designer built it.
            if (p_listRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_listRecord, m_listHabit);
            }
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_AddHabit();
            m_objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Only the habit-type picker gets its columns here; the habit-name picker's columns are
        /// set up on the first type selection.
        /// </summary>
        internal void m_mthInittxtList()
        {
            clsColumns_VO[] objcoums ={ 
                                     new clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60)
                                     ,new clsColumns_VO("习惯类型","dictname_vchr", HorizontalAlignment.Left, 180) };
            m_txtHabitType.m_mthInitListView(objcoums);
        }

        /// <summary>
        /// Index 0 of m_cboQuality is its empty first item, so clearing picks that blank entry.
        /// </summary>
        internal void m_mthClear()
        {
            m_txtHabitType.Tag = null;
            m_txtHabitType.Text = "";
            m_txtHabitType.Value = "";
            m_txtListHabitName.Text = "";
            m_txtListHabitName.Value = "";
            m_cboQuality.SelectedIndex = 0;
            m_dtpStartTime.Text = "";
            m_dtpEndTime.Text = "";
            m_txtRemark.Text = "";
        }

        /// <summary>
        /// The type's ItemSelectedOK handler runs before the name is set, because it refills the
        /// name list for this type and then blanks the name text; reversing the order would erase
        /// the name just shown. The date value "0001-01-01" marks "no date", so it is shown as an
        /// empty field.
        /// </summary>
        internal void m_mthSetView(clsHabitRecord_VO p_objRecord)
        {
            m_txtHabitType.Tag = p_objRecord;
            m_txtHabitType.Text = p_objRecord.m_strHabitTpye;
            m_txtHabitType.Value = p_objRecord.m_intHabitType_int.ToString();
            m_txtHabitType_ItemSelectedOK(null, null);
            m_txtListHabitName.Text = p_objRecord.m_strHabitName;
            m_txtListHabitName.Value = p_objRecord.m_intHabit_int.ToString();

            // m_cboQuality holds three items, so a stored quality outside 0 to 2 makes this
            // assignment throw.
            m_cboQuality.SelectedIndex = p_objRecord.m_intQuality_int;
            m_dtpStartTime.Text = p_objRecord.m_strStartdate_dat == "0001-01-01" ? "" : p_objRecord.m_strStartdate_dat;
            m_dtpEndTime.Text = p_objRecord.m_strEnddate_dat == "0001-01-01" ? "" : p_objRecord.m_strEnddate_dat;
            m_txtRemark.Text = p_objRecord.m_strRemark_vchr;
        }


        /// <summary>
        /// An end date left blank still shows the mask literals "    年  月  日", and it is stored as
        /// "0001-01-01", the same marker m_mthSetView turns back into an empty field. The start
        /// date is copied as is because m_mthCheckedNotNull rejects a blank start before saving.
        /// </summary>
        internal void m_mthGetVoFromView(ref clsHabitRecord_VO p_objRecord)
        {
            p_objRecord.m_strHabitTpye = m_txtHabitType.Text;
            p_objRecord.m_strHabitName = m_txtListHabitName.Text;
            p_objRecord.m_intQuality_int = 0;
            p_objRecord.m_strStartdate_dat = m_dtpStartTime.Text;
            if (m_dtpEndTime.Text == "    年  月  日")
                p_objRecord.m_strEnddate_dat = "0001-01-01";
            else
                p_objRecord.m_strEnddate_dat = m_dtpEndTime.Text;

            p_objRecord.m_strRemark_vchr = m_txtRemark.Text;
        }

        /// <summary>
        /// Returns true when a required value is missing, so callers stop on true. Fields are
        /// checked in order (type, name, start date), and only the first missing one is reported
        /// and focused.
        /// </summary>
        internal bool m_mthCheckedNotNull()
        {
            if (string.IsNullOrEmpty(m_txtHabitType.Text.Trim()))
            {
                MessageBox.Show("请选择习惯类型", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                m_txtHabitType.Focus();
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtListHabitName.Text.Trim()))
            {
                MessageBox.Show("请选择习惯名称", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                m_txtListHabitName.Focus();
                return true;
            }
            else if (m_dtpStartTime.Text == "    年  月  日")
            {
                MessageBox.Show("请选择习惯开始时间", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                m_dtpStartTime.Focus();
                return true;
            }
            return false;
        }

        private System.Data.DataTable m_txtHabitType_GetListDataSource()
        {
            // Before the controller has loaded the dictionary, the picker gets no data source.
            if (m_objController.m_dtDictSet == null) return null;

            // RowFilter changes the shared DefaultView, and the name picker's source overwrites it
            // too. ToTable copies the filtered rows, so each returned table is unaffected by later
            // filter changes.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 26";

            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private System.Data.DataTable m_txtListHabitName_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            // With no type chosen, no names are offered.
            if (string.IsNullOrEmpty(Convert.ToString(m_txtHabitType.Value))) return null;
            // The type's value becomes the kind in the filter; for example, a value of "5" gives
            // "dictkind_chr = 5".
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = " + m_txtHabitType.Value;

            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        //[处理位置-问题9] -- Start
        private void m_txtHabitType_ItemSelectedOK(object s, EventArgs e)
        {
            // On the first selection the name picker has no list view yet, so only its columns are
            // created and its data arrives through GetListDataSource. On later selections the list
            // is refilled now with the names for the newly chosen type.
            if (m_txtListHabitName.m_listView == null)
            {
                clsColumns_VO[] objcoums ={  
                                     new clsColumns_VO("编码","dictdefinecode_vchr", HorizontalAlignment.Left, 60),
                                     new clsColumns_VO("习惯名称","dictname_vchr", HorizontalAlignment.Left, 180) };
                m_txtListHabitName.m_mthInitListView(objcoums);
            }
            else
            {
                m_txtListHabitName.m_dtbDataSourse = m_txtListHabitName_GetListDataSource();
                m_txtListHabitName.m_mthFillData();
            }


            // Clears any name left over from the previous type so a name that does not belong to
            // the new type is not kept.
            m_txtListHabitName.Text = "";

        }
        //[处理位置-问题9] -- End

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
            m_txtHabitType.Focus();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Validation reports its own message, so a failure simply ends the click.
            if (m_mthCheckedNotNull())
                return;
            m_objController.m_mthSave();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_listHabit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so at most one item is selected; items whose Tag
            // is not a habit record are ignored.
            if (m_listHabit.SelectedItems != null && m_listHabit.SelectedItems.Count > 0)
            {
                clsHabitRecord_VO l = m_listHabit.SelectedItems[0].Tag as clsHabitRecord_VO;
                if (l != null)
                {
                    m_mthSetView(l);
                }
            }
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            if (m_listHabit.SelectedItems != null && m_listHabit.SelectedItems.Count > 0 && m_listHabit.SelectedItems[0].Tag != null)
            {
                if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The delete is keyed by the record's sequence ID. On success only the entry
                    // fields are cleared here.
                    if (m_objController.m_blnDel((m_listHabit.SelectedItems[0].Tag as clsHabitRecord_VO).m_lngSeqId_int))
                    {
                        MessageBox.Show("删除成功！", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                        m_mthClear();
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的记录", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information); 
            }
        }

        private void m_txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the remark box moves focus to Save instead of saving directly.
            if (e.KeyCode == Keys.Return)
                m_cmdSave.Focus();
        }

        /// <summary>
        /// The entries must be fetched before the control walk, because the walk fills each combo
        /// box from m_cboValueArr.
        /// </summary>
        private void frmAddHabit_Load(object sender, EventArgs e)
        {
            //1.获取当前界面所有下拉菜单的值。
            m_objDomain.m_lngGetAllItemByTypeId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objcurrentUser.m_strDepartmentID,this.Name, out m_cboValueArr);
            //2.绑定到指定的combobox其他菜单项。
            this.m_mthSetRichTemplateInContainer(this);
        }
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {
            foreach (Control objControl in p_ctlContainer.Controls)
            {
                // Unnamed controls are skipped unless they are TabPages, which may have no name
                // but can still hold inputs. Time pickers, paint containers and DataGrids are not
                // searched.
                if ((objControl.Name == "" && objControl.GetType().FullName != "System.Windows.Forms.TabPage") ||
                    objControl.GetType().Name == "ctlTimePicker" ||
                    objControl.GetType().Name == "ctlPaintContainer" ||
                    objControl.GetType().Name == "DataGrid")
                    continue;
                else
                {
                    // Every type other than ctlComboBox falls through to the recursive call, so
                    // any container with children is searched as well.
                    switch (objControl.GetType().FullName)
                    {
                        case "jalmeDor.Base.Control.ctlComboBox":
                            m_mthAssociateComboBoxItemEvent(objControl);
                            break;
                        //非录入类型容器控件
                        case "System.Windows.Forms.Panel":
                        case "System.Windows.Forms.GroupBox":
                        case "System.Windows.Forms.TabControl":
                        case "System.Windows.Forms.TabPage":
                        default:
                            m_mthSetRichTemplateInContainer(objControl);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Stored entries are added even when the context menu is disabled; the add, modify and
        /// delete handlers are attached only when m_blnEnableItemEventMenu is true.
        /// </summary>
        protected virtual void m_mthAssociateComboBoxItemEvent(Control p_ctlParent)
        {
            ctlComboBox objComboBox = p_ctlParent as ctlComboBox;
            if (objComboBox != null)
            {
                m_mthSetComboBoxListItem(objComboBox);
                if (objComboBox.m_blnEnableItemEventMenu)
                {
                    objComboBox.evtAddItem += new EventHandler(m_mthComboBox_Additem);
                    objComboBox.evtModifyItem += new EventHandler(m_mthComboBox_Modifyitem);
                    objComboBox.evtDelItem += new EventHandler(m_mthComboBox_Deleteitem);
                }
            }
        }
        /// <summary>
        /// The form's Name and the combo box's Name are the same keys used when loading entries, so
        /// an entry added here reappears on this form's combo box the next time the form loads.
        /// </summary>
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // [说明]影响基类处理
            ctlComboBox objComboBox = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (objComboBox == null) 
                return;
            if (objComboBox.Text == "")
                return;
            clsComboBoxValue objComboBoxValue = new clsComboBoxValue();
            //m_strDefaultDeptID判断的作用：该值是弹出菜单项前赋予的，要确保在关闭当前界面前处理完，否则该值就是非法的（存在弹出多个入口的菜单项时就会出现非法情况）
            if (string.IsNullOrEmpty(m_strDefaultDeptID))
            {
                objComboBoxValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                // m_strDefaultDeptID的添加和使用： 是因为存在脱离原始数据源，只着眼显示的情况出现时，未对应源数据科室
                objComboBoxValue.m_strDeptID = m_strDefaultDeptID;
            }
            objComboBoxValue.m_strTypeID = this.Name;
            objComboBoxValue.m_strItemID = objComboBox.Name;
            objComboBoxValue.m_strItemContent = objComboBox.Text;

            // 添加ComboBoxItem值
            long lngRes = m_objDomain.m_lngAddItemToDB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objComboBoxValue);
            // The visible list changes only after the database reports at least one affected row;
            // the new text is then placed at the top and selected.
            if (lngRes < 1)
                return;
            objComboBox.InsertItem(0, objComboBoxValue.m_strItemContent);
            objComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The selected item is the old value and the current text is the new one; both are passed
        /// so the stored entry can be replaced.
        /// </summary>
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            // [说明]影响基类处理
            ctlComboBox objComboBox = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (objComboBox == null) 
                return;
            if (objComboBox.Text == "" || objComboBox.SelectedItem == null)
                return;
            clsComboBoxValue objComboBoxValue = new clsComboBoxValue();
            //m_strDefaultDeptID判断的作用：该值是弹出菜单项前赋予的，要确保在关闭当前界面前处理完，否则该值就是非法的（存在弹出多个入口的菜单项时就会出现非法情况）
            if (string.IsNullOrEmpty(m_strDefaultDeptID))
            {
                objComboBoxValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                // m_strDefaultDeptID的添加和使用： 是因为存在脱离原始数据源，只着眼显示的情况出现时，未对应源数据科室
                objComboBoxValue.m_strDeptID = m_strDefaultDeptID;
            }
            objComboBoxValue.m_strTypeID = this.Name;
            objComboBoxValue.m_strItemID = objComboBox.Name;
            objComboBoxValue.m_strItemContent = objComboBox.SelectedItem.ToString();

            // 修改ComboBoxItem值
            long lngRes = m_objDomain.m_lngModifyItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objComboBoxValue, objComboBox.Text);
            if (lngRes < 1)
                return;
            // The new text is saved before RemoveItem, since removing the selected item can change
            // the combo box's text.
            string strText = objComboBox.Text;
            objComboBox.RemoveItem(objComboBox.SelectedItem);
            objComboBox.Update();
            objComboBox.InsertItem(0, strText);
            objComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Both a selected item and non-empty text are required, and the selected item's text
        /// identifies the stored entry to delete.
        /// </summary>
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            // [说明]影响基类处理
            ctlComboBox objComboBox = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (objComboBox == null) return;
            if (objComboBox.Text == "" || objComboBox.SelectedItem == null)
                return;
            clsComboBoxValue objComboBoxValue = new clsComboBoxValue();
            //m_strDefaultDeptID判断的作用：该值是弹出菜单项前赋予的，要确保在关闭当前界面前处理完，否则该值就是非法的（存在弹出多个入口的菜单项时就会出现非法情况）
            if (string.IsNullOrEmpty(m_strDefaultDeptID))
            {
                objComboBoxValue.m_strDeptID = m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                // m_strDefaultDeptID的添加和使用： 是因为存在脱离原始数据源，只着眼显示的情况出现时，未对应源数据科室
                objComboBoxValue.m_strDeptID = m_strDefaultDeptID;
            }
            objComboBoxValue.m_strTypeID = this.Name;
            objComboBoxValue.m_strItemID = objComboBox.Name;
            objComboBoxValue.m_strItemContent = objComboBox.SelectedItem.ToString();

            // 删除ComboBoxItem值
            long lngRes = m_objDomain.m_lngDeleteItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objComboBoxValue);
            if (lngRes < 1)
                return;
            objComboBox.RemoveItem(objComboBox.SelectedItem);
            objComboBox.Update();
        }
        /// <summary>
        /// 设置Combox显示的菜单项
        /// </summary>
        /// <param name="p_cboSender"></param>
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            // Entries are matched to a combo box by its Name alone; empty contents are skipped and
            // duplicates are added as they come.
            if (m_cboValueArr == null || m_cboValueArr.Length == 0)
                return;
            clsComboBoxValue objComboBoxValue = null;
            for (int i = 0; i < m_cboValueArr.Length; i++)
            {
                objComboBoxValue = m_cboValueArr[i];
                if (objComboBoxValue.m_strItemID != p_cboSender.Name)
                    continue;
                if (objComboBoxValue.m_strItemContent != null && objComboBoxValue.m_strItemContent != string.Empty)
                    p_cboSender.AddItem(objComboBoxValue.m_strItemContent);
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container before the base class releases the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1, docked at the top, holds the entry fields; panel2, docked at the bottom, holds
        /// the buttons; and the habit list fills the space between them. m_cboQuality, label6 and
        /// txtListView1 are created hidden, and m_txtContent sits outside both panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddHabit));
            this.m_cboQuality = new System.Windows.Forms.ComboBox();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_listHabit = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtpEndTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtHabitType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_dtpStartTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtListHabitName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_txtContent = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtListView1 = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cboQuality
            // 
            this.m_cboQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboQuality.FormattingEnabled = true;
            this.m_cboQuality.Items.AddRange(new object[] {
            "",
            "良好习惯",
            "不良习惯"});
            this.m_cboQuality.Location = new System.Drawing.Point(154, 225);
            this.m_cboQuality.Name = "m_cboQuality";
            this.m_cboQuality.Size = new System.Drawing.Size(154, 22);
            this.m_cboQuality.TabIndex = 10;
            this.m_cboQuality.Visible = false;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.Location = new System.Drawing.Point(439, 25);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(95, 32);
            this.m_cmdExit.TabIndex = 3;
            this.m_cmdExit.Text = "返回(&C)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.Location = new System.Drawing.Point(85, 25);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(95, 32);
            this.m_cmdAdd.TabIndex = 1;
            this.m_cmdAdd.Text = "新增(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Location = new System.Drawing.Point(203, 25);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(95, 32);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_listHabit
            // 
            this.m_listHabit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.m_listHabit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listHabit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_listHabit.FullRowSelect = true;
            this.m_listHabit.GridLines = true;
            this.m_listHabit.HideSelection = false;
            this.m_listHabit.Location = new System.Drawing.Point(0, 110);
            this.m_listHabit.MultiSelect = false;
            this.m_listHabit.Name = "m_listHabit";
            this.m_listHabit.Size = new System.Drawing.Size(618, 221);
            this.m_listHabit.TabIndex = 1;
            this.m_listHabit.UseCompatibleStateImageBehavior = false;
            this.m_listHabit.View = System.Windows.Forms.View.Details;
            this.m_listHabit.SelectedIndexChanged += new System.EventHandler(this.m_listHabit_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "习惯类型";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "习惯名称";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "开始时间";
            this.columnHeader3.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "结束时间";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "备注";
            this.columnHeader5.Width = 100;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(82, 228);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 314;
            this.label6.Text = "习惯性质:";
            this.label6.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 313;
            this.label1.Text = "习惯类型:";
            // 
            // m_dtpEndTime
            // 
            this.m_dtpEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpEndTime.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpEndTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpEndTime.Location = new System.Drawing.Point(344, 43);
            this.m_dtpEndTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpEndTime.Mask = "0000年90月90日";
            this.m_dtpEndTime.Name = "m_dtpEndTime";
            this.m_dtpEndTime.Size = new System.Drawing.Size(155, 23);
            this.m_dtpEndTime.TabIndex = 3;
            this.m_dtpEndTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtHabitType
            // 
            this.m_txtHabitType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtHabitType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.inAny;
            this.m_txtHabitType.Location = new System.Drawing.Point(93, 14);
            this.m_txtHabitType.m_blnFocuseShow = true;
            this.m_txtHabitType.m_blnIsReGetData = false;
            this.m_txtHabitType.m_blnPagination = false;
            this.m_txtHabitType.m_BlnSendTabSelectOK = true;
            this.m_txtHabitType.m_dtbDataSourse = null;
            this.m_txtHabitType.m_intDelayTime = 100;
            this.m_txtHabitType.m_intPageRows = 10;
            this.m_txtHabitType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtHabitType.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtHabitType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtHabitType.m_strSaveField = "dictseqid_chr";
            this.m_txtHabitType.m_strShowField = "dictname_vchr";
            this.m_txtHabitType.m_strSQL = null;
            this.m_txtHabitType.Name = "m_txtHabitType";
            this.m_txtHabitType.Size = new System.Drawing.Size(154, 23);
            this.m_txtHabitType.TabIndex = 0;
            this.m_txtHabitType.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtHabitType_ItemSelectedOK);
            this.m_txtHabitType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtHabitType_GetListDataSource);
            // 
            // m_dtpStartTime
            // 
            this.m_dtpStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpStartTime.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpStartTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpStartTime.Location = new System.Drawing.Point(93, 43);
            this.m_dtpStartTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpStartTime.Mask = "0000年90月90日";
            this.m_dtpStartTime.Name = "m_dtpStartTime";
            this.m_dtpStartTime.Size = new System.Drawing.Size(154, 23);
            this.m_dtpStartTime.TabIndex = 2;
            this.m_dtpStartTime.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtListHabitName
            // 
            this.m_txtListHabitName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListHabitName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.inAny;
            this.m_txtListHabitName.Location = new System.Drawing.Point(344, 14);
            this.m_txtListHabitName.m_blnFocuseShow = true;
            this.m_txtListHabitName.m_blnIsReGetData = false;
            this.m_txtListHabitName.m_blnPagination = false;
            this.m_txtListHabitName.m_BlnSendTabSelectOK = true;
            this.m_txtListHabitName.m_dtbDataSourse = null;
            this.m_txtListHabitName.m_intDelayTime = 100;
            this.m_txtListHabitName.m_intPageRows = 10;
            this.m_txtListHabitName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftBottom;
            this.m_txtListHabitName.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtListHabitName.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtListHabitName.m_strSaveField = "dictseqid_chr";
            this.m_txtListHabitName.m_strShowField = "dictname_vchr";
            this.m_txtListHabitName.m_strSQL = null;
            this.m_txtListHabitName.Name = "m_txtListHabitName";
            this.m_txtListHabitName.Size = new System.Drawing.Size(155, 23);
            this.m_txtListHabitName.TabIndex = 1;
            this.m_txtListHabitName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListHabitName_GetListDataSource);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(272, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 311;
            this.label2.Text = "习惯名称:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 14);
            this.label3.TabIndex = 312;
            this.label3.Text = "开始时间:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(272, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 309;
            this.label4.Text = "结束时间:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 310;
            this.label5.Text = "备    注:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_dtpEndTime);
            this.panel1.Controls.Add(this.m_txtRemark);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.m_txtListHabitName);
            this.panel1.Controls.Add(this.m_dtpStartTime);
            this.panel1.Controls.Add(this.m_txtHabitType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 110);
            this.panel1.TabIndex = 0;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "";
            this.m_txtRemark.BorderColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_txtRemark.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtRemark.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtRemark.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.ListBackColor = System.Drawing.Color.White;
            this.m_txtRemark.ListForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtRemark.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtRemark.Location = new System.Drawing.Point(93, 72);
            this.m_txtRemark.m_BlnEnableItemEventMenu = true;
            this.m_txtRemark.MaxLength = 200;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.SelectedIndex = -1;
            this.m_txtRemark.SelectedItem = null;
            this.m_txtRemark.SelectionStart = 0;
            this.m_txtRemark.Size = new System.Drawing.Size(406, 23);
            this.m_txtRemark.TabIndex = 4;
            this.m_txtRemark.TextBackColor = System.Drawing.Color.White;
            this.m_txtRemark.TextForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtRemark_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 331);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(618, 85);
            this.panel2.TabIndex = 2;
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.Location = new System.Drawing.Point(321, 25);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(95, 35);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // m_txtContent
            // 
            this.m_txtContent.DisplayMember = "";
            this.m_txtContent.IsEnterShow = true;
            this.m_txtContent.Location = new System.Drawing.Point(295, 269);
            this.m_txtContent.m_objTag = listViewItem1;
            this.m_txtContent.MaxLength = 20;
            this.m_txtContent.Name = "m_txtContent";
            this.m_txtContent.SelectedValue = "";
            this.m_txtContent.Size = new System.Drawing.Size(239, 23);
            this.m_txtContent.TabIndex = 314;
            this.m_txtContent.Tag = listViewItem1;
            // 
            // txtListView1
            // 
            this.txtListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtListView1.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.inAny;
            this.txtListView1.Location = new System.Drawing.Point(190, 197);
            this.txtListView1.m_blnFocuseShow = true;
            this.txtListView1.m_blnIsReGetData = true;
            this.txtListView1.m_blnPagination = false;
            this.txtListView1.m_BlnSendTabSelectOK = true;
            this.txtListView1.m_dtbDataSourse = null;
            this.txtListView1.m_intDelayTime = 100;
            this.txtListView1.m_intPageRows = 10;
            this.txtListView1.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftBottom;
            this.txtListView1.m_listViewSize = new System.Drawing.Point(250, 200);
            this.txtListView1.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.txtListView1.m_strSaveField = "dictseqid_chr";
            this.txtListView1.m_strShowField = "dictname_vchr";
            this.txtListView1.m_strSQL = null;
            this.txtListView1.Name = "txtListView1";
            this.txtListView1.Size = new System.Drawing.Size(239, 23);
            this.txtListView1.TabIndex = 315;
            this.txtListView1.Visible = false;
            // 
            // frmAddHabit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.CancelButton = this.m_cmdExit;
            this.ClientSize = new System.Drawing.Size(618, 416);
            this.Controls.Add(this.txtListView1);
            this.Controls.Add(this.m_txtContent);
            this.Controls.Add(this.m_cboQuality);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_listHabit);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmAddHabit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生活习惯";
            this.Load += new System.EventHandler(this.frmAddHabit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox m_cboQuality;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        internal System.Windows.Forms.ListView m_listHabit;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpEndTime;
        /// <summary>
        /// Its Tag carries the record currently shown, set by m_mthSetView and cleared by
        /// m_mthClear.
        /// </summary>
        internal jalmeDor.Ehr.Control.txtListView m_txtHabitType;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartTime;
        private jalmeDor.Ehr.Control.txtListView m_txtListHabitName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal jalmeDor.Base.Control.ctlComboBox m_txtRemark;
        private System.Windows.Forms.Button m_cmdDel;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtContent;
        private jalmeDor.Ehr.Control.txtListView txtListView1;
    }
}
