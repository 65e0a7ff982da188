/*
 * Runs the supplementary-charge (补记账) screen for one inpatient, working on the frmSupplement form
 * that Set_GUI_Apperance hands it. m_mthInit reads system settings into flags and binds the doctor
 * and area pickers. m_mthLoad then decides whether the chosen patient may be charged and enables
 * or disables the entry buttons. Items are found with m_mthFindChargeItem, copied into the entry
 * fields by m_mthSelectItem and appended to the grids by m_mthAddItem, either as single charge
 * items (ItemInputMode 0) or as order items expanded into their charge items (mode 1); lblAllTotal
 * keeps the running sum that the balance checks read. m_blnSave turns the grid rows into value
 * objects for one service call that returns CurrOrderID, m_mthCommit saves and then commits that
 * record, and the history tree and m_mthShowHistory reload saved records from dtSource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Microsoft.VisualBasic;

using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Pub;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// The base class supplies objPrincipal, which each call made through a service proxy here
    /// passes as its first argument.
    /// </summary>
    public class clsCtl_Supplement : jalmeDor.Base.Gui.clsController_Base
    {
        #region 函数定义

        /// <summary>
        /// Charge data-access object shared by the whole controller: most lookups, the save through
        /// m_lngGeMaterialByDir and the commit all go through it. It is built once in the
        /// constructor, so it exists before the viewer is set.
        /// </summary>
        jalmeDor.Ipd.Charge.Assist.clsDcl_Charge objSvc;
        /// <summary>
        /// The form this controller drives. It is assigned only in Set_GUI_Apperance, so the
        /// methods that touch the form need that call to have happened first.
        /// </summary>
        frmSupplement m_objViewer;
        clsCtl_Report objReport;

        /// <summary>
        /// Only the service objects are made here; nothing on the form can be touched yet because
        /// m_objViewer is still null at this point.
        /// </summary>
        public clsCtl_Supplement()
        {
            this.objSvc = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge();
            this.objReport = new clsCtl_Report();
        }

        /// <summary>
        /// Base setup runs first; then the generic child form is cast to frmSupplement, and passing
        /// any other form type throws InvalidCastException at the cast.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast result is kept for every later call on this controller.
            this.m_objViewer = (frmSupplement)frmMDI_Child_Base_in;
        }

        #endregion

        #region 函数定义


        /// <summary>
        /// Charge rows of the current patient's supplementary records, one row per charge, carrying
        /// orderid_chr and pstatus_int. m_mthLoadHistory and m_mthInitDataSource fill it and
        /// m_mthShowHistory selects from it by order id, so the history tree and this table should
        /// come from the same load.
        /// </summary>
        DataTable dtSource = null;
        /// <summary>
        /// Category table with typeid_chr and typename_vchr, filled by m_mthGetCat.
        /// m_strConvertToChType looks names up in it and m_mthInit copies it into the type filter
        /// combo, so it has to be loaded before either of those runs.
        /// </summary>
        DataTable dtChargeItemCat = null;
        /// <summary>
        /// Dept list filled by m_mthGetDeptList and searched by id in m_strGetDeptName.
        /// </summary>
        DataTable dtDeptArea = null;
        /// <summary>
        /// Text of system parameter 9139. In m_blnAddItemByOrderID a charge row gets a
        /// price-difference value only when the form's m_intDiffMedon is 1 and the row's
        /// medicnetype_int occurs in this text as a substring.
        /// </summary>
        string strDiffCostOn;

        /// <summary>
        /// Id of the supplementary record being edited; empty means nothing has been saved yet.
        /// m_blnSave passes it by ref so the service can set it, m_mthCommit needs it non-empty,
        /// and m_mthLoad clears it for each newly loaded patient.
        /// </summary>
        internal string CurrOrderID = "";
        /// <summary>
        /// 1 marks the current record as committed, which makes m_blnSave return false at once; a
        /// successful save sets it back to 0.
        /// </summary>
        internal int CurrOrderStatus = 0;
        /// <summary>
        /// In m_mthAddOrderItem a negative amount on a drug-fee item is refused only when both
        /// DrugFlag and PatchFlag are false. PatchFlag becomes true in m_mthInit when setting 1042
        /// parses to 1.
        /// </summary>
        internal bool DrugFlag = false;
        internal bool PatchFlag = false;
        /// <summary>
        /// The value comes from setting 9001 in m_mthInit, and a non-numeric setting parses to 0.
        /// Any value other than 0 or 1 matches neither branch in the methods that switch on it.
        /// </summary>
        internal int ItemInputMode = 0;	//0的话，用项目输入方式，1的话则用诊疗项目输入
        /// <summary>
        /// Column-name suffix: "" addresses dtgItem columns and "1" the matching dtgOrderItem
        /// columns, so "amount" + colSuffix picks the right grid. m_mthDelItem and m_mthModify set
        /// it before they build column names.
        /// </summary>
        private string colSuffix = "";
        private bool IsAllowDiscount = false;
        /// <summary>
        /// Group size and percentage used by m_mthLisDiscount. m_mthInit overwrites both from
        /// settings 4006 and 4007; int.TryParse writes 0 when a setting is missing or not a number,
        /// so the defaults 8 and 80 do not survive a bad setting.
        /// </summary>
        private int DiscountItemNus = 8;
        private decimal DiscountScale = 80;
        /// <summary>
        /// Tokens of parameter 0013 split on ";", filled in m_mthInit.
        /// </summary>
        private System.Collections.ArrayList DiscountInvoCatArr = new System.Collections.ArrayList();
        /// <summary>
        /// Raised after items are added and lowered after a successful save, so it tells whether
        /// the grids hold entries that are not saved yet.
        /// </summary>
        internal bool IsModify = false;
        /// <summary>
        /// Set from setting 1048. When true, the balance checks in m_mthLoad and m_blnSave do not
        /// block entry; in m_blnSave's plain-balance branch it turns the refusal into an OK/Cancel
        /// question.
        /// </summary>
        private bool IsAllowPatch = false;
        /// <summary>
        /// With Scope "1", m_mthLoadHistory skips history rows whose trimmed createarea_chr is not
        /// in this list.
        /// </summary>
        private System.Collections.ArrayList objEmpDefaultDeptArr = new System.Collections.ArrayList();
        /// <summary>
        /// Set from setting 1049. For an order with more than one charge item it decides whether a
        /// drug-room item gets putmedicineflag "1"; a single-item order gets the flag regardless.
        /// </summary>
        private bool IsControlPutMed = false;
        /// <summary>
        /// Set from setting 1055 in m_mthGetNegativePurview. When false, m_mthAddItem refuses every
        /// negative amount before it looks at any role right.
        /// </summary>
        private bool IsAllowPatchNegative = false;
        /// <summary>
        /// Role-based rights to enter negative amounts on drugs (roles listed in parameter 0017)
        /// and on other items (roles in parameter 0018). Like the other negative-entry flags they
        /// are only ever switched on in this class, never back off.
        /// </summary>
        private bool IsAllowPatchNegativeMed = false;
        private bool IsAllowPatchNegativeNoMed = false;
        /// <summary>
        /// Set from setting 1052. When false, search results leave out drugs whose ipnoqtyflag_int
        /// is not "0"; when true those drugs stay in the list, marked 缺药 in red.
        /// </summary>
        private bool IsAllowNoQty = false;
        /// <summary>
        /// True when setting 1068 parses to a nonzero value; only then does the patient's overdraft
        /// amount count as available money in m_mthLoad and m_blnSave.
        /// </summary>
        private bool m_blnIsAllowOverDraft = false;
        /// <summary>
        /// Passed as the last argument of the commit call in m_mthCommit.
        /// </summary>
        internal bool m_blnCheckStatus = true;
        /// <summary>
        /// Usages grouped by m_strMedicinePrepTypeID, built from m_arrUsage on the first
        /// m_lngGetUsageType call and reused on every later call.
        /// </summary>
        internal Dictionary<string, List<jalmeDor.Ipd.ValueObject.clsBSEUsageType>> dtnPrepTypeRefUseage = null;
        /// <summary>
        /// Caches for usages and frequencies; m_lngGetUsageType and m_lngGetRecipeFreq load them
        /// from the service only while they are null.
        /// </summary>
        public jalmeDor.Ipd.ValueObject.clsBSEUsageType[] m_arrUsage = null;
        public jalmeDor.Ipd.ValueObject.clsAIDRecipeFreq[] m_arrFreq = null;

        /// <summary>
        /// Needs Set_GUI_Apperance to have run. The order inside matters: m_mthGetCat must fill
        /// dtChargeItemCat before the type combo is bound from a copy of it, and all setting flags
        /// are read before btnNew_Click and the surgery-dept defaults are applied.
        /// </summary>
        public void m_mthInit()
        {
            this.m_objViewer.ucPatientInfo.Status = 9;
            m_objViewer.ucPatientInfo.EmployeeID = m_objViewer.LoginInfo.m_strEmpID;
            m_objViewer.ucPatientInfo.m_intSearchType = 1;


            // Categories, the dept list and the history tree are loaded before anything else; with
            // no patient chosen yet m_mthLoadHistory stops after adding the root node.
            this.m_mthGetCat();
            this.m_mthGetDeptList();
            this.m_mthLoadHistory(0);
            // A zero height hides the search result panel until m_mthFindChargeItem finds
            // something and opens it to 200.
            this.m_objViewer.panelItem.Height = 0;

            long lngRes = -1;

            #region 读取科室
            DataTable areaList = new DataTable();
            // BelleTro reads doctors that have a station through Inf_clsCommonQuery. Other versions
            // use Inf_clsHISZYNoTransation_Svc, and galleto also loads m_objSpecateVo there.
            // Errors are only logged, so areaList may stay empty.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.BelleTro))
            {
                jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery objSvc = null;
                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery>();
                    lngRes = objSvc.m_lngGetIpdDoctor_HaveStation(objPrincipal, ref areaList, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception exp)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件Inf_clsCommonQuery)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
            }
            else
            {
                jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc objSvc = null;
                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                    lngRes = objSvc.m_lngGetIpdDoctor(objPrincipal, ref areaList, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    if (!(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.BelleTro))
                         && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.galleto)
                    {
                        objSvc.m_lngGetSpecorderCate(this.objPrincipal, ref this.m_objViewer.m_objSpecateVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
                catch (Exception exp)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
            }


            // A ref argument can come back as null from the service, hence the check before
            // binding.
            if (areaList != null)
            {
                this.m_objViewer.txtChargeDoctor.Columns.Clear();
                // The id column has width 0, so it stays hidden but still serves as ValueMember;
                // the other three columns are what the user filters and reads.
                this.m_objViewer.txtChargeDoctor.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "", 0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "工号", 50),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("doctorname", "姓名", 80) });
                this.m_objViewer.txtChargeDoctor.ValueMember = "empid_chr";
                this.m_objViewer.txtChargeDoctor.DisplayMember = "doctorname";
                this.m_objViewer.txtChargeDoctor.DataSource = areaList;
                this.m_objViewer.txtChargeDoctor.IsEnterShow = true;
            }

            // A new table is created so the doctor list bound above is not overwritten. BelleTro
            // asks for area type 5, the other versions for 0.
            areaList = new DataTable();
            // The proxy is created outside any try block, so an exception here leaves m_mthInit
            // instead of only being logged as in the calls above.
            jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery objSvcCommon = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery>();
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.BelleTro))
            {
                objSvcCommon.m_lngGetDeptArea(objPrincipal, ref areaList, 5, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);	//手术部
            }
            else
            {
                objSvcCommon.m_lngGetDeptArea(objPrincipal, ref areaList, 0, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);	//全部
            }
            objSvcCommon = null;

            // The same table object is bound to txtApplyArea here and, further down, to
            // txtExecArea when that box is shown, so both pickers offer the same areas.
            if (areaList != null)
            {
                this.m_objViewer.txtApplyArea.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "地点名称", 130) });
                this.m_objViewer.txtApplyArea.ValueMember = "deptid_chr";
                this.m_objViewer.txtApplyArea.DisplayMember = "deptname_vchr";
                this.m_objViewer.txtApplyArea.DataSource = areaList;
                this.m_objViewer.txtApplyArea.IsEnterShow = true;
            }
            #endregion


            string lngResPutDrug = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue
                ("0009", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            int intPut = 0;
            // A missing or non-numeric setting makes TryParse give 0, so each flag below stays
            // false unless its setting parses to exactly 1.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                "1052", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR),
                out intPut);
            if (intPut == 1)
            {
                this.IsAllowNoQty = true;
            }


            intPut = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue
                ("1042", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)
                , out intPut);

            if (intPut == 1)
            {
                this.PatchFlag = true;
            }

            //判断是否允许补录作废项目
            intPut = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue
                ("1048", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)
                , out intPut);
            if (intPut == 1)
            {
                this.IsAllowPatch = true;
            }

            //是否控制药品材料输入输出
            intPut = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue
                ("1049", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR),
                out intPut);
            if (intPut == 1)
            {
                this.IsControlPutMed = true;
            }

            //先判断使用哪种输入方式
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9001",
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR),
                out ItemInputMode);

            // Mode 0 hides the order panel and the order-item grid so only dtgItem shows; mode 1
            // opens the order panel, hides dtgItem and disables the execution-area box, which
            // blnExeAreaFlag can turn back on just below.
            if (ItemInputMode == 0)	//项目输入，因为是从前端传过来的，所以此处不判断外部来的
            {
                m_objViewer.plOrder.Width = 0;
                m_objViewer.dtgOrderItem.Visible = false;
                m_objViewer.dtgItem.BringToFront();
            }
            else if (ItemInputMode == 1)
            {
                m_objViewer.plOrder.Width = 197;
                m_objViewer.txtExecArea.Enabled = false;
                m_objViewer.plExecArea.Visible = false;
                m_objViewer.dtgItem.Visible = false;
                m_objViewer.dtgOrderItem.BringToFront();
            }


            // The execution-area picker is only used when the form asks for it; in that case it
            // gets a default at once, chosen as the two branches below describe.
            if (m_objViewer.blnExeAreaFlag)
            {
                m_objViewer.plExecArea.Visible = true;
                m_objViewer.txtExecArea.Enabled = true;
                if (areaList != null)
                {
                    this.m_objViewer.txtExecArea.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "地点名称", 130) });
                    this.m_objViewer.txtExecArea.ValueMember = "deptid_chr";
                    this.m_objViewer.txtExecArea.DisplayMember = "deptname_vchr";
                    this.m_objViewer.txtExecArea.DataSource = areaList;
                    this.m_objViewer.txtExecArea.IsEnterShow = true;
                }

                // For hjalririas other than zenvovex, the default is the login ward, then the login
                // dept, then the employee's first area from the service.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.zenvovex)
                {
                    if (!string.IsNullOrEmpty(this.m_objViewer.LoginInfo.m_strInpatientAreaID))   //默认护士站
                    {
                        this.m_objViewer.txtExecArea.SelectedValue = this.m_objViewer.LoginInfo.m_strInpatientAreaID;
                        this.m_objViewer.txtExecArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
                    }
                    else if (!string.IsNullOrEmpty(this.m_objViewer.LoginInfo.m_strDepartmentID))
                    {
                        this.m_objViewer.txtExecArea.SelectedValue = this.m_objViewer.LoginInfo.m_strDepartmentID;
                        this.m_objViewer.txtExecArea.Text = this.m_objViewer.LoginInfo.m_strdepartmentName;
                    }
                    else
                    {
                        jalmeDor.Ipd.ValueObject.clsBIHArea[] arrAreaInfo = null;
                        jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft ctlDcpn = new jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft();
                        // The result code is not looked at; only a non-empty array sets a default,
                        // and its first area is taken.
                        long lngRes1 = ctlDcpn.m_lngGetDeptInfo("", this.m_objViewer.LoginInfo.m_strEmpID, out arrAreaInfo);
                        if (arrAreaInfo != null && arrAreaInfo.Length > 0)
                        {
                            this.m_objViewer.txtExecArea.SelectedValue = arrAreaInfo[0].m_strAreaID;
                            this.m_objViewer.txtExecArea.Text = arrAreaInfo[0].m_strAreaName;
                        }
                    }
                }
                else  //补记账执行地点优先级有变
                {
                    //优先级别1：科室病区对照关系表（须病区，然后对应科室的项目）
                    jalmeDor.Base.ValueObject.clsDept[] arrDeptInfo = null;
                    jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft ctlDcpn = new jalmeDor.Ipd.Charge.Assist.clsDcl_OverDraft();
                    // For zenvovex, the order is: the first dept mapped to the login ward, then the
                    // login ward, then the login dept.
                    long Res1 = ctlDcpn.m_lngNurseunitGetDept(this.m_objViewer.LoginInfo.m_strInpatientAreaID, ref arrDeptInfo);
                    if (arrDeptInfo != null && arrDeptInfo.Length > 0)
                    {
                        this.m_objViewer.txtExecArea.SelectedValue = arrDeptInfo[0].m_strDeptID;
                        this.m_objViewer.txtExecArea.Text = arrDeptInfo[0].m_strDeptName;
                    }
                    else //优先级别2：登录病区
                    {
                        if (!string.IsNullOrEmpty(this.m_objViewer.LoginInfo.m_strInpatientAreaID))   //默认护士站
                        {
                            this.m_objViewer.txtExecArea.SelectedValue = this.m_objViewer.LoginInfo.m_strInpatientAreaID;
                            this.m_objViewer.txtExecArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
                        }
                        else //优先级别3：登录科室
                        {
                            // Reached with an empty ward id, so the login dept is used even when
                            // it is empty as well.
                            this.m_objViewer.txtExecArea.SelectedValue = this.m_objViewer.LoginInfo.m_strDepartmentID;
                            this.m_objViewer.txtExecArea.Text = this.m_objViewer.LoginInfo.m_strdepartmentName;
                        }
                    }
                }
            }

            //权限判断
            this.m_objViewer.ucPatientInfo.DeptRight = (jalmeDor.Ipd.Base.Gui.emuDeptRight)(int)enmLocationOperation.管床医生科室;
            this.m_objViewer.ucPatientInfo.EmployeeID = this.m_objViewer.LoginInfo.m_strEmpID;
            this.m_objViewer.ucPatientInfo.Parm_AreaID = this.m_objViewer.LoginInfo.m_strInpatientAreaID;
            this.m_objViewer.ucPatientInfo.Parm_AreaName = this.m_objViewer.LoginInfo.m_strInpatientAreaName;

            #region 判断有无负值冲帐权限
            //获取负值冲帐权限
            this.m_mthGetNegativePurview();
            #endregion

            int intP = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue
                ("1068", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)
                , out intP);
            // Any nonzero value counts here, unlike the settings above, which must parse to
            // exactly 1.
            if (intP != 0)
            {
                m_blnIsAllowOverDraft = true;
            }

            // Registers the F8 hint text on the MDI parent so the shortcut is shown there.
            jalmeDor.Ipd.Charge.Assist.clsIpdPublic.SetShortCutInfo(
                this.m_objViewer.MdiParent,
                4,
                " F8键 … 直接查询病区");

            this.m_objViewer.m_cboType.DisplayMember = "typename_vchr";
            this.m_objViewer.m_cboType.ValueMember = "typeid_chr";
            // A copy is bound so the extra "全部" row never enters dtChargeItemCat, which
            // m_strConvertToChType searches. Its id "00" is what m_mthFindChargeItem reads as "no
            // type filter".
            DataTable dtb = this.dtChargeItemCat.Copy();
            DataRow drw = dtb.NewRow();
            drw["typename_vchr"] = "全部";
            drw["typeid_chr"] = "00";
            dtb.Rows.InsertAt(drw, 0);
            this.m_objViewer.m_cboType.DataSource = dtb;




            //--优惠
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("4006",
                            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out DiscountItemNus);
            int IntScale = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("4007",
                                                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR),
                                                    out IntScale);
            // The setting is read as a whole number and used as a percentage; 80, for example,
            // means prices are multiplied by 80 / 100 in m_mthLisDiscount.
            DiscountScale = decimal.Parse(IntScale.ToString());

            DiscountInvoCatArr = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue
                ("0013", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");


            // The form's New handler is invoked directly with null sender and arguments, after
            // every flag above has been set.
            m_objViewer.btnNew_Click(null, null);

            //输入时的差价计算
            this.strDiffCostOn = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9139",
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            //手术任务补录项目后，默认手术室
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.BelleTro))
            {
                // For BelleTro with a surgery dept id, the dept name is read into the form by ref
                // and m_mthSetSSSDefaultDept_Obdatix then applies both; it acts only when the name
                // is non-empty too.
                if (!string.IsNullOrEmpty(m_objViewer.m_strSSSDeptId))
                {
                    jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery objQuery = null;
                    try
                    {
                        objQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery>();
                        lngRes = objQuery.m_lngGetSSSDeptName(objPrincipal, m_objViewer.m_strSSSDeptId, ref m_objViewer.m_strSSSDeptName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception exp)
                    {
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        objLog.LogError("连接中间件Inf_clsCommonQuery)操作异常，" + exp.Message);
                    }
                    finally
                    {
                        if (objQuery != null)
                        {
                            objQuery = null;
                        }
                    }
                    m_mthSetSSSDefaultDept_Obdatix();
                }
            }
        }


        /// <summary>
        /// Reads the global switch for negative entries (setting 1055) and the employee's role
        /// rights. Flags are only set to true here, so calling it again can add rights but never
        /// remove them. Example: with parameter 0018 set to "R1;R2" and an employee holding role
        /// R2, IsAllowPatchNegativeNoMed becomes true.
        /// </summary>
        public void m_mthGetNegativePurview()
        {
            //是否允许对药品进行负数冲帐
            int IsAllowNegativeMed = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                "1055", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR),
                out IsAllowNegativeMed);
            if (IsAllowNegativeMed == 1)
            {
                this.IsAllowPatchNegative = true;
            }


            string strEmpID = this.m_objViewer.LoginInfo.m_strEmpID;

            System.Collections.ArrayList arrListMed = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0017", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            System.Collections.ArrayList arrListNoMed = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0018", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");

            DataTable p_dmtEmpRole;

            // When the role query does not return a positive result, both role flags keep their
            // previous values.
            long lngRes = this.objSvc.m_lngGetEmpRole(strEmpID, out p_dmtEmpRole);
            if (lngRes > 0)
            {
                for (int i = 0; i < p_dmtEmpRole.Rows.Count; i++)
                {
                    string roleid = p_dmtEmpRole.Rows[i]["roleid_chr"].ToString();
                    // ArrayList.IndexOf compares with Equals, so roleid_chr must match a token
                    // exactly; it is not trimmed before the comparison.
                    if (arrListNoMed.IndexOf(roleid) >= 0)
                    {
                        IsAllowPatchNegativeNoMed = true;
                    }
                    if (arrListMed.IndexOf(roleid) >= 0)
                    {
                        IsAllowPatchNegativeMed = true;
                    }
                }
            }
        }
        //检查是否可以进行补录和修改负数
        public bool m_blnCheckPatchNegative(DataRow Dr, decimal Amount, int ItemType, out string p_strMsg)
        {
            bool p_boolRes = false;
            p_strMsg = string.Empty;

            if (Dr[1].ToString().IndexOf("年终减帐") > 0)
            {
                return true;
            }

            string itemid_chr = Dr["itemid_chr"].ToString();
            objSvc.m_lngCheckPatchNegative(m_objViewer.ucPatientInfo.RegisterID, itemid_chr, Amount, ref p_boolRes, ref p_strMsg);

            return p_boolRes;
        }

        /// <summary>
        /// Linear search on trimmed ids; returns "" when no dept matches or the list is empty.
        /// </summary>
        private string m_strGetDeptName(string ID)
        {
            string result = "";
            for (int i = 0; i < this.dtDeptArea.Rows.Count; i++)
            {
                if (this.dtDeptArea.Rows[i]["deptid_chr"].ToString().Trim() == ID.Trim())
                {
                    result = this.dtDeptArea.Rows[i]["deptname_vchr"].ToString();
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Flag 2 selects the item's first default execution dept. Any other flag selects the login
        /// dept, or the login ward for zenvovex.
        /// </summary>
        public void m_mthLoadExecArea(int Flag, string ItemID)
        {
            if (Flag == 2)	//查询项目默认执行科室
            {
                DataTable dt = null;
                jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc p_objComm = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // The service fills dt by ref for the item; only the first row's deptid_chr is
                // used.
                p_objComm.m_lngGetExecArea(this.objPrincipal, 2, ItemID, ref dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                p_objComm = null;

                if (dt.Rows.Count > 0)
                {
                    m_objViewer.txtExecArea.SelectedValue = dt.Rows[0]["deptid_chr"].ToString();
                }
            }
            else //登陆科室的执行分区
            {
                // For zenvovex the login ward is the default, for other hjalririas the login dept.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.zenvovex)
                {
                    // Only SelectedValue is set in this method, whereas m_mthInit sets the Text as
                    // well.
                    m_objViewer.txtExecArea.SelectedValue = m_objViewer.LoginInfo.m_strDepartmentID;
                }
                else
                {
                    m_objViewer.txtExecArea.SelectedValue = m_objViewer.LoginInfo.m_strInpatientAreaID;
                }
            }
        }

        /// <summary>
        /// Resets the single-item entry fields after an add or a patient load. The execution area
        /// is kept when its picker is shown, so one chosen area carries over to the next entry; the
        /// dosage panel is emptied and hidden only when it was open.
        /// </summary>
        public void m_mthClear()
        {
            // A null Tag is what m_mthAddItem reads as "no item chosen".
            m_objViewer.txtItemName.Tag = null;
            m_objViewer.txtItemName.Text = "";
            m_objViewer.lblStandard.Text = "";
            m_objViewer.lblUnit.Text = "";
            m_objViewer.m_txtPrice.Text = "";
            m_objViewer.txtAmount.Text = "";
            m_objViewer.lblTotal.Text = "";
            if (this.m_objViewer.blnExeAreaFlag == false)
            {
                m_objViewer.txtExecArea.SelectedValue = "";
                m_objViewer.txtExecArea.Text = "";
            }

            if (m_objViewer.panel17.Visible)
            {
                m_objViewer.m_txtDosage.Text = "";
                m_objViewer.m_txtDosageUnit.Text = "";
                m_objViewer.m_txtDosageType.Tag = "";
                m_objViewer.m_txtDosageType.Text = "";
                m_objViewer.m_txtExecuteFreq.Tag = "";
                m_objViewer.m_txtExecuteFreq.Text = "";
                m_objViewer.panel17.Visible = false;
            }

            m_objViewer.txtItemName.Focus();
        }

        /// <summary>
        /// Rebuilds the history tree: a root node tagged "root", then one child per supplementary
        /// record of the registration. The service refills dtSource by ref, and m_mthShowHistory
        /// later reads that table. With an empty registration id only the root is added.
        /// </summary>
        public void m_mthLoadHistory(int Reflash)
        {
            string RegisterID = m_objViewer.ucPatientInfo.RegisterID;    //登记号
            m_objViewer.tvHistory.Nodes.Clear();

            string Root = "root";
            string Flag = "历史记录";

            TreeNode node = new TreeNode(Flag);
            node.Tag = Root;
            node.ImageIndex = 0;
            node.SelectedImageIndex = 0;
            m_objViewer.tvHistory.Nodes.Add(node);

            if (RegisterID == "")	//未选择病人未查询，直接返回不进行查询历史记录
            {
                return;
            }

            // Only a positive result with at least one row builds anything beyond the root.
            long lngRes = objSvc.m_lngGetMaterialOfSupplement(RegisterID, ref dtSource);

            if (lngRes > 0 && dtSource.Rows.Count > 0)
            {
                // Keyed by order id so each record appears once; the status kept is the one from
                // the record's first row.
                Hashtable htbHistoryOrder = new Hashtable();

                for (int i = 0; i < dtSource.Rows.Count; i++)
                {
                    string OrderID = dtSource.Rows[i]["orderid_chr"].ToString();
                    string PStatus = dtSource.Rows[i]["pstatus_int"].ToString();

                    // With Scope "1", rows created outside the employee's default areas are
                    // skipped before they can add a record.
                    if (m_objViewer.Scope == "1" && this.objEmpDefaultDeptArr.IndexOf(dtSource.Rows[i]["createarea_chr"].ToString().Trim()) == -1)	//如果是属于该科室的人
                    {
                        continue;
                    }


                    if (OrderID.Trim() == "")
                    {
                        continue;
                    }

                    if (!htbHistoryOrder.ContainsKey(OrderID))
                    {
                        htbHistoryOrder.Add(OrderID, OrderID + ";" + PStatus);
                    }
                }

                string tmpDate = "";

                string Record = "";

                System.Collections.ArrayList arrKey = new System.Collections.ArrayList();
                // Values are "orderid;status" strings, so sorting orders the records by the text
                // of their ids.
                arrKey.AddRange(htbHistoryOrder.Values);

                arrKey.Sort();

                for (int i = 0; i < arrKey.Count; i++)
                {
                    string ID = arrKey[i].ToString();
                    string ID1 = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_strGettoken(ref ID, ";");
                    string State = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_strGettoken(ref ID, ";");
                    string RecordClr = "";
                    Color color = Color.Black;
                    tmpDate = ID1;
                    // The label is the 1-based position plus the first ten id characters, with a
                    // dot after the eighth; as third entry the id "ABCDEFGHIJKL" gives
                    // "[3-ABCDEFGH.IJ]  ". An id shorter than ten characters makes Substring
                    // throw.
                    RecordClr = "[" + Convert.ToString(i + 1) + "-" + ID1.Substring(0, 8) + "." + ID1.Substring(8, 2) + "]  ";

                    // Status 0 shows 保存 in black, 1 shows 提交 in blue and 2 shows 已结 in red.
                    if (State == "0")
                    {
                        Record = RecordClr + "保存";
                    }
                    else if (State == "1")
                    {
                        Record = RecordClr + "提交";
                        color = Color.Blue;
                    }
                    else if (State == "2")
                    {
                        Record = RecordClr + "已结";
                        color = Color.Red;
                    }

                    TreeNode nd = new TreeNode(Record);
                    // The tag repeats "orderid;status", so a handler on the tree can tell both the
                    // record and its state.
                    nd.Tag = ID1 + ";" + State;
                    nd.ImageIndex = 1;
                    nd.SelectedImageIndex = 1;
                    nd.ForeColor = color;
                    node.Nodes.Add(nd);
                }
                // Every record is shown without the user having to expand the root.
                m_objViewer.tvHistory.ExpandAll();
            }
        }

        /// <summary>
        /// The screen is reloaded only when the lookup actually changed the shown patient.
        /// </summary>
        public void m_mthFind()
        {
            jalmeDor.Ipd.Charge.Assist.frmCommonFind objFind = new jalmeDor.Ipd.Charge.Assist.frmCommonFind("查找在院病人资料", m_objViewer.ucPatientInfo.Status);

            if (objFind.ShowDialog() == DialogResult.OK)
            {
                m_objViewer.ucPatientInfo.m_mthFind(objFind.RegisterID, 3);

                if (m_objViewer.ucPatientInfo.IsChanged)
                {
                    m_mthLoad();
                }
            }
        }


        /// <summary>
        /// Decides whether the shown patient may receive supplementary charges and enables or
        /// disables the entry buttons accordingly. The status rule is checked first; only when it
        /// passes is one of the two money rules applied, chosen by m_blnIsCheckWaitComfimMny.
        /// </summary>
        public void m_mthLoad()
        {
            // The progress bar stays visible for the whole load and is hidden at the end.
            m_objViewer.ucPatientInfo.frmProgreesBar.Visible = true;
            m_objViewer.ucPatientInfo.frmProgreesBar.m_mthSetContent("查询当前业务数据...", "数据初始化：", "开始加载数据内容");

            //判断当前病人状态是否为出院等病人
            bool IsChcekState = true;
            int innerIntIsAll = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue
                   ("1041", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR),
                   out innerIntIsAll);
            // With setting 1041 at 0, only statuses 1, 2 and 4 pass; any other status blocks entry
            // and the money checks are skipped.
            if (innerIntIsAll == 0 && !(m_objViewer.ucPatientInfo.BihPatient_VO.Status == 1 ||
                    m_objViewer.ucPatientInfo.BihPatient_VO.Status == 2 ||
                    m_objViewer.ucPatientInfo.BihPatient_VO.Status == 4
                ))
            {
                IsChcekState = false;
                MessageBox.Show("当前系统设置为：禁止未安排床位(或预出院)的病人补记帐。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (m_objViewer.m_blnIsCheckWaitComfimMny)
            {
                bool bln = true;
                decimal decOverDraftMnyTem = 0;

                //待确认费用
                decimal decConfirmMny = 0;
                //结余金额
                decimal decBalanceMnyTem = m_objViewer.ucPatientInfo.BihPatient_VO.BalanceMoney;
                // Available money = balance - waiting-confirmation charges + overdraft, and entry
                // is blocked when it is 0 or less. Example: balance 500, waiting 450, overdraft 0
                // gives 50 and passes; waiting 500 gives 0 and blocks. A negative overdraft skips
                // the service call, so this branch then never blocks.
                if (m_blnIsAllowOverDraft)
                {
                    decOverDraftMnyTem = (decimal)m_objViewer.ucPatientInfo.BihPatient_VO.m_dblOverDraftMNY;
                }

                if (decOverDraftMnyTem >= 0)
                {
                    objSvc.m_lngGetWaitCofirmMny_Obdatix(m_objViewer.ucPatientInfo.RegisterID, ref decConfirmMny);

                    decimal decTem = decBalanceMnyTem - decConfirmMny + decOverDraftMnyTem;
                    if (decTem <= 0)
                    {
                        bln = false;
                    }
                }
                // Blocking needs all three: no IsAllowPatch, no money left and SpecChargeCtrl 0.
                // The two message boxes are then shown one after the other.
                if (!IsAllowPatch && !bln && m_objViewer.ucPatientInfo.BihPatient_VO.SpecChargeCtrl == 0)
                {
                    IsChcekState = false;
                    MessageBox.Show("对不起，当前病人的结余金额 + 透支金额 - 待确认金额 < 0，禁止为该病人补记帐。\r\n"
                        + "结余金额：" + decBalanceMnyTem.ToString() + "\r\n"
                        + "透支金额：" + decOverDraftMnyTem.ToString() + "\r\n"
                        + "待确认金额：" + decConfirmMny.ToString()
                        , "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    MessageBox.Show("当前系统设置为：禁止欠费的病人补记帐(特注允许除外)。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Without m_blnIsAllowOverDraft the sum stays 0, so this branch never blocks; with
                // it, balance -200 and overdraft 150 give -50 and block.
                decimal decOverDraftMnyTem = 0.0M;
                if (m_blnIsAllowOverDraft)
                {
                    decOverDraftMnyTem = m_objViewer.ucPatientInfo.BihPatient_VO.BalanceMoney + (decimal)m_objViewer.ucPatientInfo.BihPatient_VO.m_dblOverDraftMNY;
                }
                if (!IsAllowPatch && decOverDraftMnyTem < (decimal)0 && m_objViewer.ucPatientInfo.BihPatient_VO.SpecChargeCtrl == 0)
                {
                    IsChcekState = false;
                    MessageBox.Show("当前系统设置为：禁止欠费的病人补记帐(特注允许除外)。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            m_objViewer.ucPatientInfo.frmProgreesBar.m_mthSetContent("", "数据初始化：", "加载数据内容...");
            // Grids, totals and default areas are reset only for an allowed patient; for a blocked
            // one the old grid rows stay while the buttons are disabled.
            if (IsChcekState)
            {
                m_objViewer.ucPatientInfo.frmProgreesBar.m_mthSetContent("", "数据初始化：", "开始加载历史数据记录...");
                this.m_mthLoadHistory(0);

                m_objViewer.ucPatientInfo.frmProgreesBar.m_mthSetContent("", "数据初始化：", "界面默认数据加载...");
                m_objViewer.dtgItem.Rows.Clear();
                m_objViewer.dtgOrder.Rows.Clear();
                m_objViewer.dtgOrderItem.Rows.Clear();
                m_objViewer.lblAllTotal.Text = "";
                m_objViewer.lblAllTotal.Tag = "";
                // Scope "1" takes the logged-in employee as ordering doctor, Scope "2" the
                // patient's own doctor; both take the patient's current dept as ordering area.
                if (m_objViewer.Scope == "1")
                {

                    m_objViewer.txtApplyArea.SelectedValue = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                    m_objViewer.txtApplyArea.SelectedText = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                    m_objViewer.txtChargeDoctor.SelectedValue = m_objViewer.LoginInfo.m_strEmpID;
                    m_objViewer.txtChargeDoctor.SelectedText = m_objViewer.LoginInfo.m_strEmpName;
                    m_objViewer.ucPatientInfo.DeptRight = (jalmeDor.Ipd.Base.Gui.emuDeptRight)(int)enmLocationOperation.所在科室;
                    m_objViewer.ucPatientInfo.EmployeeID = m_objViewer.LoginInfo.m_strEmpID;

                }
                else if (m_objViewer.Scope == "2")
                {


                    m_objViewer.txtApplyArea.SelectedValue = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                    m_objViewer.txtApplyArea.SelectedText = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                    m_objViewer.txtChargeDoctor.SelectedValue = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;
                    m_objViewer.txtChargeDoctor.SelectedText = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;
                    m_objViewer.ucPatientInfo.DeptRight = (jalmeDor.Ipd.Base.Gui.emuDeptRight)(int)enmLocationOperation.管床医生科室;
                }
            }
            //手术任务补录项目后，默认手术室
            m_mthSetSSSDefaultDept_Obdatix();

            // Every entry button and the entry panel follow the one result, so a blocked patient
            // can still be looked at but not charged.
            m_objViewer.btnNew.Enabled = IsChcekState;
            m_objViewer.btnAdd.Enabled = IsChcekState;
            m_objViewer.btnDel.Enabled = IsChcekState;
            m_objViewer.btnClear.Enabled = IsChcekState;
            m_objViewer.btnSave.Enabled = IsChcekState;
            m_objViewer.btnCommit.Enabled = IsChcekState;
            m_objViewer.tableLayoutPanel1.Enabled = IsChcekState;
            // Cleared so the next save creates a new record instead of writing into the previous
            // patient's record.
            CurrOrderID = "";
            this.m_mthClear();
            m_objViewer.ucPatientInfo.frmProgreesBar.Visible = false;
        }



        /// <summary>
        /// Fills the result list for the search text and shows it, or reports that nothing matched.
        /// A pay type must be set first, because the item search is priced by it.
        /// </summary>
        public void m_mthFindChargeItem(string FindStr)
        {
            if (FindStr == null || FindStr.Trim() == "")
            { return; }
            FindStr = FindStr.Trim();

            string PayTypeID = this.m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID;

            if (PayTypeID == "")	//费别未选择进行查询提示
            {
                MessageBox.Show("请明确费别！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //输入药品或材料的系统编码，系统将查询到相应的医嘱列表
            if (FindStr.StartsWith("\\") && ItemInputMode == 1)
            {
                // In order mode, text starting with a backslash opens the order-group form from
                // Ipd.Doctor.Gui.dll by reflection, passing the text after the backslash and the
                // login ids; on OK its chosen order ids and amount go to m_mthAddOrderItem, and
                // the result list is left untouched.
                dynamic objFrmquery = null;
                System.Reflection.Assembly asmDocDll = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Doctor.Gui.dll");
                objFrmquery = asmDocDll.CreateInstance("jalmeDor.Ipd.Doctor.Gui.frmBIHOrderGroupInput", true, System.Reflection.BindingFlags.CreateInstance, null,
                          new object[]{FindStr.Substring(1),this.m_objViewer.LoginInfo.m_strEmpID,
                                     this.m_objViewer.LoginInfo.m_strInpatientAreaID,
                                     4,1}, null, null);
                if (objFrmquery.ShowDialog() == DialogResult.OK)
                {
                    this.m_mthAddOrderItem(objFrmquery.m_arrOrderDic, objFrmquery.m_decMount);
                    objFrmquery = null;
                }

                return;
            }

            // Paired with EndUpdate at the end; the early returns above all come before this call.
            m_objViewer.lsvItem.BeginUpdate();
            m_objViewer.lsvItem.Items.Clear();

            DataTable dtItem = null;
            string findstr = FindStr;

            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.BelleTro))
            {
                // For BelleTro, a leading % is put in front of the search text unless it is already
                // there.
                if (!findstr.StartsWith("%"))
                {
                    findstr = "%" + findstr;
                }
            }


            if (ItemInputMode == 0)	//项目查找方式
            {
                long lngRes = objSvc.m_lngFindChargeItem(findstr, PayTypeID, ref dtItem);

                if (lngRes > 0 && dtItem != null)	//查询有数据
                {
                    // The type filter is set on the table's DefaultView; "00" or no selection
                    // means every type is kept.
                    DataView dataViewItem = dtItem.DefaultView;
                    if (m_objViewer.m_cboType.SelectedValue != null && m_objViewer.m_cboType.SelectedValue.ToString() != "00")
                    {
                        dataViewItem.RowFilter = "itemipinvtype_chr = '" + m_objViewer.m_cboType.SelectedValue.ToString() + "'";
                    }

                    if (dataViewItem.Count > 0)		//查询到有数据，显示为控件
                    {
                        // The array is sized for every row because out-of-stock drugs may be
                        // skipped, and Array.Resize trims it afterwards. Example: 5 rows with 2
                        // skipped leave j = 2 and an array of 3.
                        ListViewItem[] TmpItem = new ListViewItem[dataViewItem.Count];
                        int j = -1;
                        string TypeNo = "";
                        string PrecentStr = "";

                        foreach (DataRowView rowTmp in dataViewItem)
                        {
                            TypeNo = m_strConvertToChType(rowTmp["itemipinvtype_chr"].ToString().Trim());
                            // The first column shows the search text itself, not item data.
                            ListViewItem item = new ListViewItem(FindStr);
                            item.SubItems.Add(rowTmp["itemcode_vchr"].ToString().Trim());
                            item.SubItems.Add(rowTmp["itemname_vchr"].ToString().Trim());
                            item.SubItems.Add(rowTmp["itemcommname_vchr"].ToString().Trim());
                            item.SubItems.Add(TypeNo);
                            item.SubItems.Add(rowTmp["itemspec_vchr"].ToString().Trim());
                            // ipchargeflg_int "1" means the inpatient unit and submoney price are
                            // shown; any other value shows the base unit and itemprice_mny.
                            if (rowTmp["ipchargeflg_int"].ToString().Trim() == "1")
                            {
                                item.SubItems.Add(rowTmp["itemipunit_chr"].ToString().Trim());
                                item.SubItems.Add(rowTmp["submoney"].ToString().Trim());
                            }
                            else
                            {
                                item.SubItems.Add(rowTmp["itemunit_chr"].ToString().Trim());
                                item.SubItems.Add(rowTmp["itemprice_mny"].ToString().Trim());
                            }

                            // An empty precent_dec is shown as 100%.
                            PrecentStr = "100";
                            if (rowTmp["precent_dec"].ToString().Trim() != "")
                            {
                                PrecentStr = rowTmp["precent_dec"].ToString().Trim();
                            }

                            item.SubItems.Add(PrecentStr + "%");
                            item.SubItems.Add(rowTmp["ybtypename"].ToString().Trim());
                            // Only categories whose name contains 中 or 西 count as drugs for the
                            // stock column.
                            if (TypeNo.IndexOf("中") >= 0 || TypeNo.IndexOf("西") >= 0)	//只显示药品的状态
                            {
                                if (rowTmp["ipnoqtyflag_int"].ToString().Trim() != "0")	//缺药
                                {
                                    //如果系统没设置可以开缺药单时
                                    if (!this.IsAllowNoQty)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        item.SubItems.Add("缺药");
                                        item.ForeColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add("");
                                }
                            }
                            else
                            {
                                item.SubItems.Add("");
                            }
                            item.SubItems.Add(rowTmp["productorid_chr"].ToString().Trim());
                            // The source DataRow rides on the list item; m_mthSelectItem reads it
                            // back from there.
                            item.Tag = rowTmp.Row;
                            TmpItem[++j] = item;
                        }
                        Array.Resize(ref TmpItem, j + 1);
                        m_objViewer.lsvItem.Items.AddRange(TmpItem);
                    }
                    else
                    {
                        MessageBox.Show("没找到满足条件的收费项目。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (ItemInputMode == 1)	//诊疗项目查找方式
            {
                long lngRes = objSvc.m_lngFindOrderByID(findstr, ref dtItem);
                if (lngRes > 0 && dtItem != null)	//查询有数据
                {
                    DataView dataViewOrder = dtItem.DefaultView;
                    if (m_objViewer.m_cboType.SelectedValue != null && m_objViewer.m_cboType.SelectedValue.ToString() != "00")
                    {
                        dataViewOrder.RowFilter = "itemipinvtype_chr = '" + m_objViewer.m_cboType.SelectedValue.ToString() + "'";
                    }

                    if (dataViewOrder.Count > 0)	//查询到有数据
                    {
                        ListViewItem[] TmpItem = new ListViewItem[dataViewOrder.Count];
                        int j = -1;
                        string TypeNo = "";
                        foreach (DataRowView rowTmp in dataViewOrder)
                        {
                            //--检查药品，材料权限
                            if (!m_objViewer.m_blnMedicine)
                            {
                                // Without the medicine right, order items whose category is in the
                                // form's glstZYYParm0020 list are left out.
                                if (m_objViewer.glstZYYParm0020.Contains(rowTmp["itemipinvtype_chr"].ToString().Trim()))
                                {
                                    continue;
                                }
                            }
                            TypeNo = m_strConvertToChType(rowTmp["itemipinvtype_chr"].ToString().Trim());
                            ListViewItem item = new ListViewItem(FindStr);
                            item.SubItems.Add(rowTmp["usercode_chr"].ToString().Trim());
                            item.SubItems.Add(rowTmp["name_chr"].ToString().Trim());
                            item.SubItems.Add(rowTmp["commname_vchr"].ToString().Trim());
                            item.SubItems.Add(TypeNo);
                            item.SubItems.Add(rowTmp["itemspec_vchr"].ToString().Trim());
                            item.SubItems.Add(rowTmp["itemunit"].ToString().Trim());
                            item.SubItems.Add(rowTmp["totalmny"].ToString().Trim());
                            // Order items carry no percent, so that column is blank here.
                            item.SubItems.Add("");
                            item.SubItems.Add(rowTmp["ybtypename"].ToString().Trim());
                            if (TypeNo.IndexOf("中") >= 0 || TypeNo.IndexOf("西") >= 0)	//只显示药品的状态
                            {
                                if (rowTmp["ipnoqtyflag_int"].ToString().Trim() != "0")	//缺药
                                {
                                    //如果系统没设置可以开缺药单时
                                    if (!this.IsAllowNoQty)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        item.SubItems.Add("缺药");
                                        item.ForeColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add("");
                                }
                            }
                            else
                            {
                                item.SubItems.Add("");
                            }
                            item.SubItems.Add(rowTmp["productorid_chr"].ToString().Trim());
                            item.Tag = rowTmp.Row;
                            m_objViewer.lsvItem.Items.Add(item);
                        }
                    }
                    else
                    {
                        MessageBox.Show("没找到满足条件的收费项目。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }


            // The panel opens at 200 high with the first row selected and focused.
            if (m_objViewer.lsvItem.Items.Count > 0)
            {
                m_objViewer.panelItem.Height = 200;
                m_objViewer.lsvItem.Items[0].Selected = true;
                m_objViewer.lsvItem.Focus();
            }
            else
            {
                MessageBox.Show("没找到满足条件的收费项目。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            m_objViewer.lsvItem.EndUpdate();
        }



        /// <summary>
        /// Loads the category list; without the medicine right, every category whose name lacks 材
        /// is removed. Walking from the end keeps RemoveAt from shifting rows not yet visited.
        /// Removed categories then also map to "" in m_strConvertToChType.
        /// </summary>
        private void m_mthGetCat()
        {
            long lngRes = objSvc.m_lngGetChargeItemCat(4, ref this.dtChargeItemCat);	//药品类别

            if (!m_objViewer.m_blnMedicine)
            {
                for (int i = this.dtChargeItemCat.Rows.Count - 1; i >= 0; i--)
                {
                    if (this.dtChargeItemCat.Rows[i]["typename_vchr"].ToString().IndexOf("材") < 0)
                    {
                        this.dtChargeItemCat.Rows.RemoveAt(i);
                    }
                }
            }
        }



        private void m_mthGetDeptList()
        {
            long lngRes = objSvc.m_lngGetDeptArea(ref this.dtDeptArea, 1);
        }


        /// <summary>
        /// Exact, untrimmed comparison with typeid_chr; an unknown id gives "", so callers trim
        /// before calling.
        /// </summary>
        private string m_strConvertToChType(string TypeNo)
        {
            string result = "";

            for (int i = 0; i < dtChargeItemCat.Rows.Count; i++)
            {
                if (TypeNo == dtChargeItemCat.Rows[i]["typeid_chr"].ToString())
                {
                    result = dtChargeItemCat.Rows[i]["typename_vchr"].ToString();
                    break;
                }
            }
            return result;
        }



        /// <summary>
        /// Copies the selected search row into the entry fields, applying the insurance price
        /// factor, and leaves the DataRow in txtItemName.Tag for m_mthAddItem. Nothing happens when
        /// no row is selected.
        /// </summary>
        public void m_mthSelectItem()
        {
            if (m_objViewer.lsvItem.Items.Count == 0 || m_objViewer.lsvItem.SelectedItems.Count == 0)
            {
                return;
            }

            // The DataRow stored on the list item by m_mthFindChargeItem.
            DataRow dr = m_objViewer.lsvItem.SelectedItems[0].Tag as DataRow;

            DataView dvInsChargeItme = null;
            long lngRes = this.m_lngYBItemDiscount(out dvInsChargeItme);
            decimal decDiscount = 0;
            //医保折扣
            if (lngRes > 0 && dvInsChargeItme.Count > 0)
            {
                // hdiscount_dec is a percentage turned into a factor, and an empty value means no
                // reduction. Example: 90 gives 0.9, so a 20.00 price shows as 18.00.
                dvInsChargeItme.RowFilter = "itemid_chr='" + dr["itemid_chr"].ToString().Trim() + "'";
                String hdiscount_dec = dvInsChargeItme.ToTable().Rows[0]["hdiscount_dec"].ToString();
                if (string.IsNullOrEmpty(hdiscount_dec))
                {
                    decDiscount = 1;
                }
                else
                {
                    decDiscount = Convert.ToDecimal(hdiscount_dec) / 100;
                }
                dvInsChargeItme.RowFilter = "1=1";
                hdiscount_dec = null;
            }
            else
            {
                decDiscount = 1;
            }

            if (ItemInputMode == 0)
            {
                string strItemName = dr["itemname_vchr"].ToString().Trim();
                string strItemSpec = dr["itemspec_vchr"].ToString().Trim();
                string strUnit = string.Empty;
                string strPrice = string.Empty;
                if (dr["ipchargeflg_int"].ToString().Trim() == "1")
                {
                    strUnit = dr["itemipunit_chr"].ToString().Trim();
                    strPrice = dr["submoney"].ToString().Trim();
                }
                else
                {
                    strUnit = dr["itemunit_chr"].ToString().Trim();
                    strPrice = dr["itemprice_mny"].ToString().Trim();
                }
                strPrice = (Convert.ToDecimal(strPrice) * decDiscount).ToString();
                string PrecentStr = "100";
                // The item's own percent is used only when no insurance factor applies; with a
                // factor below 1 the percent stays 100.
                if (dr["precent_dec"].ToString().Trim() != "" && decDiscount == 1)
                {
                    PrecentStr = dr["precent_dec"].ToString().Trim();
                }
                m_objViewer.txtItemName.Text = strItemName;
                m_objViewer.lblStandard.Text = strItemSpec;
                m_objViewer.lblUnit.Text = strUnit;
                m_objViewer.m_txtPrice.Text = strPrice;
                decimal decPrice = 0;
                // A zero price becomes editable only when the execution-area picker is shown,
                // otherwise its read-only state is left as it was; a nonzero price is locked and
                // greyed.
                if (decimal.TryParse(strPrice, out decPrice))
                {
                    if (decPrice == 0)
                    {
                        if (m_objViewer.blnExeAreaFlag)
                        {
                            m_objViewer.m_txtPrice.ReadOnly = false;
                            m_objViewer.m_txtPrice.BackColor = SystemColors.Window;
                        }
                    }
                    else
                    {
                        m_objViewer.m_txtPrice.ReadOnly = true;
                        m_objViewer.m_txtPrice.BackColor = SystemColors.Control;
                    }
                }

                string strDeptID = "";
                if (m_objViewer.txtApplyArea.SelectedValue != null)
                {
                    strDeptID = m_objViewer.txtApplyArea.SelectedValue.ToString().Trim();
                }
                string strItemID = dr["itemid_chr"].ToString();
                string strDefalutA = "";
                //查询项目默认执行分区科室【执行地点】
                string strNewDefaultExecAreaID = this.objSvc.m_strGetChargeItemDefaultExecAreaID(strItemID, strDeptID, ref strDefalutA);
                // Only whether a default execution area exists matters here; when one does,
                // m_mthLoadExecArea(2) asks the service again and takes its first dept.
                if (strNewDefaultExecAreaID == "") //没有找到设定执行分区
                {
                    m_mthLoadExecArea(1, null);
                }
                else
                {
                    m_mthLoadExecArea(2, strItemID);  //设定标识2来为项目查询默认执行分区
                }
            }
            else if (ItemInputMode == 1)	//诊疗项目
            {
                m_objViewer.txtItemName.Text = dr["commname_vchr"].ToString().Trim();
                m_objViewer.lblStandard.Text = dr["itemspec_vchr"].ToString().Trim();
                m_objViewer.lblUnit.Text = dr["itemunit"].ToString().Trim();
                // The factor is applied only below 1, while the zero-price test below uses the
                // undiscounted totalmny.
                if (decDiscount < 1)
                {
                    m_objViewer.m_txtPrice.Text = (Convert.ToDecimal(dr["totalmny"].ToString().Trim()) * decDiscount).ToString();
                }
                else
                {
                    m_objViewer.m_txtPrice.Text = dr["totalmny"].ToString().Trim();
                }
                decimal decPrice = 0;
                // A zero-priced order item becomes editable when the picker is shown;
                // m_blnAddItemByOrderID later reads the unlocked state and puts the order's
                // totalmny on its first charge item.
                if (decimal.TryParse(dr["totalmny"].ToString(), out decPrice))
                {
                    if (decPrice == 0)
                    {
                        if (m_objViewer.blnExeAreaFlag)
                        {
                            m_objViewer.m_txtPrice.ReadOnly = false;
                            m_objViewer.m_txtPrice.BackColor = SystemColors.Window;
                        }
                    }
                    else
                    {
                        m_objViewer.m_txtPrice.ReadOnly = true;
                        m_objViewer.m_txtPrice.BackColor = SystemColors.Control;
                    }
                }
            }

            //油剂增加特殊录入信息（油剂：麻醉药一类和一类精神药）
            if (!jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.BelleTro)
                && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.galleto)
            {
                // For galleto without BelleTro, items flagged isanaesthesia or ischlorpromazine
                // open the dosage panel, with frequency "qd" as default.
                DataTable dtbHISDocAttr = null;
                long lResult = objSvc.m_getMedicineInfo(dr["itemid_chr"].ToString().Trim(), ref dtbHISDocAttr);
                if (lResult > 0 && dtbHISDocAttr != null && dtbHISDocAttr.Rows.Count > 0)
                {
                    if (dtbHISDocAttr.Rows[0]["isanaesthesia_chr"].ToString() == "T" || dtbHISDocAttr.Rows[0]["ischlorpromazine_chr"].ToString() == "T")
                    {
                        m_objViewer.panel17.Visible = true;
                        m_objViewer.m_txtDosage.Text = dtbHISDocAttr.Rows[0]["nmldosage_dec"].ToString().Trim();
                        m_objViewer.m_txtDosageUnit.Text = dtbHISDocAttr.Rows[0]["dosageunit_chr"].ToString().Trim();
                        m_objViewer.m_txtDosageType.Tag = dtbHISDocAttr.Rows[0]["usageid_chr"].ToString().Trim();
                        m_objViewer.m_txtDosageType.Text = dtbHISDocAttr.Rows[0]["usagename_vchr"].ToString().Trim();
                        // The frequency id comes from m_objSpecateVo, which m_mthInit loads for
                        // galleto.
                        m_objViewer.m_txtExecuteFreq.Tag = m_objViewer.m_objSpecateVo.m_strCONFREQID_CHR.Trim();
                        m_objViewer.m_txtExecuteFreq.Text = "qd";
                        // Convert.ToInt32 throws when medicnetype_int is empty or not a whole
                        // number.
                        this.m_objViewer.m_intMEDICNETYPE_INT = Convert.ToInt32(dtbHISDocAttr.Rows[0]["medicnetype_int"].ToString().Trim());
                    }
                    else
                    {
                        m_objViewer.panel17.Visible = false;
                        m_objViewer.m_txtDosage.Text = "";
                        m_objViewer.m_txtDosageUnit.Text = "";
                        m_objViewer.m_txtDosageType.Tag = "";
                        m_objViewer.m_txtDosageType.Text = "";
                        m_objViewer.m_txtExecuteFreq.Tag = "";
                        m_objViewer.m_txtExecuteFreq.Text = "";
                    }
                }
                else
                {
                    m_objViewer.panel17.Visible = false;
                    m_objViewer.m_txtDosage.Text = "";
                    m_objViewer.m_txtDosageUnit.Text = "";
                    m_objViewer.m_txtDosageType.Tag = "";
                    m_objViewer.m_txtDosageType.Text = "";
                    m_objViewer.m_txtExecuteFreq.Tag = "";
                    m_objViewer.m_txtExecuteFreq.Text = "";
                }
            }

            // Set last; m_mthAddItem refuses to add anything while this Tag is null.
            m_objViewer.txtItemName.Tag = dr;  //此处是用来表示项目的ID
            // Focus goes to the dosage box when that panel opened, else to the amount for a locked
            // price, else to the price with its text selected.
            if (m_objViewer.panel17.Visible)
            {
                m_objViewer.m_txtDosage.Focus();
            }
            else
            {
                if (m_objViewer.m_txtPrice.ReadOnly == true)
                {
                    m_objViewer.txtAmount.Focus();
                }
                else
                {
                    m_objViewer.m_txtPrice.Focus();
                    m_objViewer.m_txtPrice.SelectAll();
                }
            }
        }
        /// <summary>
        /// Fills arrType with usages matching strFindCode. The usage array and the prep-type
        /// dictionary are loaded only on the first call. A known prep type limits the result to its
        /// own usages; otherwise every usage is filtered by drug type and by the search text.
        /// </summary>
        public void m_lngGetUsageType(string strFindCode, out jalmeDor.Ipd.ValueObject.clsBSEUsageType[] arrType, int MEDICNETYPE_INT, string p_strMedicinePrepTypeID)
        {
            arrType = null;
            if (m_arrUsage == null)
            {
                // The service fills the array by ref; later calls skip this while the array is
                // non-null.
                long p_lngRes = this.objSvc.m_lngGetUsageType("", ref m_arrUsage);
            }

            #region 第一次时，转化为字典
            if (this.dtnPrepTypeRefUseage == null)
            {
                //1.定义字典
                this.dtnPrepTypeRefUseage = new Dictionary<string, List<jalmeDor.Ipd.ValueObject.clsBSEUsageType>>();

                //2.遍历结果集
                int intLen = m_arrUsage.Length;
                jalmeDor.Ipd.ValueObject.clsBSEUsageType objTem = null;
                List<jalmeDor.Ipd.ValueObject.clsBSEUsageType> dtbUsepage = null;
                for (int i = 0; i < intLen; i++)
                {
                    objTem = m_arrUsage[i];
                    // Usages without a prep type never enter the dictionary and can be found only
                    // through the full search below.
                    if (string.IsNullOrEmpty(objTem.m_strMedicinePrepTypeID))
                    {
                        continue;
                    }

                    if (this.dtnPrepTypeRefUseage.ContainsKey(objTem.m_strMedicinePrepTypeID))
                    {
                        dtbUsepage = this.dtnPrepTypeRefUseage[objTem.m_strMedicinePrepTypeID];
                        // List.Contains uses Equals, so the same usage is kept once per prep type.
                        if (!dtbUsepage.Contains(objTem))
                        {
                            dtbUsepage.Add(objTem);
                        }
                    }
                    else
                    {
                        this.dtnPrepTypeRefUseage[objTem.m_strMedicinePrepTypeID] = new List<jalmeDor.Ipd.ValueObject.clsBSEUsageType>();
                        this.dtnPrepTypeRefUseage[objTem.m_strMedicinePrepTypeID].Add(objTem);
                    }
                }
            }
            #endregion

            List<string> arrTemID = new List<string>();
            //如果制剂类型未找到则直接查询所有
            if (string.IsNullOrEmpty(p_strMedicinePrepTypeID)
                || !this.dtnPrepTypeRefUseage.ContainsKey(p_strMedicinePrepTypeID))
            {
                System.Collections.ArrayList arrList = new System.Collections.ArrayList();
                //要进行匹配
                bool blnFind = false;
                bool blnFlag = false;
                for (int i = 0; i < m_arrUsage.Length; i++)
                {
                    blnFind = false;
                    blnFlag = false;
                    //首先进行类型的筛选
                    switch (MEDICNETYPE_INT)	//药品类型
                    {
                        // Drug type 1 allows usages with scope 0 or 1, type 2 scope 0 or 2, and
                        // any other type every scope. Example: type 2 with a scope-1 usage skips
                        // it.
                        case 1:
                            if (m_arrUsage[i].m_intSCOPE_INT == 0 || m_arrUsage[i].m_intSCOPE_INT == 1)
                            {
                                blnFlag = true;
                            }
                            break;
                        case 2:
                            if (m_arrUsage[i].m_intSCOPE_INT == 0 || m_arrUsage[i].m_intSCOPE_INT == 2)
                            {
                                blnFlag = true;
                            }
                            break;
                        default:
                            blnFlag = true;
                            break;
                    }
                    if (!blnFlag)
                    {
                        continue;
                    }
                    //然后是用拼音代码在匹配
                    if (m_arrUsage[i].m_strUserCode.ToUpper().Contains(strFindCode.Trim().ToUpper())
                        || m_arrUsage[i].m_strUsageName.ToUpper().Contains(strFindCode.Trim().ToUpper())
                    || m_arrUsage[i].m_strPYCODE_VCHR.ToUpper().Contains(strFindCode.Trim().ToUpper())
                    || m_arrUsage[i].m_strWBCODE_VCHR.ToUpper().Contains(strFindCode.Trim().ToUpper())
                        )
                    {
                        // Reached on a case-insensitive substring match on any of the four code
                        // and name fields; an empty search text matches every usage, and
                        // strFindCode must not be null in this branch.
                        blnFind = true;
                    }
                    if (blnFind)
                    {
                        // Duplicates by m_strUsageID are dropped; arrType stays null when nothing
                        // matched.
                        if (!arrTemID.Contains(m_arrUsage[i].m_strUsageID))
                        {
                            arrList.Add(m_arrUsage[i]);
                            arrTemID.Add(m_arrUsage[i].m_strUsageID);
                        }
                    }
                }

                if (arrList.Count > 0)
                {
                    // ArrayList.ToArray with the element type produces the typed array the caller
                    // expects.
                    arrType = (jalmeDor.Ipd.ValueObject.clsBSEUsageType[])arrList.ToArray(typeof(jalmeDor.Ipd.ValueObject.clsBSEUsageType));
                }
            }
            else
            {
                List<jalmeDor.Ipd.ValueObject.clsBSEUsageType> dtbTem = this.dtnPrepTypeRefUseage[p_strMedicinePrepTypeID];
                int intLen = dtbTem.Count;
                List<jalmeDor.Ipd.ValueObject.clsBSEUsageType> arrItemInfo = new List<jalmeDor.Ipd.ValueObject.clsBSEUsageType>(intLen);
                for (int i = 0; i < intLen; i++)
                {
                    // With a known prep type, an empty search text returns all its usages; the
                    // result here is always an array, possibly empty, never null.
                    if (string.IsNullOrEmpty(strFindCode))
                    {
                        arrItemInfo.Add(dtbTem[i]);
                        continue;
                    }

                    if (dtbTem[i].m_strUsageName.ToLower().Contains(strFindCode.Trim().ToLower())
                        || dtbTem[i].m_strUserCode.ToLower().Contains(strFindCode.Trim().ToLower())
                        || dtbTem[i].m_strPYCODE_VCHR.ToLower().Contains(strFindCode.Trim().ToLower())
                        || dtbTem[i].m_strWBCODE_VCHR.ToLower().Contains(strFindCode.Trim().ToLower())
                        )
                    {
                        arrItemInfo.Add(dtbTem[i]);
                        continue;
                    }
                }

                arrItemInfo.TrimExcess();
                arrType = arrItemInfo.ToArray();
            }
        }

        /// <summary>
        /// Same pattern for frequencies: loaded once, matched case-insensitively on user code and
        /// name, with no de-duplication, and null when nothing matched. An empty search text
        /// matches every frequency.
        /// </summary>
        public void m_lngGetRecipeFreq(string strFindCode, out jalmeDor.Ipd.ValueObject.clsAIDRecipeFreq[] arrFreq)
        {
            arrFreq = null;
            if (m_arrFreq == null)
            {
                this.objSvc.m_lngGetRecipeFreq("", ref this.m_arrFreq);
            }

            System.Collections.ArrayList arrList = new System.Collections.ArrayList();
            bool blnFind = false;
            for (int i = 0; i < this.m_arrFreq.Length; i++)
            {
                blnFind = false;
                if (m_arrFreq[i].m_strUserCode.ToUpper().Contains(strFindCode.Trim().ToUpper())
                    || m_arrFreq[i].m_strFreqName.ToUpper().Contains(strFindCode.Trim().ToUpper())
                    )
                {
                    blnFind = true;
                }
                if (blnFind)
                {
                    arrList.Add(m_arrFreq[i]);
                }
            }

            if (arrList.Count > 0)
            {
                arrFreq = (jalmeDor.Ipd.ValueObject.clsAIDRecipeFreq[])arrList.ToArray(typeof(jalmeDor.Ipd.ValueObject.clsAIDRecipeFreq));
            }
        }

        /// <summary>
        /// Validates the entry fields in a fixed order, checks rights for negative amounts, then
        /// adds one charge row (mode 0) or expands an order item (mode 1). Each failed check shows
        /// a message, focuses the field where there is one and returns without changing the grids.
        /// </summary>
        public void m_mthAddItem()
        {
            if (m_objViewer.txtItemName.Tag == null)
            {
                return;
            }

            // A lone minus sign counts as empty, so the "enter amount" message appears instead of
            // the numeric one.
            if (m_objViewer.txtAmount.Text.Trim() == "-")
            {
                m_objViewer.txtAmount.Text = "";
            }

            // Only the exact text "0" is refused here; other forms of zero such as "0.0" go on to
            // the later checks.
            if (m_objViewer.txtAmount.Text.Trim() == "" || m_objViewer.txtAmount.Text.Trim() == "0")
            {
                MessageBox.Show("请输入数量。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtAmount.Focus();
                return;

            }
            else if (!Microsoft.VisualBasic.Information.IsNumeric(m_objViewer.txtAmount.Text.Trim()))
            {
                MessageBox.Show("数量输入错误，请重新输入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtAmount.SelectAll();
                m_objViewer.txtAmount.Focus();
                return;
            }
            else if (m_objViewer.lblTotal.Text.Trim() == "")
            {
                // lblTotal must already hold the line total, because mode 0 copies it as the row's
                // total.
                MessageBox.Show("金额不能为空。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (m_objViewer.txtApplyArea.SelectedValue == null || m_objViewer.txtApplyArea.Text.Trim() == "")
            {
                MessageBox.Show("请选择开单地点。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtApplyArea.Focus();
                return;
            }
            else if (m_objViewer.txtChargeDoctor.SelectedValue == null || m_objViewer.txtChargeDoctor.Text.Trim() == "")
            {
                // For BelleTro the message asks for a surgery-room doctor when a surgery dept is
                // set, otherwise for an ordering doctor.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.BelleTro))
                {
                    if (!string.IsNullOrEmpty(this.m_objViewer.m_strSSSDeptId) && !string.IsNullOrEmpty(this.m_objViewer.m_strSSSDeptName))
                    {
                        MessageBox.Show("请选择手术室医生（只能选择医生，不能选择护士）。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("请选择开单医生（只能选择医生，不能选择护士）。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("请选择开单医生。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                m_objViewer.txtChargeDoctor.Focus();
                return;
            }
            else if (m_objViewer.txtExecArea.SelectedValue == null || m_objViewer.txtExecArea.Text.Trim() == "")
            {
                MessageBox.Show("请选择执行地点。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.txtExecArea.Focus();
                return;
            }


            // With the dosage panel open, dosage, usage and frequency are all required; the Tags
            // are compared with "" because m_mthClear and m_mthSelectItem set them to strings.
            if (m_objViewer.panel17.Visible)
            {
                if (m_objViewer.m_txtDosage.Text.Trim() == "" || m_objViewer.m_txtDosage.Text.Trim() == "0")
                {
                    MessageBox.Show("请输入剂量。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.m_txtDosage.Focus();
                    return;

                }
                if (m_objViewer.m_txtDosageType.Text.Trim() == "" || m_objViewer.m_txtDosageType.Tag.ToString() == "")
                {
                    MessageBox.Show("请输入用法。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.m_txtDosageType.Focus();
                    return;
                }
                if (m_objViewer.m_txtExecuteFreq.Text.Trim() == "" || m_objViewer.m_txtExecuteFreq.Tag.ToString() == "")
                {
                    MessageBox.Show("请输入频率。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.m_txtExecuteFreq.Focus();
                    return;
                }
            }

            // The row chosen in m_mthSelectItem.
            DataRow dr = m_objViewer.txtItemName.Tag as DataRow;

            DataView dvInsChargeItme = null;
            // lngRes here is the insurance lookup result; in mode 0 it gates whether a factor is
            // looked up.
            long lngRes = this.m_lngYBItemDiscount(out dvInsChargeItme);
            string CatName = this.m_strConvertToChType(dr["itemipinvtype_chr"].ToString().Trim());
            decimal Nums = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.txtAmount.Text);
            //判断是否允许补录药品材料
            if (!m_objViewer.m_blnMedicine)
            {
                //药剂科不允许录入药品(从此pub表中取出，项目类型不是材料的，比如药品类)
                string ins = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0020", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The test below is a substring check on the parameter text, not a token match, so
                // an id that is part of a longer listed id also matches.
                string typeid = dr["itemipinvtype_chr"].ToString().Trim();
                //如果系统设置里有此类，则不允许录入到补记账
                if (ins.Contains(typeid))
                {
                    MessageBox.Show("对不起，目前系统不能在补记账里录入药品！", "系统提示",
                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            string strTempMsg = string.Empty;
            // A negative amount passes three gates: the global switch IsAllowPatchNegative, then
            // the drug or non-drug role right (drug meaning the type occurs in parameter 0020),
            // then the service check in m_blnCheckPatchNegative.
            if (Nums < 0)
            {
                if (IsAllowPatchNegative)
                {
                    if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue
                        ("0020",
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(dr["itemipinvtype_chr"].ToString().Trim()))
                    {//表示药品
                        if (IsAllowPatchNegativeMed)
                        {
                            if (!this.m_blnCheckPatchNegative(dr, Nums, ItemInputMode, out strTempMsg))
                            {
                                if (string.IsNullOrEmpty(strTempMsg))
                                {
                                    MessageBox.Show("项目输入的数量大于开药的数量，请核实再进行补录。", "系统提示",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show(strTempMsg, "系统提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                m_objViewer.txtAmount.SelectAll();
                                m_objViewer.txtAmount.Focus();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("对不起，您没有权限对药品进行负数冲帐。\r\n\r\n请重新输入数量。", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.txtAmount.SelectAll();
                            m_objViewer.txtAmount.Focus();
                            return;
                        }
                    }
                    else
                    {
                        if (IsAllowPatchNegativeNoMed)
                        {
                            if (!this.m_blnCheckPatchNegative(dr, Nums, ItemInputMode, out strTempMsg))
                            {
                                if (string.IsNullOrEmpty(strTempMsg))
                                {
                                    MessageBox.Show("项目输入的数量大于开药的数量，请核实再进行补录。", "系统提示",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show(strTempMsg, "系统提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                m_objViewer.txtAmount.SelectAll();
                                m_objViewer.txtAmount.Focus();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("对不起，您没有权限对收费项目进行负数冲帐。\r\n\r\n请重新输入数量。", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_objViewer.txtAmount.SelectAll();
                            m_objViewer.txtAmount.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("对不起，当前系统设置为不允许在补记帐处退费" + "\r\n\r\n请在【帐务查询】窗口中退费，谢谢。", "系统提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.txtAmount.SelectAll();
                    m_objViewer.txtAmount.Focus();
                    return;
                }
            }

            string applyareaid = m_objViewer.txtApplyArea.SelectedValue.ToString().Trim();

            if (ItemInputMode == 0)//项目输入在此执行
            {

                #region 该入该行代码
                // One value per dtgItem column: 0 row number, 1 execution area name, 2-5 code,
                // name, spec and unit, 6 amount, 7 unit price after the insurance factor, 8 line
                // total, 9 percent, 10 total after percent, 11 creator, 12-14 ordering area,
                // doctor and execution area ids, 15 flag "0" for a new row, 16 category name, 17
                // order key (empty here), 19 drug-room flag, 20 doctor name.
                string[] Values = new string[22];
                Values[0] = Convert.ToString(m_objViewer.dtgItem.Rows.Count + 1);
                Values[1] = m_objViewer.txtExecArea.Text.Trim();
                Values[2] = dr["itemcode_vchr"].ToString().Trim();
                Values[3] = dr["itemname_vchr"].ToString().Trim();
                Values[4] = dr["itemspec_vchr"].ToString().Trim();
                string strUnit = string.Empty;
                string strPrice = string.Empty;
                if (dr["ipchargeflg_int"].ToString().Trim() == "1")
                {
                    strUnit = dr["itemipunit_chr"].ToString().Trim();
                    strPrice = dr["submoney"].ToString().Trim();
                }
                else
                {
                    strUnit = dr["itemunit_chr"].ToString().Trim();
                    strPrice = dr["itemprice_mny"].ToString().Trim();
                }
                Values[5] = strUnit;
                Values[6] = Nums.ToString();

                decimal decDiscount = 0;
                // Same factor lookup as in m_mthSelectItem, so the row's price matches what the
                // entry fields showed.
                if (lngRes > 0 && dvInsChargeItme.Count > 0)
                {
                    dvInsChargeItme.RowFilter = "itemid_chr='" + dr["itemid_chr"].ToString().Trim() + "'";
                    String hdiscount_dec = dvInsChargeItme.ToTable().Rows[0]["hdiscount_dec"].ToString();
                    if (string.IsNullOrEmpty(hdiscount_dec))
                    {
                        decDiscount = 1;
                    }
                    else
                    {
                        decDiscount = Convert.ToDecimal(hdiscount_dec) / 100;
                    }
                    dvInsChargeItme.RowFilter = "1=1";
                    hdiscount_dec = null;
                }
                else
                {
                    decDiscount = 1;
                }

                Values[7] = (Convert.ToDecimal(strPrice) * decDiscount).ToString();
                // The line total is taken from lblTotal, not recomputed from price and amount.
                Values[8] = Convert.ToDecimal(m_objViewer.lblTotal.Text).ToString("0.00");

                string PrecentStr = "100";
                if (dr["precent_dec"].ToString().Trim() != "" && decDiscount == 1)
                {
                    PrecentStr = dr["precent_dec"].ToString().Trim();
                }

                Values[9] = PrecentStr;

                // TestTotal is the line total before the percent and Total the total after it.
                // Example: 50.00 with percent 80 gives Total 40.00 and TestTotal 50.00.
                decimal TestTotal = jalmeDor.Pub.Utility.clsCommon.Round(jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[8]), 2);

                decimal Total = jalmeDor.Pub.Utility.clsCommon.Round(jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[8])
                              * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[9]) / 100, 2);

                Values[10] = Total.ToString("0.00");
                Values[11] = m_objViewer.LoginInfo.m_strEmpName;
                Values[12] = applyareaid;
                Values[13] = m_objViewer.txtChargeDoctor.SelectedValue;
                Values[14] = m_objViewer.txtExecArea.SelectedValue;
                Values[15] = "0";
                Values[16] = CatName;
                Values[17] = "";
                Values[18] = "0";
                Values[19] = "0";

                // putmedtype_int "1" marks a drug-room item, which sets column 19 to "1".
                if (dr["putmedtype_int"].ToString().Trim() == "1")	//入出药房的项目
                {
                    Values[19] = "1";
                }
                Values[20] = m_objViewer.txtChargeDoctor.SelectedText;
                int j = m_objViewer.dtgItem.Rows.Add(Values);
                m_objViewer.dtgItem.BringToFront();
                m_objViewer.dtgItem.Rows[j].Tag = dr;
                m_objViewer.dtgItem.Rows[j].Selected = true;
                // CurrRowNo points at the new row, so m_mthDelItem type 2 acts on it.
                m_objViewer.CurrRowNo = j;
                // lblAllTotal.Tag always accumulates the after-percent sum, and m_blnSave checks
                // the balance against that sum. The label text shows the before-percent sum for
                // zenvovex and the after-percent sum for every other hjalriria.
                Total = Total + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Tag);
                TestTotal = TestTotal + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Text);
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.zenvovex)
                {
                    m_objViewer.lblAllTotal.Text = TestTotal.ToString("0.00");
                }
                else
                {
                    m_objViewer.lblAllTotal.Text = Total.ToString("0.00");
                }
                m_objViewer.lblAllTotal.Tag = Total.ToString("0.00");
                #endregion
            }
            else if (ItemInputMode == 1)//诊疗项目按操作技术来
            {
                // In mode 1 the insurance view is passed even when its lookup failed; the overload
                // checks its own result before it uses the view.
                if (!this.m_blnAddItemByOrderID(dvInsChargeItme, dr, Nums))
                {
                    return;
                }
            }

            // The fields are cleared and IsModify raised only after something was added; a failed
            // order lookup keeps the entry as typed.
            m_mthClear();
            this.IsModify = true;
        }

        //补录项目中--油剂输入窗口点击确定后被调用
        public void m_mthAddOrderItem(System.Collections.ArrayList objArr, decimal Nums)
        {
            int i;
            System.Data.DataTable dtb = null;
            if (objArr.Count == 0)
            {
                return;
            }
            for (i = 0; i < objArr.Count; i++)
            {
                string objStr = objArr[i].ToString();

                // dtb is reused for each id and refilled by ref.
                long res = this.objSvc.m_lngFindOrderByOrderdicID(objStr, ref dtb);

                if (res > 0)
                {
                    DataView dvInsChargeItme = null;
                    long lngYBResult = this.m_lngYBItemDiscount(out dvInsChargeItme);
                    for (int j = 0; j < dtb.Rows.Count; j++)
                    {
                        System.Data.DataRow dr = dtb.Rows[j];

                        //--药品材料随方开
                        string CatName = this.m_strConvertToChType(dr["itemipinvtype_chr"].ToString().Trim());
                        if (!this.DrugFlag && !this.PatchFlag && CatName.IndexOf("药费") >= 0)
                        {
                            // The sign comes from the txtAmount field, not from the Nums argument.
                            if (jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.txtAmount.Text) < 0)
                            {//如果是负数则
                                MessageBox.Show("当前系统设置为：禁止非中心药房的人员在补记帐时录负数冲帐。\r\n\r\n请重新输入数量。", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                m_objViewer.txtAmount.SelectAll();
                                m_objViewer.txtAmount.Focus();
                                return;
                            }
                        }
                        if (lngYBResult > 0)
                        {
                            if (!this.m_blnAddItemByOrderID(dvInsChargeItme, dr, Nums))
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (!this.m_blnAddItemByOrderID(dr, Nums))
                            {
                                return;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("读取诊疗项目数据失败.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }


            }
            m_objViewer.txtItemName.Text = "";
            m_objViewer.txtItemName.Focus();

            this.IsModify = true;

        }

        //按诊疗项目补录
        private bool m_blnAddItemByOrderID(DataView dvInsChargeItme, System.Data.DataRow dr, decimal BaseNums)
        {
            // The ordering area must be chosen; SelectedValue is dereferenced without a check.
            string applyareaid = m_objViewer.txtApplyArea.SelectedValue.ToString().Trim();	//开单地点

            string OrderID = dr["orderdicid_chr"].ToString();	//补录项目ID

            System.Data.DataTable dtb;	//补录项目对应的收费项目

            // The charge items come back priced for the patient's pay type.
            long lngRes = objSvc.m_lngGetChargeItemByOrderID(OrderID,
                          this.m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID, out dtb);

            if (lngRes > 0)
            {
                // Istmp is the new order's 1-based position; the key "Istmp->OrderID" links the
                // order row (column 2) to its charge rows (column 17), so a third order gets "3->"
                // + OrderID. m_mthDelItem, m_mthShowOrderEntry and m_blnSave match rows on this
                // key.
                int Istmp = this.m_objViewer.dtgOrder.Rows.Count + 1;

                string[] tmpValues = new string[12];
                tmpValues[0] = Istmp.ToString();
                tmpValues[1] = dr["commname_vchr"].ToString().Trim();
                tmpValues[2] = Istmp.ToString() + "->" + OrderID;
                // orderflag "0" marks an order entered in this session; m_blnSave and m_mthDelItem
                // then read its DataRow with the search-result column names.
                tmpValues[3] = "0";
                tmpValues[4] = m_objViewer.m_txtDosage.Text.ToString();
                tmpValues[5] = m_objViewer.m_txtDosageUnit.Text.ToString();
                tmpValues[6] = m_objViewer.m_txtDosageType.Tag == null ? "" : m_objViewer.m_txtDosageType.Tag.ToString();
                tmpValues[7] = m_objViewer.m_txtDosageType.Text.Trim();
                tmpValues[8] = m_objViewer.m_txtExecuteFreq.Tag == null ? "" : m_objViewer.m_txtExecuteFreq.Tag.ToString();
                tmpValues[9] = m_objViewer.m_txtExecuteFreq.Text.Trim();
                tmpValues[10] = BaseNums.ToString();
                tmpValues[11] = m_objViewer.lblUnit.Text.Trim();
                int j = m_objViewer.dtgOrder.Rows.Add(tmpValues);
                m_objViewer.dtgOrder.Rows[j].Tag = dr;
                m_objViewer.dtgOrder.Rows[j].Selected = false;	//比较重要，否则会让该项目选中

                /******************显示该补录项目包含的收费项目清单*********************/
                int icount = dtb.Rows.Count;
                decimal decTotal = 0;
                decimal decAllTotal = 0;

                m_objViewer.dtgOrderItem.Rows.Clear();

                for (int j1 = 0; j1 < dtb.Rows.Count; j1++)
                {
                    System.Data.DataRow dr1 = dtb.Rows[j1];

                    string TypeNo = this.m_strConvertToChType(dr1["itemipinvtype_chr"].ToString().Trim());
                    string ItemID = dr1["itemid_chr"].ToString();
                    string ItemCode = dr1["itemcode_vchr"].ToString();

                    #region 检查重复收费项目
                    // Items with usescope_int "1" are skipped when dtgItem already holds a row
                    // with the same code and scope.
                    string strUseScope = dr1["usescope_int"].ToString();
                    int count = this.m_objViewer.dtgItem.RowCount;
                    DataGridViewRow row = null;
                    bool blnExist = false;
                    if (strUseScope == "1")
                    {
                        for (int index = 0; index < count; index++)
                        {
                            row = m_objViewer.dtgItem.Rows[index];
                            string strExistItemCode = row.Cells["itemcode"].Value.ToString();
                            string strExistUseScope = row.Cells["usescope"].Value.ToString();

                            if (ItemCode == strExistItemCode
                                && strUseScope == strExistUseScope)
                            {
                                blnExist = true;
                            }
                        }
                    }
                    if (blnExist)
                    {
                        continue;
                    }
                    #endregion

                    string ExecDeptName = "";
                    string ExecDeptID = "";

                    // int.Parse throws when executeflag_int is empty or not a whole number.
                    int ExecFlag = int.Parse(dr1["executeflag_int"].ToString());
                    switch (ExecFlag)
                    {
                        case 0:	//0为项目定义表中定义
                            ExecDeptName = dr1["opexecdeptname"].ToString();
                            ExecDeptID = dr1["opexecdept_chr"].ToString();
                            break;
                        case 1:	//1为病人病区的科室_补记账执行地点备选科室记录执行地点时用
                            if (!m_objViewer.blnExeAreaFlag || m_objViewer.txtExecArea.SelectedValue == null)
                            {
                                ExecDeptID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                                ExecDeptName = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                            }
                            else
                            {
                                ExecDeptID = m_objViewer.txtExecArea.SelectedValue.ToString();
                                ExecDeptName = m_objViewer.txtExecArea.Text.ToString();
                            }

                            break;
                        case 2:	//2为指定科室
                            ExecDeptName = dr1["executedeptname"].ToString();
                            ExecDeptID = dr1["executedeptid_chr"].ToString();
                            break;
                        default:
                            ExecDeptID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                            ExecDeptName = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                            break;
                    }

                    // When the chosen rule yields no dept, the patient's current dept is used,
                    // replaced by the picker's value when the picker is shown and set.
                    if (ExecDeptID.Trim() == "")
                    {
                        ExecDeptID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                        ExecDeptName = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                        if (m_objViewer.blnExeAreaFlag && m_objViewer.txtExecArea.SelectedValue != null)
                        {
                            ExecDeptID = m_objViewer.txtExecArea.SelectedValue.ToString();
                            ExecDeptName = m_objViewer.txtExecArea.Text.ToString();
                        }
                    }
                    // 23 values: the mode-0 columns plus 21 for the use scope and 22 for the price
                    // difference.
                    string[] Values = new string[23];
                    Values[0] = Convert.ToString(m_objViewer.dtgItem.Rows.Count + 1);
                    Values[1] = ExecDeptName;
                    Values[2] = dr1["itemcode_vchr"].ToString().Trim();
                    Values[3] = dr1["itemname_vchr"].ToString().Trim();
                    Values[4] = dr1["itemspec_vchr"].ToString().Trim();
                    string strUnit = string.Empty;
                    string strPrice = string.Empty;

                    if (dr1["ipchargeflg_int"].ToString().Trim() == "1")
                    {
                        strUnit = dr1["itemipunit_chr"].ToString().Trim();
                        // With an unlocked price (a zero-priced order given a typed price), the
                        // first charge item takes the order's totalmny and every later one 0, and
                        // the value is written back into the row, so m_blnSave, which reads
                        // submoney or itemprice_mny from the row, saves the same prices. Example:
                        // totalmny 30 over three items gives 30, 0 and 0.
                        if (!m_objViewer.m_txtPrice.ReadOnly)
                        {
                            if (j1 == 0)
                            {
                                strPrice = dr["totalmny"].ToString().Trim();
                                dr1["submoney"] = dr["totalmny"];
                            }
                            else
                            {
                                string a = "0";
                                strPrice = a;
                                dr1["submoney"] = a;
                            }
                        }
                        else
                        {
                            strPrice = dr1["submoney"].ToString().Trim();
                        }
                    }
                    else
                    {
                        strUnit = dr1["itemunit_chr"].ToString().Trim();
                        if (!m_objViewer.m_txtPrice.ReadOnly)
                        {
                            if (j1 == 0)
                            {
                                strPrice = dr["totalmny"].ToString().Trim();
                                dr1["itemprice_mny"] = dr["totalmny"];
                            }
                            else
                            {
                                string a = "0";
                                strPrice = a;
                                dr1["itemprice_mny"] = a;
                            }
                        }
                        else
                        {
                            strPrice = dr1["itemprice_mny"].ToString().Trim();
                        }
                    }

                    // The amount is the order quantity times the item's quantity per order; 2 ×
                    // 1.5 gives 3.00.
                    decimal decNums = BaseNums * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr1["totalqty_dec"]);
                    Values[5] = strUnit;
                    Values[6] = decNums.ToString("0.00");
                    decimal decYBDiscount = 1;

                    if (lngRes > 0 && dvInsChargeItme.Count > 0)
                    {
                        dvInsChargeItme.RowFilter = "itemid_chr='" + dr1["itemid_chr"].ToString().Trim() + "'";
                        String hdiscount_dec = dvInsChargeItme.ToTable().Rows[0]["hdiscount_dec"].ToString();
                        if (string.IsNullOrEmpty(hdiscount_dec))
                        {
                            decYBDiscount = 1;
                        }
                        else
                        {
                            decYBDiscount = Convert.ToDecimal(hdiscount_dec) / 100;
                        }
                        dvInsChargeItme.RowFilter = "1=1";
                        hdiscount_dec = null;
                    }
                    else
                    {
                        decYBDiscount = 1;
                    }

                    Values[7] = (Convert.ToDecimal(strPrice) * decYBDiscount).ToString();

                    // Line total = amount × price, both read back from their strings; decAllTotal
                    // sums these before any percent is applied.
                    decNums = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[6]) * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[7]);
                    Values[8] = decNums.ToString("0.00");
                    decAllTotal = decAllTotal + decNums;
                    string PrecentStr = "100";
                    // As in mode 0, the item percent is used only when no insurance factor
                    // applies.
                    if (dr1["precent_dec"].ToString().Trim() != "" && decYBDiscount == 1)
                    {
                        PrecentStr = dr1["precent_dec"].ToString().Trim();
                    }
                    Values[9] = PrecentStr;
                    decNums = jalmeDor.Pub.Utility.clsCommon.Round(jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[8])
                              * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[9]) / 100, 2);

                    Values[10] = decNums.ToString("0.00");
                    Values[11] = m_objViewer.LoginInfo.m_strEmpName;
                    Values[12] = applyareaid;
                    Values[13] = m_objViewer.txtChargeDoctor.SelectedValue;
                    Values[14] = ExecDeptID;
                    Values[15] = "0";
                    Values[16] = TypeNo;
                    Values[17] = Istmp.ToString() + "->" + OrderID;
                    Values[18] = "0";
                    Values[19] = "0";

                    // The drug-room flag is set only when the execution-area picker is hidden:
                    // always for a single-item order, and for larger orders only with
                    // IsControlPutMed.
                    if (m_objViewer.blnExeAreaFlag == false)
                    {
                        if (dr1["putmedtype_int"].ToString().Trim() == "1")	//如果补记账界面选择下拉菜单，不加入入出药房的药品材料
                        {
                            if (icount == 1)
                            {
                                Values[19] = "1";
                            }
                            else
                            {
                                //--加入判断-需要人工控制
                                if (this.IsControlPutMed)
                                {
                                    Values[19] = "1";
                                }
                            }
                        }
                    }

                    Values[20] = m_objViewer.txtChargeDoctor.SelectedText;
                    //--优惠
                    Values[21] = dr1["usescope_int"].ToString();

                    //--医生先局药，则计算出差价的值
                    if (m_objViewer.m_intDiffMedon == 1 && this.strDiffCostOn.IndexOf(dr1["medicnetype_int"].ToString()) > -1)
                    {
                        // The difference is the negated product of diffprice_mny and the amount,
                        // rounded to 4 places; 0.5 × 3 gives -1.5. Rows that fail the test get
                        // 0.00.
                        Values[22] = jalmeDor.Pub.Utility.clsCommon.Round((jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr1["diffprice_mny"]) * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[6])) * -1, 4).ToString();
                    }
                    else
                    {
                        Values[22] = "0.00";
                    }
                    // The Tag keeps the charge-item row, from which m_blnSave later reads prices
                    // and ids.
                    j = this.m_objViewer.dtgItem.Rows.Add(Values);
                    m_objViewer.dtgItem.Rows[j].Tag = dr1;

                    decTotal = decTotal + decNums;

                    // The same values go to dtgOrderItem with the row number restarted inside this
                    // order.
                    Values[0] = Convert.ToString(j1 + 1);

                    j = this.m_objViewer.dtgOrderItem.Rows.Add(Values);
                    m_objViewer.dtgOrderItem.Rows[j].Tag = dr1;


                }

                if (m_objViewer.dtgOrderItem.Rows.Count > 0)
                {
                    m_objViewer.dtgOrderItem.Rows[0].Selected = false;
                }
                // Totals build on lblAllTotal as in m_mthAddItem: Tag accumulates after-percent
                // sums, and for zenvovex the Text accumulates before-percent sums.
                decTotal = decTotal + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Tag);
                decAllTotal = decAllTotal + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Text);
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.zenvovex)
                {
                    m_objViewer.lblAllTotal.Text = decAllTotal.ToString("0.00");
                }
                else
                {
                    m_objViewer.lblAllTotal.Text = decTotal.ToString("0.00");
                }
                m_objViewer.lblAllTotal.Tag = decTotal.ToString("0.00");

                if (m_objViewer.dtgOrderItem.Rows.Count > 0)
                {
                    m_objViewer.dtgOrderItem.Rows[0].Selected = true;
                }

                // 0 points at the first row of dtgOrderItem, which m_mthDelItem type 2 uses in
                // mode 1.
                m_objViewer.CurrRowNo = 0;
            }
            else
            {
                return false;
            }

            return true;
        }

        //按诊疗项目补录
        private bool m_blnAddItemByOrderID(System.Data.DataRow dr, decimal BaseNums)
        {
            // Same as the overload above but without insurance factors or a computed difference.
            // Here column 22 always gets a zero difference.
            string applyareaid = m_objViewer.txtApplyArea.SelectedValue.ToString().Trim();	//开单地点

            string OrderID = dr["orderdicid_chr"].ToString();	//补录项目ID

            System.Data.DataTable dtb;	//补录项目对应的收费项目

            long lngRes = objSvc.m_lngGetChargeItemByOrderID(OrderID,
                          this.m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID, out dtb);

            if (lngRes > 0)
            {
                int Istmp = this.m_objViewer.dtgOrder.Rows.Count + 1;

                string[] tmpValues = new string[12];
                tmpValues[0] = Istmp.ToString();
                // This overload names the order from name_chr, while the insurance overload uses
                // commname_vchr.
                tmpValues[1] = dr["name_chr"].ToString().Trim();
                tmpValues[2] = Istmp.ToString() + "->" + OrderID;
                tmpValues[3] = "0";
                tmpValues[4] = m_objViewer.m_txtDosage.Text.ToString();
                tmpValues[5] = m_objViewer.m_txtDosageUnit.Text.ToString();
                // The Tags are read without a null check in this overload.
                tmpValues[6] = m_objViewer.m_txtDosageType.Tag.ToString();
                tmpValues[7] = m_objViewer.m_txtDosageType.Text.Trim();
                tmpValues[8] = m_objViewer.m_txtExecuteFreq.Tag.ToString();
                tmpValues[9] = m_objViewer.m_txtExecuteFreq.Text.Trim();
                tmpValues[10] = BaseNums.ToString();
                tmpValues[11] = m_objViewer.lblUnit.Text.Trim();
                int j = m_objViewer.dtgOrder.Rows.Add(tmpValues);
                m_objViewer.dtgOrder.Rows[j].Tag = dr;
                m_objViewer.dtgOrder.Rows[j].Selected = false;	//比较重要，否则会让该项目选中

                /******************显示该补录项目包含的收费项目清单*********************/
                int icount = dtb.Rows.Count;
                decimal decTotal = 0;
                decimal decAllTotal = 0;

                m_objViewer.dtgOrderItem.Rows.Clear();

                for (int j1 = 0; j1 < dtb.Rows.Count; j1++)
                {
                    System.Data.DataRow dr1 = dtb.Rows[j1];

                    string TypeNo = this.m_strConvertToChType(dr1["itemipinvtype_chr"].ToString().Trim());
                    string ItemID = dr1["itemid_chr"].ToString();
                    string ItemCode = dr1["itemcode_vchr"].ToString();

                    #region 检查重复收费项目
                    string strUseScope = dr1["usescope_int"].ToString();
                    int count = this.m_objViewer.dtgItem.RowCount;
                    DataGridViewRow row = null;
                    bool blnExist = false;
                    if (strUseScope == "1")
                    {
                        for (int index = 0; index < count; index++)
                        {
                            row = m_objViewer.dtgItem.Rows[index];
                            string strExistItemCode = row.Cells["itemcode"].Value.ToString();
                            string strExistUseScope = row.Cells["usescope"].Value.ToString();

                            if (ItemCode == strExistItemCode
                                && strUseScope == strExistUseScope)
                            {
                                blnExist = true;
                            }
                        }
                    }
                    if (blnExist)
                    {
                        continue;
                    }
                    #endregion

                    string ExecDeptName = "";
                    string ExecDeptID = "";

                    int ExecFlag = int.Parse(dr1["executeflag_int"].ToString());
                    switch (ExecFlag)
                    {
                        case 0:	//0为项目定义表中定义
                            ExecDeptName = dr1["opexecdeptname"].ToString();
                            ExecDeptID = dr1["opexecdept_chr"].ToString();
                            break;
                        case 1:	//1为病人病区的科室_补记账执行地点备选科室记录执行地点时用
                            if (!m_objViewer.blnExeAreaFlag || m_objViewer.txtExecArea.SelectedValue == null)
                            {
                                ExecDeptID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                                ExecDeptName = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                            }
                            else
                            {
                                ExecDeptID = m_objViewer.txtExecArea.SelectedValue.ToString();
                                ExecDeptName = m_objViewer.txtExecArea.Text.ToString();
                            }

                            break;
                        case 2:	//2为指定科室
                            ExecDeptName = dr1["executedeptname"].ToString();
                            ExecDeptID = dr1["executedeptid_chr"].ToString();
                            break;
                        default:
                            ExecDeptID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                            ExecDeptName = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                            break;
                    }

                    if (ExecDeptID.Trim() == "")
                    {
                        ExecDeptID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                        ExecDeptName = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                        if (m_objViewer.blnExeAreaFlag && m_objViewer.txtExecArea.SelectedValue != null)
                        {
                            ExecDeptID = m_objViewer.txtExecArea.SelectedValue.ToString();
                            // Here the picker's SelectedText is used as the name, where the
                            // insurance overload uses its Text.
                            ExecDeptName = m_objViewer.txtExecArea.SelectedText.ToString();
                        }
                    }
                    string[] Values = new string[23];
                    Values[0] = Convert.ToString(m_objViewer.dtgItem.Rows.Count + 1);
                    Values[1] = ExecDeptName;
                    Values[2] = dr1["itemcode_vchr"].ToString().Trim();
                    Values[3] = dr1["itemname_vchr"].ToString().Trim();
                    Values[4] = dr1["itemspec_vchr"].ToString().Trim();
                    string strUnit = string.Empty;
                    string strPrice = string.Empty;

                    if (dr1["ipchargeflg_int"].ToString().Trim() == "1")
                    {
                        strUnit = dr1["itemipunit_chr"].ToString().Trim();
                        if (!m_objViewer.m_txtPrice.ReadOnly)
                        {
                            if (j1 == 0)
                            {
                                strPrice = dr["totalmny"].ToString().Trim();
                                dr1["submoney"] = dr["totalmny"];
                            }
                            else
                            {
                                string a = "0";
                                strPrice = a;
                                dr1["submoney"] = a;
                            }
                        }
                        else
                        {
                            strPrice = dr1["submoney"].ToString().Trim();
                        }
                    }
                    else
                    {
                        strUnit = dr1["itemunit_chr"].ToString().Trim();
                        if (!m_objViewer.m_txtPrice.ReadOnly)
                        {
                            if (j1 == 0)
                            {
                                strPrice = dr["totalmny"].ToString().Trim();
                                dr1["itemprice_mny"] = dr["totalmny"];
                            }
                            else
                            {
                                string a = "0";
                                strPrice = a;
                                dr1["itemprice_mny"] = a;
                            }
                        }
                        else
                        {
                            strPrice = dr1["itemprice_mny"].ToString().Trim();
                        }
                    }

                    decimal decNums = BaseNums * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr1["totalqty_dec"]);
                    Values[5] = strUnit;
                    Values[6] = decNums.ToString("0.00");
                    Values[7] = strPrice;
                    decNums = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[6]) * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[7]);
                    Values[8] = decNums.ToString("0.00");
                    decAllTotal = decAllTotal + decNums;
                    string PrecentStr = "100";
                    // The item percent is used whenever present, since no insurance factor exists
                    // in this overload.
                    if (dr1["precent_dec"].ToString().Trim() != "")
                    {
                        PrecentStr = dr1["precent_dec"].ToString().Trim();
                    }
                    Values[9] = PrecentStr;
                    decNums = jalmeDor.Pub.Utility.clsCommon.Round(jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[8])
                              * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[9]) / 100, 2);

                    Values[10] = decNums.ToString("0.00");
                    Values[11] = m_objViewer.LoginInfo.m_strEmpName;
                    Values[12] = applyareaid;
                    Values[13] = m_objViewer.txtChargeDoctor.SelectedValue;
                    Values[14] = ExecDeptID;
                    Values[15] = "0";
                    Values[16] = TypeNo;
                    Values[17] = Istmp.ToString() + "->" + OrderID;
                    Values[18] = "0";
                    Values[19] = "0";

                    if (m_objViewer.blnExeAreaFlag == false)
                    {
                        if (dr1["putmedtype_int"].ToString().Trim() == "1")	//如果补记账界面选择下拉菜单，不加入入出药房的药品材料
                        {
                            if (icount == 1)
                            {
                                Values[19] = "1";
                            }
                            else
                            {
                                //--加入判断-需要人工控制
                                if (this.IsControlPutMed)
                                {
                                    Values[19] = "1";
                                }
                            }
                        }
                    }

                    Values[20] = m_objViewer.txtChargeDoctor.SelectedText;
                    //--优惠
                    Values[21] = dr1["usescope_int"].ToString();
                    Values[22] = "0.00";
                    j = this.m_objViewer.dtgItem.Rows.Add(Values);
                    m_objViewer.dtgItem.Rows[j].Tag = dr1;

                    decTotal = decTotal + decNums;

                    Values[0] = Convert.ToString(j1 + 1);

                    j = this.m_objViewer.dtgOrderItem.Rows.Add(Values);
                    m_objViewer.dtgOrderItem.Rows[j].Tag = dr1;


                }

                if (m_objViewer.dtgOrderItem.Rows.Count > 0)
                {
                    m_objViewer.dtgOrderItem.Rows[0].Selected = false;
                }
                decTotal = decTotal + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Tag);
                decAllTotal = decAllTotal + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Text);
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.zenvovex)
                {
                    m_objViewer.lblAllTotal.Text = decAllTotal.ToString("0.00");
                }
                else
                {
                    m_objViewer.lblAllTotal.Text = decTotal.ToString("0.00");
                }
                m_objViewer.lblAllTotal.Tag = decTotal.ToString("0.00");

                if (m_objViewer.dtgOrderItem.Rows.Count > 0)
                {
                    m_objViewer.dtgOrderItem.Rows[0].Selected = true;
                }

                m_objViewer.CurrRowNo = 0;
            }
            else
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Adds prepared charge rows whose DataRows carry areaid1 or areaid2 and an amount per
        /// unit; each amount is multiplied by Nums. Only 17 columns are filled, so the later
        /// columns stay empty.
        /// </summary>
        public void m_mthAddItem(System.Collections.ArrayList objArr, int Nums)
        {
            for (int i = 0; i < objArr.Count; i++)
            {
                System.Data.DataRow dr = objArr[i] as System.Data.DataRow;

                string DeptID = "";
                // areaid1 wins; areaid2 is used only when areaid1 is empty.
                if (dr["areaid1"].ToString().Trim() == "")
                {
                    DeptID = dr["areaid2"].ToString().Trim();
                }
                else
                {
                    DeptID = dr["areaid1"].ToString().Trim();
                }

                string[] Values = new string[17];
                Values[0] = Convert.ToString(m_objViewer.dtgItem.Rows.Count + 1);
                Values[1] = m_strGetDeptName(DeptID);
                Values[2] = dr["itemcode_vchr"].ToString().Trim();
                Values[3] = dr["itemname_vchr"].ToString().Trim();
                Values[4] = dr["itemspec_vchr"].ToString().Trim();
                string strUnit = string.Empty;
                string strPrice = string.Empty;

                if (dr["ipchargeflg_int"].ToString().Trim() == "1")
                {
                    strUnit = dr["itemipunit_chr"].ToString().Trim();
                    strPrice = dr["submoney"].ToString().Trim();
                }
                else
                {
                    strUnit = dr["itemunit_chr"].ToString().Trim();
                    strPrice = dr["itemprice_mny"].ToString().Trim();
                }

                Values[5] = strUnit;
                // Example: amount 2 with Nums 3 gives 6.
                Values[6] = Convert.ToString(jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["amount"]) * Nums);
                Values[7] = strPrice;
                decimal decNums = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[6]) * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[7]);
                Values[8] = decNums.ToString("0.00");
                decimal TotalTest = decNums;
                string PrecentStr = "100";
                if (dr["precent_dec"].ToString().Trim() != "")
                {
                    PrecentStr = dr["precent_dec"].ToString().Trim();
                }
                Values[9] = PrecentStr;
                // The after-percent total here is formatted to two places but not passed through
                // clsCommon.Round.
                Values[10] = Convert.ToDecimal(decNums * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(Values[9]) / 100).ToString("0.00");

                Values[11] = m_objViewer.LoginInfo.m_strEmpName;
                Values[12] = m_objViewer.txtApplyArea.SelectedValue;
                Values[13] = m_objViewer.txtChargeDoctor.SelectedValue;
                Values[14] = DeptID;
                Values[15] = "0";
                Values[16] = this.m_strConvertToChType(dr["itemipinvtype_chr"].ToString().Trim());

                int j = m_objViewer.dtgItem.Rows.Add(Values);
                m_objViewer.dtgItem.Rows[j].Tag = dr;
                m_objViewer.dtgItem.Rows[j].Selected = true;
                m_objViewer.CurrRowNo = j;
                decNums = decNums + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Tag);
                TotalTest = TotalTest + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Text);
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.zenvovex)
                {
                    m_objViewer.lblAllTotal.Text = TotalTest.ToString("0.00");
                }
                else
                {
                    m_objViewer.lblAllTotal.Text = decNums.ToString("0.00");
                }

                m_objViewer.lblAllTotal.Tag = decNums.ToString("0.00");

            }

            m_mthClear();
        }

        /// <summary>
        /// Type 1 removes the selected order with all its charge rows; type 2 removes the current
        /// charge row, from dtgItem in mode 0 or from dtgOrderItem in mode 1. Afterwards the grand
        /// total is rebuilt from the total column of dtgItem.
        /// </summary>
        public void m_mthDelItem(int Type)
        {
            decimal decTotal;
            if (Type == 1)	//删除一个项目项目 只能针对单个
            {
                bool blnFlag = false;
                for (int i = 0; i < this.m_objViewer.dtgOrder.Rows.Count; i++)	//删除选择的一行
                {
                    if (m_objViewer.dtgOrder.Rows[i].Selected)
                    {
                        string strTest = "";
                        string strAttatchOrderID = "";
                        DataRow dr = this.m_objViewer.dtgOrder.Rows[i].Tag as DataRow;

                        // An order entered this session ("0") takes its key from the grid cell; a
                        // loaded one takes it from its DataRow.
                        if (this.m_objViewer.dtgOrder.Rows[i].Cells["orderflag"].Value.ToString() == "0")	//利用替换方式删诊疗项目
                        {
                            strTest = dr["name_chr"].ToString();
                            strAttatchOrderID = this.m_objViewer.dtgOrder.Rows[i].Cells["attachorderid"].Value.ToString();
                        }
                        else    //从诊疗项目中选出的诊疗项目
                        {
                            strTest = dr["orderdicname_vchr"].ToString();
                            strAttatchOrderID = dr["attachorderid_vchr"].ToString();
                        }

                        bool blnConitnue = false;

                        // When waiting charges are checked, the delete goes ahead without asking.
                        if (m_objViewer.m_blnIsCheckWaitComfimMny)
                        {
                            blnConitnue = true;
                        }
                        else
                        {
                            blnConitnue = (MessageBox.Show("是否删除主收费项目(诊疗项目)：【" + strTest + "】,明细项目将一并删除? \r\n\r\n删除项目后请按[保存]键保存",
                                "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);

                        }
                        if (blnConitnue)
                        {
                            // Walking backwards keeps RemoveAt from skipping the row that moves
                            // into the freed index.
                            for (int index = this.m_objViewer.dtgItem.Rows.Count - 1; index >= 0; index--)
                            {
                                if (m_objViewer.dtgItem.Rows[index].Cells["orderid"].Value.ToString().Trim() == strAttatchOrderID)
                                {
                                    m_objViewer.dtgItem.Rows.RemoveAt(index);
                                }
                            }

                            m_objViewer.dtgOrder.Rows.RemoveAt(i);
                            m_objViewer.dtgOrderItem.Rows.Clear();
                            m_objViewer.CurrRowNo = -1;
                        }
                        // Set even when the user answers No, so only a missing selection shows the
                        // "select" message.
                        blnFlag = true;
                        break;
                    }
                }
                if (!blnFlag)
                {
                    MessageBox.Show("请选择主收费项目。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (Type == 2)
            {
                int RowNo = m_objViewer.CurrRowNo;
                // -1 means there is no current row.
                if (RowNo < 0)
                {
                    return;
                }
                DataGridView dtgTmp = null;

                if (ItemInputMode == 0)	//单项目
                {
                    dtgTmp = m_objViewer.dtgItem;
                    colSuffix = "";
                }
                else if (ItemInputMode == 1)	//诊疗项目
                {
                    dtgTmp = m_objViewer.dtgOrderItem;
                    colSuffix = "1";

                    if (RowNo > dtgTmp.Rows.Count - 1)	//为诊疗项目且删到最后一条（当前行会置为-1），如果后返回小于-1的数则自动赋默认值0
                    {
                        RowNo = 0;
                    }
                }

                if (dtgTmp == null || dtgTmp.Rows.Count == 0)
                {
                    return;
                }

                DataRow dr = dtgTmp.Rows[RowNo].Tag as DataRow;

                string strFrame = "";

                // New rows ("0") carry search-result DataRows and loaded rows carry history
                // DataRows, so the name column differs.
                if (dtgTmp.Rows[RowNo].Cells["flag" + colSuffix].Value.ToString() == "0")
                {
                    strFrame = dr["itemname_vchr"].ToString().Trim();
                }
                else
                {
                    strFrame = dr["chargeitemname_chr"].ToString().Trim();
                }

                bool blnDelete = false;

                if (m_objViewer.m_blnIsCheckWaitComfimMny)
                {
                    blnDelete = true;
                }
                else
                {
                    blnDelete = (MessageBox.Show("是否删除收费项目：【" + strFrame + "】? \r\n\r\n删除项目后请按<保存>键保存当前记录",
                                            "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                }
                if (blnDelete)
                {
                    // In mode 1 the first matching dtgItem row, found by code and order key, is
                    // removed first.
                    if (ItemInputMode == 1)
                    {
                        for (int i = 0; i < m_objViewer.dtgItem.Rows.Count; i++)
                        {
                            if (m_objViewer.dtgItem.Rows[i].Cells["itemcode"].Value.ToString().Trim()
                                == dtgTmp.Rows[RowNo].Cells["itemcode" + colSuffix].Value.ToString().Trim()
                                && m_objViewer.dtgItem.Rows[i].Cells["orderid"].Value.ToString().Trim()
                                == dtgTmp.Rows[RowNo].Cells["orderid" + colSuffix].Value.ToString().Trim()
                                )
                            {
                                m_objViewer.dtgItem.Rows.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // The order key is read before the row is removed.
                    string strAttatchid = dtgTmp.Rows[RowNo].Cells["orderid" + colSuffix].Value.ToString().Trim();

                    dtgTmp.Rows.RemoveAt(RowNo);

                    // Removing the last charge row of an order also removes the order row.
                    if (ItemInputMode == 1 && dtgTmp.Rows.Count == 0)
                    {//删除诊疗项目同样删除已经录入的主项目
                        for (int i = 0; i < m_objViewer.dtgOrder.Rows.Count; i++)
                        {
                            if (m_objViewer.dtgOrder.Rows[i].Cells["attachorderid"].Value.ToString().Trim() == strAttatchid)
                            {
                                m_objViewer.dtgOrder.Rows.RemoveAt(i);
                                break;
                            }
                        }
                    }

                    // CurrRowNo moves back only when the last row was removed; otherwise it now
                    // points at the row that slid up into its place.
                    if (RowNo >= dtgTmp.Rows.Count)
                    {
                        m_objViewer.CurrRowNo = dtgTmp.Rows.Count - 1;
                    }
                }
                else
                {
                    return;
                }
            }

            // The rebuilt total uses the before-percent column for both Text and Tag; rows of
            // 50.00 and 30.00 give 80.00. A sum of zero or less clears both.
            decTotal = 0;
            for (int i = 0; i < m_objViewer.dtgItem.Rows.Count; i++)
            {
                decTotal = decTotal + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.dtgItem.Rows[i].Cells["total"].Value);
            }

            if (decTotal > 0)
            {
                m_objViewer.lblAllTotal.Text = decTotal.ToString("0.00");
                m_objViewer.lblAllTotal.Tag = decTotal.ToString("0.00");
            }
            else
            {
                m_objViewer.lblAllTotal.Text = "";
                m_objViewer.lblAllTotal.Tag = "";
            }
        }

        /// <summary>
        /// Saves the grid contents as a supplementary record and returns true on success. Steps:
        /// guards, the zenvovex check status, the balance rule, building order and charge objects,
        /// then one service call that also receives the stock check and writes the record. Every
        /// refusal after the first two guards shows a message.
        /// </summary>
        public bool m_blnSave()
        {
            // Nothing to save when dtgItem is empty and no record is open.
            if (m_objViewer.dtgItem.Rows.Count == 0 && CurrOrderID == "")	//明细无数据，不保存？
            {
                return false;
            }
            else if (CurrOrderID != "" && CurrOrderStatus == 1)	//已经提交数据了，无需保存
            {
                return false;
            }

            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.zenvovex)
            {
                string Edi_status = string.Empty;
                objSvc.m_lngGetCheckStatus(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, ref Edi_status);

                // For zenvovex, a registration whose check status is 2, 4, 6 or 7 cannot be saved
                // here.
                if (Edi_status == "2" || Edi_status == "4"
                    || Edi_status == "6" || Edi_status == "7")
                {
                    MessageBox.Show("该病人费用已经完成核对，如需补、退费用，请联系记账员", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }


            #region 先验证病人欠费
            #region 补记账的病人欠费控制
            // Remaining = balance - waiting charges + overdraft - this entry's after-percent
            // total, and a negative remainder blocks (zero passes, unlike m_mthLoad). Example:
            // balance 1000, waiting 600, overdraft 0 and total 450 give -50 and block.
            if (m_objViewer.m_blnIsCheckWaitComfimMny)
            {
                bool bln = true;
                decimal decOverDraftMnyTem = 0;
                decimal decConfirmMny = 0;
                decimal decBalanceMnyTem = m_objViewer.ucPatientInfo.BihPatient_VO.BalanceMoney;
                if (m_blnIsAllowOverDraft)
                {
                    decOverDraftMnyTem = (decimal)m_objViewer.ucPatientInfo.BihPatient_VO.m_dblOverDraftMNY;
                }
                if (decOverDraftMnyTem >= 0)
                {
                    objSvc.m_lngGetWaitCofirmMny_Obdatix(m_objViewer.ucPatientInfo.RegisterID, ref decConfirmMny);

                    decimal decTem = decBalanceMnyTem - decConfirmMny + decOverDraftMnyTem
                        - jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(this.m_objViewer.lblAllTotal.Tag);
                    if (decTem < 0)
                    {
                        bln = false;
                    }
                }
                if (!IsAllowPatch && !bln && m_objViewer.ucPatientInfo.BihPatient_VO.SpecChargeCtrl == 0)
                {
                    MessageBox.Show("对不起，您补记帐金额 > 当前病人的结余金额 + 透支金额 - 待确认金额，请删除部分收费项目或重新录入。"
                                                        + "\r\n\r\n补记账金额：" + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.lblAllTotal.Tag)
                                                        + "\r\n结余金额：" + decBalanceMnyTem
                                                        + "\r\n透支金额：" + decOverDraftMnyTem
                                                        + "\r\n待确认金额：" + decConfirmMny
                                                , "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                decimal decOverDraftMnyTem = 0;
                if (m_blnIsAllowOverDraft)
                {
                    // Without the overdraft setting only the balance is compared. Example: balance
                    // 300 and charges 350 fail the comparison. Users with IsAllowPatch may still
                    // go on after an OK/Cancel prompt, and a nonzero SpecChargeCtrl lets it go on.
                    decOverDraftMnyTem = m_objViewer.ucPatientInfo.BihPatient_VO.BalanceMoney + Convert.ToDecimal(m_objViewer.ucPatientInfo.BihPatient_VO.m_dblOverDraftMNY);
                }
                else
                {
                    decOverDraftMnyTem = m_objViewer.ucPatientInfo.BihPatient_VO.BalanceMoney;
                }
                // Compared against the Tag total, the after-percent sum.
                if (decOverDraftMnyTem < jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(this.m_objViewer.lblAllTotal.Tag)
                    && m_objViewer.ucPatientInfo.BihPatient_VO.SpecChargeCtrl == 0)
                {
                    if (IsAllowPatch)
                    {
                        if (
                           MessageBox.Show(
                              m_objViewer
                             , "对不起，补记账金额大于当前病人的结余金额。是否继续提交？"
                             , "系统提示"
                             , MessageBoxButtons.OKCancel
                             , MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("对不起，你补记帐金额大于当前病人的结余金额，请删除部分收费项目或重新录入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            #endregion
            #endregion
            //--保存医嘱项目表
            System.Collections.ArrayList arrOrderEntity = new System.Collections.ArrayList();
            // One order object per dtgOrder row, in grid order, with prices left at 0.
            for (int i = 0; i < m_objViewer.dtgOrder.Rows.Count; i++)
            {
                clsBihOrderDic_VO p_objTmp = new clsBihOrderDic_VO();
                p_objTmp.m_strRegisterID = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;

                DataRow dr = this.m_objViewer.dtgOrder.Rows[i].Tag as DataRow;
                // orderflag "0" is an order entered this session (search-result columns); anything
                // else is an order loaded from history.
                if (this.m_objViewer.dtgOrder.Rows[i].Cells["orderflag"].Value.ToString() == "0")	//诊疗项目
                {
                    p_objTmp.Type = 1;
                    p_objTmp.OrderQue = i + 1;
                    p_objTmp.OrderDicID = dr["orderdicid_chr"].ToString();
                    p_objTmp.OrderDicName = dr["commname_vchr"].ToString();
                    p_objTmp.Spec = dr["itemspec_vchr"].ToString();
                    p_objTmp.PriceMny = 0;
                    p_objTmp.TotalMny = 0;
                    p_objTmp.m_strCreateArea = m_objViewer.txtApplyArea.SelectedValue.Trim();
                    p_objTmp.AttachOrderID = this.m_objViewer.dtgOrder.Rows[i].Cells["attachorderid"].Value.ToString();
                    p_objTmp.SbBaseMny = 0;
                }
                else
                {
                    p_objTmp.Type = 1;
                    p_objTmp.OrderQue = i + 1;
                    p_objTmp.OrderDicID = dr["orderdicid_chr"].ToString();
                    p_objTmp.OrderDicName = dr["orderdicname_vchr"].ToString();
                    p_objTmp.Spec = dr["spec_vchr"].ToString();
                    p_objTmp.PriceMny = 0;
                    p_objTmp.TotalMny = 0;
                    p_objTmp.m_strCreateArea = dr["createarea_chr"].ToString();
                    p_objTmp.AttachOrderID = dr["attachorderid_vchr"].ToString();
                    p_objTmp.SbBaseMny = 0;
                }

                // Each cell is read on its own; a null cell throws on ToString and the catch
                // stores 0 or "0", so one missing value does not stop the save.
                try
                {
                    p_objTmp.dosage_dec = Convert.ToDecimal(m_objViewer.dtgOrder.Rows[i].Cells["dosage_dec2"].Value.ToString());
                }
                catch
                {
                    p_objTmp.dosage_dec = 0;
                }
                try
                {
                    p_objTmp.Qty = Convert.ToDecimal(m_objViewer.dtgOrder.Rows[i].Cells["qty_dec"].Value.ToString());
                }
                catch
                {
                    p_objTmp.Qty = 0;
                }
                try
                {
                    p_objTmp.m_strDosageunit_chr = m_objViewer.dtgOrder.Rows[i].Cells["dosageunit_chr2"].Value.ToString();
                }
                catch
                {
                    p_objTmp.m_strDosageunit_chr = "0";
                }
                try
                {
                    p_objTmp.m_strDosetypeid = m_objViewer.dtgOrder.Rows[i].Cells["dosetypeid_chr2"].Value.ToString();
                }
                catch
                {
                    p_objTmp.m_strDosetypeid = "0";
                }
                try
                {
                    p_objTmp.m_strDosetypename = m_objViewer.dtgOrder.Rows[i].Cells["dosetypename2"].Value.ToString();
                }
                catch
                {
                    p_objTmp.m_strDosetypename = "0";
                }
                try
                {
                    p_objTmp.m_strExecfreqid = m_objViewer.dtgOrder.Rows[i].Cells["execfreqid_chr2"].Value.ToString();
                }
                catch
                {
                    p_objTmp.m_strExecfreqid = "0";
                }
                try
                {
                    p_objTmp.m_strExecfreqname = m_objViewer.dtgOrder.Rows[i].Cells["execfreqname2"].Value.ToString();
                }
                catch
                {
                    p_objTmp.m_strExecfreqname = "0";
                }
                try
                {
                    p_objTmp.m_strUnit_vchr = m_objViewer.dtgOrder.Rows[i].Cells["unit_vchr"].Value.ToString();
                }
                catch
                {
                    p_objTmp.m_strUnit_vchr = "0";
                }
                arrOrderEntity.Add(p_objTmp);
            }

            //--保存费用表 
            System.Collections.ArrayList arrChargeEntity = new System.Collections.ArrayList();

            List<string> dtbItemIDTemp = new List<string>(arrOrderEntity.Count);

            DataView dvshow = new DataView();
            long lngYBResult = this.m_lngYBItemDiscount(out dvshow);

            for (int i = 0; i < m_objViewer.dtgItem.Rows.Count; i++)
            {
                clsBihPatientCharge_VO objCharge = new clsBihPatientCharge_VO();

                DataRow dr = this.m_objViewer.dtgItem.Rows[i].Tag as DataRow;

                decimal decDiscount = 1;
                // flag "0" rows were added in this session and take most values from the screen
                // and the login; other rows were loaded by m_mthShowHistory and keep the creator,
                // dates and areas stored in their history row.
                if (this.m_objViewer.dtgItem.Rows[i].Cells["flag"].Value.ToString() == "0")	//收费项目
                {
                    objCharge.PatientID = m_objViewer.ucPatientInfo.BihPatient_VO.PatientID;
                    objCharge.RegisterID = m_objViewer.ucPatientInfo.RegisterID;
                    objCharge.ClacArea = m_objViewer.dtgItem.Rows[i].Cells["execareaid"].Value.ToString();
                    objCharge.CreateArea = m_objViewer.dtgItem.Rows[i].Cells["applyareaid"].Value.ToString();

                    objCharge.CalcCateID = dr["itemipcalctype_chr"].ToString();		//计价类型（核算分类）
                    objCharge.InvCateID = dr["itemipinvtype_chr"].ToString();		//发票类型

                    objCharge.ChargeItemID = dr["itemid_chr"].ToString();	//收费项目id
                    objCharge.ChargeItemName = dr["itemname_vchr"].ToString();

                    objCharge.m_strITEMSRCID_VCHR = dr["itemsrcid_vchr"].ToString();

                    if (dr["ipchargeflg_int"].ToString().Trim() == "1")
                    {
                        objCharge.Unit = dr["itemipunit_chr"].ToString().Trim();

                        //--优惠
                        objCharge.UnitPrice = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["submoney"]);
                    }
                    else
                    {
                        objCharge.Unit = dr["itemunit_chr"].ToString().Trim();

                        //--优惠
                        objCharge.UnitPrice = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["itemprice_mny"]);
                    }

                    // The factor is looked up only when the view has rows; otherwise it stays 1.
                    if (dvshow.Count > 0)
                    {
                        dvshow.RowFilter = "itemid_chr='" + dr["itemid_chr"].ToString().Trim() + "'";
                        String hdiscount_dec = dvshow.ToTable().Rows[0]["hdiscount_dec"].ToString();
                        if (string.IsNullOrEmpty(hdiscount_dec))
                        {
                            decDiscount = 1;
                        }
                        else
                        {
                            decDiscount = Convert.ToDecimal(hdiscount_dec) / 100;
                        }
                        dvshow.RowFilter = "1=1";
                        hdiscount_dec = null;
                    }
                    else
                    {
                        decDiscount = 1;
                    }

                    // Example: unit price 20.00 with factor 0.9 is saved as 18.00.
                    objCharge.UnitPrice = objCharge.UnitPrice * decDiscount;

                    objCharge.Amount = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.dtgItem.Rows[i].Cells["amount"].Value);
                    objCharge.Discount = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.dtgItem.Rows[i].Cells["scale"].Value);

                    objCharge.Ismepay = 0;
                    objCharge.Des = "";
                    objCharge.CreateType = 4;	//补录入
                    objCharge.Creator = m_objViewer.LoginInfo.m_strEmpID;
                    objCharge.Operator = m_objViewer.LoginInfo.m_strEmpID;
                    objCharge.PStatus = 0;
                    objCharge.Activator = m_objViewer.dtgItem.Rows[i].Cells["applydoctorid"].Value.ToString();
                    objCharge.ActivateType = 2;	//医生


                    // int.Parse throws when isrich_int is empty.
                    objCharge.IsRich = int.Parse(dr["isrich_int"].ToString());	//收费类型：0.非贵重费用;1.贵重费用
                    objCharge.CurAreaID = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                    objCharge.CurBedID = m_objViewer.ucPatientInfo.BihPatient_VO.BedID;

                    objCharge.DoctorID = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID;
                    objCharge.Doctor = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;
                    objCharge.DoctorGroupID = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorGroupID;
                    objCharge.NeedConfirm = 0;	//病人费用确认
                    // The activation time is the client's local clock at save time.
                    objCharge.ActiveDat = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Total = price × amount rounded to 2 places, and AcctMoney is that minus the
                    // rounded percent part. Example: 18.00 × 3 with 80 in the scale column gives
                    // 54.00 and 54.00 - 43.20 = 10.80.
                    objCharge.TotalMoney_dec = jalmeDor.Pub.Utility.clsCommon.Round(objCharge.UnitPrice * objCharge.Amount, 2);
                    objCharge.AcctMoney_dec = objCharge.TotalMoney_dec
                                    - jalmeDor.Pub.Utility.clsCommon.Round((objCharge.UnitPrice * objCharge.Amount
                                    * objCharge.Discount / 100), 2);
                    objCharge.AttachOrderID = m_objViewer.dtgItem.Rows[i].Cells["orderid"].Value.ToString();
                    objCharge.AttachOrderBaseNum = 0;

                    objCharge.SPEC_VCHR = dr["itemspec_vchr"].ToString();

                    // The flag goes through decimal first, so an empty cell becomes 0.
                    objCharge.PutMedicineFlag = int.Parse(jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.dtgItem.Rows[i].Cells["putmedicineflag"].Value).ToString());
                    objCharge.CHARGEDOCTORID_CHR = m_objViewer.dtgItem.Rows[i].Cells["applydoctorid"].Value.ToString();
                    objCharge.CHARGEDOCTOR_VCHR = m_objViewer.dtgItem.Rows[i].Cells["colChargeDoctorName"].Value.ToString();
                    objCharge.CHARGEDOCTORGROUPID_CHR = m_objViewer.LoginInfo.m_strGroupID;
                    if (m_objViewer.dtgItem.Rows[i].Cells["rlje"].Value != null && !string.IsNullOrEmpty(m_objViewer.dtgItem.Rows[i].Cells["rlje"].Value.ToString()))
                    {
                        objCharge.m_dblTotalDiffMoney = double.Parse(m_objViewer.dtgItem.Rows[i].Cells["rlje"].Value.ToString());
                    }
                    else
                    {
                        objCharge.m_dblTotalDiffMoney = 0;
                    }
                }
                else
                {
                    objCharge.PatientID = dr["patientid_chr"].ToString();
                    objCharge.RegisterID = dr["registerid_chr"].ToString();
                    objCharge.ClacArea = m_objViewer.dtgItem.Rows[i].Cells["execareaid"].Value.ToString();

                    objCharge.CreateArea = dr["createarea_chr"].ToString();
                    // Stored dates are re-read as DateTime and written back in the same text
                    // format as new rows.
                    objCharge.CreateDat = Convert.ToDateTime(dr["create_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                    objCharge.CalcCateID = dr["calccateid_chr"].ToString();		//计价类型（核算分类）
                    objCharge.InvCateID = dr["invcateid_chr"].ToString();		//发票类型

                    objCharge.ChargeItemID = dr["chargeitemid_chr"].ToString();	//收费项目id
                    objCharge.ChargeItemName = dr["chargeitemname_chr"].ToString();

                    objCharge.Unit = dr["unit_vchr"].ToString();

                    //--优惠
                    if (dvshow.Count > 0)
                    {
                        dvshow.RowFilter = "itemid_chr='" + dr["chargeitemid_chr"].ToString().Trim() + "'";
                        String hdiscount_dec = dvshow.ToTable().Rows[0]["hdiscount_dec"].ToString();
                        if (string.IsNullOrEmpty(hdiscount_dec))
                        {
                            decDiscount = 1;
                        }
                        else
                        {
                            decDiscount = Convert.ToDecimal(hdiscount_dec) / 100;
                        }
                        dvshow.RowFilter = "1=1";
                        hdiscount_dec = null;
                    }
                    else
                    {
                        decDiscount = 1;
                    }
                    // For loaded rows the stored unit price is kept; the factor found above only
                    // decides the discount flag below.
                    objCharge.UnitPrice = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["unitprice_dec"]);

                    objCharge.Amount = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.dtgItem.Rows[i].Cells["amount"].Value);
                    objCharge.Discount = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["discount_dec"]);

                    objCharge.Ismepay = 0;
                    objCharge.Des = "";
                    objCharge.CreateType = 4;	//补录入
                    objCharge.Creator = dr["creator_chr"].ToString();
                    objCharge.Operator = dr["operator_chr"].ToString();
                    objCharge.PStatus = 0;
                    objCharge.Activator = dr["activator_chr"].ToString();
                    objCharge.ActivateType = 2;	//医生


                    objCharge.IsRich = int.Parse(dr["isrich_int"].ToString());	//收费类型：0.非贵重费用;1.贵重费用
                    objCharge.CurAreaID = dr["curareaid_chr"].ToString();
                    objCharge.CurBedID = dr["curbedid_chr"].ToString();

                    objCharge.DoctorID = dr["doctorid_chr"].ToString();
                    objCharge.Doctor = dr["doctor_vchr"].ToString();
                    objCharge.DoctorGroupID = dr["doctorgroupid_chr"].ToString();
                    objCharge.NeedConfirm = 0;	//病人费用确认
                    objCharge.ActiveDat = Convert.ToDateTime(dr["chargeactive_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                    objCharge.TotalMoney_dec = jalmeDor.Pub.Utility.clsCommon.Round(objCharge.UnitPrice * objCharge.Amount, 2);
                    objCharge.AcctMoney_dec = objCharge.TotalMoney_dec
                                    - jalmeDor.Pub.Utility.clsCommon.Round((objCharge.UnitPrice * objCharge.Amount
                                    * objCharge.Discount / 100), 2);
                    objCharge.AttachOrderID = dr["attachorderid_vchr"].ToString();
                    objCharge.AttachOrderBaseNum = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["attachorderbasenum_dec"]);

                    objCharge.SPEC_VCHR = dr["spec_vchr"].ToString();

                    objCharge.PutMedicineFlag = int.Parse(dr["putmedicineflag_int"].ToString());
                    objCharge.CHARGEDOCTORID_CHR = dr["chargedoctorid_chr"].ToString();
                    objCharge.CHARGEDOCTOR_VCHR = dr["chargedoctor_vchr"].ToString();
                    objCharge.CHARGEDOCTORGROUPID_CHR = dr["chargedoctorgroupid_chr"].ToString();

                    if (!string.IsNullOrEmpty(dr["totaldiffcostmoney_dec"].ToString()))
                    {
                        objCharge.m_dblTotalDiffMoney = double.Parse(dr["totaldiffcostmoney_dec"].ToString());
                    }
                    else
                    {
                        objCharge.m_dblTotalDiffMoney = 0;
                    }

                }
                // A factor below 1 marks the charge as discounted, with NEWDISCOUNT_DEC 100.
                if (decDiscount < 1)
                {
                    objCharge.m_intDiscountFlag = 1;
                    objCharge.NEWDISCOUNT_DEC = 100;
                }
                arrChargeEntity.Add(objCharge);
            }

            //--判断是否会出现划价最后结算出现待确认费用问题
            Dictionary<string, List<string>> dicItemArr = new Dictionary<string, List<string>>();
            Dictionary<string, List<jalmeDor.Ipd.ValueObject.clsDsStorageVO>> dtbNotGross = null;
            Dictionary<string, jalmeDor.Ipd.ValueObject.clsMedChange_VO> dtbGrossInfo = null;
            DataTable dtbDrugMat = null;
            string strItemID = string.Empty;
            string strExecArea = string.Empty;
            List<string> dtbItem = null;
            // Source item ids are grouped per execution area under the key "*" + area id, without
            // duplicates. Example: rows (A, X), (A, X) and (B, Y) give "*A" → [X] and "*B" → [Y].
            for (int i = 0; i < arrChargeEntity.Count; i++)
            {
                clsBihPatientCharge_VO objTmp = arrChargeEntity[i] as clsBihPatientCharge_VO;
                strItemID = objTmp.m_strITEMSRCID_VCHR;
                strExecArea = objTmp.ClacArea;
                if (dicItemArr.ContainsKey("*" + strExecArea))
                {
                    dtbItem = dicItemArr["*" + strExecArea];
                    if (!dtbItem.Contains(strItemID))
                    {
                        dtbItem.Add(strItemID);
                    }
                }
                else
                {
                    List<string> p_arr = new List<string>();
                    p_arr.Add(strItemID);
                    dicItemArr.Add("*" + strExecArea, p_arr);
                }
            }
            // The result code of the stock check is not tested; its dtbNotGross output goes
            // straight into the save call.
            long lngRes = objSvc.m_lngCheckMediniceGross(dicItemArr, 1, ref dtbNotGross, ref dtbGrossInfo, ref dtbDrugMat);

            string strErrorMessage = string.Empty;		//保存错误信息
            // Execution type 9; on success the service puts the record id into CurrOrderID, and on
            // failure it may leave its text in strErrorMessage.
            long lResult = this.objSvc.m_lngGeMaterialByDir(dtbNotGross, arrOrderEntity, arrChargeEntity, 9, ref this.CurrOrderID, ref strErrorMessage);	//补录执行

            if (lResult > 0)
            {
                // After success the tree is reloaded and the record is marked uncommitted, so the
                // Commit button becomes usable.
                this.m_mthLoadHistory(1);
                this.CurrOrderStatus = 0;	//未提交的状态。
                m_objViewer.btnNew_Click(null, null);

                m_objViewer.btnCommit.Enabled = true;	//恢复提交按钮

                this.IsModify = false;
            }
            else
            {
                // -2 has its own message; other failures show the service text or a generic one.
                if (lResult == -2)
                {
                    MessageBox.Show("保存数据失败，耗材库存回退的数量超过已经开出的数量。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                else if (string.IsNullOrEmpty(strErrorMessage))
                {
                    MessageBox.Show("保存数据失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(strErrorMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Commits only through a fresh save: if m_blnSave refuses, nothing is committed, and a
        /// record whose status is 1 stops here. The Scope text goes through int.Parse, so it must
        /// be a number.
        /// </summary>
        public void m_mthCommit()
        {
            if (!m_objViewer.btnCommit.Enabled)
            {
                return;
            }

            if (!this.m_blnSave())
            {
                return;
            }

            if (CurrOrderID == "" || CurrOrderStatus == 1)
            {
                return;
            }

            // The save above has already happened, so answering No leaves the record saved but not
            // committed.
            if (MessageBox.Show("【提交】后将不能再更改所录项目，是否继续提交操作？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // -1000 and -999 are the two refusal codes with their own messages.
            long lngres = objSvc.m_lngCommitPatchCharge(CurrOrderID, m_objViewer.ucPatientInfo.RegisterID, m_objViewer.LoginInfo.m_strEmpID, int.Parse(m_objViewer.Scope), m_blnCheckStatus);

            if (lngres > 0)
            {
                // On success the patient is re-read and the history tree reloaded.
                m_objViewer.ucPatientInfo.m_mthShortCurFind(m_objViewer.ucPatientInfo.RegisterID);

                this.m_mthLoadHistory(1);
                m_objViewer.btnNew_Click(null, null);
            }
            else if (lngres == -1000) //病人已经出院结算了
            {
                MessageBox.Show("病人已出院结算，不能再补录费用！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (lngres == -999)
            {
                MessageBox.Show(this.m_objViewer
                        , "对不起，当前病人已预出院离床，不能进行补记帐操作！"
                        , "系统提示"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("提交数据失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Refills the grids with one saved record from dtSource. In mode 1 the record's orders are
        /// fetched first, and when none come back dtgItem is shown instead. Charge rows get flag
        /// "1", which m_blnSave and m_mthDelItem read as loaded rows.
        /// </summary>
        public void m_mthShowHistory(string OrderID)
        {
            if (dtSource == null || dtSource.Rows.Count == 0)
            {
                return;
            }

            m_objViewer.dtgItem.Rows.Clear();
            m_objViewer.dtgOrder.Rows.Clear();
            m_objViewer.dtgOrderItem.Rows.Clear();
            decimal decTotal = 0;
            if (ItemInputMode == 1)
            {
                m_objViewer.dtgItem.Visible = false;

                DataTable dtb = null;

                // The flag passed is true only for galleto, which also gets the dosage columns
                // below.
                long lngRes = objSvc.m_lngGetmaterial(OrderID, ref dtb, (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.galleto));

                if (lngRes > 0)
                {
                    for (int i = 0; i < dtb.Rows.Count; i++)
                    {
                        System.Data.DataRow dr = dtb.Rows[i];

                        string[] TmpValues;

                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.galleto)
                        {
                            TmpValues = new string[]{
                                                    Convert.ToString(i + 1),
                                                    dr["orderdicname_vchr"].ToString().Trim(),
                                                    dr["attachorderid_vchr"].ToString(),
                                                    "1"};
                        }
                        else
                        {
                            TmpValues = new string[]{
                                                    Convert.ToString(i + 1),
                                                    dr["orderdicname_vchr"].ToString().Trim(),
                                                    dr["attachorderid_vchr"].ToString(),
                                                    "1",
                                                    dr["dosage_dec"].ToString(),
                                                    dr["dosageunit_chr"].ToString(),
                                                    dr["dosetypeid_chr"].ToString(),
                                                    dr["usagename_vchr"].ToString(),
                                                    dr["execfreqid_chr"].ToString(),
                                                    dr["freqname_chr"].ToString(),
                                                    dr["qty_dec"].ToString(),
                                                    dr["unit_vchr"].ToString()};
                        }

                        int index = m_objViewer.dtgOrder.Rows.Add(TmpValues);
                        m_objViewer.dtgOrder.Rows[index].Tag = dr;

                    }
                    if (m_objViewer.dtgOrder.Rows.Count > 0)
                    {
                        m_objViewer.dtgOrder.Rows[0].Selected = false;
                    }
                    else
                    {
                        m_objViewer.dtgItem.Visible = true;
                        m_objViewer.dtgItem.BringToFront();
                    }
                }

            }

            DataRow[] dr1;
            // Rows are matched by orderid_chr text inside a filter expression.
            dr1 = this.dtSource.Select("orderid_chr = '" + OrderID + "'");
            for (int i = 0; i < dr1.Length; i++)
            {
                System.Data.DataRow dr = dr1[i];

                // 24 values; index 23 holds the charge item id, and 16 and 18 to 22 stay null.
                string[] tmpValues = new string[24];
                tmpValues[0] = Convert.ToString(i + 1);
                tmpValues[1] = dr["execarea"].ToString().Trim();
                tmpValues[2] = dr["itemcode_vchr"].ToString().Trim();
                tmpValues[3] = dr["chargeitemname_chr"].ToString().Trim();
                tmpValues[4] = dr["itemspec_vchr"].ToString().Trim();
                tmpValues[5] = dr["unit_vchr"].ToString().Trim();
                tmpValues[6] = dr["amount_dec"].ToString().Trim();
                tmpValues[7] = dr["unitprice_dec"].ToString().Trim();
                tmpValues[8] = Convert.ToDecimal(dr["totalmoney_dec"]).ToString("0.00");
                tmpValues[9] = dr["precent_dec"].ToString();
                // Column 10 is the total minus acctmoney_dec; 54.00 and 10.80 give 43.20.
                tmpValues[10] = Convert.ToDecimal(jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["totalmoney_dec"])
                         - jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["acctmoney_dec"])).ToString("0.00");
                tmpValues[11] = dr["creatorname"].ToString().Trim();
                tmpValues[12] = dr["createarea_chr"].ToString();
                tmpValues[13] = m_objViewer.LoginInfo.m_strEmpID;
                tmpValues[14] = dr["clacarea_chr"].ToString();
                tmpValues[15] = "1";
                tmpValues[17] = dr["attachorderid_vchr"].ToString();
                tmpValues[23] = dr["chargeitemid_chr"].ToString();
                int j = m_objViewer.dtgItem.Rows.Add(tmpValues);
                m_objViewer.dtgItem.Rows[j].Tag = dr;
                m_objViewer.dtgItem.Rows[j].Selected = true;
                m_objViewer.CurrRowNo = j;
                decTotal = decTotal + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dr["totalmoney_dec"]);

                // Every second row (2nd, 4th, and so on) gets the custom back colour.
                if (System.Math.IEEERemainder(Convert.ToDouble(i + 1), 2) == 0)
                {
                    m_objViewer.dtgItem.Rows[j].DefaultCellStyle.BackColor = jalmeDor.Ipd.Base.Gui.clsBIHPublic.CustomBackColor;
                }

            }
            // The label changes only when the sum is nonzero.
            if (decTotal != 0)
            {
                m_objViewer.lblAllTotal.Text = decTotal.ToString("0.00");
                m_objViewer.lblAllTotal.Tag = decTotal.ToString("0.00");
            }

            // The first order's charge rows are copied into dtgOrderItem, and the first row of
            // each grid is selected.
            if (m_objViewer.dtgOrder.Rows.Count > 0)
            {
                m_mthShowOrderEntry(m_objViewer.dtgOrder.Rows[0].Cells["attachorderid"].Value.ToString());

                m_objViewer.dtgOrder.Rows[0].Selected = true;

                m_objViewer.dtgOrderItem.Rows[0].Selected = true;
            }
        }


        /// <summary>
        /// Edits one row's amount and execution area in frmAidEditItem, re-checks a negative amount
        /// against the role rights, then recomputes that row and, in mode 1, the matching dtgItem
        /// and dtgOrder cells. The grand total is rebuilt at the end even when the dialog is
        /// cancelled.
        /// </summary>
        public void m_mthModify(int row)
        {
            jalmeDor.Ipd.ValueObject.clsParmItem_VO p_objParmItem = new jalmeDor.Ipd.ValueObject.clsParmItem_VO();	//从数据层拿的一些数据
            System.Windows.Forms.DataGridView p_dgrTmp = null;
            if (ItemInputMode == 0)
            {
                p_dgrTmp = this.m_objViewer.dtgItem;
                colSuffix = "";
            }
            else if (ItemInputMode == 1)
            {
                p_dgrTmp = this.m_objViewer.dtgOrderItem;
                colSuffix = "1";
            }

            p_objParmItem.ItemCode = p_dgrTmp.Rows[row].Cells["itemcode" + colSuffix].Value.ToString();
            p_objParmItem.ItemName = p_dgrTmp.Rows[row].Cells["itemname" + colSuffix].Value.ToString();
            p_objParmItem.ItemAmout = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(p_dgrTmp.Rows[row].Cells["amount" + colSuffix].Value);
            p_objParmItem.DeptID = p_dgrTmp.Rows[row].Cells["execareaid" + colSuffix].Value.ToString();
            p_objParmItem.DeptName = p_dgrTmp.Rows[row].Cells["execarea" + colSuffix].Value.ToString();

            string invocat = p_dgrTmp.Rows[row].Cells["invocat" + colSuffix].Value.ToString();
            // The dialog edits p_objParmItem by ref, and its fields are read back on OK.
            jalmeDor.Ipd.Charge.Assist.frmAidEditItem objfrmTmp = new jalmeDor.Ipd.Charge.Assist.frmAidEditItem(ref p_objParmItem);
            if (objfrmTmp.ShowDialog() == DialogResult.OK)
            {
                string strTempMsg = string.Empty;
                // Same role and service checks as m_mthAddItem, with 0 passed as the item type.
                if (p_objParmItem.ItemAmout < 0)
                {
                    DataRow Dr = p_dgrTmp.Rows[row].Tag as DataRow;
                    if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue
                        ("0020",
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(Dr["itemipinvtype_chr"].ToString().Trim()))
                    {//表示药品
                        if (IsAllowPatchNegativeMed)
                        {
                            if (!this.m_blnCheckPatchNegative(Dr, p_objParmItem.ItemAmout, 0, out strTempMsg))
                            {
                                if (string.IsNullOrEmpty(strTempMsg))
                                {
                                    MessageBox.Show("项目输入的数量大于开药的数量，请核实再进行补录。", "系统提示",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show(strTempMsg, "系统提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("对不起，您没有权限对药品进行负数冲帐。\r\n\r\n请重新输入数量。", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        if (IsAllowPatchNegativeNoMed)
                        {
                            if (!this.m_blnCheckPatchNegative(Dr, p_objParmItem.ItemAmout, 0, out strTempMsg))
                            {
                                if (string.IsNullOrEmpty(strTempMsg))
                                {
                                    MessageBox.Show("项目输入的数量大于开药的数量，请核实再进行补录。", "系统提示",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show(strTempMsg, "系统提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("对不起，您没有权限对收费项目进行负数冲帐。\r\n\r\n请重新输入数量。", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }


                p_dgrTmp.Rows[row].Cells["amount" + colSuffix].Value = p_objParmItem.ItemAmout;

                p_dgrTmp.Rows[row].Cells["execareaid" + colSuffix].Value = p_objParmItem.DeptID;
                p_dgrTmp.Rows[row].Cells["execarea" + colSuffix].Value = p_objParmItem.DeptName;

                // total = price × amount and sbtotal = total × scale / 100. Example: 12.50 × 4
                // with scale 80 gives 50.00 and 40.00.
                decimal decTemp = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(p_dgrTmp.Rows[row].Cells["price" + colSuffix].Value)
                    * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(p_dgrTmp.Rows[row].Cells["amount" + colSuffix].Value);
                p_dgrTmp.Rows[row].Cells["total" + colSuffix].Value = decTemp.ToString("0.00");

                p_dgrTmp.Rows[row].Cells["sbtotal" + colSuffix].Value
                    = Convert.ToDecimal(decTemp
                    * jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(p_dgrTmp.Rows[row].Cells["scale" + colSuffix].Value)
                    / 100).ToString("0.00");

                if (ItemInputMode == 1)
                {//修改诊疗项目时，同步收费项目
                    // The first dtgItem row with the same code and order key gets the new amount,
                    // area and totals.
                    for (int i = 0; i < m_objViewer.dtgItem.Rows.Count; i++)
                    {
                        if (m_objViewer.dtgItem.Rows[i].Cells["itemcode"].Value.ToString().Trim()
                            == p_dgrTmp.Rows[row].Cells["itemcode" + colSuffix].Value.ToString().Trim()
                            && m_objViewer.dtgItem.Rows[i].Cells["orderid"].Value.ToString().Trim()
                            == p_dgrTmp.Rows[row].Cells["orderid" + colSuffix].Value.ToString().Trim()
                            )
                        {
                            m_objViewer.dtgItem.Rows[i].Cells["amount"].Value = p_objParmItem.ItemAmout;
                            m_objViewer.dtgItem.Rows[i].Cells["execareaid"].Value = p_objParmItem.DeptID;
                            m_objViewer.dtgItem.Rows[i].Cells["execarea"].Value = p_objParmItem.DeptName;
                            m_objViewer.dtgItem.Rows[i].Cells["total"].Value = p_dgrTmp.Rows[row].Cells["total" + colSuffix].Value;
                            m_objViewer.dtgItem.Rows[i].Cells["sbtotal"].Value = p_dgrTmp.Rows[row].Cells["sbtotal" + colSuffix].Value;
                            break;
                        }
                    }
                    // The order row is found by its name column and key, and its quantity is set
                    // to the new amount.
                    for (int j = 0; j < m_objViewer.dtgOrder.Rows.Count; j++)
                    {
                        if (m_objViewer.dtgOrder.Rows[j].Cells["dataGridViewTextBoxColumn4"].Value.ToString().Trim()
                            == p_dgrTmp.Rows[row].Cells["itemname" + colSuffix].Value.ToString().Trim()
                            && m_objViewer.dtgOrder.Rows[j].Cells["attachorderid"].Value.ToString().Trim()
                            == p_dgrTmp.Rows[row].Cells["orderid" + colSuffix].Value.ToString().Trim()
                            )
                        {
                            m_objViewer.dtgOrder.Rows[j].Cells["qty_dec"].Value = p_dgrTmp.Rows[row].Cells["amount" + colSuffix].Value;
                            break;
                        }
                    }
                }

            }

            // Text and Tag both get the before-percent sum of the total column.
            decimal decAllTotal = 0;
            for (int i = 0; i < m_objViewer.dtgItem.Rows.Count; i++)
            {
                decAllTotal = decAllTotal + jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(m_objViewer.dtgItem.Rows[i].Cells["total"].Value);
            }
            m_objViewer.lblAllTotal.Text = decAllTotal.ToString("0.00");
            m_objViewer.lblAllTotal.Tag = decAllTotal.ToString("0.00");
        }


        /// <summary>
        /// For a drug whose isanaesthesia_chr or ischlorpromazine_chr is "T", builds a print object
        /// from the selected rows of dtgOrderItem and dtgOrder and previews it through
        /// Opd.Print.Recipe.dll loaded by reflection. Both grids need a selected row. Any other
        /// item shows the "nothing to print" message, and an empty id does nothing.
        /// </summary>
        public void m_mthPrintCF(string strItemid)
        {
            if (!string.IsNullOrEmpty(strItemid))
            {
                bool blnFind = false;

                System.Data.DataTable dtbMedicine = null;
                long lResult = objSvc.m_getMedicineInfo(strItemid, ref dtbMedicine);
                if (lResult > 0 && dtbMedicine != null && dtbMedicine.Rows.Count > 0)
                {
                    if (dtbMedicine.Rows[0]["isanaesthesia_chr"].ToString() == "T"
                        || dtbMedicine.Rows[0]["ischlorpromazine_chr"].ToString() == "T")
                    {
                        jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO objPrint = new jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO();
                        jalmeDor.Opd.ValueObject.clsRecipeType_VO objRecipeTypeVo = new jalmeDor.Opd.ValueObject.clsRecipeType_VO();
                        objPrint.objinjectArr = new System.Collections.ArrayList();
                        objPrint.objPRDArr = new System.Collections.ArrayList();

                        //--组要素---
                        jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDVOTem = new jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO();
                        objPRDVOTem.m_strChargeName = m_objViewer.dtgOrderItem.SelectedRows[0].Cells["itemname1"].Value.ToString();
                        objPRDVOTem.m_strPrice = m_objViewer.dtgOrderItem.SelectedRows[0].Cells["price1"].Value.ToString();
                        objPRDVOTem.m_strRowNo = "补记账";
                        objPRDVOTem.m_strCount = m_objViewer.dtgOrderItem.SelectedRows[0].Cells["amount1"].Value.ToString();
                        objPRDVOTem.m_strUnit = m_objViewer.dtgOrderItem.SelectedRows[0].Cells["unit1"].Value.ToString();
                        objPRDVOTem.m_strSpec = m_objViewer.dtgOrderItem.SelectedRows[0].Cells["standard1"].Value.ToString();
                        objPRDVOTem.m_strDosage = m_objViewer.dtgOrder.SelectedRows[0].Cells["dosage_dec2"].Value.ToString()
                            + m_objViewer.dtgOrder.SelectedRows[0].Cells["dosageunit_chr2"].Value.ToString();
                        objPRDVOTem.m_strUsage = m_objViewer.dtgOrder.SelectedRows[0].Cells["dosetypename2"].Value.ToString();
                        objPRDVOTem.m_strFrequency = m_objViewer.dtgOrder.SelectedRows[0].Cells["execfreqname2"].Value.ToString();
                        objPrint.objPRDArr.Add(objPRDVOTem);

                        objPrint.m_strCardID = m_objViewer.ucPatientInfo.BihPatient_VO.Zyh;
                        objPrint.m_strPatientName = m_objViewer.ucPatientInfo.BihPatient_VO.Name;
                        objPrint.m_strSex = m_objViewer.ucPatientInfo.BihPatient_VO.Sex;
                        objPrint.m_strAge = m_objViewer.ucPatientInfo.BihPatient_VO.Age;
                        objPrint.m_strPatientType = m_objViewer.ucPatientInfo.BihPatient_VO.Fee;
                        objPrint.m_strPrintDate = System.DateTime.Now.ToString("yyyy年MM月dd日");
                        objPrint.m_strdiagnose = m_objViewer.ucPatientInfo.BihPatient_VO.Diagnose;
                        objPrint.m_strRecipeID = "";

                        System.Data.DataTable dt = new System.Data.DataTable();
                        // Address, phone and card fields come from the patient's basic info when a
                        // row is found; otherwise they are empty.
                        long lngRes = objSvc.m_lngGetBasicInfo(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, ref dt);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            objPrint.m_strAddress = dt.Rows[0]["homeaddress_vchr"].ToString();
                            objPrint.m_strPhotoNo = dt.Rows[0]["homephone_vchr"].ToString();
                            objPrint.m_strIDcardno = dt.Rows[0]["idcard_chr"].ToString();
                            objPrint.m_strGOVCARD = dt.Rows[0]["govcard_chr"].ToString();
                            objPrint.m_strINSURANCEID = "";
                        }
                        else
                        {
                            objPrint.m_strAddress = "";
                            objPrint.m_strPhotoNo = "";
                            objPrint.m_strIDcardno = "";
                            objPrint.m_strGOVCARD = "";
                            objPrint.m_strINSURANCEID = "";
                        }
                        objPrint.m_strDiagDrName = m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName;
                        objPrint.m_strDiagDeptID = m_objViewer.ucPatientInfo.BihPatient_VO.AreaName + "/"
                            + m_objViewer.ucPatientInfo.BihPatient_VO.BedNO;

                        objPrint.m_strRecordEmpID = m_objViewer.LoginInfo.m_strEmpNo;

                        // The recipe type name is fixed for this print.
                        objRecipeTypeVo.TYPENAME_VCHR = "麻、精一";

                        if (objPrint != null && objRecipeTypeVo != null && objPrint.objPRDArr.Count > 0)
                        {
                            // The printer class is created by name and called late-bound, so a
                            // missing method or a wrong argument type only shows up at run time.
                            System.Reflection.Assembly asmRepDll1 = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Opd.Print.Recipe.dll");
                            dynamic objRpt = asmRepDll1.CreateInstance("jalmeDor.Opd.Print.Recipe.clsRecipePrinter");

                            objRpt.m_mthPreview_ZY(objPrint, objRecipeTypeVo);

                            blnFind = true;
                        }
                    }
                }

                if (!blnFind)
                {
                    MessageBox.Show("对不起，没有可打印的 麻、精一 处方。\r\n\r\n请重新选择。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Copies the dtgItem rows whose order key equals AttatchOrderID into dtgOrderItem,
        /// numbering them from 1 and sharing the same DataRow Tag, so both grids point at one
        /// source row. Every second copied row is tinted.
        /// </summary>
        public void m_mthShowOrderEntry(string AttatchOrderID)
        {
            int j = 1;
            m_objViewer.dtgOrderItem.Rows.Clear();

            System.Data.DataRow dr = null;

            for (int i = 0; i < m_objViewer.dtgItem.Rows.Count; i++)
            {
                if (m_objViewer.dtgItem.Rows[i].Cells["orderid"].Value.ToString() == AttatchOrderID)
                {
                    string[] tmpValues = new string[23];
                    dr = m_objViewer.dtgItem.Rows[i].Tag as System.Data.DataRow;
                    tmpValues[0] = Convert.ToString(j.ToString());
                    tmpValues[1] = m_objViewer.dtgItem.Rows[i].Cells["execarea"].Value.ToString();
                    tmpValues[2] = m_objViewer.dtgItem.Rows[i].Cells["itemcode"].Value.ToString();
                    tmpValues[3] = m_objViewer.dtgItem.Rows[i].Cells["itemname"].Value.ToString();
                    tmpValues[4] = m_objViewer.dtgItem.Rows[i].Cells["standard"].Value.ToString();
                    tmpValues[5] = m_objViewer.dtgItem.Rows[i].Cells["unit"].Value.ToString();
                    tmpValues[6] = m_objViewer.dtgItem.Rows[i].Cells["amount"].Value.ToString();
                    tmpValues[7] = m_objViewer.dtgItem.Rows[i].Cells["price"].Value.ToString();
                    tmpValues[8] = m_objViewer.dtgItem.Rows[i].Cells["total"].Value.ToString();
                    tmpValues[9] = m_objViewer.dtgItem.Rows[i].Cells["scale"].Value.ToString();
                    tmpValues[10] = m_objViewer.dtgItem.Rows[i].Cells["sbtotal"].Value.ToString();

                    tmpValues[11] = m_objViewer.dtgItem.Rows[i].Cells["colCreator1"].Value.ToString();
                    tmpValues[12] = m_objViewer.dtgItem.Rows[i].Cells["applyareaid"].Value.ToString();
                    tmpValues[13] = m_objViewer.dtgItem.Rows[i].Cells["applydoctorid"].Value.ToString();
                    tmpValues[14] = m_objViewer.dtgItem.Rows[i].Cells["execareaid"].Value.ToString();
                    tmpValues[15] = m_objViewer.dtgItem.Rows[i].Cells["flag"].Value.ToString();
                    tmpValues[17] = m_objViewer.dtgItem.Rows[i].Cells["orderid"].Value.ToString();
                    tmpValues[18] = "";
                    tmpValues[19] = "";
                    tmpValues[20] = "";
                    // A null chargeitemid cell becomes "".
                    tmpValues[21] = m_objViewer.dtgItem.Rows[i].Cells["chargeitemid"].Value == null ? "" : m_objViewer.dtgItem.Rows[i].Cells["chargeitemid"].Value.ToString();
                    int index = m_objViewer.dtgOrderItem.Rows.Add(tmpValues);
                    m_objViewer.dtgOrderItem.Rows[index].Tag = m_objViewer.dtgItem.Rows[i].Tag;

                    if (System.Math.IEEERemainder(j, 2) == 0)
                    {
                        m_objViewer.dtgOrderItem.Rows[index].DefaultCellStyle.BackColor = jalmeDor.Ipd.Base.Gui.clsBIHPublic.CustomBackColor;
                    }

                    j++;
                }
            }

        }

        public void m_mthPrintOperateBillDet(string OrderID)
        {
            if (m_objViewer.dtgOrderItem.Rows.Count < 0)
            {
                return;
            }

            if (dtSource == null || dtSource.Rows.Count == 0)
            {
                return;
            }

            decimal decTotal = 0;
            System.Data.DataRow[] dr1;

            dr1 = this.dtSource.Select("orderid_chr = '" + OrderID + "'");

            if (decTotal != 0)
            {
                m_objViewer.lblAllTotal.Text = decTotal.ToString("0.00");
                m_objViewer.lblAllTotal.Tag = decTotal.ToString("0.00");
            }
        }

        /// <summary>
        /// 组合项目折扣
        /// </summary>
        private void m_mthLisDiscount(Dictionary<string, List<jalmeDor.Ipd.ValueObject.clsLisDiscount_VO>> p_gdicLisDiscount,
            out Dictionary<string, decimal> p_gdicNewUnitPrice)
        {
            // Builds a new unit price per item for each group whose list holds more than
            // DiscountItemNus items; smaller groups are skipped. The key of the result is the
            // group key followed by the item id. The totals decAllPrice and decCurrentPrice are
            // declared once, outside the loop over groups, and reset for each group.
            decimal decAllPrice = 0;
            decimal decCurrentPrice = 0;
            List<jalmeDor.Ipd.ValueObject.clsLisDiscount_VO> dtmTem = null;
            p_gdicNewUnitPrice = new Dictionary<string, decimal>();
            foreach (string strLisType in p_gdicLisDiscount.Keys)
            {
                dtmTem = p_gdicLisDiscount[strLisType];

                if (dtmTem.Count <= this.DiscountItemNus)
                {
                    continue;
                }
                decAllPrice = 0;
                decCurrentPrice = 0;
                foreach (jalmeDor.Ipd.ValueObject.clsLisDiscount_VO objTem in dtmTem)
                {
                    decAllPrice += objTem.m_dclUnitPrice;
                }

                // The last item takes what is left, so the new prices add up to exactly
                // DiscountScale percent of the group sum. Example (ignoring the group-size test)
                // with scale 80 and prices 10, 20, 31: 8.00 and 16.00, then 48.80 - 24.00 = 24.80.
                // An item id repeated within one group makes Add throw.
                int count = dtmTem.Count - 1;
                for (int i = 0; i < count; i++)
                {
                    decCurrentPrice += dtmTem[i].m_dclUnitPrice * this.DiscountScale / 100;
                    p_gdicNewUnitPrice.Add(strLisType + dtmTem[i].m_strItemID, dtmTem[i].m_dclUnitPrice * this.DiscountScale / 100);
                }
                p_gdicNewUnitPrice.Add(strLisType + dtmTem[count].m_strItemID, (decAllPrice * this.DiscountScale / 100) - decCurrentPrice);

            }
        }

        private DataTable dtbInsChargeItme = null;
        private string strInsPayTypeID = null;
        /// <summary>
        /// The table is fetched on the first call and again whenever the shown patient's pay type
        /// changes. Other calls return 1 and a view of the same cached table. Callers
        /// filter this shared DefaultView and must set RowFilter back to "1=1" when done.
        /// </summary>
        public long m_lngYBItemDiscount(out DataView dvInsChargeItme)
        {
            long lngRes = 1;
            dvInsChargeItme = null;
            string strPayTypeID = this.m_objViewer.ucPatientInfo.BihPatient_VO.PayTypeID;
            // The table is fetched again when the pay type differs from the one it was last
            // fetched for; a failed fetch leaves strInsPayTypeID unchanged, so the next call tries
            // again.
            if (this.dtbInsChargeItme == null || this.strInsPayTypeID != strPayTypeID)
            {
                lngRes = this.objSvc.m_lngGetInsChargeitem(strPayTypeID, ref this.dtbInsChargeItme);
                if (lngRes > 0)
                {
                    this.strInsPayTypeID = strPayTypeID;
                }
            }
            // Every caller gets the same DefaultView of the cached table.
            dvInsChargeItme = this.dtbInsChargeItme.DefaultView;
            return lngRes;
        }


        /// <summary>
        /// Reflash 1 re-reads dtSource from the service; any other value rebuilds it from the
        /// patient control's day-account detail, keeping only supplementary rows and adding creator
        /// names, groups and use scopes.
        /// </summary>
        public void m_mthInitDataSource(int p_intReflash)
        {
            string[] strColName;

            if (p_intReflash == 1)
            {     //从数据库中取
                long lngRes = objSvc.m_lngGetMaterialOfSupplement(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, ref this.dtSource);
            }
            else
            {
                DataView dtv;
                dtv = m_objViewer.ucPatientInfo.dtDayAccountDetial.DefaultView;
                // The filter is set on the shared DefaultView of the patient control's table.
                dtv.RowFilter = "activatetype_int = 2 and status_int = 1 and attachorderid_vchr is not null and orderexectype_int = 9";  //补录执行
                strColName = new string[]{
                                                "pchargeid_chr","patientid_chr","registerid_chr","active_dat","orderid_chr",
                                                "orderexectype_int","orderexecid_chr","clacarea_chr","createarea_chr","calccateid_chr",
                                                "invcateid_chr","chargeitemid_chr","chargeitemname_chr","unit_vchr","unitprice_dec",
                                                "amount_dec","discount_dec","ismepay_int","des_vchr","createtype_int",
                                                "creator_chr","create_dat","operator_chr","modify_dat","deactivator_chr",
                                                "deactivate_dat","status_int","pstatus_int","chearaccount_dat","dayaccountid_chr",
                                                "paymoneyid_chr","activator_chr","activatetype_int","isrich_int","isconfirmrefundment",
                                                "refundmentchecker","refundmentdate","bmstatus_int","curareaid_chr","curbedid_chr",
                                                "doctorid_chr","doctor_vchr","doctorgroupid_chr","needconfirm_int","confirmerid_chr",
                                                "confirmer_vchr","confirm_dat","chargeactive_dat","insuracedesc_vchr","spec_vchr",
                                                "totalmoney_dec","acctmoney_dec","patientnurse_int","newdiscount_dec","attachorderid_vchr",
                                                "attachorderbasenum_dec","putmedicineflag_int","chargedoctorid_chr","chargedoctor_vchr","pchargeidorg_chr",
                                                "discountflag", "execarea", "itemcode_vchr", "ybcode", "precent_dec", "itemopcode_chr",
                                                "itempycode_chr", "sortcode_int", "createarea", "ybname", "ipinvoname","newtotalmny"
                                            };

                // ToTable with distinct false keeps every filtered row but only the listed
                // columns; the renames below give the table the itemspec_vchr name that
                // m_mthShowHistory reads.
                DataTable dtbTem = dtv.ToTable("dtSource", false, strColName);//--已经有了发票类型
                dtbTem.Columns["ipinvoname"].ColumnName = "typename_vchr";
                dtbTem.Columns["newtotalmny"].ColumnName = "totalmony";
                dtbTem.Columns["spec_vchr"].ColumnName = "itemspec_vchr";
                dtv = dtbTem.DefaultView;

                //--获取过滤数据
                strColName = new string[] { "creator_chr" };
                // distinct true yields each creator id, and below each order id, once for the
                // single batched lookup.
                DataTable dtbCreaterTem = dtv.ToTable("dtTmp", true, strColName);
                List<string> arrEmpID = new List<string>(dtbCreaterTem.Rows.Count);
                foreach (DataRow objRow in dtbCreaterTem.Rows)
                {
                    arrEmpID.Add(objRow["creator_chr"].ToString());
                }
                strColName = new string[] { "orderid_chr" };
                dtbCreaterTem = dtv.ToTable("dtTmp", true, strColName);
                List<string> arrOrderID = new List<string>(dtbCreaterTem.Rows.Count);
                foreach (DataRow objRow in dtbCreaterTem.Rows)
                {
                    arrOrderID.Add(objRow["orderid_chr"].ToString());
                }

                //------------
                DataTable dtbEmpNameGroup = null;
                DataTable dtbUseScope = null;
                jalmeDor.Ipd.Charge.Assist.clsDcl_Charge objSvcTem = new jalmeDor.Ipd.Charge.Assist.clsDcl_Charge();
                long lngRes = objSvcTem.m_lngGetPatchSubInfo(arrEmpID, arrOrderID, ref dtbEmpNameGroup, ref dtbUseScope);

                dtbTem.Columns.AddRange(new DataColumn[]{
                                          new DataColumn("chargedoctorgroupid_chr", typeof(string)),
                                          new DataColumn("creatorname", typeof(string)),
                                          new DataColumn("usescope_int", typeof(decimal)),
                                          new DataColumn("chargetotalsum", typeof(decimal)),
                                          new DataColumn("executetype_int", typeof(string))
                                         });

                // A primary key on empid_chr is what lets Rows.Find work below.
                dtbEmpNameGroup.PrimaryKey = new DataColumn[] { dtbEmpNameGroup.Columns["empid_chr"] };

                //--初始化数据
                DataRow dtbRow = null;
                DataRow[] arrRow = null;
                DataRow dtbRowTmp = null;
                int intLen = dtbTem.Rows.Count;
                for (int i = 0; i < intLen; i++)
                {
                    dtbRow = dtbTem.Rows[i];
                    // Rows whose creator has no match keep DBNull name and group.
                    dtbRowTmp = dtbEmpNameGroup.Rows.Find(dtbRow["creator_chr"].ToString());
                    if (dtbRowTmp != null)
                    {
                        dtbRow["creatorname"] = dtbRowTmp["lastname_vchr"];
                        dtbRow["chargedoctorgroupid_chr"] = dtbRowTmp["groupid_chr"];
                    }
                    // The use scope is matched by order id and charge item id; rows without a
                    // match keep DBNull.
                    arrRow = dtbUseScope.Select("orderid_chr = '" + dtbRow["orderid_chr"].ToString() + "' and itemid_chr = '" + dtbRow["chargeitemid_chr"].ToString() + "'");
                    if (arrRow != null && arrRow.Length > 0)
                    {
                        dtbRow["usescope_int"] = arrRow[0]["usescope_int"];
                    }
                }

                //--设置默认值
                dtbTem.Columns["chargetotalsum"].DefaultValue = 0;
                // Default values apply only to rows added later; existing rows keep DBNull in
                // these columns.
                dtbTem.Columns["executetype_int"].DefaultValue = "";

                // AcceptChanges marks the filled values as unchanged before the table replaces
                // dtSource.
                dtbTem.AcceptChanges();
                this.dtSource = dtbTem;
            }

        }

        /// <summary>
        /// Like m_mthShowOrderEntry but copies every dtgItem row, and also fills the category
        /// column 16.
        /// </summary>
        public void m_mthShowAllOrderEntry()
        {
            int j = 1;
            m_objViewer.dtgOrderItem.Rows.Clear();

            System.Data.DataRow dr = null;

            for (int i = 0; i < m_objViewer.dtgItem.Rows.Count; i++)
            {
                string[] tmpValues = new string[22];
                dr = m_objViewer.dtgItem.Rows[i].Tag as System.Data.DataRow;
                tmpValues[0] = Convert.ToString(j.ToString());
                tmpValues[1] = m_objViewer.dtgItem.Rows[i].Cells["execarea"].Value.ToString();
                tmpValues[2] = m_objViewer.dtgItem.Rows[i].Cells["itemcode"].Value.ToString();
                tmpValues[3] = m_objViewer.dtgItem.Rows[i].Cells["itemname"].Value.ToString();
                tmpValues[4] = m_objViewer.dtgItem.Rows[i].Cells["standard"].Value.ToString();
                tmpValues[5] = m_objViewer.dtgItem.Rows[i].Cells["unit"].Value.ToString();
                tmpValues[6] = m_objViewer.dtgItem.Rows[i].Cells["amount"].Value.ToString();
                tmpValues[7] = m_objViewer.dtgItem.Rows[i].Cells["price"].Value.ToString();
                tmpValues[8] = m_objViewer.dtgItem.Rows[i].Cells["total"].Value.ToString();
                tmpValues[9] = m_objViewer.dtgItem.Rows[i].Cells["scale"].Value.ToString();
                tmpValues[10] = m_objViewer.dtgItem.Rows[i].Cells["sbtotal"].Value.ToString();

                tmpValues[11] = m_objViewer.dtgItem.Rows[i].Cells["colCreator1"].Value.ToString();
                tmpValues[12] = m_objViewer.dtgItem.Rows[i].Cells["applyareaid"].Value.ToString();
                tmpValues[13] = m_objViewer.dtgItem.Rows[i].Cells["applydoctorid"].Value.ToString();
                tmpValues[14] = m_objViewer.dtgItem.Rows[i].Cells["execareaid"].Value.ToString();
                tmpValues[15] = m_objViewer.dtgItem.Rows[i].Cells["flag"].Value.ToString();
                tmpValues[16] = m_objViewer.dtgItem.Rows[i].Cells["invocat"].Value.ToString();
                tmpValues[17] = m_objViewer.dtgItem.Rows[i].Cells["orderid"].Value.ToString();
                tmpValues[18] = "";
                tmpValues[19] = "";
                tmpValues[20] = "";
                tmpValues[21] = m_objViewer.dtgItem.Rows[i].Cells["chargeitemid"].Value == null ? "" : m_objViewer.dtgItem.Rows[i].Cells["chargeitemid"].Value.ToString();
                int index = m_objViewer.dtgOrderItem.Rows.Add(tmpValues);
                m_objViewer.dtgOrderItem.Rows[index].Tag = m_objViewer.dtgItem.Rows[i].Tag;

                if (System.Math.IEEERemainder(j, 2) == 0)
                {
                    m_objViewer.dtgOrderItem.Rows[index].DefaultCellStyle.BackColor = jalmeDor.Ipd.Base.Gui.clsBIHPublic.CustomBackColor;
                }

                j++;
            }

        }

        /// <summary>
        /// 手术任务补录项目后，默认手术室
        /// </summary>
        private void m_mthSetSSSDefaultDept_Obdatix()
        {
            // Only for BelleTro, and only when the operation dept has both id and name. Ordering
            // and execution area are set to that dept.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.BelleTro))
            {
                // Clearing the doctor makes the user pick a surgery-room doctor; m_mthAddItem then
                // asks for one with the surgery wording.
                if (!string.IsNullOrEmpty(m_objViewer.m_strSSSDeptId) && !string.IsNullOrEmpty(m_objViewer.m_strSSSDeptName))
                {
                    m_objViewer.txtApplyArea.SelectedValue = m_objViewer.m_strSSSDeptId;
                    m_objViewer.txtApplyArea.SelectedText = m_objViewer.m_strSSSDeptName;
                    m_objViewer.txtExecArea.SelectedValue = m_objViewer.m_strSSSDeptId;
                    m_objViewer.txtExecArea.SelectedText = m_objViewer.m_strSSSDeptName;
                    m_objViewer.txtChargeDoctor.SelectedValue = "";
                    m_objViewer.txtChargeDoctor.SelectedText = "";
                }
            }
        }

        #endregion
    }
}
