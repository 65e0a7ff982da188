/*
 * Drives a resident's disease-history dialog: an editor panel for one record, a list of the
 * resident's records, and Add, Save, Delete and Return buttons. All data work goes through
 * m_objController, created in CreateController, which loads the resident and records, saves and
 * deletes. The form copies values between its controls and record objects, checks required dates
 * before a save, and opens the ICD query dialog to pick a disease name and code. The list header
 * is drawn by hand and its last column is stretched to fill the width. The hospital combo's
 * choices are stored per form and per control through clsDcl_ComboBoxDomain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    public partial class frmMedicalRecord : frmMDI_Child_Base
    {
        /// <summary>
        /// Created in CreateController; every load, save and delete on this form goes through it.
        /// </summary>
        private clsCtl_MedicalRecord m_objController;

        public override void CreateController()
        {
            // Set_GUI_Apperance hands this form to the controller so the controller can read and
            // fill its controls.
            m_objController = new clsCtl_MedicalRecord();
            m_objController.Set_GUI_Apperance(this);
        }
        /// <summary>
        /// When this is 1, frmMedicalRecord_Load switches the onset field to a diagnosis date and
        /// fills the default hospital; any other value keeps the designer layout.
        /// </summary>
        internal int m_intCityStandard = 0;
        /// <summary>
        ///是否是第一次点击TABPAGE
        /// </summary>
        private bool[] m_blnIsFirstClick;

        /// <summary>
        /// m_objController is assigned only in CreateController, so that override must have run
        /// before this body calls it.
        /// </summary>
        public frmMedicalRecord()
        {            
            InitializeComponent();
            // Two one-time flags, one per hidden tab page; both start false so the first visit to
            // a page can load its data.
            m_blnIsFirstClick = new bool[2];
            m_blnIsFirstClick[0] = false; // 个人病史
            m_blnIsFirstClick[1] = false; // 临床资料

            // Dictionaries and ICD types are fetched before the form is shown.
            m_objController.m_mthGetDictSet();
            m_objController.m_mthGetICDType();
            // Index 0 is the first entry of the designer's treatment-effect list, so a new form
            // starts with that effect selected.
            m_txtHeelEffect.SelectedIndex = 0;
        }

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="p_objInhabitantRecord">居民实例</param>
        /// <param name="p_ListMemberMedicalRecord">居民的疾病列表(病程记录)</param>
        public frmMedicalRecord(clsInhabitantRecord_VO p_objInhabitantRecord,
                                ref List<clsMemberMedical_VO> p_ListMemberMedicalRecord,
                                int p_intPara)
            : this()
        {
            // Stored here and read later in frmMedicalRecord_Load, after the constructor chain has
            // finished.
            m_intCityStandard = p_intPara;
            this.m_objController.m_objInhabitant = p_objInhabitantRecord;
            // The controller holds the caller's list object itself, not a copy, so changes it
            // makes to the list are seen by the caller.
            this.m_objController.m_lstRecord = p_ListMemberMedicalRecord;
            // A null or empty list leaves the record view empty rather than calling the fill.
            if (p_ListMemberMedicalRecord != null && p_ListMemberMedicalRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_ListMemberMedicalRecord, this.m_lvMemberMR);
            }
        }

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="p_strInhabitantId">居民ID</param>
        public frmMedicalRecord(string p_strInhabitantId)
            : this()
        {
            // Loads the resident first; the editor header is filled only when a resident was
            // found, and the record list is then loaded for the same ID.
            m_objController.m_mthGetInhabitantInfo(p_strInhabitantId);
            if (m_objController.m_objInhabitant != null) m_mthSetInhabitant(m_objController.m_objInhabitant);
            m_objController.m_mthGetMemberDiease(p_strInhabitantId);
        }

        #region 界面函数

        #region 初始化文本下拉列表
        internal void m_mthInitTxtListView()
        {
        }

        private void m_txtListDiseaseClassly_ItemSelectedOK(object s, EventArgs e)
        {
        }

        private DataTable m_txtListDiseaseClassly_GetListDataSource()
        {
            return null;
        }

        private DataTable m_txtListDiseaseType_GetListDataSource()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// 清空文本框
        /// </summary>
        internal void m_mthClear()
        {
            // A null Tag means no existing record is being edited; m_mthSetDieases puts the
            // selected record here.
            m_txtMemberName.Tag = null;
            m_txtDiseaseName.Text = "";
            m_txtDiseaseCode.Text = "";
            m_txtDieaseType.Text = "";
            m_txtDiseaseICD.Text = "";
            m_dtpHappenDate.Text = "";
            m_dtpHealDat.Text = "";
            m_txtRemark.Text = "";
            // Puts the effect back to the first list entry, the same start state as the
            // constructor.
            m_txtHeelEffect.SelectedIndex = 0;
            // Focus returns to the disease name so a new entry can be typed at once.
            m_txtDiseaseName.Focus();
        }

        /// <summary>
        /// 将居民信息显示到控件上
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetInhabitant(clsInhabitantRecord_VO p_objRecord)
        {
            m_txtMemberName.Text = p_objRecord.m_strINHABITANTNAME_VCHR;
            m_txtMemberSex.Text = p_objRecord.m_strSEX_VCHR;
            // The birth date is shown with Chinese year and month markers, e.g. 5 March 1980 gives
            // "1980年03月05".
            m_txtBirthDat.Text = p_objRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd");
            m_txtCarrear.Text = p_objRecord.m_strCAREER_VCHR;
        }

        /// <summary>
        /// 将病例信息显示到控件上
        /// </summary>
        /// <param name="p_objRecord">病例信息实例</param>
        internal void m_mthSetDieases(clsMemberMedical_VO p_objRecord)
        {
            //临时存储当前选中对象
            m_txtMemberName.Tag = p_objRecord;

            m_txtDiseaseName.Text = p_objRecord.m_strDiseaseName_vchr;
            m_txtDieaseType.Text = p_objRecord.m_strDiseaseType_vchr;
            m_txtDiseaseCode.Text = p_objRecord.m_strDiseaseICD_vchr;
            m_dtpHappenDate.Text = p_objRecord.m_strHappenDate_dat;
            m_dtpHealDat.Text = p_objRecord.m_strHealDate_dat;
            m_txtHeelEffect.Text = p_objRecord.m_strHealEffect_vchr;
            m_txtRemark.Text = p_objRecord.m_strRemark_vchr;
            m_cboHjalriria.Text = p_objRecord.m_strDIAGNOSEHJALRIRIA_VCHR;
        }

        /// <summary>
        /// Fills the caller's record from the resident held by the controller and from the editor
        /// controls; m_objController.m_objInhabitant must be set first.
        /// </summary>
        internal void m_mthGetMemberMedical(ref clsMemberMedical_VO p_objRecord)
        {
            p_objRecord.m_strInhabitantCode_chr = m_objController.m_objInhabitant.m_strINHABITANTCODE_CHR;
            p_objRecord.m_strInhabitantName = m_objController.m_objInhabitant.m_strINHABITANTNAME_VCHR;
            // Every record built here gets status 1.
            p_objRecord.m_intStatus_int = 1;
            p_objRecord.m_strDiseaseICD_vchr = m_txtDiseaseCode.Text;
            p_objRecord.m_strDiseaseName_vchr = m_txtDiseaseName.Text;
            p_objRecord.m_strDiseaseType_vchr = m_txtDieaseType.Text;
            p_objRecord.m_strHappenDate_dat = m_dtpHappenDate.Text;
            // "    年  月" is the date mask's text when nothing was typed, so an empty heal date is
            // stored as "" instead of the blank mask.
            p_objRecord.m_strHealDate_dat = m_dtpHealDat.Text == "    年  月" ? "" : m_dtpHealDat.Text;
            p_objRecord.m_strHealEffect_vchr = m_txtHeelEffect.Text;
            p_objRecord.m_strRemark_vchr = m_txtRemark.Text;
            // Only the hjalriria name is trimmed; the other fields are stored as typed.
            p_objRecord.m_strDIAGNOSEHJALRIRIA_VCHR = m_cboHjalriria.Text.Trim();
        }
        #endregion

        /// <summary>
        ///验证数据有效性
        /// </summary>
        /// <returns>有效返回true，否则返回false</returns>
        internal bool m_blnCheckedNull()
        {
            // Returns true when a check fails, after a warning and with focus moved to the field
            // to correct; false means the record may be saved.
            if (m_txtDiseaseName.Text.Length == 0)
            {
                MessageBox.Show("请输入疾病名称", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_txtDiseaseName.Focus();
                return true;
            }

            // A disease name of "无" needs no onset date, since it records that the resident has no
            // disease.
            if (!m_txtDiseaseName.Text.Trim().Equals("无"))
            {
                // Both the minimum date text and the blank mask text count as no date.
                if (m_dtpHappenDate.Text == "0001年01月01日" || m_dtpHappenDate.Text == "    年  月")
                {
                    MessageBox.Show("请选择正确的患病日期", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_dtpHappenDate.Focus();
                    return true;
                }
            }
            // A heal date is required only when the effect is "治愈"; other effects may leave it
            // empty.
            if (m_txtHeelEffect.Text == "治愈")
            {
                if (m_dtpHealDat.Text == "0001年01月01日" || m_dtpHealDat.Text == "    年  月")
                {
                    MessageBox.Show("请选择正确的治愈日期", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_dtpHealDat.Focus();
                    return true;
                }
            }
            return false;
        }

        #region 事件处理

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
        }

        /// <summary>
        /// 保存病程记录
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_blnCheckedNull()) return;
            // The controller save runs only after the checks pass; on success the editor is
            // cleared through the Add handler.
            if (m_objController.m_mthMemberSave()) m_cmdAdd_Click(null, null);
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Deleting needs exactly one selected row; the list is single-select, so zero
            // selections is the usual reason for this message.
            if (m_lvMemberMR.SelectedItems == null || m_lvMemberMR.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Button2 makes No the default, so pressing Enter on the prompt does not delete.
            if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The row's Tag holds its record object; its sequence ID is what the controller
                // deletes by.
                if (m_objController.m_blnMemberDel((m_lvMemberMR.SelectedItems[0].Tag as clsMemberMedical_VO).m_lngSeqId_int))
                {
                    MessageBox.Show("删除成功！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // After a delete the editor is cleared so it no longer shows the removed
                    // record.
                    m_cmdAdd_Click(null, null);
                }
                else
                {
                    MessageBox.Show("删除失败！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_lvMemberMR_MouseClick(object sender, MouseEventArgs e)
        {
            // Rows without a Tag are ignored, so a click on one leaves the editor as it is.
            if (m_lvMemberMR.SelectedItems != null && m_lvMemberMR.SelectedItems.Count > 0 && m_lvMemberMR.SelectedItems[0].Tag != null)
            {
                m_mthSetDieases(m_lvMemberMR.SelectedItems[0].Tag as clsMemberMedical_VO);
            }
        }

        private void m_txtDiseaseName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box opens the ICD lookup instead of moving on.
            if (e.KeyCode == Keys.Return)
            {
                m_lblJBMC_LinkClicked(null, null);
            }
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page index 1 is the clinical-data tab; its data is fetched only on the first switch
            // to it.
            if (tabControl2.SelectedIndex == 1) //临床资料诊断
            {
                // The first flag is set after the first load, so later switches to the page do not
                // fetch again.
                if (m_blnIsFirstClick[0] == false)
                {
                    m_objController.m_mthGetClinicDisease();
                    m_blnIsFirstClick[0] = true;
                }
            }
        }

        private void frmMedicalRecord_Shown(object sender, EventArgs e)
        {
            m_mthInitTxtListView();
        }

        private void m_lblJBMC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a Yes result from the query dialog copies its name and code; any other result
            // leaves the editor unchanged.
            frmQueryICD p_frmQueryICD = new frmQueryICD();
            if (p_frmQueryICD.ShowDialog() == DialogResult.Yes)
            {
                m_txtDiseaseName.Text = p_frmQueryICD.M_strDiseaseName;
                m_txtDiseaseCode.Text = p_frmQueryICD.M_strDiseaseCode;
                // Focus moves on to the onset date, the next field to fill after choosing a
                // disease.
                m_dtpHappenDate.Focus();
            }
        }

        /// <summary>
        /// Double-clicking the name box opens the same ICD lookup as the link label, Enter and F1.
        /// </summary>
        private void m_txtDieaseName_DoubleClick(object sender, EventArgs e)
        {
            m_lblJBMC_LinkClicked(null, null);
        }

        #endregion
        private void frmMedicalRecord_Load(object sender, EventArgs e)
        {
            // When m_intCityStandard is 1 the onset field becomes a diagnosis date with a day
            // part. The list heading changes to match, and the hjalriria starts as the global
            // hjalriria name.
            if (m_intCityStandard == 1)
            {
                label7.Text = "确诊时间:";
                m_dtpHappenDate.Size = new System.Drawing.Size(94, 23);
                m_dtpHappenDate.m_EnmDateTimeFormat = EnmDateTimeFormat.YYYYMotnthDayDaY;
                m_lvMemberMR.Columns[2].Text = "确诊时间";

                m_cboHjalriria.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            }

        }
        private void frmMedicalRecord_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 reaches this handler from any control on the form and opens
            // the ICD lookup.
            if (e.KeyCode == Keys.F1) m_lblJBMC_LinkClicked(null, null);
        }

        private void m_Controls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A TextBox sender sends focus straight to Save; any other sender, such as the
                // effect combo this is attached to, gets a Tab keystroke to reach the next
                // control.
                if (sender is TextBox) { m_cmdSave.Focus(); }
                else SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Hover look for the flat buttons: orange background and border with white text while the
        /// mouse is over the button.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }
        /// <summary>
        /// Restores the designer colors (white, dark blue text, silver border) when the mouse
        /// leaves.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        /// <summary>
        /// Keeps the pressed color the same orange as the hover color.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        /// <summary>
        /// The list is owner-drawn, so each header is painted here: light gray fill, centered black
        /// text, gray border.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color lvhBackGround = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");

            SolidBrush backGroundBrush = new SolidBrush(lvhBackGround);

            SolidBrush textBrush = new SolidBrush(Color.Black);

            StringFormat textFormat = new StringFormat();

            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;

            e.Graphics.FillRectangle(backGroundBrush, e.Bounds);

            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), textBrush, e.Bounds, textFormat);

            Pen pen = new Pen(Color.Gray, 1);

            // The border is one pixel shorter than the bounds so its bottom edge stays inside the
            // header area.
            e.Graphics.DrawRectangle(pen, new System.Drawing.Rectangle(new System.Drawing.Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// Widens the last column so the columns fill the list, leaving 4 pixels. With the designer
        /// widths (total 757) and a 772-wide list: 757+4 &lt; 772, the first six sum to 579, so the
        /// last column becomes 772-579-4 = 189.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView lv = ((ListView)sender);
            int lvWidth = lv.Width;
            int totalWidth = 0;
            // Sums every column but the last; this is the space the last column has to fit beside.
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                totalWidth = totalWidth + lv.Columns[i].Width;
            }
            int totalLen = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                totalLen = totalLen + lv.Columns[i].Width;
            }
            if (totalLen != lvWidth - 4)
            {
                // Only widens: when the columns already reach or pass the width, nothing changes.
                if (totalLen + 4 < lvWidth) { lv.Columns[lv.Columns.Count - 1].Width = lvWidth - totalWidth - 4; }
            }
        }

        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // With OwnerDraw on, rows would stay blank unless drawn; DrawDefault hands them back
            // to the system drawing.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Runs the same fill calculation as listView_ColumnWidthChanged whenever the list is
        /// resized.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView lv = ((ListView)sender);
            int lvWidth = lv.Width;
            int totalWidth = 0;
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                totalWidth = totalWidth + lv.Columns[i].Width;
            }
            int totalLen = 0;
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                totalLen = totalLen + lv.Columns[i].Width;
            }
            if (totalLen != lvWidth - 4)
            {
                if (totalLen + 4 < lvWidth) { lv.Columns[lv.Columns.Count - 1].Width = lvWidth - totalWidth - 4; }
            }
        }

        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // The hospital list is re-read from storage each time the drop-down opens, so items
            // added or changed elsewhere appear.
            this.m_mthSetComboBoxListItem((ctlComboBox)sender);
        }

        /// <summary>
        /// Fills the hjalriria list from the stored entries, keyed by "9999", the form name and the
        /// combo name. A null result keeps the current items, and blank entries are skipped.
        /// </summary>
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            if (p_cboSender == null) return;

            long lngRes = 0;
            clsComboBoxValue[] p_objComboValue = null;
            clsDcl_ComboBoxDomain p_objDCL = new clsDcl_ComboBoxDomain();
            lngRes = (int)p_objDCL.m_lngGetAllItem("9999", this.Name, p_cboSender.Name, out p_objComboValue);

            // No result keeps the items already in the combo; the list is cleared only once a new
            // set has arrived.
            if (p_objComboValue == null) return;

            p_cboSender.ClearItem();

            for (int i = 0; i < p_objComboValue.Length; i++)
            {
                if (p_objComboValue[i].m_strItemContent != null && p_objComboValue[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(p_objComboValue[i].m_strItemContent);
            }
        }

        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The add, modify and delete events come from a context-menu item, so the combo is
            // found as that menu's source control.
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;

            if (p_cboSender == null) return;

            // An empty text is never stored.
            if (p_cboSender.Text == "") return;

            clsComboBoxValue p_objComboValue = new clsComboBoxValue();

            // Stored entries are keyed by "9999", the form name and the combo name, the same key
            // m_mthSetComboBoxListItem reads with.
            p_objComboValue.m_strDeptID = "9999";
            p_objComboValue.m_strTypeID = this.Name;
            p_objComboValue.m_strItemID = p_cboSender.Name;
            p_objComboValue.m_strItemContent = p_cboSender.Text;

            clsDcl_ComboBoxDomain p_objDCL = new clsDcl_ComboBoxDomain();

            long lngRes = p_objDCL.m_lngAddItemToDB(p_objComboValue);

            // Only a result of 1 or more counts as stored; otherwise the combo is left unchanged.
            if (lngRes < 1) return;

            // The new entry goes to the top of the list and is selected.
            p_cboSender.InsertItem(0, p_objComboValue.m_strItemContent);

            p_cboSender.SelectedIndex = 0;
        }

        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;

            if (p_cboSender == null) return;

            // Deleting needs an item picked from the list; typed text alone is not enough.
            if (p_cboSender.Text == "" || p_cboSender.SelectedItem == null) return;

            clsComboBoxValue p_objComboValue = new clsComboBoxValue();

            p_objComboValue.m_strDeptID = "9999";
            p_objComboValue.m_strTypeID = this.Name;
            p_objComboValue.m_strItemID = p_cboSender.Name;
            // The entry is matched by the selected item's text, not by what is shown in the edit
            // box.
            p_objComboValue.m_strItemContent = p_cboSender.SelectedItem.ToString();

            clsDcl_ComboBoxDomain p_objDCL = new clsDcl_ComboBoxDomain();

            long lngRes = p_objDCL.m_lngDeleteItem(p_objComboValue);

            if (lngRes < 1) return;

            // The item is taken out of the combo only after the stored entry was deleted.
            p_cboSender.RemoveItem(p_cboSender.SelectedItem);
            p_cboSender.Update();
        }

        /// <summary>
        /// Renames the selected entry to the text now in the edit box; the old text is taken from
        /// SelectedItem.
        /// </summary>
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;

            if (p_cboSender == null) return;

            if (p_cboSender.Text == "" || p_cboSender.SelectedItem == null) return;

            clsComboBoxValue p_objComboValue = new clsComboBoxValue();

            p_objComboValue.m_strDeptID = "9999";
            p_objComboValue.m_strTypeID = this.Name;
            p_objComboValue.m_strItemID = p_cboSender.Name;
            p_objComboValue.m_strItemContent = p_cboSender.SelectedItem.ToString();

            clsDcl_ComboBoxDomain p_objDCL = new clsDcl_ComboBoxDomain();

            long lngRes = p_objDCL.m_lngModifyItem(p_objComboValue, p_cboSender.Text);

            if (lngRes < 1) return;

            // The new text is kept before removing the old item, then put back at the top and
            // selected, so the renamed entry shows first.
            string strContent = p_cboSender.Text;
            p_cboSender.RemoveItem(p_cboSender.SelectedItem);
            p_cboSender.Update();

            p_cboSender.InsertItem(0, strContent);
            p_cboSender.SelectedIndex = 0;
        }
    }
}
