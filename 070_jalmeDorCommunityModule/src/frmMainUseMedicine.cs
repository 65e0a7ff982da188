/*
 * Edits the main-medication entries of one check-up record. The two-argument constructor gives the
 * controller the check-up record and the caller's list, and fills the list view from it. On load
 * the controller fetches the medicine and usage tables, and the two pick-list text boxes get their
 * columns. Clicking a row loads that row's VO into the input controls. Save validates and then
 * calls the controller, and delete sends the selected row's sequence id and the logged-in employee
 * id. The layout handlers stretch the last column so the columns fill the list view's width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using System.Collections.Generic;
using System.Collections.Generic ;
namespace jalmeDor.CommunityModule
{
    public partial class frmMainUseMedicine : frmMDI_Child_Base
    {
        /// <summary>
        /// Creates the controller and hands it this form. Every handler below goes through
        /// m_objController, and the two-argument constructor uses it right after
        /// InitializeComponent, so it must already exist by then.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_MainUseMedicine();
            m_objController.Set_GUI_Apperance(this);
        }

        clsCtl_MainUseMedicine m_objController;
        long m_lngMainSeqID;
        /// <summary>
        /// Shared scratch field: m_mthInitTxtListView and m_mthInitDrugName each overwrite it just
        /// before passing it to their own pick list.
        /// </summary>
        clsColumns_VO[] columnsArr = null;

        public frmMainUseMedicine()
        {
            InitializeComponent();
        }
        #region 初始化以及申明Functions
        /// <summary>
        /// The controller receives the same list object the caller holds, not a copy. Rows are
        /// drawn only when the list has entries, so a null or empty list leaves the view blank.
        /// </summary>
        public frmMainUseMedicine(clsCheckUpRecord_VO p_objCheckUpRecord, ref List<clsMainUseMedicine_VO> p_ListMainUseMedicineRecord)
            : this()
        {
            m_objController.m_objCheckUpRecord = p_objCheckUpRecord;
            m_objController.m_lstRecord = p_ListMainUseMedicineRecord;
            if (p_ListMainUseMedicineRecord != null && p_ListMainUseMedicineRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_ListMainUseMedicineRecord, m_lsvMainUseMedicine);
            }
        }
        /// <summary>
        /// 清空界面记录
        /// </summary>
        internal void m_mthClear()
        {
            // Clearing Tag drops the link to a VO loaded by m_mthSetMainUseMedicine, so the form
            // no longer points at an existing record.
            m_txtMedicineName.Tag = null;
            m_txtMedicineName.Text = string.Empty;
            m_txtUsage.Text = string.Empty;
            m_txtDosage.Text = string.Empty;
            m_txtTime.Text = string.Empty;
            m_rdbGL.Checked = false;
            m_rdbJD.Checked = false;
            m_rdbBFY.Checked = false;
        }
        /// <summary>
        /// 将VO里的值设置到界面控件上
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetMainUseMedicine(clsMainUseMedicine_VO p_objRecord)
        {
            // Tag keeps the VO being edited. The three radio buttons share a panel, so checking
            // one unchecks the others. A compliance value matching none of the three strings
            // leaves the buttons as they were.
            m_txtMedicineName.Tag = p_objRecord;
            m_txtMedicineName.Text = p_objRecord.m_strMEDICATION_VCHR;
            m_txtUsage.Text = p_objRecord.m_strUSAGE_VCHR;
            m_txtDosage.Text = p_objRecord.m_strDOSAGE_VCHR;
            m_txtTime.Text = p_objRecord.m_strTIME_VCHR;
            if (p_objRecord.m_strCOMPLIANCE_VCHR == "规律")
                m_rdbGL.Checked = true;
            else if (p_objRecord.m_strCOMPLIANCE_VCHR == "间断")
                m_rdbJD.Checked = true;
            else if (p_objRecord.m_strCOMPLIANCE_VCHR == "不服药")
                m_rdbBFY.Checked = true;
        }
        /// <summary>
        /// 从界面控件读值到VO里面
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetMainUseMedicine(ref clsMainUseMedicine_VO p_objRecord)
        {
            // Key fields come from the controller's check-up record, so that record must have been
            // set through the two-argument constructor before this runs. The status is always
            // written as 1.
            p_objRecord.m_lngMAINSEQID_INT = m_objController.m_objCheckUpRecord.m_lngSEQID_INT;
            p_objRecord.m_strINHABITANTCODE_CHR = m_objController.m_objCheckUpRecord.m_strINHABITANTCODE_CHR;
            p_objRecord.m_dtmCHECKUPDATE_DAT = m_objController.m_objCheckUpRecord.m_dtmCHECKUPDATE_DAT;
            p_objRecord.m_intSTATUS_INT = 1;

            p_objRecord.m_strMEDICATION_VCHR = m_txtMedicineName.Text.Trim();
            p_objRecord.m_strUSAGE_VCHR = m_txtUsage.Text.Trim();
            p_objRecord.m_strDOSAGE_VCHR = m_txtDosage.Text.Trim();
            p_objRecord.m_strTIME_VCHR = m_txtTime.Text.Trim();

            // If no button is checked, the compliance field keeps its earlier value.
            // m_blnCheckedNull rules this out before a save.
            if (m_rdbGL.Checked)
                p_objRecord.m_strCOMPLIANCE_VCHR = "规律";
            else if (m_rdbJD.Checked)
                p_objRecord.m_strCOMPLIANCE_VCHR = "间断";
            else if (m_rdbBFY.Checked)
                p_objRecord.m_strCOMPLIANCE_VCHR = "不服药";
        }
        #endregion
        /// <summary>
        /// 确认必填项
        /// </summary>
        /// <returns></returns>
        internal bool m_blnCheckedNull()
        {
            // Returns true when a field is missing, not when the input is valid. Fields are
            // checked in the order name, usage, dosage, time, compliance, and only the first gap
            // is reported. Example: with usage and time both empty, only the usage message
            // appears.
            if (m_txtMedicineName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入药物名称！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            if (m_txtUsage.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入用法！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            if (m_txtDosage.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入用量！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            if (m_txtTime.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入用药时间！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            if (!m_rdbGL.Checked && !m_rdbJD.Checked && !m_rdbBFY.Checked)
            {
                MessageBox.Show("请选择药物依从性！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
            m_txtMedicineName.Focus();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // The controller is asked to save only after every required field is filled.
            if (m_blnCheckedNull()) return;
            m_objController.m_mthMainUseMedicineRecordSave();
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected. Its Tag is read as the VO, and that VO's sequence
            // id goes to the controller with the current employee id.
            if (m_lsvMainUseMedicine.SelectedItems == null || m_lsvMainUseMedicine.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_objController.m_mthMainUseMedicineRecordDel(
                (m_lsvMainUseMedicine.SelectedItems[0].Tag as clsMainUseMedicine_VO).m_lngSEQID_INT,
                clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rows without a Tag are ignored. Any other clicked row fills the inputs for editing.
        /// </summary>
        private void m_lsvMainUseMedicine_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_lsvMainUseMedicine.SelectedItems != null && m_lsvMainUseMedicine.SelectedItems.Count > 0
                && m_lsvMainUseMedicine.SelectedItems[0].Tag != null)
            {
                m_mthSetMainUseMedicine(
                    m_lsvMainUseMedicine.SelectedItems[0].Tag as clsMainUseMedicine_VO);
            }
        }

        private void frmMainUseMedicine_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Returns the medicine table the controller loaded in Load, or null if none was loaded.
        /// </summary>
        private DataTable m_txtMedicineName_GetListDataSource()
        {
            if (m_objController.m_dtMedicne == null) return null;

            return m_objController.m_dtMedicne;
        }

        /// <summary>
        /// Same pattern for the usage pick list, backed by the controller's usage table.
        /// </summary>
        private DataTable m_txtUsage_GetListDataSource()
        {
            if (m_objController.m_dtUsage == null) return null;

            return m_objController.m_dtUsage;
        }

        private void frmMainUseMedicine_Load(object sender, EventArgs e)
        {
            // The current text of the name box is passed as the medicine filter. Both tables are
            // fetched before the pick-list columns are set up.
            m_objController.m_mthGetMedicine(1, 0, m_txtMedicineName.Text.Trim());
            m_objController.m_mthGetUsage();
            m_mthInitTxtListView();
            m_mthInitDrugName();

        }
        /// <summary>
        /// Column order matters: m_txtMedicineName_ItemSelectedOK reads sub-item 2 (nmldosage_dec)
        /// and sub-item 4 (usagename_vchr) by position. Reordering these entries changes what gets
        /// copied into usage and dosage.
        /// </summary>
        internal void m_mthInitDrugName()
        {
            columnsArr = new clsColumns_VO[] {
                new clsColumns_VO("编码", "itemid_chr", HorizontalAlignment.Left, 100),
                new clsColumns_VO("药品名称", "itemname_vchr", HorizontalAlignment.Left, 295),
                new clsColumns_VO("用量", "nmldosage_dec", HorizontalAlignment.Left,50),
                new clsColumns_VO("单位", "dosageunit_chr", HorizontalAlignment.Left, 50),
                new clsColumns_VO("用法", "usagename_vchr", HorizontalAlignment.Left, 50),
                new clsColumns_VO("频率", "freqname", HorizontalAlignment.Left, 50)
            };
            m_txtMedicineName.m_mthInitListView(columnsArr);
        }
        /// <summary>
        /// Sets the usage pick list's columns to code and name, with widths 70 and 160.
        /// </summary>
        internal void m_mthInitTxtListView()
        {
            columnsArr = new clsColumns_VO[] {
                new clsColumns_VO("编码", "usageid_chr", HorizontalAlignment.Left, 70),
                new clsColumns_VO("用法名称", "usagename_vchr", HorizontalAlignment.Left, 160)
            };
            m_txtUsage.m_mthInitListView(columnsArr);
        }

        /// <summary>
        /// Fills usage and dosage from the chosen medicine row, using the column positions set in
        /// m_mthInitDrugName. Clearing Tag detaches the form from any VO loaded from the list.
        /// </summary>
        private void m_txtMedicineName_ItemSelectedOK(object s, EventArgs e)
        {
            if (m_txtMedicineName.m_listView.SelectedItems != null)
            {
                m_txtUsage.Text = m_txtMedicineName.m_listView.SelectedItems[0].SubItems[4].Text.ToString();
                m_txtDosage.Text = m_txtMedicineName.m_listView.SelectedItems[0].SubItems[2].Text.ToString();
                m_txtMedicineName.Tag = null;
            }
        }

        /// <summary>
        /// Shared by the dosage box, the time box and the radio buttons. Enter is turned into a
        /// simulated Tab, which moves focus to the next control in tab order.
        /// </summary>
        private void m_mthTxtEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{Tab}");
        }
        #region listview 样式相关

        #region Button样式

        /// <summary>
        /// Hover style: orange background, white text and a darker orange border.
        /// m_button_setMouseLeave undoes the last two.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = System.Drawing.Color.White;
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the designer's default look: white background, blue-grey text and a silver
        /// border.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = System.Drawing.Color.White;
            ((Button)sender).ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        }
        /// <summary>
        /// Sets the pressed colour to the same orange used on hover.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
        }
        #endregion
        
        /// <summary>
        /// The list view has OwnerDraw on, so headers are painted here: a light grey fill, centred
        /// black text and a gray outline. The outline is one pixel shorter than the bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            System.Drawing.Color c = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush myBrush = new SolidBrush(c);
            SolidBrush myBrush2 = new SolidBrush(Color.Black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(myBrush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), myBrush2, e.Bounds, sf); 
            Pen p = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(p, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size((int)e.Bounds.Width, (int)e.Bounds.Height - 1)));

        }
        //colunm改变宽度事件
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Widens the last column so that all columns together fill the control's width minus 4
            // px. Example: width 724 with columns 300, 100, 100, 100, 100. The sum is 700 and 704
            // < 724, so the last column becomes 724 − 600 − 4 = 120. Setting that width raises
            // this event again, but the sum is then 720 = 724 − 4, so it stops. Columns wider than
            // the control are never shrunk.
            ListView listView = (ListView)sender;
            int self_width = listView.Width; //listview在Form中设定的控件宽度 = 希望达到的最大宽度
            int original_width = 0; //前面几个列
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                original_width += listView.Columns[i].Width;
            }
            int sum_width = 0; //当前的宽度
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                sum_width += listView.Columns[i].Width;
            }
            if (sum_width != (self_width-4) && sum_width + 4 < self_width)
            {
                listView.Columns[listView.Columns.Count - 1].Width = self_width - original_width -4;
            }
        }

        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Items and sub-items use default drawing. Only the headers are custom painted.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        //listview内控件大小改变事件
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            // Runs the same last-column fill as listView_ColumnWidthChanged when the control is
            // resized, for example when the form grows. Shrinking the control never narrows the
            // columns.
            ListView listView = (ListView)sender;
            int self_width = listView.Width; //listview在Form中设定的控件宽度 = 希望达到的最大宽度
            int original_width = 0; //前面几个列
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                original_width += listView.Columns[i].Width;
            }
            int sum_width = 0; //当前的宽度
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                sum_width += listView.Columns[i].Width;
            }
            if (sum_width != (self_width - 4) && sum_width + 4 < self_width)
            {
                listView.Columns[listView.Columns.Count - 1].Width = self_width - original_width - 4;
            }
        }

        #endregion

    }

}
