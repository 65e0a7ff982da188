using System;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Bed.Svc
{
    [ComImport("Ipd.Bed.Svc.dll", "jalmeDor.Ipd.Bed.Svc.clsBIHTransferSvc")]
    public interface Inf_clsBIHTransferSvc
    {
        /// <summary>
        /// 查询数据 编号 String
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strSQL">SQL语句</param>
        /// <param name="p_dtbRecord">输出数据表</param>
        /// <returns>执行是否成功</returns>
        Int64 m_lngGetData(IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// 新病人登记基本信息
        /// </summary>
        /// <returns>成功标志</returns>
        Int64 m_lngPatientBaseInfoRegist(IPrincipal p_objPrincipal, clsPatient_VO p_objRecord, bool p_blnIsAuto, out string p_strPatientID, ref string p_strPatientCard);

        /// <summary>
        /// 住院病人登记
        /// </summary>
        /// <returns>成功标志</returns>
        Int64 m_lngPatientRegister(IPrincipal p_objPrincipal, clsRegisterParameterVO p_objParaVo,
            clsPatient_VO objPatientVO, clsT_opr_bih_prepay_VO p_objPay, ref clsT_Opr_Bih_Register_VO objBIHVO, string p_strHjalririaID);


        /// <summary>
        /// 病人登记
        /// </summary>
        /// <param name="p_objPatientVO">病人基本信息</param>
        /// <param name="p_objPay">病人预交金VO</param>
        /// <param name="p_objBIHVO">病人住院登记VO</param>
        /// <param name="p_intInPatientCount">病人住院次数</param>
        /// <param name="p_intInPatientType">病人住院号类型</param>
        /// <param name="p_intAutoInPatientID">病人住院号</param>
        /// <param name="p_strPatientID">返回病人ID号</param> 
        /// <param name="p_strInPatientID">门诊号连番</param>
        /// <param name="p_strInPatientTemp">住院号号段中的住院号（没有连番）</param>
        /// <param name="p_strPrePayID">返回的病人预交金ID</param>
        /// <param name="p_blnNeedMiddle">住院号是否需要判断0，小于等于缓存表中最大值</param>
        /// <param name="p_strREGISTERID_CHR">住院登记号</param>
        /// <returns>成功标志</returns>
        Int64 m_lngPatientRegister(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, clsT_opr_bih_prepay_VO p_objPay,
clsT_Opr_Bih_Register_VO p_objBIHVO, int p_intInPatientCount, int p_intInPatientType, int p_intAutoCardNO,
int p_intAutoInPatientID, ref string p_strPatientID, ref string p_strPatientCard, ref string p_strInPatientID,
ref string p_strInPatientTemp, out string p_strPrePayID, bool p_blnNeedMiddle, out string p_strREGISTERID_CHR, string p_strOriginalRegID, string p_strHjalririaID);

        /// <summary>
        /// 病人转科登记
        /// </summary>
        /// <param name="p_objPatientVO">病人基本信息</param>
        /// <param name="p_objPay">病人预交金VO</param>
        /// <param name="p_objBIHVO">病人住院登记VO</param>
        /// <param name="p_intInPatientCount">病人住院次数</param>
        /// <param name="p_intInPatientType">病人住院号类型</param>
        /// <param name="p_intAutoInPatientID">病人住院号</param>
        /// <param name="p_strPatientID">返回病人ID号</param> 
        /// <param name="p_strInPatientID">门诊号连番</param>
        /// <param name="p_strInPatientTemp">住院号号段中的住院号（没有连番）</param>
        /// <param name="p_strPrePayID">返回的病人预交金ID</param>
        /// <param name="p_blnNeedMiddle">判断中间表是否有此ID，true，判断；false，不判断</param>
        /// <param name="p_strREGISTERID_CHR">住院登记号</param>
        /// <returns>成功标志</returns>
        Int64 m_lngPatientTurntoInHjalriria(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, clsT_opr_bih_prepay_VO p_objPay,
clsT_Opr_Bih_Register_VO p_objBIHVO, int p_intInPatientCount, int p_intInPatientType, int p_intAutoCardNO,
int p_intAutoInPatientID, ref string p_strPatientID, ref string p_strPatientCard, ref string p_strInPatientID,
ref string p_strInPatientTemp, out string p_strPrePayID, bool p_blnNeedMiddle, out string p_strREGISTERID_CHR, string p_strOldRegisterID, string p_strOperator, clsT_Opr_Bih_Register_VO p_objOldRegister, string p_strHjalririaID);

        /// <summary>
        /// 转科撤销
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strRegisterID">住院登记ID</param>
        /// <returns>执行是否成功</returns>
        Int64 m_lngTurntoInHjalririaLeave(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);

        /// <summary>
        /// 修改病人基本信息
        /// </summary>
        /// <param name="p_objRecord">病人基本信息VO</param>
        /// <returns>成功标志</returns>
        Int64 m_lngModifyPatientInfo(IPrincipal p_objPrincipal, clsPatient_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 插入登记信息
        /// </summary>
        /// <param name="p_objRecord">病人住院登记VO信息</param>
        /// <returns>成功标志</returns>
        Int64 m_lngAddNewRegister(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 插入转科新的登记信息
        /// </summary>
        /// <param name="p_objRecord">病人住院登记VO信息</param>
        /// <returns>成功标志</returns>
        Int64 m_lngAddNewRegisterByInpatientID(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 插入登记详细表（确认信息）
        /// </summary>
        Int64 m_lngAddRegisterDetail(IPrincipal p_objPrincipal, clsPatient_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 病历报告引用中间表--实时更新，增加住院号
        /// </summary>
        Int64 m_lngAddNewHisEmrRrelation(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 用于创建病人转科VO（来自登记VO）
        /// </summary>
        /// <param name="objBIHVO">登记VO</param>
        /// <param name="objPatientVO">转科VO</param> 
        void m_mthCreatTransferVO(clsT_Opr_Bih_Register_VO objBIHVO, out clsT_Opr_Bih_Transfer_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 插入转科信息
        /// </summary>
        /// <param name="p_objRecord">病人住院转科VO信息</param>
        /// <returns>成功标志</returns>
        Int64 m_lngAddTransFast(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, bool NewFlag, string p_strHjalririaID);

        /// <summary>
        /// 插入预交金
        /// </summary>
        /// <param name="p_objRecord">病人预交金VO信息</param>
        /// <returns>成功标志</returns>
        Int64 m_lngAddNewPrePay(IPrincipal p_objPrincipal, clsT_opr_bih_prepay_VO p_objRecord, out string p_strRecordID, string p_strHjalririaID);

        /// <summary>
        /// 插入病人状态信息
        /// </summary>
        /// <param name="p_objRecord">病人登记VO信息</param>
        /// <returns>成功标志</returns>
        Int64 AddNewPatientState(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 插入病人余额信息
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <returns>成功标志</returns>
        Int64 m_lngAddNewPatientPayNO(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPayTypeID, string p_strNO, string p_strHjalririaID);

        /// <summary>
        /// 在中间表中插入身份验证数据 来自cbbRegister:IbaseControl
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strMZIApplyID">身处证号码</param>
        /// <param name="m_strMODIFY_DAT">时间</param>
        /// <returns>执行是否成功</returns>
        Int64 m_lngUpdateApplyInfo(IPrincipal p_objPrincipal, string p_strMZIApplyID, string m_strMODIFY_DAT, string p_strHjalririaID);

        /// <summary>
        /// 住院登记 新生儿登记
        /// </summary>
        Int64 m_lngBabyRegister(IPrincipal p_objPrincipal, clsPatient_VO objPatientVO, clsT_Opr_Bih_Register_VO objBIHVO, out string p_strResterID, out string p_strPatientId, string p_strHjalririaID);

        /// <summary>
        /// Takes p_strNurseID and returns the department ID and its name through out parameters,
        /// and neither comes back as the Int64. A C# implementation must assign both on a normal
        /// return, though either may still be empty.
        /// </summary>
        Int64 m_lngGetDeptIDbyNurseID(IPrincipal p_objPrincipal, string p_strNurseID, out string p_strDeptID, out string p_strDeptName, string p_strHjalririaID);

        /// <summary>
        /// 住院登记 新生儿变更(完成登记后数据变更)
        /// </summary>
        Int64 m_lngChangeBabyRegister(IPrincipal p_objPrincipal, clsPatient_VO objPatientVO, clsT_Opr_Bih_Register_VO objBIHVO, string p_strHjalririaID);

        /// <summary>
        /// 取消入院
        /// </summary>
        /// <param name="p_objPrincipal">登陆信息</param>
        /// <param name="p_objRecord">病人VO</param>
        Int64 m_lngCancleBeInHjalriria(IPrincipal p_objPrincipal, clsBIHpatientVO p_objRecord, int intParamsValue1073, string p_strHjalririaID);

        /// <summary>
        /// 修改登记
        /// </summary>
        /// <param name="p_objPrincipal">用户信息</param>
        /// <param name="p_intFlag">标志</param>
        /// <param name="p_objPatientVO">病人基本信息</param>
        /// <param name="p_objRegisterVO">病人住院登记信息</param>
        /// <param name="p_objRecordLogArr">日志</param>
        /// <returns>成功标志</returns>
        Int64 m_lngEditRegister(System.Security.Principal.IPrincipal p_objPrincipal, int p_intFlag
            , clsPatient_VO p_objPatientVO
            , clsT_Opr_Bih_Register_VO p_objRegisterVO, clsPatientInfLog[] p_objRecordLogArr
            , string p_strHjalririaID);

        /// <summary>
        /// 根据登记ID修改登记详细表（修改信息）
        /// </summary>
        /// <returns>成功标志</returns>
        Int64 m_lngModifyRegisterDetial(IPrincipal p_objPrincipal, string p_strRegisterID, clsPatient_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 插入床位信息
        /// </summary>
        /// <param name="p_objRecord">院区VO信息</param>
        /// <returns>成功标志</returns>
        Int64 m_lngAddNewBed(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Bse_Bed_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 修改床位信息
        /// </summary>
        /// <param name="p_objRecord">床位VO信息</param>
        /// <returns>成功标志</returns>
        Int64 m_lngModefyBedByID(IPrincipal p_objPrincipal, clsT_Bse_Bed_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 根据床位ID删除床位信息   考虑使用状态态与否
        /// </summary>
        /// <param name="p_Bedid_chr">床位ID</param>
        Int64 m_lngDeleteBedInfoByByBedID(IPrincipal p_objPrincipal, string p_Bedid_chr, string p_strHjalririaID);

        /// <summary>
        /// 床位安排
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_objRecord">病人床位VO</param>
        /// <param name="p_blnIsObdatix">是否是床位包含未用床位</param>
        /// <returns>执行是否成功</returns>
        Int64 m_lngArrangeBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID, bool p_blnIsObdatix);

        /// <summary>
        /// 增加床位排序和入院登记自动分床
        /// </summary>
        /// <param name="p_intType">1-床位排序;2-登记分床</param>
        Int64 m_lngArrangeBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, clsT_Opr_Bih_Register_VO p_objRegisterVO, string p_strHjalririaID, bool p_blnIsObdatix, int p_intType);

        /// <summary>
        /// 修改住院登记
        /// </summary>
        /// <param name="objPatientVO">病人转科VO</param>
        /// <returns>成功标志</returns>
        Int64 m_lngModifyRegInfo(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 病人转出
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_objRecord">病人转科VO</param>
        /// <returns>执行是否成功？</returns>
        Int64 m_lngTurnOut(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 取消转科
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_objRecord">转科ID</param> 
        Int64 m_lngUnDoTurnOut(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 床位变更
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_objRecord">病人转科VO</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>成功标志</returns>
        Int64 m_lngTurnBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);


        /// <summary>
        /// 病人床位锁定操作
        /// </summary>
        Int64 m_lngWarpBed(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strBedID, string p_strOperateID, string p_strHjalririaID);

        /// <summary>
        /// 撤消病人床位锁定操作
        /// </summary>
        Int64 m_lngUndoWarpBed(IPrincipal p_objPrincipal, string p_strBedID, string p_strOperateID, string p_strHjalririaID);

        /// <summary>
        /// 病人请假操作
        /// </summary>
        Int64 m_lngHoliday(IPrincipal p_objPrincipal, clsHolidayRecord_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 病人销假操作
        /// </summary>
        Int64 m_lngUndoHoliday(IPrincipal p_objPrincipal, clsHolidayRecord_VO p_objRecord, string p_strHjalririaID);


        /// <summary>
        /// 取消床位锁定:有病人登记ID
        /// </summary>
        Int64 m_lngCancelWrapBed(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);

        /// <summary>
        /// 撤消病人床位锁定:根据登记ID
        /// </summary>
        Int64 m_lngUndoWarpBedByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperateID, string p_strHjalririaID);

        /// <summary>
        /// 复制病人收费结果
        /// </summary>
        Int64 m_lngCopyPatientCharge(IPrincipal p_objPrincipal, string m_strOrgRegister, string m_strNewRegister, string empID, string p_strHjalririaID);

        /// <summary>
        /// 更新中间表的状态
        /// </summary>
        Int64 m_lngUpdateMiddleTableStatus(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strHjalririaID);

        /// <summary>
        /// 病人出院后转住院处理
        /// </summary>
        Int64 m_lngTurntoInHjalriria(IPrincipal p_objPrincipal
             , string m_strNewRegisterID
             , clsT_Opr_Bih_Leave_VO objPatientVO
            , string m_strEmpID, string p_strHjalririaID);

        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="p_strInPatientID">p_strInPatientID</param>
        /// <param name="p_intUsed">p_intUsed</param>
        Int64 m_lngQueryInPatientIDHasUsed(IPrincipal p_objPrincipal, string p_strInPatientID, out int p_intUsed, string p_strHjalririaID);

        /// <summary>
        /// 取消转科
        /// </summary>
        Int64 m_lngCancelTrunIn(IPrincipal p_objPrincipal, string p_strRegID, string p_strBedID, string p_strOpratorID, out bool blnResult, string p_strHjalririaID);

        /// <summary>
        /// 取消转科验证
        /// </summary>
        Int64 m_lngVerifyCancelTrunIn(IPrincipal p_objPrincipal, string p_strRegID, string p_strDeptID, out int intResult, string p_strHjalririaID);

        /// <summary>
        /// 获得HjalririaID
        /// </summary>
        /// <param name="p_strHjalririaID">返回-1表示没选择医院</param>
        Int64 m_lngGetHjalririaID(IPrincipal p_objPrincipal, out string p_strHjalririaID);

        /// <summary>
        /// 项目接口，在现实环境中实现，用于创建住院押金。
        /// </summary>
        Int64 m_lngAutoChargeForMedService_Obdatix(string p_strRegisterId, bool p_blnIsYbRegister, string p_strOperId, out string p_strMessage, string p_strHjalririaID);

        /// <summary>
        /// Same parameters as m_lngTurnOut, so swapping the two method names at a call site still
        /// compiles. Only the name chooses which service operation runs.
        /// </summary>
        Int64 m_lngTurnOut_Transfer(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);
    }
}
