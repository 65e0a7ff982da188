/*
 * Manages the mapping between data groups and data elements in a WPF grid. m_mthLoadData0 fills
 * the two combo boxes of the add/edit panel from the data standards service, and m_mthLoadData
 * fetches all mappings through clsCaseDomain, wraps them as GroupVsDataElementVo rows and attaches
 * a keyword filter to the grid's default view. One panel serves both adding and editing:
 * PopUpAddButton_Checked opens it in add mode and btnEdit_Click opens it in edit mode. blnIsNew
 * and the record id kept in cbxGroup.Tag tell btnAddOk_Click which service call to make. Each add,
 * update or delete that reaches the service reloads the whole list, which replaces the grid source
 * and attaches the filter again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using Emr.EditorValueObject;
using Emr.EditorSet.Gui.CommonControl;

namespace Emr.EditorSet.Gui
{
    public partial class cltGroupVsDataElement : UserControl
    {
        /// <summary>
        /// Service wrapper used for reading the mapping list and for the add, update and delete
        /// calls.
        /// </summary>
        private clsCaseDomain m_objDomain;

        /// <summary>
        /// True while the shared panel is in add mode. btnEdit_Click sets it false and
        /// PopUpAddButton_Checked sets it true, and btnAddOk_Click reads it both for the duplicate
        /// rule and to choose between add and update.
        /// </summary>
        private bool blnIsNew = true;
        public cltGroupVsDataElement()
        {
            InitializeComponent();
            m_objDomain = new clsCaseDomain();
        }

        /// <summary>
        /// Splits the standards list by m_intType: entries of type 1 feed the data element combo
        /// and entries of type 2 feed the group combo, and any other type is dropped.
        /// </summary>
        private void m_mthLoadStandardsData(string strDataType)
        {
            clsTextBlockDomain objBBDomain = new clsTextBlockDomain();
            clsDataStandardsVO[] objDataStardsVOArr = null;
            ObservableCollection<clsEmrDataStandardsMoudel> objEmrDataStandardsGroup = new ObservableCollection<clsEmrDataStandardsMoudel>();
            ObservableCollection<clsEmrDataStandardsMoudel> objEmrDataStandardsElement = new ObservableCollection<clsEmrDataStandardsMoudel>();
            objBBDomain.m_lngGetDataStandards(strDataType, out objDataStardsVOArr);
            // If the service returns nothing, the method returns before assigning either
            // ItemsSource, so both combos keep whatever they showed before.
            if (objDataStardsVOArr == null || objDataStardsVOArr.Length == 0) return;
            foreach (clsDataStandardsVO o in objDataStardsVOArr)
            {
                if (o.m_intType == 1)
                {
                    clsEmrDataStandardsMoudel item1 = new clsEmrDataStandardsMoudel(o);
                    objEmrDataStandardsElement.Add(item1);
                }
                else if (o.m_intType == 2)
                {
                    clsEmrDataStandardsMoudel item2 = new clsEmrDataStandardsMoudel(o);
                    objEmrDataStandardsGroup.Add(item2);
                }
             
            }
            cbxGroup.ItemsSource = objEmrDataStandardsGroup;
            cbxDataElement.ItemsSource = objEmrDataStandardsElement;
        }

        public void m_mthLoadData0()
        {
            // The type argument is passed as the string "1,2", and the entries that come back are
            // sorted into the two combos by their m_intType.
            m_mthLoadStandardsData("1,2");
        }

        /// <summary>
        /// Builds a new collection on every call. The filter has to be attached again at the end
        /// because a new collection gets its own default view.
        /// </summary>
        public void m_mthLoadData()
        {
            ObservableCollection<GroupVsDataElementVo> objALl = new ObservableCollection<GroupVsDataElementVo>();
            clsGroupVsDataElementVO[] objData = null;
            m_objDomain.m_lngGetGroupVsDataElementCode(out objData);
            string strTaskID = string.Empty;
            int currentType = 0;
            if (objData != null && objData.Length > 0)
            {
                foreach (clsGroupVsDataElementVO item in objData)
                {
                    GroupVsDataElementVo obj = new GroupVsDataElementVo();
                    // m_intGroup flips between 0 and 1 each time the group code differs from the
                    // previous row's, so adjacent rows of one group share a value. For the codes
                    // A, A, B, C, C the values are 0, 0, 1, 0, 0. Only adjacent rows are compared,
                    // so the result depends on the order the service returns, and the row after an
                    // empty group code starts again at 0.
                    if (string.IsNullOrEmpty(strTaskID))
                    {
                        strTaskID = item.m_strGroupCode;
                        currentType = 0;
                    }
                    else if (strTaskID == item.m_strGroupCode)
                    {
                        obj.m_intGroup = currentType;
                    }
                    else
                    {
                        strTaskID = item.m_strGroupCode;
                        if (currentType == 0)
                        {
                            obj.m_intGroup = 1;
                            currentType = 1;
                        }
                        else
                        {
                            obj.m_intGroup = 0;
                            currentType = 0;
                        }
                    }
                    obj.m_strRID = item.m_strRID_vchr;
                    obj.m_strGroupCode = item.m_strGroupCode;
                    obj.m_strGroupName = item.m_strGroupName;
                    obj.m_strDataElementCode = item.m_strDataElementCode;
                    obj.m_strDataElementName = item.m_strDataElementName;
                    objALl.Add(obj);
                }
            }
            this.dgBaseCaseVsBusiness.ItemsSource = objALl;
            CollectionView dataView = CollectionViewSource.GetDefaultView(this.dgBaseCaseVsBusiness.ItemsSource) as CollectionView;
            // m_blnFilter reads the keyword box each time it runs, so the visible rows change only
            // when Refresh is called from txtkeyWord_KeyDown or btnSearch_Click.
            dataView.Filter = new Predicate<object>(m_blnFilter);
        }

        /// <summary>
        /// Keeps a row when the trimmed keyword is empty or appears, ignoring case, in its group
        /// code, group name, data element code or data element name. For the keyword "abc", a row
        /// whose group name is "xABCy" is kept. Objects of any other type are hidden.
        /// </summary>
        private bool m_blnFilter(object p_objData)
        {
            string strKey = txtkeyWord.Text.Trim();
            if (string.IsNullOrEmpty(strKey)) return true;
            if (p_objData != null && p_objData is GroupVsDataElementVo)
            {
                GroupVsDataElementVo data = p_objData as GroupVsDataElementVo;
                return (data.m_strGroupCode ?? string.Empty).IndexOf(strKey,StringComparison.CurrentCultureIgnoreCase) >= 0
                    || (data.m_strGroupName ?? string.Empty).IndexOf(strKey,StringComparison.CurrentCultureIgnoreCase) >= 0
                    || data.m_strDataElementCode.IndexOf(strKey,StringComparison.CurrentCultureIgnoreCase) >= 0
                    || data.m_strDataElementName.IndexOf(strKey,StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Acts on the whole source collection, including rows hidden by the keyword filter. The
        /// checkboxes update because the m_blnIsSelect setter raises a change notification.
        /// </summary>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            ObservableCollection<GroupVsDataElementVo> objDels = (this.dgBaseCaseVsBusiness.ItemsSource as ObservableCollection<GroupVsDataElementVo>);
            if (objDels != null)
            {
                foreach (GroupVsDataElementVo item in objDels)
                {
                    item.m_blnIsSelect = true;
                }
            }
        }

        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            ObservableCollection<GroupVsDataElementVo> objDels = (this.dgBaseCaseVsBusiness.ItemsSource as ObservableCollection<GroupVsDataElementVo>);
            if (objDels != null)
            {
                foreach (GroupVsDataElementVo item in objDels)
                {
                    item.m_blnIsSelect = false;
                }
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox objCbx = (CheckBox)sender;
            CaseVo objPCVo = objCbx.Tag as CaseVo;
            objPCVo.m_blnIsSelect = !objPCVo.m_blnIsSelect;
        }

        /// <summary>
        /// Switches the shared panel to edit mode. The combos select the entries matching the row's
        /// group and data element codes, and the row id is kept in cbxGroup.Tag so that
        /// btnAddOk_Click can send it with the update.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            GroupVsDataElementVo objVo = btn.Tag as GroupVsDataElementVo;
            cbxGroup.SelectedValue = objVo.m_strGroupCode;
            cbxGroup.Tag = objVo.m_strRID;
            cbxDataElement.SelectedValue = objVo.m_strDataElementCode;
            this.gridAdd.Visibility = Visibility.Visible;
            blnIsNew = false;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            CaseVo objPCVo = btn.Tag as CaseVo;
            DataGridRow row = this.dgBaseCaseVsBusiness.ItemContainerGenerator.ContainerFromItem(objPCVo) as DataGridRow;
            DataGridDetailsPresenter presenter = FindVisualChild<DataGridDetailsPresenter>(row);
            DataTemplate dataTemplate = presenter.ContentTemplate;
            TextBox txtCaseName = dataTemplate.FindName("txtCaseName", presenter) as TextBox;

            clsCaseVO objValue = new clsCaseVO();
            objValue.m_strCaseID = objPCVo.m_strCaseID;
            objValue.m_strCaseName = txtCaseName.Text.Trim();
            objValue.m_strTimeLimitID =objPCVo.m_strLimitID;
            objValue.m_strTimeLimitName = objPCVo.m_strLimitName;
            m_objDomain.m_lngUpdateCase(objValue);
            m_mthLoadData();
            row.DetailsVisibility = Visibility.Collapsed;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            CaseVo objPCVo = btn.Tag as CaseVo;
            DataGridRow row = this.dgBaseCaseVsBusiness.ItemContainerGenerator.ContainerFromItem(objPCVo) as DataGridRow;
            DataGridDetailsPresenter presenter = FindVisualChild<DataGridDetailsPresenter>(row);
            DataTemplate dataTemplate = presenter.ContentTemplate;
            TextBox txtCaseName = dataTemplate.FindName("txtCaseName", presenter) as TextBox;
            txtCaseName.Text = objPCVo.m_strCaseName;
            row.DetailsVisibility = Visibility.Collapsed;
        }

        private void btnCancel_Click1(object sender, RoutedEventArgs e)
        {
            ToggleButton toggle = sender as ToggleButton;
            CaseVo objPCVo = toggle.Tag as CaseVo;
            DataGridRow row = this.dgBaseCaseVsBusiness.ItemContainerGenerator.ContainerFromItem(objPCVo) as DataGridRow;
            row.DetailsVisibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Depth-first search of the visual tree below obj. It checks each child before that
        /// child's own descendants and returns the first element of type childItem, or null if
        /// there is none.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                childItem childOfChild = FindVisualChild<childItem>(child);
                if (childOfChild != null)
                    return childOfChild;
                }
                
            }
            return null;
        }

        /// <summary>
        /// 添加按钮选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
        {
            // Clearing the selections and the stored id keeps values from an earlier edit out of
            // the new record.
            cbxGroup.SelectedIndex = -1;
            cbxGroup.Tag = null;
            cbxDataElement.SelectedIndex = -1;
            this.gridAdd.Visibility = Visibility.Visible;
            blnIsNew = true;
        }

        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
        {
            this.gridAdd.Visibility = Visibility.Collapsed;
        }

        private void btnCanelAdd_Click(object sender, RoutedEventArgs e)
        {
            this.gridAdd.Visibility = Visibility.Collapsed;
        }

        private void btnAddOk_Click(object sender, RoutedEventArgs e)
        {

            // These two checks stop the save with a message until both a group and a data element
            // have been chosen.
            if (cbxGroup.SelectedValue == null)
            {
                MessageBox.Show("请选择数据组。");
                return;
            }
            if (cbxDataElement.SelectedValue == null)
            {
                MessageBox.Show("请选择数据元。");
                return;
            }
            clsEmrDataStandardsMoudel itemGroup = cbxGroup.SelectedItem as clsEmrDataStandardsMoudel;
            clsEmrDataStandardsMoudel itemDataElement = cbxDataElement.SelectedItem as clsEmrDataStandardsMoudel;
            var objBBVo = new clsGroupVsDataElementVO();
            objBBVo.m_strDataElementCode = itemDataElement.m_strCode;
            objBBVo.m_strDataElementName = itemDataElement.m_strName;
            objBBVo.m_strGroupCode = itemGroup.m_strCode;
            objBBVo.m_strGroupName = itemGroup.m_strName;
            if (!blnIsNew)
            {
                // In edit mode the id stored by btnEdit_Click tells the service which record to
                // update.
                objBBVo.m_strRID_vchr = cbxGroup.Tag as string;
            }
            ObservableCollection<GroupVsDataElementVo> objALl = (this.dgBaseCaseVsBusiness.ItemsSource as ObservableCollection<GroupVsDataElementVo>);
            // Counts the loaded rows, whether filtered or not, that already have the same group
            // code and data element code. string.Compare is case-sensitive here.
            List<GroupVsDataElementVo> IsBool = objALl.Where(t => string.Compare(objBBVo.m_strGroupCode, t.m_strGroupCode) == 0 && string.Compare(objBBVo.m_strDataElementCode, t.m_strDataElementCode) == 0).ToList();
            int n = IsBool.Count();
            // In add mode any match rejects the pair. In edit mode two or more matches reject it,
            // and a single match is allowed only when it is the record being edited. Editing id 7
            // to a pair held only by id 7 passes, while a pair held only by id 9 is rejected.
            if (blnIsNew)
            {
                if(n>0)
                {
                    MessageBox.Show(string.Format("数据组‘{0}’与数据元‘{1}’的关系已存在！",objBBVo.m_strGroupName,objBBVo.m_strDataElementName),"提示",MessageBoxButton.OK);
                    return;
                }

            }
            else
            {
                if (n > 1)
                {
                    MessageBox.Show(string.Format("数据组‘{0}’与数据元‘{1}’的关系已存在！", objBBVo.m_strGroupName, objBBVo.m_strDataElementName), "提示", MessageBoxButton.OK);
                    return;
                }
                else if (n == 1)
                {
                    if (string.Compare(IsBool.FirstOrDefault().m_strRID, objBBVo.m_strRID_vchr) != 0)
                    {
                        MessageBox.Show(string.Format("数据组‘{0}’与数据元‘{1}’的关系已存在！", objBBVo.m_strGroupName, objBBVo.m_strDataElementName), "提示", MessageBoxButton.OK);
                        return;
                    }

                }
            }
            if (blnIsNew)
            {
                m_objDomain.m_lngAddGroupVsDataElement(objBBVo);
            }
            else
            {
                m_objDomain.m_lngUpdateGroupVsDataElement(objBBVo);
            }
            // Reloading rebuilds the rows from the service and hides the panel, whichever call was
            // made.
            m_mthLoadData();
            this.gridAdd.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// The delete goes ahead unless the confirmation dialog returns false. The row's id and
        /// codes are copied into a new value object for the service, and then the list is reloaded.
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            CommonControl.dlgDelete objTipDlg = new CommonControl.dlgDelete();
            if (objTipDlg.ShowDialog() == false) return;
            Button btn = sender as Button;
            GroupVsDataElementVo objVo = btn.Tag as GroupVsDataElementVo;
            var objBBVo = new clsGroupVsDataElementVO();
            objBBVo.m_strRID_vchr = objVo.m_strRID;
            objBBVo.m_strDataElementCode = objVo.m_strDataElementCode;
            objBBVo.m_strDataElementName = objVo.m_strDataElementName;
            objBBVo.m_strGroupCode = objVo.m_strGroupCode;
            objBBVo.m_strGroupName = objVo.m_strGroupName;
            m_objDomain.m_lngDeleteGroupVsDataElement(objBBVo);
            m_mthLoadData();
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.gridAdd.Visibility = Visibility.Collapsed;
        }

        private void txtkeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key runs the filter again; other keys just edit the keyword.
            if (e.Key == Key.Return)
                CollectionViewSource.GetDefaultView(this.dgBaseCaseVsBusiness.ItemsSource).Refresh();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            CollectionViewSource.GetDefaultView(this.dgBaseCaseVsBusiness.ItemsSource).Refresh();
        }
    }

    /// <summary>
    /// Grid row wrapper for one group-to-data-element mapping. Only m_blnIsSelect raises a property
    /// change; the other properties keep the values set when m_mthLoadData creates the row.
    /// </summary>
    public class GroupVsDataElementVo : clsModuelBase
    {
        private bool IsSelect;
        public bool m_blnIsSelect
        {
            get { return IsSelect; }
            set
            {
                IsSelect = value;
                OnPropertyChanged("m_blnIsSelect");
            }
        }

        public string m_strRID { get; set; }
        public string m_strGroupCode { get; set; }
        public string m_strGroupName { get; set; }
        public string m_strDataElementCode { get; set; }
        public string m_strDataElementName { get; set; }
        /// <summary>
        /// Either 0 or 1, set by m_mthLoadData so that adjacent rows of the same group share a
        /// value.
        /// </summary>
        public int m_intGroup { get; set; }
    }
}
