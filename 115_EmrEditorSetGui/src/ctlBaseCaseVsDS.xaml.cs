/*
 * Maintains links between base templates and data sets in a WPF grid. m_mthLoadData0 fills the two
 * pickers from data standards. m_mthLoadData reads all links through clsCaseDomain, wraps them as
 * BaseCaseVsDataSetVo rows with alternating m_intGroup values, and attaches a keyword filter to
 * the grid's default view. The add/edit panel gridAdd is shared: the new button and each row's
 * edit button set blnIsNew and prefill the pickers, then btnAddOk_Click checks the loaded rows for
 * duplicate pairs before adding or updating. Every add, update or delete reloads the whole list,
 * which replaces the grid's source collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 基础模板与数据集
    /// </summary>
    public partial class ctlBaseCaseVsDS : UserControl
    {
        public ctlBaseCaseVsDS()
        {
            InitializeComponent();
            m_objDomain = new clsCaseDomain();
        }

        #region   内部变量
        /// <summary>
        /// Shared by every handler that reads or writes links; it is created in the constructor, so
        /// it exists before any load.
        /// </summary>
        private clsCaseDomain m_objDomain;
        #endregion
        #region 私有方法
        /// <summary>
        /// Fetches data standards of the requested types and splits them by m_intType: type 4 feeds
        /// the base template picker, type 5 feeds the data set picker, and any other type is
        /// dropped.
        /// </summary>
        private void  m_mthLoadStandardsData(string strDataType)
        {

            clsTextBlockDomain objTxtDoamain = new clsTextBlockDomain();
            clsDataStandardsVO[] _objTypeVOs = null;
            ObservableCollection<clsEmrDataStandardsMoudel> _baseCaseList = new ObservableCollection<clsEmrDataStandardsMoudel>();
            ObservableCollection<clsEmrDataStandardsMoudel> _dsCodeList = new ObservableCollection<clsEmrDataStandardsMoudel>();
            objTxtDoamain.m_lngGetDataStandards(strDataType,out _objTypeVOs);
            if (_objTypeVOs != null && _objTypeVOs.Length>0)
            {
                 foreach (var item in _objTypeVOs)
                 {
                     if (item.m_intType==5)
                     {
                         clsEmrDataStandardsMoudel mode = new clsEmrDataStandardsMoudel(item);

                         _dsCodeList.Add(mode);
                     }
                     else if (item.m_intType==4)
                     {
                         clsEmrDataStandardsMoudel mode = new clsEmrDataStandardsMoudel(item);
                         _baseCaseList.Add(mode);
                     }
                }
                 // The sources are only replaced when something came back, so a null or empty
                 // result leaves the pickers' previous lists in place.
                 this.cbxBaseCase.ItemsSource = _baseCaseList;
                 this.cbxDSCode.ItemsSource = _dsCodeList;
            }
        }
         /// <summary>
         /// 数据元数据类型
         /// </summary>
        public void m_mthLoadData0()
        {
            // Requests both types in one call, as the comma-separated list that
            // m_mthLoadStandardsData passes on.
            this.m_mthLoadStandardsData("4,5");
        }
        #endregion
        #region//加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        public void m_mthLoadData()
        {
            // A fresh collection is built on each load rather than updating the old one.
            ObservableCollection<BaseCaseVsDataSetVo> _models = new ObservableCollection<BaseCaseVsDataSetVo>();
            clsBaseCaseVsDSVO[] m_objAllVos = null;

            m_objDomain.m_lngGetBaseCaseVsDSList(out m_objAllVos);
            // reltvid holds the previous row's base case code and groupnum that row's group.
            // m_intGroup flips between 0 and 1 each time the code changes, so rows in a run share
            // a value: for codes A, A, B, C, C the groups are 0, 0, 1, 0, 0.
            string reltvid = string.Empty;
            int groupnum = 0;
            if (m_objAllVos != null && m_objAllVos.Length > 0)
            {
                foreach (var item in m_objAllVos)
                {
                    BaseCaseVsDataSetVo model = new BaseCaseVsDataSetVo();
                    if (string.IsNullOrEmpty(reltvid))
                    {
                        // The first row keeps the default group 0. An empty code leaves reltvid
                        // empty, so the next row is treated as the first again and restarts at
                        // group 0.
                        reltvid = item.m_strBaseCaseCode;
                        groupnum = 0;
                    }
                    else if (reltvid == item.m_strBaseCaseCode)
                    {
                        model.m_intGroup = groupnum;
                    }
                    else
                    {
                        reltvid = item.m_strBaseCaseCode;
                        if (groupnum == 0)
                        {
                            model.m_intGroup = 1;
                            groupnum = 1;
                        }
                        else
                        {
                            model.m_intGroup = 0;
                            groupnum = 0;
                        }
                    }
                    model.m_strRID = item.m_strRID_vchr;
                    model.m_strBaseCaseCode = item.m_strBaseCaseCode;
                    model.m_strBaseCaseName = item.m_strBaseCaseName;
                    model.m_strDataSetCode = item.m_strDataSetCode;
                    model.m_strDataSetName = item.m_strDataSetName;
                    _models.Add(model);
                }
            }
            // Assigning a new collection also gives it a new default view, so the filter must be
            // attached again on every load; without this, the keyword search would stop applying
            // after a save or delete.
            this.dgBaseCaseVsDS.ItemsSource = _models;
            var dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.dgBaseCaseVsDS.ItemsSource) as System.Windows.Data.CollectionView;
            dataView.Filter = m_blnFilter;
        }
        /// <summary>
        /// Keeps every row when the trimmed keyword is empty. Otherwise it keeps a row when the
        /// keyword occurs, ignoring case in the current culture, in the base template code or name
        /// or in the data set code or name. Items of other types are dropped. The filter reads
        /// txtkeyWord when it runs, so a new keyword only takes effect when the view is refreshed.
        /// </summary>
        private bool m_blnFilter(object p_objData)
        {
            var strkyWord = txtkeyWord.Text.Trim();
            if (string.IsNullOrEmpty(strkyWord)) return true;
            if (p_objData != null && p_objData is BaseCaseVsDataSetVo)
            {
                BaseCaseVsDataSetVo caseVo = p_objData as BaseCaseVsDataSetVo;
                return caseVo.m_strBaseCaseCode.IndexOf(strkyWord, System.StringComparison.CurrentCultureIgnoreCase) >= 0 || caseVo.m_strBaseCaseName.IndexOf(strkyWord, System.StringComparison.CurrentCultureIgnoreCase) >=0
                    || caseVo.m_strDataSetCode.IndexOf(strkyWord, System.StringComparison.CurrentCultureIgnoreCase) >= 0 ||  caseVo.m_strDataSetName.IndexOf(strkyWord, System.StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            return false;
        }
        #endregion
        #region 将ObservableCollection的IsSelected属性全部设置为选中

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            // Works on the whole source collection, so rows hidden by the keyword filter are
            // checked too; the cast yields null before the first load, and then nothing happens.
            var processItems = this.dgBaseCaseVsDS.ItemsSource as ObservableCollection<BaseCaseVsDataSetVo>;
            if (processItems != null)
            {
                foreach (var item in processItems)
                {
                    item.m_blnIsSelect = true;
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clears the flag on every row in the source, including rows that are filtered out of
            // view.
            var processItems = this.dgBaseCaseVsDS.ItemsSource as ObservableCollection<BaseCaseVsDataSetVo>;
            if (processItems != null)
            {
                foreach (var item in processItems)
                {
                    item.m_blnIsSelect = false;
                }
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            var ckb = (CheckBox)sender;
            var model = ckb.Tag as CaseVo;
            model.m_blnIsSelect = !model.m_blnIsSelect;
        }
        #endregion
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Puts the row's codes into both pickers and stores its record id in cbxBaseCase.Tag,
            // where btnAddOk_Click reads it back when blnIsNew is false.
            Button btn = sender as Button;
            var vo=btn.Tag as BaseCaseVsDataSetVo;
            this.cbxBaseCase.SelectedValue = vo.m_strBaseCaseCode;
            this.cbxBaseCase.Tag = vo.m_strRID;
            this.cbxDSCode.SelectedValue=vo.m_strDataSetCode;
            this.gridAdd.Visibility = Visibility.Visible;
            this.blnIsNew = false;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            var vo = btn.Tag as CaseVo;
            DataGridRow row = this.dgBaseCaseVsDS.ItemContainerGenerator.ContainerFromItem(vo) as DataGridRow;
            var details = FindVisualChild<DataGridDetailsPresenter>(row);
            var _stack = details.ContentTemplate;
            var _txtTypeName = (TextBox)_stack.FindName("txtCaseName", details);

            clsCaseVO m_objCaseVO = new clsCaseVO();
            m_objCaseVO.m_strCaseID = vo.m_strCaseID;
            m_objCaseVO.m_strCaseName = _txtTypeName.Text.Trim();
            m_objCaseVO.m_strTimeLimitID = vo.m_strLimitID;
            m_objCaseVO.m_strTimeLimitName = vo.m_strLimitName;
            this.m_objDomain.m_lngUpdateCase(m_objCaseVO);
            this.m_mthLoadData();
            row.DetailsVisibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            var vo = btn.Tag as CaseVo;
            DataGridRow row = this.dgBaseCaseVsDS.ItemContainerGenerator.ContainerFromItem(vo) as DataGridRow;
            var details = FindVisualChild<DataGridDetailsPresenter>(row);
            var _stack = details.ContentTemplate;
            var _txtTypeName = (TextBox)_stack.FindName("txtCaseName", details);
            _txtTypeName.Text = vo.m_strCaseName;
            row.DetailsVisibility = Visibility.Collapsed;
        }

        private void btnCancel_Click1(object sender, RoutedEventArgs e)
        {
            ToggleButton btn = sender as ToggleButton;
            var vo = btn.Tag as CaseVo;
            DataGridRow row = this.dgBaseCaseVsDS.ItemContainerGenerator.ContainerFromItem(vo) as DataGridRow;
            row.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Searches the visual tree depth-first: each child is tested before its own descendants.
        /// It returns the first match in that order, or null when there is none.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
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
        /// Chooses between add and update in btnAddOk_Click; the add button sets it true and a
        /// row's edit button sets it false, and both open the same panel.
        /// </summary>
        private bool blnIsNew=true;
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
        {
            // Clears both pickers and the stored id, so a new link starts empty and no id from an
            // earlier edit is carried over.
            this.cbxBaseCase.SelectedIndex = -1;
            this.cbxBaseCase.Tag = null;
            this.cbxDSCode.SelectedIndex = -1;
            this.gridAdd.Visibility = Visibility.Visible;
            blnIsNew = true;
        }

        /// <summary>
        /// Unchecking the add toggle hides the panel without clearing the pickers.
        /// </summary>
        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
        {
            this.gridAdd.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCanelAdd_Click(object sender, RoutedEventArgs e)
        {
            this.gridAdd.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddOk_Click(object sender, RoutedEventArgs e)
        {
            // Both pickers need a selection; otherwise a message is shown and nothing is saved.
            if(this.cbxBaseCase.SelectedValue==null)
            {
                MessageBox.Show("请选择基础模板。");
                return;
            }
            if(this.cbxDSCode.SelectedValue==null)
            {
                MessageBox.Show("请选择数据集。");
                return;
            }
            var _fstMode=this.cbxBaseCase.SelectedItem as clsEmrDataStandardsMoudel;
            var _dsMode=this.cbxDSCode.SelectedItem as clsEmrDataStandardsMoudel;
            var objBBVo=new clsBaseCaseVsDSVO();
            objBBVo.m_strBaseCaseCode=_fstMode.m_strCode;
            objBBVo.m_strBaseCaseName=_fstMode.m_strName;
            objBBVo.m_strDataSetCode = _dsMode.m_strCode;
            objBBVo.m_strDataSetName = _dsMode.m_strName;

            // Only an edit copies the record id from cbxBaseCase.Tag; a new link leaves it unset.
            if(!blnIsNew)
            {
                objBBVo.m_strRID_vchr = this.cbxBaseCase.Tag as string;
            }
            ObservableCollection<BaseCaseVsDataSetVo>  oldList=this.dgBaseCaseVsDS.ItemsSource as ObservableCollection<BaseCaseVsDataSetVo>;
            // Finds rows in the current source collection, including filtered-out ones, whose base
            // template code and data set code both match. The comparison is culture-sensitive and
            // case-sensitive.
            var temp = oldList.Where(t => string.Compare(objBBVo.m_strBaseCaseCode, t.m_strBaseCaseCode) == 0 && string.Compare(objBBVo.m_strDataSetCode, t.m_strDataSetCode) == 0).ToList();

            var tpcount=temp.Count();
            // A new link is rejected if any loaded row already has the pair. An edit is rejected
            // if two or more rows have it, or if the single match has a different id. A match on
            // the edited record's own id is allowed, so saving an edit without changing the pair
            // succeeds.
            if(blnIsNew)
            {
                if(tpcount>0)
                {
                    MessageBox.Show(string.Format("基础模板‘{0}’与数据集‘{1}’的关系已存在！", objBBVo.m_strBaseCaseName,objBBVo.m_strDataSetName),"提示", System.Windows.MessageBoxButton.OK);
                    return;
                }
            }   
            else
            {
                if( tpcount>1)
                {
                    MessageBox.Show(string.Format("基础模板‘{0}’与数据集‘{1}’的关系已存在！", objBBVo.m_strBaseCaseName, objBBVo.m_strDataSetName), "提示", System.Windows.MessageBoxButton.OK);
                    return;
                }
                else if(tpcount==1)
                {
                    if(string.Compare(temp.FirstOrDefault().m_strRID,objBBVo.m_strRID_vchr)!=0)
                    {
                        MessageBox.Show(string.Format("基础模板‘{0}’与数据集‘{1}’的关系已存在！", objBBVo.m_strBaseCaseName, objBBVo.m_strDataSetName), "提示", System.Windows.MessageBoxButton.OK);
                        return;
                    }
                }
            }
            if(blnIsNew)
            {
                this.m_objDomain.m_lngAddBaseCaseVsDataSet(objBBVo);
            }
            else
            {
                this.m_objDomain.m_lngUpdateBaseCaseVsDataSet(objBBVo);
            }
            // Reloading rebuilds the rows and groups from the store and reattaches the filter; the
            // panel is then hidden.
            this.m_mthLoadData();
            this.gridAdd.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            // Stops when the confirmation dialog returns false. Otherwise the row's id, codes and
            // names are passed to the delete call, and the list is reloaded.
            Emr.EditorSet.Gui.CommonControl.dlgDelete _win = new CommonControl.dlgDelete();
            if (_win.ShowDialog() == false) return;
            Button btn = sender as Button;
            var vo = btn.Tag as BaseCaseVsDataSetVo;
            var objBBVo = new clsBaseCaseVsDSVO();
            objBBVo.m_strRID_vchr = vo.m_strRID;
            objBBVo.m_strBaseCaseCode = vo.m_strBaseCaseCode;
            objBBVo.m_strBaseCaseName = vo.m_strBaseCaseName;
            objBBVo.m_strDataSetCode = vo.m_strDataSetCode;
            objBBVo.m_strDataSetName = vo.m_strDataSetName;
            this.m_objDomain.m_lngDeleteBaseCaseVsDataSet(objBBVo);
            this.m_mthLoadData();
        }

        /// <summary>
        /// Only Enter re-runs m_blnFilter over the current view; typing alone does not filter the
        /// rows.
        /// </summary>
        private void txtkeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                System.Windows.Data.CollectionViewSource.GetDefaultView(this.dgBaseCaseVsDS.ItemsSource).Refresh();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Re-applies the filter with whatever keyword is in the text box now.
            System.Windows.Data.CollectionViewSource.GetDefaultView(this.dgBaseCaseVsDS.ItemsSource).Refresh();
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only hides the add/edit panel, as btnCanelAdd_Click does; the pickers and blnIsNew
            // keep their values.
            this.gridAdd.Visibility = Visibility.Collapsed;
        }
    }
}
