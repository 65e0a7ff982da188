/*
 * A drop-down picker that lists rows of a DataTable in a details ListView under a search box and
 * writes the chosen row into a bound IBindingTextBox. m_mthBindingSource stores the table and
 * column settings, builds the columns once and fills the list. Each keystroke in the search box
 * raises evtSearchTextChanged and then refills the list from a DataTable.Select LIKE filter over
 * the string columns. Enter or a double-click runs m_mthSelectResult, which updates the bound
 * control and raises evtItemSelectedChanged (a handler may cancel and roll back), then moves focus
 * on and hides the picker. Each list item keeps its DataRow in Tag and its key in Name, and the
 * selection helpers and text getters read those two.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 选择项目的用户控件
    /// </summary>
    internal partial class ctlItemSelection : UserControl
    {
        /// <summary>
        /// 最大显示行数，0为全部显示
        /// </summary>
        public int ShowMaxRowCount = 0;

        #region 局部变量
        /// <summary>
        /// The control that receives the chosen item. The double-click and Enter paths do nothing
        /// while it is null, but m_mthSelectResult and m_strItemText use it without a check.
        /// </summary>
        private IBindingTextBox m_objBindingControl = null;//绑定控件

        private DataTable m_dtbSource = null;//数据源
        private clsColumnsSetting[] m_objColumnsSettings = null;//字段显示、列宽数组
        /// <summary>
        /// Once true, m_mthCreatedColumns returns at once, so a later binding with different
        /// settings keeps the first column layout.
        /// </summary>
        private bool m_blnIsSetColumns = false;//是否设置过列
        #endregion

        #region 事件
        /// <summary>
        /// Raised from m_mthSelectResult after the bound control has been updated; setting Cancel
        /// on the argument restores the earlier item.
        /// </summary>
        public event ItemSelectedEventHandler evtItemSelectedChanged;
        /// <summary>
        /// Raised on every search text change with the text box as sender, before any filtering and
        /// even when no table is bound.
        /// </summary>
        public event SearchTextChangedHandler evtSearchTextChanged;
        #endregion

        #region 公共变量
        /// <summary>
        /// 主键id列
        /// 可为其他列，如编码
        /// </summary>
        public string strValueMember = string.Empty;
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public ctlItemSelection()
        {
            // Losing focus hides the picker; see ctlItemSelection_LostFocus.
            InitializeComponent();
            this.LostFocus += new EventHandler(ctlItemSelection_LostFocus);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="p_objBindingControl">绑定控件</param>
        public ctlItemSelection(IBindingTextBox p_objBindingControl)
            : this()
        {
            m_objBindingControl = p_objBindingControl;
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="p_objBindingControl"></param>
        /// <param name="p_dtbDataSource"></param>
        /// <param name="p_objColumnsSettings"></param>
        public void m_mthBindingSource(IBindingTextBox p_objBindingControl, DataTable p_dtbDataSource, clsColumnsSetting[] p_objColumnsSettings)
        {
            // Replaces the bound control, then binds the data exactly as the two-argument overload
            // does.
            m_objBindingControl = p_objBindingControl;
            m_mthBindingSource(p_dtbDataSource, p_objColumnsSettings);
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        /// <param name="p_objColumnsSettings"></param>
        public void m_mthBindingSource(DataTable p_dtbDataSource, clsColumnsSetting[] p_objColumnsSettings)
        {
            // Both fields are stored even when null, but columns and rows are built only when both
            // are set; otherwise the list keeps its current contents.
            m_dtbSource = p_dtbDataSource;
            m_objColumnsSettings = p_objColumnsSettings;
            //设置列
            if (m_objColumnsSettings != null && m_dtbSource != null)
            {
                m_mthCreatedColumns();
                m_mthAddData();
            }
        }

        /// <summary>
        /// 创建列
        /// </summary>
        private void m_mthCreatedColumns()
        {
            if (m_blnIsSetColumns) return;

            m_lsvResult.Columns.Clear();

            // An empty settings array gets a zero-width "ID" column plus a name column. Rows then
            // take their Name from the first table column, but no text is filled in, because all
            // text comes from the settings loop.
            if (m_objColumnsSettings.Length > 0)
            {
                foreach (clsColumnsSetting settings in m_objColumnsSettings)
                {
                    // Only visible settings become columns, so the k-th ListView column matches
                    // the k-th visible setting, the same order the d counter follows when rows are
                    // added.
                    if (settings.IsVisble)
                        m_lsvResult.Columns.Add(settings.m_strColumnName, settings.m_intWidth, settings.m_enmHorizontalAlignment);
                }
            }
            else
            {
                m_lsvResult.Columns.Add("ID", 0, HorizontalAlignment.Left);
                m_lsvResult.Columns.Add("名称", 120, HorizontalAlignment.Center);
            }
            m_blnIsSetColumns = true;
        }
        #endregion
        /// <summary>
        /// 文本信息
        /// </summary>
        public string Text
        {
            // Declared without override, so only callers typed as ctlItemSelection get the search
            // text; through a Control reference the inherited Text is read.
            get { return m_txtSeach.Text; }
        }

        /// <summary>
        /// 添加、追加数据到列表视图
        /// </summary>
        private void m_mthAddData()
        {
            // The list is cleared first, so with zero rows it ends up empty.
            m_lsvResult.Items.Clear();
            // m_dtbSource must be non-null here; every caller checks it first.
            if (m_dtbSource.Rows.Count > 0)
            {
                    int c = 0;
                    foreach (DataRow row in m_dtbSource.Rows)
                    {
                        c++;
                        // c counts rows from 1. With ShowMaxRowCount 3, rows 1 to 3 are added and
                        // the fourth makes c 4 and stops the loop; 0 or a negative value adds
                        // every row.
                        if(ShowMaxRowCount>0 && c>ShowMaxRowCount)
                        {
                            break;
                        }
                        // The item starts empty; its text and sub-items are filled from the
                        // visible settings below.
                        ListViewItem item = m_lsvResult.Items.Add("");
                        // The item key comes from the first settings entry, shown or not, or from the first
                        // table column when there are no settings.
                        // Find in m_mthSelectItem(string) and the ID fallback in m_strItemTextID
                        // rely on it.
                        item.Name = (m_objColumnsSettings.Length > 0 ? row[m_objColumnsSettings[0].m_strColumnId] : row[0]).ToString().Trim();
                        // d counts visible columns: the first visible value becomes item.Text and
                        // later ones become sub-items. Values here are only TrimEnd'ed, while the
                        // search path trims both ends.
                        int d = 0;
                        for (int i = 0; i < m_objColumnsSettings.Length; i++)
                        {
                            if (m_objColumnsSettings[i].IsVisble)
                            {
                                if (d == 0)
                                    item.Text = row[m_objColumnsSettings[i].m_strColumnId].ToString().TrimEnd();
                                else
                                    item.SubItems.Add(row[m_objColumnsSettings[i].m_strColumnId].ToString().TrimEnd());
                                d++;
                                // A row whose untrimmed cell text equals m_strDefaultValue exactly
                                // is preselected, for example default "01" matches "01" but not
                                // "01 ".
                                if (m_objColumnsSettings[i].CanSetDefault)
                                {
                                    if (m_objColumnsSettings[i].m_strDefaultValue == row[m_objColumnsSettings[i].m_strColumnId].ToString())//相当于双击选择
                                        item.Selected = true;
                                }
                            }
                        }

                        // This runs inside the row loop, so when the first row is not a default
                        // match, item 0 is selected right after it is added, before later rows are
                        // checked for defaults.
                        if (m_lsvResult.Items.Count > 0 && m_lsvResult.SelectedItems.Count == 0)
                        {
                            m_lsvResult.Items[0].Selected = true;
                        }

                        // The DataRow in Tag lets m_strItemText and m_strItemTextID read
                        // DisplayMember and strValueMember columns that are not shown.
                        item.Tag = row;
                    }
            }
        }

        /// <summary>
        /// 查询框文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtSeach_TextChanged(object sender, EventArgs e)
        {
            //调用另外显示的接口
            if (evtSearchTextChanged != null)
            {
                evtSearchTextChanged(sender, m_txtSeach.Text);
            }

            // Filtering needs both settings and a table with columns; otherwise only the event
            // above is raised.
            if (m_objColumnsSettings != null && m_dtbSource != null && m_dtbSource.Columns.Count > 0)
            {
                // Blank or whitespace-only text restores the unfiltered list, still capped by
                // ShowMaxRowCount.
                if (m_txtSeach.Text.Trim() == string.Empty)
                {
                    //从第一行开始添加
                    m_mthAddData();
                }
                else
                {
                    // % and * are wildcards in DataColumn expressions, so they are bracketed to
                    // match literally, and quotes are doubled for the string literal. For example,
                    // 50% becomes 50[%], giving the pattern '%50[%]%', and O'Neil becomes O''Neil.
                    string st = m_txtSeach.Text.Trim().Replace("%", "[%]");
                    st = st.Replace("*", "[*]");
                    st = st.Replace("'", "''");
                    #region 查询
                    string filter = "";
                    string strOrderIndex = string.Empty;
                    string strFilter = string.Empty;
                    string strOrderIndex2 = string.Empty;
                    if (m_objColumnsSettings.Length > 0)
                    {
                        //依次构造字符串
                        for (int i = 0; i < m_objColumnsSettings.Length; i++)
                        {
                            // Settings with this column id are left out of the search.
                            if (m_objColumnsSettings[i].m_strColumnId == "deptid_chr")
                                continue;
                            // LIKE is applied only to string columns; numeric and date columns are
                            // skipped.
                            if (m_dtbSource.Columns[m_objColumnsSettings[i].m_strColumnId].DataType != typeof(string))
                                continue;
                            // The else belongs to the width test, so hidden settings are not
                            // searched at all. Visible columns with width above 0 come first in
                            // both the filter and the sort, and zero-width visible ones follow.
                            // For example, code (60), name (120) and py (0) give "code like '%x%'
                            // or name like '%x%' or py like '%x%'" sorted "code asc,name asc,py
                            // asc".
                            if (m_objColumnsSettings[i].IsVisble)
                                if (m_objColumnsSettings[i].m_intWidth > 0)
                                {
                                    filter += " or " + m_objColumnsSettings[i].m_strColumnId + " like '%" + st + "%'";
                                    strOrderIndex += m_objColumnsSettings[i].m_strColumnId + " asc,";
                                }
                                else
                                {
                                    strFilter += " or " + m_objColumnsSettings[i].m_strColumnId + " like '%" + st + "%'";
                                    strOrderIndex2 += m_objColumnsSettings[i].m_strColumnId + " asc,";
                                }

                        }
                        
                        filter += strFilter;
                        strOrderIndex += strOrderIndex2;
                        // Drops the leading " or ". If no column qualified, filter stays empty and
                        // Select returns every row.
                        if (filter.StartsWith(" or "))
                            filter = filter.Remove(0, " or ".Length);
                        if (strOrderIndex.Length > 0)
                        {
                            // Removes the trailing comma left by the last "asc,".
                            strOrderIndex = strOrderIndex.Remove(strOrderIndex.Length - 1, 1);
                        }
                    }
                    #endregion
                    // Select runs before Items.Clear, so an exception from Select leaves the
                    // previous list on screen; the empty catch swallows it.
                    try
                    {
                        DataRow[] objRows = m_dtbSource.Select(filter, strOrderIndex);
                        
                        m_lsvResult.Items.Clear();
                        if (objRows.Length > 0)
                        {
                            int c = 0;
                            foreach (DataRow row in objRows)
                            {
                                c++;
                                if (ShowMaxRowCount > 0 && c > ShowMaxRowCount)
                                {
                                    break;
                                }
                                // Same item building as m_mthAddData, except values are trimmed on
                                // both sides and the first-item selection below runs once, after
                                // the loop.
                                ListViewItem item = m_lsvResult.Items.Add("");
                                item.Name = (m_objColumnsSettings.Length > 0 ? row[m_objColumnsSettings[0].m_strColumnId] : row[0]).ToString().Trim();
                                int d = 0;
                                for (int i = 0; i < m_objColumnsSettings.Length; i++)
                                {
                                    if (m_objColumnsSettings[i].IsVisble)
                                    {
                                        if (d == 0)
                                            item.Text = row[m_objColumnsSettings[i].m_strColumnId].ToString().Trim();
                                        else
                                            item.SubItems.Add(row[m_objColumnsSettings[i].m_strColumnId].ToString().Trim());
                                        d++;
                                        if (m_objColumnsSettings[i].CanSetDefault)
                                        {
                                            if (m_objColumnsSettings[i].m_strDefaultValue == row[m_objColumnsSettings[i].m_strColumnId].ToString())
                                                item.Selected = true;
                                        }
                                    }
                                }
                                item.Tag = row;
                            }
                            // Runs after all rows are added, so a default match anywhere in the
                            // results takes priority over item 0.
                            if (m_lsvResult.Items.Count > 0 && m_lsvResult.SelectedItems.Count == 0)
                            {
                                m_lsvResult.Items[0].Selected = true;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标双击选择项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvResult_DoubleClick(object sender, EventArgs e)
        {
            // Needs a selected item and a bound control. The result is written first, then focus
            // moves on, then the picker hides.
            if (m_lsvResult.SelectedItems.Count > 0 && m_objBindingControl != null)
            {
                m_mthSelectResult(m_lsvResult.SelectedItems[0]);
                m_objBindingControl.m_mthFocusNextControl();
                this.Visible = false;
            }
        }

        /// <summary>
        /// 选择方法
        /// </summary>
        /// <param name="p_lsvItem"></param>
        private void m_mthSelectResult(ListViewItem p_lsvItem)
        {
            // The previous item is kept so a cancelled selection can be restored.
            ListViewItem lsvItemOld = m_objBindingControl.m_objTag as ListViewItem;
            ListViewItem lsvItemNew = p_lsvItem;
            m_objBindingControl.m_objTag = lsvItemNew;
            m_objBindingControl.m_strText = m_strItemText(lsvItemNew);
            m_objBindingControl.m_strTextID = m_strItemTextID(lsvItemNew);
            //触发选择改变事件
            if (evtItemSelectedChanged != null)
            {
                // A new argument is made on each call; the handler sets Cancel to veto the choice.
                clsItemDataEventArg eventArg = new clsItemDataEventArg();
                evtItemSelectedChanged(this, eventArg);
                if (eventArg.Cancel)
                {
                    // On cancel, Tag is restored, plus Text and m_strTextID when an earlier item
                    // existed.
                    m_objBindingControl.m_objTag = lsvItemOld;
                    if (lsvItemOld != null)
                    {
                        m_objBindingControl.m_strText = m_strItemText(lsvItemOld);
                        m_objBindingControl.m_strTextID = m_strItemTextID(lsvItemOld);
                    }
                }
            }
        }

        /// <summary>
        /// 获取列表视图中的文本用于显示在绑定控件上面
        /// </summary>
        /// <param name="p_lsvItem"></param>
        /// <returns></returns>
        private string m_strItemText(ListViewItem p_lsvItem)
        {
            // Returns empty for a null item or a Tag that is not a DataRow. Without DisplayMember
            // it returns the item text (the first visible column); if the DisplayMember column is
            // missing, the exception falls back to the item text.
            string text = string.Empty;
            if (p_lsvItem != null)
            {
                if (string.IsNullOrEmpty(m_objBindingControl.DisplayMember))
                {
                    text = p_lsvItem.Text;
                }
                else
                {
                    DataRow row = p_lsvItem.Tag as DataRow;
                    if (row != null)
                    {
                        try
                        {
                            text = row[m_objBindingControl.DisplayMember].ToString();
                        }
                        catch (Exception)
                        {
                            text = p_lsvItem.Text;
                        }
                    }
                }
            }
            return text;
        }
        private string m_strItemTextID(ListViewItem p_lsvItem)
        {
            // Same pattern as m_strItemText: without strValueMember the item Name (the key from
            // the first setting) is used, and it is also the fallback when the column lookup
            // throws.
            string text = string.Empty;
            if (p_lsvItem != null)
            {
                if (string.IsNullOrEmpty(strValueMember))
                {
                    text = p_lsvItem.Name;
                }
                else
                {
                    DataRow row = p_lsvItem.Tag as DataRow;
                    if (row != null)
                    {
                        try
                        {
                            text = row[strValueMember].ToString();
                        }
                        catch (Exception)
                        {
                            text = p_lsvItem.Name;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// 获取指定索引的Item
        /// </summary>
        /// <param name="p_intIndex">从0开始的索引</param>
        /// <returns></returns>
        internal ListViewItem m_objGetItem(int p_intIndex)
        {
            // Returns null when the index is not below the number of items currently listed, which
            // may be a filtered subset.
            if (m_lsvResult.Items.Count > 0 && m_lsvResult.Items.Count>p_intIndex)
                return m_lsvResult.Items[p_intIndex];
            else
                return null;
        }

        /// <summary>
        /// 获取第一个选中的Item
        /// </summary>
        internal ListViewItem GetFirstSelectItem
        {
            get
            {
                if (m_lsvResult.SelectedItems.Count > 0)
                    return m_lsvResult.SelectedItems[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// 指定索引选择
        /// </summary>
        /// <param name="p_intIndex"></param>
        internal void m_mthSelectItem(int p_intIndex)
        {
            // Selects and commits through m_mthSelectResult, raising evtItemSelectedChanged, but
            // unlike a double-click it neither moves focus nor hides the picker.
            if (m_lsvResult.Items.Count > 0 && m_lsvResult.Items.Count > p_intIndex)
            {
                m_lsvResult.Items[p_intIndex].Selected = true;
                m_mthSelectResult(m_lsvResult.Items[p_intIndex]);
            }
        }

        /// <summary>
        /// 指定主键选择
        /// </summary>
        /// <param name="p_strFindId"></param>
        internal void m_mthSelectItem(string p_strFindId)
        {
            if (m_lsvResult.Items.Count > 0)
            {
                // Matches against item Name, the key set when rows are added, and only among items
                // currently listed, so a filter that hides the row makes this a no-op.
                ListViewItem[] items = m_lsvResult.Items.Find(p_strFindId, true);
                if (items.Length > 0)
                {
                    items[0].Selected = true;
                    m_mthSelectResult(items[0]);
                }
            }
        }

        /// <summary>
        /// 指定主键选择
        /// </summary>
        /// <param name="p_strFindId"></param>
        /// <param name="p_strColumnName">选择列名 一般做法设为与第一列相同</param>
        /// <returns>选择的项目</returns>
        internal System.Data.DataRow m_objGetSelectedRow(string p_strFindId, string p_strColumnName)
        {
            if (m_dtbSource == null || string.IsNullOrEmpty(p_strColumnName))
                return null;
            // Searches the whole table, not the filtered list. Null becomes empty and quotes are
            // doubled, so id A'1 with column code gives code = 'A''1'; only the first match is
            // returned.
            DataRow[] results = m_dtbSource.Select(p_strColumnName + " = '" + (p_strFindId ?? string.Empty).Replace("'", "''") + "'");
            if (results.Length > 0)
                return results[0];
            else
                return null;
        }

        /// <summary>
        /// 列表失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ctlItemSelection_LostFocus(object sender, EventArgs e)
        {
            // Hides the picker once focus leaves it.
            if ( this.Visible)
                this.Visible = false;
        }

        /// <summary>
        /// 按键事件
        /// 按Esc关闭列表
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Escape hides the picker without committing a selection.
            if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;
            }
        }

        /// <summary>
        /// 按键事件，上下键移动选择项目，回车选择项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down moves focus into the list and selects the first item.
                m_lsvResult.Focus();
                if ( m_lsvResult.Items.Count>0)
                    m_lsvResult.Items[0].Selected = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box commits the current list selection the same way as a
                // double-click.
                if (m_lsvResult.SelectedItems.Count > 0)
                {
                    m_lsvResult_DoubleClick(m_lsvResult,null);
                }
            }
        }

        /// <summary>
        /// 按键事件，上下键移动选择项目，回车选择项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_lsvResult_DoubleClick(null,EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up on the first item sends focus back to the search box.
                if (m_lsvResult.SelectedIndices.Contains(0))
                    m_txtSeach.Focus();
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Entering with an empty list, such as after a search with no matches, refills all
            // rows even though the search text stays; focus then always goes to the search box.
            if (m_objColumnsSettings != null && m_dtbSource != null && m_lsvResult.Items.Count==0)
            {
                m_mthAddData();
            }
            m_txtSeach.Focus();
        }

        /// <summary>
        /// 双击关闭列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label3_DoubleClick(object sender, EventArgs e)
        {
            if (this.Visible)
                this.Visible = false;
        }

        internal bool IsSelected
        {
            // True while either the search box or the list has focus.
            get { return m_txtSeach.Focused || m_lsvResult.Focused; }
        }

        /// <summary>
        /// 是否空数据源
        /// </summary>
        internal bool IsEmpty
        {
            // A null table and a table with zero rows both count as empty.
            get { return m_dtbSource == null || m_dtbSource.Rows.Count == 0; }
        }

        internal void m_mthClear()
        {
            if (m_dtbSource != null)
            {
                // The table is the same object passed to m_mthBindingSource, so its rows are
                // cleared for the caller too. Listed items and the column layout stay.
                m_dtbSource.Clear();
                m_dtbSource.Dispose();
                m_dtbSource = null;
            }
        }

        internal void m_mthSetSearchText(string p_strText)
        {
            // Setting the text fires TextChanged, so this also raises evtSearchTextChanged and
            // refilters the list.
            m_txtSeach.Text = p_strText;
        }

        private void ctlItemSelection_VisibleChanged(object sender, EventArgs e)
        {
            // Selecting all on show lets the next keystroke replace the old search text.
            if (this.Visible && !string.IsNullOrEmpty(m_txtSeach.Text))
            {
                m_txtSeach.SelectAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                m_objBindingControl = null;
                if (m_dtbSource != null)
                {
                    m_dtbSource.Clear();
                    m_dtbSource.Dispose();
                    m_dtbSource = null;
                }
                evtItemSelectedChanged = null;
                m_objBindingControl = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 列设置
    /// </summary>
    public class clsColumnsSetting
    {
        /// <summary>
        /// Table column name, used for cell values, the key of the first setting, the search filter
        /// and the sort.
        /// </summary>
        public string m_strColumnId = string.Empty;
        /// <summary>
        /// Header text of the ListView column.
        /// </summary>
        public string m_strColumnName = string.Empty;
        /// <summary>
        /// Width 0 hides the column visually, but it is still searched, after the wider columns.
        /// </summary>
        public int m_intWidth = 60;
        public HorizontalAlignment m_enmHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Left;

        /// <summary>
        /// When true, a row whose cell equals m_strDefaultValue is preselected as the list fills.
        /// </summary>
        public bool CanSetDefault = false;//是否可以设置默认值
        public string m_strDefaultValue = string.Empty;//默认值
        /// <summary>
        /// False leaves the column out of the display and the search, but the first setting still
        /// supplies each item's key.
        /// </summary>
        public bool IsVisble = true;//是否显示列
    }
}
