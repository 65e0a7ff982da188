using System;

using System.Data;


using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor;


using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Ris.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Valrilor.ValueObject;



namespace jalmeDor.Valrilor.WebInvoking.Gui
{
     /// <summary>
     /// The two strings name the service assembly file and the full name of the service class
     /// behind this interface. They are plain strings, so renaming that class or file will not show
     /// up as a compile error here.
     /// </summary>
     [ComImport("Valrilor.WebInvoking.Svc.dll", "jalmeDor.Valrilor.WebInvoking.Svc.clsValrilorWebInvoking_Query")]
    public interface Inf_clsValrilorWebInvoking_Query
    {

         /// <summary>
         /// Inverse of m_lngGetAccountIDByPhone. Both lookups are scoped by channel, so the same
         /// phone can map to different accounts on different channels.
         /// </summary>
         long m_lngGetPhoneByAccountID(string p_strAcountID, string p_strHosChannelID, out string p_strPhone);

         /// <summary>
         /// The phone comes first and the channel second, matching the inverse lookup.
         /// </summary>
         long m_lngGetAccountIDByPhone(string p_strPhone, string p_strHosChannelID, out string p_strAccountID);

         /// <summary>
         /// Every argument after objPri is a string or an int, so swapping any two of them still
         /// compiles. strHjalririaId and p_strHjalririaID are separate parameters, and each keeps its
         /// own position. The three int flags come in the order IsOver, ReFlag, PayFlag.
         /// </summary>
         long m_lngQulRegByCardID(System.Security.Principal.IPrincipal objPri,
     out DataTable dtRegister, string p_strCardID, string EmpID,
     string strHjalririaId, string p_strHjalririaID, int p_intIsOver, int p_intReFlag, int p_intPayFlag);

      

         /// <summary>
         /// 获取绑定的卡号信息————根据卡号
         /// </summary>
         /// <param name="p_strCardID">身份证号或者病人ID</param>
         /// /// <param name="strHjalririaId">医院ID</param>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetBindInfoByCardID(string p_strCardID, string strHjalririaId, out DataTable dtResult);


         /// <summary>
         /// 获取绑定的卡号信息————根据手机号
         /// </summary>
         /// <param name="p_strPhone">手机号</param>
         /// /// <param name="strHjalririaId">医院ID</param>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetBindInfoByPhone(string p_strPhone, string strHjalririaId, out DataTable dtResult);


         /// <summary>
         /// 获取病人评论信息
         /// </summary>
         /// <param name="p_strPatientID">病人ID</param>
         /// /// <param name="strHjalririaId">医院ID</param>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetEvaluationList( string p_strPatientID, string strHjalririaId, out DataTable dtResult);

    

         /// <summary>
         /// 获取最新信息
         /// </summary>
         /// /// <param name="strHjalririaId">医院ID</param>
         /// <param name="dt_New">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetNewList( string strHjalririaId, out DataTable dtResult);


         /// <summary>
         /// Takes no filter and returns the whole list in one table.
         /// </summary>
         long m_lngGetHjalririaList(out DataTable dtResult);
         /// <summary>
         /// 获取医院列表
         /// </summary>
         /// <param name="p_WXid">微信ID</param>
         /// /// <param name="strHjalririaId">医院ID</param>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetHjalririaInfoList(out DataTable dtResult);

         /// <summary>
         /// 获取AI绑定医院列表
         /// </summary>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetHjalririaInfoListAI(out DataTable dtResult);

         /// <summary>
         /// 根据手机号，获取绑定医院列表信息
         /// </summary>
         /// <param name="p_strPhone">手机号</param>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetBindHjalririaListByPhone(string p_strPhone, out DataTable dtResult);

         /// <summary>
         /// 根据手机号判断手机号是否已绑定
         /// </summary>
         /// <param name="p_strPhone">手机号</param>
         /// <returns>true :绑定 false:未绑定</returns>
         bool m_boolGetBindPhone(string p_strPhone);



         /// <summary>
         /// 根据手机号，获取绑定卡号列表信息
         /// </summary>
         /// <param name="p_strPhone">手机号</param>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetBindCardListByPhone( string p_strPhone, out DataTable dtResult);

         /// <summary>
         /// 获取绑定的卡号信息————根据手机号
         /// </summary>
         /// <param name="p_strPhone">手机号</param>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetBindInfoByPhone(string p_strPhone, out DataTable dtResult);


         /// <summary>
         /// 获取绑定的卡号信息—————根据微信ID
         /// </summary>
         /// <param name="p_WXid">微信ID</param>
         /// <param name="dtPatient">绑定的卡号信息</param>
         /// <returns></returns>
         long m_lngGetBindInfoByWXid(string p_strWXid, out DataTable dtResult);




         /// <summary>
         /// 通过微信用户手机号和病人绑定的手机号或身份证号查找病人(废弃方法）
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="p_strPatientPhone">病人绑定手机号或身份证</param>
         /// <param name="dtResult">病人信息</param>
         /// <returns></returns>
         long m_lngGetBindedPatient(string p_strPhone, string p_strPatientPhoneOrIDCard, out DataTable dtResult);

         /// <summary>
         /// 通过病人手机号和医院查找病人列表
         /// </summary>
         /// <param name="p_strPatientPhone">病人手机号</param>
         /// <param name="p_strHjalriria">医院</param>
         /// <param name="dtResult">病人信息</param>
         /// <returns></returns>
         long m_lngGetPatient(string p_strPatientPhone, string p_strHjalriria, out DataTable dtResult);

         /// <summary>
         /// 通过微信用户手机号和病人ID查找已绑定病人
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="p_strPatientId">病人ID</param>
         /// <param name="dtResult">病人信息</param>
         /// <returns></returns>
         long m_lngGetBindPatientInfo(string p_strPhone, string p_strPatientId, string p_strHosiptalId, out DataTable dtResult);


