using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    /// <summary>
    /// 接口用类,提供外部系统调用的API接口
    /// </summary>    
    [ComImport("Ins.CPPJ3YB.Svc.dll", "jalmeDor.Ins.CPPJ3YB.Svc.clsInsGZPJ3Update")]
    public interface Inf_clsInsGZPJ3Update
    {
        /// <summary>
        /// 增加挂号记录
        /// </summary>
        /// <param name="p_strHjalririaID">院部ID</param>
        /// <param name="p_strRegisterID">挂号ID</param>
        /// <param name="p_DGPJ3YBghdjVO"></param>
        /// <returns></returns>
        long m_lngAddRegister(string p_strHjalririaID, string p_strRegisterID, clsDGPJ3YBghdj_VO p_DGPJ3YBghdjVO);
        /// <summary>
        /// 增加收费记录
        /// </summary>
        /// <param name="strConnection"></param>
        /// <param name="PJ3GHDJVP"></param>
        /// <param name="m_objChargeItemArr"></param>
        /// <returns></returns>
        long m_lngUpLoadCharge(string strConnection,clsDGPJ3YBghdj_VO PJ3GHDJVP, ArrayList m_objChargeItemArr);
        /// <summary>
        /// Keyed on p_strJYDJH alone and shaped exactly like m_lngIpdChargeUpdate. Nothing in the
        /// signature tells outpatient from inpatient, so the caller must pick the right method.
        /// </summary>
        long m_lngChargeUpdate(string strConnection, string p_strJYDJH);
        /// <summary>
        /// 增加挂号记录Ipd
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="strConnection"></param>
        /// <param name="p_strJYDJH"></param>
        /// <param name="p_strRegisteId"></param>
        /// <param name="PJ3GHDJVP"></param>
        /// <returns></returns>
        long m_lngAddIpdRegister(string p_strHjalririaID, string strConnection, string p_strJYDJH, string p_strRegisteId, clsDGPJ3YBRegister_VO PJ3GHDJVP);
        /// <summary>
        /// 上传费用明细
        /// </summary>
        /// <param name="strConnection"></param>
        /// <param name="listChargeVO"></param>
        /// <returns></returns>
        long m_lngChargeDetailUp(string strConnection, List<clsDGPJ3YBCharge_VO> listChargeVO);
        /// <summary>
        /// Takes p_strJYDJH, the same parameter m_lngAddIpdRegister receives alongside the
        /// registration ID. m_lngEditOutHis also needs it, so keep it after registering.
        /// </summary>
        long m_lngIpdChargeUpdate(string strConnection,string p_strJYDJH);
        /// <summary>
        /// 门诊取消挂号
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strJYDJH"></param>
        /// <param name="p_strRegisteId"></param>
        /// <returns></returns>
        long m_lngEditOutHis(string p_strHjalririaID, string p_strJYDJH,string p_strRegisteId);

    }
}
