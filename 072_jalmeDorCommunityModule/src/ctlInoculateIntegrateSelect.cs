/*
 * Builds an ad-hoc search over child immunization records from a tree of searchable fields, an
 * input panel for text, number or date conditions, a list of collected conditions and a result
 * list. Selecting a tree node reads the clsDataSearchesType in its Tag and shows the matching
 * input panel. Adding a condition turns the panel's inputs into a SQL fragment with '?'
 * placeholders and a readable description, stores both in a list item whose Tag snapshots the
 * inputs, and appends the parameter values to the controller's m_arlParamList. Querying joins all
 * fragments with " and " and passes the text to the controller. Parameter values must stay in the
 * same order as the placeholders across the condition list. Double-clicking a result opens the
 * child's detail control through the main form.
 */
#region 命名空间引用

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

#endregion

namespace jalmeDor.CommunityModule
{
    public partial class ctlInoculateIntegrateSelect : System.Windows.Forms.UserControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 私有成员
        /// <summary>
        /// Created in the constructor with this control passed in; it supplies the field
        /// descriptors for the tree, owns the shared parameter list m_arlParamList, runs the query
        /// and edits the condition list.
        /// </summary>
        clsCtl_InoculateIntegrateSelect m_objController;
        #endregion
        #region Windows 窗体设计器生成的代码
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// These controls are internal rather than private, so other types in this assembly can
        /// read and fill them.
        /// </summary>
        internal System.Windows.Forms.TreeView m_tvwCondition;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpEndDate;
        internal ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpStartdDate;
        private System.Windows.Forms.Panel m_pnlString;
        private System.Windows.Forms.Panel m_pnlDate;
        private System.Windows.Forms.Panel m_pnlData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_cboStringCondition;
        private System.Windows.Forms.TextBox m_txtContent;
        private System.Windows.Forms.TextBox m_txtStart;
        private System.Windows.Forms.ComboBox m_cboDataCondition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox m_cboDateCondition;
        private System.Windows.Forms.Button m_btnAddCondition;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button m_btnSelect;
        internal System.Windows.Forms.ListView m_lvResult;
        private System.Windows.Forms.Button m_btnClearCondition;
        private System.Windows.Forms.Label m_lblRange;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ColumnHeader m_colChildCode;
        private System.Windows.Forms.ColumnHeader m_colChildName;
        private System.Windows.Forms.ColumnHeader m_colSex;
        private System.Windows.Forms.ColumnHeader m_colBirthDat;
        private System.Windows.Forms.ColumnHeader m_colImmunityCard;
        private System.Windows.Forms.ColumnHeader m_colCenIn;
        private System.Windows.Forms.ColumnHeader m_colArea;
        private System.Windows.Forms.ColumnHeader m_colFatherName;
        private System.Windows.Forms.ColumnHeader m_colMotherName;
        private System.Windows.Forms.ColumnHeader m_colPhoneNum;
        private System.Windows.Forms.ColumnHeader m_colHomeAddress;
        private System.Windows.Forms.ListView m_lstContion;
        private System.Windows.Forms.TextBox m_txtEnd;
        private Button m_txtExit;
        internal Label label3;
        private ImageList imageList1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tStripDelete;
        private ToolStripMenuItem tStripUpdate;
        private ToolStripMenuItem tStripClear;

        /// <summary>
        /// The order of these steps matters: the controls must exist before the controller is built
        /// around them, and the tree can only be filled once the controller exists, because each
        /// node's Tag comes from the controller.
        /// </summary>
        public ctlInoculateIntegrateSelect()
        {
            InitializeComponent();
            // The controller receives this control at construction.
            m_objController = new clsCtl_InoculateIntegrateSelect(this);
            // Fills the field tree once; after this the condition choices are fixed for the life
            // of the control.
            m_mthLoadTreeView();
        }
        #endregion

        #region IWorkItem 成员

