using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.ValueObject;
using System.Data;
using System.Security.Principal;
namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// Same binding rule as the other service interfaces: the dll name and class name must keep
    /// matching clsBihRegisterSvc in Ipd.Patient.Svc.dll. All members but the few noted below also
    /// take the principal first and the hjalriria ID last.
    /// </summary>
    [
        ComImportAttribute("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsBihRegisterSvc")
    ]
    public interface Inf_clsBihRegisterSvc
    {
        #region 处理

        #region 获取基础代码

        /// <summary>
        /// Like the other getters in this region, this takes no filter, so the caller cannot narrow
        /// the table. Any filtering happens on dtResult after the call.
        /// </summary>
        long m_lngGetYiBaoICD10(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取收费类别
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetChargeType(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取病人身份
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetPatientIdentity(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取病人职业
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetProfession(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取病人与联系人关系
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetRelations(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取国籍
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetNative(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        ///出生地
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtResult"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetBirthplace(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// This takes no filter argument, so any narrowing happens on the returned table.
        /// </summary>
        long m_lngGetZip(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// This takes no filter argument, so any narrowing happens on the returned table.
        /// </summary>
        long m_lngGetDict(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取项目单位,现在是自付比例
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>long</returns>
        long m_lngGetAccountingUnits(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取项目类别
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>long</returns>
        long m_lngGetCostCategories(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：判断医保卡号是否重复
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="strCardNO">医保卡号</param>
        /// <param name="blnExists">输出参数，存在标志，true：存在，false：不存在</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngVerifyCardNO(IPrincipal p_objPrincipal, string strCardNO, out bool blnExists, string p_strHjalririaID);

        /// <summary>
        /// 功能：保存医保扩展信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="objYBExtenInfo">YB扩展信息vo对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngSaveYBExtenInfo(IPrincipal p_objPrincipal, clsYBExtenInfo objYBExtenInfo,
            string p_strHjalririaID);

        /// <summary>
        /// 获取CS字典配置信息
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="dtResult">返回的数据集</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetCSDictInfo(IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);
        #endregion

        /// <summary>
        /// 功能：清除病人类型
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="m_strRegisterid"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_mthClearType(IPrincipal p_objPrincipal, string m_strRegisterid, string p_strHjalririaID);

        /// <summary>
        /// 功能：新直接增加病人入院信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRecordID">输出参数，健康档案ID</param>
        /// <param name="p_objRecord">入院信息VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long m_lngAddNewBihRegister(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据用户查询条件查询病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_objResultArr">输出参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetAllBihRegisterInfo(IPrincipal p_objPrincipal, out clsT_Opr_Bih_Register_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据住院ID字段获取病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientid_chr">病人住院ID</param>
        /// <param name="p_objResultArr">输出参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBinRegisterByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientid_chr, out clsT_Opr_Bih_Register_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID获取病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">门诊挂号ID</param>
        /// <param name="p_objResult">输出参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBinRegisterByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// 获取登记序号
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientid_chr">病人住院ID</param>
        /// <param name="p_strRegisterid_chr">输出参数，门诊挂号ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetRegisteridByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientid_chr, out string p_strRegisterid_chr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据病人住院ID 获取病人门诊挂号ID
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientid_chr">病人住院ID</param>
        /// <param name="p_strRegisteridArr">输出参数，门诊挂号ID数组</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetRegisteridByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientid_chr, out string[] p_strRegisteridArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据用户查询条件查询病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strQueryCondition">用于查询的VO值对象</param>
        /// <param name="p_objResultArr">输出参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBihRegisterInfo(IPrincipal p_objPrincipal, string p_strQueryCondition, out clsT_Opr_Bih_Register_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 获取病人的基本信息
        /// </summary>
        /// <param name="p_objPrincipal">登录用户</param>
        /// <param name="registerid">门诊号</param>
        /// <param name="dtResult"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetPatientInfobyRegisterID(IPrincipal p_objPrincipal,
            string registerid, ref DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID更新病人入院表的状态
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_intStatus_int">状态</param>
        /// <param name="p_strOPERATORID_CHR">操作员</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBihRegisterByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, int p_intStatus_int, string p_strOPERATORID_CHR, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID更新病人入院表的状态
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_intPSTATUS_INT">状态</param>
        /// <param name="p_strOPERATORID_CHR">操作员</param>
        /// <param name="ModifyDate"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBihRegisterPSTATUS_INTByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, int p_intPSTATUS_INT, string p_strOPERATORID_CHR,string ModifyDate, string p_strHjalririaID);
        /// <summary>
        /// 功能：根据挂号ID更新病人入院表的病床信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_strDEPTID_CHR">科室ID</param>
        /// <param name="p_strAREAID_CHR">病区ID</param>
        /// <param name="p_strBEDID_CHR">床位ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBedInfoByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, string p_strDEPTID_CHR, string p_strAREAID_CHR, string p_strBEDID_CHR,int intPSTATUS_INT, string p_strOPERATORID_CHR,string p_strModifyDate, string p_strHjalririaID);
        /// <summary>
        /// 功能：根据挂号ID更新病人入院表的病床信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_strDEPTID_CHR">科室ID</param>
        /// <param name="p_strAREAID_CHR">病区ID</param>
        /// <param name="p_strBEDID_CHR">床位ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBedInfoByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, string p_strDEPTID_CHR, string p_strAREAID_CHR, string p_strBEDID_CHR, int intPSTATUS_INT, string p_strOPERATORID_CHR, string p_strModifyDate,string p_strCASEDOCTOR_CHR,string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID更新病人入院表的状态
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="objPatientVO">病人VO值对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBihRegisterInfoByVo(IPrincipal p_objPrincipal, string p_strRegisterid_chr, clsT_Opr_Bih_Register_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 功能：病人信息登记与办理，更新病人入院表信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="objPatientVO">病人VO值对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngModifyBihRegisterInfoByVo(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID更新病人入院表的病床信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="objPatientVO">病人VO值对象</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBedInfoByVo(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据病人用户修改的信息，更新病人入院表信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strSQLUpdate">用于保存修改信息的SQL语句</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBihRegisterInfo(IPrincipal p_objPrincipal, string p_strSQLUpdate, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据住院ID查询是否存在病人登记信息，调用 m_lngGetBihRegisterInfo 方法实现。
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientid_chr">病人住院ID</param>
        /// <param name="IsRegisterd">输出参数，判断是否存在病人登记信息布尔型标志变量（True，存在；False，不存在）</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngCheckIsRegisterdByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientid_chr, out bool IsRegisterd, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据系统服务端服务器时间自动生成病人登记时默认的病人编号
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientid_chr">输出参数，病人住院ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetInpatientID(IPrincipal p_objPrincipal, out string p_strInpatientid_chr, string p_strHjalririaID);
        /// <summary>
        /// Unlike nearly every other member, this takes no principal and returns the string itself
        /// rather than a status code. A failure cannot be reported through a separate result here.
        /// </summary>
        string GetEnd4ForInpatientID(string strEnd4, string p_strHjalririaID);
        /// <summary>
        /// The answer comes back as a bare bool. Through this signature a failed check cannot be
        /// told apart from an ID that does not exist.
        /// </summary>
        bool IsExistInptientID(IPrincipal p_objPrincipal, string InpatientID, string p_strHjalririaID);

        /// <summary>
        ///获取病区病人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFind"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetInHosPatienList(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtbResult, string p_strHjalririaID);
        
        /// <summary>
        /// 取消住院登记
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatitenID"></param>
        /// <param name="p_strInPatitenID"></param>
        /// <param name="p_strInDate"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngModifyCancelPatient(IPrincipal p_objPrincipal, string p_strRegisterID, 
            string p_strPatitenID, string p_strInPatitenID, string p_strInDate, int p_intStatus, string p_strHjalririaID);
     

        /// <summary>
        /// 根据住院ID获取患者住院信息
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strInpatientID">住院ID</param>
        /// <param name="objPatientVO">输出参数</param>
        /// <param name="p_objResult">输出参数</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngFindPatientInfoByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientID,
            out clsPatient_VO objPatientVO, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// 根据病人ID 获取患者疾病诊断
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strPatientID">病患ID</param>
        /// <param name="p_strDiag">输出参数，疾病诊断</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngFindDiagByPatientID(IPrincipal p_objPrincipal, string p_strPatientID,
            out string p_strDiag, string p_strHjalririaID);

        /// <summary>
        ///获取可转床病人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetTurnInPatienList(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 病人科室内转床
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strRegisterID">挂号ID</param>
        /// <param name="p_strArearID">病区ID</param>
        /// <param name="p_strOperatorID">操作员ID</param>
        /// <param name="p_strInPatientID">住院ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        long m_lngPatientTurnIn(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strArearID, 
            string p_strOperatorID, string p_strInPatientID, string p_strHjalririaID);

        /// <summary>
        ///获取当前登记表中最近一个住院信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetPatientInHjalririaInfo(IPrincipal p_objPrincipal, string p_strPatientID,
            int p_intFlag, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The old ID comes first and the new ID second. Both are strings, so swapping them still
        /// compiles.
        /// </summary>
        long m_lngModifyInPatientID(IPrincipal p_objPrincipal, 
            string p_strOldInPatientID, string p_strNewInPatientID, string p_strHjalririaID);

        /// <summary>
        /// 获取预交金金额
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegsterID"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetPrepayMoney(IPrincipal p_objPrincipal, string p_strRegsterID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：新直接增加病人入院信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRecordID">输出参数，健康档案ID</param>
        /// <param name="p_objRecord">入院信息VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long m_lngAddNewBihLeave(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Leave_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据用户查询条件查询病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_objResultArr">输入参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetAllBihLeaveInfo(IPrincipal p_objPrincipal, out clsT_Opr_Bih_Leave_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID获取病人出院信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_objResultArr">输出参数，VO对象数组</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBinLeaveByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, out clsT_Opr_Bih_Leave_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据用户查询条件查询病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strQueryCondition">用于查询的VO值对象</param>
        /// <param name="p_objResultArr">输入参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBihLeaveInfo(IPrincipal p_objPrincipal, string p_strQueryCondition, out clsT_Opr_Bih_Leave_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID更新病人出院表的状态
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_intStatus_int">状态</param>
        /// <param name="p_strOPERATORID_CHR">操作员</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBihLeaveByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, int p_intStatus_int, string p_strOPERATORID_CHR, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID更新病人出院表的状态
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strID">ID</param>
        /// <param name="p_intStatus_int">状态</param>
        /// <param name="p_strOPERATORID_CHR">操作员</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBihLeaveSTATUS_INTByID(IPrincipal p_objPrincipal, string p_strID, int p_intStatus_int, string p_strOPERATORID_CHR, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据ID更新病人出院表中的pstatus
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strID">ID</param>
        /// <param name="p_intPSTATUS_INT">状态</param>
        /// <param name="p_strOPERATORID_CHR">操作员</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBihLeavePSTATUS_INTByID(IPrincipal p_objPrincipal, string p_strID, int p_intPSTATUS_INT, string p_strOPERATORID_CHR, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据病人用户修改的信息，更新病人入院表信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strSQLUpdate">用于保存修改信息的SQL语句</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，更新数据库中该病人信息表的记录条数</returns>
        long m_lngModifyBihLeaveInfo(IPrincipal p_objPrincipal, string p_strSQLUpdate, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID查询病人是否已出院。
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="IsLeaveHjalriria">输出参数，是否已出院，（True，是；False，不是）</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngCheckIsLeaveHjalririaByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, out bool IsLeaveHjalriria, string p_strHjalririaID);

        /// <summary>
        /// 功能:当用户登记或办理病人出入院时判断该病人登记表中住院状态与该病人的出院状态
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientid_chr">病人住院ID</param>
        /// <param name="p_intBihState">住院状态</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，实际上为00是程序运行成功，02为程序运行不成功</returns>
        long m_lngGetBihState(IPrincipal p_objPrincipal, string p_strInpatientid_chr, out int p_intBihState, string p_strHjalririaID);

        /// <summary>
        /// 功能:当用户登记或办理病人出入院时判断该病人登记表中住院状态与该病人的出院状态
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">病人挂号ID</param>
        /// <param name="p_intBihState">住院状态</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，实际上为00是程序运行成功，02为程序运行不成功</returns>
        long m_lngGetBihStateByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, out int p_intBihState, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据病人住院ID获取病人出院信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientid_chr">病人住院ID</param>
        /// <param name="p_objResultArr">输出参数，VO对象数组</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBihLeaveByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientid_chr, out clsT_Opr_Bih_Leave_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据病人住院ID获取病人转科信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientid_chr">病人住院ID</param>
        /// <param name="p_strFilter">转科时间过滤条件：0 - 包括出院转科信息，1 - 不包括出院转科信息</param>
        /// <param name="p_objResultArr">输出参数，VO对象数组</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBihTransferByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientid_chr, string p_strFilter, out clsT_Opr_Bih_Transfer_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据科室、病区查询该病区属性的病人
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_strAreaID">病区ID</param>
        /// <param name="p_dtbResult">输出参数，DataTable对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngMayGetInPatientByAreaID(IPrincipal p_objPrincipal, string p_strDeptID, string p_strAreaID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据用户查询条件查询病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterID">挂号ID</param>
        /// <param name="p_dtbResult">输出参数，VO对象数组</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetInfoByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, 
            out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：新直接增加病人转科信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRecordID">输出参数，健康档案ID</param>
        /// <param name="p_objRecord">入院信息VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long m_lngAddNewBinTransfer(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据用户查询条件查询病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_strFilter">转科时间过滤条件：0 - 包括出院转科信息，1 - 不包括出院转科信息</param>
        /// <param name="p_objResultArr">输出参数，VO对象数组</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBinTransferByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, string p_strFilter, out clsT_Opr_Bih_Transfer_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据转科ID获取病人转科信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strTransferID">转科ID</param>
        /// <param name="p_objResult">输出参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBinTransferByTransferID(IPrincipal p_objPrincipal, string p_strTransferID, out clsT_Opr_Bih_Transfer_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据用户查询条件查询病转科信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strQueryCondition">用于查询的VO值对象</param>
        /// <param name="p_objResultArr">输入参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBihTransferInfo(IPrincipal p_objPrincipal, string p_strQueryCondition, out clsT_Opr_Bih_Transfer_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        ///  根据挂号ID获取病转科信息
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strRegisterID">挂号 ID</param>
        /// <param name="p_objResult">输出参数，病转科信息</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetTransferInfoByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID,
            out clsT_Opr_Bih_Transfer_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据挂号ID获取病人转科信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_strFilter">转科时间过滤条件：0 - 包括出院转科信息，1 - 不包括出院转科信息</param>
        /// <param name="p_objResultArr">输出参数，VO对象数组</param>
        /// <param name="p_intFlag">输入参数，刷新标志，0：刷新，1：不刷新</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetBinTransferByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, string p_strFilter,
            out clsT_Opr_Bih_Transfer_VO[] p_objResultArr, int p_intFlag, string p_strHjalririaID);

        /// <summary>
        /// 功能：新直接增加病人基本信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRecordID">输出参数，健康档案ID</param>
        /// <param name="p_objRecord">基本信息VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long m_lngAddNewPatient(IPrincipal p_objPrincipal, out string p_strRecordID, clsPatient_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// Index counterpart of m_lngAddNewPatient. It takes the clsclsPatientIdxVO that
        /// BaseVoToIndexVo builds from a clsPatient_VO. p_strRecordID is always assigned when the
        /// call returns.
        /// </summary>
        long m_lngAddNewPatientIdx(IPrincipal p_objPrincipal, out string p_strRecordID, clsclsPatientIdxVO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据用户查询条件修改病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_objRecord">基本信息VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngModifyPatient(IPrincipal p_objPrincipal, clsPatient_VO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// Index counterpart of m_lngModifyPatient, taking the same clsclsPatientIdxVO type that
        /// BaseVoToIndexVo fills.
        /// </summary>
        long m_lngModifyPatientIdx(IPrincipal p_objPrincipal, clsclsPatientIdxVO p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// 功能：根据员工号获取员工姓名
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strID">员工号</param>
        /// <param name="p_strName">输出参数，员工名</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>long</returns>
        long m_lngGetEmployeeNameByID(IPrincipal p_objPrincipal, string p_strID, out string p_strName, string p_strHjalririaID);

        #region 入院办理
        /// <summary>
        /// 入院办理,患者入院方法，最终的保存方法 完成患者信息更新、入院信息登记、床位状态设置
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="intBihState">是否允许登记之前就入院</param>
        /// <param name="objPatientVO">病人基本信息</param>
        /// <param name="objBIHVO">病人登记信息</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngRegisterHjalriria(IPrincipal p_objPrincipal, int intBihState, clsPatient_VO objPatientVO, ref clsT_Opr_Bih_Register_VO objBIHVO, string p_strHjalririaID);
        #endregion

        /// <summary>
        /// This takes neither principal nor hjalriria ID and returns void, so it has no status to
        /// report. objIndexVo is assigned whenever the call returns normally.
        /// </summary>
        void BaseVoToIndexVo(clsPatient_VO objPatientVO, out clsclsPatientIdxVO objIndexVo);

        /// <summary>
        /// Despite its name, the out objPatientVO is a transfer VO built from the registration VO.
        /// Like BaseVoToIndexVo, it returns no status.
        /// </summary>
        void FillTransfer_VO(clsT_Opr_Bih_Register_VO objBIHVO, out clsT_Opr_Bih_Transfer_VO objPatientVO);

        /// <summary>
        /// 转科办理,患者转科方法,最终的保存方法 完成转科信息登记、床位状态设置
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="objPatientVO">转科信息VO值对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngTransferInHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// Overload of m_lngTransferInHjalriria that also carries p_strCASEDOCTOR_CHR, matching the
        /// second m_lngModifyBedInfoByRegisterID. The shorter overload has no way to pass a case
        /// doctor.
        /// </summary>
        long m_lngTransferInHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO objPatientVO,
            string p_strCASEDOCTOR_CHR,string p_strHjalririaID);

        /// <summary>
        /// 出院办理,患者出院方法，最终的保存方法 完成患者信息更新、出院信息登记、床位状态设置
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="objPatientVO">病人基本信息</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngLeaveHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// Counterpart of FillTransfer_VO that starts from a clsT_Opr_Bih_Leave_VO instead of a
        /// registration VO. m_lngRecallHjalriria takes a clsT_Opr_Bih_Transfer_VO, the type this
        /// fills.
        /// </summary>
        void FillTransfer_VO1(clsT_Opr_Bih_Leave_VO objBIHVO, out clsT_Opr_Bih_Transfer_VO objPatientVO);

        /// <summary>
        /// 召回出院病人,患者召回方法，最终的保存方法 完成患者信息更新、出院信息登记、床位状态设置
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="objPatientVO">病人转科信息</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngRecallHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 核心流程
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="dt">返回数据集</param>
        /// <param name="strID">科室编号</param>
        /// <param name="strEx">科室设置中维护的表达式 </param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_mthGroupDepartment(IPrincipal p_objPrincipal, out DataTable dt,string strID,
            string strEx, string p_strHjalririaID);

        /// <summary>
        /// This has no out parameter. Whatever it yields comes only through the long return, unlike
        /// the members here that return a count or status beside their out data.
        /// </summary>
        long m_lnggetrecalllimitdays(IPrincipal p_objPrincipal, string p_strHjalririaID);

        /// <summary>
        /// dtleave is a non-nullable DateTime, so a missing leave date cannot show up as null.
        /// Check the long result before trusting dtleave.
        /// </summary>
        long m_lnggetlastleavedate(IPrincipal p_objPrincipal,string strregisterid,out DateTime dtleave, string p_strHjalririaID);

        /// <summary>
        /// The count arrives in p_iCount. The long return is separate from it, so read p_iCount for
        /// the number.
        /// </summary>
        long m_lngIshasAdvice(IPrincipal p_objPrincipal, string p_strRegisterID, out int p_iCount, string p_strHjalririaID);

        /// <summary>
        /// 更新转科信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid">挂号ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngUpdateTransferInfo(IPrincipal p_objPrincipal, string p_strRegisterid, string p_strHjalririaID);
        /// <summary>
        /// The answer is in p_blnIsTodayPatient. The long return is kept apart from it.
        /// </summary>
        long m_lngJugeTodayPatient(IPrincipal p_objPrincipal, string p_strRegisterID, out bool p_blnIsTodayPatient, string p_strHjalririaID);

        /// <summary>
        /// The finding comes back in p_blnExist. This has the same shape as
        /// m_lngChargeDiagnosisForTodayPatient, so the two are easy to swap by mistake.
        /// </summary>
        long m_lngChargeBedForTodayPatient(IPrincipal p_objPrincipal,
            string p_strRegisterID, out bool p_blnExist, string p_strHjalririaID);

        /// <summary>
        /// The finding comes back in p_blnExist. This has the same shape as
        /// m_lngChargeBedForTodayPatient, so the two are easy to swap by mistake.
        /// </summary>
        long m_lngChargeDiagnosisForTodayPatient(IPrincipal p_objPrincipal,
            string p_strRegisterID, out bool p_blnExist,string p_strHjalririaID);

        /// <summary>
        /// 检出医保卡号是否存在
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInsurceNum">医保卡号</param>
        /// <param name="p_strPatientId">病人ID</param>
        /// <param name="IsExist">输出参数，布尔型标志，true - 存在，false - 不存在</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngCheckInsuranceNum(IPrincipal p_objPrincipal,
            string p_strInsurceNum, string p_strPatientId, out bool IsExist, string p_strHjalririaID);

        /// <summary>
        /// 获取住院次数
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="strID">病人ID</param>
        /// <param name="dt">输出参数，返回住院次数</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_mthFindInhjalririaTimesByID(IPrincipal p_objPrincipal, string strID, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// This has the same parameter list as m_lngRegisterHjalriria and
        /// m_lngChangeRegisterHjalriria2, so calling the wrong one still compiles. objBIHVO is
        /// passed by ref, so the callee may replace the caller's VO. Read the variable again after
        /// the call.
        /// </summary>
        long m_lngChangeRegisterHjalriria(IPrincipal p_objPrincipal, int intBihState, clsPatient_VO objPatientVO, ref clsT_Opr_Bih_Register_VO objBIHVO, string p_strHjalririaID);

        /// <summary>
        /// 入院登记修改，任意时间修改编辑后的保存逻辑
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="intBihState">是否允许登记之前就入院</param>
        /// <param name="objPatientVO">病人基本信息</param>
        /// <param name="objBIHVO">病人登记信息</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngChangeRegisterHjalriria2(IPrincipal p_objPrincipal, int intBihState, clsPatient_VO objPatientVO, ref clsT_Opr_Bih_Register_VO objBIHVO, string p_strHjalririaID);

        /// <summary>
        /// 获取住院号是否自动生成
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="m_intISHOSNUMATUO">输出参数，返回 1 or 0</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetISHOSNUMATUO(IPrincipal p_objPrincipal, out int m_intISHOSNUMATUO, string p_strHjalririaID);

        /// <summary>
        /// The patient's base VO arrives in p_objResult, keyed by the register ID rather than the
        /// inpatient ID.
        /// </summary>
        long m_lngGetPatientInfoByREGISTERID_CHR(IPrincipal p_objPrincipal, string p_strREGISTERID_CHR,
         out clsPatient_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// Overload of m_lngModifyPatient that also passes m_strREGISTERID_CHR. The shorter form
        /// cannot name a registration.
        /// </summary>
        long m_lngModifyPatient(IPrincipal p_objPrincipal, clsPatient_VO p_objRecord, string m_strREGISTERID_CHR, string p_strHjalririaID);

        /// <summary>
        /// 调用储存过程vpo_pub_vphcallmess 更新临床数据平台中对应的病患信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterid_chr"></param>
        /// <param name="objPatientVO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngModifyHisemrRelation(IPrincipal p_objPrincipal, string p_strRegisterid_chr, clsT_Opr_Bih_Register_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 病人卡号重复
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientCardNO"></param>
        /// <param name="p_intCanUse"></param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngCheckPatientCardRepeat(IPrincipal p_objPrincipal, string p_strPatientCardNO, out int p_intCanUse, string p_strHjalririaID);

        /// <summary>
        /// The birth range travels as two strings, so the compiler cannot check the date format.
        /// The caller must send what the service parses.
        /// </summary>
        long m_lngGetHISPatientInfo(IPrincipal p_objPrincipal, string p_strPatientName, string p_strSex, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 功能:获取病区信息表的记录
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_objResultArr">输出参数，VO对象数组</param>
        /// <param name="p_strFilter">过滤条件</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetAreaInfo(IPrincipal p_objPrincipal, string p_strFilter, out clsT_BSE_DEPTDESC_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// The full table of nations comes back through dtResult. Nothing narrows it.
        /// </summary>
        long m_lngGetAllNations(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// This takes no hjalriria ID, unlike most members here. Province IDs from p_dtProvince feed
        /// m_lngGetAllCity.
        /// </summary>
        long m_lngGetAllProvince(IPrincipal objPrincipal, out DataTable p_dtProvince);

        /// <summary>
        /// Pass a province ID from m_lngGetAllProvince. City IDs in p_dtCity feed
        /// m_lngGetAllCountry. No hjalriria ID is passed.
        /// </summary>
        long m_lngGetAllCity(IPrincipal objPrincipal, string  p_strProvinceId, out DataTable p_dtCity);

        /// <summary>
        /// Pass a city ID from m_lngGetAllCity. No hjalriria ID is passed.
        /// </summary>
        long m_lngGetAllCountry(IPrincipal p_objPrincipal, string  p_strCityId, out DataTable p_dtCountry);

        /// <summary>
        /// This takes neither principal nor hjalriria ID, so the call carries no user or hjalriria
        /// context. Only the out number comes back.
        /// </summary>
        long m_lngGetTempInvoiceNO(out string p_strTmpInvoNo);

        /// <summary>
        /// This takes an area ID, with no hjalriria ID alongside it.
        /// </summary>
        long m_lngGetAllTown(IPrincipal p_objPrincipal, string  p_strAreaId, out DataTable p_dtTown);
        #endregion

    }
}
