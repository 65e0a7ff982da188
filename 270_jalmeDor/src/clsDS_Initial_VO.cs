/*
 * Holds one opening-stock line: drug identity, quantities in both outpatient and inpatient units,
 * the pack factor between them, four prices and batch data. It only stores values, and no field is
 * computed from another.
 */
using System;


namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {

            /// <summary>
            /// 门诊药房入库单的表头表体信息
            /// </summary>
            [Serializable]
            public class clsDS_Initial_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {

                #region 数据成员
                public long m_lngSERIESID_INT = 0;	//流水号  
                public string m_strDRUGSTOREID_CHR = string.Empty;	//药房ID 
                public string m_strMEDICINEID_CHR = string.Empty;	//项目内码
                public string m_strMEDICINENAME_VCH = string.Empty;	//药品名称
                public string m_strMEDSPEC_VCHR = string.Empty;	//规格
                public double m_dblIPAMOUNT = 0;	//住院数量
                public string m_strIPUNIT_CHR = string.Empty;	//住院单位
                public double m_dblOPAMOUNT = 0;	//门诊数量
                public string m_strOPUNIT_CHR = string.Empty;	//门诊单位
                /// <summary>
                /// Starts at 0, and nothing here keeps it consistent with the two quantities;
                /// dividing a double by this unset value gives Infinity or NaN rather than an
                /// exception.
                /// </summary>
                public double m_dblPACKQTY_DEC = 0;	//药品包装系数
                public double m_dblIPRETAILPRICE_INT = 0;	//住院零售价(该药品的现在价格)
                public double m_dblOPRETAILPRICE_INT = 0;	//门诊零售价
                public double m_dblIPWHOLESALEPRICE_INT = 0;	//住院批发价
                public double m_dblOPWHOLESALEPRICE_INT = 0;	//门诊批发价
                public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;	//有效期
                public string m_strLOTNO_VCHR = string.Empty;	//批号
                /// <summary>
                /// This field and the four after it start as empty strings, not null.
                /// </summary>
                public string m_strCREATERID = string.Empty;
                public string m_strEXAMERID = string.Empty;
                public string m_strINACCOUNTERID_CHR = string.Empty;
                public string m_strINITIALID_CHR = string.Empty;
                public string m_strPRODUCTORID_CHR = string.Empty;

                #endregion
            }
        }
    }
}
