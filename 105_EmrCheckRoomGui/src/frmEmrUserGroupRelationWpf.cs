using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Emr.CheckRoom.VO;
using jalmeDor.Base.Global.Info;

namespace Emr.CheckRoom.Gui
{
    /// <summary>
    /// 审核用户设置（frmEmrUserGroupRelation 的 WPF 内容）：
    /// 左边维护医师组（名称、级别、备注），右边维护所选组的组员；组员从本人所在科室的员工中选入。
    /// </summary>
    public class frmEmrUserGroupRelationWpf : UserControl
    {
        private clsEmrReviewGroupDomain m_objGroupDomain = new clsEmrReviewGroupDomain();
        private clsEmrReviewGroupRelDomain m_objRelDomain = new clsEmrReviewGroupRelDomain();
        private ObservableCollection<clsGroupModel> m_objGroupArr = new ObservableCollection<clsGroupModel>();
        private ObservableCollection<clsGroupRelationModel> m_objRelArr = new ObservableCollection<clsGroupRelationModel>();

        private DataGrid m_dgGroup;
        private DataGrid m_dgRel;
        private ComboBox m_cboDept;
        private ComboBox m_cboEmp;

        public frmEmrUserGroupRelationWpf()
        {
            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            // 医师组
            DockPanel pnlGroup = new DockPanel() { Margin = new Thickness(4) };
            StackPanel pnlGroupButton = new StackPanel() { Orientation = Orientation.Horizontal };
            DockPanel.SetDock(pnlGroupButton, Dock.Top);
            pnlGroupButton.Children.Add(m_btnCreate("新增组", btnAddGroup_Click));
            pnlGroupButton.Children.Add(m_btnCreate("修改", btnModifyGroup_Click));
            pnlGroupButton.Children.Add(m_btnCreate("删除", btnRemoveGroup_Click));
            pnlGroupButton.Children.Add(m_btnCreate("刷新", btnRefresh_Click));
            pnlGroup.Children.Add(pnlGroupButton);
            m_dgGroup = new DataGrid() { AutoGenerateColumns = false, CanUserAddRows = false, SelectionMode = DataGridSelectionMode.Single };
            m_dgGroup.Columns.Add(new DataGridCheckBoxColumn() { Header = "", Binding = new Binding("m_blnIsSelect") });
            m_dgGroup.Columns.Add(new DataGridTextColumn() { Header = "组名", Binding = new Binding("m_strName"), IsReadOnly = true });
            m_dgGroup.Columns.Add(new DataGridTextColumn() { Header = "级别", Binding = new Binding("m_strLevel"), IsReadOnly = true });
            m_dgGroup.Columns.Add(new DataGridTextColumn() { Header = "备注", Binding = new Binding("m_strRemark"), IsReadOnly = true, Width = new DataGridLength(1, DataGridLengthUnitType.Star) });
            m_dgGroup.ItemsSource = m_objGroupArr;
            m_dgGroup.SelectionChanged += new SelectionChangedEventHandler(m_dgGroup_SelectionChanged);
            pnlGroup.Children.Add(m_dgGroup);
            Grid.SetColumn(pnlGroup, 0);
            grid.Children.Add(pnlGroup);

            // 组员
            DockPanel pnlRel = new DockPanel() { Margin = new Thickness(4) };
            StackPanel pnlRelButton = new StackPanel() { Orientation = Orientation.Horizontal };
            DockPanel.SetDock(pnlRelButton, Dock.Top);
            m_cboDept = new ComboBox() { Width = 120, Margin = new Thickness(2), DisplayMemberPath = "deptname_vchr", SelectedValuePath = "deptid_chr" };
            m_cboDept.SelectionChanged += new SelectionChangedEventHandler(m_cboDept_SelectionChanged);
            m_cboEmp = new ComboBox() { Width = 120, Margin = new Thickness(2), DisplayMemberPath = "lastname_vchr", SelectedValuePath = "empid_chr" };
            pnlRelButton.Children.Add(m_cboDept);
            pnlRelButton.Children.Add(m_cboEmp);
            pnlRelButton.Children.Add(m_btnCreate("加入组", btnAddRel_Click));
            pnlRelButton.Children.Add(m_btnCreate("移出组", btnRemoveRel_Click));
            pnlRel.Children.Add(pnlRelButton);
            m_dgRel = new DataGrid() { AutoGenerateColumns = false, CanUserAddRows = false };
            m_dgRel.Columns.Add(new DataGridCheckBoxColumn() { Header = "", Binding = new Binding("m_blnIsSelected") });
            m_dgRel.Columns.Add(new DataGridTextColumn() { Header = "工号", Binding = new Binding("m_strEmpNo"), IsReadOnly = true });
            m_dgRel.Columns.Add(new DataGridTextColumn() { Header = "姓名", Binding = new Binding("m_strEmpName"), IsReadOnly = true });
            m_dgRel.Columns.Add(new DataGridTextColumn() { Header = "组", Binding = new Binding("m_strGroupName"), IsReadOnly = true, Width = new DataGridLength(1, DataGridLengthUnitType.Star) });
            m_dgRel.ItemsSource = m_objRelArr;
            pnlRel.Children.Add(m_dgRel);
            Grid.SetColumn(pnlRel, 1);
            grid.Children.Add(pnlRel);

            this.Content = grid;
            this.Loaded += new RoutedEventHandler(frmEmrUserGroupRelationWpf_Loaded);
        }

