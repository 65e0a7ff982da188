/*
 * Provides a form for viewing, entering, saving and deleting a list of bed history entries for one
 * check-up record. The form holds no list of its own: it hands the check-up record and the
 * caller's list to a clsCtl_FamilyBedHistory controller, which fills the ListView and does the
 * save and delete work. Clicking a row copies that entry into the edit fields and keeps the entry
 * object in m_dtpDate1.Tag; the Add button clears the fields and that Tag. Every method treats the
 * masked date text "    年  月  日" as "no date", and maps it to and from DateTime.MinValue.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;

using jalmeDor.CommunityModule;
using jalmeDor.CommunitySystemVO;
#endregion
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 住院史窗体。
    /// </summary>
    public class frmFamilyBedHistory : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region variable
        /// <summary>
        /// Created in CreateController and used by the constructor, the save and delete handlers,
        /// and m_mthGetFamilyBedHistory, which reads its m_objCheckUpRecord.
        /// </summary>
        private clsCtl_FamilyBedHistory m_objController;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_lblTitle1;
        internal System.Windows.Forms.TextBox m_txtReason;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDate2;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpDate1;
        internal System.Windows.Forms.TextBox m_txtInpatientID;
        private System.Windows.Forms.Label m_lblTitle2;
        internal System.Windows.Forms.TextBox m_txtHjalririaName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Button m_cmdDel;
        internal System.Windows.Forms.ListView m_lsvFamilyBedHistory;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        #endregion

        #region IntialController method
        /// <summary>
        /// 初始化界面控制器
        /// </summary>
        public override void CreateController()
        {
            //设置界面元素的状态
            this.m_objController = new clsCtl_FamilyBedHistory();
            this.m_objController.Set_GUI_Apperance(this);

        }
        #endregion
        /// <summary>
        ///  必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors
        /// <summary>
        /// 住院史窗体构造函数。
        /// </summary>
        public frmFamilyBedHistory()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The body dereferences m_objController, so CreateController must have run before it. The
        /// controller stores the caller's list object itself, so changes the controller makes to
        /// its contents show up in the caller's list.
        /// </summary>
        public frmFamilyBedHistory(clsCheckUpRecord_VO p_objCheckUpRecord,ref List<clsFamilyBedHistory_VO> p_ListFamilyBedHistoryRecord)
            : this()
        {
            this.m_objController.m_objCheckUpRecord = p_objCheckUpRecord;
            this.m_objController.m_lstRecord = p_ListFamilyBedHistoryRecord;
            // A null or empty list leaves the ListView with no rows.
            if (p_ListFamilyBedHistoryRecord != null && p_ListFamilyBedHistoryRecord.Count > 0)
            {
                m_objController.m_mthShowToListView(p_ListFamilyBedHistoryRecord, m_lsvFamilyBedHistory);
            }
        }
        #endregion

        #region function
        /// <summary>
        /// 清除子界面数据。
        /// </summary>
        internal void m_mthClear()
        {
            // Clearing the Tag drops the link to the entry that was last loaded from the list.
            this.m_dtpDate1.Tag = null;
            // This exact text is the empty marker that m_mthSetFamilyBedHistory,
            // m_mthGetFamilyBedHistory and m_blnCheckedNull compare against. All copies must match
            // character for character.
            this.m_dtpDate1.Text = "    年  月  日";
            this.m_dtpDate2.Text = "    年  月  日";
            this.m_txtReason.Text = string.Empty;
            m_txtHjalririaName.Text = string.Empty;
            m_txtInpatientID.Text = string.Empty;
        }

        /// <summary>
        /// 赋值到相应 Fields。
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetFamilyBedHistory(clsFamilyBedHistory_VO p_objRecord)
        {
            // The Tag keeps the loaded entry object so it stays tied to the fields while they are
            // shown.
            this.m_dtpDate1.Tag = p_objRecord;
            this.m_dtpDate1.Text = p_objRecord.m_dtmCREATEBEDDATE_DAT.ToString("yyyy年MM月dd日");
            this.m_dtpDate2.Text = p_objRecord.m_dtmDELETEBEDDATE_DAT == DateTime.MinValue ? "    年  月  日" : p_objRecord.m_dtmDELETEBEDDATE_DAT.ToString("yyyy年MM月dd日");
            this.m_txtReason.Text = p_objRecord.m_strREASON_VCHR;
            this.m_txtHjalririaName.Text = p_objRecord.m_strHJALRIRIANAME_VCHR;
            this.m_txtInpatientID.Text = p_objRecord.m_strINPATIENTID_VCHR;
        }

        /// <summary>
        /// 取得相应 Fields
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthGetFamilyBedHistory(ref clsFamilyBedHistory_VO p_objRecord)
        {
            // Reads m_objController.m_objCheckUpRecord, so that record must have been set by the
            // second constructor. The key values and the check-up date come from it, not from the
            // fields.
            p_objRecord.m_lngMAINSEQID_INT = m_objController.m_objCheckUpRecord.m_lngSEQID_INT;
            p_objRecord.m_strINHABITANTCODE_CHR = m_objController.m_objCheckUpRecord.m_strINHABITANTCODE_CHR;
            p_objRecord.m_dtmCHECKUPDATE_DAT = m_objController.m_objCheckUpRecord.m_dtmCHECKUPDATE_DAT;
            p_objRecord.m_intSTATUS_INT = 1;
            // Convert.ToDateTime parses the masked text with the current culture and throws
            // FormatException if it cannot parse it. m_blnCheckedNull only checks this field
            // against the empty marker, not whether it parses.
            p_objRecord.m_dtmCREATEBEDDATE_DAT = Convert.ToDateTime(this.m_dtpDate1.Text);
            p_objRecord.m_dtmDELETEBEDDATE_DAT = (this.m_dtpDate2.Text == "    年  月  日") ? DateTime.MinValue : Convert.ToDateTime(this.m_dtpDate2.Text);
            // The text fields are trimmed here. The emptiness checks in m_blnCheckedNull compare
            // untrimmed text, so a value of only spaces passes them and is stored as an empty
            // string.
            p_objRecord.m_strREASON_VCHR = this.m_txtReason.Text.Trim();
            p_objRecord.m_strHJALRIRIANAME_VCHR = this.m_txtHjalririaName.Text.Trim();
            p_objRecord.m_strINPATIENTID_VCHR = this.m_txtInpatientID.Text.Trim();
        }
        #endregion

        #region Check Method
        /// <summary>
        /// Check空。
        /// </summary>
        /// <returns></returns>
        internal bool m_blnCheckedNull()
        {
            // Returns true when a required field is missing. The checks stop at the first gap and
            // report only that one. The reason and the closing date are optional, but a closing
            // date that is entered must be a complete date.
            DateTime dtmDeleteBedDate;
            if (m_dtpDate1.Text == "    年  月  日")
            {
                MessageBox.Show("请输入建床日期！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else if (m_txtHjalririaName.Text == string.Empty)
            {
                MessageBox.Show("请输入医疗机构名称！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else if (m_txtInpatientID.Text == string.Empty)
            {
                MessageBox.Show("请输入病案号！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else if (m_dtpDate2.Text != "    年  月  日" && !DateTime.TryParse(m_dtpDate2.Text, out dtmDeleteBedDate))
            {
                MessageBox.Show("请输入正确的撤床日期！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
                return false;
        }

        #endregion
        #region events Handles

        /// <summary>
        /// 增加新纪录。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAdd_Click(object sender, System.EventArgs e)
        {
            // Only the fields are cleared. The list and the controller's data are left as they
            // are.
            m_mthClear();
            this.m_dtpDate1.Focus();
        }


        /// <summary>
        ///保存。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSave_Click(object sender, System.EventArgs e)
        {
            // The controller's save runs only when m_blnCheckedNull finds no gap, and the user has
            // already seen its message by then.
            if (m_blnCheckedNull()) return;
            m_objController.m_mthFamilyBedHistoryRecordSave();
        }


        /// <summary>
        /// 删除纪录。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDel_Click(object sender, System.EventArgs e)
        {
            // The list has MultiSelect set to false, so this check passes only when one row is
            // selected.
            if (this.m_lsvFamilyBedHistory.SelectedItems == null || this.m_lsvFamilyBedHistory.SelectedItems.Count != 1)
            {
                MessageBox.Show("请选择要删除的记录！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The row's Tag is read as a clsFamilyBedHistory_VO. Its m_lngSEQID_INT and the
            // logged-in employee ID are passed to the controller.
            m_objController.m_mthFamilyBedHistoryRecordDel((m_lsvFamilyBedHistory.SelectedItems[0].Tag as clsFamilyBedHistory_VO).m_lngSEQID_INT, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
        }


        /// <summary>
        /// 退出。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            // The button also has DialogResult Cancel, so a modal caller sees Cancel.
            this.Close();
        }

        /// <summary>
        /// 更改子窗体数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvFamilyBedHistory_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only rows that carry a Tag are loaded into the fields. Clicks on other rows change
            // nothing.
            if (this.m_lsvFamilyBedHistory.SelectedItems != null && this.m_lsvFamilyBedHistory.SelectedItems.Count > 0 && this.m_lsvFamilyBedHistory.SelectedItems[0].Tag != null)
            {
                this.m_mthSetFamilyBedHistory(m_lsvFamilyBedHistory.SelectedItems[0].Tag as clsFamilyBedHistory_VO);
            }

        }

        private void frmFamilyBedHistory_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is true, so the form sees keys first. Enter is turned into Tab for every
            // control except the masked date type, which is matched by its full type name and left
            // to handle Enter itself.
            if (this.ActiveControl.GetType().FullName != "jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab")
            {
                if (e.KeyCode == Keys.Enter)
                {
                    SendKeys.Send("{Tab}");
                }
            }
        }

        #region Button设置
        /// <summary>
        /// Shared by all four buttons: while the mouse is over a button, it gets an orange hover
        /// background, white text and a darker orange border.
        /// </summary>
        public void m_button_setMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            (sender as Button).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            (sender as Button).ForeColor = Color.White;
            (sender as Button).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the colours set in the designer: white background, the designer's text colour
        /// and a silver border.
        /// </summary>
        public void m_button_setMouseLeave(object sender, System.EventArgs e)
        {
            (sender as Button).BackColor = Color.White;
            (sender as Button).ForeColor = Color.FromArgb(73, 90, 118);
            (sender as Button).FlatAppearance.BorderColor = Color.Silver;

        }

        private void m_button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            (sender as Button).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        #endregion
        #region 添加ListView列头
        /// <summary>
        /// OwnerDraw is on, so headers appear only as drawn here. The method fills the header light
        /// grey, centres the text and draws a grey border one pixel shorter than the bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {
            Color headColor = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush brs = new SolidBrush(headColor);
            SolidBrush brsForeColor = new SolidBrush(Color.Black);
            System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            e.Graphics.FillRectangle(brs, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), brsForeColor, e.Bounds, strFormat);
            Pen pen = new Pen(Color.Gray, 1);
            e.Graphics.DrawRectangle(pen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }
        #endregion
        #region 固定列调列宽度自适应
        /// <summary>
        /// Stretches the last column so all columns together fill the list width minus 4 pixels.
        /// With width 703 and columns 100+100+250+150+80=680, the total 680 is not 699 and 684 is
        /// less than 703. The last column becomes 703-600-4=99, making the total 699. Setting that
        /// width raises this event again, but 699 now equals 703-4, so nothing changes and the
        /// recursion ends. When the columns are already wider than the list, nothing is shrunk.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
        {
            ListView lsv = (ListView)sender;
            int lsvWidth = lsv.Width;
            int lastIndexWidth = 0;
            for (int i = 0; i < lsv.Columns.Count - 1; i++)
            {
                lastIndexWidth += lsv.Columns[i].Width;
            }
            int tWidth=0;
            for (int i = 0; i < lsv.Columns.Count; i++)
            {
                tWidth += lsv.Columns[i].Width;
            }
            if ((tWidth != lsvWidth - 4) && (tWidth + 4 < lsvWidth))
            {
                lsv.Columns[lsv.Columns.Count - 1].Width = lsvWidth - lastIndexWidth - 4;
            }
        }
        #endregion
        #region 绘制Item
        /// <summary>
        /// Rows use default drawing. Only the headers are custom drawn.
        /// </summary>
        private void listView_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        #endregion
        #region 绘制SubItem
        /// <summary>
        /// Subitems also use default drawing, which OwnerDraw requires because it routes them
        /// through this event.
        /// </summary>
        private void listView_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        #endregion
        #region 设置listView列宽
        /// <summary>
        /// Does the same last-column fill as listView_ColumnWidthChanged, run here when the list is
        /// resized. For example, when the list widens, the last column grows to take up the new
        /// width.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView lsv= (ListView)sender;
            int lsvWidth = lsv.Width;
            int lastIndexWidth = 0;
            for (int i = 0; i < lsv.Columns.Count - 1; i++)
            {
                lastIndexWidth += lsv.Columns[i].Width;
            }
            int tWidth = 0;
            for (int i = 0; i < lsv.Columns.Count; i++)
            {
                tWidth += lsv.Columns[i].Width;
            }
            if ((tWidth != lsvWidth - 4) && (tWidth + 4 < lsvWidth))
            {
                lsv.Columns[lsv.Columns.Count - 1].Width = lsvWidth - lastIndexWidth - 4;
            }
        }
        #endregion
        #endregion


        #region 由系统产生的方法

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container, which owns both date pickers, only on
			// an explicit Dispose call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblTitle1 = new System.Windows.Forms.Label();
            this.m_txtReason = new System.Windows.Forms.TextBox();
            this.m_dtpDate2 = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpDate1 = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtInpatientID = new System.Windows.Forms.TextBox();
            this.m_lblTitle2 = new System.Windows.Forms.Label();
            this.m_txtHjalririaName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_lsvFamilyBedHistory = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label2.Location = new System.Drawing.Point(478, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "病案号:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_lblTitle1);
            this.panel1.Controls.Add(this.m_txtReason);
            this.panel1.Controls.Add(this.m_dtpDate2);
            this.panel1.Controls.Add(this.m_dtpDate1);
            this.panel1.Controls.Add(this.m_txtInpatientID);
            this.panel1.Controls.Add(this.m_lblTitle2);
            this.panel1.Controls.Add(this.m_txtHjalririaName);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(703, 118);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(26, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "医疗机构:";
            // 
            // m_lblTitle1
            // 
            this.m_lblTitle1.AutoSize = true;
            this.m_lblTitle1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblTitle1.Location = new System.Drawing.Point(26, 14);
            this.m_lblTitle1.Name = "m_lblTitle1";
            this.m_lblTitle1.Size = new System.Drawing.Size(68, 20);
            this.m_lblTitle1.TabIndex = 2;
            this.m_lblTitle1.Text = "建床日期:";
            // 
            // m_txtReason
            // 
            this.m_txtReason.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtReason.Location = new System.Drawing.Point(98, 46);
            this.m_txtReason.Name = "m_txtReason";
            this.m_txtReason.Size = new System.Drawing.Size(546, 26);
            this.m_txtReason.TabIndex = 2;
            // 
            // m_dtpDate2
            // 
            this.m_dtpDate2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpDate2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDate2.Location = new System.Drawing.Point(329, 12);
            this.m_dtpDate2.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy年MM月dd日;
            this.m_dtpDate2.Mask = "0000年90月90日";
            this.m_dtpDate2.Name = "m_dtpDate2";
            this.m_dtpDate2.Size = new System.Drawing.Size(130, 26);
            this.m_dtpDate2.TabIndex = 1;
            this.m_dtpDate2.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpDate1
            // 
            this.m_dtpDate1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpDate1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpDate1.Location = new System.Drawing.Point(98, 12);
            this.m_dtpDate1.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy年MM月dd日;
            this.m_dtpDate1.Mask = "0000年90月90日";
            this.m_dtpDate1.Name = "m_dtpDate1";
            this.m_dtpDate1.Size = new System.Drawing.Size(130, 26);
            this.m_dtpDate1.TabIndex = 0;
            this.m_dtpDate1.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtInpatientID
            // 
            this.m_txtInpatientID.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtInpatientID.Location = new System.Drawing.Point(537, 80);
            this.m_txtInpatientID.Name = "m_txtInpatientID";
            this.m_txtInpatientID.Size = new System.Drawing.Size(107, 26);
            this.m_txtInpatientID.TabIndex = 4;
            // 
            // m_lblTitle2
            // 
            this.m_lblTitle2.AutoSize = true;
            this.m_lblTitle2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblTitle2.Location = new System.Drawing.Point(257, 15);
            this.m_lblTitle2.Name = "m_lblTitle2";
            this.m_lblTitle2.Size = new System.Drawing.Size(68, 20);
            this.m_lblTitle2.TabIndex = 2;
            this.m_lblTitle2.Text = "撤床日期:";
            // 
            // m_txtHjalririaName
            // 
            this.m_txtHjalririaName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtHjalririaName.Location = new System.Drawing.Point(98, 80);
            this.m_txtHjalririaName.Name = "m_txtHjalririaName";
            this.m_txtHjalririaName.Size = new System.Drawing.Size(361, 26);
            this.m_txtHjalririaName.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label10.Location = new System.Drawing.Point(26, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "原       因:";
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdAdd.Location = new System.Drawing.Point(84, 25);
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 413);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(703, 85);
            this.panel2.TabIndex = 2;
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(225, 25);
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
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdCancel.Location = new System.Drawing.Point(508, 25);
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
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDel.Location = new System.Drawing.Point(366, 25);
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
            // m_lsvFamilyBedHistory
            // 
            this.m_lsvFamilyBedHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader27,
            this.columnHeader30,
            this.columnHeader1,
            this.columnHeader2});
            this.m_lsvFamilyBedHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvFamilyBedHistory.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvFamilyBedHistory.FullRowSelect = true;
            this.m_lsvFamilyBedHistory.GridLines = true;
            this.m_lsvFamilyBedHistory.Location = new System.Drawing.Point(0, 118);
            this.m_lsvFamilyBedHistory.MultiSelect = false;
            this.m_lsvFamilyBedHistory.Name = "m_lsvFamilyBedHistory";
            this.m_lsvFamilyBedHistory.OwnerDraw = true;
            this.m_lsvFamilyBedHistory.Size = new System.Drawing.Size(703, 295);
            this.m_lsvFamilyBedHistory.TabIndex = 1;
            this.m_lsvFamilyBedHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvFamilyBedHistory.View = System.Windows.Forms.View.Details;
            this.m_lsvFamilyBedHistory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvFamilyBedHistory.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvFamilyBedHistory.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvFamilyBedHistory.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvFamilyBedHistory.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvFamilyBedHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvFamilyBedHistory_MouseClick);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "入院时间";
            this.columnHeader29.Width = 100;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "出院时间";
            this.columnHeader27.Width = 100;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "原因";
            this.columnHeader30.Width = 250;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "医疗机构名称";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = " 病案号";
            this.columnHeader2.Width = 80;
            // 
            // frmFamilyBedHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(703, 498);
            this.ControlBox = false;
            this.Controls.Add(this.m_lsvFamilyBedHistory);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmFamilyBedHistory";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "家庭病床史";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFamilyBedHistory_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
        #region 属性
        private long m_lngMainSeqID;
        #endregion
    }
}
