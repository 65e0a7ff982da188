/*
 * Gathers the content of one printed anaesthesia sheet in public fields: start and last-record
 * times, decimal totals for blood loss, urine, blood products and infusion, untyped object lists
 * per category, string description lists and event lists. Printers read these lists;
 * clsVitalSignsPrinter, for example, takes m_lstParam and m_lstAerate and rebuilds m_lstCVPDesc on
 * every print. The constructor prepares the additional-parameter dictionary so that its five named
 * lists exist before any caller adds values.
 */
namespace jalmeDor.Ana.Control.Trend
{
    using System;
    using System.Collections.Generic;
    using jalmeDor.Ana.ValueObject;

    /// <summary>
    /// 麻醉单打印内容
    /// </summary>
    public class clsRecordDetail
    {
        #region 变量

        // 开始时间
        public DateTime m_DtmStart;
        // 最后一次记录时间
        public DateTime m_DtmLastOperate;
        // 出血
        public decimal m_dmlBloodOut;
        // 尿量
        public decimal m_dmlUrineAmount;
        // 血制品
        public decimal m_dmlBloodAmount;
        // 输液量
        public decimal m_dmlLiquidAmount;
        /// <summary>
        /// 附加表
        /// </summary>
        public Dictionary<string, List<clsParamValueInfo>> m_lstAdditionalParamItem = new Dictionary<string, List<clsParamValueInfo>>();

        /// <summary>
        /// 持续用药描述
        /// </summary>
        public List<string> m_lstContinueDesc = new List<string>();

        /// <summary>
        /// 单次用药描述
        /// </summary>
        public List<string> m_lstSingleDesc = new List<string>();

        /// <summary>
        /// 输液用药描述
        /// </summary>
        public List<string> m_lstLiquidDesc = new List<string>();

        /// <summary>
        /// CVP描述
        /// </summary>
        public List<string> m_lstCVPDesc = new List<string>();

        /// <summary>
        /// 持续用药
        /// </summary>
        public List<object> m_lstContinue = new List<object>();

        /// <summary>
        /// 单次用药
        /// </summary>
        public List<object> m_lstSingle = new List<object>();

        /// <summary>
        /// 输液
        /// </summary>
        public List<object> m_lstLiquid = new List<object>();

        /// <summary>
        /// CVP
        /// </summary>
        public List<object> m_lstCVP = new List<object>();

        /// <summary>
        /// 术中事件
        /// </summary>
        public List<object> m_lstEvent = new List<object>();

        /// <summary>
        /// 呼吸机参数
        /// </summary>
        public List<object> m_lstAerate = new List<object>();

        /// <summary>
        /// 尿量
        /// </summary>
        public List<object> m_lstUrine = new List<object>();

        /// <summary>
        /// 生命体征及时间参数
        /// </summary>
        public List<object> m_lstParam = new List<object>();

        /// <summary>
        /// 麻醉机标记
        /// </summary>
        public List<clsAnaEventInfo> m_lstAnePlane = new List<clsAnaEventInfo>();

        /// <summary>
        /// 体外循环标记
        /// </summary>
        public List<clsAnaEventInfo> m_lstRecycleOutBody = new List<clsAnaEventInfo>();

        #endregion

        #region 方法

        /// <summary>
        /// Because m_mthInitAdditionnalParamItem is virtual and called here, a subclass override
        /// runs before that subclass's own constructor body, so it must not rely on anything that
        /// body sets.
        /// </summary>
        public clsRecordDetail()
        {
            m_mthInitAdditionnalParamItem();
        }

        /// <summary>
        /// Clearing first makes the method repeatable: a second call resets the dictionary to the
        /// same five empty lists, whereas Dictionary.Add alone would throw on keys that are already
        /// present.
        /// </summary>
        public virtual void m_mthInitAdditionnalParamItem()
        {
            m_lstAdditionalParamItem.Clear();
            // Keys use the default case-sensitive comparer, so lookups must match the exact
            // spelling; the key "CvP" below is not found under "CVP".
            m_lstAdditionalParamItem.Add("尿量", new List<clsParamValueInfo>());
            m_lstAdditionalParamItem.Add("CvP", new List<clsParamValueInfo>());
            m_lstAdditionalParamItem.Add("SpO2", new List<clsParamValueInfo>());
            m_lstAdditionalParamItem.Add("ETCO2", new List<clsParamValueInfo>());
            m_lstAdditionalParamItem.Add("TOF", new List<clsParamValueInfo>());

        }
        #endregion
    }
}
