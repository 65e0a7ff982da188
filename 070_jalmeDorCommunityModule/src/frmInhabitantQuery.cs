/*
 * Searches residents by name, resident code, treatment card number, ID number or old archive
 * number. The search builds a WHERE fragment with one ? placeholder plus its value and passes both
 * to the controller. The rows of m_lvResult are then read back on Enter or double-click, where
 * each row's Tag is taken as a clsInhabitantRecord_VO. Constructors choose a mode through
 * p_intStatus. Mode 1 runs one fixed query in Load with the inputs hidden, and mode 2 adds an age
 * bound to every manual search. CreateController must have run before any query, since every
 * search calls m_objController.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



using jalmeDor;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 检索居民信息：按姓名或居民编号查询
    /// </summary>
    public partial class frmInhabitantQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 控制器
        /// <summary>
        /// 控制器
        /// </summary>
        private clsCtl_InhabitantQuery m_objController;
        #endregion

        #region  构造元素

        //构造函数1  
        public frmInhabitantQuery()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        //构造函数2 健康小屋入口的打开方式
        public frmInhabitantQuery(long p_intSetStatus)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            //接收外部传入参数
            this.p_intSetStatus = p_intSetStatus;
            //赋值窗体模式
            p_intStatus = 1;

        }

        /// <summary>
        /// Sets mode 2. The second argument is not read. p_intSetStatus is taken as a count of
        /// years, and every later manual search gets a birth-date bound built from it.
        /// </summary>
        public frmInhabitantQuery(long p_intSetStatus, string p_strOldPeopleSel)
        {
            InitializeComponent();
            this.p_intSetStatus = p_intSetStatus;
            p_intStatus = 2;	
        }

     




        //构造函数3 居民管理的打开方式
        public frmInhabitantQuery(string p_strInhabitantName)
        {
            // 
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Only pre-fills the text box; Load runs the search because the text is non-empty.
            m_txtFindText.Text = p_strInhabitantName;
        }

        public frmInhabitantQuery(string p_strFind, string p_strType, bool blnStartSearch)
        {
            InitializeComponent();
            m_txtFindText.Text = p_strFind;
            // Maps a radio button's label text to that button; any other value, including null,
            // falls back to the name search.
            if (p_strType == "居民姓名") m_rdbJMXM.Checked = true;
            else if (p_strType == "居民编号") m_rdbJMBH.Checked = true;
            else if (p_strType == "诊疗卡号") m_rdbZLKH.Checked = true;
            else if (p_strType == "身份证号") m_rdbSFZH.Checked = true;
            else if (p_strType == "居民旧档案号") m_rdbJDAH.Checked = true;
            else m_rdbJMXM.Checked = true;
            // Runs the query from the constructor, before Load. The null sender and args are fine
            // because the handler reads neither. Load will run the query again if the text is
            // non-empty.
            if (blnStartSearch) { m_cmdQuery_Click(null, null); }
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            // The controller receives this form as its view; every search below calls it, so it
            // must exist before a query runs.
            m_objController = new clsCtl_InhabitantQuery();
            m_objController.Set_GUI_Apperance((jalmeDor.Base.Gui.frmMDI_Child_Base)this);
            base.CreateController();
        }
        #endregion

        #region 事件
        private void xpButton1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The list is cleared first. Failed validation shows a message, refocuses the text box and
        /// returns before the controller is called, leaving the list empty.
        /// </summary>
        private void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            //清空记录
            m_lvResult.Items.Clear();

            if (m_txtFindText.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入查询字符串。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Information);

                m_txtFindText.Focus();
                return;
            }
            string strConditonSql = string.Empty;
            string strConditonValue = string.Empty;
            //按姓名
            if (m_rdbJMXM.Checked)
            {
                if (m_txtFindText.Text.Trim().Length < 2)
                {
                    MessageBox.Show("按名字查询请至少输入两位字符。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_txtFindText.Focus();
                    return;
                }
                strConditonSql = " p.lastname_vchr like ?";
            }
            else if (m_rdbJMBH.Checked)
            {	//按居民编号
                strConditonSql = " i.inhabitantcode_chr like ?";
            }
            else if (m_rdbZLKH.Checked)
            {   //按诊疗卡号
                strConditonSql = " c.patientcardid_chr like ?";
            }
            else if (m_rdbSFZH.Checked)
            {
                // ID numbers must be 15 or 18 characters after trimming, so a 17-character entry
                // is refused. This field alone uses = instead of like.
                if (m_txtFindText.Text.Trim().Length != 15 && m_txtFindText.Text.Trim().Length != 18)
                {	//按身份证
                    MessageBox.Show("按身份证查询请输入15位或18位身份证号。", "检索居民", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_txtFindText.Focus();
                    return;
                }
                strConditonSql = " p.idcard_chr = ?";
            }
            else if (m_rdbJDAH.Checked)
            {
                strConditonSql = " i.extendid_vchr like ?";
            }

            // m_intInhabitantType, set through M_intInhabitantType, narrows results by sex and/or
            // birth date using Oracle add_months on sysdate. Any value outside 1 to 5, including
            // the default 0, adds nothing.
            switch (m_intInhabitantType)
            {
                case 1:
                    strConditonSql += "and p.birth_dat > add_months(sysdate,-84)"; //0-6岁婴幼儿
                    break;	//学龄前儿童
                case 2:
                    strConditonSql += "and p.sex_chr = '女'";  //孕产妇
                    break;	//育龄妇女
                case 3:    //老年人
                    // -720 months is 60 years, so only people born on or before the date 60 years
                    // ago are kept.
                    strConditonSql += "and p.birth_dat <= add_months(sysdate,-720)"; //-720 60岁
                    break;
                case 4:
                    strConditonSql += "and p.sex_chr = '男' and p.birth_dat <= add_months(sysdate,-156)";
                    break;
                case 5:
                    strConditonSql += "and p.sex_chr = '女' and p.birth_dat <= add_months(sysdate,-156)";
                    break;
            }

            //健康小屋条件添加 根据p_intStatus判断
            if (p_intStatus == 2)
            {  //老年人
                // Months are years times 12: with p_intSetStatus 65 the bound is
                // add_months(sysdate,-780). It is appended after the type filter, independently of
                // it.
                strConditonSql = strConditonSql + "and p.birth_dat <= add_months(sysdate,-" + (p_intSetStatus * 12).ToString() + ")"; //-12 一岁
            }


            // Name and resident code match by prefix ("Li" becomes "Li%"), and the ID number
            // matches exactly. Card and old archive numbers match anywhere in the field ("123"
            // becomes "%123%").
            if (m_rdbJMXM.Checked || m_rdbJMBH.Checked)
                strConditonValue = m_txtFindText.Text.Trim() + "%";
            else if ( m_rdbSFZH.Checked )
                strConditonValue = m_txtFindText.Text.Trim();
            else
                strConditonValue = "%" + m_txtFindText.Text.Trim() + "%";

            //传递查询条件
            m_objController.m_mthGetInhabitantInfo(strConditonSql, strConditonValue);
        }		

        private void m_lvResult_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_mthSelectInhabitant();			
        }

        private void m_txtFindText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                m_cmdQuery_Click(null, null);		
        }

        private void m_lvResult_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_mthSelectInhabitant();
            }
        }

        /// <summary>
        /// 选择居民
        /// </summary>
        private void m_mthSelectInhabitant()
        {
            // With no row selected, Enter or a double-click does nothing.
            if (m_lvResult.SelectedItems.Count > 0)
            {
                // The cast throws if a row's Tag holds a different type.
                objSelectInhabitantVO = (CommunitySystemVO.clsInhabitantRecord_VO)m_lvResult.SelectedItems[0].Tag;

                // The resident code is also put on AccessibleDescription for the caller to read.
                // When the form is shown with ShowDialog, setting DialogResult closes it.
                this.AccessibleDescription = objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                this.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Shared by the name, card and ID buttons and fired on both check and uncheck. Focusing
        /// and selecting the text lets new typing replace the old entry.
        /// </summary>
        private void m_rdbJMXM_CheckedChanged(object sender, System.EventArgs e)
        {
            m_txtFindText.Focus();
            m_txtFindText.SelectAll();
        }

        /// <summary>
        /// KeyPreview is on, so F5 and Esc reach the form even while a child control has focus.
        /// </summary>
        private void frmInhabitantQuery_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                m_cmdQuery_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.xpButton1_Click(null, null);
        }

        private void frmInhabitantQuery_Load(object sender, System.EventArgs e)
        {
            // Mode 1 hides every search input and shrinks the group box so only the return button
            // remains. It then runs one fixed query for people with no row in t_cs_checkuprecord
            // who are at least p_intSetStatus years old, passing "oldpeople" as the value.
            if (p_intStatus == 1)
            {
                m_lvResult.Items.Clear();
                this.Text = "老年人";
                string strConditonSql = string.Empty, strConditonValue = string.Empty; //条件拼写
                m_rdbJMXM.Visible = false;
                m_rdbJMBH.Visible = false;
                m_rdbZLKH.Visible = false;
                m_rdbSFZH.Visible = false;
                m_rdbJDAH.Visible = false;
                m_txtFindText.Visible = false;
                m_cmdQuery.Visible = false;
                groupBox1.Text = "检索老年人";
                groupBox1.Height = 42;
                xpButton1.Top = 9;
                strConditonSql = strConditonSql + " not exists (select z.seqid_int from t_cs_checkuprecord z where i.inhabitantcode_chr = z.inhabitantcode_chr) and p.birth_dat <= add_months(sysdate,-" + (p_intSetStatus * 12).ToString() + ")"; //-12 一岁
                strConditonValue = "oldpeople";
                m_objController.m_mthGetInhabitantInfo(strConditonSql, strConditonValue);
                // If the list is still empty after that query, the form closes during Load.
                if (m_lvResult.Items.Count <= 0)
                {
                    this.Close();
                }
            }
            // Any text pre-filled by a constructor starts a search as soon as the form loads.
            if (m_txtFindText.Text != string.Empty)
                m_cmdQuery_Click(null, null);
        }

        private void m_rdbJMBH_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_rdbJMBH.Checked)
            {
                // The current code is fetched once through the out parameter and cached; later
                // selections reuse the cached value.
                if (m_strCurrentCSCode == string.Empty)
                {
                    m_objController.m_mthGetCurrentCSCode(out m_strCurrentCSCode);
                }
                // Pre-fills the code as a prefix and puts the caret after it, so the user types
                // only the rest.
                m_txtFindText.Text = m_strCurrentCSCode;
                m_txtFindText.SelectionStart = m_strCurrentCSCode.Length;
            }
        }
        #region MouseMove 鼠标指针移动时的样式
        /// <summary>
        /// 鼠标指针移动时的样式
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }
        #endregion

        #region MouseLeave 鼠标离开时的样式
        /// <summary>
        /// 鼠标离开时的样式
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        #endregion
        /// <summary>
        /// Sets only the pressed colour; the hover and leave handlers set and restore the other
        /// colours.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }

        #endregion

        #region ListView样式设置
        #region ListView控内标题颜色设置
        /// <summary>
        /// ListView控内标题颜色设置
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Headers are painted by hand: a light gray fill, black text centred both ways, and a
            // gray one-pixel border.
            Color colorForRGB = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush FillBrush = new System.Drawing.SolidBrush(colorForRGB);
            SolidBrush FontBrush = new System.Drawing.SolidBrush(Color.Black);
            StringFormat strFor = new StringFormat();    //StringFormat 对象包含了排版的格式信息，比如字符对齐及截断。
            strFor.Alignment = StringAlignment.Center;
            strFor.LineAlignment = StringAlignment.Center;    //设置文本的对齐方式
            e.Graphics.FillRectangle(FillBrush, e.Bounds);    //FillRectangle 使用 Brush 对象来填充一个矩形
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), FontBrush, e.Bounds, strFor);    //Header.Text头的文本, DrawString 绘制文本

            Pen borderPen = new Pen(Color.Gray, 1);
            // Height less one keeps the bottom border line inside the header bounds.
            e.Graphics.DrawRectangle(borderPen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height -1)));
        }
        #endregion

        #region 拖动ListView列时，列宽度自动调整至最小
        /// <summary>
        /// 拖动ListView列时，列宽度自动调整至最小
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // width sums every column but the last, and width2 sums all columns. When the total is
            // more than 4 pixels narrower than the control, the last column grows to fill the gap
            // minus a 4-pixel margin; it is never shrunk. Example: at the designer widths the
            // first seven columns total 730 and all eight total 930. With a 938-pixel list, 934 <
            // 938, so the last column becomes 938 - 730 - 4 = 204.
            ListView listline = (ListView)sender;
            int listViewWidth = listline.Width;
            int width = 0;
            for (int i = 0; i < listline.Columns.Count - 1; i++)
            {
                width += listline.Columns[i].Width;
            }
            int width2 = 0;    //listView列宽度之和
            for (int i = 0; i < listline.Columns.Count; i++)
            {
                width2 += listline.Columns[i].Width;
            }
            if (width2 != listViewWidth - 4 && width2 + 4 < listViewWidth)
            {
                listline.Columns[listline.Columns.Count - 1].Width = listViewWidth - width - 4;
            }
        }
        #endregion

        #region DrawItem 处理绘制事件
        /// <summary>
        /// 处理绘制事件
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // OwnerDraw is on, so rows need this handler to appear at all; setting DrawDefault
            // gives them standard drawing.
            e.DrawDefault = true;
        }
        #endregion

        #region DrawSubItem 接受所有重绘的请求
        /// <summary>
        /// 接受所有重绘的请求
        /// </summary>
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Cells likewise fall back to standard drawing; only headers are painted by hand.
            e.DrawDefault = true;
        }
        #endregion

        #region listView大小改变事件
        /// <summary>
        /// listView大小改变事件
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            // Applies the same fill rule as the column-width handler, here when the docked list
            // changes size with the form.
            ListView listline = (ListView)sender;
            int listViewWidth = listline.Width;
            int width = 0;
            for (int i = 0; i < listline.Columns.Count - 1; i++)
            {
                width += listline.Columns[i].Width;
            }
            int width2 = 0;    //listView列宽度之和
            for (int i = 0; i < listline.Columns.Count; i++)
            {
                width2 += listline.Columns[i].Width;
            }
            if (width2 != listViewWidth - 4 && width2 + 4 < listViewWidth)
            {
                listline.Columns[listline.Columns.Count - 1].Width = listViewWidth - width - 4;
            }
        }
        #endregion
        #endregion
    }
}
