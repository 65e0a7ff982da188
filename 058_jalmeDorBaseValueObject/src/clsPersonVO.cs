/*
 * Serializable base record of a person's identity, phones, addresses, e-mail and contact-person
 * details, extended by clsPatientVO. No field has an initializer, so every string stays null until
 * assigned.
 */
using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 人物VO
	/// </summary>
	[Serializable]
	public class clsPersonVO:clsJALMEDOR_BaseVO
	{
		public string strName;
		public string strSex;
		public string strBirthDate;
		public string strBirthPlace;
		public string strMaritalStatus;
		public string strNationality;
		public string strRace;
		public string strNativePlace;

		public string strOfficePhone;
		public string strHomePhone;
		public string strMobile;

		public string strOfficeAddress;
		public string strOfficeZip;
		public string strHomeAddress;
		public string strHomeZip;
		public string strEMail;

		public string strContactName;
		public string strContactPhone;
		public string strContactAddress;
		public string strContactZip;
		public string strContactRelation;
	}
}