        public void Activate()
        {
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Detaches the control from its parent form and disposes it; the Exit button calls this,
        /// so closing the module ends its life rather than hiding it.
        /// </summary>
        public void Exit()
        {
            Form frm = this.FindForm();
            frm.Controls.Remove(this);
            this.Dispose();
        }

        /// <summary>
        /// The module is identified by its control Name, which the designer sets to the class name.
        /// </summary>
        public string ItemName
        {
            get
            {
                return this.Name;
            }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The title shown for the work item is the AccessibleDescription set in the designer, not
        /// the Text property.
        /// </summary>
        public string Title
        {
            get
            {
                return this.AccessibleDescription;
            }
        }

        #endregion


        public void onKeyDown(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Builds a single root node with one child per searchable field of the child record; only
        /// the children carry a Tag, so selecting the root does nothing further.
        /// </summary>
        private void m_mthLoadTreeView()
        {
            // The root node has no Tag, so AfterSelect and Add Condition both return early for it.
            TreeNode tn = new TreeNode("计免儿童资料", 1, 1);
            // Each child's Tag is filled below with a descriptor holding the table, a description
            // of the form "root<<field", the column expression and a data type; only "string" and
            // "date" are passed here, and the type decides which input panel appears.
            TreeNode[] treeNodes = { 
                                    new TreeNode("免疫卡号", 1, 3),new TreeNode("儿童编号", 1, 3),new TreeNode("儿童姓名", 1, 3),
                                    new TreeNode("性别", 1, 3),new TreeNode("出生日期", 1, 3),new TreeNode("在册情况", 1, 3),
                                    new TreeNode("父亲", 1, 3),new TreeNode("母亲", 1, 3),new TreeNode("户口地址", 1, 3),
                                    new TreeNode("家庭住址", 1, 3),new TreeNode("通讯地址", 1, 3),new TreeNode("家庭电话", 1, 3),
                                    new TreeNode("儿童区域划分", 1, 3),new TreeNode("户籍属性", 1, 3)
                                   };
            //免疫卡号
            treeNodes[0].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<免疫卡号", "t.immunitycard_vchr", "string"); ;
            //儿童编号
            treeNodes[1].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<儿童编号", "t.childcode_vchr", "string"); ;
            //儿童姓名
            treeNodes[2].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<儿童姓名", "t.childname_vchr", "string"); ;
            //性别
            treeNodes[3].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<性别", "t.childsex_vchr", "string"); ;
            //出生日期
            treeNodes[4].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<出生日期", "t.birthday_dat", "date"); ;
            //在册情况
            treeNodes[5].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<在册情况", "caseinname", "string"); ;
            //父亲
            treeNodes[6].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<父亲", "t.fathername_vchr", "string"); ;
            //母亲
            treeNodes[7].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<母亲", "t.mothername_vchr", "string"); ;
            //户口地址
            treeNodes[8].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<户口地址", "t.censusaddress_vchr", "string"); ;
            //家庭住址
            treeNodes[9].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<家庭住址", "t.homeaddress_vchr", "string"); ;
            //通讯地址
            treeNodes[10].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<通讯地址", "t.communicateaddress_vchr", "string"); ;
            //家庭电话
            treeNodes[11].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<家庭电话", "t.homephone_vchr", "string"); ;
            //儿童区域划分  
            treeNodes[12].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<儿童区域划分", "areacoveragename", "string"); ;
            //户籍属性  
            treeNodes[13].Tag = m_objController.m_objGetDateSearchesType("t_cs_childinfo", "计免儿童资料<<户籍属性", "nativeattributename", "string"); ;
            // The children are attached after their Tags are set, so every node is complete when
            // it enters the tree.
            tn.Nodes.AddRange(treeNodes);
            m_tvwCondition.Nodes.Add(tn);
            // The tree is expanded so that every field can be picked without opening the root
            // first.
            tn.ExpandAll();
        }

        #region 设置条件


        /// <summary>
        /// 设置条件 
        /// </summary>
        /// <param name="m_strField">字段名</param>
        /// <param name="strSql">查询sql语句</param>
        /// <param name="p_objParamArr">参数数组</param>
        /// <param name="m_strChineField">汉语字段名</param>
        /// <param name="m_strChineSql">汉语查询sql语句</param>
        private void m_mthCondition(string m_strField, ref string strSql, ref object[] p_objParamArr, string m_strChineField, ref string m_strChineSql, ref clsDataSearch m_objSearch)
        {
            // Slot 0 is set to a non-null object at the start, so the caller always has a first
            // parameter to add; slot 1 stays null unless a range condition fills it, and the
            // caller uses that null to decide whether to add a second value. When a required input
            // is empty, strSql and m_strChineSql stay empty and the caller drops the condition.
            p_objParamArr[0] = new object();

            // The three panels overlap in the same area, so the first visible one in the order
            // string, date, number decides how the inputs are read.
            if (m_pnlString.Visible == true)
            {
                if (m_cboStringCondition.Text != "")
                {
                    if (m_txtContent.Text != "")
                    {
                        m_objSearch.m_strPanelName = "m_pnlString";
                        m_objSearch.m_strComboxName = "m_cboStringCondition";
                        m_objSearch.m_strComboxContent = m_cboStringCondition.Text;
                        m_objSearch.m_strText1 = m_txtContent.Text;
                        // A combo text that is typed in and matches no case leaves strSql empty,
                        // so no condition is added. For example, field t.childname_vchr with
                        // "内容包含" and text "Li" gives "t.childname_vchr like ? " with the parameter
                        // "%Li%".
                        switch (m_cboStringCondition.Text)
                        {
                            case "内容是":
                                // The fragment ends with a space so that the " and " joins made in
                                // m_btnSelect_Click stay well formed.
                                strSql = strSql + m_strField + " = ? ";
                                p_objParamArr[0] = m_txtContent.Text;
                                m_strChineSql = m_strChineField + " 等于" + m_txtContent.Text;
                                break;
                            case "内容开头是":
                                strSql = strSql + m_strField + " like ? ";
                                // The wildcard goes into the parameter value rather than into the
                                // SQL text, so the fragment keeps a single '?' placeholder.
                                p_objParamArr[0] = m_txtContent.Text + "%";
                                m_strChineSql = m_strChineField + " 内容开头是" + m_txtContent.Text;
                                break;
                            case "内容包含":
                                strSql = strSql + m_strField + " like ? ";
                                p_objParamArr[0] = "%" + m_txtContent.Text + "%";
                                m_strChineSql = m_strChineField + " 内容包含" + m_txtContent.Text;
                                break;
                            case "内容结尾是":
                                strSql = strSql + m_strField + " like ? ";
                                p_objParamArr[0] = "%" + m_txtContent.Text;
                                m_strChineSql = m_strChineField + " 内容结尾是" + m_txtContent.Text;
                                break;
                        }
                    }
                    else
                    {
                        // Only a message is shown here; strSql stays empty, and the caller returns
                        // without adding anything.
                        System.Windows.Forms.MessageBox.Show("请将内容填写完整");
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请将内容填写完整");
                }
            }
            else if (m_pnlDate.Visible == true)
            {
                // In date mode an empty condition combo produces no message; the description stays
                // empty and the caller silently discards the condition.
                if (m_cboDateCondition.Text != "")
                {
                    m_objSearch.m_strPanelName = "m_pnlDate";
                    m_objSearch.m_strComboxName = "m_cboDateCondition";
                    m_objSearch.m_strComboxContent = m_cboDateCondition.Text;
                    m_objSearch.m_strText1 = m_dtpStartdDate.Text;
                    // The visibility of the end picker, not the combo text, decides between a
                    // range and a single date; it is toggled by the date combo's
                    // SelectedIndexChanged handler.
                    if (m_dtpEndDate.Visible == true)
                    {
                        m_objSearch.m_strText2 = m_dtpEndDate.Text;
                        if (m_dtpStartdDate.Text != "" && m_dtpEndDate.Text != "")
                        {
                            // Convert.ToDateTime throws on text that does not parse;
                            // m_blnCheckCondition checks this beforehand for the birth-date node.
                            DateTime datStart = Convert.ToDateTime(m_dtpStartdDate.Text);
                            DateTime datEnd = Convert.ToDateTime(m_dtpEndDate.Text);
                            // Both dates are passed as DateTime parameters, so "between ? and ?"
                            // consumes slots 0 and 1 in that order.
                            strSql = strSql + m_strField + " between ? and ? ";
                            p_objParamArr[0] = datStart;
                            p_objParamArr[1] = new object();
                            p_objParamArr[1] = datEnd;
                            // The readable text formats dates as dd/MM/yyyy; for example,
                            // 2020-03-05 to 2020-06-30 reads as 05/03/2020 与 30/06/2020 之间.
                            m_strChineSql = m_strChineField + "在" + datStart.ToString("dd/MM/yyyy") + "与" + datEnd.ToString("dd/MM/yyyy") + "之间";
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("请将内容填写完整");
                        }
                    }
                    else
                    {
                        // The empty m_strText2 in the snapshot is what later tells
                        // m_mthShowAndFillControl to hide the end picker.
                        m_objSearch.m_strText2 = "";
                        if (m_dtpStartdDate.Text != "")
                        {
                            DateTime datStart = Convert.ToDateTime(m_dtpStartdDate.Text);
                            strSql = strSql + m_strField + "= ? ";
                            p_objParamArr[0] = datStart;
                            m_strChineSql = m_strChineField + "等于" + datStart.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("请将内容填写完整");
                        }
                    }
                }
            }
            else if (m_pnlData.Visible == true)
            {
                // Numeric mode follows the same pattern, but its values are passed as strings
                // straight from the text boxes.
                if (m_cboDataCondition.Text != "")
                {
                    m_objSearch.m_strPanelName = "m_pnlData";
                    m_objSearch.m_strComboxName = "m_cboDataCondition";
                    m_objSearch.m_strComboxContent = m_cboDataCondition.Text;
                    m_objSearch.m_strText1 = m_txtStart.Text;
                    // A visible end box means range mode, which becomes two bounds with inclusive
                    // comparisons.
                    if (m_txtEnd.Visible == true)
                    {
                        m_objSearch.m_strText2 = m_txtEnd.Text;
                        if (m_txtStart.Text != "" && m_txtEnd.Text != "")
                        {
                            // For example, field X with a start of 3 and an end of 7 gives "X>= ?
                            // and X<= ? " with the parameters "3" and "7".
                            strSql = strSql + m_strField + ">= ? and " + m_strField + "<= ? ";
                            p_objParamArr[0] = m_txtStart.Text;
                            p_objParamArr[1] = new object();
                            p_objParamArr[1] = m_txtEnd.Text;
                            m_strChineSql = m_strChineField + "大于等于" + m_txtStart.Text + " 并且 " + m_strChineField + "小于等于" + m_txtEnd.Text;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("请将内容填写完整");
                        }
                    }
                    else
                    {
                        // Single-value mode records an empty second text so that the snapshot
                        // restores without the end box.
                        m_objSearch.m_strText2 = "";
                        if (m_txtStart.Text != "")
                        {
                            // The combo text picks the SQL operator; "范围" has no case here,
                            // because range input goes through the visible end box above.
                            switch (m_cboDataCondition.Text)
                            {
                                case "等于":
                                    strSql = strSql + m_strField + "= ? ";
                                    p_objParamArr[0] = m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "等于" + m_txtStart.Text;
                                    break;
                                case "大于":
                                    strSql = strSql + m_strField + "> ? ";
                                    p_objParamArr[0] = m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "大于" + m_txtStart.Text;
                                    break;
                                case "大于等于":
                                    strSql = strSql + m_strField + ">= ? ";
                                    p_objParamArr[0] = m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "大于等于" + m_txtStart.Text;
                                    break;
                                case "小于":
                                    strSql = strSql + m_strField + "< ? ";
                                    p_objParamArr[0] = m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "小于" + m_txtStart.Text;
                                    break;
                                case "小于等于":
                                    strSql = strSql + m_strField + "<= ? ";
                                    p_objParamArr[0] = m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "小于等于" + m_txtStart.Text;
                                    break;
                                case "不等于":
                                    strSql = strSql + m_strField + "!= ? ";
                                    p_objParamArr[0] = m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "不等于" + m_txtStart.Text;
                                    break;
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("请将内容填写完整");
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请将内容填写完整");
                }
            }
        }
        #endregion

        #region 获得字段和控件设置
        /// <summary>
        /// Runs when a tree node is selected: resets all inputs and shows the panel that matches
        /// the node's data type.
        /// </summary>
        private void m_tvwCondition_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes without a descriptor, such as the root, return before any input is cleared.
            clsDataSearchesType objContent = m_tvwCondition.SelectedNode.Tag as clsDataSearchesType;
            if (objContent == null)
            {
                return;
            }
            m_cboDataCondition.Text = "";
            m_cboDateCondition.Text = "";
            m_cboStringCondition.Text = "";
            m_txtContent.Text = "";
            m_txtStart.Text = "";
            m_txtEnd.Text = "";
            // The date pickers are reset to their empty mask text rather than "", matching the
            // "0000年90月90日" mask set in the designer.
            m_dtpStartdDate.Text = "    年  月  日";
            m_dtpEndDate.Text = "    年  月  日";
            // A data type other than these three leaves the panel visibility as it was.
            if (objContent.m_strDataType == "string")
            {
                m_pnlData.Visible = false;
                m_pnlString.Visible = true;
                m_pnlDate.Visible = false;
            }
            else if (objContent.m_strDataType == "int")
            {
                m_pnlData.Visible = true;
                m_pnlString.Visible = false;
                m_pnlDate.Visible = false;
            }
            else if (objContent.m_strDataType == "date")
            {
                m_pnlData.Visible = false;
                m_pnlString.Visible = false;
                m_pnlDate.Visible = true;
            }
        }
        #endregion

        #region 添加条件
        /// <summary>
        /// Turns the current inputs into one entry of the condition list and appends its parameter
        /// values to the controller's shared list.
        /// </summary>
        private void m_btnAddCondition_Click(object sender, EventArgs e)
        {

            // Returns quietly when no node is selected.
            if (m_tvwCondition.SelectedNode == null)
                return;
            ListViewItem variate;
            // A null Tag, as on the root node, casts to null and is caught just below.
            clsDataSearchesType strText = (clsDataSearchesType)m_tvwCondition.SelectedNode.Tag;
            clsDataSearch m_objSearch = new clsDataSearch();
            if (strText == null)
            {
                return;
            }
            ///符合条件的可以添加成功
            if (m_blnCheckCondition())
            {
                // The stored description "计免儿童资料<<免疫卡号" is cut down to the part after the last '<'
                // for display, here "免疫卡号".
                string m_strChineField = strText.m_strTableFieldDesc;
                m_strChineField = m_strGetDesc(m_strChineField);
                string m_strField = strText.m_strFieldName;
                string strSql = "";
                string m_strChineSql = "";
                // Two slots, because a condition uses at most two placeholders.
                object[] p_objParamArr = new object[2];
                m_mthCondition(m_strField, ref strSql, ref p_objParamArr, m_strChineField, ref m_strChineSql, ref m_objSearch);
                // The parameter list is created lazily on the first add, so it stays null until
                // some condition has been attempted.
                if (m_objController.m_arlParamList == null)
                    m_objController.m_arlParamList = new ArrayList();
                // An empty result means m_mthCondition rejected the input; no item or parameter is
                // added, which keeps the list items and parameter values in step.
                if (string.IsNullOrEmpty(strSql) || string.IsNullOrEmpty(m_strChineSql))
                {
                    return;
                }
                // Column 0 holds the readable text used for duplicate checks, column 1 the SQL
                // fragment that the query joins, and column 2 the full field description; the Tag
                // keeps the input snapshot.
                variate = new ListViewItem(new string[] { m_strChineSql, strSql, strText.m_strTableFieldDesc });
                variate.Tag = m_objSearch;
                // A condition whose readable text already exists in the list is dropped together
                // with its parameters, so the parameter list never gets values without a matching
                // fragment.
                if (!isExists(m_lstContion, variate))
                {
                    m_lstContion.Items.Add(variate);
                    // Values are appended in placeholder order: slot 0, then slot 1 only for range
                    // conditions.
                    m_objController.m_arlParamList.Add(p_objParamArr[0]);
                    if (p_objParamArr[1] != null)
                        m_objController.m_arlParamList.Add(p_objParamArr[1]);
                }
            }
            else
                MessageBox.Show("所输入的条件不符合要求，条件不被接纳，请按要求输入条件", "计划免疫综合查询",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        #endregion

        #region 检验条件是否符合要求
        /// <summary>
        /// Only the birth-date node is checked: its start date must parse, and the end date must
        /// also parse when the combo text is "范围"; every other node passes.
        /// </summary>
        private bool m_blnCheckCondition()
        {
            // The check is keyed on the node's display text, so renaming that tree node would turn
            // it off.
            if (m_tvwCondition.SelectedNode.Text == "出生日期")
            {
                if (!m_blnCanChange(m_dtpStartdDate.Text)) return false;
                if (m_cboDateCondition.Text == "范围")
                    if (!m_blnCanChange(m_dtpEndDate.Text)) return false;
                return true;
            }
            return true;
        }
        #endregion

        #region 是否可以转换日期
        /// <summary>
        /// Returns whether the text parses as a date under the current culture; the parsed value
        /// itself is discarded.
        /// </summary>
        private bool m_blnCanChange(string p_strCondition)
        {
            DateTime p_datCondition;
            return DateTime.TryParse(p_strCondition, out p_datCondition);
        }
        #endregion

        #region 判断添加的条件是否已经存在

        /// <summary>
        /// Compares only the first column, the readable description, of each existing item; two
        /// conditions with the same wording count as duplicates.
        /// </summary>
        private bool isExists(ListView p_lstCondition, ListViewItem p_lvwCondition)
        {
            for (int i = 0; i < p_lstCondition.Items.Count; i++)
            {
                if (p_lstCondition.Items[i].Text == p_lvwCondition.Text)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 获得括号里面的内容
        /// <summary>
        /// Returns the text after the last '&lt;'. With no '&lt;', LastIndexOf gives -1, so
        /// Substring(0) returns the whole string unchanged.
        /// </summary>
        private string m_strGetDesc(string strDesc)
        {
            int startIndex = strDesc.LastIndexOf('<');
            return strDesc.Substring(startIndex + 1).ToString();
        }
        #endregion

        #region 数值 选择范围 显示隐藏事件

        /// <summary>
        /// Index 1 is "范围" in the numeric combo's item order, so only that choice shows the end box
        /// and the "~" label.
        /// </summary>
        private void m_cboDataCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboDataCondition.SelectedIndex == 1)
            {
                m_txtEnd.Visible = true;
                m_lblRange.Visible = true;
            }
            else
            {
                m_txtEnd.Visible = false;
                m_lblRange.Visible = false;
            }
        }
        #endregion

        #region  日期 选择范围 显示隐藏事件

        /// <summary>
        /// Same idea for the date combo, where index 1 is "范围".
        /// </summary>
        private void m_cboDateCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboDateCondition.SelectedIndex == 1)
            {
                m_dtpEndDate.Visible = true;
                label6.Visible = true;
                label4.Visible = true;
            }
            else
            {
                m_dtpEndDate.Visible = false;
                label6.Visible = false;
                label4.Visible = false;
            }
        }
        #endregion       
        #region 打开保存的条件
        /// <summary>
        /// Restores a saved clsDataSearch snapshot into the input panel: it picks the panel by the
        /// stored panel name and refills the combo text and inputs.
        /// </summary>
        internal void m_mthShowAndFillControl(clsDataSearch objDataSearch)
        {
            if (objDataSearch.m_strPanelName == "m_pnlData")
            {
                m_pnlData.Visible = true;
                m_pnlDate.Visible = false;
                m_pnlString.Visible = false;
                m_cboDataCondition.Text = objDataSearch.m_strComboxContent;
                m_txtStart.Text = objDataSearch.m_strText1;
                // A non-empty second text means the snapshot was a range, so the end box is shown
                // and filled; otherwise it is hidden, which puts m_mthCondition back into
                // single-value mode.
                if (objDataSearch.m_strText2 != "" && !string.IsNullOrEmpty(objDataSearch.m_strText2))
                {
                    m_txtEnd.Visible = true;
                    m_txtEnd.Text = objDataSearch.m_strText2;
                }
                else
                {
                    m_txtEnd.Visible = false;
                }
            }
            else if (objDataSearch.m_strPanelName == "m_pnlString")
            {
                m_pnlData.Visible = false;
                m_pnlDate.Visible = false;
                m_pnlString.Visible = true;
                m_cboStringCondition.Text = objDataSearch.m_strComboxContent;
                m_txtContent.Text = objDataSearch.m_strText1;
            }
            else if (objDataSearch.m_strPanelName == "m_pnlDate")
            {
                m_pnlData.Visible = false;
                m_pnlDate.Visible = true;
                m_pnlString.Visible = false;
                m_cboDateCondition.Text = objDataSearch.m_strComboxContent;
                m_dtpStartdDate.Text = objDataSearch.m_strText1;
                if (objDataSearch.m_strText2 != "" && !string.IsNullOrEmpty(objDataSearch.m_strText2))
                {
                    m_dtpEndDate.Visible = true;
                    m_dtpEndDate.Text = objDataSearch.m_strText2;
                }
                else
                {
                    m_dtpEndDate.Visible = false;
                }
            }
        }
        #endregion 
        /// <summary>
        /// Builds the WHERE text from column 1 of every condition item, in list order, which has to
        /// match the order of the values in m_arlParamList.
        /// </summary>
        private void m_btnSelect_Click(object sender, EventArgs e)
        {
            //没有条件时 不能查询
            string txt = null;
            if (m_lstContion.Items.Count > 0)
            {

                for (int i = 0; i < m_lstContion.Items.Count; i++)
                {
                    // txt starts as null and null concatenates as empty, so two items A and B give
                    // " and A and B"; each fragment therefore starts with " and ".
                    txt = txt + " and " + m_lstContion.Items[i].SubItems[1].Text;
                }
                m_objController.m_lngQuertChildInoculate(txt);
            }
            else
            {
                MessageBox.Show("请添加条件", "综合查询", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The delete, modify and clear menu items all go to the same controller method and pass 1,
        /// 2 or 3 respectively to select the action.
        /// </summary>
        private void tStripDelete_Click(object sender, EventArgs e)
        {
            m_objController.m_mthUpdateDeleteListView(m_lstContion, 1);
        }

        private void tStripUpdate_Click(object sender, EventArgs e)
        {
            m_objController.m_mthUpdateDeleteListView(m_lstContion, 2);
        }

        private void tStripClear_Click(object sender, EventArgs e)
        {
            m_objController.m_mthUpdateDeleteListView(m_lstContion, 3);
            // Clearing the condition list also empties the parameter values, keeping the two in
            // step.
            m_objController.m_arlParamList.Clear();
        }

        /// <summary>
        /// The clear button reuses the context-menu clear handler, so both paths behave the same.
        /// </summary>
        private void m_btnClearCondition_Click(object sender, EventArgs e)
        {
            tStripClear_Click(sender, e);
        }

        /// <summary>
        /// Opens the selected result's child in the detail module; does nothing when no row is
        /// selected.
        /// </summary>
        private void m_lvResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_lvResult.SelectedItems == null || m_lvResult.SelectedItems.Count == 0)
            {
                return;
            }
            ctlChildInoculateInfo ctlChildInoculateInfo_Child = null;
            CommunitySystem.clsCtl_Public objPublic = new jalmeDor.CommunitySystem.clsCtl_Public();
            // Asks the main form, through reflection, for an existing "ctlChildInoculateInfo"
            // module, so an open one can be reused instead of adding a duplicate.
            ctlChildInoculateInfo_Child =
            (ctlChildInoculateInfo)objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
            "m_iwiReturnOpenModule", "ctlChildInoculateInfo", this.FindForm());
            if (ctlChildInoculateInfo_Child != null)
            {
                // The row's Tag is read with 'as', so a Tag of another type passes null to the
                // detail control.
                ctlChildInoculateInfo_Child.M_objCurrentChild = m_lvResult.SelectedItems[0].Tag as clsChildBaseMinInfo_VO;               
            }
            else
            {
                // When nothing comes back, a new detail control is created and given the selected
                // child.
                ctlChildInoculateInfo_Child = new ctlChildInoculateInfo();
                ctlChildInoculateInfo_Child.M_objCurrentChild = m_lvResult.SelectedItems[0].Tag as clsChildBaseMinInfo_VO;
            }
            // Whether reused or new, the control is handed to the main form's m_mthShowIWorkItem
            // to be displayed.
            objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", 
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_mthShowIWorkItem", 
                 ctlChildInoculateInfo_Child, 
                 this.FindForm());
        }



        /// <summary>
        /// Returns the index of the first row whose first column equals the module name, or -1 when
        /// there is no match or the list is empty.
        /// </summary>
        internal int m_intFindOpenModule(string p_strModuleName, ListView p_lvOpenList)
        {
            if (p_lvOpenList.Items.Count > 0)
            {
                for (int i = 0; i < p_lvOpenList.Items.Count; i++)
                {
                    if (p_lvOpenList.Items[i].SubItems[0].Text == p_strModuleName)
                        return i;
                }
                return -1;
            }
            else
                return -1;
        }

        private void m_txtExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// The handler wired in the designer: index 0 ("日期是") hides the end picker and its labels,
        /// and any other index, including -1 when no item is selected, shows them.
        /// </summary>
        private void m_cboDateCondition_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (m_cboDateCondition.SelectedIndex == 0)
            {
                m_dtpEndDate.Visible = false;
                label6.Visible = false;
                label4.Visible = false;
            }
            else
            {
                m_dtpEndDate.Visible = true;
                label6.Visible = true;
                label4.Visible = true;
            }
        }

        /// <summary>
        /// Shared by all four buttons in the designer; it sets the flat-style hover color and a
        /// white text and orange border while the pointer is over the button.
        /// </summary>
        public void m_button_setMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = System.Drawing.Color.White;
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Restores the resting colors, the same dark text and silver border that the designer
        /// sets.
        /// </summary>
        public void m_button_setMouseLeave(object sender, System.EventArgs e)
        {
            ((Button)sender).BackColor = System.Drawing.Color.White;
            ((Button)sender).ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        }

        /// <summary>
        /// Sets the pressed background to the same orange as the hover color.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
        }

        /// <summary>
        /// The result list is owner-drawn, so its headers are painted here: a light gray fill, the
        /// caption centered in 11pt, then a gray border.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            System.Drawing.Color listHeaderBrushColor = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");
            System.Drawing.SolidBrush listHeaderBrush = new System.Drawing.SolidBrush(listHeaderBrushColor);
            System.Drawing.SolidBrush listHeaderFont = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment = System.Drawing.StringAlignment.Center;
            drawFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            e.Graphics.FillRectangle(listHeaderBrush, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), listHeaderFont, e.Bounds, drawFormat);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
            // The border height is reduced by one pixel so that the bottom edge stays inside the
            // header bounds.
            e.Graphics.DrawRectangle(pen, new System.Drawing.Rectangle(new System.Drawing.Point(e.Bounds.X, e.Bounds.Y),
            new System.Drawing.Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// Keeps the result columns filling the list width by stretching only the last column.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            System.Windows.Forms.ListView senderList = (System.Windows.Forms.ListView)sender;
            int listWidth = senderList.Width;
            int rightColumns = 0;

            // rightColumns sums every column except the last, and allWidth sums them all; the 4
            // pixels are kept free for the list border.
            for (int i = 0; i < (senderList.Columns.Count - 1); i++)
            {
                rightColumns += senderList.Columns[i].Width;
            }
            int allWidth;
            allWidth = 0;
            for (int j = 0; j < senderList.Columns.Count; j++)
            {
                allWidth += senderList.Columns[j].Width;
            }

            // The last column only ever grows: with the designer widths the total is 1280, so a
            // list 687 wide is left alone, while a list 1400 wide sets the last column to 1400 -
            // 980 - 4 = 416.
            if (allWidth != (listWidth - 4))
            {
                if (allWidth + 4 < listWidth)
                {
                    // Setting Width raises this event again, but on that pass the total equals
                    // listWidth - 4, so nothing more changes.
                    senderList.Columns[senderList.Columns.Count - 1].Width = listWidth - rightColumns - 4;
                }
            }

        }

        /// <summary>
        /// Rows and cells keep the default drawing; setting OwnerDraw in the designer is needed
        /// only for the custom headers.
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }


        /// <summary>
        /// Applies the same last-column stretch when the list is resized, so columns fill the space
        /// after the control grows.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ListView senderList = (System.Windows.Forms.ListView)sender;
            int listWidth = senderList.Width;
            int rightColumns;
            rightColumns = 0;
            for (int i = 0; i < (senderList.Columns.Count - 1); i++)
            {
                rightColumns += senderList.Columns[i].Width;
            }
            int allwidth;
            allwidth = 0;
            for (int i = 0; i < senderList.Columns.Count; i++)
            {
                allwidth += senderList.Columns[i].Width;
            }
            if (allwidth != (listWidth - 4))
            {
                if (allwidth + 4 < listWidth)
                {
                    senderList.Columns[senderList.Columns.Count - 1].Width = (listWidth - rightColumns) - 4;
                }
            }
        }
    }
}
