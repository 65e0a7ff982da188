using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;
using clsPatient_VO = jalmeDor.Opd.ValueObject.clsPatient_VO;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 自动读医保卡
    /// </summary>
    public delegate void envCardNOEnter();

    #region 扫描条转换用到的事件
    /// <summary>
    /// Both delegates share the same signature, so one handler method can be attached to either
    /// event.
    /// </summary>
    public delegate void ShowChangeEventHandler(object sender, clsScreenEventArgs e);
    public delegate void ShowSbMnyEventHandler(object sender, clsScreenEventArgs e);
    #endregion

    #region 门急诊三方接口接口
    #region Svc
    #region clsSvc_OPCharge_Update
    /// <summary>
    /// The attribute names the assembly file and the full type name of the service class. These
    /// strings, not the interface name, decide which class the interface reaches.
    /// </summary>
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Update")]
    public interface Inf_clsSvc_OPCharge_Update
    {
        long m_lngAllReturnInvoice(string OrgInvoNo, string OperID, string ReturnType, Hashtable ReturnPayModeArr, bool PartReturnFlag, ArrayList RecipeItemArr, bool p_blnReturnMedFlag, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        //退药，缺少病人doipd_Seqid【病人挂号存储过程返回的ReportString，表opipd_register中的doipd_seqid】
        long m_lngReturnTicket(IPrincipal p_objPrincipal, int flag, string p_strChargeNo, string p_strINVOICENO_VCHR, string p_strOPREMP_CHR, string p_strHjalririaID, ref string Seqid, string ReturnType, Hashtable ReturnPayModeArr, enmHjalriria p_enmHjalriria);
        long m_mthDeleteRecipeDetail(string ID, string p_strHjalririaID);
        /// <summary>
        /// p_strHjalririaId and p_strHjalririaID are two separate parameters that differ only in
        /// case. Both must be supplied, and a named argument must match the case exactly to reach
        /// the intended one.
        /// </summary>
        long m_mthAddRecipeMain(IPrincipal objPri, string p_strHjalririaId, jalmeDor.Opd.ValueObject.clsOutPatientRecipe_VO clsVO, string p_strHjalririaID, out string p_strID);
        /// <summary>
        /// This has the same pair of hjalriria ID parameters differing only in case as
        /// m_mthAddRecipeMain. The first is at the front of the list and the second comes after
        /// OPCharge_VO.
        /// </summary>
        long m_lngGreenAcct(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, clsOPCharge_VO OPCharge_VO, string p_strHjalririaID, out string ChargeNo, System.Collections.ArrayList p_objWMSendArr, System.Collections.ArrayList p_objCMSendArr, decimal CMFs, ArrayList MedDeductArr, enmHjalriria p_enmHjalriria);
        long m_lngCancelGreenAcct(string p_strHjalririaId, string p_strChargeNo, string p_strOperID, int p_intDealType, enmHjalriria p_enmHjalriria);
        long m_lngSaveRecipeSend(string p_strPID, ArrayList p_objWMedicineSend, ArrayList p_objCMedicineSend, string p_strHjalririaID);
        decimal Round(decimal d, int decimals);
        long m_lngModifyBillNo(string OldBillNo, string NewBillNo, string p_strHjalririaID);
        long m_lngReckoning_Part(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, Hashtable p_hasOrgRecipeID, ArrayList RecipeItemArr, ArrayList ChargeItemArr, string OrgInvoNo, clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, string ReturnType, ArrayList GFChargeCatArr, ArrayList PartReturnRecipeItemArr2, ArrayList PartReturnOrderItemArr, clsRecipeDetail_VO PartReturnRoundRecipeVO, bool p_blnReturnMedFlag, Hashtable p_hasOldContainDrugRec, enmHjalriria p_enmHjalriria);//最后加的一个界面参数传过去，退药用，判断新老HIS
        /// <summary>
        /// ChargeNo is out, so any value the caller puts in it is not passed to the service. It is
        /// definitely assigned on a normal return.
        /// </summary>
        long m_lngReckoning(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, decimal CMFs, clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList MedDeductArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr, bool p_blnGreenRecipe, string m_strHjalririaCode, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// 病人自动挂号 
        /// </summary>
        /// <param name="p_objPatientVO"></param>
        /// <param name="p_objPatientIdxVO"></param>
        /// <param name="p_objPatientCardVO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngSaveAutoRegister(clsPatient_VO p_objPatientVO, clsclsPatientIdxVO p_objPatientIdxVO, clsPatientCardVO p_objPatientCardVO, string p_strHjalririaID);
        /// <summary>
        /// This takes a single recipe rather than an array, and the hjalriria ID appears only as the
        /// first parameter.
        /// </summary>
        long m_lngSaveRecipe(string p_strHjalririaId, clsOutPatientRecipe_VO OutPatientRecipe_VO, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, decimal CMFs);
        long m_lngSaveRecipeAttachRelation(List<clsATTACHRELATION_VO> lstAtt, string p_strHjalririaID);
        /// <summary>
        /// The signature differs from m_lngSendybdata on Inf_clsYB. This one takes a hjalriria ID
        /// and BillNO by value; that one takes a DSN and BillNo by ref.
        /// </summary>
        long m_lngSendybdata(ArrayList objRecipeArr, string BillNO, string p_strHjalririaID);

        long m_lngUpdateRecipeYBSum(string RecipeID, decimal YBSum, string p_strYBType, string p_strHjalririaID);

        /// <summary>
        /// This returns void, so there is no status code and a failure can only surface as an
        /// exception. BillNo is an out parameter, so it is always assigned on a normal return.
        /// </summary>
        void m_mthGenBillNo(string p_strHjalririaID, out string BillNo);

        /// <summary>
        /// 取消划扣
        /// </summary>
        /// <param name="strChargeNO"></param>
        /// <param name="intFlag"></param>
        /// <param name="intType">0药品 1挂号 2处置</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngCancelGYBank(string strChargeNO, int intFlag, int intType, string p_strHjalririaID);

        long m_lngSaveChargeFreeMedicalNo(string p_strOperEmpId, string p_strPayTypeId, DateTime p_dtOperDate, long p_lngFreeMedicalNo, string p_strHjalririaID);
        /// <summary>
        /// 更新处方的公共结算
        /// </summary>
        /// <param name="strChargeNO"></param>
        /// <param name="strRecipeId"></param>
        /// <param name="p_objXAYBChargeVO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngUpdateRecipe_Gxjs(string strChargeNO, string strRecipeId, clsXAYB_Charge p_objXAYBChargeVO, string p_strHjalririaID);
        /// <summary>
        /// 获取临时发票号
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strEmpName"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strTmpInvoNo"></param>
        /// <returns></returns>
        long m_lngGetOPTmpInvoNo(string p_strEmpID, string p_strEmpName, string p_strHjalririaID, out string p_strTmpInvoNo);

        long m_lngInsertInvoiceReturnApply(string p_strInvo, int p_intNeedComfirmTimes, string p_strRemark, string p_strOperEmpId, decimal p_decTotalMny, string p_strHjalririaID);

        long m_lngDeleteInvoiceReturnApply(string p_strApplyId, string p_strHjalririaID);

        long m_lngInsertInvoiceReturnComfirm(string p_strApplyId, int p_intComfirmTimes, int p_intResult, string p_strRemark, string p_strOperEmpId, string p_strHjalririaID);
        /// <summary>
        /// ChargeNo and m_objLisItemArr are passed by ref here, unlike the out ChargeNo of
        /// m_lngReckoning and the _GY and _WebAPP variants. The caller must assign both before the
        /// call and should read them again afterwards, because the service may replace either
        /// value.
        /// </summary>
        long m_lngReckoning_NEW(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, decimal CMFs, clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList MedDeductArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, ref string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr, bool p_blnGreenRecipe, string m_strHjalririaCode, enmHjalriria p_enmHjalriria, clsLisInfAppInfo_VO m_objLisPatVO, ref clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, clsApplyRecord[] m_objTestItemArr, List<Mkt.Tool.ValueObject.clsUseMoneyValueObject> p_lstUseMoney, decimal p_decCangetByuse);//最后几个参数是诊疗卡使用
        /// <summary>
        /// This is the only reckoning variant without an enmHjalriria parameter. In its place it
        /// takes coupon, point, card and order data.
        /// </summary>
        long m_lngReckoning_NEW_WebAPP(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, decimal CMFs, clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList MedDeductArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr, bool p_blnGreenRecipe, string m_strHjalririaCode, clsLisInfAppInfo_VO m_objLisPatVO, ref clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, clsApplyRecord[] m_objTestItemArr, ArrayList p_arrCouponList, int p_intUsePointSum, DataTable p_dtUserCard, DataTable p_dtOrderInfo, decimal p_decCangetByuse, bool p_blnIsNewOrder);
        /// <summary>
        /// The parameters match m_lngReckoning_NEW up to m_objTestItemArr, but ChargeNo is out
        /// rather than ref and there are no card-use parameters after it.
        /// </summary>
        long m_lngReckoning_NEW_GY(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr, clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, decimal CMFs, clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList MedDeductArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr, bool p_blnGreenRecipe, string m_strHjalririaCode, enmHjalriria p_enmHjalriria, clsLisInfAppInfo_VO m_objLisPatVO, ref clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, clsApplyRecord[] m_objTestItemArr);

        string m_strGetTypeID(string p_strOrdericID, string p_strHjalririaID);
        /// <summary>
        /// p_strHjalririaId comes first and p_strHjalririaID comes after m_objLisPatVO. With this
        /// many positional arguments, swapping two neighbours of the same type still compiles, so
        /// check the order against this declaration.
        /// </summary>
        long m_lngReckoning_PartNew(string p_strHjalririaId, clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, Hashtable p_hasOrgRecipeID, ArrayList RecipeItemArr, ArrayList ChargeItemArr, string OrgInvoNo, clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr, ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, string ReturnType, ArrayList GFChargeCatArr, ArrayList PartReturnRecipeItemArr2, ArrayList PartReturnOrderItemArr, clsRecipeDetail_VO PartReturnRoundRecipeVO, bool p_blnReturnMedFlag, Hashtable p_hasOldContainDrugRec, bool p_blnGreenRecipe, enmHjalriria p_enmHjalriria, int IntSendTestApply, clsLisInfAppInfo_VO m_objLisPatVO, string p_strHjalririaID, ref clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, clsApplyRecord[] m_objTestItemArr, bool bolIsInterHadDate, string CurrRecipeNo, bool m_blnUseLisInterface, Hashtable m_hasLisApp, string m_strEmpID);
        /// <summary>
        /// 消费账本记录信息添加
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_blnIsReutrn"></param>
        /// <param name="p_decCharge"></param>
        /// <param name="p_strCreatorID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngAddVipBank_CostLog(string p_strPatientID, bool p_blnIsReutrn, decimal p_decCharge, string p_strCreatorID, string p_strHjalririaID);

        /// <summary>
        /// 是否删除正数发票
        /// </summary>
        /// <param name="p_strInvoNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        bool m_blnGYYBChargeMZDelete(string p_strInvoNo, string p_strHjalririaID);
        /// <summary>
        /// 添加账户密码验证日志
        /// </summary>
        /// <returns></returns>
        long m_lngAddLoginAffirm(string p_strHjalririaId, UserLogin_VO user);
        /// <summary>
        /// 退预存款
        /// </summary>
        /// <param name="ChargeNo"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <returns></returns>
        long m_lngReturnYX(string ChargeNo, string p_strHjalririaId);
        /// <summary>
        /// 挂账
        /// </summary>
        /// <param name="ChargeNo"></param>
        /// <param name="OPCharge_VO"></param>
        /// <param name="Invoice_VOArr"></param>
        /// <param name="PaymentArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngUpdateArrearage(string ChargeNo, clsOPCharge_VO OPCharge_VO, clsInvoice_VO[] Invoice_VOArr, ArrayList PaymentArr, string p_strHjalririaID);

        /// <summary>
        /// Unlike m_lngGetOPTmpInvoNo, this takes no employee or hjalriria ID. Its only parameter is
        /// the out number.
        /// </summary>
        long m_lngGetTempInvoiceNO(out string p_strTmpInvoNo);

    }
    #endregion

    #region clsSvc_PatAllergicMed_Excute
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_PatAllergicMed_Excute")]
    public interface Inf_clsSvc_PatAllergicMed_Excute
    {
        /// <summary>
        /// 插入病人药物敏感信息
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngInsertPatAllergicMed(jalmeDor.Base.ValueObject.clsVO_PatAllergicMed p_objVO, string p_strHjalririaID);

        /// <summary>
        /// 更新病人药物敏感信息
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngUpdatePatAllergicMed(jalmeDor.Base.ValueObject.clsVO_PatAllergicMed p_objVO, string p_strHjalririaID);

        /// <summary>
        /// 删除病人药物敏感信息
        /// </summary>
        /// <param name="p_strSeqId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngDeletePatAllergicMed(string p_strSeqId, string p_strHjalririaID);
        /// <summary>
        /// This has the same signature as m_lngTestCom on Inf_clsSvc_PatAllergicMed_Qeury. Each
        /// declaration reaches only the class named in its own attribute.
        /// </summary>
        long m_lngTestCom(int SvcDispose, int Exception, DateTime dtBegin, DateTime dtEnd, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// Unlike m_lngTestCom, this takes the date range as strings. m_intStatType is a short, so
        /// an int variable needs an explicit cast.
        /// </summary>
        long m_mthGetOpLog(int SvcDispose, int Exception, string p_strHjalririaID, out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName, short m_intStatType, string p_strBeginDate, string p_strEndDate, bool p_blnIsCP);

    }
    #endregion

    #region clsSvc_PatAllergicMed_Qeury
    /// <summary>
    /// The class name in the attribute is spelled Qeury, as the interface name is. The string is
    /// what identifies the target class, so it is kept as it stands.
    /// </summary>
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_PatAllergicMed_Qeury")]
    public interface Inf_clsSvc_PatAllergicMed_Qeury
    {

        /// <summary>
        /// 根据病人ID获取病人药物过敏信息
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_dtInvalidDate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objVOArr">返回值</param>
        /// <returns></returns>
        long m_lngGetPatAllergicMed(
            string p_strPatientId,
            DateTime p_dtInvalidDate,
            string p_strHjalririaID,
            out jalmeDor.Base.ValueObject.clsVO_PatAllergicMed[] p_objVOArr);

        /// <summary>
        /// 获取是否过敏
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strMedStdId">药品id</param>
        /// <param name="p_dtInvalidDate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_intResult">ret=0：未知 
        ///                           ret=1：敏感 
        ///                           ret=2：发生过敏反应</param>
        /// <returns></returns>
        long m_lngIsPatAllergic(
            string p_strPatientId,
            string p_strMedStdId,
            DateTime p_dtInvalidDate,
            string p_strHjalririaID,
            out int p_intResult);

        /// <summary>
        /// This overload puts the hjalriria ID second, before the dictionary, where the other puts
        /// it after the date. The dictionary is passed by ref, so the service may hand back a
        /// different instance. Read results from the variable after the call, not from a reference
        /// kept before it.
        /// </summary>
        long m_lngIsPatAllergic(string p_strPatientId, string p_strHjalririaID, ref Dictionary<string, int> p_dictMedStdId, DateTime p_dtInvalidDate);

        long m_lngGetPatAllergicMedSeqId(string p_strPatientId, string p_strMedId, string p_strModEmpId, DateTime p_dtInvalidDate, string p_strHjalririaID, out string p_strSeqId);

        /// <summary>
        /// Both dates are out parameters, so whatever the caller holds in them is overwritten on a
        /// normal return.
        /// </summary>
        long m_lngGetCheckDate(out DateTime p_dtStartDate, out DateTime p_dtEndDate);

        /// <summary>
        /// 获取近n年初的日期
        /// </summary>
        /// <param name="p_dtInvalidDate">时间</param>
        /// <returns></returns>
        long m_lngGetInvalidDate(out DateTime p_dtInvalidDate);

        /// <summary>
        /// This is declared identically on Inf_clsSvc_PatAllergicMed_Excute, but calls made through
        /// this interface go to the query class.
        /// </summary>
        long m_lngTestCom(int SvcDispose, int Exception, DateTime dtBegin, DateTime dtEnd, string p_strHjalririaID, out DataTable dt);
        long m_mthGetOpLog(int SvcDispose, int Exception, string p_strHjalririaID, out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName, short m_intStatType, string p_strBeginDate, string p_strEndDate, bool p_blnIsCP);
    }
    #endregion

    #region clsSvc_PatientBasicInfo_Query
    /// <summary>
    /// Unlike the other interfaces in this file, this one is bound to Opd.Base.Svc.dll instead of
    /// Opd.Charge.Svc.dll.
    /// </summary>
    [ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_PatientBasicInfo_Query")]
    public interface Inf_clsSvc_PatientBasicInfo_Query
    {
        /// <summary>
        /// 获取当前预约日期和时段的挂号/预约挂号医生列表
        /// </summary>
        /// <param name="strDate">挂号/就诊/预约挂号日期, 参数值从上一步中获取</param>
        /// <param name="strPerio">挂号/就诊/预约挂号时向, 参数值从上一步中获取</param>
        /// <param name="strDepID">挂号/就诊/预约挂号科室, 参数值从上一步中获取</param>
        /// <param name="strRegType">挂号/就诊/预约挂号类型：挂号(registertype="1") 预约(registertype="2"), 参数值从上一步中获取</param>
        /// <param name="objDoctor">预约挂号/预约登记的医生数据信息：预约登记科室默认为预约挂号科室</param>
        /// <returns>1：OK</returns>
        long m_lngGetOPDoctorList(IPrincipal p_objPrincipal,
            string strDate,
            string strPerio,
            string strDepID,
            string strRegType,
            out clsEmployeeVO[] objDoctor,
            string strHosID);

        /// <summary>
        /// 获取缺省科室
        /// </summary>
        /// <param name="strEmpID">当前登录员工ID</param>
        /// <param name="dtRecord">科室表</param>
        /// <returns></returns>
        long m_lngGetDefaultDept(string strEmpID, out DataTable dtRecord, string strHosID);

        /// <summary>
        /// 获取当前预约日期和时段的开放科室信息
        /// </summary>
        /// <param name="strDate">挂号/就诊/预约挂号日期, 参数值从上一步中获取</param>
        /// <param name="strPerio">挂号/就诊/预约挂号时向, 参数值从上一步中获取</param>
        /// <param name="objDep">开放科室信息</param>
        /// <returns>1：OK</returns>
        long m_lngGetOPDeptListByDate(IPrincipal p_objPrincipal,
            string strDate,
            string strPerio,
            out clsDepartmentVO[] objDep, string strHosID);

        /// <summary>
        /// The hjalriria ID comes last here, after the out table. In m_lngGetPatientInfoByCardID it
        /// comes before the out table, so argument order differs between neighbouring methods.
        /// </summary>
        long m_lngGetCardIDbyName(string p_strName, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Here the out table sits between strCardID and strType, with the hjalriria ID last.
        /// </summary>
        long m_lngGetRegisterInfoByCard(bool p_blnIsRegisterOnly, string strCardID, out DataTable dtbResult, string strType, string strHosID);

        /// <summary>
        /// 根据病人ID查询需取消的病人信息
        /// </summary>
        /// <param name="strCardID"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        long m_lngGetPatientInfoByCardID(string strCardID, string p_strHjalririaID, out DataTable dtbResult, bool flag);

    }
    #endregion

    #region clsSvc_YB
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_YB")]
    public interface Inf_clsSvc_YB
    {
        long m_lngGetRailwayDisease(int intFlag, string p_strHjalririaID, out DataTable dt);

        long m_lngGetOPRecipeDiagICD10(string RecipeID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 专门为一卡通提供的方法
        /// </summary>
        /// <param name="p_intType">1门诊输入ChargeNO,2输入CCBUNIONNO</param>
        /// <param name="p_strChargeNo">门诊ChargeNO或一卡通CCBUNIONPAYNO</param>
        /// <param name="p_objCCBUNIONPAY"></param>
        /// <returns></returns>
        long m_lngGetCcbunionpay(int p_intType, string p_strChargeNo, string p_strHjalririaID, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY);

        long m_lngGetICBCPayInfo(int p_intType, string p_strChargeNo, string p_strHjalririaID, out clsYYTVO_ICBC p_objICBC);

        long m_lngGetReckingCcbunionpay(string p_strReckDate, string p_strHjalririaID, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY);

        long m_lngYYT_CCBXJ(List<clsYYTVO_CCBXJ> p_lstCCBXJVO, string p_strHjalririaID);
    }
    #endregion
    #endregion

    #region 医保
    #region clsYB
    /// <summary>
    /// These methods take a DSN string, and some also take a Hospcode, in place of the hjalriria ID
    /// that the service interfaces above use.
    /// </summary>
    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsYB")]
    public interface Inf_clsYB
    {
        /// <summary>
        /// 上传医保数据
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="objYBArr">医保VO</param>
        /// <param name="BillNo"></param>
        /// <returns></returns>
        long m_lngSendybdata(string DSN, ArrayList objYBArr, ref string BillNo);

        /// <summary>
        /// 删除医保数据
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="billno"></param>
        /// <returns></returns>
        long m_lngDelybdata(string DSN, string billno);

        /// <summary>
        /// 检查传输结果
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="Hospcode"></param>
        /// <param name="BillNo"></param>
        /// <returns></returns>
        bool m_blnCheckSendRes(string DSN, string Hospcode, string BillNo);

        /// <summary>
        /// 获得医保结算日志
        /// </summary>
        /// <param name="DSN"></param>
        /// <param name="Hospcode"></param>
        /// <param name="Billno"></param>
        /// <param name="dtRecord"></param>
        /// <returns></returns>
        long m_lngGetybjsmx(string DSN, string Hospcode, string Billno, out DataTable dtRecord);
    }
    #endregion
    #endregion
    #endregion
}