         /// <summary>
         /// 通过微信用户手机号查找默认病人信息
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="dtResult">病人信息</param>
         /// <returns></returns>
         long m_lngGetDefaultPatient(string p_strPhone, out DataTable dtResult);

         /// <summary>
         /// 通过微信用户手机号获取账户金额信息
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="p_dtbResult">账户金额信息</param>
         /// <returns></returns>
         long m_lngGetUserMoneyList(string p_strPhone, out DataTable dtResult);

         /// <summary>
         /// 获取账户流水
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="dtResult">卡信息</param>
         /// <returns></returns>
         long m_lngGetUserCardRecords(string p_strPhone, out DataTable dtRecord);


         /// <summary>
         /// 根据了医院和卡ID获取充值卡列表
         /// </summary>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <param name="dtResult">充值卡列表</param>
         /// <returns></returns>
         long m_lngGetRechargeCardList(string p_strHjalririaId, out DataTable dtResult);

         /// <summary>
         /// 通过卡的ID获取充值卡
         /// </summary>
         /// <param name="p_strMoneyCardId">卡号</param>
         /// <param name="dtResult">充值卡</param>
         /// <returns></returns>
         long m_lngGetRechargeCard(string p_strMoneyCardId, out DataTable dtResult);


         /// <summary>
         /// 根据账户流水ID，查询该账户流水详细记录
         /// </summary>
         /// <param name="p_strMoneyId"></param>
         /// <param name="dtResult"></param>
         /// <returns></returns>
         long m_lngGetMoneyInfo(string p_strMoneyId, out DataTable dtResult);

         #region 虚拟病人的必须生成的方法

         /// <summary>
         ///  通过微信用户手机号查找已绑定病人
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="dtResult">病人列表信息</param>
         /// <returns></returns>
         long m_lngGetBindedPatientListWithVirtualPId(string p_strPhone, out DataTable dtResult);
         /// <summary>
         /// 通过微信用户手机号获取账户余额信息
         /// </summary>
         /// <param name="p_strAccountID">微信用户手机号</param>
         /// <param name="p_dtbResult">账户金额信息</param>
         /// <returns></returns>
         long m_lngGetUserMoneyListWithVPid(string p_strAccountID, string strVpID, out DataTable p_dtbResult);

         /// <summary>
         /// 获取账户流水
         /// </summary>
         /// <param name="p_strAccountID">微信用户账户唯一标略符</param>
         /// <param name="p_dtbRecord">卡信息</param>
         /// <returns></returns>
         long m_lngGetUserCardRecordsWithVPid(string p_strAccountID, string strVpid, out DataTable p_dtbRecord);

         /// <summary>
         /// 获取订单记录
         /// </summary>
         /// <param name="p_strPhone">手机号</param>
         /// <param name="p_strVpId">VpID</param>
         /// <param name="p_strMoneyCardId">卡号</param>
         /// <param name="p_strHjalririaid">医院ID</param>
         /// <param name="p_dtResult">账户金额信息</param>
         /// <returns></returns>
         long m_lngGetMoneyOrder(string p_strPhone, string p_strVpId, string p_strMoneyCardId, string p_strHjalririaid, out DataTable p_dtResult);

         /// <summary>
         /// 通过微信用户手机号获取已绑定卡号
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="dtResult">卡号列表信息</param>
         /// <returns></returns>
         long m_lngGetBindCardListByPhoneWithVirtualPId(string p_strPhone, string p_strVpId, out DataTable dtResult);

         /// <summary>
         /// 通过微信用户手机号查找已绑定病人信息
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="p_strVpId">虚拟病人ID</param>
         /// <param name="p_dtTable">病人信息</param>
         /// <returns></returns>
         long m_lngGetBindVirtuallPatientInfo(string p_strPhone, string p_strVpId, out DataTable p_dtTable);

         /// <summary>
         /// 通过微信用户手机号获取账户支付密码（废弃）
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <param name="dtResult">账户支付密码</param>
         /// <returns></returns>
         long m_lngGetPatientPayPwd(string p_strPhone, string p_strVpId, string p_strHjalririaId, out DataTable p_dtResult);

         /// <summary>
         /// 获取绑定的卡预交金充值订单
         /// </summary>
         /// <param name="p_strAccountID">微信用户手机号</param>
         /// <param name="p_strOrderNo">订单号</param>
         /// <param name="p_strMoneyCardId">卡号</param>
         /// <param name="p_strHjalririaId">院区ID</param>
         /// <param name="p_dtResult">账户支付密码</param>
         /// <returns></returns>
         long m_lngGetBuyMoneyCardOrderInfo(string p_strAccountID, string p_strOrderNo, string p_strMoneyCardId, string p_strHjalririaId, out DataTable p_dtResult);

         /// <summary>
         /// 通过微信用户手机号查找已绑定病人姓名和面额信息
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="p_strVpId">虚拟病人ID</param>
         /// <param name="dtResult">病人信息</param>
         /// <returns></returns>
         long m_lngGetVPatientDenominationAndName(string p_strPhone,  out DataTable p_dtResult);

         /// <summary>
         /// 通过微信用户手机号查找已绑定病人处方
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="p_strVpId">虚拟病人ID</param>
         /// <param name="p_intSelectFlag">处方状态</param>
         /// <param name="p_dtRecipeList">处方信息</param>
         /// <returns></returns>
         long m_lngGetRecipeListWithRecipeFlag(string p_strPhone, string p_strVpId, int[] p_intflags, out DataTable p_dtRecipeList);

