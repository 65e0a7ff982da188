/*
 * A lookup dialog that shows a DataTable in the grid through a DataView, filters it as the user
 * types in the toolbar box, and collects chosen rows as code/name pairs in the lower list. Rows
 * are added by double-click or Enter, and a code already in the list is ignored. On confirm, the
 * dialog writes to the target text box in one of two ways. Without a panel it inserts only the
 * joined names. With a panel it builds value objects from the list and passes them, with the panel
 * and target, to clsPublicICDTool, then inserts the text that tool returns. The filter template
 * from m_StrSearchColumns and the grid's DataView are the state shared between the setters and the
 * filter handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    public partial class frmQueryGridView : Form
    {
        /// <summary>
        /// Chooses the confirm path: null writes names only, non-null builds value objects and
        /// hands them to clsPublicICDTool with this panel.
        /// </summary>
        public Panel m_pnlICD = null;

        private bool m_blnIsCustom = false;

        /// <summary>
        /// Filled on confirm in the panel path with the listed codes and names, in list order;
        /// stays null when no panel is given.
        /// </summary>
        internal clsICDCollection_VO[] m_objICDArr = null;
        /// <summary>
        /// Chooses the separator between names in m_mthReturnName: true uses two spaces, false uses
        /// a line break.
        /// </summary>
        private bool m_blnIsReturnOneLine = false;

        /// <summary>
        /// 置返回结果是否是一行(插入单据)或多行(插入EMR)
        /// </summary>
        public bool m_BlnIsReturnOneLine
        {
            get { return m_blnIsReturnOneLine; }
            set { m_blnIsReturnOneLine = value; }
        }
        /// <summary>
        /// Receives the result text; m_mthReturnName writes nothing when this is null.
        /// </summary>
        private TextBoxBase m_txtTargetControl = null;
        /// <summary>
        /// 接受
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        public frmQueryGridView(DataTable p_dtbDataSource, TextBoxBase p_txtTarget)
        {
            InitializeComponent();

            // Keeps only the two designer columns bound to "code" and "name"; with auto-generation
            // every table column would also appear.
            m_dgwData.AutoGenerateColumns = false;

            m_txtTargetControl = p_txtTarget;

            this.m_dtbSource = p_dtbDataSource;
            if (this.m_dtbSource != null)
            {
                // The grid gets a DataView so the filter handler can cast DataSource back and set
                // RowFilter without changing the table; a null table leaves the grid unbound.
                this.m_dgwData.DataSource = new DataView(this.m_dtbSource);
            }
        }
        /// <summary>
        /// 接受
        /// </summary>
        /// <param name="p_dtbDataSource"></param>
        public frmQueryGridView(DataTable p_dtbDataSource, TextBoxBase p_txtTarget, Panel p_pnlICD)
            : this(p_dtbDataSource,p_txtTarget)
        {
            this.m_pnlICD = p_pnlICD;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p_dtbDataSource">查询集</param>
        /// <param name="p_txtTarget">发生事件的TEXT BOX</param>
        /// <param name="p_pnlICD">存在诊断的PANEL</param>
        /// <param name="p_blnIsCustom">是否是病人</param>
        public frmQueryGridView(DataTable p_dtbDataSource, TextBoxBase p_txtTarget, Panel p_pnlICD, bool p_blnIsCustom)
            : this(p_dtbDataSource, p_txtTarget, p_pnlICD)
        {
            this.m_pnlICD = p_pnlICD;
            this.m_txtTargetControl = p_txtTarget;
            this.m_blnIsCustom = p_blnIsCustom;
        }


        public DataTable m_DtbDataSource
        {
            get
            {
                return this.m_dtbSource;
            }
            set
            {
                this.m_dtbSource = value;
                if (this.m_dtbSource != null)
                {
                    // A new DataView carries no RowFilter, so text already in the filter box has
                    // no effect until it changes again.
                    this.m_dgwData.DataSource = new DataView(this.m_dtbSource);
                }
            }
        }

        DataTable m_dtbSource = null;

        /// <summary>
        /// Template with '?' marking where the typed text goes; when empty, the filter handler
        /// falls back to matching the code and name columns.
        /// </summary>
        private string m_strFilter = string.Empty;
        /// <summary>
        /// 设置可搜索的列
        /// </summary>
        public string[] m_StrSearchColumns
        {
            set
            {
                // A null or empty array keeps the previous template unchanged.
                if (value == null || value.Length == 0)
                {
                    return;
                }

                // Cleared first so a failure while building leaves the default code/name filter in
                // effect.
                m_strFilter = string.Empty;

                try
                {
                    StringBuilder l_sbdSearch = new StringBuilder(20);
                    for (int i = 0; i < value.Length; i++)
                    {
                        // Column names are inserted unquoted; {"code","pycode"} gives "code like
                        // '%?%' or pycode like '%?%'".
                        l_sbdSearch.Append(value[i]);
                        l_sbdSearch.Append(" like '%?%'");

                        if (i < value.Length - 1)
                        {
                            l_sbdSearch.Append(" or ");
                        }

                    }

                    m_strFilter = l_sbdSearch.ToString();

                }
                catch (Exception ex)
                {
                    clsLogText ltLog = new clsLogText();
                    ltLog.LogError(ex);
                    return;
                }
            }
        }

        private void m_tstbFilter_TextChanged(object sender, EventArgs e)
        {
            if (m_dtbSource != null)
            {
                try
                {
                    if (string.IsNullOrEmpty(m_tstbFilter.Text))
                    {
                        DataView l_dtv = this.m_dgwData.DataSource as DataView;
                        // Empty text clears the filter, so every row shows again.
                        l_dtv.RowFilter = string.Empty;
                    }
                    else
                    {
                        string l_strFilter = string.Empty;
                        // The typed text is escaped before being spliced into the filter
                        // expression.
                        string l_strText = m_strEscapeFilterValue(m_tstbFilter.Text);

                        if (string.IsNullOrEmpty(m_strFilter))
                        {
                            l_strFilter = "code like '%" + l_strText + "%' or name like '%" + l_strText + "%'";
                        }
                        else
                        {
                            // Every '?' is replaced; with the example template and text "ab" the
                            // filter becomes "code like '%ab%' or pycode like '%ab%'".
                            l_strFilter = m_strFilter.Replace("?", l_strText);
                        }

                        DataView l_dtv = this.m_dgwData.DataSource as DataView;
                        l_dtv.RowFilter = l_strFilter;
                    }

                }
                catch (Exception ex)
                {
                    clsLogText ltLog = new clsLogText();
                    // A bad expression, such as an unknown column name, throws from RowFilter; it
                    // is logged and the grid keeps its previous filter.
                    ltLog.LogError(ex);
                }

            }
        }

        /// <summary>
        /// 转义过滤条件中的特殊字符
        /// </summary>
        private static string m_strEscapeFilterValue(string p_strValue)
        {
            // DataView LIKE treats * and % as wildcards and brackets as escapes, so each is
            // wrapped in brackets to match literally, and a quote is doubled to stay inside the
            // literal: "50%'" becomes "50[%]''".
            StringBuilder l_sbdValue = new StringBuilder(p_strValue.Length);
            foreach (char c in p_strValue)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    l_sbdValue.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    l_sbdValue.Append("''");
                }
                else
                {
                    l_sbdValue.Append(c);
                }
            }
            return l_sbdValue.ToString();
        }

        private void m_tstbFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus to the grid and selects the first row, so Enter can add it
            // without the mouse.
            if (e.KeyCode == Keys.Down)
            {
                if (this.m_dgwData.Rows.Count > 0)
                {
                    this.m_dgwData.Focus();
                    this.m_dgwData.Rows[0].Selected = true;
                }
            }
        }

        private void m_dgwData_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; DataBoundItem is a DataRowView
            // because the source is a DataView.
            if (this.m_dgwData.SelectedRows.Count == 1)
            {
                this.m_mthAddDataToListView(this.m_dgwData.SelectedRows[0].DataBoundItem as DataRowView);
            }
        }

        private void m_dgwData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.m_dgwData.SelectedRows.Count == 1)
                {
                    this.m_mthAddDataToListView(this.m_dgwData.SelectedRows[0].DataBoundItem as DataRowView);
                }
            }
        }

        #region 事件
        /// <summary>
        /// Raised again for each deletion reported by the clsPublicICDTool created on confirm.
        /// </summary>
        public event jalmeDor.Pub.DictionaryTool.Gui.clsPublicICDTool.DeleteDiagItemHandl OnDiagItemDeleted;
        #endregion

        private void btSelect_Click(object sender, EventArgs e)
        {
            // With an empty list nothing is written, but the dialog still closes with OK.
            if (this.m_lsvSelect.Items.Count > 0)
            {
                //诊断录入
                if (this.m_pnlICD == null)
                {
                    this.m_mthReturnName();
                }
                else
                {
                    //获得选择的诊断
                    clsICDCollection_VO[] l_objSelectICDArr = new clsICDCollection_VO[this.m_lsvSelect.Items.Count];

                    // Code and name come from list sub-items 0 and 1, which m_mthAddDataToListView
                    // filled in that order.
                    for (int i = 0; i < this.m_lsvSelect.Items.Count; i++)
                    {
                        l_objSelectICDArr[i] = new clsICDCollection_VO();
                        l_objSelectICDArr[i].m_strICDCODE_VCHR = this.m_lsvSelect.Items[i].SubItems[0].Text.Trim();
                        l_objSelectICDArr[i].m_strICDNAME_VCHR = this.m_lsvSelect.Items[i].SubItems[1].Text.Trim();
                    }
                    this.m_objICDArr = l_objSelectICDArr;

                    //绑定到面板中
                    string content = string.Empty;
                    jalmeDor.Pub.DictionaryTool.Gui.clsPublicICDTool iCDTool = new jalmeDor.Pub.DictionaryTool.Gui.clsPublicICDTool();
                    iCDTool.m_mthSetICDToPanel(this.m_pnlICD, m_txtTargetControl,l_objSelectICDArr, out content);
                    // The handler is attached after m_mthSetICDToPanel returns and only forwards
                    // deletions to subscribers of this form's event.
                    iCDTool.OnDiagItemDeleted += (string strICDCode, string ICDName) =>
                    {
                        if (OnDiagItemDeleted!=null) OnDiagItemDeleted(strICDCode, ICDName);
                    };

                    // Snapshot of the panel's controls taken before the text is written to the
                    // target; if the panel is empty afterwards, the snapshot is added back below.
                    Control[] l_objControl = null;
                    if (this.m_pnlICD.Controls.Count > 0)
                    {
                        l_objControl = new Control[this.m_pnlICD.Controls.Count];
                        this.m_pnlICD.Controls.CopyTo(l_objControl, 0);
                    }

                    // A ctlRichTextBox gets the text through its own insert method at the end of
                    // its current text; other boxes use AppendText.
                    if (m_txtTargetControl is ctlRichTextBox)
                    {
                        ((ctlRichTextBox)m_txtTargetControl).m_mthInsertText(content, m_txtTargetControl.Text.Length);
                    }
                    else
                    {
                        m_txtTargetControl.AppendText(content);
                    }

                    if (this.m_pnlICD.Controls.Count == 0 && l_objControl != null && l_objControl.Length > 0)
                    {
                        this.m_pnlICD.Controls.AddRange(l_objControl);
                    }

                }

            }

            // Both paths end here with OK, so the caller can tell confirm from exit.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 返回名称
        /// </summary>
        private void m_mthReturnName()
        {
            // Only names are used, never codes; for names "A" and "B" the result is "A  B" in
            // one-line mode, or "A" and "B" on separate lines otherwise, with no trailing
            // separator.
            StringBuilder l_sbdResult = new StringBuilder(50);

            int l_intCount = this.m_lsvSelect.Items.Count;

            for (int i = 0; i < l_intCount; i++)
            {
                l_sbdResult.Append(this.m_lsvSelect.Items[i].SubItems[1].Text.Trim());
                if (i < l_intCount - 1)
                {
                    //插入单据
                    if (m_blnIsReturnOneLine)
                    {
                        l_sbdResult.Append("  ");
                    }
                    else//插入EMR
                    {
                        l_sbdResult.Append(Environment.NewLine);
                    }

                }
            }

            if (this.m_txtTargetControl != null)
            {
                if (m_txtTargetControl is ctlRichTextBox)
                {
                    ((ctlRichTextBox)m_txtTargetControl).m_mthInsertText(l_sbdResult.ToString(), m_txtTargetControl.Text.Length);
                }
                else
                {
                    m_txtTargetControl.AppendText(l_sbdResult.ToString());
                }
            }
        }

        /// <summary>
        /// Closes without setting DialogResult; a dialog opened with ShowDialog then reports
        /// Cancel.
        /// </summary>
        private void BtExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_mthAddDataToListView(DataRowView p_drvSelectedData)
        {
            if (p_drvSelectedData == null)
            {
                return;
            }

            // A linear scan on trimmed codes, so a row whose code is already listed is ignored
            // even if its name differs.
            for (int i = 0; i < m_lsvSelect.Items.Count; i++)
            {
                if (m_lsvSelect.Items[i].SubItems[0].Text.Trim() == p_drvSelectedData["code"].ToString().Trim())
                {
                    return;
                }
            }

            // Item text is the code and the first sub-item is the name, matching the two list
            // columns and the indexes read on confirm.
            ListViewItem m_item = new ListViewItem(p_drvSelectedData["code"].ToString().Trim());

            m_item.SubItems.Add(p_drvSelectedData["name"].ToString().Trim());

            m_lsvSelect.Items.Add(m_item);
        }

        #region ContextMenuStripEvent

        private void m_tsmiRemove_Click(object sender, EventArgs e)
        {
            if (this.m_lsvSelect.SelectedItems.Count > 0)
            {
                // Removes only the first selected item, even when several are selected.
                this.m_lsvSelect.Items.Remove(this.m_lsvSelect.SelectedItems[0]);
            }
        }

        #endregion

        private void m_lsvSelect_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_lsvSelect.SelectedItems.Count > 0)
            {
                this.m_lsvSelect.Items.Remove(this.m_lsvSelect.SelectedItems[0]);
            }
        }

        private void frmQueryGridView_Load(object sender, EventArgs e)
        {
            // Puts the caret in the filter box so typing filters at once.
            this.m_tstbFilter.TextBox.Select();
        }

    }
}
