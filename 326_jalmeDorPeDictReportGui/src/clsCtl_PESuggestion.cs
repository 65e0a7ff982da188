/*
 * Drives the disease-suggestion editor. m_LoadData reads all suggestions from clsDcl_PESuggestion
 * into dtbSuggestion, builds a flat tree of them and wraps the table in dtvSuggestion for quick
 * search. Picking an entry in the tree or the search grid calls m_ShowData, which fills the fields
 * and stores the code in tvSuggestion.Tag. That Tag decides whether m_Save updates or adds and
 * whether m_Delete has anything to remove. Every successful add, update or delete reloads the
 * table and the tree from the domain.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using System.Data;

namespace jalmeDor.Pe.Dict.Report.Gui
 {
    internal class clsCtl_PESuggestion : jalmeDor.Base.Gui.clsController_Base
    {
        private clsDcl_PESuggestion objDomain ;                    //待查询Domain对象的引用;
        /// <summary>
        /// Column 0 is the suggestion code, 1 the content and 2 the status; the methods below read
        /// these by position.
        /// </summary>
        private DataTable dtbSuggestion;
        /// <summary>
        /// The view is recreated on each load, so any quick-search filter is dropped when the data
        /// reloads.
        /// </summary>
        private DataView dtvSuggestion;

        private frmPeSuggestion m_objViewer;                  //待Controller的对象;               
        
        public clsCtl_PESuggestion()
            : base()
        {
            this.objDomain = new clsDcl_PESuggestion();//实例化Domain类的对象；
        }
        /// <summary>
        /// 实现父类中的方法，用来将控制类传递进来的值赋值为本类中的局部变量
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPeSuggestion)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 初始化， 
        /// 包括初始化树形控件
        /// </summary>
        public void m_mthInit()
        {
            m_LoadData();
        }
        public void m_LoadData()
        {
            this.dtbSuggestion = objDomain.m_dtbGetSuggestion();
            this.dtvSuggestion = new DataView(this.dtbSuggestion);

            m_objViewer.tvSuggestion.BeginUpdate();
            m_objViewer.tvSuggestion.Nodes.Clear();
            for (int i = 0; i < this.dtbSuggestion.Rows.Count; i++)
            {
                DataRow dr = this.dtbSuggestion.Rows[i];
                // Text shows the content and Name holds the code, which Nodes.Find and m_tvSelect
                // use to get back to the row.
                TreeNode tn = new TreeNode(dr[1].ToString());
                tn.ImageIndex = 1;
                tn.SelectedImageIndex = 2;
                tn.Name = dr[0].ToString();
                m_objViewer.tvSuggestion.Nodes.Add(tn);
            }
            m_objViewer.tvSuggestion.EndUpdate();
        }
        /// <summary>
        /// 执行快速查询 
        /// </summary>
        public void m_Quickquery(string strKey)
        {
            string strEscapedKey = m_strEscapeLike(strKey);
            // The key is matched anywhere in either the code or the content, with wildcard
            // characters escaped.
            dtvSuggestion.RowFilter = "deasuggestioncode_vchr like '%" + strEscapedKey + "%' or deasuggestion_vchr like '%" + strEscapedKey + "%'";
            this.m_objViewer.dgvQuery.DataSource = null;
            // Matches are listed with codes in descending order.
            dtvSuggestion.Sort = "deasuggestioncode_vchr desc";
            this.m_objViewer.dgvQuery.DataSource = dtvSuggestion;
            this.m_objViewer.dgvQuery.Visible = true;
            this.m_objViewer.dgvQuery.Focus();
        }
        public void m_Query_KeyDown() 
        {
            // The first cell of the first selected row is taken as the code.
            if (this.m_objViewer.dgvQuery.SelectedRows == null || this.m_objViewer.dgvQuery.SelectedRows.Count == 0) return;
            m_ShowData(this.m_objViewer.dgvQuery.SelectedRows[0].Cells[0].Value.ToString()); 
            this.m_objViewer.dgvQuery.Visible = false;//定位
            // Find searches only the top level, which covers every node because the tree is flat.
            TreeNode tn = this.m_objViewer.tvSuggestion.Nodes.Find(m_objViewer.dgvQuery.SelectedRows[0].Cells[0].Value.ToString(), false)[0];             
            this.m_objViewer.tvSuggestion.SelectedNode = tn; 
            this.m_objViewer.tvSuggestion.SelectedNode.Checked = true; 
            m_objViewer.tvSuggestion.Focus();
        }
        public void m_dgvSelect(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Header clicks give a RowIndex of -1 and are ignored.
            if (e.RowIndex <= dgv.Rows.Count && e.RowIndex > -1)  //==说明没有数据时候查询，报错
            {
                if (dgv.Rows[e.RowIndex].Cells.Count == 0) return;
                    m_ShowData(dgv.Rows[e.RowIndex].Cells[0].Value.ToString());            
                    dgv.Visible = false;//定位
                    TreeNode tn = this.m_objViewer.tvSuggestion.Nodes.Find(dgv.Rows[e.RowIndex].Cells[0].Value.ToString(), false)[0]; 
                    this.m_objViewer.tvSuggestion.SelectedNode = tn;
                    this.m_objViewer.tvSuggestion.SelectedNode.Checked = true;                     
                    m_objViewer.tvSuggestion.Focus();               
            }
        }
        public void m_tvSelect(object sender, TreeViewEventArgs e)
        { 
            TreeView tv = (TreeView)sender;
            // The node's Name holds the code set in m_LoadData.
            m_ShowData(tv.SelectedNode.Name);
        }
        public void m_ShowData(string strCode)
        { 
            // A code with no matching row changes nothing, including tvSuggestion.Tag.
            DataRow[] drfound= dtbSuggestion.Select(string.Format("deasuggestioncode_vchr='{0}'",m_strEscapeQuote(strCode)));
            if (drfound.Length != 0)
            {
                m_objViewer.txtSuggestioncode.Text = drfound[0][0].ToString();
                m_objViewer.txtSuggestion.Text = drfound[0][1].ToString();
                // A status of "1" shows as 是 and every other value as 否.
                m_objViewer.cbStatus.SelectedItem = (drfound[0][2].ToString() == "1" ? "是" : "否");
                // Storing the code puts the form in edit mode for m_Save and m_Delete.
                m_objViewer.tvSuggestion.Tag = strCode;
                m_objViewer.dgvQuery.Visible = false;            
            }
        }
        public void m_CreateNew()
        {
            this.m_objViewer.dgvQuery.Visible = false;
            m_ClearAll();
        }
        public void m_ClearAll()
        {
            m_objViewer.dgvQuery.Visible = false;
            // With the Tag cleared below, the next save generates a new code.
            this.m_objViewer.txtSuggestioncode.Text = "自动生成";
            if (m_objViewer.tvSuggestion.SelectedNode!=null)
            {
                m_objViewer.tvSuggestion.SelectedNode.Checked = false;
            }
            this.m_objViewer.txtSuggestion.Text = "";
            this.m_objViewer.cbStatus.SelectedItem = "是";
            this.m_objViewer.tvSuggestion.Tag = null;          
        }
        public void m_Delete()
        {
            if (m_objViewer.tvSuggestion.Tag == null)
            {
                MessageBox.Show("没有选择建议");
                return;
            }
            if (MessageBox.Show("确定要删除此疾病建议吗？","确认操作",MessageBoxButtons.YesNo)==DialogResult.Yes)
            {
                string code = m_objViewer.tvSuggestion.Tag.ToString();

                DataTable dt=new DataTable();
                // The first cell of the returned table is read as a usage count; above 0 a second
                // confirmation is asked.
                objDomain.m_GetSuggestionInUse(code,ref dt);
                if (Convert.ToInt32  (dt.Rows[0][0])>0)
                if (MessageBox.Show("注意：此疾病建议已被使用，若删除会对相关疾病的建议造成影响。\r\n是否要删除？","注意",MessageBoxButtons.YesNo ,MessageBoxIcon.Warning )==DialogResult.No)
                {
                    return;
                }

                long res = -1;
                res = objDomain.m_lngDelete(code);
                if (res > 0)
                {
                    MessageBox.Show("已删除成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloading rebuilds the tree from the database; the fields and Tag are then
                    // reset so nothing still points at the removed code.
                    m_LoadData();
                    this.m_objViewer.txtSuggestioncode.Text = "";
                    this.m_objViewer.txtSuggestion.Text = "";
                    this.m_objViewer.cbStatus.SelectedItem = "是";
                    this.m_objViewer.tvSuggestion.Tag = null;
                }
                else
                {
                    MessageBox.Show("删除失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public void m_Save()
        {
            jalmeDor.Pe.ValueObject.clsPEDiseaseSuggestion_VO vo = new jalmeDor.Pe.ValueObject.clsPEDiseaseSuggestion_VO ();
           
            if (this.m_objViewer.txtSuggestion .Text .Trim ()!="")
            {
                vo.m_strDeaSuggestion = m_objViewer.txtSuggestion .Text.Trim ();
            }
            else
            {
                MessageBox.Show("请输入建议", "系统提示");
                return;
            }
            // The combo's text decides the status: 是 stores 1 and anything else stores 0.
            vo.m_intStatus = m_objViewer.cbStatus.SelectedItem.ToString () =="是"?1:0;
            long res = -1;
            if (m_objViewer.tvSuggestion.Tag == null)
            {
                // New records get their code from the domain's m_strGetSgtcode rather than from
                // the form.
                vo.m_strDeaSuggestionCode = objDomain.m_strGetSgtcode();
                res = objDomain.lngAddNew(vo);
                if (res > 0)
                {
                    m_LoadData();
                    MessageBox.Show("添加建议成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("添加建议失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // The code comes from the Tag, so txtSuggestioncode is never read on save; only
                // content and status change.
                vo.m_strDeaSuggestionCode = m_objViewer.tvSuggestion.Tag.ToString();
                res = objDomain.lngUpdate(vo);
                if (res > 0)
                {
                    m_LoadData();
                    MessageBox.Show("修改建议成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("修改建议失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 转义过滤表达式中的单引号
        /// </summary>
        private static string m_strEscapeQuote(string value)
        {
            // Doubling quotes keeps a code such as A'1 inside the quoted filter literal; null
            // becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 转义like过滤表达式中的特殊字符
        /// </summary>
        private static string m_strEscapeLike(string value)
        {
            if (value == null)
                return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in value)
            {
                // Brackets make *, %, [ and ] literal in the LIKE pattern, so 5% becomes 5[%].
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }//end of class
}//end of namespace
