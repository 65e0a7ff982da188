using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Interface
{
    /// <summary>
    /// Binds this interface to an implementing class by assembly file name and full class name,
    /// both given as plain strings, so renaming either side needs the same change here. Unlike the
    /// other middleware services called from this program, none of these methods takes a principal,
    /// and the hjalriria ID is always the last parameter.
    /// </summary>
    [ComImport("Ipd.Interface.Utility.dll", "jalmeDor.Ipd.Interface.Svc.clsIpdInterfaceRequiredSvc")]
    public interface Inf_clsIpdInterfaceRequiredSvc
    {
        /// <summary>
        /// 审核确认医嘱中常规项目接口
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_strActiveorId"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngIpdVerifyCharge(string p_strOrderId, string p_strActiveorId, int p_intFlag, string p_strHjalririaID);

        /// <summary>
        /// 取消审核医嘱
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_strActiveorId"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngIpdCancelCharge(string p_strOrderId, string p_strActiveorId, int p_intFlag, string p_strHjalririaID);
        /// <summary>
        /// 获取病人检查项目
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_strRegisterID">挂号单ID</param>
        /// <param name="p_dtbResult">结果记录集</param>
        /// <param name="p_strHjalririaID">院区代号</param>
        /// <returns></returns>
        long m_lngGetJianChaByPatientID(string p_strPatientID, string p_strRegisterID, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// 根据病人ID 获取记录集
        /// </summary>
        /// <param name="PatientID">病人ID</param>
        /// <param name="Registerid">挂号ID</param>
        /// <param name="p_dtbResult">结果数据集</param>
        /// <param name="p_strHjalririaID">院区代号</param>
        /// <returns></returns>
        long m_lngGetLisByPatientID(string PatientID, string Registerid, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// 根据申请号获取病人信息
        /// </summary>
        /// <param name="SQH">申请单Id</param>
        /// <param name="p_dtbResult">结果记录集</param>
        /// <param name="p_strHjalririaID">院区代号</param>
        /// <returns></returns>
        long m_lngGetLisBySQH(string SQH, out DataTable p_dtbResult, string p_strHjalririaID);

    }
}
