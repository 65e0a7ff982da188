/*
 * Serializable stock-in detail row for one medicine lot in a store: real and available quantities
 * in inpatient and outpatient units, prices, validity and storage dates, price-adjustment data and
 * operation fields. Most fields have explicit defaults; m_intType and m_strPRODUCTORID_CHR do not,
 * so they start as 0 and null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品入库明细表
	/// </summary>
	[Serializable]
	public class clsDS_StorageDetail_VO : clsJALMEDOR_BaseVO
	{
        public long m_lngSERIESID_INT = 0;

        public string m_strDRUGSTOREID_CHR = string.Empty;

        public string m_strMEDICINEID_CHR = string.Empty;

        public string m_strMEDICINENAME_VCHR = string.Empty;

        public string m_strMEDSPEC_VCHR = string.Empty;

        public string m_strLOTNO_VCHR = string.Empty;

        public double m_dblIPREALGROSS_INT = 0;

        public string m_strIPUNIT_CHR = string.Empty;

        public double m_dblOPREALGROSS_INT = 0;

        public string m_strOPUNIT_CHR = string.Empty;

        public double m_dblPACKQTY_DEC = 0;

        public double m_dblIPRETAILPRICE_INT = 0;

        public double m_dblOPRETAILPRICE_INT = 0;

        public double m_dblIPWHOLESALEPRICE_INT = 0;

        public double m_dblOPWHOLESALEPRICE_INT = 0;

        /// <summary>
        /// DateTime.MinValue marks a date that has not been set, since these DateTime fields cannot
        /// hold null.
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;

        public string m_strINSTOREID_VCHR = string.Empty;

        public DateTime m_dtmINSTORAGEDATE_DAT = DateTime.MinValue;

        public Int16 STATUS = 0;

        public string m_strADJUSTPRICEMAN_CHR = string.Empty;

        public DateTime m_dtmADJUSTPRICEDATE_DAT = DateTime.MinValue;

        public double m_dblOPAVAILABLEGROSS_NUM = 0;

        public double m_dblIPAVAILABLEGROSS_NUM = 0;

        public string m_strASSISTCODE_CHR = string.Empty;

        public string m_strMEDICINETYPEID_CHR = string.Empty;

        public string m_strDSINSTOREID_VCHR = string.Empty;

        public DateTime m_dtmDSINSTORAGEDATE_DAT = DateTime.MinValue;

        public double m_dblOldIPREALGROSS_INT = 0;

        public double m_dblOldOPREALGROSS_INT = 0;

        /// <summary>
        /// There is no default, so this starts at 0, which is neither of the two kinds listed.
        /// </summary>
        public Int16 m_intType;//操作类型 1 药库 2 药房

        public string m_strOutPatientRecipeid = string.Empty;//门诊发药处方单ID

        public string m_strOperatorid = string.Empty;//发药员ID或药品入库人ID

        public string m_strPRODUCTORID_CHR;//厂家

        public double m_dblOPCHARGEFLG_INT = 0;
        public double m_dblIPCHARGEFLG_INT = 0;
        public long m_lngRELATEDSERIESID_INT = 0;

        /// <summary>
        /// Defaults to 1, so a new row counts as the first kind in this list unless it is set.
        /// </summary>
        public int m_intSubStorageType = 1; // 库管科调整分类1进，2退，3减，4过期和报废
	}
}
