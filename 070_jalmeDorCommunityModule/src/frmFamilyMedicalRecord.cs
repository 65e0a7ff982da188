/*
 * A Windows Forms child window for editing one resident's family medical history: a relation and a
 * disease chosen from an ICD lookup, listed as rows in a grid. The controller is created in
 * CreateController and given this form; the constructors then load its dictionary and ICD data and
 * hand it the resident and the caller's history list. Clicking a row copies its record into the
 * editor fields, and the Tag on the disease box keeps that record. Save and delete validate or
 * confirm here, then hand the work to the controller. The remaining handlers only restyle buttons,
 * draw grid headers and stretch the last column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class frmFamilyMedicalRecord : frmMDI_Child_Base
    {
        /// <summary>
        /// Shared with every handler below; the constructors dereference it, so CreateController
        /// must have run before their bodies execute.
        /// </summary>
        private clsCtl_FamilyMedicalRecord m_objController;
        /// <summary>
        /// Builds the controller and passes this form to it as its GUI.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_FamilyMedicalRecord();
            m_objController.Set_GUI_Apperance((frmMDI_Child_Base)this);
        }

        #region 构造函数

        /// <summary>
        /// Calls InitializeComponent before the controller loads, so the disease lookup control
        /// exists when its columns are set up in m_mthInitTxtListView.
        /// </summary>
        public frmFamilyMedicalRecord()
        {
            InitializeComponent();
            m_objController.m_mthGetDictSet();
            m_objController.m_mthGetICDandName();
            m_mthInitTxtListView();
        }

        /// <summary>
        /// The controller receives the caller's list object itself, not a copy, so changes the
        /// controller makes to it are visible to the caller. An empty or null list leaves the grid
        /// unfilled.
        /// </summary>
        public frmFamilyMedicalRecord(clsInhabitantRecord_VO p_objInhabitantRecord, ref List<clsFamilyMedical_VO> p_ListFamilyHistoryRecord)
            : this()
        {
            m_objController.m_objInhabitant = p_objInhabitantRecord;
            m_objController.m_lstFamilyMedical = p_ListFamilyHistoryRecord;
            if (p_ListFamilyHistoryRecord != null && p_ListFamilyHistoryRecord.Count > 0)
            {
                m_objController.m_mthShowToFamilyListView(p_ListFamilyHistoryRecord, this.m_lsvFamilyHistory);
            }
        }
        #endregion
        /// <summary>
        /// Column field names match the control's m_strFieldsArr set in InitializeComponent; name
        /// is 230 wide and code 50.
        /// </summary>
        internal void m_mthInitTxtListView()
        {
            jalmeDor.Ehr.Control.clsColumns_VO[] m_objColumns = new jalmeDor.Ehr.Control.clsColumns_VO[2];
            m_objColumns[0] = new jalmeDor.Ehr.Control.clsColumns_VO("疾病名称", "icd_name", System.Windows.Forms.HorizontalAlignment.Left, 230);
            m_objColumns[1] = new jalmeDor.Ehr.Control.clsColumns_VO("编码", "icd_code", System.Windows.Forms.HorizontalAlignment.Left, 50);

            this.m_txtListDiseaseName.m_mthInitListView(m_objColumns);
        }

        #region txtListView数据源方法
        /// <summary>
        /// Sets RowFilter on the table's shared DefaultView, so the filter stays in place for
        /// anyone else reading that view. ToTable returns a separate table of only the rows whose
        /// dictkind_chr equals 13.
        /// </summary>
        private DataTable m_txtListReHouse_GetListDataSource()
        {
            if (m_objController.m_dtbDictSet == null)
                return null;
            m_objController.m_dtbDictSet.DefaultView.RowFilter = "dictkind_chr = 13";
            return m_objController.m_dtbDictSet.DefaultView.ToTable();
        }

        #endregion

        #region 辅助方法
        /// <summary>
        /// Setting Tag to null clears the link to any record picked from the grid, so the editor no
        /// longer refers to it.
        /// </summary>
        internal void m_mthClear()
        {
            m_txtListReHouse.Text = "";
            this.m_txtListDiseaseName.Text = "";
            m_txtListDiseaseName.Value = "";
            m_txtListDiseaseName.Tag = null;
        }

        /// <summary>
        /// Text takes the disease name and Value the ICD code. The record goes into Tag so the
        /// editor stays tied to the grid row it came from.
        /// </summary>
        internal void m_mthFamilySetView(clsFamilyMedical_VO p_objRecord)
        {
            m_txtListReHouse.Text = p_objRecord.m_strRELATION_VCHR;
            m_txtListDiseaseName.Text = p_objRecord.m_strDISEASENAME_VCHR;
            m_txtListDiseaseName.Value = p_objRecord.m_strDISEASEICD_VCHR;
            m_txtListDiseaseName.Tag = p_objRecord;
        }
        /// <summary>
        /// Needs m_objInhabitant to be set on the controller, which only the second constructor
        /// does. Writes status 1 and trimmed relation, name and ICD code into the caller's record.
        /// </summary>
        internal void m_mthGetFamilyFromView(ref clsFamilyMedical_VO p_objRecord)
        {
            p_objRecord.m_strINHABITANTCODE_CHR = m_objController.m_objInhabitant.m_strINHABITANTCODE_CHR;
            p_objRecord.m_intSTATUS_INT = 1;
            p_objRecord.m_strRELATION_VCHR = m_txtListReHouse.Text.Trim();
            p_objRecord.m_strDISEASENAME_VCHR = m_txtListDiseaseName.Text.Trim();
            p_objRecord.m_strDISEASEICD_VCHR = m_txtListDiseaseName.Value.Trim();
        }
        #endregion
        #region 逻辑控制方法
        /// <summary>
        /// Returns true when input is missing, so callers stop on true. Relation is checked first,
        /// so at most one warning appears. Text made only of spaces passes, because it is not
        /// trimmed here.
        /// </summary>
        internal bool m_blnCheckedNull()
        {
            if (string.IsNullOrEmpty(m_txtListReHouse.Text))
            {
                MessageBox.Show("请选择居民关系！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            if (string.IsNullOrEmpty(m_txtListDiseaseName.Text))
            {
                MessageBox.Show("请选择疾病名称！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }
        #endregion
        #region 控件的事件处理

        /// <summary>
        /// Deletes by the selected row's sequence id, then clears the editor. A row whose Tag is
        /// not a family record is ignored without a message.
        /// </summary>
        private void m_cmdFaDel_Click(object sender, EventArgs e)
        {
            if (m_lsvFamilyHistory.SelectedItems == null || m_lsvFamilyHistory.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要删除的记录！", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                clsFamilyMedical_VO objSelectItem = m_lsvFamilyHistory.SelectedItems[0].Tag as clsFamilyMedical_VO;
                if (objSelectItem != null)
                {
                    m_objController.m_mthFamilyDel(objSelectItem.m_lngSEQID_INT);
                    m_mthClear();
                }
            }
        }

        private void m_cmdFaExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
        }

        /// <summary>
        /// Saving happens only after both fields pass m_blnCheckedNull.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_blnCheckedNull())
                return;
            m_objController.m_mthFamilySave();
        }
        #endregion
        /// <summary>
        /// Requires exactly one selected row. The confirmation defaults to No (Button2), so
        /// pressing Enter does not delete.
        /// </summary>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            if (this.m_lsvFamilyHistory.SelectedItems == null ||
                this.m_lsvFamilyHistory.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                m_objController.m_mthFamilyDel((this.m_lsvFamilyHistory.SelectedItems[0].Tag as clsFamilyMedical_VO).m_lngSEQID_INT);
            }
        }

        /// <summary>
        /// Also runs on Esc, because this button is the form's CancelButton.
        /// </summary>
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Rows without a Tag are skipped, so only rows made from a record fill the editor.
        /// </summary>
        private void m_lsvFamilyHistory_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_lsvFamilyHistory.SelectedItems != null && m_lsvFamilyHistory.SelectedItems.Count > 0 && m_lsvFamilyHistory.SelectedItems[0].Tag != null)
            {
                m_mthFamilySetView(m_lsvFamilyHistory.SelectedItems[0].Tag as clsFamilyMedical_VO);
            }
        }

        /// <summary>
        /// Supplies the ICD table the lookup control searches, since its findDataMode is
        /// fromDataSource.
        /// </summary>
        private DataTable m_txtListDiseaseName_GetListDataSource()
        {
            if (m_objController.m_dtbDiease == null)
                return null;
            return m_objController.m_dtbDiease;
        }

        #region UI功能按钮事件
        /// <summary>
        /// Only the hover colour is set here. WinForms applies it while the pointer stays over the
        /// button.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the same colours the designer gives each button.
        /// </summary>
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
        #endregion
        /// <summary>
        /// Fills the header light grey and centres its text. The outline's height is cut by one so
        /// the bottom line falls on the last pixel row inside the header bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            //解析html颜色
            Color RGB = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush BkBrush = new SolidBrush(RGB);
            SolidBrush Brush = new SolidBrush(Color.Black);

            //设置文本格式
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            //绘制
            e.Graphics.FillRectangle(BkBrush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11),Brush, e.Bounds, sf);

            //绘制头部的右和下边线
            Pen pen = new System.Drawing.Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(pen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// Widens the last column to fill the grid, minus a 4-pixel margin. Example: width 640 with
        /// columns 110 and 350 gives a total of 460, and 464 &lt; 640, so the last column becomes
        /// 640 - 110 - 4 = 526. That change raises this event again, but the total is now 636 = 640
        /// - 4, so it stops. Columns are only widened, never shrunk.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView objListView = (ListView)sender;//得到调用ListView对象
            int controlWidth = objListView.Width;//得到ListView的宽度
            int cloumnWidth = 0; // 记录除最后一列外所有列总宽度
            for (int i = 0; i < objListView.Columns.Count - 1; i++)
                cloumnWidth += objListView.Columns[i].Width;//计算出除最后一列外其他列总宽度
            int listW = 0;//计算出所有列总宽度
            for (int i = 0; i < objListView.Columns.Count; i++)
                listW += objListView.Columns[i].Width;
            //当所有列总宽度不等于表格宽度时设置表格最后一列宽度
            if (listW != controlWidth - 4 && listW + 4 < controlWidth)
                objListView.Columns[objListView.Columns.Count - 1].Width = controlWidth - cloumnWidth - 4;
        }

        /// <summary>
        /// OwnerDraw is on only so that headers can be custom drawn; rows and cells keep the
        /// default drawing.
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
        /// The same last-column stretch as on a column width change, so the grid is refilled when
        /// it is resized.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView objListView = (ListView)sender;//得到调用ListView对象
            int controlWidth = objListView.Width;//得到ListView的宽度
            int cloumnWidth = 0; // 记录除最后一列外所有列总宽度
            for (int i = 0; i < objListView.Columns.Count - 1; i++)
                cloumnWidth += objListView.Columns[i].Width;//计算出除最后一列外其他列总宽度
            int listW = 0;//计算出所有列总宽度
            for (int i = 0; i < objListView.Columns.Count; i++)
                listW += objListView.Columns[i].Width;
            //当所有列总宽度不等于表格宽度时设置表格最后一列宽度
            if (listW != controlWidth - 4 && listW + 4 < controlWidth)
                objListView.Columns[objListView.Columns.Count - 1].Width = controlWidth - cloumnWidth - 4;
        }

        #region Windows 窗体设计器生成的代码

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The disease box shows icd_name as Text and saves icd_code as Value, which is how
        /// m_mthFamilySetView and m_mthGetFamilyFromView use them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFamilyMedicalRecord));
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtListReHouse = new System.Windows.Forms.ComboBox();
            this.m_txtListDiseaseName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_lsvFamilyHistory = new System.Windows.Forms.ListView();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_lsvFamilyHistory);
            this.panel1.Controls.Add(this.m_txtListReHouse);
            this.panel1.Controls.Add(this.m_txtListDiseaseName);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 358);
            this.panel1.TabIndex = 0;
            // 
            // m_txtListReHouse
            // 
            this.m_txtListReHouse.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtListReHouse.FormattingEnabled = true;
            this.m_txtListReHouse.Items.AddRange(new object[] {
            "",
            "父亲",
            "母亲",
            "兄弟姐妹",
            "子女"});
            this.m_txtListReHouse.Location = new System.Drawing.Point(69, 21);
            this.m_txtListReHouse.Name = "m_txtListReHouse";
            this.m_txtListReHouse.Size = new System.Drawing.Size(130, 28);
            this.m_txtListReHouse.TabIndex = 0;
            // 
            // m_txtListDiseaseName
            // 
            this.m_txtListDiseaseName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.m_txtListDiseaseName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtListDiseaseName.Location = new System.Drawing.Point(319, 22);
            this.m_txtListDiseaseName.m_blnFocuseShow = true;
            this.m_txtListDiseaseName.m_blnIsReGetData = false;
            this.m_txtListDiseaseName.m_blnPagination = false;
            this.m_txtListDiseaseName.m_BlnSendTabSelectOK = true;
            this.m_txtListDiseaseName.m_dtbDataSourse = null;
            this.m_txtListDiseaseName.m_intDelayTime = 100;
            this.m_txtListDiseaseName.m_intPageRows = 10;
            this.m_txtListDiseaseName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftToRight;
            this.m_txtListDiseaseName.m_listViewSize = new System.Drawing.Point(300, 220);
            this.m_txtListDiseaseName.m_strFieldsArr = new string[] {
            "icd_name",
            "icd_code"};
            this.m_txtListDiseaseName.m_strSaveField = "icd_code";
            this.m_txtListDiseaseName.m_strShowField = "icd_name";
            this.m_txtListDiseaseName.m_strSQL = null;
            this.m_txtListDiseaseName.Name = "m_txtListDiseaseName";
            this.m_txtListDiseaseName.Size = new System.Drawing.Size(277, 26);
            this.m_txtListDiseaseName.TabIndex = 1;
            this.m_txtListDiseaseName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDiseaseName_GetListDataSource);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label18.Location = new System.Drawing.Point(25, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 20);
            this.label18.TabIndex = 0;
            this.label18.Text = "关系:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label21.Location = new System.Drawing.Point(247, 25);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 20);
            this.label21.TabIndex = 2;
            this.label21.Text = "疾病名称:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 358);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 91);
            this.panel2.TabIndex = 0;
            // 
            // m_lsvFamilyHistory
            // 
            this.m_lsvFamilyHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader27,
            this.columnHeader29});
            this.m_lsvFamilyHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lsvFamilyHistory.FullRowSelect = true;
            this.m_lsvFamilyHistory.GridLines = true;
            this.m_lsvFamilyHistory.Location = new System.Drawing.Point(0, 64);
            this.m_lsvFamilyHistory.MultiSelect = false;
            this.m_lsvFamilyHistory.Name = "m_lsvFamilyHistory";
            this.m_lsvFamilyHistory.OwnerDraw = true;
            this.m_lsvFamilyHistory.Size = new System.Drawing.Size(640, 294);
            this.m_lsvFamilyHistory.TabIndex = 0;
            this.m_lsvFamilyHistory.TabStop = false;
            this.m_lsvFamilyHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvFamilyHistory.View = System.Windows.Forms.View.Details;
            this.m_lsvFamilyHistory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvFamilyHistory.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvFamilyHistory.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvFamilyHistory.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvFamilyHistory.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvFamilyHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvFamilyHistory_MouseClick);
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "关系";
            this.columnHeader27.Width = 110;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "疾病名称";
            this.columnHeader29.Width = 350;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.m_cmdAdd);
            this.panel3.Controls.Add(this.m_cmdSave);
            this.panel3.Controls.Add(this.m_cmdCancel);
            this.panel3.Controls.Add(this.m_cmdDel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 85);
            this.panel3.TabIndex = 1;
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdAdd.Location = new System.Drawing.Point(51, 25);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(110, 34);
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
            this.m_cmdSave.Location = new System.Drawing.Point(192, 25);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 34);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdCancel.Location = new System.Drawing.Point(475, 25);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(110, 34);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "返回(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdDel.Location = new System.Drawing.Point(333, 25);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(110, 34);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            this.m_cmdDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // frmFamilyMedicalRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(640, 449);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "frmFamilyMedicalRecord";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "家族史";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        internal jalmeDor.Ehr.Control.txtListView m_txtListDiseaseName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.ListView m_lsvFamilyHistory;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Button m_cmdDel;
        /// <summary>
        /// Offers a fixed list of relations; its first entry is blank, and choosing it fails
        /// m_blnCheckedNull.
        /// </summary>
        private System.Windows.Forms.ComboBox m_txtListReHouse;
    }
}
