/*
 * Builds and drives a WPF tree of case-record folders, case templates and, on demand, a template's
 * paragraphs and text blocks, bound to trvwCaseList as PropertyNodeItem collections. Folder and
 * template data come from a clsCaseTemplateInfoDomain instance. The main view asks the domain for
 * templates folder by folder, as nodes are built or selected. The edit view fetches templates once
 * and filters them in memory. Two lowercase-keyed dictionaries join finish-status results to built
 * template nodes, so status can load before or after the tree, and selection handlers keep menus,
 * permissions and the selected template id in step before raising the control's events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Collections.ObjectModel;
using Emr.EditorToolValueObject;
using Emr.CheckRoom.VO;
using EmrControl.Domain;
using EmrControl.TabControl;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.EmrEditor.Elements;

namespace EmrControl
{
    public partial class uctrlCaseList1 : UserControl
    {
        /// <summary>
        /// Bindable view model for one tree row. Only DisplayName, NodeName and FinishStatus raise
        /// PropertyChanged, so the other properties must be set before the item is shown if the
        /// tree is to reflect them.
        /// </summary>
        public class PropertyNodeItem:System.ComponentModel.INotifyPropertyChanged
        {
            private string strDisplayName = string.Empty;
            private string strNodeName = string.Empty;
            private string strFinishStatus;
            /// <summary>
            /// Children is created here so every builder below can call Children.Add on a freshly
            /// constructed item without a null check.
            /// </summary>
            public PropertyNodeItem()
            {
                Children = new ObservableCollection<PropertyNodeItem>();
            }
            public string Icon { get; set; }

            public string DisplayName
            {
                get
                {
                    return strDisplayName;
                }
                set
                {
                    strDisplayName = value;
                    // 调用方法告诉接口 属性值被改变了
                    OnPropertyChanged("DisplayName");
                }
            }

            public string NodeName
            {
                get
                {
                    return strNodeName;
                }
                set
                {
                    strNodeName = value;
                    // 调用方法告诉接口 属性值被改变了
                    OnPropertyChanged("NodeName");
                }
            }

            /// <summary>
            /// Holds the bracketed label such as [完成] or [未填]; it is the only property the
            /// finish-state methods change on nodes that are already bound.
            /// </summary>
            public string FinishStatus
            {
                get
                {
                    return strFinishStatus;
                }
                set
                {
                    strFinishStatus = value;
                    // 调用方法告诉接口 属性值被改变了
                    OnPropertyChanged("FinishStatus");
                }
            }

            /// <summary>
            /// 获取或设置 存储内容Id
            /// </summary>
            public string ContentID { get; set; }
            /// <summary>
            /// 获取或设置 存储父级内容Id
            /// </summary>
            public string ParentContentID { get; set; }
            /// <summary>
            /// 获取或设置 文书类型
            /// </summary>
            public string NodeType { get; set; }
            /// <summary>
            /// 获取或设置 节点类型
            /// </summary>
            public enmNodeType m_enmNodeType { get; set; }
            /// <summary>
            /// 获取或设置 是否为展开项
            /// </summary>
            public bool IsExpanded { get; set; }
            /// <summary>
            /// 子节点集合
            /// </summary>
            public ObservableCollection<PropertyNodeItem> Children { get; set; }
            /// <summary>
            /// 获取或设置 记录是否可以重复
            /// </summary>
            public bool m_blnIsMultiple { get; set; }
            /// <summary>
            /// 获取或设置 是否是数据要素
            /// </summary>
            public bool m_blnIsMust { get; set; }
            /// <summary>
            /// 获取或设置 是否新页显示
            /// </summary>
            public bool m_blnIsNewPage { get; set; }
            /// <summary>
            /// 获取或设置 文书模版
            /// </summary>
            public clsCaseTemplateVO p_objCaseTemplate { get; set; }

            /// <summary>
            /// Returns the content id, so converting an item to text yields its id rather than the
            /// type name.
            /// </summary>
            public override string ToString()
            {
                return ContentID;
            }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// The handler is copied to a local first, so a subscriber removed between the null
            /// test and the call cannot cause a null invocation.
            /// </summary>
            protected void OnPropertyChanged(String propertyName)
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = PropertyChanged;
                if (propertyChanged != null)
                {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }


        }

        /// <summary>
        /// The domain object is created before InitializeComponent, so objDomain is already set
        /// when the XAML part is loaded.
        /// </summary>
        public uctrlCaseList1()
        {
            objDomain = new EmrControl.Domain.clsCaseTemplateInfoDomain();
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置 显示所有文书
        /// </summary>
        public bool m_blnLoadAllCase { get; set; }

        /// <summary>
        /// 文书模板名称
        /// </summary>
        public string m_strCaseTemplateName = string.Empty;
        /// <summary>
        /// 文书模板Id
        /// </summary>
        public string m_strCaseTemplateId = string.Empty;

        /// <summary>
        /// 获取或设置 文书列表
        /// </summary>
        List<clsEmrCaseVO> p_lstAllCases = null;

        /// <summary>
        /// 获取或设置 查询失败标识符
        /// </summary>
        bool m_blnFlag;

        /// <summary>
        /// 查看模版文书域对象
        /// </summary>
        EmrControl.Domain.clsCaseTemplateInfoDomain objDomain = null;

        /// <summary>
        /// 获取或设置查看文书状态
        /// </summary>
        public bool m_blnSelectItemChange { get; set; }

        /// <summary>
        /// 获取或设置 编辑病历控制（显示新建节点按钮等）
        /// </summary>
        bool blnEditMode = false;

        /// <summary>
        /// 获取或设置 是否显示未确认的文书
        /// </summary>
        public bool m_blnShowUnconfirmCase { get; set; }
        /// <summary>
        /// 获取或设置 是否显示病程记录
        /// </summary>
        public bool m_blnShowCaseRecordNode { get; set; }

        /// <summary>
        /// 获取或设置 是否显示段落和语句块
        /// </summary>
        public bool m_blnShowParagraphAndBlock { get; set; }

        /// <summary>
        /// 获取或设置 文书列表时是否加载文书完成状态 key:CaseId; value:finishStatus
        /// </summary>
        Dictionary<string, string> dicCaseFinishState = new Dictionary<string, string>();
        /// <summary>
        /// 获取或设置 文书列表 key:CaseId; value:节点数据
        /// </summary>
        Dictionary<string, PropertyNodeItem> dicCaseNodeItem = new Dictionary<string, PropertyNodeItem>();


        /// <summary>
        /// 加载病人文书完成状态
        /// </summary>
        /// <param name="p_strRegisterId">病人挂号Id</param>
        public void m_mthLoadCaseFinishState(string p_strRegisterId)
        {
            // Turning on edit mode makes every template node built afterwards show [未填] when no
            // state is known for it; nothing in this class sets the flag back to false.
            blnEditMode = true;
            DataTable dtGetCaseAllUsed = null;
            // The table must carry caseid_chr and status_int, which the filters below read; a null
            // table leaves only the reset on the next line in effect.
            objDomain.m_lngGetCaseFinishStatus(p_strRegisterId, out dtGetCaseAllUsed);
            // Reset runs after the query and before any state is added, so states from a previous
            // patient disappear and every registered template node falls back to [未填] until it is
            // marked again.
            m_mthResetCaseFinishState();
            if (dtGetCaseAllUsed != null)
            {
                // The default view is turned into fresh tables below, so the filters work on
                // copies and leave the domain's table unchanged.
                DataView dv = dtGetCaseAllUsed.DefaultView;
                DataRow[] drs = null;
                bool blnNotFinished;                        //未完成状态
                bool blnFinishedCaseExist;                  //已完成状态
                int intState;
                string strCaseId;
                // ToTable(true, ...) keeps distinct (case id, status) pairs, so a case with rows
                // in both status 0 and 1 appears twice in listCase; each pass recomputes the same
                // result and overwrites the same key.
                DataRow[] listCase = dv.ToTable(true, "caseid_chr", "status_int").Select("status_int<>2");  //排除已删除的状态，筛选出所有存在文书Id
                if (listCase.Length > 0)
                {
                    for (int i = 0; i < listCase.Length; i++)
                    {
                        // Both flags restart for each case id so the rows of one case never affect
                        // the result of another.
                        blnNotFinished = false;
                        blnFinishedCaseExist = false;
                        strCaseId = listCase[i].ItemArray[0].ToString();
                        // Selects every non-2 row for this case. Single quotes are doubled because
                        // the id is embedded in a DataTable filter string, where a lone quote
                        // would end the literal.
                        drs = dv.ToTable(false, "caseid_chr", "status_int").Select(string.Format("caseid_chr= '{0}' and status_int<>2", strCaseId.Replace("'", "''")));
                        if (drs.Length > 0)
                        {
                            for (int j = 0; j < drs.Length; j++)
                            {
                                intState = Convert.ToInt32(drs[j].ItemArray[1]);
                                // Only statuses 0 and 1 set a flag; any other non-2 value leaves
                                // both flags as they are.
                                switch (intState) //根据不同的状态 修改对应的状态值
                                {
                                    case 0:
                                        blnNotFinished = true;
                                        break;
                                    case 1:
                                        blnFinishedCaseExist = true;
                                        break;
                                }
                            }
                        }
                        //不存在未完成的记录且存在已完成的记录时为完成状态
                        if (!blnNotFinished && blnFinishedCaseExist)
                        {
                            m_mthAddCaseFinishState(strCaseId, "完成");
                        }
                        //不确定状态
                        else
                        {
                            m_mthAddCaseFinishState(strCaseId, "未完成");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 复位病人文书完成状态
        /// </summary>
        public void m_mthResetCaseFinishState()
        {
            // Only the state dictionary is emptied; dicCaseNodeItem keeps its entries so each
            // registered template node can be relabelled [未填] through the notifying FinishStatus
            // setter.
            dicCaseFinishState.Clear();
            foreach (KeyValuePair<string,PropertyNodeItem> kvp in dicCaseNodeItem)
            {
                kvp.Value.FinishStatus = "[未填]";
            }
        }
        /// <summary>
        /// 移除指定文书病人文书完成状态
        /// </summary>
        /// <param name="p_strCaseId">文书Id</param>
        public void m_mthRemoveCaseFinishState(string p_strCaseId)
        {
            // Keys are stored in lower case, so the id is lowered before the lookup; removing a
            // state leaves the node's label as it was.
            if(dicCaseFinishState.ContainsKey(p_strCaseId.ToLower()))
                dicCaseFinishState.Remove(p_strCaseId.ToLower());
        }
        /// <summary>
        /// 添加单个病人文书完成状态
        /// </summary>
        /// <param name="p_strCaseId">文书Id</param>
        /// <param name="p_strState">完成状态</param>
        public void m_mthAddCaseFinishState(string p_strCaseId, string p_strState)
        {
            // Stores the state under the lowercased id, replacing any earlier one, and relabels
            // the matching template node at once if the tree has already built it. Example:
            // ("ABC", "完成") stores key "abc" and sets that node's FinishStatus to [完成]; a tree
            // built later reads the same key.
            dicCaseFinishState[p_strCaseId.ToLower()] = p_strState;
            if (dicCaseNodeItem.ContainsKey(p_strCaseId.ToLower()) && dicCaseNodeItem[p_strCaseId.ToLower()].p_objCaseTemplate != null)
            {
                dicCaseNodeItem[p_strCaseId.ToLower()].FinishStatus = string.Format("[{0}]", p_strState);
            }
        }
        /// <summary>
        /// 添加多个病人文书完成状态
        /// </summary>
        /// <param name="p_dicCaseFinishState">文书Id与完成状态</param>
        public void m_mthAddCaseFinishState(Dictionary<string, string> p_dicCaseFinishState)
        {
            // Applies the single-case rule to each pair; states already stored under keys absent
            // from the argument are kept.
            foreach (KeyValuePair<string,string> kvp in p_dicCaseFinishState)
            {
                dicCaseFinishState[kvp.Key.ToLower()] = kvp.Value;
                if (dicCaseNodeItem.ContainsKey(kvp.Key.ToLower()) && dicCaseNodeItem[kvp.Key.ToLower()].p_objCaseTemplate != null)
                {
                    dicCaseNodeItem[kvp.Key.ToLower()].FinishStatus = string.Format("[{0}]", kvp.Value);
                }
            }
        }

        /// <summary>
        /// 加载文书列表(主界面)
        /// </summary>
        public void m_mthLoadCaseList(bool p_blnShowCaseRecordNode = false)
        {
            // Stored on the control because m_mthSetCaseList and the main-view recursion read it
            // to skip nodes whose m_intNodeType is 1.
            m_blnShowCaseRecordNode = p_blnShowCaseRecordNode;

            clsCaseNodeVO[] p_objCaseNodeArr = null;
            // With m_blnLoadAllCase every folder node is fetched; otherwise only those returned
            // for the current employee id, which is an empty string when no global employee is
            // set.
            if (m_blnLoadAllCase)
                objDomain.m_lngGetCaseNode(out p_objCaseNodeArr);
            else
            {
                string p_emrEmpId = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objDomain.m_lngGetCaseNodeByEmpID(p_emrEmpId, out p_objCaseNodeArr);
            }
            // Both branches end here, where the folder array becomes the bound tree.
            m_mthSetCaseList(p_objCaseNodeArr);
        }

        /// <summary>
        /// 加载文书列表（编辑界面）
        /// </summary>
        public void m_mthLoadCaseListEdit(bool p_blnShowCaseRecordNode, string strDeptid)
        {
            m_blnShowCaseRecordNode = p_blnShowCaseRecordNode;
            clsCaseNodeVO[] p_objCaseNodeArr = null;
            
            // The edit view fetches every folder node; m_mthSetCaseListEdit then keeps only the
            // folders that lead down to a template in scope.
            objDomain.m_lngGetCaseNode(out p_objCaseNodeArr);
            m_mthSetCaseListEdit(p_objCaseNodeArr, this.m_blnLoadAllCase, strDeptid);
        }

        /// <summary>
        /// 根据文书父节点生成对应的文书列表集合(编辑界面)
        /// </summary>
        private void m_mthSetCaseListEdit(clsCaseNodeVO[] p_objCaseNodeArr, bool m_blnLoadAllCase, string strDeptId)
        {
            PropertyNodeItem nodeItem = null;
            ObservableCollection<PropertyNodeItem> lstNodeArr = new ObservableCollection<PropertyNodeItem>();
            clsCaseTemplateVO[] p_objCaseTemplateArr = null;
            // Outside load-all mode templates come from the given department; an empty department
            // id returns before ItemsSource is assigned, so the current tree stays on screen.
            if (!this.m_blnLoadAllCase)
            {
                if (string.IsNullOrEmpty(strDeptId)) return;
                if (this.m_blnShowUnconfirmCase)//显示未确认的文书
                    objDomain.m_lngGetCaseTemplate(strDeptId, out p_objCaseTemplateArr, true);
                else
                    objDomain.m_lngGetCaseTemplate(strDeptId, out p_objCaseTemplateArr, false);
            }
            else
            {
                if (this.m_blnShowUnconfirmCase)//显示未确认的文书
                    objDomain.m_lngGetCaseTemplateAll(out p_objCaseTemplateArr, true);
                else
                    objDomain.m_lngGetCaseTemplateAll(out p_objCaseTemplateArr, false);
            }
            // This filter runs before the folder pass, so folders whose only templates are of type
            // 4 also drop out of the tree.
            if (!m_blnShowCaseRecordNode)   //如果不显示病程，则需要过滤出characteristic_chr!=4的文书
            {
                List<clsCaseTemplateVO> objCaseTempList = new List<clsCaseTemplateVO>();
                foreach (clsCaseTemplateVO objNode in p_objCaseTemplateArr)
                {
                    if (objNode.m_strCaseType != "4")//非病程
                    {
                        objCaseTempList.Add(objNode);
                    }
                }
                p_objCaseTemplateArr = objCaseTempList.ToArray();
            }

            //根据包含的模版生成对应的所有父节点
            List<clsCaseNodeVO> objCaseNodeList = new List<clsCaseNodeVO>();
            // For each template whose parent id matches a folder, that folder and all its
            // ancestors are collected, so the resulting list holds exactly the chains leading to
            // at least one template. Example: template T in folder C, with C under B under root A,
            // collects C, B and A.
            foreach (clsCaseTemplateVO objCaseTemplate in p_objCaseTemplateArr)
            {
                foreach (clsCaseNodeVO objCaseNode in p_objCaseNodeArr)
                {
                    //如果找到当前模版的父节点
                    if (objCaseNode.m_strCaseNodeID == objCaseTemplate.m_strCaseParentID)
                    {
                        if (objCaseNodeList.IndexOf(objCaseNode) < 0)
                        {
                            objCaseNodeList.Add(objCaseNode);
                        }
                        FindParentNodeAll(objCaseNode, p_objCaseNodeArr, objCaseNodeList);
                    }
                }
            }

            // From here on only the collected folders are used; folders with no template below
            // them are no longer in the array.
            p_objCaseNodeArr = objCaseNodeList.ToArray();

            //去除排序条件下的不需要显示的项
            List<clsCaseTemplateVO> objCaseTempList2 = new List<clsCaseTemplateVO>();
            // Templates with sort id -999 are removed only after the folder pass, so their folders
            // can still appear in the tree while the templates themselves do not.
            foreach (clsCaseTemplateVO objNode in p_objCaseTemplateArr)
            {
                if (objNode.m_intSortID != -999)
                {
                    objCaseTempList2.Add(objNode);
                }
            }
            p_objCaseTemplateArr = objCaseTempList2.ToArray();

            //变量复位
            if (p_objCaseNodeArr != null)
            {
                foreach (clsCaseNodeVO objNode in p_objCaseNodeArr)
                {
                    if (objNode == null)
                        continue;

                    // Folders with m_intNodeType 1 are skipped only at this top level; the
                    // edit-view recursion below does not test the type.
                    if (!m_blnShowCaseRecordNode)
                    {
                        if (objNode.m_intNodeType == 1)
                            continue;
                    }

                    // An empty parent id marks a top-level folder; nested folders are reached by
                    // recursion from their root.
                    if (objNode.m_strCaseNodeParentID == "")
                    {
                        nodeItem = new PropertyNodeItem()
                        {
                            DisplayName = objNode.m_strCaseNodeName,
                            NodeName = string.Format("{0}--{1}", objNode.m_strCaseNodeName, "节点"),//病历浏览需要根据名称和类型一起确认
                            ContentID = objNode.m_strCaseNodeID,
                            ParentContentID = objNode.m_strCaseNodeParentID,
                            m_enmNodeType = enmNodeType.CaseNode
                        };
                        // Templates directly under the root are attached first;
                        // m_mthForeachPropertyNode then adds subfolders and refreshes templates at
                        // each level, all from the arrays already in memory.
                        m_mthSetCaseListByParentNodeEditId(nodeItem, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, p_objCaseTemplateArr);//查询文书模版
                        m_mthForeachPropertyNode(p_objCaseNodeArr, nodeItem, objNode.m_strCaseNodeID, p_objCaseTemplateArr);
                        lstNodeArr.Add(nodeItem);
                    }
                }
            }

            //获取根节点文书集合列表
            clsCaseTemplateVO[] p_objRootCaseTemplateArr = m_cseRootCaseTemplateArr(p_objCaseTemplateArr);
            // Root templates (parent id "0") come from the filtered in-memory array, but the
            // helper returns null when there is no current employee id, and then no root templates
            // are shown.
            if (p_objRootCaseTemplateArr != null)
            {
                if (p_objRootCaseTemplateArr != null)
                {
                    foreach (clsCaseTemplateVO objNode in p_objRootCaseTemplateArr)
                    {
                        if (objNode == null)
                            continue;

                        // The helper already kept only parent id "0", so this test passes for
                        // every non-null entry.
                        if (objNode.m_strCaseParentID == "0")
                        {
                            nodeItem = new PropertyNodeItem()
                            {
                                DisplayName = objNode.m_strCaseName,
                                NodeName = string.Format("{0}--{1}", objNode.m_strCaseName, "模板"),
                                ContentID = objNode.m_strCaseID,
                                ParentContentID = objNode.m_strCaseParentID,
                                NodeType = objNode.m_strCaseType,
                                m_enmNodeType = enmNodeType.CaseTemplate,
                                IsExpanded = true,
                                m_blnIsMultiple = objNode.m_blnIsMultiple,
                                m_blnIsMust = objNode.m_blnIsMust,
                                m_blnIsNewPage = objNode.m_blnIsNewPage,
                                p_objCaseTemplate = objNode
                            };

                            // A known finish state wins; otherwise edit mode shows [未填], and
                            // outside edit mode FinishStatus stays null.
                            if (dicCaseFinishState.ContainsKey(objNode.m_strCaseID.ToLower()))
                            {
                                nodeItem.FinishStatus = string.Format("[{0}]", dicCaseFinishState[objNode.m_strCaseID.ToLower()]);
                            }
                            else if (blnEditMode)
                            {
                                nodeItem.FinishStatus = "[未填]";
                            }
                            // Registering the node under its lowercased id lets later
                            // m_mthAddCaseFinishState and reset calls relabel it; rebuilding the
                            // tree replaces the entry with the new node.
                            dicCaseNodeItem[objNode.m_strCaseID.ToLower()] = nodeItem;

                            lstNodeArr.Add(nodeItem);
                        }
                    }
                }
            }

            // Assigning a new collection replaces the whole tree, including nodes added earlier
            // through m_mthAddCaseNode or the add menu.
            this.trvwCaseList.ItemsSource = lstNodeArr;
        }

        //查找父节点
        private void FindParentNodeAll(clsCaseNodeVO clsCurrentNode, clsCaseNodeVO[] objCaseNodeArr, List<clsCaseNodeVO> objCaseNodeList)
        {
            // Walks upward: each folder whose id equals the current parent id is added once and
            // then searched in turn, so the whole ancestor chain ends up in objCaseNodeList. The
            // IndexOf test stops two templates that share ancestors from adding those ancestors
            // twice.
            foreach (clsCaseNodeVO objCaseNode in objCaseNodeArr)
            {
                //如果找到当前模版的父节点
                if (clsCurrentNode.m_strCaseNodeParentID == objCaseNode.m_strCaseNodeID)
                {//添加当前节点，查找当前节点的父节点
                    if (objCaseNodeList.IndexOf(objCaseNode) < 0)
                    {
                        objCaseNodeList.Add(objCaseNode);
                    }
                    FindParentNodeAll(objCaseNode, objCaseNodeArr, objCaseNodeList);
                }
            }
        }

        /// <summary>
        /// 获取根节点文书集合列表（编辑界面）
        /// </summary>
        private clsCaseTemplateVO[] m_cseRootCaseTemplateArr(clsCaseTemplateVO[] objCaseTempArr)
        {
            // Returns null rather than an empty array when there is no current employee id; the
            // caller tests for null before building root templates.
            clsCaseTemplateVO[] p_objCaseTemplateArr = null;
            string p_emrEmpId = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            if (string.IsNullOrEmpty(p_emrEmpId))
                return p_objCaseTemplateArr;

            List<clsCaseTemplateVO> objCaseTempList = new List<clsCaseTemplateVO>();
            // Filters the supplied array in memory, unlike the parameterless overload, which asks
            // the domain for parent id "0".
            foreach (clsCaseTemplateVO objNode in objCaseTempArr)
            {
                if (objNode.m_strCaseParentID == "0")
                {
                    objCaseTempList.Add(objNode);
                }
            }
            p_objCaseTemplateArr = objCaseTempList.ToArray();
            return p_objCaseTemplateArr;
        }

        /// <summary>
        /// 根据节点id获取下级节点(编辑界面)
        /// </summary>
        /// <param name="p_pniCurrentCaseNode">当前节点</param>
        ///<param name="p_emrEmpId">员工Id</param>
        public void m_mthSetCaseListByParentNodeEditId(PropertyNodeItem p_pniCurrentCaseNode, string p_emrEmpId, clsCaseTemplateVO[] objCaseTempArr)
        {
            // Unlike the main-view variant this never calls the domain: children are picked from
            // objCaseTempArr by matching m_strCaseParentID to the node's ContentID.
            if (p_pniCurrentCaseNode == null)
                return;

            ObservableCollection<PropertyNodeItem> lstNodeArr = new ObservableCollection<PropertyNodeItem>();
            clsCaseTemplateVO[] p_objCaseTemplateArr = null;

            List<clsCaseTemplateVO> objCaseTempList = new List<clsCaseTemplateVO>();

            //根据文书父节点Id寻找对应的文书，当前节点的父节点必须是文书模版才可以给当前节点添加文书模版
            string p_strCurrentNodeId = p_pniCurrentCaseNode.ContentID;
            if (string.IsNullOrEmpty(p_strCurrentNodeId))
                return;

            foreach (clsCaseTemplateVO objCaseTemplate in objCaseTempArr)
            {
                if (objCaseTemplate.m_strCaseParentID == p_strCurrentNodeId)
                {
                    objCaseTempList.Add(objCaseTemplate);
                }
            }
            p_objCaseTemplateArr = objCaseTempList.ToArray();

            PropertyNodeItem nodeItem = null;
            // Existing template children are cleared only when there are replacements, so a node
            // with no matching templates keeps the children it already had.
            if (p_objCaseTemplateArr != null && p_objCaseTemplateArr.Length > 0)
            {
                 //每次添加return前都清空数据，以防把节点的内容添加到父节点中
                this.m_mthClearNodeByType(enmNodeType.CaseTemplate, p_pniCurrentCaseNode);
                if (objCaseTempArr != null)
                {
                    foreach (clsCaseTemplateVO objNode in p_objCaseTemplateArr)
                    {
                        if (objNode == null)
                            continue;

                        // Each template node gets the same fields as the root-template branch of
                        // m_mthSetCaseListEdit, so finish-state labels and dicCaseNodeItem
                        // registration work the same for nested and root templates.
                        nodeItem = new PropertyNodeItem()
                        {
                            DisplayName = objNode.m_strCaseName,
                            NodeName = string.Format("{0}--{1}", objNode.m_strCaseName, "模板"),
                            ContentID = objNode.m_strCaseID,
                            ParentContentID = objNode.m_strCaseParentID,
                            NodeType = objNode.m_strCaseType,
                            m_enmNodeType = enmNodeType.CaseTemplate,
                            IsExpanded = true,
                            m_blnIsMultiple = objNode.m_blnIsMultiple,
                            m_blnIsMust = objNode.m_blnIsMust,
                            m_blnIsNewPage = objNode.m_blnIsNewPage,
                            p_objCaseTemplate = objNode
                        };
                        if (dicCaseFinishState.ContainsKey(objNode.m_strCaseID.ToLower()))
                        {
                            nodeItem.FinishStatus = string.Format("[{0}]",dicCaseFinishState[objNode.m_strCaseID.ToLower()]);
                        }
                        else if (blnEditMode)
                        {
                            nodeItem.FinishStatus = "[未填]";
                        }
                        dicCaseNodeItem[objNode.m_strCaseID.ToLower()] = nodeItem;


                        //因为子节点有可能是模版，将节点添加到子节点中，而不是放到父节点中
                        p_pniCurrentCaseNode.Children.Add(nodeItem);
                    }
                }
            }
        }

        /// <summary>
        /// 递归调用，查找该节点下所有新增的节点（编辑界面）
        /// </summary>
        /// <param name="p_objCaseNodeArr"></param>
        /// <param name="p_objNodeItem"></param>
        /// <param name="p_strCurrentId"></param>
        private void m_mthForeachPropertyNode(clsCaseNodeVO[] p_objCaseNodeArr, PropertyNodeItem p_objNodeItem, string p_strCurrentId, clsCaseTemplateVO[] objCaseTempArr)
        {
            // Edit-view recursion: for each folder whose parent id is p_strCurrentId it creates a
            // child item, rebuilds the template children of both the parent and the new child, and
            // then recurses into the child.
            if (p_objCaseNodeArr == null || p_objCaseNodeArr.Length == 0)
                return;
            foreach (clsCaseNodeVO objNode in p_objCaseNodeArr)
            {
                if (!string.IsNullOrEmpty(objNode.m_strCaseNodeParentID) && objNode.m_strCaseNodeParentID == p_strCurrentId)
                {
                    PropertyNodeItem nodeItem = new PropertyNodeItem()
                    {
                        DisplayName = objNode.m_strCaseNodeName,
                        NodeName = string.Format("{0}--{1}", objNode.m_strCaseNodeName, "节点"),
                        ContentID = objNode.m_strCaseNodeID,
                        ParentContentID = objNode.m_strCaseNodeParentID,
                        m_enmNodeType = enmNodeType.CaseNode,
                        IsExpanded = true
                    };

                    p_objNodeItem.Children.Add(nodeItem);
                    // Because the call clears and re-adds template children, repeating it on the
                    // parent after each new subfolder moves the parent's templates behind the
                    // folders added so far. Example: parent P with subfolders A and B and template
                    // T ends as A, B, T rather than T, A, B.
                    m_mthSetCaseListByParentNodeEditId(p_objNodeItem, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, objCaseTempArr);//查询文书模版
                    m_mthSetCaseListByParentNodeEditId(nodeItem, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, objCaseTempArr);//查询文书模版

                    // The recursion ends when a folder has no children in the array; there is no
                    // separate depth limit.
                    m_mthForeachPropertyNode(p_objCaseNodeArr, nodeItem, objNode.m_strCaseNodeID, objCaseTempArr);
                }
            }
        }
        
        /// <summary>
        /// 根据节点id获取下级节点
        /// </summary>
        /// <param name="p_pniCurrentCaseNode">当前节点</param>
        ///<param name="p_emrEmpId">员工Id</param>
        public void m_mthSetCaseListByParentNodeId(PropertyNodeItem p_pniCurrentCaseNode, string p_emrEmpId)
        {
            // Main-view counterpart that asks the domain for the templates under the node on each
            // call, so it serves both while building the tree and when a folder is selected.
            if (p_pniCurrentCaseNode == null)
                return;

            ObservableCollection<PropertyNodeItem> lstNodeArr = new ObservableCollection<PropertyNodeItem>();
            clsCaseTemplateVO[] p_objCaseTemplateArr = null;

            string p_strCurrentNodeId = p_pniCurrentCaseNode.ContentID;
            if (string.IsNullOrEmpty(p_strCurrentNodeId))
                return;

            // Outside load-all mode the query is limited to the current employee and an empty id
            // returns with no change; in load-all mode templates are fetched by node id alone.
            if (!m_blnLoadAllCase)
            {
                if (string.IsNullOrEmpty(p_emrEmpId))
                    return;
                if (this.m_blnShowUnconfirmCase)//显示未确认的文书
                    objDomain.m_lngGetCaseTemplate(p_emrEmpId, p_strCurrentNodeId, out p_objCaseTemplateArr, true);
                else
                    objDomain.m_lngGetCaseTemplate(p_emrEmpId, p_strCurrentNodeId, out p_objCaseTemplateArr, false);
            }
            else
            {
                if (this.m_blnShowUnconfirmCase)//显示未确认的文书
                    objDomain.m_lngGetCaseTemplateByNodeId(p_strCurrentNodeId, out p_objCaseTemplateArr, true);
                else
                    objDomain.m_lngGetCaseTemplateByNodeId(p_strCurrentNodeId, out p_objCaseTemplateArr, false);
            }

            PropertyNodeItem nodeItem = null;
            // Old template children are cleared only when the query returned some, so repeated
            // selection refreshes the list without duplicating it; folder children are not
            // touched.
            if (p_objCaseTemplateArr != null && p_objCaseTemplateArr.Length > 0)
            {
                //每次添加前都清空数据，以防重复添加
                m_mthClearNodeByType(enmNodeType.CaseTemplate, p_pniCurrentCaseNode);

                if (p_objCaseTemplateArr != null)
                {
                    foreach (clsCaseTemplateVO objNode in p_objCaseTemplateArr)
                    {
                        if (objNode == null)
                            continue;

                        nodeItem = new PropertyNodeItem()
                        {
                            DisplayName = objNode.m_strCaseName,
                            NodeName = string.Format("{0}--{1}", objNode.m_strCaseName, "模板"),
                            ContentID = objNode.m_strCaseID,
                            ParentContentID = objNode.m_strCaseParentID,
                            NodeType = objNode.m_strCaseType,
                            m_enmNodeType = enmNodeType.CaseTemplate,
                            IsExpanded = true,
                            m_blnIsMultiple = objNode.m_blnIsMultiple,
                            m_blnIsMust = objNode.m_blnIsMust,
                            m_blnIsNewPage = objNode.m_blnIsNewPage,
                            p_objCaseTemplate = objNode
                        };
                        if (dicCaseFinishState.ContainsKey(objNode.m_strCaseID.ToLower()))
                        {
                            nodeItem.FinishStatus = string.Format("[{0}]", dicCaseFinishState[objNode.m_strCaseID.ToLower()]);
                        }
                        else if (blnEditMode)
                        {
                            nodeItem.FinishStatus = "[未填]";
                        }
                        dicCaseNodeItem[objNode.m_strCaseID.ToLower()] = nodeItem;

                        p_pniCurrentCaseNode.Children.Add(nodeItem);
                    }
                }
            }
        }

        /// <summary>
        /// 根据节点类型来清除该节点的子节点
        /// </summary>
        /// <param name="p_pniCurrentNode"></param>
        private void m_mthClearNodeByType(enmNodeType p_enmNodeType, PropertyNodeItem p_pniCurrentNode)
        {
            // Removes every child of the given type and keeps the others in order. It counts
            // matches first and then removes the first remaining match that many times, because
            // removing inside a foreach over the ObservableCollection would invalidate the
            // enumeration. Example: [T1, F, T2] with CaseTemplate gives count 2 and leaves [F].
            if (p_pniCurrentNode != null && p_pniCurrentNode.Children.Count > 0)
            {
                int count = p_pniCurrentNode.Children.Count(p => p.m_enmNodeType == p_enmNodeType);
                if (count == 0)
                    return;

                PropertyNodeItem item = null;
                for (int i = 0; i < count; i++)
                {
                    item = p_pniCurrentNode.Children.Where(p => p.m_enmNodeType == p_enmNodeType).FirstOrDefault();
                    if (item == null)
                        break;
                    p_pniCurrentNode.Children.Remove(item);
                }
            }
        }

        /// <summary>
        /// 获取根节点文书集合列表
        /// </summary>
        private clsCaseTemplateVO[] m_cseRootCaseTemplateArr()
        {
            // Asks the domain for templates whose parent id is "0", by employee or for all
            // depending on m_blnLoadAllCase; without a current employee id it returns null in
            // either mode.
            clsCaseTemplateVO[] p_objCaseTemplateArr = null;
            string p_emrEmpId = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            if (string.IsNullOrEmpty(p_emrEmpId))
                return p_objCaseTemplateArr;

            if (!m_blnLoadAllCase)
            {
                if (this.m_blnShowUnconfirmCase)//显示未确认的文书
                    objDomain.m_lngGetCaseTemplate(p_emrEmpId, "0", out p_objCaseTemplateArr, true);
                else
                    objDomain.m_lngGetCaseTemplate(p_emrEmpId, "0", out p_objCaseTemplateArr, false);
            }
            else
            {
                if (this.m_blnShowUnconfirmCase)//显示未确认的文书
                    objDomain.m_lngGetCaseTemplateByNodeId("0", out p_objCaseTemplateArr, true);
                else
                    objDomain.m_lngGetCaseTemplateByNodeId("0", out p_objCaseTemplateArr, false);
            }
            return p_objCaseTemplateArr;
        }

        /// <summary>
        /// 是否隐藏tree右键菜单
        /// </summary>
        /// <param name="p_blnVisible">true：显示；false：隐藏</param>
        public void m_mthSetTreeViewContextMenuVisible(bool p_blnVisible)
        {
            // trvwCaseList_Selected runs its permission checks only while the menu is Visible, so
            // hiding it here also skips those domain calls on each selection.
            if (p_blnVisible)
            {
                this.trvwCaseList.ContextMenu.Visibility = Visibility.Visible;
            }
            else
            {
                this.trvwCaseList.ContextMenu.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// 根据文书父节点生成对应的文书列表集合(主界面)
        /// </summary>
        private void m_mthSetCaseList(clsCaseNodeVO[] p_objCaseNodeArr)
        {
            // Builds top-level folders with their full folder subtree, then fetches templates for
            // each root and its direct subfolders only; deeper folders get their templates when
            // they are selected.
            PropertyNodeItem nodeItem = null;
            ObservableCollection<PropertyNodeItem> lstNodeArr = new ObservableCollection<PropertyNodeItem>();

            //变量复位
            if (p_objCaseNodeArr != null)
            {
                foreach (clsCaseNodeVO objNode in p_objCaseNodeArr)
                {
                    if (objNode == null)
                        continue;

                    if (!m_blnShowCaseRecordNode)
                    {
                        if (objNode.m_intNodeType == 1)
                            continue;
                    }

                    if (objNode.m_strCaseNodeParentID == "")
                    {
                        nodeItem = new PropertyNodeItem()
                        {
                            DisplayName = objNode.m_strCaseNodeName,
                            NodeName = string.Format("{0}--{1}", objNode.m_strCaseNodeName, "节点"),//病历浏览需要根据名称和类型一起确认
                            ContentID = objNode.m_strCaseNodeID,
                            ParentContentID = objNode.m_strCaseNodeParentID,
                            m_enmNodeType = enmNodeType.CaseNode,
                            IsExpanded = true
                        };
                        // The folder subtree is built before any templates are fetched, so the
                        // loop below finds the root's direct subfolders in Children, and templates
                        // land after the folders.
                        m_mthForeachPropertyNode(p_objCaseNodeArr, nodeItem, objNode.m_strCaseNodeID);//迭代子节点
                        m_mthSetCaseListByParentNodeId(nodeItem, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);//查询文书模版

                        if (nodeItem != null)
                        {
                            if (nodeItem.Children != null)
                            {
                                // Only CaseNode children are queried; the template children just
                                // added are passed over.
                                foreach (PropertyNodeItem objChildNode in nodeItem.Children)
                                {
                                    if (objChildNode != null)
                                    {
                                        if (objChildNode.m_enmNodeType == enmNodeType.CaseNode)
                                        {
                                            m_mthSetCaseListByParentNodeId(objChildNode, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);//查询文书模版
                                        }

                                    }
                                }
                            }
                        }


                        lstNodeArr.Add(nodeItem);
                    }
                }
            }

            //获取根节点文书集合列表
            clsCaseTemplateVO[] p_objCaseTemplateArr = m_cseRootCaseTemplateArr();
            // Root templates come from a separate domain query for parent id "0" and are appended
            // after all root folders.
            if (p_objCaseTemplateArr != null)
            {
                if (p_objCaseTemplateArr != null)
                {
                    foreach (clsCaseTemplateVO objNode in p_objCaseTemplateArr)
                    {
                        if (objNode == null)
                            continue;

                        nodeItem = new PropertyNodeItem()
                        {
                            DisplayName = objNode.m_strCaseName,
                            NodeName = string.Format("{0}--{1}", objNode.m_strCaseName, "模板"),
                            ContentID = objNode.m_strCaseID,
                            ParentContentID = objNode.m_strCaseParentID,
                            NodeType = objNode.m_strCaseType,
                            m_enmNodeType = enmNodeType.CaseTemplate,
                            IsExpanded = true,
                            m_blnIsMultiple = objNode.m_blnIsMultiple,
                            m_blnIsMust = objNode.m_blnIsMust,
                            m_blnIsNewPage = objNode.m_blnIsNewPage,
                            p_objCaseTemplate = objNode
                        };
                        if (dicCaseFinishState.ContainsKey(objNode.m_strCaseID.ToLower()))
                        {
                            nodeItem.FinishStatus = string.Format("[{0}]", dicCaseFinishState[objNode.m_strCaseID.ToLower()]);
                        }
                        else if (blnEditMode)
                        {
                            nodeItem.FinishStatus = "[未填]";
                        }
                        dicCaseNodeItem[objNode.m_strCaseID.ToLower()] = nodeItem;
                        lstNodeArr.Add(nodeItem);
                    }
                }
            }

            this.trvwCaseList.ItemsSource = lstNodeArr;
        }

        /// <summary>
        /// 递归调用，查找该节点下所有新增的节点(主界面)
        /// </summary>
        /// <param name="p_objCaseNodeArr"></param>
        /// <param name="p_objNodeItem"></param>
        /// <param name="p_strCurrentId"></param>
        private void m_mthForeachPropertyNode(clsCaseNodeVO[] p_objCaseNodeArr, PropertyNodeItem p_objNodeItem, string p_strCurrentId)
        {
            // Main-view recursion builds folders only, skipping m_intNodeType 1 at every depth
            // when record nodes are hidden. Each child's subtree is finished before the child is
            // attached, and nested folders start collapsed.
            if (p_objCaseNodeArr == null || p_objCaseNodeArr.Length == 0)
                return;
            foreach (clsCaseNodeVO objNode in p_objCaseNodeArr)
            {
                if (!m_blnShowCaseRecordNode)
                {
                    if (objNode.m_intNodeType == 1)
                        continue;
                }

                if (!string.IsNullOrEmpty(objNode.m_strCaseNodeParentID) && objNode.m_strCaseNodeParentID == p_strCurrentId)
                {
                    PropertyNodeItem nodeItem = new PropertyNodeItem()
                    {
                        DisplayName = objNode.m_strCaseNodeName,
                        NodeName = string.Format("{0}--{1}", objNode.m_strCaseNodeName, "节点"),
                        ContentID = objNode.m_strCaseNodeID,
                        ParentContentID = objNode.m_strCaseNodeParentID,
                        m_enmNodeType = enmNodeType.CaseNode,
                        IsExpanded = false
                    };

                    m_mthForeachPropertyNode(p_objCaseNodeArr, nodeItem, objNode.m_strCaseNodeID);
                    p_objNodeItem.Children.Add(nodeItem);
                }
            }
        }

        /// <summary>
        /// 加载病人文书详细内容
        /// </summary>
        /// <param name="p_strRegisterId">病人挂号Id</param>
        public void m_mthLoadCaseDataList(string p_strRegisterId)
        {
            // Shows a flat list of the patient's case records instead of the folder tree; an empty
            // register id leaves the current tree in place.
            if (string.IsNullOrEmpty(p_strRegisterId))
                return;

            ObservableCollection<PropertyNodeItem> lstNodeArr = new ObservableCollection<PropertyNodeItem>();
            if (objDomain == null)
                objDomain = new clsCaseTemplateInfoDomain();

            clsCaseInfoVO[] p_objCaseInfoArr = null;
            PropertyNodeItem nodeItem = null;
            long p_lngRes = objDomain.m_lngGetCaseInfoList(p_strRegisterId, out p_objCaseInfoArr);

            // A non-positive result from the domain leaves the list empty, and the tree is then
            // cleared.
            if (p_lngRes > 0)
            {
                foreach (clsCaseInfoVO objNode in p_objCaseInfoArr)
                {
                    if (objNode == null)
                        continue;
                    // These items carry only name, id and the CaseTemplate type, with no
                    // p_objCaseTemplate, and are not put into dicCaseNodeItem, so finish-state
                    // updates do not relabel them.
                    nodeItem = new PropertyNodeItem()
                    {
                        DisplayName = objNode.m_strCaseName,
                        NodeName = string.Format("{0}--{1}", objNode.m_strCaseName, "模板"),
                        ContentID = objNode.m_strCaseID,
                        m_enmNodeType = enmNodeType.CaseTemplate
                    };
                    lstNodeArr.Add(nodeItem);
                }
            }

            this.trvwCaseList.ItemsSource = lstNodeArr;
        }

        /// <summary>
        /// 获取或设置 文书列表条数
        /// </summary>
        public int NodeCout
        {
            get
            {
                // Counts top-level items only; items nested under folders are not included.
                return this.trvwCaseList.Items.Count;
            }
        }

        /// <summary>
        /// 获取或设置获取当前节点信息
        /// </summary>
        public PropertyNodeItem CurNodeItem
        {
            get
            {
                // Null when nothing is selected or the selection is not a PropertyNodeItem; the
                // handlers below read it again each time instead of caching it.
                return trvwCaseList.SelectedItem as PropertyNodeItem;
            }
            set
            {
                this.m_NodeItem = value;
            }
        }

        /// <summary>
        /// 获取或设置当前节点
        /// </summary>
        PropertyNodeItem m_NodeItem;
        /// <summary>
        /// 节点收藏图片
        /// </summary>
        const string COLLAPSEICON = @"Resources/13.png";
        /// <summary>
        /// 节点展开图片
        /// </summary>
        const string EXPANDICON = @"Resources/14.png";

        /// <summary>
        /// 显示文书详细内容事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvwCaseList_Selected(object sender, RoutedEventArgs e)
        {
            // The Selected event carries the TreeViewItem as OriginalSource; expanding it makes
            // visible the children the code below may add.
            TreeViewItem objTreeViewItem = e.OriginalSource as TreeViewItem; 
            objTreeViewItem.IsExpanded = true;
            if (this.CurNodeItem == null)
                return;

            // Name and id are captured before any branch. This must precede
            // m_mthInitParagraphAndTextBlock, which uses m_strCaseTemplateId as the paragraphs'
            // parent id; for paragraph and block items the id is replaced further down.
            m_strCaseTemplateName = this.CurNodeItem.DisplayName;
            m_strCaseTemplateId = this.CurNodeItem.ContentID;

            //根据树形结构加载相关的节点显示菜单
            if (this.CurNodeItem.m_enmNodeType == enmNodeType.CaseNode)
            {
                this.mimAddCaseNode.Visibility = Visibility.Visible;
                this.mimModifyCaseNode.Visibility = Visibility.Visible;
                // Selecting a folder refreshes its templates and those of its direct subfolders,
                // which is how folders deeper than the first level of the main view get their
                // templates.
                m_mthSetCaseListByParentNodeId(this.CurNodeItem, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);//查询文书模版

                if (CurNodeItem != null)
                {
                    if (CurNodeItem.Children != null)
                    {
                        foreach (PropertyNodeItem objChildNode in CurNodeItem.Children)
                        {
                            if (objChildNode != null)
                            {
                                if (objChildNode.m_enmNodeType == enmNodeType.CaseNode)
                                {
                                    m_mthSetCaseListByParentNodeId(objChildNode, clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);//查询文书模版
                                }

                            }
                        }
                    }
                }
            }
            else if (this.CurNodeItem.m_enmNodeType == enmNodeType.CaseTemplate)
            {
                if (m_blnShowParagraphAndBlock)
                {
                    // Parsing runs only for a template item without children, so its paragraphs
                    // are built on first selection and kept afterwards.
                    if (CurNodeItem.Children == null || (CurNodeItem.Children!=null&&CurNodeItem.Children.Count==0))
                    {
                        if (objDomain == null)
                            objDomain = new EmrControl.Domain.clsCaseTemplateInfoDomain();

                        // The template, including its XAML, is fetched again by ContentID rather
                        // than read from p_objCaseTemplate, so this also works for items that
                        // carry no template object.
                        clsCaseTemplateVO objCaseTemplate = objDomain.m_objGetCaseTemplateById(CurNodeItem.ContentID);
                        if (objCaseTemplate != null)
                        {
                            m_mthInitParagraphAndTextBlock(objCaseTemplate,CurNodeItem);
                        }
                    }
                }
            }
            else
            {
                // Paragraph and block items end here and lose the add and modify entries; the
                // permission block below can show them again while the menu is visible.
                this.mimAddCaseNode.Visibility = Visibility.Collapsed;
                this.mimModifyCaseNode.Visibility = Visibility.Collapsed;
            }

            if (this.trvwCaseList.ContextMenu.Visibility == Visibility.Visible)//菜单可见，时
            {
                //按照是否有权限，是否普通节点来显示菜单'
                string p_emrEmpId = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

                //节点删除权限判定
                bool blnHasDeletePermission = objDomain.m_blnCheckDeletePermission(this.CurNodeItem.ContentID, (int)this.CurNodeItem.m_enmNodeType, p_emrEmpId, this.CurNodeItem.ParentContentID);
                //添加子节点权限判定
                bool blnHasModifyPermission = objDomain.m_blnCheckAddPermissionOfParent(this.CurNodeItem.ContentID, p_emrEmpId);
                //修改节点权限判定
                bool blnHasAddPermisson = objDomain.m_blnCheckWritePermission(this.CurNodeItem.ContentID, 1, p_emrEmpId, this.CurNodeItem.ParentContentID);

                // The add entry follows the result of m_blnCheckAddPermissionOfParent, held in
                // blnHasModifyPermission, and the modify entry follows m_blnCheckWritePermission,
                // held in blnHasAddPermisson; go by these pairings, not by the variable names.
                if (blnHasModifyPermission)
                    this.mimAddCaseNode.Visibility = Visibility.Visible;
                else
                    this.mimAddCaseNode.Visibility = Visibility.Collapsed;

                if (blnHasDeletePermission)
                    this.minDeleteCaseNode.Visibility = Visibility.Visible;
                else
                    this.minDeleteCaseNode.Visibility = Visibility.Collapsed;

                if (blnHasAddPermisson)
                    this.mimModifyCaseNode.Visibility = Visibility.Visible;
                else
                    this.mimModifyCaseNode.Visibility = Visibility.Collapsed;
            }

            // For paragraph and block items the template id becomes the ContentID of the owning
            // template row: one TreeViewItem up for a paragraph, two up for a block, matching the
            // template, paragraph, block nesting built by m_mthInitParagraphAndTextBlock.
            if (CurNodeItem.m_enmNodeType == enmNodeType.Block || CurNodeItem.m_enmNodeType == enmNodeType.Paragraph)
            {
                if (CurNodeItem.m_enmNodeType == enmNodeType.Paragraph)
                {
                    TreeViewItem parentItem = TryFindParent<TreeViewItem>(objTreeViewItem);
                    if (parentItem != null)
                    {
                        // A TreeViewItem generated from ItemsSource holds its bound data item as
                        // Header, which is why it can be cast back to PropertyNodeItem.
                        PropertyNodeItem item = parentItem.Header as PropertyNodeItem;
                        if (item != null)
                        {
                            m_strCaseTemplateId = item.ContentID;
                        }
                    }
                }
                else if (CurNodeItem.m_enmNodeType == enmNodeType.Block)
                {
                    TreeViewItem parentItem = TryFindParent<TreeViewItem>(objTreeViewItem);
                    if (parentItem != null)
                    {
                        parentItem = TryFindParent<TreeViewItem>(parentItem);
                        if (parentItem != null)
                        {
                            PropertyNodeItem item = parentItem.Header as PropertyNodeItem;
                            if (item!=null)
                            {
                                m_strCaseTemplateId = item.ContentID;
                            }
                        }
                    }
                }
            }

            // Subscribers are notified last, after the menus and m_strCaseTemplateId reflect the
            // new selection.
            if (evtSelectChanged != null)
            {
                this.evtSelectChanged(sender, CurNodeItem);
            }
        }

        /// <summary>
        /// 初始化段落和语句块
        /// </summary>
        private void m_mthInitParagraphAndTextBlock(clsCaseTemplateVO p_objCaseTemplate, PropertyNodeItem p_objCaseTemplateNode)
        {
            if (p_objCaseTemplate == null)
                return;
            // Parses the template's stored XAML into a FlowDocumentExt and turns each ParagraphExt
            // with an id into a child item, with that paragraph's TextBlockExt elements below it.
            FlowDocumentExt m_flowdoc = null;
            try
            {
                //获取文档
                if (!string.IsNullOrEmpty(p_objCaseTemplate.m_strCaseXaml))
                    m_flowdoc = XamlReader.Parse(p_objCaseTemplate.m_strCaseXaml) as FlowDocumentExt;

                PropertyNodeItem nodeItemParagraph;
                //查找所有段落
                var par = TreeHelper.FindChildren<ParagraphExt>(m_flowdoc);

                // Existing children are cleared, so a second parse replaces the paragraph list
                // rather than appending to it.
                if (p_objCaseTemplateNode.Children == null)
                    p_objCaseTemplateNode.Children = new ObservableCollection<PropertyNodeItem>();
                else
                    p_objCaseTemplateNode.Children.Clear();
                foreach (var item in par)
                {
                    if (item == null|| string.IsNullOrEmpty(item.m_strParagraphId))
                        continue;

                    // ParentContentID comes from m_strCaseTemplateId, which trvwCaseList_Selected
                    // sets to the selected template's id just before calling here.
                    nodeItemParagraph = new PropertyNodeItem()
                    {
                        ContentID = item.m_strParagraphId,
                        DisplayName = item.StrParagraphName,
                        IsExpanded = true,
                        NodeName = "段落",
                        ParentContentID = m_strCaseTemplateId,
                        m_enmNodeType = enmNodeType.Paragraph
                    };
                    p_objCaseTemplateNode.Children.Add(nodeItemParagraph);

                    var ab = TreeHelper.FindChildren<TextBlockExt>(item);
                    // Grouping by m_strTextBlockId and taking the first of each group keeps one
                    // item per block id, in first-seen order. Example: blocks with ids A, B, A
                    // yield items A and B.
                    ab = from b in ab 
                         group b by b.m_strTextBlockId into newgroup
                         select newgroup.First();

                    if (ab != null)
                    {
                        PropertyNodeItem nodeItem;
                        if (nodeItemParagraph.Children == null)
                            nodeItemParagraph.Children = new ObservableCollection<PropertyNodeItem>();
                        else
                            nodeItemParagraph.Children.Clear();
                        foreach (var deal in ab)
                        {
                            if (deal == null || string.IsNullOrEmpty(deal.m_strTextBlockId))
                                continue;

                            nodeItem = new PropertyNodeItem()
                            {
                                ContentID = deal.m_strTextBlockId,
                                DisplayName = deal.m_strBlockName == null ? "" : deal.m_strBlockName.Trim(),
                                ParentContentID = nodeItemParagraph.ContentID,
                                m_enmNodeType = enmNodeType.Block,
                                NodeName = "语句块"
                            };
                            nodeItemParagraph.Children.Add(nodeItem);
                        }
                    }
                }
                

            }
            catch (Exception ex)
            {
                // Any parse or build failure is logged and swallowed, leaving whatever children
                // were added before the exception.
                clsLogText log = new clsLogText();
                log.LogError("FlowDocumentExt反序列化异常，" + ex.Message);
            }

        }
        /// <summary>
        /// 按给定的类型，尝试从指定对象的可视化树中向上查找父元素。
        /// 如果是可视化对象，可以直接使用;如果是< see cref="FrameworkElement"/> 或 < see cref="FrameworkContentElement"/>，
        /// 可以使用该方法。要在其它情况下使用，考虑使用< see cref="ContentOperations.GetParent" />。
        /// 如果指定的对象不是可视化的对象或呈现没有连接到相关的源，则此方法返回 null。
        /// </summary>
        /// <typeparam name="T">父元素的类型</typeparam>
        /// <param name="child">从哪个元素开始查找</param>
        /// <returns>符合指定类型的第一个父元素</returns>
        public static T TryFindParent<T>(DependencyObject child)
            where T : DependencyObject
        {
            //得到父元素
            DependencyObject parentObject = GetParentObject(child);

            //如果是null就退出
            if (parentObject == null) return null;

            //如果父元素是想要找的类型则返回，如果不是继续向上查找
            T parent = parentObject as T;
            // Each call climbs one level through GetParentObject, until an ancestor of type T is
            // found or the chain ends in null.
            if (parent != null)
            {
                return parent;
            }
            else
            {
                //否则继续向上查找父元素
                return TryFindParent<T>(parentObject);
            }
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // The event is raised only when something has subscribed; the control does not close
            // or hide itself.
            if (ctrlClose != null)
            {
                this.ctrlClose(sender, e);
            }
        }

        /// <summary>
        /// 节点鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvwCaseList_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes the tree's left mouse button event unchanged to tvMouseButtonEventHandler
            // subscribers.
            if (this.tvMouseButtonEventHandler != null)
            {
                this.tvMouseButtonEventHandler(sender, e);
            }
        }

        /// <summary>
        /// 获取可视化树中的父对象
        /// </summary>
        /// <param name="child"></param>
        /// <returns></returns>
        public static DependencyObject GetParentObject(DependencyObject child)
        {
            // Content elements, which are not visuals, use ContentOperations.GetParent and then
            // their logical Parent; framework elements prefer their logical Parent; anything else,
            // or a framework element without one, falls back to VisualTreeHelper.GetParent.
            if (child == null) return null;
            ContentElement contentElement = child as ContentElement;
            if (contentElement != null)
            {
                DependencyObject parent = ContentOperations.GetParent(contentElement);
                if (parent != null) return parent;

                FrameworkContentElement fce = contentElement as FrameworkContentElement;
                return fce != null ? fce.Parent : null;
            }
            FrameworkElement child1 = child as FrameworkElement;
            if (child1 != null)
            {
                DependencyObject parent1 = child1.Parent;
                if (parent1 != null) return parent1;
            }
            return VisualTreeHelper.GetParent(child);
        }

        /// <summary>
        /// 增加节点信息
        /// </summary>
        /// <param name="p_pniNewNode"></param>
        public void m_mthAddCaseNode(PropertyNodeItem p_pniNewNode)
        {
            // Adds under the selected item when there is one, otherwise at the top level; a new
            // collection is created and bound when ItemsSource is not an ObservableCollection of
            // PropertyNodeItem. Nothing is sent to the domain here.
            if (p_pniNewNode != null)
            {
                ObservableCollection<PropertyNodeItem> lstNodeArr = this.trvwCaseList.ItemsSource as ObservableCollection<PropertyNodeItem>;
                if (this.CurNodeItem != null)
                    this.CurNodeItem.Children.Add(p_pniNewNode);
                else if(this.CurNodeItem == null)
                {
                    if (lstNodeArr == null)
                        lstNodeArr = new ObservableCollection<PropertyNodeItem>();
                    lstNodeArr.Add(p_pniNewNode);
                    this.trvwCaseList.ItemsSource = lstNodeArr;
                }
            }
        }

        #region 节点功能
        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mimAddCaseNode_Click(object sender, RoutedEventArgs e)
        {
            // Employee id and last name are empty strings when no global employee is set; both are
            // passed to m_lngAddCaseNode.
            string p_emrEmpId = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            string p_emrEmpLastName = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            frmSetCaseNodeDlg objNodeDlg = new frmSetCaseNodeDlg();
            // ShowDialog returns a nullable bool; only a true result goes on to create the folder.
            if (objNodeDlg.ShowDialog().Value)
            {
                clsCaseNodeVO objCaseNode = new clsCaseNodeVO()
                {
                    m_strCaseNodeName = objNodeDlg.m_strCaseNodeName
                };
                ObservableCollection<PropertyNodeItem> lstNodeArr = this.trvwCaseList.ItemsSource as ObservableCollection<PropertyNodeItem>;
                // With no selection the parent id is left at the default of a new clsCaseNodeVO,
                // and the new folder goes to the top level of the tree.
                if (this.CurNodeItem != null)
                {
                    objCaseNode.m_strCaseNodeParentID = this.CurNodeItem.ContentID;
                }
                if (lstNodeArr == null)
                    lstNodeArr = new ObservableCollection<PropertyNodeItem>();


                // The VO is passed by ref and the tree item is built from it afterwards, so
                // ContentID is whatever m_strCaseNodeID holds after the call; the tree changes
                // only on a positive result.
                if (objDomain.m_lngAddCaseNode(p_emrEmpId, p_emrEmpLastName, ref objCaseNode) > 0)
                {
                    PropertyNodeItem node = new PropertyNodeItem()
                    {
                        DisplayName = objCaseNode.m_strCaseNodeName,
                        NodeName = string.Format("{0}--{1}", objCaseNode.m_strCaseNodeName, "节点"),
                        ContentID = objCaseNode.m_strCaseNodeID,
                        ParentContentID = objCaseNode.m_strCaseNodeParentID,
                        m_enmNodeType = enmNodeType.CaseNode,
                        IsExpanded = true
                    };
                    if (this.CurNodeItem != null)
                        this.CurNodeItem.Children.Add(node);
                    else if (this.CurNodeItem == null)
                    {
                        lstNodeArr.Add(node);
                        this.trvwCaseList.ItemsSource = lstNodeArr;
                    }
                }
            }
        }

        /// <summary>
        /// 修改节点信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mimModifyCaseNode_Click(object sender, RoutedEventArgs e)
        {
            if (this.CurNodeItem == null)
                return;

            // Templates are turned away here, so only folder, paragraph or block items reach the
            // dialog and the domain update.
            if (this.CurNodeItem.m_enmNodeType == enmNodeType.CaseTemplate)
            {
                MessageBox.Show("请选择节点类型的节点,若要修改模板请直接保存。", "操作提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The dialog opens prefilled with the item's current display name.
            frmSetCaseNodeDlg objNodeDlg = new frmSetCaseNodeDlg(this.CurNodeItem.DisplayName);
            if (objNodeDlg.ShowDialog().Value)
            {
                clsCaseNodeVO objCaseNode = new clsCaseNodeVO()
                {
                    m_strCaseNodeName = objNodeDlg.m_strCaseNodeName,
                    m_strCaseNodeID = this.CurNodeItem.ContentID,
                    m_strCaseNodeParentID = this.CurNodeItem.ParentContentID
                };
                // The tree is relabelled only after a positive update result; NodeName and
                // DisplayName both raise PropertyChanged, so the row refreshes in place.
                if (objDomain.m_lngUpdateCaseNodeInfo(objCaseNode) > 0)
                {
                    switch (this.CurNodeItem.m_enmNodeType)
                    {
                        case enmNodeType.CaseNode:
                            this.CurNodeItem.NodeName = string.Format("{0}--{1}", objCaseNode.m_strCaseNodeName, "节点");
                            break;
                        case enmNodeType.CaseTemplate:
                            this.CurNodeItem.NodeName = string.Format("{0}--{1}", objCaseNode.m_strCaseNodeName, "模板");
                            break;
                    }
                    this.CurNodeItem.DisplayName = objNodeDlg.m_strCaseNodeName;
                }
            }
        }

        /// <summary>
        /// 删除节点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minDeleteCaseNode_Click(object sender, RoutedEventArgs e)
        {
            if (this.CurNodeItem == null)//当前节点为null
            {
                MessageBox.Show("请选择一个节点", "警告", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // Templates and folders go to different domain delete calls; in both branches the
                // item is removed from the tree only after a Yes answer and a positive result.
                if (this.CurNodeItem.m_enmNodeType == enmNodeType.CaseTemplate)//当前节点为文书类型时
                {
                    // The prompt uses NodeName, so the name is shown with its --节点 or --模板 suffix.
                    if (MessageBox.Show(string.Format("是否要删除文书:{0}?", this.CurNodeItem.NodeName), "警告", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        if (objDomain.m_lngDeleteCaseTemplateNode(this.CurNodeItem.ContentID) > 0)
                        {
                            ObservableCollection<PropertyNodeItem> lstCaseNode = this.trvwCaseList.ItemsSource as ObservableCollection<PropertyNodeItem>;
                            m_mthDeleteCaseNode(lstCaseNode, this.CurNodeItem);
                            MessageBox.Show("删除成功。", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
                else//当前节点为一般节点
                {
                    if (MessageBox.Show(string.Format("是否要删除节点:{0}?", this.CurNodeItem.NodeName), "警告", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        if (objDomain.m_lngDeleteCaseNode(this.CurNodeItem.ContentID) > 0)
                        {
                            ObservableCollection<PropertyNodeItem> lstNodeArr = this.trvwCaseList.ItemsSource as ObservableCollection<PropertyNodeItem>;
                            m_mthDeleteCaseNode(lstNodeArr, this.CurNodeItem);
                            MessageBox.Show("删除成功。", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除树行控件中对应的树形结构项
        /// </summary>
        /// <param name="p_oscItem"></param>
        /// <param name="p_pniCurrentNode"></param>
        /// <returns></returns>
        private bool m_mthDeleteCaseNode(ObservableCollection<PropertyNodeItem> p_oscItem, PropertyNodeItem p_pniCurrentNode)
        {
            // Depth-first search that removes the exact item from the first collection holding it
            // and then stops. Returns false for a null or empty collection, a null item, or an
            // item not found anywhere below.
            bool blnDelected = false;

            if (p_oscItem == null || p_oscItem.Count == 0 || p_pniCurrentNode == null)
                blnDelected = false;
            else if (p_oscItem.Contains(p_pniCurrentNode))
            {
                p_oscItem.Remove(p_pniCurrentNode);
                blnDelected = true;
            }
            else
            {
                foreach (PropertyNodeItem node in p_oscItem)
                {
                    if (node == null)
                        continue;

                    // Recursion goes into each child's Children; break stops the scan after the
                    // first removal.
                    if (m_mthDeleteCaseNode(node.Children, p_pniCurrentNode))
                    {
                        blnDelected = true;
                        break;
                    }
                }
            }
            return blnDelected;
        }
        #endregion

        /// <summary>
        /// 右键时同步选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvwCaseList_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Right-clicking a row gives it focus, which selects that TreeViewItem, so CurNodeItem
            // and the menu actions refer to the row under the pointer.
            if (e.OriginalSource != null && e.OriginalSource is DependencyObject)
            {
                TreeViewItem item = this.VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
                if (item != null)
                {
                    item.Focus();
                    e.Handled = true;
                }
                else
                {
                    // A right-click outside any row deselects the selected item's container when
                    // it is found among the tree's own containers, so CurNodeItem can become null
                    // and a new folder then goes to the top level.
                    TreeViewItem tvi = this.trvwCaseList.ItemContainerGenerator.ContainerFromItem(this.trvwCaseList.SelectedItem) as TreeViewItem;
                    if (tvi != null)
                        tvi.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// 获取可视树型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        private DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            // Compares exact runtime types, so a subclass of T is passed over; returns null when
            // the visual chain ends without a match.
            while (source != null && source.GetType() != typeof(T))
            {
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);
            }

            return source;
        }

        #region event
        /// <summary>
        /// 文书选择状态改变的委托
        /// </summary>
        public delegate void SelectedEventHandler(object sender, PropertyNodeItem e);
        /// <summary>
        /// 获取或设置 当育儿模版的显示的文书发生改变后引发的事件
        /// </summary>
        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("床位改变后")]
        public event SelectedEventHandler evtSelectChanged;

        /// <summary>
        /// Raised by btnClose_Click with that button's sender and arguments.
        /// </summary>
        public delegate void CloseEventHandler(object sender, RoutedEventArgs e);
        public event CloseEventHandler ctrlClose;

        /// <summary>
        /// This nested delegate hides System.Windows.Input.MouseButtonEventHandler inside the
        /// class, so the simple name here means this type.
        /// </summary>
        public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
        public event MouseButtonEventHandler tvMouseButtonEventHandler;
        #endregion

        /// <summary>
        /// 表示树形节点的类型
        /// </summary>
        public enum enmNodeType
        {
            /// <summary>
            /// 文书目录节点
            /// </summary>
            CaseNode = 1,
            /// <summary>
            /// 文书模板节点
            /// </summary>
            CaseTemplate = 2,

            /// <summary>
            /// 段落节点
            /// </summary>
            Paragraph=3,
            /// <summary>
            /// 语句块节点
            /// </summary>
            Block=4,
            /// <summary>
            /// 文书节点 (同 CaseTemplate)
            /// </summary>
            Case = CaseTemplate
        }
    }
}
