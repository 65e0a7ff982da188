using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    /// <summary>
    /// 接口用类,提供外部系统调用的API接口
    /// </summary>    
    [ComImport("Ins.CPPJ3YB.Svc.dll", "jalmeDor.Ins.CPPJ3YB.Svc.clsInsGZPJ3Query")]
    public interface Inf_clsInsGZPJ3Query
    {
        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="strConnection"></param>
        /// <param name="p_strIDCardNo">身份证号</param>
        /// <param name="p_DGPJ3YBghdjVO"></param>
        /// <returns></returns>
        long m_lngLoadRegister(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO);
        /// <summary>
        /// 获取门诊挂号及病人信息
        /// </summary>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <param name="p_strIDCardNo">身份证号</param>
        /// <param name="p_DGPJ3YBghdjVO"></param>
        /// <returns></returns>
        long m_lngLoadPatient(string p_strHjalririaID, string p_strIDCardNo, ref clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO);
        /// <summary>
        /// 基于项目获取项目对应的医保目录
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_lstItemID"></param>
        /// <param name="p_hasYBCatCode"></param>
        /// <returns></returns>
        long m_lngGetItemRailwayCatCode(string p_strHjalririaID, List<string> p_lstItemID, ref Hashtable p_hasYBCatCode);
        /// <summary>
        /// 门诊结算
        /// </summary>
        /// <param name="strConnection"></param>
        /// <param name="p_strIDCardNo">身份证号</param>
        /// <param name="p_DGPJ3YBmzjsVO"></param>
        /// <returns></returns>
        long m_lngCharge_MZ(string strConnection, string p_strIDCardNo, ref SettlementVo p_DGPJ3YBmzjsVO);
        /// <summary>
        /// Keyed by hjalriria ID and registration ID instead of an ID card number like the load
        /// methods. The service assigns the out table, so any table the caller already holds is not
        /// read.
        /// </summary>
        long m_lngGetPatientHisInfoonly(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult);
        /// <summary>
        /// 获取住院登记及病人信息Ipd
        /// </summary>
        /// <param name="strConnection"></param>
        /// <param name="p_strIDCardNo">身份证</param>
        /// <param name="p_DGPJ3YBghdjVO"></param>
        /// <returns></returns>
        long m_lngLoadIpdRegister(string strConnection, string p_strIDCardNo, ref clsDGPJ3YBRegister_VO p_DGPJ3YBghdjVO);
        /// <summary>
        /// This is the only member of either interface that takes an IPrincipal. The type and
        /// searchType values are bare ints with no enum, so callers must pass values the service
        /// accepts.
        /// </summary>
        long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// 获取科室信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="strEmpID"></param>
        /// <param name="p_dt"></param>
        /// <returns></returns>
        long m_mthGetDepartmentByUserID(string p_strHjalririaID, string strEmpID, out DataTable p_dt);
        /// <summary>
        /// Takes the same hjalriria ID and registration ID pair as m_lngGetPatientHisInfoonly and
        /// also returns its rows through an out DataTable.
        /// </summary>
        long m_lngShowPJ3Detail(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult);
        /// <summary>
        /// 住院结算
        /// </summary>
        /// <param name="strConnection"></param>
        /// <param name="p_strIDCardNo"></param>
        /// <param name="p_DGPJ3YBmzjsVO"></param>
        /// <returns></returns>
        long m_lngCharge_ZY(string strConnection, string p_strIDCardNo, ref SettlementVo p_DGPJ3YBmzjsVO);
        /// <summary>
        /// Needs a registration ID and p_strPChargeID. m_lngCharge_ZY instead works from an ID card
        /// number and a SettlementVo.
        /// </summary>
        long m_lngHISCharge_ZY(string p_strHjalririaID, string RegisterID, string p_strPChargeID, out DataTable dt);


    }
}
