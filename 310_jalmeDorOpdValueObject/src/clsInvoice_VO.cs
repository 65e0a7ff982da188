/*
 * Serializable header of an outpatient charge invoice, linking invoice and recipe numbers,
 * patient, department, doctor, pay type and several money sums. Dates are held as strings rather
 * than DateTime, so callers do all formatting and parsing. Most reference fields start null while
 * a few newer ones start empty, so readers must handle both.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsInvoice_VO : clsJALMEDOR_BaseVO
    {
        public string m_strINVOICENO_VCHR = null;
        public string m_strOUTPATRECIPEID_CHR = null;
        public string m_strINVDATE_DAT = null;
        /// <summary>
        /// This sum and the next are separate decimals, and nothing in this class keeps them
        /// consistent with m_decTOTALSUM_MNY.
        /// </summary>
        public decimal m_decACCTSUM_MNY = 0;
        public decimal m_decSBSUM_MNY = 0;
        public string m_strOPREMP_CHR = null;
        public string m_strRECORDEMP_CHR = null;
        public string m_strRECORDDATE_DAT = null;
        public int m_intSTATUS_INT = 0;
        //退费发票号
        public string m_strSEQID_CHR = null;
        //收费员
        public string m_strBALANCEEMP_CHR = null;
        //结账时间
        public string m_strBALANCE_DAT = null;
        public int m_intBALANCEFLAG_INT = 0;
        public decimal m_decTOTALSUM_MNY = 0;
        public int m_intPAYTYPE_INT = 0;
        public string m_strPATIENTID_CHR = null;
        public string m_strPATIENTNAME_CHR = null;
        public string m_strDEPTID_CHR = null;
        public string m_strDEPTNAME_CHR = null;
        public string m_strDOCTORID_CHR = null;
        public string m_strDOCTORNAME_CHR = null;
        /// <summary>
        /// Unlike the m_str fields above, these four start as empty strings, so an unset value
        /// reads as "" rather than null.
        /// </summary>
        public string RegNo = "";
        public string CardNO = "";
        public string CurrDoctorNo = "";
        public string CurrDoctorName = "";
        public string m_strCONFIRMEMP_CHR = null;
        public string m_strCONFIRMDEPT_CHR = null;
        public string m_strPAYTYPEID_CHR = null;
        public string m_strHjalririaID_CHR = null;
        //原发票号 退费用来关联
        public string m_strBASESEQID_CHR = null;
        /// <summary>
        /// 发票类型1门诊发票2住院发票3中药煎药嘱托4医生记帐发票5退医生记帐发票
        /// </summary>
        public int InvoiceType { get; set; }
        public string BatchCode { get; set; }
        public string RandomCode { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// A byte array with no initialiser, so it stays null until assigned.
        /// </summary>
        public byte[] QrCode { get; set; }
        public int Status { get; set; }
        public string Backup { get; set; }

        //银行卡交易方式  20100925
        public string Paycardtype = null;
        //银行卡号
        public string Paycardno = null;
        /// <summary>
        /// Has no initialiser, but as a decimal field it still starts at 0, like the sums below it.
        /// </summary>
        public decimal m_decLoveHeartSum;//捐助金额
        public decimal m_decYhqSum_Mny = 0;
        public decimal m_decJfdkSum_Mny = 0;
        public decimal m_decZkdkSum_Mny = 0;
        /// <summary> 预检费 </summary>
        public decimal m_decYJSum_mny = 0;
        /// <summary> 1卡扣款金额 </summary>
        public decimal m_decCardSum_Mny = 0;
        /// <summary>
        /// Starts as string.Empty rather than null, unlike most string fields in this class.
        /// </summary>
        public string m_strFreeZalraNexNo = string.Empty;
    }
}