        private Button m_btnCreate(string p_strText, RoutedEventHandler p_objHandler)
        {
            Button btn = new Button() { Content = p_strText, Margin = new Thickness(2), Padding = new Thickness(6, 1, 6, 1) };
            btn.Click += p_objHandler;
            return btn;
        }

        private void frmEmrUserGroupRelationWpf_Loaded(object sender, RoutedEventArgs e)
        {
            m_mthLoadGroups();
            DataTable dtbDept = null;
            m_objRelDomain.m_lngGetDeptByEmp(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, false, out dtbDept);
            if (dtbDept != null)
                m_cboDept.ItemsSource = dtbDept.DefaultView;
        }

        /// <summary>读出全部医师组。</summary>
        private void m_mthLoadGroups()
        {
            clsGroup_VO[] objGroupArr = null;
            m_objGroupDomain.m_lngGetGroups(out objGroupArr);
            m_objGroupArr.Clear();
            if (objGroupArr == null)
                return;
            foreach (clsGroup_VO objGroup in objGroupArr)
            {
                m_objGroupArr.Add(new clsGroupModel() { m_strGroupID = objGroup.m_strGroupID, m_strName = objGroup.m_strName, m_strRemark = objGroup.m_strRemark, m_intLevel = objGroup.m_intLevel });
            }
        }

        /// <summary>读出所选组的组员。</summary>
        private void m_mthLoadRelations()
        {
            m_objRelArr.Clear();
            clsGroupModel objGroup = m_dgGroup.SelectedItem as clsGroupModel;
            if (objGroup == null)
                return;
            clsGroupRelation_VO[] objRelArr = null;
            m_objRelDomain.m_lngGetGroupRelation(out objRelArr, objGroup.m_strGroupID, null);
            if (objRelArr == null)
                return;
            foreach (clsGroupRelation_VO objRel in objRelArr)
            {
                m_objRelArr.Add(new clsGroupRelationModel() { m_strRelID = objRel.m_strRelID, m_strGroupID = objRel.m_strGroupID, m_strEmpID = objRel.m_strEmpID, m_strEmpNo = objRel.m_strEmpNO, m_strEmpName = objRel.m_strEmpName, m_strGroupName = objRel.m_strGroupName });
            }
        }

