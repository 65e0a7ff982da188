using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsT_aid_bih_orderexclude_VO : clsJALMEDOR_BaseVO
	{
		public string m_strORDERDICID_CHR ="" ;				//医嘱对照字典ID
		public string m_strGROUPID_CHR ="" ;				//医嘱套组ID
		/// <summary>
		/// The only string without an initializer, so it starts null while the rest start empty.
		/// </summary>
		public string m_strEXCULDEID_CHR ;				//流水号
		public string m_strEXCULDEDICID_CHR = "";			//医嘱互斥对照字典ID
		public string m_strEXCLUDGROUPID_CHR = "";			//医嘱互斥套组ID
		public int m_intTYPE3EXCLUDETYPE_INT = 0;			//冲突类型三互斥类型, 药品相互排斥指药品类型的可以选择同类药品中哪个不排，1、剂型 2、通过主要成分化学名   3、通过药品的化学依赖性   	
		public int m_intEXCLUDETYPE_INT ;					//冲突类型 1 对照-对照 2 对照-套组 3 套组-套组 4 对照不能与指定套组开 5 对照-药品类型
		/// <summary>
		/// Held as a string despite the _INT suffix, so parse it before comparing it with a dose.
		/// </summary>
		public string m_strMAXDOSAGE_INT = "";              //冲突类型5下的突破最大剂量
		public int m_intACTIVETYPE_INT = 0;                 //类型3下字段启用类型（目前用来选用用药类型）
        public string m_strUSAGEIDS_VCHR  = "";				//用法id用分隔符||隔开
		public string m_strOrderdicName="";					//医嘱对照字典名
		public string m_strGroupName="";					//医嘱套组名
		public string m_strExculdedicName="";				//医嘱互斥对照字典名
		public string m_strExcludGroupName="";				//医嘱互斥套组名
		public string m_strType3ExcludeTypeName="";			//冲突类型三互斥类型名
		public string m_strActiveTypeName="";				//类型3下字段启用类型名
   
   
	}
	
}
