/*
 * Carries one record of values as public fields with no behaviour; it is serializable and inherits
 * from clsJALMEDOR_BaseVO, so data moves by filling the fields of a new instance and handing it
 * on. No field has an initializer, so an unset string stays null, a number stays 0 and a date
 * stays DateTime.MinValue.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary> 
    /// 产后42天检查表（产妇视图）
    /// </summary> 
    [Serializable]
    public class cls42WomenView : clsJALMEDOR_BaseVO
    {
        #region 构造函数
        public cls42WomenView()
        {
        }
        #endregion
        #region Model
		public int m_intSEQID_INT;
		public string m_strINHABITANTCODE_CHR;
		public int m_intPREGNANCYNO_INT;
		public DateTime m_datINTERVIEWDATE_DAT;
		public string m_strCHECKDOC_CHR;
        public string m_strCHECKDOC;
        public string m_strSANITATIONUNIT_VCHR;
		/// <summary>
		/// The two pressure readings are separate ints, and nothing here checks their range or
		/// which is larger.
		/// </summary>
		public int m_intMSYSTOLICPR_INT;
		public int m_intMDIASTOLICPR_INT;
		public float m_fltBODYWEIGHT_INT;
		public string m_strUTERINERETRACTION_VCHR;
		public float m_fltHAEMOGLOBIN_INT;
		public int m_intPOSTPARTUNODAY_INT;
		public string m_strBREAST_VCHR;
		public string m_strMILKSECRETION_VCHR;
		/// <summary>
		/// This int and the string below it with the same stem are independent fields; nothing
		/// keeps them in step.
		/// </summary>
		public int m_intAbdominalincision_int;
        public string m_strAbdominalincision;
        public string m_strPERINEUM_VCHR;
		public string m_strVAGINA_VCHR;
		public string m_strUTERINENECK_VCHR;
		public string m_strUTERINE_VCHR;
		public string m_strAPPENDAGE_VCHR;
		public string m_strUTERINA_VCHR;
		public int m_intbirthcontrolmeasure_int;
        public string m_strbirthcontrolmeasure;
        public string m_strFEEDINGPATTERNS_CHR;
		public int m_intSTATUS_INT;
		public string m_strOPERATORID_CHR;
		public DateTime m_strOPERATEDATE_DAT;
        #endregion

    }
}
