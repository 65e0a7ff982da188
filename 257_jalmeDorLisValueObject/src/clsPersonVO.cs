using System;

namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	/// 人员基本信息
	/// </summary>
	[Serializable()]
	public class clsPersonVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Person fields shared by every patient record. All are text, including the birth date,
		/// and each stays null until set.
		/// </summary>
		public string strName;                              //姓名
		public string strSex;                               //性别
		public string strBirthDate;                         //出生日期
		public string strBirthPlace;    					//出生地
		public string strMaritalStatus; 					//婚姻状态
		public string strNationality;   					//国籍
		public string strRace;                              //民族
		public string strNativePlace;   					//籍贯
		public string strOfficePhone;   					//单位电话
		public string strHomePhone;     					//家庭电话
		public string strMobile;                            //手机号码
		public string strOfficeAddress; 					//单位地址
		public string strOfficeZip; 						//单位邮编
		public string strHomeAddress;   					//家庭地址
		public string strHomeZip;   						//家庭邮编
		public string strEMail;                                              //电子信箱
		public string strContactName;   					//紧急联系人真实姓名（姓＋名）
		public string strContactPhone;  					//联系人电话
		public string strContactAddress;					//联系人地址
		public string strContactZip;    					//联系人邮编
		public string strContactRelation;					//联系人关系
	}
}