         /// <summary>
         /// 通过医院ID查找微信基本配置信息
         /// </summary>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <param name="p_dtResult">微信基本配置信息</param>
         /// <returns></returns>
         long m_lngGetBaseTaskByHjalririaId(string p_strHjalririaId, out DataTable p_dtResult);

         #endregion

         #region 第二期微信支付需增加的方法
         /// <summary>
         /// 通过微信用户手机号和病人ID查找已绑定病人(废弃方法）
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param>
         /// <param name="p_strVpId">病人ID</param>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <param name="p_dtResult">病人信息</param>
         /// <returns></returns>
         long m_lngGetVPUserAccount(string p_strPhone, string p_strVpId,string p_strHjalririaId, out DataTable p_dtTable);

         /// <summary>
         /// 获取微信账户可用优惠券
         /// </summary>
         /// <param name="p_strPhone">微信账户手机号</param> 
         /// <param name="p_strVpId">病人ID</param>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <param name="p_dtResult">优惠券列表信息</param>
         /// <returns></returns>
         long m_lngGetCouponData(string p_strPhone, string p_strVpId, string p_strHjalririaId, out DataTable p_dtCoupon);

         /// <summary>
         /// 获取当前优惠券信息--个人优惠券
         /// </summary>
         /// <param name="p_strPhone">微信账户手机号</param> 
         /// <param name="p_strVpId">病人ID</param>
         /// <param name="p_strId">优惠券ID</param>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <returns></returns>
         long m_lngGetCouponDataById(string p_strPhone, string p_strVpId, string p_strHjalririaId, string p_strId, out DataTable p_dtCouponList);

         /// <summary>
         /// 通过ID查找优惠券信息
         /// </summary>
         /// <param name="p_strId">优惠券ID</param>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <returns></returns>
         long m_lngGetCouponDataById(string p_strId, string p_strHjalririaId, out DataTable p_dtCoupon);

         /// <summary>
         /// 通过ID查找分享页优惠券信息
         /// </summary>
         /// <param name="p_strId">优惠券ID</param>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <returns></returns>
         long m_lngGetShareCouponDataById(string p_strId, string p_strHjalririaId, out DataTable p_dtCouponList);

         /// <summary>
         /// 获取当前用户可用现金卡
         /// </summary>
         /// <param name="p_strVpId">病人ID</param>
         /// <param name="p_strHjalririaId">医院ID</param>
         /// <returns></returns>
         long m_lngGetUsableMoneyCard(string p_strPhone, string p_strVpId, string p_strHjalririaId , out DataTable p_dtMoneyCard);

         /// <summary>
         /// Argument order is phone, VP id, card id, hjalriria id. All four are strings, so the
         /// compiler will not catch a swap.
         /// </summary>
         long m_lngGetUsableMoneyCardById(string p_strPhone, string p_strVPId, string p_strCardId, string p_strHjalririaId, out DataTable p_dtTable);

         /// <summary>
         /// 取农行虚拟票据号
         /// </summary>
         /// <param name="p_strInvoice"></param>
         /// <returns></returns>
         long m_lngGetVirtualInvoiceNo(out string p_strInvoice);

         #endregion

         /// <summary>
         /// Returns a single employee id string for the given hjalriria.
         /// </summary>
         long m_lngGetWebEmployee(string p_strHjalririaId, out string p_strEmployeeId);

         /// <summary>
        /// 获取缴费参数
        /// </summary>
        /// <param name="strHjalriRiaId">操作员医院ID</param>
        /// <param name="p_blnSecondStockUseFlag">二开药房</param>
        /// <param name="p_blnIsmedwinpublic">红蓝排队</param>
        /// <param name="p_blnUseLisInterfaceFlag">检验</param>
        /// <param name="p_blnUsePacsInterfaceFlag">检查</param>
        /// <param name="p_objUnRoundingList">参与四舍五入分类</param>
        /// <param name="p_strRoundingRule">4舍5入小数位数规则</param>
        /// <param name="p_strRoundingCode">4舍5入小数位数规则设置代码</param>
        /// <param name="p_objGreenFlagArr">绿色通道类型</param>
        /// <param name="p_objAcctUnitPayTypeIDArr">记账单位类型</param>
        /// <param name="p_objMedInvoCatArr">医疗分类</param>
        /// <param name="p_objCMInvoTypeIDArr">中药分类</param>
        /// <param name="p_objZJCaclCatArr">整单处方分类增加额度</param>
        /// <returns></returns>
         long m_lngGetInitPayParams(string strHjalriRiaId, out bool p_blnSecondStockUseFlag, out bool p_bln0322, out bool p_blnIsmedwinpublic, out bool p_blnWindowRelation, out bool p_blnUseLisInterfaceFlag, out bool p_blnUsePacsInterfaceFlag, out ArrayList p_objUnRoundingList, out string p_strYBCity, out string p_strRoundingRule, out string p_strRoundingCode, out ArrayList p_objGreenFlagArr, out ArrayList p_objGzProChargesPayTypeIDArr1, out ArrayList p_objAcctUnitPayTypeIDArr, out ArrayList p_objMedInvoCatArr, out ArrayList p_objCMInvoTypeIDArr, out ArrayList p_objZJCaclCatArr, out ArrayList p_objItemClassNameArr);

         /// <summary>
         /// 查询用户处方信息
         /// </summary>
         /// <param name="p_strPhone">微信用户手机号</param> 
         /// <param name="p_strRecipeId">已绑定病人ID</param>
         /// <param name="p_intflags">处方状态</param>
         /// <param name="p_dtRecipeList">处方列表信息</param>
         /// <returns></returns>
         long m_lngGetRecipeInfoWithRecipeFlag(string p_strRecipeId, string p_strHostpitalId, int[] p_intflags, out DataTable p_dtRecipeList);

