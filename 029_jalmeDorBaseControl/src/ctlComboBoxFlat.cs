using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    // (ctlComboBox.cs holds the quick-search ctlQComboBox; this file holds ctlComboBox.)
    /// <summary>
    /// 下拉框(平面风格): 自绘边框、下拉按钮和下拉项; 可选的右键菜单"添加/修改/删除"常用项,
    /// 菜单项的点击通过evtAddItem/evtModifyItem/evtDelItem交给窗体处理(sender为菜单项)
    /// </summary>
    public class ctlComboBox : ComboBox
    {
        private const int WM_PAINT = 0x000F;

        private Color m_clrBorderColor = Color.Silver;
        private Color m_clrDropButtonBackColor = Color.White;
        private Color m_clrDropButtonForeColor = Color.Black;
        private Cursor m_curDropButtonCursor = Cursors.Default;
        private Color m_clrListBackColor = Color.White;
        private Color m_clrListForeColor = Color.Black;
        private Color m_clrListSelectedBackColor = Color.Blue;
        private Color m_clrListSelectedForeColor = Color.White;
        private Font m_fntFlat;
        private bool m_blnLoaded;

        /// <summary>
        /// 是否启用"添加/修改/删除"常用项的右键菜单
        /// </summary>
        public bool m_blnEnableItemEventMenu;

        /// <summary>
        /// 右键菜单"添加"
        /// </summary>
        public event EventHandler evtAddItem;
        /// <summary>
        /// 右键菜单"修改"
        /// </summary>
        public event EventHandler evtModifyItem;
        /// <summary>
        /// 右键菜单"删除"
        /// </summary>
        public event EventHandler evtDelItem;
        /// <summary>
        /// 文本改变(输入或选择)
        /// </summary>
        public event EventHandler evtTextChanged;
        /// <summary>
        /// 控件第一次显示前
        /// </summary>
        public event EventHandler Load;

        public ctlComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        #region 外观属性
        [Description("边框颜色"), Category("自定义")]
        public Color BorderColor
        {
            get { return m_clrBorderColor; }
            set { m_clrBorderColor = value; this.Invalidate(); }
        }

        [Description("文本区背景色"), Category("自定义")]
        public Color TextBackColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        [Description("文本区前景色"), Category("自定义")]
        public Color TextForeColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }

        [Description("下拉按钮背景色"), Category("自定义")]
        public Color DropButtonBackColor
        {
            get { return m_clrDropButtonBackColor; }
            set { m_clrDropButtonBackColor = value; this.Invalidate(); }
        }

        [Description("下拉按钮箭头颜色"), Category("自定义")]
        public Color DropButtonForeColor
        {
            get { return m_clrDropButtonForeColor; }
            set { m_clrDropButtonForeColor = value; this.Invalidate(); }
        }

        [Description("鼠标在下拉按钮上时的光标"), Category("自定义")]
        public Cursor DropButtonCursor
        {
            get { return m_curDropButtonCursor; }
            set { m_curDropButtonCursor = value ?? Cursors.Default; }
        }

        [Description("下拉项字体"), Category("自定义")]
        public Font flatFont
        {
            get { return m_fntFlat ?? this.Font; }
            set { m_fntFlat = value; this.Invalidate(); }
        }

        [Description("下拉列表背景色"), Category("自定义")]
        public Color ListBackColor
        {
            get { return m_clrListBackColor; }
            set { m_clrListBackColor = value; }
        }

        [Description("下拉列表前景色"), Category("自定义")]
        public Color ListForeColor
        {
            get { return m_clrListForeColor; }
            set { m_clrListForeColor = value; }
        }

        [Description("下拉列表选中项背景色"), Category("自定义")]
        public Color ListSelectedBackColor
        {
            get { return m_clrListSelectedBackColor; }
            set { m_clrListSelectedBackColor = value; }
        }

        [Description("下拉列表选中项前景色"), Category("自定义")]
        public Color ListSelectedForeColor
        {
            get { return m_clrListSelectedForeColor; }
            set { m_clrListSelectedForeColor = value; }
        }
        #endregion

        /// <summary>
        /// 是否启用"添加/修改/删除"常用项的右键菜单
        /// </summary>
        [Description("是否启用添加/修改/删除常用项的右键菜单"), Category("自定义"), DefaultValue(false)]
        public bool m_BlnEnableItemEventMenu
        {
            get { return m_blnEnableItemEventMenu; }
            set
            {
                m_blnEnableItemEventMenu = value;
                if (value)
                {
                    if (this.ContextMenu == null)
                    {
                        ContextMenu cmnItem = new ContextMenu();
                        cmnItem.MenuItems.Add(new MenuItem("添加(&A)", new EventHandler(m_mthMenuAdd_Click)));
                        cmnItem.MenuItems.Add(new MenuItem("修改(&M)", new EventHandler(m_mthMenuModify_Click)));
                        cmnItem.MenuItems.Add(new MenuItem("删除(&D)", new EventHandler(m_mthMenuDel_Click)));
                        this.ContextMenu = cmnItem;
                    }
                }
                else
                {
                    this.ContextMenu = null;
                }
            }
        }

        private void m_mthMenuAdd_Click(object sender, EventArgs e)
        {
            if (evtAddItem != null) evtAddItem(sender, e);
        }

        private void m_mthMenuModify_Click(object sender, EventArgs e)
        {
            if (evtModifyItem != null) evtModifyItem(sender, e);
        }

        private void m_mthMenuDel_Click(object sender, EventArgs e)
        {
            if (evtDelItem != null) evtDelItem(sender, e);
        }

        #region 下拉项操作
        /// <summary>
        /// 添加一项
        /// </summary>
        public int AddItem(object p_objItem)
        {
            return this.Items.Add(p_objItem);
        }

        /// <summary>
        /// 添加多项
        /// </summary>
        public void AddRangeItems(object[] p_objItems)
        {
            if (p_objItems != null)
            {
                this.Items.AddRange(p_objItems);
            }
        }

        /// <summary>
        /// 在指定位置插入一项
        /// </summary>
        public void InsertItem(int p_intIndex, object p_objItem)
        {
            this.Items.Insert(p_intIndex, p_objItem);
        }

        /// <summary>
        /// 删除一项(不存在时不做任何事)
        /// </summary>
        public void RemoveItem(object p_objItem)
        {
            if (p_objItem != null)
            {
                this.Items.Remove(p_objItem);
            }
        }

        /// <summary>
        /// 清空所有项
        /// </summary>
        public void ClearItem()
        {
            this.Items.Clear();
        }

        /// <summary>
        /// 项数
        /// </summary>
        public int GetItemsCount()
        {
            return this.Items.Count;
        }
        #endregion

        protected override void OnCreateControl()
        {
            if (!m_blnLoaded)
            {
                m_blnLoaded = true;
                if (Load != null) Load(this, EventArgs.Empty);
            }
            base.OnCreateControl();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (evtTextChanged != null) evtTextChanged(this, e);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = Math.Max(this.ItemHeight, this.flatFont.Height + 2);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.Items.Count)
            {
                e.DrawBackground();
                base.OnDrawItem(e);
                return;
            }
            bool blnSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            bool blnEdit = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
            Color clrBack = blnEdit ? this.BackColor : (blnSelected ? m_clrListSelectedBackColor : m_clrListBackColor);
            Color clrFore = blnEdit ? this.ForeColor : (blnSelected ? m_clrListSelectedForeColor : m_clrListForeColor);
            if (!this.Enabled) clrFore = SystemColors.GrayText;
            using (SolidBrush brush = new SolidBrush(clrBack))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), blnEdit ? this.Font : this.flatFont, e.Bounds, clrFore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            base.OnDrawItem(e);
        }

        /// <summary>
        /// 下拉按钮区域
        /// </summary>
        private Rectangle m_rectDropButton
        {
            get
            {
                int intWidth = SystemInformation.VerticalScrollBarWidth;
                return new Rectangle(this.Width - intWidth - 1, 1, intWidth, this.Height - 2);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.Cursor = m_rectDropButton.Contains(e.Location) ? m_curDropButtonCursor : Cursors.Default;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.IsHandleCreated && this.DropDownStyle != ComboBoxStyle.Simple)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    Rectangle rectButton = m_rectDropButton;
                    using (SolidBrush brush = new SolidBrush(m_clrDropButtonBackColor))
                    {
                        g.FillRectangle(brush, rectButton);
                    }
                    int intCenterX = rectButton.Left + rectButton.Width / 2;
                    int intCenterY = rectButton.Top + rectButton.Height / 2;
                    using (SolidBrush brushArrow = new SolidBrush(this.Enabled ? m_clrDropButtonForeColor : SystemColors.GrayText))
                    {
                        g.FillPolygon(brushArrow, new Point[] {
                            new Point(intCenterX - 4, intCenterY - 2),
                            new Point(intCenterX + 4, intCenterY - 2),
                            new Point(intCenterX, intCenterY + 2) });
                    }
                    using (Pen pen = new Pen(m_clrBorderColor))
                    {
                        g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                    }
                }
            }
        }
    }
}
