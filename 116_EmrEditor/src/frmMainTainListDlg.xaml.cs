/*
 * Loads the current user's record-modification applications into two grids, one for pending
 * applications and one for reviewed ones, and lets the user filter each grid by text. The
 * constructor queues m_mthLoadTableData on the dispatcher. That method turns each row into a
 * MyApplyList, splits the rows by review status, sorts and numbers each list, binds it, and calls
 * GridDataFilter to attach grouping and the m_blnTextBlockFilter predicate. The search handlers
 * set the shared unORen flag, which tells the filter which text box to read, and then refresh the
 * matching view.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Emr.EditorToolValueObject;
using System.ComponentModel;
using jalmeDor.Base.Global.Info;


namespace Emr.Editor
{
    /// <summary>
    /// 病历修改窗口
    /// </summary>
    public partial class frmMainTainListDlg : EmrControl.WpfWinBase
    {
        /// <summary>
        /// Created once in the constructor and used by the queued load to fetch the application
        /// rows.
        /// </summary>
        private clsEditorDomain m_clsEditorDomain;

        public frmMainTainListDlg()
        {
            InitializeComponent();
            // This check runs only once, during construction, so StrAudittimeDat is collapsed only
            // if unAbbleItem is already selected at that moment. Switching tabs later does not
            // re-run it.
            if (unAbbleItem.IsSelected)
            {
                StrAudittimeDat.Visibility = Visibility.Collapsed;
            }
            m_clsEditorDomain = new clsEditorDomain();
            m_mthInit();
        }


        /// <summary>
        /// 系统初始化
        /// </summary>
        private void m_mthInit()
        {
            // BeginInvoke queues the load, so the constructor returns before any data is fetched
            // and the load runs later on the window's dispatcher thread.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                m_mthLoadTableData();
            }));
        }





        /// <summary>
        /// Rebuilds both grids from scratch. It clears their sources, fetches rows for the global
        /// identifier and employee ID, and then builds, sorts, numbers and binds both lists. If the
        /// table is null or has no rows, both grids stay empty.
        /// </summary>
        private void m_mthLoadTableData()
        {
            //清空列表数据
            this.m_dgvUnModApplyList.ItemsSource = null;
            this.m_dgvEnModApplyList.ItemsSource = null;
            DataTable l_dtbDoclist = new DataTable();
            long p_result = m_clsEditorDomain.m_lnggGetCaseEMRModifyicationAppApply(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out l_dtbDoclist);
            if (l_dtbDoclist != null && l_dtbDoclist.Rows.Count > 0)
            {
                ObservableCollection<MyApplyList> m_ojbUnApplyList = new ObservableCollection<MyApplyList>();
                ObservableCollection<MyApplyList> m_ojbEnApplyList = new ObservableCollection<MyApplyList>();
                int i = 0;
                int j = 0;

                foreach (DataRow l_row in l_dtbDoclist.Rows)
                {
                    MyApplyList p_oblApplyDoc = new MyApplyList();
                    int lngReviewstatus_Num;
                    // A non-numeric or empty status leaves lngReviewstatus_Num at 0, which the
                    // switch below labels as pending.
                    Int32.TryParse(l_row["reviewstatus_num"].ToString(), out lngReviewstatus_Num);
                    p_oblApplyDoc.m_strApplyDat = l_row["applytime_dat"] == null ? string.Empty : l_row["applytime_dat"].ToString();
                    string p_Reviewstatus = "";
                    // For example, status 1 gives "通过", 2 gives "驳回", and 0, 3 or any other value
                    // gives "待审".
                    switch (lngReviewstatus_Num)
                    {
                        case 1:
                            p_Reviewstatus = "通过";
                            break;
                        case 2:
                            p_Reviewstatus = "驳回";
                            break;
                        default:
                            p_Reviewstatus = "待审";
                            break;
                    }
                    p_oblApplyDoc.m_intReviewstatus = lngReviewstatus_Num;
                    p_oblApplyDoc.m_strReviewstatus = p_Reviewstatus;
                    // Each column is stored as its ToString text, so dates and casetype_int reach
                    // the grid as strings.
                    p_oblApplyDoc.m_strAudittimeDat = l_row["audittime_dat"] == null ? string.Empty : l_row["audittime_dat"].ToString();
                    p_oblApplyDoc.m_strPatientName = l_row["patientName_vchr"] == null ? string.Empty : l_row["patientName_vchr"].ToString();
                    p_oblApplyDoc.m_strLastName = l_row["lastname_vchr"] == null ? string.Empty : l_row["lastname_vchr"].ToString();
                    p_oblApplyDoc.m_strCasename = l_row["casename_vchr"] == null ? string.Empty : l_row["casename_vchr"].ToString();
                    p_oblApplyDoc.m_strCaseType = l_row["casetype_int"] == null ? string.Empty : l_row["casetype_int"].ToString();
                    p_oblApplyDoc.m_strCodeChr = l_row["Code_Chr"] == null ? string.Empty : l_row["Code_Chr"].ToString();
                    p_oblApplyDoc.m_strGroupname = l_row["Groupname_Vchr"] == null ? string.Empty : l_row["Groupname_Vchr"].ToString();
                    p_oblApplyDoc.m_strTsRemarks = l_row["tsremarks_vchr"] == null ? string.Empty : l_row["tsremarks_vchr"].ToString();
                    // Grid placement is decided by comparing against s_intPending, not by the
                    // switch above. The label and the grid a row lands in are therefore decided
                    // separately.
                    if (lngReviewstatus_Num == clsCaseEMRModifyicationAppApplyInfoVO.s_intPending)
                    {
                        m_ojbUnApplyList.Add(p_oblApplyDoc);
                    }
                    else
                    {
                        m_ojbEnApplyList.Add(p_oblApplyDoc);
                    }

                }
                // Pending rows are ordered with the newest application time first, parsing the
                // stored text with DateTime.Parse under the current culture.
                var orderUnApplyList =
                  from myUnApplyList in m_ojbUnApplyList
                  orderby DateTime.Parse(myUnApplyList.m_strApplyDat) descending
                  select myUnApplyList;
                m_ojbUnApplyList = new ObservableCollection<MyApplyList>(orderUnApplyList);

                // Row numbers start at 1 and follow the sorted order. For example, three pending
                // rows get "1" for the latest application and "3" for the earliest.
                foreach (MyApplyList LocMyDocLocal in m_ojbUnApplyList)
                {
                    i++;
                    LocMyDocLocal.m_strRowNum = i.ToString();
                }
                // Binding the new sorted collection must come before GridDataFilter, which
                // attaches to this collection's default view.
                this.m_dgvUnModApplyList.ItemsSource = m_ojbUnApplyList;
                this.GridDataFilter(m_dgvUnModApplyList   );


                // Reviewed rows are ordered with the newest audit time first. A row with an empty
                // audit time sorts as DateTime.MinValue, so it falls to the end.
                var orderEnApplyList =
                   from finishApplyList in m_ojbEnApplyList
                   orderby (string.IsNullOrEmpty(finishApplyList.m_strAudittimeDat) ? DateTime.MinValue : DateTime.Parse(finishApplyList.m_strAudittimeDat)) descending // 根据审核时间降序排序
                   select finishApplyList;
                m_ojbEnApplyList = new ObservableCollection<MyApplyList>(orderEnApplyList);

                foreach (MyApplyList LocMyDocLocal in m_ojbEnApplyList)
                {
                    j++;
                    LocMyDocLocal.m_strRowNum = j.ToString();
                }
                this.m_dgvEnModApplyList.ItemsSource = m_ojbEnApplyList;

                GridDataFilter(this.m_dgvEnModApplyList);

                ItemCollection itemCollection = this.m_tabApllyListDoc.Items;
                TabItem l_WarnItem0 = itemCollection[0] as TabItem;
                TabItem l_WarnItem1 = itemCollection[1] as TabItem;


            }

        }


        /// <summary>
        /// Row model for both grids; every field is display text except m_intReviewstatus. The
        /// auto-properties never call OnPropertyChanged, so setting a property does not raise
        /// PropertyChanged.
        /// </summary>
        public class MyApplyList : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                // Copying the event to a local before the null check stops a handler removed on
                // another thread from causing a null call.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));

                }
            }


            public string m_strRowNum { get; set; }

            public string m_strApplyDat { get; set; }

            public int m_intReviewstatus { get; set; }

            public string m_strReviewstatus { get; set; }

            public string m_strAudittimeDat { get; set; }

            public string m_strLastName { get; set; }

            public string m_strCasename { get; set; }

            public string m_strCaseType { get; set; }

            public string m_strPatientName { get; set; }

            public string m_strCodeChr { get; set; }

            public string m_strGroupname { get; set; }

            public string m_strTsRemarks { get; set; }



        }


        #region 关闭按钮
        /// <summary>
        /// Each of the four OK and cancel handlers only closes the window.
        /// </summary>
        private void m_btnOkUn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();

        }
        private void m_btnOkEn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();

        }
        private void m_btnCannleUn_ClicK(object sender, RoutedEventArgs e)
        {
            this.Close();

        }
        private void m_btnCannleEn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
        /// <summary>
        /// Shared by the search handlers and m_blnTextBlockFilter. When true, the filter reads
        /// tbxSearch for the pending grid; when false, it reads tbxSearchOk for the reviewed grid.
        /// Both views use this one filter, so the flag must be set before each refresh.
        /// </summary>
        private bool unORen = true;

        /// <summary>
        /// Predicate that each view runs per row on Refresh. An empty search text keeps every row.
        /// Otherwise a row stays if the text occurs, ignoring case, in its last name, case name,
        /// patient name, code or group name; remarks, dates and status are not searched. For
        /// example, "li" keeps a row whose m_strCasename contains "Li".
        /// </summary>
        private bool m_blnTextBlockFilter(object p_objData)
        {
            //根据选择的tabItem 来确定条件
            string noteTemplateName = unORen ? this.tbxSearch.Text.Trim() : this.tbxSearchOk.Text.Trim();

            //若文字框为空
            if (String.IsNullOrEmpty(noteTemplateName.Trim()))
                return true;
            if (p_objData != null && p_objData is MyApplyList)
            {
                MyApplyList p_obrApply = p_objData as MyApplyList;
                return ( p_obrApply.m_strLastName.IndexOf(noteTemplateName, StringComparison.CurrentCultureIgnoreCase) >= 0
                              || p_obrApply.m_strCasename.IndexOf(noteTemplateName, StringComparison.CurrentCultureIgnoreCase) >= 0
                              || p_obrApply.m_strPatientName.IndexOf(noteTemplateName, StringComparison.CurrentCultureIgnoreCase) >= 0
                              || p_obrApply.m_strCodeChr.IndexOf(noteTemplateName, StringComparison.CurrentCultureIgnoreCase) >= 0) || (p_obrApply.m_strGroupname.IndexOf(noteTemplateName, StringComparison.CurrentCultureIgnoreCase) >= 0);


            }
            return false;
        }

        /// <summary>
        /// 绑定筛选条件
        /// </summary>
        /// <param name="dg"></param>
        private void GridDataFilter(System.Windows.Controls.DataGrid dg)
        {
            // The default view is what the grid displays, so a filter set here applies to that
            // grid. If the view is not a CollectionView, the as-cast yields null and nothing is
            // attached.
            System.ComponentModel.ICollectionView v = System.Windows.Data.CollectionViewSource.GetDefaultView(dg.ItemsSource) as System.Windows.Data.CollectionView;

            if (v != null)
            {
                // Each call adds six nested group levels in this order: row number, last name,
                // case name, patient name, code and group name.
                PropertyGroupDescription groupDescription = new PropertyGroupDescription("m_strRowNum");
                v.GroupDescriptions.Add(groupDescription);
                PropertyGroupDescription groupDescription1 = new PropertyGroupDescription("m_strLastName");
                v.GroupDescriptions.Add(groupDescription1);
                PropertyGroupDescription groupDescription2 = new PropertyGroupDescription("m_strCasename");
                v.GroupDescriptions.Add(groupDescription2);
                PropertyGroupDescription groupDescription3 = new PropertyGroupDescription("m_strPatientName");
                v.GroupDescriptions.Add(groupDescription3);
                PropertyGroupDescription groupDescription4 = new PropertyGroupDescription("m_strCodeChr");
                v.GroupDescriptions.Add(groupDescription4);

                PropertyGroupDescription groupDescription5 = new PropertyGroupDescription("m_strGroupname");
                v.GroupDescriptions.Add(groupDescription5);

                v.Filter = m_blnTextBlockFilter;
            }
        }

        /// <summary>
        /// The label named "btnSearch" targets the pending grid, and any other label targets the
        /// reviewed grid. The flag is set before Refresh so the filter reads the matching text box.
        /// </summary>
        private void btnSearch_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Label label = sender as Label;
            if (label.Name == "btnSearch")
            {
                unORen = true;
                //刷新CollectionView
                if (m_dgvUnModApplyList.ItemsSource != null)
                    CollectionViewSource.GetDefaultView(m_dgvUnModApplyList.ItemsSource).Refresh();
            }
            else
            {
                unORen = false;
                //刷新CollectionView
                if (m_dgvEnModApplyList.ItemsSource != null)
                    CollectionViewSource.GetDefaultView(m_dgvEnModApplyList.ItemsSource).Refresh();
            }
        }

        /// <summary>
        /// Uses the same routing as the label handler but fires only on Return. The box named
        /// "tbxSearch" refreshes the pending grid, and any other box refreshes the reviewed grid.
        /// </summary>
        private void tbxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (Key.Return == e.Key)
            {
                TextBox textbox = sender as TextBox;
                if (textbox.Name == "tbxSearch")
                {
                    unORen = true;
                    //刷新CollectionView
                    if (m_dgvUnModApplyList.ItemsSource != null)
                        CollectionViewSource.GetDefaultView(m_dgvUnModApplyList.ItemsSource).Refresh();
                }
                else
                {
                    unORen = false;
                    //刷新CollectionView
                    if (m_dgvEnModApplyList.ItemsSource != null)
                        CollectionViewSource.GetDefaultView(m_dgvEnModApplyList.ItemsSource).Refresh();
                }
            }
        }
    }

    /// <summary>
    ///  页面行转换类
    /// </summary>
    public class BgApplyStatusConverter : IValueConverter
    {
        /// <summary>
        /// Only the parameter "1" selects a mapping. In that case a string value from "0" to "7"
        /// becomes a case-type label. Any other value, a non-string value, or a null or different
        /// parameter yields an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string retVal = string.Empty;
            string intStatus = value as string;
            string strType = parameter as string;
            if (strType == null)
                return retVal;
            if (strType == "1")
            {
                switch (intStatus)
                {
                    case "0":
                        retVal = "空节点";
                        break;
                    case "1":
                        retVal = "普通文书";
                        break;
                    case "2":
                        retVal = "病程记录";
                        break;
                    case "3":
                        retVal = "会诊记录";
                        break;
                    case "4":
                        retVal = "子病程";
                        break;
                    case "5":
                        retVal = "护理记录";
                        break;
                    case "6":
                        retVal = "病案首页";
                        break;
                    case "7":
                        retVal = "三测表";
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// The converter is one-way, so any attempt to convert back throws NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
