/*
 * A pop-up picker that shows rows of a DataTable in a ListView and filters them as the user types.
 * Binding stores the table and the column settings, builds the list columns once and fills the
 * rows. Each keystroke rebuilds a LIKE filter over the visible columns and reselects matching
 * rows. Choosing an item by double-click or Enter copies it into the bound IBindingTextBox's tag
 * and text, then raises evtItemSelectedChanged; a handler can cancel, which restores the previous
 * tag. The control hides itself on lost focus, Escape or a double-click on the icon label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Control;

namespace jalmeDor.Med.Control
{
    internal class ctlItemSelection : UserControl
    {
        /// <summary>
        /// Target that receives the chosen item. Without it, double-click and Enter do nothing.
        /// </summary>
        IBindingTextBox m_objBindingControl = null;
        /// <summary>
        /// Rows to show and filter. The control clears and disposes this table in m_mthClear and
        /// Dispose, so it takes ownership of it.
        /// </summary>
        DataTable m_dtbSource;
        /// <summary>
        /// Settings in display order. Index 0 also supplies the item key, even when that column is
        /// hidden.
        /// </summary>
        clsColumnsSetting[] m_objColumnsSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtSeach;
        public System.Windows.Forms.ListView m_lsvResult;
        private System.ComponentModel.IContainer components = null;

        public event ItemSelectedEventHandler evtItemSelectedChanged;

        public ctlItemSelection()
        {
            InitializeComponent();
            this.LostFocus += new EventHandler(ctlItemSelection_LostFocus);
        }
        public ctlItemSelection(IBindingTextBox p_objBindingControl)
            : this()
        {
            m_objBindingControl = p_objBindingControl;
        }
        /// <summary>
        /// Sets the target control first, then binds the data through the overload below.
        /// </summary>
        public void m_mthBindingSource(IBindingTextBox p_objBindingControl, DataTable p_dtbDataSource, clsColumnsSetting[] p_objColumnsSettings)
        {
            m_objBindingControl = p_objBindingControl;
            m_mthBindingSource(p_dtbDataSource, p_objColumnsSettings);
        }
        /// <summary>
        /// Both arguments must be non-null, or it throws NullReferenceException after the fields
        /// are already assigned.
        /// </summary>
        public void m_mthBindingSource(DataTable p_dtbDataSource, clsColumnsSetting[] p_objColumnsSettings)
        { 
          m_dtbSource = p_dtbDataSource;
          m_objColumnsSettings = p_objColumnsSettings;
          if (m_objColumnsSettings != null && m_dtbSource != null)
          {
              m_mthCreatedColumns();
              m_mthAddData();
          }
          else throw new NullReferenceException("无效的数据！");
        }

        /// <summary>
        /// Columns are built only on the first bind. Later binds with other settings keep the first
        /// header layout.
        /// </summary>
        bool m_blnIsSetColumns = false;
        void m_mthCreatedColumns()
        {
            if (m_blnIsSetColumns)
                return;
            m_lsvResult.Columns.Clear();
            // With an empty settings array it adds a zero-width ID column and a name column as the
            // default header.
            if (m_objColumnsSettings.Length > 0)
            {
                foreach (clsColumnsSetting objColumn in m_objColumnsSettings)
                {
                    if (objColumn.IsVisble)
                        m_lsvResult.Columns.Add(objColumn.m_strColumnName, objColumn.m_intWidth, objColumn.m_enmHorizontalAlignment);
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
        /// Rebuilds all items from the whole table. The item Name (its key for Items.Find) comes
        /// from the first setting's column, or from column 0 when there are no settings. Text is
        /// taken from the first visible setting and sub-items from the rest, each trimmed at the
        /// end.
        /// </summary>
        void m_mthAddData()
        {
           m_lsvResult.Items.Clear();
           if( m_dtbSource.Rows.Count > 0)
           {
               foreach (DataRow objRow in m_dtbSource.Rows)
               {
                   ListViewItem objListViewItem = m_lsvResult.Items.Add("");
                   objListViewItem.Name  = (m_objColumnsSettings.Length > 0 ? objRow[m_objColumnsSettings[0].m_strColumnId] : objRow[0]).ToString().Trim();
                   int i = 0;
                   for (int ColumnsI = 0; ColumnsI < m_objColumnsSettings.Length; ColumnsI++)
                   {
                       if (m_objColumnsSettings[ColumnsI].IsVisble)
                       {
                           if (i == 0)
                               objListViewItem.Text = objRow[m_objColumnsSettings[ColumnsI].m_strColumnId].ToString().TrimEnd();
                           else objListViewItem.SubItems.Add(objRow[m_objColumnsSettings[ColumnsI].m_strColumnId].ToString().TrimEnd());
                           i++;
                           // Selects a row whose untrimmed cell text equals the default value
                           // exactly. A default of "01" does not match a cell holding "01 ".
                           if (m_objColumnsSettings[ColumnsI].CanSetDefault)
                           {
                               if (m_objColumnsSettings[ColumnsI].m_strDefaultValue == objRow[m_objColumnsSettings[ColumnsI].m_strColumnId].ToString())
                                   objListViewItem.Selected = true;
                           }
                       }
                   }
                   // Runs after each row, so when no default matches, the first item ends up
                   // selected.
                   if (m_lsvResult.Items.Count > 0 && m_lsvResult.SelectedItems.Count == 0)
                   {
                       m_lsvResult.Items[0].Selected = true;
                   }
               }
           }
        }

        /// <summary>
        /// Makes user text literal inside a DataColumn LIKE pattern. Wildcards and brackets are
        /// wrapped in brackets and single quotes are doubled so the quoted literal stays closed;
        /// for example a%b' becomes a[%]b''.
        /// </summary>
        static string m_strEscapeLikeValue(string p_strValue)
        {
            StringBuilder objBuilder = new StringBuilder();
            foreach (char chrValue in p_strValue)
            {
                if (chrValue == '*' || chrValue == '%' || chrValue == '[' || chrValue == ']')
                    objBuilder.Append('[').Append(chrValue).Append(']');
                else if (chrValue == '\'')
                    objBuilder.Append("''");
                else objBuilder.Append(chrValue);
            }
            return objBuilder.ToString();
        }

        private void m_txtSeach_TextChanged(object sender, EventArgs e)
        {//在此根据输入的首字母 进行过滤筛选
            // Nothing to filter before a bind or after m_mthClear.
            if (m_objColumnsSettings == null || m_dtbSource == null) return;
            // Clearing the search text (or typing only blanks) restores the full list.
            if (m_txtSeach.Text.Trim() == string.Empty)
            {
                m_mthAddData();
            }
            else
            {
                string strFilterText = m_strEscapeLikeValue(m_txtSeach.Text.Trim());
                string strFilter = "";
                string strColumnsSort = string.Empty;
                if (m_objColumnsSettings.Length > 0)
                {
                    // Keyed by column id so a column listed twice enters the filter and sort only
                    // once.
                    System.Collections.Hashtable htb = new System.Collections.Hashtable();
                    for (int ColumnsI = 0; ColumnsI < m_objColumnsSettings.Length; ColumnsI++)
                    {
                        if (m_objColumnsSettings[ColumnsI].IsVisble)
                        {
                            if (!htb.Contains(m_objColumnsSettings[ColumnsI].m_strColumnId))
                                htb.Add(m_objColumnsSettings[ColumnsI].m_strColumnId, m_objColumnsSettings[ColumnsI].m_strColumnName);
                            else continue;
                            // Example: visible ids CODE and NAME with text ab give the filter
                            // "CODE like '%ab%' or NAME like '%ab%'" and the sort "CODE asc,NAME
                            // asc" once the leading " or " and the trailing comma are removed.
                            strFilter = strFilter + " or " + m_objColumnsSettings[ColumnsI].m_strColumnId + " like '%" + strFilterText + "%'";
                            strColumnsSort = strColumnsSort + m_objColumnsSettings[ColumnsI].m_strColumnId + " asc,";
                        }
                    }
                    if (strFilter.StartsWith(" or ")) strFilter = strFilter.Remove(0, " or ".Length);
                    if (strColumnsSort.Length > 0)
                    {
                        strColumnsSort = strColumnsSort.Remove(strColumnsSort.Length - 1, 1);
                    }
                }
                // With no settings both strings stay empty, so Select returns every row unsorted.
                DataRow[] objRows = m_dtbSource.Select(strFilter, strColumnsSort);
                // When nothing matches, the list is left unchanged and keeps its previous items.
                if (objRows.Length > 0)
                {
                    m_lsvResult.Items.Clear();
                    foreach (DataRow objRow in objRows)
                    {
                        ListViewItem objListViewItem = m_lsvResult.Items.Add("");
                        // Same row layout as m_mthAddData, except that cell text is trimmed on
                        // both sides here.
                        objListViewItem.Name = (m_objColumnsSettings.Length > 0 ? objRow[m_objColumnsSettings[0].m_strColumnId] : objRow[0]).ToString().Trim();
                        int i = 0;
                        for (int ColumnsI = 0; ColumnsI < m_objColumnsSettings.Length; ColumnsI++)
                        {
                            if (m_objColumnsSettings[ColumnsI].IsVisble)
                            {
                                if (i == 0)
                                    objListViewItem.Text = objRow[m_objColumnsSettings[ColumnsI].m_strColumnId].ToString().Trim();
                                else objListViewItem.SubItems.Add(objRow[m_objColumnsSettings[ColumnsI].m_strColumnId].ToString().Trim());
                                i++;
                                if (m_objColumnsSettings[ColumnsI].CanSetDefault)
                                {
                                    if (m_objColumnsSettings[ColumnsI].m_strDefaultValue == objRow[m_objColumnsSettings[ColumnsI].m_strColumnId].ToString())
                                        objListViewItem.Selected = true;
                                }
                            }
                        }
                    }
                    if (m_lsvResult.Items.Count > 0 && m_lsvResult.SelectedItems.Count == 0)
                    {
                        m_lsvResult.Items[0].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Commits the first selected item, moves focus past the bound control and hides the
        /// picker. The Enter handlers reuse it, so its sender and args are ignored.
        /// </summary>
        private void m_lsvResult_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvResult.SelectedItems.Count > 0 && m_objBindingControl != null)
            {
                m_mthSelectResult(m_lsvResult.SelectedItems[0]); 
                m_objBindingControl.m_mthFocusNextControl();
                this.Visible = false;
            }
        }

        /// <summary>
        /// Assigns the new tag and text before raising the event, so handlers already see the new
        /// value on the bound control. On Cancel the old tag is put back, but the text is restored
        /// only when there was an old tag; if the old tag was null, the new text stays.
        /// </summary>
        void m_mthSelectResult(ListViewItem p_lsvItem)
        {
            ListViewItem objOldTag = m_objBindingControl.m_objTag as ListViewItem;
            ListViewItem objCurrentTag = p_lsvItem;
            m_objBindingControl.m_objTag = objCurrentTag;
            m_objBindingControl.m_strText = objCurrentTag.Text;
            if (evtItemSelectedChanged != null)
            {
                clsItemDataEventArg objEventArg = new clsItemDataEventArg();
                evtItemSelectedChanged(this, objEventArg);
                if (objEventArg.Cancel)
                {
                    m_objBindingControl.m_objTag = objOldTag;
                    if (objOldTag != null)
                    {
                        m_objBindingControl.m_strText = objOldTag.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the index is at or past the end, rather than throwing.
        /// </summary>
        internal ListViewItem m_objGetItem(int p_intIndex)
        {
            if (m_lsvResult.Items.Count > 0 && m_lsvResult.Items.Count > p_intIndex)
                return m_lsvResult.Items[p_intIndex];
            else return null;
        }

        internal ListViewItem GetFirstSelectItem
        {
            get 
            {
                if (m_lsvResult.SelectedItems.Count > 0)
                    return m_lsvResult.SelectedItems[0];
                else return null;
            }
        }

        /// <summary>
        /// Selects by position and commits the item to the bound control, raising the same
        /// cancellable event.
        /// </summary>
        internal void m_mthSelectItem(int p_intIndex)
        {
            if (m_lsvResult.Items.Count > 0 && m_lsvResult.Items.Count > p_intIndex)
            {
                m_lsvResult.Items[p_intIndex].Selected = true;
                m_mthSelectResult(m_lsvResult.Items[p_intIndex]);
            }
        }
        /// <summary>
        /// Items.Find matches the item Name, which is the first setting's column value set during
        /// fill. The first hit is selected and committed.
        /// </summary>
        internal void m_mthSelectItem(string p_strFindId)
        {
            if (m_lsvResult.Items.Count > 0)
            {
                ListViewItem[] lsvItems = m_lsvResult.Items.Find(p_strFindId, true);
                if (lsvItems.Length > 0)
                {
                    lsvItems[0].Selected = true;
                    m_mthSelectResult(lsvItems[0]);
                }
            }
        }

        /// <summary>
        /// Searches the whole source table, not just the filtered list. Quotes in the id are
        /// doubled, and a null id is treated as an empty string. Only the first matching row is
        /// returned, and a missing table gives null.
        /// </summary>
        internal DataRow m_objGetSelectedRow(string p_strFindId, string p_strColumnName)
        {
            if (m_dtbSource == null)
                return null;
            DataRow[] objRows = m_dtbSource.Select(p_strColumnName + " = '" + (p_strFindId ?? string.Empty).Replace("'", "''") + "'");
            if (objRows.Length > 0)
                return objRows[0];
            else return null;
        }

        private void ctlItemSelection_LostFocus(object sender, EventArgs e)
        {
            if (this.Visible)
                this.Visible = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                this.Visible=false;
            }
        }


        /// <summary>
        /// Down moves into the list with the first item selected. Return commits the current
        /// selection as a double-click would.
        /// </summary>
        private void m_txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                m_lsvResult.Focus(); 
                if (m_lsvResult.Items.Count > 0) m_lsvResult.Items[0].Selected = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (m_lsvResult.SelectedItems.Count > 0)
                {
                    m_lsvResult_DoubleClick(m_lsvResult, null); 
                }
            }
        }

        /// <summary>
        /// Up while on the first item returns focus to the search box, so the arrow keys move
        /// between the two.
        /// </summary>
        private void m_lsvResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_lsvResult_DoubleClick(null, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Up)
            {
                if(m_lsvResult.SelectedIndices.Contains(0))m_txtSeach.Focus();
            }
        }

        /// <summary>
        /// Refills the list if it was emptied while data is still bound, then puts the caret in the
        /// search box.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (m_objColumnsSettings != null && m_dtbSource != null && m_lsvResult.Items.Count == 0)
            {
                m_mthAddData();
            }
            m_txtSeach.Focus();
        }

        private void label3_DoubleClick(object sender, EventArgs e)
        {
            if (this.Visible)
                this.Visible = false;
        }

        /// <summary>
        /// True while focus is in either child, letting callers tell whether the user is still
        /// working in the picker.
        /// </summary>
        internal bool IsSelected
        {
            get { return m_txtSeach.Focused || m_lsvResult.Focused; }
        }

        internal bool IsEmpty
        {
            get { return m_dtbSource == null || m_dtbSource.Rows.Count == 0; }
        }

        /// <summary>
        /// After this call IsEmpty is true and filtering stops, until the control is bound again.
        /// </summary>
        internal void m_mthClear()
        {
            if (m_dtbSource != null)
            {
                m_dtbSource.Clear();
                m_dtbSource.Dispose();
                m_dtbSource = null;
            }
        }


        internal void m_mthSetSearchText(string p_strText)
        {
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
                evtItemSelectedChanged= null;
                m_objBindingControl = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: an icon label that hides the picker on double-click, a search box, and
        /// a single-select, full-row ListView in details view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlItemSelection));
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtSeach = new System.Windows.Forms.TextBox();
            this.m_lsvResult = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(1, -3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 36);
            this.label1.TabIndex = 0;
            this.label1.DoubleClick += new System.EventHandler(this.label3_DoubleClick);
            // 
            // m_txtSeach
            // 
            this.m_txtSeach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSeach.Location = new System.Drawing.Point(37, 4);
            this.m_txtSeach.Name = "m_txtSeach";
            this.m_txtSeach.Size = new System.Drawing.Size(278, 23);
            this.m_txtSeach.TabIndex = 1;
            this.m_txtSeach.TextChanged += new System.EventHandler(this.m_txtSeach_TextChanged);
            this.m_txtSeach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSeach_KeyDown);
            // 
            // m_lsvResult
            // 
            this.m_lsvResult.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.m_lsvResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvResult.FullRowSelect = true;
            this.m_lsvResult.GridLines = true;
            this.m_lsvResult.HideSelection = false;
            this.m_lsvResult.Location = new System.Drawing.Point(3, 33);
            this.m_lsvResult.MultiSelect = false;
            this.m_lsvResult.Name = "m_lsvResult";
            this.m_lsvResult.ShowGroups = false;
            this.m_lsvResult.Size = new System.Drawing.Size(312, 142);
            this.m_lsvResult.TabIndex = 2;
            this.m_lsvResult.UseCompatibleStateImageBehavior = false;
            this.m_lsvResult.View = System.Windows.Forms.View.Details;
            this.m_lsvResult.DoubleClick += new System.EventHandler(this.m_lsvResult_DoubleClick);
            this.m_lsvResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvResult_KeyDown);
            // 
            // ctlItemSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_lsvResult);
            this.Controls.Add(this.m_txtSeach);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlItemSelection";
            this.Size = new System.Drawing.Size(318, 178);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// One display column of the picker. It maps a DataTable column to a header, and can mark a row
    /// as the default selection.
    /// </summary>
    public  class clsColumnsSetting
    {
        /// <summary>
        /// DataTable column name, used both for indexing rows and inside filter and sort
        /// expressions.
        /// </summary>
        public string m_strColumnId=string.Empty;
        public string m_strColumnName=string.Empty;
        public int m_intWidth=60;
        public HorizontalAlignment m_enmHorizontalAlignment=HorizontalAlignment.Left;
        /// <summary>
        /// When true, rows whose cell equals m_strDefaultValue are selected during fill and
        /// filtering.
        /// </summary>
        public bool CanSetDefault=false;
        public string m_strDefaultValue=string.Empty;
        /// <summary>
        /// Hidden settings are left out of the headers, the item text and the search filter. The
        /// first setting still supplies the item key even when hidden.
        /// </summary>
        public bool IsVisble = true;
    }
}
