using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 家庭综合查询: no file held this view; written plainly from its callers. The family record controller
    /// (clsCtl_FamilyHealthRecord.m_mthShowFamilyQuery) opens it as a page of the main window; its controller
    /// clsCtl_FamilyIntegrateSelect runs the query (condition text + "?" values in m_arlParamList, in step with the condition
    /// list), fills m_lvResult and the count (label3), and when a condition is taken back for editing selects its field in
    /// m_tvwFamily and hands it to m_mthShowAndFillControl. The searchable fields are the family record's (t_cs_familyrecord t).
    /// </summary>
    public class ctlFamilyIntegrateSelect : ctlCSBaseControl, IWorkItem
    {
        private clsCtl_FamilyIntegrateSelect m_objController;
        internal TreeView m_tvwFamily;
        internal ComboBox m_cboOperator;
        internal TextBox m_txtValue1;
        internal TextBox m_txtValue2;
        internal ListView m_lstCondition;
        internal ListView m_lvResult;
        internal Label label3;

        public ctlFamilyIntegrateSelect()
        {
            InitializeComponent();
            m_objController = new clsCtl_FamilyIntegrateSelect(this);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_tvwFamily = new TreeView();
            m_tvwFamily.Name = "m_tvwFamily";
            m_tvwFamily.Dock = DockStyle.Left;
            m_tvwFamily.Width = 200;
            m_tvwFamily.HideSelection = false;
            TreeNode l_trnRoot = new TreeNode("家庭档案");
            string[][] l_strFieldArr = {
                new string[] { "家庭编号", "t.familycord_chr", "string" },
                new string[] { "户主姓名", "t.householdername_vchr", "string" },
                new string[] { "户主编码", "t.inhabitantcode_chr", "string" },
                new string[] { "社区编码", "t.communitycode_chr", "string" },
                new string[] { "现住址", "t.homeaddress_vchr", "string" },
                new string[] { "家庭电话", "t.fixphone_vchr", "string" },
                new string[] { "移动电话", "t.mobilephone_vchr", "string" },
                new string[] { "邮编", "t.postalcode_chr", "string" },
                new string[] { "常住人口数", "t.membercount_int", "number" },
                new string[] { "在住人口数", "t.membercount2_int", "number" },
                new string[] { "居住面积", "t.housearea_int", "number" },
                new string[] { "建档日期", "t.createdate_dat", "date" },
                new string[] { "迁出日期", "t.moveoutdate_dat", "date" } };
            foreach (string[] l_strField in l_strFieldArr)
            {
                TreeNode l_trn = new TreeNode(l_strField[0]);
                clsDataSearchesType l_objType = new clsDataSearchesType();
                l_objType.m_strTableName = "t_cs_familyrecord";
                l_objType.m_strTableFieldDesc = l_trnRoot.Text + "<<" + l_strField[0];
                l_objType.m_strFieldName = l_strField[1];
                l_objType.m_strDataType = l_strField[2];
                l_trn.Tag = l_objType;
                l_trnRoot.Nodes.Add(l_trn);
            }
            m_tvwFamily.Nodes.Add(l_trnRoot);
            l_trnRoot.Expand();

            Panel l_pnlCondition = new Panel();
            l_pnlCondition.Dock = DockStyle.Top;
            l_pnlCondition.Height = 150;
            m_cboOperator = new ComboBox();
            m_cboOperator.Name = "m_cboOperator";
            m_cboOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboOperator.Items.AddRange(new object[] { "包含", "等于", "大于等于", "小于等于", "介于" });
            m_cboOperator.SelectedIndex = 0;
            m_cboOperator.Location = new Point(6, 6);
            m_cboOperator.Size = new Size(90, 23);
            m_txtValue1 = new TextBox();
            m_txtValue1.Name = "m_txtValue1";
            m_txtValue1.Location = new Point(102, 6);
            m_txtValue1.Size = new Size(140, 23);
            m_txtValue2 = new TextBox();
            m_txtValue2.Name = "m_txtValue2";
            m_txtValue2.Location = new Point(248, 6);
            m_txtValue2.Size = new Size(140, 23);
            Button l_cmdAdd = m_cmdNew("添加条件", 394, delegate { m_mthAddCondition(); });
            Button l_cmdEdit = m_cmdNew("修改条件", 474, delegate { m_objController.m_mthUpdateDeleteListView(m_lstCondition, 2); });
            Button l_cmdDel = m_cmdNew("删除条件", 554, delegate { m_objController.m_mthUpdateDeleteListView(m_lstCondition, 1); });
            Button l_cmdClear = m_cmdNew("清空条件", 634, delegate { Clear(); });
            Button l_cmdQuery = m_cmdNew("查询", 714, delegate { m_mthQuery(); });
            m_lstCondition = new ListView();
            m_lstCondition.Name = "m_lstCondition";
            m_lstCondition.View = View.Details;
            m_lstCondition.FullRowSelect = true;
            m_lstCondition.MultiSelect = false;
            m_lstCondition.Columns.Add("条件", 300);
            m_lstCondition.Columns.Add("SQL", 260);
            m_lstCondition.Columns.Add("项目", 160);
            m_lstCondition.Location = new Point(6, 36);
            m_lstCondition.Size = new Size(790, 108);
            label3 = new Label();
            label3.Name = "label3";
            label3.AutoSize = true;
            label3.Text = "户数： 0 ";
            label3.Location = new Point(800, 10);
            l_pnlCondition.Controls.AddRange(new Control[] { m_cboOperator, m_txtValue1, m_txtValue2, l_cmdAdd, l_cmdEdit, l_cmdDel, l_cmdClear, l_cmdQuery, m_lstCondition, label3 });

            m_lvResult = new ListView();
            m_lvResult.Name = "m_lvResult";
            m_lvResult.Dock = DockStyle.Fill;
            m_lvResult.View = View.Details;
            m_lvResult.FullRowSelect = true;
            m_lvResult.GridLines = true;
            foreach (string l_strColumn in new string[] { "家庭编号", "户主姓名", "户主身份证号", "家庭类型", "在住人口数", "常住人口数", "现住址", "家庭电话", "周边环境",
                "家庭人均年收入", "住房详细类型", "居住面积", "老人护理情况", "吃水情况", "厕所类型", "迁出日期", "邮编", "建档医生", "建档日期" })
                m_lvResult.Columns.Add(l_strColumn, 100);

            this.Controls.Add(m_lvResult);
            this.Controls.Add(l_pnlCondition);
            this.Controls.Add(m_tvwFamily);
            this.Name = "ctlFamilyIntegrateSelect";
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }

        private static Button m_cmdNew(string p_strText, int p_intX, EventHandler p_evtClick)
        {
            Button l_cmd = new Button();
            l_cmd.Text = p_strText;
            l_cmd.Location = new Point(p_intX, 5);
            l_cmd.Size = new Size(76, 25);
            l_cmd.Click += p_evtClick;
            return l_cmd;
        }

        /// <summary>
        /// 条件取回编辑: 运算符和值回到输入框
        /// </summary>
        internal void m_mthShowAndFillControl(clsDataSearch p_objSearch)
        {
            if (p_objSearch == null) return;
            m_cboOperator.Text = p_objSearch.m_strComboxContent;
            m_txtValue1.Text = p_objSearch.m_strText1;
            m_txtValue2.Text = p_objSearch.m_strText2;
        }

        /// <summary>
        /// 由所选项目、运算符和值构造一个条件(" and 字段 运算 ?"), 条件行与其 ? 值同时加入, 保持位置对应
        /// </summary>
        private void m_mthAddCondition()
        {
            clsDataSearchesType l_objType = m_tvwFamily.SelectedNode == null ? null : m_tvwFamily.SelectedNode.Tag as clsDataSearchesType;
            if (l_objType == null) return;
            string l_strValue1 = m_txtValue1.Text.Trim();
            string l_strValue2 = m_txtValue2.Text.Trim();
            string l_strOperator = m_cboOperator.Text;
            if (l_strValue1 == string.Empty || (l_strOperator == "介于" && l_strValue2 == string.Empty))
            {
                MessageBox.Show("请输入条件值", "家庭综合查询", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            object l_objValue1, l_objValue2 = null;
            try
            {
                l_objValue1 = m_objConvert(l_objType.m_strDataType, l_strOperator == "包含" ? "%" + l_strValue1 + "%" : l_strValue1);
                if (l_strOperator == "介于") l_objValue2 = m_objConvert(l_objType.m_strDataType, l_strValue2);
            }
            catch (FormatException)
            {
                MessageBox.Show("所输入的条件不符合要求，条件不被接纳，请按要求输入条件。", "家庭综合查询", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string l_strSql;
            switch (l_strOperator)
            {
                case "包含": l_strSql = " and " + l_objType.m_strFieldName + " like ?"; break;
                case "大于等于": l_strSql = " and " + l_objType.m_strFieldName + " >= ?"; break;
                case "小于等于": l_strSql = " and " + l_objType.m_strFieldName + " <= ?"; break;
                case "介于": l_strSql = " and " + l_objType.m_strFieldName + " between ? and ?"; break;
                default: l_strSql = " and " + l_objType.m_strFieldName + " = ?"; break;
            }
            string l_strDesc = m_tvwFamily.SelectedNode.Text + " " + l_strOperator + " " + l_strValue1 + (l_strOperator == "介于" ? " 至 " + l_strValue2 : "");
            clsDataSearch l_objSearch = new clsDataSearch();
            l_objSearch.m_strComboxContent = l_strOperator;
            l_objSearch.m_strText1 = l_strValue1;
            l_objSearch.m_strText2 = l_strValue2;
            ListViewItem l_item = new ListViewItem(new string[] { l_strDesc, l_strSql, l_objType.m_strTableFieldDesc });
            l_item.Tag = l_objSearch;
            m_lstCondition.Items.Add(l_item);
            m_objController.m_arlParamList.Add(l_objValue1);
            if (l_objValue2 != null) m_objController.m_arlParamList.Add(l_objValue2);
        }

        private static object m_objConvert(string p_strDataType, string p_strValue)
        {
            if (p_strDataType == "number") return Convert.ToDecimal(p_strValue);
            if (p_strDataType == "date") return Convert.ToDateTime(p_strValue);
            return p_strValue;
        }

        private void m_mthQuery()
        {
            string l_strCondition = string.Empty;
            foreach (ListViewItem l_item in m_lstCondition.Items) l_strCondition += l_item.SubItems[1].Text;
            m_objController.m_mthGetFamilyRecords(l_strCondition);
        }

        #region IWorkItem
        public string Title
        {
            get { return "家庭综合查询"; }
        }

        public string ItemName
        {
            get { return "ctlFamilyIntegrateSelect"; }
        }

        public void Activate()
        {
        }

        public void Save()
        {
        }

        public void Clear()
        {
            m_objController.m_mthUpdateDeleteListView(m_lstCondition, 3);
            m_objController.m_arlParamList.Clear();
        }

        public void Delete()
        {
        }

        public void Exit()
        {
        }

        public void Print()
        {
        }
        #endregion
    }
}
