using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Created Date: 2004-02-14
	/// </summary>
	[Serializable]
	public class clsTemplateSet_Associate : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// VO: 模板套和康复项目,和把手项目的关联
		/// </summary>
		public string strAssociateID;
		public string strDeptID;
		public string strFormName;
		public string strTemplateSetID;
		public string strAssociateName;//把手项目的名称
		/// <summary>
		/// This field defaults to 0 when it is not set.
		/// </summary>
		public int intType;			//转换类型
		/// <summary>
		/// 重载了string方法,
		/// 使此类的实例在ComboBox中的Item显示为把手项目的名称
		/// </summary>
		/// <returns></returns>
		public override string  ToString()
		{
			// This returns null when strAssociateName is unset, and it does no trim or
			// replacement.
			return strAssociateName;
		}

	}


	/// <summary>
	/// Created Date: 2004-02-14
	/// </summary>
	[Serializable]
	public class clsPatient_Associate : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Links one inpatient stay, keyed by ID plus date, to an associated item.
		/// </summary>
		public string strInPatientID;
		public string strInPatientDate;
		public string strAssociateID;
	}
}
