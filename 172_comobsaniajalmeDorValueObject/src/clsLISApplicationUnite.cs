using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 对接接口一次性上传数据格式
    /// </summary>
    [Serializable]
    public class clsLISApplicationUnite : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// clsLisApplMainVO
        /// </summary>
        public clsLisApplMainVO m_objLisApplMainVO;
        /// <summary>
        /// clsT_OPR_LIS_APP_REPORT_VO
        /// </summary>
        public clsT_OPR_LIS_APP_REPORT_VO[] m_objReportArr;
        /// <summary>
        /// clsT_OPR_LIS_APP_SAMPLE_VO
        /// </summary>
        public clsT_OPR_LIS_APP_SAMPLE_VO[] m_objAppSampleArr;
        /// <summary>
        /// clsT_OPR_LIS_APP_CHECK_ITEM_VO
        /// </summary>
        public clsT_OPR_LIS_APP_CHECK_ITEM_VO[] m_objAppItemArr;
        /// <summary>
        /// clsT_OPR_LIS_APP_APPLY_UNIT_VO
        /// </summary>
        public clsT_OPR_LIS_APP_APPLY_UNIT_VO[] m_objAppUnitArr;
        /// <summary>
        /// clsLisAppUnitItemVO
        /// </summary>
        public clsLisAppUnitItemVO[] m_objAppUnitItemArr;
    }
}
