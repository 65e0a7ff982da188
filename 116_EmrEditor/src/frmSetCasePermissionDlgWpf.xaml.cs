/*
 * Lets a user assign case permissions to departments, roles and employees. Picking a node in the
 * case tree ulstCast loads that node's stored permission rows into PerssionList. Double-clicking
 * an entry in one of the three source lists appends a new row. Save sends the queued deletions
 * first and then every row through cls_DclCasePermissionDomain. The constructor fills the
 * department list before the employee list, because employees are filtered against the loaded
 * departments. The node id and node type stored by the tree-selection handler decide which case,
 * paragraph or block ids each new row gets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Input;

using Emr.EditorToolValueObject;

using EmrControl;


namespace Emr.Editor
{
    /// <summary>
    /// frmSetCasePermissionDlgWpf.xaml 的交互逻辑
    /// </summary>
    public partial class frmSetCasePermissionDlgWpf : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// These six fields stay null until the matching Checked handler first runs and stores its
        /// sender. The tree-selection handler unchecks only the boxes captured this way.
        /// </summary>
        private CheckBox ckbCheckAllDelete = null;
        private CheckBox ckbCheckAll = null;
        private CheckBox ckbCheckAllRead = null;
        private CheckBox ckbCheckAllWrite = null;
        private CheckBox ckbCheckAllAdd = null;
        private CheckBox ckbCheckAllPrivacy = null;
        /// <summary>
        /// Every load, search-reset, save and delete goes through this one domain object. It is
        /// created in the constructor, before the list-filling calls that use it.
        /// </summary>
        private cls_DclCasePermissionDomain m_objCasePerDomain;
        /// <summary>
        /// An empty string means no node is selected. The three add handlers and Save refuse to act
        /// on that value. For paragraph and block nodes, the selection handler overwrites it with
        /// the case template id instead of the node's ContentID.
        /// </summary>
        private String m_strSelectedNodeId = "";
        private enmNodeType m_enmNodeType = enmNodeType.CaseNode;
        /// <summary>
        /// Holds the permission VOs matching the grid rows. It is null until a node query fills it
        /// or the first add creates it. Save rebuilds it from the grid before sending it.
        /// </summary>
        private List<clsCasePermissionVO> m_objCasePerArr = null;
        /// <summary>
        /// Collects the m_strSeq values of rows removed from the grid. They are sent to
        /// m_lngDelCaseRel on Save or Reset. It is cleared on node change and after a successful
        /// save or delete.
        /// </summary>
        private List<string> m_strForDeleteCasePerArr = new List<string>();

        /// <summary>
        /// Holds the departments loaded for the current employee. It is the source for the
        /// department list and its search. It is also the filter applied to the initial employee
        /// list.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<clsDeptMini_VO> m_olstDepts = null;

        public frmSetCasePermissionDlgWpf()
        {
            InitializeComponent();

            this.m_objCasePerDomain = new cls_DclCasePermissionDomain();
            ulstCast.m_mthSetTreeViewContextMenuVisible(false);

            // Departments must load first: m_mthFilterEmp, reached from m_mthShowEmpLvData,
            // iterates m_olstDepts.
            m_mthShowDeptLvData();
            m_mthShowRoleLvData();
            m_mthShowEmpLvData();
        }

        private void ulstCast_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the case tree only after the control has loaded.
            ulstCast.m_mthLoadCaseList(false);
        }
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        public void m_mthShow()
        {
        }

        /// <summary>
        /// Rebuilds PerssionList from the given VOs, wrapping each in a clsCasePermissionModule.
        /// The list is cleared before the null or empty check, so an empty result leaves no rows.
        /// </summary>
        public void m_mthShowCaseRelData(List<clsCasePermissionVO> p_objCasePerArr)
        {
            this.PerssionList.Items.Clear();
            if (p_objCasePerArr == null || p_objCasePerArr.Count < 1)
                return;

            for (int i = 0; i < p_objCasePerArr.Count; i++)
            {
                clsCasePermissionModule objModule = new clsCasePermissionModule(p_objCasePerArr[i]);
                this.PerssionList.Items.Add(objModule);
            }

        }

        /// <summary>
        /// Loads every role into m_lstRole. It sets both ItemsSource and DataContext, because
        /// btnSelRole_Click searches over the array kept in DataContext.
        /// </summary>
        public void m_mthShowRoleLvData()
        {
            clsRole_VO[] objRoleArr = null;
            m_objCasePerDomain.m_lngGetAllRole(out objRoleArr);
            if (objRoleArr == null || objRoleArr.Length < 0)
                return;

            this.m_lstRole.ItemsSource = objRoleArr;
            this.m_lstRole.DataContext = objRoleArr;
        }

        /// <summary>
        /// Shows only employees whose department names include a loaded department. The unfiltered
        /// array is also what DataContext keeps, so btnEmpSle_Click searches over the filtered set.
        /// </summary>
        public void m_mthShowEmpLvData()
        {
            clsEmpMini_V0[] objEmpArr = null;
            clsEmpMini_V0[] objShowEmpArr = null;
            this.m_objCasePerDomain.m_lngGetAllEmpInfo(out objEmpArr);
            if (objEmpArr == null || objEmpArr.Length < 0)
                return;

            objShowEmpArr = m_mthFilterEmp(ref objEmpArr);

            this.m_lstEmp.ItemsSource = objShowEmpArr;
            this.m_lstEmp.DataContext = objShowEmpArr;
        }

        /// <summary>
        /// Returns a new array; the ref argument is read but never reassigned. Each employee is
        /// tested against each loaded department by exact name match, and the inner break adds it
        /// at most once. Example: an employee listed under {"A","B"}, with loaded departments
        /// {"B","C"}, is kept once. An employee listed only under {"D"} is dropped. Null employees
        /// and employees with no department names are skipped.
        /// </summary>
        private clsEmpMini_V0[] m_mthFilterEmp(ref clsEmpMini_V0[] objEmpArr)
        {
            List<clsEmpMini_V0> objResultArr = new List<clsEmpMini_V0>();
            if (objEmpArr == null || objEmpArr.Length == 0)
            {
                return objResultArr.ToArray(); ;
            }

            foreach (clsEmpMini_V0 objEmpVO in objEmpArr)
            {
                foreach (clsDeptMini_VO objDeptVO in m_olstDepts)
                {
                    if (objEmpVO != null && objEmpVO.m_strEmpDeptName != null && objEmpVO.m_strEmpDeptName.ToList().Contains(objDeptVO.m_strDeptName))
                    {
                        objResultArr.Add(objEmpVO);
                        break;
                    }
                }
            }
            return objResultArr.ToArray();
        }
        public void m_mthShowDeptLvData()
        {
            m_mthInitDeptData();
        }

        public void m_mthInitDeptData()
        {
            // The new DataTable is replaced at once by the query result.
            DataTable dtbResult = new DataTable();
            // The query is keyed on the globally logged-in employee's id.
            dtbResult = m_objCasePerDomain.m_dtbGetDeptDataByEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR , true);

            // A null table yields a null collection here, and that null is bound to the list as
            // is.
            m_olstDepts = m_GetLstEmrDept_VO(dtbResult);
            this.m_lstDept.ItemsSource = m_olstDepts;
            this.m_lstDept.DataContext = m_olstDepts;
        }

        /// <summary>
        /// Maps each row to a clsDeptMini_VO by reading the deptid_chr and deptname_vchr columns.
        /// Convert.ToString turns a DBNull cell into an empty string. Returns null only when the
        /// table itself is null.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<clsDeptMini_VO> m_GetLstEmrDept_VO(DataTable dtbResult)
        {
            if (dtbResult == null)
                return null;

            System.Collections.ObjectModel.ObservableCollection<clsDeptMini_VO> lstResult = new System.Collections.ObjectModel.ObservableCollection<clsDeptMini_VO>();

            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                clsDeptMini_VO objDept = new clsDeptMini_VO();
                DataRow drDeptMini = dtbResult.Rows[i];

                objDept.m_strDeptId = Convert.ToString(drDeptMini["deptid_chr"]);
                objDept.m_strDeptName = Convert.ToString(drDeptMini["deptname_vchr"]);

                lstResult.Add(objDept);
            }
            return lstResult;
        }

        /// <summary>
        /// An empty search box reloads all roles into ItemsSource only, leaving DataContext
        /// unchanged. Otherwise it filters the DataContext array case-insensitively on department
        /// name, description, id and role name. Matches are sorted by those four fields in that
        /// order.
        /// </summary>
        private void btnSelRole_Click(object sender, RoutedEventArgs e)
        {
            clsRole_VO[] objRoleArr = null;
            if (this.txtDept.Text == "" || this.txtDept.Text == null)
            {
                m_objCasePerDomain.m_lngGetAllRole(out objRoleArr);
                this.m_lstRole.ItemsSource = objRoleArr;
            }
            else
            {
                string strSearch = this.txtDept.Text.Trim();
                var query = from vo in this.m_lstRole.DataContext as clsRole_VO[]
                            where vo.m_strRoleDeptNmae.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                  vo.m_strRoleDesc.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                  vo.m_strRoleId.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                  vo.m_strRoleName.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0
                            orderby vo.m_strRoleDeptNmae, vo.m_strRoleDesc, vo.m_strRoleId, vo.m_strRoleName
                            select vo;
                // ItemsSource receives a deferred LINQ query, which runs again each time the list
                // enumerates it.
                this.m_lstRole.ItemsSource = query;
            }
        }

        /// <summary>
        /// An empty box shows the full employee list straight from the domain, without the
        /// department filter. Text in the box is matched case-insensitively against id, name,
        /// number or any one of the employee's department names. The search runs over the
        /// DataContext array, which holds the department-filtered employees.
        /// </summary>
        private void btnEmpSle_Click(object sender, RoutedEventArgs e)
        {
            clsEmpMini_V0[] objEmpArr = null;
            if (this.txtEmpName.Text == "" || this.txtEmpName.Text == null)
            {
                m_objCasePerDomain.m_lngGetAllEmpInfo(out objEmpArr);
                if (objEmpArr == null || objEmpArr.Length < 0)
                    return;
                this.m_lstEmp.ItemsSource = objEmpArr;
            }
            else
            {
                string strSearch = this.txtEmpName.Text.Trim();
                var query = from vo in this.m_lstEmp.DataContext as clsEmpMini_V0[]
                            where vo.m_strEmpId.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                  vo.m_strEmpName.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                  vo.m_strEmpNo.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                  (vo.m_strEmpDeptName != null && vo.m_strEmpDeptName.Where(n => n.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0).FirstOrDefault() != null)
                            orderby vo.m_strEmpNo, vo.m_strEmpId, vo.m_strEmpName
                            select vo;
                this.m_lstEmp.ItemsSource = query;
            }
        }

        /// <summary>
        /// An empty box rebinds the cached m_olstDepts. Other text filters m_olstDepts itself
        /// case-insensitively by name or id and sorts by name, then id.
        /// </summary>
        private void btnDeptSle_Click(object sender, RoutedEventArgs e)
        {
            clsDeptMini_VO[] objDeptArr = null;
            if (this.txtDeptName.Text == "" || this.txtDeptName.Text == null)
            {
                if (this.m_olstDepts == null || this.m_olstDepts.Count < 0)
                {
                    return;
                }
                this.m_lstDept.ItemsSource = m_olstDepts;
                this.m_lstDept.DataContext = m_olstDepts;
            }
            else
            {
                string strSearch = this.txtDeptName.Text.Trim();
                var query = from vo in m_olstDepts
                            where vo.m_strDeptName.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                  vo.m_strDeptId.IndexOf(strSearch, StringComparison.OrdinalIgnoreCase) >= 0
                            orderby vo.m_strDeptName, vo.m_strDeptId
                            select vo;
                this.m_lstDept.ItemsSource = query;
            }
        }

        /// <summary>
        /// One handler serves all three search boxes and picks the search by sender when Return is
        /// pressed. The click handlers ignore their arguments, so null is passed.
        /// </summary>
        private void txtEmpName_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (sender == this.txtDeptName)
                    this.btnDeptSle_Click(null, null);
                else if (sender == this.txtDept)
                    this.btnSelRole_Click(null, null);
                else if (sender == this.txtEmpName)
                    this.btnEmpSle_Click(null, null);
            }
        }

        /// <summary>
        /// This and the next two handlers pin their box to the top whenever it has text.
        /// TextBox.Text is normally never null, so this runs on every change.
        /// </summary>
        private void txtEmpName_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.txtEmpName.Text != null)
            {
                this.txtEmpName.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            }
        }
        private void txtDept_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.txtDept.Text != null)
            {
                this.txtDept.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            }
        }
        private void txtDeptName_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.txtDeptName.Text != null)
            {
                this.txtDeptName.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            }
        }

        /// <summary>
        /// Turns the double-clicked employee into a new row with rel type "3", readable set to 1,
        /// and the current user as modifier. Nothing is added until a tree node is selected.
        /// </summary>
        private void lstEmp_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            clsEmpMini_V0 objEmpMini_V0 = this.m_lstEmp.SelectedItem as clsEmpMini_V0;
            if (objEmpMini_V0 == null)
                return;

            clsCasePermissionVO objCasePermissionVO = new clsCasePermissionVO();
            objCasePermissionVO.m_strRelId = objEmpMini_V0.m_strEmpId.ToString();
            objCasePermissionVO.m_strRelType = "3";
            objCasePermissionVO.m_strRelName = objEmpMini_V0.m_strEmpName;
            objCasePermissionVO.m_intIsReadable = 1;
            if (this.m_strSelectedNodeId == "")
            {
                MessageBox.Show("请选中病历");
            }
            else
            {
                // For paragraph and block nodes, the row records the case template id plus the
                // node's ContentID as m_strParaOrBlockId. Every other node type uses the selected
                // node id as the case id.
                if (this.m_enmNodeType == enmNodeType.Paragraph)
                {
                    objCasePermissionVO.m_strCaseId = ulstCast.m_strCaseTemplateId;
                    objCasePermissionVO.m_strParaOrBlockId = ulstCast.CurNodeItem.ContentID;
                }
                else if (this.m_enmNodeType == enmNodeType.Block)
                {
                    objCasePermissionVO.m_strCaseId = ulstCast.m_strCaseTemplateId;
                    objCasePermissionVO.m_strParaOrBlockId = ulstCast.CurNodeItem.ContentID;
                }
                else
                {
                    objCasePermissionVO.m_strCaseId = this.m_strSelectedNodeId;
                }
                objCasePermissionVO.m_intNodeType = (int)this.m_enmNodeType;
                objCasePermissionVO.m_strModifyUserId =jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                clsCasePermissionModule objModule = new clsCasePermissionModule(objCasePermissionVO);

                clsCasePermissionModule objTempModule;
                Boolean flag = false;
                // Duplicates are judged by m_strRelId alone. A matching id already in the grid
                // blocks the add, whatever the existing row's rel type.
                for (int i = 0; i < this.PerssionList.Items.Count; i++)
                {
                    objTempModule = this.PerssionList.Items[i] as clsCasePermissionModule;
                    if (objTempModule != null)
                    {
                        if (objModule.m_strRelId == objTempModule.m_strRelId)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag)
                {
                    MessageBox.Show("请不要添加重复的员工信息");
                }
                else
                {
                    this.PerssionList.Items.Add(objModule);
                    // The backing list may still be null if no node query or earlier add has
                    // created it.
                    if (this.m_objCasePerArr == null)
                    {
                        this.m_objCasePerArr = new List<clsCasePermissionVO>();
                        this.m_objCasePerArr.Add(objCasePermissionVO);
                    }
                    else
                        this.m_objCasePerArr.Add(objCasePermissionVO);
                }
            }
        }

        /// <summary>
        /// Department counterpart of the employee handler, using rel type "1". The case id set just
        /// below is overwritten by the node-type branch that follows.
        /// </summary>
        private void lstDept_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            clsDeptMini_VO objDeptVO = this.m_lstDept.SelectedItem as clsDeptMini_VO;
            if (objDeptVO == null)
                return;

            clsCasePermissionVO objCasePermissionVO = new clsCasePermissionVO();
            objCasePermissionVO.m_strRelId = objDeptVO.m_strDeptId.ToString();
            objCasePermissionVO.m_strRelType = "1";
            objCasePermissionVO.m_strRelName = objDeptVO.m_strDeptName;
            objCasePermissionVO.m_intIsReadable = 1;
            if (this.m_strSelectedNodeId == "")
            {
                MessageBox.Show("请选中病历");
            }
            else
            {
                objCasePermissionVO.m_strCaseId = this.m_strSelectedNodeId;
                objCasePermissionVO.m_strModifyUserId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                if (this.m_enmNodeType == enmNodeType.Paragraph)
                {
                    objCasePermissionVO.m_strCaseId = ulstCast.m_strCaseTemplateId;
                    objCasePermissionVO.m_strParaOrBlockId = ulstCast.CurNodeItem.ContentID;
                }
                else if (this.m_enmNodeType == enmNodeType.Block)
                {
                    objCasePermissionVO.m_strCaseId = ulstCast.m_strCaseTemplateId;
                    objCasePermissionVO.m_strParaOrBlockId = ulstCast.CurNodeItem.ContentID;
                }
                else
                {
                    objCasePermissionVO.m_strCaseId = this.m_strSelectedNodeId;
                }
                objCasePermissionVO.m_intNodeType = (int)this.m_enmNodeType;
                clsCasePermissionModule objModule = new clsCasePermissionModule(objCasePermissionVO);

                clsCasePermissionModule objTempModule;
                Boolean flag = false;
                // The same duplicate rule applies: any existing row with this m_strRelId blocks
                // the add.
                for (int i = 0; i < this.PerssionList.Items.Count; i++)
                {
                    objTempModule = this.PerssionList.Items[i] as clsCasePermissionModule;
                    if (objTempModule != null)
                    {
                        if (objModule.m_strRelId == objTempModule.m_strRelId)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag)
                {
                    MessageBox.Show("请不要添加重复的部门信息");
                }
                else
                {
                    this.PerssionList.Items.Add(objModule);
                    if (this.m_objCasePerArr == null)
                    {
                        this.m_objCasePerArr = new List<clsCasePermissionVO>();
                        this.m_objCasePerArr.Add(objCasePermissionVO);
                    }
                    else
                        this.m_objCasePerArr.Add(objCasePermissionVO);
                }
            }
        }

        /// <summary>
        /// Role counterpart of the employee handler, using rel type "2". The case id and parent id
        /// rules match the other two add handlers.
        /// </summary>
        private void lstRole_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            clsRole_VO objRoleVO = this.m_lstRole.SelectedItem as clsRole_VO;
            if (objRoleVO == null)
                return;

            clsCasePermissionVO objCasePermissionVO = new clsCasePermissionVO();
            objCasePermissionVO.m_strRelId = objRoleVO.m_strRoleId.ToString();
            objCasePermissionVO.m_strRelType = "2";
            objCasePermissionVO.m_strRelName = objRoleVO.m_strRoleName;
            objCasePermissionVO.m_intIsReadable = 1;
            if (this.m_strSelectedNodeId == "")
            {
                MessageBox.Show("请选中病历");
            }
            else
            {
                objCasePermissionVO.m_strCaseId = this.m_strSelectedNodeId;
                objCasePermissionVO.m_strModifyUserId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                if (this.m_enmNodeType == enmNodeType.Paragraph)
                {
                    objCasePermissionVO.m_strCaseId = ulstCast.m_strCaseTemplateId;
                    objCasePermissionVO.m_strParaOrBlockId = ulstCast.CurNodeItem.ContentID;
                }
                else if (this.m_enmNodeType == enmNodeType.Block)
                {
                    objCasePermissionVO.m_strCaseId = ulstCast.m_strCaseTemplateId;
                    objCasePermissionVO.m_strParaOrBlockId = ulstCast.CurNodeItem.ContentID;
                }
                else
                {
                    objCasePermissionVO.m_strCaseId = this.m_strSelectedNodeId;
                }
                objCasePermissionVO.m_intNodeType = (int)this.m_enmNodeType;
                clsCasePermissionModule objModule = new clsCasePermissionModule(objCasePermissionVO);

                clsCasePermissionModule objTempModule;
                Boolean flag = false;
                // Roles share the id-only duplicate check, so a role id equal to a department or
                // employee id already shown is rejected.
                for (int i = 0; i < this.PerssionList.Items.Count; i++)
                {
                    objTempModule = this.PerssionList.Items[i] as clsCasePermissionModule;
                    if (objTempModule != null)
                    {
                        if (objModule.m_strRelId == objTempModule.m_strRelId)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag)
                {
                    MessageBox.Show("请不要添加重复的角色信息");
                }
                else
                {
                    this.PerssionList.Items.Add(objModule);
                    if (this.m_objCasePerArr == null)
                    {
                        this.m_objCasePerArr = new List<clsCasePermissionVO>();
                        this.m_objCasePerArr.Add(objCasePermissionVO);
                    }
                    else
                        this.m_objCasePerArr.Add(objCasePermissionVO);
                }
            }
        }



        /// <summary>
        /// Runs when the tree selection changes. It drops queued deletions, records the node id and
        /// type, clears the grid and any captured check-all boxes, then shows or hides the add
        /// column. Finally it reloads the node's stored permissions. Queued deletions are cleared
        /// before the null check, so they are lost even when no node ends up selected.
        /// </summary>
        private void ulstCast_evtSelectChanged(object sender, PropertyNodeItem e)
        {
            m_strForDeleteCasePerArr.Clear();

            if (ulstCast.CurNodeItem == null)
                return;
            this.m_strSelectedNodeId = ulstCast.CurNodeItem.ContentID;
            this.m_enmNodeType = ulstCast.CurNodeItem.m_enmNodeType;
            this.m_objCasePerArr = null;
            this.PerssionList.Items.Clear();
            if (this.ckbCheckAllDelete != null)
            {
                this.ckbCheckAllDelete.IsChecked = false;
            }

            if (this.ckbCheckAll != null)
            {
                this.ckbCheckAll.IsChecked = false;
            }

            if (this.ckbCheckAllRead != null)
            {
                this.ckbCheckAllRead.IsChecked = false;
            }

            if (this.ckbCheckAllWrite != null)
            {
                this.ckbCheckAllWrite.IsChecked = false;
            }
            if (this.ckbCheckAllAdd != null)
            {
                this.ckbCheckAllAdd.IsChecked = false;
            }
            if (this.ckbCheckAllPrivacy != null)
            {
                this.ckbCheckAllPrivacy.IsChecked = false;
            }
            // colAddCase sits at column index 1 for catalog and case nodes, and is absent for
            // paragraph and block nodes. The Contains checks stop it being inserted twice or
            // removed when missing.
            GridView grView = this.PerssionList.View as GridView;
            if (ulstCast.CurNodeItem.m_enmNodeType == enmNodeType.CatalogNode)
            {
                if (!(grView.Columns.Contains(colAddCase)))
                    grView.Columns.Insert(1, colAddCase);
            }
            else if (ulstCast.CurNodeItem.m_enmNodeType == enmNodeType.Paragraph)
            {
                // Paragraph and block rows are keyed by the case template id, so the selected id
                // is switched to it. That id is what the add handlers and the query below use.
                m_strSelectedNodeId = ulstCast.m_strCaseTemplateId;
                if (grView.Columns.Contains(colAddCase))
                    grView.Columns.Remove(colAddCase);
            }
            else if (ulstCast.CurNodeItem.m_enmNodeType == enmNodeType.Block)
            {
                m_strSelectedNodeId = ulstCast.m_strCaseTemplateId;
                if (grView.Columns.Contains(colAddCase))
                    grView.Columns.Remove(colAddCase);
            }
            else
            {
                if (!(grView.Columns.Contains(colAddCase)))
                    grView.Columns.Insert(1, colAddCase);
            }

            // Paragraph and block queries also pass the node's ContentID. Other node types pass
            // null for it. The query result replaces m_objCasePerArr through the out argument.
            if (ulstCast.CurNodeItem.m_enmNodeType == enmNodeType.Paragraph|| ulstCast.CurNodeItem.m_enmNodeType == enmNodeType.Block)
                m_objCasePerDomain.m_lngGetDeptByCaseId(m_strSelectedNodeId, ulstCast.CurNodeItem.ContentID, (int)ulstCast.CurNodeItem.m_enmNodeType, out m_objCasePerArr);
            else
                m_objCasePerDomain.m_lngGetDeptByCaseId(m_strSelectedNodeId, null, (int)ulstCast.CurNodeItem.m_enmNodeType, out m_objCasePerArr);

            this.m_mthShowCaseRelData(m_objCasePerArr);
        }

        private void PerssionList_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {

        }




        /// <summary>
        /// Save rebuilds m_objCasePerArr from the grid, so it always matches what is on screen.
        /// Queued deletions go first, and a result of zero or less from that call stops the save
        /// before anything is added. All rows, including those loaded from storage, are then passed
        /// to m_lngAddCaseRel.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (m_strSelectedNodeId == "")
            {
                MessageBox.Show("请选择病历！");
                return;
            }
            m_objCasePerArr = new List<clsCasePermissionVO>();
            foreach (object item in this.PerssionList.Items)
            {
                clsCasePermissionModule objModule = item as clsCasePermissionModule;
                // This cast assumes every grid item is a clsCasePermissionModule, which is the
                // only type the add and show paths insert.
                m_objCasePerArr.Add(objModule.objCasePermissionVO);
            }

            int intNodeType = (int)this.m_enmNodeType;
            if (this.m_strForDeleteCasePerArr.Count != 0)
            {
                if (m_objCasePerDomain.m_lngDelCaseRel(this.m_strForDeleteCasePerArr) <= 0)
                {
                    MessageBox.Show("保存失败！");
                    return;
                }
            }
            // The list is passed by ref. On success, the grid is redrawn from whatever list the
            // call leaves in it.
            long lngRes = m_objCasePerDomain.m_lngAddCaseRel(ref m_objCasePerArr);
            if (lngRes > 0)
            {
                MessageBox.Show("保存成功！");
                this.PerssionList.Items.Clear();
                foreach (clsCasePermissionVO item in this.m_objCasePerArr)
                {
                    clsCasePermissionModule objModule = new clsCasePermissionModule(item);
                    this.PerssionList.Items.Add(objModule);
                }
                this.m_strForDeleteCasePerArr = new List<string>();
            }
            else
                MessageBox.Show("保存失败！");
        }

        /// <summary>
        /// Reset clears the permissions for the current node straight away, without waiting for
        /// Save. Unsaved rows are simply removed. Saved rows are deleted through the domain, and
        /// the grid and backing list are cleared only if that call succeeds.
        /// </summary>
        private void btnReset_Click(object sender, RoutedEventArgs e)
        {
            if (!this.PerssionList.HasItems)
                return;
            int intCount = this.PerssionList.Items.Count;
            ItemCollection objItems = this.PerssionList.Items;
            // Deletions already pending stay, and the saved rows still on screen are added to them.
            if (objItems != null && objItems.Count > 0)
            {
                int intRowCount = objItems.Count;
                clsCasePermissionVO objCasePermissionVO = null;
                //移除用户新增的项
                for (int i = intRowCount - 1; i >= 0; i--)
                {
                    clsCasePermissionModule objPermissModule = this.PerssionList.Items[i] as clsCasePermissionModule;
                    if (objPermissModule == null)
                        continue;
                    objCasePermissionVO = objPermissModule.objCasePermissionVO;

                    if (objCasePermissionVO == null)
                        continue;
                    if (this.PerssionList.Items.Contains(objPermissModule))
                    {
                        // An empty m_strSeq marks a row that was never stored, so there is nothing
                        // to delete for it.
                        if (String.IsNullOrEmpty(objPermissModule.m_strSeq))
                        {
                            this.PerssionList.Items.Remove(objPermissModule);
                        }
                        else
                        {
                            this.m_strForDeleteCasePerArr.Add(objPermissModule.m_strSeq);
                        }
                    }
                }
            }
            // If the delete call fails, the stored rows stay on screen and their seqs stay queued
            // for the next Save or Reset.
            if (this.m_strForDeleteCasePerArr.Count != 0)
            {
                long lngRes = this.m_objCasePerDomain.m_lngDelCaseRel(this.m_strForDeleteCasePerArr);
                if (lngRes > 0)
                {
                    this.PerssionList.Items.Clear();
                    this.m_strForDeleteCasePerArr = new List<string>();
                    this.m_objCasePerArr = new List<clsCasePermissionVO>();
                }
            }
        }

        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void PerssionList_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            m_mthDeleteListViewItems();
        }

        /// <summary>
        /// Selects or clears every grid row according to the sender's IsChecked state, and stores
        /// the box for later unchecking. Rows with no generated ListViewItem are skipped, so only
        /// realized containers change.
        /// </summary>
        private void chkSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            this.ckbCheckAll = sender as CheckBox;
            bool isCheckedBool = false;
            if (this.ckbCheckAll != null && this.ckbCheckAll.IsChecked == true)
                isCheckedBool = true;

            foreach (clsCasePermissionModule objPermission in this.PerssionList.Items)
            {
                if (objPermission == null)
                    continue;

                var item = this.PerssionList.ItemContainerGenerator.ContainerFromItem(objPermission) as ListViewItem;
                if (item != null)
                    item.IsSelected = isCheckedBool;
            }
        }

        private void mniDelete_Click(object sender, RoutedEventArgs e)
        {
            m_mthDeleteListViewItems();
        }

        /// <summary>
        /// Moves each selected row out of the grid and queues its m_strSeq for deletion at the next
        /// Save. The row's VO is also dropped from m_objCasePerArr.
        /// </summary>
        private void m_mthDeleteListViewItems()
        {
            int intCount = this.PerssionList.SelectedItems.Count;
            System.Collections.IList objItems = this.PerssionList.SelectedItems;
            if (objItems != null && objItems.Count > 0)
            {
                int intRowCount = objItems.Count;
                clsCasePermissionVO objCasePermissionVO;
                // Item [0] is read on every pass because removing a row from Items also drops it
                // from SelectedItems, so the next selected row moves to the front. The loop runs
                // the original selection count.
                for (int i = 0; i < intRowCount; i++)
                {
                    clsCasePermissionModule objPermissModule = this.PerssionList.SelectedItems[0] as clsCasePermissionModule;
                    if (objPermissModule == null)
                        continue;
                    objCasePermissionVO = objPermissModule.objCasePermissionVO;

                    if (objCasePermissionVO == null)
                        continue;
                    if (this.PerssionList.Items.Contains(objPermissModule))
                    {
                        this.m_strForDeleteCasePerArr.Add(objPermissModule.m_strSeq);
                        this.m_objCasePerArr.Remove(objCasePermissionVO);
                        this.PerssionList.Items.Remove(objPermissModule);
                    }
                }
            }
        }

        private void PerssionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// This handler and the check-all handlers below set one flag on every row to 1 when
        /// checked, or 0 when unchecked. Rows that are not clsCasePermissionModule are skipped.
        /// </summary>
        private void ckbCheckAllAdd_Checked(object sender, RoutedEventArgs e)
        {
            this.ckbCheckAllAdd = sender as CheckBox;
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intIsAddable = 1;
                    }
                }
            }
        }

        private void ckbCheckAllAdd_Unchecked(object sender, RoutedEventArgs e)
        {
            this.ckbCheckAllAdd = sender as CheckBox;
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intIsAddable = 0;
                    }
                }
            }
        }

        private void ckbCheckAllRead_Checked(object sender, RoutedEventArgs e)
        {
            this.ckbCheckAllRead = sender as CheckBox;
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intIsReadable = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the Checked handler, this one does not store its sender in ckbCheckAllRead.
        /// </summary>
        private void ckbCheckAllRead_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intIsReadable = 0;
                    }
                }
            }
        }

        private void ckbCheckAllWrite_Checked(object sender, RoutedEventArgs e)
        {

            this.ckbCheckAllWrite = sender as CheckBox;
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intIsWriteable = 1;
                    }
                }
            }
        }

        /// <summary>
        /// The write, delete and privacy Unchecked handlers also leave their check-box fields
        /// untouched.
        /// </summary>
        private void ckbCheckAllWrite_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intIsWriteable = 0;
                    }
                }
            }
        }

        private void ckbCheckAllDelete_Checked(object sender, RoutedEventArgs e)
        {
            this.ckbCheckAllDelete = sender as CheckBox;
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intIsDeleteable = 1;
                    }
                }
            }
        }

        private void ckbCheckAllDelete_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intIsDeleteable = 0;
                    }
                }
            }
        }

        private void ckbCheckAllPrivacy_Checked(object sender, RoutedEventArgs e)
        {
            this.ckbCheckAllPrivacy = sender as CheckBox;
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intPrivacy = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the privacy flag on every row. This is the last of the paired check-all handlers.
        /// </summary>
        private void ckbCheckAllPrivacy_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.PerssionList.Items != null)
            {
                foreach (object item in this.PerssionList.Items)
                {
                    clsCasePermissionModule objPermission = item as clsCasePermissionModule;
                    if (objPermission != null)
                    {
                        objPermission.m_intPrivacy = 0;
                    }
                }
            }
        }

    }
}
