/*
 * Shows case relations in a grid: each relation links document A to document B with a numeric
 * relation value. Users can add, edit, delete and search these relations. All data goes through
 * one domain object. Every change made through the add, edit and delete handlers calls
 * m_mthLoadData afterwards, which rebuilds the grid's collection and reattaches the keyword
 * filter. A toggle button shows and hides the add area. Only one row's edit details, or the add
 * area, is meant to be open at a time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Emr.EditorValueObject;
using Emr.EditorSet.Gui.CommonControl;

namespace Emr.EditorSet.Gui
{
        /// <summary>
        /// ctlRelationCase.xaml 的交互逻辑
        /// </summary>
        public partial class ctlRelationCase : UserControl
        {
            /// <summary>
            /// Domain object that reads, adds, updates and deletes the relations. It is created
            /// once per control and reused by every handler.
            /// </summary>
            clsRelationCaseDomain m_objDomain;
            public ctlRelationCase()
            {
                InitializeComponent();
                // Created after InitializeComponent, so no relation data is loaded until
                // m_mthLoadData is called.
                m_objDomain = new clsRelationCaseDomain();
                
            }

            #region 加载关系
            public void m_mthLoadData()
            {
                // A new collection is built on every load, so rows never carry over from earlier
                // loads.
                ObservableCollection<clsCaseRelModule> objCase = new ObservableCollection<clsCaseRelModule>();
                clsCaseRelationVO[] m_objCaseRelation;
                m_objDomain.m_lngGetCaseRelation(out m_objCaseRelation);
                // When the domain returns null or an empty array, the grid is still given the
                // empty collection and shows no rows.
                if (m_objCaseRelation != null && m_objCaseRelation.Length > 0)
                { 
                    foreach (clsCaseRelationVO m_objVO in m_objCaseRelation)
                    {
                        objCase.Add(new clsCaseRelModule 
                        {
                            m_strCaseRelID = m_objVO.m_strCaseRelationID,
                            m_strCaseAID = m_objVO.m_strCaseAID,
                            m_strCaseAName = m_objVO.m_strCaseAName,
                            m_strCaseBID = m_objVO.m_strCaseBID,
                            m_strCaseBName = m_objVO.m_strCaseBName,
                            m_intRel = m_objVO.m_intRel
                        });
                    }
                }
                // Replacing ItemsSource gives the grid a new default view. That is why the filter
                // must be attached again on every load.
                dgRelationCase.ItemsSource = objCase;
                CollectionView view = 
                    CollectionViewSource.GetDefaultView(dgRelationCase.ItemsSource) as CollectionView; 
                // The filter reads txtKeyWord each time the view refreshes, so a keyword already
                // typed still applies after a reload.
                view.Filter = new Predicate<object>(m_blnRelationCaseFilter);
               
            }
            #endregion

            #region dgRelationCase中关系的删除、编辑函数
            //cell中编辑关系的datagrid重绘，cell编辑中显示mvcontrol，其余cell显示
            private void btnEdit_Click(object sender, RoutedEventArgs e)
            {
                Button btnEdit = sender as Button;
                clsCaseRelModule objCase = btnEdit.Tag as clsCaseRelModule;
                // Collapses every row's edit details first so that only the clicked row stays
                // open. ContainerFromItem returns null for rows with no generated container, which
                // is why those rows are skipped.
                foreach (var item in dgRelationCase.Items)
                {
                    DataGridRow row = dgRelationCase.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                    if (row != null)
                        row.DetailsVisibility = Visibility.Collapsed;
                }
                // Unchecking the toggle runs PopUpAddButton_Unchecked, which hides the add area
                // while a row is being edited.
                PopUpAddButton.IsChecked = false;
                DataGridRow selRow = dgRelationCase.ItemContainerGenerator.ContainerFromItem(objCase) as DataGridRow;
                selRow.DetailsVisibility = Visibility.Visible;       
                // Looks up the item by the row's index and scrolls it into view, so the opened
                // details are visible.
                dgRelationCase.ScrollIntoView(dgRelationCase.Items[selRow.GetIndex()]);
                
            }

            //编辑更新关系
            private void btnUpdate_Click(object sender, RoutedEventArgs e)
            {
                //构造对象并更新
                Button btnUpdate = sender as Button;
                clsCaseRelModule objCase = btnUpdate.Tag as clsCaseRelModule;
                
                // The update object is copied from the row's bound model, so any edits made in the
                // row details are what gets saved.
                clsCaseRelationVO m_objVO = new clsCaseRelationVO();
                m_objVO.m_strCaseAID= objCase.m_strCaseAID;
                m_objVO.m_strCaseAName=objCase.m_strCaseAName;
                m_objVO.m_strCaseBID=objCase.m_strCaseBID;
                m_objVO.m_intRel=objCase.m_intRel;
                m_objVO.m_strCaseRelationID = objCase.m_strCaseRelID;
                m_objDomain.m_lngUpdateCaseRelation(m_objVO);           
  
                //显示修改，并重新加载数据。
                DataGridRow selRow = dgRelationCase.ItemContainerGenerator.ContainerFromItem(objCase) as DataGridRow;
                selRow.DetailsVisibility = Visibility.Visible;
                // Reloading replaces every row object with fresh data from the domain.
                m_mthLoadData();
            
            }
            
            //PopUpAddButton选中时，收起dg中所有的编辑行并显示添加区域
            private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
            {
                // Same collapse loop as in btnEdit_Click, so the add area and an edit row are
                // never open together.
                foreach (var item in dgRelationCase.Items)
                {
                    DataGridRow row = dgRelationCase.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                    if (row != null)
                        row.DetailsVisibility = Visibility.Collapsed;
                }

                gridAdd.Visibility = Visibility.Visible;
            }

            private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
            {
                // Only hides the add area. Values already chosen in the selectors are kept.
                gridAdd.Visibility = Visibility.Collapsed;
                
            }

            //添加关系
            private void btnAdd_Click(object sender, RoutedEventArgs e)
            {
                // Checks document A, then document B, then the relation. Only the first missing
                // field is reported, and nothing is saved until all three are set.
                if (selCaseA.SelectedCaseName.ToString() == "")
                {
                    MessageBox.Show("请选择文书A");
                }
                else if (selCaseB.SelectedCaseName.ToString() == "")
                {
                    MessageBox.Show("请选择文书B");
                }
                else if (cboRel.Text == "")
                {
                    MessageBox.Show("请选择关系");
                }
                else
                {
                    clsCaseRelationVO objVO = new clsCaseRelationVO();
                    objVO.m_strCaseAID = selCaseA.SelectedCaseID;
                    objVO.m_strCaseAName = selCaseA.SelectedCaseName;
                    objVO.m_strCaseBID = selCaseB.SelectedCaseID;
                    objVO.m_strCaseBName = selCaseB.SelectedCaseName;
                    // The relation value is taken from the combo box's SelectedValue, not from its
                    // displayed text.
                    objVO.m_intRel = Convert.ToInt32(cboRel.SelectedValue);
                    m_objDomain.m_lngAddCaseRelation(objVO);
                    // The add area is closed before reloading, so the new relation appears with
                    // the list in view.
                    PopUpAddButton.IsChecked = false;
                    m_mthLoadData();
                }       
            }
            #endregion

            
            #region  取消按钮，界面恢复
            //编辑的取消按钮
            private void btnCancelUpdate_Click(object sender, RoutedEventArgs e)
            {
                Button btn = sender as Button;
                clsCaseRelModule objCase = btn.Tag as clsCaseRelModule;
                
                DataGridRow selRow = dgRelationCase.ItemContainerGenerator.ContainerFromItem(objCase) as DataGridRow;
                selRow.DetailsVisibility = Visibility.Collapsed;
            }

            //编辑关系的取消按钮 
            private void btnCancel_Click1(object sender, RoutedEventArgs e)
            {
                ToggleButton btn = sender as ToggleButton;
                clsCaseRelModule objCase = btn.Tag as clsCaseRelModule;
                
                DataGridRow selRow = dgRelationCase.ItemContainerGenerator.ContainerFromItem(objCase) as DataGridRow;
                selRow.DetailsVisibility = Visibility.Collapsed;
                // Clears the toggle button that opened the details, so it looks unpressed again.
                btn.IsChecked = false;
                
                
            }

            //增加关系的取消按钮
            private void btnCancel_Click(object sender, RoutedEventArgs e)
            {
                // Hiding the add area is left to PopUpAddButton_Unchecked.
                PopUpAddButton.IsChecked = false;
            }
            #endregion

            #region 删除关系
            private void btnDel_Click(object sender, RoutedEventArgs e)
            {
                CommonControl.dlgDelete objDialog = new CommonControl.dlgDelete();
                // ShowDialog returns a nullable bool. Only an explicit false result stops the
                // deletion here.
                if (objDialog.ShowDialog() == false)
                {
                    return;
                }
                Button btn = sender as Button;
                clsCaseRelModule objCase = btn.Tag as clsCaseRelModule;

                // The relation to delete is identified by the ID taken from the clicked button's
                // Tag.
                clsCaseRelationVO objVO = new clsCaseRelationVO
                {
                    m_strCaseRelationID = objCase.m_strCaseRelID,
                    m_strCaseAID = this.selCaseA.SelectedCaseID,
                    m_strCaseAName = this.selCaseA.SelectedCaseName,
                    m_strCaseBID = this.selCaseB.SelectedCaseID,
                    m_strCaseBName = this.selCaseB.SelectedCaseName,
                    m_intRel = Convert.ToInt32(this.cboRel.SelectedValue),
                    
                };

                m_objDomain.m_lngDeleteCaseRelation(objVO);
                m_mthLoadData();

            }
            #endregion

            #region 文书关系搜索
            private void image1_MouseDown(object sender, MouseButtonEventArgs e) 
            {
                // Clicking this image closes the add area through the toggle's Unchecked handler.
                PopUpAddButton.IsChecked = false;
            }

            //过滤函数
            private bool m_blnRelationCaseFilter(object p_objData)
            {
                // The keyword is trimmed first. For example, " rec " matches a document named
                // "Record A", and a keyword of only spaces shows every row.
                string strSearchTitle = txtKeyWord.Text.Trim();
                if (String.IsNullOrEmpty(strSearchTitle))
                    return true;
                else
                {
                    // Items that are not relation models are excluded while a keyword is set.
                    if (p_objData != null && p_objData is clsCaseRelModule)
                    {
                        clsCaseRelModule objModule = p_objData as clsCaseRelModule;
                        if (objModule == null)
                            return false;
                        // A row matches when either document name contains the keyword, ignoring
                        // case under the current culture.
                        return objModule.m_strCaseAName.IndexOf(strSearchTitle,
                                 StringComparison.CurrentCultureIgnoreCase) >= 0
                                || objModule.m_strCaseBName.IndexOf(strSearchTitle,
                                 StringComparison.CurrentCultureIgnoreCase) >= 0;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            //按钮搜索
            private void btnSearch_Click(object sender, RoutedEventArgs e)
            {
                // Typing alone does not filter the rows. Refresh re-runs m_blnRelationCaseFilter
                // over every item with the current keyword.
                CollectionViewSource.GetDefaultView(dgRelationCase.ItemsSource).Refresh(); 
            }

            //回车搜索
            private void txtKeyWord_KeyUp(object sender, KeyEventArgs e)
            {
                // Only the Enter key applies the search, the same way as the search button.
                if (Key.Return == e.Key)
                {
                    CollectionViewSource.GetDefaultView(dgRelationCase.ItemsSource).Refresh(); 
                }
            }

            #endregion




  
            
 
        }
}
