/*
 * Window that lists cross-department applications and lets the user approve or reject the checked
 * ones. SelectByArossDept fetches rows through clsEmrAcrossDeptDomain, maps each row to a bindable
 * CrossDeptApply and empties the list of chosen IDs. Check box handlers add or remove a row's RID
 * in CrdList, and the pass and no-pass buttons send each collected RID to m_lngIsPass and then
 * reload. When it is opened from a ucToBeDone, approving refreshes that control and closing the
 * window sets its strKKXZcount to "1". Both constructors run the query, which also creates the
 * domain object the buttons need.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using jalmeDor;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows;
using Emr.PatientExplorer.Domain;
using WpfControlLib;
using System.Windows.Documents;

namespace Emr.PatientExplorer
{
    /// <summary>
    /// frmCollDept.xaml 的交互逻辑
    /// </summary>
    public partial class frmCollDept : EmrControl.WpfWinBase
    {

        /// <summary>
        /// The same collection is kept for the window's lifetime and is cleared and refilled on
        /// each reload, so a bound list view follows its changes.
        /// </summary>
        private ObservableCollection<CrossDeptApply> lstCrossList = new ObservableCollection<CrossDeptApply>();
        // 定义变长数组去跨科申请流水号
        private List<string> CrdList = new List<string>();
        /// <summary>
        /// Optional to-do control; it stays null when the parameterless constructor is used, and
        /// every use is guarded.
        /// </summary>
        private ucToBeDone tbd;
        /// <summary>
        /// Holds the RID of the check box handled last.
        /// </summary>
        private string RID;



        public frmCollDept()
        {
            InitializeComponent();
            SelectByArossDept();
        }

        public frmCollDept(ucToBeDone uc)
        {
            InitializeComponent();
            SelectByArossDept();
            tbd = uc;
        }

        /// <summary>
        /// Replaced by a new instance on every query; the pass and no-pass buttons use whichever
        /// instance the latest query created.
        /// </summary>
        public clsEmrAcrossDeptDomain objCrossDeptListDomain;
        // 查询 方法
        public void SelectByArossDept()
        {
            DataTable dtbAcrossDept = null;
            objCrossDeptListDomain = new clsEmrAcrossDeptDomain();
            // The table comes back through an out parameter and may be null.
            objCrossDeptListDomain.m_lngGetEMRModificationApp(out dtbAcrossDept);
            lstCrossList.Clear();
            // Chosen IDs are dropped on every reload, so after an approval the same RIDs are not
            // sent again by a later click.
            CrdList.Clear();
            // With a null or empty table the list stays empty, and ItemsSource is not assigned on
            // this path.
            if (dtbAcrossDept != null && dtbAcrossDept.Rows.Count > 0)
            {
                for (int i = 0; i < dtbAcrossDept.Rows.Count; i++)
                {
                    CrossDeptApply objCross = new CrossDeptApply();
                    // Each column is read with ToString, so a database null becomes an empty
                    // string rather than an error.
                    objCross.RID = dtbAcrossDept.Rows[i]["rid_vchr"].ToString();
                    // 申请科室
                    objCross.ApplydeptName = dtbAcrossDept.Rows[i]["deptname_vchr"].ToString();
                    // 申请医师
                    objCross.ApplyName = dtbAcrossDept.Rows[i]["emplastname"].ToString();
                    
                    objCross.Registerid_chr = dtbAcrossDept.Rows[i]["registerid_chr"].ToString();
                    objCross.Applytime_dat = dtbAcrossDept.Rows[i]["applytime_dat"].ToString();
                    objCross.Illness_vcar = dtbAcrossDept.Rows[i]["illness_vchr"].ToString();
                    objCross.Remarks_vcar = dtbAcrossDept.Rows[i]["remarks_vchr"].ToString();
                    // 病人姓名
                    objCross.PatientName = dtbAcrossDept.Rows[i]["patientlastname"].ToString();

                    lstCrossList.Add(objCross);
                }
                // Assigning the same collection again on later reloads leaves the binding
                // unchanged.
                lsvCollDept.ItemsSource = lstCrossList;
            }
        }

        /// <summary>
        /// 待处理类
        /// </summary>
        public class CrossDeptApply : INotifyPropertyChanged //提示客户端绑定数据源改变
        {
            /// <summary>
            /// 属性值发生改变是触发
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            // 定义属性名称项，触发绑定，用于给页面显示的
            protected void OnPropertyChanged(string propertyName)
            {
                // The event is raised only when a listener is attached; the name passed must match
                // the property name exactly or bound controls won't refresh.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            // 流水号
            private string rID;

            public string RID
            {
                get
                {
                    return rID;
                }
                set
                {
                    rID = value;
                    //OnPropertyChanged方法调用已改变时间 事件；比如说rID属性的值发生变化，会调用rID的OnPropertyChanged方法，传递一个改变的事件rID过来
                    OnPropertyChanged("RID");
                }
            }

            // 病历号
            private string registerid_chr;

            public string Registerid_chr
            {
                get
                {
                    return registerid_chr;
                }
                set
                {
                    registerid_chr = value;
                    OnPropertyChanged("Registerid_chr");
                }
            }



            /// 申请科室
            private string applydeptid_vcar;

            public string Applydeptid_vcar
            {
                get
                {
                    return applydeptid_vcar;
                }
                set
                {
                    applydeptid_vcar = value;
                    OnPropertyChanged("Applydeptid_vcar");
                }
            }

            /// 申请科室名称
            private string applydeptName;

            public string ApplydeptName
            {
                get
                {
                    return applydeptName;
                }
                set
                {
                    applydeptName = value;
                    OnPropertyChanged("ApplydeptName");
                }
            }


            /// 申请医师代码
            private string applyid_vcar;

            public string Applyid_vcar
            {
                get
                {
                    return applyid_vcar;
                }
                set
                {
                    applyid_vcar = value;
                    OnPropertyChanged("Applyid_vcar");
                }
            }

            /// 申请医师姓名
            private string applyName;

            public string ApplyName
            {
                get
                {
                    return applyName;
                }
                set
                {
                    applyName = value;
                    OnPropertyChanged("ApplyName");
                }
            }

            /// 申请时间
            private string applytime_dat;

            public string Applytime_dat
            {
                get
                {
                    return applytime_dat;
                }
                set
                {
                    applytime_dat = value;
                    OnPropertyChanged("Applytime_dat");
                }
            }

            /// 会诊类型
            private string cooperationtype_vcar;

            public string Cooperationtype_vcar
            {
                get
                {
                    return cooperationtype_vcar;
                }
                set
                {
                    cooperationtype_vcar = value;
                    OnPropertyChanged("Cooperationtype_vcar");
                }
            }

            /// 会诊类型文本
            private string cooperationtypeName;

            public string CooperationtypeName
            {
                get
                {
                    return cooperationtypeName;
                }
                set
                {
                    cooperationtypeName = value;
                    OnPropertyChanged("CooperationtypeName");
                }
            }

            /// 会诊科室
            private string cooperationdeptid_chr;

            public string Cooperationdeptid_chr
            {
                get
                {
                    return cooperationdeptid_chr;
                }
                set
                {
                    cooperationdeptid_chr = value;
                    OnPropertyChanged("Cooperationdeptid_chr");
                }
            }

            /// 会诊科室文本
            private string cooperationdeptname;

            public string Cooperationdeptname
            {
                get
                {
                    return cooperationdeptname;
                }
                set
                {
                    cooperationdeptname = value;
                    OnPropertyChanged("Cooperationdeptname");
                }
            }

            /// 病情摘要
            private string illness_vcar;

            public string Illness_vcar
            {
                get
                {
                    return illness_vcar;
                }
                set
                {
                    illness_vcar = value;
                    OnPropertyChanged("Illness_vcar");
                }
            }

            /// 申请事由
            private string remarks_vcar;

            public string Remarks_vcar
            {
                get
                {
                    return remarks_vcar;
                }
                set
                {
                    remarks_vcar = value;
                    OnPropertyChanged("Remarks_vcar");
                }
            }


            /// 状态
            private string status_int;

            public string Status_int
            {
                get
                {
                    return status_int;
                }
                set
                {
                    status_int = value;
                    OnPropertyChanged("Status_int");
                }
            }

            // 姓名
            private string patientName;

            public string PatientName
            {
                get
                {
                    return patientName;
                }
                set
                {
                    patientName = value;
                    OnPropertyChanged("PatientName");
                }
            }

            /// 性别
            private string patientSex;

            public string PatientSex
            {
                get
                {
                    return patientSex;
                }
                set
                {
                    patientSex = value;
                    OnPropertyChanged("PatientSex");
                }
            }

            /// 门诊代码
            private string hjalririaID;

            public string HjalririaID
            {
                get
                {
                    return hjalririaID;
                }
                set
                {
                    hjalririaID = value;
                    OnPropertyChanged("HjalririaID");
                }
            }

            /// 申请科室名称
            private string deptName_vchr;

            public string DeptName_vchr
            {
                get
                {
                    return deptName_vchr;
                }
                set
                {
                    deptName_vchr = value;
                    OnPropertyChanged("DeptName_vchr");
                }
            }

            /// 申请医师名称
            private string loginLastName_vchr;

            public string LoginLastName_vchr
            {
                get
                {
                    return loginLastName_vchr;
                }
                set
                {
                    loginLastName_vchr = value;
                    OnPropertyChanged("LoginLastName_vchr");
                }
            }

            /// 病人名称
            private string patientLaseName_vchr;

            public string PatientLaseName_vchr
            {
                get
                {
                    return patientLaseName_vchr;
                }
                set
                {
                    patientLaseName_vchr = value;
                    OnPropertyChanged("PatientLaseName_vchr");
                }
            }

            // 是否选中
            private bool blnIsSelect;

            /// <summary>
            /// The select-all handlers set this flag on every row; the change notification lets
            /// controls bound to it update.
            /// </summary>
            public bool m_blnIsSelect
            {
                get
                {
                    return blnIsSelect;
                }
                set
                {
                    blnIsSelect = value;
                    OnPropertyChanged("m_blnIsSelect");
                }
            }
        }

        private void btnPass_Click(object sender, RoutedEventArgs e)
        {
            // With nothing chosen the button does nothing, not even a reload.
            if (CrdList.Count > 0)
            {
                foreach (string a in CrdList)
                {
                    //这里是arossdept的pass 和nopass
                    objCrossDeptListDomain.m_lngIsPass(a, true);
                }
                // 刷新
                SelectByArossDept();
                // 我的病历这刷新
                if (tbd != null)
                {
                    // Only approval refreshes the to-do control; rejection does not.
                    tbd.m_mthShowData();
                }
            }
        }

        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            // ItemsSource is null until a query has returned rows, and in that case the loop is
            // skipped.
            ObservableCollection<CrossDeptApply> X = lsvCollDept.ItemsSource as ObservableCollection<CrossDeptApply>;
            if (X != null)
            {
                foreach (CrossDeptApply Item in X)
                {
                    // This sets only the row's flag; CrdList changes only when CheckBox_Checked
                    // runs.
                    Item.m_blnIsSelect = true;
                }
            }  
        }

        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            ObservableCollection<CrossDeptApply> X = lsvCollDept.ItemsSource as ObservableCollection<CrossDeptApply>;
            if (X != null)
            {
                foreach (CrossDeptApply Item in X)
                {
                    Item.m_blnIsSelect = false;
                }
            }  
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            // The check box Tag carries the row's RID.
            RID = cb.Tag.ToString();
            // One handler serves both states: a checked box adds its RID, and any other state
            // removes one occurrence of it from the list.
            if (cb.IsChecked == true)
            {
                CrdList.Add(RID);
            }
            else
            {
                CrdList.Remove(RID);
            }
        }

        private void ckbrid_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Works like approval but passes false, and does not refresh the to-do control afterwards.
        /// </summary>
        private void btnNoPass_Click(object sender, RoutedEventArgs e)
        {
            //我拒绝了  传进去Boolean为false
            if (CrdList.Count > 0)
            {
                foreach (string a in CrdList)
                {
                    objCrossDeptListDomain.m_lngIsPass(a,false);
                }
                // 刷新
                SelectByArossDept();
            }

        }

        private void WpfWinBase_Closed(object sender, EventArgs e)
        {
            if (tbd != null)
            {
                // On close the to-do control's strKKXZcount is set to "1"; nothing happens when
                // the window was opened without one.
                tbd.strKKXZcount = "1";
            }
        }

    }
}
