using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Created Date: 2004-02-12
	/// </summary>
	[Serializable]
	public class clsTemplateSetDisease : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 病种ID
		/// </summary>
		public string strDiseaseID;
		/// <summary>
		/// 所用模板的窗体ID
		/// </summary>
		public string strFormName;
		/// <summary>
		/// 模板套ID
		/// </summary>
		public string strTemplateSetID;
		/// <summary>
		/// 病种的名称(ICD10)
		/// </summary>
		public string strDiseaseName;

		
		/// <summary>
		/// 重载了string方法,
		/// 使此类的实例在ComboBox中的Item显示为病种的名称(ICD10)
		/// </summary>
		/// <returns></returns>
		public override string  ToString()
		{
			// This returns null when strDiseaseName is unset, and unlike clsDepartmentVO it does
			// no trim or null replacement.
			return strDiseaseName;
		}
	}


	/// <summary>
	/// Created Date: 2004-02-12
	/// </summary>
	[Serializable]
	public class clsPatientDisease : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Links one inpatient stay, keyed by ID plus admission date, to a disease.
		/// </summary>
		public string strInPatientID;
		public string strInPatientDate;
		public string strDiseaseID;
	}
}
