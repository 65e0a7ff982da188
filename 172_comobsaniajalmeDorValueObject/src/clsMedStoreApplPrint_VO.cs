/*
 * Carries a medicine store request for printing through three objects: a header, a detail line,
 * and a wrapper that joins an array of detail lines with a version name and a money total. Every
 * value, including quantities and prices, is held as a string, so no arithmetic can be done on
 * them without parsing first.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsMedStoreApplPrint_VO : clsJALMEDOR_BaseVO
    {

        public string m_strPrintName_CHR;
        public string m_strMEDAPPLNO_CHR;
        public string m_strAPPMEDNAME_CHR;
        public string m_strAPPLDATE_DAT;
        public string m_strMEMO_VCHR;
        public string m_strCREATORNAME_CHR;
        public string m_strEMPNAME_CHR;
        public string m_strEMPDATE_CHR;
        public string m_strTOTMONEY_CHR;
    }


    [Serializable]
    public class clsMedStoreApplDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strASSISTCODE_CHR;    //助记码
        public string m_strMEDICINENAME_CHR;  //药品名称
        public string m_strUNITID_CHR;         //单位
        public string m_strQTY_DEC;                //数量
        public string m_strSALETOLPRICE_DEC; //理论金额
        public string m_strMEDSPEC_VCHR;           //规格
        public string m_strUNITPRICE_MNY;       //单价
        public string m_strPRODUCTORID_CHR; //生产厂家

    }

    [Serializable]
    public class clsApplDe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Null until an array is assigned.
        /// </summary>
        public clsMedStoreApplDe_VO[] m_objVO;
        public string m_strVerName;
        public string m_strMoney;

    }
}
