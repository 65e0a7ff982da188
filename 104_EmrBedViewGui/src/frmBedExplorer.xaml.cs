/*
 * Shows the beds of a chosen department or ward area as a patient roster with nursing-level
 * counts, and opens case documents for a chosen patient from a popup case-list menu. Window_Loaded
 * uses the employee's technical level and on-duty status to decide whether the combo lists
 * departments or areas, then fills it. A combo selection calls m_mthLoadBedAndPatient, which
 * passes a mode number to the domain object and binds only the beds that hold a patient. A roster
 * selection records m_objSelectedBed and can open the menu at the last right-click point; picking
 * a file node there opens the editor for that patient and reloads the case list. The my-patient
 * label switches the roster between claimed beds and the combo's current selection.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using jalmeDor.Emr.ValueObject;
using EmrControl.Domain;
using jalmeDor.Base.Global.Info;
using System.Media;
using System.Windows.Media.Animation;
using jalmeDor.Base.Global.Data;
using EmrControl;

namespace Emr.BedView.Gui
{
    /// <summary>
    /// Interaction logic for frmBedExplorer.xaml
    /// </summary>
    public partial class frmBedExplorerWpf : UserControl
    {
        #region 成员
        /// <summary>
        /// Created in the constructor before InitializeComponent, so every handler below can use
        /// it; all bed, area and department data comes through it.
        /// </summary>
        private clsHjalririaManagerDomain m_objDomain;//病患分区管理
        /// <summary>
        /// Set once in Window_Loaded; in the branch the code marks as the doctor case, it decides
        /// whether areas or departments fill the combo.
        /// </summary>
        private bool m_blnIsOnDuty;                  //是否认领
        /// <summary>
        /// This flag and the next do not touch any control's visibility in this code. After
        /// Window_Loaded exactly one of them is true, and together they pick which list fills the
        /// combo and which mode number m_mthLoadBedAndPatient sends.
        /// </summary>
        private bool m_cboDeptVisible;
        private bool m_cboAreaVisible;
        /// <summary>
        /// False means the roster shows the combo's selection; true means it shows the claimed beds
        /// loaded by lblMyPatient_MouseDown.
        /// </summary>
        private bool m_blnclickMyPatient=false;      //我的认领病床
        #endregion

        #region 成员对象 
        /// <summary>
        /// Static, so this value and the next are shared by every instance of the control.
        /// newSelectitem holds the roster selection from the last SelectionChanged, and ShowMenu
        /// compares it with the current selection.
        /// </summary>
        private static object oldSelectItem;
        private static object newSelectitem;
        /// <summary>
        /// Marks a right-click that still waits to open the menu. rightbuttonMouseE keeps that
        /// click's event so the menu can be placed later.
        /// </summary>
        private bool isRightButtonDown = false;
        private MouseButtonEventArgs rightbuttonMouseE;
        /// <summary>
        /// The menu logic compares this counter with 2 and 1 and resets it to 0 after opening the
        /// menu.
        /// </summary>
        private int clickcount = 0;
        /// <summary>
        /// Rewritten on every roster selection change; it becomes null when the selection clears or
        /// the added item is not a clsEmrBedModule.
        /// </summary>
        public clsEmrBed_VO m_objSelectedBed { get; set; }
        #endregion 

        #region 构造函数
        public frmBedExplorerWpf()
        {
            this.m_objDomain = new clsHjalririaManagerDomain();
            InitializeComponent();
            // Loads the case list for the employee's default department before any combo choice;
            // the handler for file nodes reloads it later for the selected department.
            this.m_mnuCase.m_mthLoadCaseListEdit(false, clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultOPDID, false);
            // Hides the tree view's own context menu; this step is repeated after each reload.
            this.m_mnuCase.m_mthSetTreeViewContextMenuVisible(false);
        }
        #endregion

        #region 事件 
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //判断是否有认领
            this.m_blnIsOnDuty = this.m_objDomain.m_blnDoctorIsOnDuty();
            // In the branch marked as the doctor case, an on-duty doctor gets areas and any other
            // doctor gets departments; every other employee gets areas.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5"))
            {//是医生
                if (this.m_blnIsOnDuty)
                {
                    this.m_cboDeptVisible = false;
                    this.m_cboAreaVisible = true;
                }
                else
                {
                    this.m_cboDeptVisible = true;
                    this.m_cboAreaVisible = false;

                }
            }
            else
            {
                this.m_cboDeptVisible = false;
                this.m_cboAreaVisible = true;
            }
            //加载科室或分区
            string strEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            // Filled through an out parameter. The foreach below needs the domain call to leave an
            // array here, even an empty one.
            clsEmrDept_VO[] avoDept = null;
            if (this.m_cboAreaVisible)
            {
                if (clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5"))
                {//医生
                    // Doctors' areas are looked up by doctor ID, and other staff's areas by
                    // employee ID with the flag set to true.
                    this.m_objDomain.m_lngGetAreaByDocID(strEmpID, out avoDept);
                }
                else
                {//护士
                    this.m_objDomain.m_lngGetAreaByEmp(strEmpID, true, out avoDept);
                }
            }
            else
            {
                this.m_objDomain.m_lngGetDeptInfoByEmp(strEmpID, out avoDept);
            }
            //绑定加载
            foreach (clsEmrDept_VO objVO in avoDept)
            {
                // The Tag carries the VO so later handlers can recover the department or area from
                // the selected combo item.
                ComboBoxItem objCombox = new ComboBoxItem();
                objCombox.Content = objVO.m_strDEPTNAME_VCHR;
                objCombox.Tag = objVO;
                this.m_cboDept.Items.Add(objCombox);
            }
        }
        /// <summary>
        /// 切换选区或科室刷新病区病人状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboDept_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a newly added item triggers a reload; a change with nothing added leaves the
            // roster as it is.
            if (e.AddedItems.Count > 0)
            {
                ComboBoxItem objCombox = e.AddedItems[0] as ComboBoxItem;
                clsEmrDept_VO objItem = objCombox.Tag as clsEmrDept_VO;
                //加载列表
                this.m_mthLoadBedAndPatient(objItem);
            }
        }
        /// <summary>
        /// 方法：加载病区列表
        /// </summary>
        /// <param name="strItem"></param>
        private void m_mthLoadBedAndPatient(clsEmrDept_VO objItem)
        {
            // Mode sent to the domain: an area-list doctor gets 4, a department-list doctor gets
            // 7, and other staff get 4. Since one flag is always true after loading, the initial 0
            // only remains if this runs before Window_Loaded.
            int differentiation = 0;
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR.StartsWith("5"))
            {
                if (m_cboAreaVisible)
                {
                    differentiation = 4;
                }
                else if (m_cboDeptVisible)
                {
                    differentiation = 7;
                }

            }
            else
            {
                //加载分区
                differentiation = 4;
            }
            clsEmrBed_VO[] avoBedInfo = null;
            // Returns the nursing-level counts and fills the bed array through the out parameter.
            clsBedStatusCount objCountInfo = this.m_objDomain.m_objLoadBedAndPatient(objItem, out avoBedInfo, differentiation);
            // When no counts come back, the four labels keep the values from the previous load.
            if (objCountInfo != null)
            {
                //显示各种级别的病患数量
                this.lblSuper.Content = string.Format("特级护理({0})", objCountInfo.m_intSuperfineClassCount);
                this.lblFirst.Content = string.Format("一级护理({0})", objCountInfo.m_intFirstClassCount);
                this.lblSecond.Content = string.Format("二级护理({0})", objCountInfo.m_intsecondClassCount);
                this.lblThird.Content = string.Format("三级护理({0})", objCountInfo.m_intThirdClassCount);
            }
            clsEmrBed_VO objTempBed = null;
            //显示病床和病患的ListBoxItem
            ObservableCollection<clsEmrBedModule> objBedPatientModuleCollection = new ObservableCollection<clsEmrBedModule>();
            if (avoBedInfo != null)
            {
                for (int i = 0; i < avoBedInfo.Length; i++)
                {
                    objTempBed = avoBedInfo[i];
                    // Empty beds are skipped, so the roster lists occupied beds only; for example,
                    // 10 beds with 7 patients give 7 items.
                    if (objTempBed.m_objInbedPatient != null)
                    {
                        clsEmrBedModule objBedModule = new clsEmrBedModule(objTempBed);
                        objBedPatientModuleCollection.Add(objBedModule);
                    }
                }
                // A new collection replaces the binding on each load instead of changing the old
                // one.
                this.PatientRosterList.ItemsSource = objBedPatientModuleCollection;
            }
            else
            {
                // Clears the roster when the domain returns no bed array.
                this.PatientRosterList.ItemsSource = null;
            }
        }
        /// <summary>
        /// 双击病床项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatientRosterListItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBoxItem lbxItem = sender as ListBoxItem;
            clsEmrBedModule objBedPatientModule = lbxItem.Content as clsEmrBedModule;
            if (objBedPatientModule != null)
            {
                clsEmrBed_VO objBedInfo = objBedPatientModule.m_objEmrBedVO;
            }
        }
        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatientRosterList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection resets the selected bed and skips all menu handling.
            if (e.AddedItems.Count == 0)
            {
                this.m_objSelectedBed = null;
                return;
            }
            else
            {
                clsEmrBedModule objItem = e.AddedItems[0] as clsEmrBedModule;
                if (objItem != null)
                {
                    this.m_objSelectedBed = objItem.m_objEmrBedVO;
                }
                else
                {
                    this.m_objSelectedBed = null;
                }
            }

            // A counter above 2 opens the menu on this selection even without a pending
            // right-click.
            if (this.clickcount > 2)
            {
                isRightButtonDown = true;
            }
            //选中的病人 
            newSelectitem = PatientRosterList.SelectedItem;
            // A right-click that ShowMenu could not serve, because the selection had not yet
            // changed, is served here at the saved position, and then the pending state is
            // cleared.
            if (isRightButtonDown)
            {
                this.showmenu(rightbuttonMouseE);
                isRightButtonDown = false;
                rightbuttonMouseE = null;
                oldSelectItem = PatientRosterList.SelectedItem;
            }
        }

        /// <summary>
        /// 文件选择事件 打开病历
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mnuCase_evtSelectChanged(object sender, EmrControl.PropertyNodeItem e)
        {
            // Only file nodes open the editor; other node types are ignored.
            if (e != null && e.m_enmNodeType == EmrControl.enmNodeType.eFile)
            {
                string strContentID = e.ContentID;
                this.objMenu.IsOpen = false;
                // Assumes a selected clsEmrBedModule, which holds when the menu was opened through
                // showmenu, because showmenu requires a non-null SelectedItem.
                object objItem = this.PatientRosterList.SelectedItem;
                clsEmrBedModule objBedPatientModule = objItem as clsEmrBedModule;
                string patientRegID = objBedPatientModule.m_objInbedPatient.m_strREGISTERID_CHR;

                Emr.Editor.frmEditor frmEditor = new Editor.frmEditor();
                frmEditor.m_mthOpenForm(e.ContentID, patientRegID, true);
                //医生切换状态改变
                ComboBoxItem cbox = this.m_cboDept.SelectedItem as ComboBoxItem;
                clsEmrDept_VO loaddept = cbox == null ? null : cbox.Tag as clsEmrDept_VO;
                // Falls back to the default department ID used in the constructor when no combo
                // item is selected.
                string strLoadDeptID = loaddept != null ? loaddept.m_strDEPTID_CHR : clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultOPDID;
                this.m_mnuCase.m_mthLoadCaseListEdit(false, strLoadDeptID, false);
                this.m_mnuCase.m_mthSetTreeViewContextMenuVisible(false);
            }

        }

        private void m_mnuCase_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 显示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowMenu(object sender, MouseButtonEventArgs e)
        {

            // Records the click before the check. If the selection has moved since the last
            // SelectionChanged, PatientRosterList_SelectionChanged opens the menu later with the
            // saved event.
            isRightButtonDown = true;
            //采用不同的元素所加载不同的命令菜单
            rightbuttonMouseE = e;

            // Reference comparison: the menu opens at once only when the click lands on the
            // already-selected patient.
            if (newSelectitem == PatientRosterList.SelectedItem)
            {
                showmenu(e);
                if (clickcount > 1)
                {
                    isRightButtonDown = false;
                    clickcount = 0;
                }
            }
        }

        private void showmenu(MouseButtonEventArgs e)
        {
            // Closing first lets the popup reopen at the new margin rather than stay where it was.
            if (objMenu.IsOpen == true)
            {
                objMenu.IsOpen = false;
            }
            if (PatientRosterList.SelectedItem != null)
            {
                // The click point, relative to the roster, becomes the menu's top-left offset.
                Point point = e.GetPosition(PatientRosterList);
                objMenu.Margin = new Thickness(point.X, point.Y, 0, 0);
                objMenu.IsOpen = true;
                // Refreshes the case list's finish states for the patient held in newSelectitem.
                m_ctlAreaPatientSelected_evtBedChanged();
            }
        }

        /// <summary>
        /// 获取病人已完成病历状态
        /// </summary>
        private void m_ctlAreaPatientSelected_evtBedChanged()
        {
            //加载已完成病历的状态
            object objItem = newSelectitem;
            clsEmrBedModule objPatient = objItem as clsEmrBedModule;
            // A non-module item leaves the case list's finish states unchanged.
            if (objPatient != null)
            {

                string strRegisterID = objPatient.m_objInbedPatient.m_strREGISTERID_CHR;
                this.m_mnuCase.m_mthLoadCaseFinishState(strRegisterID);
            }
        }

        private void lblMyPatient_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The first click loads the claimed beds and the next click restores the combo
            // selection, alternating after that.
            if (this.m_blnclickMyPatient == false)
            {
                //加载认领病床
                clsEmrBed_VO[] avoBedInfo = null;
                // No department or mode is passed; the domain chooses which beds count as claimed.
                clsBedStatusCount objCountInfo = this.m_objDomain.m_objMyLoadBedAndPatient(out avoBedInfo);
                if (objCountInfo != null)
                {
                    //显示各种级别的病患数量
                    this.lblSuper.Content = string.Format("特级护理({0})", objCountInfo.m_intSuperfineClassCount);
                    this.lblFirst.Content = string.Format("一级护理({0})", objCountInfo.m_intFirstClassCount);
                    this.lblSecond.Content = string.Format("二级护理({0})", objCountInfo.m_intsecondClassCount);
                    this.lblThird.Content = string.Format("三级护理({0})", objCountInfo.m_intThirdClassCount);
                }
                clsEmrBed_VO objTempBed = null;
                //显示病床和病患的ListBoxItem
                ObservableCollection<clsEmrBedModule> objBedPatientModuleCollection = new ObservableCollection<clsEmrBedModule>();
                if (avoBedInfo != null)
                {
                    for (int i = 0; i < avoBedInfo.Length; i++)
                    {
                        objTempBed = avoBedInfo[i];
                        // Applies the same occupied-only filter as m_mthLoadBedAndPatient.
                        if (objTempBed.m_objInbedPatient != null)
                        {
                            clsEmrBedModule objBedModule = new clsEmrBedModule(objTempBed);
                            objBedPatientModuleCollection.Add(objBedModule);
                        }
                    }
                    this.PatientRosterList.ItemsSource = objBedPatientModuleCollection;
                }
                else
                {
                    this.PatientRosterList.ItemsSource = null;
                }
                this.m_blnclickMyPatient = true;
            }
            else
            {
                ComboBoxItem cbox = this.m_cboDept.SelectedItem as ComboBoxItem;
                // With no combo item selected, the roster keeps the claimed beds, but the flag
                // still goes back to false.
                if (cbox != null)
                {
                    clsEmrDept_VO loaddept = cbox.Tag as clsEmrDept_VO;
                    this.m_mthLoadBedAndPatient(loaddept);
                }
                this.m_blnclickMyPatient = false;
            }
           
        }

        /// <summary>
        /// Closes the menu and cancels any pending right-click, so a later selection change does
        /// not pop it open.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            objMenu.IsOpen = false;
            isRightButtonDown = false;
        }
        #endregion

    }
}
