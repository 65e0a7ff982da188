/*
 * Holds one QC result with its batch, concentration and date, and defines an ordering over such
 * results. CompareVO sorts by batch key, then concentration key, then QC date, then the result's
 * own key, and has the static int(x, y) shape that List.Sort accepts as a comparison.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 质控数据对象
    /// </summary>
    [Serializable]
    public class clsLisQCDataVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 主键
        /// </summary>
        public long m_lngSeq;

        /// <summary>
        /// 批次信息主键
        /// </summary>
        public long m_lngQCBatchSeq;

        /// <summary>
        /// 浓度信息主键
        /// </summary>
        public int m_intConcentrationSeq;

        /// <summary>
        /// 质控数据
        /// </summary>
        public double m_dlbResult;

        /// <summary>
        /// 质控日期
        /// </summary>
        public DateTime m_datQCDate;

        /// <summary>
        /// Shows only the result value, formatted by the current culture.
        /// </summary>
        public override string ToString()
        {
            return m_dlbResult.ToString();
        }

        /// <summary>
        /// 质控数据比较方法
        /// </summary>
        /// <param name="x">比较左对象</param>
        /// <param name="y">比较右对象</param>
        /// <returns>0：相同 -1：x上比y上 1：x下比y下</returns>
        public static int CompareVO(clsLisQCDataVO x, clsLisQCDataVO y)
        {

            // Nulls sort before any object, and two nulls compare as equal.
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
            }

            // Difference of batch keys, so batches 5 and 3 give 2; Convert.ToInt32 throws
            // OverflowException if the difference falls outside the int range.
            int intReturn = System.Convert.ToInt32(x.m_lngQCBatchSeq - y.m_lngQCBatchSeq);
            if (intReturn != 0)
            {
                return intReturn;
            }

            intReturn = x.m_intConcentrationSeq - y.m_intConcentrationSeq;
            if (intReturn != 0)
            {
                return intReturn;
            }

            // Dates are compared rather than subtracted, giving exactly 1 or -1 when they differ.
            if (x.m_datQCDate > y.m_datQCDate)
            {
                return 1;
            }
            else if (x.m_datQCDate < y.m_datQCDate)
            {
                return -1;
            }

            // Final tie breaker on the result key; equal keys return 0.
            intReturn = System.Convert.ToInt32(x.m_lngSeq - y.m_lngSeq);

            return intReturn;
        }
    }
}
