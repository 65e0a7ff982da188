/*
 * An order group header with names, codes, creator and sharing flags, carrying its detail rows in
 * an array.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject 
{
	[Serializable]
	public class clsT_aid_bih_ordergroup_VO : clsJALMEDOR_BaseVO
	{
		public string m_strGROUPID_CHR="";					//医嘱套组ID
		public string m_strNAME_CHR="";						//医嘱套组名
		public string m_strDES_VCHR="";						//描述
		public string m_strCREATORID_CHR="";				//创建人ID
		public string m_strCREATEDATE_DAT="";					//创建日期
		public string m_strUSERCODE_VCHR="";					//顺序号
		public string m_strAREAID_VCHR="";					//适用人员   科室ID 或者工号ID     暂时没用
		public string m_strWBCODE_CHR="";					//五笔码
		public string m_strPYCODE_CHR="";					//拼音码
		public int m_intSHARETYPE_INT = 0;						
		public int m_intISSAMERECIPENO_INT=0;		//是否同组医嘱是否同一个处方号
		
		public string m_strCreatorName="";    
		/// <summary>
		/// This array has no initializer, so it stays null until filled; check it before looping.
		/// </summary>
		public clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVoList;
	
	}
}
