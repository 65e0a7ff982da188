/*
 * Lists block-paragraph constraint records in dgConstraintList and lets the user add, edit, delete
 * and keyword-filter them; each record has a constrained paragraph, a behavior value and a group
 * of conditions. m_mthLoadData fetches VO records through m_objDomain, copies them into MO items
 * in a new ObservableCollection and re-attaches the keyword filter. Every add, update and delete
 * ends by calling m_mthLoadData, so the grid always shows stored state rather than the edited
 * objects. Adding collects conditions in dgConditions inside gridAdd. Editing finds the row's
 * DataGridDetailsPresenter and reads the controls named in its template. Both add and update
 * refuse a condition id that another record for the same paragraph already uses under a different
 * behavior.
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

using EmrControl;
using Emr.EditorValueObject;
using System.Collections.ObjectModel;
using jalmeDor.Emr.IWcf;
using Emr.EditorSet.Gui.CommonControl;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Interaction logic for ctlBlockPrapRel.xaml
    /// </summary>
    public partial class ctlBlockPrapRel : UserControl
    {
        /// <summary>
        /// The row last opened by btnEdit_Click. Both cancel handlers copy it back into the clicked
        /// button's Tag, and while it is null they leave Tag alone.
        /// </summary>
        private clsBlockPrapRelMO tbkCurrentItem = null;

        private TextBlockExtType tbetCurrentType;
        /// <summary>
        /// Created once in the constructor and shared by every load, add, update, delete and
        /// condition query below.
        /// </summary>
        private clsBlockPrapRelDomain m_objDomain;

        public ctlBlockPrapRel()
        {
            InitializeComponent();

            // Nothing is loaded here, so the grid stays empty until a caller runs m_mthLoadData.
            m_objDomain = new clsBlockPrapRelDomain();
        }

        /// <summary>
        /// Pre-order depth-first search below obj: each child is tested, then its own subtree is
        /// searched before the next sibling. The first descendant of type childItem in that order
        /// is returned, or null when nothing matches.
        /// </summary>
        private childItem m_dobjFindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if ((child != null) && (child is childItem))
                    return (childItem)child;
                else
                {
                    // Because the subtree is searched before later siblings, a deep match on an
                    // earlier branch wins over a shallow match on a later sibling.
                    childItem childOfChild = m_dobjFindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取父UI控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="child"></param>
        /// <returns></returns>
        public T m_tobjTryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            // Climbs one parent at a time through m_dobjGetParentObject, recursing until a parent
            // of type T appears. The starting element itself is never tested, so a row's own
            // control is not returned for itself.
            DependencyObject parent = m_dobjGetParentObject(child);

            //检查是否已经达到了可视树的顶部
            if (parent == null) return null;

            T parentT = parent as T;
            if (parentT != null)
            {
                return parentT;
            }
            else
            {
                //继续向上遍历
                return m_tobjTryFindParent<T>(parent);
            }
        }
        /// <summary>
        /// Finds a parent for both content elements and visual elements. Content elements use
        /// ContentOperations.GetParent and then a FrameworkContentElement's logical Parent.
        /// Framework elements use their logical Parent first, and anything left over falls back to
        /// the visual parent.
        /// </summary>
        public DependencyObject m_dobjGetParentObject(DependencyObject child)
        {
            // Lets the recursive caller stop cleanly at the top of the tree.
            if (child == null) return null;

            //处理PageContent
            ContentElement contentElement = child as ContentElement;

            //查找父元素
            if (contentElement != null)
            {
                DependencyObject parent = ContentOperations.GetParent(contentElement);
                if (parent != null) return parent;

                FrameworkContentElement frameworkContentElement = contentElement as FrameworkContentElement;
                // Content elements are not visuals, so they return here and never reach
                // VisualTreeHelper.GetParent below.
                return frameworkContentElement != null ? frameworkContentElement.Parent : null;
            }

            //处理非PageContent
            FrameworkElement frameworkElement = child as FrameworkElement;
            if (frameworkElement != null)
            {
                // When the logical parent is null, as for many elements built from a template,
                // control drops through to the visual parent.
                DependencyObject parent = frameworkElement.Parent;
                if (parent != null) return parent;
            }

            //也许它已经继时了可视树,转用常规方式搜索父元素
            return VisualTreeHelper.GetParent(child);
        }
        /// <summary>
        /// Rebuilds the grid source from scratch on every call: four fields of each stored record
        /// are copied into a new MO, and the new collection is bound. Condition lists are not
        /// copied here; dgConditions_Loaded fetches them per row by m_strContrGroupId.
        /// </summary>
        public void m_mthLoadData()
        {
            ObservableCollection<clsBlockPrapRelMO> obc = new ObservableCollection<clsBlockPrapRelMO>();



            clsBlockPrapRelVO[] robjList = null;
            // If robjList comes back null, the grid is bound to an empty collection.
            m_objDomain.m_lngGetBlockPrapRelList(out robjList);

            if (robjList != null)
            {
                foreach (clsBlockPrapRelVO vo in robjList)
                {
                    clsBlockPrapRelMO mo = new clsBlockPrapRelMO();
                    mo.m_strContrGroupId = vo.m_strContrGroupId;
                    mo.m_intBehavior = vo.m_intBehavior;
                    mo.m_strConstraintPrapId = vo.m_strConstraintPrapId;
                    mo.m_strConstraintPrapName = vo.m_strConstraintPrapName;

                    obc.Add(mo);
                }
            }

            // Setting a new ItemsSource produces a new default view, so the filter has to be set
            // again on every load. Without it, keyword filtering would stop working after the
            // first add, edit or delete.
            dgConstraintList.ItemsSource = obc;

            // The default view of an ObservableCollection is a ListCollectionView, which derives
            // from CollectionView, so this cast yields a non-null view.
            CollectionView cv = CollectionViewSource.GetDefaultView(dgConstraintList.ItemsSource) as CollectionView;

            //这个属性必须
            cv.Filter = m_blnBlockPrapRelFilter;
        }

        /// <summary>
        /// Removes a condition from the list shown in an open row's details. The nearest
        /// DataGridRow above the button and the DataGrid above that row are the inner conditions
        /// grid. Nothing is stored until btnEditOk_Click runs.
        /// </summary>
        private void btnEditDelCond_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;

            DataGridRow dgr = m_tobjTryFindParent<DataGridRow>(btn);

            // Returns when the button is not inside any row.
            if (dgr == null) return;

            DataGrid dgCondition = m_tobjTryFindParent<DataGrid>(dgr);

            ObservableCollection<clsTextBlockRelCondition> obcCondition = dgCondition.ItemsSource as ObservableCollection<clsTextBlockRelCondition>;

            clsTextBlockRelCondition objCondition = btn.Tag as clsTextBlockRelCondition;

            if (objCondition != null)
            {
                // Contains and Remove match by the item's equality; the Tag is the row's own bound
                // item.
                if (obcCondition != null && obcCondition.Contains(objCondition))
                {
                    obcCondition.Remove(objCondition);
                }
            }


        }

        /// <summary>
        /// Saves a new record from the add panel. The checks run in this order: at least one
        /// condition, non-empty target paragraph text, then the cross-behavior conflict check.
        /// After that the VO conditions are built, m_lngAddBlockPrapRel is called, gridAdd is
        /// hidden and the list is reloaded.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<clsBlockPrapRelMO> obcBlockPrapRelList = dgConstraintList.ItemsSource as ObservableCollection<clsBlockPrapRelMO>;
            ObservableCollection<clsTextBlockRelCondition> obcBlockCondt = dgConditions.ItemsSource as ObservableCollection<clsTextBlockRelCondition>;

            if (obcBlockCondt == null || obcBlockCondt.Count == 0)
            {
                MessageBox.Show("请添加条件");
                return;
            }
            // Only the combo text is tested here; the paragraph id and name below come from
            // SelectedItem, which is checked separately.
            if (cmbTargetPrap.Text == "")
            {
                MessageBox.Show("请选择被约束的段落");
                return;
            }

            clsBlockPrapRelVO objBlockRel = new clsBlockPrapRelVO();

            if (cmbTargetPrap.SelectedItem != null)
            {
                ParagraphVo pv = cmbTargetPrap.SelectedItem as ParagraphVo;
                if (pv != null)
                {
                    objBlockRel.m_strConstraintPrapId = pv.m_strParagraphId;
                    objBlockRel.m_strConstraintPrapName = pv.m_strParagraphName;
                }
            }

            // With no behavior selected, m_intBehavior keeps the VO's default value.
            if (cmbBehavior.SelectedItem != null)
            {
                clsBehaviorRel br = cmbBehavior.SelectedItem as clsBehaviorRel;
                if (br != null)
                    objBlockRel.m_intBehavior = br.m_intRel;
            }


            //检查同一段落两个行为是否重复
            if (obcBlockPrapRelList != null && obcBlockPrapRelList.Count > 0)
            {
                // Each existing record with the same paragraph but a different behavior has its
                // stored conditions fetched and compared by m_strConditionId. Example: paragraph P
                // holds behavior 1 with condition C5; adding P with behavior 2 and C5 shows the
                // message and returns. Adding P with behavior 1 and C5 passes this check.
                foreach (clsBlockPrapRelMO mo in obcBlockPrapRelList)
                {
                    if (mo.m_strConstraintPrapId == objBlockRel.m_strConstraintPrapId)
                    {
                        if (mo.m_intBehavior != objBlockRel.m_intBehavior)
                        {
                            // One domain query runs per matching record, so the cost grows with
                            // the number of records on that paragraph.
                            clsBlockCondition_VO[] condtArr = null;
                            m_objDomain.m_lngGetTextBlockConditionsListByConstraId(mo.m_strContrGroupId, out condtArr);
                            if (condtArr != null && condtArr.Length > 0)
                            {
                                foreach (clsTextBlockRelCondition condt in obcBlockCondt)
                                {
                                    foreach (clsBlockCondition_VO vo in condtArr.ToList())
                                    {
                                        if (condt.m_strConditionId == vo.m_strConditionId)
                                        {
                                            MessageBox.Show("该段落另一行为已存在相同约束条件");
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }




            //添加到数据库
            List<clsBlockCondition_VO> lstCondition = new List<clsBlockCondition_VO>();
            // Each grid condition is copied into a VO field by field; the string values A and B
            // are sent as they are.
            foreach (clsTextBlockRelCondition condt in obcBlockCondt)
            {
                clsBlockCondition_VO newCondt = new clsBlockCondition_VO();
                newCondt.m_strBlockId = condt.m_strBlockId;
                newCondt.m_strBlockName = condt.m_strBlockName;
                newCondt.m_strBlockValue = condt.m_strBlockValue;
                newCondt.m_intTextBlockType = condt.m_intTextBlockType;
                newCondt.m_intConditionType = condt.m_intConditionType;
                newCondt.m_strConditionId = condt.m_strConditionId;
                newCondt.m_strValueA = condt.m_strValueA;
                newCondt.m_strValueB = condt.m_strValueB;

                lstCondition.Add(newCondt);
            }
            objBlockRel.m_objBlockConditionsArr = lstCondition.ToArray();


            // The reload that follows re-reads from the domain, so the new record appears in the
            // list only as it was stored.
            m_objDomain.m_lngAddBlockPrapRel(objBlockRel);

            gridAdd.Visibility = Visibility.Collapsed;
            //更新list
            m_mthLoadData();
        }

        /// <summary>
        /// Hides the panel without clearing dgConditions or the combos, so reopening it shows the
        /// earlier input.
        /// </summary>
        private void btnAddCancel_Click(object sender, RoutedEventArgs e)
        {
            gridAdd.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Adds the condition chosen in cmbRelCond to the add panel's list, creating and binding
        /// the collection on first use. Duplicates are detected with Contains, i.e. item equality,
        /// whereas the edit path compares m_strConditionId.
        /// </summary>
        private void btnAddCondition_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<clsTextBlockRelCondition> obcBlockCondt = dgConditions.ItemsSource as ObservableCollection<clsTextBlockRelCondition>;
            if (obcBlockCondt == null)
            {
                obcBlockCondt = new ObservableCollection<clsTextBlockRelCondition>();
                dgConditions.ItemsSource = obcBlockCondt;
            }

            // Does nothing when no condition is chosen.
            if (cmbRelCond.SelectedBlockCondt != null)
            {
                clsTextBlockRelCondition objBlockCondt = cmbRelCond.SelectedBlockCondt;
                if (obcBlockCondt.Contains(objBlockCondt))
                {
                    MessageBox.Show("已存在此约束条件");
                }
                else
                    obcBlockCondt.Add(objBlockCondt);
            }
        }

        /// <summary>
        /// Removes the clicked condition from the add panel's list; the button's Tag holds that
        /// row's condition.
        /// </summary>
        private void btnCondDel_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<clsTextBlockRelCondition> obcBlockCondt = dgConditions.ItemsSource as ObservableCollection<clsTextBlockRelCondition>;

            Button btn = sender as Button;
            clsTextBlockRelCondition objBlockCondt = btn.Tag as clsTextBlockRelCondition;
            if (objBlockCondt != null)
            {
                if (obcBlockCondt != null && obcBlockCondt.Contains(objBlockCondt))
                    obcBlockCondt.Remove(objBlockCondt);
            }
        }

        /// <summary>
        /// Adds a condition while a row is being edited. The controls live in each row's details
        /// template rather than being fields of this class, so they are looked up by name. The
        /// locals cmbRelCond and dgConditions shadow the add panel's fields of the same names.
        /// </summary>
        private void btnEditAddCondition_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            clsBlockPrapRelMO objDataContext = btn.Tag as clsBlockPrapRelMO;
            //找到数据对应的Row
            DataGridRow dgr = dgConstraintList.ItemContainerGenerator.ContainerFromItem(objDataContext) as DataGridRow;

            //这个才是需要修改的RowDetailsTemplate
            DataGridDetailsPresenter dgdp = m_dobjFindVisualChild<DataGridDetailsPresenter>(dgr);

            DataTemplate dt = dgdp.ContentTemplate;



            // Named elements of the details template are resolved against the presenter that the
            // template was applied to.
            ctlBlockConditionSel cmbRelCond = (ctlBlockConditionSel)dt.FindName("cmbRelCond", dgdp);

            DataGrid dgConditions = (DataGrid)dt.FindName("dgConditions", dgdp);


            if (cmbRelCond != null)
            {
                // Skips the add when the inner grid has no ItemsSource; dgConditions_Loaded sets
                // one as soon as that grid loads.
                if (dgConditions != null && dgConditions.ItemsSource != null)
                {
                    if (cmbRelCond.SelectedBlockCondt != null)
                    {
                        ObservableCollection<clsTextBlockRelCondition> obcBlockCondt = dgConditions.ItemsSource as ObservableCollection<clsTextBlockRelCondition>;
                        if (obcBlockCondt == null) obcBlockCondt = new ObservableCollection<clsTextBlockRelCondition>();

                        clsTextBlockRelCondition objBlockCondt = cmbRelCond.SelectedBlockCondt;
                        if (objBlockCondt != null)
                        {
                            // Stamps the record's group id on the object returned by
                            // SelectedBlockCondt before it joins the list, so that object itself
                            // is changed.
                            objBlockCondt.m_strContrGroupId = objDataContext.m_strContrGroupId;
                            //检查此条件是否已经被包括
                            foreach (clsTextBlockRelCondition elem in obcBlockCondt)
                            {
                                // Duplicates are judged by condition id, so two different objects
                                // with the same id count as the same condition.
                                if (elem.m_strConditionId == objBlockCondt.m_strConditionId)
                                {
                                    MessageBox.Show("已存在此约束条件");
                                    return;
                                }
                            }

                            obcBlockCondt.Add(objBlockCondt);
                        }
                    }
                }
            }
        }

        private void dgConditions_Loaded(object sender, RoutedEventArgs e)
        {
            DataGrid dg = sender as DataGrid;

            clsBlockPrapRelMO objRow = dg.DataContext as clsBlockPrapRelMO;

            ObservableCollection<clsTextBlockRelCondition> obcConditions = new ObservableCollection<clsTextBlockRelCondition>();

            if (objRow != null)
            {
                clsBlockCondition_VO[] robjList = null;
                m_objDomain.m_lngGetTextBlockConditionsListByConstraId(objRow.m_strContrGroupId, out robjList);
                if (robjList != null && robjList.Length > 0)
                {
                    robjList.ToList().ForEach(c =>
                    {
                        obcConditions.Add(new clsTextBlockRelCondition
                        {
                            m_strConditionId = c.m_strConditionId,
                            m_strContrGroupId = c.m_strContrGroupId,
                            m_strBlockId = c.m_strBlockId,
                            m_strBlockName = c.m_strBlockName,
                            m_strBlockValue = c.m_strBlockValue,
                            m_intCompmth = c.m_intCompmth,
                            m_dblValueA = Convert.ToDouble(c.m_strValueA),
                            m_dblValueB = Convert.ToDouble(c.m_strValueB),
                            m_intTextBlockType = c.m_intTextBlockType
                        });
                    });
                }
            }

            // A collection is bound even when nothing is stored, so btnEditAddCondition_Click
            // always finds a non-null ItemsSource.
            dg.ItemsSource = obcConditions;
        }

        /// <summary>
        /// Submits an edit: it reads the target paragraph, behavior and conditions from the row's
        /// details controls. It then runs the same conflict check as adding but skips the record
        /// itself, sends the record under its group id, collapses the details and reloads.
        /// </summary>
        private void btnEditOk_Click(object sender, RoutedEventArgs e)
        {
            // Answering No returns before anything is read or sent.
            if (MessageBox.Show("是否提交修改？", "", MessageBoxButton.YesNo) == MessageBoxResult.No)
                return;
            Button btn = sender as Button;
            clsBlockPrapRelMO objDataContext = btn.Tag as clsBlockPrapRelMO;

            //提交编辑后的修改：被约束段落、行为和约束条件
            clsBlockPrapRelVO objPrapRel = new clsBlockPrapRelVO();
            // The group id tells the domain which stored record this update replaces.
            objPrapRel.m_strContrGroupId = objDataContext.m_strContrGroupId;

            //找到数据对应的Row
            DataGridRow dgr = dgConstraintList.ItemContainerGenerator.ContainerFromItem(objDataContext) as DataGridRow;

            //这个才是需要修改的RowDetailsTemplate
            DataGridDetailsPresenter dgdp = m_dobjFindVisualChild<DataGridDetailsPresenter>(dgr);

            DataTemplate dt = dgdp.ContentTemplate;


            ComboBox cmbTargetPrapList = (ComboBox)dt.FindName("cmbTargetPrap", dgdp);

            ComboBox cmbBehaviorList = (ComboBox)dt.FindName("cmbBehavior", dgdp);
            DataGrid dgConditions = (DataGrid)dt.FindName("dgConditions", dgdp);

            // Only the paragraph id is taken from the selection; with no selection it stays at the
            // VO default.
            ParagraphVo param = cmbTargetPrapList.SelectedItem as ParagraphVo;
            if (param != null)
            {
                objPrapRel.m_strConstraintPrapId = param.m_strParagraphId;
            }

            clsBehaviorRel sel = cmbBehaviorList.SelectedItem as clsBehaviorRel;
            if (sel != null)
            {
                objPrapRel.m_intBehavior = sel.m_intRel;
            }


            List<clsBlockCondition_VO> lstCondition = new List<clsBlockCondition_VO>();
            ObservableCollection<clsTextBlockRelCondition> obcBlockCondt = dgConditions.ItemsSource as ObservableCollection<clsTextBlockRelCondition>;

            //检查同一段落两个行为是否重复
            ObservableCollection<clsBlockPrapRelMO> obcBlockPrapRelList = dgConstraintList.ItemsSource as ObservableCollection<clsBlockPrapRelMO>;
            if (obcBlockPrapRelList != null && obcBlockPrapRelList.Count > 0)
            {
                foreach (clsBlockPrapRelMO mo in obcBlockPrapRelList)
                {
                    // Skipping the same group id stops the record from conflicting with its own
                    // stored conditions.
                    if (mo.m_strContrGroupId != objPrapRel.m_strContrGroupId && mo.m_strConstraintPrapId == objPrapRel.m_strConstraintPrapId)
                    {
                        if (mo.m_intBehavior != objPrapRel.m_intBehavior)
                        {
                            clsBlockCondition_VO[] condtArr = null;
                            m_objDomain.m_lngGetTextBlockConditionsListByConstraId(mo.m_strContrGroupId, out condtArr);
                            if (condtArr != null && condtArr.Length > 0)
                            {
                                foreach (clsTextBlockRelCondition condt in obcBlockCondt)
                                {
                                    foreach (clsBlockCondition_VO vo in condtArr.ToList())
                                    {
                                        if (condt.m_strConditionId == vo.m_strConditionId)
                                        {
                                            MessageBox.Show("该段落另一行为已存在相同约束条件");
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            //添加到数据库
            foreach (clsTextBlockRelCondition condt in obcBlockCondt)
            {
                // Same field-by-field copy as in btnAdd_Click; the stored list is replaced with
                // whatever the inner grid holds now.
                clsBlockCondition_VO newCondt = new clsBlockCondition_VO();
                newCondt.m_strBlockId = condt.m_strBlockId;
                newCondt.m_strBlockName = condt.m_strBlockName;
                newCondt.m_strBlockValue = condt.m_strBlockValue;
                newCondt.m_intTextBlockType = condt.m_intTextBlockType;
                newCondt.m_intConditionType = condt.m_intConditionType;
                newCondt.m_strConditionId = condt.m_strConditionId;
                newCondt.m_strValueA = condt.m_strValueA;
                newCondt.m_strValueB = condt.m_strValueB;

                lstCondition.Add(newCondt);
            }
            objPrapRel.m_objBlockConditionsArr = lstCondition.ToArray();

            // The details are collapsed and the list reloaded after the update call, so the grid
            // shows the stored result.
            m_objDomain.m_lngUpdateBlockPrapRel(objPrapRel);
            //取消行详细输入框
            dgr.DetailsVisibility = Visibility.Collapsed;

            //更新list
            m_mthLoadData();
        }

        /// <summary>
        /// Closes the open details of the button's row without sending anything. When an edit has
        /// been opened, tbkCurrentItem is first written back into the button's Tag.
        /// </summary>
        private void btnEditCancel_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            clsBlockPrapRelMO objDataContext = btn.Tag as clsBlockPrapRelMO;

            DataGridRow dgr = dgConstraintList.ItemContainerGenerator.ContainerFromItem(objDataContext) as DataGridRow;
            if (dgr != null)
            {
                if (tbkCurrentItem != null)
                    btn.Tag = tbkCurrentItem;
                dgr.DetailsVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same as btnEditCancel_Click for a toggle button, which is also unchecked so its next
        /// click starts from the off state.
        /// </summary>
        private void btnCancel_Click1(object sender, RoutedEventArgs e)
        {
            ToggleButton tglBtn = sender as ToggleButton;
            clsBlockPrapRelMO objDataContext = tglBtn.Tag as clsBlockPrapRelMO;

            DataGridRow dgr = dgConstraintList.ItemContainerGenerator.ContainerFromItem(objDataContext) as DataGridRow;
            if (dgr != null)
            {
                if (tbkCurrentItem != null)
                    tglBtn.Tag = tbkCurrentItem;
                dgr.DetailsVisibility = Visibility.Collapsed;
            }
            tglBtn.IsChecked = false;
        }

        /// <summary>
        /// Deletes only when dlgDelete returns true; the record is identified by its group id and
        /// paragraph id, and the list is reloaded afterwards.
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            clsBlockPrapRelMO objBlockPrapRel = btn.Tag as clsBlockPrapRelMO;


            dlgDelete dtl = new dlgDelete();
            // For a window, ShowDialog returns false when the dialog closes without a result, so
            // only an explicit true result deletes.
            if (dtl.ShowDialog().Value)
            {
                if (objBlockPrapRel != null)
                {
                    clsBlockPrapRelVO objParam = new clsBlockPrapRelVO();
                    objParam.m_strContrGroupId = objBlockPrapRel.m_strContrGroupId;
                    objParam.m_strConstraintPrapId = objBlockPrapRel.m_strConstraintPrapId;

                    long rtn = m_objDomain.m_lngDeleteBlockPrapRel(objParam);
                    m_mthLoadData();
                }
            }
        }

        /// <summary>
        /// Collapses every generated row's details and unchecks PopUpAddButton, which hides gridAdd
        /// through PopUpAddButton_Unchecked. It then records the item in tbkCurrentItem, shows its
        /// details and scrolls it into view, so only one editor is open at a time.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            clsBlockPrapRelMO objBlockPrapRel = btn.Tag as clsBlockPrapRelMO;

            //先隐藏编辑框
            foreach (var item in dgConstraintList.Items)
            {
                // Rows that have not been generated return null and are skipped, since there is
                // nothing to collapse.
                DataGridRow dgr = dgConstraintList.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                if (dgr != null)
                    dgr.DetailsVisibility = Visibility.Collapsed;
            }
            PopUpAddButton.IsChecked = false;




            //找到数据对应的Row
            DataGridRow dgRow = dgConstraintList.ItemContainerGenerator.ContainerFromItem(objBlockPrapRel) as DataGridRow;

            tbkCurrentItem = objBlockPrapRel;

            dgRow.DetailsVisibility = Visibility.Visible;

            // GetIndex gives the row's position in Items, so this scrolls to the same item that
            // was just expanded.
            dgConstraintList.ScrollIntoView(dgConstraintList.Items[dgRow.GetIndex()]);




        }


        /// <summary>
        /// Unchecking the add toggle, including from btnEdit_Click or image1_MouseDown, hides the
        /// add panel.
        /// </summary>
        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
        {
            gridAdd.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Collapses all open row details before showing the add panel, so adding and editing are
        /// never open together.
        /// </summary>
        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var item in dgConstraintList.Items)
            {
                DataGridRow dgr = dgConstraintList.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                if (dgr != null)
                    dgr.DetailsVisibility = Visibility.Collapsed;
            }



            gridAdd.Visibility = Visibility.Visible;
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Closes the add panel through the Unchecked handler rather than by setting its
            // visibility directly.
            PopUpAddButton.IsChecked = false;
        }

        private void image2_MouseDown(object sender, MouseButtonEventArgs e)

        {

        }

        /// <summary>
        /// Filter predicate for the default view. An empty or whitespace keyword shows every row;
        /// otherwise only MO items whose paragraph name contains the keyword, ignoring case in the
        /// current culture, are shown. For example, "ab" matches "xAby". The text box is read on
        /// each call, so a new keyword takes effect only when the view is refreshed.
        /// </summary>
        private bool m_blnBlockPrapRelFilter(object p_objData)
        {
            //得到查询关键字
            string strKeyWord = txtKeyWord.Text.Trim();
            if (string.IsNullOrEmpty(strKeyWord)) return true;

            if (p_objData != null && p_objData is clsBlockPrapRelMO)
            {
                clsBlockPrapRelMO objData = p_objData as clsBlockPrapRelMO;

                if (objData == null)
                {
                    return false;
                }
                else
                    return objData.m_strConstraintPrapName.IndexOf(strKeyWord, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            else
                return false;
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            //根据关键字进行过滤
            CollectionViewSource.GetDefaultView(dgConstraintList.ItemsSource).Refresh();
        }

        /// <summary>
        /// 快捷键查询
        /// </summary>
        private void txtKeyWord_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Enter key refreshes the view; typing alone leaves the filter unchanged.
            if (e.Key == Key.Return)
            {
                CollectionViewSource.GetDefaultView(dgConstraintList.ItemsSource).Refresh();
            }
        }

        /// <summary>
        /// Each combo loads its own paragraph list when it loads, so every row editor that opens
        /// triggers one more load.
        /// </summary>
        private void cmbTargetParagraph_Loaded(object sender, RoutedEventArgs e)
        {
            ListParagraphVo lstParagraph = new ListParagraphVo();
            lstParagraph.m_mthLoadData();
            (sender as MutiColunmComboBox).DataSource = lstParagraph;

        }

    }
}
