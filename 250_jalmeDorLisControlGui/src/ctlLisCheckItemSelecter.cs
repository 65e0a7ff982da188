/*
 * A user control that lets the user pick lab check items from a DataTable: one item in Single
 * mode, or several through a checkbox list in Multiple mode. m_mthInit must run first. It loads
 * the table once from the domain, or takes one passed in, and fills the checkbox list with one row
 * per item, each tagged with its DataRow. Pressing Enter in the text box filters that table on
 * four columns with an escaped LIKE pattern and shows the matches in a floating list;
 * m_mthShowFilterList places that list on the parent form, which the Load handler captures.
 * Choosing a match by Enter or double-click sets M_strCheckItemID and the text; in Multiple mode
 * it also checks the matching item, moves it to the top and clears the text for the next search,
 * and M_strCheckItemIDArr reports the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Lis.Control.Domain;

namespace jalmeDor.Lis.Control.Gui
{
    public partial class ctlLisCheckItemSelecter : UserControl
    {
        /// <summary>
        /// Single shows only the text box and yields at most one ID; Multiple also shows the
        /// checkbox list and yields every checked ID.
        /// </summary>
        public enum enmSelectType
        {
            Single,
            Multiple
        }
        /// <summary>
        /// Sets where the filter list opens relative to this control: below or above, with either
        /// its left edge or its right edge lined up.
        /// </summary>
        public enum enmAlign
        {
            LeftBottom,
            RightBottom,
            LeftTop,
            RightTop
        }

        /// <summary>
        /// Domain object used only by m_mthInit to fetch every check item.
        /// </summary>
        clsDcl_LisControl m_objDomain=new clsDcl_LisControl ();
        /// <summary>
        /// Stays null until m_mthInit loads it; setting M_strCheckItemID before that reaches Select
        /// on a null table, and Enter does nothing until then.
        /// </summary>
        private DataTable m_dtCheckItem = null;
        private enmSelectType _enmSelectType;
        private string _strCheckItemID;
        /// <summary>
        /// Form captured when the control loads; m_mthShowFilterList hosts the filter list on it,
        /// so filtering before Load has run finds this null.
        /// </summary>
        private Form frmParent;
        private enmAlign _enmAlign;

        public ctlLisCheckItemSelecter()
        {
            InitializeComponent();
        }

        #region 属性
        public enmSelectType M_enmSelectType
        {
            get { return _enmSelectType; }
            set
            {
                // The layout changes only on a real change of mode; because the field starts as
                // Single, the first enum value, assigning Single first leaves the designer layout
                // in place (checkbox list visible, 190 by 200).
                if (_enmSelectType != value)
                {
                    _enmSelectType = value;
                    switch (_enmSelectType)
                    {
                        case enmSelectType.Single:
                            m_lstCheckItem.Visible = false;
                            // Single shrinks the height to one text box row; Multiple sets the
                            // width to the text box width and the height to 210, so the docked
                            // checkbox list fills the rest.
                            this.Size = new Size(this.Size.Width, m_txtBox.Height);
                            break;
                        case enmSelectType.Multiple:
                            m_lstCheckItem.Visible = true;
                            this.Size = new Size(m_txtBox.Width, 210);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Text is routed to the inner text box, so the name shown for an item and what the user
        /// types are the same string.
        /// </summary>
        public override string Text
        {
            get
            {
                return m_txtBox.Text;
            }
            set
            {
                m_txtBox.Text = value;
            }
        }
        public string M_strCheckItemID
        {
            get { return _strCheckItemID; }
            set
            {
                // The lookup runs only when the ID differs, so assigning the same ID again does
                // not restore a text that has since been cleared.
                if (_strCheckItemID != value)
                {
                    _strCheckItemID = value;
                    // Single quotes are doubled to keep the ID inside the quoted filter literal,
                    // so an ID A'B becomes A''B; a null ID compares against an empty literal.
                    string strID = _strCheckItemID == null ? null : _strCheckItemID.Replace("'", "''");
                    // The match is exact on check_item_id_chr; the first matching row's trimmed
                    // name becomes the text, and no match blanks the text.
                    DataRow[] drItems = m_dtCheckItem.Select("check_item_id_chr = '" + strID + "'");
                    if (drItems != null && drItems.Length > 0)
                    {
                        this.Text = drItems[0]["check_item_name_vchr"].ToString ().Trim ();
                    }
                    else
                    {
                        this.Text = "";
                    }
                }
            }
        }
        public string[] M_strCheckItemIDArr
        {
            get
            {
                List<string> lisReturn = new List<string>();
                // In Single mode the result has zero or one entry, taken from M_strCheckItemID.
                if (M_enmSelectType == enmSelectType.Single)
                {
                    if (!string.IsNullOrEmpty(this.M_strCheckItemID))
                        lisReturn.Add(this.M_strCheckItemID);
                }
                else
                {
                    DataRow drItem = null;
                    string strItemID = "";
                    // Each checked row's ID is read from its DataRow tag, trimmed, and kept once:
                    // checked rows with IDs 'A', 'A ' and '' yield just ['A'].
                    foreach (ListViewItem item in m_lstCheckItem.CheckedItems)
                    {
                        if (item.Checked)
                        {
                            drItem = item.Tag as DataRow;
                            if (drItem != null)
                            {
                                strItemID = drItem["check_item_id_chr"].ToString().Trim();
                                if (!string.IsNullOrEmpty(strItemID) && !lisReturn.Contains(strItemID))
                                {
                                    lisReturn.Add(strItemID);
                                }
                            }
                        }
                    }
                }
                return lisReturn.ToArray();
            }
        }
        public enmAlign M_enmAlign
        {
            get { return _enmAlign; }
            set { _enmAlign = value; }
        }
        #endregion
        #region 方法
        public void m_mthInit()
        {
            // The table is fetched only when none is set yet, so later calls just rebuild the list
            // from the same data; if the fetch throws, the message is shown and the table stays
            // null.
            if (m_dtCheckItem == null)
            {
                try
                {
                    m_objDomain.m_lngGetAllCheckItem(out m_dtCheckItem);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "系统提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            try
            {
                m_lstCheckItem.BeginUpdate();
                // The checkbox list is rebuilt from scratch, so the new items start unchecked; any
                // error while filling is swallowed, and EndUpdate in finally always resumes
                // drawing.
                m_lstCheckItem.Items.Clear();
                ListViewItem item = null;
                DataRow drCheckItem = null;
                for (int i = 0; i < m_dtCheckItem.Rows.Count; i++)
                {
                    drCheckItem = m_dtCheckItem.Rows[i];
                    // The two cells, name then ID, match the two designer columns, and the ID
                    // column has width 0; the DataRow in Tag is what the selection code reads
                    // back.
                    item = new ListViewItem(new string[] { drCheckItem["check_item_name_vchr"].ToString().Trim(), drCheckItem["check_item_id_chr"].ToString().Trim() });
                    item.Tag = drCheckItem;
                    m_lstCheckItem.Items.Add(item);
                }
            }
            catch { }
            finally
            {
                m_lstCheckItem.EndUpdate();
            }
        }
        public void m_mthInit(DataTable p_dtCheckItem)
        {
            // Replacing the table makes the parameterless overload skip its fetch and rebuild from
            // this one; passing null makes it fetch from the domain instead.
            m_dtCheckItem = p_dtCheckItem;
            this.m_mthInit();
        }
        #endregion
        #region TextBox事件
        private void m_txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            Keys enmKey = e.KeyCode;
            switch (enmKey)
            {
                case Keys.Enter:
                    {
                        string strFilter=m_txtBox.Text.Trim();
                        // Blank input, or no table loaded yet, does nothing and leaves any open
                        // filter list as it is.
                        if(string.IsNullOrEmpty(strFilter) || m_dtCheckItem == null)
                            return;
                        // The escaped text is wrapped in % on both sides and tried against ID,
                        // pycode_chr, wbcode_chr and name, so it matches anywhere in any of them:
                        // input 50% becomes the pattern %50[%]%.
                        strFilter = m_strEscapeLikeValue(strFilter);
                        DataRow[] drs = m_dtCheckItem.Select("(check_item_id_chr like '%" + strFilter + "%' or pycode_chr like '%" + strFilter + "%' or wbcode_chr like '%" + strFilter + "%' or check_item_name_vchr like '%" + strFilter + "%')");
                        try
                        {
                            m_lstCheckItemFilter.BeginUpdate();
                            // Each search replaces the previous matches; an empty result still
                            // opens the list, just with no rows.
                            m_lstCheckItemFilter.Items.Clear();
                            ListViewItem item = null;
                            foreach (DataRow drCheckItem in drs)
                            {
                                item = new ListViewItem(new string[] { drCheckItem["check_item_name_vchr"].ToString().Trim(), drCheckItem["check_item_id_chr"].ToString().Trim() });
                                item.Tag = drCheckItem;
                                m_lstCheckItemFilter.Items.Add(item);
                            }
                        }
                        catch { }
                        finally 
                        {
                            m_lstCheckItemFilter.EndUpdate();
                        }
                        m_mthShowFilterList();
                    }
                    break;
                case Keys.Down:
                    // Down from the text box moves focus into an open, non-empty filter list at
                    // its first row; Up goes to its last row.
                    if (m_lstCheckItemFilter.Visible && m_lstCheckItemFilter.Items.Count > 0)
                    {
                        m_lstCheckItemFilter.Focus();
                        m_lstCheckItemFilter.Items[0].Focused = true;
                        m_lstCheckItemFilter.Items[0].Selected = true;
                        m_lstCheckItemFilter.Items[0].EnsureVisible();
                    }
                    break;
                case Keys.Up:
                    if (m_lstCheckItemFilter.Visible)
                    {
                        int iCount=m_lstCheckItemFilter.Items.Count;
                        if (iCount > 0)
                        {
                            m_lstCheckItemFilter.Focus();
                            m_lstCheckItemFilter.Items[iCount - 1].Focused = true;
                            m_lstCheckItemFilter.Items[iCount - 1].Selected = true;
                            m_lstCheckItemFilter.Items[iCount - 1].EnsureVisible();
                        }
                    }
                    break;
                case Keys.Escape:
                    if (m_lstCheckItemFilter.Visible)
                        m_lstCheckItemFilter.Visible = false;
                    break;
            }
        }
        #endregion
        #region ListView事件
        private void m_lstCheckItemFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handled here only while the list is shown, and every key is then marked
            // handled.
            if (!m_lstCheckItemFilter.Visible)                
                return;
            int iCount = 0;
            e.Handled = true;
            Keys enmKey = e.KeyCode;
            switch (enmKey)
            {
                case Keys.Enter:
                    if (m_lstCheckItemFilter.SelectedItems.Count > 0)
                    {
                        // The list is hidden first; the chosen DataRow then sets the ID, whose
                        // setter already fills in the name, and the name is assigned again
                        // directly.
                        m_lstCheckItemFilter.Visible = false;
                        DataRow drSelect = m_lstCheckItemFilter.SelectedItems[0].Tag as DataRow;
                        if (drSelect != null)
                        {
                            M_strCheckItemID = drSelect["check_item_id_chr"].ToString().Trim();
                            Text = drSelect["check_item_name_vchr"].ToString().Trim();
                            if (M_enmSelectType == enmSelectType.Multiple)
                            {
                                DataRow drTmp = null;
                                foreach (ListViewItem item in m_lstCheckItem.Items)
                                {
                                    drTmp = item.Tag as DataRow;
                                    // IDs are trimmed on both sides before comparing; only the
                                    // first matching item is checked and moved to the top, and
                                    // break ends the scan right after the collection changes.
                                    if (drTmp != null && drTmp["check_item_id_chr"].ToString().Trim() == M_strCheckItemID)
                                    {                                        
                                        item.Checked = true;
                                        m_lstCheckItem.Items.Remove(item);
                                        m_lstCheckItem.Items.Insert(0, item);
                                        break;
                                    }
                                }
                                // In Multiple mode the text is cleared and focus returns for the
                                // next search, while M_strCheckItemID keeps the last chosen ID.
                                Text = "";
                                m_txtBox.Focus();
                            }
                        }
                    }
                    break;
                case Keys.Down:
                    iCount=m_lstCheckItemFilter.Items.Count;
                    if (iCount > 0)
                    {
                        int iIndex = -1;
                        if (m_lstCheckItemFilter.SelectedItems != null && m_lstCheckItemFilter.SelectedItems.Count > 0)
                        {
                            iIndex = m_lstCheckItemFilter.SelectedItems[0].Index;
                        }
                        // Down wraps around: with three rows, index 2 goes to 0, and no selection
                        // (-1) also goes to 0.
                        iIndex++;
                        if (iIndex >= iCount)
                        {
                            iIndex = 0;
                        }
                        m_lstCheckItemFilter.Items[iIndex].Focused = true;
                        m_lstCheckItemFilter.Items[iIndex].Selected = true;
                        m_lstCheckItemFilter.Items[iIndex].EnsureVisible();
                    }
                    break;
                case Keys.Up:
                    iCount = m_lstCheckItemFilter.Items.Count;
                    if (iCount > 0)
                    {
                        int iIndex = -1;
                        if (m_lstCheckItemFilter.SelectedItems != null && m_lstCheckItemFilter.SelectedItems.Count > 0)
                        {
                            iIndex = m_lstCheckItemFilter.SelectedItems[0].Index;
                        }
                        else
                        {
                            // Up with nothing selected does nothing; otherwise it wraps, so index
                            // 0 goes to the last row.
                            return;
                        }
                        iIndex--;
                        if (iIndex < 0)
                        {
                            iIndex = iCount - 1;
                        }
                        m_lstCheckItemFilter.Items[iIndex].Focused = true;
                        m_lstCheckItemFilter.Items[iIndex].Selected = true;
                        m_lstCheckItemFilter.Items[iIndex].EnsureVisible();
                    }
                    break;
                case Keys.Escape:
                    if (m_lstCheckItemFilter.Visible)
                    {
                        m_lstCheckItemFilter.Visible = false;
                        m_txtBox.Focus();
                    }
                    break;
            }
        }

        private void m_lstCheckItemFilter_DoubleClick(object sender, EventArgs e)
        {
            // Double-click runs the same selection steps as Enter in the filter list.
            if (m_lstCheckItemFilter.SelectedItems.Count > 0)
            {
                m_lstCheckItemFilter.Visible = false;
                DataRow drSelect = m_lstCheckItemFilter.SelectedItems[0].Tag as DataRow;
                if (drSelect != null)
                {
                    M_strCheckItemID = drSelect["check_item_id_chr"].ToString().Trim();
                    Text = drSelect["check_item_name_vchr"].ToString().Trim();
                    if (M_enmSelectType == enmSelectType.Multiple)
                    {
                        DataRow drTmp = null;
                        foreach (ListViewItem item in m_lstCheckItem.Items)
                        {
                            drTmp = item.Tag as DataRow;
                            if (drTmp != null && drTmp["check_item_id_chr"].ToString().Trim() == M_strCheckItemID)
                            {                                
                                item.Checked = true;
                                m_lstCheckItem.Items.Remove(item);
                                m_lstCheckItem.Items.Insert(0, item);
                                break;
                            }
                        }
                        Text = "";
                        m_txtBox.Focus();
                    }
                }
            }
        }
        #endregion

        private void m_mthShowFilterList()
        {
            // Adding the list to the form's Controls moves it from this control onto the form, so
            // its location below is set in form client coordinates.
            frmParent.Controls.Add(m_lstCheckItemFilter);            
            // Screen point of this control's top-left corner. With that point at (100, 300), a
            // text box 190 wide and 21 high, and the 187 by 153 list: LeftBottom gives (100, 321),
            // RightBottom (103, 321), LeftTop (100, 146) and RightTop (103, 146), where the extra
            // 1 leaves a gap above the control.
            Point p = this.Parent.PointToScreen(this.Location);
            switch (_enmAlign)
            {
                case enmAlign.LeftBottom:
                    p.Y += m_txtBox.Height;
                    break;
                case enmAlign.RightBottom:
                    p.Y += m_txtBox.Height;
                    p.X += m_txtBox.Width - m_lstCheckItemFilter.Width;
                    break;
                case enmAlign.LeftTop:
                    p.Y -= m_lstCheckItemFilter.Height + 1;
                    break;
                case enmAlign.RightTop:
                    p.Y -= m_lstCheckItemFilter.Height + 1;
                    p.X += m_txtBox.Width - m_lstCheckItemFilter.Width;
                    break;
            }
            m_lstCheckItemFilter.Location = frmParent.PointToClient(p);
            m_lstCheckItemFilter.Visible = true;
            m_lstCheckItemFilter.BringToFront();
            // The first match is preselected and focused, so pressing Enter straight away takes
            // it; with no matches, focus stays where it is.
            if (m_lstCheckItemFilter.Items.Count > 0)
            {
                m_lstCheckItemFilter.Items[0].Selected = true;
                m_lstCheckItemFilter.Focus();
            }
        }
        /// <summary>
        /// Brackets wrap the LIKE wildcards * and % and the bracket characters themselves so they
        /// match literally, and single quotes are doubled for the quoted literal: O'Neil becomes
        /// O''Neil.
        /// </summary>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in p_strValue)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
        private void ctlLisCheckItemSelecter_Load(object sender, EventArgs e)
        {
            // FindForm returns null when the control is not yet on a form, and the filter list
            // needs this form in order to be shown.
            frmParent = this.FindForm();
        }

     
    }
}
