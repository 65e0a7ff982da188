using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// n监护仪运行参数对照表 14103
    /// </summary>
    [Serializable]
    public class clsVO_ExtendMonitorParameter
    {
        /// <summary>
        /// 参数ID。
        /// </summary>
        public string m_strParamId = "";

        /// <summary>
        /// 参数名称。
        /// </summary>
        public string m_strParamName = "";

        /// <summary>
        /// 参数缩写。
        /// </summary>
        public string m_strParamSymbol = "";

        /// <summary>
        /// 参数符号（大）。
        /// </summary>
        public string m_strParamSymbolUpper = "";

        /// <summary>
        /// 参数符号（小）。
        /// </summary>
        public string m_strParamSymbolLower = "";

        /// <summary>
        /// 参数颜色。
        /// </summary>
        public string m_strHexRGBValue = "";

        /// <summary>
        /// 参考值。
        /// </summary>
        public string m_strReference = "";

        /// <summary>
        /// 上限值。
        /// </summary>
        public float m_fltMaxScale;

        /// <summary>
        /// 下限值。
        /// </summary>
        public float m_fltMinScale;

        /// <summary>
        /// 状态。
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 排序号。
        /// </summary>
        public int m_intSort;
    }

    /// <summary>
    /// 监护仪运行参数结果。
    /// </summary>
    [Serializable]
    public class clsVO_ExtendMonitorAnalysis : IComparable
    {
        /// <summary>
        /// 结果ID。
        /// </summary>
        public string m_strSeqId = "";

        /// <summary>
        /// 麻醉ID。
        /// </summary>
        public long m_lngAnaId = 0;

        /// <summary>
        /// 参数ID。
        /// </summary>
        public string m_strParamId = "";

        /// <summary>
        /// 参数名称。
        /// </summary>
        public string m_strParamName = "";

        /// <summary>
        /// 参数缩写。
        /// </summary>
        public string m_strParamSymbol = "";

        /// <summary>
        /// 参数符号（大）。
        /// </summary>
        public string m_strParamSymbolUpper = "";

        /// <summary>
        /// 参数符号（小）。
        /// </summary>
        public string m_strParamSymbolLower = "";

        /// <summary>
        /// 参数颜色。
        /// </summary>
        public string m_strHexRGBValue = "";

        /// <summary>
        /// 参考值。
        /// </summary>
        public string m_strReference = "";

        /// <summary>
        /// 参数值。
        /// </summary>
        public float m_fltParamValue = 0.0f;

        /// <summary>
        /// 上限值。
        /// </summary>
        public float m_fltMaxScale;

        /// <summary>
        /// 下限值。
        /// </summary>
        public float m_fltMinScale;

        /// <summary>
        /// 参数时间。
        /// </summary>
        public DateTime m_dtmParamTime = DateTime.MinValue;

        /// <summary>
        /// 相对时间（min）。
        /// </summary>
        public int m_IntMinutes { get; set; }

        /// <summary>
        /// 修改时间。
        /// </summary>
        public DateTime m_dtmModifyTime = DateTime.MinValue;

        /// <summary>
        /// 修改人ID。
        /// </summary>
        public string m_strModifyUserId = "";

        /// <summary>
        /// 修改人姓名。
        /// </summary>
        public string m_strModifyUserName = "";

        /// <summary>
        /// 状态。
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 排序号。
        /// </summary>
        public int m_intSort;

        /// <summary>
        /// Monitor results sort by sort number, then by parameter ID, then by parameter time. Time
        /// is consulted only when sort number and ID both tie. A lower sort number always wins
        /// first.
        /// </summary>
        public int CompareTo(object p_objVO)
        {
            // Passing a different type throws InvalidCastException. A null argument fails when its
            // sort number is accessed.
            clsVO_ExtendMonitorAnalysis p_objOpponent = (clsVO_ExtendMonitorAnalysis)p_objVO;
            int intReturn = 0;
            if (this.m_intSort < p_objOpponent.m_intSort)
            {
                return -1;
            }
            else if (this.m_intSort > p_objOpponent.m_intSort)
            {
                return 1;
            }
            // This uses a culture-sensitive, case-sensitive comparison, and null IDs come first.
            // Any negative or positive value can be returned here, so compare only its sign.
            intReturn = String.Compare(this.m_strParamId, p_objOpponent.m_strParamId);
            if (intReturn == 0)
            {
                // Within one parameter, readings go from oldest to newest. An unset time,
                // DateTime.MinValue, sorts ahead of every recorded reading.
                if (this.m_dtmParamTime < p_objOpponent.m_dtmParamTime)
                {
                    intReturn = -1;
                }
                else if (this.m_dtmParamTime > p_objOpponent.m_dtmParamTime)
                {
                    intReturn = 1;
                }
                else
                {
                    intReturn = 0;
                }
            }
            return intReturn;
        }
    }
}
