using System;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// PACU记录查询服务类
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsPACURecordQuerySvc")]
	public interface Inf_clsPACURecordQuerySvc
    {
        /// <summary>
        /// 获取记录单对象。
        /// （此方法适用麻醉记录单列表页面、新建时间列表页面）
        /// </summary>
        /// <param name="p_strPatientID">患者ID。</param>
        /// <param name="p_dtmCreateDate">记录时间。</param>
        /// <param name="p_objRecordContent">返回值。</param>
        /// <returns>执行状态。</returns>
        long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmCreateDate, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId);

        /// <summary>
        /// 获取记录时间
        /// （此方法适用麻醉记录单记录时间页面）
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_lstRecordContent"></param>
        /// <returns></returns>
        long m_lngGetRecordTimeListByPatientID(
            string p_strPatientID,
            out List<clsRecordContentBase> p_lstRecordContent,
            string p_strHjalririaId);

    }
}
