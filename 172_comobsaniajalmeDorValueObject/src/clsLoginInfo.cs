/*
 * Records the logged-in user: employee ID, name and number, group, department, area, rank and a
 * list of usable areas. Clone builds a new instance and copies only some of these fields.
 */
using System;
using System.Collections;
 
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsLoginInfo   获取和记录当前用户登录情况
	/// </summary>
	[Serializable]
	public class clsLoginInfo
	{
		
		 
		/// <summary>
		/// Department ID and name, inpatient area ID and name, and m_strInpatientExtendID are not
		/// copied, so the clone holds empty strings for them.
		/// </summary>
		public clsLoginInfo Clone()
		{
			clsLoginInfo objTarget = new clsLoginInfo();
			// The list reference is copied, not the list, so both objects share one ArrayList and
			// a change through either shows in both.
			objTarget.m_ilUsableAreaID  = this.m_ilUsableAreaID;   			//获得个人可用科室列表	
			objTarget.m_strEmpID  = this.m_strEmpID;  			//获取登录人的职工ID
			objTarget.m_strEmpName  = this.m_strEmpName;     	//获取登录人的职工姓名		
			objTarget.m_strEmpNo  = this.m_strEmpNo;			//获取登录人的职工NO
			objTarget.m_strGroupID  = this.m_strGroupID;          //获取但前用户组代码
			objTarget.m_strExtendID = this.m_strExtendID;
			objTarget.m_strTechnicalRank = this.m_strTechnicalRank;
			return objTarget;
		} 

		//定义数据库字段

		public IList m_ilUsableAreaID   = new ArrayList() ;   			//获得个人可用科室列表	
		public string m_strEmpID  = "";  			//获取登录人的职工ID
		public string m_strEmpName  = "";  	    	//获取登录人的职工姓名		
		public string m_strEmpNo  = "";		//获取登录人的职工NO
		public string m_strDepartmentID  ="";      	//获取当前科室ID
		public string m_strdepartmentName  ="";     //获取当前科室名称
		public string m_strInpatientAreaID  ="";    //门诊区域
		public string m_strInpatientAreaName  ="";  //门诊区域名称
		public string m_strGroupID  = "";          //获取但前用户组代码
		public string m_strExtendID = "";
		public string m_strInpatientExtendID = "";
		public string m_strTechnicalRank ="";//医生级别
	}
}