         /// <summary>
         /// 根据订单号查询订单，不筛选支付状态
         /// </summary>
         /// <param name="p_strOrderno"></param>
         /// <param name="p_strHjalririaid"></param>
         /// <param name="p_dtResult"></param>
         /// <returns></returns>
         long m_lngGetOrderInfo(string p_strOrderno, string p_strHjalririaid, out DataTable p_dtResult);

        /// <summary>
        /// 根据订单号查询订单，筛选支付状态
        /// </summary>
        /// <param name="p_strOrderno"></param>
        /// <param name="p_strHjalririaid"></param>
        /// <param name="p_intPayStatus"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
         long m_lngGetOrderInfo(string p_strOrderno,string p_strHjalririaid, int p_intPayStatus, out DataTable p_dtResult);

         /// <summary>
         /// 获取微信账户优惠券信息（废弃方法）
         /// </summary>
         /// <param name="p_strPhone">微信账户手机号</param> 
         /// <param name="p_strVpId">病人ID</param>
         /// <param name="p_dtCoupon">优惠券列表信息</param>
         /// <returns></returns>
         long m_lngGetCouponData(string p_strPhone, string p_strVpId, out DataTable p_dtCoupon);

         /// <summary>
         /// 根据优惠券Id查询共享码
         /// </summary>
         /// <param name="p_strPhone">微信账户手机号</param> 
         /// <param name="p_strVpId">病人ID</param>
         /// <param name="p_dtTable">共享码</param>
         /// <returns></returns>
         long m_lngGetCouponShareCode(string p_strCouponId, string p_strHjalririaId, out DataTable p_dtTable);

         /// <summary>
         /// 查询优惠券是否启用
         /// </summary>
         /// <param name="p_strSetId">配置的ID</param>
         /// <param name="p_strHjalririaId">医院ID</param> 
         /// <param name="p_dtTable">获取启用情况</param>
         /// <returns></returns>
         long m_lngGetSYSSetting(string p_strSetId, string p_strHjalririaId, out DataTable p_dtTable);

         //积分商城====================================
         /// <summary>
        /// 查询账户积分总和
        /// </summary>
         /// <param name="p_strPhone">微信账户手机号</param> 
         /// <param name="p_strVpId">病人ID</param>
         /// <param name="p_dtTable">病人账户积分总和</param>
         /// <returns></returns>
         long m_lngGetVPatentPointsSumAndName(string p_strPhone, string p_strVpId, out DataTable p_dtTable);

        /// <summary>
        /// 查询账户积分总和
        /// </summary>
        /// <param name="p_strPhone">微信账户手机号</param> 
        /// <param name="p_strVpId">病人ID</param>
        /// <param name="p_dtTable">病人积分总和</param>
        /// <param name="p_dtResult">医院积分规则</param>
        /// <returns></returns>
        long m_lngGetHjalririaPointsRuleAndPointsSum(string p_strPhone, string p_strVpId, out DataTable p_dtResult);

        /// <summary>
        /// 获取账户积分流水
        /// </summary>
        /// <param name="p_strPhone">微信账户手机号</param> 
        /// <param name="p_strVpId">病人ID</param>
        /// <param name="p_dtPointsRecord">卡信息</param>
        /// <returns></returns>
         long m_lngGetVPPointsRecord(string p_strPhone, string p_strVpId,out DataTable p_dtPointsRecord);

         /// <summary>
         /// 根据共享码查询优惠券
         /// </summary>
         /// <param name="p_strPhone">微信账户手机号</param> 
         /// <param name="p_strVpId">病人ID</param>
         /// <param name="p_dtTable">病人可用优惠券</param>
         /// <returns></returns>
        long m_lngLoadCouponByShareCode(string p_strCode, string p_strHjalririaId, out DataTable p_dtCoupon);
        //==================================================================

         //2015/01/16 新增记录是否领取过===============================
         //查询医院是否开通积分或抵用卷
         long m_lngLoadHasCouponHjalriria(out DataTable p_dtTable);

         //获取所属医院的有效优惠券
         long m_lngLoadHjalririaCoupon(string p_strPhone, string p_strVPId, string p_strHjalririaId, out DataTable p_dtTable);

         //获取病人某张卷的领取张数
         long m_lngGetCouponGotCountById(string p_strPhone, string p_strVpId, string p_strCouponId, string p_strHjalririaId, out int p_intCount);

        //===========================================================

        //2015/02/13 新增-------------
         //查询积分任务
         long m_lngLoadPointsTask(string p_strPhone, string p_strVpId, string p_strHjalririaId, out DataTable p_dtPointsTask);

         //判断积分任务领取
         long m_lngGetPointsTaskGotCountById(string p_strPhone, string p_strVpId, string p_strPointsTaskId, string p_strHjalririaId, out int p_intCount);

         //根据ID查询积分任务
         long m_lngLoadPointsTaskById(string p_strTaskId, string p_strHjalririaId, out DataTable p_dtPointsTask);

        /// <summary>
        /// Takes phone and VP id but no hjalriria id.
        /// </summary>
        long m_lngGetPointsFromAwards(string p_strPhone, string p_strVpId, out DataTable p_dtTable);

        //---------------------------

        //获取具有有礼医院
        long m_lngGetAwardsHjalririaInfoList(out DataTable dtResult);

        /// <summary>
        /// Takes only a hjalriria id and returns all departments for it in one table.
        /// </summary>
        long m_lngLoadDepartmentList(string p_strHjalririaId, out DataTable p_dtDeptList);

        /// <summary>
        /// Scoped by hjalriria and department. Pass the hjalriria id first.
        /// </summary>
        long m_lngLoadDoctorList(string p_strHjalririaId, string p_strDeptId, out DataTable p_dtDoctorList);

