/*
 * Serializable join of a check item with the device check item it maps to, carrying names and IDs
 * from both sides plus the device model and group.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsLisCheckItemDeviceCheckItem_VO : clsJALMEDOR_BaseVO
    {		
		public string m_strCHECK_ITEM_ID_CHR ;
		public string m_strCHECK_ITEM_NAME_VCHR ;
		public string m_strCHECK_ITEM_ENGLISH_NAME_VCHR ;
		public string m_strSHORTNAME_CHR ;
		public string m_strMODIFY_DAT ;
		public string m_strOPERATORID_CHR ;

		public string m_strDEVICE_CHECK_ITEM_ID_CHR ;	
		public string m_strDEVICE_CHECK_ITEM_NAME_CHR ;
		public string m_strDEVICE_MODEL_ID_CHR ;
		public string m_strDEVICE_MODEL_DESC_VCHR;
		public string m_strGROUPID_CHR ;		
    }
}
