/*
 * Drives a disease dictionary editor. m_mthInit loads suggestions, the searchable disease list,
 * categories, disease records and formulas through clsDcl_PEDisease, then builds a two-level tree
 * with categories at the top and diseases beneath them. Selecting a node fills the edit fields and
 * formula grid from hasValues, a map keyed by disease code that save and delete keep in step with
 * the tree. The tree's own Tag holds the code of the disease being edited: when it is null
 * m_mthSave adds a record, otherwise it updates the one named by that Tag, and m_mthClearAll
 * returns the form to add mode. cmdNew.Tag carries the category id that saves use, and it is set
 * when a node is selected.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using PinkieControls;

using jalmeDor;
using jalmeDor.Pe.Dict.Project.Gui;
namespace jalmeDor.Pe.Dict.Report.Gui
{
    public class clsCtl_PEDisease : jalmeDor.Base.Gui.clsController_Base
    {
        private clsDcl_PEDisease objDomain;                   //待查询Domain对象的引用;
        private frmPeDisease m_objViewer;                     //待Controller的对象;
        private DataTable dtbDeasuggestion;                   //用来保存从数据库中检索到记录即疾病建议记录
        /// <summary>
        /// Keys are disease codes and values are the clsPEDiseaseAudittion_VO records; disease
        /// nodes store only the code in Tag and look the record up here.
        /// </summary>
        private Hashtable hasValues;//哈希表，用于进行查找、保存疾病信息
        /// <summary>
        /// This is the source table for DeaQuery's name search; it is filled once in m_mthInit and
        /// is not changed by save or delete.
        /// </summary>
        private DataTable dtValues;//检索数据库中所存储的全部疾病
        /// <summary>
        /// Holds the records from m_lngGetDiseaselist; they are read only while the tree is being
        /// built.
        /// </summary>
        private jalmeDor.Pe.ValueObject.clsPEDiseaseAudittion_VO[] m_objVOArr;
        /// <summary>
        /// Holds formula rows for all diseases; it stays null when m_lngGetFormula returns 0 or
        /// less, and each node selection re-filters it to one disease.
        /// </summary>
        private DataView m_dtvFormula;
        public clsCtl_PEDisease()
            : base()
        {
            this.objDomain = new clsDcl_PEDisease();//实例化Domain类的对象；
        }
        /// <summary>
        /// 实现父类中的方法，用来将控制类传递进来的值赋值为本类中的局部变量
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the passed form to be a frmPeDisease; every other method reaches
            // the controls through this field.
            m_objViewer = (frmPeDisease)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 初始化; 
        /// </summary>
        public void m_mthInit()
        {
            m_objViewer.dgvQuery.AutoGenerateColumns = false;
            hasValues = new Hashtable();   //初始化疾病字典值的哈希表
            this.dtbDeasuggestion = objDomain.dtbGetDeasuggestion();   //查询所有疾病建议
            // A copy is renamed for display in the lookup box, so the original keeps the column
            // names that m_strGetSuggestionContent filters on.
            DataTable dtbAddSuggestion = this.dtbDeasuggestion.Copy();
            dtbAddSuggestion.Columns[0].ColumnName = "  编 号  ";
            dtbAddSuggestion.Columns[1].ColumnName = "          建  议  内  容          ";
            m_objViewer.txtSuggestionQuery.m_GetDataTable = dtbAddSuggestion;
            dtbAddSuggestion.Dispose();
            // BeginUpdate and EndUpdate around the whole build keep the tree from repainting for
            // each added node.
            m_objViewer.trvDisease.BeginUpdate();
            this.dtValues = new DataTable();
            objDomain.dtbGetDeaList(ref this.dtValues);
            DataTable dtbCategory = null;
            objDomain.m_lngGetDiseaseTopNode(out dtbCategory);        //先得到科室列表
            // lngRes is checked below; a value of 0 or less skips the disease nodes and leaves
            // only category nodes.
            long lngRes = this.objDomain.m_lngGetDiseaselist(out this.m_objVOArr);
            if (dtbCategory != null)//把科室放于根节点下作树的顶部节点
            { 
                if (dtbCategory.Rows.Count > 0)
                {
                    // Category nodes keep Tag null and store the category id in ToolTipText;
                    // m_mthTreeNodeSelected and m_mthSave use the null Tag to tell categories from
                    // diseases.
                    foreach (DataRow dr in dtbCategory.Rows)
                    {
                        TreeNode tn = null;
                        tn = new TreeNode(dr["categoryname_vchr"].ToString().Trim());
                        tn.ToolTipText = dr["categoryid_vchr"].ToString().Trim();
                        tn.ImageIndex = 0;
                        tn.Tag = null;
                        m_objViewer.trvDisease.Nodes.Add(tn);
                    }
                }
                if (lngRes>0)//以下将疾病数据根据科室分类放于每个科室下
                {
                    string strCategoryId = string.Empty;
                    TreeNode tnfather = null;
                    for (int i = 0; this.m_objVOArr != null && i < this.m_objVOArr.Length; i++)
                    {
                        // A duplicate code keeps the first record and the later one is skipped
                        // entirely, so each code appears once in both the map and the tree.
                        if (!this.hasValues.ContainsKey(this.m_objVOArr[i].m_strDeaCode))
                            this.hasValues.Add(this.m_objVOArr[i].m_strDeaCode, this.m_objVOArr[i]);
                        else
                            continue;
                        // The parent search runs only when the category id differs from the
                        // previous record's, so records grouped by category need one search per
                        // group; for example, ids C1, C1, C2 search twice.
                        if (m_objVOArr[i].m_strCategoryID != strCategoryId)//疾病与节点之间的树型关系；
                        {
                            strCategoryId = m_objVOArr[i].m_strCategoryID;
                            tnfather = null;
                            foreach (TreeNode tn0 in m_objViewer.trvDisease.Nodes)
                            {
                                // ToolTipText was trimmed when the node was made, so the record's
                                // id is trimmed too; if several categories match, the last one
                                // wins.
                                if (tn0.ToolTipText == m_objVOArr[i].m_strCategoryID.Trim())
                                {
                                    strCategoryId = m_objVOArr[i].m_strCategoryID;
                                    tnfather = tn0;
                                }
                            }
                        }
                        TreeNode tn1 = new TreeNode(this.m_objVOArr[i].m_strDeaName);
                        // Name is the disease code so that m_QuerySelected can find this node with
                        // Nodes.Find.
                        tn1.Name = this.m_objVOArr[i].m_strDeaCode;
                        tn1.ImageIndex = 1;
                        tn1.Tag = this.m_objVOArr[i].m_strDeaCode;
                        // A disease whose category has no node stays in hasValues but gets no tree
                        // node.
                        if (tnfather != null)
                            tnfather.Nodes.Add(tn1);
                    }
                }
            }
            if (m_objViewer.trvDisease.Nodes.Count > 0)
            {
                // Only the first category is expanded at start.
                this.m_objViewer.trvDisease.Nodes[0].Expand();
            }
            this.m_objViewer.trvDisease.EndUpdate();
            DataTable dtForumla=new DataTable();
            // Formulas are loaded once here and are filtered per disease when a node is selected.
            lngRes= this.objDomain.m_lngGetFormula(ref dtForumla);
            if (lngRes > 0)
            {
                m_dtvFormula = new DataView(dtForumla);
            }
        }

        /// <summary>
        /// 实现选中Tree节点后，要进行的操作。 
        /// </summary>        
        public void m_mthTreeNodeSelected()
        {
            this.m_objViewer.dgvDiseaseFormula.Rows.Clear();
            // A null Tag means a category node was selected.
            object val = this.m_objViewer.trvDisease.SelectedNode.Tag;
            if (val != null)
            {
                jalmeDor.Pe.ValueObject.clsPEDiseaseAudittion_VO vo = this.hasValues[val] as jalmeDor.Pe.ValueObject.clsPEDiseaseAudittion_VO;
                //存储值
                m_objViewer.trvDisease.Tag = vo.m_strDeaCode;
                this.m_objViewer.txtDeaID.Text = vo.m_strDeaCode;
                this.m_objViewer.txtDeaName.Text = vo.m_strDeaName;
                this.m_objViewer.txtDisporder.Text = vo.m_intDisporder.ToString();
                this.m_objViewer.txtPycode.Text = vo.m_strPycode;
                this.m_objViewer.txtWbcode.Text = vo.m_strWbcode;
                // A status other than 1 or 0 leaves cboFlag's text unchanged.
                if (vo.m_intStatus == 1)
                {
                    this.m_objViewer.cboFlag.Text = "是";
                }
                else if (vo.m_intStatus == 0)
                {
                    this.m_objViewer.cboFlag.Text = "否";
                }
                this.m_objViewer.txtDescription.Text = vo.m_strDeaDescription;
                this.m_objViewer.txtSuggestion.Tag = vo.m_strDeaSuggestioncode;
                this.m_objViewer.txtSuggestion.Text = vo.m_strDeaSuggestion;
                this.m_objViewer.txtNote.Text = vo.m_strNote;
                if (this.m_dtvFormula != null)
                {
                    // Quotes in the code are doubled so a code such as A'1 still forms a valid
                    // filter; sorting by forcode_vchr fixes the grid order.
                    this.m_dtvFormula.RowFilter = string.Format("deacode_vchr='{0}' ", m_strEscapeQuote(vo.m_strDeaCode));
                    this.m_dtvFormula.Sort = "forcode_vchr asc";
                }
                if (m_dtvFormula != null && m_dtvFormula.Count > 0)
                {
                    DataRowView dr;
                    string[] drvFormula=new string[5];
                    for (int i = 0; i < m_dtvFormula.Count;i++ )
                    {
                        dr = m_dtvFormula[i];
                        // The first column is a 1-based sequence number, not a stored value.
                        drvFormula[0]=Convert .ToString (i+1);
                        drvFormula[1]=dr["forname_vchr"].ToString ();
                        drvFormula[2]=dr["forcontent_vchr"].ToString();
                        drvFormula[3]=dr["fordescription_vchr"].ToString();
                        drvFormula[4]=dr["note_vchr"].ToString();
                        this.m_objViewer.dgvDiseaseFormula.Rows.Add(drvFormula);
                        // Even indexes get the custom background, which alternates row colours:
                        // the rows the user sees as 1, 3 and 5 are i = 0, 2 and 4.
                        if ((Math.IEEERemainder(Convert.ToDouble(i), 2) == 0))
                            m_objViewer.dgvDiseaseFormula.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                    }
                    
                }
                // The disease's category becomes the target of the next save, so a disease created
                // from here goes into the same category.
                m_objViewer.cmdNew.Tag = vo.m_strCategoryID;//以便快捷键新增
            }
            else
            {
                // For a category node the id comes from ToolTipText; clearing the form also nulls
                // trvDisease.Tag, which puts the next save in add mode.
                m_objViewer.cmdNew.Tag = m_objViewer.trvDisease.SelectedNode.ToolTipText;//以便快捷键新增
                this.m_mthClearAll();
            }
        }
                         
        /// <summary>
        /// 实现保存按钮要进行的操作
        /// </summary>
        public void m_mthSave()
        {
            // The form is validated into a new VO, which is then added or used to update the
            // record coded in trvDisease.Tag; any validation failure shows a message and returns
            // before the database is touched.
            jalmeDor.Pe.ValueObject.clsPEDiseaseAudittion_VO vo = new jalmeDor.Pe.ValueObject.clsPEDiseaseAudittion_VO();

            //异常判断
            if (this.m_objViewer.trvDisease.Tag != null)
            {
                if (this.m_objViewer.txtDeaID.Text.Trim() != "")//疾病编号不能为空
                { 
                    vo.m_strDeaCode = (this.m_objViewer.txtDeaID.Text.Trim());
                }
                else
                {
                    MessageBox.Show(this.m_objViewer, "请输入疾病编号", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // In add mode the typed code is ignored and the domain's m_strGetMaxDeaCode
                // supplies it.
                vo.m_strDeaCode =objDomain.m_strGetMaxDeaCode();
            }
            if (this.m_objViewer.txtDeaName.Text.Trim() != "")//疾病名称不能为空
            {
                vo.m_strDeaName = this.m_objViewer.txtDeaName.Text.Trim();
            }
            else
            {
                MessageBox.Show(this.m_objViewer, "请输入疾病名称", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A blank order means 0; text that Int32.TryParse rejects, such as 1a or a number
            // beyond int range, stops the save.
            if (this.m_objViewer.txtDisporder.Text.Trim() == "")   //显示排序
            {
                vo.m_intDisporder = 0;
            }
            else
            {
                int intDisporder;
                if (!Int32.TryParse(this.m_objViewer.txtDisporder.Text, out intDisporder))
                {
                    MessageBox.Show(this.m_objViewer, "请输入正确的显示排序", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                vo.m_intDisporder = intDisporder;
            }
            vo.m_strDeaDescription = this.m_objViewer.txtDescription.Text.Trim();
            vo.m_strDeaSuggestion = this.m_objViewer.txtSuggestion.Text.Trim();
            // If no suggestion was ever picked the Tag is null and the VO's suggestion code keeps
            // its default.
            if (m_objViewer.txtSuggestion.Tag != null)
                vo.m_strDeaSuggestioncode = this.m_objViewer.txtSuggestion.Tag.ToString();
            vo.m_strNote = this.m_objViewer.txtNote.Text.Trim();
            vo.m_strPycode = this.m_objViewer.txtPycode.Text.Trim();
            vo.m_strWbcode = this.m_objViewer.txtWbcode.Text.Trim();
            // cmdNew.Tag is set in m_mthTreeNodeSelected, so a node must be selected before
            // saving.
            vo.m_strCategoryID = this.m_objViewer.cmdNew.Tag.ToString().Trim();
            // Index 0 maps to status 1 and index 1 to status 0; with no selection the VO keeps its
            // default status.
            if (m_objViewer.cboFlag.SelectedIndex == 0)
                vo.m_intStatus = 1;
            else if (m_objViewer.cboFlag.SelectedIndex == 1)
                vo.m_intStatus = 0;

            long lngRes = -1;
            object tag = this.m_objViewer.trvDisease.Tag;//取Tag进行比较
            //插入疾病信息
            if (tag == null)
            {
                lngRes = this.objDomain.m_lngAddNew(vo);
                if (lngRes > 0)
                {
                    hasValues.Add(vo.m_strDeaCode, vo);
                    this.m_objViewer.trvDisease.BeginUpdate();
                    TreeNode tnSelected = null;
                  
                    // With a category selected the new disease goes under it; with a disease
                    // selected it goes under that disease's parent category.
                    if (m_objViewer.trvDisease.SelectedNode.Tag == null)//判断是插入疾病还是科室
                        tnSelected = m_objViewer.trvDisease.SelectedNode;
                    else
                        tnSelected = m_objViewer.trvDisease.SelectedNode.Parent;
                   
                    //向疾病列表中插入疾病
                    TreeNode tnAdd = new TreeNode(vo.m_strDeaName);
                    tnAdd.Tag = vo.m_strDeaCode;
                    tnAdd.ImageIndex = 1;
                    tnSelected.Nodes.Add(tnAdd);
                    m_objViewer.trvDisease.EndUpdate();
                    // Selecting the new node moves the tree to the record just added.
                    m_objViewer.trvDisease.SelectedNode = tnAdd;//有插入项，自动定位
                    MessageBox.Show(this.m_objViewer, "已添加成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this.m_objViewer, "添加失败，请重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else//修改疾病信息
            {
                // The update goes ahead when the code is unchanged or the new code is not already
                // a key; for example, renaming A01 to an existing A02 is refused before any
                // database call.
                if (tag.ToString() == vo.m_strDeaCode || (!this.hasValues.ContainsKey(vo.m_strDeaCode)))//如果修改了疾病编号，需要验证是否重复
                {
                    // The old code from the Tag is passed so the domain can find the record even
                    // when its code changed.
                    lngRes = this.objDomain.m_lngUpdate(vo, tag.ToString());
                    if (lngRes > 0)
                    {
                        // Remove followed by Add re-keys the map when the code changed; with the
                        // same code it simply replaces the stored VO.
                        hasValues.Remove(tag.ToString());
                        hasValues.Add(vo.m_strDeaCode, vo);
                        this.m_objViewer.trvDisease.SelectedNode.Text = vo.m_strDeaName;
                        this.m_objViewer.trvDisease.SelectedNode.Tag = vo.m_strDeaCode.Trim();
                        this.m_objViewer.trvDisease.Tag = vo.m_strDeaCode;
                        MessageBox.Show(this.m_objViewer, "已修改成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this.m_objViewer, "修改失败，请重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this.m_objViewer, "修改失败，请重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// 实现删除保存按钮要进行的操作
        /// </summary>
        public void m_mthDelete()
        {
            // Nothing happens unless a disease is loaded, because trvDisease.Tag is null for
            // categories and after clearing.
            if (this.m_objViewer.trvDisease.Tag != null)
            {
                if (MessageBox.Show(this.m_objViewer, "确定要删除这条疾病信息记录吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    long lngRes = this.objDomain.m_lngDelete(this.m_objViewer.trvDisease.Tag.ToString());
                    if (lngRes > 0)
                    {
                        // The map entry and the node are removed only after the domain reports
                        // success, and the form is then cleared back into add mode.
                        this.hasValues.Remove(this.m_objViewer.trvDisease.Tag.ToString());
                        this.m_objViewer.trvDisease.Nodes.Remove(this.m_objViewer.trvDisease.SelectedNode);

                        this.m_mthClearAll();
                    }
                    else
                    {
                        MessageBox.Show(this.m_objViewer, "删除失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// 实现清除方法要进行的操作
        /// </summary>
        public void m_mthClearAll()
        {
            // The placeholder text shows that the next save generates the code itself.
            this.m_objViewer.txtDeaID.Text = "自动生成";
            this.m_objViewer.txtDeaName.Text = "";
            this.m_objViewer.txtDescription.Text = "";
            this.m_objViewer.txtDisporder.Text = "";
            this.m_objViewer.txtNote.Text = "";
            this.m_objViewer.txtPycode.Text = "";
            this.m_objViewer.txtSuggestion.Text = "";
            this.m_objViewer.txtWbcode.Text = "";
            this.m_objViewer.cboFlag.SelectedIndex = 0;
            this.m_objViewer.dgvDiseaseFormula.Rows.Clear();
            this.m_objViewer.trvDisease.Tag = null;      //将tag变为空，若不设置此项，若新增一个疾病再修改，则会把前一个错修改指定第一个疾病信息
        }

        /// <summary>
        /// 实现当科室列表中的建议发生改变的时候，建议的值也跟随发生变化
        /// </summary>
        public void m_mthGetSuggestion()
        {
            if (this.m_objViewer.txtSuggestionQuery.Tag != null)
            {
                string strSuggestioncode = this.m_objViewer.txtSuggestionQuery.Tag.ToString();//科室列表中的值
                // The query box's Tag carries the chosen suggestion code; copying it to
                // txtSuggestion.Tag is what m_mthSave stores as the suggestion code.
                this.m_objViewer.txtSuggestion.Tag = this.m_objViewer.txtSuggestionQuery.Tag;
                this.m_objViewer.txtSuggestion.Text = this.m_strGetSuggestionContent(strSuggestioncode);
            }
        }

        /// <summary>
        /// 根据选中的疾病建议得到建议的内容
        /// </summary>
        /// <param name="strSuggestioncode">疾病建议编码</param>
        /// <returns>string类型的建议的值</returns>
        public string m_strGetSuggestionContent(string strSuggestioncode)
        {
            // This filters the unrenamed dtbDeasuggestion by code and reads column 1, the
            // suggestion content; an unknown code returns an empty string.
            DataRow[] drs=dtbDeasuggestion.Select(string.Format("deasuggestioncode_vchr='{0}'", m_strEscapeQuote(strSuggestioncode)));
            if (drs.Length == 0)
                return "";
            return drs[0][1].ToString();//根据选中的疾病建议编码得到其名称，返回。
        }

        /// <summary>
        /// 实现疾病查询功能
        /// </summary>
        public void DeaQuery()
        {
            // Blank search text leaves the current result grid as it is.
            if (this.m_objViewer.txtDeaQuery.Text.Trim() == "")
                return;           
            // The search runs on dtValues, so diseases added or removed since m_mthInit do not
            // show here.
            DataView dtvtv=new System.Data.DataView(this.dtValues);
            // The name is matched anywhere, and wildcard and bracket characters in the input are
            // escaped so they match literally.
            dtvtv.RowFilter= string.Format("deaname_vchr like '%{0}%'", m_strEscapeLike(this.m_objViewer.txtDeaQuery.Text.Trim()));
            dtvtv.Sort = "deaname_vchr";
            this.m_objViewer.dgvQuery.DataSource = dtvtv;
            this.m_objViewer.dgvQuery.Visible = true;
            this.m_objViewer.dgvQuery.Focus();
        }
        /// <summary>
        /// 将查找到的结果显示到treeview树型结构上，并且显示到树型结构的相应节点上；
        /// </summary>
        /// <param name="mIndex"></param>
        public void m_QuerySelected(int mIndex)
        {
            // The grid's first cell must hold the disease code, which is the Name given to each
            // disease node; passing true searches every level of the tree.
            TreeNode [] tn= this.m_objViewer.trvDisease.Nodes.Find(this.m_objViewer.dgvQuery.Rows[mIndex].Cells[0].Value.ToString(),true);
            // When no node matches, the grid stays visible and the tree selection is unchanged.
            if (tn.Length>0)
            {
                this.m_objViewer.trvDisease.Focus();
                tn[0].Checked = true;
                this.m_objViewer.trvDisease.SelectedNode = tn[0];
                this.m_objViewer.dgvQuery.Visible = false;
            }
        }

        /// <summary>
        /// 转义过滤表达式中的单引号
        /// </summary>
        private static string m_strEscapeQuote(string value)
        {
            // Doubling quotes keeps the value inside the quoted literal of a DataView filter:
            // O'Neil becomes O''Neil, and null becomes an empty string.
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
                // Wrapping *, %, [ and ] in brackets makes them literal in a LIKE pattern, so 50%
                // becomes 50[%]; quotes are doubled as in m_strEscapeQuote.
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }
   
}
