using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 记录单集合类
    /// </summary>
    public class clsRecordDetail
    {
        /// <summary>
        /// Both start as DateTime.MinValue until set.
        /// </summary>
        public DateTime m_DtmStart;
        public DateTime m_DtmLastOperate;

        /// <summary>
        /// 尿量累计
        /// </summary>
        public decimal m_dmlBloodOut;
        /// <summary>
        /// 尿量累计
        /// </summary>
        public decimal m_dmlUrineAmount;
        /// <summary>
        /// 失血量累计
        /// </summary>
        public decimal m_dmlBloodAmount;
        /// <summary>
        /// 输液量累计
        /// </summary>
        public decimal m_dmlLiquidAmount;

        /// <summary>
        /// 附加参数
        /// </summary>
        public Dictionary<string, List<clsParamValueInfo>> m_lstAdditionalParamItem = new Dictionary<string, List<clsParamValueInfo>>();
        /// <summary>
        /// 持续用药
        /// </summary>
        public List<string> m_lstContinueDesc = new List<string>();
        /// <summary>
        /// 单次用药
        /// </summary>
        public List<string> m_lstSingleDesc = new List<string>();
        /// <summary>
        /// 补液
        /// </summary>
        public List<string> m_lstLiquidDesc = new List<string>();
        /// <summary>
        /// 中心静脉压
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
        /// 补液
        /// </summary>
        public List<object> m_lstLiquid = new List<object>();
        /// <summary>
        /// 中心静脉压
        /// </summary>
        public List<object> m_lstCVP = new List<object>();
        /// <summary>
        /// 事件标记
        /// </summary>
        public List<object> m_lstEvent = new List<object>();
        /// <summary>
        /// 吸入气体
        /// </summary>
        public List<object> m_lstAerate = new List<object>();
        /// <summary>
        /// 尿量
        /// </summary>
        public List<object> m_lstUrine = new List<object>();
        /// <summary>
        /// 生命体征
        /// </summary>
        public List<object> m_lstParam = new List<object>();
        /// <summary>
        /// 计划事件集合
        /// </summary>
        public List<clsAnaEventInfo> m_lstAnePlane = new List<clsAnaEventInfo>();
        /// <summary>
        /// 血液平衡单
        /// </summary>
        public List<clsAnaEventInfo> m_lstRecycleOutBody = new List<clsAnaEventInfo>();
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsRecordDetail()
        {
            // A subclass override runs here before that subclass's constructor body, so an
            // override must not rely on fields that body sets.
            m_mthInitAdditionnalParamItem();
        }
        /// <summary>
        /// 初始化附加信息
        /// </summary>
        public virtual void m_mthInitAdditionnalParamItem()
        {
            // Clear first, because Dictionary.Add throws on a duplicate key. Calling this again
            // therefore resets all five lists and drops any collected values.
            m_lstAdditionalParamItem.Clear();
            // Keys use the default case-sensitive comparer, so lookups must match these spellings
            // exactly, e.g. "CvP" and not "CVP". Each key starts with an empty list, never null.
            m_lstAdditionalParamItem.Add("尿量", new List<clsParamValueInfo>());
            m_lstAdditionalParamItem.Add("CvP", new List<clsParamValueInfo>());
            m_lstAdditionalParamItem.Add("SpO2", new List<clsParamValueInfo>());
            m_lstAdditionalParamItem.Add("ETCO2", new List<clsParamValueInfo>());
            m_lstAdditionalParamItem.Add("TOF", new List<clsParamValueInfo>());
        }


    }
}
