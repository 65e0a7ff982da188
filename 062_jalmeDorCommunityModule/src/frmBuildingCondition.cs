/*
 * Builds search conditions for resident records from a tree of searchable fields. The result is
 * either a combined SQL filter handed back to the caller, or a query run in place from which the
 * user picks rows. Each leaf in m_tvwFamily carries a clsDataSearchesType with the SQL field, a
 * data type and a '<<'-separated path, and selecting a leaf shows the string, date or number input
 * panel. Adding a condition turns the visible panel's input into an SQL fragment and a readable
 * Chinese line, kept as a ListView item whose Tag holds the raw inputs for later editing. The
 * select button joins every fragment into m_strCondition[0], and its text decides whether the
 * dialog closes or m_objController.m_mthQuery runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    public partial class frmBuildingCondition : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Created in CreateController. It holds m_dtSelect and m_dtQueryResult and runs the query
        /// in query mode.
        /// </summary>
        private clsCtl_BuildingCondition m_objController;
        /// <summary>
        /// The string[] constructor stores the caller's array here, so writing element 0 in
        /// m_btnSelect_Click is seen by the caller. The DataTable constructor gives it a fresh
        /// one-element array, and with the parameterless constructor alone it stays null.
        /// </summary>
        internal string[] m_strCondition = null;
        /// <summary>
        /// Reads the controller's m_dtSelect. After m_cmdCancel_Click confirms a selection, this is
        /// a new table holding only the picked rows, so the picked rows are read here.
        /// </summary>
        public DataTable M_dtSelectMember { get { return m_objController.m_dtSelect; } }
        /// <summary>
        /// Pairs a new controller with this form. The DataTable constructor dereferences
        /// m_objController, so the controller has to exist before that constructor's body runs.
        /// </summary>
        public override void CreateController()
        {
            this.m_objController = new clsCtl_BuildingCondition();
            this.m_objController.Set_GUI_Apperance(this);
        }
        public frmBuildingCondition()
        {
            // The tree control must exist before m_mthLoadTreeView adds nodes to it.
            InitializeComponent();
            m_mthLoadTreeView();
            // Only the designer's columns are shown, matched to table fields by DataPropertyName.
            // Without this line, the grid would add a column for every field of the bound table.
            m_dgvCheckMember.AutoGenerateColumns = false;
        }
        public frmBuildingCondition(ref string[] p_strCondition)
            : this()
        {
            // Pressing Escape clicks m_cmdCancel.
            this.CancelButton = this.m_cmdCancel;
            // Keeps the caller's array reference, not a copy of its contents, so the result
            // written to element 0 reaches the caller.
            this.m_strCondition = p_strCondition;
            //根据项目的不同，默认选择的树节点也不同
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR == "440606001")
            {
                // When the global code equals this value, the dialog opens on the '疾病名称' leaf. The
                // search goes into the root's children and returns that leaf.
                this.m_tvwFamily.SelectedNode = m_tnFindFirthNodeByText(this.m_tvwFamily.Nodes, "疾病名称");
                // Called directly with null arguments, which the handler never reads. This shows
                // the string panel and resets its inputs as if the user had clicked the node.
                this.m_tvwFamily_AfterSelect(null, null);
            }
        }
        public frmBuildingCondition(ref DataTable p_dtResult)
            : this()
        {
            // A single slot that m_btnSelect_Click fills with the joined conditions before running
            // the query.
            m_strCondition = new string[1];
            // The caller's table becomes the starting m_dtSelect. Later assignments to m_dtSelect
            // replace the reference in the controller, not the caller's variable.
            m_objController.m_dtSelect = p_dtResult;
            // Switches the dialog to query mode. m_btnSelect_Click and m_cmdCancel_Click branch on
            // these exact button texts, so changing the texts changes behaviour.
            m_btnSelect.Text = "查询";
            m_cmdCancel.Text = "确定";
        }

        /// <summary>
        /// Packs the four strings into a descriptor for a tree node. The field name is put verbatim
        /// into SQL fragments, the data type picks the input panel, and the description is the
        /// '&lt;&lt;' path used both for display and for finding the node again.
        /// </summary>
        internal clsDataSearchesType m_objGetDateSearchesType(string p_strTableName, string p_strTableFieldDesc, string p_strFieldName, string p_strDataType)
        {
            clsDataSearchesType objDataType = new clsDataSearchesType();
            objDataType.m_strFieldName = p_strFieldName;
            objDataType.m_strDataType = p_strDataType;
            objDataType.m_strTableName = p_strTableName;
            objDataType.m_strTableFieldDesc = p_strTableFieldDesc;
            return objDataType;
        }

        /// <summary>
        /// 此处处理用来做条件查询的选择项
        /// </summary>
        private void m_mthLoadTreeView()
        {
            // The root node gets no Tag, so selecting it or pressing add while it is selected does
            // nothing.
            TreeNode tnParent = new TreeNode("基本资料", 0, 0);
            TreeNode tnParent_Child = new TreeNode("居民档案号", 0, 3);
            // Every leaf follows this pattern: text, image 0, selected image 3, and a Tag whose
            // description is 'root text<<leaf text'. m_mthFoundSubNode relies on that exact shape
            // to reselect the leaf when a condition is edited.
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<居民档案号", "t.inhabitantcode_chr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("家庭健康档案号", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<家庭健康档案号", "t.familycode_chr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            
            tnParent_Child = new TreeNode("姓名", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<姓名", "p.lastname_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("性别", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<性别", "p.sex_chr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("身份证号码", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<身份证号码", "p.idcard_chr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("于户主关系", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<于户主关系", "t.rehouseholder_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child); ;
            tnParent_Child = new TreeNode("出生日期", 0, 3);
            // Date leaves get the date panel. Every other leaf in this tree is 'string', so the
            // number panel is never chosen from here.
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<出生日期", "p.birth_dat", "date");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("民族", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<民族", "p.race_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("籍贯", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<籍贯", "p.nativeplace_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("联系电话", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<联系电话", "p.contactpersonphone_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("联系地址", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<联系地址", "p.contactpersonaddress_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("文化程度", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<文化程度", "t.culture_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("建档医生", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<建档医生", "e.lastname_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("建档日期", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<建档日期", "t.createdate_dat", "date");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("疾病名称", 0, 3);
            // This is the leaf the string[] constructor preselects for the specific global code.
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<疾病名称", "f.diseasename_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            tnParent_Child = new TreeNode("疾病编码", 0, 3);
            tnParent_Child.Tag = m_objGetDateSearchesType("t_cs_inhabitantrecord", "基本资料<<疾病编码", "f.diseaseicd_vchr", "string");
            tnParent.Nodes.Add(tnParent_Child);
            // The root is added only after all its children are attached. It is then expanded so
            // every field is visible at once.
            this.m_tvwFamily.Nodes.Add(tnParent);
            tnParent.ExpandAll();
        }

        /// <summary>
        /// 查找历代父节点下是否存在某个子节点
        /// </summary>
        /// <param name="p_tnNodes"></param>
        /// <param name="p_strText"></param>
        /// <returns></returns>
        internal TreeNode m_tnFindFirthNodeByText(TreeNodeCollection p_tnNodes, string p_strText)
        {
            // A null or empty collection, or empty search text, returns null without searching.
            if (p_tnNodes == null || p_tnNodes.Count <= 0 || string.IsNullOrEmpty(p_strText)) return null;
            // Depth-first. Each node's text is compared first. At the first node that has
            // children, the method returns whatever the search of those children returns and does
            // not go on to later siblings.
            foreach (TreeNode trn in p_tnNodes)
            {
                if (trn.Text == p_strText)
                {
                    return trn;
                }
                if (trn.Nodes != null && trn.Nodes.Count > 0)
                    return m_tnFindFirthNodeByText(trn.Nodes, p_strText);
            }
            return null;
        }


        /// <summary>
        /// 在选择条件中，获得具体的数据类型和实际查询中的SQL语句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tvwFamily_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nothing is selected, for example before the user clicks; no inputs change.
            if (m_tvwFamily.SelectedNode == null) return;
            // 'as' yields null for the untagged root, which ends the handler before any input is
            // cleared.
            clsDataSearchesType objDataType = m_tvwFamily.SelectedNode.Tag as clsDataSearchesType;
            if (objDataType == null)
                return;
            //以前操作的东西全部清空
            m_cboDataCondition.Text = string.Empty;
            m_cboDateCondition.Text = string.Empty;
            m_cboStringCondition.Text = string.Empty;
            m_cboContent.Text = string.Empty;
            m_txtStart.Text = string.Empty;
            m_txtEnd.Text = string.Empty;
            // This is the masked picker's text with no digits entered. m_mthCondition compares
            // against the same string to treat a date as empty.
            m_dtpStartdDate.Text = "    年  月  日";
            m_dtpEndDate.Text = "    年  月  日";
            // Exactly one panel is made visible, and m_mthCondition picks its branch from that
            // visibility. The data type here therefore decides how the condition is built. A type
            // other than these three clears the inputs but leaves the panels as they were.
            if (objDataType.m_strDataType == "string")
            {
                //string类型
                m_pnlData.Visible = false;
                m_pnlString.Visible = true;
                m_pnlDate.Visible = false;
                // Index 0 selects the first operator, '内容是' (exact match).
                this.m_cboStringCondition.SelectedIndex = 0;
                this.m_cboContent.Focus();
            }
            else if (objDataType.m_strDataType == "int")
            {
                //数字类型
                m_pnlData.Visible = true;
                m_pnlString.Visible = false;
                m_pnlDate.Visible = false;
                // Index 0 is '等于'. If this changes the index, SelectedIndexChanged hides the range
                // end box and the '~' label.
                this.m_cboDataCondition.SelectedIndex = 0;
                this.m_txtStart.Focus();
            }
            else if (objDataType.m_strDataType == "date")
            {
                //日期类型
                m_pnlData.Visible = false;
                m_pnlString.Visible = false;
                m_pnlDate.Visible = true;
                // Index 0 is the single-date '日期是'. The end date is hidden unless '范围' is chosen.
                this.m_cboDateCondition.SelectedIndex = 0;
                this.m_dtpStartdDate.Focus();
            }
        }

        /// <summary>
        /// 获得具体的Condition，将其变为中文的SQL语句
        /// </summary>
        /// <param name="m_strField">实际操作的字段名</param>
        /// <param name="strSql">实际应用的SQL语句</param>
        /// <param name="m_strChineField">实际字段中文名</param>
        /// <param name="m_strChineSql">实际应用的SQL语句中文显示</param>
        /// <param name="m_objSearch">实际operate值对象</param>
        private void m_mthCondition(string m_strField,ref string strSql,string m_strChineField,ref string m_strChineSql, ref clsDataSearch m_objSearch)
        {
            // strSql and m_strChineSql are filled only when the inputs are complete and valid.
            // Otherwise a message is shown and both stay empty, which is how
            // m_btnAddCondition_Click knows to add nothing. m_objSearch records the panel,
            // operator and raw texts so m_mthShowAndFillControl can restore them.
            if (m_pnlString.Visible)
            {
                if (!string.IsNullOrEmpty(this.m_cboStringCondition.Text))
                {
                    if (!string.IsNullOrEmpty(this.m_cboContent.Text))
                    {
                        m_objSearch.m_strPanelName = "m_pnlString";
                        m_objSearch.m_strComboxName = "m_cboStringCondition";
                        m_objSearch.m_strComboxContent = this.m_cboStringCondition.Text;
                        m_objSearch.m_strText1 = this.m_cboContent.Text;
                        switch (m_cboStringCondition.Text)
                        {
                            case "内容是":
                                // Single quotes are doubled so the literal stays closed: a'b
                                // becomes 'a''b'. The combo text must equal one of these case
                                // labels exactly, or nothing is appended.
                                strSql += m_strField + " ='" + this.m_cboContent.Text.Replace("'", "''") + "'";
                                m_strChineSql = m_strChineField + " 等于" + this.m_cboContent.Text ;
                                break;
                            case "内容开头是":
                                // Starts-with puts % after the text, contains puts it on both
                                // sides, and ends-with puts it before. Any % or _ the user types
                                // still acts as a LIKE wildcard.
                                strSql += m_strField + " like '" + this.m_cboContent.Text.Replace("'", "''") + "%'";
                                m_strChineSql = m_strChineField + " 内容开头是" + this.m_cboContent.Text;
                                break;
                            case "内容包含":
                                strSql += m_strField + " like '%" + this.m_cboContent.Text.Replace("'", "''") + "%'";
                                m_strChineSql = m_strChineField + " 内容包含" + this.m_cboContent.Text ;
                                break;
                            case "内容结尾是":
                                strSql += m_strField + " like '%" + this.m_cboContent.Text.Replace("'", "''") + "'";
                                m_strChineSql = m_strChineField + " 内容结尾是" + this.m_cboContent.Text ;
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        MessageBox.Show("请将内容填写完整");
                    }
                }
                else
                {
                    MessageBox.Show("请将内容填写完整");
                }
            }
            else if (m_pnlDate.Visible)
            {
                if (!string.IsNullOrEmpty(this.m_cboDateCondition.Text))
                {
                    m_objSearch.m_strPanelName = "m_pnlDate";
                    m_objSearch.m_strComboxName = "m_cboDateCondition";
                    m_objSearch.m_strComboxContent = m_cboDateCondition.Text;
                    m_objSearch.m_strText1 = this.m_dtpStartdDate.Text;
                    // The end date is visible only when '范围' (range) is selected, so its
                    // visibility is what separates a range from a single date.
                    if (this.m_dtpEndDate.Visible)
                    {
                        m_objSearch.m_strText2 = this.m_dtpEndDate.Text;
                        if (this.m_dtpStartdDate.Text != "    年  月  日" && this.m_dtpEndDate.Text != "    年  月  日" && m_blnIsDate(this.m_dtpStartdDate.Text) && m_blnIsDate(this.m_dtpEndDate.Text))
                        {
                            // The range runs from the start date at 00:00:00 to the end date at
                            // 23:59:59, so both whole days are included. Each value is formatted
                            // yyyy-MM-dd HH:mm:ss inside a timestamp literal.
                            string m_strEndText = Convert.ToDateTime(this.m_dtpStartdDate.Text).ToString("yyyy-MM-dd 00:00:00");
                            string m_strStartText = Convert.ToDateTime(this.m_dtpEndDate.Text).ToString("yyyy-MM-dd 23:59:59");
                            strSql += m_strField + " between timestamp'" + m_strEndText + "'and timestamp'" + m_strStartText + "'";
                            m_strChineSql = m_strChineField + "在" + System.Convert.ToDateTime(this.m_dtpStartdDate.Text).ToString("yyyy-MM-dd") + "与" + System.Convert.ToDateTime(this.m_dtpEndDate.Text).ToString("yyyy-MM-dd") + "之间";
                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                    else
                    {
                        m_objSearch.m_strText2 = "";
                        // A single date becomes the same between-form, covering that one day from
                        // 00:00:00 to 23:59:59, so values with a time part on that day still
                        // match.
                        if (this.m_dtpStartdDate.Text != "    年  月  日" && m_blnIsDate(this.m_dtpStartdDate.Text))
                        {
                            string m_strEndText = Convert.ToDateTime(this.m_dtpStartdDate.Text).ToString("yyyy-MM-dd 00:00:00");
                            string m_strStartText = Convert.ToDateTime(this.m_dtpStartdDate.Text).ToString("yyyy-MM-dd 23:59:59");
                            strSql += m_strField + " between timestamp'" + m_strEndText + "' and timestamp'" + m_strStartText + "'";
                            m_strChineSql = m_strChineField + "等于" + System.Convert.ToDateTime(this.m_dtpStartdDate.Text).ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                }
            
            }
            else if (m_pnlData.Visible)
            {
                if (!string.IsNullOrEmpty(this.m_cboDataCondition.Text))
                {
                    m_objSearch.m_strPanelName = "m_pnlData";
                    m_objSearch.m_strComboxName = "m_cboDataCondition";
                    m_objSearch.m_strComboxContent = m_cboDataCondition.Text;
                    m_objSearch.m_strText1 = this.m_txtStart.Text;
                    // The end box is visible only for '范围'. Both numbers must then be present and
                    // numeric.
                    if (this.m_txtEnd.Visible)
                    {
                        m_objSearch.m_strText2 = this.m_txtEnd.Text;
                        if (!string.IsNullOrEmpty(this.m_txtStart.Text) && !string.IsNullOrEmpty(this.m_txtEnd.Text) && m_blnIsNumber(this.m_txtStart.Text) && m_blnIsNumber(this.m_txtEnd.Text))
                        {
                            // Both values pass m_blnIsNumber and are inserted as typed. For X with
                            // 10 and 20 the result is X>=10 and X<=20.
                            strSql += m_strField + ">=" + this.m_txtStart.Text + " and " + m_strField + "<=" + this.m_txtEnd.Text;
                            m_strChineSql = m_strChineField + "大于等于" + this.m_txtStart.Text + " 并且 " + m_strChineField + "小于等于" + this.m_txtEnd.Text; ;
                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                    else
                    {
                        m_objSearch.m_strText2 = "";
                        if (!string.IsNullOrEmpty(this.m_txtStart.Text) && m_blnIsNumber(this.m_txtStart.Text))
                        {
                            // The operator is matched by exact text. This combo is a plain
                            // DropDown, so typed text that matches no case appends nothing, and
                            // the add step then drops the condition.
                            switch (this.m_cboDataCondition.Text)
                            {
                                case "等于":
                                    strSql += m_strField + "=" + this.m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "等于" + this.m_txtStart.Text;
                                    break;
                                case "大于":
                                    strSql += m_strField + ">" + this.m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "大于" + this.m_txtStart.Text;
                                    break;
                                case "大于等于":
                                    strSql += m_strField + ">=" + this.m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "大于等于" + this.m_txtStart.Text;
                                    break;
                                case "小于":
                                    strSql += m_strField + "<" + this.m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "小于" + this.m_txtStart.Text;
                                    break;
                                case "小于等于":
                                    strSql += m_strField + "<=" + this.m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "小于等于" + this.m_txtStart.Text;
                                    break;
                                case "不等于":
                                    strSql += m_strField + "!=" + this.m_txtStart.Text;
                                    m_strChineSql = m_strChineField + "不等于" + this.m_txtStart.Text;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            MessageBox.Show("请将内容填写完整");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请将内容填写完整");
                }
            }
        }

        /// <summary>
        /// 判断输入是否为数值
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private bool m_blnIsNumber(string p_strValue)
        {
            // NumberStyles.Float with the invariant culture allows surrounding spaces, a sign, a
            // '.' decimal point and an exponent, but no thousands separators. For example, '-1.5'
            // passes and '1,000' fails.
            decimal decValue;
            return decimal.TryParse(p_strValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decValue);
        }

        private bool m_blnIsDate(string p_strValue)
        {
            DateTime dtValue;
            // Parses with the current culture, the same one Convert.ToDateTime uses afterwards in
            // m_mthCondition, so a text accepted here also converts there.
            return DateTime.TryParse(p_strValue, out dtValue);
        }

        /// <summary>
        /// 添加条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnAddCondition_Click(object sender, EventArgs e)
        {
            // There is nothing to add without a selected node.
            if (this.m_tvwFamily.SelectedNode == null) return;
            // A direct cast: the root's null Tag passes through as null and is caught just below.
            clsDataSearchesType objDataType = (clsDataSearchesType)this.m_tvwFamily.SelectedNode.Tag;
            clsDataSearch objSearch = new clsDataSearch();
            if (objDataType == null)
            {
                return;
            }
            string m_strField;
            string m_strFieldDesc = objDataType.m_strTableFieldDesc;
            // Keeps only the leaf label of the path for the readable line, for example '姓名'.
            m_strFieldDesc = this.m_strGetDesc(m_strFieldDesc);
            m_strField = objDataType.m_strFieldName;
           
            string m_strSql1 = string.Empty;
            string m_strSql1Txt = string.Empty;
            // m_mthCondition appends to these empty strings. If either stays empty, the input was
            // rejected (and already reported), so nothing is added.
            m_mthCondition(m_strField,ref m_strSql1, m_strFieldDesc,ref m_strSql1Txt, ref objSearch);
            if (string.IsNullOrEmpty(m_strSql1) || string.IsNullOrEmpty(m_strSql1Txt))
                return;
            // Column 0 is the readable line shown in the list. Column 1 is the SQL fragment
            // m_btnSelect_Click joins. Column 2 is the full '<<' path m_mthFoundNode uses to
            // reselect the node when editing.
            ListViewItem lvitem = new ListViewItem(new string[] { m_strSql1Txt, m_strSql1,objDataType.m_strTableFieldDesc });
            lvitem.Tag = objSearch;

            // Duplicates are judged only by the readable text and are dropped without a message.
            // Adding '姓名 内容包含张' twice keeps one item.
            if (!isExists(this.m_lstContion, lvitem))
                this.m_lstContion.Items.Add(lvitem);

        }

        /// <summary>
        /// 判断条件是否已经存在
        /// </summary>
        /// <param name="p_lstCondition"></param>
        /// <param name="p_lvwCondition"></param>
        /// <returns></returns>
        private bool isExists(ListView p_lstCondition, ListViewItem p_lvwCondition)
        {
            // A linear scan comparing each item's first-column text with the new item's.
            for (int i = 0; i < p_lstCondition.Items.Count; i++)
            {
                if (p_lstCondition.Items[i].Text == p_lvwCondition.Text)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获得字符串的最后返回值，因为树形结构为300<<居民档，这样要最后获得一个意思
        /// </summary>
        /// <param name="strDesc"></param>
        /// <returns></returns>
        private string m_strGetDesc(string strDesc)
        {
            // Keeps the text after the last '<', so '基本资料<<姓名' gives '姓名'. With no '<',
            // LastIndexOf returns -1 and Substring(0) returns the whole string.
            int intIndex = strDesc.LastIndexOf('<');
            return strDesc.Substring(intIndex + 1);
        }

        /// <summary>
        /// 数值条件下拉框的选择操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboDataCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is '范围'. Only then are the end box and '~' shown, and that visibility is
            // what makes m_mthCondition build a range.
            if (this.m_cboDataCondition.SelectedIndex != 1)
            {
                this.m_txtEnd.Visible = false;
                this.m_lblRange.Visible = false;
            }
            else
            {
                this.m_txtEnd.Visible = true;
                this.m_lblRange.Visible = true;
            }
            this.m_txtStart.Focus();
        }

        /// <summary>
        /// 日期条件下拉框的选择操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboDateCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is '范围'. The end date and the '从'/'到' labels are shown only for a range,
            // which m_mthCondition detects through the end date's visibility.
            if (this.m_cboDateCondition.SelectedIndex != 1)
            {
                this.m_dtpEndDate.Visible = false;
                this.label6.Visible = false;
                this.label4.Visible = false;
            }
            else
            {
                this.m_dtpEndDate.Visible = true;
                this.label6.Visible = true;
                this.label4.Visible = true;
            }
            this.m_dtpStartdDate.Focus();
        }

        /// <summary>
        /// 展现一个panel并填充值
        /// </summary>
        /// <param name="objDataSearch">保存的条件值对象</param>
        internal void m_mthShowAndFillControl(clsDataSearch objDataSearch)
        {
            // Restores a condition saved by m_mthCondition. It shows the panel named in
            // m_strPanelName and puts back the operator and texts, and a non-empty second text (a
            // saved range) makes the end field visible.
            if(objDataSearch.m_strPanelName == "m_pnlData")
            {
                this.m_pnlData.Visible = true;
                this.m_pnlDate.Visible = false;
                this.m_pnlString.Visible = false;
                this.m_cboDataCondition.Text = objDataSearch.m_strComboxContent;
                this.m_txtStart.Text = objDataSearch.m_strText1;
                if (!string.IsNullOrEmpty(objDataSearch.m_strText2))
                {
                    m_txtEnd.Visible = true;
                    m_txtEnd.Text = objDataSearch.m_strText2;
                }
                else
                    this.m_txtEnd.Visible = false;
                return;
            }
            // String conditions have a single value, so no end field is involved.
            if (objDataSearch.m_strPanelName == "m_pnlString")
            {
                this.m_pnlData.Visible = false;
                this.m_pnlDate.Visible = false;
                this.m_pnlString.Visible = true;
                m_cboStringCondition.Text = objDataSearch.m_strComboxContent;
                m_cboContent.Text = objDataSearch.m_strText1;
                return;
            }
            // As for numbers, the end date is shown only when a second value was saved.
            if (objDataSearch.m_strPanelName == "m_pnlDate")
            {
                this.m_pnlData.Visible = false;
                this.m_pnlDate.Visible = true;
                this.m_pnlString.Visible = false;
                m_cboDateCondition.Text = objDataSearch.m_strComboxContent;
                m_dtpStartdDate.Text = objDataSearch.m_strText1;
                if (!string.IsNullOrEmpty(objDataSearch.m_strText2))
                {
                    m_dtpEndDate.Visible = true;
                    m_dtpEndDate.Text = objDataSearch.m_strText2;
                }
                else
                    this.m_dtpEndDate.Visible = false;
                return;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSelect_Click(object sender, EventArgs e)
        {
            // With no conditions, a warning is shown and nothing else happens.
            if (this.m_lstContion.Items.Count <= 0)
            {
                MessageBox.Show("请添加条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The button text sets the mode. '确定', the designer default, returns the conditions to
            // the caller and closes with OK. '查询', set by the DataTable constructor, keeps the
            // dialog open and queries. Either path needs m_strCondition to be non-null.
            if (this.m_btnSelect.Text == "确定")
            {
                // The result always begins with ' and '. Two items A and B give ' and A and B'.
                this.m_strCondition[0] = "";
                for (int i = 0; i < this.m_lstContion.Items.Count; i++)
                {
                    m_strCondition[0] = m_strCondition[0] + " and " + this.m_lstContion.Items[i].SubItems[1].Text;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (this.m_btnSelect.Text == "查询")
            {
                this.m_strCondition[0] = "";
                for (int i = 0; i < this.m_lstContion.Items.Count; i++)
                {
                    m_strCondition[0] = m_strCondition[0] + " and " + this.m_lstContion.Items[i].SubItems[1].Text;
                }
                // Runs the controller's query after m_strCondition[0] has been rebuilt; the dialog
                // stays open.
                m_objController.m_mthQuery();
            }
        }

        /// <summary>
        /// 右键菜单上的删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tStripDelete_Click(object sender, EventArgs e)
        {
            // Flag 1 deletes the selected condition.
            m_mthUpdateDeleteListView(m_lstContion, 1);
        }

        /// <summary>
        /// 右键菜单上的修改操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tStripUpdate_Click(object sender, EventArgs e)
        {
            // Flag 2 takes the selected condition back into the inputs for editing.
            m_mthUpdateDeleteListView(m_lstContion, 2);
        }

        /// <summary>
        /// 右键菜单上的清空操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tStripClear_Click(object sender, EventArgs e)
        {
            // Flag 3 removes every condition.
            m_mthUpdateDeleteListView(m_lstContion, 3);
        }

        /// <summary>
        /// 清空条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnClearCondition_Click(object sender, EventArgs e)
        {
            // The clear button uses the same path as the context menu's clear item.
            tStripClear_Click(sender, e);
        }


        /// <summary>
        /// 删除条件
        /// </summary>
        /// <param name="p_lstCondition">保存条件的LISTVIEW</param>
        /// <param name="p_intFlag">操作表示</param>
        internal void m_mthUpdateDeleteListView(ListView p_lstCondition, int p_intFlag)
        {
            // Flag 1 deletes, 2 edits, 3 clears. Delete and edit act only when exactly one item is
            // selected; otherwise nothing happens.
            if (p_intFlag == 1)
            {
                if (p_lstCondition.SelectedItems != null && p_lstCondition.SelectedItems.Count == 1)
                {
                    ListViewItem lvItem = p_lstCondition.SelectedItems[0];
                    clsDataSearch objDataSearch = (clsDataSearch)lvItem.Tag;
                    p_lstCondition.Items.Remove(lvItem);
                }
            }
            else if (p_intFlag == 2)
            {
                if (p_lstCondition.SelectedItems != null && p_lstCondition.SelectedItems.Count == 1)
                {
                    ListViewItem lvItem = p_lstCondition.SelectedItems[0];
                    // The node is reselected first because a change of selection raises
                    // AfterSelect, which clears every input. Filling the controls afterwards keeps
                    // the restored values. The item is removed so that adding it again after
                    // editing does not leave the old version.
                    m_mthFoundNode(lvItem.SubItems[2].Text);
                    clsDataSearch objDataSearch = (clsDataSearch)lvItem.Tag;
                    p_lstCondition.Items.Remove(lvItem);
                    m_mthShowAndFillControl(objDataSearch);
                }
            }
            else if (p_intFlag == 3)
            {
                p_lstCondition.Items.Clear();
            }
        }

        internal void m_mthFoundNode(string p_strName)
        {
            // Finds the top-level node whose text begins the saved path, such as '基本资料' for
            // '基本资料<<姓名'. Only the first match is searched.
            foreach (TreeNode trnParent in m_tvwFamily.Nodes)
            {
                if (p_strName.StartsWith(trnParent.Text))
                {
                    m_mthFoundSubNode(trnParent, p_strName);
                    break;
                }
            }
        }

        internal void m_mthFoundSubNode(TreeNode p_trnChild, string p_strName)
        {
            // Drops the parent text and the two '<' characters, so '基本资料<<姓名' under '基本资料' leaves
            // '姓名'. A deeper path 'A<<B<<C' recurses into B with 'B<<C'.
            string strPathText = p_strName.Substring(p_trnChild.Text.Length + 2);
            if (strPathText.LastIndexOf("<<") >= 0)
            {
                foreach (TreeNode trnChild in p_trnChild.Nodes)
                {
                    if (m_blnEqualString(trnChild.Text, strPathText))
                    {
                        m_mthFoundSubNode(trnChild, strPathText);
                    }
                }
            }
            else
            {
                foreach (TreeNode trnChild in p_trnChild.Nodes)
                {
                    if (trnChild.Text == strPathText)
                    {
                        // Setting SelectedNode raises AfterSelect, which switches to this field's
                        // panel and clears the inputs before they are refilled.
                        m_tvwFamily.SelectedNode = trnChild;
                        return;
                    }
                }
            }
        }

        internal bool m_blnEqualString(string p_strNodeText, string p_strPathText)
        {
            // Returns true only when the path contains '<<' and the part before the first one
            // equals the node text. ('B', 'B<<C') is true; ('B', 'C') is false.
            int intIndex = p_strPathText.IndexOf("<<");
            if (intIndex >= 0)
            {
                if (p_strPathText.Substring(0, intIndex) == p_strNodeText)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 退出，或确定选择的居民
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            // '退出' closes with DialogResult.No. '确定', set by the DataTable constructor, confirms
            // the rows picked in the result grid.
            if (this.m_cmdCancel.Text == "退出")
            {
                this.DialogResult = DialogResult.No;
                this.Close();
            }
            else if (this.m_cmdCancel.Text == "确定")
            {
                // At least one result row must be selected.
                if (this.m_dgvCheckMember.SelectedRows == null || this.m_dgvCheckMember.SelectedRows.Count <= 0)
                {
                    MessageBox.Show("请选择需要增加的居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DataGridViewSelectedRowCollection selectRows = this.m_dgvCheckMember.SelectedRows;
                // Each selected row's bound DataRowView gets status 1 in its source row. The cast
                // assumes the grid is bound to a DataTable view that has a 'status' column, the
                // one behind the hidden m_colStatus.
                for (Int32 intLoop = 0; intLoop < selectRows.Count; intLoop++)
                {
                    ((DataRowView)selectRows[intLoop].DataBoundItem).Row["status"] = 1;
                }
                // Filtering the controller's result view on status = 1 and copying it with ToTable
                // leaves m_dtSelect holding only the marked rows.
                m_objController.m_dtQueryResult.DefaultView.RowFilter = "status = 1";
                m_objController.m_dtSelect = m_objController.m_dtQueryResult.DefaultView.ToTable();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void frmBuildingCondition_Load(object sender, EventArgs e)
        {

        }

        #region 选择项跳转事件

        /// <summary>
        /// After an operator is picked, focus moves on to the content box.
        /// </summary>
        private void m_cboStringCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_cboContent.Focus();
        }

        /// <summary>
        /// Enter moves from the start value to the end value.
        /// </summary>
        private void m_txtStart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.m_txtEnd.Focus();
        }

        /// <summary>
        /// Enter adds the condition. The null arguments are fine because the add handler reads
        /// neither.
        /// </summary>
        private void m_txtEnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.m_btnAddCondition_Click(null, null);
        }

        /// <summary>
        /// Enter in the content box adds the string condition.
        /// </summary>
        private void m_cboContent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.m_btnAddCondition_Click(null, null);
        }

        /// <summary>
        /// In range mode, Enter moves to the end date. Otherwise it adds the single-date condition
        /// right away.
        /// </summary>
        private void m_dtpStartdDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.m_dtpEndDate.Visible)
                    this.m_dtpEndDate.Focus();
                else
                    this.m_btnAddCondition_Click(null, null);
            }
        }

        /// <summary>
        /// Enter on the end date adds the range condition.
        /// </summary>
        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.m_btnAddCondition_Click(null, null);
        }

        #endregion

    }
}
