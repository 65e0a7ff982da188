/*
 * Lets the user pick a report field from a tree, build query conditions on it, and save or reload
 * named sets of those conditions, while querying, printing and persistence are passed to
 * clsCtl_XMLController. A click on a level-3 tree node takes the field object from the node's Tag,
 * remembers it in m_objViewFild and reshapes the condition editor for that field's type. The
 * add-condition, print and condition-set handlers then act on that state through the controller.
 * The two text boxes get a drop-down of suggestions from m_mthSearchDept, which fetches a table
 * from the report service and filters it by the typed text into a ListView. m_Lst and the items of
 * m_lstConditionList are kept at matching indexes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Pub.Utility;

namespace Cp.Rpt.Gui
{
    public partial class frmCpReportDesigner : frmMDI_Child_Base
    {
        public string m_strSQL = "";
        public string m_strPrintName="";
        public string m_strDataSetName = "";

        /// <summary>
        /// Typed reference to the controller; it is only assigned in CreateController, which also
        /// hands the same object to the base class.
        /// </summary>
        clsCtl_XMLController m_objController;
        /// <summary>
        /// Field description of the last selected level-3 tree node; stays null until such a node
        /// is clicked, so handlers that read it only make sense after a field is chosen.
        /// </summary>
        clsViewFild m_objViewFild;
        /// <summary>
        /// One entry per line of m_lstConditionList at the same index; deletion and clearing change
        /// both together. It is created in the Load handler, so it is null before the form loads.
        /// </summary>
        public List<string> m_Lst;
        /// <summary>
        /// m_strRportFatherID holds the report id of the last field picked from the tree and is
        /// compared on the next pick to detect a report switch.
        /// </summary>
        public string m_strRportID, m_strRportFatherID;

        public frmCpReportDesigner()
        {
            InitializeComponent();
            // This call needs m_objController to be set by now, and in this class only
            // CreateController sets it.
            m_objController.m_mthShowDataToListview();
        }

        public frmCpReportDesigner(clsReports_VO report)
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            // The controller is stored twice: the typed field is used by this form's handlers, and
            // objController by the base form.
            this.m_objController = new clsCtl_XMLController();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmCpReportDesigner_Load(object sender, EventArgs e)
        {
            m_Lst = new List<string>();
        }

        private void m_comstringbool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the range choice shows the end date picker and its "至" label. The start picker
            // is shown by the tree click for date fields, and any other choice leaves visibility
            // as it is.
            if (m_comStrBoolIntDate.Text == "时间段")
            {
                m_dtpJSSJ.Visible = true;
                label2.Visible = true;
            }
            if (m_comStrBoolIntDate.Text == "时间点")
            {
                m_dtpJSSJ.Visible = false;
                label2.Visible = false;
            }
        }
        private void m_cmdAddCondition_Click(object sender, EventArgs e)
        {
            // Adding a condition does nothing until a field has been picked in the tree.
            if (m_objViewFild != null)
            {
                m_objController.m_mthAddCustomFormCondotion(m_objViewFild);
            }
        }

        private void 删除该查询条件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the same index from the list box and from m_Lst so the two stay aligned. The
            // opening handler of the context menu hides this item when nothing is selected.
            if (m_lstConditionList.Items.Count != 0)
            {
                int k = m_lstConditionList.SelectedIndex;
                m_lstConditionList.Items.Remove(m_lstConditionList.Items[k]);
                m_Lst.RemoveAt(k);
            }
        }


        /// <summary>
        /// 查询报表数据
        /// </summary>
        private void m_btnQueryData_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthShowRptData();
        }

        private void m_cmdClearCondition_Click(object sender, EventArgs e)
        {
            // Both collections are cleared so the index pairing between m_Lst and the list box
            // starts over.
            this.m_Lst.Clear();
            m_lstConditionList.Items.Clear();
        }

        private void m_btnPrintReport_Click(object sender, EventArgs e)
        {
            // Printing is skipped when no condition has been added.
            if (m_Lst.Count != 0)
            {
                m_objController.m_mthPrintRpt();//打印报表
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void 取消ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 编辑XML报表文件
        /// </summary>
        private void 打开文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the XML report editor modally; the tree is not refreshed here after it closes.
            frmEditXMLInformation frm = new frmEditXMLInformation();
            frm.ShowDialog();
        }



        /// <summary>
        /// 模糊查询
        /// </summary>
        public void m_mthSearchDept(string p_strCondition, string StringSQL, string StringSQL_vchr, ListView ListViewName, TextBox TXTBoxName)
        {
            // Fetches the table for StringSQL from the report service, filters it with a LIKE on
            // column StringSQL_vchr, and refills ListViewName with the matches. Focus then goes
            // back to TXTBoxName so typing can continue.
            DataTable dataTable = new DataTable();
            Inf_clsRptXMLSvc dataSrvc = null;
            try
            {
                dataSrvc =jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRptXMLSvc>();
                dataSrvc.m_lngGetReportString(StringSQL, out dataTable);//得到报表字符串
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                // Errors are logged, not rethrown. A table without the column leaves the list as
                // it was.
                objLogErr.LogError("连接中间件iCare.Cp.Rpt.Svc.clsRptXMLSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (dataSrvc != null)
                {
                    dataSrvc = null;
                }
            }
            if (dataTable != null && dataTable.Columns.Contains(StringSQL_vchr))
            {
                DataView dataView = new DataView(dataTable);
                // The typed text is matched anywhere in the value; for example "a%b" on name_vchr
                // becomes the filter "name_vchr like '%a[%]b%' ". A null condition is treated as
                // empty, which matches every row.
                string RelatedStatement = StringSQL_vchr + " like '%" + EscapeLikeValue(p_strCondition ?? "") + "%' ";
                dataView.RowFilter = RelatedStatement;
                try
                {
                    ListViewName.BeginUpdate();
                    ListViewName.Items.Clear();//初始化ListView
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // Each item shows the value of the filter column. For the condition-set
                        // list, the Tag is overwritten with sequence_vchr, which that list also
                        // shows as a second column.
                        ListViewItem listViewName = new ListViewItem(new string[] { dataView[i][StringSQL_vchr].ToString() });
                        listViewName.Tag = dataView[i][StringSQL_vchr].ToString();
                        if (ListViewName.Name == "m_lsvDeptList1")
                        {
                            listViewName.SubItems.Add(dataView[i]["sequence_vchr"].ToString());
                            listViewName.Tag = dataView[i]["sequence_vchr"].ToString();
                        }
                        ListViewName.Items.Add(listViewName);
                    }
                }
                finally
                {
                    ListViewName.EndUpdate();
                    // A search with no matches hides the drop-down instead of showing an empty
                    // box.
                    if (ListViewName.Items.Count == 0)
                    {
                        ListViewName.Visible = false;
                    }
                }
                TXTBoxName.Focus();
            }
        }
        /// <summary>
        /// Makes the text literal inside a DataView LIKE pattern: '*', '%', '[' and ']' are wrapped
        /// in brackets, and a single quote is doubled because the pattern sits inside a quoted
        /// string. For example, "O'Brien*" becomes "O''Brien[*]".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void m_txtCondition_Enter(object sender, EventArgs e)
        {
            // Entering the box hides any old suggestions; clicking or typing brings them back.
            m_lsvDeptList.Visible = false;
        }

        private void m_txtCondition_Click(object sender, EventArgs e)
        {
            // Only fields with related info get suggestions. That info is the query for the
            // service, and the field name is the column the typed text is matched against.
            if (m_objViewFild.m_strRelatedinfo != "")//如果有相关信息，弹出补全框
            {
                m_lsvDeptList.Visible = true;
                m_mthSearchDept(m_txtCondition.Text.Trim(), m_objViewFild.m_strRelatedinfo, m_objViewFild.m_strFildName, m_lsvDeptList, m_txtCondition);
            }
        }

        private void m_txtCondition_TextChanged(object sender, EventArgs e)
        {
            m_mthSearchDept(m_txtCondition.Text.Trim(), m_objViewFild.m_strRelatedinfo, m_objViewFild.m_strFildName, m_lsvDeptList, m_txtCondition);
        }

        private void m_txtCondition_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the suggestion list so the arrow keys can pick an item; Return
            // closes the list and keeps the typed text.
            if (e.KeyCode == Keys.Down)
            {
                m_lsvDeptList.Focus();
            }
            if (e.KeyCode == Keys.Return)
            {
                m_lsvDeptList.Visible = false;
            }
        }

        private void m_txtCondition_Leave(object sender, EventArgs e)
        {
            // When focus has moved into the suggestion list (as after pressing Down), the list
            // must stay visible, or the user could not pick from it.
            if (!m_lsvDeptList.Focused)
            {
                m_lsvDeptList.Visible = false;
            }
        }

        private void m_lsvDeptList_Leave(object sender, EventArgs e)
        {
            m_lsvDeptList.Visible = false;
        }

        private void m_lsvDeptList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return follows the same path as a double-click; that handler never reads its
                // arguments, so passing nulls works.
                m_lsvDeptList_DoubleClick(null, null);
            }
        }

        private void m_lsvDeptList_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvDeptList.SelectedItems.Count > 0)
            {
                // The list is hidden after the Text is set because setting Text raises
                // TextChanged, which is wired to m_txtCondition_Click, and that handler shows the
                // list again for fields with related info.
                m_txtCondition.Text = m_lsvDeptList.SelectedItems[0].Text;
                m_lsvDeptList.Visible = false;
            }
        }

        private void m_txtMoreConditionName_Click(object sender, EventArgs e)
        {
            // Condition-set suggestions need a current report id; until one is set, a click shows
            // nothing.
            if (m_strRportID != null )
            {
                m_lsvDeptList1.Visible = true;
                // Lists the saved condition sets of the current report. Quotes in the id are
                // doubled so they stay inside the SQL string literal, and the typed text is
                // matched against name_vchr.
                string StringSQL = "select sequence_vchr,name_vchr from t_cp_subreport where reportid_vchr='" + (this.m_strRportID ?? "").Replace("'", "''") + "'";
                m_mthSearchDept(m_txtMoreConditionName.Text.Trim(), StringSQL, "name_vchr", m_lsvDeptList1, m_txtMoreConditionName);
            }
        }

        private void m_txtMoreConditionName_Enter(object sender, EventArgs e)
        {
            m_lsvDeptList1.Visible = false;
        }

        private void m_txtMoreConditionName_TextChanged(object sender, EventArgs e)
        {
            // Unlike the click handler this runs with no id check, so a null report id is sent as
            // an empty string.
            string StringSQL = "select sequence_vchr,name_vchr from t_cp_subreport where reportid_vchr='" + (this.m_strRportID ?? "").Replace("'", "''") + "'";
            m_mthSearchDept(m_txtMoreConditionName.Text.Trim(), StringSQL, "name_vchr", m_lsvDeptList1, m_txtMoreConditionName);
        }

        private void m_txtMoreConditionName_KeyDown(object sender, KeyEventArgs e)
        {
            // Same keyboard rules as the single-condition box: Down focuses the list and Return
            // hides it.
            if (e.KeyCode == Keys.Down)
            {
                m_lsvDeptList1.Focus();
            }
            if (e.KeyCode == Keys.Return)
            {
                m_lsvDeptList1.Visible = false;
            }
        }

        private void m_txtMoreConditionName_Leave(object sender, EventArgs e)
        {
            // Keeps the list open when focus moved into it, so arrow-key selection still works.
            if (!m_lsvDeptList1.Focused)
            {
                m_lsvDeptList1.Visible = false;
            }
        }

        private void m_lsvDeptList1_Leave(object sender, EventArgs e)
        {
            m_lsvDeptList1.Visible = false;
        }

        private void m_lsvDeptList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_lsvDeptList1_DoubleClick(null, null);
            }
        }

        private void m_lsvDeptList1_DoubleClick(object sender, EventArgs e)
        {
            // Choosing a saved set lets the controller load it; the selected item's Tag holds its
            // sequence_vchr.
            if (m_lsvDeptList1.SelectedItems.Count > 0)
            {
                this.m_objController.m_mthConditonChanged();
                m_lsvDeptList1.Visible = false;
            }
        }

        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            // A new condition set must have a non-empty name before the controller saves it.
            if (this.m_txtMoreConditionName.Text != "")
                this.m_objController.m_mthAddConditon();
            else
                MessageBox.Show("请给该查询集合赋名。");
        }

        private void m_btnModify_Click(object sender, EventArgs e)
        {
            // Saving changes needs a set that is already loaded, which the controller marks with a
            // non-empty m_strSubRptSeq.
            if (this.m_objController.m_strSubRptSeq != "")
                this.m_objController.m_mthUpdateCondtioin();
        }

        private void m_cboConditioin_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_objController.m_mthConditonChanged();
        }

        private void 删除该查询集合ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthDelConditon();
        }

        private void m_listRportInfo_MouseClick(object sender, MouseEventArgs e)
        {
            // The node under the pointer is selected first, because the handlers below and the
            // controller read SelectedNode, and a plain click does not always select it.
            TreeNode curNode = m_listRportInfo.GetNodeAt(e.Location);
            if (curNode != null)
            {
                m_listRportInfo.SelectedNode = curNode;//设置鼠标点击的节点为选中的节点 
                // A level-2 node with no children yet has its data loaded by the controller. Nodes
                // that already have children are not reloaded.
                if (curNode.Level == 2 & curNode.Nodes.Count == 0)//判断某个节点是否为子报表，如果是，则将其子节点展开
                {
                   m_objController.m_mthGetRportInfoByID();
                }
                // Level-3 nodes are fields. Their grandparent's Tag is the report object, and
                // their own Tag is the field description.
                if (curNode.Level == 3)
                {
                    clsReports_VO report = (clsReports_VO)curNode.Parent.Parent.Tag;
                    // && binds tighter than ||, so this clears when the report changed while
                    // conditions exist, or whenever a set name has been typed, even for the same
                    // report.
                    if (report.m_strReportId!=m_strRportFatherID&&this.m_Lst.Count!=0 || this.m_txtMoreConditionName.Text != "")//如果切换报表，则清空控件内容
                    {
                        MessageBox.Show("报表更换，将清空编辑控件内容。");
                        this.m_txtMoreConditionName.Clear();
                        this.m_Lst.Clear();
                        this.m_lstConditionList.Items.Clear();
                    }
                    m_objViewFild = new clsViewFild();
                    m_objViewFild = (clsViewFild)(m_listRportInfo.SelectedNode.Tag);
                    // Every node down to the fourth level is reset to black so that only the newly
                    // picked field appears in red.
                    foreach (TreeNode RootNode in m_listRportInfo.Nodes)
                    {
                        foreach (TreeNode ReportNode in RootNode.Nodes)
                        {
                            foreach (TreeNode UrlNode in ReportNode.Nodes)
                            {
                                foreach (TreeNode SubNode in UrlNode.Nodes)
                                {
                                    SubNode.ForeColor = Color.Black;
                                }
                                UrlNode.ForeColor = Color.Black;
                            }
                            ReportNode.ForeColor = Color.Black;
                        }
                        RootNode.ForeColor = Color.Black;
                    }
                    m_listRportInfo.SelectedNode.ForeColor = Color.Red;//将选中的节点标红


                    if (curNode.Parent != null)
                    {
                        m_txtCondition.Clear();
                        if (m_objViewFild.m_strFildType != "string")
                        {
                            m_lsvDeptList.Visible = false;
                        }
                        l_lblname1.Text = m_objViewFild.m_strFildexplanation;

                        // The type is upper-cased, so "int" and "INT" both match. Each case fills
                        // the operator list, clears its text and sets which input controls show. A
                        // type not listed here leaves the editor as the previous field set it.
                        switch (m_objViewFild.m_strFildType.ToUpper())//判断查询条件栏的字段类型,并做出相应的改变
                        {
                            #region

                            // Numeric fields take a comparison operator plus the typed value; the
                            // date pickers are hidden.
                            case "INT":
                                lblLongTextConditionType.Text = "数字类型查询条件：";
                                m_comStrBoolIntDate.Items.Clear();
                                m_comStrBoolIntDate.Text = "";
                                m_comStrBoolIntDate.Items.Add(">");
                                m_comStrBoolIntDate.Items.Add(">=");
                                m_comStrBoolIntDate.Items.Add("=");
                                m_comStrBoolIntDate.Items.Add("<");
                                m_comStrBoolIntDate.Items.Add("<=");
                                m_comStrBoolIntDate.Visible = true;
                                m_txtCondition.Visible = true;
                                m_dtpKSSJ.Visible = false;
                                m_dtpJSSJ.Visible = false;
                                label2.Visible = false;
                                break;

                            case "NUMBER":
                                lblLongTextConditionType.Text = "数字类型查询条件：";
                                m_comStrBoolIntDate.Items.Clear();
                                m_comStrBoolIntDate.Text = "";
                                m_comStrBoolIntDate.Items.Add(">");
                                m_comStrBoolIntDate.Items.Add(">=");
                                m_comStrBoolIntDate.Items.Add("=");
                                m_comStrBoolIntDate.Items.Add("<");
                                m_comStrBoolIntDate.Items.Add("<=");
                                m_comStrBoolIntDate.Visible = true;
                                m_txtCondition.Visible = true;
                                m_dtpKSSJ.Visible = false;
                                m_dtpJSSJ.Visible = false;
                                label2.Visible = false;
                                break;

                            // Text fields offer contains, ends with, starts with and equals, with
                            // the value typed in the text box.
                            case "STRING":
                                lblLongTextConditionType.Text = "字符类型查询条件：";
                                m_comStrBoolIntDate.Items.Clear();
                                m_comStrBoolIntDate.Items.Add("内容包含");
                                m_comStrBoolIntDate.Text = "";
                                m_comStrBoolIntDate.Items.Add("内容结尾是");
                                m_comStrBoolIntDate.Items.Add("内容开头是");
                                m_comStrBoolIntDate.Items.Add("内容是");
                                m_comStrBoolIntDate.Visible = true;
                                m_txtCondition.Visible = true;
                                m_dtpKSSJ.Visible = false;
                                m_dtpJSSJ.Visible = false;
                                label2.Visible = false;
                                break;
                            case "VARCHAR2":
                                lblLongTextConditionType.Text = "字符类型查询条件：";
                                m_comStrBoolIntDate.Items.Clear();
                                m_comStrBoolIntDate.Items.Add("内容包含");
                                m_comStrBoolIntDate.Text = "";
                                m_comStrBoolIntDate.Items.Add("内容结尾是");
                                m_comStrBoolIntDate.Items.Add("内容开头是");
                                m_comStrBoolIntDate.Items.Add("内容是");
                                m_comStrBoolIntDate.Visible = true;
                                m_txtCondition.Visible = true;
                                m_dtpKSSJ.Visible = false;
                                m_dtpJSSJ.Visible = false;
                                label2.Visible = false;
                                break;
                            // Boolean fields need only yes or no from the combo, so the value text
                            // box is hidden.
                            case "BOOL":
                                lblLongTextConditionType.Text = "布尔类型查询条件：";
                                m_comStrBoolIntDate.Items.Clear();
                                m_comStrBoolIntDate.Text = "";
                                m_comStrBoolIntDate.Items.Add("是");
                                m_comStrBoolIntDate.Items.Add("不是");
                                m_comStrBoolIntDate.Visible = true;
                                m_txtCondition.Visible = false;
                                m_dtpKSSJ.Visible = false;
                                m_dtpJSSJ.Visible = false;
                                label2.Visible = false;
                                break;
                            // Date fields start with only the start picker; choosing the range
                            // item in the combo shows the end picker through its
                            // SelectedIndexChanged handler.
                            case "DATE":
                                lblLongTextConditionType.Text = "日期类型查询条件：";
                                m_comStrBoolIntDate.Items.Clear();
                                m_comStrBoolIntDate.Text = "";
                                m_comStrBoolIntDate.Items.Add("时间点");
                                m_comStrBoolIntDate.Items.Add("时间段");
                                m_comStrBoolIntDate.Visible = true;
                                m_txtCondition.Visible = false;
                                m_dtpKSSJ.Visible = true;
                                m_dtpJSSJ.Visible = false;
                                label2.Visible = false;
                                break;

                            case "DATETIME":
                                lblLongTextConditionType.Text = "日期类型查询条件：";
                                m_comStrBoolIntDate.Items.Clear();
                                m_comStrBoolIntDate.Text = "";
                                m_comStrBoolIntDate.Items.Add("时间点");
                                m_comStrBoolIntDate.Items.Add("时间段");
                                m_comStrBoolIntDate.Visible = true;
                                m_txtCondition.Visible = false;
                                m_dtpKSSJ.Visible = true;
                                m_dtpJSSJ.Visible = false;
                                label2.Visible = false;
                                break;
                            #endregion

                        }
                        // Stored only after the editor is set up, so the next level-3 click can
                        // compare its report against this one.
                        this.m_strRportFatherID = report.m_strReportId;//将父节点ID赋值，以判断报表是否切换
                    }
                }
            }
        }

        private void m_listRportInfo_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

        }

        private void 查询条件列表_Opening(object sender, CancelEventArgs e)
        {
            // The delete item is shown only when a condition line is selected, so deletion always
            // has a valid index to remove.
            if (m_lstConditionList.SelectedItem == null)
            {
                this.删除该查询条件ToolStripMenuItem.Visible = false;
                return;
            }
            else
            {
                this.删除该查询条件ToolStripMenuItem.Visible = true;
            }
        }
    }
}