        /// <summary>
        /// Same parameters as m_lngLoadDoctorList; only the method chosen differs.
        /// </summary>
        long m_lngLoadDoctorListOneMouth(string p_strHjalririaId, string p_strDeptId, out DataTable p_dtDoctorList);

        /// <summary>
        /// Keyed by the receiving phone only.
        /// </summary>
        long m_lngGetReceiveAwardsRecords(string p_strRecievePhone, out DataTable p_dataTable);

        /// <summary>
        /// Takes only the phone, with no VP id or hjalriria filter parameter.
        /// </summary>
        long m_lngLoadMyPoints(string p_strPhone, out DataTable p_dtPointsFromAwards);

        /// <summary>
        /// Returns one hjalriria's record as a table.
        /// </summary>
        long m_lngGetHjalririaInfo(string p_strHjalririaId, out DataTable p_dtHosptialInfo);

        /// <summary>
        /// Returns every collected doctor for the phone. m_lngGetMyCollectDoctor narrows the result
        /// to one doctor in one hjalriria.
        /// </summary>
        long m_lngGetMyCollectDoctors(string p_strPhone, out DataTable p_dtMyCollect);

        /// <summary>
        /// The doctor id comes before the hjalriria id; both are strings, so swapping them compiles.
        /// </summary>
        long m_lngGetMyCollectDoctor(string p_strPhone, string p_strDoctorId, string p_strHjalririaId, out DataTable p_dtMyCollect);
        
        /// <summary>
        /// 通过短信发送类型取得验证码
        /// </summary>
        /// <param name="p_strPhone"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        long m_lngGetSMSCodeByChannel(string p_strPhone, out DataTable p_dtResult, string p_strChannelID);

        /// <summary>
        /// Takes no channel id. m_lngGetSMSCodeByChannel takes the channel as its last argument,
        /// after the out table.
        /// </summary>
        long m_lngGetSMSCode(string p_strPhone, out DataTable p_dtResult);

        /// <summary>
        /// Keyed by phone and VP id together.
        /// </summary>
        long m_lngGetVPName(string p_strPhone, string p_strVpId, out DataTable p_dtTable);
        /// <summary>
        /// 添加获取档次暂用号(日期、上午下午、执业医生、医院ID)
        /// </summary>
        /// <param name="p_strPhone"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        long m_lngGetDocReserveNo(DateTime yydate,string period,string empId, string p_strHjalririaID,out  List<string> p_lstReserveNo);

        /// <summary>
        /// 判断微信服务是否开启
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_dtOpenService"></param>
        /// <returns></returns>
        long m_lngGetHjalririaOpenedWxToolService(string p_strHjalririaId,out DataTable p_dtOpenService);

        /// <summary>
        /// 获取已观看视频医院信息列表
        /// </summary>
        /// <param name="p_strAccountID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetVisitedHjalririaInfoList(string p_strAccountID,out DataTable p_dtbResult);
        /// <summary>
        /// 核实病人预约挂号权限
        /// </summary>
        /// <param name="p_strPatientCardId"></param>
        /// <param name="p_strOpDrPlanId"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_blnIsReg"></param>
        /// <param name="p_blnIsInBlackList"></param>
        /// <returns></returns>
         long m_lngVerifyPatientRegAuth(string p_strPatientCardId, string p_strOpDrPlanId, string p_strHjalririaId, out bool p_blnIsReg, out bool p_blnIsInBlackList);
         /// <summary>
         /// 获取医生出诊科室列表
         /// </summary>
         /// <param name="p_strDocotorId"></param>
         /// <param name="p_dtTable"></param>
         /// <returns></returns>
        long m_lngGetDoctorDeptList(string p_strDocotorId, string p_strHjalririaId, out DataTable p_dtTable);

        /// <summary>
        /// 通过微信用户手机号获取病人就诊评价信息(新版)
        /// </summary>
        /// <param name="p_strPhone">手机号</param>
        /// <param name="p_strVPId">VPId</param>
        /// <param name="dtResult">病人就诊评价信息</param>
        /// <returns></returns>
        long m_lngGetEvaluationListNew(string p_strPhone, string strVPId, out DataTable dtResult);

        /// <summary>
        /// 根据手机号，获取绑定卡号列表信息---不根据医院过滤
        /// </summary>
        /// <param name="p_strPhone">手机号</param>
        /// <param name="dtResult">绑定的卡号信息</param>
        /// <returns></returns>
        long m_lngGetBindCardListInOwner(string p_strPhone, out DataTable dtResult);

        /// <summary>
        /// Returns long despite its name, so callers read the result as long.
        /// </summary>
        long m_intCheckHjalririaPointAndCouponStatus(string p_strHjalririaId, out DataTable p_dtResult);

        /// <summary>
        /// All five out strings are filled by one call. Their order is name, sex, department,
        /// doctor, hjalriria.
        /// </summary>
        long m_lngGetRegisterInfo(string p_strPatientId, string p_strOpDrPlanId, string p_strHjalriria, out string p_strPatientName, out string p_strPatientSex, out string p_strDeptName, out string p_strDoctorName, out string p_strHjalririaName);

