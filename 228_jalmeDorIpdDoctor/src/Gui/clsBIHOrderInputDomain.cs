/*
 * Drives the inpatient order-entry form: it pulls a patient's orders from the order service, fills
 * the form's grid and order list, sets alert icons and button states, and runs a drug-safety check
 * over the grid. The entry point is m_mthLoadOrderList. It first clears the form through
 * m_mthClearOrderList, may import clinical-pathway orders, then loads and colours the grid rows,
 * and ends by calling m_mtPassCheckAddRows. That check reads the grid back through
 * m_mthGetPassCheckVO, so it must run after the rows and their Tag orders exist. State is shared
 * through the frmBIHOrderInput instance and through clsPatientBaseInfo.m_ObjGlobalPatient, which a
 * later load reads to reselect the patient.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class clsBIHOrderInputDomain : clsDomainController_Base
    {
        /// <summary>
        /// The form whose controls and fields most methods here read and write; it is set once in
        /// the constructor.
        /// </summary>
        private frmBIHOrderInput m_frmInput;
        public Inf_clsBIHOrderServiceNoTransation_Svc m_objService;
        /// <summary>
        /// Long-lived data-access helper, used only for the patient card lookup at the end of a
        /// load. Other methods create their own clsDcl_InputOrder for each call and dispose of it.
        /// </summary>
        private clsDcl_InputOrder m_objInputOrder;

        /// <summary>
        /// Filter labels whose numeric prefix equals the array index, 0 through 13 across 14
        /// entries. A load passes the form's m_cboOrderList.SelectedIndex to the order query as the
        /// filter value.
        /// </summary>
        public string[] m_arrOrderList = new string[] { "0-全部医嘱", "1-长期医嘱", "2-临时医嘱", "3-带药医嘱", "4-未停医嘱", "5-已停医嘱", "6-新开医嘱", "7-提交医嘱", "8-转抄医嘱", "9-执行医嘱", "10-作废医嘱", "11-退回医嘱", "12-重整后医嘱", "13-缺药的医嘱" };
        /// <summary>
        /// Reset to 1 at the start of each load, then overwritten by the order query's out value,
        /// and finally written into the detail panel's recipe-number box when the load ends.
        /// </summary>
        public int m_intBigRecipeNo = 1;
        /// <summary>
        /// Filled as an out value by the order query on each load.
        /// </summary>
        public int m_intOutHisCout = 0;
        public System.Collections.ArrayList m_arrCount = new System.Collections.ArrayList();

        /// <summary>
        /// 特殊用药预览提示信息
        /// </summary>
        public List<clsOtherBillInfo> m_arlOtherBillInfo = new List<clsOtherBillInfo>();
        public System.Collections.Hashtable m_htbToolTip = new System.Collections.Hashtable();

        internal bool IsTabu = false;

        /// <summary>
        /// Keeps the form reference and creates the service and the shared helper; nothing is
        /// loaded until m_mthLoadOrderList runs.
        /// </summary>
        public clsBIHOrderInputDomain(frmBIHOrderInput frmInput)
        {
            this.m_frmInput = frmInput;
            m_objService = new clsDcl_GetSvcObject().m_objGetNoTransationSvc();
            m_objInputOrder = new clsDcl_InputOrder();
        }

        /// <summary>
        /// Resets the form to an empty order set before a reload: the order list, the grid rows and
        /// the current selection are all cleared.
        /// </summary>
        public void m_mthClearOrderList()
        {
            m_frmInput.m_arlOrder.Clear();
            m_frmInput.m_dtvOrder.Rows.Clear();
            m_frmInput.m_objCurrentOrder = null;
            // -1 marks that no row is selected, so the detail panel is then shown with a null
            // order.
            m_frmInput.m_intCurrentRow = -1;
            m_frmInput.m_mthShowCurrentOrder(m_frmInput.m_objCurrentOrder);
            m_mthRefreshOtherBillInfo();
            // The doctor on the detail panel is reset to the logged-in employee only when login
            // info exists.
            if (m_frmInput.LoginInfo != null)
            {
                m_frmInput.m_ctlOrderDetail.m_mthSetDoctor(m_frmInput.LoginInfo.m_strEmpID, m_frmInput.LoginInfo.m_strEmpName);
            }  
            // The PASS grid and the other medication-safety component are touched only when their
            // form flags are on. The latter is refreshed with the employee number, not the
            // employee ID used for the doctor.
            if (m_frmInput.m_blnUsePASS_SCMK)
            {
                m_frmInput.ctlPass.Rows.Clear();
            }  
            if (m_frmInput.m_blnUseDTHLYY)
            {
                Ums.Interface.clsUseMedSafe_Sellanor.m_mthRefresh(m_frmInput.LoginInfo.m_strEmpNo);
            }
        }
        #region new method invoke

        /// <summary>
        /// Fetches allergy text for an in-patient ID through a fresh helper that is disposed before
        /// returning. The helper's return code is discarded, so callers see only the out string.
        /// </summary>
        public void m_mthGetAllergicInfo(string p_strInPatientID, out string p_strAllergicInfo)
        {
            p_strAllergicInfo = null;
            clsDcl_InputOrder m_dclOrder = new clsDcl_InputOrder();
            m_dclOrder.m_lngDclGetPatientAllergicInfo(p_strInPatientID, out p_strAllergicInfo);
            m_dclOrder.Dispose();
            m_dclOrder = null;
        }

        /// <summary>
        /// Same pattern as the allergy lookup, but keyed by register ID and returning infection
        /// text.
        /// </summary>
        public void m_mthGetInfectionInfo(string p_strRegisterID, out string p_strInfectionInfo)
        {
            p_strInfectionInfo = null;
            clsDcl_InputOrder m_dclOrder = new clsDcl_InputOrder();
            m_dclOrder.m_lngDclGetPatientInfectionInfo(p_strRegisterID, out p_strInfectionInfo);
            m_dclOrder.Dispose();
            m_dclOrder = null;
        }

        /// <summary>
        /// Unlike the two lookups above, this passes the helper's return code back so callers can
        /// test it. The stock table is the helper's out value for the given order IDs.
        /// </summary>
        public long m_lngGetMedicineStocks(string[] p_strOrderID, out DataTable p_dtbMedicineStocks)
        {
            long lngRes = 0;
            clsDcl_InputOrder m_dclOrder = new clsDcl_InputOrder();
            lngRes = m_dclOrder.m_lngDclGetMedicineStocks(p_strOrderID, out p_dtbMedicineStocks);
            m_dclOrder.Dispose();
            m_dclOrder = null;
            return lngRes;
        }
        #endregion

        /// <summary>
        /// Full reload for the patient on the patient control, and the order of its steps matters.
        /// The grid is cleared before the patient is validated. Clinical-pathway orders are added
        /// before the saved orders are queried. The PASS check runs last, so it reads the finished
        /// grid.
        /// </summary>
        public void m_mthLoadOrderList()
        {
            if (m_frmInput.m_ctlPatient.m_objPatient == null)
            {
                // With no patient on the control but a global patient whose in-patient ID is not
                // blank, the ID is typed into the search box and the lookup runs. The method then
                // returns, so no grid work happens on this call.
                if (clsPatientBaseInfo.m_ObjGlobalPatient != null)
                {
                    if (clsPatientBaseInfo.m_ObjGlobalPatient.m_strInPatientID.Trim() != "")
                    {
                        m_frmInput.m_ctlPatient.m_txtInHjalririaNo.Text = clsPatientBaseInfo.m_ObjGlobalPatient.m_strInPatientID;
                        m_frmInput.m_ctlPatient.m_mthGetPatientByInHjalririaNo();
                        return;
                    }
                }
            }
            // Kept false while rows are rebuilt. It is set back to true when no patient is
            // selected and after a full load, but it stays false on the early return for a blank
            // bed or area.
            m_frmInput.m_blnCurrentCellChanged = false;
            m_frmInput.Cursor = Cursors.WaitCursor;
            m_frmInput.m_lsvToolTip.Items.Clear();
            // Clearing happens before the patient check, so a load that finds no patient still
            // leaves an empty grid.
            m_mthClearOrderList();
            if (m_frmInput.m_ctlPatient.m_objPatient == null)
            {
                MessageBox.Show("请先选中病人!", "云HIS");
                m_frmInput.Cursor = Cursors.Default;
                m_frmInput.m_blnCurrentCellChanged = true;
            }
            else
            {
                clsBIHPatientInfo m_objPatient = m_frmInput.m_ctlPatient.m_objPatient;

                clsPatientBaseInfo_VO m_objPatientBaseInfo = new clsPatientBaseInfo_VO();
                m_objPatientBaseInfo.m_strPatientCardNO = m_objPatient.m_strPATIENTCARDID_CHR;
                m_objPatientBaseInfo.m_strPatientID = m_objPatient.m_strPatientID;
                m_objPatientBaseInfo.m_strRegisterID = m_objPatient.m_strRegisterID;
                m_objPatientBaseInfo.m_strInPatientID = m_objPatient.m_strInHjalririaNo;
                m_objPatientBaseInfo.m_strDeptID = m_objPatient.m_strDeptID;
                m_objPatientBaseInfo.m_strName = m_objPatient.m_strPatientName;
                m_objPatientBaseInfo.m_strAge = m_objPatient.m_strAge;
                // Publishing the patient globally is what lets the branch at the top of this
                // method reselect the patient on a later call.
                clsPatientBaseInfo.m_ObjGlobalPatient = m_objPatientBaseInfo;
                // Loading goes on only when the bed number and area text are both non-blank.
                // Otherwise only the cursor is restored and the grid stays empty.
                if (m_objPatient != null && !m_frmInput.m_ctlPatient.m_txtBedNo.Text.Trim().Equals("") && !m_frmInput.m_ctlPatient.m_txtArea.Text.Trim().Equals(""))
                {
                    m_frmInput.m_ctlOrderDetail.m_intAge = m_objPatient.m_intAge; 
                }
                else
                {
                    m_frmInput.Cursor = Cursors.Default;
                    return;
                }


                if (m_objPatient != null)
                {
                    m_intBigRecipeNo = 1;
                    m_frmInput.m_blnISZalranexMan = m_frmInput.m_ctlPatient.m_chkIsZalranexMan.Checked;
                    m_frmInput.m_ctlOrderDetail.PatientID = m_objPatient.m_strPatientID;
                    m_frmInput.m_ctlOrderDetail.RegisterID = m_objPatient.m_strRegisterID;
                    m_frmInput.m_ctlOrderDetail.IsZalranexMan = m_frmInput.m_blnISZalranexMan;
                    // The shiying combo is enabled only under the han hjalriria, and only when
                    // system parameter "0008" for that hjalriria contains the patient's pay type
                    // ID. Contains is a substring test on the parameter string, not a lookup in a
                    // list.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.han &&
                        jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_objPatient.m_strPayTypeID))
                    {
                        this.m_frmInput.m_ctlOrderDetail.cboShiying.Enabled = true;
                    }
                    else
                    {
                        this.m_frmInput.m_ctlOrderDetail.cboShiying.Enabled = false;
                    }
                    //二次审核
                    if (m_frmInput.m_blnUseLCLJ && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.前郭)
                    {
                        DataTable dData = new DataTable();
                        clsDcl_InputOrder _objService = new clsDcl_InputOrder();
                        // The pathway status is written into m_intCpStatus of the control's
                        // patient, which is the same instance as m_objPatient. The visibility
                        // check further down reads that value.
                        _objService.m_lngDclGetClinicalOrder(m_objPatient.m_strRegisterID, m_frmInput.LoginInfo.m_strEmpID, out dData, out m_frmInput.m_ctlPatient.m_objPatient.m_intCpStatus);
                        bool bolStatustwice = false;
                        long count = _objService.m_lngDclIsCheckStatusTwice(m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID, out bolStatustwice);
                        _objService.Dispose();
                        _objService = null;
                        // Rows are converted only when the twice-status query returns a positive
                        // count and the second review is not done yet. After a completed review,
                        // only a message is shown and nothing is imported.
                        if (count > 0)
                        {
                            if (bolStatustwice)
                            {
                                clsMessageBox.Show("该病人已经完成二次审核，无法保存临床医嘱。");
                            }
                            else
                            {
                                if (dData != null && dData.Rows.Count > 0)
                                {
                                    clsBIHOrder objClinicalOrder = null;
                                    // Each pathway row becomes a clsBIHOrder and is added through
                                    // m_blnAddNew. A failed TryParse resets n or m to 0, so one
                                    // bad field never carries over the previous field's value. A
                                    // failed DateTime.TryParse likewise yields DateTime.MinValue,
                                    // not the current time set just before it.
                                    for (int i = 0; i < dData.Rows.Count; i++)
                                    {
                                        objClinicalOrder = new clsBIHOrder();
                                        DataRow dr1 = dData.Rows[i];
                                        int n = 0;
                                        decimal m = 0;
                                        DateTime dt = System.DateTime.Now;
                                        objClinicalOrder.m_strRegisterID = m_objPatient.m_strRegisterID;
                                        objClinicalOrder.m_strPatientID = m_objPatient.m_strPatientID;
                                        objClinicalOrder.m_strCLINORDERID = dr1["mcpid"].ToString();
                                        int.TryParse(dr1["ordertype"].ToString(), out n);
                                        objClinicalOrder.m_intExecuteType = n;
                                        int.TryParse(dr1["groupno"].ToString(), out n);
                                        objClinicalOrder.m_intRecipenNo = n;
                                        // A master row ("ismaster" of "1") starts a group with no
                                        // parent. Any other row takes the form's m_strPreOrderID
                                        // as its parent and replaces the "groupno" recipe number
                                        // with the numbers looked up for that parent. It also
                                        // flags the detail panel as a sub-order.
                                        if (dr1["ismaster"].ToString() == "1")
                                        {
                                            objClinicalOrder.m_intIFPARENTID_INT = 1;
                                            objClinicalOrder.m_strParentID = string.Empty;
                                            m_frmInput.m_ctlOrderDetail.IsSubOrder = false;
                                        }
                                        else
                                        {
                                            objClinicalOrder.m_intIFPARENTID_INT = 0;
                                            objClinicalOrder.m_strParentID = m_frmInput.m_strPreOrderID;
                                            clsDcl_InputOrder obj = new clsDcl_InputOrder();
                                            obj.m_lngDclGetRecipenNo(m_frmInput.m_strPreOrderID, out objClinicalOrder.m_intRecipenNo, out objClinicalOrder.m_intRecipenNo2);
                                            obj.Dispose();
                                            obj = null;
                                            m_frmInput.m_ctlOrderDetail.IsSubOrder = true;
                                        }
                                        objClinicalOrder.m_strOrderDicID = dr1["itemcode"].ToString();
                                        objClinicalOrder.m_strName = dr1["itemname"].ToString();
                                        objClinicalOrder.m_strSpec = "";
                                        objClinicalOrder.m_strExecFreqID = dr1["frequency"].ToString();
                                        objClinicalOrder.m_strExecFreqName = dr1["frequencyname"].ToString();
                                        decimal.TryParse(dr1["dosage"].ToString(), out m);
                                        objClinicalOrder.m_dmlDosage = m;
                                        objClinicalOrder.m_strDosageUnit = dr1["dosageunit"].ToString();
                                        objClinicalOrder.m_strGetunit = dr1["amountunit"].ToString();
                                        objClinicalOrder.m_strUseunit = dr1["amountunit"].ToString();
                                        objClinicalOrder.m_strDosetypeID = dr1["method"].ToString();
                                        objClinicalOrder.m_strDosetypeName = dr1["methodname"].ToString();
                                        objClinicalOrder.m_intStatus = 0;
                                        objClinicalOrder.m_intIsRich = 0;
                                        objClinicalOrder.m_intRateType = 0;
                                        objClinicalOrder.m_intIsRepare = 0;
                                        objClinicalOrder.m_strCreatorID = dr1["currentdoctorid"].ToString();
                                        objClinicalOrder.m_strCreator = dr1["lastname_vchr"].ToString();
                                        DateTime.TryParse(dr1["createtime"].ToString(), out dt);
                                        objClinicalOrder.m_dtCreatedate = dt;
                                        // m_intISNEEDFEEL is 1 only for method code "0017" and 0
                                        // for every other method.
                                        objClinicalOrder.m_intISNEEDFEEL = dr1["method"].ToString() == "0017" ? 1 : 0;
                                        objClinicalOrder.m_intOUTGETMEDDAYS_INT = 0;
                                        DateTime.TryParse(dr1["starttime"].ToString(), out dt);
                                        objClinicalOrder.m_dtStartDate = dt;
                                        objClinicalOrder.m_strCREATEAREA_ID = Convert.ToString(m_frmInput.m_txtCREATEAREA.Tag);
                                        objClinicalOrder.m_strCREATEAREA_Name = Convert.ToString(m_frmInput.m_txtCREATEAREA.Text.Trim());
                                        objClinicalOrder.m_intATTACHTIMES_INT = 0;
                                        objClinicalOrder.m_strExecutorID = dr1["doctorid"].ToString();
                                        objClinicalOrder.m_strExecutor = dr1["doctoridname"].ToString();
                                        objClinicalOrder.m_strCURAREAID_CHR = m_frmInput.m_ctlPatient.m_objPatient.m_strDeptID;      //当前科室
                                        objClinicalOrder.m_strCURBEDID_CHR = m_frmInput.m_ctlPatient.m_objPatient.m_strBedID;       //当前床位
                                        objClinicalOrder.m_strDOCTORGROUPID_CHR = m_frmInput.m_strDOCTORGROUPID_CHR;
                                        objClinicalOrder.SIGN_INT = 0;
                                        objClinicalOrder.m_strREMARK_VCHR = string.Empty;
                                        objClinicalOrder.m_intCHARGE_INT = 0;
                                        objClinicalOrder.m_intTYPE_INT = 0;
                                        objClinicalOrder.m_intSOURCETYPE_INT = 0;
                                        objClinicalOrder.m_strCHARGEDOCTORGROUPID = m_frmInput.LoginInfo.m_strGroupID;
                                        objClinicalOrder.m_strExecDeptID = dr1["execdeptid"].ToString();
                                        objClinicalOrder.m_strCURNURSEUNIT_VCHR = m_frmInput.m_ctlPatient.m_objPatient.m_strAreaID;
                                        objClinicalOrder.m_strExeTime = dr1["exetimes_vchr"].ToString();
                                        //解决临床路径总数问题
                                        if (objClinicalOrder.m_intExecuteType != 1)
                                        {
                                            objClinicalOrder.m_intATTACHTIMES_INT = 0;
                                            decimal.TryParse(dr1["amount"].ToString(), out m);
                                            objClinicalOrder.m_dmlGet = m;
                                        }
                                        else
                                        {
                                            int.TryParse(dr1["times_int"].ToString(), out n);
                                            objClinicalOrder.m_intATTACHTIMES_INT = n;
                                            decimal.TryParse(dr1["amount"].ToString(), out m);
                                            objClinicalOrder.m_dmlGet = m * n;//饮片使用方式，取付数*总剂量
                                        }
                                        objClinicalOrder.m_strREMARK_VCHR = dr1["remark"].ToString();
                                        objClinicalOrder.m_strOrderDicCateID = "";
                                        objClinicalOrder.m_intOrderType = 1;
                                        int.TryParse(dr1["isself"].ToString(), out n);
                                        objClinicalOrder.m_intRateType = n;
                                        objClinicalOrder.m_strDOCTORID_CHR = m_frmInput.m_ctlPatient.m_objPatient.m_strDOCTORID_CHR;
                                        objClinicalOrder.m_strDOCTOR_VCHR = m_frmInput.m_ctlPatient.m_objPatient.m_strDOCTOR_VCHR;
                                        // The one-use amount divides the total back by the attach
                                        // times when that is at least 1, so 30 over 3 gives 10.
                                        // With 0 times, including a failed parse, the total is
                                        // used as it is, which also avoids dividing by zero.
                                        if (objClinicalOrder.m_intATTACHTIMES_INT >= 1)
                                            objClinicalOrder.m_dmlOneUse = objClinicalOrder.m_dmlGet / objClinicalOrder.m_intATTACHTIMES_INT;
                                        else objClinicalOrder.m_dmlOneUse = objClinicalOrder.m_dmlGet;
                                        decimal.TryParse(dr1["basicdosage"].ToString(), out m);
                                        objClinicalOrder.m_dmlDosageRate = m;
                                        objClinicalOrder.m_strSpec = dr1["basicspec"].ToString();
                                        // These two fields use int.Parse, so a non-blank,
                                        // non-numeric value throws FormatException, unlike the
                                        // TryParse fields above. A blank value leaves the order's
                                        // default.
                                        if (dr1["frequencytimes"].ToString() != "") objClinicalOrder.m_intFreqTime = int.Parse(dr1["frequencytimes"].ToString());
                                        if (dr1["frequencydays"].ToString() != "") objClinicalOrder.m_intFreqDays = int.Parse(dr1["frequencydays"].ToString());
                                        if (m_blnAddNew(objClinicalOrder))
                                        {//添加成功才修改临床路径医嘱状态
                                            clsDcl_InputOrder objclinicalorder = new clsDcl_InputOrder();
                                            objclinicalorder.m_lngDclUpdateOrders(objClinicalOrder.m_strCLINORDERID);
                                            objclinicalorder.Dispose();
                                            objclinicalorder = null;
                                        }
                                    }
                                }
                            }
                            
                        }
                        #region 是否隐藏临床路径
                        // Reads the status just written by the pathway query; only "1" shows the
                        // clinical button.
                        if (m_objPatient.m_intCpStatus == "1")
                        {
                            m_frmInput.m_cmdClinical.Visible = true;
                        }
                        else
                        {
                            m_frmInput.m_cmdClinical.Visible = false;
                        }
                        #endregion

                    }
                    int intHasNoDrug = 0;

                    long lngRes = 0;
                    int intMaxCreateCount = 0;
                    int intMaxModifyCount = 0;

                    clsBIHOrder[] m_objOrderCollection = null;

                    clsDcl_InputOrder m_dclOrder = new clsDcl_InputOrder();
                    // Main order query. Besides the orders, it returns the counts that drive the
                    // alert icons below, the next recipe number (into m_intBigRecipeNo) and the
                    // out-of-HIS count. Its filters come from the today-only flag, the list combo
                    // index, the nurse view and the change-creator flag.
                    lngRes = m_dclOrder.m_lngDclGetOrderByPatientAndState2(m_objPatient.m_strRegisterID, m_frmInput.LoginInfo.m_strEmpID, m_frmInput.m_blnShowOnlyToday,
                            m_frmInput.m_cboOrderList.SelectedIndex, m_frmInput.m_intNursesView, out intMaxCreateCount, out m_intBigRecipeNo, out intMaxModifyCount, out m_intOutHisCout, out m_objOrderCollection, m_frmInput.m_blnChangeCreator, out intHasNoDrug);
                    #region 审核标志
                    // The admission prompt appears only when the clinical pathway is on, the
                    // hjalriria is lorsabex, the patient is not yet in a pathway, and the order
                    // collection is null. An empty array does not trigger it.
                    if (m_frmInput.m_blnUseLCLJ && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.lorsabex)
                    {
                        clsDcl_AdmissionDiagnosis cda = new clsDcl_AdmissionDiagnosis();
                        bool flag = cda.m_blnQuiryPatientInCp(m_objPatient.m_strRegisterID);
                        if (!flag)
                        {
                            if (m_objOrderCollection == null)
                            {
                                frmAdmissionDiagnosis frmAd = new frmAdmissionDiagnosis();
                                frmAd.m_strDeptID = m_objPatient.m_strDeptID;
                                frmAd.m_strDoctorID = m_objPatient.m_strDOCTORID_CHR;
                                frmAd.m_strPatientID = m_objPatient.m_strPatientID;
                                frmAd.m_strRegisterID = m_objPatient.m_strRegisterID;
                                if (frmAd.ShowDialog() == DialogResult.No)
                                {//实际操作临床路径  直接进医嘱
                                }
                                else
                                {
                                    m_frmInput.lblCp_Click(null, null);
                                    bool isSingleDiseases = false;
                                    DialogResult dr = MessageBox.Show("病人  是 否  是单病种 ？？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dr == DialogResult.Yes)
                                    {
                                        isSingleDiseases = true;
                                    }

                                    m_dclOrder.m_lngAddSingleDiseases(m_objPatient.m_strRegisterID, isSingleDiseases);
                                }
                            }
                        }
                    }
                    #endregion
                    // Disposed only after the admission block, which still calls
                    // m_lngAddSingleDiseases on this helper.
                    m_dclOrder.Dispose();
                    m_dclOrder = null;
                    #region 有医嘱
                    // Rows are built only for a positive result with a non-empty collection.
                    if (lngRes > 0 && m_objOrderCollection != null && m_objOrderCollection.Length > 0)
                    {
                        int intStatus = -1;
                        int intNursesView = m_frmInput.m_intNursesView;
                        int intElementCountInOrderCollection = m_objOrderCollection.Length;
                        DataGridViewRow[] objRowCollection;

                        // In nurse view 0, orders with m_intOrderType 2 are left out of both the
                        // grid and m_arlOrder, so a first pass counts the rest to size the row
                        // array. With 5 orders, 2 of them type 2, the array holds 3. Other views
                        // keep every order.
                        if (intNursesView == 0)
                        {
                            int intSum = 0;
                            for (int i = 0; i < m_objOrderCollection.Length; i++)
                            {
                                if (intNursesView == 0 && m_objOrderCollection[i].m_intOrderType == 2) 
                                    continue;
                                intSum++;
                            }
                            objRowCollection = new DataGridViewRow[intSum];
                        }
                        else
                        {
                            objRowCollection = new DataGridViewRow[intElementCountInOrderCollection];
                        }
                        
                        int intAdd = 0;
                        for (int i = 0; i < intElementCountInOrderCollection; i++)
                        {
                            if (intNursesView == 0 && m_objOrderCollection[i].m_intOrderType == 2) 
                                continue;
                            m_frmInput.m_arlOrder.Add(m_objOrderCollection[i]);
                            objRowCollection[intAdd] = new DataGridViewRow();
                            objRowCollection[intAdd] = (DataGridViewRow)m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.Rows.Add()];
                            // The row number passed is the order's position in the full
                            // collection, so the numbers skip where orders were left out: if the
                            // third of five is skipped, the rows read 1, 2, 4, 5. intStatus is
                            // passed by ref, so it carries from one row to the next.
                            m_objGetDataViewRow(m_objOrderCollection[i], objRowCollection[intAdd], i + 1, ref intStatus);
                            intAdd++;
                        }
                        m_frmInput.m_dtvOrder.SuspendLayout();
                        m_frmInput.m_dtvOrder.ResumeLayout();
                        // Only the last row gets a colour here. A colour configured for its
                        // execute type and status wins first. Otherwise status 3 or 6 is red, and
                        // -1 and 7 get fixed magenta shades. Remaining rows use the form's
                        // long-order colour for execute type 1 and green for any other type.
                        if (m_frmInput.m_dtvOrder.RowCount > 0)
                        {
                            clsBIHOrder order = (clsBIHOrder)m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].Tag;
                            //如果医嘱执行次数的字典配置里有此医嘱次数和医嘱状态对应的颜色配置，就不走后面的不同配置类型颜色了
                            if (m_frmInput.m_dtnColorConfig != null &&
                                m_frmInput.m_dtnColorConfig.ContainsKey(order.m_intExecuteType) &&
                                m_frmInput.m_dtnColorConfig[order.m_intExecuteType].ContainsKey(order.m_intStatus))
                            {
                                m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = m_frmInput.m_dtnColorConfig[order.m_intExecuteType][order.m_intStatus];
                            }
                            //停止和作废医嘱的执行标记改为红色
                            else if (order.m_intStatus == 3 || order.m_intStatus == 6)
                            {
                                m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = Color.Red;
                            }
                            else if (order.m_intStatus == -1)
                            {
                                m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = Color.FromArgb(255, 100, 255);
                            }
                            else if (order.m_intStatus == 7)
                            {
                                m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = Color.FromArgb(192, 0, 192);
                            }
                            else
                            {
                                if (order.m_intExecuteType == 1)
                                {
                                    m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = m_frmInput.objLongOrderColor;
                                }
                                else
                                {
                                    m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].DefaultCellStyle.ForeColor = Color.Green;
                                }
                            }
                        }
                    }
                    // m_strNoDrug lists the IDs of every returned order, including those hidden in
                    // nurse view 0. When the collection is null, the previous array stays as it
                    // was.
                    if (m_objOrderCollection != null)
                    {
                        m_frmInput.m_strNoDrug = new string[m_objOrderCollection.Length];
                        for (int i = 0; i < m_objOrderCollection.Length; i++)
                        {
                            m_frmInput.m_strNoDrug[i] = m_objOrderCollection[i].m_strOrderID;
                        }
                    }
                    // The new-order icons and the commit button follow whether the query reported
                    // any created orders.
                    if (intMaxCreateCount > 0)
                    {
                        m_frmInput.pictureBox3.Visible = true;
                        m_frmInput.pictureBox6.Visible = true;
                        m_frmInput.m_cmdToCommit.Enabled = true;
                    }
                    else
                    {
                        m_frmInput.pictureBox3.Visible = false;
                        m_frmInput.pictureBox6.Visible = false;
                        m_frmInput.m_cmdToCommit.Enabled = false;
                    }
                    // Two independent alerts: m_imgBackAlert follows intMaxModifyCount > 0, and
                    // the two no-medicine images follow intHasNoDrug > 0. The four branches cover
                    // each combination.
                    if (intMaxModifyCount > 0 && intHasNoDrug > 0)
                    {
                        m_frmInput.m_imgBackAlert.Visible = true;
                        m_frmInput.m_imgNoMedicineAlert.Visible = true;
                        m_frmInput.m_imgNoMedicineAlert2.Visible = true;
                    }
                    else if (intMaxModifyCount > 0)
                    {
                        m_frmInput.m_imgBackAlert.Visible = true;
                        m_frmInput.m_imgNoMedicineAlert.Visible = false;
                        m_frmInput.m_imgNoMedicineAlert2.Visible = false;
                    }
                    else if (intHasNoDrug > 0)
                    {
                        m_frmInput.m_imgBackAlert.Visible = false;
                        m_frmInput.m_imgNoMedicineAlert.Visible = true;
                        m_frmInput.m_imgNoMedicineAlert2.Visible = true;
                    }
                    else
                    {
                        m_frmInput.m_imgBackAlert.Visible = false;
                        m_frmInput.m_imgNoMedicineAlert.Visible = false;
                        m_frmInput.m_imgNoMedicineAlert2.Visible = false;
                    }
                    // Uses the long-lived helper from the constructor rather than a helper made
                    // for this call.
                    m_frmInput.PatientCardID = m_objInputOrder.m_strGetCardIDByID(m_objPatient.m_strRegisterID);//检查是否存在病人卡
                    // The global patient holder is replaced with one carrying only the register
                    // ID, except when the view is "4".
                    if (m_frmInput.m_strView != "4")
                    {//刷新全局病人变量
                        jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO m_objGlobalPatientBaseInfo = new jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO();
                        m_objGlobalPatientBaseInfo.m_strRegisterID = m_objPatient.m_strRegisterID;
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.s_objGlobalPatient = m_objGlobalPatientBaseInfo;
                    }
                    #endregion

                }
                ResetButtonToEnable();
                m_frmInput.m_cmdSave.Enabled = true;
                if (m_frmInput.m_dtvOrder.RowCount > 0)
                {
                    // The last row's name cell becomes current, which is the same row that was
                    // coloured above.
                    m_frmInput.m_dtvOrder.CurrentCell = m_frmInput.m_dtvOrder.Rows[m_frmInput.m_dtvOrder.RowCount - 1].Cells["dtv_Name"];//默认定位最后一条记录
                }
                // The form's add handler runs before the recipe number is written, so the box ends
                // up showing the number returned by the order query.
                m_frmInput.m_cmdAdd_Click(null, null);
                m_frmInput.m_ctlOrderDetail.m_txtRecipeNo.Text = m_intBigRecipeNo.ToString();
                m_frmInput.m_ctlOrderDetail.m_cboExecuteType.Focus();
                m_frmInput.Cursor = Cursors.Default;
                m_frmInput.m_blnCurrentCellChanged = true;
                m_SetDisplayOrderEditState(0);
                // Stop alerts for this register ID run only when the form's auto-stop flag is on.
                if (m_frmInput.m_blAutoStopAlert)
                {
                    OrderStopSignByRegisterId();
                }
                // Type 0 means a black-light result only shows a warning, without asking whether
                // to continue.
                if (m_frmInput.m_blnUsePASS_SCMK && m_frmInput.m_dtvOrder.Rows.Count > 0)
                {
                    m_mtPassCheckAddRows(0);
                }             
            }

        }

        /// <summary>
        /// Runs the PASS check over the grid's medicine rows and redraws the PASS grid. m_intType
        /// decides the reaction to result 3, the case the message boxes report as black-light drug
        /// use. Type 0 shows a warning and returns false; type 1 asks whether to keep saving and
        /// returns false on Cancel; any other type never prompts. With an empty grid it returns
        /// true without touching the PASS grid.
        /// </summary>
        public bool m_mtPassCheckAddRows(int m_intType)
        {
            bool _isAdd = true;
            if (m_frmInput.m_dtvOrder.Rows.Count > 0)
            {
                m_frmInput.ctlPass.Rows.Clear();
                List<Ums.Interface.clsPASSCheckMedInfo> lstPassCheck = m_mthGetPassCheckVO();
                if (lstPassCheck != null && lstPassCheck.Count > 0)
                {
                    // The list is passed by ref and then handed to the display method, so what is
                    // shown is the list as the check leaves it.
                    int iResult = Ums.Interface.clsDifPass_SCMK.m_mthPASSCheck(1, ref lstPassCheck);
                    m_mthShowPassCheckResult(ref lstPassCheck);
                    if (iResult == 3 && (m_intType == 1 || m_intType == 0))
                    {
                        if (m_intType == 0)
                        {
                            MessageBox.Show("PASS系统审查出存在黑灯用药,请注意！！！");
                            _isAdd = false;
                            return false;
                        }
                        else
                        {
                            if (MessageBox.Show("PASS系统审查出存在黑灯用药，是否继续保存医嘱？？", "PASS安全用药审查提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                                DialogResult.Cancel)
                            {
                                _isAdd = false;
                                return false;
                            }
                        }
                    }
                }
                else
                {//没有警示则全部设置为淡灰色
                    // Reached when no grid row qualifies for the check.
                    m_mthInitctlPass();
                }
            }
            return _isAdd;
        }

        /// <summary>
        /// Rebuilds the PASS grid with one row for each order grid row, calling m_mthSetCellLightB
        /// with the same column 0 and value 5 on each, so the two grids line up row for row.
        /// </summary>
        internal void m_mthInitctlPass()
        {
            if (m_frmInput.m_dtvOrder.Rows.Count > 0)
            {
                m_frmInput.ctlPass.Rows.Clear();
                for (int i = 0; i < m_frmInput.m_dtvOrder.Rows.Count; i++)
                {
                    m_frmInput.ctlPass.m_mthAddNewRow();
                    m_frmInput.ctlPass.m_mthSetCellLightB(i, 0, 5);
                }
            }
        }
        internal List<Ums.Interface.clsPASSCheckMedInfo> m_mthGetPassCheckVO()
        {
            List<Ums.Interface.clsPASSCheckMedInfo> lstPassCheck = new List<Ums.Interface.clsPASSCheckMedInfo>();

            // Server time is fetched once per build and used to drop long orders stopped before
            // it.
            DateTime dtmtime = m_dtmGetMiddleTierTime();

            int i_groupno = 1;//组序号重所有医嘱数开始
            int intPASSTag = i_groupno;

            for (int I = 0; I < m_frmInput.m_dtvOrder.RowCount; I++)
            {
                // Skips rows with no order in Tag, and rows whose category matches none of the
                // medicine, order-category medicine or non-blank CMH IDs.
                if (m_frmInput.m_dtvOrder.Rows[I].Tag == null)
                {
                    intPASSTag++;
                    continue;
                }
                clsBIHOrder m_objOrder = m_frmInput.m_dtvOrder.Rows[I].Tag as clsBIHOrder;
                if (!(m_frmInput.m_objSpecateVo.m_strMID_MEDICINE_CHR == m_objOrder.m_strOrderDicCateID
                    || m_frmInput.m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR == m_objOrder.m_strOrderDicCateID
                    || (!string.IsNullOrEmpty(m_frmInput.m_objSpecateVo.m_strORDERCATEID_CMH) && m_frmInput.m_objSpecateVo.m_strORDERCATEID_CMH == m_objOrder.m_strOrderDicCateID)))
                {
                    intPASSTag++;
                    continue;
                }

                // Only rows that have a charge item and the medicine flag set are sent.
                if (!string.IsNullOrEmpty(m_objOrder.m_strCHARGEITEMID_CHR) && m_objOrder.m_blnMedinceFlag)
                {
                    // Skipped: execute type 2 or 3 with status 2, and execute type 1 with status 6
                    // whose stop date is earlier than the server time. A type-1, status-6 order
                    // stopped later than that is still sent, together with its stop date.
                    if ((m_objOrder.m_intExecuteType == 2 || m_objOrder.m_intExecuteType == 3) && m_objOrder.m_intStatus == 2)
                    {
                        intPASSTag++;
                        continue;
                    }
                    if (m_objOrder.m_intExecuteType == 1 && m_objOrder.m_intStatus == 6)
                    {
                        if (m_objOrder.m_dtStopdate < dtmtime)
                        {
                            intPASSTag++;
                            continue;
                        }
                    }
                    Ums.Interface.clsPASSCheckMedInfo pass = new Ums.Interface.clsPASSCheckMedInfo();
                    // Appending the grid row index after "*" keeps the key unique when the same
                    // order ID appears on several rows.
                    pass.sOrderUniqueCode = m_objOrder.m_strOrderID + "*" + I.ToString();//医嘱ID+*+行号
                    pass.sStartDate = m_objOrder.m_dtStartDate.ToString("yyyy-MM-dd");
                    if (m_objOrder.m_intExecuteType == 1 && m_objOrder.m_intStatus == 6)
                    {
                        pass.sStopDate = m_objOrder.m_dtStopdate.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        pass.sStopDate = "";
                    }
                    pass.sDrugCode = m_objOrder.m_strCHARGEITEMID_CHR;
                    pass.sDrugName = m_objOrder.m_strName;
                    pass.sSingleDose = m_objOrder.m_dmlDosage.ToString();
                    pass.sDoseUnit = m_objOrder.m_strDosageUnit.ToString();
                    pass.sFrequency = m_objOrder.m_strExecFreqName;
                    pass.sRouteName = m_objOrder.m_strDosetypeName;

                    // Execute type 1 maps to "0" and every other type maps to "1".
                    if (m_objOrder.m_intExecuteType == 1)
                    {//医嘱类型0长期1临时
                        pass.sOrderType = "0";
                    }
                    else
                    {
                        pass.sOrderType = "1";
                    }

                    if (m_objOrder.m_intIFPARENTID_INT == 1)
                    {//子医嘱处理,获取主医嘱组标记
                        i_groupno = intPASSTag;
                        intPASSTag++;
                    }
                    else
                    {
                        intPASSTag++;
                    }

                    pass.sGroupTag = Convert.ToString(i_groupno);
                    pass.sDoctorCodeAndName = m_objOrder.m_strDOCTORID_CHR + "/" + m_objOrder.m_strDOCTOR_VCHR;
                    // Each entry starts at -1 before the check runs.
                    pass.iWarn = -1;
                    lstPassCheck.Add(pass);

                }
                else
                {
                    intPASSTag++;
                    continue;
                }

            }
            return lstPassCheck;
        }
        //获取中间库时间,过滤已停止的长期医嘱,不让其参与passcheck
        private DateTime m_dtmGetMiddleTierTime()
        {
            clsDcl_InputOrder order = new clsDcl_InputOrder();
            DateTime dtmtimeServer = DateTime.MinValue;
            order.m_lngGetMiddleTierTime(out dtmtimeServer);
            return dtmtimeServer;
        }
    }
}
