/*
 * Pairs one medicine in one drugstore with its real gross quantity and two limit values. Every
 * field defaults to an empty string or zero, so none start as null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 药品限制
    /// </summary>
	[Serializable]
    public class clsDS_MedicineLimit : clsJALMEDOR_BaseVO
	{

        public string m_strAssistcode_chr = string.Empty;
        public string m_strMedicineid_chr = string.Empty;
        public string m_strMedicinename_vchr = string.Empty;
        public string m_strMedspec_vchr = string.Empty;
        public string m_strOpunit_chr = string.Empty;
        
        public string m_strDrugstoreid_chr = string.Empty;
        public string m_strMedstorename_vchr = string.Empty;
        
        public double m_dblRealgross_int = 0;
        public double m_dblTiptoplimit_int = 0;
        public double m_dblNeaplimit_int = 0;
	}
}
