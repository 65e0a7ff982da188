/*
 * Runs the hospitalization-history dialog for one checkup record, with a controller doing the
 * saving and deleting. The parameterized constructor gives the controller the checkup record and
 * the caller's list, then fills the list view. The entry fields are cleared, loaded from a clicked
 * row's VO, read back into a VO and checked before saving. The blank mask text and
 * DateTime.MinValue both stand for "no date". The rest paints the list headers and widens the last
 * column to fill the list width.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

#endregion

namespace jalmeDor.CommunityModule
{
    public partial class frmInhjalririaHistory : frmMDI_Child_Base
    {
        #region 字段

        /// <summary>
        /// Controller that holds the checkup record and the record list, and performs save and
        /// delete for this form.
        /// </summary>
        private clsCtl_InhjalririaHistory m_objController;

        private long m_lngMainSeqID = 0;

        #endregion

        #region 方法

        /// <summary>
        /// Builds the controller and passes it this form, so it can reach the internal controls and
        /// methods declared here. Nothing in this class calls it directly.
        /// </summary>
        public override void CreateController()
        {
            m_objController = new clsCtl_InhjalririaHistory();
            m_objController.Set_GUI_Apperance(this);
        }

        #endregion

        #region 构造方法

        public frmInhjalririaHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The body uses m_objController straight after this(), so the controller must already
        /// exist by then. A null or empty list is still stored, but nothing is shown in the list
        /// view.
        /// </summary>
        public frmInhjalririaHistory(clsCheckUpRecord_VO p_objCheckUpRecord, ref List<clsInhjalririaHistory_VO> p_ListInhjalririaHistoryRecord) : this()
        {
            m_objController.m_objCheckUpRecord = p_objCheckUpRecord;
            m_objController.m_lstRecord = p_ListInhjalririaHistoryRecord;
            if (p_ListInhjalririaHistoryRecord != null && p_ListInhjalririaHistoryRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_ListInhjalririaHistoryRecord,m_lsvInhjalririaHistory);
            }
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// 清空输入
        /// </summary>
        internal void m_mthClear()
        {
            // Tag holds the VO last loaded by m_mthSetInhjalririaHistory, so clearing it drops the
            // link to that record.
            this.m_dtpDate1.Tag = null;
            // This blank-mask literal is also compared in m_blnCheckedNull and
            // m_mthGetInhjalririaHistory, so all copies must match exactly, spaces included.
            this.m_dtpDate1.Text = "    年  月  日";
            this.m_dtpDate2.Text = "    年  月  日";
            this.m_txtReason.Text = String.Empty;
            this.m_txtHjalririaName.Text = String.Empty;
            this.m_txtInpatientID.Text = String.Empty;
        }

        /// <summary>
        /// 将输入VO载入界面
        /// </summary>
        /// <param name="p_objRecord">入院记录VO</param>
        internal void m_mthSetInhjalririaHistory(clsInhjalririaHistory_VO p_objRecord)
        {
            // Keeps the loaded VO on the admission-date picker's Tag, alongside the values shown
            // in the fields.
            this.m_dtpDate1.Tag = p_objRecord;
            // The format yyyy年MM月dd日 fills the mask 0000年90月90日 digit for digit, so the date shows
            // with no gaps.
            this.m_dtpDate1.Text = p_objRecord.m_dtmINHJALRIRIADATE_DAT.ToString("yyyy年MM月dd日");
            // DateTime.MinValue means there is no discharge date, and it is shown as the blank
            // mask.
            this.m_dtpDate2.Text = p_objRecord.m_dtmOUTHJALRIRIADATE_DAT == DateTime.MinValue ? "    年  月  日" : p_objRecord.m_dtmOUTHJALRIRIADATE_DAT.ToString("yyyy年MM月dd日");
            this.m_txtReason.Text = p_objRecord.m_strREASON_VCHR;
            this.m_txtHjalririaName.Text = p_objRecord.m_strHJALRIRIANAME_VCHR;
            this.m_txtInpatientID.Text = p_objRecord.m_strINPATIENTID_VCHR;
        }

        /// <summary>
        /// 从界面载入新增vo
        /// </summary>
        /// <param name="p_objRecord">住院记录VO</param>
        internal void m_mthGetInhjalririaHistory(ref clsInhjalririaHistory_VO p_objRecord)
        {
            // Links the record to its checkup by copying the checkup's sequence id, resident code
            // and checkup date. This requires m_objCheckUpRecord to be set.
            p_objRecord.m_lngMAINSEQID_INT = m_objController.m_objCheckUpRecord.m_lngSEQID_INT;
            p_objRecord.m_strINHABITANTCODE_CHR = m_objController.m_objCheckUpRecord.m_strINHABITANTCODE_CHR;
            p_objRecord.m_dtmCHECKUPDATE_DAT = m_objController.m_objCheckUpRecord.m_dtmCHECKUPDATE_DAT;
            // Every record read from the form gets status 1.
            p_objRecord.m_intSTATUS_INT = 1;
            // Parses the masked text. Only the fully blank mask is rejected in m_blnCheckedNull,
            // so the text here is expected to be a complete date.
            p_objRecord.m_dtmINHJALRIRIADATE_DAT = Convert.ToDateTime(this.m_dtpDate1.Text);
            // A blank discharge date is stored as DateTime.MinValue, which
            // m_mthSetInhjalririaHistory turns back into the blank mask.
            p_objRecord.m_dtmOUTHJALRIRIADATE_DAT = this.m_dtpDate2.Text == "    年  月  日" ? DateTime.MinValue : Convert.ToDateTime(this.m_dtpDate2.Text);
            // Trimmed values are stored, so leading and trailing spaces typed in the text boxes
            // never reach the VO.
            p_objRecord.m_strREASON_VCHR = this.m_txtReason.Text.Trim();
            p_objRecord.m_strHJALRIRIANAME_VCHR = this.m_txtHjalririaName.Text.Trim();
            p_objRecord.m_strINPATIENTID_VCHR = this.m_txtInpatientID.Text.Trim();
        }

        /// <summary>
        /// 保存前检验输入数据是否为空
        /// </summary>
        /// <returns>为空返回true,否则返回false</returns>
        internal bool m_blnCheckedNull()
        {
            // Checks run in order, admission date first and then institution name. Only the first
            // missing field is reported, and it returns true.
            if (this.m_dtpDate1.Text == "    年  月  日")
            {
                MessageBox.Show("请输入入院日期！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            // The name is compared without Trim. A name of only spaces passes here and becomes
            // empty after Trim in m_mthGetInhjalririaHistory.
            if (m_txtHjalririaName.Text == string.Empty)
            {
                MessageBox.Show("请输入医疗机构名称！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            return false;
        }

        #endregion

        #region 事件

        /// <summary>
        /// Only resets the fields and puts the cursor on the admission date; nothing is stored
        /// until Save.
        /// </summary>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            this.m_mthClear();
            this.m_dtpDate1.Focus();
        }

        /// <summary>
        /// The controller is called only after validation passes.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (this.m_blnCheckedNull())
            {
                return;
            }
            m_objController.m_mthInhjalririaHistoryRecordSave();
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected; with MultiSelect off, a count of zero is the usual
            // failing case.
            if (m_lsvInhjalririaHistory.SelectedItems == null || m_lsvInhjalririaHistory.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The row's Tag must hold a clsInhjalririaHistory_VO. Its sequence id and the
            // logged-in employee id go to the controller.
            m_objController.m_mthInhjalririaHistoryRecordDel((m_lsvInhjalririaHistory.SelectedItems[0].Tag as clsInhjalririaHistory_VO).m_lngSEQID_INT, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clicking a row loads its VO into the entry fields for editing. Rows without a Tag are
        /// ignored.
        /// </summary>
        private void m_lsvInhjalririaHistory_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_lsvInhjalririaHistory.SelectedItems != null && m_lsvInhjalririaHistory.SelectedItems.Count > 0 && m_lsvInhjalririaHistory.SelectedItems[0].Tag != null)
            {
                this.m_mthSetInhjalririaHistory(this.m_lsvInhjalririaHistory.SelectedItems[0].Tag as clsInhjalririaHistory_VO);
            }
        }

        /// <summary>
        /// KeyPreview lets the form see Enter first and turn it into Tab. The masked date picker is
        /// matched by its exact full type name and left to handle Enter itself, so a subclass of it
        /// would not be skipped.
        /// </summary>
        private void frmInhjalririaHistory_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.ActiveControl.GetType().FullName != "jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    SendKeys.Send("{Tab}");
                }
            }
        }

        #endregion

        /// <summary>
        /// 鼠标滑过事件
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }
        /// <summary>
        ///  鼠标离开事件
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        /// <summary>
        /// 鼠标点击事件
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }

        /// <summary>
        /// Fills each header with light grey and draws its text centred in black. It then draws a
        /// grey border one pixel shorter than the header height.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color MYcolor = ColorTranslator.FromHtml("#f2f2f2");
            var backBrush = new SolidBrush(MYcolor);
            var foreBrush = new SolidBrush(Color.Black);
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11), foreBrush, e.Bounds, sf);
            Pen myPen = new Pen(System.Drawing.Color.Gray, 1);
            e.Graphics.DrawRectangle(myPen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new System.Drawing.Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }
        /// <summary>
        /// 添加当前ListView的滚动条时，重新设置Column的宽度
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Widens the last column so the columns fill the list minus 4 pixels. Example: width
            // 696, columns 100+100+250+150+80 = 680, and the first four sum to 600. Since 680
            // differs from 692 and 684 < 696, the last column becomes 696-600-4 = 92. Setting that
            // width raises this event again, and then the total equals width-4, so the change
            // stops. Columns wider than the list are never shrunk.
            ListView listView = (ListView)sender;
            int width = listView.Width;
            int columnWidth = 0;
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                columnWidth += listView.Columns[i].Width;
            }
            int columnTotalWidth = 0;
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                columnTotalWidth += listView.Columns[i].Width;
            }
            if (columnTotalWidth != width - 4 && columnTotalWidth + 4 < width)
                listView.Columns[listView.Columns.Count - 1].Width = width - columnWidth - 4;
        }
        /// <summary>
        /// OwnerDraw is on for custom headers, so rows use default drawing here.
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Cells likewise use default drawing; only headers are custom painted.
        /// </summary>
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same fill rule as listView_ColumnWidthChanged, run when the list is resized. With the
        /// 696-wide example, the last column again becomes 92.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            int width = listView.Width;
            int columnWidth = 0;
            for (int i = 0; i < listView.Columns.Count - 1; i++)
            {
                columnWidth += listView.Columns[i].Width;
            }
            int columnTotalWidth = 0;
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                columnTotalWidth += listView.Columns[i].Width;
            }
            if (columnTotalWidth != width - 4 && columnTotalWidth + 4 < width)
                listView.Columns[listView.Columns.Count - 1].Width = width - columnWidth - 4;
        }
    }
}
