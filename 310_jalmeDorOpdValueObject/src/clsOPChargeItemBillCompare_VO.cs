/*
 * Pairs a row number and type with a source DataRow and orders instances by RowNO for sorting.
 */
using System;
using jalmeDor.Base.ValueObject;
using System.Data;

namespace jalmeDor.Opd.ValueObject
{
    public class clsOPChargeItemBillCompare_VO : clsJALMEDOR_BaseVO, IComparable
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RowNO;
        /// <summary>
        /// 记账类型
        /// </summary>
        public int ItemType;
        /// <summary>
        /// 数据源记录
        /// </summary>
        public DataRow DR;

        #region IComparable 成员

        public int CompareTo(object obj)
        {
            if (obj is clsOPChargeItemBillCompare_VO)
            {
                // Sorts ascending by RowNO, e.g. 3 against 5 gives a negative result.
                return RowNO.CompareTo((obj as clsOPChargeItemBillCompare_VO).RowNO);
            }
            // Null or other types compare as equal.
            return 0;
        }

        #endregion
    }

    
}
