using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pacs.ValueObject;
using Mkt.Tool.ValueObject;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 门诊收费业务类: the charge and settlement screens' controllers (clsCtl_OPCharge, clsCtl_OPReckoning) reach the
    /// middle tier (Opd.Charge.Svc) through it. No file of the tree held it; written from those callers. Each method
    /// creates the service proxy, adds the session's hjalriria ID and logs a failed call, as the other domain classes do.
    /// </summary>
    public class clsDcl_OPCharge : clsDomainController_Base
    {
        private static string HosID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        /// <summary>
        /// Runs one call on a new proxy of T; a failed connection is logged and gives the value the caller set before.
        /// </summary>
        internal static void m_mthCall<T>(Action<T> p_objCall) where T : class
        {
            try
            {
                p_objCall(clsServiceProxyFactory.Create<T>());
            }
            catch (Exception e)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件" + typeof(T).Name + "操作异常，" + e.Message);
            }
        }

        #region 查询
        public long m_mthGetDefaultItem(string p_strHjalririaId, out DataTable dt, string strPatientTypeID, string strRecipeflag, string strDuty, string strRecipeID, string strRegID, string p_strDiagDocId)
        {
            long lngRes = 0; DataTable dtRes = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_mthGetDefaultItem(p_strHjalririaId, out dtRes, strPatientTypeID, strRecipeflag, strDuty, strRecipeID, strRegID, p_strDiagDocId));
            dt = dtRes;
            return lngRes;
        }

        public string m_strGetTechnicalRank(string DoctID)
        {
            string strRes = "";
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => strRes = s.m_strGetTechnicalRank(DoctID, HosID));
            return strRes ?? "";
        }

        /// <summary>
        /// 门诊医生 (工号、姓名、科室)
        /// </summary>
        public long m_lngGetDoctor(out DataTable dtResult)
        {
            long lngRes = 0; DataTable dtRes = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetDoctor(HosID, out dtRes));
            dtResult = dtRes;
            return lngRes;
        }

        public long m_lngGetDoctor(string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = 0; DataTable dtRes = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetDoctor(p_strHjalririaID, out dtRes));
            dtResult = dtRes;
            return lngRes;
        }

        public long m_lngGetIntradayRegisterRecord(string p_strHjalririaId, string p_strPatientCardID, out DataTable dtbResult)
        {
            long lngRes = 0; DataTable dtRes = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetIntradayRegisterRecord(p_strHjalririaId, p_strPatientCardID, out dtRes));
            dtbResult = dtRes;
            return lngRes;
        }

        public long m_mthFindUsage(string ID, out DataTable dt)
        {
            long lngRes = 0; DataTable dtRes = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_mthFindUsage(objPrincipal, ID, HosID, out dtRes));
            dt = dtRes;
            return lngRes;
        }

        public long m_mthFindFrequency(string ID, out DataTable dt)
        {
            long lngRes = 0; DataTable dtRes = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_mthFindFrequency(objPrincipal, ID, HosID, out dtRes));
            dt = dtRes;
            return lngRes;
        }

        /// <summary>
        /// 病人当天最近的待收费处方: 处方号、状态、张数、诊断、明细与医嘱
        /// </summary>
        public long m_mthFindMaxRecipeNoByPatientID(string ID, out string strRecipeNo, out string strstatus, out int RecipeCount, out string strDiag,
                                                    out DataTable dt, out DataTable dtOrder, out bool blnDoctorCreate, out string p_strRegisterId)
        {
            long lngRes = 0;
            string no = "", status = "", diag = "", regId = ""; int count = 0; DataTable dtRes = null, dtOrd = null; bool doct = false;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_mthFindMaxRecipeNoByPatientID(HosID, ID, out no, out status, out count, out diag, out dtRes, out dtOrd, out doct, out regId));
            strRecipeNo = no; strstatus = status; RecipeCount = count; strDiag = diag; dt = dtRes; dtOrder = dtOrd; blnDoctorCreate = doct; p_strRegisterId = regId;
            return lngRes;
        }

        public long m_lngGetMedProperty(List<string> p_lstItemID, ref Hashtable p_hasMedProperty)
        {
            long lngRes = 0; Hashtable has = p_hasMedProperty;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetMedProperty(p_lstItemID, HosID, ref has));
            p_hasMedProperty = has;
            return lngRes;
        }

        public long m_lngGetMedStoreWin(string p_strPatientID, string p_strMedStoreID, string p_strRecipeType, out clsMedStoreWindowsVo p_objMedStoreVO)
        {
            long lngRes = 0; clsMedStoreWindowsVo vo = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetMedStoreWin(p_strPatientID, p_strMedStoreID, p_strRecipeType, HosID, out vo));
            p_objMedStoreVO = vo;
            return lngRes;
        }

        public string m_strGetOutSendMedStoretype(string strChrgItem)
        {
            string strRes = "";
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => strRes = s.m_strGetOutSendMedStoretype(strChrgItem, HosID));
            return strRes;
        }

        public long m_lngGetWorkStorage(string strOldStorageID, out string strNewStorageID)
        {
            long lngRes = 0; string strNew = strOldStorageID;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetWorkStorage(objPrincipal, strOldStorageID, HosID, out strNew));
            strNewStorageID = strNew;
            return lngRes;
        }

        public long m_lngGetespecialwin(string deptid, string medid, out string winid, out int waitno)
        {
            long lngRes = 0; string win = ""; int no = 0;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetespecialwin(deptid, medid, HosID, out win, out no));
            winid = win; waitno = no;
            return lngRes;
        }

        /// <summary>
        /// 按药房取发药窗口; p_intSeting 为发药窗口分配方式 (系统设置 0069)
        /// </summary>
        public long lngGetWindowIDByStorage(string storageID, out clsMedStoreWindowsVo m_objWindowsVo, bool CheckScope, bool m_blnWindowType, bool m_blnWindowRelation)
        {
            long lngRes = 0; clsMedStoreWindowsVo vo = null;
            int intSetting; int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0069", HosID), out intSetting);
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.lngGetWindowIDByStorage(objPrincipal, storageID, HosID, out vo, CheckScope, m_blnWindowType, m_blnWindowRelation, intSetting));
            m_objWindowsVo = vo;
            return lngRes;
        }

        public long lngGetWindowIDByStorage_Special(string storageID, out clsMedStoreWindowsVo m_objWindowsVo, bool CheckScope, bool m_blnWindowType, bool m_blnWindowRelation, int p_intRecipeType, bool p_blnSpecial)
        {
            long lngRes = 0; clsMedStoreWindowsVo vo = null;
            int intSetting; int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0069", HosID), out intSetting);
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.lngGetWindowIDByStorage_Special(objPrincipal, storageID, HosID, out vo, CheckScope, m_blnWindowType, m_blnWindowRelation, intSetting, p_intRecipeType, p_blnSpecial));
            m_objWindowsVo = vo;
            return lngRes;
        }

        public long lngGetSendWindowInfoByWindowid(string m_strMedStoreid, string m_strWindowid, ref clsMedStoreWindowsVo m_objWindowsVo)
        {
            long lngRes = 0; clsMedStoreWindowsVo vo = m_objWindowsVo;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.lngGetSendWindowInfoByWindowid(objPrincipal, m_strMedStoreid, m_strWindowid, HosID, ref vo));
            m_objWindowsVo = vo;
            return lngRes;
        }

        public long m_mthGetSerNO(out string m_strSerNo)
        {
            long lngRes = 0; string no = "";
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_mthGetSerNO(objPrincipal, out no));
            m_strSerNo = no;
            return lngRes;
        }

        public long m_lngGetMixWinName(string p_strWinID, ref string p_strWinName)
        {
            long lngRes = 0; string name = p_strWinName;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetMixWinName(p_strWinID, HosID, ref name));
            p_strWinName = name;
            return lngRes;
        }

        public bool m_blnJudgeGFRecipeReckoning(string strPayTypeID, string strMedStoreID, string strPatientID)
        {
            bool blnRes = false;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => blnRes = s.m_blnJudgeGFRecipeReckoning(strPayTypeID, strMedStoreID, strPatientID, HosID));
            return blnRes;
        }

        public bool m_blnCheckeHasCancelGreenRecipe(string[] p_strRecipeIDArr)
        {
            bool blnRes = false;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => blnRes = s.m_blnCheckeHasCancelGreenRecipe(p_strRecipeIDArr, HosID));
            return blnRes;
        }

        /// <summary>
        /// 处方是否已收费
        /// </summary>
        public bool m_blnCheckRecipeChrg(string strRecID)
        {
            bool blnRes = false;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => blnRes = s.m_blnCheckRecipeChrg(strRecID, HosID));
            return blnRes;
        }

        public long m_lngGetRoundingItem(string ItemID, out DataTable dt)
        {
            long lngRes = 0; DataTable dtRes = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetRoundingItem(ItemID, HosID, out dtRes));
            dt = dtRes;
            return lngRes;
        }

        public long m_lngGetPayTypeScale(string ID, out decimal decScale)
        {
            long lngRes = 0; decimal dec = 100;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => lngRes = s.m_lngGetPayTypeScale(ID, HosID, out dec));
            decScale = dec;
            return lngRes;
        }

        public string m_strGetTypeID(string p_strOrdericID)
        {
            string strRes = "";
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => strRes = s.m_strGetTypeID(p_strOrdericID, HosID));
            return strRes;
        }

        public string m_strGetpatientidentityno1(string pid)
        {
            string strRes = "";
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => strRes = s.m_strGetpatientidentityno1(pid, HosID));
            return strRes;
        }

        /// <summary>
        /// 按工号取员工登录信息
        /// </summary>
        public static UserLogin_VO m_objGetLoginAffirm(string empNO)
        {
            UserLogin_VO objUser = null;
            DataTable dt = null;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => s.m_lngGetLoginAffirm(HosID, empNO, out dt));
            if (dt != null && dt.Rows.Count > 0)
            {
                objUser = new UserLogin_VO();
                objUser.empid_chr = dt.Rows[0]["empid_chr"].ToString();
                objUser.empname_chr = dt.Rows[0]["lastname_vchr"].ToString();
                objUser.username_chr = dt.Rows[0]["empno_chr"].ToString();
            }
            return objUser;
        }

        public decimal m_decGetRecipeYBSum(string RecipeID, ref string p_strYBType, bool p_blnModifyGYYBAcct, decimal p_decYBAcct)
        {
            decimal decRes = 0; string type = p_strYBType;
            m_mthCall<Inf_clsSvc_OPCharge_Query>(s => decRes = s.m_decGetRecipeYBSum(RecipeID, HosID, ref type));
            p_strYBType = type;
            return decRes;
        }
        #endregion

        #region 营销
        public long m_lngGetDiscountWay(out List<clsDiscountWayVO> p_lstResult)
        {
            long lngRes = 0; List<clsDiscountWayVO> lst = null;
            m_mthCall<Inf_clsMktToolQuerySvc>(s => lngRes = s.m_lngGetDiscountWay(HosID, out lst));
            p_lstResult = lst;
            return lngRes;
        }

        public long m_lngGetBaseTask(out clsWebBaseTaskVO p_objTask)
        {
            long lngRes = 0; clsWebBaseTaskVO vo = null;
            m_mthCall<Inf_clsMktToolQuerySvc>(s => lngRes = s.m_lngGetBaseTask(HosID, out vo));
            p_objTask = vo;
            return lngRes;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 门诊临时发票号 (不打印发票时用)
        /// </summary>
        public string m_strGetOPTmpInvoNo(string p_strEmpID, string p_strEmpName)
        {
            string strNo = "";
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => s.m_lngGetOPTmpInvoNo(p_strEmpID, p_strEmpName, HosID, out strNo));
            return strNo;
        }

        public long m_lngSaveChargeFreeMedicalNo(string p_strOperEmpId, string p_strPayTypeId, DateTime p_dtOperDate, long p_lngFreeMedicalNo)
        {
            long lngRes = 0;
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_lngSaveChargeFreeMedicalNo(p_strOperEmpId, p_strPayTypeId, p_dtOperDate, p_lngFreeMedicalNo, HosID));
            return lngRes;
        }

        public long m_lngUpdateRecipeYBSum(string RecipeID, decimal YBSum, string p_strYBType)
        {
            long lngRes = 0;
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_lngUpdateRecipeYBSum(RecipeID, YBSum, p_strYBType, HosID));
            return lngRes;
        }

        public long m_lngUpdateRecipe_Gxjs(string strChargeNO, string strRecipeId, clsXAYB_Charge p_objXAYBChargeVO)
        {
            long lngRes = 0;
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_lngUpdateRecipe_Gxjs(strChargeNO, strRecipeId, p_objXAYBChargeVO, HosID));
            return lngRes;
        }

        /// <summary>
        /// 保存处方主表 (收费处录入的处方)
        /// </summary>
        public long m_mthAddRecipeMain(clsOutPatientRecipe_VO clsVO, out string p_strID)
        {
            long lngRes = 0; string strID = "";
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_mthAddRecipeMain(objPrincipal, HosID, clsVO, HosID, out strID));
            p_strID = strID;
            return lngRes;
        }

        public long m_lngSaveRecipeSend(string p_strPID, ArrayList p_objWMedicineSend, ArrayList p_objCMedicineSend)
        {
            long lngRes = 0;
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_lngSaveRecipeSend(p_strPID, p_objWMedicineSend, p_objCMedicineSend, HosID));
            return lngRes;
        }

        /// <summary>
        /// 收费结账: 保存收费、发票、支付方式与发药; ChargeNo 为新收费号
        /// </summary>
        public long m_lngReckoning(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, decimal CMFs,
                                   clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList MedDeductArr, ArrayList LisInterfaceArr,
                                   ArrayList PacsInterfaceArr, out string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr, bool p_blnGreenRecipe, enmHjalriria p_enmHjalriria)
        {
            long lngRes = 0; string strNo = "";
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_lngReckoning(p_strHjalririaId, OutPatientRecipe_VOArr, RecipeOrderArr, RecipeDetail_VOArr, MedicineSendArr, CMFs, OPCharge_VO, CalcCatArr,
                Invoice_VOArr, InvoCatArr, PaymentArr, MedDeductArr, LisInterfaceArr, PacsInterfaceArr, out strNo, GFChargeCatArr, p_objWMSendArr, p_objCMSendArr, p_blnGreenRecipe, p_strHjalririaId, p_enmHjalriria));
            ChargeNo = strNo;
            return lngRes;
        }

        public long m_lngReckoning_NEW(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, decimal CMFs,
                                       clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList MedDeductArr, ArrayList LisInterfaceArr,
                                       ArrayList PacsInterfaceArr, ref string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr, bool p_blnGreenRecipe, enmHjalriria p_enmHjalriria,
                                       clsLisInfAppInfo_VO m_objLisPatVO, ref clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, clsApplyRecord[] m_objTestItemArr,
                                       List<clsUseMoneyValueObject> p_lstUseMoney, decimal p_decCangetByuse)
        {
            long lngRes = 0; string strNo = ChargeNo; clsLIsInfApplyItem_VO[] lisItems = m_objLisItemArr;
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_lngReckoning_NEW(p_strHjalririaId, OutPatientRecipe_VOArr, RecipeOrderArr, RecipeDetail_VOArr, MedicineSendArr, CMFs, OPCharge_VO, CalcCatArr,
                Invoice_VOArr, InvoCatArr, PaymentArr, MedDeductArr, LisInterfaceArr, PacsInterfaceArr, ref strNo, GFChargeCatArr, p_objWMSendArr, p_objCMSendArr, p_blnGreenRecipe, p_strHjalririaId, p_enmHjalriria,
                m_objLisPatVO, ref lisItems, m_blnUseCheckInterface, m_objTestItemArr, p_lstUseMoney, p_decCangetByuse));
            ChargeNo = strNo; m_objLisItemArr = lisItems;
            return lngRes;
        }

        /// <summary>
        /// 部分退费后重收 (按原发票 OrgInvoNo)
        /// </summary>
        public long m_lngReckoning_Part(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, Hashtable p_hasOrgRecipeID, ArrayList RecipeItemArr, ArrayList ChargeItemArr, string OrgInvoNo,
                                        clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr,
                                        out string ChargeNo, string ReturnType, ArrayList GFChargeCatArr, ArrayList PartReturnRecipeItemArr2, ArrayList PartReturnOrderItemArr, clsRecipeDetail_VO PartReturnRoundRecipeVO,
                                        bool p_blnReturnMedFlag, Hashtable p_hasOldContainDrugRec, enmHjalriria p_enmHjalriria)
        {
            long lngRes = 0; string strNo = "";
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_lngReckoning_Part(p_strHjalririaId, OutPatientRecipe_VOArr, p_hasOrgRecipeID, RecipeItemArr, ChargeItemArr, OrgInvoNo, OPCharge_VO, CalcCatArr,
                Invoice_VOArr, InvoCatArr, PaymentArr, LisInterfaceArr, PacsInterfaceArr, out strNo, ReturnType, GFChargeCatArr, PartReturnRecipeItemArr2, PartReturnOrderItemArr, PartReturnRoundRecipeVO,
                p_blnReturnMedFlag, p_hasOldContainDrugRec, p_enmHjalriria));
            ChargeNo = strNo;
            return lngRes;
        }

        public long m_lngReckoning_PartNew(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, Hashtable p_hasOrgRecipeID, ArrayList RecipeItemArr, ArrayList ChargeItemArr, string OrgInvoNo,
                                           clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr,
                                           out string ChargeNo, string ReturnType, ArrayList GFChargeCatArr, ArrayList PartReturnRecipeItemArr2, ArrayList PartReturnOrderItemArr, clsRecipeDetail_VO PartReturnRoundRecipeVO,
                                           bool p_blnReturnMedFlag, Hashtable p_hasOldContainDrugRec, bool p_blnGreenRecipe, enmHjalriria p_enmHjalriria, int IntSendTestApply, clsLisInfAppInfo_VO m_objLisPatVO,
                                           ref clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, clsApplyRecord[] m_objTestItemArr, bool bolIsInterHadDate, string CurrRecipeNo,
                                           bool m_blnUseLisInterface, Hashtable m_hasLisApp, string m_strEmpID)
        {
            long lngRes = 0; string strNo = ""; clsLIsInfApplyItem_VO[] lisItems = m_objLisItemArr;
            m_mthCall<Inf_clsSvc_OPCharge_Update>(s => lngRes = s.m_lngReckoning_PartNew(p_strHjalririaId, OutPatientRecipe_VOArr, p_hasOrgRecipeID, RecipeItemArr, ChargeItemArr, OrgInvoNo, OPCharge_VO, CalcCatArr,
                Invoice_VOArr, InvoCatArr, PaymentArr, LisInterfaceArr, PacsInterfaceArr, out strNo, ReturnType, GFChargeCatArr, PartReturnRecipeItemArr2, PartReturnOrderItemArr, PartReturnRoundRecipeVO,
                p_blnReturnMedFlag, p_hasOldContainDrugRec, p_blnGreenRecipe, p_enmHjalriria, IntSendTestApply, m_objLisPatVO, p_strHjalririaId, ref lisItems, m_blnUseCheckInterface, m_objTestItemArr,
                bolIsInterHadDate, CurrRecipeNo, m_blnUseLisInterface, m_hasLisApp, m_strEmpID));
            ChargeNo = strNo; m_objLisItemArr = lisItems;
            return lngRes;
        }
        #endregion
    }
}
