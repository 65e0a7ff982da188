/*
 * Edits a list of vaccination records (name, date, institution) for one check-up record, held in
 * memory by a clsCtl_UnLayOutVaccinate controller that receives this form through
 * Set_GUI_Apperance. The caller passes its own list by ref, and the controller keeps that same
 * List instance, so records it adds or removes are seen by the caller without copying back.
 * Clicking a row loads its record into the three editors. Save runs m_blnCheckedNull first and
 * only then asks the controller to save. The remaining handlers restyle the buttons and owner-draw
 * the list header, and stretch the last column to fill the list's width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using System.Drawing.Text;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.CommunityModule {
    /// <summary>
    /// 非免疫规划预防接种史
    /// </summary>
    public partial class frmUnLayOutVaccinate : frmMDI_Child_Base {
        /// <summary>
        /// Created in CreateController; the parameterised constructor and every button handler
        /// dereference it.
        /// </summary>
        private clsCtl_UnLayOutVaccinate m_objController;
        /// <summary>
        /// Only assigned here, with 0.
        /// </summary>
        private long m_lngMainSeqID = 0;

        public override void CreateController() {
            this.m_objController = new clsCtl_UnLayOutVaccinate();
            this.m_objController.Set_GUI_Apperance(this);
        }

        public frmUnLayOutVaccinate() {
            InitializeComponent();
        }

        public frmUnLayOutVaccinate(clsCheckUpRecord_VO p_objCheckUpRecord, ref List<clsUnLayOutVaccinate_VO> p_ListUnLayOutVaccinateRecord)
            : this() {
            this.m_objController.m_objCheckUpRecord = p_objCheckUpRecord;
            this.m_objController.m_lstRecord = p_ListUnLayOutVaccinateRecord; //传递当前模块表单的List

            // A null or empty list skips the initial fill and leaves the ListView blank.
            if (p_ListUnLayOutVaccinateRecord != null && p_ListUnLayOutVaccinateRecord.Count > 0) {
                this.m_objController.m_mthShowToListView(p_ListUnLayOutVaccinateRecord, this.m_lsvUnLayOutVaccinate);   //显示所有的记录
            }
        }

        /// <summary>
        /// Tag holds the record loaded by m_mthSetUnLayOutVaccinate, so clearing it drops the link
        /// to the previously edited record. The blank date text must match the literal tested in
        /// m_blnCheckedNull exactly, or a cleared date would pass as filled.
        /// </summary>
        internal void m_mthClear() {
            this.m_txtName.Tag = null;
            this.m_txtName.Text = string.Empty;
            this.m_dtpDate.Text = "    年  月  日";
            this.m_txtGroup.Text = string.Empty;
        }

        internal void m_mthSetUnLayOutVaccinate(clsUnLayOutVaccinate_VO p_objRecord) {
            this.m_txtName.Tag = p_objRecord;
            this.m_txtName.Text = p_objRecord.m_strNAME_VCHR;
            // The format matches the picker's mask "0000年90月90日", so the date fills the masked
            // field exactly.
            m_dtpDate.Text = p_objRecord.m_dtmDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtGroup.Text = p_objRecord.m_strHJALRIRIANAME_VCHR;
        }

        internal void m_mthGetUnLayOutVaccinate(ref clsUnLayOutVaccinate_VO p_objRecord) {
            // Identifiers and the check-up date are copied from the controller's check-up record,
            // tying each entry to its parent record.
            p_objRecord.m_lngMAINSEQID_INT = m_objController.m_objCheckUpRecord.m_lngSEQID_INT;
            p_objRecord.m_strINHABITANTCODE_CHR = m_objController.m_objCheckUpRecord.m_strINHABITANTCODE_CHR;
            p_objRecord.m_dtmCHECKUPDATE_DAT = m_objController.m_objCheckUpRecord.m_dtmCHECKUPDATE_DAT;
            // Every record built here is stamped with status 1.
            p_objRecord.m_intSTATUS_INT = 1;
            p_objRecord.m_strNAME_VCHR = this.m_txtName.Text.Trim();
            // Expects the masked text to parse as a date. m_blnCheckedNull rejects the blank mask
            // and any text that does not parse, on which Convert.ToDateTime would throw FormatException.
            p_objRecord.m_dtmDATE_DAT = Convert.ToDateTime(this.m_dtpDate.Text); ;
            p_objRecord.m_strHJALRIRIANAME_VCHR = this.m_txtGroup.Text.Trim();
        }

        /// <summary>
        /// Returns true when input is missing. Fields are checked in screen order (name, date,
        /// institution), and only the first failure is reported and given focus.
        /// </summary>
        internal bool m_blnCheckedNull() {
            if (this.m_txtName.Text.Trim() == string.Empty) {
                MessageBox.Show("请输入接种名称！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtName.Focus();

                return true;
            }

            DateTime dtmParsed;
            // The blank-mask comparison catches the untouched picker; TryParse also catches partly
            // typed dates such as "2020年13月  日".
            if (this.m_dtpDate.Text == "    年  月  日" || !DateTime.TryParse(this.m_dtpDate.Text, out dtmParsed)) {
                MessageBox.Show("请输入接种日期！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_dtpDate.Focus();

                return true;
            }

            if (this.m_txtGroup.Text.Trim() == string.Empty) {
                MessageBox.Show("请输入接种机构！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtGroup.Focus();

                return true;
            }

            return false;
        }

        private void m_cmdAdd_Click(object sender, EventArgs e) {
            this.m_mthClear();

            this.m_txtName.Focus();
        }

        private void m_cmdSave_Click(object sender, EventArgs e) {
            // A true result from the check means invalid input, so nothing is saved.
            if (this.m_blnCheckedNull()) return;

            this.m_objController.m_mthUnLayOutVaccinateRecordSave();

            // Focus moves to Add so the next entry can start immediately.
            this.m_cmdAdd.Focus();
        }

        private void m_cmdDel_Click(object sender, EventArgs e) {
            // MultiSelect is false in the designer, so at most one row can be selected; the count
            // check covers the nothing-selected case.
            if (this.m_lsvUnLayOutVaccinate.SelectedItems == null ||
                this.m_lsvUnLayOutVaccinate.SelectedItems.Count != 1) {
                MessageBox.Show("请选择要删除的记录！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

            // Passes the selected record's SEQID_INT and the logged-in employee ID to the
            // controller, which performs the removal.
            this.m_objController.m_mthUnLayOutVaccinateRecordDel((this.m_lsvUnLayOutVaccinate.SelectedItems[0].Tag as clsUnLayOutVaccinate_VO).m_lngSEQID_INT, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
        }

        private void m_cmdCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        #region listview的样式
        private void m_lsvUnLayOutVaccinate_MouseClick(object sender, MouseEventArgs e) {
            // Rows without a record in Tag are ignored, so the editors keep their current
            // contents.
            if (this.m_lsvUnLayOutVaccinate.SelectedItems != null && this.m_lsvUnLayOutVaccinate.SelectedItems.Count > 0 && this.m_lsvUnLayOutVaccinate.SelectedItems[0].Tag != null) {
                this.m_mthSetUnLayOutVaccinate(this.m_lsvUnLayOutVaccinate.SelectedItems[0].Tag as clsUnLayOutVaccinate_VO);
            }
        }

        private void frmUnLayOutVaccinate_KeyDown(object sender, KeyEventArgs e) {
            if (this.ActiveControl.GetType().FullName != "jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab" && e.KeyCode == Keys.Return) {
                SendKeys.Send("{Tab}");
            }
        }

        private void m_txtName_KeyDown(object sender, KeyEventArgs e) {
            // The array order is the Enter-key sequence handed to m_mthJumpControl: name, date,
            // institution, Save, Add.
            Control[] jumpCtl = new Control[] { m_txtName, m_dtpDate, m_txtGroup, m_cmdSave, m_cmdAdd };
            clsCtl_Public clsPublic = new clsCtl_Public();
            clsPublic.m_mthJumpControl(this.FindForm(), jumpCtl, Keys.Return, true);
        }

        /// <summary>
        /// 按钮样式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseMove(object sender, MouseEventArgs e) {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }
        /// <summary>
        /// 按钮样式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseLeave(object sender, EventArgs e) {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        /// <summary>
        /// button按下颜色改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_button_MouseDown(object sender, MouseEventArgs e) {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        /// <summary>
        /// listview列标题的外观样式设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            // With OwnerDraw set on the list, headers appear only as painted here: light grey
            // fill, centred black text, grey border.
            Color colorBorder = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush gridBrush = new SolidBrush(colorBorder);            //列标题的背景颜色
            SolidBrush headerBrush = new SolidBrush(Color.Black);           //列标题的文字颜色
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(gridBrush, e.Bounds);                  //填充列标题的区域
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), headerBrush, e.Bounds, sf);//自定义列标题的文字格式
            Pen drwaPen = new Pen(Color.Gray, 1);
            // Height minus one keeps the bottom border line inside e.Bounds so it is not clipped.
            e.Graphics.DrawRectangle(drwaPen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }
        /// <summary>
        /// 动态改变最后一列列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
            // Widens only the last column so the columns fill the list, leaving a 4-pixel margin.
            // Example: width 724, columns 300+100+300=700, so the last column becomes
            // 724-400-4=320. Setting that width raises this event again, but the total then equals
            // 720 (724-4), so the condition fails and the recursion stops.
            ListView listView = (ListView)sender;
            int listViewWidth = listView.Width;
            int listViewWidthTemp = 0;
            for (int i = 0; i < listView.Columns.Count - 1; i++) {   //取出最后一列以外的宽度的总值
                listViewWidthTemp += listView.Columns[i].Width;
            }
            int colmuHeadWidth = 0;
            for (int i = 0; i < listView.Columns.Count; i++) {
                colmuHeadWidth += listView.Columns[i].Width;
            }
            // When the columns are already wider than the list minus 4, nothing changes, so this
            // never shrinks a column.
            if (colmuHeadWidth != listViewWidth - (4) && colmuHeadWidth + 4 < listViewWidth)//(-4)页面有margin，变小，全局字体变大时，这里单位不对
            {
                listView.Columns[listView.Columns.Count - 1].Width = listViewWidth - listViewWidthTemp - 4;
            }
        }
        /// <summary>
        /// 行样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e) {
            // Rows use standard drawing; only the header is custom-painted.
            e.DrawDefault = true;
        }
        /// <summary>
        /// 行体样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            // Sub-items also use standard drawing, so the row and cell text looks like a normal
            // Details view.
            e.DrawDefault = true;
        }
        /// <summary>
        /// listview大小改变时动态改变最后一列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_SizeChanged(object sender, EventArgs e) {
            // Uses the same fill-to-width arithmetic as listView_ColumnWidthChanged, so the two
            // must be kept in step when either is changed.
            ListView listView = (ListView)sender;
            int listViewWidth = listView.Width;
            int listViewWidthTemp = 0;
            for (int i = 0; i < listView.Columns.Count - 1; i++) {  //取出除开最后一列的宽度和
                listViewWidthTemp += listView.Columns[i].Width;
            }
            int colmuHeadWidth = 0;
            for (int i = 0; i < listView.Columns.Count; i++) {   //取出所有列的宽度和
                colmuHeadWidth += listView.Columns[i].Width;
            }
            if (colmuHeadWidth != listViewWidth - (4) && colmuHeadWidth + 4 < listViewWidth)//(-4)页面有margin，变小，全局字体变大时，这里单位不对
            {
                // The new width is whatever remains after the other columns and the 4-pixel
                // margin, e.g. 900-400-4=496 for a 900-pixel list.
                listView.Columns[listView.Columns.Count - 1].Width = listViewWidth - listViewWidthTemp - 4;
            }
        }

        #endregion
    }
}
