using System;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// PACU记录修改服务类
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsPACURecordModifySvc")]
	public interface Inf_clsPACURecordModifySvc
    {
        /// <summary>
        /// 插入记录单。
        /// </summary>
        /// <param name="p_objRecordContent">记录单对象。</param>
        /// <returns>执行状态。</returns>
        long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        /// <summary>
        /// 删除记录单。
        /// </summary>
        /// <param name="p_objRecordContent">记录单对象。</param>
        /// <returns>执行状态。</returns>
        long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        /// <summary>
        /// 修改指定记录单对象。
        /// </summary>
        /// <param name="p_objRecordContent">记录单对象。</param>
        /// <returns></returns>
        long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        /// <summary>
        /// 记录单状态修改服务接口
        /// </summary>
        /// <param name="p_strPatientID">患者ID</param>
        /// <param name="p_dtmOpenDate">入科时间</param>
        /// <param name="p_intStatus">状态值</param>
        /// <param name="p_strOperatorID">操作者ID</param>
        /// <returns>执行状态</returns>
        long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHjalririaId);
    }
}
