/*
 * Two text boxes, one a UCTextBoxEx and one a ToolStripTextBox, each own a ctlItemSelection popup
 * that lists the rows of a bound DataTable and re-raise its selection events with the box as
 * sender. Binding builds column settings, either from the Columns list or a subclass override or
 * from the table's column captions, and sizes the popup from the summed column widths. When the
 * box is entered, and while m_blnIsRaseEnterEvent is true, the popup is added to the hosting
 * form's Controls if it is not already there. It is then placed just below the box, or above it if
 * it would run past the form, and brought to the front. The box's focus-loss handler and the
 * popup's Leave handler both hide the popup unless it is focused or in its IsSelected state. The
 * selected item's id is kept in m_strValueID or carried as the Name of a ListViewItem held in Tag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace jalmeDor.Base.Control
{
    public class ctlTextBoxItemSelected : UCTextBoxEx, IBindingTextBox
    {
        /// <summary>
        /// Describes one popup column: Name becomes the column id, Text the header and Width the
        /// pixel width. m_objGetColumnsSetting reads these, and ToString returns the header text.
        /// </summary>
        [Serializable]
        public class TextBoxFilterColumn
        {
            private string _strName = string.Empty;
            private string _strText = string.Empty;
            private int _intWidth = 100;

            public TextBoxFilterColumn(string p_strName, string p_strText, int p_intWidth)
            {
                _strName = p_strName;
                _strText = p_strText;
                _intWidth = p_intWidth;
            }

            public string Name
            {
                get
                {
                    return _strName;
                }
            }

            public string Text
            {
                get
                {
                    return _strText;
                }
            }

            public int Width
            {
                get
                {
                    return _intWidth;
                }
            }

            public override string ToString()
            {
                return _strText;
            }
        }

        /// <summary>
        /// The popup is created in the constructor and added to the hosting form's Controls the
        /// first time it is shown, not to this box. Dispose releases it.
        /// </summary>
        private ctlItemSelection m_ctlItemSelect;

        /// <summary>
        /// 在Visible属性设置为true时候显示的最大行数
        /// </summary>
        public int ShowMaxRowCount
        {
            set
            {
                // Negative counts are raised to zero; for example, -3 is stored as 0. The property
                // is write-only and passes straight through to the popup.
                if (value < 0)
                {
                    value = 0;
                }
                m_ctlItemSelect.ShowMaxRowCount = value;
            }
        }

        /// <summary>
        /// Each of these events is raised with this box, not the popup, as the sender.
        /// </summary>
        public event ItemSelectedEventHandler ItemSelectedChanged;
        public event SearchTextChangedHandler SearchTextChanged;
        public event EventHandler FocusNextControl;
        // 为true时Focus会触发项选择弹出框
        protected bool m_blnIsRaseEnterEvent = true;

        /// <summary>
        /// The binding methods store the table here so that m_objGetColumnsSetting can derive
        /// columns from its captions when the Columns list is empty.
        /// </summary>
        private DataTable CurrentDataSource = null;
        /// <summary>
        /// This id is written through m_strTextID or the SelectedValue setter, and read by
        /// StrItemId and SelectedValue.
        /// </summary>
        private string m_strValueID = string.Empty;

        /// <summary>
        /// When false, m_mthShowItemView stops after clearing the text if the popup has no items.
        /// When true, the popup is positioned and shown even when it is empty.
        /// </summary>
        public bool IsNullReturn
        {
            get;
            set;
        }

        public ctlTextBoxItemSelected()
        {
            InitializeComponent();
            // The popup is handed a reference back to this box through the IBindingTextBox
            // interface.
            m_ctlItemSelect = new ctlItemSelection((IBindingTextBox)this);
            m_ctlItemSelect.Size = new Size(320, 200);
            // This starting location is not relied on, because m_mthShowItemView recomputes the
            // position every time it shows the popup.
            m_ctlItemSelect.Location = new Point(this.Left, this.Bottom);
            m_ctlItemSelect.Visible = false;
            m_ctlItemSelect.Leave += new EventHandler(m_ctlItemSelect_Leave);
            m_ctlItemSelect.evtItemSelectedChanged += new ItemSelectedEventHandler(m_ctlItemSelect_evtItemSelectedChanged);
            m_ctlItemSelect.evtSearchTextChanged += new SearchTextChangedHandler(m_ctlItemSelect_evtSearchTextChanged);
        }

        /// <summary>
        /// The search text is set before showing so that the popup opens already filtered by what
        /// the box holds. Focus then moves into the popup if it became visible.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (m_blnIsRaseEnterEvent)
            {
                m_mthSetSearchText(Text);
                m_mthShowItemView();
                if (m_ctlItemSelect.Visible) m_ctlItemSelect.Select();
                m_blnIsRaseEnterEvent = true;
            }
            else
            {
                m_blnIsRaseEnterEvent = false;
            }
        }

        /// <summary>
        /// Focus passing from the box into the popup must not close it, so the popup is hidden only
        /// when it neither has focus nor is in its IsSelected state.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (!m_ctlItemSelect.Focused && !m_ctlItemSelect.IsSelected) m_ctlItemSelect.Hide();
        }

        /// <summary>
        /// There are two modes, chosen by the flag. With the flag false, Return opens the filtered
        /// popup on demand instead of reaching the base handler. With the flag true, the base
        /// handler runs first; Return then moves on and Down jumps to the first row.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!m_blnIsRaseEnterEvent)
            {
                if (e.KeyCode == Keys.Return)
                {
                    m_mthSetSearchText(Text);
                    m_mthShowItemView();
                }
                else
                {
                    base.OnKeyDown(e);
                }
            }
            else
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Return)
                {
                    // SendKeys queues a Tab keystroke, so Return acts like Tab and focus goes to
                    // the next control in tab order.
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

        /// <summary>
        /// This is the same hide rule as OnLostFocus, applied when focus leaves the popup instead
        /// of the box.
        /// </summary>
        void m_ctlItemSelect_Leave(object sender, EventArgs e)
        {
            if (!m_ctlItemSelect.Focused && !m_ctlItemSelect.IsSelected) m_ctlItemSelect.Hide();
        }

        void m_ctlItemSelect_evtItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            if (ItemSelectedChanged != null) ItemSelectedChanged(this, e);
        }

        /// <summary>
        /// The parameter named Text hides the property, so this.Text is needed to reach the box. An
        /// empty search text in the popup also empties the box before SearchTextChanged is raised
        /// with the same text.
        /// </summary>
        void m_ctlItemSelect_evtSearchTextChanged(object sender, string Text)
        {
            if (string.IsNullOrEmpty(Text))
            {
                this.Text = string.Empty;
            }

            if (SearchTextChanged != null)
            {
                SearchTextChanged(this, Text);
            }
        }

        /// <summary>
        /// When true (the default), an empty popup leaves the box blank. When false, the box shows
        /// the message meaning "no selectable items".
        /// </summary>
        private bool _blEmptyDefaultString = true;

        protected void m_mthShowItemView()
        {
            // With no items, the text is cleared or set to the message. The method stops here
            // unless IsNullReturn asks for the empty popup to be shown anyway.
            if (m_ctlItemSelect.IsEmpty)
            {
                if (!_blEmptyDefaultString)
                    this.Text = "没有可选项";
                else
                    this.Text = "";
                if (!IsNullReturn)
                {
                    return;
                }
            }

            // This requires the box to sit on a form, since the result is used directly. Hosting
            // the popup on the form rather than the box's container lets it overlap controls in
            // any panel of that form.
            Form frmParentForm = m_frmParentForm(this);
            frmParentForm.SuspendLayout();
            if (!frmParentForm.Controls.Contains(m_ctlItemSelect)) frmParentForm.Controls.Add(m_ctlItemSelect);

            // The position is worked out in screen coordinates. The box's location is relative to
            // its Parent, so Parent converts it, and adding Height puts the popup just under the
            // box.
            Point locationInScreen = this.Parent.PointToScreen(this.Location);
            locationInScreen.Y += this.Height;

            // A top-level form's Bounds are already in screen coordinates. A form nested in a
            // parent, such as an MDI child, has Bounds relative to that parent, so the parent
            // converts them.
            Rectangle rctFormInScreen = frmParentForm.Parent == null ? frmParentForm.Bounds : frmParentForm.Parent.RectangleToScreen(frmParentForm.Bounds);
            // If the popup would pass the form's right edge, it is right-aligned with the box. For
            // example, with the box at X=500, Width=100, the popup 320 wide and the form's Right
            // at 700: 820 is greater than 700, so X becomes 500+100-320=280. A result left of the
            // form is pinned 10 pixels inside its Left.
            if (locationInScreen.X + m_ctlItemSelect.Width > rctFormInScreen.Right)
            {
                locationInScreen.X = locationInScreen.X + this.Width - m_ctlItemSelect.Width;
                if (locationInScreen.X < rctFormInScreen.Left) locationInScreen.X = rctFormInScreen.Left + 10;
            }
            // If the popup would pass the form's bottom, it flips above the box: the below-box Y
            // minus the popup height minus the box height. For example, a box at top 600 with
            // Height 20 gives Y=620; a 200-high popup against a Bottom of 700 overflows, so
            // Y=620-200-20=400. The result is kept at least 30 pixels below the form's top.
            if (locationInScreen.Y + m_ctlItemSelect.Height > rctFormInScreen.Bottom)
            {
                locationInScreen.Y = locationInScreen.Y - m_ctlItemSelect.Height - this.Height;
                if (locationInScreen.Y < rctFormInScreen.Top + 30) locationInScreen.Y = rctFormInScreen.Top + 30;
            }
            // The popup is a child of the form, so the screen point is converted back to the
            // form's client coordinates before it is assigned.
            locationInScreen = frmParentForm.PointToClient(locationInScreen);
            m_ctlItemSelect.Location = locationInScreen;
            frmParentForm.ResumeLayout();
            // The popup is shown, raised above the form's other controls in z-order, and given
            // focus.
            m_ctlItemSelect.Visible = true;
            m_ctlItemSelect.BringToFront();
            m_ctlItemSelect.Select();
        }

        /// <summary>
        /// Returns null for a null control. Otherwise it takes FindForm's result: an MDI child is
        /// used as is. A form whose Parent is a non-Form control is climbed past recursively until
        /// an MDI child, a form without a parent, or a form inside a Form is reached.
        /// </summary>
        private Form m_frmParentForm(System.Windows.Forms.Control p_ctlTarget)
        {
            if (p_ctlTarget == null)
            {
                return null;
            }
            else
            {
                Form frmTargetForm = p_ctlTarget.FindForm();

                //  原因: MDIPanel中如果定义的控件不是直接MDIChild窗口上的控件时，往上查找的Form对象为定义该控件的父窗口
                //        例如：MDIPanel下放置了一个dgvDataGridView控件，则此时找到的FindForm值就是MDIPanel对象
                //  虽然在拥有MdiParent的情况下，Form.IsMdiChild属性可能不是我们期望的结果但是并没有影响
                if (frmTargetForm != null)
                {
                    // An MDI child is the form the popup should be hosted on, so the search stops
                    // here.
                    if (frmTargetForm.IsMdiChild)
                    {
                        return frmTargetForm;
                    }
                    else if (frmTargetForm.Parent != null && !(frmTargetForm.Parent is Form))
                    {
                        return m_frmParentForm(frmTargetForm.Parent);
                    }
                }
                return frmTargetForm;
            }
        }

        /// <summary>
        /// The table is stored first because m_objGetColumnsSetting may read CurrentDataSource.
        /// Popup width is the sum of the column widths, at least 150, plus 30. For example, widths
        /// 100, 100 and 0 give 230, and widths 50 and 60 give 110, raised to 150, for 180. With
        /// null settings the width is left as it was, but the table is still bound.
        /// </summary>
        public void m_mthBindingSource(DataTable p_dtbDataSource)
        {
            CurrentDataSource = p_dtbDataSource;
            clsColumnsSetting[] setting = m_objGetColumnsSetting();
            if (setting != null)
            {
                int intTmpWidth = 0;
                foreach (clsColumnsSetting objSetting in setting)
                {
                    intTmpWidth += objSetting.m_intWidth;
                }
                if (intTmpWidth < 150) intTmpWidth = 150;
                m_ctlItemSelect.Width = intTmpWidth + 30;
            }
            m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, setting);
        }

        /// <summary>
        /// This always uses caption-derived columns and ignores the Columns list. It binds only
        /// when settings exist, so a null or column-less table leaves the popup's earlier contents
        /// in place.
        /// </summary>
        public void m_mthBindingSource_Defined(DataTable p_dtbDataSource)
        {
            CurrentDataSource = p_dtbDataSource;
            clsColumnsSetting[] setting = m_objGetDefinedColumnsSetting(p_dtbDataSource);
            if (setting != null)
            {
                int intTmpWidth = 0;
                foreach (clsColumnsSetting objSetting in setting)
                {
                    intTmpWidth += objSetting.m_intWidth;
                }
                if (intTmpWidth < 150) intTmpWidth = 150;
                m_ctlItemSelect.Width = intTmpWidth + 30;
                m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, setting);
            }
        }

        /// <summary>
        /// The popup is made as wide as this box, at least 150, with no extra 30. Its columns share
        /// that width evenly.
        /// </summary>
        public void m_mthBindingSource_DefinedAvgWitdth(DataTable p_dtbDataSource)
        {
            CurrentDataSource = p_dtbDataSource;

            clsColumnsSetting[] setting = m_objGetDefinedColumnsSetting_AvgWitdth(p_dtbDataSource);

            if (setting != null)
            {
                int intTmpWidth = this.Width;
                if (intTmpWidth < 150) intTmpWidth = 150;
                m_ctlItemSelect.Width = intTmpWidth;
                m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, setting);
            }
        }


        /// <summary>
        /// The first column with a caption supplies strDefaultName. Each column keeps its caption
        /// as the header. Captioned columns get an equal share of the box width minus 30.
        /// Caption-less columns get width 0 and take strDefaultName as their id.
        /// </summary>
        private clsColumnsSetting[] m_objGetDefinedColumnsSetting_AvgWitdth(DataTable p_dtbDataSource)
        {
            if (p_dtbDataSource == null || p_dtbDataSource.Columns.Count == 0)
            {
                return null;
            }
            else
            {
                // 根据控件的宽度平均计算出每列的宽度
                int intCount = p_dtbDataSource.Columns.Count;

                //原因: 为了获取列头名的表（有列头名都表示可显示列）
                DataColumn dtcTmpColumn = null;
                //存储 列头名的表
                List<clsColumnsSetting> list = new List<clsColumnsSetting>();
                // 默认的显示列名
                string strDefaultName = string.Empty;

                for (int intCol = 0; intCol < intCount; intCol++)
                {
                    if (p_dtbDataSource.Columns[intCol].Caption != string.Empty)
                    {
                        strDefaultName = p_dtbDataSource.Columns[intCol].ColumnName;
                        break;
                    }
                }

                int intTmpWidth = this.Width - 30;
                if (intTmpWidth < 150)
                {
                    intTmpWidth = 150;
                }
                // Columns.Count is at least 1 here because of the earlier check. Every column
                // counts in the division, captioned or not. For example, a box width of 330 gives
                // 300, and 4 columns give 75 each. A width of 100 gives 70, raised to 150, and 4
                // columns give 37 after integer division.
                int intWidth = intTmpWidth / intCount;
                for (int intCol = 0; intCol < intCount; intCol++)
                {
                    dtcTmpColumn = p_dtbDataSource.Columns[intCol];
                    clsColumnsSetting setting = new clsColumnsSetting();
                    setting.m_strColumnName = dtcTmpColumn.Caption;
                    if (dtcTmpColumn.Caption == string.Empty)
                    {
                        setting.m_intWidth = 0;
                        setting.m_strColumnId = strDefaultName;
                    }
                    else
                    {
                        setting.m_intWidth = intWidth;
                        setting.m_strColumnId = dtcTmpColumn.ColumnName;
                    }
                    list.Add(setting);
                }

                return list.ToArray();
            }
        }

        /// <summary>
        /// Each column yields one setting with its own ColumnName as the id. Captioned columns get
        /// a fixed width of 100. Caption-less columns get width 0 and are marked not visible.
        /// </summary>
        private clsColumnsSetting[] m_objGetDefinedColumnsSetting(DataTable p_dtbDataSource)
        {
            if (p_dtbDataSource == null || p_dtbDataSource.Columns.Count == 0)
            {
                return null;
            }
            else
            {
                // 列不用实际全部显示，只显示列头名设置为不空的列
                int intCount = p_dtbDataSource.Columns.Count;

                //原因: 为了保证列头不为空的时候有列显示
                //作用: 因为默认会把datatable第一列都显示出来（0宽）
                DataColumn dtcTmpColumn = null;
                List<clsColumnsSetting> list = new List<clsColumnsSetting>();
                string strDefaultName = string.Empty;


                for (int intCol = 0; intCol < intCount; intCol++)
                {
                    if (p_dtbDataSource.Columns[intCol].Caption != string.Empty)
                    {
                        strDefaultName = p_dtbDataSource.Columns[intCol].ColumnName;
                        break;
                    }
                }


                for (int intCol = 0; intCol < intCount; intCol++)
                {
                    dtcTmpColumn = p_dtbDataSource.Columns[intCol];
                    clsColumnsSetting setting = new clsColumnsSetting();
                    setting.m_strColumnName = dtcTmpColumn.Caption;
                    if (dtcTmpColumn.Caption == string.Empty)
                    {
                        setting.m_intWidth = 0;
                        setting.IsVisble = false;
                    }
                    else
                    {
                        setting.m_intWidth = 100;
                    }

                    setting.m_strColumnId = dtcTmpColumn.ColumnName;


                    list.Add(setting);
                }

                return list.ToArray();
            }
        }
        /// <summary>
        /// 获取当前选择项的ID
        /// </summary>        
        [Browsable(false)]
        public string StrItemId
        {
            // Returns m_strValueID, not the id stored in Tag by SetStrItemId.
            get
            {
                return m_strValueID;
            }
        }

        /// <summary>
        /// 设置文本框对应的ID
        /// </summary>        
        [Browsable(false)]
        public string SetStrItemId
        {
            set {
                // The id travels as the Name of a new ListViewItem put into Tag, which replaces
                // any earlier Tag. ctlTSTextBoxItemSelected.StrItemId reads an id back from Tag in
                // this same shape.
                ListViewItem tmpLVI = new ListViewItem();
                tmpLVI.Name = value;
                this.Tag = tmpLVI;
            }
        }
        protected DataRow m_objGetSelectedRow(string p_strColumnName)
        {
            // The popup looks up the row for the current id and returns it, or what it returns
            // when nothing matches, with p_strColumnName naming the column to search.
            return m_ctlItemSelect.m_objGetSelectedRow(StrItemId, p_strColumnName);
        }
        [Browsable(false)]
        public object m_objTag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }
        [Browsable(false)]
        public string m_strText
        {
            set { this.Text = value; }
        }
        [Browsable(false)]
        public string m_strTextID
        {
            // Besides the SelectedValue setter, this setter is the only way the id read by
            // StrItemId and SelectedValue gets written.
            set { m_strValueID = value; }
        }

        [Browsable(false)]
        public bool m_blnCanFocus
        {
            get { return this.CanFocus; }
        }

        public void m_mthFocus(bool p_blnIsShowSelection)
        {
            // The flag is set before Focus so that OnEnter sees it: false focuses without opening
            // the popup. OnEnter leaves the flag as it found it, so the choice also switches
            // OnKeyDown's mode afterwards.
            m_blnIsRaseEnterEvent = p_blnIsShowSelection;
            this.Focus();
        }

        public void m_mthFocusNextControl()
        {
            // Nothing happens if no handler is attached.
            if (FocusNextControl != null) FocusNextControl(this, new EventArgs());
        }

        /// <summary>
        /// 根据索引选择项
        /// </summary>
        /// <param name="p_intIndex">要选择的项的索引</param>
        public void m_mthSelectItem(int p_intIndex)
        {
            m_ctlItemSelect.m_mthSelectItem(p_intIndex);
        }

        /// <summary>
        /// 根据ID选择项
        /// </summary>
        /// <param name="p_strFindId">要查找的对象所对应的与框内文本相对的ID</param>
        public void m_mthSelectItem(string p_strFindId)
        {
            m_ctlItemSelect.m_mthSelectItem(p_strFindId);
        }

        /// <summary>
        /// 设置搜索文本
        /// </summary>
        protected void m_mthSetSearchText(string p_strText)
        {
            m_ctlItemSelect.m_mthSetSearchText(p_strText);
        }


        /// <summary>
        /// 作用在于提供列名
        /// </summary>
        private string _strValueMember = string.Empty;
        /// <summary>
        /// Write-only. SelectedItem passes this column name to the popup's row lookup.
        /// </summary>
        public string ValueMember
        {
            set
            {
                _strValueMember = value;
            }
        }

        /// <summary>
        /// 可绑定数据源的列信息
        /// </summary>
        private List<TextBoxFilterColumn> _lstColumns = new List<TextBoxFilterColumn>();
        /// <summary>
        /// A null list is recreated on read. When the list is non-empty, m_objGetColumnsSetting
        /// uses it instead of the table's captions, so it must be filled before DataSource or
        /// m_mthBindingSource is called.
        /// </summary>
        public List<TextBoxFilterColumn> Columns
        {
            get
            {
                if (_lstColumns == null)
                {
                    _lstColumns = new List<TextBoxFilterColumn>();
                }
                return _lstColumns;
            }
        }
        public DataTable DataSource
        {
            set
            {
                // Setting the data source is the same as calling m_mthBindingSource, including its
                // column and width handling.
                m_mthBindingSource(value);
            }
        }

        public string SelectedValue
        {
            get
            {
                // A blank or whitespace-only text hides any stored id. For example, if the user
                // cleared the box while "12" is still held, the getter returns an empty string.
                if (string.IsNullOrEmpty(this.Text.Trim()) || m_strValueID == string.Empty)
                {
                    return string.Empty;
                }
                else
                {
                    return m_strValueID;
                }
            }
            set
            {
                // m_strValueID has to be set first, because SelectedItem reads it through
                // StrItemId. The popup selects the item only when a matching row is found.
                m_strValueID = value;
                this.SetStrItemId = value;
                if (this.SelectedItem != null)
                {
                    m_mthSelectItem(this.StrItemId);
                }
            }
        }
        public override string SelectedText
        {
            get
            {
                // Reads are trimmed and a null text becomes an empty string; writes are stored
                // exactly as given.
                if (this.Text == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.Text.Trim();
                }
            }
            set
            {
                this.Text = value;
            }
        }
        public DataRow SelectedItem
        {
            get
            {
                // The row for the current id, looked up in the column named by ValueMember.
                return m_objGetSelectedRow(_strValueMember);
            }
        }

        // 为true时Focus会触发项选择弹出框
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsEnterShow
        {
            get
            {
                return m_blnIsRaseEnterEvent;
            }
            // Same flag that m_mthFocus sets. Besides whether entering opens the popup, it also
            // decides what Return does in OnKeyDown.
            set
            {
                m_blnIsRaseEnterEvent = value;
            }
        }



        [Browsable(true)]
        [DisplayName("blEmptyDefaultString")]
        public bool blEmptyDefaultString
        {
            get
            {
                return _blEmptyDefaultString;
            }
            set
            {
                _blEmptyDefaultString = value;
            }
        }

        private string _DisplayMember = string.Empty;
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

        //为true时关闭选择界面
        public bool HideListview
        {
            // Write-only. True hides the popup; false does nothing and never shows it.
            set { m_mthHideListview(value); }
        }

        private void m_mthHideListview(bool blnFlag)
        {
            if (blnFlag)
            {
                m_ctlItemSelect.Hide();
            }
        }

        /// <summary>
        /// Subclasses may override this. By default, an empty Columns list falls back to captions
        /// from CurrentDataSource, and that gives null when no table is bound. Otherwise there is
        /// one visible setting per list entry, in list order, whatever the table's columns are.
        /// </summary>
        protected virtual clsColumnsSetting[] m_objGetColumnsSetting()
        {
            if (_lstColumns == null || _lstColumns.Count == 0)
            {
                return m_objGetDefinedColumnsSetting(CurrentDataSource);
            }
            else
            {
                List<clsColumnsSetting> lstColumnsSetting = new List<clsColumnsSetting>();
                foreach (TextBoxFilterColumn objColumn in _lstColumns)
                {
                    clsColumnsSetting setting = new clsColumnsSetting();
                    setting.m_strColumnId = objColumn.Name;
                    setting.m_strColumnName = objColumn.Text;
                    setting.IsVisble = true;
                    setting.m_intWidth = objColumn.Width;
                    lstColumnsSetting.Add(setting);
                }
                return lstColumnsSetting.ToArray();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the popup here also releases a control that lives in the form's
                // Controls, not in this box's. Setting the field to null keeps the cleanup from
                // running twice.
                if (m_ctlItemSelect != null)
                {
                    m_ctlItemSelect.Leave -= new System.EventHandler(m_ctlItemSelect_Leave);
                    m_ctlItemSelect.Dispose();
                    m_ctlItemSelect = null;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }


    /// <summary>
    /// This is the toolbar-item version of the same popup box. Unlike the class above, it sets no
    /// search text and does not focus the popup inside m_mthShowItemView. Binding null clears it,
    /// column settings must come from a subclass override, and StrItemId reads the id from Tag.
    /// </summary>
    public class ctlTSTextBoxItemSelected : ToolStripTextBox, IBindingTextBox
    {
        private ctlItemSelection m_ctlItemSelect;
        public event ItemSelectedEventHandler ItemSelectedChanged;
        public event EventHandler FocusNextControl;
        // 为true时Focus会触发项选择弹出框
        protected bool m_blnIsRaseEnterEvent = true;
        private string m_strValueID = string.Empty;

        private string _DisplayMember = string.Empty;
        public ctlTSTextBoxItemSelected()
        {
            InitializeComponent();
            m_ctlItemSelect = new ctlItemSelection((IBindingTextBox)this);
            m_ctlItemSelect.Size = new Size(320, 200);
            m_ctlItemSelect.Location = new Point(this.Bounds.Left, this.Bounds.Bottom);
            m_ctlItemSelect.Visible = false;
            m_ctlItemSelect.Leave += new EventHandler(m_ctlItemSelect_Leave);
            // This variant does not listen for the popup's search-text event.
            m_ctlItemSelect.evtItemSelectedChanged += new ItemSelectedEventHandler(m_ctlItemSelect_evtItemSelectedChanged);
        }

        /// <summary>
        /// Double-clicking reopens the popup, for example after it was hidden while the box kept
        /// focus. The flag goes back to true afterwards.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (m_blnIsRaseEnterEvent)
            {
                m_mthShowItemView();
                if (m_ctlItemSelect.Visible) m_ctlItemSelect.Select();
            }
            m_blnIsRaseEnterEvent = true;
        }

        /// <summary>
        /// Unlike the other class, the flag is reset to true after every enter, so
        /// m_mthFocus(false) suppresses the popup only once.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (m_blnIsRaseEnterEvent)
            {
                m_mthShowItemView();
                if (m_ctlItemSelect.Visible) m_ctlItemSelect.Select();
            }
            m_blnIsRaseEnterEvent = true;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (!m_ctlItemSelect.Focused && !m_ctlItemSelect.IsSelected) m_ctlItemSelect.Hide();
        }

        /// <summary>
        /// Return always turns into Tab, and Down jumps to the first row when the popup is in its
        /// IsSelected state. Neither depends on the flag here.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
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

        void m_ctlItemSelect_Leave(object sender, EventArgs e)
        {
            if (!m_ctlItemSelect.Focused && !m_ctlItemSelect.IsSelected) m_ctlItemSelect.Hide();
        }

        void m_ctlItemSelect_evtItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            if (ItemSelectedChanged != null) ItemSelectedChanged(this, e);
        }

        /// <summary>
        /// With no items, the message is always written and no popup is shown; there is no
        /// blank-text option and no IsNullReturn check.
        /// </summary>
        private void m_mthShowItemView()
        {
            if (m_ctlItemSelect.IsEmpty)
            {
                this.Text = "没有可选项";
            }
            else
            {
                // A ToolStripItem has no FindForm of its own, so the form is found through the
                // ToolStrip that owns it.
                Form frmParentForm = this.Owner.FindForm();
                frmParentForm.SuspendLayout();
                if (!frmParentForm.Controls.Contains(m_ctlItemSelect)) frmParentForm.Controls.Add(m_ctlItemSelect);

                // Bounds are relative to the owning strip, which is this item's Parent. The same
                // overflow rules as the other class follow, and the callers give the popup focus.
                Point locationInScreen = this.Parent.PointToScreen(this.Bounds.Location);
                locationInScreen.Y += this.Height;

                Rectangle rctFormInScreen = frmParentForm.Parent == null ? frmParentForm.Bounds : frmParentForm.Parent.RectangleToScreen(frmParentForm.Bounds);
                if (locationInScreen.X + m_ctlItemSelect.Width > rctFormInScreen.Right)
                {
                    locationInScreen.X = locationInScreen.X + this.Width - m_ctlItemSelect.Width;
                    if (locationInScreen.X < rctFormInScreen.Left) locationInScreen.X = rctFormInScreen.Left + 10;
                }
                if (locationInScreen.Y + m_ctlItemSelect.Height > rctFormInScreen.Bottom)
                {
                    locationInScreen.Y = locationInScreen.Y - m_ctlItemSelect.Height - this.Height;
                    if (locationInScreen.Y < rctFormInScreen.Top + 30) locationInScreen.Y = rctFormInScreen.Top + 30;
                }
                locationInScreen = frmParentForm.PointToClient(locationInScreen);
                m_ctlItemSelect.Location = locationInScreen;
                frmParentForm.ResumeLayout();
                m_ctlItemSelect.Visible = true;
                m_ctlItemSelect.BringToFront();
            }
        }

        /// <summary>
        /// 绑定指定控件上数据
        /// </summary>
        /// <param name="p_dtbDataSource">要绑定的数据</param>
        public void m_mthBindingSource(DataTable p_dtbDataSource)
        {
            // A null table clears the text, the Tag (so StrItemId becomes empty) and the popup's
            // items.
            if (p_dtbDataSource == null)
            {
                this.Text = string.Empty;
                this.Tag = null;
                m_ctlItemSelect.m_mthClear();
            }
            else
            {
                clsColumnsSetting[] setting = m_objGetColumnsSetting();
                if (setting != null && p_dtbDataSource != null)
                {
                    int intTmpWidth = 0;
                    foreach (clsColumnsSetting objSetting in setting)
                    {
                        intTmpWidth += objSetting.m_intWidth;
                    }
                    if (intTmpWidth < 150) intTmpWidth = 150;
                    // Width is the summed column widths, at least 150, plus 30, as in the other
                    // class.
                    m_ctlItemSelect.Width = intTmpWidth + 30;
                    m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, setting);
                }
            }
        }
        protected virtual clsColumnsSetting[] m_objGetColumnsSetting()
        {
            // The base version throws, so a subclass must override it before a non-null table is
            // bound.
            throw new Exception("未实现基类方法！");
        }
        /// <summary>
        /// 获取当前选择项的ID
        /// </summary>        
        [Browsable(false)]
        public string StrItemId
        {
            get
            {
                // The id is the Name of a ListViewItem held in Tag. Any other Tag, including null,
                // gives an empty string.
                if (Tag is ListViewItem)
                    return ((ListViewItem)Tag).Name;
                else return "";
            }
        }
        protected DataRow m_objGetSelectedRow(string p_strColumnName)
        {
            return m_objGetSelectedRow(this.StrItemId, p_strColumnName);
        }

        /// <summary>
        /// 根据索引选择项
        /// </summary>
        /// <param name="p_intIndex">要选择的项的索引</param>
        public void m_mthSelectItem(int p_intIndex)
        {
            m_ctlItemSelect.m_mthSelectItem(p_intIndex);
        }

        /// <summary>
        /// 根据ID选择项
        /// </summary>
        /// <param name="p_strFindId">要查找的对象所对应的与框内文本相对的ID</param>
        public void m_mthSelectItem(string p_strFindId)
        {
            m_ctlItemSelect.m_mthSelectItem(p_strFindId);
        }

        /// <summary>
        /// Looks up the row whose id matches p_strFindString, searching the column named
        /// p_strColumnName.
        /// </summary>
        protected DataRow m_objGetSelectedRow(string p_strFindString, string p_strColumnName)
        {
            return m_ctlItemSelect.m_objGetSelectedRow(p_strFindString, p_strColumnName);
        }
        [Browsable(false)]
        public object m_objTag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }
        [Browsable(false)]
        public string m_strText
        {
            set { this.Text = value; }
        }
        [Browsable(false)]
        public string m_strTextID
        {
            set { m_strValueID = value; }
        }

        [Browsable(false)]
        public bool m_blnCanFocus
        {
            get { return this.CanSelect; }
        }

        public void m_mthFocus(bool p_blnIsShowSelection)
        {
            // Only the next OnEnter or OnDoubleClick is affected, because both reset the flag to
            // true.
            m_blnIsRaseEnterEvent = p_blnIsShowSelection;
            this.Focus();
        }

        public void m_mthFocusNextControl()
        {
            if (FocusNextControl != null) FocusNextControl(this, new EventArgs());
        }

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

        protected override void Dispose(bool disposing)
        {
            // The popup is cleaned up inside this check on components. InitializeComponent creates
            // components in the constructor, so the check passes in normal use.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_ctlItemSelect != null)
                {
                    m_ctlItemSelect.Leave -= new System.EventHandler(m_ctlItemSelect_Leave);
                    m_ctlItemSelect.evtItemSelectedChanged -= new ItemSelectedEventHandler(m_ctlItemSelect_evtItemSelectedChanged);
                    m_ctlItemSelect.Dispose();
                    m_ctlItemSelect = null;
                }
                // Handlers attached by outside code are dropped when the box is disposed.
                ItemSelectedChanged = null;
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the container whose presence Dispose checks before releasing the popup.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
