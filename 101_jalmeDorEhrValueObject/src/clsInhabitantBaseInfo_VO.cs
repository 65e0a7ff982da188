/*
 * Collects a resident's base personal details as public string fields with no logic. The father
 * and the mother each have a parallel group of fields.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 用户信息
    /// </summary>
    [Serializable]
    public class clsInhabitantBaseInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInhabitantID;                  //居民编号
        public string m_strInhabitantName;                //姓名
        public string m_strFamilyCode;                    //居民家庭编号
        public string m_strFatherName;                    //父亲姓名
        public string m_strMotherName;                    //母亲姓名
        public string m_strWorkPlace;                     //工作单位
        public string m_strCareer;                        //职业情况
        public string m_strSex;                           //性别
        /// <summary>
        /// Birthdays here and for both parents are plain strings, so no date parsing or format
        /// check happens on assignment.
        /// </summary>
        public string m_strBirthday;                      //出生
        public string m_strPhoneNum;                      //固定电话
        public string m_strMobilePhone;                   //移动电话
        public string m_strFamilyAddress;                 //家庭地址
        public string m_strCulture;                       //教育情况
        public string m_strMarriage;                      //婚姻状况
        public string m_strLinkAddress;                   //联系人地址

        /// <summary>
        /// This second block repeats the father and mother pattern with ID, occupation, employer,
        /// office phone and birth date. The parents' names stay in the first block.
        /// </summary>
        public string m_strIDcard_vchr;                   //身份证号
        public string m_strFatherCode_vchr;               //父亲身份证号
        public string m_strFatherOccupation;              //父亲职业
        public string m_strFatherEmployer;                //父亲工作单位
        public string m_strFatherOfficephone;             //父亲单位电话
        public string m_strFatherbirth;                   //父亲出生日期
        public string m_strMotherCode_vchr;               //母亲身份证号
        public string m_strMotheroccupation;              //母亲职业
        public string m_strMotheremployer;                //母亲工作单位
        public string m_strMotherofficephone;             //母亲单位电话
        public string m_strMotherbirth;                   //母亲出生
        public string m_strNation;                        //民族
        /// <summary>
        /// Stored next to the resident ID, with nothing in the class linking the two values.
        /// </summary>
        public string m_strPatientCardID;
    }
}
