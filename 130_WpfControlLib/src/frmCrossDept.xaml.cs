/*
 * Lists the pending cross-department applications and lets the user approve or reject the ones
 * whose row checkboxes are ticked. SelectByArossDept loads the rows through
 * clsEmrAcrossBorrowDeptDomain into one ObservableCollection of CrossDeptApply that the list view
 * is bound to. Ticking or unticking a row checkbox adds or removes that row's RID in CrdList. The
 * pass and no-pass buttons send each RID in CrdList to m_lngIsPass, show one message per row and
 * reload the list. They clear CrdList and close the window once nothing is left. When an owning
 * ucToBeDone is supplied, it is refreshed after approval and flagged when the window closes.
 */
using System;
using EmrControl;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using WpfControlLib.DataDomain;
using WpfControlLib.WpfContronLibSvc;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using System.ComponentModel;
using System.Collections.Generic;

namespace WpfControlLib
{
    /// <summary>
    /// frmCrossDept.xaml 的交互逻辑
    /// </summary>
    public partial class frmCrossDept : WpfWinBase
    {
        /// <summary>
        /// Owning to-do control passed to the second constructor; null with the parameterless one,
        /// so every use of it is guarded by a null check.
        /// </summary>
        ucToBeDone tbd;
        #region 跨科申请表
        /// <summary>
        /// 绑定选人表中查询出来的数据
        /// </summary>
        private ObservableCollection<CrossDeptApply> lstCrossList = new ObservableCollection<CrossDeptApply>();
        #endregion
        #region 数据域
        /// <summary>
        /// 取得收文数据
        /// </summary>
        public clsEmrAcrossBorrowDeptDomain objCrossDeptListDomain;
        #endregion

        #region 私有变量

        /// <summary>
        /// 存放选择的修改程序的RID
        /// </summary>
        List<string> CrdList = new List<string>();
        /// <summary>
        /// Scratch copy of the RID taken from the last checkbox that raised CheckBox_Checked; the
        /// approval logic reads CrdList, not this field.
        /// </summary>
        private string RID;
        #endregion

        /// <summary>
        /// Loads the pending applications at once, so the list is filled before the window is
        /// shown.
        /// </summary>
        public frmCrossDept()
        {
            InitializeComponent();
            SelectByArossDept();
        }

        /// <summary>
        /// The list is loaded before tbd is assigned, which works because SelectByArossDept never
        /// touches tbd.
        /// </summary>
        public frmCrossDept(ucToBeDone uc)
        {
            InitializeComponent();
            SelectByArossDept();
            tbd = uc;
        }

        #region 从公共库里查询表的结构

        /// <summary>
        /// 查询跨科申请
        /// </summary> 

