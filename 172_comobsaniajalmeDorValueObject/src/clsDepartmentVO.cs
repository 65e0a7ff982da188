/*
 * Holds one department row as public fields; ToString turns it into its trimmed name so the
 * instance shows as text.
 */
using System;




namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsDepartmentVO:clsJALMEDOR_BaseVO
	{		
		public  string strDeptID=null;			//科室ID
		public  string strModify_Date=null;
		public  string strDeptName=null;		//科室名称
		public  int intCategory=0;				//科室类别
		public  int intInPatientOrOutPatient=0;		//住院病人还是门诊
		public  string strAddress=null;			//科室地址
		public  string strShortNo=null;			//科室简称
		public  string strPYCode=null;			//拼音码
		public  string strCreateDate=null;
		public  int  intStatus=1;
		public  string strDeactivate_Date=null;
		public  string strOperatorID=null;
		public  string strATTRIBUTEID="";
		public  string strPARENTID="";
		/// <summary>
		/// Returns "" when strDeptName is null, otherwise the name trimmed; for example, "  Ward A
		/// " gives "Ward A".
		/// </summary>
		public override string ToString()
		{
			string retStr="";
			if(strDeptName!=null)
			{
				retStr=strDeptName.Trim();
			}
			return retStr;
		}
	}
}
