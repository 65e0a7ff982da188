/*
 * Patient record that extends clsPersonVO with IDs, card and insurance numbers, occupation and
 * employer, blood type and allergy data, status and registration fields. clsPatient_VO extends it
 * further.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{	
	/// <summary>
	/// 病人信息对象
	/// </summary>
	[Serializable]
	public class clsPatientVO:clsPersonVO
	{
        public string strPatientID;                         //病人ID
        public string strInPatientID;                       //住院号
        public string strModifyDate;                        //修改日期
        public string strID_Card;                           //身份证
        public string strInsuranceID;                       //保险单号
        public string strPatientCardID;                     //病历号
        public string strPatientCard_IssueDate;             //病例发行日期
		/// <summary>
		/// A bool that starts false.
		/// </summary>
		public bool	  blnNewPatientCard;					//是否是新病历
        public string strOccupation;                        //职业
        public string strEmployer;                          //雇主
        public string strFirstVisitDate;                    //首次来院日期
        public int intIsEmployee;                           //是否是员工
        public string strDeactivated_Date;                  //注销时间
        public string strOperatorID;                        //操作员ID
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public clsPatientType_VO objPatType;                //收费类别
        public string strPatType;                           //门诊病人还是住院病人
		public string m_strBLOODTYPE_CHR;//血型
		public int m_intIFALLERGIC_INT;//是否过敏
		public string m_strALLERGICDESC_VCHR;//过敏源
		public string m_strGOVCARD_CHR;//军人证
		public string m_strDIFFICULTY_VCHR;//特殊要求
		/// <summary>
		/// Declared as a string, even though its name ends in INT.
		/// </summary>
		public string OPTIMES_INT; //门诊次数
		/// <summary>
		/// Starts at 1, while the other int fields here start at 0.
		/// </summary>
		public int intStatus = 1; //病人状态
		public int m_intERNALFLAG_INT; //内外标志--地区标志
		/// <summary>
		/// clsPatient_VO declares fields with these same names, and its fields hide these ones.
		/// Code holding a clsPatientVO reference reads these fields, not the subclass copies.
		/// </summary>
		public string m_strRegistertime_dat; //登记时间
		public string m_strRegisterman_vchr; //登记人
		public string m_strModifytime_dat; //修改时间
		public string m_strModifyman_vchr;


	}
}
