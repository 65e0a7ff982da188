/*
 * Holds one opening-stock line in public serializable fields, with the stock as a double and the
 * three prices as decimals.
 */
using System;

namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {
            [Serializable]
            public class clsMS_MedicineInitial_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {
                #region 数据成员

                public long m_lngSERIESID_INT;//系列号
                public string m_strSTORAGEID_CHR;//药房ID
                public string m_strMEDICINEID_CHR;// 项目内码
                public string m_strMEDICINENAME_VCH;


                public string m_strMEDSPEC_VCHR;//规格

                /// <summary>
                /// A double, while the prices below are decimal; C# has no implicit conversion
                /// between the two, so multiplying stock by a price needs an explicit cast.
                /// </summary>
                public double m_dblCURRENTGROSS_NUM;//当前库存



                public decimal m_dcmRETAILPRICE_INT;//零售价

                public decimal m_dcmWHOLESALEPRICE_INT;//批发价

                public decimal m_dcmCALLPRICE_INT;//统领价

                public string m_strVENDORID_CHR;//供应商

                public string m_strPRODUCTORID_CHR;//生产厂家 

                public DateTime m_dtmVALIDPERIOD_DAT;//有效期

                public string m_strLOTNO_VCHR;//批号

                public string m_strCREATERID;//制单人
                public string m_strEXAMERID;
                public string m_strOPUNIT_VCHR;//单位
                /// <summary>
                /// Only these last two string fields start as empty strings; the other string
                /// fields above are null until set.
                /// </summary>
                public string m_strINACCOUNTERID_CHR = string.Empty;	//入账人Id
                public string m_strINITIALID_CHR = string.Empty;	//初始化记录单ID
                #endregion
            }
        }
    }
}
