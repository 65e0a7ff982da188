using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 库存明细--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsValue_STORAGE_DETAIL_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public int m_intSeriesID;

        /// <summary>
        /// 药库ID
        /// </summary>
        public string m_strStorageID;

        /// <summary>
        /// 药库名称
        /// </summary>
        public string m_strStorageName;

        /// <summary>
        /// 药品ID
        /// </summary>
        public string m_strMedicineID;

        /// <summary>
        /// 助记码
        /// </summary>
        public string m_strAssistCode;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMedicineName;

        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMedspec;

        /// <summary>
        /// 系统批号
        /// </summary>
        public string m_strSysLotNo;

        /// <summary>
        /// 生产批号
        /// </summary>
        public string m_strLotNo;

        /// <summary>
        /// 药品类型名称
        /// </summary>
        public string m_strMedicineTypeName;

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal m_intRetailPrice;

        /// <summary>
        /// 零售金额
        /// </summary>
        public decimal m_intRetailSum;

        /// <summary>
        /// 进价
        /// </summary>
        public decimal m_intCallPrice;

        /// <summary>
        /// 进价金额
        /// </summary>
        public decimal m_intCallSum;

        /// <summary>
        /// 批发价
        /// </summary>
        public decimal m_intWholesalePrice;

        /// <summary>
        /// 批发金额
        /// </summary>
        public decimal m_intWholesaleSum;

        /// <summary>
        /// 实际数量
        /// </summary>
        public decimal m_intRealGross;

        /// <summary>
        /// 可用数量
        /// </summary>
        public decimal m_intAvailaGross;

        /// <summary>
        /// 核算单位
        /// </summary>
        public string m_strOPUnit;

        /// <summary>
        /// 有效期
        /// </summary>
        public string m_strValidPeriod;

        /// <summary>
        /// 生产商ID
        /// </summary>
        public string m_strProductorID;

        /// <summary>
        /// 入库单号
        /// </summary>
        public string m_strInStorageID;

        /// <summary>
        /// 入库日期
        /// </summary>
        public string m_strInStorageDate;

        /// <summary>
        /// 入库数量
        /// </summary>
        public decimal m_intInStoreGross;

        /// <summary>
        /// 当前数量
        /// </summary>
        public decimal m_intCurrentGross;

        /// <summary>
        /// 最大数量
        /// </summary>
        public decimal m_intMaximum;

        /// <summary>
        /// 最小数量
        /// </summary>
        public decimal m_intMinimum;

        /// <summary>
        /// 供应商ID
        /// </summary>
        public string m_strVendorID;

        /// <summary>
        /// 最新进价
        /// </summary>
        public decimal m_intNewCallPrice;

        /// <summary>
        /// 平均进价
        /// </summary>
        public decimal m_intAvgcallPrice;

        /// <summary>
        /// 最高进价
        /// </summary>
        public decimal m_intMaxcallPrice;

        /// <summary>
        /// 最低进价
        /// </summary>
        public decimal m_intMincallPrice;

        /// <summary>
        /// 剂型ID
        /// </summary>
        public string m_strMedicinePrepType;

        /// <summary>
        /// 剂型名称
        /// </summary>
        public string m_strMedicinePrepTypeName;
    }
}
