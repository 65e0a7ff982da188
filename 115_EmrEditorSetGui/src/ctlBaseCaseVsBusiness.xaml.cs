/*
 * Maintains the links between base templates and business activity codes. m_mthLoadData0 fills the
 * two selection combo boxes, and m_mthLoadData fills the grid and attaches a keyword filter to it.
 * Add and edit share one panel (gridAdd). The blnIsNew field and the RID kept in cbxBaseCase.Tag
 * carry the mode from PopUpAddButton_Checked or btnEdit_Click to btnAddOk_Click, which checks for
 * duplicates against the grid's collection before saving. Every save or delete goes through
 * clsCaseDomain and then reloads the whole grid.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 类名：ctlBaseCaseVsBusiness
    /// 类功能描述:模板与业务活动编码的配置控件
    /// </summary>
    public partial class ctlBaseCaseVsBusiness : UserControl
    {
        /// <summary>
        /// 模板数据访问类
        /// </summary>
        clsCaseDomain m_objDomain;

        /// <summary>
        /// The constructor loads no data; the owner must call m_mthLoadData0 and m_mthLoadData
        /// before the lists and grid show anything.
        /// </summary>
        public ctlBaseCaseVsBusiness()
        {
            InitializeComponent();
            m_objDomain = new clsCaseDomain();
        }

        /// <summary>
        /// 数据标准维护界面数据加载方法
        /// </summary>
        /// <param name="strDataType">3,4</param>
        private void m_mthLoadStandardsData(string strDataType)
        {
            clsTextBlockDomain objDomain = new clsTextBlockDomain();
            clsDataStandardsVO[] objArrVO = null;
            ObservableCollection<clsEmrDataStandardsMoudel> objBaseCase = new ObservableCollection<clsEmrDataStandardsMoudel>();
            ObservableCollection<clsEmrDataStandardsMoudel> objBusiness = new ObservableCollection<clsEmrDataStandardsMoudel>();

            // A single query fetches both kinds of standard; the loop below splits them by
            // m_intType: type 3 goes to the business-activity list, type 4 to the base-template
            // list, and any other type is dropped.
            objDomain.m_lngGetDataStandards(strDataType, out objArrVO);

            if (objArrVO != null && objArrVO.Length > 0)
            {
                foreach (clsDataStandardsVO subStandardsvo in objArrVO)
                {
                    if (subStandardsvo.m_intType == 3)
                    {
                        clsEmrDataStandardsMoudel objDataStandards = new clsEmrDataStandardsMoudel(subStandardsvo);
                        objBusiness.Add(objDataStandards);
                    }
                    else if (subStandardsvo.m_intType == 4)
                    {
                        clsEmrDataStandardsMoudel objDataStandards = new clsEmrDataStandardsMoudel(subStandardsvo);
                        objBaseCase.Add(objDataStandards);
                    }
                }

                // Both combo boxes are reassigned only when the query returned rows, so an empty
                // result leaves whatever lists they already had.
                cbxBaseCase.ItemsSource = objBaseCase;
                cbxBusinessCode.ItemsSource = objBusiness;
            }
        }


        public void m_mthLoadData0()
        {
            // Requests types 3 and 4 together, matching the split done in m_mthLoadStandardsData.
            m_mthLoadStandardsData("3,4");
        }
        /// <summary>
        /// 加载数据到控件
        /// </summary>
        public void m_mthLoadData()
        {
            // A new collection is built on every load, so selection flags on the old rows are lost
            // whenever the grid is reloaded after an edit or delete.
            ObservableCollection<BaseCaseVsBuisnessVo> objSource = new ObservableCollection<BaseCaseVsBuisnessVo>();
            clsBaseCaseVsBusinessVO[] objArrVO = null;

            m_objDomain.m_lngGetBaseCaseVsBusiList(out objArrVO);

            // strBaseCodeTemp holds the base-template code of the current run of rows, and
            // intGroup holds the 0/1 group of that run.
            string strBaseCodeTemp = string.Empty;
            int intGroup =0;
           
            if (objArrVO != null && objArrVO.Length > 0)
            {
                // Rows alternate between group 0 and 1 each time the base-template code changes.
                // For example, codes A, A, B, C get groups 0, 0, 1, 0. Rows with the same code
                // only share a group when they arrive next to each other.
                foreach (clsBaseCaseVsBusinessVO subBBvo in objArrVO)
                {
                    BaseCaseVsBuisnessVo objVo = new BaseCaseVsBuisnessVo();
                    // Only the first row (or rows while the remembered code is still empty) starts
                    // a run; that row keeps the default group 0.
                    if (string.IsNullOrEmpty(strBaseCodeTemp))
                    {
                        strBaseCodeTemp = subBBvo.m_strBaseCaseCode;//赋值
                        intGroup = 0;
                    }
                    else
                    {
                        if (strBaseCodeTemp == subBBvo.m_strBaseCaseCode)
                        {
                            objVo.m_intGroup = intGroup;
                        }
                        else
                        {
                            strBaseCodeTemp = subBBvo.m_strBaseCaseCode;//赋值
                            // The group flips between 0 and 1 on each code change, and the new
                            // value is stored so that following rows with the same code inherit
                            // it.
                            if (intGroup == 0)
                            {
                                objVo.m_intGroup = 1;
                                intGroup = 1;
                            }
                            else
                            {
                                objVo.m_intGroup = 0;
                                intGroup = 0;
                            }
                        }
                    }

                    objVo.m_strRID = subBBvo.m_strRID_vchr;
                    objVo.m_strBaseCaseCode = subBBvo.m_strBaseCaseCode;
                    objVo.m_strBaseCaseName = subBBvo.m_strBaseCaseName;
                    objVo.m_strBusinessActivityCode = subBBvo.m_strBusinessActivityCode;
                    objVo.m_strBusinessActivityName = subBBvo.m_strBusinessActivityName;

                    objSource.Add(objVo);
                }
            }

            dgBaseCaseVsBusiness.ItemsSource = objSource;

            // The filter goes on the default view of the new collection; because every load
            // creates a new collection, it has to be attached again each time.
            CollectionView view = CollectionViewSource.GetDefaultView(dgBaseCaseVsBusiness.ItemsSource) as CollectionView;
            view.Filter = m_blnFilter;
        }


        /// <summary>
        /// 数据访问过滤
        /// </summary>
        /// <param name="p_objData"></param>
        /// <returns></returns>
        private bool m_blnFilter(object p_objData)
        {
            // The keyword is read each time the view evaluates a row, so typing alone changes
            // nothing until the view is refreshed by Enter or the search button.
            string strKey = txtkeyWord.Text.Trim();
            if (string.IsNullOrEmpty(strKey))
            {
                return true;
            }

            if (p_objData != null && p_objData is BaseCaseVsBuisnessVo)
            {
                BaseCaseVsBuisnessVo obj = p_objData as BaseCaseVsBuisnessVo;

                // A row is kept if the keyword appears, ignoring case, anywhere in any of the four
                // code or name fields; for example, the key "ab" matches a code "XAB1".
                return (obj.m_strBaseCaseCode.IndexOf(strKey, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        obj.m_strBaseCaseName.IndexOf(strKey, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        obj.m_strBusinessActivityCode.IndexOf(strKey, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                        obj.m_strBusinessActivityName.IndexOf(strKey, StringComparison.CurrentCultureIgnoreCase) >= 0);
            }

            // Once a keyword is set, any item that is not a BaseCaseVsBuisnessVo is hidden.
            return false;
        }


        private void txtkeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Refresh re-runs m_blnFilter over every row with the current keyword.
                CollectionViewSource.GetDefaultView(dgBaseCaseVsBusiness.ItemsSource).Refresh();
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            CollectionViewSource.GetDefaultView(dgBaseCaseVsBusiness.ItemsSource).Refresh();
        }

        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            // The loop walks the source collection rather than the filtered view, so Select All
            // also marks rows that the keyword currently hides.
            ObservableCollection<BaseCaseVsBuisnessVo> objSource = dgBaseCaseVsBusiness.ItemsSource as ObservableCollection<BaseCaseVsBuisnessVo>;

            if (objSource != null)
            {
                foreach (BaseCaseVsBuisnessVo objVo in objSource)
                {
                    objVo.m_blnIsSelect = true;
                }
            }
        }

        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            ObservableCollection<BaseCaseVsBuisnessVo> objSource = dgBaseCaseVsBusiness.ItemsSource as ObservableCollection<BaseCaseVsBuisnessVo>;

            if (objSource != null)
            {
                foreach (BaseCaseVsBuisnessVo objVo in objSource)
                {
                    objVo.m_blnIsSelect = false;
                }
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox objBox = (CheckBox)sender;
            CaseVo objVo = objBox.Tag as CaseVo;

            // Toggles rather than sets the flag of the object held in the box's Tag.
            objVo.m_blnIsSelect = !objVo.m_blnIsSelect;
        }
         
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            BaseCaseVsBuisnessVo objVo = btn.Tag as BaseCaseVsBuisnessVo;

            cbxBaseCase.SelectedValue = objVo.m_strBaseCaseCode;
            // The RID of the row being edited is kept on the combo box's Tag, and btnAddOk_Click
            // reads it back when blnIsNew is false.
            cbxBaseCase.Tag = objVo.m_strRID;
            cbxBusinessCode.SelectedValue = objVo.m_strBusinessActivityCode;

            gridAdd.Visibility = Visibility.Visible;
            blnIsNew = false;
        }

        /// <summary>
        /// 编辑OK 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            CaseVo vo = btn.Tag as CaseVo;

            // The pattern is: find the row container for the Tag object, search it for its details
            // presenter, and look up the named TextBox inside that presenter's template.
            DataGridRow objRow = dgBaseCaseVsBusiness.ItemContainerGenerator.ContainerFromItem(vo) as DataGridRow;

            DataGridDetailsPresenter objpre = FindVisualChild<DataGridDetailsPresenter>(objRow);
            DataTemplate objTmp = objpre.ContentTemplate;
            TextBox txtCaseName = (TextBox)objTmp.FindName("txtCaseName", objpre);

            // Only the case name comes from the edited text; the ID and time-limit fields are
            // copied unchanged from the row object.
            clsCaseVO objCaseVo = new clsCaseVO();
            objCaseVo.m_strCaseID = vo.m_strCaseID;
            objCaseVo.m_strCaseName = txtCaseName.Text.Trim();
            objCaseVo.m_strTimeLimitID = vo.m_strLimitID;
            objCaseVo.m_strTimeLimitName = vo.m_strLimitName;

            m_objDomain.m_lngUpdateCase(objCaseVo);

            // The reload replaces the grid's collection; the row container found above is then
            // collapsed.
            m_mthLoadData();
            objRow.DetailsVisibility = Visibility.Collapsed;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            CaseVo vo = btn.Tag as CaseVo;

            DataGridRow objRow = dgBaseCaseVsBusiness.ItemContainerGenerator.ContainerFromItem(vo) as DataGridRow;

            DataGridDetailsPresenter objpre = FindVisualChild<DataGridDetailsPresenter>(objRow);
            DataTemplate objTmp = objpre.ContentTemplate;
            TextBox txtCaseName = (TextBox)objTmp.FindName("txtCaseName", objpre);
            // Cancel puts the row object's stored name back into the text box, discarding the
            // typed change.
            txtCaseName.Text = vo.m_strCaseName;

            objRow.DetailsVisibility = Visibility.Collapsed;
        }

        private void btnCancel_Click1(object sender, RoutedEventArgs e)
        {
            ToggleButton btn = sender as ToggleButton;
            CaseVo vo = btn.Tag as CaseVo;

            DataGridRow objRow = dgBaseCaseVsBusiness.ItemContainerGenerator.ContainerFromItem(vo) as DataGridRow;

            objRow.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Depth-first, pre-order search: each child is tested before its descendants, so the first
        /// match found in visual-tree order is returned, or null if the subtree has none.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            // 搜索可视化树，以求寻找项模板的根元素。 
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

        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
        {
            //清空数据
            cbxBaseCase.SelectedIndex = -1;
            // The RID is cleared along with the selections so that no RID from an earlier edit
            // carries into a new record.
            cbxBaseCase.Tag = null;
            cbxBusinessCode.SelectedIndex = -1;

            gridAdd.Visibility = Visibility.Visible;
            // Marks the shared panel as being in add mode for btnAddOk_Click.
            blnIsNew = true;
        }

        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
        {
            // Only hides the panel; the combo selections and blnIsNew stay as they were until the
            // next add or edit.
            gridAdd.Visibility = Visibility.Collapsed;
        }

        private void btnCanelAdd_Click(object sender, RoutedEventArgs e)
        {
            gridAdd.Visibility = Visibility.Collapsed;
        }

        private void btnAddOk_Click(object sender, RoutedEventArgs e)
        {
            // A base template is required before a business code, and each missing choice stops
            // the save with its own message.
            if (cbxBaseCase.SelectedValue == null)
            {
                MessageBox.Show("请选择基础模板。");
                return;
            }

            if (cbxBusinessCode.SelectedValue == null)
            {
                MessageBox.Show("请选择业务活动编码。");
                return;
            }

            // The codes and names saved come from the selected list items, not from the row that
            // started the edit.
            clsEmrDataStandardsMoudel objBase = cbxBaseCase.SelectedItem as clsEmrDataStandardsMoudel;
            clsEmrDataStandardsMoudel objBusiCode = cbxBusinessCode.SelectedItem as clsEmrDataStandardsMoudel;

            clsBaseCaseVsBusinessVO objBBVo = new clsBaseCaseVsBusinessVO();
            objBBVo.m_strBaseCaseCode = objBase.m_strCode;
            objBBVo.m_strBaseCaseName = objBase.m_strName;
            objBBVo.m_strBusinessActivityCode = objBusiCode.m_strCode;
            objBBVo.m_strBusinessActivityName = objBusiCode.m_strName;
            // New links carry no RID; an edit sends the RID stored by btnEdit_Click so the domain
            // can update that record.
            if (!blnIsNew)
            {
                objBBVo.m_strRID_vchr = cbxBaseCase.Tag as string;
            }

            ObservableCollection<BaseCaseVsBuisnessVo> objSource = dgBaseCaseVsBusiness.ItemsSource as ObservableCollection<BaseCaseVsBuisnessVo>;

            // The duplicate check runs over the whole loaded collection, not just the filtered
            // view, using a case-sensitive comparison of both codes.
            var objList = objSource.Where(t => string.Compare(objBBVo.m_strBaseCaseCode, t.m_strBaseCaseCode) == 0 && string.Compare(objBBVo.m_strBusinessActivityCode, t.m_strBusinessActivityCode) == 0).ToList();

            int intCount = objList.Count();
            // In add mode, any existing pair with the same two codes blocks the save.
            if (blnIsNew)
            {
                if (intCount > 0)
                {
                    MessageBox.Show(string.Format("基础模板‘{0}’与业务活动编码‘{1}’的关系已存在！", objBBVo.m_strBaseCaseName, objBBVo.m_strBusinessActivityName), "提示", MessageBoxButton.OK);
                    return;
                }
            }
            else
            {
                // In edit mode, one match is allowed only if it is the record being edited. For
                // example, editing RID r1 to a pair already held by r2 is rejected, while saving
                // r1 unchanged passes.
                if (intCount > 1)
                {
                    MessageBox.Show(string.Format("基础模板‘{0}’与业务活动编码‘{1}’的关系已存在！", objBBVo.m_strBaseCaseName, objBBVo.m_strBusinessActivityName), "提示", MessageBoxButton.OK);
                    return;
                }
                else if (intCount == 1)
                {
                    //判断RID是否一致
                    if (string.Compare(objList.FirstOrDefault().m_strRID, objBBVo.m_strRID_vchr) != 0)
                    {
                        MessageBox.Show(string.Format("基础模板‘{0}’与业务活动编码‘{1}’的关系已存在！", objBBVo.m_strBaseCaseName, objBBVo.m_strBusinessActivityName), "提示", MessageBoxButton.OK);
                        return;
                    }
                }
            }

            if (blnIsNew)
            {
                m_objDomain.m_lngAddBaseCaseVsBusiness(objBBVo);
            }
            else
            {
                m_objDomain.m_lngUpdateBaseCaseVsBusiness(objBBVo);
            }

            // The grid is rebuilt from the domain after the save rather than patched, so grouping
            // and filtering are applied again.
            m_mthLoadData();
            gridAdd.Visibility = Visibility.Collapsed;
        }




        /// <summary>
        /// Defaults to add mode; PopUpAddButton_Checked sets it to true and btnEdit_Click sets it
        /// to false.
        /// </summary>
        private bool blnIsNew = true;

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            Emr.EditorSet.Gui.CommonControl.dlgDelete objDel = new Emr.EditorSet.Gui.CommonControl.dlgDelete();
            // The delete goes ahead unless the confirmation dialog returns false.
            if (objDel.ShowDialog() == false)
            {
                return;
            }

            Button btn = sender as Button;
            BaseCaseVsBuisnessVo objVo = btn.Tag as BaseCaseVsBuisnessVo;

            // All fields of the row are copied into the domain object, with the RID identifying
            // which link to delete.
            clsBaseCaseVsBusinessVO objBBVo = new clsBaseCaseVsBusinessVO();
            objBBVo.m_strRID_vchr = objVo.m_strRID;
            objBBVo.m_strBaseCaseCode = objVo.m_strBaseCaseCode;
            objBBVo.m_strBaseCaseName = objVo.m_strBaseCaseName;
            objBBVo.m_strBusinessActivityCode = objVo.m_strBusinessActivityCode;
            objBBVo.m_strBusinessActivityName = objVo.m_strBusinessActivityName;

            m_objDomain.m_lngDeleteBaseCaseVsBusiness(objBBVo);

            m_mthLoadData();
        }

        /// <summary>
        /// Clicking the image closes the add/edit panel without saving, the same as the cancel
        /// button.
        /// </summary>
        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            gridAdd.Visibility = Visibility.Collapsed;
        }


    }
}
