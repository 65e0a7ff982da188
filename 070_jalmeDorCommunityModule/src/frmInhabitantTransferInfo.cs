/*
 * Shows one resident's details and that resident's transfer records. Setting
 * M_objCurrentInhabitantVO, either from the constructor or after the query dialog, does the
 * loading: it fills the read-only text boxes, asks the controller for the transfer records by
 * resident code, then clears the list and refills it. Both constructors create the controller
 * before the property setter can run. The remaining handlers restyle the flat buttons, owner-draw
 * the column headers and widen the last column to fill the list.
 */
using System;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystemVO;

using System.Drawing;

using System.Collections.Generic;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 居民变动信息
    /// </summary>
    public partial class frmInhabitantTransferInfo : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 仅供VSD用的构造函数，禁止使用
        /// </summary>
        public frmInhabitantTransferInfo() : base()
        {
            // The setter reached from the other constructor needs both the controls and the
            // controller, so both are created here first.
            InitializeComponent();
            m_objController = new clsCtl_InhabitantTransferInfo();
        }

        /// <summary>
        /// Chaining to this() creates the controls and controller before the assignment below loads
        /// the data.
        /// </summary>
        public frmInhabitantTransferInfo(clsInhabitantRecord_VO p_objInhabitantRecordVO) : this()
        {
            //父窗体查询完后将居民信息传给子窗体
            this.M_objCurrentInhabitantVO = p_objInhabitantRecordVO;
        }

        #region 方法
        /// <summary>
        /// 设置当前居民信息
        /// </summary>
        /// <param name="p_objInhabitantRecordVO">当前居民信息值对象</param>
        private void m_mthSetInhabitantInfo(clsInhabitantRecord_VO p_objInhabitantRecordVO)
        {
            // A null record leaves the text boxes showing whatever they held before.
            if (null != p_objInhabitantRecordVO)
            {
                m_txtName.Text = p_objInhabitantRecordVO.m_strINHABITANTNAME_VCHR;
                m_txtInhabitantCode.Text = p_objInhabitantRecordVO.m_strINHABITANTCODE_CHR;
                m_txtTreatCode.Text = p_objInhabitantRecordVO.m_strPATIENTCARDID_CHR;
                m_txtSex.Text = p_objInhabitantRecordVO.m_strSEX_VCHR;
                // The year, month and day are joined with Chinese unit characters, so a birth date
                // of 1980-03-05 shows as 1980年03月05日.
                m_txtBirthDate.Text = p_objInhabitantRecordVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                m_txtIDCard.Text = p_objInhabitantRecordVO.m_strIDCARD_VCHR;
                m_txtMarriage.Text = p_objInhabitantRecordVO.m_strMARRIAGE_VCHR;
                m_txtWorkUnit.Text = p_objInhabitantRecordVO.m_strWORKPLACE_VCHR;
            }
        }

        /// <summary>
        /// 设置转入转出信息
        /// </summary>
        /// <param name="p_objTransferInfoVOArr">转入转出值对象</param>
        private void m_mthSetTransferInfo(clsFamilyChange_VO[] p_objTransferInfoVOArr)
        {
            // A null or empty array adds nothing, so the list stays as the caller left it; the
            // setter has already cleared it.
            if (p_objTransferInfoVOArr != null && p_objTransferInfoVOArr.Length > 0)
            {
                // The rows are collected in an array and added with one AddRange call.
                ListViewItem[] arrItem = new ListViewItem[p_objTransferInfoVOArr.Length];

                // These two names are reused in every pass, and each out call overwrites them.
                string strOldCSName = string.Empty;
                string strNewCSName = string.Empty;
                for (int i = 0; i < p_objTransferInfoVOArr.Length; i++)
                {
                    // Each record makes two controller lookups, one for the old community code and
                    // one for the new, to get full names.
                    m_objController.m_mthGetCSFullNameByCSCode(p_objTransferInfoVOArr[i].m_strOldCSCode_vchr, out strOldCSName);
                    m_objController.m_mthGetCSFullNameByCSCode(p_objTransferInfoVOArr[i].m_strNewCSCode_vchr, out strNewCSName);

                    // The nine strings must keep the designer's column order: date, change type,
                    // old and new community, old and new family code, old and new householder
                    // relation, and reason.
                    arrItem[i] = new ListViewItem(new string[] 
                    { 
                        p_objTransferInfoVOArr[i].m_dtmChangeDate_dat.ToString("yyyy-MM-dd"),
                        p_objTransferInfoVOArr[i].m_strChangeType_vchr,
                        strOldCSName,
                        strNewCSName,
                        p_objTransferInfoVOArr[i].m_strOldFamilyCord_chr,
                        p_objTransferInfoVOArr[i].m_strNewFamilyCode_chr,
                        p_objTransferInfoVOArr[i].m_strReOldHouseHolder,
                        p_objTransferInfoVOArr[i].m_strReNewHouseHolder,
                        p_objTransferInfoVOArr[i].m_strCausation_vchr
                    });
                    // The row's Tag keeps the whole record, so a selected row can be traced back
                    // to it.
                    arrItem[i].Tag = p_objTransferInfoVOArr[i];
                }

                // All rows are inserted in a single call.
                m_lvResult.Items.AddRange(arrItem);

                m_lvResult.Focus();
                // Items[0] exists because the array was checked to be non-empty.
                m_lvResult.Items[0].Selected = true;
            }
        }

        #endregion 方法
        #region 变量
        /// <summary>
        /// 窗体的后台服务对象
        /// </summary>
        private clsCtl_InhabitantTransferInfo m_objController;
        #endregion 变量
        #region 属性
        /// <summary>
        /// 当前用户的信息
        /// </summary>
        public clsInhabitantRecord_VO M_objCurrentInhabitantVO
        {
            // Returns the stored record without reloading anything.
            get { return m_objCurrentInhabitantVO; }
            set
            {
                // The field is stored before the null check, so assigning null forgets the
                // resident but leaves the text boxes and the list unchanged.
                m_objCurrentInhabitantVO = value;
                if (m_objCurrentInhabitantVO != null)
                {
                    m_mthSetInhabitantInfo(m_objCurrentInhabitantVO);

                    // The out call overwrites the shared array field on every load.
                    m_objController.m_mthGetInhabitantTransferInfo(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, out m_objTransferInfoVOArr);

                    // The list is cleared after the fetch whatever it returned, so a resident with
                    // no records shows an empty list.
                    m_lvResult.Items.Clear();

                    if (m_objTransferInfoVOArr != null && m_objTransferInfoVOArr.Length > 0)
                    {
                        m_mthSetTransferInfo(m_objTransferInfoVOArr);
                    }
                }
            }
        }
        /// <summary>
        /// 当前查询用户的信息
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        /// <summary>
        /// 转入转出值对象数组
        /// </summary>
        clsFamilyChange_VO[] m_objTransferInfoVOArr = null;
        #endregion 属性
        #region 窗体及控件事件
        /// <summary>
        /// Esc also reaches this handler, because the form's CancelButton is this button.
        /// </summary>
        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }
        /// <summary>
        /// 点击检索事件
        /// </summary>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Each search opens a new query dialog.
            frmInhabitantQuery frmInhabitantQuery = new frmInhabitantQuery();

            // Only DialogResult.Yes loads the chosen resident; any other result keeps the current
            // one on screen.
            if (DialogResult.Yes == frmInhabitantQuery.ShowDialog())
            {
                // Assigning through the property reloads the text boxes and the transfer list.
                M_objCurrentInhabitantVO = frmInhabitantQuery.objSelectInhabitantVO;
            }
        }
        /// <summary>
        /// 键盘的快捷键设置
        /// </summary>
        private void frmInhabitantTransferInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // The form receives F5 before its child controls do because KeyPreview is set; the
            // click handler ignores its arguments, so nulls are passed.
            if (e.KeyCode == Keys.F5) m_cmdQuery_Click(null, null);//F5

        }
        /// <summary>
        /// 设置button鼠标移动效果
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">参数</param>
        public void m_button_setMouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// 设置button还原效果
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">参数</param>
        public void m_button_setMouseLeave(Object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        /// <summary>
        /// 按下时不变色
        /// </summary>
        private void m_button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }

        /// <summary>
        /// 列表样式统一
        /// </summary>
        #region
        // Purpose: 画列表的标题栏
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The header background is a light gray given as an HTML color.
            System.Drawing.Color bg = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush sb = new SolidBrush(bg);
            SolidBrush fontbrush = new SolidBrush(Color.Black);
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            // The background is filled first, so the centered text and the border are drawn on top
            // of it.
            e.Graphics.FillRectangle(sb, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), fontbrush,
                e.Bounds, strFormat);
            // The border is drawn one pixel shorter than the bounds so its bottom edge stays
            // inside the header.
            Pen p = new Pen(System.Drawing.Color.Gray, 1);
            e.Graphics.DrawRectangle(p, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y),
                new Size(e.Bounds.Width, e.Bounds.Height-1)));
        }
        // Purpose: 整个面板的长度改变的时候对应LISTVIEW的某行宽度自动改变
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // This sums the widths of all columns except the last, then of all columns. When the
            // total plus 4 is below the list width, only the last column is widened, to the list
            // width minus the others minus 4. For example, the designer's widths sum to 1081 with
            // the others at 881, so at width 763 nothing changes; at width 1200 the last column
            // becomes 1200 - 881 - 4 = 315.
            ListView sendList = (ListView)sender;
            int listWidth = sendList.Width;
            int otherColumnWidth = 0;
            for (int i = 0; i < sendList.Columns.Count - 1; i++)
            {
                otherColumnWidth += sendList.Columns[i].Width;
            }
            int allColumnWidth = 0;
            for (int i = 0; i < sendList.Columns.Count; i++)
            {
                allColumnWidth += sendList.Columns[i].Width;
            }
            // Once the last column is set, the total equals width minus 4, so the event this
            // raises stops here. A total wider than the list is never shrunk.
            if (allColumnWidth != listWidth - 4)
            {
                if (allColumnWidth + 4 < listWidth)
                {
                    sendList.Columns[sendList.Columns.Count - 1].Width = listWidth - otherColumnWidth - 4;
                }
            }
        }
        /// <summary>
        /// OwnerDraw is on for the custom headers, so rows must ask for default drawing or they
        /// would not appear.
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Cells are drawn the same way as rows, with the default rendering.
        /// </summary>
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        // Purpose: 整个LISTVIEW的长度改变的时候对应LISTVIEW的某行宽度自动改变
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            // This runs the same stretch as the column-width handler, this time when the list
            // itself is resized.
            ListView sendList = (ListView)sender;
            int listWidth = sendList.Width;
            int otherColumnWidth = 0;
            for (int i = 0; i < sendList.Columns.Count - 1; i++)
            {
                otherColumnWidth += sendList.Columns[i].Width;
            }
            int allColumnWidth = 0;
            for (int i = 0; i < sendList.Columns.Count; i++)
            {
                allColumnWidth += sendList.Columns[i].Width;
            }
            if (allColumnWidth != listWidth - 4)
            {
                if (allColumnWidth + 4 < listWidth)
                {
                    sendList.Columns[sendList.Columns.Count - 1].Width = listWidth - otherColumnWidth - 4;
                }
            }
        }
        #endregion
        #endregion 窗体及控件事件
    }
}
