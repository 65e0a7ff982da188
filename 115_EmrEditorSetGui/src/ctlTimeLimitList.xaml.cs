/*
 * Manages the list of time-limit records: a data grid with a name filter, a popup form for adding
 * or editing, row-detail editing, and deletion. m_mthLoadData pulls the records and the unit
 * dictionary from clsTimeLimitDomain, turns each stored unit code and start field into display
 * text, binds the rows with a filter, and fills the collection-point combo box from
 * clsConfigSetDomain. The save handlers reverse that mapping, turning unit text back into its
 * dictionary key and the display field back into a stored field name. PopUpAddButton drives the
 * popup: checking it loads the unit choices and shows gridAdd, and unchecking it clears the inputs
 * and hides gridAdd.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Emr.EditorSet.Gui.CommonControl;
using Emr.EditorSet.Gui.Domain;
using Emr.EditorValueObject;
using jalmeDor;
using System.Collections.Generic;
using EmrControl;
using System.Linq;
using System.Windows.Input;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// ctlTimeLimitList.xaml 的交互逻辑
    /// </summary>
    public partial class ctlTimeLimitList : UserControl
    {
        /// <summary>
        /// Time-limit service wrapper, used to read, add, update and delete records and to fetch
        /// the unit dictionary.
        /// </summary>
        clsTimeLimitDomain m_objDomain = null;
        /// <summary>
        /// Configuration wrapper that translates between stored start fields and their display
        /// names and lists the collection points.
        /// </summary>
        clsConfigSetDomain m_objTableDomain = null;
        /// <summary>
        /// These two are set by btnEdit_Click to the row and item being edited in the popup.
        /// </summary>
        private DataGridRow dgrActionCurrentRow = null;
        private clsTimeLimitModule tbkCurrentItem = null;

        public ctlTimeLimitList()
        {
            InitializeComponent();
            m_objDomain = new clsTimeLimitDomain();
            m_objTableDomain = new clsConfigSetDomain();
        }
        /// <summary>
        /// 时限表名称字段
        /// </summary>
        private ObservableCollection<clsTableVOProperty> lstTableVOProperty { get; set; }
        /// <summary>
        /// Public so the host can trigger it; btnAdd_Click calls it again after each popup save.
        /// Unchecking the toggle first closes an open popup and clears its inputs.
        /// </summary>
        public void m_mthLoadData()
        {
            PopUpAddButton.IsChecked = false;
            ObservableCollection<clsTimeLimitModule> objResultCol = new ObservableCollection<clsTimeLimitModule>();
            clsTimeLimitVO[] p_objTimeLimit = null;
            // The result code is not checked; a null or empty array just leaves the grid with no
            // rows.
            m_objDomain.m_lngGetTimeLimit(out p_objTimeLimit);
            //单位
            List<string> lsunit1 = new List<string>();
            Dictionary<string, string> lstTimeLimitUnit = new Dictionary<string, string>();
            m_objDomain.m_lngGetTimeLimitUnit(out lstTimeLimitUnit);
            // Returning here leaves the grid and combo box bound to whatever an earlier load put
            // there.
            if (lstTimeLimitUnit == null)
            {
                MessageBox.Show("数字字典正在维护，请联系开发人员！");
                return;
            }
            // Declared outside the record loop, so the key search below reassigns it for each
            // record.
            string strKey = "";
            foreach (string item in lstTimeLimitUnit.Values)
            {
                lsunit1.Add(item);
            }
            if (p_objTimeLimit != null && p_objTimeLimit.Length != 0)
            {
                foreach (clsTimeLimitVO timeVo in p_objTimeLimit)
                {
                    clsTimeLimitModule timeVoModule = new clsTimeLimitModule();
                    timeVoModule.m_strTimeLimitID = timeVo.m_strTimeLimitID;
                    timeVoModule.m_strTimeLimitName = timeVo.m_strTimeLimitName;
                    timeVoModule.m_strStartTableName = timeVo.m_strStartTableName;
                    timeVoModule.m_strStartFieldName = timeVo.m_strStartFieldName;
                    timeVoModule.m_lngLimitValue = timeVo.m_lngLimitValue;
                    string fieldName;
                    // The property is overwritten with the display name returned here; the edit
                    // form and both save handlers expect this display text and map it back.
                    m_objTableDomain.m_lngGetConfigSetChinaShowByChinDec(timeVo.m_strStartFieldName, out fieldName);
                    timeVoModule.m_strStartFieldName = fieldName;
                    // Finds the display text for the stored unit code. With keys {"A":"x","B":"y"}
                    // and code "B", the first pass sets strKey to "B" and the second matches and
                    // yields "y". With code "C", no key matches and strKey ends as the raw "C".
                    foreach (string strunit in lstTimeLimitUnit.Keys)
                    {
                        if (timeVo.m_strUnit.Equals(strunit))
                        {
                            strKey = lstTimeLimitUnit[strunit];

                            break;
                        }
                        strKey = timeVo.m_strUnit;
                    }
                    timeVoModule.m_strUnit = strKey;
                    timeVoModule.m_listUnitDanWei = lsunit1;
                    objResultCol.Add(timeVoModule);
                }
            }
            dgTimeLimit.ItemsSource = objResultCol;
            // The default view of an ObservableCollection is a ListCollectionView, so the cast
            // succeeds; attaching the filter here means later Refresh calls apply the keyword.
            ListCollectionView rocItems = CollectionViewSource.GetDefaultView(dgTimeLimit.ItemsSource) as ListCollectionView;
            rocItems.Filter = m_blnTextTimeLimitFilter;

            #region 时间采集点
            clsConfigSetVo[] m_objItemArr = null;
            m_objTableDomain.m_lngGetConfigSetModule(out m_objItemArr, 0);
            lstTableVOProperty = new ObservableCollection<clsTableVOProperty>();
            // Listed first, with an empty table name and ID, so the combo box offers an unset
            // choice.
            lstTableVOProperty.Add(new clsTableVOProperty { StartTableName = "", FieldName = "未设置", OnlyId = "" });
            if (m_objItemArr != null && m_objItemArr.Length > 0)
            {
                foreach (clsConfigSetVo item in m_objItemArr)
                {
                    clsConfigSetModule node = new clsConfigSetModule();
                    string strStartTableName = item.m_strStartTableName;
                    // The title text becomes FieldName; the row's start field also holds display
                    // text, which btnEdit_Click assigns as the combo box's SelectedValue.
                    string strffieldName = item.m_strTitleName;
                    string strOnlyId = item.m_strConfigSetId;
                    clsTableVOProperty TableProperty = new clsTableVOProperty()
                    {
                        StartTableName = strStartTableName,
                        FieldName = strffieldName,
                        OnlyId = strOnlyId
                    };
                    lstTableVOProperty.Add(TableProperty);
                }
                // Assigned only when at least one collection point exists; otherwise the combo box
                // keeps its previous source.
                txtTable_VO_MEMBER.DataSource = lstTableVOProperty;
            }
            #endregion
        }

        /// <summary>
        /// Opens the popup filled from the row whose button was clicked, which the button's Tag
        /// carries. Unchecking first clears any open form, so setting IsChecked to true at the end
        /// raises Checked again.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            PopUpAddButton.IsChecked = false;
            clsTimeLimitModule p_objTimeLimitModule = new clsTimeLimitModule();
            Button btn = sender as Button;
            p_objTimeLimitModule = btn.Tag as clsTimeLimitModule;
            foreach (object dgrRow in dgTimeLimit.Items)
            {
                // ContainerFromItem returns null for rows with no generated container; those are
                // skipped.
                DataGridRow p_objDataGridRow = dgTimeLimit.ItemContainerGenerator.ContainerFromItem(dgrRow) as DataGridRow;
                if (p_objDataGridRow == null)
                {
                    continue;
                }
                p_objDataGridRow.DetailsVisibility = Visibility.Collapsed;
            }
            if (p_objTimeLimitModule != null)
            {
                DataGridRow dgrCurrentRow = dgTimeLimit.ItemContainerGenerator.ContainerFromItem(p_objTimeLimitModule) as DataGridRow;
                dgrActionCurrentRow = dgrCurrentRow;
                tbkCurrentItem = p_objTimeLimitModule;

                #region  建立下拉列表方法
                txtTable_VO_MEMBER.SelectedValue = p_objTimeLimitModule.m_strStartFieldName.ToString();
                #endregion

                txtTimeLimitName.Text = p_objTimeLimitModule.m_strTimeLimitName.ToString();
                txtUnit.SelectedValue = p_objTimeLimitModule.m_strUnit.ToString();
                txtValue.Text = p_objTimeLimitModule.m_lngLimitValue.ToString();
                txtId.Text = p_objTimeLimitModule.m_strTimeLimitID.ToString();
                // Raises Checked, which loads the unit choices and shows gridAdd.
                PopUpAddButton.IsChecked = true;
            }
        }

        /// <summary>
        /// Saves edits made in a row's details template. The bindings have already written the
        /// typed values into the row object, so it is sent as it is, except for the start field
        /// and the unit, which go back to the stored field name and the unit code.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Stays empty if no dictionary value equals the row's unit text, and an empty unit
            // code is then sent.
            string str = "";
            Dictionary<string, string> line1 = new Dictionary<string, string>();
            m_objDomain.m_lngGetTimeLimitUnit(out line1);
            if (line1 == null)
            {
                MessageBox.Show("数字字典正在维护，请联系开发人员！");
                return;
            }
            Button btn = sender as Button;
            clsTimeLimitModule p_objTimeLimit = btn.Tag as clsTimeLimitModule;
            clsTimeLimitVO p_objTimeLimitVO = new clsTimeLimitVO();
            p_objTimeLimitVO.m_strTimeLimitID = p_objTimeLimit.m_strTimeLimitID;
            p_objTimeLimitVO.m_strTimeLimitName = p_objTimeLimit.m_strTimeLimitName;
            p_objTimeLimitVO.m_strStartTableName = p_objTimeLimit.m_strStartTableName;
            string strStartFieldName;
            m_objTableDomain.m_lngGetConfigSetFileNameByChinDec(p_objTimeLimit.m_strStartFieldName, out strStartFieldName);
            p_objTimeLimitVO.m_strStartFieldName = strStartFieldName;
            p_objTimeLimitVO.m_lngLimitValue = p_objTimeLimit.m_lngLimitValue;
            // Reverse lookup from display text to unit code; if several codes share one text, the
            // last one found wins.
            foreach (string ff in line1.Keys)
            {
                string strunit = line1[ff];
                if (strunit.Equals(p_objTimeLimit.m_strUnit))
                {
                    str = ff;
                }
            }
            p_objTimeLimitVO.m_strUnit = str;
            m_objDomain.m_lngUpdateTimeLimit(p_objTimeLimitVO);
            DataGridRow dgRow = dgTimeLimit.ItemContainerGenerator.ContainerFromItem(p_objTimeLimit) as DataGridRow;
            dgRow.DetailsVisibility = System.Windows.Visibility.Collapsed;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            PopUpAddButton.IsChecked = false;
            return;
        }
        #region 编辑
        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e)
        {
            // Runs whenever the popup closes, whether by cancel, save, image click or reload, so
            // the next opening starts with empty inputs, including an empty ID.
            txtUnit.Text = "";
            txtValue.Text = "";
            txtId.Text = "";
            txtTimeLimitName.Text = "";
            txtTable_VO_MEMBER.Text = "";
            gridAdd.Visibility = Visibility.Collapsed;
        }

        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e)
        {
            Dictionary<string, string> line1 = new Dictionary<string, string>();
            // Reloaded on every opening, so changes to the unit dictionary show up without
            // reloading the grid.
            m_objDomain.m_lngGetTimeLimitUnit(out line1);
            List<string> lsunit1 = new List<string>();
            if (line1 != null)
            {
                foreach (string item in line1.Values)
                {
                    lsunit1.Add(item);
                }

            }
            else
            {
                // Returning here leaves gridAdd hidden while the toggle itself stays checked.
                MessageBox.Show("数字字典正在维护");
                return;
            }

            txtUnit.ItemsSource = lsunit1;
            gridAdd.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Saves the popup. A record found for the ID text is updated, otherwise a new one is
        /// added; in both cases the popup closes and the list reloads.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            string CheckId = "";//返回编辑框回显选中项的值
            Dictionary<string, string> line1 = new Dictionary<string, string>();
            m_objDomain.m_lngGetTimeLimitUnit(out line1);
            if (line1 == null)
            {
                MessageBox.Show("数字字典正在维护，请联系开发人员！");
                return;
            }
            // txtId is filled only by btnEdit_Click and emptied when the popup closes, so the
            // branch below depends on whether the service finds a record for this text.
            string temp = txtId.Text;
            clsTimeLimitVO p_objTimeLimit = null;
            // Without a chosen collection point, neither path can resolve a field or table name,
            // so saving stops here with the popup still open.
            if (txtTable_VO_MEMBER.SelectedValue == null)
            {
                MessageBox.Show("请选择字段！");
                return;
            }
            else
            {
                m_objDomain.m_lngGetTimeLimitByID(temp, out p_objTimeLimit);
                if (p_objTimeLimit != null)
                {
                    clsTimeLimitVO p_objAdd = new clsTimeLimitVO();

                    p_objAdd.m_strTimeLimitID = temp;
                    p_objAdd.m_strTimeLimitName = txtTimeLimitName.Text;
                    string strStartTableName, strStartFieldName;
                    // Both lookups start from the combo box's display value: one yields the stored
                    // field name, the other its table name.
                    m_objTableDomain.m_lngGetConfigSetFileNameByChinDec(txtTable_VO_MEMBER.SelectedValue.ToString(), out strStartFieldName);
                    p_objAdd.m_strStartFieldName = strStartFieldName;
                    m_objTableDomain.m_lngGetConfigSetByChinDec(txtTable_VO_MEMBER.SelectedValue.ToString(), out strStartTableName);
                    p_objAdd.m_strStartTableName = strStartTableName;
                    //发送时限保存数据格式整数验证
                    string strTimeLimit = txtValue.Text.Trim();
                    try
                    {
                        // The trimmed text must be a whole number in long range: " 24 " gives 24,
                        // while "1.5" or an empty box throws and the popup stays open with its
                        // inputs.
                        p_objAdd.m_lngLimitValue = Convert.ToInt64(strTimeLimit);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("时限输入数据格式不合法！" + ex.Message.ToString());
                        return;
                    }
                    // Same reverse unit lookup as btnOk_Click; unit text that matches no value
                    // leaves an empty code.
                    foreach (string ss in line1.Keys)
                    {
                        string strunit = line1[ss];
                        if (strunit.Equals(txtUnit.Text))
                        {
                            CheckId = ss;
                        }
                    }
                    p_objAdd.m_strUnit = CheckId;
                    m_objDomain.m_lngUpdateTimeLimit(p_objAdd);
                    PopUpAddButton.IsChecked = false;
                    m_mthLoadData();

                }
                else
                {
                    //新增的时候需要检查时限
                    clsTimeLimitVO p_objAdd = new clsTimeLimitVO();
                    string strTimeLimit = txtValue.Text.Trim();

                    // On the add path the value is checked before any other field is read.
                    try
                    {
                        p_objAdd.m_lngLimitValue = Convert.ToInt64(strTimeLimit);
                    }
                    catch (Exception)
                    {

                        MessageBox.Show("时限输入数据格式不合法！");
                        return;
                    }
                    p_objAdd.m_strTimeLimitName = txtTimeLimitName.Text;
                    string strStartTableName, strStartFieldName;
                    m_objTableDomain.m_lngGetConfigSetFileNameByChinDec(txtTable_VO_MEMBER.SelectedValue.ToString(), out strStartFieldName);
                    p_objAdd.m_strStartFieldName = strStartFieldName;
                    m_objTableDomain.m_lngGetConfigSetByChinDec(txtTable_VO_MEMBER.SelectedValue.ToString(), out strStartTableName);
                    p_objAdd.m_strStartTableName = strStartTableName;
                    foreach (string ss in line1.Keys)
                    {
                        string strunit = line1[ss];
                        if (strunit.Equals(txtUnit.Text))
                        {
                            CheckId = ss;
                        }
                    }
                    p_objAdd.m_strUnit = CheckId;
                    m_objDomain.m_lngAddTimeLimit(p_objAdd);
                    PopUpAddButton.IsChecked = false;
                    m_mthLoadData();
                }
            }
        }
        #endregion

        /// <summary>
        /// Cancels row-detail editing by reloading the record and restoring only its unit text on
        /// the row; the other fields keep whatever the bindings wrote until the next load.
        /// </summary>
        private void btnCancelUpdate_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            clsTimeLimitModule p_objTimeLimitModule = btn.Tag as clsTimeLimitModule;
            clsTimeLimitVO p_objTimeLimit = null;
            m_objDomain.m_lngGetTimeLimitByID(p_objTimeLimitModule.m_strTimeLimitID, out p_objTimeLimit);
            Dictionary<string, string> line1 = new Dictionary<string, string>();
            m_objDomain.m_lngGetTimeLimitUnit(out line1);
            if (line1 == null)
            {
                MessageBox.Show("数字字典正在维护，请联系开发人员！");
                return;
            }
            // Maps the fresh unit code to display text; an unmatched code is left as the raw code.
            foreach (string sstr in line1.Keys)
            {
                if (p_objTimeLimit.m_strUnit.Equals(sstr))
                {
                    p_objTimeLimit.m_strUnit = line1[sstr];
                }

            }
            p_objTimeLimitModule.m_strUnit = p_objTimeLimit.m_strUnit;
            DataGridRow dgRow = dgTimeLimit.ItemContainerGenerator.ContainerFromItem(p_objTimeLimitModule) as DataGridRow;
            dgRow.DetailsVisibility = System.Windows.Visibility.Collapsed;
        }
        private void btnCancel_Click1(object sender, RoutedEventArgs e)
        {
            // Here the sender is a ToggleButton inside the row, so it is unchecked along with
            // closing the details panel and the popup.
            ToggleButton btn = sender as ToggleButton;
            clsTimeLimitModule p_objTimeLimitModule = btn.Tag as clsTimeLimitModule;
            DataGridRow dgRow = dgTimeLimit.ItemContainerGenerator.ContainerFromItem(p_objTimeLimitModule) as DataGridRow;
            dgRow.DetailsVisibility = System.Windows.Visibility.Collapsed;
            btn.IsChecked = false;
            PopUpAddButton.IsChecked = false;
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            clsTimeLimitModule p_objTimeLimitModule = btn.Tag as clsTimeLimitModule;
            dlgDelete dlg = new dlgDelete();
            bool? dlgShowDialog = dlg.ShowDialog();
            if ((bool)dlgShowDialog)
            {
                if (p_objTimeLimitModule != null)
                {
                    clsTimeLimitVO objVO = new clsTimeLimitVO();
                    objVO.m_strTimeLimitID = p_objTimeLimitModule.m_strTimeLimitID;

                    long lngRes = m_objDomain.m_lngDeleteTimeLimit(objVO);
                    // Only a positive result removes the item from the bound collection, which
                    // drops its row without a reload; otherwise the row stays.
                    if (lngRes > 0)
                    {
                        DataGridRow dgrRemove = dgTimeLimit.ItemContainerGenerator.ContainerFromItem(p_objTimeLimitModule) as DataGridRow;
                        ObservableCollection<clsTimeLimitModule> dgItemsBinding = dgTimeLimit.ItemsSource as ObservableCollection<clsTimeLimitModule>;
                        if (dgItemsBinding.Contains(p_objTimeLimitModule))
                            dgItemsBinding.Remove(p_objTimeLimitModule);
                    }
                }
            }
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            PopUpAddButton.IsChecked = false;
            return;
        }

        #region 过滤
        /// <summary>
        /// 过滤条件
        /// </summary>
        private bool m_blnTextTimeLimitFilter(object p_objData)
        {
            // Called by the view for every row on each refresh, reading the keyword box at that
            // moment. An empty keyword keeps all rows; otherwise a row stays when its name
            // contains the keyword in any case, so "ab" keeps "xABy".
            string p_strKeyWord = txtKeyWord.Text.Trim();
            if (string.IsNullOrEmpty(p_strKeyWord))
                return true;
            if (p_objData != null && p_objData is clsTimeLimitModule)
            {
                clsTimeLimitModule objData = p_objData as clsTimeLimitModule;
                if (objData == null)
                {
                    return false;
                }
                return objData.m_strTimeLimitName.IndexOf(p_strKeyWord, StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            // Items that are not time-limit rows are hidden while a keyword is set.
            return false;
        }
        #endregion

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Refresh reruns m_blnTextTimeLimitFilter against the current keyword; typing alone
            // does not refilter.
            if (dgTimeLimit.ItemsSource == null)
                return;
            ICollectionView cview = CollectionViewSource.GetDefaultView(dgTimeLimit.ItemsSource);
            if (cview != null)
                cview.Refresh();
        }

        private void txtKeyWord_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the keyword box does the same refresh as the search button.
            if (Key.Return == e.Key)
            {
                if (dgTimeLimit.ItemsSource == null)
                    return;
                ICollectionView cview = CollectionViewSource.GetDefaultView(dgTimeLimit.ItemsSource);
                if (cview != null)
                    cview.Refresh();
            }
        }
    }
    /// <summary>
    /// 采集点
    /// </summary>
    class clsTableVOProperty
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string StartTableName { get; set; }
        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string OnlyId { get; set; }
    }
}
