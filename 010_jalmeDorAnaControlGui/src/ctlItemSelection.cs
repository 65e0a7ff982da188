/*
 * A searchable pick list that loads rows from a DataTable into a ListView according to per-column
 * settings and writes the chosen row back into a bound text box. Callers bind a table and settings
 * through m_mthBindingSource, which builds the columns once and loads every row. Typing in the
 * search box re-queries the table with a LIKE match across the visible columns and rebuilds the
 * list. Choosing a row by double-click or Enter goes through m_mthSelectResult, which stores the
 * item and its text on the binding control, raises evtItemSelectedChanged and restores the
 * previous item if a handler cancels. Each item's Name holds a key taken from the first column
 * setting, and lookups by id search on that key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.Ana.Control.Gui
{
    /// <summary>
    /// 帮助控件
    /// </summary>
    internal partial class ctlItemSelection : UserControl
    {
        /// <summary>
        /// Receives the chosen item and its text; double-click and Enter only act when it is set.
        /// </summary>
        private IBindingTextBox m_objBindingControl = null;
        private DataTable m_dtbSource = null;
        private clsColumnsSetting[] m_objColumnsSettings = null;
        /// <summary>
        /// Once true, the columns are never rebuilt, so a later binding with different settings
        /// keeps the first headers.
        /// </summary>
        private bool m_blnIsSetColumns = false;

        /// <summary>
        /// Handlers may set Cancel on the argument to roll the binding control back to its previous
        /// item.
        /// </summary>
        public event ItemSelectedEventHandler evtItemSelectedChanged = null;

        public ctlItemSelection()
        {
            InitializeComponent();
            // Losing focus hides the whole control, so it behaves like a drop-down.
            this.LostFocus += new EventHandler(ctlItemSelection_LostFocus);
        }

        public ctlItemSelection(IBindingTextBox p_objBindingControl)
            : this()
        {
            m_objBindingControl = p_objBindingControl;
        }

        /// <summary>
        /// 设置数据内容
        /// </summary>
        public void m_mthBindingSource(IBindingTextBox p_objBindingControl, DataTable p_dtbDataSource, clsColumnsSetting[] p_objColumnsSettings)
        {
            // The overload below does the loading; this one also replaces the binding control
            // first.
            m_objBindingControl = p_objBindingControl;
            m_mthBindingSource(p_dtbDataSource, p_objColumnsSettings);
        }

        public void m_mthBindingSource(DataTable p_dtbDataSource, clsColumnsSetting[] p_objColumnsSettings)
        {
            // Both fields are assigned before the null check, so a failed call still leaves the
            // null value stored and later search input is ignored.
            m_dtbSource = p_dtbDataSource;
            m_objColumnsSettings = p_objColumnsSettings;
            if (m_objColumnsSettings != null && m_dtbSource != null)
            {
                m_mthCreatedColumns();
                m_mthAddData();
            }
            else
            {
                throw new NullReferenceException("无效的数据！");
            }
        }

        /// <summary>
        /// 创建allistview列表
        /// </summary>
        private void m_mthCreatedColumns()
        {
            if (m_blnIsSetColumns) return;

            m_lsvResult.Columns.Clear();

            // With an empty settings array two fallback headers are used; the first has width 0,
            // so only the second shows.
            if (m_objColumnsSettings.Length > 0)
            {
                foreach (clsColumnsSetting objColumn in m_objColumnsSettings)
                {
                    // Hidden settings get no column, and m_mthAddData also skips them, so cells
                    // stay aligned with headers.
                    if (objColumn.IsVisble)
                    {
                        m_lsvResult.Columns.Add(objColumn.m_strColumnName, objColumn.m_intWidth, objColumn.m_enmHorizontalAlignment);
                    }
                }
            }
            else
            {
                m_lsvResult.Columns.Add("ID", 0, HorizontalAlignment.Left);
                m_lsvResult.Columns.Add("名称", 120, HorizontalAlignment.Center);
            }

            m_blnIsSetColumns = true;
        }

        /// <summary>
        /// 增加数据
        /// </summary>
        private void m_mthAddData()
        {
            m_lsvResult.Items.Clear();
            if (m_dtbSource.Rows.Count > 0)
            {
                foreach (DataRow objRow in m_dtbSource.Rows)
                {
                    // The item starts with empty text; the first visible column fills Text below
                    // and later visible columns become sub-items.
                    ListViewItem lstItem = m_lsvResult.Items.Add("");
                    // The item key comes from the first setting's column, even when that column is
                    // hidden, or from the first table column when there are no settings.
                    // m_mthSelectItem(string) looks items up by this key.
                    lstItem.Name = (m_objColumnsSettings.Length > 0 ? objRow[m_objColumnsSettings[0].m_strColumnId] : objRow[0]).ToString().Trim();

                    int intIndex = 0;
                    for (int intIndexValue = 0; intIndexValue < m_objColumnsSettings.Length; intIndexValue++)
                    {
                        if (m_objColumnsSettings[intIndexValue].IsVisble)
                        {
                            if (intIndex == 0)
                            {
                                lstItem.Text = objRow[m_objColumnsSettings[intIndexValue].m_strColumnId].ToString().TrimEnd();
                            }
                            else
                            {
                                lstItem.SubItems.Add(objRow[m_objColumnsSettings[intIndexValue].m_strColumnId].ToString().TrimEnd());
                            }

                            intIndex++;

                            if (m_objColumnsSettings[intIndexValue].CanSetDefault)
                            {
                                // Exact, case-sensitive comparison against the untrimmed cell
                                // text; a matching row is preselected.
                                if (m_objColumnsSettings[intIndexValue].m_strDefaultValue == objRow[m_objColumnsSettings[intIndexValue].m_strColumnId].ToString())
                                {
                                    lstItem.Selected = true;
                                }
                            }
                        }
                    }

                    // This check sits inside the row loop, so item 0 becomes selected after the
                    // first row when no default has matched yet, and a later row matching its
                    // default is still marked selected.
                    if (m_lsvResult.Items.Count > 0 && m_lsvResult.SelectedItems.Count == 0)
                    {
                        m_lsvResult.Items[0].Selected = true;
                    }
                }
            }
        }

        private void m_txtSeach_TextChanged(object sender, EventArgs e)
        {
            if (m_objColumnsSettings == null || m_dtbSource == null)
            {
                return;
            }

            // An empty or all-space search restores the full unfiltered list.
            if (m_txtSeach.Text.Trim() == string.Empty)
            {
                m_mthAddData();
                return;
            }

            // Escaped so the user's text cannot break out of the quoted LIKE pattern.
            string strKey = m_strEscapeLikeValue(m_txtSeach.Text.Trim());

            // 所有列模糊匹配
            StringBuilder sbFilter = new StringBuilder();
            StringBuilder sbOrder = new StringBuilder();

            if (m_objColumnsSettings.Length != 0)
            {
                // Tracks column ids already added, so a column listed in two settings appears once
                // in the filter and sort.
                Hashtable objhasTable = new Hashtable();
                for (int i = 0; i < m_objColumnsSettings.Length; i++)
                {
                    if (m_objColumnsSettings[i].IsVisble)
                    {
                        if (!objhasTable.Contains(m_objColumnsSettings[i].m_strColumnId))
                        {
                            objhasTable.Add(m_objColumnsSettings[i].m_strColumnId, m_objColumnsSettings[i].m_strColumnName);
                            // With visible ids code and name and key ab, this yields code like
                            // '%ab%' or name like '%ab%' after the leading or is stripped, and a
                            // sort of code asc,name asc.
                            sbFilter.AppendFormat(" or {0} like '%{1}%'", m_objColumnsSettings[i].m_strColumnId, strKey);
                            sbOrder.AppendFormat("{0} asc,", m_objColumnsSettings[i].m_strColumnId);
                        }
                    }
                }
                // Every clause starts with " or ", so only the first one needs trimming.
                if (sbFilter.Length > 0)
                    sbFilter.Remove(0, " or ".Length);
                // Drops the trailing comma left by the last sort clause.
                if (sbOrder.Length > 0)
                    sbOrder.Remove(sbOrder.Length - 1, 1);
            }
            // When there are no settings both strings stay empty, so Select returns every row.
            DataRow[] objFilteRows = m_dtbSource.Select(sbFilter.ToString(), sbOrder.ToString());

            // 过滤出满足条件的数据记录
            m_lsvResult.Items.Clear();
            if (objFilteRows.Length != 0)
            {
                foreach (DataRow drw in objFilteRows)
                {
                    ListViewItem objItem = m_lsvResult.Items.Add("");
                    // Same key rule as m_mthAddData, so id lookups still work after filtering.
                    objItem.Name = (m_objColumnsSettings.Length > 0 ? drw[m_objColumnsSettings[0].m_strColumnId] : drw[0]).ToString().Trim();

                    int i = 0;
                    for (int j = 0; j < m_objColumnsSettings.Length; j++)
                    {
                        if (m_objColumnsSettings[j].IsVisble)
                        {
                            if (i == 0)
                            {
                                objItem.Text = drw[m_objColumnsSettings[j].m_strColumnId].ToString().Trim();
                            }
                            else
                            {
                                objItem.SubItems.Add(drw[m_objColumnsSettings[j].m_strColumnId].ToString().Trim());
                            }
                            i++;
                            if (m_objColumnsSettings[j].CanSetDefault)
                            {
                                //设置默认值
                                if (m_objColumnsSettings[j].m_strDefaultValue == drw[m_objColumnsSettings[j].m_strColumnId].ToString())
                                {
                                    objItem.Selected = true;
                                }
                            }
                        }
                    }
                }
                // Unlike m_mthAddData, this fallback runs once after all rows are added.
                if (m_lsvResult.Items.Count > 0 && m_lsvResult.SelectedItems.Count == 0)
                {
                    m_lsvResult.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// 转义模糊查询条件中的特殊字符
        /// </summary>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            // Wraps [, ], * and % in brackets so DataTable LIKE treats them as literal characters,
            // and doubles single quotes to keep them inside the literal; a%b' becomes a[%]b''.
            StringBuilder sbValue = new StringBuilder(p_strValue.Length);
            foreach (char chValue in p_strValue)
            {
                switch (chValue)
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sbValue.Append('[').Append(chValue).Append(']');
                        break;
                    case '\'':
                        sbValue.Append("''");
                        break;
                    default:
                        sbValue.Append(chValue);
                        break;
                }
            }
            return sbValue.ToString();
        }

        private void m_lsvResult_DoubleClick(object sender, EventArgs e)
        {
            // Without a selection or a binding control nothing happens and the control stays
            // visible.
            if (m_lsvResult.SelectedItems.Count > 0 && m_objBindingControl != null)
            {
                m_mthSelectResult(m_lsvResult.SelectedItems[0]);

                // Focus moves on before hiding, so the LostFocus handler finds the control already
                // leaving.
                m_objBindingControl.m_mthFocusNextControl();

                Visible = false;
            }
        }

        /// <summary>
        /// 选择result的值
        /// </summary>
        /// <param name="p_lsvItem"></param>
        private void m_mthSelectResult(ListViewItem p_lsvItem)
        {
            // Kept so a cancelled event can restore the previous item.
            ListViewItem objPre = m_objBindingControl.m_objTag as ListViewItem;

            ListViewItem objLsvItem = p_lsvItem;

            m_objBindingControl.m_objTag = objLsvItem;
            // The binding control is updated before the event fires, so handlers see the new
            // value.
            m_objBindingControl.m_strText = objLsvItem.Text;

            if (this.evtItemSelectedChanged != null)
            {
                clsItemDataEventArg objItem = new clsItemDataEventArg();
                this.evtItemSelectedChanged(this, objItem);
                // On cancel the tag is restored; the text is only restored when there was a
                // previous item, so a first selection that is cancelled keeps the new text.
                if (objItem.Cancel)
                {
                    m_objBindingControl.m_objTag = objPre;
                    if (objPre != null)
                        m_objBindingControl.m_strText = objPre.Text;
                }
            }
        }

        /// <summary>
        /// 通过index定位一行记录
        /// </summary>
        /// <param name="p_intIndex"></param>
        internal ListViewItem m_objGetItem(int p_intIndex)
        {
            // Returns null when the index is at or past the end; with 3 items, index 3 gives null.
            if (m_lsvResult.Items.Count > 0 && m_lsvResult.Items.Count > p_intIndex)
            {
                return m_lsvResult.Items[p_intIndex];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// First selected item, or null when nothing is selected.
        /// </summary>
        internal ListViewItem GetFirstSelectItem
        {
            get
            {
                if (m_lsvResult.SelectedItems.Count > 0)
                {
                    return m_lsvResult.SelectedItems[0];
                }
                return null;
            }
        }

        /// <summary>
        /// 选择指定的项
        /// </summary>
        internal void m_mthSelectItem(int p_intIndex)
        {
            // Marks the row selected and pushes it to the binding control through the same path as
            // a double-click, including the cancellable event.
            if (m_lsvResult.Items.Count > 0 && m_lsvResult.Items.Count > p_intIndex)
            {
                m_lsvResult.Items[p_intIndex].Selected = true;
                m_mthSelectResult(m_lsvResult.Items[p_intIndex]);
            }
        }

        internal void m_mthSelectItem(string p_strFindId)
        {
            if (m_lsvResult.Items.Count > 0)
            {
                // Matches on item Name, which holds the first setting's key; only the first match
                // is used.
                ListViewItem[] lstItem = m_lsvResult.Items.Find(p_strFindId, true);
                if (lstItem.Length > 0)
                {
                    lstItem[0].Selected = true;
                    m_mthSelectResult(lstItem[0]);
                }
            }
        }

        /// <summary>
        /// 获取已选择的数据
        /// </summary>
        internal DataRow m_objGetSelectedRow(string p_strFindId, string p_strColumnName)
        {
            if (m_dtbSource == null) return null;
            // Builds an equality filter on the given column with quotes doubled; a null id is
            // searched as an empty string. Returns the first match or null.
            DataRow[] drowCurs = m_dtbSource.Select(p_strColumnName + " = '" + (p_strFindId ?? string.Empty).Replace("'", "''") + "'");
            if (drowCurs.Length > 0)
            {
                return drowCurs[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 失去焦点的时候，关闭窗口
        /// </summary>
        private void ctlItemSelection_LostFocus(object sender, EventArgs e)
        {
            if (Visible)
            {
                Visible = false;
            }
        }

        /// <summary>
        /// 按下Esc键退出
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base call runs first so KeyDown subscribers still see Escape before the control
            // hides.
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                Visible = false;
            }
        }

        private void m_txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves from the search box into the list and selects the top row.
            if (e.KeyCode == Keys.Down)
            {
                m_lsvResult.Focus();
                if (m_lsvResult.Items.Count > 0)
                {
                    m_lsvResult.Items[0].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box reuses the double-click handler, which ignores its
                // arguments.
                if (m_lsvResult.SelectedItems.Count > 0)
                {
                    m_lsvResult_DoubleClick(m_lsvResult, null);
                }
            }
        }

        private void m_lsvResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_lsvResult_DoubleClick(null, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up arrow on the top row returns focus to the search box, giving a round trip
                // with the Down arrow handling above.
                if (m_lsvResult.SelectedIndices.Contains(0))
                {
                    m_txtSeach.Focus();
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            //初次显示的时候，加载列表信息
            if (m_objColumnsSettings != null && m_dtbSource != null)
            {
                // Only loads when the list is empty, so a filtered list is kept when focus
                // returns.
                if (m_lsvResult.Items.Count == 0)
                {
                    m_mthAddData();
                }
            }
            // Entering the control always puts the caret in the search box.
            m_txtSeach.Focus();
        }

        /// <summary>
        /// Double-clicking the icon label closes the list.
        /// </summary>
        private void label3_DoubleClick(object sender, EventArgs e)
        {
            if (Visible)
            {
                Visible = false;
            }
        }

        internal bool IsSelected
        {
            get
            {
                // True while either child has focus, so callers can tell whether the user is
                // working in the list.
                return m_txtSeach.Focused || m_lsvResult.Focused;
            }
        }

        internal bool IsEmpty
        {
            get
            {
                // A missing table and a table with no rows both count as empty.
                return m_dtbSource == null || m_dtbSource.Rows.Count == 0;
            }
        }

        internal void m_mthClear()
        {
            // Clears and disposes the table and drops the reference; search input is then ignored
            // until a new table is bound.
            if (m_dtbSource != null)
            {
                m_dtbSource.Clear();
                m_dtbSource.Dispose();
                m_dtbSource = null;
            }
        }

        internal void m_mthSetSearchText(string p_strText)
        {
            // Setting the text raises TextChanged, so the list is filtered immediately.
            m_txtSeach.Text = p_strText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
    /// One setting per list column: m_strColumnId names the DataTable column used for cell values,
    /// filters and sorting, m_strColumnName is the header text, and CanSetDefault with
    /// m_strDefaultValue preselects matching rows. A hidden setting still supplies the item key
    /// when it is first in the array.
    /// </summary>
    public class clsColumnsSetting
    {
        public string m_strColumnId = string.Empty;
        public string m_strColumnName = string.Empty;
        public int m_intWidth = 60;
        public HorizontalAlignment m_enmHorizontalAlignment;
        public bool CanSetDefault = false;
        public string m_strDefaultValue = string.Empty;
        public bool IsVisble = true;
    }

    /// <summary>
    /// 二次诊断申请  申请检查 病人基本信息 TextBox
    /// </summary>
    public class clsPatientTextBoxValue
    {
        /// <summary>
        /// Plain holder of patient details as strings; every field starts null.
        /// </summary>
        public string strPatientID = null;
        public string strPatientName = null;
        public string strSex = null;
        public string strAge = null;
        public string strPatientBedNO = null;
        public string strdeptName = null;
        public string strEmpName = null;
        public string strSepcial = null;
        public string strDeptID = null;		//患者所在科室
        public string strEmpID = null;		//医生ID
        public string strPatientype = null; //病人类型	
        public string strDiagnose = null;   //临床诊断
        public string strInpatientNo=null;     //住院流水号
    }
}
