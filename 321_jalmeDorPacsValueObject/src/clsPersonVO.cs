/*
 * Holds a person's name, sex, birth, origin, phone, address and contact details as 21 public
 * strings, the base that clsPatientVO builds on. None has an initializer, so every field starts
 * null, and dates, phones and zip codes are free text with no format check.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsPersonVO : clsJALMEDOR_BaseVO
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
