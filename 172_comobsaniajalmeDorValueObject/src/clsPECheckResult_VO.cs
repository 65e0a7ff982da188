using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 体检放射结果信息
    /// </summary>
    [Serializable]
    public class clsPECheckResult_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检查设备
        /// </summary>
        public string strEquipmentType = null;
        /// <summary>
        /// 检查部位
        /// </summary>
        public string strCheckPark = null;
        /// <summary>
        /// 检查诊断
        /// </summary>
        public string strDiagnose = null;
        /// <summary>
        /// 检查医生
        /// </summary>
        public string strCheckDoctor = null;
        /// <summary>
        /// 审核医生
        /// </summary>
        public string strAuditingDoctor = null;
        /// <summary>
        /// 检查内容
        /// </summary>
        public string strCheckcontent = null;
        /// <summary>
        /// 影像所见
        /// </summary>
        public string strCheckShow = null;
        /// <summary>
        /// 检查时间
        /// </summary>
        public string strResultDate = null;
        /// <summary>
        /// 唯一Id
        /// </summary>
        public string strRecordID = null;
    }
}