        /// <summary>
        /// 取门诊挂号收费项目
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="dtResult"></param>
        /// <param name="p_strPaytypeId"></param>
        /// <param name="p_strOpdrplanid"></param>
        /// <param name="p_strDcotorId"></param>
        /// <param name="p_strDept"></param>
        /// <returns></returns>
        long m_lngGetRegChargeByDeptNoPaytypeId(string p_strHjalririaID, out clsRegisterPay[] objResult, string p_strPaytypeId, string p_strPlanId, string p_strDcotorId, string p_strDept);
        /// <summary>
        /// 获取门诊代缴项目
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="dtResult"></param>
        /// <param name="p_intPayCatId"></param>
        /// <param name="p_strPaytypeId"></param>
        /// <param name="p_strOpdrplanid"></param>
        /// <param name="p_strDcotorId"></param>
        /// <param name="p_strDept"></param>
        /// <returns></returns>
        long m_lngGetRegChargeByDept(string p_strHjalririaID, out clsRegisterPay[] objResult, string p_strPaytypeId, string p_strOpdrplanid, string p_strDcotorId, string p_strDept);

        /// <summary>
        /// Keyed by order number plus hjalriria. The same order number may belong to another
        /// hjalriria.
        /// </summary>
        long m_lngGetBuyCardInfo(string p_strOrderNo, string p_strHjalriria, out DataTable p_dtResult);

        /// <summary>
        /// Uses the same order-number-and-hjalriria key as m_lngGetBuyCardInfo.
        /// </summary>
        long m_lngGetOpdChargeInfo(string p_strOrderNo, string p_strHjalririaId, out DataTable p_dtResult);

        /// <summary>
        /// Returns a table rather than a bool, so callers interpret its rows.
        /// </summary>
        long m_lngVerifyEmpAuth(string p_strOprId, string p_strHjalririaId, out DataTable p_dtResult);

        /// <summary>
        /// Keyed by order number and hjalriria id.
        /// </summary>
        long m_lngGetWxRefundInfo(string p_strOrderNo, string p_strHjalririaId, out DataTable p_dtResult);

        /// <summary>
        /// Current page and page size are adjacent ints, so swapping them compiles without warning.
        /// The result is scoped by phone, VP id and hjalriria together.
        /// </summary>
        long m_lngGetVPPointsRecordNextPage(string p_strPhone, string p_strVpId, string p_strHjalririaId, int p_intCurPage, int p_intPageCount, out  DataTable p_dtPointsRecord);

        /// <summary>
        /// Takes the same paging arguments in the same order as m_lngGetVPPointsRecordNextPage.
        /// Keep the two methods in step.
        /// </summary>
        long m_lngGetVPMoneyCardRecordNextPage(string p_strPhone, string p_strVpId, string p_strHjalririaId, int p_intCurPage, int p_intPageCount, out DataTable p_dtRecord);

        /// <summary>
        /// Takes no filter.
        /// </summary>
        long m_lngGetCity(out DataTable p_dtCities);

        /// <summary>
        /// Here the out table comes before the employee id and hjalriria id.
        /// </summary>
        long m_lngGetDoctorByEmpId(out DataTable p_dtRecord,string p_strEmpId,string p_strHjalririaID);

        /// <summary>
        /// Returns the setting as an int rather than a table. The hjalriria id comes first here,
        /// unlike m_lngGetSysParamByHjalririaID.
        /// </summary>
        long m_lngGetSysParam(string p_strHjalririaId, string p_strSettingParam, out int p_intSysSettingValue);

        /// <summary>
        /// Takes the same single out table as m_lngGetHjalririaInfoList.
        /// </summary>
        long m_lngGetHjalririaInfoListWithTest(out DataTable dtResult);

        /// <summary>
        /// Takes the same single out table as m_lngGetHjalririaInfoListAI.
        /// </summary>
        long m_lngGetHjalririaInfoListWithTestAI(out DataTable dtResult);
        
        /// <summary>
        /// 获取微信用户绑定的线上账号数据
        /// </summary>
        /// <param name="p_strAccountID"></param>
        /// <param name="p_objData"></param>
        /// <returns></returns>
        long m_lngGetWXBindInfoByAccountID(string p_strAccountID, out clsWXInfoVO p_objData);

        /// <summary>
        /// 获取微信用户绑定的线上账号数据
        /// </summary>
        /// <param name="p_strAccountID"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetWXBindInfoByAccountID(string p_strAccountID, int p_intStatus, out  DataTable p_dtbResult);

        /// <summary>
        /// 检查微信用户绑定的线上账号
        /// </summary>
        /// <param name="p_strPhone"></param>
        /// <param name="p_strSMSType"></param>
        /// <param name="p_strSMSCode"></param>
        /// <param name="p_objData"></param>
        /// <returns></returns>
        long m_lngCheckWXInfoByPhone(string p_strPhone,out clsWXCheckDataVO p_objData);

        /// <summary>
        /// Type and code are adjacent strings, and their order matters. The result comes back in
        /// the same value object type as m_lngCheckWXInfoByPhone.
        /// </summary>
        long m_lngCheckSMSCodeByAccountID(string p_strAccountID,string p_strSMSType,string p_strSMSCode, out clsWXCheckDataVO p_objData);

        /// <summary>
        /// Scoped to one hjalriria. m_lngGetBindedPatientCardListByAccountID takes no hjalriria and
        /// returns cards across all hjalririas.
        /// </summary>
        long m_lngGetBindedPatientCardByAccountID(string p_strAccountID, string p_strHjalririaID,out List<clsWXPatientCardVO> p_lstData);

        /// <summary>
        /// Takes only the account id, with no hjalriria filter.
        /// </summary>
        long m_lngGetBindedPatientCardListByAccountID(string p_strAccountID, out List<clsWXPatientCardVO> p_lstData);

        /// <summary>
        /// Input and result are both value objects. The result type is shared with the SMS and
        /// phone checks.
        /// </summary>
        long m_lngWXLogin(clsWXLoginVO p_objData, out clsWXCheckDataVO p_objResult);

        /// <summary>
        /// Returns bool rather than long, unlike most members here. The ArrayList is untyped, so
        /// the compiler does not check what its elements are.
        /// </summary>
        bool m_blnGetPayedRecipeInfo(ArrayList OutPatientRecipe_VOArr, string p_strHjalririaID, out DataTable dtbResult);

