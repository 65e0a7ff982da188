using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// The accumulated pregnancy screening to identify high-risk number of successive pregnancies need to be included
    /// 累计孕检中识别出高风险的次数要沿用处不需添加
    /// </summary>

    [Serializable()]
     public    class clsHighriskpregnancy_VO:clsJALMEDOR_BaseVO
    {
         #region 成员变量
         //Resident Code
         public string m_strINHABITANTCODE_CHR;
         //Number of pregnancy, pregnant first, pregnancy second, third pregnancy
         public string m_strPREGNANCYNO_VCHR;
         //Date of diagnosis
         public DateTime m_strDIAGNOSEDATE_DAT;
         //Number of weeks pregnancy
         public string m_intPREGNANCYWEEK_INT;
         //degree of risk
         public float m_fltGRADE_INT;
         //First record program for disposal
         public string m_strFISTPROTOCOLDISPOSAL_CHR;
         //Pregnant woman identification
         public string m_strIDIOGRAPH_CHR;
         //Outpatient consultation opinions
         public string m_strOUTPATIENTTOOPINION;
         //The doctor's signature
         public string m_strDOCTORIDIOGRAPH_CHR;
         //Disposal hjalririaization
         public string m_strADMISSIONDISPOSAL_CHR;
         //High Risk Records admission diagnosis
         public string m_strADMISSIONDIAGNOSE_CHR;
         //Discharge statement
         public  string m_strLEAVEHJALRIRIA_CHR;
         //At discharge diagnosis
         public string m_strLEAVEHJALRIRIADIAGNOSE_CHR;
         //The doctor's signature 1.24
         public string m_strDOCTORIDIOGRAPH1_CHR;
         //status
         public int m_intSTATUS;

         #endregion



    }
}
