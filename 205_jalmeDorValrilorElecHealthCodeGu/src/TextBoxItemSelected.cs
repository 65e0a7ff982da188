/*
 * Provides a text box that drops down an ItemSelection list bound to a DataTable, so the user can
 * search and pick a row while the box keeps the picked ID. Binding builds an array of
 * clsColumnsSetting, either from the Columns list or from the table's column captions, sizes the
 * popup from those widths, and hands both to the popup. Focus and key handling open the popup
 * under the box, and the IsEnterShow flag decides whether entering opens it or the Enter key does.
 * The popup's selection and search-text events are re-raised from this control, and SelectedValue
 * and SelectedItem read the stored ID back against the bound rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using jalmeDor.Base.Control;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// Describes one popup column: the source column ID, its header text, its width in pixels and
    /// whether it is shown. The binding methods add up the widths to size the popup.
    /// </summary>
    public class clsColumnsSetting
    {
        public string m_strColumnId = string.Empty;
        public string m_strColumnName = string.Empty;
        /// <summary>
        /// Width in pixels used when the popup's width is summed; each binding path overwrites the
        /// default of 60.
        /// </summary>
        public int m_intWidth = 60;
        public HorizontalAlignment m_enmHorizontalAlignment = HorizontalAlignment.Left;
        public bool CanSetDefault = false;
        public string m_strDefaultValue = string.Empty;
        /// <summary>
        /// Set false only for table columns whose Caption is empty, in the defined-columns path.
        /// </summary>
        public bool IsVisble = true;
    }

    public partial class TextBoxItemSelected : UCTextBoxEx, IBindingTextBox
    {
        #region  构造代码
        /// <summary>
        /// 构造函数
        /// </summary>
        public TextBoxItemSelected()
            : base()
        {
            // The popup is created in the constructor but is not added to any parent here;
            // m_mthShowItemView adds it to the parent's Controls on first display, because Parent
            // is not known yet.
            InitializeComponent();
            m_ctlItemSelect = new ItemSelection(this);
            m_ctlItemSelect.Size = new Size(320, 200);
            m_ctlItemSelect.Location = new Point(this.Left, this.Bottom);
            m_ctlItemSelect.Visible = false;

            // Leave hides the popup. The other two handlers re-raise the popup's events from this
            // text box so callers only subscribe here.
            m_ctlItemSelect.Leave += new EventHandler(m_ctlItemSelect_Leave);
            m_ctlItemSelect.evtItemSelectedChanged += new ItemSelectedEventHandler(m_ctlItemSelect_evtItemSelectedChanged);
            m_ctlItemSelect.evtSearchTextChanged += new SearchTextChangedHandler(m_ctlItemSelect_evtSearchTextChanged);
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 获得焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // When IsEnterShow is true, focus opens the popup at once, seeded with the current
            // text as the search string. When it is false, entering does nothing and the Enter key
            // in OnKeyDown opens the list instead.
            if (m_blnIsRaseEnterEvent)
            {
                m_mthSetSearchText(this.Text);
                m_mthShowItemView();
                // Focus moves into the popup only if m_mthShowItemView really showed it; it may
                // have returned early on an empty list.
                if (m_ctlItemSelect.Visible == true)
                    m_ctlItemSelect.Select();
                m_blnIsRaseEnterEvent = true;
            }
            else
            {
                m_blnIsRaseEnterEvent = false;
            }
        }
        /// <summary>
        /// 失去焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // The popup stays open when focus has moved into it or it reports IsSelected, so
            // clicking into the list does not close it.
            if (!m_ctlItemSelect.Focused && !m_ctlItemSelect.IsSelected)
                m_ctlItemSelect.Hide();
        }
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // With IsEnterShow false, Enter is taken to open the list and is not passed to the
            // base handler; all other keys go to the base.
            if (!m_blnIsRaseEnterEvent)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    m_mthSetSearchText(this.Text);
                    m_mthShowItemView();
                }
                else
                {
                    base.OnKeyDown(e);
                }
            }
            else
            {
                // With IsEnterShow true, the list opens on entry, so Enter moves on to the next
                // control by sending a Tab keystroke. Down passes index 0 to the popup, but only
                // when the popup reports IsSelected.
                base.OnKeyDown(e);

                if (e.KeyCode == Keys.Enter)
                {
                    SendKeys.Send("{Tab}");
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (m_ctlItemSelect.IsSelected)
                    {
                        m_ctlItemSelect.m_mthSelectItem(0);
                    }
                }
            }
        }
        // 列表窗体失去焦点时隐藏窗体
        void m_ctlItemSelect_Leave(object sender, EventArgs e)
        {
            // Same test as OnLostFocus, so the popup is only hidden when focus has left both it
            // and its selection.
            if (!m_ctlItemSelect.Focused && !m_ctlItemSelect.IsSelected)
                m_ctlItemSelect.Hide();
        }
        // 列表选中项改变时转发事件
        void m_ctlItemSelect_evtItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            if (ItemSelectedChanged != null)
                ItemSelectedChanged(this, e);
        }
        void m_ctlItemSelect_evtSearchTextChanged(object sender, string Text)
        {
            // An empty search string in the popup also clears the box's own text before the event
            // is forwarded.
            if (string.IsNullOrEmpty(Text))
            {
                this.Text = string.Empty;
            }
            if (SearchTextChanged != null)
            {
                SearchTextChanged(this, Text);
            }
        }
        #endregion

        #region 公用代码
        /// <summary>
        /// Backs IsEnterShow and is also overwritten by m_mthFocus, so one call with false changes
        /// later focus behaviour as well.
        /// </summary>
        protected bool m_blnIsRaseEnterEvent = true;

        protected void m_mthShowItemView()
        {
            // On an empty list the box shows either the fixed placeholder text or nothing,
            // depending on blEmptyDefaultString. IsNullReturn then decides whether the empty popup
            // is still shown (true) or the method stops here (false).
            if (m_ctlItemSelect.IsEmpty)
            {
                if (!_blEmptyDefaultString)//使用默认“没有可选项”文件
                    this.Text = "没有可选项";
                else//未选择内容时，置空
                    this.Text = "";
                if (!IsNullReturn)
                {
                    return;
                }

            }
            Control objCtrlParent = Parent;
            objCtrlParent.SuspendLayout();

            if (!objCtrlParent.Controls.Contains(m_ctlItemSelect))
                objCtrlParent.Controls.Add(m_ctlItemSelect);//添加至控件列表里

            // Location is in the parent's client coordinates, so it is turned into screen
            // coordinates, moved one box-height down to sit just under the text box, and compared
            // with the parent's client area in screen coordinates.
            Point ptLocation = Parent.PointToScreen(this.Location);
            ptLocation.Y += this.Height;
            Rectangle rcParent = objCtrlParent.RectangleToScreen(objCtrlParent.ClientRectangle);
            //向左扩展
            if (ptLocation.X + m_ctlItemSelect.Width > rcParent.Right)
            {
                // If the popup would pass the right edge, its right edge is aligned with the box's
                // right edge. Example: parent right edge at 800, box at x=600 with width 120,
                // popup width 320; 600+320=920>800, so x=600+120-320=400. If that is left of the
                // parent, x is set to the parent's left + 10.
                ptLocation.X = ptLocation.X + this.Width - m_ctlItemSelect.Width;
                if (ptLocation.X < rcParent.Left)
                    ptLocation.X = rcParent.Left + 10;

            }
            if (ptLocation.Y + m_ctlItemSelect.Height > rcParent.Bottom)
            {
                // If the popup would pass the bottom edge, it is placed above the box instead:
                // subtracting the popup height and the box height from the below-box Y puts its
                // bottom at the box's top. The result is not allowed above the parent's top + 30.
                ptLocation.Y = ptLocation.Y - m_ctlItemSelect.Height - this.Height;
                if (ptLocation.Y < rcParent.Top + 30)
                    ptLocation.Y = rcParent.Top + 30;

            }

            // Converted back to client coordinates because the popup is a child control of the
            // same parent.
            ptLocation = objCtrlParent.PointToClient(ptLocation);
            m_ctlItemSelect.Location = ptLocation;
            objCtrlParent.ResumeLayout();
            m_ctlItemSelect.Visible = true;
            // BringToFront keeps the popup above sibling controls that share the parent.
            m_ctlItemSelect.BringToFront();
            m_ctlItemSelect.Select();
        }

        /// <summary>
        /// Walks up from a control to a form: an MDI child form is returned as is; a form hosted
        /// inside a non-form control recurses from that host; otherwise the control's own form is
        /// returned. A null control gives null.
        /// </summary>
        private Form m_frmParentForm(Control p_ctlTarget)
        {
            if (p_ctlTarget == null)
            {
                return null;
            }
            Form objForm = p_ctlTarget.FindForm();
            if (objForm != null)
            {
                if (objForm.IsMdiChild == true)
                {
                    return objForm;
                }
                if (objForm.Parent != null && !(objForm.Parent is Form))
                {
                    return m_frmParentForm(objForm.Parent);
                }
            }
            return objForm;
        }

        public void m_mthBindingSource(DataTable p_dtbDataSource)
        {
            // CurrentDataSource must be set before m_objGetColumnsSetting, because with no Columns
            // defined that method builds the settings from this table.
            CurrentDataSource = p_dtbDataSource;
            clsColumnsSetting[] p_objColumsSetting = m_objGetColumnsSetting();
            if (p_objColumsSetting != null)
            {
                // Popup width is the sum of the column widths, at least 150, plus 30. Example:
                // widths 60, 40 and 30 sum to 130, are raised to 150, and the popup becomes 180
                // wide. With no settings the current width is kept.
                int m_intMaxWidth = 0;
                foreach (clsColumnsSetting la in p_objColumsSetting)
                {
                    m_intMaxWidth = m_intMaxWidth + la.m_intWidth;
                }
                if (m_intMaxWidth < 150)
                    m_intMaxWidth = 150;
                m_ctlItemSelect.Width = m_intMaxWidth + 30;
            }
            // Unlike the two _Defined variants, the table is passed to the popup even when the
            // settings are null.
            m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, p_objColumsSetting);

        }

        public void m_mthBindingSource_Defined(DataTable p_dtbDataSource)
        {
            CurrentDataSource = p_dtbDataSource;
            // Columns come only from the table's captions here, ignoring the Columns list. For a
            // null table or one with no columns, nothing is bound and the popup keeps its previous
            // data and width.
            clsColumnsSetting[] p_objColumsSetting = m_objGetDefinedColumnsSetting(p_dtbDataSource);
            if (p_objColumsSetting != null)
            {
                int m_intMaxWidth = 0;
                foreach (clsColumnsSetting la in p_objColumsSetting)
                {
                    m_intMaxWidth = m_intMaxWidth + la.m_intWidth;
                }
                if (m_intMaxWidth < 150)
                    m_intMaxWidth = 150;
                m_ctlItemSelect.Width = m_intMaxWidth + 30;
                m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, p_objColumsSetting);
            }

        }
        public void m_mthBindingSource_DefinedAvgWitdth(DataTable p_dtbDataSource)
        {
            CurrentDataSource = p_dtbDataSource;
            clsColumnsSetting[] p_objColumsSetting = m_objGetDefinedColumnsSetting_AvgWitdth(p_dtbDataSource);
            if (p_objColumsSetting != null)
            {
                // The popup width follows the text box's width, at least 150, with no extra 30;
                // the column widths come from m_objGetDefinedColumnsSetting_AvgWitdth.
                int m_intMaxWidth = this.Width;
                if (m_intMaxWidth < 150)
                    m_intMaxWidth = 150;
                m_ctlItemSelect.Width = m_intMaxWidth;
                m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, p_objColumsSetting);
            }

        }
        /// <summary>
        /// 根据datatable定义（输入参数）显示绑定的列
        /// 需要设置最小宽度时，显示（caption）“”空的列，在新对话框里显示（caption）“列几”
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        /// <returns></returns>
        private clsColumnsSetting[] m_objGetDefinedColumnsSetting_AvgWitdth(DataTable p_dtbDataSource)
        {
            // Null or column-less tables give null, which the caller treats as nothing to bind.
            if (p_dtbDataSource == null || p_dtbDataSource.Columns.Count == 0)
                return null;
            //dataTable列数
            int DataColumnsCount = p_dtbDataSource.Columns.Count;
            //datatable列实例
            DataColumn m_dc = null;
            //存储要显示的列的实例
            List<clsColumnsSetting> m_Columns = new List<clsColumnsSetting>();
            //当前第一列
            string m_stFColumnName = string.Empty;

            //取得表第一列ID
            for (int i = 0; i < DataColumnsCount; i++)
            {
                // Finds the first column with a non-empty caption; its name is reused as the ID of
                // every caption-less column below. If no column has a caption it stays empty.
                if (p_dtbDataSource.Columns[i].Caption != string.Empty)
                {
                    m_stFColumnName = p_dtbDataSource.Columns[i].ColumnName;
                    break;
                }
            }

            int m_ContralWidth = this.Width - 30;
            if (m_ContralWidth < 150)
            {
                m_ContralWidth = 150;
            }
            // Every column, hidden ones included, counts in the divisor. Example: box width 330
            // gives 300; with 4 columns each captioned column gets 75. A box width of 100 gives
            // 70, which is raised to 150, so 4 columns get 37 each after integer division.
            int m_YesWidth = m_ContralWidth / DataColumnsCount;
            //根据datatable定义表显示列
            for (int j = 0; j < DataColumnsCount; j++)
            {
                m_dc = p_dtbDataSource.Columns[j];
                clsColumnsSetting m_Column = new clsColumnsSetting();
                m_Column.m_strColumnName = m_dc.Caption;
                //空的列是不要显示给客户的，隐藏volumn宽度设置为0
                if (m_dc.Caption == string.Empty)
                {
                    m_Column.m_intWidth = 0;      //隐藏volumn宽度设置为0
                    // Hidden columns get width 0 and point at the first captioned column rather
                    // than their own name.
                    m_Column.m_strColumnId = m_stFColumnName; //绑定会显示不了，绑定成第一列值
                }
                else
                {
                    m_Column.m_intWidth = m_YesWidth;
                    m_Column.m_strColumnId = m_dc.ColumnName;
                }
                m_Columns.Add(m_Column);
            }
            return m_Columns.ToArray();
        }
        /// <summary>
        /// 根据datatable定义（输入参数）显示绑定的列
        /// 需要设置最小宽度时，显示（caption）“”空的列，在新对话框里显示（caption）“列几”
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        /// <returns></returns>
        private clsColumnsSetting[] m_objGetDefinedColumnsSetting(DataTable p_dtbDataSource)
        {
            // Same caption rules as the averaged variant, but captioned columns get a fixed width
            // of 100, and caption-less ones keep their own ColumnName with width 0 and IsVisble
            // false.
            if (p_dtbDataSource == null || p_dtbDataSource.Columns.Count == 0)
                return null;
            //dataTable列数
            int DataColumnsCount = p_dtbDataSource.Columns.Count;
            //datatable列实例
            DataColumn m_dc = null;
            //存储要显示的列的实例
            List<clsColumnsSetting> m_Columns = new List<clsColumnsSetting>();
            //当前第一列
            string m_stFColumnName = string.Empty;

            //取得表第一列ID
            for (int i = 0; i < DataColumnsCount; i++)
            {
                if (p_dtbDataSource.Columns[i].Caption != string.Empty)
                {
                    m_stFColumnName = p_dtbDataSource.Columns[i].ColumnName;
                    break;
                }
            }

            //根据datatable定义表显示列
            for (int j = 0; j < DataColumnsCount; j++)
            {
                m_dc = p_dtbDataSource.Columns[j];
                clsColumnsSetting m_Column = new clsColumnsSetting();
                m_Column.m_strColumnName = m_dc.Caption;
                //空的列是不要显示给客户的，隐藏volumn宽度设置为0
                if (m_dc.Caption == string.Empty)
                {
                    m_Column.m_intWidth = 0;      //隐藏volumn宽度设置为0
                    m_Column.IsVisble = false; //隐藏该列
                }
                else
                {
                    m_Column.m_intWidth = 100;
                }
                m_Column.m_strColumnId = m_dc.ColumnName;
                m_Columns.Add(m_Column);
            }
            return m_Columns.ToArray();
        }


        #endregion

        #region IBindingTextBox 成员

        [Browsable(false)]
        public string StrItemId { get { return m_strValueID; } }
        [Browsable(false)]
        public string SetStrItemId { set { ListViewItem objItem = new ListViewItem(); objItem.Name = value; Tag = objItem; } }
        protected DataRow m_objGetSelectedRow(string p_strColumnName)
        {
            // Looks up the bound row by the stored ID (StrItemId returns m_strValueID) in the
            // given column.
            return m_ctlItemSelect.m_objGetSelectedRow(StrItemId, p_strColumnName);
        }
        [Browsable(false)]
        public object m_objTag { get { return Tag; } set { Tag = value; } }
        [Browsable(false)]
        new public string m_strText { set { Text = value; } }
        [Browsable(false)]
        public string m_strTextID { set { m_strValueID = value; } }

        [Browsable(false)]
        public bool m_blnCanFocus
        {
            get { return this.CanFocus; }
        }
        public void m_mthFocus(bool p_blnIsShowSelection)
        {
            // Sets IsEnterShow before Focus so that OnEnter, raised by this focus, already sees
            // the new value. It stays in effect afterwards.
            m_blnIsRaseEnterEvent = p_blnIsShowSelection;
            Focus();
        }

        public void m_mthFocusNextControl()
        {
            //自定义添加
            if (FocusNextControl != null)
                FocusNextControl(this, new EventArgs());
        }

        /// <summary>
        /// Both overloads forward to the popup, by row index or by ID.
        /// </summary>
        public void m_mthSelectItem(int p_intIndex)
        {
            m_ctlItemSelect.m_mthSelectItem(p_intIndex);
        }

        public void m_mthSelectItem(string p_strFindId)
        {
            m_ctlItemSelect.m_mthSelectItem(p_strFindId);
        }
        protected void m_mthSetSearchText(string p_strText)
        {
            m_ctlItemSelect.m_mthSetSearchText(p_strText);
        }
        #endregion

        #region 属性字段

        private string m_strValueID = string.Empty;
        private string _strValueMember = string.Empty;

        /// <summary>
        /// 数据绑定的定义，区分ID和名称
        /// </summary>
        public string ValueMember
        {
            set { _strValueMember = value; }
        }

        /// <summary>
        /// Optional column definitions. When empty, binding derives columns from the table captions
        /// instead.
        /// </summary>
        private List<TextBoxFilterColumn> _lstColumns = new List<TextBoxFilterColumn>();
        /// <summary>
        /// 数据绑定的定义，区分ID和名称
        /// </summary>
        public List<TextBoxFilterColumn> Columns
        {
            get
            {
                // The getter rebuilds the list if it is null, so callers can add to it directly.
                if (_lstColumns == null)
                {
                    _lstColumns = new List<TextBoxFilterColumn>();
                }
                return _lstColumns;
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public DataTable DataSource
        {
            // Write-only; assigning runs the full binding path, including popup resizing.
            set { this.m_mthBindingSource(value); }
        }

        /// <summary>
        /// ListviewItem的ID值
        /// </summary>
        public string SelectedValue
        {
            get
            {
                // Reads as empty while the text box is blank, even if an ID is still stored.
                if (string.IsNullOrEmpty(this.Text.Trim()) || m_strValueID == string.Empty)
                    return string.Empty;
                return m_strValueID;

            }
            set
            {
                // Stores the ID, mirrors it into Tag, and asks the popup to select it, but only if
                // a row with that ID is found in the ValueMember column.
                m_strValueID = value;
                SetStrItemId = value;
                if (SelectedItem != null)
                {
                    this.m_mthSelectItem(this.StrItemId);
                }

            }
        }
        /// <summary>
        /// True by default: an empty list clears the text instead of showing the placeholder.
        /// </summary>
        private bool _blEmptyDefaultString = true;
        /// <summary>
        /// 输入框文本
        /// </summary>
        public override string SelectedText
        {
            get
            {
                // Returned value is trimmed; null text reads as empty.
                if (this.Text == null)
                    return string.Empty;

                return this.Text.Trim() ;
            }
            set { this.Text = value; }
        }
        /// <summary>
        /// 选中值
        /// </summary>
        public DataRow SelectedItem
        {
            get
            {
                // Returns the row whose ValueMember column matches the stored ID, as found by the
                // popup.
                return m_objGetSelectedRow(this._strValueMember);
            }
        }
        /// <summary>
        /// 设置动态列表是否在控件得到焦点时绽出
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsEnterShow
        {
            get { return this.m_blnIsRaseEnterEvent; }
            set { this.m_blnIsRaseEnterEvent = value; }

        }
        [Browsable(true)]
        [DisplayName("blEmptyDefaultString")]
        public bool blEmptyDefaultString
        {
            get { return this._blEmptyDefaultString; }
            set { this._blEmptyDefaultString = value; }
        }
        /// <summary>
        /// 选中框区主表名称
        /// </summary>
        private string _DisplayMember = string.Empty;
        /// <summary>
        /// 选中框区主表名称从选择控件传入
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string DisplayMember
        {
            get
            {
                return _DisplayMember;
            }
            set
            {
                _DisplayMember = value;
            }
        }
        public bool HideListview
        {
            set
            {
                // Only true does anything: it hides the popup. False does not show it.
                m_mthHideListview(value);
            }
        }
        private void m_mthHideListview(bool blnFlag)
        {
            //blnFlag为真表示需要隐藏列表框
            if (blnFlag)
            {
                m_ctlItemSelect.Hide();
            }
        }

        /// <summary>
        /// 外挂窗口
        /// </summary>
        private ItemSelection m_ctlItemSelect;


        /// <summary>
        /// 显示的最大行数
        /// </summary>
        public int ShowMaxRowCount { set { m_ctlItemSelect.ShowMaxRowCount = value < 0 ? 0 : value; } }
        public event ItemSelectedEventHandler ItemSelectedChanged;
        public event SearchTextChangedHandler SearchTextChanged;
        /// <summary>
        /// Virtual so subclasses can supply their own layout. Each Columns entry becomes a visible
        /// setting with its name, text and width. With no entries it falls back to captions of
        /// CurrentDataSource, which is null before the first binding.
        /// </summary>
        protected virtual clsColumnsSetting[] m_objGetColumnsSetting()
        {
            if (_lstColumns == null || _lstColumns.Count == 0)
            {
                return m_objGetDefinedColumnsSetting(CurrentDataSource);

            }
            else
            {
                List<clsColumnsSetting> colsSettings = new List<clsColumnsSetting>();
                foreach (TextBoxFilterColumn p_Column in _lstColumns)
                {
                    clsColumnsSetting cs = new clsColumnsSetting();
                    cs.m_strColumnId = p_Column.Name;
                    cs.m_strColumnName = p_Column.Text;
                    cs.IsVisble = true;
                    cs.m_intWidth = p_Column.Width;
                    colsSettings.Add(cs);
                }
                return colsSettings.ToArray();
            }
        }
        private DataTable CurrentDataSource = null;


        /// <summary>
        /// Immutable column definition: name, text and width are set once in the constructor.
        /// ToString returns the display text, so lists and editors show the header.
        /// </summary>
        [Serializable]
        public class TextBoxFilterColumn
        {
            private string _strName = string.Empty;
            /// <summary>
            /// 字段名
            /// </summary>
            public string Name
            {
                get { return _strName; }
            }

            private string _strText = string.Empty;
            /// <summary>
            /// 列名
            /// </summary>
            public string Text
            {
                get { return _strText; }
            }

            private int _intWidth = 100;
            /// <summary>
            /// 宽度
            /// </summary>
            public int Width
            {
                get { return _intWidth; }
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="p_strName">字段名</param>
            /// <param name="p_strText">字段显示名称</param>
            /// <param name="p_intWidth">字段宽度</param>
            public TextBoxFilterColumn(string p_strName, string p_strText, int p_intWidth)
            {
                _strName = p_strName;
                _strText = p_strText;
                _intWidth = p_intWidth;
            }
            /// <summary>
            /// 返回值
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return _strText;
            }
        }

        #endregion


        #region IBindingTextBox 事件
        public event EventHandler FocusNextControl;
        #endregion
        #region dispose() 释放控件资源
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The popup is disposed with this control and the field is set to null, so it must
                // not be used after disposal.
                if (m_ctlItemSelect != null)
                {
                    m_ctlItemSelect.Leave -= new EventHandler(m_ctlItemSelect_Leave);
                    m_ctlItemSelect.Dispose();
                    m_ctlItemSelect = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 是否控件清空时，重绑定
        #region IBindingTextBox 成员
        /// <summary>
        /// 控件是否可以赋空值
        /// </summary>
        public bool IsNullReturn
        {
            get;
            set;
        }
        #endregion
        #endregion
    }
}