        public void SelectByArossDept()
        {
            #region 
            // Starts as null; the query fills it through its out parameter, and a null or empty
            // table just leaves the list cleared.
            DataTable dt = null;
            objCrossDeptListDomain = new clsEmrAcrossBorrowDeptDomain();
            // A new domain object is created on every reload and kept in objCrossDeptListDomain,
            // which the pass and no-pass handlers later call m_lngIsPass on; the returned code is
            // not checked here, only the table.
            long lngRes = objCrossDeptListDomain.m_lngGetEMRModificationApp(out dt);
            #endregion
            //查询之前清空跨科申请表
            lstCrossList.Clear();
            // lstCrossList is the same collection instance on every reload, so once it is bound,
            // clearing it empties the list view even when no rows come back and ItemsSource is not
            // reassigned.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only RID, department name, applicant, register ID, apply time, illness,
                    // remarks and patient name are copied from the row; every other CrossDeptApply
                    // property stays null.
                    CrossDeptApply objCross = new CrossDeptApply();
                    // rid_vchr becomes the key that the row checkbox Tag and CrdList entries are
                    // compared against.
                    objCross.RID = dt.Rows[i]["rid_vchr"].ToString();
                    objCross.ApplydeptName = dt.Rows[i]["deptname_vchr"].ToString();
                    objCross.ApplyName = dt.Rows[i]["emplastname"].ToString();
                    objCross.Registerid_chr = dt.Rows[i]["registerid_chr"].ToString();
                    objCross.Applytime_dat = dt.Rows[i]["applytime_dat"].ToString();
                    objCross.Illness_vcar = dt.Rows[i]["illness_vchr"].ToString();
                    objCross.Remarks_vcar = dt.Rows[i]["remarks_vchr"].ToString();
                    objCross.PatientName = dt.Rows[i]["patientlastname"].ToString();
                    lstCrossList.Add(objCross);
                }
                // Assigning the same collection again on later reloads is harmless; the view keeps
                // following its changes.
                lsvCollDept.ItemsSource = lstCrossList;
            }
        }

        #endregion
        /// <summary>
        /// 跨科申请列表通过按钮
        /// </summary>
        private void btnPass_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when no row is ticked, so there is no refresh and no message.
            if (CrdList.Count > 0)
            {
                string msg = "";
                // Each ticked RID is submitted on its own; with three ticked rows m_lngIsPass is
                // called three times and up to three message lines are collected.
                foreach (string row in CrdList)
                {
                    // Passing true with a null reason means approval; only a return of exactly 1
                    // counts as success here.
                    long reValue = objCrossDeptListDomain.m_lngIsPass(row, true, null);
                    if (reValue == 1)
                    {
                        // Scans the currently loaded rows to find the one with this RID, so a
                        // message line is added only when the RID is still in lstCrossList.
                        foreach (CrossDeptApply item in lstCrossList)
                        {
                            CrossDeptApply cross = item as CrossDeptApply;
                            if (cross.RID == row)
                            {

                                msg += "审核通过！\r\n";
                            }
                        }

                    }
                    else
                    {
                        // Any other return value is reported as already handled, using the
                        // applicant name of the matching row.
                        foreach (CrossDeptApply item in lstCrossList)
                        {
                            CrossDeptApply cross = item as CrossDeptApply;
                            if (cross.RID == row)
                            {
                                //【张三】的申请已被处理，不能操作！
                                msg += "【" + cross.ApplyName + "】的申请已被处理，不能操作！\r\n";
                            }
                        }
                    }
                }
                // The message box appears only if at least one RID matched a loaded row.
                if (!string.IsNullOrWhiteSpace(msg))
                {
                    MessageBox.Show(msg);
                }
                // Reloading must come before the empty check below, because lstCrossList.Count
                // reflects the fresh query, not the rows just processed.
                SelectByArossDept();
                if (tbd != null)
                {
                    // Lets the owning to-do control refresh its own data after approvals; the
                    // reject path does not make this call.
                    tbd.m_mthShowData();
                }
                // Cleared after reloading because the new rows come with unticked checkboxes, so
                // old RIDs would no longer match what is shown.
                CrdList.Clear();
                if (lstCrossList.Count == 0)
                {
                    // Closes the window once the reload returns no pending applications.
                    Close();
                }
            }
        }

        /// <summary>
        /// 全选按钮
        /// </summary>
        private void ckbSelectedAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Works on the ItemsSource collection, which is null until the first load returns
                // rows; exceptions are swallowed.
                var list = this.lsvCollDept.ItemsSource as ObservableCollection<CrossDeptApply>;
                if (list != null)
                {
                    foreach (CrossDeptApply item in list)
                    {
                        // Only the bound selection flag changes here; CrdList is not touched, so
                        // it changes only through CheckBox_Checked.
                        item.m_blnIsSelect = true;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 全不选按钮
        /// </summary>
        private void ckbSelectedAll_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirror of the select-all handler: clears every row's selection flag without
                // touching CrdList.
                var list = this.lsvCollDept.ItemsSource as ObservableCollection<CrossDeptApply>;
                if (list != null)
                {
                    foreach (CrossDeptApply item in list)
                    {
                        item.m_blnIsSelect = false;
                    }
                }
            }
            catch
            {

            }
        }

        #region datagrid中选择框cellcheck事件
        /// <summary>
        /// datagrid中选择框cellcheck事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Any failure, such as a checkbox with no Tag, is silently ignored, and CrdList stays
            // as it was.
            try
            {
                CheckBox ckxedit = (CheckBox)sender;
                // The checkbox Tag carries the row's RID.
                RID = ckxedit.Tag.ToString();
                // The same handler covers ticking and unticking; IsChecked decides whether the RID
                // is added to CrdList or removed from it.
                if (ckxedit.IsChecked == true)
                {
                    CrdList.Add(RID);

                }
                else
                {
                    // List.Remove drops only the first matching entry and does nothing if the RID
                    // is absent.
                    CrdList.Remove(RID);
                }
            }
            catch
            {

            }
        }
        #endregion
        private void ckbrid_Click(object sender, RoutedEventArgs e)
        {
        }
        #region 跨科申请拒绝审核事件
        /// <summary>
        /// Rejects every ticked application with the reason typed in txtReason; with nothing ticked
        /// it does nothing.
        /// </summary>
        private void btnNoPass_Click(object sender, RoutedEventArgs e)
        {
            if (CrdList.Count > 0)
            {
                string reason = txtReason.Text.ToString();
                // A blank or whitespace-only reason stops the whole batch before any call is made,
                // and CrdList is kept.
                if (string.IsNullOrWhiteSpace(reason))
                {
                    MessageBox.Show("请输入不通过理由！");
                }
                else
                {
                    string msg = "";
                    foreach (string row in CrdList)
                    {
                        // Passing false plus the reason means rejection; here any positive return
                        // counts as success, unlike the approval path, which requires exactly 1.
                        long reValue = objCrossDeptListDomain.m_lngIsPass(row, false, reason);
                        if (reValue > 0)
                        {
                            foreach (CrossDeptApply item in lstCrossList)
                            {
                                CrossDeptApply cross = item as CrossDeptApply;
                                if (cross.RID == row)
                                {

                                    msg += "操作成功！\r\n";
                                }
                            }

                        }
                        else
                        {
                            foreach (CrossDeptApply item in lstCrossList)
                            {
                                CrossDeptApply cross = item as CrossDeptApply;
                                if (cross.RID == row)
                                {
                                    //【张三】的申请已被处理，不能操作！
                                    msg += "【" + cross.ApplyName + "】的申请已被处理，不能操作！\r\n";
                                }
                            }
                        }
                    }
                    if(!string.IsNullOrWhiteSpace(msg))
                    {
                        MessageBox.Show(msg);
                    }
                    // Same order as approval: reload first, then clear the selection and close
                    // when no rows remain.
                    SelectByArossDept();
                    CrdList.Clear();
                    if (lstCrossList.Count == 0)
                    {
                        Close();
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// When the window closes, the owning to-do control gets its strKKXZcount set to "1".
        /// </summary>
        private void WpfWinBase_Closed(object sender, EventArgs e)
        {
            if (tbd != null)
            {
                tbd.strKKXZcount = "1";
            }
        }

        #region datagrid绑定属性

        /// <summary>
        /// 跨科申请类，用来存储pt_emr_cross_dept表中的数据
        /// </summary>
        public class CrossDeptApply : INotifyPropertyChanged
        {
            /// <summary>
            /// One row of the list; each setter raises PropertyChanged with its own property name
            /// so that bound cells update when values change.
            /// </summary>
            public CrossDeptApply()
            {

            }
            /// <summary>
            /// 属性通知事件
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// 事件触发方法
            /// </summary>
            /// <param name="propertyName"></param>
            protected void OnPropertyChanged(string propertyName)
            {
                // Raises the event only when someone has subscribed, since invoking a null
                // delegate would throw.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// 行ID
            /// </summary>
            private string rID;

            /// <summary>
            /// Matched against CrdList entries when building the pass and no-pass messages.
            /// </summary>
            public string RID
            {
                get { return rID; }
                set
                {
                    rID = value;
                    OnPropertyChanged("RID");
                }
            }
            /// <summary>
            /// 登记号
            /// </summary>
            private string registerid_chr;
            public string Registerid_chr
            {
                get { return registerid_chr; }
                set
                {
                    registerid_chr = value;
                    OnPropertyChanged("Registerid_chr");
                }
            }
            /// <summary>
            /// 申请科室ID
            /// </summary>
            private string applydeptid_vcar;
            public string Applydeptid_vcar
            {
                get { return applydeptid_vcar; }
                set
                {
                    applydeptid_vcar = value;
                    OnPropertyChanged("Applydeptid_vcar");
                }
            }
            /// <summary>
            /// 申请科室名称
            /// </summary>
            private string applydeptName;
            public string ApplydeptName
            {
                get { return applydeptName; }
                set
                {
                    applydeptName = value;
                    OnPropertyChanged("ApplydeptName");
                }
            }
            /// <summary>
            /// 申请人ID
            /// </summary>
            private string applyid_vcar;
            public string Applyid_vcar
            {
                get { return applyid_vcar; }
                set
                {
                    applyid_vcar = value;
                    OnPropertyChanged("Applyid_vcar");
                }
            }
            /// <summary>
            /// 申请人名称
            /// </summary>
            private string applyName;
            public string ApplyName
            {
                get { return applyName; }
                set
                {
                    applyName = value;
                    OnPropertyChanged("ApplyName");
                }
            }
            /// <summary>
            /// 申请时间
            /// </summary>
            private string applytime_dat;
            public string Applytime_dat
            {
                get { return applytime_dat; }
                set
                {
                    applytime_dat = value;
                    OnPropertyChanged("Applytime_dat");
                }
            }
            /// <summary>
            /// 跨科方式编码
            /// </summary>
            private string cooperationtype_vcar;
            public string Cooperationtype_vcar
            {
                get { return cooperationtype_vcar; }
                set
                {
                    cooperationtype_vcar = value;
                    OnPropertyChanged("Cooperationtype_vcar");
                }
            }
            /// <summary>
            /// 跨科方式
            /// </summary>
            private string cooperationtypeName;
            public string CooperationtypeName
            {
                get { return cooperationtypeName; }
                set
                {
                    cooperationtypeName = value;
                    OnPropertyChanged("CooperationtypeName");
                }
            }
            /// <summary>
            /// 跨科科室ID
            /// </summary>
            private string cooperationdeptid_chr;
            public string Cooperationdeptid_chr
            {
                get { return cooperationdeptid_chr; }
                set
                {
                    cooperationdeptid_chr = value;
                    OnPropertyChanged("Cooperationdeptid_chr");
                }
            }
            /// <summary>
            /// 跨科科室名称
            /// </summary>
            private string cooperationdeptname;
            public string Cooperationdeptname
            {
                get { return cooperationdeptname; }
                set
                {
                    cooperationdeptname = value;
                    OnPropertyChanged("Cooperationdeptname");
                }
            }
            /// <summary>
            /// 病由
            /// </summary>
            private string illness_vcar;
            public string Illness_vcar
            {
                get { return illness_vcar; }
                set
                {
                    illness_vcar = value;
                    OnPropertyChanged("Illness_vcar");
                }
            }
            /// <summary>
            /// 申请备注
            /// </summary>
            private string remarks_vcar;
            public string Remarks_vcar
            {
                get { return remarks_vcar; }
                set
                {
                    remarks_vcar = value;
                    OnPropertyChanged("Remarks_vcar");
                }
            }
            /// <summary>
            /// 申请状态
            /// </summary>
            private string status_int;
            public string Status_int
            {
                get { return status_int; }
                set
                {
                    status_int = value;
                    OnPropertyChanged("Status_int");
                }
            }
            /// <summary>
            /// 病人姓名
            /// </summary>
            private string patientName;
            public string PatientName
            {
                get { return patientName; }
                set
                {
                    patientName = value;
                    OnPropertyChanged("PatientName");
                }
            }
            /// <summary>
            /// 病人性别
            /// </summary>
            private string patientSex;
            public string PatientSex
            {
                get { return patientSex; }
                set
                {
                    patientSex = value;
                    OnPropertyChanged("PatientSex");
                }
            }
            /// <summary>
            /// 医院ID
            /// </summary>
            private string hjalririaID;
            public string HjalririaID
            {
                get { return hjalririaID; }
                set
                {
                    hjalririaID = value;
                    OnPropertyChanged("HjalririaID");
                }
            }
            /// <summary>
            /// 部门表里查到的科室名称
            /// </summary>
            private string deptName_vchr;
            public string DeptName_vchr
            {
                get { return deptName_vchr; }
                set
                {
                    deptName_vchr = value;
                    OnPropertyChanged("DeptName_vchr");
                }
            }
            /// <summary>
            /// 医生表里查到的医生名字
            /// </summary>
            private string loginLastName_vchr;
            public string LoginLastName_vchr
            {
                get { return loginLastName_vchr; }
                set
                {
                    loginLastName_vchr = value;
                    OnPropertyChanged("LoginLastName_vchr");
                }
            }
            /// <summary>
            /// 病人表里查到的病人名字
            /// </summary>
            private string patientLaseName_vchr;
            public string PatientLaseName_vchr
            {
                get { return patientLaseName_vchr; }
                set
                {
                    patientLaseName_vchr = value;
                    OnPropertyChanged("PatientLaseName_vchr");
                }
            }
            /// <summary>
            /// 是不是选择
            /// </summary>
            private bool blnIsSelect;
            /// <summary>
            /// Bound selection flag that the select-all and unselect-all handlers set on every row.
            /// </summary>
            public bool m_blnIsSelect
            {
                get { return blnIsSelect; }
                set
                {
                    blnIsSelect = value;
                    OnPropertyChanged("m_blnIsSelect");
                }
            }
        }
        #endregion


    }
}