        /// <summary>输入组名与级别（1-3）；取消时返回 false。</summary>
        private bool m_blnInputGroup(string p_strCaption, ref string p_strName, ref int p_intLevel)
        {
            dlgInput dlgName = new dlgInput(p_strCaption, "组名：", p_strName);
            if (dlgName.ShowDialog() != true || string.IsNullOrEmpty(dlgName.m_strInput) || dlgName.m_strInput.Trim() == "")
                return false;
            dlgInput dlgLevel = new dlgInput(p_strCaption, "级别（1-3）：", p_intLevel.ToString());
            int intLevel;
            if (dlgLevel.ShowDialog() != true || !int.TryParse(dlgLevel.m_strInput, out intLevel) || intLevel < 1 || intLevel > 3)
                return false;
            p_strName = dlgName.m_strInput.Trim();
            p_intLevel = intLevel;
            return true;
        }

        private void btnAddGroup_Click(object sender, RoutedEventArgs e)
        {
            string strName = "";
            int intLevel = 1;
            if (!m_blnInputGroup("新增组", ref strName, ref intLevel))
                return;
            m_objGroupDomain.m_lngAddGroup(strName, "", intLevel);
            m_mthLoadGroups();
        }

        private void btnModifyGroup_Click(object sender, RoutedEventArgs e)
        {
            clsGroupModel objGroup = m_dgGroup.SelectedItem as clsGroupModel;
            if (objGroup == null)
                return;
            string strName = objGroup.m_strName;
            int intLevel = objGroup.m_intLevel;
            if (!m_blnInputGroup("修改组", ref strName, ref intLevel))
                return;
            clsGroup_VO objVO = new clsGroup_VO() { m_strGroupID = objGroup.m_strGroupID, m_strName = strName, m_strRemark = objGroup.m_strRemark, m_intLevel = intLevel };
            if (m_objGroupDomain.m_lngModifyGroup(objVO) > 0)
            {
                objGroup.m_strName = strName;
                objGroup.m_intLevel = intLevel;
            }
        }

        private void btnRemoveGroup_Click(object sender, RoutedEventArgs e)
        {
            List<string> lstGroupId = m_objGroupArr.Where(g => g.m_blnIsSelect).Select(g => g.m_strGroupID).ToList();
            if (lstGroupId.Count == 0)
                return;
            if (MessageBox.Show("删除选中的 " + lstGroupId.Count + " 个组？", "审核用户设置", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;
            m_objGroupDomain.m_lngRemoveGroup(lstGroupId);
            m_mthLoadGroups();
            m_objRelArr.Clear();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            m_mthLoadGroups();
            m_objRelArr.Clear();
        }

        private void m_dgGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_mthLoadRelations();
        }

        private void m_cboDept_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_cboEmp.ItemsSource = null;
            if (m_cboDept.SelectedValue == null)
                return;
            DataTable dtbEmp = null;
            m_objRelDomain.m_lngGetEmpByDept(m_cboDept.SelectedValue.ToString(), out dtbEmp);
            if (dtbEmp != null)
                m_cboEmp.ItemsSource = dtbEmp.DefaultView;
        }

        private void btnAddRel_Click(object sender, RoutedEventArgs e)
        {
            clsGroupModel objGroup = m_dgGroup.SelectedItem as clsGroupModel;
            if (objGroup == null || m_cboEmp.SelectedValue == null)
                return;
            string strEmpId = m_cboEmp.SelectedValue.ToString();
            if (m_objRelArr.Any(r => r.m_strEmpID == strEmpId))
                return;
            m_objRelDomain.m_lngAddGroupRel(objGroup.m_strGroupID, strEmpId);
            m_mthLoadRelations();
        }

        private void btnRemoveRel_Click(object sender, RoutedEventArgs e)
        {
            List<string> lstRelId = m_objRelArr.Where(r => r.m_blnIsSelected).Select(r => r.m_strRelID).ToList();
            if (lstRelId.Count == 0)
                return;
            m_objRelDomain.m_lngRemoveGroupRel(lstRelId);
            m_mthLoadRelations();
        }
    }
}
