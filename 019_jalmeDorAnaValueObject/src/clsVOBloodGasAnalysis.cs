using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// n血气分析参数对照表 14101
    /// </summary>
    [Serializable]
    public class clsVO_BloodGasParameter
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
    /// n血气分析结果表 14102
    /// </summary>
    [Serializable]
    public class clsVO_BloodGasAnalysis : IComparable
    {
        /// <summary>
        /// 血气结果ID。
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
        /// Results are ordered by sort number first, then by parameter ID, then by parameter time.
        /// Time only decides when both sort number and ID are equal. For example, sort 1 precedes
        /// sort 2 whatever the IDs or times are.
        /// </summary>
        public int CompareTo(object p_objVO)
        {
            // An argument of another type throws InvalidCastException. A null argument fails when
            // its sort number is read.
            clsVO_BloodGasAnalysis p_objOpponent = (clsVO_BloodGasAnalysis)p_objVO;
            int intReturn = 0;
            if (this.m_intSort < p_objOpponent.m_intSort)
            {
                return -1;
            }
            else if (this.m_intSort > p_objOpponent.m_intSort)
            {
                return 1;
            }
            // String.Compare here is culture-sensitive and case-sensitive, and a null ID sorts
            // before any non-null ID. The result may be any negative or positive number, not just
            // -1 or 1, so callers should test only its sign.
            intReturn = String.Compare(this.m_strParamId, p_objOpponent.m_strParamId);
            if(intReturn == 0)
            {
                // For the same parameter, earlier times sort first. Entries that are still
                // DateTime.MinValue, meaning no time was set, therefore come before any real
                // reading.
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
