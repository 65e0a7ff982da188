#region Header
/**
 * 说明：编辑器使用。显示诊断的类型。
 */
#endregion

#region using
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using Emr.EditorToolValueObject;
using System.Data;
#endregion

namespace EmrControl
{
    /// <summary>
    /// DiagnosisTypeList.xaml 的交互逻辑
    /// </summary>
    /// 
    public partial class DiagnosisTypeList : UserControl
    {
        /// <summary>
        /// 选项点击处理
        /// </summary> 
        public delegate void ItemSelectHandle(object sender, clsDiagnosisTypeVo menuItem);
        /// <summary>
        /// Raised by lst_SelectionChanged with the clsDiagnosisTypeVo selected in the list that
        /// LoadData builds; the value is null when the ListView has no selected item.
        /// </summary>
        public event ItemSelectHandle ItemSelected;

        /// <summary>
        /// 按科室分类点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strDeptId"></param>
        public delegate void HeaderItemSelectHandle(object sender, string strDeptId);
        /// <summary>
        /// Raised with the Expander's Tag text, which LoadData sets to the department id read from
        /// the data table (or "000000" for an empty table when p_intListType is 1).
        /// </summary>
        public event HeaderItemSelectHandle HeaderItemSelected;

        /// <summary>
        /// 构造
        /// </summary>
        public DiagnosisTypeList()
        {
            InitializeComponent();
        } 
        
        /// <summary>
        /// SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The sender is always a ListView created in LoadData, because only those lists are
            // wired to this handler.
            ListView lstView = sender as ListView;
            clsDiagnosisTypeVo selectValue = lstView.SelectedItem as clsDiagnosisTypeVo;

            // Without subscribers the selection change is simply ignored.
            if (null != ItemSelected)
            {
                ItemSelected(sender, selectValue);
            }
        }

        /// <summary>
        /// 按科室分类处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ep_MouseDoubleClick(object sender, RoutedEventArgs e)
        {
            // Although named for double clicks, LoadData attaches this to MouseLeftButtonDown, so
            // it runs whenever a left button press reaches the expander. Tag.ToString depends on
            // LoadData having assigned Tag first.
            Expander ep = sender as Expander;
            if (null != HeaderItemSelected)
            {
                HeaderItemSelected(sender, ep.Tag.ToString());
            }
        }

        /// <summary>
        /// 载入内容
        /// </summary>
        /// <param name="p_intListType">0：科室 1：转科</param>
        /// <param name="p_dtbDeptValue">对应科室数据行</param>
        /// <param name="p_intChinese">中医诊断计数</param>
        /// <param name="p_intWest">西医诊断计数</param>
        /// <param name="p_intOperation">手术操作计数</param>
        public void LoadData(int p_intListType, DataTable p_dtbDeptValue, int p_intChinese, int p_intWest, int p_intOperation)
        {
            // Clearing first means each call replaces what the panel showed before, so the panel
            // ends up holding just the one expander built below.
            myStackPanel.Children.Clear();

            Expander item = new Expander();
            item.IsExpanded = true;
            item.SetResourceReference(StyleProperty, "ExpanderStyle");

            // Type 0 is the department list and 1 the transfer list. Any other value still adds an
            // expander, but with no header, content or handlers.
            if (p_intListType == 0)
            {
                string strHeaderText = "";
                string strDeptID = "";

                // Only the first row is used. An empty table leaves the header and id as empty
                // strings.
                if (p_dtbDeptValue.Rows.Count > 0)
                {
                    DataRow dr = p_dtbDeptValue.Rows[0];
                    strHeaderText = (dr["deptname_vchr"] == null) ? string.Empty : dr["deptname_vchr"].ToString();
                    strDeptID = (dr["deptid_chr"] == null) ? string.Empty : dr["deptid_chr"].ToString();
                }

                item.Header = strHeaderText;
                item.Tag = strDeptID;

                List<clsDiagnosisTypeVo> dataList = new List<clsDiagnosisTypeVo>();
                // The three entries carry display text, type codes 0, 1 and 2, and their counts.
                // For example, p_intChinese = 3 yields the text "中医诊断（3）".
                dataList.Add(new clsDiagnosisTypeVo("中医诊断（" + p_intChinese.ToString() + "）", 0, p_intChinese));
                dataList.Add(new clsDiagnosisTypeVo("西医诊断（" + p_intWest.ToString() + "）", 1, p_intWest));
                dataList.Add(new clsDiagnosisTypeVo("手术操作（" + p_intOperation.ToString() + "）", 2, p_intOperation));

                // DisplayMemberPath makes the list show m_strDiagnosisTypeName, which is the
                // counted label built above.
                ListView subItem = new ListView() { ItemsSource = dataList, DisplayMemberPath = "m_strDiagnosisTypeName" };
                subItem.SetResourceReference(StyleProperty, "DefaultListView");

                subItem.SelectionChanged += new SelectionChangedEventHandler(this.lst_SelectionChanged);
                item.Content = subItem;
                item.MouseLeftButtonDown += new MouseButtonEventHandler(this.ep_MouseDoubleClick);
            }
            else if (p_intListType == 1)
            {
                // These defaults apply only when the table has no rows. Any row overwrites both
                // values.
                string strHeaderText = "ICU";
                string strDeptID = "000000";

                if (p_dtbDeptValue.Rows.Count > 0)
                {
                    DataRow dr = p_dtbDeptValue.Rows[0];
                    strHeaderText = (dr["deptname_vchr"] == null) ? string.Empty : dr["deptname_vchr"].ToString();
                    strDeptID = (dr["deptid_chr"] == null) ? string.Empty : dr["deptid_chr"].ToString();
                }

                // The "（转）" suffix marks the transfer list. An empty table therefore gives the
                // header "ICU（转）".
                item.Header = strHeaderText + "（转）";
                item.Tag = strDeptID;

                List<clsDiagnosisTypeVo> dataList = new List<clsDiagnosisTypeVo>();
                dataList.Add(new clsDiagnosisTypeVo("中医诊断（" + p_intChinese.ToString() + "）", 0, p_intChinese));
                dataList.Add(new clsDiagnosisTypeVo("西医诊断（" + p_intWest.ToString() + "）", 1, p_intWest));
                dataList.Add(new clsDiagnosisTypeVo("手术操作（" + p_intOperation.ToString() + "）", 2, p_intOperation));

                ListView subItem = new ListView() { ItemsSource = dataList, DisplayMemberPath = "m_strDiagnosisTypeName" };
                subItem.SetResourceReference(StyleProperty, "DefaultListView");

                subItem.SelectionChanged += new SelectionChangedEventHandler(this.lst_SelectionChanged);
                item.Content = subItem;
                item.MouseLeftButtonDown += new MouseButtonEventHandler(this.ep_MouseDoubleClick);
            }

            myStackPanel.Children.Add(item);
        }
    }
}
