/*
 * A TextBox that shows a ctlItemSelection popup holding rows of a bound DataTable, and keeps the
 * chosen item's id as the Name of a ListViewItem stored in Tag. The binding methods build column
 * settings, size the popup from them and hand both to the popup. On entry, m_mthShowItemView adds
 * the popup to the owning form and places it next to the box. Losing focus hides the popup unless
 * it is focused or IsSelected. Its selection-changed event is re-raised as ItemSelectedChanged
 * with this box as sender. Derived classes must override m_objGetColumnsSetting before calling
 * m_mthBindingSource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 支持文本框绑定文本选择列表的基类
    /// </summary>
    public class ctlTextBoxItemSelected : TextBox, IBindingTextBox
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public ctlTextBoxItemSelected()
        {
            this.InitializeComponent();
            // The popup starts out hidden and belongs to no container here; m_mthShowItemView adds
            // it to the form the first time it is shown.
            m_ctlItemSelect = new ctlItemSelection(this);
            m_ctlItemSelect.Size = new Size(320, 200);
            // This position is only a starting value; m_mthShowItemView works out a new location
            // each time the popup is shown.
            m_ctlItemSelect.Location = new Point(this.Left, this.Bottom);
            m_ctlItemSelect.Visible = false;

            // The Leave handler and the OnLostFocus override apply the same test, so the popup is
            // hidden whichever of the two loses focus last.
            m_ctlItemSelect.Leave += new EventHandler(m_ctlItemSelect_Leave);
            m_ctlItemSelect.evtItemSelectedChanged += new ItemSelectedEventHandler(m_ctlItemSelect_evtItemSelectedChanged);
        }

        /// <summary>
        /// 选择项输入栏
        /// </summary>
        private ctlItemSelection m_ctlItemSelect;
        /// <summary>
        /// 选择项改变事件
        /// </summary>
        public event ItemSelectedEventHandler ItemSelectedChanged;
        /// <summary>
        /// 焦点移至下一控件
        /// </summary>
        public event EventHandler FocusNextControl;

        #region 绑定相关

        /// <summary>
        /// 绑定数据源
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        public void m_mthBindingSource(DataTable p_dtbDataSource)
        {
            // Popup width is the sum of the column widths, raised to at least 150, plus 30. For
            // example, columns of 60 and 40 give 100, which is raised to 150, so the width is 180.
            // A null setting array leaves the popup and its binding unchanged.
            clsColumnsSetting[] l_objArrColumnsSetting = m_objGetColumnsSetting();
            if (l_objArrColumnsSetting != null)
            {
                int l_intWidth = 0;
                foreach (clsColumnsSetting l_objColumnSetting in l_objArrColumnsSetting)
                {
                    l_intWidth += l_objColumnSetting.m_intWidth;
                }
                if (l_intWidth < 150)
                {
                    l_intWidth = 150;
                }
                m_ctlItemSelect.Width = l_intWidth + 30;

                m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, l_objArrColumnsSetting);
            }
        }

        /// <summary>
        /// 绑定数据源---“自定义”--对应数据源表结构
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        public void m_mthBindingSource_Defined(DataTable p_dtbDataSource)
        {
            // Same sizing as m_mthBindingSource, but the settings come from the table itself: 100
            // for each captioned column and 0 for each uncaptioned one. Three columns with one
            // uncaptioned give 200, so the popup is 230 wide.
            clsColumnsSetting[] l_objArrColumnsSetting = m_objGetDefinedColumnsSetting(p_dtbDataSource);
            if (l_objArrColumnsSetting != null)
            {
                int l_intWidth = 0;
                foreach (clsColumnsSetting l_objColumnSetting in l_objArrColumnsSetting)
                {
                    l_intWidth += l_objColumnSetting.m_intWidth;
                }
                if (l_intWidth < 150)
                {
                    l_intWidth = 150;
                }
                m_ctlItemSelect.Width = l_intWidth + 30;

                m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, l_objArrColumnsSetting);
            }
        }

        /// <summary>
        /// 绑定数据源---“自定义”--对应数据源表结构---列宽为文本框的宽度
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        public void m_mthBindingSource_DefinedAvgWitdth(DataTable p_dtbDataSource)
        {
            // Here the popup is exactly as wide as the text box, at least 150, with no 30 added.
            // The columns share that width minus 30.
            clsColumnsSetting[] l_objArrColumnsSetting = m_objGetDefinedColumnsSetting_AvgWitdth(p_dtbDataSource);
            if (l_objArrColumnsSetting != null)
            {
                int l_intWidth = this.Width;
                if (l_intWidth < 150)
                {
                    l_intWidth = 150;
                }
                m_ctlItemSelect.Width = l_intWidth;
                m_ctlItemSelect.m_mthBindingSource(p_dtbDataSource, l_objArrColumnsSetting);

            }
        }
        /// <summary>
        /// 自定义列宽  --均分 文本框的宽度
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        /// <returns></returns>
        private clsColumnsSetting[] m_objGetDefinedColumnsSetting_AvgWitdth(DataTable p_dtbDataSource)
        {
            // A null table, or one with no columns, returns null, so the caller skips binding
            // entirely.
            if (p_dtbDataSource == null || p_dtbDataSource.Columns.Count == 0)
            {
                return null;
            }
            int l_intColumnCount = p_dtbDataSource.Columns.Count;

            DataColumn l_colDataColumn = null;
            List<clsColumnsSetting> l_lstColumnsSetting = new List<clsColumnsSetting>();
            string strFildName = string.Empty;
            // Finds the first column with a non-empty caption. Every uncaptioned column later
            // reuses that column's ColumnName as its id. If no column has a caption, the id stays
            // empty.
            for (int i = 0; i < l_intColumnCount; i++)
            {
                if (p_dtbDataSource.Columns[i].Caption != string.Empty)
                {
                    strFildName = p_dtbDataSource.Columns[i].ColumnName;
                    break;
                }
            }
            // The divisor counts all columns, hidden ones included, and integer division drops the
            // remainder. A 250-wide box gives 220; with 4 columns each captioned column gets 55. A
            // 120-wide box gives 90, raised to 150, so 3 columns get 50 each.
            int l_intWidth = this.Width - 30;
            if (l_intWidth < 150)
            {
                l_intWidth = 150;
            }
            int l_intcolWidth = l_intWidth / l_intColumnCount;
            for (int i = 0; i < l_intColumnCount; i++)
            {
                l_colDataColumn = p_dtbDataSource.Columns[i];
                clsColumnsSetting l_objColumnSetting = new clsColumnsSetting();

                l_objColumnSetting.m_strColumnName = l_colDataColumn.Caption;
                // An empty caption gives width 0, which hides the column, and takes the id of the
                // first captioned column instead of its own name.
                if (l_colDataColumn.Caption == string.Empty)
                {
                    l_objColumnSetting.m_intWidth = 0;
                    l_objColumnSetting.m_strColumnId = strFildName;
                }
                else
                {
                    l_objColumnSetting.m_intWidth = l_intcolWidth;
                    l_objColumnSetting.m_strColumnId = l_colDataColumn.ColumnName;
                }

                l_lstColumnsSetting.Add(l_objColumnSetting);
            }

            return l_lstColumnsSetting.ToArray();
        }
        /// <summary>
        /// 自定义列宽
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        /// <returns></returns>
        private clsColumnsSetting[] m_objGetDefinedColumnsSetting(DataTable p_dtbDataSource)
        {
            // Same null and empty rule as the average-width variant. Only the fixed column width
            // differs.
            if (p_dtbDataSource == null || p_dtbDataSource.Columns.Count == 0)
            {
                return null;
            }
            int l_intColumnCount = p_dtbDataSource.Columns.Count;

            DataColumn l_colDataColumn = null;
            List<clsColumnsSetting> l_lstColumnsSetting = new List<clsColumnsSetting>();
            string strFildName = string.Empty;
            for (int i = 0; i < l_intColumnCount; i++)
            {
                if (p_dtbDataSource.Columns[i].Caption != string.Empty)
                {
                    strFildName = p_dtbDataSource.Columns[i].ColumnName;
                    break;
                }
            }

            for (int i = 0; i < l_intColumnCount; i++)
            {
                l_colDataColumn = p_dtbDataSource.Columns[i];
                clsColumnsSetting l_objColumnSetting = new clsColumnsSetting();

                l_objColumnSetting.m_strColumnName = l_colDataColumn.Caption;
                if (l_colDataColumn.Caption == string.Empty)
                {
                    l_objColumnSetting.m_intWidth = 0;
                    l_objColumnSetting.m_strColumnId = strFildName;
                }
                else
                {
                    // Each captioned column gets a fixed width of 100, whatever its content.
                    l_objColumnSetting.m_intWidth = 100;
                    l_objColumnSetting.m_strColumnId = l_colDataColumn.ColumnName;
                }

                l_lstColumnsSetting.Add(l_objColumnSetting);
            }

            return l_lstColumnsSetting.ToArray();
        }

        /// <summary>
        /// 获得对应的列显示、隐藏设置
        /// </summary>
        /// <returns></returns>
        protected virtual clsColumnsSetting[] m_objGetColumnsSetting()
        {
            // The base version always throws, so m_mthBindingSource only works on a derived class
            // that overrides this.
            throw new Exception("未实现基类方法！");
        }

        #endregion

        #region IBindingTextBox 成员

        /// <summary>
        /// 文本的标识
        /// </summary>
        [Browsable(false)]
        public string StrItemId
        {
            get
            {
                // Returns an empty string when Tag holds anything other than a ListViewItem, for
                // example after m_objTag is set to some other object.
                if (this.Tag is ListViewItem)
                {
                    return (this.Tag as ListViewItem).Name;
                }
                return "";
            }
        }
        /// <summary>
        /// 设置文本的标识
        /// </summary>
        [Browsable(false)]
        public string SetStrItemId
        {
            set
            {
                // Replaces any existing Tag with a new ListViewItem that carries only the id. Text
                // is not changed, so the displayed text and the id can differ.
                ListViewItem l_ListViewItem = new ListViewItem();
                l_ListViewItem.Name = value;
                this.Tag = l_ListViewItem;
            }
        }
        /// <summary>
        /// 获取当前选中的项
        /// </summary>
        /// <param name="p_strColumnName">获取数据所对应的数据列名</param>
        /// <returns>当前选中的值</returns>
        protected DataRow m_objGetSelectedRow(string p_strColumnName)
        {
            // The popup looks up the row using the id currently stored in Tag, so the result
            // follows SetStrItemId or m_objTag, not the visible text.
            return m_ctlItemSelect.m_objGetSelectedRow(this.StrItemId, p_strColumnName);
        }
        /// <summary>
        /// 对象数据
        /// </summary>
        [Browsable(false)]
        public object m_objTag
        {
            get
            {
                return Tag;
            }
            set
            {
                Tag = value;
            }
        }
        /// <summary>
        /// 设置文本
        /// </summary>
        [Browsable(false)]
        public string m_strText
        {
            set
            {
                Text = value;
            }
        }
        /// <summary>
        /// 是否可以Focus
        /// </summary>
        [Browsable(false)]
        public bool m_blnCanFocus
        {
            get
            {
                return CanFocus;
            }
        }
        /// <summary>
        /// 是否显示选择界面
        /// </summary>
        protected bool m_blnIsRaseEnterEvent = true;
        /// <summary>
        /// focus文本
        /// </summary>
        /// <param name="p_blnIsShowSelection">激活时是否显示选择界面</param>
        public void m_mthFocus(bool p_blnIsShowSelection)
        {
            // The flag is read by the next OnEnter and then reset to true there. Passing false
            // suppresses the popup for that one focus only.
            m_blnIsRaseEnterEvent = p_blnIsShowSelection;
            Focus();
        }
        /// <summary>
        /// FocusNextControl()
        /// </summary>
        public void m_mthFocusNextControl()
        {
            // The event is raised only when it has subscribers, so with none this call does
            // nothing.
            if (FocusNextControl != null)
            {
                FocusNextControl(this, new EventArgs());
            }
        }

        #endregion
        /// <summary>
        /// 选择指定的索引
        /// </summary>
        /// <param name="p_intIndex">索引</param>
        public void m_mthSelectItem(int p_intIndex)
        {
            m_ctlItemSelect.m_mthSelectItem(p_intIndex);
        }
        /// <summary>
        /// 选择指定Id的项
        /// </summary>
        /// <param name="p_strFindId">Id</param>
        public void m_mthSelectItem(string p_strFindId)
        {
            m_ctlItemSelect.m_mthSelectItem(p_strFindId);
        }
        protected void m_mthSetSearchText(string p_strText)
        {
            // Passes the text straight to the popup; the text box's own Text is not changed.
            m_ctlItemSelect.m_mthSetSearchText(p_strText);
        }

        #region 重载事件

        /// <summary>
        /// 控件激活Enter
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // m_mthShowItemView returns early when the popup is empty, so the Visible check keeps
            // an empty popup from being selected.
            if (m_blnIsRaseEnterEvent)
            {
                m_mthShowItemView();
                if (m_ctlItemSelect.Visible)
                {
                    m_ctlItemSelect.Select();
                }
            }
            // Resetting here means a false passed to m_mthFocus lasts for exactly one Enter.
            m_blnIsRaseEnterEvent = true;
        }

        /// <summary>
        /// 焦点离开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // The popup stays open when focus has moved into it or when it reports IsSelected.
            if (!m_ctlItemSelect.Focused && !m_ctlItemSelect.IsSelected)
            {
                m_ctlItemSelect.Hide();
            }
        }

        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                // Return does not pick an item; it sends a Tab keystroke so focus moves on in tab
                // order.
                SendKeys.Send("{Tab}");
            }
            else if (e.KeyCode == Keys.Down && m_ctlItemSelect.IsSelected)
            {
                // Down moves to the first popup row only when the popup reports IsSelected.
                m_ctlItemSelect.m_mthSelectItem(0);
            }
        }

        #endregion

        #region 私有事件

        void m_ctlItemSelect_Leave(object sender, EventArgs e)
        {
            if (!m_ctlItemSelect.Focused && !m_ctlItemSelect.IsSelected)
            {
                m_ctlItemSelect.Hide();
            }
        }

        void m_ctlItemSelect_evtItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            if (ItemSelectedChanged != null)
            {
                // The popup's event args are passed on unchanged, but the sender becomes this text
                // box instead of the popup.
                ItemSelectedChanged(this, e);
            }
        }

        #endregion

        #region 界面效果相关方法

        /// <summary>
        /// 显示下拉项界面
        /// </summary>
        protected void m_mthShowItemView()
        {
            // With nothing to choose from, the box's Text is overwritten with a message and no
            // popup is shown.
            if (m_ctlItemSelect.IsEmpty)
            {
                Text = "没有可选项";

                return;
            }

            Form l_frmForm = FindForm();

            l_frmForm.SuspendLayout();
            // The popup is added to the form's own Controls so it can overlap sibling controls.
            // The Contains check stops it from being added again on later shows.
            if (!l_frmForm.Controls.Contains(m_ctlItemSelect))
            {
                l_frmForm.Controls.Add(m_ctlItemSelect);
            }

            //计算正确位置
            Point l_ptLocation = Parent.PointToScreen(Location);
            // The box's location is turned into screen coordinates and moved down by its height,
            // so the popup sits just under the box. Form Left, Right, Top and Bottom are then
            // compared in the same screen space.
            l_ptLocation.Y += Height;
            // If the popup would run past the form's right edge, its right edge is lined up with
            // the box's right edge. For example, box X 600 and width 100, popup 320 and form Right
            // 800: 920 is past 800, so X becomes 380. If that lands left of the form, X is set to
            // the form's Left plus 10.
            if (l_ptLocation.X + m_ctlItemSelect.Width > l_frmForm.Right)
            {
                l_ptLocation.X = l_ptLocation.X + Width - m_ctlItemSelect.Width;
                if (l_ptLocation.X < l_frmForm.Left)
                {
                    l_ptLocation.X = l_frmForm.Left + 10;
                }
            }
            // If the popup would run past the form's bottom, it opens above the box instead, with
            // the same clamping. For example, a box at Y 500 and height 20 first gives 520; a
            // popup 200 high would end at 720, past a form Bottom of 650, so Y becomes 300. The
            // result is never less than the form's Top plus 30.
            if (l_ptLocation.Y + m_ctlItemSelect.Height > l_frmForm.Bottom)
            {
                l_ptLocation.Y = l_ptLocation.Y - m_ctlItemSelect.Height - Height;
                if (l_ptLocation.Y < l_frmForm.Top + 30)
                {
                    l_ptLocation.Y = l_frmForm.Top + 30;
                }
            }
            // The popup is a child of the form, so the screen point is converted back to form
            // client coordinates before it is applied.
            l_ptLocation = l_frmForm.PointToClient(l_ptLocation);
            m_ctlItemSelect.Location = l_ptLocation;
            m_ctlItemSelect.Visible = true;
            m_ctlItemSelect.BringToFront();
            m_ctlItemSelect.Select();
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // When disposing, the Leave handler is detached, the popup is disposed and the field
            // is set to null.
            if (disposing)
            {
                if (m_ctlItemSelect != null)
                {
                    m_ctlItemSelect.Leave -= new EventHandler(m_ctlItemSelect_Leave);
                    //释放列表框资源
                    m_ctlItemSelect.Dispose();
                    m_ctlItemSelect = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Empty; the constructor calls it before the popup is created.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
