/*
 * A WPF control that lists each department's three-level review flow and lets the user add one
 * through a toggled panel, edit or delete rows inline, and filter the grid by department. On load,
 * initData fills the department combo, then the three group-level combos, then the flow grid, all
 * through one domain object created in the constructor. The full flow list is kept as the grid's
 * DataContext, while ItemsSource holds either that list or a copy filtered by department.
 * Filtering, the duplicate check on edit and the reload after add, edit or delete all read from
 * that DataContext.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using jalmeDor;
using Emr.CheckRoom.VO;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace Emr.CheckRoom.Gui
{
    /// <summary>
    /// frmEmrReviewFlow.xaml 的交互逻辑
    /// </summary>
    public partial class frmEmrReviewFlowWpf : UserControl
    {
        /// <summary>
        /// 病历审核流程领域模型
        /// </summary>
        private clsEmrReviewFlowDomain objDomain;
        /// <summary>
        /// 组合模型
        /// </summary>
        private ObservableCollection<clsGroupModel> lstGroup;

        public frmEmrReviewFlowWpf()
        {
            this.InitializeComponent();

            // The one domain object through which every load, add, modify and delete call in this
            // control goes.
            objDomain = new clsEmrReviewFlowDomain();
        }

        #region 初始化

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            //初始化科室数据
            initDept();
            //初始化组合组数据
            initGroup();
            //初始化审核流程
            initReviewFlow();
         }

        /// <summary>
        /// 初始化科室数据
        /// </summary>
        private void initDept()
        {
            DataTable objDeptArr = null;
            // Loads the departments linked to the logged-in employee's ID; a null table leaves the
            // combo without a source.
            objDomain.m_lngGetDeptByEmp(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, false, out objDeptArr);
            if (objDeptArr != null)
            {
                // The combo's existing collection is appended to rather than replaced, so each
                // call adds another placeholder and another copy of every department.
                ObservableCollection<clsMiniDept> DeptArr = this.cmbDept.DataSource as ObservableCollection<clsMiniDept>;
                // Placeholder entry with a null ID, labelled "not selected", placed ahead of the
                // real departments.
                clsMiniDept objDept = new clsMiniDept() { m_strDeptId = null, m_strDeptName = "未选择" };
                DeptArr.Add(objDept);
                foreach (DataRow row in objDeptArr.Rows)
                {
                    objDept = new clsMiniDept()
                    {
                        m_strDeptId = row.IsNull("deptid_chr") ? "" : row["deptid_chr"].ToString(),
                        m_strDeptName = row.IsNull("deptname_vchr") ? "" : row["deptname_vchr"].ToString(),
                        m_strDeptNo = row.IsNull("code_vchr") ? "" : row["code_vchr"].ToString()
                    };
                    DeptArr.Add(objDept);
                }

                // The collection filled above is also bound as ItemsSource.
                this.cmbDept.ItemsSource = DeptArr;
            }
            else
            {
                this.cmbDept.DataSource = null;
            }
        }

        /// <summary>
        /// 初始化审核流程
        /// </summary>
        private void initReviewFlow()
        { 
            clsEmrReviewFlow_VO[] davVo = null;
            // Fetches every review flow; a null array clears the grid's ItemsSource.
            objDomain.m_lngGetReviewFlowList(out davVo);
            if (davVo != null)
            {
                ObservableCollection<clsEmrReviewFlowModel> objArr = new ObservableCollection<clsEmrReviewFlowModel>();
                foreach (clsEmrReviewFlow_VO s in davVo)
                {
                    // Copies each value object field by field into a grid model, department name
                    // included.
                    clsEmrReviewFlowModel objModel = new clsEmrReviewFlowModel()
                    {
                        m_strDeptID = s.m_strDeptID,
                        m_strFstGroupID = s.m_strFstGroupID,
                        m_strFstGroupName = s.m_strFstGroupName,
                        m_strRemark = s.m_strRemark,
                        m_strReviewFlowID = s.m_strReviewFlowID,
                        m_strSecGroupID = s.m_strSecGroupID,
                        m_strSecGroupName = s.m_strSecGroupName,
                        m_strThdGroupName = s.m_strThdGroupName,
                        m_strThdstGroupID = s.m_strThdstGroupID,
                        m_strDeptName = s.m_strDeptName
                    };
                    objArr.Add(objModel);
                }

                // The complete list goes into DataContext so that the filter and the edit check
                // can see all rows even while ItemsSource shows a filtered subset.
                this.dgReviewFlow.DataContext = objArr;
                // Re-applies the current department filter, so a reload after add, edit or delete
                // keeps the user's filter.
                if (this.cmbDeptFilter.SelectedValue != null)
                {
                    ObservableCollection<clsEmrReviewFlowModel> objArr1 = new ObservableCollection<clsEmrReviewFlowModel>();
                    foreach (clsEmrReviewFlowModel s in objArr)
                    {
                        // Rows are kept by exact string match on department ID; with a selected
                        // value of "0101", only rows whose m_strDeptID is "0101" stay.
                        if (s.m_strDeptID == this.cmbDeptFilter.SelectedValue.ToString())
                        {
                            objArr1.Add(s);
                        }
                    }
                    this.dgReviewFlow.ItemsSource = objArr1;
                }
                else
                {
                    this.dgReviewFlow.ItemsSource = objArr;
                }
            }
            else
            {
                // Only ItemsSource is cleared here; DataContext is not touched.
                this.dgReviewFlow.ItemsSource = null;
            }
        }

        /// <summary>
        /// 初始化组合组数据
        /// </summary>
        private void initGroup()
        {
            clsGroup_VO[] objGroupArr = null;
            objDomain.m_lngGetGroups(out objGroupArr);
            if (objGroupArr != null)
            {
                // The three level collections come from resources on this control and are appended
                // to, not recreated.
                ObservableCollection<clsGroupModel> objArr = this.Resources["objGroupArr1"] as ObservableCollection<clsGroupModel>;
                ObservableCollection<clsGroupModel> objArr2 = this.Resources["objGroupArr2"] as ObservableCollection<clsGroupModel>;
                ObservableCollection<clsGroupModel> objArr3 = this.Resources["objGroupArr3"] as ObservableCollection<clsGroupModel>;
                foreach (clsGroup_VO s in objGroupArr)
                {
                    clsGroupModel objModel = new clsGroupModel();
                    objModel.m_strGroupID = s.m_strGroupID;
                    objModel.m_strName = s.m_strName;
                    objModel.m_strRemark = s.m_strRemark;
                    // Groups are split by m_intLevel: level 1 feeds the first combo, 2 the second,
                    // 3 the third, and any other level is not added anywhere.
                    if (s.m_intLevel == 1)
                    {
                        objArr.Add(objModel);
                    }
                    else if (s.m_intLevel == 2)
                    {
                        objArr2.Add(objModel);
                    }
                    else if (s.m_intLevel == 3)
                    {
                        objArr3.Add(objModel);
                    }
                }
                this.cmbFirst.DataSource = objArr;
                this.cmbSecond.DataSource = objArr2;
                this.cmbThird.DataSource = objArr3;

                // Writes the same collection references back under their resource keys.
                this.Resources["objGroupArr1"] = objArr;
                this.Resources["objGroupArr2"] = objArr2;
                this.Resources["objGroupArr3"] = objArr3;
            }
            else
            {
                // With no groups, all three level combos lose their source.
                this.cmbFirst.DataSource = null;
                this.cmbSecond.DataSource = null;
                this.cmbThird.DataSource = null;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 添加按钮Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Every missing choice is gathered first, so one message lists them all; with no
            // department and no third level, it shows both names under the header.
            StringBuilder sbError = new StringBuilder();
            if (this.cmbDept.SelectedValue == null)
            {
                sbError.AppendLine("部门");
            }
            if (this.cmbFirst.SelectedValue == null)
            {
                sbError.AppendLine("第一级");
            }
            if (this.cmbSecond.SelectedValue == null)
            {
                sbError.AppendLine("第二级");
            }
            if (this.cmbThird.SelectedValue == null)
            {
                sbError.AppendLine("第三级");
            }
            if (sbError.Length > 0)
            {
                // The header line goes in front, and the method returns before anything is saved.
                sbError.Insert(0, "请先选择以下选项再保存\r\n");
                MessageBox.Show(sbError.ToString(),"错误");
                return;
            }
            clsEmrReviewFlow_VO objVo = new clsEmrReviewFlow_VO();
            objVo.m_strRemark = this.txtRemark.Text.Trim();
            // The SelectedValue of each combo is sent as its string form.
            objVo.m_strDeptID = this.cmbDept.SelectedValue.ToString();
            objVo.m_strFstGroupID = this.cmbFirst.SelectedValue.ToString();
            objVo.m_strSecGroupID = this.cmbSecond.SelectedValue.ToString();
            objVo.m_strThdstGroupID = this.cmbThird.SelectedValue.ToString();
            bool isTure = false;
            // A false result means this department already has a flow, so the add stops; only a
            // true result lets the save go on.
            objDomain.m_lngIsConReviewFlowList(objVo.m_strDeptID, out isTure);
            if (!isTure)
            {
                MessageBox.Show("该科室已存在一套审核流程");
                return;
            }
            // A result above zero counts as success; zero or less only shows a failure message.
            if (objDomain.m_lngAddReviewFlow(objVo) > 0)
            {
                // Reloads the grid before closing the panel; unchecking the toggle also clears the
                // form through PopUpAddButton_Unchecked.
                initReviewFlow();
                this.PopUpAddButton.IsChecked = false;
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }
        /// <summary>
        /// 取消按钮Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelAdd_Click(object sender, RoutedEventArgs e)
        {
            // Only unchecks the toggle; hiding the panel and clearing its fields happen in
            // PopUpAddButton_Unchecked.
            this.PopUpAddButton.IsChecked = false;
        }


        #endregion


        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
        {
            // Checking the toggle shows the add panel.
            this.gridAdd.Visibility = Visibility.Visible;
        }

        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
        {
            // Hidden keeps the panel's layout space, unlike Collapsed.
            this.gridAdd.Visibility = Visibility.Hidden;
            // Selections and remark are cleared so that the next time the panel opens, it starts
            // empty.
            cmbFirst.SelectedItem = null;
            cmbSecond.SelectedItem = null;
            cmbThird.SelectedItem = null;
            cmbDept.SelectedItem = null;
            this.txtRemark.Clear();
        }

        /// <summary>
        /// 页面加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // All combo and grid data is loaded from this Loaded handler.
            initData();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // The row's model comes from the button's Tag.
            clsEmrReviewFlowModel objCurrent = (sender as Button).Tag as clsEmrReviewFlowModel;
            DataGridRow dgr = dgReviewFlow.ItemContainerGenerator.ContainerFromItem(objCurrent) as DataGridRow;              
            // Collapses the details of every row that has a container, so only the clicked row
            // shows its editor.
            foreach (Object o in dgReviewFlow.Items)
            {
                DataGridRow dgrow = dgReviewFlow.ItemContainerGenerator.ContainerFromItem(o) as DataGridRow;
                // Items without a generated row return null from ContainerFromItem and are
                // skipped.
                if (dgrow != null)
                {
                    dgrow.DetailsVisibility = Visibility.Collapsed;
                }
            }
            dgr.DetailsVisibility = Visibility.Visible;                      
        }

         private void btnDel_Click(object sender, RoutedEventArgs e)
         {
             // Cancel returns at once; OK goes on to the delete.
             if (MessageBox.Show("确认要删除该内容吗？","删除内容",MessageBoxButton.OKCancel)== MessageBoxResult.Cancel )
             {
                 return;
             }
             clsEmrReviewFlowModel objCurrent = (sender as Button).Tag as clsEmrReviewFlowModel;
             // The remove call takes a list of flow IDs; here it holds only this row's ID.
             List<string> lstStr = new List<string>();
             lstStr.Add(objCurrent.m_strReviewFlowID);
            // A result above zero means the delete worked, and the grid is reloaded with the
            // current filter.
            if (objDomain.m_lngRemoveReviewFlow(lstStr) > 0)
            {
                initReviewFlow();
            }
            else
            {
                MessageBox.Show("刪除失败");
            }
         }
        /// <summary>
         /// 编辑项确认按钮
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
         private void btnEditOk_Click(object sender, RoutedEventArgs e)
         {
             // The value object is built from the row's model as it stands when OK is pressed,
             // without the department name.
             clsEmrReviewFlowModel objCurrent = (sender as Button).Tag as clsEmrReviewFlowModel;
             clsEmrReviewFlow_VO objVo = new clsEmrReviewFlow_VO()
             {
                 m_strDeptID = objCurrent.m_strDeptID,
                 m_strFstGroupID = objCurrent.m_strFstGroupID,
                 m_strFstGroupName = objCurrent.m_strFstGroupName,
                 m_strRemark = objCurrent.m_strRemark,
                 m_strReviewFlowID = objCurrent.m_strReviewFlowID,
                 m_strSecGroupID = objCurrent.m_strSecGroupID,
                 m_strSecGroupName = objCurrent.m_strSecGroupName,
                 m_strThdGroupName = objCurrent.m_strThdGroupName,
                 m_strThdstGroupID = objCurrent.m_strThdstGroupID
             };
            bool isTure = false;
            bool blnHasOther = false;
            // Scans the full list in DataContext, not the filtered view; with rows (dept 01, flow
            // 1) and (dept 01, flow 2), editing flow 1 sets blnHasOther.
            ObservableCollection<clsEmrReviewFlowModel> objAll = this.dgReviewFlow.DataContext as ObservableCollection<clsEmrReviewFlowModel>;
            if (objAll != null)
            {
                foreach (clsEmrReviewFlowModel s in objAll)
                {
                    if (s.m_strDeptID == objCurrent.m_strDeptID && s.m_strReviewFlowID != objCurrent.m_strReviewFlowID)
                    {
                        blnHasOther = true;
                        break;
                    }
                }
            }
            // This is the same check as adding, run on the row's own department, and only when
            // another flow of that department is listed besides this row. A false result then
            // stops the update before anything is sent.
            if (blnHasOther)
            {
                objDomain.m_lngIsConReviewFlowList(objCurrent.m_strDeptID, out isTure);
                if (!isTure)
                {
                    MessageBox.Show("该科室已存在一套审核流程");
                    return;
                }
            }
            // As with add and delete, only a result above zero counts as success.
            if (objDomain.m_lngModifyReviewFlow(objVo) > 0)
             {
                 // The details are collapsed before the reload, because initReviewFlow builds new
                 // model objects, and objCurrent then has no row in the grid.
                 DataGridRow dgr = dgReviewFlow.ItemContainerGenerator.ContainerFromItem(objCurrent) as DataGridRow;
                 dgr.DetailsVisibility = Visibility.Collapsed;
                 initReviewFlow();
                 MessageBox.Show("修改成功");
             }
             else
             {
                 MessageBox.Show("修改失败");
             }
         }


        /// <summary>
        /// 编辑项取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelEdit_Click(object sender, RoutedEventArgs e)
        {
            clsEmrReviewFlowModel objCurrent = (sender as Button).Tag as clsEmrReviewFlowModel;
            // A button without a model in its Tag does nothing.
            if (objCurrent == null)
            {
                return;
            }
            DataGridRow dgr = dgReviewFlow.ItemContainerGenerator.ContainerFromItem(objCurrent) as DataGridRow;
            // Only hides the editor; no data is reloaded or sent.
            dgr.DetailsVisibility = Visibility.Collapsed;
        }

        private void cmbDeptFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Filters the full list held in DataContext; before the first load this is null, and
            // nothing changes.
            ObservableCollection<clsEmrReviewFlowModel> objArr = this.dgReviewFlow.DataContext as ObservableCollection<clsEmrReviewFlowModel>;
            if (objArr != null)
            {
                // A null selection shows the full list; otherwise the same exact department-ID
                // match used in initReviewFlow applies.
                if (this.cmbDeptFilter.SelectedValue != null)
                {
                    ObservableCollection<clsEmrReviewFlowModel> objArr1 = new ObservableCollection<clsEmrReviewFlowModel>();
                    foreach (clsEmrReviewFlowModel s in objArr)
                    {
                        if (s.m_strDeptID == this.cmbDeptFilter.SelectedValue.ToString())
                        {
                            objArr1.Add(s);
                        }
                    }
                    this.dgReviewFlow.ItemsSource = objArr1;
                }
                else
                {
                    this.dgReviewFlow.ItemsSource = objArr;
                }
            }
        }

     

  
    }

    #region 模型

    /// <summary>
    /// 科室新模型
    /// </summary>
    public class clsMiniDept
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string m_strDeptName { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string m_strDeptNo { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string m_strDeptId { get; set; }
    }

    /// <summary>
    /// 组合组模型
    /// </summary>
    public class ListGroupModel : ObservableCollection<clsGroupModel>
    { 
    }

    /// <summary>
    /// 科室集合模型
    /// </summary>
    public class ListDept : ObservableCollection<clsMiniDept>
    {
    }

    #endregion

}
