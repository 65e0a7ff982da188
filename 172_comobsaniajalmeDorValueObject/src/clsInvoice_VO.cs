using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// An invoice record. Money fields are decimals starting at 0, and ID and date fields start
    /// null. Pay type exists both as the int m_intPAYTYPE_INT and the string m_strPAYTYPEID_CHR.
    /// Per the note on m_strBASESEQID_CHR, the invoice number is 8 characters of prescription
    /// number followed by 8 of settlement sequence. So a 16-character number gives its first 8
    /// characters as the base ID.
    /// </summary>
    [Serializable]
    public class clsInvoice_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These four start as empty text, while the fields below start null.
        /// </summary>
        public string RegNo = "";
        public string CardNO = "";
        public string CurrDoctorNo = "";
        public string CurrDoctorName = "";
        /// <summary>
        /// 收费单主键ID
        /// </summary>
        public string m_strINVOICENO_VCHR = null;

        /// <summary>
        /// 处方单主键ID
        /// </summary>
        public string m_strOUTPATRECIPEID_CHR = null;

        /// <summary>
        /// 收费单时间
        /// </summary>
        public string m_strINVDATE_DAT = null;

        /// <summary>
        /// 应收款
        /// </summary>
        public decimal m_decACCTSUM_MNY;

        /// <summary>
        /// 实收款
        /// </summary>
        public decimal m_decSBSUM_MNY;

        /// <summary>
        /// 操作员
        /// </summary>
        public string m_strOPREMP_CHR = null;

        /// <summary>
        /// 记录员
        /// </summary>
        public string m_strRECORDEMP_CHR = null;

        /// <summary>
        /// 收费时间
        /// </summary>
        public string m_strRECORDDATE_DAT = null;

        /// <summary>
        /// 处方单状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// Starts null like the other text IDs.
        /// </summary>
        public string m_strSEQID_CHR = null;

        /// <summary>
        /// 结算人
        /// </summary>
        public string m_strBALANCEEMP_CHR = null;

        /// <summary>
        /// 结算时间
        /// </summary>
        public string m_strBALANCE_DAT = null;

        /// <summary>
        /// 结算标记
        /// </summary>
        public int m_intBALANCEFLAG_INT;

        /// <summary>
        /// 医疗合计(等于实收款?)
        /// </summary>
        public decimal m_decTOTALSUM_MNY;

        /// <summary>
        /// 付款方式
        /// </summary>
        public int m_intPAYTYPE_INT;

        /// <summary>
        /// 挂号ID(病人主键ID)
        /// </summary>
        public string m_strPATIENTID_CHR = null;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATIENTNAME_CHR = null;

        /// <summary>
        /// 科室主键ID
        /// </summary>
        public string m_strDEPTID_CHR = null;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDEPTNAME_CHR = null;

        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strDOCTORID_CHR = null;

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strDOCTORNAME_CHR = null;

        /// <summary>
        /// 复核人ID
        /// </summary>
        public string m_strCONFIRMEMP_CHR = null;

        /// <summary>
        /// 复核人所在的科室
        /// </summary>
        public string m_strCONFIRMDEPT_CHR = null;

        /// <summary>
        /// 付款方式ID
        /// </summary>
        public string m_strPAYTYPEID_CHR = null;

        /// <summary>
        /// 机构ID
        /// </summary>
        public string m_strHjalririaID_CHR = null;

        /// <summary>
        /// 收费单前8个为处方号，后8个为结算序列，这个位前8个
        /// </summary>
        public string m_strBASESEQID_CHR=null;
        /// <summary>
        /// Both pay card fields start null.
        /// </summary>
        public string Paycardtype=null;
        public string Paycardno=null;
    }
}
