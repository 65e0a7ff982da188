/*
 * Edits a family's list of main health problems. A top panel holds the entry fields, a list view
 * shows the records, and buttons sit along the bottom. The controller `clsCtl_FamilyMainHealth`
 * keeps the family code and the caller's list, renders rows, saves and deletes. The form supplies
 * validation, copies fields into and out of records, and fills the fields when a row is clicked.
 * The employee table is loaded in the constructor and reused as the doctor picker's data source.
 * The owner-drawn list paints its own headers and stretches its last column to fill the list's
 * width.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 家庭主要健康问题
    /// </summary>
    public partial class frmFamilyMainHealth : Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// The constructor uses this right after `InitializeComponent`, so it must already be set
        /// by then through `CreateController`.
        /// </summary>
        internal clsCtl_FamilyMainHealth m_objController;
        /// <summary>
        /// Creates the controller and passes it this form through `Set_GUI_Apperance`.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_FamilyMainHealth();
            m_objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Employee rows for the doctor picker. They are filled in the constructor, and filled
        /// again on demand by `m_txtDoctorName_GetListDataSource` if still null.
        /// </summary>
        DataTable m_dtEmployee;

        /// <summary>
        /// A zero or negative return from `m_lngGetEmployee` counts as failure. It only shows a
        /// message, so the table can stay null until the picker asks again.
        /// </summary>
        public frmFamilyMainHealth()
        {
            InitializeComponent();

            m_mthInitTxtListView();

            if (m_objController.m_lngGetEmployee(out m_dtEmployee) <= 0)
                MessageBox.Show("获取员工信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls and controller exist
        /// before the family code and list are stored. The controller holds the same list object
        /// the caller passed, so changes to it are shared. The view is filled only for a non-empty
        /// list.
        /// </summary>
        public frmFamilyMainHealth(string p_strFamilyCode,
            ref List<clsFamilyMainHealth_VO> p_ListFamilyHistoryRecord)
            : this()
        {
            m_objController.m_strFamilyCode = p_strFamilyCode;
            m_objController.m_lstFamilyMainHealth=p_ListFamilyHistoryRecord;

            if (p_ListFamilyHistoryRecord != null && p_ListFamilyHistoryRecord.Count > 0)
            {
                m_objController.m_mthShowToFamilyListView(p_ListFamilyHistoryRecord, m_lsvFamilyMainHealth);
            }
        }
        /// <summary>
        /// Sets the three dropdown columns of the doctor picker: job number, name and pinyin code,
        /// mapped to employee table fields.
        /// </summary>
        internal void m_mthInitTxtListView()
        {
            Ehr.Control.clsColumns_VO[] l_col = new Ehr.Control.clsColumns_VO[]{
                new Ehr.Control.clsColumns_VO(@"工号", @"empno_chr", HorizontalAlignment.Left, 60),
                new Ehr.Control.clsColumns_VO(@"姓名", @"lastname_vchr", HorizontalAlignment.Left, 120),
                new Ehr.Control.clsColumns_VO(@"拼音码", @"pycode_chr", HorizontalAlignment.Left, 60)};

            

            m_txtDoctorName.m_mthInitListView(l_col);

        }

        #region 接口
        /// <summary>
        /// Resets the fields for a new record. Dates get the blank mask text, which
        /// `m_blnCheckedNull` reads as "no date". Clearing `Tag` drops the link to the previously
        /// shown record.
        /// </summary>
        internal void m_mthClear()
        {
            m_txtHealthName.Text = string.Empty;

            m_txtHealthName.Tag = null;

            m_txtICPCCode.Text = string.Empty;

            m_dtpHappenDate.Text = "    年  月  日";

            m_dtpRecordDate.Text = "    年  月  日";

            m_txtDoctorName.Text = string.Empty;

            m_txtDoctorName.Value = string.Empty;

            m_txtRemark.Text = string.Empty;

        }

        /// <summary>
        /// `Tag` keeps the shown record. Dates are formatted to fit the mask "0000年90月90日", e.g.
        /// 2020年03月05日.
        /// </summary>
        internal void m_mthFamilySetView(clsFamilyMainHealth_VO p_objRecord)
        {
            m_txtHealthName.Text = p_objRecord.m_strHEALTHNAME;

            m_txtHealthName.Tag = p_objRecord;

            m_txtICPCCode.Text = p_objRecord.m_strICPCCODE;

            m_dtpHappenDate.Text = p_objRecord.m_dtmHAPPENDATE.ToString("yyyy年MM月dd日");

            m_dtpRecordDate.Text = p_objRecord.m_dtmRECORDDATE.ToString("yyyy年MM月dd日");

            m_txtDoctorName.Text = p_objRecord.m_strDOCTORNAME;

            m_txtDoctorName.Value = p_objRecord.m_strDOCTORID;

            m_txtRemark.Text = p_objRecord.m_strREMARK;
        }

        /// <summary>
        /// Writes the fields into the caller's record, with status fixed at 1 and the family code
        /// taken from the controller. `Convert.ToDateTime` parses the masked date text. Problem
        /// name and remark are trimmed; ICPC code and doctor name are not.
        /// </summary>
        internal void m_mthGetFamilyMainHealthFromView(ref clsFamilyMainHealth_VO p_objRecord)
        {
            p_objRecord.m_strFAMILYCODE = m_objController.m_strFamilyCode;

            p_objRecord.m_intSTATUS = 1;

            p_objRecord.m_strHEALTHNAME = m_txtHealthName.Text.Trim();

            p_objRecord.m_strICPCCODE = m_txtICPCCode.Text;

            p_objRecord.m_dtmHAPPENDATE = Convert.ToDateTime(m_dtpHappenDate.Text);

            p_objRecord.m_dtmRECORDDATE = Convert.ToDateTime(m_dtpRecordDate.Text);

            p_objRecord.m_strDOCTORID = m_txtDoctorName.Value;

            p_objRecord.m_strDOCTORNAME = m_txtDoctorName.Text;

            p_objRecord.m_strREMARK = m_txtRemark.Text.Trim();
        }

        /// <summary>
        /// Returns true when a required field is missing, after warning about only the first one
        /// found. The checks run in order: problem name, happen date, record date, doctor. ICPC
        /// code and remark are optional.
        /// </summary>
        internal bool m_blnCheckedNull()
        {
            if (m_txtHealthName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请选择主要健康问题！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return true;
            }
            if (m_dtpHappenDate.Text == "    年  月  日")
            {
                MessageBox.Show("请选择发生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return true;
            }
            if (m_dtpRecordDate.Text == "    年  月  日")
            {
                MessageBox.Show("请选择记录日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return true;
            }
            if (m_txtDoctorName.Text == string.Empty)
            {
                MessageBox.Show("请选择接诊医生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return true;
            }


            return false;
        }
        #endregion

        #region 页面按钮事件

        private void m_cmdFaExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            m_mthClear();
        }

        /// <summary>
        /// Saving goes through the controller, and only when validation reports nothing missing.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_blnCheckedNull())
                return;

            m_objController.m_mthSave();
        }

        /// <summary>
        /// Needs exactly one selected row. The confirmation defaults to No (`Button2`). The
        /// selected row's `Tag` record supplies the sequence id to delete.
        /// </summary>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            if (m_lsvFamilyMainHealth.SelectedItems == null
                || m_lsvFamilyMainHealth.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MessageBox.Show("确实要删除该记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                m_objController.m_mthFamilyDel((m_lsvFamilyMainHealth.SelectedItems[0].Tag as clsFamilyMainHealth_VO).m_lngSEQID);
            }
        }

        /// <summary>
        /// If the controller reports changes, the form sets `DialogResult` to Yes instead of
        /// closing, so the caller can see that data changed. Otherwise it closes and disposes
        /// itself.
        /// </summary>
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            if (m_objController.m_blnChanged)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                this.Close();

                m_lsvFamilyMainHealth.Refresh();

                this.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Rows without a `Tag` record are ignored. Otherwise the clicked row's record is loaded
        /// into the fields.
        /// </summary>
        private void m_lsvFamilyMainHealth_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_lsvFamilyMainHealth.SelectedItems != null
                && m_lsvFamilyMainHealth.SelectedItems.Count > 0
                && m_lsvFamilyMainHealth.SelectedItems[0].Tag != null)
            {
                m_mthFamilySetView(m_lsvFamilyMainHealth.SelectedItems[0].Tag as clsFamilyMainHealth_VO);
            }
        }

        /// <summary>
        /// Reuses the cached employee table, retrying the load only while it is null. On failure it
        /// returns an empty table, so the picker never gets null.
        /// </summary>
        private DataTable m_txtDoctorName_GetListDataSource()
        {
            if (m_dtEmployee == null)
            {
                if (m_objController.m_lngGetEmployee(out m_dtEmployee) <= 0)
                {
                    MessageBox.Show("获取员工信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return new DataTable();
                }
            }

            return m_dtEmployee;
        }


        /// <summary>
        /// Hover style: orange background, white text and a darker orange border.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((System.Windows.Forms.Button)sender).FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            ((System.Windows.Forms.Button)sender).ForeColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = ColorTranslator.FromHtml("#e67c1e");
        }

        /// <summary>
        /// Restores the resting look: white background, the designer's text color and a silver
        /// border.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Button)sender).BackColor = System.Drawing.Color.White;
            ((System.Windows.Forms.Button)sender).ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ((System.Windows.Forms.Button)sender).FlatAppearance.BorderColor = ColorTranslator.FromHtml("#c0c0c0");
        }

        /// <summary>
        /// Keeps the pressed background the same orange as the hover color.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((System.Windows.Forms.Button)sender).FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
        }

        /// <summary>
        /// Fills each header light gray, centers its text in black, and draws a gray border one
        /// pixel shorter so the bottom edge stays inside the bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color l_clsBackColor = ColorTranslator.FromHtml("#f2f2f2");
            
            SolidBrush l_clsBrush = new SolidBrush(l_clsBackColor);

            SolidBrush l_clsBlackBrush = new SolidBrush(Color.Black);

            StringFormat l_StringFormat = new StringFormat();

            l_StringFormat.Alignment = StringAlignment.Center;

            l_StringFormat.LineAlignment = StringAlignment.Center;

            e.Graphics.FillRectangle(l_clsBrush, e.Bounds);

            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), l_clsBlackBrush, e.Bounds, l_StringFormat);

            Pen l_clsPen = new Pen(Color.Gray, 1f);

            e.Graphics.DrawRectangle(l_clsPen,
                new Rectangle(new Point(e.Bounds.X, e.Bounds.Y),
                new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// Stretches the last column to fill the list minus a 4-pixel margin. With width 817 and
        /// the designer widths summing to 800, the other columns total 650, and since 804 &lt; 817
        /// the last becomes 817-650-4 = 163. Setting it raises this event again, but then the total
        /// is 813, so it stops. When the columns are wider than the list, nothing shrinks.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView objSender = (ListView)sender;

            //得到listView的宽度
            int columnWidth = objSender.Width;

            //列总长度
            int columnCount = 0;

            for (int i = 0; i < objSender.Columns.Count - 1; i++)
            {
                columnCount += objSender.Columns[i].Width;
            }

            int onwColumnCount = 0;

            for (int i = 0; i < objSender.Columns.Count; i++)
            {
                onwColumnCount += objSender.Columns[i].Width;
            }

            if (onwColumnCount != columnWidth - 4 && onwColumnCount + 4 < columnWidth)
            {
                objSender.Columns[objSender.Columns.Count - 1].Width = columnWidth - columnCount - 4;
            }
        }

        /// <summary>
        /// With `OwnerDraw` on, items use default drawing so only headers are custom painted.
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Sub-items likewise use default drawing.
        /// </summary>
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same fill calculation as the width handler, run when the docked list is resized.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView objSender = (ListView)sender;

            //得到listView的宽度

            int columnWidth = objSender.Width;

            //列总长度

            int columnCount = 0;

            for (int i = 0; i < objSender.Columns.Count - 1; i++)
            {
                columnCount += objSender.Columns[i].Width;
            }

            int onwColumnCount = 0;

            for (int i = 0; i < objSender.Columns.Count; i++)
            {
                onwColumnCount += objSender.Columns[i].Width;
            }

            if (onwColumnCount != columnWidth - 4 && onwColumnCount + 4 < columnWidth)
            {
                objSender.Columns[objSender.Columns.Count - 1].Width = columnWidth - columnCount - 4;
            }
        }
    }
}
