/*
 * Panel for cross-department cooperation. One tab lists patients and starts new requests; the
 * other lists existing requests and lets a user cancel one that is still pending. m_thShow must be
 * called first with "registerId,deptId". It stores the department ID that the patient-list
 * handlers depend on, loads that department's patients, and loads requests matching the ticked
 * status boxes and the day range from ucSelectDays. Both grids are filtered through their default
 * collection views using the shared text boxes, and requests are wrapped in CrossDeptApply so a
 * status change shows without reloading.
 */
using EmrControl;
using EmrControl.Domain;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Emr.Editor
{
    /// <summary>
    /// frmCrossDeptCooperation.xaml 的交互逻辑
    /// </summary>
    public partial class frmCrossDeptCooperation : UserControl
    {
        #region 成员变量
        /// <summary>
        /// Used only for loading patient lists; request queries and cancellation create their own
        /// clsEditorDomain on each call.
        /// </summary>
        clsHjalririaManagerDomain m_objDomain = null;
        #endregion
        #region 构造方法
        public frmCrossDeptCooperation()
        {
            InitializeComponent();
            m_objDomain = new clsHjalririaManagerDomain();
        }
        #endregion

        #region 属性
        private string strRegisterID;

        public string m_strRegisterID
        {
            get { return strRegisterID; }
            set { strRegisterID = value; }
        }

        /// <summary>
        /// Department whose patients are listed. It stays empty until m_thShow runs, and the
        /// radio-button handlers do nothing while it is empty.
        /// </summary>
        private string strDeptID;

        public string m_strDeptID
        {
            get { return strDeptID; }
            set { strDeptID = value; }
        }
        #endregion

        #region 对象
        /// <summary>
        /// Row model for the request grid, copied field by field from clsCrossDeptApply. Only
        /// Status_int raises PropertyChanged, so bindings refresh when the status changes in place;
        /// changes to the other properties do not show until the list is reloaded.
        /// </summary>
        public class CrossDeptApply : INotifyPropertyChanged
        {
            public CrossDeptApply(Emr.EditorToolValueObject.clsCrossDeptApply obj)
            {
                this.Applydeptid_vcar = obj.Applydeptid_vcar;
                this.ApplydeptName = obj.ApplydeptName;
                this.Applyid_vcar = obj.Applyid_vcar;
                this.ApplyName = obj.ApplyName;
                this.Applytime_dat = obj.Applytime_dat;
                this.Cooperationdeptid_chr = obj.Cooperationdeptid_chr;
                this.Cooperationdeptname = obj.Cooperationdeptname;
                this.Cooperationtype_vcar = obj.Cooperationtype_vcar;
                this.CooperationtypeName = obj.CooperationtypeName;
                this.Illness_vcar = obj.Illness_vcar;
                this.PatientName = obj.PatientName;
                this.PatientSex = obj.PatientSex;
                this.Registerid_chr = obj.Registerid_chr;
                this.Remarks_vcar = obj.Remarks_vcar;
                this.RID = obj.RID;
                this.Status_int = obj.Status_int;
                this.Refusal = obj.Refusal;
            }
            #region INotifyPropertyChanged 成员

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                // Copying the delegate to a local first means a handler removed on another thread
                // cannot leave a null between the check and the call.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            #endregion
            /// <summary>
            /// 申请科室ID
            /// </summary>
            public string Applydeptid_vcar { get; set; }
            /// <summary>
            /// 申请科室
            /// </summary>
            public string ApplydeptName { get; set; }
            /// <summary>
            /// 申请人ID
            /// </summary>
            public string Applyid_vcar { get; set; }
            /// <summary>
            /// 申请人
            /// </summary>
            public string ApplyName { get; set; }
            /// <summary>
            /// 申请时间
            /// </summary>
            public string Applytime_dat { get; set; }
            /// <summary>
            /// 协作科室ID
            /// </summary>
            public string Cooperationdeptid_chr { get; set; }
            /// <summary>
            /// 协作科室name
            /// </summary>
            public string Cooperationdeptname { get; set; }
            /// <summary>
            /// 协作类型
            /// </summary>
            public string Cooperationtype_vcar { get; set; }

            public string CooperationtypeName { get; set; }
            /// <summary>
            /// 病人病情
            /// </summary>
            public string Illness_vcar { get; set; }
            /// <summary>
            /// 患者姓名
            /// </summary>
            public string PatientName { get; set; }
            /// <summary>
            /// 患者性别
            /// </summary>
            public string PatientSex { get; set; }
            /// <summary>
            /// 患者唯一标识
            /// </summary>
            public string Registerid_chr { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Remarks_vcar { get; set; }
            /// <summary>
            /// 唯一标识
            /// </summary>
            public string RID { get; set; }

            public string Refusal { get; set; }
            private string strStatus_int;

            /// <summary>
            /// 状态 0 作废，1 申请中，2 同意，3驳回
            /// </summary>
            public string Status_int
            {
                get { return strStatus_int; }
                // Setting this, as btnSQCancel_Click does with "0", raises the notification so
                // cells bound to the status update at once.
                set
                {
                    strStatus_int = value;
                    OnPropertyChanged("Status_int");
                }
            }
            

        }
        #endregion

        #region 方法
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="strParam"></param>
        public void m_thShow(string strParam)
        {
            // Expects exactly two comma-separated parts. "R1,D2" gives register ID R1 and
            // department D2, while "R1" or "R1,D2,X" shows an error and loads nothing.
            string[] strResult = strParam.Split(new char[] { ',' });
            if (strResult.Count() != 2)
            {
                clsMessageBox.Show("传参错误！");
                return;
            }
            this.m_strRegisterID = strResult[0];
            this.m_strDeptID = strResult[1];
            //加载科室病人
            getDeptPatientList(2, m_strDeptID, dgMyPatientList);
            // Filter and grouping are set after the grid has its new collection, because they
            // attach to that collection's default view.
            GridDataFilter(dgMyPatientList);
            //加载跨科申请记录

            List<string> lsttype = getSelectStatus();
            // The request query here is given only the ticked statuses and the selected day count,
            // not the department or patient.
            getCrossDeptApplyList(lsttype, ucSelectDays.m_IntDays, dgCrossDeptApplyList);
        }

        /// <summary>
        /// Collects the Tag text of each ticked box among cbxSqz, cbxTg, cbxBh and cbxZf, in that
        /// order. With none ticked the list is empty.
        /// </summary>
        private List<string> getSelectStatus()
        {
            List<string> lstStatus = new List<string>();
            if (cbxSqz.IsChecked.Value)
                lstStatus.Add(cbxSqz.Tag.ToString());
            if (cbxTg.IsChecked.Value)
                lstStatus.Add(cbxTg.Tag.ToString());
            if (cbxBh.IsChecked.Value)
                lstStatus.Add(cbxBh.Tag.ToString());
            if (cbxZf.IsChecked.Value)
                lstStatus.Add(cbxZf.Tag.ToString());
            return lstStatus;
        }
        /// <summary>
        /// 通过科室获取病人列表
        /// </summary>
        private void getDeptPatientList(int iFlag, string p_strDeptId, DataGrid objDataGrid)
        {
            clsEmrBed_VO[] patients = null;
            clsEmrBed_VO patient = null;
            // Flag 1 calls m_objMyLoadBedAndPatient and ignores p_strDeptId, and flag 2 loads the
            // given department. Any other value leaves patients null, which clears the grid.
            switch (iFlag)
            {
                case 1:
                    m_objDomain.m_objMyLoadBedAndPatient(out patients);
                    break;
                case 2:
                    m_objDomain.m_objDeptLoadBedAndPatient(p_strDeptId, out patients);
                    break;
            }
            ObservableCollection<clsEmrBedModule> clsListPatient = new ObservableCollection<clsEmrBedModule>();
            if (patients != null)
            {
                for (int i = 0; i < patients.Length; i++)
                {

                    patient = patients[i];
                    // Entries without an in-bed patient record are skipped, so the grid holds
                    // patients only.
                    if(patient.m_objInbedPatient!=null)
                    {
                        // Each patient is wrapped in clsEmrBedModule, whose m_strHISInPatientID,
                        // m_strCODE_CHR and m_strLASTNAME_VCHR properties the grouping and filter
                        // read.
                        clsEmrBedModule bed = new clsEmrBedModule(patient);
                        clsListPatient.Add(bed);
                    }
                }
                // A new collection replaces the old one each time, so a filter or grouping set on
                // the old default view is not carried over until GridDataFilter runs again.
                objDataGrid.ItemsSource = clsListPatient;
                objDataGrid.SelectedIndex = 0;
            }
            else
            {
                objDataGrid.ItemsSource = null;
            }
        }
        /// <summary>
        /// 加载跨科申请记录
        /// </summary>
        private void getCrossDeptApplyList(List<string> lstStatus, int iDays, DataGrid objDataGrid)
        {

            // Each row is copied into a clsCrossDeptApply and then wrapped in CrossDeptApply. A
            // null table returns early and leaves the grid's current items in place.
            DataTable data = new DataTable();
            clsEditorDomain objDomain = new clsEditorDomain();
            objDomain.m_lngGetCrossDeptApplyList(lstStatus, iDays, out data);
            if (data == null) return;
            ObservableCollection<CrossDeptApply> result = new ObservableCollection<CrossDeptApply>();
            for (int i = 0; i < data.Rows.Count; i++)
            {
                DataRow row = data.Rows[i];
                Emr.EditorToolValueObject.clsCrossDeptApply objApply = new Emr.EditorToolValueObject.clsCrossDeptApply();
                objApply.RID = row["rid_vchr"].ToString();
                objApply.Registerid_chr = row["registerid_chr"].ToString();
                objApply.Applydeptid_vcar = row["applydeptid_vchr"].ToString();
                objApply.ApplydeptName = row["applydeptName"].ToString();
                objApply.Applyid_vcar = row["applyid_vchr"].ToString();
                objApply.ApplyName = row["applyName"].ToString();
                // A DBNull time becomes an empty string; otherwise the time is formatted as
                // yyyy-MM-dd HH:mm, dropping the seconds.
                objApply.Applytime_dat = row["applytime_dat"] == DBNull.Value ? "" : Convert.ToDateTime(row["applytime_dat"]).ToString("yyyy-MM-dd HH:mm");
                objApply.Cooperationdeptid_chr = row["cooperationdeptid_chr"].ToString();
                objApply.Cooperationdeptname = row["cooperationdeptName"].ToString();
                objApply.Cooperationtype_vcar = row["cooperationtype_vchr"].ToString();
                objApply.CooperationtypeName = row["cooperationtypeName"].ToString();
                objApply.Illness_vcar = row["illness_vchr"].ToString();
                objApply.PatientName = row["lastname_vchr"].ToString();
                objApply.PatientSex = row["sex_chr"].ToString();
                objApply.Remarks_vcar = row["remarks_vchr"].ToString();
                objApply.Status_int = row["Status_int"].ToString();
                objApply.HjalririaID= row["hjalririaid_chr"].ToString();
                objApply.Refusal = row["Refusal_VCHR"].ToString();
                CrossDeptApply objConent = new CrossDeptApply(objApply);
                result.Add(objConent);
                
            }
            // Replacing ItemsSource drops any name filter and grouping set by GridDataFilter1
            // until the next search.
            objDataGrid.ItemsSource = result;
            objDataGrid.SelectedIndex = 0;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only the visible tab's grid is filtered; the other grid keeps whatever view it had.
            if (tabItem1.IsSelected)
            {
                GridDataFilter(dgMyPatientList);
            }
            else if (tabItem2.IsSelected)
            {
                GridDataFilter1(dgCrossDeptApplyList);
            }
        }
        /// <summary>
        /// 跨科申请过滤
        /// </summary>
        /// <param name="dg"></param>
        private void GridDataFilter1(DataGrid dg)
        {
            var dv = CollectionViewSource.GetDefaultView(dg.ItemsSource) as CollectionView;
            if (dv != null)
            {
                // Grouping is added only the first time for a given view, so repeated searches do
                // not stack duplicate PatientName groups.
                if (dv.GroupDescriptions.Count == 0)
                {
                    var groupDescription = new PropertyGroupDescription("PatientName");
                    dv.GroupDescriptions.Add(groupDescription);
                }
                // Assigning Filter makes the view run the predicate over every item again, which
                // is what applies the current text.
                dv.Filter = new Predicate<object>(m_blnTextBlockFilter1);
            }
        }
        /// <summary>
        /// 跨科申请过滤
        /// </summary>
        /// <param name="p_objData"></param>
        /// <returns></returns>
        private bool m_blnTextBlockFilter1(object p_objData)
        {
            // Only the name box is used for requests. An empty name shows every row; otherwise a
            // case-insensitive substring match on PatientName decides. Items that are not
            // CrossDeptApply pass.
            if (tbxLastName.Text.Trim() == "") return true;
            bool bResult = true;
            if (p_objData != null && p_objData is CrossDeptApply)
            {
                CrossDeptApply objPatient = p_objData as CrossDeptApply;

                if (tbxLastName.Text.Trim() != "")
                {
                    bResult = objPatient.PatientName.IndexOf(tbxLastName.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 病人列表过滤
        /// </summary>
        /// <param name="dg"></param>
        private void GridDataFilter(DataGrid dg)
        {

            var dv = CollectionViewSource.GetDefaultView(dg.ItemsSource) as CollectionView;
            if (dv != null)
            {
                // Groups nest in this order: inpatient number, then bed number, then name. They
                // are added once per view, so later searches do not repeat them.
                if (dv.GroupDescriptions.Count == 0)
                {
                    var groupDescription = new PropertyGroupDescription("m_strHISInPatientID");
                    dv.GroupDescriptions.Add(groupDescription);
                    var groupDescription1 = new PropertyGroupDescription("m_strCODE_CHR");
                    dv.GroupDescriptions.Add(groupDescription1);
                    var groupDescription2 = new PropertyGroupDescription("m_strLASTNAME_VCHR");
                    dv.GroupDescriptions.Add(groupDescription2);
                }
                dv.Filter = new Predicate<object>(m_blnTextBlockFilter);
            }
        }
        /// <summary>
        /// 病人列表过滤
        /// </summary>
        /// <param name="p_objData"></param>
        /// <returns></returns>
        private bool m_blnTextBlockFilter(object p_objData)
        {
            // Every non-empty box must match as a case-insensitive substring, and empty boxes are
            // ignored. For example, bed box "1" with an empty name box keeps bed "12" but drops
            // bed "23". Items that are not clsEmrBedModule pass.
            if (tbxInPatient.Text.Trim() == "" && tbxBedNo.Text.Trim() == "" && tbxLastName.Text.Trim() == "") return true;
            bool bInPatientResult = true;
            bool bBedNoResult = true;
            bool bLastNameResult = true;
            if (p_objData != null && p_objData is clsEmrBedModule)
            {
                clsEmrBedModule objPatient = p_objData as clsEmrBedModule;

                if (tbxInPatient.Text.Trim() != "")
                {
                    bInPatientResult = objPatient.m_strHISInPatientID.IndexOf(tbxInPatient.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
                if(tbxBedNo.Text.Trim() != "")
                {
                    bBedNoResult = objPatient.m_strCODE_CHR.IndexOf(tbxBedNo.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
                if (tbxLastName.Text.Trim() != "")
                {
                    bLastNameResult = objPatient.m_strLASTNAME_VCHR.IndexOf(tbxLastName.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
            }
            return bInPatientResult && bBedNoResult && bLastNameResult;
        }
        /// <summary>
        /// 我科
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDept_Checked(object sender, RoutedEventArgs e)
        {
            // Nothing is loaded until m_thShow has set the department, since the Checked event can
            // fire before that call.
            if (string.IsNullOrEmpty(m_strDeptID)) return;
            RadioButton obj = sender as RadioButton;
            if (obj == null) return;
            // Reloads the department list only when this button becomes checked. The new list
            // stays unfiltered until the next search.
            if (obj.IsChecked.Value)
            {
                this.getDeptPatientList(2, m_strDeptID, dgMyPatientList);


            }

        }
        /// <summary>
        /// 加载我的病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxMySelf_Checked(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(m_strDeptID)) return;
            RadioButton obj = sender as RadioButton;
            if (obj == null) return;
            if (obj.IsChecked.Value)
            {
                // Loads through flag 1, so the stored department ID is passed but not used for
                // this list.
                this.getDeptPatientList(1, m_strDeptID, dgMyPatientList);
            }

        }
        /// <summary>
        /// 申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSQ_Click(object sender, RoutedEventArgs e)
        {
            // Opens the request dialog modally for the selected patient. The request list is
            // reloaded only when the dialog returns true, which frmCrossDeptApply does after a
            // successful insert.
            if (dgMyPatientList.SelectedItem == null) return;
            clsEmrBedModule obj = dgMyPatientList.SelectedItem as clsEmrBedModule;
            frmCrossDeptApply frmCrossDeptApply = new frmCrossDeptApply(obj);
            if (frmCrossDeptApply.ShowDialog().Value)
            {
                //重新加载
                List<string> lsttype = getSelectStatus();
                getCrossDeptApplyList(lsttype, ucSelectDays.m_IntDays, dgCrossDeptApplyList);
            }
        }

        /// <summary>
        /// 申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgMyPatientList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking a patient row does the same as the request button; the handler
            // ignores its arguments, so nulls are passed.
            this.btnSQ_Click(null, null);

        }
        /// <summary>
        /// 选中跨科申请记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgCrossDeptApplyList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CrossDeptApply obj = null;
            if (e.AddedItems != null && e.AddedItems.Count > 0 && e.AddedItems[0] is CrossDeptApply)
            {
                obj = e.AddedItems[0] as CrossDeptApply;

            }
            if (obj == null) return;
            // Cancelling is offered only for status "1", the pending state; a row of any other
            // status disables the button.
            if (obj.Status_int == "1")
                this.btnSQCancel.IsEnabled = true;
            else
                this.btnSQCancel.IsEnabled = false;

        }
        /// <summary>
        /// 撤销某个申请单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSQCancel_Click(object sender, RoutedEventArgs e)
        {
            if (dgCrossDeptApplyList.SelectedItem == null) return;
            CrossDeptApply obj = dgCrossDeptApplyList.SelectedItem as CrossDeptApply;
            if (obj == null) return;
            // Asks for confirmation first; choosing No leaves the request untouched.
            if (clsMessageBox.Show("执行此操作后跨科申请将会撤销，是否继续？", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //撤销
                clsEditorDomain objDomain = new clsEditorDomain();
                long ll = objDomain.m_lngCancelCrossDeptApply(obj.RID);
                // Only a result of exactly 1 counts as success. The row's status is then set to
                // "0" in place, and its notification updates the grid without a reload.
                if (ll == 1)
                {
                    clsMessageBox.Show("此跨科申请单已成功撤销！");
                    obj.Status_int = "0";
                }
                else {
                    clsMessageBox.Show("此跨科申请单撤销失败！请稍微再试！");
                }
            }
        }
        /// <summary>
        /// 选中的时间段发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCSelectDays_DaysChanged(object sender, UCSelectDays ctlInBedStatus)
        {
            // These handlers can run while InitializeComponent is still building the control,
            // before all four status boxes are assigned, so they wait until every box exists.
            if (cbxSqz != null && cbxTg != null && cbxBh != null && cbxZf != null)
            {
                List<string> lsttype = getSelectStatus();
                // Reloads with the day count read from ucSelectDays rather than from the
                // ctlInBedStatus argument.
                getCrossDeptApplyList(lsttype, ucSelectDays.m_IntDays, dgCrossDeptApplyList);
            }
        }
        #endregion

        /// <summary>
        /// 输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbxInPatient_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the text box runs the same search as the search button for the
            // current tab.
            if (e.Key == Key.Return)
            {
                this.btnSearch_MouseLeftButtonDown(null, null);
            }
        }
        /// <summary>
        /// 状态切换时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxSqz_Checked(object sender, RoutedEventArgs e)
        {
            // Same reload as the day-range handler; the null checks cover events raised during
            // initialisation.
            if (cbxSqz != null && cbxTg != null && cbxBh != null && cbxZf != null)
            {
                List<string> lsttype = getSelectStatus();
                getCrossDeptApplyList(lsttype, ucSelectDays.m_IntDays, dgCrossDeptApplyList);
            }
        }

        private void btnSearch_MouseEnter(object sender, MouseEventArgs e)
        {
            // A hand cursor over the search button shows it can be clicked; the leave handler
            // restores the arrow.
            this.Cursor = System.Windows.Input.Cursors.Hand;
        }

        private void btnSearch_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        private void tabItem2_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The request tab filters only by name, so the inpatient and bed boxes are disabled
            // there and re-enabled when the patient tab is clicked.
            tbxInPatient.IsEnabled = false;
            tbxBedNo.IsEnabled = false;
        }

        private void tabItem1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            tbxInPatient.IsEnabled = true;
            tbxBedNo.IsEnabled = true;
        }
    }
}
