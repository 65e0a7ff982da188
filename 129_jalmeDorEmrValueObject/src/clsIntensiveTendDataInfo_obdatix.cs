/*
 * Bundles intensive-care monitoring rows, one intake and output summary object and an array of
 * course records into a single serializable object derived from clsTransDataInfo.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// None of the three members has an initializer, so each can be null.
    /// </summary>
    [Serializable]
    public class clsIntensiveTendDataInfo_obdatix : clsTransDataInfo
    {
        /// <summary>
        /// 监护系统（心电监护）
        /// </summary>
        public clsIntensiveTendRecordContent_obdatix[] m_objTransDataArr;

        /// <summary>
        /// 出入量汇总
        /// </summary>
        public clsIntensiveTendRecordSummary_solreto m_objItemSummary;
        /// <summary>
        /// 病程
        /// </summary>
        public clsCourseDiseasesRecord_solreto[] m_objCourseDiseasesRecordArr;
    }

}
