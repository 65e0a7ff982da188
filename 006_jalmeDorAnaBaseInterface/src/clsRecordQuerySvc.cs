using System;
using System.Collections.Generic;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Interface
{
    /// <summary>
    /// 病历记录查询服务接口类
    /// </summary>
    public abstract class clsRecordQuerySvc
    {
        /// <summary>
        /// 依据病人流水号和打开时间获取对应病历内容
        /// </summary>
        /// <param name="p_strPatientID">病人号</param>
        /// <param name="p_dtmOpenDate">打开时间</param>
        /// <param name="p_objRecordContent">病历内容</param>
        /// <param name="p_strHospitlid_chr">医院编码</param>
        /// <returns></returns>
        public abstract long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr);

        /// <summary>
        /// 获取病人历史病历列表
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_lstRecordContent">病历内容</param>
        /// <param name="p_strHospitlid_chr">医院编码</param>
        /// <returns></returns>
        public abstract long m_lngGetRecordTimeListByPatientID(string p_strPatientID, out List<clsRecordContentBase> p_lstRecordContent, string p_strHospitlid_chr);
    }
}
