/*
 * Defines two serializable data carriers for the insurance collection save, one holding the
 * summary amounts and one the per-category detail amounts. Every decimal starts at 0 and every
 * string at empty, so an amount left unset is saved as 0 rather than null.
 */
using System;
using jalmeDor;

namespace jalmeDor{ 
namespace Ipd.ValueObject{
    #region HIS_YBFLIED_HY
    [Serializable]
    public partial class clsYBFliedHY_VO
    {   
        /// <summary>
        /// These ten decimals map one to one onto the amount columns of t_opr_bih_ybflied_hy,
        /// filling parameter indexes 3, 4 and 6 to 13 of the summary insert in this order.
        /// </summary>
        public decimal m_dmlSEGMENT1_INT =0;
        public decimal m_dmlSEGMENT2_INT=0;
        public decimal m_dmlFLOORLEVEL_INT=0;
        public decimal m_dmlACCTMNY_INT=0;
        public decimal m_dmlACCTMNYADDI_INT=0;
        public decimal m_dmlACCTMNYADDIUP_INT=0;
        public decimal m_dmlSUBMNY_INT=0;
        public decimal m_dmlPERCENT_INT=0;
        public decimal m_dmlPERCENTADDI_INT=0;
        public decimal m_dmlTOTALMNY_INT=0;
        /// <summary>
        /// The save method reads none of these strings, because register id, operator and date come
        /// from its own parameters and the database.
        /// </summary>
        public string m_strREGISTERID_CHR = "";
        public string m_strCHARGENO_CHR = "";
        public string m_strOPERDATE_DAT = "";
        public string m_strOPEREMP_CHR = "";
        public string m_strChargeDate = "";
        public string m_strChargeEmp = "";
    }
    #endregion

    #region HIS_YBCHARGE_DETA
    [Serializable]
    public partial class clsYBChargeDetail_HY_VO
    {
        /// <summary>
        /// These 23 amounts fill parameter indexes 4 to 26 of the detail insert, in this order.
        /// </summary>
        public decimal m_decYBTRIAL_XY_INT=0;
        public decimal m_decYBTRIAL_ZY_INT=0;
        public decimal m_decYBTRIAL_ZCY_INT=0;
        public decimal m_decYBTRIAL_CWF_INT=0;
        public decimal m_decYBTRIAL_CLF_INT=0;
        public decimal m_decYBTRIAL_ZLF_INT=0;
        public decimal m_decYBTRIAL_SSF_INT=0;
        public decimal m_decYBTRIAL_MZF_INT=0;
        public decimal m_decYBTRIAL_HYF_INT=0;
        public decimal m_decYBTRIAL_FSJCF_INT=0;
        public decimal m_decYBTRIAL_QTJCF_INT=0;
        public decimal m_decYBTRIAL_SXF_INT=0;
        public decimal m_decYBTRIAL_SYF_INT=0;
        public decimal m_decYBTRIAL_ZSF_INT=0;
        public decimal m_decYBTRIAL_ZJ_INT=0;
        public decimal m_decYBTRIAL_HLF_INT=0;
        public decimal m_decYBTRIAL_YBTSJCF_INT=0;
        public decimal m_decYBTRIAL_YBTSZLF_INT=0;
        public decimal m_decYBTRIAL_ZFYPF_INT=0;
        public decimal m_decYBTRIAL_CBZCWF_INT=0;
        public decimal m_decYBTRIAL_CGDTSJCF_INT=0;
        public decimal m_decYBTRIAL_CGDTSZLF_INT=0;
        public decimal m_decYBTRIAL_QTZF_INT=0;
        /// <summary>
        /// These strings are likewise not read when the detail row is saved.
        /// </summary>
        public string m_strREGISTERID_CHR = "";
        public string m_strCHARGENO_CHR = "";
        public string m_strOPEREMP_CHR = "";
    }
    #endregion
}}
