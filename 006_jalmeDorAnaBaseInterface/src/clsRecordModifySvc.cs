using System;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Interface
{
    /// <summary>
    /// 病历记录修改服务接口类
    /// </summary>
    public abstract class clsRecordModifySvc
    {
        /// <summary>
        /// 新增病历记录
        /// </summary>
        /// <param name="p_objRecordContent">病历内容</param>
        /// <param name="p_strHospitlid_chr">医院编码</param>
        /// <returns></returns>
        public abstract long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr);

        /// <summary>
        /// 修改某个病历记录
        /// </summary>
        /// <param name="p_objRecordContent">病历内容</param>
        /// <param name="p_strHospitlid_chr">医院编码</param>
        /// <returns></returns>
        public abstract long m_lngModifyRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr);

        /// <summary>
        /// 删除病历记录
        /// </summary>
        /// <param name="p_objRecordContent">病历内容</param>
        /// <param name="p_strHospitlid_chr">医院编码</param>
        /// <returns></returns>
        public abstract long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent, string p_strHospitlid_chr);

        /// <summary>
        /// 更新病历状态
        /// </summary>
        /// <param name="p_strPatientID">病人号</param>
        /// <param name="p_dtmOpenDate">打开时间</param>
        /// <param name="p_intStatus">状态0：新增1：修改2：删除</param>
        /// <param name="p_strOperatorID">修改人</param>
        /// <param name="p_strHospitlid_chr">医院编码</param>
        /// <returns></returns>
        public abstract long m_lngUpdateStatus(string p_strPatientID, DateTime p_dtmOpenDate, int p_intStatus, string p_strOperatorID, string p_strHospitlid_chr);
    }
}
