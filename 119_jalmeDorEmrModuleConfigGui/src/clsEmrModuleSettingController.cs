/*
 * Backs a WinForms screen that edits a module hierarchy, the forms those modules open, and which
 * departments, roles and employees a module is limited to. Module and department trees are built
 * lazily: a node with children first gets a dummy child so it can be expanded, and its
 * BeforeExpand handler swaps that dummy for real children and sets the Resources.end state key so
 * the node is not rebuilt. The find methods, range loaders and expand handlers read data that the
 * init methods left in a control's Tag, so an init call has to run first on the same control.
 * Range selections are collected as clsItems in a ListBox, and m_strGetResuls turns them into the
 * id array that the add and modify calls send. Form entries can be loaded by reflection from a
 * DLL: their described controls are saved as form elements, or a configured class method is
 * invoked to open them.
 */
namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// Holds the logic behind the module setup screen. Every call makes a new service proxy and
    /// passes the global hjalriria id. Loaded data is cached in the controls' Tag properties rather
    /// than in fields.
    /// </summary>
    internal class clsEmrModuleSettingController
    {

        /// <summary>
        /// Clears the tree and asks the config service for every module row. The table goes into
        /// the tree's Tag, and roots are built, only when the call returns a positive result and at
        /// least one row. Otherwise the tree stays empty and its Tag keeps whatever it held before.
        /// </summary>
        internal void m_mthInitModuleByTable(System.Windows.Forms.TreeView p_trvModule)
        {
            p_trvModule.Nodes.Clear();
            System.Data.DataTable m_dtmModule = new System.Data.DataTable();
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult;
            m_lngResult = m_objConfigService.m_lngGetAllModuleTable(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, out m_dtmModule);
            m_objConfigService = null;
            if (m_lngResult > 0 && m_dtmModule.Rows.Count > 0)
            {
                p_trvModule.Tag = m_dtmModule;
                m_mthDisplaySubModuleNode(m_dtmModule, p_trvModule);
            }
            m_dtmModule = null;
        }

        /// <summary>
        /// 显示根节点
        /// </summary>
        /// <param name="p_dtbModule"></param>
        /// <param name="p_trvModule"></param>
        private void m_mthDisplaySubModuleNode(System.Data.DataTable p_dtbModule, System.Windows.Forms.TreeView p_trvModule)
        {
            // Root modules are rows whose parent column holds '0', sorted by the index column.
            // Column names come from Resources, so the filter text is assembled from them.
            System.Data.DataRow[] drwRows = p_dtbModule.Select( Resources.parent_int + " ='0'",  Resources.index_int);
            if (drwRows.Length > 0)
            {
                for (int i = 0; i < drwRows.Length; i++)
                {
                    System.Windows.Forms.TreeNode trnNode = new System.Windows.Forms.TreeNode(drwRows[i][ Resources.modulename_vchr].ToString());
                    // Name carries the module id. Child lookups build their parent filter from it,
                    // and m_lngChangeNodeIndex sends it to the service.
                    trnNode.Name = drwRows[i][ Resources.moduleid_int].ToString();
                    // Tag carries the sort index as a string. m_lngChangeNodeIndex reads it with
                    // Convert.ToInt32 and swaps it between two nodes after a move.
                    trnNode.Tag = drwRows[i][ Resources.index_int].ToString();
                    int index = 0;
                    int.TryParse(drwRows[i][ Resources.imageindex_int].ToString(), out index);
                    trnNode.ImageIndex = index == -1 ? 0 : index;
                    // Rows with status "1" are drawn in blue. At root level they still get an
                    // expand placeholder, unlike the child builder below.
                    if (drwRows[i][ Resources.tstatus_int].ToString() == "1")
                    {
                        trnNode.ForeColor = System.Drawing.Color.Blue;
                    }
                    // ImageIndex is set a second time from the same column, and this value is the
                    // one the node keeps. A value that does not parse ends as 0.
                    int imageIndex = 0;
                    if (int.TryParse(drwRows[i][ Resources.imageindex_int].ToString(), out imageIndex))
                    {
                        trnNode.ImageIndex = imageIndex;
                    }
                    else
                    {
                        trnNode.ImageIndex = 0;
                    }
                    // This unsorted Select only checks whether the module has any child row. If it
                    // does, a "*" dummy child gives the node an expand glyph, and BeforeExpand
                    // clears that dummy before adding the real children.
                    System.Data.DataRow[] drRows = p_dtbModule.Select( Resources.parent_int + " ='" + trnNode.Name + "'");
                    if (drRows.Length > 0)
                        trnNode.Nodes.Add("*");
                    p_trvModule.Nodes.Add(trnNode);
                }
            }
        }

        /// <summary>
        /// 显示子节点
        /// </summary>
        /// <param name="p_dtbModule"></param>
        /// <param name="p_trnModule"></param>
        private void m_mthDisplaySubModuleNode(System.Data.DataTable p_dtbModule, System.Windows.Forms.TreeNode p_trnModule)
        {
            // Children are rows whose parent column equals this node's Name (the module id),
            // sorted by the index column.
            System.Data.DataRow[] drwRows = p_dtbModule.Select( Resources.parent_int + " ='" + p_trnModule.Name + "'",  Resources.index_int);
            if (drwRows.Length > 0)
            {
                for (int i = 0; i < drwRows.Length; i++)
                {
                    System.Windows.Forms.TreeNode trnNode = new System.Windows.Forms.TreeNode(drwRows[i][ Resources.modulename_vchr].ToString());
                    trnNode.Name = drwRows[i][ Resources.moduleid_int].ToString();
                    trnNode.Tag = drwRows[i][ Resources.index_int].ToString();
                    // A child with status "1" is coloured blue and gets no dummy child. It
                    // therefore cannot be expanded, even when the table holds rows under it.
                    if (drwRows[i][ Resources.tstatus_int].ToString() == "1")
                    {
                        trnNode.ForeColor = System.Drawing.Color.Blue;
                    }
                    else
                    {
                        // Only children that are not status "1" are checked for their own
                        // children, and they get the "*" dummy when any exist.
                        System.Data.DataRow[] drRows = p_dtbModule.Select( Resources.parent_int + " ='" + trnNode.Name + "'");
                        if (drRows.Length > 0)
                            trnNode.Nodes.Add("*");
                    }
                    int imageIndex = 0;
                    if (int.TryParse(drwRows[i][ Resources.imageindex_int].ToString(), out imageIndex))
                    {
                        trnNode.ImageIndex = imageIndex;
                    }
                    else
                    {
                        trnNode.ImageIndex = 0;
                    }
                    
                    p_trnModule.Nodes.Add(trnNode);
                    // The parent gets the end key only inside the loop, so only when at least one
                    // child row was found. BeforeExpand then returns early for this node and keeps
                    // the children built here, instead of clearing and rebuilding them.
                    p_trnModule.StateImageKey = Emr.ModuleConfig.Gui.Resources.end;
                 
                }
            }
        }

        /// <summary>
        /// BeforeExpand handler for the module tree. The first expansion removes the dummy child
        /// and builds real children from the DataTable in the TreeView's Tag. If that Tag is not a
        /// DataTable, the node is left with no children after the clear.
        /// </summary>
        internal void m_trvModuleTable_BeforeExpand(System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (e.Node.StateImageKey == Emr.ModuleConfig.Gui.Resources.end)
                return;
            // Clearing first removes the "*" dummy. Without this step it would stay in the list
            // beside the real children.
            e.Node.Nodes.Clear();
            System.Data.DataTable dtResult = e.Node.TreeView.Tag as System.Data.DataTable;
            if (dtResult != null)
            {
                m_mthDisplaySubModuleNode(dtResult, e.Node);
            }
            dtResult = null;
        }

        /// <summary>
        /// 处理子节点
        /// </summary>
        /// <param name="p_arlChilds"></param>
        /// <param name="p_trnParent"></param>
        private void m_mthDisplaySubModuleNode(System.Collections.ArrayList p_arlChilds, object p_trnParent)
        {
            // Builds nodes from module node value objects instead of table rows. Each element is
            // expected to be a clsEmrModuleNode_VO. The parent may be a TreeView or a TreeNode;
            // any other parent type gets nothing. Each node's Tag holds its whole value object.
            if (p_arlChilds.Count > 0)
            {
                // Nodes are gathered first and then added with one AddRange call rather than one
                // Add per node.
                System.Collections.Generic.List<System.Windows.Forms.TreeNode> lstTreeNode = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>(10);
                for (int i = 0; i < p_arlChilds.Count; i++)
                {
                    jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO m_objModulesNodes = p_arlChilds[i] as jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO;
                    System.Windows.Forms.TreeNode trnNode = new System.Windows.Forms.TreeNode(m_objModulesNodes.m_ObjCurrentModuleNode.m_StrModuleName);
                    // A value object with children gets a text dummy child, so the node shows an
                    // expand glyph before its children exist.
                    if (m_objModulesNodes.m_ArlChilds.Count > 0) trnNode.Nodes.Add("子模块");
                    // A negative image index falls back to image 0.
                    if(m_objModulesNodes.m_ObjCurrentModuleNode.m_IntImageindex>=0)
                        trnNode.ImageIndex = m_objModulesNodes.m_ObjCurrentModuleNode.m_IntImageindex;
                    else
                        trnNode.ImageIndex = 0;
                    trnNode.Tag = m_objModulesNodes;
                    lstTreeNode.Add(trnNode);
                    m_objModulesNodes = null;
                }
                // Only a TreeNode parent gets the end state key. Nodes added straight to the
                // TreeView have no parent node to mark.
                if (p_trnParent is System.Windows.Forms.TreeView)
                {
                    ((System.Windows.Forms.TreeView)p_trnParent).Nodes.AddRange(lstTreeNode.ToArray());
                }
                else if (p_trnParent is System.Windows.Forms.TreeNode)
                {
                    ((System.Windows.Forms.TreeNode)p_trnParent).Nodes.AddRange(lstTreeNode.ToArray());
                    ((System.Windows.Forms.TreeNode)p_trnParent).StateImageKey = Emr.ModuleConfig.Gui.Resources.end;
                }
                lstTreeNode.Clear();
            }
        }

        #region 增删改移

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="p_objModule"></param>
        /// <param name="p_strArr">角色，科室，人员</param>
        /// <returns></returns>
        internal long m_lngAddNode(ref  jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO p_objModule, string[] p_strArr)
        {
            // insertid starts at -1. The value object is passed by ref, and its m_StrModuleId is
            // replaced with the id returned by the service only when the result is positive. On
            // failure the caller's object is unchanged.
            int insertid = -1;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngAddModuleItem(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, p_objModule, out insertid, p_strArr);
            m_objConfigService = null;
            if(m_lngResult>0)
            {
                p_objModule.m_StrModuleId = insertid.ToString();
            }
            return m_lngResult;
        }

        /// <summary>
        /// 修改节点信息
        /// </summary>
        /// <param name="p_objValue"></param>
        /// <param name="p_strArr"></param>
        internal long m_lngModifyModuleItem(jalmeDor.Base.ValueObject.SystemModule.clsEmrModule_VO p_objValue, string[] p_strArr)
        {
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            // Sends the edited value object and the range id array to the service and returns its
            // result as is. Nothing in any tree is updated here.
            long m_lngResult = m_objConfigService.m_lngModifyModuleItem(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, p_objValue,p_strArr);
            m_objConfigService = null;
            return m_lngResult;
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="p_strModuleId"></param>
        internal long m_lngDeleteNode(string p_strModuleId)
        {
            // Deletes by module id and returns the service result. The matching tree node is not
            // removed here, so the caller has to update the tree.
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngDeleteModuleItem(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, p_strModuleId);
            m_objConfigService = null;
            return m_lngResult;

        }

        /// <summary>
        /// Swaps the stored sort positions of two sibling nodes and then moves the current node
        /// into the other node's slot. If either node is null, no call is made and 0 is returned.
        /// The service receives each node's Name and its Tag as an int. For example, current node
        /// at index 3 with Tag "4" and other node at index 2 with Tag "3" gives a call with
        /// (current, 4, other, 3). On success the current node's Tag becomes "3", the other's
        /// becomes 4, and the current node is reinserted at index 2.
        /// </summary>
        internal long m_lngChangeNodeIndex(System.Windows.Forms.TreeNode p_trnCurrentNode, System.Windows.Forms.TreeNode p_tmpNode)
        {
            long m_lngResult = 0;
            if (p_tmpNode!=null && p_trnCurrentNode!=null)
            {
                // The index is taken before Remove, because removing the current node shifts the
                // siblings after it. When moving down, current at 2 and other at 3: after Remove
                // the other node sits at 2, and inserting at 3 places the current node after it.
                int index = p_tmpNode.Index;
                IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
                m_lngResult = m_objConfigService.m_lngUpdateIndex(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    null, p_trnCurrentNode.Name, System.Convert.ToInt32(p_trnCurrentNode.Tag), p_tmpNode.Name, System.Convert.ToInt32(p_tmpNode.Tag));
                m_objConfigService = null;
                if (m_lngResult > 0)
                {
                    //交换tag值
                    int tempintindex = System.Convert.ToInt32(p_trnCurrentNode.Tag);
                    p_trnCurrentNode.Tag = p_tmpNode.Tag;
                    p_tmpNode.Tag = tempintindex;

                    System.Windows.Forms.TreeNode trnParent = p_trnCurrentNode.Parent;
                    // Parent and TreeView are read before Remove, because a removed node no longer
                    // belongs to any TreeView and its TreeView property returns null.
                    System.Windows.Forms.TreeView trvCurrent = p_trnCurrentNode.TreeView;
                    p_trnCurrentNode.Remove();
                    if (trnParent != null)
                        trnParent.Nodes.Insert(index, p_trnCurrentNode);
                    else
                        trvCurrent.Nodes.Insert(index, p_trnCurrentNode);
                    // The moved node is selected again, so repeated up and down moves keep acting
                    // on the same node.
                    trvCurrent.SelectedNode = p_trnCurrentNode;
                }
            }
            return m_lngResult;

        }

        #endregion

        #region 科室

        /// <summary>
        /// Loads every department through the department service and builds the root level of the
        /// tree. Whether roots are built depends only on the row count; the returned result value
        /// is not checked.
        /// </summary>
        internal void m_mthInitDeptTree(System.Windows.Forms.TreeView p_trvDept)
        {
            p_trvDept.Nodes.Clear();
            Base.BaseInfo.Gui.Inf_clsDeptManageSvc deptProxy = Base.ObjectGenerator.clsServiceProxyFactory.Create<Base.BaseInfo.Gui.Inf_clsDeptManageSvc>();
            System.Data.DataTable resultTable = null;
            long result = deptProxy.m_lngGetAllDept(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out resultTable);
            deptProxy = null;
            if ( resultTable.Rows.Count > 0)
            {
                m_mthInitDeptTree(resultTable, p_trvDept);
            }
        }

        /// <summary>
        /// The table is stored in the tree's Tag before the nodes are built.
        /// m_trvDept_BeforeExpand, m_mthFindDept and m_mthInitModuleDept all read it from there.
        /// Roots are rows with parentid '0', in table order.
        /// </summary>
        private void m_mthInitDeptTree(System.Data.DataTable p_dtbDepts, System.Windows.Forms.TreeView p_trvDept)
        {
            p_trvDept.Tag = p_dtbDepts;
            System.Data.DataRow[] resultArr = p_dtbDepts.Select("parentid = '0'");
            if (resultArr.Length > 0)
            {
                for (int i = 0; i < resultArr.Length; i++)
                {
                    System.Windows.Forms.TreeNode treenode = p_trvDept.Nodes.Add(resultArr[i]["deptname_vchr"].ToString());
                    treenode.Name = resultArr[i]["deptid_chr"].ToString();
                    System.Data.DataRow[] childrenArr = p_dtbDepts.Select("parentid = '" + resultArr[i]["deptid_chr"].ToString() + "'");
                    if (childrenArr.Length > 0)
                        treenode.Nodes.Add("");

                }
            }
        }

        /// <summary>
        /// Same lazy pattern as the module tree. A node marked with the end key keeps its children;
        /// otherwise the dummy is cleared and children are built from the table in the TreeView's
        /// Tag.
        /// </summary>
        internal void m_trvDept_BeforeExpand(System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (e.Node.StateImageKey == Resources.end)
                return;
            e.Node.Nodes.Clear();
            System.Data.DataTable dtResult = e.Node.TreeView.Tag as System.Data.DataTable;
            if (dtResult != null)
            {
                m_mthDisplaySubDeptNode(dtResult, e.Node);
            }
        }

        /// <summary>
        /// 显示科室子节点
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_trnSelectNode"></param>
        private void m_mthDisplaySubDeptNode(System.Data.DataTable p_dtbResult, System.Windows.Forms.TreeNode p_trnSelectNode)
        {
            // No sort argument is passed here, so child departments appear in table order, not
            // sorted by any column.
            System.Data.DataRow[] drResults = p_dtbResult.Select("parentid = '" + p_trnSelectNode.Name + "'");
            if (drResults.Length > 0)
            {
                for (int i = 0; i < drResults.Length; i++)
                {
                    System.Windows.Forms.TreeNode treenode = new System.Windows.Forms.TreeNode(drResults[i]["deptname_vchr"].ToString());
                    System.Data.DataRow[] childrenArr = p_dtbResult.Select("parentid = '" + drResults[i]["deptid_chr"].ToString() + "'");
                    if (childrenArr.Length > 0)
                        treenode.Nodes.Add("");
                    treenode.Name = drResults[i]["deptid_chr"].ToString();
                    p_trnSelectNode.Nodes.Add(treenode);
                    // The end key is set only when children were added. The node is then skipped
                    // on later expansions.
                    p_trnSelectNode.StateImageKey = Resources.end;
                }
            }
        }

        #endregion

        #region 角色

        /// <summary>
        /// Rebuilds the role list with three columns: name, department, and a zero-width column
        /// that holds the role id. m_mthInitModuleRole reads SubItems[2] for that id. Items are
        /// added only for a positive result and a non-empty array.
        /// </summary>
        internal void m_mthInitRole(System.Windows.Forms.ListView p_lsvRoles)
        {
            p_lsvRoles.Items.Clear();
            p_lsvRoles.Columns.Clear();
            p_lsvRoles.Columns.Add("名称", 125);
            p_lsvRoles.Columns.Add("所属科室", 110);
            p_lsvRoles.Columns.Add("", 0);
            Base.BaseInfo.Gui.Inf_clsRoleManageSvc roleProxy = Base.ObjectGenerator.clsServiceProxyFactory.Create<Base.BaseInfo.Gui.Inf_clsRoleManageSvc>();
            Base.ValueObject.clsRole_VO[] arrRoles = null;
            long result = roleProxy.m_lngGetAllRole(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrRoles);
            roleProxy = null;
            if (result>0 && arrRoles.Length > 0)
            {
                Base.ValueObject.clsRole_VO roleValue = null;
                for (int i = 0; i < arrRoles.Length; i++)
                {
                    roleValue = arrRoles[i];
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(roleValue.m_strRoleName);
                    item.SubItems.Add(roleValue.m_strDeptName);
                    item.SubItems.Add(roleValue.m_strRoleID);
                    item.Name = roleValue.m_strRoleID;
                    item.Tag = roleValue;
                    p_lsvRoles.Items.Add(item);
                }
            }
            // AccessibleDescription is set to Resources.Roles whether or not any role was loaded.
            p_lsvRoles.AccessibleDescription = Resources.Roles;
        }

        #endregion

        #region 人员

        /// <summary>
        /// Sets up the employee list with the same column layout: name, number, and a hidden id
        /// column. No items are added here; only the employee table is stored in Tag, and
        /// m_mthFindEmp fills the rows from it. The service's return value is not checked, only the
        /// row count.
        /// </summary>
        internal void m_mthInitEmp(System.Windows.Forms.ListView p_lsvEmps)
        {
            p_lsvEmps.Items.Clear();
            p_lsvEmps.Columns.Clear();
            p_lsvEmps.Columns.Add("姓名", 125);
            p_lsvEmps.Columns.Add("工号", 110);
            p_lsvEmps.Columns.Add("", 0);
            Base.BaseInfo.Gui.Inf_clsEmployeeManageSvc empProxy = Base.ObjectGenerator.clsServiceProxyFactory.Create<Base.BaseInfo.Gui.Inf_clsEmployeeManageSvc>();
            System.Data.DataTable resultTable =new System.Data.DataTable();
            empProxy.m_lngGetAllEmpShortMessage(null, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out resultTable);
            empProxy = null;
            if (resultTable.Rows.Count > 0)
            {
                // ToTable with distinct set to true keeps one row per unique combination of id,
                // last name and number. Rows that differ only in other columns collapse into one.
                System.Data.DataTable dtTemp = resultTable.DefaultView.ToTable(true,new string[] { "empid_chr", "lastname_vchr", "empno_chr" });
                p_lsvEmps.Tag = dtTemp;
            }
            p_lsvEmps.AccessibleDescription = "Emps";
        }
        #endregion

        /// <summary>
        /// 保存范围内容
        /// </summary>
        /// <param name="p_lstResult"></param>
        /// <returns></returns>
        internal string[] m_strGetResuls(System.Windows.Forms.ListBox p_lstResult)
        {
            // Returns the m_strId of each clsItems in the ListBox, in list order. An empty list
            // returns null, not an empty array.
            if (p_lstResult.Items.Count > 0)
            {
                string[] strResults = new string[p_lstResult.Items.Count];
                for (int i = 0; i < p_lstResult.Items.Count; i++)
                {
                    clsItems item = p_lstResult.Items[i] as clsItems;
                    strResults[i] = item.m_strId;
                }
                return strResults;
            }
            return null;
        }

        /// <summary>
        /// 加载模块科室范围
        /// </summary>
        /// <param name="m_strModuleId"></param>
        /// <param name="p_trvDept"></param>
        /// <param name="p_lstResult"></param>
        internal void m_mthInitModuleDept(string m_strModuleId, System.Windows.Forms.TreeView p_trvDept, System.Windows.Forms.ListBox p_lstResult)
        {
            // An empty module id returns at once and loads nothing. The result ListBox is not
            // cleared here, so the caller clears it to avoid repeated entries.
            if (string.IsNullOrEmpty(m_strModuleId)) return;
            string[] strDeptArr = null;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngGetDeptByModuleId(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, m_strModuleId,out strDeptArr);
            m_objConfigService = null;
            if (m_lngResult > 0 && strDeptArr!=null)
            {
                // Department names are looked up in the table that m_mthInitDeptTree left in the
                // tree's Tag. If the tree has not been loaded, this returns without adding
                // anything.
                System.Data.DataTable dtbTemp = p_trvDept.Tag as System.Data.DataTable;
                if (dtbTemp == null) return;
                for (int i = 0; i < strDeptArr.Length; i++)
                {
                    System.Data.DataRow[] drTemp = dtbTemp.Select("deptid_chr = '" + strDeptArr[i] + "'");
                    // Only an id that matches exactly one department row is added. Unknown ids and
                    // ids found on more than one row are skipped.
                    if (drTemp.Length == 1)
                    {
                        p_lstResult.Items.Add(new clsItems(drTemp[0]["deptname_vchr"].ToString(), strDeptArr[i]));
                    }
                }
            }
        }

        /// <summary>
        /// 模块角色范围
        /// </summary>
        /// <param name="m_strModuleId"></param>
        /// <param name="p_lsvRole"></param>
        /// <param name="p_lstResult"></param>
        internal void m_mthInitModuleRole(string m_strModuleId, System.Windows.Forms.ListView p_lsvRole, System.Windows.Forms.ListBox p_lstResult)
        {
            if (string.IsNullOrEmpty(m_strModuleId)) return;
            string[] strRoleArr = null;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngGetRoleByModuleId(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, m_strModuleId,out strRoleArr);
            m_objConfigService = null;
            if (m_lngResult > 0 && strRoleArr != null)
            {
                for (int i = 0; i < strRoleArr.Length; i++)
                {
                    // FindItemWithText looks from index 0 through item text and sub-items and
                    // returns the first item that begins with the given text. The role id normally
                    // matches the hidden third column, which is then read back as the id.
                    System.Windows.Forms.ListViewItem item = p_lsvRole.FindItemWithText(strRoleArr[i], true, 0);
                    if(item!=null)
                        p_lstResult.Items.Add(new clsItems(item.Text, item.SubItems[2].Text));
                }
            }
        }

        /// <summary>
        /// 模块人员范围
        /// </summary>
        /// <param name="m_strModuleId"></param>
        /// <param name="p_lsvEmp"></param>
        /// <param name="p_lstResult"></param>
        internal void m_mthInitModuleEmp(string m_strModuleId, System.Windows.Forms.ListView p_lsvEmp, System.Windows.Forms.ListBox p_lstResult)
        {
            if (string.IsNullOrEmpty(m_strModuleId)) return;
            string[] strEmpArr = null;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngGetEmpByModuleId(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, m_strModuleId, out strEmpArr);
            m_objConfigService = null;
            if (m_lngResult > 0 && strEmpArr != null)
            {
                for (int i = 0; i < strEmpArr.Length; i++)
                {
                    // The employee list holds only what m_mthFindEmp last displayed. An id that is
                    // not on screen at the moment, for example filtered out by a search, is not
                    // added.
                    System.Windows.Forms.ListViewItem item = p_lsvEmp.FindItemWithText(strEmpArr[i], true, 0);
                    if (item != null)
                        p_lstResult.Items.Add(new clsItems(item.Text, item.SubItems[2].Text));
                }
            }
        }

        /// <summary>
        /// 添加列表范围结果
        /// </summary>
        /// <param name="p_objItem"></param>
        /// <param name="p_lstResult"></param>
        internal void m_mthAddListResult(clsItems p_objItem, System.Windows.Forms.ListBox p_lstResult)
        {
            // Duplicates are detected by display text. FindStringExact compares
            // case-insensitively, so a second item with the same shown text is not added even when
            // its id differs.
            int index = p_lstResult.FindStringExact(p_objItem.ToString());
            if (index == -1)
            {
                p_lstResult.Items.Add(p_objItem);
            }
        }

        /// <summary>
        /// 查找科室
        /// </summary>
        /// <param name="p_strFindString"></param>
        /// <param name="p_trvDepts"></param>
        internal void m_mthFindDept(string p_strFindString, System.Windows.Forms.TreeView p_trvDepts)
        {
            // Searches the department table in the tree's Tag. An empty search restores the lazy
            // root tree. Otherwise the tree becomes a flat list of matching departments whose Tag
            // is the DataRow; these nodes have no dummy child and cannot be expanded.
            System.Data.DataTable dtTemp = p_trvDepts.Tag as System.Data.DataTable;
            if (dtTemp != null)
            {
                p_trvDepts.Nodes.Clear();
                if (string.IsNullOrEmpty(p_strFindString))
                {
                    m_mthInitDeptTree(dtTemp, p_trvDepts);
                }
                else
                {
                    // The input is escaped before it goes inside the LIKE literal, and the
                    // trailing % makes the filter a prefix match on short number or name. For
                    // example, "A%B" becomes the filter like 'A[%]B%'.
                    string strFilter = m_strEscapeLikeValue(p_strFindString);
                    System.Data.DataRow[] drResult = dtTemp.Select("shortno_chr like '" + strFilter + "%' or deptname_vchr like '" + strFilter + "%'");
                    if (drResult.Length > 0)
                    {
                        for (int i = 0; i < drResult.Length; i++)
                        {
                            System.Windows.Forms.TreeNode trnDept = new System.Windows.Forms.TreeNode(drResult[i]["deptname_vchr"].ToString());
                            trnDept.Name = drResult[i]["deptid_chr"].ToString();
                            trnDept.Tag = drResult[i];
                            p_trvDepts.Nodes.Add(trnDept);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查找员工
        /// </summary>
        /// <param name="p_strFindString"></param>
        /// <param name="p_lsvEmps"></param>
        internal void m_mthFindEmp(string p_strFindString, System.Windows.Forms.ListView p_lsvEmps)
        {
            // Fills the employee list from the table in its Tag. An empty search shows every row;
            // otherwise it shows rows whose number or last name starts with the escaped text.
            // Nothing happens if m_mthInitEmp has not stored a table yet.
            System.Data.DataTable dtTemp = p_lsvEmps.Tag as System.Data.DataTable;
            if (dtTemp != null)
            {
                System.Data.DataRow[] drResult = null;
                p_lsvEmps.Items.Clear();
                if (string.IsNullOrEmpty(p_strFindString))
                {
                    // With no search text, all rows are copied into an array so the display loop
                    // below can be shared with the filtered case.
                    drResult = new System.Data.DataRow[dtTemp.Rows.Count];
                    dtTemp.Rows.CopyTo(drResult, 0);
                }
                else
                {
                    string strFilter = m_strEscapeLikeValue(p_strFindString);
                    // The distinct projection is taken again before filtering, so the Select runs
                    // on a table with only these three columns.
                    System.Data.DataTable dtTemp1 = dtTemp.DefaultView.ToTable(true,new string[] { "empid_chr", "empno_chr", "lastname_vchr" });
                    drResult = dtTemp1.Select("empno_chr like '" + strFilter + "%' or lastname_vchr like '" + strFilter + "%'");
                }
                if (drResult.Length > 0)
                {
                    int i = 0;
                    for (; i < drResult.Length; i++)
                    {
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(drResult[i]["lastname_vchr"].ToString());
                        // Names are trimmed before display, so fixed-width padding in the name
                        // column is not shown.
                        item.Text = item.Text.Trim();
                        item.SubItems.Add(drResult[i]["empno_chr"].ToString());
                        item.SubItems.Add(drResult[i]["empid_chr"].ToString());
                        p_lsvEmps.Items.Add(item);
                        // At i = 0, 50, 100 and so on, DoEvents lets the message loop run, so the
                        // window keeps repainting while a long list fills.
                        if (i % 50 == 0)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 转义筛选表达式中LIKE的值
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private string m_strEscapeLikeValue(string p_strValue)
        {
            // Escapes text for a DataColumn LIKE expression. *, %, [ and ] are each wrapped in
            // brackets so they match themselves, and a single quote is doubled so it does not end
            // the quoted literal. For example, "O'Ne*" becomes "O''Ne[*]".
            System.Text.StringBuilder sbResult = new System.Text.StringBuilder(p_strValue.Length);
            foreach (char chrValue in p_strValue)
            {
                if (chrValue == '*' || chrValue == '%' || chrValue == '[' || chrValue == ']')
                    sbResult.Append('[').Append(chrValue).Append(']');
                else if (chrValue == '\'')
                    sbResult.Append("''");
                else
                    sbResult.Append(chrValue);
            }
            return sbResult.ToString();
        }

        #region 预览

        /// <summary>
        /// Fetches the whole module hierarchy as one node value object and shows it in a preview
        /// dialog, but only when the result is positive.
        /// </summary>
        internal void m_mthPreview(System.Windows.Forms.Form p_frmOwner)
        {
            Base.ValueObject.SystemModule.clsEmrModuleNode_VO m_objModuleNodes;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngGetAllModule(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, out m_objModuleNodes);
            m_objConfigService = null;
            if (m_lngResult > 0)
            {
                m_mthOpenPreviewForm(m_objModuleNodes, p_frmOwner);
            }
            m_objModuleNodes = null;
        }

        private void m_mthOpenPreviewForm(Base.ValueObject.SystemModule.clsEmrModuleNode_VO p_objModuleNodes, System.Windows.Forms.Form p_frmOwner)
        {
            // The using block disposes the dialog after ShowDialog returns. ShowDialog blocks
            // until the user closes the preview.
            using (System.Windows.Forms.Form frmOlb = new System.Windows.Forms.Form())
            {
                Base.Control.ctlOutLookBar ctlOlb = new Base.Control.ctlOutLookBar(p_objModuleNodes);
                ctlOlb.evnItemClick += new Base.Control.ctlOutLookBar.ItemClickEventHandler(ctlOutlookBar_evnItemClick);
                frmOlb.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                frmOlb.Text = "模块预览";
                frmOlb.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmOlb.Size = new System.Drawing.Size(250, 600);
                frmOlb.Controls.Add(ctlOlb);
                frmOlb.ShowDialog(p_frmOwner);
            }
        }

        /// <summary>
        /// A click on an item whose data has status 1 shows its module name in a message box. Null
        /// data and other statuses do nothing.
        /// </summary>
        void ctlOutlookBar_evnItemClick(object sender, Base.Control.ItemClickEventArgs e)
        {
            if (e.Data != null)
            {
                if (e.Data.m_IntTstatus == 1)
                {
                    System.Windows.Forms.MessageBox.Show(e.Data.m_StrModuleName);
                }
            }
        }

        #endregion

        #region FormElement

        /// <summary>
        /// Reloads the form list between BeginUpdate and EndUpdate to avoid redrawing on each item.
        /// Tag is cleared first and set at the end to the fetched array, which m_blnIsFindForm
        /// filters later. Tag may be null after a failed call.
        /// </summary>
        internal void m_mthGetAllForm(System.Windows.Forms.ListView p_lsvForm)
        {
            p_lsvForm.BeginUpdate();
            p_lsvForm.Tag = null;
            p_lsvForm.Items.Clear();
            Base.ValueObject.SystemModule.clsEmrFormInfo_VO[] m_objFormInfoArr = null;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngGetAllFormInfo(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, out m_objFormInfoArr);
            m_objConfigService = null;
            if (m_lngResult > 0 && m_objFormInfoArr != null)
            {
                for (int i = 0; i < m_objFormInfoArr.Length; i++)
                {
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(m_objFormInfoArr[i].m_StrFormId);
                    // The fourth column joins namespace, class, operation class and method. For
                    // example, "A.B", "F", "C" and "Open" become "A.B.F:C.Open".
                    item.SubItems.AddRange(new string[] { m_objFormInfoArr[i].m_StrFormDesc, m_objFormInfoArr[i].m_StrDLLName,
                        m_objFormInfoArr[i].m_StrFormnameSpace + "." + m_objFormInfoArr[i].m_StrFormClassName + ":" + m_objFormInfoArr[i].m_StrOpraClassName + "." + m_objFormInfoArr[i].m_StrOpraMethodName});
                    item.Tag = m_objFormInfoArr[i];
                    p_lsvForm.Items.Add(item);
                }
            }
            p_lsvForm.Tag = m_objFormInfoArr;
            p_lsvForm.EndUpdate();
            m_objFormInfoArr = null;
        }

        internal long m_lngDeleteFormInfo(string p_strFormId)
        {
            // A null or empty form id returns -1 without calling the service.
            if (string.IsNullOrEmpty(p_strFormId)) return -1;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngDeleteFormInfo(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, p_strFormId);
            m_objConfigService = null;
            return m_lngResult;
        }

        internal long m_lngModifyFormInfo(jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO p_objFormInfo)
        {
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngModifyFormInfo(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, p_objFormInfo);
            m_objConfigService = null;
            return m_lngResult;
        }

        internal long m_lngAddFormInfo(ref jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO p_objFormInfo)
        {
            int insertid = -1;
            IWcf.Inf_clsConfigService m_objConfigService = Base.ObjectGenerator.clsServiceProxyFactory.Create<IWcf.Inf_clsConfigService>();
            long m_lngResult = m_objConfigService.m_lngAddFormInfo(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                        null, p_objFormInfo, out insertid);
            m_objConfigService = null;
            // Unlike m_lngAddNode, the returned id is written into the value object whatever the
            // result of the call.
            p_objFormInfo.m_StrFormId = insertid.ToString();
            return m_lngResult;
        }

        /// <summary>
        /// Filters the forms stored in Tag by a case-sensitive substring of the description and
        /// redraws the list. It returns true when there is no text or array to filter, or when
        /// matches exist. It returns false when text was given but nothing matched, and the list is
        /// then left as it was. With empty text and a stored array, every form is shown again.
        /// </summary>
        internal bool m_blnIsFindForm(string p_strText, System.Windows.Forms.ListView p_lsvForm)
        {
            p_lsvForm.BeginUpdate();
            jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO[] m_objFormInfoArr = p_lsvForm.Tag as jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO[];
            bool m_blnIsFind = true;
            if (m_objFormInfoArr != null && !string.IsNullOrEmpty(p_strText))
            {
                m_blnIsFind = false;
                System.Collections.Generic.List<jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO> lstTemp = new System.Collections.Generic.List<jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO>(20);
                for (int i = 0; i < m_objFormInfoArr.Length; i++)
                {
                    if (m_objFormInfoArr[i].m_StrFormDesc.Contains(p_strText)) lstTemp.Add(m_objFormInfoArr[i]);
                }
                if (lstTemp.Count > 0)
                {
                    m_objFormInfoArr = lstTemp.ToArray();
                    m_blnIsFind = true;
                }

            }
            // The list is rebuilt only when there is an array and the search succeeded, so a
            // failed search keeps the previous rows visible.
            if (m_objFormInfoArr != null && m_blnIsFind)
            {
                p_lsvForm.Items.Clear();
                for (int i = 0; i < m_objFormInfoArr.Length; i++)
                {
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(m_objFormInfoArr[i].m_StrFormId);
                    item.SubItems.AddRange(new string[] { m_objFormInfoArr[i].m_StrFormDesc, m_objFormInfoArr[i].m_StrDLLName,
                            m_objFormInfoArr[i].m_StrFormnameSpace + "." + m_objFormInfoArr[i].m_StrFormClassName + ":" + m_objFormInfoArr[i].m_StrOpraClassName + "." + m_objFormInfoArr[i].m_StrOpraMethodName});
                    item.Tag = m_objFormInfoArr[i];
                    p_lsvForm.Items.Add(item);
                }
            }
            p_lsvForm.EndUpdate();
            return m_blnIsFind;
        }

        /// <summary>
        /// 打开表单并保存表单控件数据
        /// </summary>
        /// <param name="p_objFormInfo"></param>
        internal void m_mthOpenFormAndInitElement(jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO p_objFormInfo, out long p_lngResult)
        {
            // p_lngResult stays 0 when the value object is null, when the created object is not a
            // Form, or when an exception is caught and logged. The DLL is loaded from the
            // application's startup folder, and the form is created by its full name through its
            // parameterless constructor.
            p_lngResult = 0;
            if (p_objFormInfo != null)
            {
                try
                {
                    System.Windows.Forms.Form frmSelect = null;
                    System.Reflection.Assembly DllAssembly = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\" + p_objFormInfo.m_StrDLLName);
                    object frmTemp = DllAssembly.CreateInstance(p_objFormInfo.m_StrFormnameSpace + "." + p_objFormInfo.m_StrFormClassName);
                    frmSelect = frmTemp as System.Windows.Forms.Form;

                    //判断是否继承自住院病历表单基类
                    if (frmSelect != null)
                    {
                        bool m_blnIsInpatMedRecBase = false;
                        System.Type m_tpeTemp = frmSelect.GetType();
                        // Walks up the base types, stopping at System.Windows.Forms.Form or when
                        // none is left. It compares type names as strings, so the medical-record
                        // base class is detected without referencing its assembly.
                        while (m_tpeTemp != null && m_tpeTemp.FullName != "System.Windows.Forms.Form")
                        {
                            if (m_tpeTemp.FullName == "jalmeDor.Emr.Doctor.Spec.Base.frmInpatMedRecBase")
                            {
                                m_blnIsInpatMedRecBase = true;
                                break;
                            }
                            m_tpeTemp = m_tpeTemp.BaseType;
                        }


                        // The created form is never shown; only its control tree is read.
                        p_lngResult = m_lngSaveFormElement(frmSelect, m_blnIsInpatMedRecBase);
                    }
                }
                catch (System.Exception ex)
                {
                    Pub.Utility.clsLogText m_objLogTex = new Pub.Utility.clsLogText();
                    m_objLogTex.LogDetailError(ex, false);
                }
            }
        }

        /// <summary>
        /// 保存表单类型及表单控件数据到开发库
        /// </summary>
        /// <returns>0=失败</returns>
        private long m_lngSaveFormElement(System.Windows.Forms.Form p_frmSelectForm, bool p_blnIsInpatMedRecBase)
        {
            // The type record uses the form's Name as its id and its AccessibleDescription as its
            // name.
            jalmeDor.Emr.ValueObject.clsInpatMedRec_Type m_objResultType = new jalmeDor.Emr.ValueObject.clsInpatMedRec_Type();
            m_objResultType.m_strTypeID = p_frmSelectForm.Name;
            m_objResultType.m_strTypeName = p_frmSelectForm.AccessibleDescription;
            long longresult = 0;

            System.Collections.Generic.List<jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item> m_lstResultItem = new System.Collections.Generic.List<jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item>();
            for (int i = 0; i < p_frmSelectForm.Controls.Count; i++)
            {
                m_mthRecursionGetFormElement(p_frmSelectForm.Controls[i], ref m_lstResultItem);
            }
            // When no control with a description is found, nothing is sent and 0 is returned.
            if (m_lstResultItem.Count > 0)
            {
                jalmeDor.Emr.IWcf.Inf_clsInitFormElementService m_objProxy = Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsInitFormElementService>();
                longresult = m_objProxy.m_lngSaveFormElement(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, m_objResultType, m_lstResultItem.ToArray());

                // -2 means the item save was not attempted because the form does not derive from
                // the medical-record base.
                long m_lngReturn = -2;
                if (p_blnIsInpatMedRecBase)
                {
                    m_lngReturn = m_objProxy.m_lngSaveIMR_Type_Item(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,
                        m_objResultType.m_strTypeID, m_lstResultItem.ToArray());
                }

                long m_lngReturn2 = 0;
                if (p_blnIsInpatMedRecBase)
                {
                    if (m_lngReturn > 0)
                    {
                        // The relation is saved only after a successful item save. If this save
                        // fails, 0 is returned immediately, whatever the first save did.
                        m_lngReturn2 = m_objProxy.m_lngSaveFormRalation(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, m_objResultType);
                        if (!(m_lngReturn2 > 0))
                        {
                            return 0;
                        }
                    }
                }
                // Result codes: 1 when the element save succeeded and the item save succeeded or
                // was skipped; 2 when the element save succeeded but the item save failed; 4 when
                // the element save failed but the item save succeeded or was skipped; 0 otherwise.
                // For example, a plain form whose element save returns 1 keeps -2 and yields 1.
                if (longresult > 0)
                {
                    if (m_lngReturn > 0 || m_lngReturn == -2)
                        return 1;
                    else
                        return 2;
                }
                else
                {
                    if (m_lngReturn > 0 || m_lngReturn == -2)
                        return 4;
                    else
                        return 0;
                }

            }
            return 0;
        }

        /// <summary>
        /// Treats a control as one element, without looking inside it, when it has no children,
        /// implements ICustomValueControl, or its type is named ctlComboBox. Such a control is
        /// recorded only if it has a non-empty AccessibleDescription. Containers are never recorded
        /// themselves, but their children are always searched.
        /// </summary>
        private void m_mthRecursionGetFormElement(System.Windows.Forms.Control p_ctlContent, ref System.Collections.Generic.List<jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item> p_objItems)
        {
            if (!p_ctlContent.HasChildren || p_ctlContent is jalmeDor.Base.Control.ICustomValueControl || p_ctlContent.GetType().Name == "ctlComboBox")
            {
                jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item m_objItem;
                if (!string.IsNullOrEmpty(p_ctlContent.AccessibleDescription))
                {
                    m_objItem = new jalmeDor.Emr.ValueObject.clsInpatMedRec_Type_Item();
                    m_objItem.m_strItemID = p_ctlContent.Name;
                    m_objItem.m_strItemName = p_ctlContent.AccessibleDescription;
                    m_objItem.m_strItemType = p_ctlContent.GetType().Name;
                    // TabIndex is relative to the parent container, so controls in different
                    // containers can record the same index.
                    m_objItem.m_strIndex = p_ctlContent.TabIndex.ToString();
                    // m_blnCanTemplate is set to true for ordinary controls and for
                    // ICustomValueControl<string>. Other custom value controls keep the item's
                    // default value.
                    if (p_ctlContent is Base.Control.ICustomValueControl<string> || !(p_ctlContent is Base.Control.ICustomValueControl)) m_objItem.m_blnCanTemplate = true;
                    p_objItems.Add(m_objItem);
                }
            }
            else
            {
                for (int i = 0; i < p_ctlContent.Controls.Count; i++)
                {
                    m_mthRecursionGetFormElement(p_ctlContent.Controls[i], ref p_objItems);
                }
            }
        }

        #endregion

        #region 操作方法

        /// <summary>
        /// 触发表单打开事件
        /// </summary>
        /// <param name="p_objformInfo"></param>
        internal void m_mthOpenForm(jalmeDor.Base.ValueObject.SystemModule.clsEmrFormInfo_VO p_objformInfo)
        {
            // Resolves the DLL path, loads it, creates the operation class by name ignoring case,
            // and invokes the configured public method. Each failure step throws with a short
            // message, and every exception is logged here rather than rethrown.
            try
            {
                string dllpath = m_strGetValidPath(p_objformInfo.m_StrDLLName);
                if (string.IsNullOrEmpty(dllpath)) throw new System.Exception("Invalid Dll Name");
                System.Reflection.Assembly dllAssembly = System.Reflection.Assembly.LoadFrom(dllpath);
                if (dllAssembly == null) throw new System.Exception("Load Assembly Error");
                object instance = dllAssembly.CreateInstance(p_objformInfo.m_StrOpraClassName, true);
                if (instance == null) throw new System.Exception("Create Instance Error");
                System.Type type = instance.GetType();
                System.Reflection.MethodInfo method;
                string p_strMethod = p_objformInfo.m_StrOpraMethodName;
                object[] p_objParameters = null;
                // A method string may carry arguments in parentheses. For "Show(1,x)", index is 4
                // and Substring(5, 9 - 4 - 2 = 3) gives "1,x", split into two string arguments,
                // and the method name becomes "Show". The closing parenthesis is assumed to be the
                // last character.
                int index = p_strMethod.IndexOf("(");
                if (index != -1)
                {
                    string strParameter = p_strMethod.Substring(index + 1, p_strMethod.Length - index - 2);
                    // The string array is used as the object array, so every argument arrives as a
                    // string. The target method must take string parameters matching the count.
                    p_objParameters = strParameter.Split(',');
                    p_strMethod = p_strMethod.Substring(0, index);
                    // With arguments, the method is looked up by name only. Without them, only a
                    // public parameterless overload matches, and it is invoked with null
                    // arguments.
                    method = type.GetMethod(p_strMethod);
                }
                else
                {
                    method = type.GetMethod(p_objformInfo.m_StrOpraMethodName, new System.Type[] { });
                }
                if (method == null) throw new System.Exception("Get Method Error");
                if (instance != null)
                {
                    method.Invoke(instance, p_objParameters);
                }
            }
            catch (System.Exception ex)
            {
                Pub.Utility.clsLogText m_objLogTex = new Pub.Utility.clsLogText();
                m_objLogTex.LogDetailError(ex, false);
            }
        }

        /// <summary>
        /// 获取正确的Dll路径 例：xxx.dll
        /// </summary>
        /// <param name="strPath">xxx.dll</param>
        /// <returns></returns>
        private string m_strGetValidPath(string strPath)
        {
            // Tries the name as given (absolute, or relative to the current directory), then with
            // a ".\\" prefix, then under the startup folder, and returns the first path that
            // exists. If none exists it returns null, which m_mthOpenForm turns into a logged
            // exception. m_mthOpenFormAndInitElement does not use this helper and looks only in
            // the startup folder.
            string m_strTemp = strPath;
            if (System.IO.File.Exists(m_strTemp)) return m_strTemp;
            m_strTemp = ".\\" + strPath;
            if (System.IO.File.Exists(m_strTemp)) return m_strTemp;
            m_strTemp = System.Windows.Forms.Application.StartupPath + "\\" + strPath;
            if (System.IO.File.Exists(m_strTemp)) return m_strTemp;
            return null;
        }

        #endregion

    }
}
