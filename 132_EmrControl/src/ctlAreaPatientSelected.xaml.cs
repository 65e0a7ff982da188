/*
 * Lets a user pick a ward or department, then a bed, then one of that bed's patient's inpatient
 * sessions, and reports each pick to the host through events whose arguments can carry a Cancel
 * flag. Department lists come from clsPatientSelectedBaseInfoDomain queries chosen by
 * m_enmDeptAttributeType and are bound to cmbDept. A department choice clears the patient display
 * and rebinds cmbBed with beds built row by row by m_objGetEmrBed_VO. A bed choice loads the
 * patient's sessions into m_cboInpatientDate, and a session choice updates the current session
 * and, when it differs, the current area. The m_objCurrent* fields hold the shared selection state
 * read through the Current* properties, and the handlers compare against them to skip repeated
 * picks. m_mthInit or m_mthInitDeptData must run before a department can be chosen;
 * m_mthSetPatient drives the same chain from a register id, and handlers fed by m_txtAreaSelect
 * and m_txtBedSelect mirror the department and bed handlers.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using System.Windows.Threading;
using jalmeDor.Pub.Utility;
using System.ComponentModel;
using System.Data;
using System.Collections.ObjectModel;

namespace EmrControl
{
    /// <summary>
    /// ctlAreaPatientSelected.xaml 的交互逻辑
    /// </summary>
    public partial class ctlAreaPatientSelected : UserControl
    {
        #region 宿主属性
        /// <summary>
        /// 当前选择的病区
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public clsEmrDept_VO CurrentArea
        {
            get
            {
                // Null until set by an area or department selection, by a bed or session change
                // that moves the area, or by m_mthSetPatient.
                return m_objCurrentArea;
            }
        }
        /// <summary>
        /// 当前选择的科室
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public clsEmrDept_VO CurrentDept
        {
            get
            {
                // Set only by cmbDept_SelectionChanged, where it is the same object as the current
                // area; the m_txtAreaSelect path never updates it.
                return m_objCurrentDept;
            }
        }
        /// <summary>
        /// 当前选择的病床
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public clsEmrBed_VO CurrentBed
        {
            get
            {
                // Replaced by either bed handler once evtBedChanged is not cancelled, created or
                // updated by m_mthSetPatient, and reset to null by
                // ctlDeptSelected1_evtAreaChanged.
                return m_objCurrentBed;
            }
        }
        /// <summary>
        /// 当前选择的住院日期
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public clsEmrPatientSessionInfo_VO CurrentSessionInfo
        {
            get
            {
                // Set by the inpatient-date handler or, when m_mthSetPatient skips loading
                // department and bed, to a new object carrying only the register id; both area
                // handlers reset it to null.
                return m_objCurrentSessionInfo;
            }
        }
        /// <summary>
        /// 病区
        /// </summary>
        private clsEmrDept_VO m_objCurrentArea = null;
        /// <summary>
        /// 科室
        /// </summary>
        private clsEmrDept_VO m_objCurrentDept = null;
        /// <summary>
        /// 病床
        /// </summary>
        private clsEmrBed_VO m_objCurrentBed = null;
        /// <summary>
        /// 住院日期
        /// </summary>
        private clsEmrPatientSessionInfo_VO m_objCurrentSessionInfo = null;

        /// <summary>
        /// 是否显示病区部分
        /// </summary>
        bool m_blnIsShowArea = false;
        /// <summary>
        /// 设置和获取是否显示病区部分
        /// </summary>
        [Category("Custom"), Description("是否默认选择病区")]
        public bool m_BlnIsShowArea
        {
            get { return m_blnIsShowArea; }
            // Setting this alone leaves m_blnIsShowDefaultArea as it is; UserControl_Loaded reads
            // both flags to choose the initial department.
            set { m_blnIsShowArea = value; }
        }

        /// <summary>
        /// When true, UserControl_Loaded selects the employee's default department by id, and this
        /// takes precedence over selecting the first list entry.
        /// </summary>
        bool m_blnIsShowDefaultArea = false;
        /// <summary>
        /// 设置和获取是否显示员工的默认病区
        /// </summary>
        [Category("Custom"), Description("是否默认选择员工的默认病区")]
        public bool m_BlnIsShowDefaultArea
        {
            get { return m_blnIsShowDefaultArea; }
            set {
                m_blnIsShowDefaultArea = value;
                // Turning the default on forces m_blnIsShowArea on; turning it off keeps whatever
                // m_blnIsShowArea already was, so setting true and then false leaves show-area
                // true.
                m_blnIsShowArea = value || m_blnIsShowArea;
            }
        }
        /// <summary>
        /// 当类型改变时改抽取数据方案
        /// </summary>
        [Category("Custom"), Description("")]
        public enmDeptAttributeType m_enmDeptAttributeType { get; set; }
        /// <summary>
        /// 病区改变后事件
        /// </summary>
        [Category("Custom"), Description("病区改变后")]
        public event AreaSelectedEventHandler evtAreaChanged;
        /// <summary>
        /// 科室改变后事件
        /// </summary>
        [Category("Custom"), Description("科室改变后")]
        public event DeptSelectedEventHandler evtDeptChanged;
        /// <summary>
        /// 床位改变后事件
        /// </summary>
        [Category("Custom"), Description("床位改变后")]
        public event BedSelectedEventHandler evtBedChanged;
        /// <summary>
        /// 住院日期改变后事件
        /// </summary>
        [Category("Custom"), Description("住院日期改变后")]
        public event SelectedSessionEventHandler evtSessionSelected;
        /// <summary>
        /// 住院日期改变时
        /// </summary>
        [Category("Custom"), Description("住院日期正在改变时")]
        public event SelectedSessionChangeEventHandler evtSelectedSessionChanged;

        #endregion


        #region 变量
        /// <summary>
        /// 病区委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void AreaSelectedEventHandler(object sender, clsAreaDataEventArg e);
        /// <summary>
        /// 科室委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DeptSelectedEventHandler(object sender, clsDeptDataEventArg e);
        /// <summary>
        /// 床位委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void BedSelectedEventHandler(object sender, clsBedDataEventArg e);
        /// <summary>
        /// 住院日期委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void SelectedSessionEventHandler(object sender, clsSessionEventArg e);
        /// <summary>
        /// 住院日期改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void SelectedSessionChangeEventHandler(object sender, clsSelectedSessionChangeEventArg e);

        /// <summary>
        /// 病床委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void RefreshEventHandler(object sender, clsBedDataEventArg e);

        /// <summary>
        /// 控件初始化对应病区内容
        /// </summary>
        public ctlAreaPatientSelected()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 实时探测存取变量 可否执行按钮调用
        /// </summary>
        bool m_blnCanSetSession = true;
        /// <summary>
        /// 实时探测存取变量 可否执行按钮调用
        /// </summary>
        bool m_blnCanDoInpatientDatChange = true;

        #endregion

        #region Public
        /// <summary>
        /// 使用指定的病区登录
        /// </summary>
        /// <param name="p_objSpecifyDept">控制指定可见病区</param>
        public void m_mthInit(clsEmrDept_VO p_objSpecifyDept, enmDeptAttributeType p_enmGetDeptType)
        {
            // Stored before loading so the selection handlers, which branch on
            // m_enmDeptAttributeType, see the new mode; m_mthInitDeptData stores it again.
            m_enmDeptAttributeType = p_enmGetDeptType;
            // Binds cmbDept to the departments for this mode; an empty or null result leaves any
            // earlier list in place.
            m_mthInitDeptData(p_enmGetDeptType);
            // Only the label text changes here; modes other than the three named keep whatever
            // label text they already had.
            if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见科室)
            {
                lblArea.Content = "科室:";
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.值班医生所见病区 || m_enmDeptAttributeType == enmDeptAttributeType.仅可见病区)
            {
                lblArea.Content = "护理单元:";
            }
        } 
        #endregion

        #region 事件

        /// <summary>
        /// Handles an area picked through m_txtAreaSelect. Outside group mode it copies five fields
        /// of the chosen department into a new object and raises evtAreaChanged with that copy,
        /// without checking Cancel; in group mode it raises nothing and keeps only the name, which
        /// later selects beds by group.
        /// </summary>
        private void ctlDeptSelected1_evtAreaChanged(object sender, clsAreaDataEventArg e)
        {
            clsEmrDept_VO objCurrentArea = new clsEmrDept_VO();
            clsEmrDept_VO objEmrDept_VO = e.SelectedArea;
            string strDEPTNAME = string.Empty;
            // This path branches on m_txtAreaSelect's own display type rather than on
            // m_enmDeptAttributeType.
            if (m_txtAreaSelect.显示类型 != enmDeptAttributeType.医生所属专业组)
            {//非专业组
                objCurrentArea.m_strDEPTID_CHR = objEmrDept_VO.m_strDEPTID_CHR;
                objCurrentArea.m_strDEPTNAME_VCHR = objEmrDept_VO.m_strDEPTNAME_VCHR;
                objCurrentArea.m_strSHORTNO_CHR = objEmrDept_VO.m_strSHORTNO_CHR;
                objCurrentArea.m_strPYCODE_CHR = objEmrDept_VO.m_strPYCODE_CHR;
                objCurrentArea.m_strATTRIBUTEID = objEmrDept_VO.m_strATTRIBUTEID;
                clsAreaDataEventArg arg = new clsAreaDataEventArg(objCurrentArea);
                if (evtAreaChanged != null)
                    evtAreaChanged(this, arg);
            }
            else
            {
                strDEPTNAME = objEmrDept_VO.m_strDEPTNAME_VCHR;
                // In group mode objCurrentArea was just created here, so whenever the new object
                // leaves its id null the employee's default inpatient department id is written in.
                if (objCurrentArea.m_strDEPTID_CHR == null)
                {//如果没有默认病区，设为本人默认病区
                    objCurrentArea.m_strDEPTID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID;
                }
            }
            //已经执行一次病区事件，置将当前病区赋值
            m_objCurrentArea = objCurrentArea;
            //清除信息
            m_cboInpatientDate.Items.Clear();
            // Clearing the items and resetting the index together leaves no stale session
            // selected; the bed and session fields are nulled as well, so the Current* properties
            // stop reporting the previous patient.
            m_cboInpatientDate.SelectedIndex = -1;
            m_txtInpatientId.Text = string.Empty;
            m_txtBedSelect.Text = string.Empty;
            m_objCurrentBed = null;
            m_objCurrentSessionInfo = null;
            this.lblName.Content = string.Empty;
            this.txtSex_str.Content = string.Empty;
            //初始化床位
            clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
            DataTable dtbPatientAboutBed = null;
            if (m_txtAreaSelect.显示类型 != enmDeptAttributeType.医生所属专业组)
            {//非专业组
                if (m_txtAreaSelect.显示类型 == enmDeptAttributeType.仅可见科室 || m_txtAreaSelect.显示类型 == enmDeptAttributeType.科室)
                {
                    // Department-type modes look beds up by department id, other non-group modes
                    // by area id, and group mode by the group name kept above.
                    dtbPatientAboutBed = objDomain.m_objGetInBedInfoByDeptID(m_objCurrentArea.m_strDEPTID_CHR);
                }
                else
                {
                    dtbPatientAboutBed = objDomain.m_objGetInBedInfo(m_objCurrentArea.m_strDEPTID_CHR);
                }
            }
            else
            {//电子医嘱专业组
                dtbPatientAboutBed = objDomain.m_objGetInBedInfoByGroupID(strDEPTNAME);
            }
            // An empty or null table binds null outside group mode so the bed picker shows
            // nothing; in group mode the previous bed binding is left untouched.
            if (dtbPatientAboutBed != null && dtbPatientAboutBed.Rows.Count > 0)
            {
                m_txtBedSelect.m_mthBindingSource(dtbPatientAboutBed);
            }
            else
            {//没查到数据，
                if (m_txtAreaSelect.显示类型 != enmDeptAttributeType.医生所属专业组)
                {//非专业组
                    m_txtBedSelect.m_mthBindingSource(null);
                }
            }
        }

        /// <summary>
        /// Handles a bed picked through m_txtBedSelect; setting e.Cancel tells the sender that an
        /// area or bed subscriber vetoed the change.
        /// </summary>
        private void m_txtBedSelect_evtBedChanged(object sender, clsBedDataEventArg e)
        {
            clsEmrBed_VO objCurrBed = e.CurrentBed;
            // The area sync is skipped for the very first bed, when no current bed exists yet.
            if (m_objCurrentBed != null)
            {//非第一次执行
                // In group and visible-department modes the bed's area can differ from the current
                // one, so an area object is built from the bed's area id and reported before the
                // bed.
                if (m_txtAreaSelect.显示类型 == enmDeptAttributeType.医生所属专业组 || m_txtAreaSelect.显示类型 == enmDeptAttributeType.仅可见科室)
                {//专业组
                    clsEmrDept_VO objSelect = new clsEmrDept_VO();
                    objSelect.m_strDEPTID_CHR = objCurrBed.m_strAREAID_CHR;
                    objSelect.m_strDEPTNAME_VCHR = string.Empty;
                    objSelect.m_strSHORTNO_CHR = string.Empty;
                    objSelect.m_strPYCODE_CHR = string.Empty;
                    objSelect.m_strATTRIBUTEID = "0000003";
                    // The current area is replaced only when one already exists and its id
                    // differs; evtAreaChanged is raised either way.
                    if (m_objCurrentArea != null && m_objCurrentArea.m_strDEPTID_CHR != objSelect.m_strDEPTID_CHR)
                    {
                        m_objCurrentArea = objSelect;
                    }
                    clsAreaDataEventArg arg = new clsAreaDataEventArg(objSelect);
                    if (this.evtAreaChanged != null)
                        this.evtAreaChanged(this, arg);
                    // A veto of the area change stops the bed change too: no bed event is raised
                    // and the current bed stays as it was.
                    if (arg.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            clsBedDataEventArg argBed = new clsBedDataEventArg(objCurrBed);
            if (this.evtBedChanged != null)
                //看看是否要取消后续操作
                this.evtBedChanged(this, argBed);
            // A Cancel from evtBedChanged leaves m_objCurrentBed, the session list and the labels
            // untouched.
            if (argBed.Cancel)
            {
                e.Cancel = true;
                return;
            }
            //否则设置页面信息完善相关参数
            m_cboInpatientDate.Items.Clear();
            //设置病人ID
            this.m_txtInpatientId.Text = string.Empty;
            this.m_objCurrentBed = objCurrBed;
            objCurrBed = null;
            // A patient whose session list is empty is reloaded by register id; the fuller object
            // replaces the bed's patient only when the lookup returns one, so a failed lookup
            // keeps the data read from the bed row.
            if (m_objCurrentBed.m_objInbedPatient != null && m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.Count == 0)
            {
                clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
                clsEmrInBedPatient_VO objEmrInBedPatient_VO = objDomain.m_objGetEMRPatientByRegisterID(m_objCurrentBed.m_objInbedPatient.m_strREGISTERID_CHR);
                if (objEmrInBedPatient_VO != null)
                    m_objCurrentBed.m_objInbedPatient = objEmrInBedPatient_VO;
                objEmrInBedPatient_VO = null;
            }
            // Name and sex are shown only for an occupied bed; on this path an empty bed leaves
            // the previous labels as they were.
            if (this.m_objCurrentBed.m_objInbedPatient != null)
            {
                this.txtSex_str.Content = this.m_objCurrentBed.m_objInbedPatient.m_strSEX_CHR;
                this.lblName.Content = this.m_objCurrentBed.m_objInbedPatient.m_strLASTNAME_VCHR;//病人姓名
            }
            //如果有残留的住院日期
            if (m_objCurrentBed.m_objInbedPatient != null && m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.Count > 0)
            {
                // Each session becomes a combo item showing its HIS inpatient date and carrying
                // the session object in Tag, which the date handler reads back.
                this.m_txtInpatientId.Text = m_objCurrentBed.m_objInbedPatient.m_strHISInPatientID;
                m_cboInpatientDate.Items.Clear();
                foreach (clsEmrPatientSessionInfo_VO objSessionInfo in m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = objSessionInfo.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                    item.Tag = objSessionInfo;
                    m_cboInpatientDate.Items.Add(item);
                }
                // Restores the index the patient last had selected, which the date handler saved
                // on the patient object; m_blnCanSetSession gates this step.
                if (m_blnCanSetSession)
                    m_cboInpatientDate.SelectedIndex = m_objCurrentBed.m_objInbedPatient.m_intSelectedSessionIndex;
            }
        }

        /// <summary>
        /// Reports a chosen inpatient session: evtSessionSelected may veto it; otherwise
        /// evtSelectedSessionChanged receives the old and new sessions, the index is saved on the
        /// patient, and the area follows the session's area.
        /// </summary>
        private void m_cboInpatientDate_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Set false only while a cancelled choice is being put back, so the selection change
            // caused by that restore returns here instead of raising the events again.
            if (m_blnCanDoInpatientDatChange == false)
                return;
            // A null selection, as after Items.Clear, changes nothing here, so the current session
            // survives a cleared list until another handler resets it.
            if (m_cboInpatientDate.SelectedItem != null)
            {
                ComboBoxItem item = m_cboInpatientDate.SelectedItem as ComboBoxItem;
                // Items are ComboBoxItem objects holding the session in Tag, as built by the bed
                // handlers and m_mthSetPatient.
                clsEmrPatientSessionInfo_VO objSessionInfo = item.Tag as clsEmrPatientSessionInfo_VO;
                // This is a reference comparison: picking again the item that holds the current
                // session raises nothing.
                if (m_objCurrentSessionInfo == objSessionInfo)
                    return;
                // The old session is kept both for the change event and for rolling back on
                // cancel.
                clsEmrPatientSessionInfo_VO objOldSessionInfo = m_objCurrentSessionInfo;
                m_objCurrentSessionInfo = objSessionInfo;
                clsSessionEventArg arg = new clsSessionEventArg(objSessionInfo, m_cboInpatientDate.SelectedIndex);
                if (this.evtSessionSelected != null)
                    this.evtSessionSelected(this, arg);
                // On cancel, evtSelectedSessionChanged is not raised and neither the stored index
                // nor the area is updated. m_objCurrentSessionInfo and the combo selection are restored.
                if (arg.Cancel)
                {
                    m_objCurrentSessionInfo = objOldSessionInfo;
                    m_blnCanDoInpatientDatChange = false;
                    // Puts back the first removed item, or clears the selection when nothing was
                    // removed, as on the first pick in a fresh list.
                    m_cboInpatientDate.SelectedItem = (e.RemovedItems != null && e.RemovedItems.Count > 0) ? e.RemovedItems[0] : null;
                    m_blnCanDoInpatientDatChange = true;
                    return;
                }
                if (this.evtSelectedSessionChanged != null)
                    this.evtSelectedSessionChanged(this, new clsSelectedSessionChangeEventArg(objOldSessionInfo, objSessionInfo));


                // Saving the index on the patient lets a later bed selection of the same patient
                // reselect this session; the line relies on m_objCurrentBed and its patient being
                // set, as they are whenever the bed handlers or m_mthSetPatient filled the list.
                this.m_objCurrentBed.m_objInbedPatient.m_intSelectedSessionIndex = m_cboInpatientDate.SelectedIndex;

                // When a current area exists and its id differs from the session's area id, a new
                // area with the session's area id and name replaces it, and both area displays
                // show the group, department or area name according to the mode; no evtAreaChanged
                // is raised here.
                if (m_objCurrentArea != null && m_objCurrentArea.m_strDEPTID_CHR != m_objCurrentSessionInfo.m_strAreaId)
                {
                    clsEmrDept_VO objAera = new clsEmrDept_VO();
                    objAera.m_strDEPTID_CHR = m_objCurrentSessionInfo.m_strAreaId;
                    objAera.m_strDEPTNAME_VCHR = m_objCurrentSessionInfo.m_strAreaName;
                    m_objCurrentArea = objAera;
                    if (m_enmDeptAttributeType == enmDeptAttributeType.医生所属专业组)
                    {
                        m_txtAreaSelect.Text = m_objCurrentSessionInfo.m_strGroupName;
                        cmbDept.Text = m_objCurrentSessionInfo.m_strGroupName;
                    }
                    else if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见科室)
                    {
                        m_txtAreaSelect.Text = m_objCurrentSessionInfo.m_strDeptName;
                        cmbDept.Text = m_objCurrentSessionInfo.m_strDeptName;
                    }
                    else
                    {
                        m_txtAreaSelect.Text = m_objCurrentSessionInfo.m_strAreaName;
                        cmbDept.Text = m_objCurrentSessionInfo.m_strAreaName;
                    }
                }
                objSessionInfo = null;
            }
        }

        #endregion

        #region decode

        /// <summary>
        /// 初始化病区（科室）下拉框数据
        /// </summary>
        /// <param name="m_enmDeptAttributeType">查询类型</param>
        public void m_mthInitDeptData(enmDeptAttributeType m_enmDeptAttributeType)
        {

            // The parameter has the same name as the property, so this assignment stores the mode
            // on the control.
            this.m_enmDeptAttributeType = m_enmDeptAttributeType;

            // The logged-in employee's id from the global values feeds every per-employee query
            // below.
            string strEmployeeID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            clsPatientSelectedBaseInfoDomain objPatientSelectedBaseInfoDomain
                    = new clsPatientSelectedBaseInfoDomain();
            DataTable dtResult = new DataTable();

            // Modes map to queries: group mode by the doctor's groups, on-duty mode by the
            // doctor's areas, visible departments and visible areas by employee, and every other
            // mode by an attribute id built from the enum.
            if (m_enmDeptAttributeType == enmDeptAttributeType.医生所属专业组)
            {
                dtResult = objPatientSelectedBaseInfoDomain.m_dtbGetDocGroupInfo(strEmployeeID);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.值班医生所见病区)
            {
                dtResult = objPatientSelectedBaseInfoDomain.m_dtbGetAreaByDocID(strEmployeeID);
            }
            else if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见科室)
            {
                dtResult = objPatientSelectedBaseInfoDomain.m_dtbGetDeptDataByEmp(
                    strEmployeeID, true);

            }
            else if (m_enmDeptAttributeType != enmDeptAttributeType.仅可见病区)
                dtResult = objPatientSelectedBaseInfoDomain.m_dtbGetDeptData(
                    ((int)(m_enmDeptAttributeType)).ToString().PadLeft(7, '0'));
            else if (!string.IsNullOrEmpty(strEmployeeID))
                dtResult = objPatientSelectedBaseInfoDomain.m_dtbGetAreaDataByEmp(strEmployeeID, true);

            // Null or empty results return without touching cmbDept.DataSource, so the list from a
            // previous call remains.
            if (dtResult == null || dtResult.Rows.Count == 0)
            {
                return;
            }
            // Each entry of the bound list wraps a clsEmrDept_VO that cmbDept_SelectionChanged
            // reads back through EmrDept_VO.
            cmbDept.DataSource = m_GetLstEmrDept_VO(dtResult);
        }

        /// <summary>
        /// Builds one clsMiniDept per row from five named columns; Convert.ToString turns DBNull
        /// into an empty string, and a missing column makes the row indexer throw.
        /// </summary>
        private ObservableCollection<clsMiniDept> m_GetLstEmrDept_VO(DataTable dtbResult)
        {
            if (dtbResult == null)
                return null;
            //初始化病区(科室)下拉框
            ObservableCollection<clsMiniDept> lstEmrDept = new ObservableCollection<clsMiniDept>();
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                clsEmrDept_VO objEmrDept_VO = new clsEmrDept_VO();
                DataRow dtrTemp = dtbResult.Rows[i];
                objEmrDept_VO.m_strDEPTID_CHR = Convert.ToString(dtrTemp["deptid_chr"]);
                objEmrDept_VO.m_strDEPTNAME_VCHR = Convert.ToString(dtrTemp["deptname_vchr"]);
                objEmrDept_VO.m_strSHORTNO_CHR = Convert.ToString(dtrTemp["shortno_chr"]);
                objEmrDept_VO.m_strPYCODE_CHR = Convert.ToString(dtrTemp["pycode_chr"]);
                objEmrDept_VO.m_strATTRIBUTEID = Convert.ToString(dtrTemp["attributeid"]);
                lstEmrDept.Add(new clsMiniDept(objEmrDept_VO));
            }
            return lstEmrDept;
        }

        /// <summary>
        /// Handles a department choice in cmbDept: it updates the current area and department,
        /// raises the area and department events outside group mode, clears the patient display and
        /// rebinds cmbBed with that department's beds.
        /// </summary>
        private void cmbDept_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Changes that add no new item, such as a pure deselection, are ignored.
            if (e.AddedItems == null || e.AddedItems.Count == 0)
                return;
            clsEmrDept_VO value = null;
            clsEmrDept_VO ipdRealDept = null;
            clsAreaDataEventArg arg = null;
            clsDeptDataEventArg deptArg = null;

            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // Area and department both come from the same clsMiniDept entry, so in this method
                // they are the same object.
                clsMiniDept mini = e.AddedItems[0] as clsMiniDept;
                value = mini.EmrDept_VO;
                ipdRealDept = mini.EmrDept_VO;
            }
            arg = new clsAreaDataEventArg(value);
            deptArg = new clsDeptDataEventArg(value);

            //已经执行一次病区事件，置将当前病区赋值
            if (m_objCurrentArea == value) return;
            // A reselection of the object that is already current returned just above; the test is
            // by reference, so a different object with the same id still goes on.
            m_objCurrentArea = value;
            //已经执行一次科室事件部分
            if (m_objCurrentDept == ipdRealDept) return;
            // Recorded only in this method, as the same object as the area; if it was already
            // current, the check just above ended the method before the events and the bed reload.
            m_objCurrentDept = ipdRealDept;

            string strDEPTNAME = string.Empty;
            // The events are raised before the bed list is reloaded and their Cancel flag is not
            // consulted; group mode raises neither event.
            if (m_enmDeptAttributeType != enmDeptAttributeType.医生所属专业组)
            {//非专业组

                if (evtAreaChanged != null)
                {
                    evtAreaChanged(this, arg);
                }
                if (evtDeptChanged != null)
                {
                    evtDeptChanged(this, deptArg);
                }
            }
            else
            {
                strDEPTNAME = value.m_strDEPTNAME_VCHR;
                // A group entry without an id gets the employee's default inpatient department id
                // written into the list entry's own object.
                if (value.m_strDEPTID_CHR == null)
                {//如果没有默认病区，设为本人默认病区
                    value.m_strDEPTID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID;
                }
            }

            //已经执行一次病区事件，置将当前病区赋值
            m_objCurrentArea = value;

            //清除信息
            m_cboInpatientDate.Items.Clear();
            // Only the displayed patient details are cleared; m_objCurrentBed is kept so a bed
            // with the same id can be reselected in the new list below.
            m_cboInpatientDate.SelectedIndex = -1;
            m_txtInpatientId.Text = string.Empty;
            m_txtBedSelect.Text = string.Empty;
            this.lblName.Content = string.Empty;
            this.txtSex_str.Content = string.Empty;

            //初始化床位
            clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
            DataTable dtbPatientAboutBed = null;
            // A null department skips all queries, leaving the table null, and cmbBed is then
            // bound to null.
            if (value != null)
            {
                if (m_enmDeptAttributeType != enmDeptAttributeType.医生所属专业组)
                {//非专业组
                    // Department-type modes fetch beds by department id, group mode by the group's
                    // name, and other modes by area id.
                    if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见科室 || m_enmDeptAttributeType == enmDeptAttributeType.科室)
                    {
                        dtbPatientAboutBed = objDomain.m_objGetInBedInfoByDeptID(value.m_strDEPTID_CHR);
                    }
                    else
                    {
                        dtbPatientAboutBed = objDomain.m_objGetInBedInfo(value.m_strDEPTID_CHR);
                    }
                }
                else
                {//电子医嘱专业组
                    dtbPatientAboutBed = objDomain.m_objGetInBedInfoByGroupID(strDEPTNAME);
                }
            }
            cmbBed.DataSource = m_objGetEmrBed_VO_Arr(dtbPatientAboutBed);
            // Tries to keep the previous bed selected by assigning its bed id as cmbBed's selected
            // value.
            if (CurrentBed != null) cmbBed.SelectedValue = CurrentBed.m_strBEDID_CHR;
            // The session is cleared after the bed list is rebound, so no session from the
            // previous department stays current.
            m_objCurrentSessionInfo = null;
            // Moves keyboard focus to the bed picker for the next step.
            cmbBed.Focusable = true;
            cmbBed.Focus();
        }

        /// <summary>
        /// Converts each row with m_objGetEmrBed_VO and wraps it in clsMiniBed; a null table yields
        /// null and a null bed would be skipped.
        /// </summary>
        private ObservableCollection<clsMiniBed> m_objGetEmrBed_VO_Arr(DataTable dtbResult)
        {
            if (dtbResult == null)
                return null;
            ObservableCollection<clsMiniBed> res = new ObservableCollection<clsMiniBed>();
            clsEmrBed_VO bedvo = null;
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                bedvo = m_objGetEmrBed_VO(dtbResult.Rows[i]);
                if (bedvo != null) res.Add(new clsMiniBed(bedvo));
            }
            return res;
        }

        /// <summary>
        /// 将病床表里每行的数据转换成clsEmrBed_VO对象
        /// </summary>
        /// <param name="p_rowResult">病床表里的数据</param>
        /// <returns>返回刚转换的病床信息</returns>
        public clsEmrBed_VO m_objGetEmrBed_VO(DataRow p_rowResult)
        {
            // Starts every bed with a fresh patient object, which is dropped further down when the
            // row has no patient.
            clsEmrBed_VO objBedVO = new clsEmrBed_VO();
            DataRow objBedRow = p_rowResult;
            // Admission dates that fail to parse become 1900-01-01.
            int i = 0; double dblTemp = 0; DateTime dtDefault = new DateTime(1900, 1, 1);
            DateTime NullDate = dtDefault;
            objBedVO.m_objInbedPatient = new clsEmrInBedPatient_VO();//在床病床对象
            objBedVO.m_strBEDID_CHR = objBedRow["BEDID_CHR"].ToString();
            objBedVO.m_strAREAID_CHR = objBedRow["AREAID_CHR"].ToString();
            objBedVO.m_strCODE_CHR = objBedRow["CODE_CHR"].ToString();
            // DBNull.ToString() is empty, so a null BEDSTATUS_INT fails TryParse and falls back to
            // 1; rate, sex, category and air rate follow the same pattern with fallbacks 1, 0, 1
            // and 1.0.
            if (int.TryParse(objBedRow["BEDSTATUS_INT"].ToString(), out i)) objBedVO.m_intSTATUS_INT = i; else objBedVO.m_intSTATUS_INT = 1;
            if (double.TryParse(objBedRow["RATE_MNY"].ToString(), out dblTemp)) objBedVO.m_dblRATE_MNY = dblTemp; else objBedVO.m_dblRATE_MNY = 1;
            i = 0;
            if (int.TryParse(objBedRow["SEX_INT"].ToString(), out i)) objBedVO.m_intSEX_INT = i; else objBedVO.m_intSEX_INT = 0;
            i = 0;
            if (int.TryParse(objBedRow["CATEGORY_INT"].ToString(), out i)) objBedVO.m_intCATEGORY_INT = i; else objBedVO.m_intCATEGORY_INT = 1;
            dblTemp = 0; if (double.TryParse(objBedRow["AIRRATE_MNY"].ToString(), out dblTemp)) objBedVO.m_dblAIRRATE_MNY = dblTemp; else objBedVO.m_dblAIRRATE_MNY = 1.0;
            objBedVO.m_strCHARGEITEMID_CHR = objBedRow["CHARGEITEMID_CHR"].ToString();
            //病人信息
            if (objBedRow["PATIENTID_CHR"] is DBNull)
            {
                objBedVO.m_objInbedPatient = null;
            }
            else
            {
                // EMRINPATIENTID fills both m_strINPATIENTID_CHR and m_strEMRInPatientID, and
                // HISINPATIENTID_CHR fills both m_strEXTENDID_VCHR and m_strHISInPatientID.
                objBedVO.m_objInbedPatient.m_strPATIENTID_CHR = objBedRow["PATIENTID_CHR"].ToString();
                objBedVO.m_objInbedPatient.m_strINPATIENTID_CHR = objBedRow["EMRINPATIENTID"].ToString();
                objBedVO.m_objInbedPatient.m_strINPATIENT_DAT = objBedRow["EMRINPATIENTDATE"].ToString();
                i = 0;
                // Patient fallbacks when parsing fails: state 3, nurse class -1, inpatient count 1
                // and patient status 1.
                if (int.TryParse(objBedRow["STATE_INT"].ToString(), out i)) objBedVO.m_objInbedPatient.m_intSTATE_INT = i; else objBedVO.m_objInbedPatient.m_intSTATE_INT = 3;
                i = 0;
                if (int.TryParse(objBedRow["NURSING_CLASS"].ToString(), out i)) objBedVO.m_objInbedPatient.m_intNurseClass = i; else objBedVO.m_objInbedPatient.m_intNurseClass = -1;
                objBedVO.m_objInbedPatient.m_strLASTNAME_VCHR = objBedRow["LASTNAME_VCHR"].ToString();
                objBedVO.m_objInbedPatient.m_strSEX_CHR = objBedRow["SEX_CHR"].ToString();
                objBedVO.m_objInbedPatient.m_strBIRTH_DAT = objBedRow["BIRTH_DAT"].ToString();
                objBedVO.m_objInbedPatient.m_strREGISTERID_CHR = objBedRow["REGISTERID_CHR"].ToString();
                objBedVO.m_objInbedPatient.m_strDEPTID_CHR = objBedRow["DEPTID_CHR"].ToString();
                objBedVO.m_objInbedPatient.m_strAREAID_CHR = objBedRow["AREAID_CHR"].ToString();
                objBedVO.m_objInbedPatient.m_strCODE_CHR = objBedRow["CODE_CHR"].ToString();
                objBedVO.m_objInbedPatient.m_strBEDID_CHR = objBedRow["BEDID_CHR"].ToString();
                objBedVO.m_objInbedPatient.m_strEXTENDID_VCHR = objBedRow["HISINPATIENTID_CHR"].ToString();
                i = 0;
                if (int.TryParse(objBedRow["INPATIENTCOUNT_INT"].ToString(), out i)) objBedVO.m_objInbedPatient.m_intINPATIENTCOUNT_INT = i; else objBedVO.m_objInbedPatient.m_intINPATIENTCOUNT_INT = 1;
                i = 0;
                if (int.TryParse(objBedRow["PSTATUS_INT"].ToString(), out i)) objBedVO.m_objInbedPatient.m_intPSTATUS_INT = i; else objBedVO.m_objInbedPatient.m_intPSTATUS_INT = 1;
                objBedVO.m_objInbedPatient.m_strEMRInPatientID = objBedRow["EMRINPATIENTID"].ToString();
                objBedVO.m_objInbedPatient.m_strHISInPatientID = objBedRow["HISINPATIENTID_CHR"].ToString();
                DateTime dtValue;
                // Both admission dates are parsed from their text form; unparsable or null values
                // become 1900-01-01.
                if (DateTime.TryParse(objBedRow["emrinpatientdate"].ToString(), out dtValue))
                    objBedVO.m_objInbedPatient.m_dtmEMRInDate = dtValue;
                else objBedVO.m_objInbedPatient.m_dtmEMRInDate = dtDefault;
                dtValue = NullDate;
                if (DateTime.TryParse(objBedRow["hisinpatientdate"].ToString(), out dtValue))
                    objBedVO.m_objInbedPatient.m_dtmHISInDate = dtValue;
                else objBedVO.m_objInbedPatient.m_dtmHISInDate = dtDefault;
                //计算年龄
                int Age = 0;
                // Age is computed from the birth date text as of the HIS admission date, so a
                // failed date parse measures the age against 1900-01-01; the same text fills both
                // age strings and the numeric age comes back through the out parameter.
                string bestAge = clsCalculateAge.s_strCalAge(objBedVO.m_objInbedPatient.m_strBIRTH_DAT, objBedVO.m_objInbedPatient.m_dtmHISInDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out Age);
                objBedVO.m_objInbedPatient.m_strAGESHORT_CHR = bestAge;
                objBedVO.m_objInbedPatient.m_strAGELONG_CHR = bestAge;
                objBedVO.m_objInbedPatient.m_intAge = Age;
                objBedVO.m_objInbedPatient.m_strCaseDoctorId = objBedRow["casedoctor_chr"].ToString();
                objBedVO.m_objInbedPatient.m_strCaseDoctorName = objBedRow["casedoctorname"].ToString();
                objBedVO.m_objInbedPatient.m_strDiagnos = objBedRow["diagnose_vchr"].ToString();
                objBedVO.m_objInbedPatient.m_strPatientCardID_VCHR = objBedRow["patientcardid_chr"].ToString();
            }
            // The row is only read; each call returns a newly created bed object.
            return objBedVO;
        }

        /// <summary>
        /// Handles a bed choice in cmbBed, following the same steps as the m_txtBedSelect handler
        /// but branching on m_enmDeptAttributeType and simply returning on cancel, since it has no
        /// event argument to flag.
        /// </summary>
        private void cmbBed_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Empty additions and items that are not clsMiniBed are ignored.
            if (e.AddedItems == null || e.AddedItems.Count == 0) return;

            clsMiniBed mini = e.AddedItems[0] as clsMiniBed;
            if (mini == null) return;

            clsEmrBed_VO bedpart = mini.EmrBed_VO;
            //已经执行一次床位事件，置将当前床位赋值
            if (m_objCurrentBed == bedpart) return;

            // The same bed object being current already returned above; only once a first bed
            // exists does the area follow the bed in group and visible-department modes.
            if (m_objCurrentBed != null)
            {
                if (m_enmDeptAttributeType == enmDeptAttributeType.医生所属专业组 || m_enmDeptAttributeType == enmDeptAttributeType.仅可见科室)
                {//专业组
                    clsEmrDept_VO objSelect = new clsEmrDept_VO();
                    objSelect.m_strDEPTID_CHR = mini.EmrBed_VO.m_strAREAID_CHR;
                    objSelect.m_strDEPTNAME_VCHR = string.Empty;
                    objSelect.m_strSHORTNO_CHR = string.Empty;
                    objSelect.m_strPYCODE_CHR = string.Empty;
                    objSelect.m_strATTRIBUTEID = "0000003";
                    // The area is replaced only when a current one exists with another id;
                    // evtAreaChanged still fires with the bed's area.
                    if (m_objCurrentArea != null && m_objCurrentArea.m_strDEPTID_CHR != objSelect.m_strDEPTID_CHR)
                    {
                        m_objCurrentArea = objSelect;
                    }
                    clsAreaDataEventArg arg = new clsAreaDataEventArg(objSelect);
                    if (this.evtAreaChanged != null)
                        this.evtAreaChanged(this, arg);
                    // A veto of the area change abandons the bed change, leaving m_objCurrentBed
                    // as the old bed.
                    if (arg.Cancel)
                    {
                        return;
                    }
                }
            }
            

            //床位改变时
            clsBedDataEventArg arg1 = new clsBedDataEventArg(bedpart);
            if (this.evtBedChanged != null)
                //看看是否要取消后续操作
                this.evtBedChanged(this, arg1);
            // A veto of the bed change leaves the current bed, the session list and the labels as
            // they were.
            if (arg1.Cancel)
            {
                return;
            }
            //否则设置页面信息完善相关参数
            m_cboInpatientDate.Items.Clear();
            //设置病人ID
            this.m_txtInpatientId.Text = string.Empty;
            this.m_objCurrentBed = bedpart;
            mini = null;
            // A patient with no sessions loaded is refetched by register id and replaced only when
            // the lookup finds one.
            if (m_objCurrentBed.m_objInbedPatient != null && m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.Count == 0)
            {
                clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
                clsEmrInBedPatient_VO objEmrInBedPatient_VO = 
                    objDomain.m_objGetEMRPatientByRegisterID(m_objCurrentBed.m_objInbedPatient.m_strREGISTERID_CHR);
                if (objEmrInBedPatient_VO != null)
                    m_objCurrentBed.m_objInbedPatient = objEmrInBedPatient_VO;
                objEmrInBedPatient_VO = null;
            }
            if (this.m_objCurrentBed.m_objInbedPatient != null)
            {
                this.txtSex_str.Content = this.m_objCurrentBed.m_objInbedPatient.m_strSEX_CHR;
                this.lblName.Content = this.m_objCurrentBed.m_objInbedPatient.m_strLASTNAME_VCHR;//病人姓名
            }
            //如果有残留的住院日期
            if (m_objCurrentBed.m_objInbedPatient != null && m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.Count > 0)
            {
                // Session items on this path show the EMR inpatient date, while the m_txtBedSelect
                // path and m_mthSetPatient show the HIS date; Tag holds the session object either
                // way.
                this.m_txtInpatientId.Text = m_objCurrentBed.m_objInbedPatient.m_strHISInPatientID;
                m_cboInpatientDate.Items.Clear();
                foreach (clsEmrPatientSessionInfo_VO objSessionInfo in m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = objSessionInfo.m_dtmEMRInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                    item.Tag = objSessionInfo;
                    m_cboInpatientDate.Items.Add(item);
                }
                // Reselects the patient's stored session index when m_blnCanSetSession allows it.
                if (m_blnCanSetSession) m_cboInpatientDate.SelectedIndex = m_objCurrentBed.m_objInbedPatient.m_intSelectedSessionIndex;
            }
        }

        #endregion

        #region 设置或重置病人信息
        /// <summary>
        /// 根据病人注册号设置病人信息
        /// </summary>
        /// <param name="p_strRegisterId">唯一注册号</param>
        /// <param name="bLoadDeptBed">尽显示病人所属科室病区/只显示病人信息</param>
        public void m_mthSetPatient(string p_strRegisterId, bool bLoadDeptBed = true)
        {
            // An empty register id skips the lookup entirely; only the trailing area check and the
            // flag reset run.
            if (!string.IsNullOrEmpty(p_strRegisterId))
            {
                clsPatientSelectedBaseInfoDomain objDomain = new clsPatientSelectedBaseInfoDomain();
                clsEmrInBedPatient_VO objEmrInBedPatient_VO = objDomain.m_objGetEMRPatientByRegisterID(p_strRegisterId);
                // A failed lookup shows a message box and returns before any selection state
                // changes.
                if (objEmrInBedPatient_VO == null)
                {
                    MessageBox.Show("无法获取到病人信息，请联系系统管理员。", "提示", MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    return;
                }
                if (objEmrInBedPatient_VO != null)
                {
                    // Reuses the current bed object when there is one, overwriting its patient and
                    // its area, bed and code fields from the patient record.
                    if (m_objCurrentBed == null) m_objCurrentBed = new clsEmrBed_VO();
                    m_objCurrentBed.m_objInbedPatient = objEmrInBedPatient_VO;
                    m_objCurrentBed.m_strAREAID_CHR = objEmrInBedPatient_VO.m_strAREAID_CHR;
                    m_objCurrentBed.m_strBEDID_CHR = objEmrInBedPatient_VO.m_strBEDID_CHR;
                    m_objCurrentBed.m_strCODE_CHR = objEmrInBedPatient_VO.m_strCODE_CHR;
                }

                // Switches the control to visible-department mode, whatever mode m_mthInit set,
                // until another init call, and rebinds cmbDept.
                m_mthInitDeptData(enmDeptAttributeType.仅可见科室);//刷新病区（需要显示病人所在的病区，因此该方法须在后面）
                if (bLoadDeptBed)
                {
                    // Selects the patient's department by id, falling back to the first entry;
                    // m_mthSelectItem pumps the dispatcher first so the new list is bound.
                    m_mthSelectItem(objEmrInBedPatient_VO.m_strDEPTID_CHR, cmbDept.DataSource as ObservableCollection<clsMiniDept>);
                    // Then selects the bed whose code matches the patient's bed code in cmbBed's
                    // current list; no match leaves the bed selection unchanged.
                    m_mthBedSelectItem(m_objCurrentBed.m_strCODE_CHR, cmbBed.DataSource as ObservableCollection<clsMiniBed>);
                    // evtBedChanged is raised with the patient's bed directly and its Cancel flag
                    // is not checked.
                    clsBedDataEventArg arg = new clsBedDataEventArg(m_objCurrentBed);
                    if (evtBedChanged != null)
                        evtBedChanged(this, arg);
                    // The session list is rebuilt from the patient of m_objCurrentBed, which the
                    // department and bed selections above may have replaced.
                    if (m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.Count > 0)
                    {
                        m_txtInpatientId.Text = m_objCurrentBed.m_objInbedPatient.m_strHISInPatientID;

                        m_cboInpatientDate.Items.Clear();
                        foreach (clsEmrPatientSessionInfo_VO objSessionInfo in m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo)
                        {
                            ComboBoxItem item = new ComboBoxItem();
                            item.Content = objSessionInfo.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                            item.Tag = objSessionInfo;
                            m_cboInpatientDate.Items.Add(item);
                        }
                        if (m_blnCanSetSession) m_cboInpatientDate.SelectedIndex = m_objCurrentBed.m_objInbedPatient.m_intSelectedSessionIndex;
                    }

                    if (objEmrInBedPatient_VO != null)
                    {
                        this.lblName.Content = objEmrInBedPatient_VO.m_strLASTNAME_VCHR;
                        this.txtSex_str.Content = objEmrInBedPatient_VO.m_strSEX_CHR;
                    }
                }
                else
                {
                    // Without loading department and bed, the current session becomes a new object
                    // holding only the register id, and the fields are filled as plain text.
                    if (m_objCurrentBed != null)
                    {
                        m_objCurrentSessionInfo = new clsEmrPatientSessionInfo_VO();
                        m_objCurrentSessionInfo.m_strRegisterId = p_strRegisterId;
                        m_txtInpatientId.Text = m_objCurrentBed.m_objInbedPatient.m_strHISInPatientID;

                        cmbDept.Text = m_objCurrentBed.m_objInbedPatient.m_strDEPTNAME_CHR;

                        // Each pass overwrites the combo text, so the last session listed wins;
                        // with two sessions the text ends as the second one's HIS date.
                        foreach (clsEmrPatientSessionInfo_VO objSessionInfo in m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo)
                        {
                            m_cboInpatientDate.Text = objSessionInfo.m_dtmHISInpatientDate.ToString("yyyy-MM-dd HH:mm:ss"); 
                        }
                    }


                    if (objEmrInBedPatient_VO != null)
                    {
                        this.lblName.Content = objEmrInBedPatient_VO.m_strLASTNAME_VCHR;
                        this.txtSex_str.Content = objEmrInBedPatient_VO.m_strSEX_CHR;
                    }
                }
            }
            // Runs only when the area text box is empty and the selected combo item is itself a
            // session object; it then names the area and sets the current area from that session.
            if (string.IsNullOrEmpty(m_txtAreaSelect.Text) &&
                (m_cboInpatientDate.SelectedItem is clsEmrPatientSessionInfo_VO))
            {
                clsEmrPatientSessionInfo_VO objSessionInfo = m_cboInpatientDate.SelectedItem as clsEmrPatientSessionInfo_VO;
                if (m_enmDeptAttributeType == enmDeptAttributeType.仅可见科室)
                    m_txtAreaSelect.Text = objSessionInfo.m_strDeptName;
                else
                    m_txtAreaSelect.Text = objSessionInfo.m_strAreaName;

                clsEmrDept_VO objAera = new clsEmrDept_VO();
                objAera.m_strDEPTID_CHR = objSessionInfo.m_strAreaId;
                objAera.m_strDEPTNAME_VCHR = objSessionInfo.m_strAreaName;
                m_objCurrentArea = objAera;
            }
            // Leaves m_blnCanSetSession true for later bed selections.
            m_blnCanSetSession = true;
        }

        #endregion


        /// <summary>
        /// Chooses the initial department once the control has loaded: the employee's default
        /// department by id when that flag is set, otherwise the first entry when show-area is set,
        /// otherwise nothing.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The id used here is the employee's m_strDefaultOPDID, while the group-mode fallbacks
            // elsewhere use m_strDefaultIPDID.
            if (m_blnIsShowDefaultArea)
                m_mthSelectItem(clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultOPDID, cmbDept.DataSource as ObservableCollection<clsMiniDept>);
            else if (m_blnIsShowArea)
                m_mthSelectItem(0, cmbDept.DataSource as ObservableCollection<clsMiniDept>);
        }

        #region
        /// <summary>
        /// 释放界面运算进程
        /// </summary>
        public void DoEvent()
        {
            // Runs a nested message loop until a Background-priority callback ends it, so work
            // queued at higher priority, such as binding and layout, is processed before the
            // caller continues.
            DispatcherFrame m_objFrame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                                  new DispatcherOperationCallback(ExitFrame),
                                     m_objFrame);
            //PushFrame只是重入操作，如果你嵌套在一个方法里，在外部调用这个方法之前是出不了结果的
            Dispatcher.PushFrame(m_objFrame);
        }
        /// <summary>
        /// 退出操作
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public object ExitFrame(object f)
        {
            ((DispatcherFrame)f).Continue = false;
            // Setting Continue to false on the frame is what lets PushFrame in DoEvent return;
            // null is returned as the operation result.
            return null;
        }

        /// <summary>
        /// 据索引选中Item
        /// </summary>
        /// <param name="index"></param>
        /// <param name="tlist"></param>
        private void m_mthSelectItem(int index, ObservableCollection<clsMiniDept> tlist)
        {
            // Negative indexes and a missing list do nothing, and an index at or beyond the count
            // is ignored too, such as index 0 on an empty list.
            if (tlist == null || index < 0)
                return;
            // Pumps the dispatcher first so cmbDept has processed its new DataSource before the
            // index is set.
            DoEvent();
            clsEmrDept_VO p_objEmrDept_VO = new clsEmrDept_VO();

            if ( index < tlist.Count)
            {
                cmbDept.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 据ID查找Item
        /// </summary>
        /// <param name="p_strDefaultIPDID"></param>
        /// <param name="tlist"></param>
        private void m_mthSelectItem(string p_strDefaultIPDID, ObservableCollection<clsMiniDept> tlist)
        {
            // Selects the first entry whose department id matches; with no match it falls back to
            // index 0, so for entries with ids A and B and a target of C the first entry is
            // selected.
            if (tlist == null || string.IsNullOrEmpty(p_strDefaultIPDID))
                return;
            DoEvent();
            clsEmrDept_VO p_objEmrDept_VO = new clsEmrDept_VO();

            for (int i = 0; i < tlist.Count; i++)
            {
                if (tlist[i].m_strDEPTID_CHR == p_strDefaultIPDID)
                {
                    cmbDept.SelectedIndex = i;
                    return;
                }
            }
            cmbDept.SelectedIndex = 0;
        }


        /// <summary>
        /// 据ID查找Item
        /// </summary>
        /// <param name="strBedID"></param>
        /// <param name="tlist"></param>
        private void m_mthBedSelectItem(string strBedID, ObservableCollection<clsMiniBed> tlist)
        {
            // Compares bed codes rather than bed ids, and unlike the department version has no
            // fallback when nothing matches.
            if (tlist == null || string.IsNullOrEmpty(strBedID))
                return;
            DoEvent();
            clsEmrDept_VO p_objEmrDept_VO = new clsEmrDept_VO();

            for (int i = 0; i < tlist.Count; i++)
            {
                if (tlist[i].m_strCODE_CHR == strBedID)
                {
                    cmbBed.SelectedIndex = i;
                    return;
                }
            }
        }

        #endregion
    }
}
