using System;
using System.Data;
using System.Security.Principal;
using System.Collections;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using System.Runtime.InteropServices;
using jalmeDor.Base.Global.Data;
using clsGTCharge_VO = jalmeDor.Ins.ValueObject.clsGTCharge_VO;
using clsBihInvoiceCat_VO = jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 住院收费组件
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsCharge")]
    public interface Inf_clsCharge
    {
        #region 每日结帐查询

        /// <summary>
        /// 按病人每天结算提取费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="DayAccounts_VO">病人每日结算信息(值对象)</param>
        /// <param name="EmpID">员工ID</param>
        /// <param name="ChargeType">结帐方式 结帐类型1-出院结帐,2-中途结帐，3-阶段结账</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngBuildDayAccounts(IPrincipal p_objPrincipal, clsBihDayAccounts_VO DayAccounts_VO, string EmpID, int ChargeType, string p_strHjalririaID);
        #endregion
        #region 病床分类

        /// <summary>
        /// 清床退费
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="RegID">挂号流水号</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngClearBed(IPrincipal p_objPrincipal, string RegID, string p_strHjalririaID);
        /// <summary>
        /// 离床退费
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strRegID">挂号流水号</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngLeaveBed(IPrincipal p_objPrincipal, string p_strRegID, string p_strOperator, string p_strHjalririaID);
        #endregion


        #region 病人计费过位程序
        /// <summary>
        /// 出院结帐开关账户过账
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="dtSource">结帐病人的信息</param>
        /// <param name="DayChrgType">结帐类型0-按天,1-按周日历天,</param>
        /// <param name="DayAccountsArr">病人每日结算清单(<clsBihDayAccounts_VO>)</param>
        /// <param name="Charge_VO">病人费用信息</param>
        /// <param name="ChargeCatArr">病人费用分类清单(<clsBihChargeCat_VO>)</param>
        /// <param name="Invoice_VO">发票信息</param>
        /// <param name="InvoCatArr">发票费用分类清单(<clsBihInvoiceCat_VO>)</param>
        /// <param name="PaymentArr">病人转账缴费清单(<clsBihPayment_VO>)</param>
        /// <param name="PrePayDeal">预交金是否转费用0-否，1-是</param>
        /// <param name="PrePayIDArr">预交金流水号清单(<string>)</param>
        /// <param name="ChargeType">结帐方式 结帐类型1-出院结帐,2-中途结帐，3-阶段结账</param>
        /// <param name="Confirm_VO">开关帐确认记录</param>
        /// <param name="PrePay_VO">预交金对象</param>
        /// <param name="p_strPrePayFlag">虚拟预交金标志</param>
        /// <param name="ChargeNo">结帐单号</param>
        /// <param name="p_strPrePayID">结帐后生成的住院预交金票据号</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngReckoning(IPrincipal p_objPrincipal,
            DataTable dtSource,
            int DayChrgType,
            ArrayList DayAccountsArr,
            clsBihCharge_VO Charge_VO,
            ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO,
            List<clsBihInvoiceCat_VO> InvoCatArr,
            ArrayList PaymentArr,
            int PrePayDeal,
            ArrayList PrePayIDArr,
            int ChargeType,
            clsBihConfirm_VO Confirm_VO,
            clsBihPrePay_VO PrePay_VO,
            bool p_blnPrePayFlag,
            out string ChargeNo,
            out string p_strPrePayID, enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        /// <summary>
        /// 按天及其直接的病人费用过账及相关信息记录
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="Charge_VO">病人费用信息</param>
        /// <param name="ChargeNo">结帐单号</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngReckoning(IPrincipal p_objPrincipal, clsBihCharge_VO Charge_VO, out string ChargeNo, string p_strHjalririaID);


        /// <summary>
        /// 多个帐号同时结帐器过账及相关信息记录
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="Charge_VO">病人费用信息数组</param>
        /// <param name="ChargeNo">结帐单号</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngReckoning(IPrincipal p_objPrincipal, clsBihCharge_VO[] Charge_VO, out string ChargeNo, string p_strHjalririaID);
        #endregion

        #region 病人退款过账

        /// <summary>
        /// 病人退款过账
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="ChargeNo">结帐单号</param>
        /// <param name="Invono">发票号</param>
        /// <param name="EmpID">员工ID</param>
        /// <param name="ChargeType">结帐方式 结帐类型1-出院结帐,2-中途结帐，3-阶段结账</param>
        /// <param name="PayMode">支付方式1现金,2支票</param>
        /// <param name="p_intType">退款类型 1：退费，2：补费,6:体检退费 7：体检补费</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngRefundment(
            IPrincipal p_objPrincipal,
            string ChargeNo,
            string Invono,
            string EmpID,
            int ChargeType,
            int PayMode,
            int p_intType, string p_strHjalririaID);
        #endregion

        #region 医嘱收费功能组件

        /// <summary>
        /// 在系统程序中`长嘱计费`或`临嘱计费`时使用
        /// </summary>
        /// <param name="ExecDate">医嘱执行日期</param>
        /// <param name="FeeDate">提取日期</param>
        /// <param name="OperID">员工ID</param>
        /// <param name="LeaveBedFlag">离床退费标志0=不退、1=退</param>
        /// <param name="LeaveAirFlag">离院退费标志0=不退、1=退</param>
        /// <param name="RegID">挂号流水号，为“0”，组件全量计费病床的病人；否则为指定的病人生成计费医嘱</param>
        /// <param name="ExecType">提取医嘱类型0＝按执行时间，1按费用划归日期你,2="ALL"全部提取</param>
        /// <param name="dt2">项目暂停的起始日期</param>
        /// <param name="intdays">暂停的天数</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long AutoCharge(IPrincipal p_objPrincipal, string ExecDate, string FeeDate, string OperID,
                int LeaveBedFlag, int LeaveAirFlag, string RegID, int ExecType, DateTime dt2, int intdays, string p_strHjalririaID);


        /// <summary>
        /// 计费生成领药记录器
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="arrRegisterId">病人Id数组</param>
        /// <param name="operatorId">操作员ID</param>
        /// <param name="dptType">耗材部门类型</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long CreatePutMedDetailByDptType(IPrincipal p_objPrincipal, ArrayList arrRegisterId, string operatorId, int dptType, string p_strHjalririaID);

        /// <summary>
        /// 正式病人费用发票预览
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人身份认证对象</param>
        /// <param name="p_strBeginNO">起始发票流水号</param>
        /// <param name="p_strEndNO">终止发票流水号</param>
        /// <param name="p_dtbInoice">返回打印数据集合</param>
        /// <param name="intType">发票类型：1-门诊收费员发票、2-门诊划价员、3-门诊核算员、4-住院收费员发票、5-住院审核员</param>
        /// <returns>0：正常，其他：错误</returns>
        long m_lngGetOutpatientinv(IPrincipal p_objPrincipal, string p_strBeginNO, string p_strEndNO, ref DataTable p_dtbInoice, int intType, string UID, string p_strHjalririaID);
        /// <summary>
        /// 检查号发票是否已经作废
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人身份认证对象</param>
        /// <param name="p_strBegin">文本段开始号</param>
        /// <param name="p_strEnd">文本段结束号</param>
        ///<param name="p_strHjalririaID">HjalririaId</param>
        /// <param name="intType">发票类型1-门诊收费员发票、2-门诊划价员、3-门诊核算员、4-住院收费员发票、5-住院审核员</param>
        /// <returns>false =  正常检查通过，true = 含有相同的发票</returns> 
        bool m_blCountSameInvo(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, int intType, string p_strHjalririaID);

        /// <summary>
        /// 修改发票(步骤：1先插表，2再修改body和main中发票信息)
        /// </summary>
        /// <param name="p_MIDetail">原始的明细表（发票重打时要保存的记录）</param>
        /// <param name="p_intType">类型 1：组装MIDetail明细表，2：生成明细记录，3：修改发票信息</param>
        /// <param name="p_strUID"></param>
        /// <param name="p_lstResult">错误发票号</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngUpdateNewInvNO(IPrincipal p_objPrincipal, clsModifyInvoiceDetail_VO[] p_MIDetail, int p_intType, string p_strUID, out List<string> p_lstResult, string p_strHjalririaID);
        /// <summary>
        /// 查询最终的发票修改记录
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人身份认证对象</param>
        /// <param name="p_strBeginNO">起始发票流水号</param>
        /// <param name="p_strEndNO">终止发票流水号</param>
        /// <param name="p_dtbInoice">返回打印数据集合</param>
        /// <param name="intType">发票类型：1-门诊收费员发票、2-门诊划价员、3-门诊核算员、4-住院收费员发票、5-住院审核员</param>
        /// <returns>0：正常，其他：错误</returns>
        long m_lngGetModificationLog(IPrincipal p_objPrincipal, string p_strBeginNO, string p_strEndNO, ref DataTable p_dtbInoice, int intType, string UID, string p_strHjalririaID);

        /// <summary>
        /// 设置二次审核状态
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strRegisterid">挂号流水号</param>
        /// <param name="p_intCheckStatus">审核状态</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSetSecondCommitStatus(IPrincipal p_objPrincipal, string p_strRegisterid, int p_intCheckStatus, string p_strHjalririaID);

        /// <summary>
        /// 坏帐结帐过账
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="lstPatientChargeVo">病人费用清单</param>
        /// <param name="dtSource">结帐病人的信息</param>
        /// <param name="DayChrgType">结帐类型0-按天,1-按周日历天,</param>
        /// <param name="DayAccountsArr">病人每日结算清单(<clsBihDayAccounts_VO>)</param>
        /// <param name="Charge_VO">病人费用信息</param>
        /// <param name="ChargeCatArr">病人费用分类清单(<clsBihChargeCat_VO>)</param>
        /// <param name="Invoice_VO">发票信息</param>
        /// <param name="InvoCatArr">发票费用分类清单(<clsBihInvoiceCat_VO>)</param>
        /// <param name="PaymentArr">病人转账缴费清单(<clsBihPayment_VO>)</param>
        /// <param name="PrePayDeal">预交金是否转费用0-否，1-是</param>
        /// <param name="PrePayIDArr">预交金流水号清单(<string>)</param>
        /// <param name="ChargeType">结帐方式 结帐类型1-出院结帐,2-中途结帐，3-阶段结账</param>
        /// <param name="Confirm_VO">开关帐确认记录</param>
        /// <param name="PrePay_VO">预交金对象</param>
        /// <param name="p_blnPrePayFlag">虚拟预交金标志</param>
        /// <param name="ChargeNo">结帐单号</param>
        /// <param name="p_strPrePayID">结帐后生成的住院预交金票据号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngReckoningBadCP(IPrincipal p_objPrincipal,
            List<clsBihPatientCharge_VO> lstPatientChargeVo,
            DataTable dtSource,
            int DayChrgType,
            ArrayList DayAccountsArr,
            clsBihCharge_VO Charge_VO,
            ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO,
            List<clsBihInvoiceCat_VO> InvoCatArr,
            ArrayList PaymentArr,
            int PrePayDeal,
            ArrayList PrePayIDArr,
            int ChargeType,
            clsBihConfirm_VO Confirm_VO,
            clsBihPrePay_VO PrePay_VO,
            bool p_blnPrePayFlag,
            out string ChargeNo,
            out string p_strPrePayID, string p_strHjalririaID);

        /// <summary>
        /// 按收费项目生成病人费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="OrderDicArr">医嘱收费项目清单</param>
        /// <param name="PatientChargeArr">病人费用清单</param>
        /// <param name="Type">类型</param>
        /// <param name="OrderID">医嘱流水号</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngGenPatientChargeByDir(IPrincipal p_objPrincipal, ArrayList OrderDicArr, ArrayList PatientChargeArr, int Type, ref string OrderID, string p_strHjalririaID);

        /// <summary>
        /// 按收费项目批量生成病人费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="OrderDicArr">医嘱收费项目清单</param>
        /// <param name="PatientChargeArr">病人费用清单</param>
        /// <param name="Type">类型</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngGenMulPatientChargeByDir(IPrincipal p_objPrincipal, List<clsBihOrderDic_VO> OrderDicArr, List<clsBihPatientCharge_VO> PatientChargeArr, int Type, string p_strHjalririaID);

        /// <summary>
        /// 医嘱计费器
        /// 在系统程序中补计费时使用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="OrderID">医嘱流水号</param>
        /// <param name="RegID">挂号流水号</param>
        /// <param name="OperID">员工ID</param>
        /// <param name="Type">0=按医嘱执行单计费、1=按医嘱计费、2=按未执行的医嘱计费 3=按就诊流水号inInPatientRegister.RegisterID及结算类型inInPatientRegister.PayTypeID提取</param >
        /// <param name="p_blnCheckStatus">补费时不做一代功能验证（如，未执行的补费）</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngCommitPatchCharge(IPrincipal p_objPrincipal, string OrderID, string RegID, string OperID, int Type, bool p_blnCheckStatus, string p_strHjalririaID);

        /// <summary>
        /// 医嘱退费
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="ChargeIDArr">拟退费门诊费用流水号组(>String<)</param>
        /// <param name="p_strRegisterId">本次就诊流水号</param>
        /// <param name="p_strexecDeptId">退药执行科室</param>
        /// <param name="p_strCurrentDeptId">拟退药病人所在科室</param>
        /// <param name="p_strAreaId">病人所在区域</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="EmpName">操作员姓名</param>
        /// <param name="blnStopOrder">是否退药的同时停医嘱，True 需要停止了退的这条医嘱，False = 不会动医嘱 </param>
        /// <param name="p_glsApplyID"></param>
        /// <param name="p_glsRelationID"></param>
        /// <param name="p_glsErrorPchargeID">返回的失败的病人费用e表</param>
        /// <param name="p_glstRefPChargeID"></param>
        /// <param name="p_strReturnmedbillno2"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngPatchRefundment_Obverex(IPrincipal p_objPrincipal,
            ArrayList ChargeIDArr,
                string p_strRegisterId,
                string p_strexecDeptId,
                string p_strCurrentDeptId,
                string p_strAreaId,
                string EmpID,
                string EmpName,
                List<string> p_glsApplyID,
                List<string> p_glsRelationID,
                out List<string> p_glsErrorPchargeID,
                bool blnStopOrder,
                out List<string> p_glstRefPChargeID,
            out string p_strReturnmedbillno2, string p_strHjalririaID);

        /// <summary>
        /// 医嘱退费
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="ChargeIDArr">拟退费门诊费用流水号组(>String<)</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="EmpName">操作员姓名</param>
        /// <param name="blnStopOrder">是否退药的同时停医嘱，True 需要停止了退的这条医嘱，False = 不会动医嘱 </param>
        /// <param name="p_blnIsApplyComfirm">是否会诊医嘱需要退款费</param>
        /// <param name="p_dtbApplyComfirm">会诊医嘱退费标识Table</param>
        /// <param name="p_glsApplyID"></param>
        /// <param name="p_glsRelationID"></param>
        /// <param name="p_glsErrorPchargeID">返回的失败的病人费用e表</param>
        /// <param name="p_glstRefPChargeID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngPatchRefundment_Obverex(IPrincipal p_objPrincipal, ArrayList ChargeIDArr,
            string EmpID,
            string EmpName,
            List<string> p_glsApplyID,
            List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID,
            bool blnStopOrder, out List<string> p_glstRefPChargeID, bool p_blnIsApplyComfirm,
            DataTable p_dtbApplyComfirm, string p_strHjalririaID);

        /// <summary>
        /// 医嘱退费
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="ChargeIDArr">拟退费门诊费用流水号组(>String<)</param>
        /// <param name="p_strRegisterId">本次就诊流水号</param>
        /// <param name="p_strexecDeptId">退药执行科室</param>
        /// <param name="p_strCurrentDeptId">拟退药病人所在科室</param>
        /// <param name="p_strAreaId">病人所在区域</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="EmpName">操作员姓名</param>
        /// <param name="blnStopOrder">是否退药的同时停医嘱，True 需要停止了退的这条医嘱，False = 不会动医嘱 </param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngPatchRefundment(IPrincipal p_objPrincipal,
            ArrayList ChargeIDArr,
                 string p_strRegisterId,
                 string p_strexecDeptId,
                 string p_strCurrentDeptId,
                 string p_strAreaId,
                 string EmpID,
                 string EmpName,
                 List<string> p_glsApplyID,
                 List<string> p_glsRelationID,
                 out List<string> p_glsErrorPchargeID, 
            bool blnStopOrder, out List<string> p_glstRefPChargeID, out string p_strReturnmedbillno2, string p_strHjalririaID);

        /// <summary>
        /// 医嘱退费
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="ChargeIDArr">拟退费门诊费用流水号组(>String<)</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="EmpName">操作员姓名</param>
        /// <param name="blnStopOrder">是否退药的同时停医嘱，True 需要停止了退的这条医嘱，False = 不会动医嘱 </param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngPatchRefundment(IPrincipal p_objPrincipal, ArrayList ChargeIDArr, string EmpID, string EmpName, List<string> p_glsApplyID,
            List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, 
            bool blnStopOrder, out List<string> p_glstRefPChargeID, bool p_blnIsApplyComfirm, DataTable p_dtbApplyComfirm, string p_strHjalririaID);

        /// <summary>
        /// 医嘱退费网络计费功能用于住院药房对真药房与网络两种模式的退药支持，
        /// 所以不可以后将该方法去掉
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="ChargeIDArr">拟退费门诊费用流水号组(>String<)</param>
        /// <param name="p_glsApplyID">会诊医嘱执行流水号</param>
        /// <param name="p_glsRelationID">会诊医嘱相关费用流水号</param>
        /// <param name="p_glsErrorPchargeID">返回的失败的病人费用e表</param>
        /// <param name="intFlag">0:全退  1：部门退</param>
        /// <returns></returns>
        long m_lngPatchRefundmentByConfirmCharge(IPrincipal p_objPrincipal, 
            ArrayList ChargeIDArr,
                string EmpID,
                string EmpName,
                List<string> p_glsApplyID,
                List<string> p_glsRelationID,
                int intFlag, out List<string> p_glsErrorPchargeID, string p_strHjalririaID);

        /// <summary>
        /// 确认费用的退费功能
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="ChargeIDArr">拟退费费用流水号组(>String<)</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="EmpName">操作员姓名</param>
        /// <param name="intFlag">0：按类别退费，1：按项目退费</param>
        /// <param name="p_strOrderId">医嘱id</param>
        /// <param name="p_strOrderName">医嘱名称</param>
        /// <param name="p_strErrorMessage">返回的失败信息表</param>
        /// <param name="p_emhHjalriria">医院等级</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngDelChargeByConfirmCharge(IPrincipal p_objPrincipal, List<string> ChargeIDArr, string EmpID, string EmpName, int intFlag, string p_strOrderId, string p_strOrderName, out string p_strErrorMessage, enmHjalriria p_emhHjalriria,string p_strHjalririaID);

        /// <summary>
        /// 计费增加当日发生费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="PatientChargeArr">药品费用清单(Arraylist,元素:clsBihPatientCharge_VO)</param>
        /// <param name="DayAccountID">清单ID</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngPatchDayAccount(IPrincipal p_objPrincipal, ArrayList PatientChargeArr, string DayAccountID, string p_strHjalririaID);

        /// <summary>
        /// 保存病人费用各帐目名称定义
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="ChargeItemCatArr">病人费用各帐目名称定义(Arraylist,元素:clsBihChargeItemCat_VO)</param>
        /// <param name="Scope">申明</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSaveInvoiceSet(IPrincipal p_objPrincipal, ArrayList ChargeItemCatArr, string Scope, string p_strHjalririaID);
        #endregion


        #region 月结

        /// <summary>
        /// 每日结帐查询结帐记录表
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="RecDate">结帐日期</param>
        /// <param name="RemarkInfo">备注信息</param>
        /// <param name="RecType">每日结帐1，月结8</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngDayReckoningUnion(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, int RecType, string p_strHjalririaID);

        /// <summary>
        /// 每日结帐查询结帐记录表
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="RecDate">结帐日期</param>
        /// <param name="RemarkInfo">备注信息</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngDayReckoning(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID);


        /// <summary>
        /// 预结帐查询结帐记录表
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="RecDate">结帐日期</param>
        /// <param name="RemarkInfo">备注信息</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngDayReckoningPre(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID);

        /// <summary>
        /// 更新月结结帐记录表
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="RecDate">结帐日期</param>
        /// <param name="RemarkInfo">备注信息</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngUpdateDayRecRemark(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID);
        #endregion

        #region 手术发票

        /// <summary>
        /// 发票登记 
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="OperID">手术流水号</param>
        /// <param name="InvoNo">发票号码</param>
        /// <param name="Type">类型1=发票登记 2=发票正确 3=发票错误</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngRegOperInvoNO(IPrincipal p_objPrincipal, string OperID, string InvoNo, int Type, string p_strHjalririaID);
        #endregion

        #region 医保必备函数

        /// <summary>
        /// 医保必备函数
        /// </summary>
        /// <param name="HospCode">机构代码</param>
        /// <param name="RegID">注册ID</param>
        /// <param name="Mode">模式0注册1取消</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngBudgetSendData(IPrincipal p_objPrincipal, string HospCode, string RegID, int Mode, string p_strHjalririaID);

        /// <summary>
        /// 医保必备函数
        /// </summary>
        /// <param name="RegID">注册ID</param>
        /// <param name="dtMain">dtMain</param>
        /// <param name="dtDet">dtDet</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngBudgetGetData(IPrincipal p_objPrincipal, string RegID, out DataTable dtMain, out DataTable dtDet, string p_strHjalririaID);
        /// <summary>
        /// 医保必备函数
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="dt">医院dll传输信息</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngDownloadYBData(IPrincipal p_objPrincipal, DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 医保必备函数
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="Zyh">住院号</param>
        /// <param name="Zycs">Zycs</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngDelDownloadYBData(IPrincipal p_objPrincipal, string Zyh, int Zycs, string p_strHjalririaID);
        /// <summary>
        /// 医保必备函数
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="Zyh">住院号</param>
        /// <param name="Zycs">Zycs</param>
        /// <param name="dt">dt</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngGetDownloadYBData(IPrincipal p_objPrincipal, string Zyh, int Zycs, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 更新医保统筹金额
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="RegID">RegID</param>
        /// <param name="InsuredSum">InsuredSum</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngUpdateInsuredSum(IPrincipal p_objPrincipal, string RegID, decimal InsuredSum, string p_strHjalririaID);
        /// <summary>
        /// 数值四舍五入到n位小数
        /// </summary>
        /// <param name="d">待处理数值</param>
        /// <param name="decimals">结果小数位数，</param>
        /// <returns>返回处理完成的小数</returns>
        decimal Round(decimal d, int decimals);
        /// <summary>
        /// 坏帐程序 
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="Charge_VO">结帐单</param>
        /// <param name="ChargeCatArr">帐单分类</param>
        /// <param name="Invoice_VO">发票</param>
        /// <param name="InvoCatArr">发票明细</param>
        /// <param name="PaymentArr">付款方式</param>
        /// <param name="FactTotalMoney">实际支付全部现金</param>
        /// <param name="FactPreMoney">优惠的现金</param>
        /// <param name="IsHavePrepayMoney">是否为预交金过帐，FALSE表示未使用预交金的结帐，TRUE表示使用预交金的结帐</param>
        /// <param name="ChargeNo">结帐单号</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>
        /// 返回多个参数的封装的三个参数
        /// 0=正常，其他=错误信息
        /// </returns>
        long m_lngBadCharge(IPrincipal p_objPrincipal,
            clsBihCharge_VO Charge_VO,
            ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO,
            ArrayList InvoCatArr,
            ArrayList PaymentArr,
            decimal FactTotalMoney,
            decimal FactPreMoney,
            string DiffValDeptID,
            string DiffValCatID,
            bool IsHavePrepayMoney,
            out string ChargeNo, string p_strHjalririaID);

        /// <summary>
        /// 坏帐程序 
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="Charge_VO">结帐单</param>
        /// <param name="ChargeCatArr">帐单分类</param>
        /// <param name="Invoice_VO">发票</param>
        /// <param name="InvoCatArr">发票明细</param>
        /// <param name="PaymentArr">付款方式</param>
        /// <param name="FactTotalMoney">实际支付全部现金</param>
        /// <param name="FactPreMoney">优惠的现金</param>
        /// <param name="IsHavePrepayMoney">是否为预交金过帐，FALSE表示未使用预交金的结帐，TRUE表示使用预交金的结帐</param>
        /// <param name="ChargeNo">结帐单号</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>
        /// 返回多个参数的封装的三个参数
        /// 0=正常，其他=错误信息
        /// </returns>
        long m_lngBadCharge(IPrincipal p_objPrincipal,
            clsBihCharge_VO[] Charge_VO,
            ArrayList ChargeCatArr,
            clsBihInvoice_VO Invoice_VO,
            ArrayList InvoCatArr,
            ArrayList PaymentArr,
            decimal FactTotalMoney,
            decimal FactPreMoney,
            string DiffValDeptID,
            string DiffValCatID,
            bool IsHavePrepayMoney,
            out string ChargeNo, string p_strHjalririaID);
        #endregion

        #region 门诊直结

        /// <summary>
        /// 修改收费类型
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="SeqID">结帐单流水号</param>
        /// <param name="CatIDArr">收费类型</param>
        /// <param name="CatSumArr">收费汇总值</param>
        /// <param name="PStatus">收费员缴费状态</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngMzUpdateChargeCat(IPrincipal p_objPrincipal,
            string SeqID, ArrayList CatIDArr,
             ArrayList CatSumArr,
            string PStatus, string p_strHjalririaID);
        #endregion

        #region 医保接口返回自费比例

        /// <summary>
        /// 医保接口返回自费比例
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="HospCode">医院编号</param>
        /// <param name="Zyh">住院号</param>
        /// <param name="TotalMoney">总金额</param>
        /// <param name="InsuredMoney">医保人员统筹内报销金额</param>
        /// <param name="OutErrMsg">人员不存在信息</param>
        /// <param name="Zycs">住院次数</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngZYSS(IPrincipal p_objPrincipal, string HospCode, string Zyh, int Zycs, out decimal TotalMoney,
            out decimal InsuredMoney, out string OutErrMsg);

        /// <summary>
        /// 医保费用计算
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="HospCode">医院编码，一般不用</param>
        /// <param name="RegID">挂号ID</param>
        /// <param name="Zyh">住院号</param>
        /// <param name="Zycs">住院次数</param>
        /// <param name="TotalMoney">返回医保费用总金额</param>
        /// <param name="InsuredMoney">返回医保个人统筹部分费用</param>
        /// <param name="OutErrMsg">返回错误信息</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngYBBudget(IPrincipal p_objPrincipal, string HospCode, string RegID, string Zyh, int Zycs, out decimal TotalMoney,
            out decimal InsuredMoney, out string OutErrMsg, string p_strHjalririaID);
        #endregion

        /// <summary>
        /// 处理从数据库返回的Object类型值，以避免直接从Variant向Decimal转换时发生OverFlow错误
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        decimal ConvertObjToDecimal(object obj,string p_strHjalririaID);

        /// <summary>
        /// 药房发药退药折扣。
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_glstOrder">本次执行的医嘱列表，元素为clsBihPreOrderDic</param>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>0：正常，其他：错误信息</returns>
        long m_lngUpdateNewDiscount(IPrincipal p_objPrincipal, System.Collections.Generic.List<clsBihPreOrderDic> p_glstOrder, string strEmpID, string p_strHjalririaID);


        /// <summary>
        /// 药房发药退药折扣。_gy，会诊医嘱折扣单独处理
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_glstOrder">本次执行的医嘱列表，元素为clsBihPreOrderDic</param>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>0：正常，其他：错误信息</returns>
        long m_lngUpdateNewDiscount_gy(IPrincipal p_objPrincipal, System.Collections.Generic.List<clsBihPreOrderDic> p_glstOrder, string strEmpID, string p_strHjalririaID);

        /// <summary>
        /// 药品拆分
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_lstAcctDicArr">非医保费用，元素为clsBihPreOrderDic</param>
        /// <param name="p_lstSbDicArr">医保费用，元素为clsBihPreOrderDic</param>
        /// <param name="p_dmlBalance">额度</param>
        /// <param name="p_strEmpID">.</param>
        /// <param name="p_intType">拆分类型1：按医嘱拆分。2，按医嘱执行档拆分</param>
        /// <param name="p_lstInvcateArr">需要移动到自付费用的费用分类</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSplitMedince(IPrincipal p_objPrincipal, List<clsBihPreOrderDic> p_lstAcctDicArr, List<clsBihPreOrderDic> p_lstSbDicArr,
                decimal p_dmlBalance, string p_strEmpID, int p_intType, List<string> p_lstInvcateArr, string p_strHjalririaID);

        /// <summary>
        /// 床位费分解
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_lstAcctDicArr">非医保费用的费用集合，元素为clsBihPreOrderDic</param>
        /// <param name="p_lstSbDicArr">医保费用的费用集合，元素为clsBihPreOrderDic</param>
        /// <param name="p_dmlBalance">额度</param>
        /// <param name="p_strEmpID">操作员ID</param>
        /// <param name="p_lstInvcateArr">需要移动到自付费用的费用分类</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSplitBed(IPrincipal p_objPrincipal, List<clsBihPreOrderDic> p_lstAcctDicArr, List<clsBihPreOrderDic> p_lstSbDicArr,
                decimal p_dmlBalance, string p_strEmpID, List<string> p_lstInvcateArr, string p_strHjalririaID);

        /// <summary>
        /// 非药费用拆分
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_lstAcctDicArr">非医保费用的费用集合，元素为clsBihPreOrderDic</param>
        /// <param name="p_dmlBalance">额度</param>
        /// <param name="p_strEmpID">.</param>
        /// <param name="p_lstInvcateArr">需要移动到自付费用的费用分类</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSplitDiagnosis(IPrincipal p_objPrincipal, List<clsBihPreOrderDic> p_lstAcctDicArr,
                decimal p_dmlBalance, string p_strEmpID, List<string> p_lstInvcateArr, string p_strHjalririaID);

        /// <summary>
        /// 手工剥离费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_lstOrderDicArr">要移动到自付费用的费用集合,元素为clsBihPreOrderDic</param>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_lstInvcateArr">需要移动到自付费用的费用分类</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSaveOtherChargeInfo(IPrincipal p_objPrincipal, List<clsBihPreOrderDic> p_lstOrderDicArr, string p_strEmpID,
                List<string> p_lstInvcateArr, string p_strHjalririaID);

        /// <summary>
        /// 药嘱折扣费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_lstBihPreOrderDic">拟退费门诊费用流水号组(>String<)</param>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_strRegisterID">病人的注册ID</param>
        /// <param name="p_dmlQuotaMny">门诊抢救医嘱返回的可统筹的费用总额</param>
        /// <param name="p_strType">门诊抢救类型0-述准，1-推准，2-不准</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngUpdateMedinceDiscount(IPrincipal p_objPrincipal, List<clsBihPreOrderDic> p_lstBihPreOrderDic,string p_strEmpID,string p_strRegisterID, decimal p_dmlQuotaMny, string p_strType,string p_strHjalririaID);

        /// <summary>
        /// 更改透支比例
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="RegID">注册ID</param>
        /// <param name="OverDraftMny">OverDraftMny</param>
        /// <param name="Operater">操作者</param>
        /// <param name="Detail">明细</param>
        /// <param name="Note">备注</param>
        /// <param name="NoteMark">备注标记</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSetOverDraftMNY(IPrincipal p_objPrincipal, string RegID,
            double OverDraftMny, string Operater, string Detail, string Note,
            string NoteMark, string p_strHjalririaID);

        /// <summary>
        /// 停止病人透支
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_strRegisterID">注册ID</param>
        /// <param name="p_strOperaterID">操作员ID</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngStopPatientOverDraft(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperaterID, string p_strHjalririaID);
        /// <summary>
        /// 更改透支记录
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_objOverDraft">OverDraftVo</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngUpdatePateintOverDraft(IPrincipal p_objPrincipal, clsOverDraftVO p_objOverDraft, string p_strHjalririaID);

        /// <summary>
        /// 更改费用审核状态
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="RegisterID">病人的注册ID.</param>
        /// <param name="CheckStatus">审核状态 0：未审核，1：按组确认审核，2：按组取消审核</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngUpdatePatientChargeCheckStatus(IPrincipal p_objPrincipal, string RegisterID, string CheckStatus, string p_strHjalririaID);

        /// <summary>
        /// 确认费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_glsPChargeID">本次需要确认的病人费用ID列白</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="p_glsSeccu">确认费用成功的病人费用列白</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngConfirmCharge(IPrincipal p_objPrincipal, List<string> p_glsPChargeID, string EmpID, out List<string> p_glsSeccu, string p_strHjalririaID);

        /// <summary>
        /// 取消确认费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_glsPChargeID">本次需要取消的病人费用ID列白</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="p_glsNotSucce">取消费用没有成功的病人费用列白</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngCancelCharge(IPrincipal p_objPrincipal, List<string> p_glsPChargeID, string EmpID, out List<string> p_glsNotSucce, string p_strHjalririaID);


        /// <summary>
        /// 医生工作量统计查询 
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="EmpID">操作员ID</param>
        /// <param name="IsRec">True=月结 False=日结</param>
        /// <param name="RecTime">结帐日期</param>
        /// <param name="dtCharge">记录集合</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngRptReckoningEmp(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string RecTime, out DataTable dtCharge,
            out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID);

        /// <summary>
        /// 获取病人费用的流水号
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_strPchargeid">病人费用的流水ID</param>
        /// <param name="p_strItemID">病人的大项ID</param>
        /// <param name="p_strRegisterID">病人的挂号ID</param>
        /// <param name="p_dmlQnt">实际量</param>
        /// <param name="p_strPchargeidorg">排除的费用ID</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngGetChargeItemID(IPrincipal p_objPrincipal, string p_strPchargeid, string p_strItemID, string p_strRegisterID, decimal p_dmlQnt, out string p_strPchargeidorg, string p_strHjalririaID);

        /// <summary>
        /// 新增病人的额外费用
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_objChargeVo">费用值对象</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSaveGTChargeInfo(IPrincipal p_objPrincipal, clsGTCharge_VO p_objChargeVo, string p_strHjalririaID);

        /// <summary>
        /// 增加病人的特征信息
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_objLendBedInfo">特殊VO</param>
        /// <param name="p_strIndex">返回新增记录的GUID</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSaveLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, out string p_strIndex, string p_strHjalririaID);

        /// <summary>
        /// 修改病人的特征信息
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_objLendBedInfo">特殊VO</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngModifyLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, string p_strHjalririaID);

        /// <summary>
        /// 删除病人的特征信息
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_objLendBedInfo">特征VO</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngdeleteLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, string p_strHjalririaID);
        /// <summary>
        /// 保存医保费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strEmpId">操作员ID</param>
        /// <param name="p_lstBihPatientArr">医保费用值对象清单</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSaveYbCharge(IPrincipal p_objPrincipal, string p_strEmpId, List<clsBihPatient_VO> p_lstBihPatientArr, string p_strHjalririaID);

        /// <summary>
        /// 药品计费退药
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="strPchargeArr"></param>
        /// <param name="p_strReturnmedbillno2"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngRepealRefundMed(IPrincipal p_objPrincipal,
            string p_strEmpID, string[] strPchargeArr, string p_strReturnmedbillno2, string p_strHjalririaID);

        /// <summary>
        /// 保存医保费用
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strEmpID">操作员ID</param>
        /// <param name="p_strRegID">就诊流水号</param> 
        /// <param name="p_strHjalririaID"></param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngChargeInvestigative(IPrincipal p_objPrincipal, string p_strEmpID, string p_strRegID, string p_strHjalririaID);

        /// <summary>
        /// 保存部门的透支设置
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_glsDeptOverDraftLimitVo">部门透支设置VO</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSaveDeptOverDraftLimit(IPrincipal p_objPrincipal, List<clsDeptOverDraftLimit_VO> p_glsDeptOverDraftLimitVo, string p_strHjalririaID);

        /// <summary>
        /// 保存部门的透支设置
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_glsDeptOverDraftLimitVo">部门透支设置VO</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSaveAndUpdateDeptOverDraftLimit(IPrincipal p_objPrincipal, List<clsDeptOverDraftLimit_VO> p_glsDeptOverDraftLimitVo, string p_strHjalririaID);

        /// <summary>
        /// 医保住院病人费用进入医保界面调用财务总账类别
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="m_glstSFLB">住院病人明细中字段SFLB为空的费用所需要进入的类别集合</param>
        /// <param name="p_strEmpID">操作员ID</param>
        /// <param name="p_strEmpName">操作员姓名</param>
        /// <param name="p_strHjalririaID">医院的编号</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSetChargeSFLB_Zjwsy(IPrincipal p_objPrincipal, List<clsSFLB_log> m_glstSFLB, string p_strEmpID, string p_strEmpName, string p_strHjalririaID);

        /// <summary>
        /// 费用一次性结算
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_strEmpId">操作员ID</param>
        /// <param name="p_lstPCIDArr">费用ID集合</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngCheckCharge(IPrincipal p_objPrincipal, string p_strEmpId, List<string> p_lstPCIDArr, string p_strHjalririaID);

        /// <summary>
        /// 保存医保费用信息
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strRegid">挂号ID</param>
        /// <param name="p_strEmpId">操作员ID</param>
        /// <param name="p_objYBFliedHY">医保费用</param>
        /// <param name="p_objYBDetail_HY">医保费用明细值对象</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngSaveYBInfo_hy(IPrincipal p_objPrincipal, string p_strRegid, string p_strEmpId, clsYBFliedHY_VO p_objYBFliedHY, clsYBChargeDetail_HY_VO p_objYBDetail_HY,string p_strHjalririaID);

        /// <summary>
        /// 修改费用划归科室
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbModifyExecdept">需要修改费用执行科室的费用信息</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngQueryChargeModifyExecdept(IPrincipal p_objPrincipal, DataTable p_dtbModifyExecdept, string p_strHjalririaID);

        #region 财务
        /// <summary>
        /// 调整病人诊费类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strPayTypeId"></param>
        /// <param name="p_strOpEmpId"></param>
        /// <param name="p_strLogDetail"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngChangeInPatientPayType(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strPatientId, string p_strPayTypeId, string p_strOpEmpId, string p_strLogDetail, string p_strHjalririaID);
        /// <summary>
        /// 住院返修计费收费
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtmBegin"></param>
        /// <param name="p_dtmEnd"></param>
        /// <param name="p_strCalAreaid"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="InpatientNO"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        long m_lngGetUnConfirmReparePatient_Obdatix(IPrincipal p_objPrincipal,
            DateTime p_dtmBegin,
            DateTime p_dtmEnd,
            string p_strCalAreaid,
            int p_intFlag,
            string InpatientNO,
            string CreateAreaID,
            out DataTable dtResult);
        /// <summary>
        /// 确认病人返修费用
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_glsOrderExecID">医嘱执行表ID清单</param>
        /// <param name="p_glsPChargeID">病人费用表ID清单</param>
        /// <param name="p_glsSeccu">确认成功的医嘱执行表ID清单</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngConfirmRepareCharge(IPrincipal p_objPrincipal, List<string> p_glsOrderExecID, List<string> p_glsPChargeID, out List<string> p_glsSeccu, string p_strHjalririaID);
        /// <summary>
        /// 查询检查登记信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="ht_Check"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetCheck(IPrincipal p_objPrincipal, System.Collections.Hashtable ht_Check, string p_strHjalririaID);
        /// <summary>
        /// 获取病人医嘱的实际数量
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_strRegisterID">注册ID</param>
        /// <param name="p_strChargeItemID">病人收费项目ID</param>
        /// <param name="p_decRealNum">病人开医嘱的实际数量</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngGetRealNum(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strChargeItemID, ref decimal p_decRealNum, string p_strHjalririaID);
        /// <summary>
        /// 是否拒收材料
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="p_strChargeID">病人费用ID</param>
        /// <param name="p_strIsput"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngGetPutmedIsput(IPrincipal p_objPrincipal, string p_strChargeID, ref string p_strIsput, string p_strHjalririaID);

        /// <summary>
        /// 结帐器过位程序
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="strRegister">病人挂号ID</param>
        /// <param name="litChargeID">结帐明细,大集体顺序需要保持一致</param>
        /// <param name="DayChrgType">结帐类型0-按天,1-按周日历天,</param>
        /// <param name="DayAccountsArr">病人每日结算清单(<clsBihDayAccounts_VO>)</param>
        /// <param name="Charge_VO">病人费用信息</param>
        /// <param name="ChargeCatArr">病人费用分类清单(<clsBihChargeCat_VO>)</param>
        /// <param name="Invoice_VO">发票信息</param>
        /// <param name="InvoCatArr">发票费用分类清单(<clsBihInvoiceCat_VO>)</param>
        /// <param name="PaymentArr">病人转账缴费清单(<clsBihPayment_VO>)</param>
        /// <param name="PrePayDeal">预交金是否转费用0-否，1-是</param>
        /// <param name="PrePayIDArr">预交金流水号清单(<string>)</param>
        /// <param name="ChargeType">结帐方式 结帐类型1-出院结帐,2-中途结帐，3-阶段结账</param>
        /// <param name="Confirm_VO">开关帐确认记录</param>
        /// <param name="PrePay_VO">预交金对象</param>
        /// <param name="p_strPrePayFlag">虚拟预交金标志</param>
        /// <param name="ChargeNo">结帐单号</param>
        /// <param name="p_strPrePayID">结帐后生成的住院预交金票据号</param>
        /// <param name="p_enmHjalriria">医院等级</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        long m_lngReckoningExt(IPrincipal p_objPrincipal,
                                string strRegister,
                                List<List<string>> litChargeID,
                                int DayChrgType,
                                ArrayList DayAccountsArr,
                                clsBihCharge_VO Charge_VO,
                                ArrayList ChargeCatArr,
                                clsBihInvoice_VO Invoice_VO,
                                List<clsBihInvoiceCat_VO> InvoCatArr,
                                ArrayList PaymentArr,
                                int PrePayDeal,
                                ArrayList PrePayIDArr,
                                int ChargeType,
                                clsBihConfirm_VO Confirm_VO,
                                clsBihPrePay_VO PrePay_VO,
                                bool p_blnPrePayFlag,
                                out string ChargeNo,
                                out string p_strPrePayID, enmHjalriria p_enmHjalriria,string p_strHjalririaID);

        /// <summary>
        /// 更新医保结目信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strRegister">病人注册ID</param>
        /// <param name="strChargeNo">医保结目ID</param>
        /// <param name="litCharge">医保项目</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngUpdateYBCharge_WELDALIN(IPrincipal p_objPrincipal, string strRegister, string strChargeNo, List<decimal> litCharge,string p_strHjalririaID);
        /// <summary>
        /// 修改扣费时间
        /// </summary>
        /// <param name="p_listPChargeIds"></param>
        /// <param name="p_modifyDate"></param>
        /// <param name="m_strHJALRIRIAID_CHR"></param>
        long m_lngModifyChargeActiveDate(List<string> p_listPChargeIds,DateTime p_modifyDate,string m_strHJALRIRIAID_CHR);

        /// <summary>
        /// 保存医保放大系数
        /// </summary>
        /// <param name="p_objPrincipal">.</param>
        /// <param name="strTotalSum">strTotalSum</param>
        /// <param name="strZF">strZF</param>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngUpdateScale(IPrincipal p_objPrincipal, string strTotalSum, string strZF, string p_strHjalririaID);

        /// <summary>
        /// 查询医保放大系数
        /// </summary>
        /// <returns>0=正常，其他=错误信息</returns>
        long m_lngQueryScale(out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 医嘱退费
        /// </summary>
        /// <param name="objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        long m_lngGetFeeItemOfSupplement_patch(
            IPrincipal objPrincipal, string p_strRegID, out DataTable p_dtbReulst,string m_strHJALRIRIAID_CHR);

        /// <summary>
        /// 医嘱退费
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        long m_lngGetFeeItemOfSupplement_patchDetail(
            IPrincipal p_objPrincipal, string p_strRegID, string p_strOrderID, out DataTable p_dtbReulst,string p_strHjalririaID);

        /// <summary>
        /// 获取医保代码
        /// </summary>
        /// <param name="p_strPatientID">患者ID号</param>
        /// <param name="p_dtbReulst">医保代码集合</param>
        /// <param name="p_strHjalririaID">医院编号</param>
        /// <returns></returns>
        long m_lngGetYBCode(string p_strPatientID, out DataTable p_dtbReulst,string p_strHjalririaID);

        #endregion
    }
}
