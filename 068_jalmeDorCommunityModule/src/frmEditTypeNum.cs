/*
 * Lets a user list, add, edit and delete health-education material kinds with their quantities.
 * The clsCtl_EditTypeNum controller, built with the form, does the list display, the reading and
 * filling of the editors, and the saving and deleting; the buttons and keys here only hand work to
 * it or move focus. On Load the form fetches stored drop-down choices into m_cboValueArr, then
 * walks its control tree. It fills each ctlComboBox from that array and wires item-menu handlers
 * that write through clsComboBoxDomain before changing the box. The list view draws its own
 * headers and stretches its last column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Form for listing and editing health-education material kinds and quantities. Drop-down
    /// choices are stored per hjalriria, department, form Name and control Name, so renaming this
    /// form or a combo box leaves its stored choices unmatched.
    /// </summary>
    public class frmEditTypeNum : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Created with this form so it can read and write the editors and the list view; it also
        /// holds the record list passed to the second constructor.
        /// </summary>
        private clsCtl_EditTypeNum m_objController;
        /// <summary>
        /// Null until Load fills it; m_mthSetComboBoxListItem gives each combo box the entries
        /// whose m_strItemID equals that box's Name.
        /// </summary>
        private jalmeDor.Base.ValueObject.clsComboBoxValue[] m_cboValueArr;
        private jalmeDor.CommunitySystem.clsComboBoxDomain m_objDomain;
        private jalmeDor.Base.Global.Data.clsLoginInfo m_objcurrentUser;
        //记录的种类使用方式默认参考部门的ID，如果为为空则取当前登录用户部门ID
        private string m_strDefaultDeptID;
        internal System.Windows.Forms.ListView m_lsvEidtType;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdDelete;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal jalmeDor.Base.Control.ctlComboBox m_txtType;
        internal jalmeDor.Base.Control.ctlComboBox m_txtNum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Sequence id given to the second constructor and passed on to m_mthShowToListView.
        /// </summary>
        internal long m_lngSeqID = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before the controller is given this
        /// form.
        /// </summary>
        public frmEditTypeNum()
        {
            InitializeComponent();
            m_objController = new clsCtl_EditTypeNum(this);
            m_objDomain = new jalmeDor.CommunitySystem.clsComboBoxDomain();
            m_objcurrentUser = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo;
            m_cboValueArr = null;
        }

        /// <summary>
        /// The controller keeps the caller's list object itself, not a copy. A null or empty list
        /// leaves the list view empty.
        /// </summary>
        public frmEditTypeNum(long p_lngSeqID, ref System.Collections.Generic.List<jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO> p_listVisitRecord)
            : this()
        {
            this.m_lngSeqID = p_lngSeqID;
            this.m_objController.m_ListRecord = p_listVisitRecord;
            if (p_listVisitRecord != null && p_listVisitRecord.Count > 0)
            {
                this.m_objController.m_mthShowToListView(p_listVisitRecord, this.m_lsvEidtType, p_lngSeqID);
            }
        }
        private void m_cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void m_cmdAdd_Click(object sender, System.EventArgs e)
        {
            m_objController.m_mthClear();
        }

        /// <summary>
        /// Focus returns to the kind box so the next entry can be typed at once.
        /// </summary>
        private void m_cmdSave_Click(object sender, System.EventArgs e)
        {
            m_objController.m_mthSave();
            this.m_txtType.Focus();
        }

        /// <summary>
        /// Wired only to m_cmdSave in InitializeComponent: Enter there is turned into a Tab
        /// keystroke.
        /// </summary>
        private void m_Controls_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Rows whose Tag is not a clsHealthEducation_EidttypeVO are ignored, so the editors keep
        /// their current values.
        /// </summary>
        private void m_lsvEidtType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_lsvEidtType.SelectedItems != null && this.m_lsvEidtType.SelectedItems.Count > 0)
            {
                jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO vo =
                    this.m_lsvEidtType.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO;
                if (vo != null)
                {
                    m_objController.m_mthSetUI(vo);
                }
            }
        }

        /// <summary>
        /// The delete key is the selected row's m_lngSEQID_INT, but the VO passed with it is read
        /// fresh from the editors, not taken from the row. The confirmation defaults to No.
        /// </summary>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (this.m_lsvEidtType.SelectedItems != null && this.m_lsvEidtType.SelectedItems.Count > 0
                && this.m_lsvEidtType.SelectedItems[0].Tag != null)
            {
                if (MessageBox.Show("确实要删除该条记录么？", "删除确认",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                 == DialogResult.Yes)
                {
                    jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO vo = new jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO();
                    m_objController.m_mthGetUIData(ref vo);
                    m_objController.m_mthDelEidtUsage(
                        (this.m_lsvEidtType.SelectedItems[0].Tag as jalmeDor.CommunitySystemVO.clsHealthEducation_EidttypeVO).m_lngSEQID_INT, vo);
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的记录内容！", "用药编辑", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Enter moves from the kind box to the quantity box, and from there to Save.
        /// </summary>
        private void m_txtType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_txtNum.Focus();
            }
        }

        private void m_txtNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_cmdSave.Focus();
            }
        }
        #region "自动绑定下拉框启用上定义项菜单"

        /// <summary>
        /// Recursive walk from this container down. Unnamed controls other than TabPages, and
        /// ctlTimePicker, ctlPaintContainer and DataGrid controls, are skipped along with their
        /// children. The match is on the exact full type name, so a class derived from ctlComboBox
        /// is not treated as a combo box and is only searched for children.
        /// </summary>
        protected void m_mthSetRichTemplateInContainer(Control p_ctlContainer)
        {
            foreach (Control ctlEvery in p_ctlContainer.Controls)
            {
                if ((ctlEvery.Name == "" && ctlEvery.GetType().FullName != "System.Windows.Forms.TabPage")
                        || ctlEvery.GetType().Name == "ctlTimePicker" || ctlEvery.GetType().Name == "ctlPaintContainer"
                        || ctlEvery.GetType().Name == "DataGrid")
                {
                    continue;
                }
                switch (ctlEvery.GetType().FullName)
                {
                    case "jalmeDor.Base.Control.ctlComboBox":
                        {
                            m_mthAssociateComboBoxItemEvent(ctlEvery);
                            break;
                        }
                    default:
                        {
                            this.m_mthSetRichTemplateInContainer(ctlEvery);
                            break;
                        }
                }
            }
        }//Function End
        /// <summary>
        /// Each call adds the stored items and subscribes the handlers again, so running the walk a
        /// second time on the same form would duplicate both.
        /// </summary>
        protected virtual void m_mthAssociateComboBoxItemEvent(Control p_ctlParent)
        {
            //填充成组套数据
            ctlComboBox cboTemp = p_ctlParent as ctlComboBox;

            if (cboTemp != null)
            {
                //如果需要显示列表，把绑定的值也加载到列表中（可理解为编辑后需要保存操作这一步）
                m_mthSetComboBoxListItem(cboTemp);
                if (cboTemp.m_blnEnableItemEventMenu)
                {
                    cboTemp.evtAddItem += new System.EventHandler(m_mthComboBox_Additem);
                    cboTemp.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
                    cboTemp.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
                }
            }

        }
        //配置为下拉列表时，添加项需要创建id，用textbox的text对combobox的item赋值。
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The sender is the context-menu item, so the target box is found through the menu's
            // SourceControl. A non-ctlComboBox or an empty text ends the handler with nothing
            // stored.
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;

            if (p_cboSender == null) return;
            if (p_cboSender.Text == "") return;

            jalmeDor.Base.ValueObject.clsComboBoxValue objItem = new jalmeDor.Base.ValueObject.clsComboBoxValue();
            if (string.IsNullOrEmpty(this.m_strDefaultDeptID))
            {
                objItem.m_strDeptID = this.m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                objItem.m_strDeptID = this.m_strDefaultDeptID;
            }
            objItem.m_strTypeID = this.Name;
            objItem.m_strItemID = p_cboSender.Name;
            objItem.m_strItemContent = p_cboSender.Text;
            long lngRes = m_objDomain.m_lngAddItemToDB(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objItem);
            // A result below 1 means nothing was stored, and the box is left unchanged. On success
            // the new text goes to the top of the list and is selected.
            if (lngRes < 1) return;
            p_cboSender.InsertItem(0, objItem.m_strItemContent);
            p_cboSender.SelectedIndex = 0;
        }
        //修改的功能暂不开发权限所以暂时不用对其做修改
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;

            if (p_cboSender == null) return;
            if (p_cboSender.Text == "" || p_cboSender.SelectedItem == null) return;

            jalmeDor.Base.ValueObject.clsComboBoxValue objItem = new jalmeDor.Base.ValueObject.clsComboBoxValue();

            if (string.IsNullOrEmpty(this.m_strDefaultDeptID))
            {
                objItem.m_strDeptID = this.m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                objItem.m_strDeptID = this.m_strDefaultDeptID;
            }
            objItem.m_strTypeID = this.Name;
            objItem.m_strItemID = p_cboSender.Name;
            objItem.m_strItemContent = p_cboSender.SelectedItem.ToString();
            // The old wording is the selected item, sent inside objItem; the new wording is the
            // box's current text, sent as the third argument.
            long lngRes = m_objDomain.m_lngModifyItem(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objItem, p_cboSender.Text);
            if (lngRes < 1) return;

            //刷新下拉框中Item
            string strTemp = p_cboSender.Text;
            p_cboSender.RemoveItem(p_cboSender.SelectedItem);
            p_cboSender.Update();

            p_cboSender.InsertItem(0, strTemp);
            p_cboSender.SelectedIndex = 0;

        }

        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;

            if (p_cboSender == null) return;
            if (p_cboSender.Text == "" || p_cboSender.SelectedItem == null) return;

            jalmeDor.Base.ValueObject.clsComboBoxValue objItem = new jalmeDor.Base.ValueObject.clsComboBoxValue();
            if (string.IsNullOrEmpty(this.m_strDefaultDeptID))
            {
                objItem.m_strDeptID = this.m_objcurrentUser.m_strDepartmentID;
            }
            else
            {
                objItem.m_strDeptID = this.m_strDefaultDeptID;
            }
            objItem.m_strTypeID = this.Name;
            objItem.m_strItemID = p_cboSender.Name;
            objItem.m_strItemContent = p_cboSender.SelectedItem.ToString();
            long lngRes = m_objDomain.m_lngDeleteItem(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objItem);
            // The entry leaves the box only after the store reports success, so the box and the
            // stored choices stay in step.
            if (lngRes < 1) return;
            p_cboSender.RemoveItem(p_cboSender.SelectedItem);
            p_cboSender.Update();

        }

        //列表框绑定如果没有类型ID匹配的项，不会增加绑定项
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            // A null or empty array, or no entry whose m_strItemID equals the box Name, adds
            // nothing. Blank contents are skipped and array order is kept. For example, entries
            // for "m_txtType" and "m_txtNum" put only the first into m_txtType.
            if (this.m_cboValueArr == null || this.m_cboValueArr.Length == 0) return;
            jalmeDor.Base.ValueObject.clsComboBoxValue objValue = null;
            for (int i = 0; i < m_cboValueArr.Length; i++)
            {
                objValue = m_cboValueArr[i];
                if (objValue.m_strItemID != p_cboSender.Name) continue;
                if (objValue.m_strItemContent != null && objValue.m_strItemContent != string.Empty)
                    p_cboSender.AddItem(objValue.m_strItemContent);
            }

        }
        #endregion

        private void frmEditTypeNum_Load(object sender, EventArgs e)
        {
            // The fetch must come before the walk, because the walk fills boxes from
            // m_cboValueArr. This query uses the login department even when m_strDefaultDeptID is
            // set, and its return value is not checked.
            m_objDomain.m_lngGetAllItemByTypeId(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_objcurrentUser.m_strDepartmentID, this.Name, out m_cboValueArr);
            m_mthSetRichTemplateInContainer(this);
        }

        //可在此处把所有button的界面事件消除，后续的button统一用该事件处理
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
        /// OwnerDraw is true, so headers are painted here: a light fill, text centred both ways,
        /// and a 1-pixel grey border one pixel shorter than the bounds so its bottom edge stays
        /// inside.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            //创建画笔
            Color myColor = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");

            SolidBrush brush = new SolidBrush(myColor);
            SolidBrush brush_col = new SolidBrush(Color.Black);
            StringFormat sf = new StringFormat();

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), brush_col, e.Bounds, sf);

            Pen p = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(p, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));

        }
        /// <summary>
        /// Widens only the last column, to the list width minus the other columns minus 4. With
        /// width 485 and columns 43, 366 and 60 the sum 469 plus 4 is below 485, so the last column
        /// becomes 485-409-4=72. Setting Width raises this event again, but the sum is then 481, so
        /// no further change is made. Columns wider than the list are never shrunk.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView listView = (ListView)sender;
            int listViewWidth = listView.Width;
            int columnHeaderWidth = 0;

            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                columnHeaderWidth += listView.Columns[i].Width;
            }

            int columSum = 0;
            for (int j = 0; j < listView.Columns.Count; j++)
            {
                columSum += listView.Columns[j].Width;
            }

            if (columSum != listViewWidth - 4 && columSum + 4 < listViewWidth)
            {
                listView.Columns[listView.Columns.Count - 1].Width = listViewWidth - columnHeaderWidth - 4;
            }
        }
        /// <summary>
        /// Rows and cells use the default drawing; only the headers are custom.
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
        /// Same stretch rule as listView_ColumnWidthChanged, applied when the list view is resized.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            int listViewWidth = listView.Width;
            int columnHeaderWidth = 0;
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                columnHeaderWidth += listView.Columns[i].Width;
            }
            //比较最近一次是否发生拉动
            int columSum = 0;
            for (int j = 0; j < listView.Columns.Count; j++)
            {
                columSum += listView.Columns[j].Width;
            }

            if (columSum != listViewWidth - 4 && columSum + 4 < listViewWidth)
            {
                listView.Columns[listView.Columns.Count - 1].Width = listViewWidth - columnHeaderWidth - 4;

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// OwnerDraw makes the three draw handlers necessary. The Enter-to-Tab handler is attached
        /// only to m_cmdSave, while the two combo boxes get their own Enter handlers that move
        /// focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lsvEidtType = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtType = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtNum = new jalmeDor.Base.Control.ctlComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lsvEidtType
            // 
            this.m_lsvEidtType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.m_lsvEidtType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvEidtType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvEidtType.ForeColor = System.Drawing.Color.Black;
            this.m_lsvEidtType.FullRowSelect = true;
            this.m_lsvEidtType.GridLines = true;
            this.m_lsvEidtType.HideSelection = false;
            this.m_lsvEidtType.Location = new System.Drawing.Point(0, 46);
            this.m_lsvEidtType.MultiSelect = false;
            this.m_lsvEidtType.Name = "m_lsvEidtType";
            this.m_lsvEidtType.OwnerDraw = true;
            this.m_lsvEidtType.Size = new System.Drawing.Size(485, 226);
            this.m_lsvEidtType.TabIndex = 195;
            this.m_lsvEidtType.UseCompatibleStateImageBehavior = false;
            this.m_lsvEidtType.View = System.Windows.Forms.View.Details;
            this.m_lsvEidtType.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvEidtType.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvEidtType.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvEidtType.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvEidtType.SelectedIndexChanged += new System.EventHandler(this.m_lsvEidtType_SelectedIndexChanged);
            this.m_lsvEidtType.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 43;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "宣传品发放种类";
            this.columnHeader2.Width = 366;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "数量";
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdAdd.Location = new System.Drawing.Point(47, 9);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(90, 34);
            this.m_cmdAdd.TabIndex = 199;
            this.m_cmdAdd.Text = "新增(&N)";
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
            this.m_cmdSave.Location = new System.Drawing.Point(147, 9);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(90, 34);
            this.m_cmdSave.TabIndex = 16;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDelete.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDelete.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdDelete.Location = new System.Drawing.Point(247, 9);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(90, 34);
            this.m_cmdDelete.TabIndex = 201;
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.UseVisualStyleBackColor = true;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            this.m_cmdDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDelete.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDelete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdExit.Location = new System.Drawing.Point(347, 9);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(90, 34);
            this.m_cmdExit.TabIndex = 202;
            this.m_cmdExit.Text = "关闭(&E)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "宣传品的种类:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label2.Location = new System.Drawing.Point(352, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "数量:";
            // 
            // m_txtType
            // 
            this.m_txtType.AccessibleDescription = "";
            this.m_txtType.BorderColor = System.Drawing.Color.Silver;
            this.m_txtType.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtType.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtType.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtType.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtType.ListBackColor = System.Drawing.Color.White;
            this.m_txtType.ListForeColor = System.Drawing.Color.Black;
            this.m_txtType.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtType.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtType.Location = new System.Drawing.Point(109, 10);
            this.m_txtType.m_BlnEnableItemEventMenu = true;
            this.m_txtType.MaxLength = 32767;
            this.m_txtType.Name = "m_txtType";
            this.m_txtType.SelectedIndex = -1;
            this.m_txtType.SelectedItem = null;
            this.m_txtType.SelectionStart = 0;
            this.m_txtType.Size = new System.Drawing.Size(223, 26);
            this.m_txtType.TabIndex = 0;
            this.m_txtType.TextBackColor = System.Drawing.Color.White;
            this.m_txtType.TextForeColor = System.Drawing.Color.Black;
            this.m_txtType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtType_KeyDown);
            // 
            // m_txtNum
            // 
            this.m_txtNum.AccessibleDescription = "";
            this.m_txtNum.BorderColor = System.Drawing.Color.Silver;
            this.m_txtNum.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtNum.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtNum.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtNum.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtNum.ListBackColor = System.Drawing.Color.White;
            this.m_txtNum.ListForeColor = System.Drawing.Color.Black;
            this.m_txtNum.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtNum.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtNum.Location = new System.Drawing.Point(396, 10);
            this.m_txtNum.m_BlnEnableItemEventMenu = true;
            this.m_txtNum.MaxLength = 32767;
            this.m_txtNum.Name = "m_txtNum";
            this.m_txtNum.SelectedIndex = -1;
            this.m_txtNum.SelectedItem = null;
            this.m_txtNum.SelectionStart = 0;
            this.m_txtNum.Size = new System.Drawing.Size(72, 26);
            this.m_txtNum.TabIndex = 1;
            this.m_txtNum.TextBackColor = System.Drawing.Color.White;
            this.m_txtNum.TextForeColor = System.Drawing.Color.Black;
            this.m_txtNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtNum_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_txtNum);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.m_txtType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(485, 46);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdExit);
            this.panel2.Controls.Add(this.m_cmdDelete);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 272);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(485, 53);
            this.panel2.TabIndex = 451;
            // 
            // frmEditTypeNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(485, 325);
            this.ControlBox = false;
            this.Controls.Add(this.m_lsvEidtType);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(493, 359);
            this.Name = "frmEditTypeNum";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑种类数量";
            this.Load += new System.EventHandler(this.frmEditTypeNum_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
