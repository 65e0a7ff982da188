/*
 * Runs an employee management form: it fills the dictionary combo boxes and the hjalriria list,
 * builds department trees from middleware tables, lists the employees of a selected tree node in a
 * ListView, filters that list, and links a certificate key or deletes a signature or picture
 * through the middleware. Set_GUI_Apperance must run first, because almost every method reaches
 * the form through m_objViewer without a null check. Each middleware call creates a proxy with
 * clsServiceProxyFactory, logs any exception with clsLogText and drops the reference in finally,
 * so a failed call leaves its result at 0 or null. findByName and treeNodeAfterSelect load the
 * shared dt field and pass its DefaultView on, and fillListView keeps a copy of the items for
 * m_mthQueryEmployee to filter locally. fillDepartTree() needs m_FillComboBox to have run first,
 * because its root nodes come from dtHjalriria.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.BaseInfo.Gui;
using jalmeDor.Base;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Gui
{
    public partial class clsCtl_Employee : clsController_Base
    {
        /// <summary>
        /// Built by m_FillComboBox alongside cbo_technicalrank, so entry i holds the code and name
        /// for combo item i. It stays null if the dictionary returns no rows.
        /// </summary>
        public TechItem[] TechItemArr;

        /// <summary>
        /// Set only by Set_GUI_Apperance. Until then, every method that touches the form would
        /// throw on this null.
        /// </summary>
        frmEmployeeManage m_objViewer = null;
       
        /// <summary>
        /// Set to a fixed value in the constructor.
        /// </summary>
        private string operatorID = "";

        /// <summary>
        /// The employee table last fetched by findByName or treeNodeAfterSelect. Both pass this
        /// field as the out argument, so the table they list is whatever the call left here.
        /// </summary>
        private DataTable dt = null;

        /// <summary>
        /// 医院信息表
        /// </summary>
        private DataTable dtHjalriria = null;
        /// <summary>
        /// 员工集合
        /// </summary>
        List<ListViewItem> m_lstCurrentEmpList = new List<ListViewItem>();

        private Dictionary<string, DataTable> m_dicDtHspRole = new Dictionary<string, DataTable>();

        private DataTable m_dtbGroup = null;

        public clsCtl_Employee()
        {
            operatorID = "opr01";
        }

        /// <summary>
        /// 删除签名或图片
        /// </summary>
        /// <param name="strEmpID">员工ＩＤ</param>
        /// <param name="intDeleqm">0-删除签名；1-删除图片</param>
        public void m_mthDeleteImg(string strEmpID,int intDeleqm)
        {
            // Stays 0 if the proxy cannot be created or the call throws, so the failure message
            // below is shown.
            long lngRes = 0;
            Inf_clsEmployeeManageSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                // intDeleqm is passed through unchanged (0 for the signature, 1 for the picture).
                // The acting employee and the hjalriria are taken from the viewer.
                lngRes = proxy.m_lngDeleteImg(null, strEmpID, intDeleqm, m_objViewer.LoginInfo.m_strEmpID,m_objViewer.m_strCurrentHjalririaID);
            }
            catch (Exception objEx)
            {
                
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;

                }
            }

            // Only 1 counts as success. Any other value, including the 0 left by an exception,
            // reports failure.
            if (lngRes == 1)
                MessageBox.Show("操作成功", "康安平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("操作失败", "康安平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 绑定签名
        /// </summary>
        /// <param name="strEmpID"></param>
        /// <param name="strKey"></param>
        public void m_mthLinkDigitalSign(string strEmpID, string strKey)
        {
            long lngRes = 0;
            Inf_clsEmployeeManageSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                // The operator and hjalriria here come from the global values. m_mthDeleteImg
                // instead uses the viewer's login and current hjalriria.
                lngRes = proxy.m_lngLinkDigitalSign(null, strEmpID, strKey, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {

                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsEmployeeManageSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;

                }
            }

            // There are three outcomes: 1 means linked, -9 means the key is already bound to
            // another employee, and anything else, including 0 after an exception, means failure.
            if (lngRes == 1)
                MessageBox.Show("员工－证书关联成功", "康安平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (lngRes == -9)
            {
                MessageBox.Show("该证书已被其他员工绑定", "康安平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                MessageBox.Show("员工－证书关联失败", "康安平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 从MDIParent获得界面对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class gets the form first. The cast throws InvalidCastException if the form
            // passed in is not a frmEmployeeManage.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmEmployeeManage)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public DateTime m_GetServTime()
        {
            // Delegates to clsGetCurrentTime, so the returned value comes from that helper and not
            // from the local clock.
            DateTime dtmTime;
            clsGetCurrentTime GetTime = new clsGetCurrentTime();
            dtmTime = GetTime.m_dtmDateTimeNow();
            return dtmTime;
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void m_Clear()
        {
            // Resets the search box and every detail field. Status index 0 means no status filter
            // in findByName and m_mthQueryEmployee.
            m_objViewer.txt_searchName.Text = "";
            m_objViewer.cmbStatus.SelectedIndex = 0;
            m_objViewer.labCount.Text = "(暂无记录)";
            m_objViewer.lbl_Id.Text = "";
            m_objViewer.txt_empno.Text = "";
            m_objViewer.txt_lastname.Text = "";
            m_objViewer.m_txtReserveNo.Text = "";
            // An index of -1 leaves the combo with no selection, so a cleared form shows blanks
            // instead of the first dictionary entry.
            m_objViewer.cbo_sex.SelectedIndex = -1;
            m_objViewer.txt_pycode.Text = "";
            m_objViewer.txt_empidcard.Text = "";
            m_objViewer.cbo_technicalrank.SelectedIndex = -1;
            m_objViewer.cbo_educationallevel.SelectedIndex = -1;
            m_objViewer.txt_languageability.Text = "";
            m_objViewer.cbo_maritalstatus.SelectedIndex = -1;
            m_objViewer.chk_status.Checked = false;
            m_objViewer.txt_officephone.Text = "";
            m_objViewer.txt_homephone.Text = "";
            m_objViewer.txt_mobile.Text = "";
            m_objViewer.txt_officeaddress.Text = "";
            m_objViewer.txt_officezip.Text = "";
            m_objViewer.txt_homeaddress.Text = "";
            m_objViewer.txt_homezip.Text = "";
            m_objViewer.txt_email.Text = "";
            m_objViewer.txt_shortname.Text = "";
            m_objViewer.txt_contactName.Text = "";
            m_objViewer.txt_contactPhone.Text = "";
            m_objViewer.chk_hasprescriptionright.Checked = false;
            m_objViewer.chk_haspsychosisprescriptionright.Checked = false;
            m_objViewer.chk_hasopiateprescriptionright.Checked = false;
            m_objViewer.chk_isexternalexpert.Checked = false;
            m_objViewer.chk_isexpert.Checked = false;
            m_objViewer.txt_experience.Text = "";
            m_objViewer.txt_remark.Text = "";
            // The password box keeps a separate PasswordValue besides Text, so both are emptied.
            m_objViewer.txt_emplyeePaspasswordword.PasswordValue = string.Empty;
            m_objViewer.txt_emplyeePaspasswordword.Text = string.Empty;
            this.m_objViewer.comboGWZT.SelectedIndex = -1;
            this.m_objViewer.comboZYJSZC.SelectedIndex = -1;
            this.m_objViewer.comboZYJSZYZG.SelectedIndex = -1;
            this.m_objViewer.comboZYLB.SelectedIndex = -1;
            this.m_objViewer.comboZYZGLB.SelectedIndex = -1;
            this.m_objViewer.checkBox1.Checked = false;
            
            // The picture, the two list views and the department code box are emptied too, so
            // nothing from the previously selected employee stays visible.
            m_objViewer.m_picture.Image = null;
            m_objViewer.listView2.Items.Clear();
            this.m_objViewer.m_txtDeptSelCode.Clear();                      
            // The date pickers are reset to the local DateTime.Now, not to the server time that
            // m_GetServTime returns.
            m_objViewer.dtp_birthDate.Value = DateTime.Now;
            m_objViewer.dtp_beginDate.Value = DateTime.Now;           
            this.m_objViewer.m_lsvRole.Items.Clear();//角色列表
        }
        /// <summary>
        /// 给员工控件赋值
        /// </summary>
        public void m_FillComboBox()
        {
            // Each dictionary category id (10, 5, 29, 21) fills one combo with trimmed names in
            // dictionary order. The combos are not cleared first, so running this again adds every
            // entry a second time.
            clsAIDDICT_VO[] m_objDict = null;
            clsDictTool m_objTool = new clsDictTool();
            m_objTool.m_mthGetAID_DICT_InfoArr(10, out m_objDict);

            if (m_objDict != null && m_objDict.Length != 0)
            {
                for (int m_intIndex = 0; m_intIndex < m_objDict.Length; m_intIndex++)
                {
                    m_objViewer.cbo_sex.Items.Add(m_objDict[m_intIndex].m_strDICTNAME_VCHR.Trim());
                }
            }

            m_objTool.m_mthGetAID_DICT_InfoArr(5, out m_objDict);

            if (m_objDict != null && m_objDict.Length != 0)
            {
                for (int m_intIndex = 0; m_intIndex < m_objDict.Length; m_intIndex++)
                {
                    m_objViewer.cbo_maritalstatus.Items.Add(m_objDict[m_intIndex].m_strDICTNAME_VCHR.Trim());
                }
            }

            m_objTool.m_mthGetAID_DICT_InfoArr(29, out m_objDict);
            if (m_objDict != null && m_objDict.Length != 0)
            {
                for (int m_intIndex = 0; m_intIndex < m_objDict.Length; m_intIndex++)
                {
                    m_objViewer.cbo_educationallevel.Items.Add(m_objDict[m_intIndex].m_strDICTNAME_VCHR.Trim());
                }
            }

            m_objTool.m_mthGetAID_DICT_InfoArr(21, out m_objDict);
            if (m_objDict != null && m_objDict.Length != 0)
            {
                // The array is sized to the dictionary result. It keeps the untrimmed name with
                // the code, while the combo gets the trimmed name.
                TechItemArr = new TechItem[m_objDict.Length];

                for (int m_intIndex = 0; m_intIndex < m_objDict.Length; m_intIndex++)
                {
                    m_objViewer.cbo_technicalrank.Items.Add(m_objDict[m_intIndex].m_strDICTNAME_VCHR.Trim());
                    TechItemArr[m_intIndex] = new TechItem(m_objDict[m_intIndex].m_strDICTDEFINECODE_VCHR, m_objDict[m_intIndex].m_strDICTNAME_VCHR);

                }
            }

            //医院表抽取医院
            DataTable dtHjalririaInfo = null;

            Inf_clsHjalririaManageSvc proxy = null;
            
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
                // Loads the hjalriria rows for the globally selected hjalriria id.
                proxy.m_lngGetHjalririaInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtHjalririaInfo);
                // dtHjalriria is set only when the call returns. createTreeFirst depends on it.
                dtHjalriria = dtHjalririaInfo;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsHjalririaManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;

                }
            }

            if (dtHjalririaInfo != null && dtHjalririaInfo.Rows.Count > 0)
            {
                // The combo shows hjalriria_realname_chr, while createTreeFirst labels the tree
                // roots with hjalriria_name_chr, so the two lists may show different names for one
                // id.
                m_objViewer.m_cboHjalriria.DataSource = dtHjalririaInfo;
                m_objViewer.m_cboHjalriria.DisplayMember = "hjalriria_realname_chr";
                m_objViewer.m_cboHjalriria.ValueMember = "hjalririaid_chr";
                // The first hjalriria is preselected whenever at least one row was loaded.
                m_objViewer.m_cboHjalriria.SelectedIndex = 0;

            }
        }
        /// <summary>
        /// 从中间件得到员工部门表
        /// </summary>
        /// <returns></returns>
        private DataSet fillDataTable()
        {
            // Uses the DataSet overload of m_lngGetAllDept. lngRes is not checked, and null is
            // returned if the proxy throws.
            DataSet ds = null;
            long lngRes = 0;
            Inf_clsDeptManageSvc proxy = null;
            
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                lngRes = proxy.m_lngGetAllDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out ds);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;

                }
            }
            return ds;
        }
        /// <summary>
        /// 从中间件得到员工部门表
        /// </summary>
        /// <returns></returns>
        private DataTable fillDataTableSingle()
        {
            // Same query as fillDataTable, but through the overload that returns a single
            // DataTable for the global hjalriria. It returns null on an exception.
            DataTable dt = null;
            long lngRes = 0;
            Inf_clsDeptManageSvc proxy = null;


            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();         
                lngRes = proxy.m_lngGetAllDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;

                }
            }
            return dt;
        }

        /// <summary>
        /// Same as the parameterless overload, but the hjalriria id is given by the caller.
        /// fillDeptEmpTree uses it with the viewer's current hjalriria.
        /// </summary>
        private DataTable fillDataTableSingle(string hjalririaID)
        {

            DataTable dt = null;

            long lngRes = 0;

            Inf_clsDeptManageSvc proxy = null;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                lngRes = proxy.m_lngGetAllDept(hjalririaID, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;

                }
            }
            return dt;
        }
        /// <summary>
        /// 创建树节点
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="pId"></param>
        /// <param name="pNode"></param>
        /// <param name="pTreeView"></param>
        private void createTree(DataTable dt, string pId, TreeNode pNode, TreeView pTreeView)
        {
            // Builds the tree recursively from a flat table with DEPTID_CHR, DEPTNAME_VCHR and
            // parentId. Node tags hold the plain department id string, not a NodeInfo.
            if (dt == null || dt.Rows.Count == 0)
                return;
            if (pTreeView == null)
                return;
            string id = "";
            string text = "";
            string parentId = "";
            string name = "";

            TreeNode tn = null;
            DataView dv = new DataView(dt);

            // An empty pId marks the first call. The first row whose parentId is '0' becomes the
            // single root. For example, root row D0 "Main" becomes node "Main" tagged "D0", and
            // then its children are looked up with parentId 'D0'.
            if (pId == "")
            {
                dv.RowFilter = "parentId='0'";
                parentId = dv[0]["DEPTID_CHR"].ToString();
                name = dv[0]["DEPTNAME_VCHR"].ToString();

                tn = new TreeNode(name);
                tn.Tag = parentId;

                pTreeView.Nodes.Add(tn);
                createTree(dt, parentId, tn, pTreeView);
            }
            else
            {
                // Children of pId are sorted by shortNo_chr, which sets the sibling order, and
                // each child recurses. The recursion ends at rows that no other row names as
                // parent.
                dv.RowFilter = "parentId='" + pId + "'";
                dv.Sort = "shortNo_chr";
                foreach (DataRowView Row in dv)
                {
                    id = Row["DEPTID_CHR"].ToString();
                    text = Row["DEPTNAME_VCHR"].ToString();

                    TreeNode tnChild = new TreeNode(text);
                    tnChild.Tag = id;

                    pNode.Nodes.Add(tnChild);
                    createTree(dt, id, tnChild, pTreeView);
                }
            }
        }
        /// <summary>
        /// 填充科室树
        /// </summary>
        public void fillDepartTree(int intFlag)
        {
            // Single-table version for the global hjalriria. If there are no departments, the
            // whole tab control is disabled. intFlag does not affect the result.
            DataTable dt = fillDataTableSingle();
            if (dt.Rows.Count < 1)
            {
                m_objViewer.tabControl1.Enabled = false;
                return;
            }
            // BeginUpdate and EndUpdate keep the tree from repainting once per added node while it
            // is rebuilt.
            m_objViewer.tv1.BeginUpdate();
            m_objViewer.tv1.Nodes.Clear();
            createTree(dt, "", null,m_objViewer.tv1);
            m_objViewer.tv1.EndUpdate();
            // The source table is kept in the tree's Tag, so code elsewhere can reach the
            // department rows without another middleware call.
            m_objViewer.tv1.Tag = dt;
            m_objViewer.tv1.Nodes[0].Expand();
        }

        /// <summary>
        /// 填充科室树
        /// </summary>
        public void fillDepartTree()
        {
            // Multi-hjalriria version. The DataSet holds one table per hjalriria, and each table
            // is attached under the matching root node that createTreeFirst adds.
            DataSet dsDept = fillDataTable();
            if (dsDept.Tables.Count < 1)
            {
                return;
            }
            // The hjalriria roots come from dtHjalriria, which m_FillComboBox loads. If it is empty,
            // no roots exist and Nodes[0] below has nothing to expand.
            createTreeFirst();

            // For example, a table whose first row has hjalririaid_chr 'H2' is matched against
            // every root and goes under the root whose NodeInfo holds 'H2'. Only the first row of
            // each table is checked.
            for (int i = 0; i < dsDept.Tables.Count; i++)
            {
                for (int j = 0; j < m_objViewer.tv1.Nodes.Count; j++)
                {
                    TreeNode tn = m_objViewer.tv1.Nodes[j];
                    if (tn.Tag != null)
                    {
                        NodeInfo nodeinfo = tn.Tag as NodeInfo;
                        if (nodeinfo != null && dsDept.Tables[i] != null && dsDept.Tables[i].Rows.Count > 0)
                        {
                            // Each department table is attached to the hjalriria root whose id
                            // equals the hjalririaid_chr of the table's first row. The break stops
                            // after the first match. Tables with no matching root, or with no
                            // rows, are skipped.
                            if (nodeinfo.strHjalririaID.ToString().Trim() == dsDept.Tables[i].Rows[0]["hjalririaid_chr"].ToString().Trim())
                            {

                                createChildTree(dsDept.Tables[i], "", m_objViewer.tv1.Nodes[j]);
                                break;
                            }

                        }

                    }
                }


            }

            m_objViewer.tv1.Nodes[0].Expand();

        }
        /// <summary>
        /// 创建树节点
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="pId"></param>
        /// <param name="pNode"></param>
        private void createChildTree(DataTable dt, string pId, TreeNode pNode)
        {
            // Works like createTree but hangs everything under an existing node, and each node's
            // Tag is a NodeInfo instead of a plain id.
            string id = "";
            string text = "";
            string parentId = "";
            string name = "";

            TreeNode tn = null;
            DataView dv = new DataView(dt);
            NodeInfo nodeInfo = null;
            if (pId == "")
            {
                // Unlike createTree, the top row (parentId '0') gets no node of its own. Its
                // children are hung directly under the hjalriria node passed in. The Count check
                // lets a table without a top row produce no children instead of failing.
                dv.RowFilter = "parentId='0'";
                if (dv.Count > 0)
                {
                    parentId = dv[0]["DEPTID_CHR"].ToString();
                    createChildTree(dt, parentId, pNode);
                }
            }
            else
            {
                // The id is placed straight into the filter string. Children are sorted by
                // shortNo_chr and recurse until no row names them as parent.
                dv.RowFilter = "parentId='" + pId + "'";
                dv.Sort = "shortNo_chr";
                foreach (DataRowView Row in dv)
                {
                    id = Row["DEPTID_CHR"].ToString();
                    text = Row["DEPTNAME_VCHR"].ToString();

                    TreeNode tnChild = new TreeNode(text);
                    // Department nodes here carry a NodeInfo with their hjalriria id.
                    // treeNodeAfterSelect reads that id to switch the current hjalriria.
                    nodeInfo = new NodeInfo();
                    nodeInfo.strTreeNodeID = id;
                    nodeInfo.strHjalririaID = Row["hjalririaid_chr"].ToString();
                    tnChild.Tag = nodeInfo;

                    pNode.Nodes.Add(tnChild);
                    createChildTree(dt, id, tnChild);
                }
            }
        }

        /// <summary>
        /// 签发处方的部门树
        /// </summary>
        /// <param name="p_strHosp_Id"></param>
        public void fillDeptEmpTree(string p_strHosp_Id)
        {
            // Builds tvDept. Its nodes come from createTree, so their tags are plain department id
            // strings.
            DataTable dtDept = null;

            // The department table is always loaded for the viewer's current hjalriria.
            // p_strHosp_Id only narrows the rows that are shown.
            dtDept = fillDataTableSingle(m_objViewer.m_strCurrentHjalririaID);

            // An empty or failed load shows a message and leaves tvDept as it was.
            if (dtDept == null || dtDept.Rows.Count == 0)
            {
                clsMessageBox.Show("此医院，没有部门信息 ");
                
                return;
            }
           
            DataTable dtDeptSource = null;

            if (!string.IsNullOrEmpty(p_strHosp_Id))
            {
                // Keeps the departments of the given hjalriria plus every row with parentId '0', so
                // createTree still finds a root row. The hjalriria id has its quotes doubled to
                // stay inside the filter literal. An empty id leaves the table unfiltered.
                dtDeptSource = new DataView(dtDept, "hjalririaid_chr='" + p_strHosp_Id.Replace("'", "''") + "' or parentId='0'", "", DataViewRowState.CurrentRows).ToTable();
            }
            else
            {
                dtDeptSource = dtDept;
            }

            // The tree is rebuilt from scratch each time. If no root row survived the filter, it
            // stays empty and no node is selected.
            m_objViewer.tvDept.BeginUpdate();
            m_objViewer.tvDept.Nodes.Clear();
            createTree(dtDeptSource, "", null, m_objViewer.tvDept);
            m_objViewer.tvDept.EndUpdate();
            if (m_objViewer.tvDept.Nodes.Count > 0)
            {
                // Setting SelectedNode in code raises the tree's selection events, just as a user
                // click would.
                m_objViewer.tvDept.SelectedNode = m_objViewer.tvDept.Nodes[0];
            }
        }
        /// <summary>
        /// 创建医院根节点
        /// </summary>
        private void createTreeFirst()
        {
            // Adds one top-level node per hjalriria row. An empty strTreeNodeID marks a root,
            // while createChildTree fills in the department id. tv1 is not cleared here.
            if (dtHjalriria != null && dtHjalriria.Rows.Count > 0)
            {
                string id = "";
                string text = "";
                TreeNode tn = null;
                DataRow drRow = null;
                NodeInfo obNodeInfo = null;
                for (int i = 0; i < dtHjalriria.Rows.Count; i++)
                {
                    drRow = dtHjalriria.Rows[i];
                    id = drRow["hjalririaid_chr"].ToString();
                    text = drRow["hjalriria_name_chr"].ToString();

                    obNodeInfo = new NodeInfo();
                    obNodeInfo.strTreeNodeID = "";
                    obNodeInfo.strHjalririaID = id;
                    tn = new TreeNode(text);
                    tn.Tag = obNodeInfo;
                    m_objViewer.tv1.Nodes.Add(tn);
                }
            }
        }
        /// <summary>
        /// 转义行筛选表达式中LIKE的取值
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string m_mthEscapeLikeValue(string strValue)
        {
            // Wraps *, %, [ and ] in brackets so a LIKE pattern treats them as literal text, and
            // doubles single quotes for the string literal. For example, "a*b" becomes "a[*]b" and
            // "O'x" becomes "O''x". Null or empty input is returned as is.
            if (string.IsNullOrEmpty(strValue))
                return strValue;
            StringBuilder sbValue = new StringBuilder();
            foreach (char c in strValue)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sbValue.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sbValue.Append("''");
                else
                    sbValue.Append(c);
            }
            return sbValue.ToString();
        }
        /// <summary>
        /// 根据姓名查询数据
        /// </summary>
        public void findByName()
        {
            // Requires a selected node. pId is the node's department id and is empty for a
            // hjalriria root.
            TreeNode tn = m_objViewer.tv1.SelectedNode;

            string pId = "";
            if (tn.Tag != null)
            {
                pId = (tn.Tag as NodeInfo).strTreeNodeID;
            }

            long lngRes = 0;
            // A hjalriria root node lists all employees of the current hjalriria. Any other node
            // lists its department only.
            if (tn.Parent == null)
            {
                Inf_clsEmployeeManageSvc proxy = null;
                
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                    // Root nodes use m_lngGetAllEmployee, while treeNodeAfterSelect uses
                    // m_lngGetAllemployees for the same case. These are two different service
                    // methods.
                    lngRes = proxy.m_lngGetAllEmployee(null, m_objViewer.m_strCurrentHjalririaID, out dt);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxy != null)
                    {
                        proxy = null;

                    }
                }
            }
            else
            {
                Inf_clsEmployeeManageSvc proxy = null;
                
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                    // The return value of this call is not kept, so only a null or empty dt stops
                    // the listing below.
                    proxy.m_lngGetEmpByDeptId(null, pId, m_objViewer.m_strCurrentHjalririaID, out dt);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxy != null)
                    {
                        proxy = null;

                    }
                }
            }

            if (dt == null) return;
            if (dt.Rows.Count < 1)
                return;

            // Every clause starts with " and ". For status index 1 and search text "li", the
            // string is " and status_int=1 and (lastname_vchr like '%li%' or ...)", and
            // Substring(4).Trim() then turns it into "status_int=1 and (...)".
            string strRowFilter = "";
            if (m_objViewer.cmbStatus.SelectedIndex > 0)
            {                
                switch (  m_objViewer.cmbStatus.SelectedIndex)
                {
                    case 1:
                        strRowFilter = " and status_int=1";
                        break;
                    case 2:
                        strRowFilter = " and status_int=0";
                        break;

                }
            }

            // One escaped copy of the search text is matched as a substring against the name, the
            // employee number and the pinyin code.
            if (!string.IsNullOrWhiteSpace(m_objViewer.txt_searchName.Text.Trim()))
                strRowFilter = strRowFilter + " and (lastname_vchr like '%" + m_mthEscapeLikeValue(m_objViewer.txt_searchName.Text.Trim()) + "%'" + " or empno_chr like '%" + m_mthEscapeLikeValue(m_objViewer.txt_searchName.Text.Trim()) + "%'" + "or pycode_chr like '%" + m_mthEscapeLikeValue(m_objViewer.txt_searchName.Text.Trim()) + "%')";
            // The filter is applied to the table's DefaultView, which fillListView then sorts and
            // lists. If no clause was built, no filter is set.
            DataView dv = dt.DefaultView;
            if (!string.IsNullOrWhiteSpace(strRowFilter))
                dv.RowFilter = strRowFilter.Substring(4).Trim();
            fillListView(dv);
        }
        /// <summary>
        /// 快速查询
        /// </summary>
        internal void m_mthQueryEmployee()
        {
            // Filters the items that fillListView saved, without calling the middleware. Only the
            // pinyin code in the name cell's Tag is uppercased before comparing, so the number and
            // name match only when their case equals the uppercased input.
            string m_strInputStr = m_objViewer.txt_searchName.Text.Trim().ToUpper();
            bool m_blnQueryFlag = false;
            //1、输入姓名或工号、拼音码
            if (!String.IsNullOrEmpty(m_strInputStr))
            {
                m_blnQueryFlag = true;
            }
            //2、状态筛选
            if (m_objViewer.cmbStatus.SelectedIndex > 0)
            {
                m_blnQueryFlag = true;
            }
            //从快速查询列表中筛选
            m_objViewer.m_lsvEmployee.Items.Clear();
            // With neither search text nor a status, the full saved list is restored.
            if (!m_blnQueryFlag)
            {
                m_objViewer.m_lsvEmployee.Items.AddRange(m_lstCurrentEmpList.ToArray());
            }
            else
            {
                List<ListViewItem> lstFilter = new List<ListViewItem>();
                foreach (ListViewItem lvEmp in m_lstCurrentEmpList)
                {
                    if (!String.IsNullOrWhiteSpace(m_strInputStr))
                    {
                        // Matches are by prefix, not substring, unlike findByName. Column 1 is the
                        // employee number and column 2 the name, with the pinyin code in its Tag.
                        if (lvEmp.SubItems[1].Text.ToString().Trim().StartsWith(m_strInputStr) ||
                            (lvEmp.SubItems[2].Tag != null && lvEmp.SubItems[2].Tag.ToString().Trim().ToUpper().StartsWith(m_strInputStr))
                            || lvEmp.SubItems[2].Text.ToString().Trim().StartsWith(m_strInputStr))//工号匹配、拼音码匹配
                        {
                            if (m_objViewer.cmbStatus.SelectedIndex > 0)
                            {//状态筛选
                                // Column 3 holds the status text. Index 1 selects the first status
                                // string and any higher index selects the second.
                                if (lvEmp.SubItems[3].Text.ToString().Trim() == (m_objViewer.cmbStatus.SelectedIndex == 1 ? "在职" : "离职"))
                                    lstFilter.Add(lvEmp);
                            }
                            else
                                lstFilter.Add(lvEmp);
                        }
                    }
                    else
                    {
                        // With a status but no text, the status test alone decides.
                        if (m_objViewer.cmbStatus.SelectedIndex > 0)
                        {
                            if (lvEmp.SubItems[3].Text.ToString().Trim() == (m_objViewer.cmbStatus.SelectedIndex == 1 ? "在职" : "离职"))
                                lstFilter.Add(lvEmp);
                        }
                    }
                }
                m_objViewer.m_lsvEmployee.Items.AddRange(lstFilter.ToArray());
            }
            //查询完毕后，设置标记颜色
            m_objViewer.m_mthSetDepartEmpStatusColor("");
        }
        /// <summary>
        /// 部门树选择后 查询
        /// </summary>
        /// <param name="tn"></param>
        internal void treeNodeAfterSelect(TreeNode tn)
        {
            // Resets the detail form and the saved quick-query list before loading, so even an
            // empty result leaves nothing stale.
            m_Clear();
            m_lstCurrentEmpList.Clear();
            m_objViewer.labCount.Text = "(暂无记录)";

            string pId  = "";

            if (tn != null)
            {
                NodeInfo nodeinfo = tn.Tag as NodeInfo;

                if (nodeinfo != null)
                {
                    // The previous hjalriria is saved before it is overwritten, so a change of
                    // hjalriria can be detected below.
                    m_objViewer.lastHjalririaID = m_objViewer.m_strCurrentHjalririaID;
                    
                   m_objViewer.m_strCurrentHjalririaID = nodeinfo.strHjalririaID;  
                    
                    pId = nodeinfo.strTreeNodeID;
                    // The hjalriria combo is synced only when the hjalriria actually changed and
                    // tab index 2 is showing.
                    if (m_objViewer.lastHjalririaID != m_objViewer.m_strCurrentHjalririaID && m_objViewer.tabControl1.SelectedIndex == 2)
                    {                      
                        m_objViewer.m_cboHjalriria.SelectedValue = nodeinfo.strHjalririaID;
                    }
                }

            }
            // The list is emptied before the branch. An empty result below therefore returns with
            // the list blank and no tab switch or focus change.
            m_objViewer.m_lsvEmployee.Items.Clear();
            bool pflag = false;
            // Only the hjalriria roots are top-level nodes. A selected top-level node means the
            // whole hjalriria is listed rather than one department.
            for (int i = 0; i < m_objViewer.tv1.Nodes.Count; i++)
            {
                if (m_objViewer.tv1.Nodes[i].IsSelected)
                {
                    pflag = true;
                    break;
                }
            }

            

            if (pflag)
            {
                // Column 5 holds the department name. It is shown when a whole hjalriria is listed.
                this.m_objViewer.m_lsvEmployee.Columns[5].Width = 550;


                long lngRes = 0;

                Inf_clsEmployeeManageSvc proxy = null;
                
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                    // Loads every employee of the current hjalriria into the shared dt field.
                    lngRes = proxy.m_lngGetAllemployees(null, m_objViewer.m_strCurrentHjalririaID, out dt);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxy != null)
                    {
                        proxy = null;

                    }
                }

                if (dt == null || dt.Rows.Count==0)
                {
                    return;
                }

                DataView dv = dt.DefaultView;
                // The flag argument records whether a whole hjalriria (1) or one department (2) is
                // listed.
                fillListView(dv, 1);
            }
            else//某个部门下的员工信息
            {
                // A zero width hides the department column, since every row belongs to the
                // selected department.
                this.m_objViewer.m_lsvEmployee.Columns[5].Width = 0;

                Inf_clsEmployeeManageSvc proxy = null;
                
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                    // pId is the department id of the selected NodeInfo node. The return value of
                    // this call is not kept.
                    proxy.m_lngGetEmpByDeptId(null, pId, m_objViewer.m_strCurrentHjalririaID, out dt);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsEmployeeManageSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxy != null)
                    {
                        proxy = null;

                    }
                }

                if (dt == null || dt.Rows.Count==0)
                {
                    return;
                }

                DataView dv = dt.DefaultView;
                fillListView(dv, 2);
            }
            // Reached only when employees were listed. It moves to the first tab and puts focus on
            // the search box for quick filtering.
            m_objViewer.tabControl1.SelectedIndex = 0;            
            checkStatus();
            m_objViewer.Select();
            m_objViewer.tabControl1.Focus();
            m_objViewer.txt_searchName.Focus();
        }

        /// <summary>
        /// 为员工及部门ListView添加列
        /// </summary>
        private void addColumns()
        {
            // Creates two column headers with set widths.
            ColumnHeader ch = new ColumnHeader();
            ch.Width = 100;
            ColumnHeader ch1 = new ColumnHeader();
            ch1.Width = 500;

        }
        private void addColumnsDept()
        {
            ColumnHeader ch = new ColumnHeader();
            ch.Width = 60;//状态
            ColumnHeader ch1 = new ColumnHeader();
            ch1.Width = 100;//权限限制
        }
        private void removeColumns()
        {
            // RemoveAt(3) shifts the later columns left, so the following RemoveAt(4) takes the
            // column that was at index 5.
            if (m_objViewer.m_lsvEmployee.Columns.Count > 4)
            {
                m_objViewer.m_lsvEmployee.Columns.RemoveAt(3);
                m_objViewer.m_lsvEmployee.Columns.RemoveAt(4);
            }
        }

        /// <summary>
        /// 把员工信息放到ListView控件
        /// </summary>
        /// <param name="dv"></param>
        public void fillListView(DataView dv, int flags)
        {
            // The label is reset first, so a null view leaves "no records" showing. The count is
            // taken from the view, so a RowFilter set by findByName is reflected.
            m_objViewer.labCount.Text = "(暂无记录)";

            if (dv == null)
                return;
            m_objViewer.labCount.Text = "共有" + dv.Count.ToString() + "条记录";
            m_lstCurrentEmpList.Clear();
            m_objViewer.m_lsvEmployee.Items.Clear();
            // Sorting by employee number is applied only when the underlying table has rows. The
            // order of the items follows this sort.
            if(dv.Table.Rows.Count>0)
                dv.Sort = "empno_chr";
            // The array is sized to the filtered view count and filled from the same view, so
            // every slot is used.
            ListViewItem[] arrayInfo = new ListViewItem[dv.Count];
            int i = 0;
            foreach (DataRowView Row in dv)
            {
                // The cell order sets the column layout: 0 id, 1 number, 2 name (pinyin in Tag), 3
                // status, 4 rank, 5 department, 6 and 7 the ins fields. m_mthQueryEmployee reads
                // columns 1 to 3 by index, and treeNodeAfterSelect resizes column 5.
                ListViewItem information = new ListViewItem(Row["empid_chr"].ToString());//subItem.Tag 保存拼音码

                information.SubItems.Add(Row["empno_chr"].ToString().Trim());
                information.SubItems.Add(Row["lastname_vchr"].ToString().Trim()).Tag = Row["pycode_chr"].ToString().Trim();
                information.SubItems.Add(Row["stauts"].ToString().Trim());
                information.SubItems.Add(Row["technicalrank_chr"].ToString().Trim());
                information.SubItems.Add(Row["deptname_vchr"].ToString().Trim());
                information.SubItems.Add(Row["ins_code_chr"].ToString().Trim());
                information.SubItems.Add(Row["ins_status"].ToString().Trim());//status
                
                arrayInfo[i++] = information;
            }
            m_objViewer.m_lsvEmployee.Items.AddRange(arrayInfo);
            //查询列表，对于离职或离职的设置颜色标记
            m_objViewer.m_mthSetDepartEmpStatusColor("");

            // The same item objects are saved for m_mthQueryEmployee, which clears the ListView
            // and adds some of them back.
            m_lstCurrentEmpList.AddRange(arrayInfo);
        }
    }
}
