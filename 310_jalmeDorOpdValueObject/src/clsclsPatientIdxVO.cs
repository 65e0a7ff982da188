using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// clsPatientIdxVO 的摘要说明。
	/// 病人索引值对象
	/// 在控件Track1类时,由于病人不一定存在所以使用此对象存放控件带上来的病人信息
	/// </summary>
	///
	[Serializable]
	public class clsclsPatientIdxVO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// All fields start null, since a patient captured from the control may not exist yet.
		/// </summary>
		public string m_strPATIENTID_CHR;		/*病人编号*/
		public string m_strINPATIENTID_CHR;		/*住院号*/
		public string m_strIDCARD_CHR;			/*身份证号*/
		public string m_strHOMEADDRESS_VCHR;		/*住址*/
		public string m_strSEX_CHR; /*--性别--*/
		public string m_strBIRTH_DAT;			/*--出生日期--*/
		public string m_strNAME_VCHR;			/*--病人姓名--*/
		public string m_strHOMEPHONE_VCHR;		/*--本人电话--*/
		public string m_strINSURANCEID_VCHR;		/*--社保\医保\医疗证号--*/
		public string m_strDIFFICULTY_VCHR;		/*困难信息备注*/
		public string m_strGOVCARD_CHR;		/*工作证号码*/
		public string m_strCellPhoneNum;		/*手机号*/
		public clsclsPatientIdxVO()
		{

		}
	}
}
