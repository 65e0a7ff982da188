using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 特殊使用级抗菌药物使用登记 (frmSpecialMedRegister 的一条登记)
    /// </summary>
    [Serializable]
    public class clsSpecialMedRegister_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public int m_intAGREEUSE_CHR = 0;
        public int m_intALLERGIC_CHR = 0;
        public int m_intUSEMEDTYPE_CHR = 0;
        public string m_strAGE_VCHR = "";
        public string m_strBACTERIA_VCHR = "";
        public string m_strBEDCODE_CHR = "";
        public string m_strCREATEAREAID_CHR = "";
        public string m_strCREATEAREANAME_VCHR = "";
        public string m_strCRP_VCHR = "";
        public string m_strDIAGNOSE_VCHR = "";
        public string m_strDOCTORID_VCHR = "";
        public string m_strDOCTORNAME_VCHR = "";
        public string m_strDOCTORNO_CHR = "";
        public string m_strEXPERTNAME_VCHR = "";
        public string m_strINPATIENTID_CHR = "";
        public string m_strLASTNAME_VCHR = "";
        public string m_strMEDANDREASON_VCHR = "";
        public string m_strMEDNAME_VCHR = "";
        public string m_strNEU_VCHR = "";
        public string m_strOTHERS_VCHR = "";
        public string m_strPATIENTID_CHR = "";
        public string m_strPCT_VCHR = "";
        public string m_strSEX_CHR = "";
        public string m_strSPECIMEN_VCHR = "";
        public string m_strTEMPERATURE_VCHR = "";
        public string m_strWBC_VCHR = "";
    }
}
