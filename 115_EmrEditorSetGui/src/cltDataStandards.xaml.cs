/*
 * A user control with two linked grids. m_mthLoadData() fills dgBusiness with base-case to
 * business-activity pairs from clsCaseDomain and selects the first row.
 * dgBusiness_SelectionChanged then calls m_mthLoadData(string), which fills dgDataSetVsDataElement
 * with the data elements for the chosen base case. Both loaders tag rows with an alternating 0/1
 * m_intGroup per run of equal codes and attach a keyword filter to the grid's default collection
 * view; the search buttons and Enter key re-run those filters with Refresh.
 */
using Emr.EditorValueObject;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// cltDataStandards.xaml 的交互逻辑
    /// </summary>
    public partial class cltDataStandards : UserControl
    {
        /*操作数据类的对象*/
        clsCaseDomain m_objDomain;
        /// <summary>
        /// Empty until the first load, so the first selection with a non-empty base case code
        /// always triggers a load; afterwards it holds the code last passed to
        /// m_mthLoadData(string).
        /// </summary>
        private string strOldBaseCaseCode = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public cltDataStandards()
        {
            InitializeComponent();

            /*初始化*/
            m_objDomain = new clsCaseDomain();
            
        }

        /// <summary>
        /// Loads the left grid first, then hooks LoadingRow so that rows of the right grid are
        /// numbered as they are generated.
        /// </summary>
        public void m_mthLoadData()
        {
            m_mthLoadStandardsData();
            dgDataSetVsDataElement.LoadingRow += dgDataSetVsDataElement_LoadingRow;
        }
        private void dgDataSetVsDataElement_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the header shows a 1-based row number: the third row gets
            // 3.
            e.Row.Header = (e.Row.GetIndex() + 1);
        }
        /// <summary>
        /// 加载基础病例与业务活动对照数据
        /// </summary>
        private void m_mthLoadStandardsData()
        {
            var objlstModel = new ObservableCollection<BaseCaseVsBuisnessVo>();
            clsBaseCaseVsBusinessVO[] objArrTeachInfo = null;

            // The return value is ignored; a null or empty array just leaves the bound collection
            // empty.
            m_objDomain.m_lngGetBaseCaseVsBusiList(out objArrTeachInfo);
            string BaseCaseCode = string.Empty;
            int count = 0;
            if (objArrTeachInfo != null && objArrTeachInfo.Length > 0)
            {
                // Banding trace: base case codes A, A, B, C, C give m_intGroup 0, 0, 1, 0, 0. The
                // first row keeps the default 0, a repeated code copies count, and each change of
                // code flips count between 0 and 1. Runs depend only on adjacency, so rows of one
                // base case share a value only if they arrive next to each other.
                foreach (var item in objArrTeachInfo)
                {
                    var model = new BaseCaseVsBuisnessVo();
                    // An empty BaseCaseCode means no run has started yet; a row whose own code is
                    // empty leaves it empty, so the next row restarts the sequence at 0.
                    if (string.IsNullOrEmpty(BaseCaseCode))
                    {
                        BaseCaseCode = item.m_strBaseCaseCode;
                        count = 0;
                    }
                    else
                    {
                        if (BaseCaseCode == item.m_strBaseCaseCode)
                        {
                            model.m_intGroup = count;
                        }
                        else
                        {
                            BaseCaseCode = item.m_strBaseCaseCode;
                            if (count == 0)
                            {
                                model.m_intGroup = 1;
                                count = 1;
                            }
                            else
                            {
                                model.m_intGroup = 0;
                                count = 0;
                            }
                        }
                    }
                    model.m_strRID = item.m_strRID_vchr;
                    model.m_strBaseCaseCode = item.m_strBaseCaseCode;
                    model.m_strBaseCaseName = item.m_strBaseCaseName;
                    model.m_strBusinessActivityCode = item.m_strBusinessActivityCode;
                    model.m_strBusinessActivityName = item.m_strBusinessActivityName;
                    objlstModel.Add(model);
                }
            }
            
                // Binding happens even when no records came back, replacing any previous
                // collection.
                dgBusiness.ItemsSource = objlstModel;

                if (dgBusiness.Items.Count>0)
                {
                    // Selecting the first row lets dgBusiness_SelectionChanged fill the right grid
                    // for it without a user click.
                    dgBusiness.SelectedIndex = 0;
                }
                var view = CollectionViewSource.GetDefaultView(dgBusiness.ItemsSource) as CollectionView;
                // The filter belongs to the default view of this particular collection, so it has
                // to be attached again whenever ItemsSource is replaced; it reads txtkeyWord0 on
                // every evaluation.
                view.Filter = m_blnFilter0;

        }
        /// <summary>
        /// Because of Trim, input that is only whitespace counts as empty and keeps every row; a
        /// match can sit anywhere in a field, e.g. "ab" keeps a row whose name is "xABy".
        /// </summary>
        private bool m_blnFilter0(object p_objData)
        {
            //获取用户在textbox中输入的内容
            string strCondition = txtkeyWord0.Text.Trim();

            if (string.IsNullOrEmpty(strCondition))
                return true;
            else
            {
                if (p_objData != null && p_objData is BaseCaseVsBuisnessVo)
                {
                    //先转换成BaseCaseVsBuisnessVo
                    BaseCaseVsBuisnessVo objModuel = p_objData as BaseCaseVsBuisnessVo;

                    //将用户的输入和基础病例编码、名称，业务活动编码、名称进行不区分大小写匹配
                    //任何一个匹配上了方法返回true，否则返回false
                    return (objModuel.m_strBaseCaseCode.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0
                        || objModuel.m_strBaseCaseName.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0
                        || objModuel.m_strBusinessActivityCode.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0
                        || objModuel.m_strBusinessActivityName.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0);
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Builds a two-level tree. There is one root per distinct base case code, with NodeType 1
        /// and int_Level 0, shown as Name[Code]. Each root holds every business activity row with
        /// that code as a child with NodeType 2 and int_Level 2. Example: rows (A,x), (B,y), (A,z)
        /// give root A with children x and z, then root B with child y.
        /// </summary>
        private void m_mthBindTree(ObservableCollection<BaseCaseVsBuisnessVo> lstBaseCaseVsBuisness)
        {
            var Model_EMR_DAILY_COURSE_ALL = new ObservableCollection<cls_PropertyNodeItem>();

            using (var enumerator = lstBaseCaseVsBuisness.GetEnumerator())
            {

                while (enumerator.MoveNext())
                {
                    

                    var objBB = enumerator.Current;
                    // A root already made for this code got all its children on the code's first
                    // occurrence, so later rows with the same code are skipped.
                    var iniCounts = Model_EMR_DAILY_COURSE_ALL.Where(p => p.NodeId == objBB.m_strBaseCaseCode).Count();
                    if (iniCounts > 0) continue;
                    var nodesText = new cls_PropertyNodeItem() { DisplayName = objBB.m_strBaseCaseName+"["+objBB.m_strBaseCaseCode+"]", NodeId = objBB.m_strBaseCaseCode, NodeType = 1,
                   int_Level=0};

                    Model_EMR_DAILY_COURSE_ALL.Add(nodesText);
                    // Scans the whole input list, not only the rows after the current one, so
                    // children keep their input order wherever the code first appears.
                    var nodeMenus= lstBaseCaseVsBuisness.Where(s => s.m_strBaseCaseCode == objBB.m_strBaseCaseCode);
                    if (nodeMenus != null)
                    {
                        foreach (var itemMenu in nodeMenus)
                        {
                            var nodesIssue = new cls_PropertyNodeItem()
                            {
                                NodeId = itemMenu.m_strBusinessActivityCode,
                                DisplayName = itemMenu.m_strBusinessActivityName + "[" + itemMenu.m_strBusinessActivityCode + "]",
                                NodeType = 2,
                                int_Level = 2
                            };
                            nodesText.Children.Add(nodesIssue);
                        }
                    }
                }
            }
        }


        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Refresh re-runs m_blnFilter over every row. The right grid has an ItemsSource only
            // after a base case has been selected; before that nothing is refreshed.
            if (dgDataSetVsDataElement.ItemsSource != null)
                CollectionViewSource.GetDefaultView(dgDataSetVsDataElement.ItemsSource).Refresh();
        }

        private void txtkeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && dgDataSetVsDataElement.ItemsSource != null)
                CollectionViewSource.GetDefaultView(dgDataSetVsDataElement.ItemsSource).Refresh();
        }

        /// <summary>
        /// Returns early for no selection or an empty code; the comparison with strOldBaseCaseCode
        /// avoids reloading the right grid when the user moves between rows of the same base case.
        /// </summary>
        private void dgBusiness_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectModel = dgBusiness.SelectedItem as BaseCaseVsBuisnessVo;
            if (selectModel == null) return;
            if (selectModel.m_strBaseCaseCode=="") return;
            if (selectModel.m_strBaseCaseCode == strOldBaseCaseCode) return;
            m_mthLoadData(selectModel.m_strBaseCaseCode);
            // Recorded only after the load call returns, so the next selection is compared against
            // the code that was actually loaded.
            strOldBaseCaseCode = selectModel.m_strBaseCaseCode;
        }
        
        /// <summary>
        /// Replaces the right grid's contents with the data elements for one base case, banded by
        /// group code the same way the left grid is banded by base case code (groups G1, G1, G2
        /// give 0, 0, 1), and attaches m_blnFilter to the new view.
        /// </summary>
        public void m_mthLoadData(string strBaseCaseCode)
        {
            var objlstModel = new ObservableCollection<BusinessVsDataVo>();

            clsBusinessVsDataVo[] objArrTeachInfo = null;

            m_objDomain.m_lngGetBusinessVsDataElementCode(strBaseCaseCode, out objArrTeachInfo);
            string groupCode = string.Empty;
            int count = 0;
            if (objArrTeachInfo != null && objArrTeachInfo.Length > 0)
            {
                foreach (var item in objArrTeachInfo)
                {
                    var model = new BusinessVsDataVo();
                    if (string.IsNullOrEmpty(groupCode))
                    {
                        groupCode = item.m_strGroupCode;
                        count = 0;
                    }
                    else
                    {
                        if (groupCode == item.m_strGroupCode)
                        {
                            model.m_intGroup = count;
                        }
                        else
                        {
                            groupCode = item.m_strGroupCode;
                            if (count == 0)
                            {
                                model.m_intGroup = 1;
                                count = 1;
                            }
                            else
                            {
                                model.m_intGroup = 0;
                                count = 0;
                            }
                        }
                    }
                    model.m_strDataSetCode = item.m_strDataSetCode;
                    model.m_strDataSetName = item.m_strDataSetName;
                    model.m_strGroupCode = item.m_strGroupCode;
                    model.m_strGroupName = item.m_strGroupName;
                    model.m_strDataElementCode = item.m_strDataElementCode;
                    model.m_strDataElementName = item.m_strDataElementName;
                    model.m_strDataElementIdentifier = item.m_strDataElementIdentifier;
                    objlstModel.Add(model);
                }
            }
            
            dgDataSetVsDataElement.ItemsSource = objlstModel;
            var view = CollectionViewSource.GetDefaultView(dgDataSetVsDataElement.ItemsSource) as CollectionView;
            view.Filter = m_blnFilter;

        }
        
        /// <summary>
        /// Works like m_blnFilter0 for the right grid, but reads txtkeyWord; input that is only
        /// whitespace keeps every row.
        /// </summary>
        private bool m_blnFilter(object p_objData)
        {
            //获取用户在textbox中输入的内容
            string strCondition = txtkeyWord.Text.Trim();

            if (string.IsNullOrEmpty(strCondition))
                return true;
            else
            {
                if (p_objData != null && p_objData is BusinessVsDataVo)
                {
                    //先转换成BusinessVsDataVo
                    BusinessVsDataVo objModuel = p_objData as BusinessVsDataVo;

                    //将用户的输入和数据元编码、名称、标识符，分组编码、名称进行不区分大小写匹配
                    //任何一个匹配上了方法返回true，否则返回false
                    return (objModuel.m_strDataElementCode.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0
                        || objModuel.m_strDataElementName.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0
                        || objModuel.m_strDataElementIdentifier.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0
                        || objModuel.m_strGroupCode.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0
                        || objModuel.m_strGroupName.IndexOf(strCondition, StringComparison.CurrentCultureIgnoreCase) >= 0);
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Only Enter triggers a refresh; unlike the right grid's handlers there is no ItemsSource
        /// check, so this depends on m_mthLoadData having bound dgBusiness first.
        /// </summary>
        private void txtkeyWord0_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                CollectionViewSource.GetDefaultView(dgBusiness.ItemsSource).Refresh();
        }

        /// <summary>
        /// Re-evaluates m_blnFilter0 over every left-grid row with the current keyword.
        /// </summary>
        private void btnSearch0_Click(object sender, RoutedEventArgs e)
        {
            CollectionViewSource.GetDefaultView(dgBusiness.ItemsSource).Refresh();
        }

    }
}
