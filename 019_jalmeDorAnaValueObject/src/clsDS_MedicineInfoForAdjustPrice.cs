/*
 * Serializable price adjustment detail for one drug lot. It holds old and new retail and wholesale
 * prices for outpatient and inpatient use, plus the adjuster, dates, lot, in-storage number and
 * drug descriptors.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药品价格表VO
    /// </summary>
    [Serializable]
    public class clsDS_MedicineInfoForAdjustPrice :jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngAdjustDetaiSEQ = 0;     //调价流水
        public string m_strMedicineID = string.Empty;             //药品ID
        public string m_strLotNO = string.Empty;                  //批次号
        public double m_dblOPOldRetailPrice = 0;  //门诊老零售价
        public double m_dblOPNewRetailPrice = 0;     //门诊新零售价
        public double m_dblIPOldRetailPrice = 0;      //住院老零售价
        public double m_dblIPNewRetailPrice = 0;      //住院新零售价
        public string m_strDrugStoreID = string.Empty;            //药剂科室
        public string m_strAdjustManID = string.Empty;            //调价人
        /// <summary>
        /// DateTime.Now is read when the object is constructed, so an unset adjustment time is the
        /// creation time, not the save time.
        /// </summary>
        public DateTime m_dtmAdjustDate = DateTime.Now;          //调价时间
        public string m_strInStorageID = string.Empty;            //入库单号
        public DateTime m_dtmValidDate = DateTime.MinValue;          //有效期
        /// <summary>
        /// Defaults to 1, so a new instance is marked as a final price unless a caller changes it.
        /// </summary>
        public short m_intHasGross =1;              //是否终价
        public string m_strAdjustPriceid=string.Empty;//调价序号
        public string m_strMedicineTypeid=string.Empty;//药品类型
        public string m_strMedicineSpec=string.Empty;//药品规格
        public string m_strMedicineName=string.Empty;//药品名称
        public long m_intDSSeriesID = 0;             //目录ID
        public string m_strIPunit = string.Empty;                 //住院单位
        public string m_strOPunit = string.Empty;                 //门诊单位
        public string m_strProductor = string.Empty;              //生产厂家
        public double m_dblOPOldWholeSalePrice = 0;//门诊老批发价
        public double m_dblOPNewWholeSalePrice = 0;   //门诊新批发价
        public double m_dblIPOldWholeSalePrice = 0;   //住院老批发价
        public double m_dblIPNewWholeSalePrice = 0;   //住院新批发价
        /// <summary>
        /// Also defaults to 1 rather than 0, so on a fresh instance, multiplying or dividing a
        /// quantity by this factor leaves it unchanged.
        /// </summary>
        public double m_dblPACKQTY_DEC = 1; //转换系数
    }
}
