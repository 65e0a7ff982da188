using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Row of up to forty-odd text columns. Ordering through IComparable uses M0, then WMRowNo, as text.
    /// </summary>
    [System.Serializable]
    public class clsSubClass:clsJALMEDOR_BaseVO,IComparable
    {
        /// <summary>
        /// Returns 0 for anything that is not a clsSubClass, so such objects sort as equal to every
        /// row.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Ordering is not numeric: text compare puts "10" before "9".
            if (obj is clsSubClass)
            {
                // If M0 has been set to null this call throws, because the comparison is invoked
                // on M0 itself.
                clsSubClass other = (clsSubClass)obj;
                int result = this.M0.CompareTo(other.M0);
                return result != 0 ? result : string.Compare(this.WMRowNo, other.WMRowNo);
            }
            else
            {
                // Returning 0 rather than throwing keeps a mixed list sortable, but gives foreign
                // objects no defined place in it.
                return 0;
            }
        }
        #region 属性
        /// <summary>
        /// 第一列
        /// </summary>
        public string M0 = string.Empty;

        /// <summary>
        /// 第一列数据
        /// </summary>
        public string M1 = string.Empty;

        /// <summary>
        /// 第二列数据
        /// </summary>
        public string M2 = string.Empty;

        /// <summary>
        /// 第三列数据
        /// </summary>
        public string M3 = string.Empty;

        /// <summary>
        /// 第四列数据
        /// </summary>
        public string M4 = string.Empty;

        /// <summary>
        /// 第五列数据
        /// </summary>
        public string M5 = string.Empty;

        /// <summary>
        /// 第六列数据
        /// </summary>
        public string M6 = string.Empty;

        /// <summary>
        /// 第七列数据
        /// </summary>
        public string M7 = string.Empty;

        /// <summary>
        /// 第八列数据
        /// </summary>
        public string M8 = string.Empty;

        /// <summary>
        /// 第九列数据
        /// </summary>
        public string M9 = string.Empty;

        /// <summary>
        /// 第十列数据
        /// </summary>
        public string M10 = string.Empty;

        /// <summary>
        /// 第十一列数据
        /// </summary>
        public string M11 = string.Empty;

        /// <summary>
        /// 第十二列数据
        /// </summary>
        public string M12 = string.Empty;

        /// <summary>
        /// 第十三列数据
        /// </summary>
        public string M13 = string.Empty;

        /// <summary>
        /// 第十四列数据
        /// </summary>
        public string M14 = string.Empty;

        /// <summary>
        /// 第十五列数据
        /// </summary>
        public string M15 = string.Empty;

        /// <summary>
        /// 第十六列数据
        /// </summary>
        public string M16 = string.Empty;

        /// <summary>
        /// 第十七列数据
        /// </summary>
        public string M17 = string.Empty;

        /// <summary>
        /// 第十八列数据
        /// </summary>
        public string M18 = string.Empty;

        /// <summary>
        /// 第十九列数据
        /// </summary>
        public string M19 = string.Empty;

        /// <summary>
        /// 第二十列数据
        /// </summary>
        public string M20 = string.Empty;

        /// <summary>
        /// 第二十一列数据
        /// </summary>
        public string M21 = string.Empty;

        /// <summary>
        /// 第二十二列数据
        /// </summary>
        public string M22 = string.Empty;

        /// <summary>
        /// 第二十三列数据
        /// </summary>
        public string M23 = string.Empty;

        /// <summary>
        /// 第二十四列数据
        /// </summary>
        public string M24 = string.Empty;

        /// <summary>
        /// 第二十五列数据
        /// </summary>
        public string M25 = string.Empty;

        /// <summary>
        /// 第二十六列数据
        /// </summary>
        public string M26 = string.Empty;

        /// <summary>
        /// 第二十七列数据
        /// </summary>
        public string M27 = string.Empty;

        /// <summary>
        /// 第二十八列数据
        /// </summary>
        public string M28 = string.Empty;

        /// <summary>
        /// 第二十九列数据
        /// </summary>
        public string M29 = string.Empty;

        /// <summary>
        /// 第三十列数据
        /// </summary>
        public string M30 = string.Empty;

        /// <summary>
        /// 第三十一列数据
        /// </summary>
        public string M31 = string.Empty;

        /// <summary>
        /// 第三十二列数据
        /// </summary>
        public string M32 = string.Empty;

        /// <summary>
        /// 第三十三列数据
        /// </summary>
        public string M33 = string.Empty;

        /// <summary>
        /// 第三十四列数据
        /// </summary>
        public string M34 = string.Empty;

        /// <summary>
        /// 第三十五列数据
        /// </summary>
        public string M35 = string.Empty;

        /// <summary>
        /// 第四十列数据
        /// </summary>
        public string M40 = string.Empty;

        /// <summary>
        /// 第四十一列数据
        /// </summary>
        public string M41 = string.Empty;

        /// <summary>
        /// 第四十二列数据
        /// </summary>
        public string M42 = string.Empty;

        /// <summary>
        /// 行数据
        /// </summary>
        public string WMRowNo = string.Empty;

        /// <summary>
        /// 行数据
        /// </summary>
        public string CMRowNo = string.Empty;

        /// <summary>
        /// ItemId
        /// </summary>
        public string ItemID = string.Empty;

        /// <summary>
        /// 是否为中草药
        /// </summary>
        public string m_strPatMed = string.Empty;

        /// <summary>
        /// 药品单剂量
        /// </summary>
        public string m_strMidPackQty = string.Empty;
        #endregion
    }
}