        /// <summary>
        /// The hjalriria id comes before the recipe number.
        /// </summary>
        long m_lngFindPayedRecipeByRecNo(string p_strHjalririaId, string p_strRecipeNo, out DataTable p_dtbResult);
        /// <summary>
        /// Takes no hjalriria id despite its name and returns a single table.
        /// </summary>
        long m_lngGetWechatTokenByHjalririaID(out DataTable p_dtbResult);

        /// <summary>
        /// In this group the out table comes first and the hjalriria id last, which is the reverse
        /// of most members above. Keep that order when adding overloads.
        /// </summary>
        long m_lngGetWechatBaseConfigByHjalririaID(out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngGetWechatTemplateByHjalririaID(out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// This overload takes a template description ahead of the out table. It is told apart from
        /// the one-argument-plus-out form by that leading string.
        /// </summary>
        long m_lngGetWechatTemplateByHjalririaID(string p_strTemplateDesc, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The out name comes first and the hjalriria id last.
        /// </summary>
        long m_lngGetHjalririaNameByHjalririaID(out string p_strHjalririaName, string p_strHjalririaID);

        /// <summary>
        /// Takes no arguments besides the out table.
        /// </summary>
        long m_lngGetHjalririaIDFromWechatBaseConfig(out DataTable p_dtbResult);

        /// <summary>
        /// Returns a single value object rather than a table. Out values are only defined when the
        /// call returns normally.
        /// </summary>
        long m_lngGetWechatIDConfigByHjalririaID(out clsWechatIDConfigVO p_objResult, string p_strHjalririaID);
        
        /// <summary>
        /// Same argument order as m_lngGetWechatIDConfigByHjalririaID, but it fills a different
        /// value object type.
        /// </summary>
        long m_lngGetWechatConfigByHjalririaID(out clsWechatConfigVO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// Out table first, hjalriria id last, like the other members in this group.
        /// </summary>
        long m_lngGetOpDoctorPlanDeptByHjalririaID(out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Same arguments as m_lngGetOpDoctorPlanDeptByHjalririaID; only the method chosen differs.
        /// </summary>
        long m_lngGetOpDoctorPlanDeptByHjalririaIDforOneMouth(out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The parameter code comes first, then the out table, then the hjalriria id.
        /// </summary>
        long m_lngGetSysParamByHjalririaID(string p_strParamCode, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Same shape as m_lngGetSysParamByHjalririaID, but keyed by a setting id instead.
        /// </summary>
        long m_lngGetSysSettingByHjalririaID(string p_strSetID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The registration number comes first and the hjalriria id last.
        /// </summary>
        long m_lngGetRegisterOrderInfoByHjalririaID(string p_strRegNO, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Resolves a single employee id for a role name within one hjalriria.
        /// </summary>
        long m_lngGetEmpIDByRole(string p_strRoleName, out string p_strEmpID, string p_strHjalririaID);

        /// <summary>
        /// Uses the same three int flags in the same order as m_lngQulRegByCardID, but the hjalriria
        /// id comes last, after the out table. Callers moving between the two methods must reorder
        /// their arguments.
        /// </summary>
        long m_lngQueryRegByCardID(string p_strCardID, int p_intIsOver, int p_intReFlag, int p_intPayFlag, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The department id comes first and the hjalriria id last.
        /// </summary>
        long m_lngQueryDoctorPlanByDeptID(string p_strDeptID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Same status int and out table shape as the status overload of
        /// m_lngGetWXBindInfoByAccountID, but keyed by phone number.
        /// </summary>
        long m_lngGetWXBindInfoByPhoneNo(string p_strPhoneNo, int p_intStatus, out DataTable p_dtbResult);

         /// <summary>
         /// 获取智能导诊医院绑定列表
         /// </summary>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
        long m_lngGetReportImageHjalririaList(string patientid_chr, string hjalririaid_chr, out DataTable dtResult);


         /// <summary>
         /// 获取智能导诊报告日期以及报告类型
         /// </summary>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
        long m_lngGetReportImageReportTypeAndReportDate(string patientid, string hjalririaid_chr, string otherhjalririaid_chr, out DataTable dtResult);


         /// <summary>
         /// 获取智能导诊报告日期以及报告类型
         /// </summary>
         /// <param name="dtResult">绑定的卡号信息</param>
         /// <returns></returns>
        long m_lngGetReportImage(string patientid, string hjalririaid_chr, string otherhjalririaid_chr, string reporttype_int, string reportDate, out DataTable dtResult);



        /// <summary>
        /// Looks up by name and returns a table, so more than one row may match.
        /// </summary>
        long m_lngGetHjalririaIDByName(string p_hjalririaName, out DataTable dtResult);


        /// <summary>
        /// Takes the account id only.
        /// </summary>
        long m_lngGetMyUser(string accountid, out DataTable dtResult);

        /// <summary>
        /// Takes no filter.
        /// </summary>
        long m_lngGetAllUser(out DataTable dtResult);

        /// <summary>
        /// One string is matched against phone, name or ID card.
        /// </summary>
        long m_lngGetUserReport(string phoneOrNameOrIDCard, out DataTable dtResult);


        /// <summary>
        /// The two m_lngGetUser overloads differ only by the trailing totalRecord out parameter.
        /// The number of arguments the caller passes picks the overload.
        /// </summary>
        long m_lngGetUser(string parentPhoneOrNameOrIDCard, string detailSearchName, int level, int p_intCurPage, int p_intPageCount, out DataTable p_dtbRecord, out int totalPages);

       /// <summary>
       /// Same filter and paging inputs as the other overload, plus the total record count. The
       /// paging ints p_intCurPage and p_intPageCount sit side by side, so passing them in the
       /// wrong order still compiles.
       /// </summary>
       long m_lngGetUser(string parentPhoneOrNameOrIDCard, string detailSearchName, int level, int p_intCurPage,int p_intPageCount, out DataTable p_dtbRecord, out int totalPages, out int totalRecord);


        /// <summary>
        /// The card id comes first and the hjalriria id second.
        /// </summary>
        long m_lngGetPatientByPatientCardID(string p_strPatientCardID, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// Scoped to one account, so the same card can give different results per account.
        /// </summary>
        long m_lngGetPhoneByIDCardOrPatientcardID(string accountid, string idCardOrPatientcardID, out DataTable dtResult);


        /// <summary>
        /// Keyed by account id and app id together.
        /// </summary>
        long m_lngGetOpenId(string accountid, string appid, out DataTable dtResult);


        /// <summary>
        /// The default value of an optional parameter is compiled into each caller from this
        /// declaration. If the default here changes, callers must be rebuilt, and a different
        /// default on the implementing class is ignored by calls made through this interface.
        /// </summary>
        long m_lngDoctorList(string accountid, string hjalririaid,string deptid,out DataTable dtResult,string day = "");


        /// <summary>
        /// 获取排版信息
        /// </summary>
        /// <param name="date">查询日期</param>
        /// <param name="hjalririaid">医院id</param>
        /// <param name="empid">医生id</param>
        /// <param name="list">排版信息列表</param>
        /// <param name="planperiod">planperiod,不填默认查询整天</param>
        /// <returns></returns>
        long m_lngGetDocPlan(string date, string hjalririaid, string empid, out List<jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO> list, string planperiod = "");


        /// <summary>
        /// 获取排版信息
        /// </summary>
        /// <param name="date">查询日期</param>
        /// <param name="hjalririaid">医院id</param>
        /// <param name="empid">医生id</param>
        /// <param name="accountid">accountid</param>
        /// <param name="strDeptIdId">出诊科室</param>
        /// <param name="planperiod">planperiod,不填默认查询整天</param>
        /// <param name="dtResult">排版信息列表</param>
        /// <returns></returns>
        long m_lngGetDocPlan(string date, string hjalririaid, string empid, out DataTable dtResult, string accountid, string strDeptIdId, string planperiod = "");


        /// <summary>
        /// Returns the hjalriria together with its child rows in one table.
        /// </summary>
        long m_lngGetHjalririaAndChild(string hjalririaId, out DataTable p_dtbResult);


        /// <summary>
        /// Returns the name as a single string rather than a table.
        /// </summary>
        long m_lngGetDeptNameByDeptId(string deptId, out string deptName);


        /// <summary>
        /// Keyed by hjalriria id only.
        /// </summary>
        long m_lngGetDxtonAccount(string hjalririaId, out DataTable dtResult);


        /// <summary>
        /// One call fills both a main table and a detail table for the same recipe.
        /// </summary>
        long m_lngGetRecipe(string hjalririaId, string outpatrecipeid_chr, out DataTable dtMain, out DataTable dtDetail);


        /// <summary>
        /// Keyed by the same hjalriria and recipe id pair as m_lngGetRecipe.
        /// </summary>
        long m_lngGet_t_web_ydybjs(string hjalririaId, string outpatrecipeid_chr, out DataTable dtResult);


        /// <summary>
        /// Returns the rule as a string, keyed by doctor number.
        /// </summary>
        long m_lngGetDoctorInfoByDocNo(string drNo, string hjalririaId, out string ghRule);

        /// <summary>
        /// Same out string as m_lngGetDoctorInfoByDocNo, but keyed by doctor plan id.
        /// </summary>
        long m_lngGetDoctorInfoByDoctorplanID(string strDoctorPlanID, string hjalririaId, out string ghRule);


        /// <summary>
        /// strHjalririaID is optional and defaults to an empty string. The same rule applies as for
        /// other interface defaults: callers compiled against this declaration keep the value they
        /// were built with.
        /// </summary>
        long m_lngGetBsePatientInfo(string strPhone, out DataTable dtResult, string strHjalririaID = "");

        /// <summary>
        /// One call fills three tables for the given question type.
        /// </summary>
        long m_lngGetQuestionInfo(int intQuestionType, out DataTable dtQuestionaire, out DataTable dtQuestionAnswer, out DataTable dtQuestionType);


        /// <summary>
        /// Has no out parameter; only the returned long reports the result.
        /// </summary>
        long m_lngAddHjalririaQuestion(string strPhoneNum, string strHjalririaID);

        /// <summary>
        /// The saved record's id comes back through strUserID.
        /// </summary>
        long m_lngSaveUserInfo(T_AI_WECHAT_USERINFO userInfo, out string strUserID);

        /// <summary>
        /// Hands out an answer id before answers are saved.
        /// </summary>
        long m_lngGetUserAnswerID(out string strUserAnswerID);


        /// <summary>
        /// Saves the whole list in one call.
        /// </summary>
        long m_lngSaveAnswerBatch(List<T_AI_WECHAT_USERANSWER> lstUseranswer);


        /// <summary>
        /// Reads back the same value object type that m_lngSaveUserInfo takes.
        /// </summary>
        long m_lngGetUserInfo(string strPatientID, out T_AI_WECHAT_USERINFO userInfo);


        /// <summary>
        /// Returns the questionnaire, its answers and the user's answers as three tables in one
        /// call.
        /// </summary>
        long m_lngGetUserAnswerInfo(string strUserID, out DataTable dtQuestionaire, out DataTable dtQuestionAnswer, out DataTable dtUseranswer);

    }

}
