/*
 * Lets a user view, search, add, edit and delete mappings between data sets and data elements
 * within groups. m_mthLoadData() fills the data set grid, the group and data set combo boxes and
 * the data element combo box; selecting a row in dgDataSet then loads that set's mappings into
 * dgDataSetVsDataElement through the overload m_mthLoadData(string). Add and edit share one form,
 * gridAdd: PopUpAddButton_Checked and btnEdit_Click fill it and set blnIsNew, and btnAddOk_Click
 * validates, checks duplicates against the loaded mappings, saves through the clsCaseDomain field
 * and then adds or updates the row in the bound collection. The edited record's RID travels in
 * cbxDataSet.Tag between edit and save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using Emr.EditorSet.Gui.CommonControl;
using Emr.EditorValueObject;


namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// cltDataSetVsDataElement.xaml 的交互逻辑
    /// </summary>
    public partial class cltDataSetVsDataElement : UserControl
    {
        /// <summary>
        /// Shared by the mapping load, case update, add, update and delete calls;
        /// m_mthLoadGroupVsDataElement creates its own local instance instead.
        /// </summary>
        private clsCaseDomain m_objDomain;
        /// <summary>
        /// True while the form is adding and false while editing; PopUpAddButton_Checked and
        /// btnEdit_Click set it, and btnAddOk_Click reads it to pick the duplicate rules and
        /// whether to add or update.
        /// </summary>
        private bool blnIsNew = true;
        public cltDataSetVsDataElement()
        {
            InitializeComponent();
            m_objDomain = new clsCaseDomain();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void m_mthLoadData()
        {
            // Standards go first: they fill dgDataSet and select its first row, which through
            // dgDataSet_SelectionChanged loads that set's mappings; the list "2,5" must cover both
            // types the loader splits on.
            m_mthLoadStandardsData("2,5");
            m_mthLoadGroupVsDataElement();
        }

        /// <summary>
        /// Builds one GroupVsDataElementVo per returned row and binds the list to cbxDataElement; a
        /// null or empty result still binds an empty collection, clearing the combo box.
        /// cbxGroup_SelectionChanged later narrows this list by group.
        /// </summary>
        private void m_mthLoadGroupVsDataElement()
        {
            clsCaseDomain m_objDomain = new clsCaseDomain();
            clsGroupVsDataElementVO[] m_objResultNe;
            m_objDomain.m_lngGetGroupVsDataElementCode(out m_objResultNe);
            ObservableCollection<GroupVsDataElementVo> m_objListDataSetVsDataElement = new ObservableCollection<GroupVsDataElementVo>();
            if (m_objResultNe != null && m_objResultNe.Length > 0)
            {
                foreach (var item in m_objResultNe)
                {
                    GroupVsDataElementVo itemVo = new GroupVsDataElementVo();
                    itemVo.m_strRID = item.m_strRID_vchr;
                    itemVo.m_strGroupName = item.m_strGroupName;
                    itemVo.m_strGroupCode = item.m_strGroupCode;
                    itemVo.m_strDataElementCode = item.m_strDataElementCode;
                    itemVo.m_strDataElementName = item.m_strDataElementName;
                    m_objListDataSetVsDataElement.Add(itemVo);
                }
            }
            cbxDataElement.ItemsSource = m_objListDataSetVsDataElement;
        }

        /// <summary>
        /// Splits the returned standards by m_intType: type 2 rows go to cbxGroup, type 5 rows go
        /// to both dgDataSet and cbxDataSet, and any other type is dropped. With a null or empty
        /// result nothing is rebound, so the earlier lists stay.
        /// </summary>
        private void m_mthLoadStandardsData(string strDataType)
        {
            clsTextBlockDomain m_objDomain = new clsTextBlockDomain();
            clsDataStandardsVO[] m_objResultNe;
            ObservableCollection<clsEmrDataStandardsMoudel> m_objListDomSet = new ObservableCollection<clsEmrDataStandardsMoudel>();
            ObservableCollection<clsEmrDataStandardsMoudel> m_objListGroup = new ObservableCollection<clsEmrDataStandardsMoudel>();
            m_objDomain.m_lngGetDataStandards(strDataType, out m_objResultNe);
            if (m_objResultNe != null && m_objResultNe.Length > 0)
            {
                foreach (clsDataStandardsVO item in m_objResultNe)
                {
                    if (item.m_intType == 2)
                    {
                        clsEmrDataStandardsMoudel itemMoudel = new clsEmrDataStandardsMoudel(item);
                        m_objListDomSet.Add(itemMoudel);
                    }
                    else if (item.m_intType == 5)
                    {
                        clsEmrDataStandardsMoudel itemMoudel = new clsEmrDataStandardsMoudel(item);
                        m_objListGroup.Add(itemMoudel);
                    }
                    
                }
                cbxGroup.ItemsSource = m_objListDomSet; 
                dgDataSet.ItemsSource = m_objListGroup;

                if (dgDataSet.Items.Count > 0)
                {
                    dgDataSet.SelectedIndex = 0;
                }
                // cbxDataSet shares dgDataSet's collection, so its SelectedItem is the very object
                // shown in the grid; btnAddOk_Click relies on this when it assigns that item to
                // dgDataSet.SelectedItem.
                cbxDataSet.ItemsSource = m_objListGroup;
            }
        }

        /// <summary>
        /// Loads one data set's mappings into dgDataSetVsDataElement and tags each with m_intGroup,
        /// a 0/1 value that flips whenever the group code differs from the previous row. Example
        /// with codes A, A, B, B, C: the first A is left unassigned, then 0, 1, 1, 0. Flips follow
        /// row order only, so a group that reappears later counts as a new run.
        /// </summary>
        public void m_mthLoadData(string strDataSetID)
        {
            ObservableCollection<DataSetVsDataElementVo> m_objListDataSetVsDataElement = new ObservableCollection<DataSetVsDataElementVo>();
            clsDataSetVsDataElementVo[] m_objResultNe;
            m_objDomain.m_lngGetDataSetVsDataElementCode(strDataSetID, out m_objResultNe);
            string strGroupCode = string.Empty;
            int intStatus = 0;
            if (m_objResultNe != null && m_objResultNe.Length > 0)
            {
                foreach (var item in m_objResultNe)
                {
                    DataSetVsDataElementVo itemVo = new DataSetVsDataElementVo();
                    // An empty tracked code means this is the first row, or the previous row had
                    // an empty group code, so the run restarts at 0.
                    if (string.IsNullOrEmpty(strGroupCode))
                    {
                        strGroupCode = item.m_strGroupCode;
                        intStatus = 0;
                    }
                    else if (strGroupCode == item.m_strGroupCode)
                    {
                        itemVo.m_intGroup = intStatus;
                    }
                    else
                    {
                        strGroupCode = item.m_strGroupCode;
                        if (intStatus == 0)
                        {
                            itemVo.m_intGroup = 1;
                            intStatus = 1;
                        }
                        else
                        {
                            itemVo.m_intGroup = 0;
                            intStatus = 0;
                        }
                    }
                    
                    itemVo.m_strRID = item.m_strRID_vchr;
                    itemVo.m_strDataSetCode = item.m_strDataSetCode;
                    itemVo.m_strGroupCode = item.m_strGroupCode;
                    itemVo.m_strGroupName = item.m_strGroupName;
                    itemVo.m_strDataElementCode = item.m_strDataElementCode;
                    itemVo.m_strDataElementName = item.m_strDataElementName;
                    itemVo.m_strDataElementIdentifier = item.m_strDataElementIdentifier;
                    m_objListDataSetVsDataElement.Add(itemVo);
                }
            }
            // Each load binds a new collection with its own default view, so the filter has to be
            // set again after every rebind.
            dgDataSetVsDataElement.ItemsSource = m_objListDataSetVsDataElement;


            var view = CollectionViewSource.GetDefaultView(dgDataSetVsDataElement.ItemsSource) as CollectionView;
            view.Filter = m_blnFilter;
        }

        /// <summary>
        /// Evaluated per row whenever the view refreshes, reading the keyword box at that moment,
        /// so typing alone does not refilter. A blank or all-space keyword keeps every row;
        /// otherwise a row stays if the keyword occurs, ignoring case, in any of its five code,
        /// name or identifier fields, e.g. "ab" keeps a row named "XAB1". Objects of any other type
        /// are hidden.
        /// </summary>
        private bool m_blnFilter(object p_objData)
        {
           
            string strKeyWord = txtkeyWord.Text.Trim();
            if (string.IsNullOrEmpty(strKeyWord))
                return true;

            if (p_objData != null && p_objData is DataSetVsDataElementVo)
            {
                DataSetVsDataElementVo objVo = p_objData as DataSetVsDataElementVo;
                return !(objVo.m_strDataElementCode.IndexOf(strKeyWord, StringComparison.CurrentCultureIgnoreCase) < 0
                    && objVo.m_strDataElementName.IndexOf(strKeyWord, StringComparison.CurrentCultureIgnoreCase) < 0
                    && objVo.m_strDataElementIdentifier.IndexOf(strKeyWord, StringComparison.CurrentCultureIgnoreCase) < 0
                    && objVo.m_strGroupCode.IndexOf(strKeyWord, StringComparison.CurrentCultureIgnoreCase) < 0
                    && objVo.m_strGroupName.IndexOf(strKeyWord, StringComparison.CurrentCultureIgnoreCase) < 0);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Enter here and btnSearch_Click are the two ways the keyword filter is reapplied.
        /// </summary>
        private void txtkeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && dgDataSetVsDataElement.ItemsSource != null)
                CollectionViewSource.GetDefaultView(dgDataSetVsDataElement.ItemsSource).Refresh();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            if (dgDataSetVsDataElement.ItemsSource != null)
                CollectionViewSource.GetDefaultView(dgDataSetVsDataElement.ItemsSource).Refresh();
        }

        /// <summary>
        /// Marks every row in the bound collection, including rows the keyword filter hides, since
        /// it walks the source rather than the view.
        /// </summary>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            ObservableCollection<DataSetVsDataElementVo> m_objDataSource = dgDataSetVsDataElement.ItemsSource as ObservableCollection<DataSetVsDataElementVo>;
            if (m_objDataSource != null)
            {
                foreach (var item in m_objDataSource)
                {
                    item.m_blnIsSelect = true;
                }
            }
        }

        /// <summary>
        /// Clears the flag on every row of the source collection, filtered or not.
        /// </summary>
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            ObservableCollection<DataSetVsDataElementVo> m_objDataSource = dgDataSetVsDataElement.ItemsSource as ObservableCollection<DataSetVsDataElementVo>;
            if (m_objDataSource != null)
            {
                foreach (var item in m_objDataSource)
                {
                    item.m_blnIsSelect = false;
                }
            }
        }

        /// <summary>
        /// Toggles rather than sets the flag on the CaseVo held in the checkbox Tag, so the outcome
        /// depends on the flag's current value.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox m_objCheckBox = (CheckBox)sender;
            CaseVo m_objVo = m_objCheckBox.Tag as CaseVo;
            m_objVo.m_blnIsSelect = !m_objVo.m_blnIsSelect;
        }

        /// <summary>
        /// Copies the clicked row into the shared form and switches it to edit mode. The row's RID
        /// is parked in cbxDataSet.Tag, the only place btnAddOk_Click reads the id of the record
        /// being edited.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            Button m_objButton = sender as Button;
            DataSetVsDataElementVo m_objModel = m_objButton.Tag as DataSetVsDataElementVo;

            cbxDataSet.SelectedValue = m_objModel.m_strDataSetCode;
            cbxDataSet.Tag = m_objModel.m_strRID;
            // The group is set before the element: its selection change filters cbxDataElement to
            // that group, so the element is chosen from the narrowed list afterwards.
            cbxGroup.SelectedValue = m_objModel.m_strGroupCode;
            cbxDataElement.SelectedValue = m_objModel.m_strDataElementCode;
            txtNID.Text = m_objModel.m_strDataElementIdentifier;
            gridAdd.Visibility = Visibility.Visible;
            blnIsNew = false;
        }

        /// <summary>
        /// Saves the case name typed in the row's details area: finds the row container for the
        /// CaseVo in the button Tag, digs its details presenter out of the visual tree and looks up
        /// txtCaseName in that presenter's template. The result of m_lngUpdateCase is not checked;
        /// the details close either way.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Button m_objButton = sender as Button;
            CaseVo m_objDetail = m_objButton.Tag as CaseVo;
            var m_objRow = dgDataSetVsDataElement.ItemContainerGenerator.ContainerFromItem(m_objDetail) as DataGridRow;

            DataGridDetailsPresenter m_objDetailsPresenter = FindVisualChild<DataGridDetailsPresenter>(m_objRow);
            DataTemplate m_objTemplate = m_objDetailsPresenter.ContentTemplate;
            // FindName needs both the template and the presenter it was applied to, because
            // template names resolve only within that applied instance.
            TextBox txtCaseName = (TextBox)m_objTemplate.FindName("txtCaseName", m_objDetailsPresenter);


            clsCaseVO m_objCaseVO = new clsCaseVO();
            m_objCaseVO.m_strCaseID = m_objDetail.m_strCaseID;
            m_objCaseVO.m_strCaseName = txtCaseName.Text.Trim();
            m_objCaseVO.m_strTimeLimitID = m_objDetail.m_strLimitID;
            m_objCaseVO.m_strTimeLimitName = m_objDetail.m_strLimitName;

            m_objDomain.m_lngUpdateCase(m_objCaseVO);

            m_objRow.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Discards an edit by writing the stored case name back into the details text box, then
        /// closes the details.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Button m_objButton = sender as Button;
            CaseVo m_objDetail = m_objButton.Tag as CaseVo;
            var m_objRow = dgDataSetVsDataElement.ItemContainerGenerator.ContainerFromItem(m_objDetail) as DataGridRow;

            DataGridDetailsPresenter m_objDetailsPresenter = FindVisualChild<DataGridDetailsPresenter>(m_objRow);
            DataTemplate m_objTemplate = m_objDetailsPresenter.ContentTemplate;
            TextBox txtCaseName = (TextBox)m_objTemplate.FindName("txtCaseName", m_objDetailsPresenter);

            txtCaseName.Text = m_objDetail.m_strCaseName;

            m_objRow.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Closes the details of the row whose CaseVo sits in the toggle button's Tag, without
        /// touching the text.
        /// </summary>
        private void btnCancel_Click1(object sender, RoutedEventArgs e)
        {
            ToggleButton m_objButton = sender as ToggleButton;
            CaseVo m_objDetail = m_objButton.Tag as CaseVo;
            var m_objRow = dgDataSetVsDataElement.ItemContainerGenerator.ContainerFromItem(m_objDetail) as DataGridRow;

            m_objRow.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Depth-first search returning the first descendant of type childItem, or null if none.
        /// Each child is tested and then its subtree is searched before the next sibling, so a
        /// match deep under the first child wins over a direct match at the second.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            // Search immediate children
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
        /// Resets the form to an empty add. Clearing cbxGroup gives a null selection, which
        /// cbxGroup_SelectionChanged ignores, so cbxDataElement keeps the last group filter until a
        /// group is picked again.
        /// </summary>
        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
        {
            cbxDataSet.SelectedIndex =  -1;
            // Clearing the tag drops any RID left by an earlier edit.
            cbxDataSet.Tag = null;
            cbxGroup.SelectedIndex = -1;
            txtNID.Text = "";
            if(cbxDataElement.Items.Count >0)
            {
                cbxDataElement.SelectedIndex = -1;
            }
            gridAdd.Visibility = Visibility.Visible;
            blnIsNew = true;
        }

        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
        {
            gridAdd.Visibility = Visibility.Collapsed;
        }

        private void btnCanelAdd_Click(object sender, RoutedEventArgs e)
        {
            gridAdd.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Validates the form, checks duplicates, saves, then updates the bound list. The four
        /// required fields are checked in order and only the first missing one is reported; these
        /// early returns leave the form open.
        /// </summary>
        private void btnAddOk_Click(object sender, RoutedEventArgs e)
        {
            if (cbxDataSet.SelectedValue == null)
            {
                MessageBox.Show("请选择数据集。");
                return;
            }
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
            if (txtNID.Text.Trim() == "")
            {
                MessageBox.Show("请输入内部标识码。");
                txtNID.Focus();
                return;
            }

            clsEmrDataStandardsMoudel dicSet = cbxDataSet.SelectedItem as clsEmrDataStandardsMoudel;
            // Selecting the form's data set on the left reloads the grid with that set's mappings.
            dgDataSet.SelectedItem = dicSet;
            clsEmrDataStandardsMoudel dic = cbxGroup.SelectedItem as clsEmrDataStandardsMoudel;
            GroupVsDataElementVo dataElementVo = cbxDataElement.SelectedItem as GroupVsDataElementVo;

            clsDataSetVsDataElementVo objBBVo = new clsDataSetVsDataElementVo();

            objBBVo.m_strDataSetCode = dicSet.m_strCode;
            objBBVo.m_strDataElementCode = dataElementVo.m_strDataElementCode;
            objBBVo.m_strDataElementName = dataElementVo.m_strDataElementName;
            objBBVo.m_strGroupCode = dic.m_strCode;
            objBBVo.m_strGroupName = dic.m_strName;
            objBBVo.m_strDataElementIdentifier = txtNID.Text.Trim();

          
            if (!blnIsNew)
            {
                objBBVo.m_strRID_vchr = cbxDataSet.Tag as string;
            }
            // Read after the reload triggered above, so the duplicate checks and later list
            // updates use the chosen set's mappings; if that set was already selected no reload
            // happens and the current list is used. The checks see every loaded row, including
            // ones the keyword filter hides.
            ObservableCollection<DataSetVsDataElementVo> m_objDataSource = dgDataSetVsDataElement.ItemsSource as ObservableCollection<DataSetVsDataElementVo>;

            // Rows with the same internal identifier, and rows with the same data set, group and
            // element codes; both compare case-sensitively.
            List<DataSetVsDataElementVo> sameQueryidentifier = m_objDataSource.Where(t => string.Compare(objBBVo.m_strDataElementIdentifier, t.m_strDataElementIdentifier) == 0).ToList();
            List<DataSetVsDataElementVo> samequeryName = m_objDataSource.Where(t => string.Compare(objBBVo.m_strDataSetCode, t.m_strDataSetCode) == 0 && string.Compare(objBBVo.m_strGroupCode, t.m_strGroupCode) == 0 && string.Compare(objBBVo.m_strDataElementCode, t.m_strDataElementCode) == 0).ToList();
            int oldnamecount = sameQueryidentifier.Count();
            int oldQueryototalcount = samequeryName.Count();
            #region 判断是否存在相同标识码和名字的数据，如果存在提示并退出保存
            // Adding: any match in either list blocks the save.
            if (blnIsNew)
            {

                //判断标识码是否存在
                if (oldnamecount > 0)
                {
                    System.Windows.MessageBox.Show(string.Format("内部识别码‘{0}’已存在！", objBBVo.m_strDataElementIdentifier), "提示", MessageBoxButton.OK
                        );
                    return;
                }
                if (oldQueryototalcount > 0)
                {
                    System.Windows.MessageBox.Show(string.Format("数据集‘{0}’与数据元‘{1}’已存在！", objBBVo.m_strDataSetCode, objBBVo.m_strDataElementCode), "提示", MessageBoxButton.OK
                        );
                    return;
                }
            }
            else
            {
                // Editing: the record itself may be the one match. Two or more matches always
                // block; exactly one blocks only when its RID differs from the edited RID.
                // Example: editing r1 and keeping its identifier finds only r1 and passes, while
                // taking r2's identifier finds r2 and is rejected.
                if (oldnamecount > 1)//如果标识码存在且id不同
                {
                    System.Windows.MessageBox.Show(string.Format("内部识别码‘{0}’已存在！", objBBVo.m_strDataElementIdentifier), "提示", MessageBoxButton.OK
                    );
                    return;
                }
                else if (oldnamecount == 1)
                {
                    DataSetVsDataElementVo sameQuery = sameQueryidentifier.FirstOrDefault();
                    if (string.Compare(sameQuery.m_strRID, objBBVo.m_strRID_vchr) != 0)
                    {
                        System.Windows.MessageBox.Show(string.Format("内部识别码‘{0}’已存在！", objBBVo.m_strDataElementIdentifier), "提示", MessageBoxButton.OK
                 );
                        return;
                    }
                }

                // Same rule for the data set, group and element triple.
                if (oldQueryototalcount > 1)
                {
                    System.Windows.MessageBox.Show(string.Format("数据集‘{0}’与数据元‘{1}’已存在！", objBBVo.m_strDataSetCode, objBBVo.m_strDataElementCode), "提示", MessageBoxButton.OK
                        );
                    return;
                }
                else if (oldQueryototalcount == 1)
                {
                    DataSetVsDataElementVo samequerye = samequeryName.FirstOrDefault();
                    if (string.Compare(samequerye.m_strRID, objBBVo.m_strRID_vchr) != 0)
                    {
                        System.Windows.MessageBox.Show(string.Format("数据集‘{0}’与数据元‘{1}’已存在！", objBBVo.m_strDataSetCode, objBBVo.m_strDataElementCode), "提示", MessageBoxButton.OK
                 );
                        return;
                    }
                }
            }

            #endregion

            // Both domain calls take the VO by ref; a positive result is treated as success.
            long lngRes = -1;
            if(blnIsNew)
            {
                lngRes = m_objDomain.m_lngAddDataSetVsDataElement(ref objBBVo);
            }
            else
            {
                lngRes = m_objDomain.m_lngUpdateDataSetVsDataElement(ref objBBVo);
            }

            // The RID is checked after the call: for an add the code expects the domain call to
            // have filled it, for an edit it came from cbxDataSet.Tag. Without one the bound list
            // is left unchanged.
            if(string.IsNullOrEmpty(objBBVo.m_strRID_vchr))
            {
                MessageBox.Show("关系id获取异常");
            }
            else
            {
                if (lngRes > 0)
                {
                    if (blnIsNew)
                    {
                        DataSetVsDataElementVo Vo = new DataSetVsDataElementVo()
                        {

                            m_strRID = objBBVo.m_strRID_vchr,
                            m_strDataSetCode = objBBVo.m_strDataSetCode,
                            m_strGroupCode = objBBVo.m_strGroupCode,
                            m_strGroupName = objBBVo.m_strGroupName,
                            m_strDataElementCode = objBBVo.m_strDataElementCode,
                            m_strDataElementName = objBBVo.m_strDataElementName,
                            m_strDataElementIdentifier = objBBVo.m_strDataElementIdentifier
                        };

                        // The new row gets no m_intGroup value, so it stays outside the banding
                        // computed at load.
                        m_objDataSource.Add(Vo);
                    }
                    else
                    {
                       

                        // Rows are matched by RID; if the edit moved the record to another data
                        // set, it is not in the reloaded collection and nothing is updated here.
                        DataSetVsDataElementVo model = m_objDataSource.Where(c => c.m_strRID == objBBVo.m_strRID_vchr).FirstOrDefault();
                        if (model != null)
                        {
                            model.m_strDataSetCode = objBBVo.m_strDataSetCode;
                            model.m_strGroupCode = objBBVo.m_strGroupCode;
                            model.m_strGroupName = objBBVo.m_strGroupName;
                            model.m_strDataElementCode = objBBVo.m_strDataElementCode;
                            model.m_strDataElementName = objBBVo.m_strDataElementName;
                            model.m_strDataElementIdentifier = objBBVo.m_strDataElementIdentifier;
                        }
                    }
                }
            }
           
            // Reached after every save attempt, so the form closes even when the result is not
            // positive or the RID is missing.
            gridAdd.Visibility = Visibility.Collapsed;
            
        }

        

        /// <summary>
        /// Asks for confirmation first; ShowDialog returns a nullable bool, so only an explicit
        /// false cancels. On a positive result the row with the same RID is removed from the bound
        /// list without a reload.
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            dlgDelete dlgResult = new dlgDelete();
            if (dlgResult.ShowDialog() == false) return;

            Button m_objButton = sender as Button;
            DataSetVsDataElementVo dataVo = m_objButton.Tag as DataSetVsDataElementVo;

            // The delete VO carries the RID, element and group fields but not the data set code.
            clsDataSetVsDataElementVo modle = new clsDataSetVsDataElementVo();
            modle.m_strRID_vchr = dataVo.m_strRID;
            modle.m_strDataElementCode = dataVo.m_strDataElementCode;
            modle.m_strDataElementName = dataVo.m_strDataElementName;
            modle.m_strGroupCode = dataVo.m_strGroupCode;
            modle.m_strGroupName = dataVo.m_strGroupName;

            long lngRes = m_objDomain.m_lngDeleteDataSetVsDataElement(modle);

            if (lngRes > 0)
            {
                ObservableCollection<DataSetVsDataElementVo> m_objDataSource = dgDataSetVsDataElement.ItemsSource as ObservableCollection<DataSetVsDataElementVo>;
                DataSetVsDataElementVo model =m_objDataSource.Where(c => c.m_strRID == dataVo.m_strRID).FirstOrDefault();
                if (model != null)
                {
                    m_objDataSource.Remove(model);
                }
            }
        }

        /// <summary>
        /// Reuses the cancel handler, which reads neither argument, so the nulls are never used.
        /// </summary>
        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            btnCanelAdd_Click(null, null);
        }
        /// <summary>
        /// Loads the mappings for the newly selected data set; a null selection or an empty code
        /// leaves the grid as it is.
        /// </summary>
        private void dgDataSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            clsEmrDataStandardsMoudel dicSet = dgDataSet.SelectedItem as clsEmrDataStandardsMoudel;
            if (dicSet == null)
                return;
            if (dicSet.m_strCode == "")
                return;
            m_mthLoadData(dicSet.m_strCode);
        }

        /// <summary>
        /// Installs dataFilter on cbxDataElement's default view and refreshes it; a null selection
        /// or an empty code returns early and keeps whatever filter was set before.
        /// </summary>
        private void cbxGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            clsEmrDataStandardsMoudel itemMoudel = cbxGroup.SelectedItem as clsEmrDataStandardsMoudel;
            if (itemMoudel == null)
            {
                return;
            }
            string id = itemMoudel.m_strCode;

            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            ObservableCollection<GroupVsDataElementVo> m_objDataSource = cbxDataElement.ItemsSource as ObservableCollection<GroupVsDataElementVo>;
            ICollectionView view = CollectionViewSource.GetDefaultView(cbxDataElement.ItemsSource);
            view.Filter = dataFilter;
            view.Refresh();

        }
        /// <summary>
        /// Reads cbxGroup's current selection on each call and keeps only elements whose group code
        /// compares equal to it, so refreshing the view is enough to follow a newly chosen group.
        /// </summary>
        private bool dataFilter(object obj)
        {
            clsEmrDataStandardsMoudel dicSet = cbxGroup.SelectedItem as clsEmrDataStandardsMoudel;
            GroupVsDataElementVo dataElementVo = (GroupVsDataElementVo)obj;
           
            return dataElementVo.m_strGroupCode.CompareTo(dicSet.m_strCode) == 0;
          
        }
    }
}
