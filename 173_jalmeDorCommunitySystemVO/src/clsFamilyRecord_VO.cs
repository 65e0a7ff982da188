/*
 * Holds one family record as public fields: family and community codes, the householder, contact
 * details, address, member counts, several classified attributes, house area, creation, move-out
 * and signing data, and status.
 */
using jalmeDor.Base.ValueObject;
using System;
namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 社区系统，家庭档案的值对象
    /// </summary>
    [Serializable]
    public class clsFamilyRecord_VO : clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int;                          //流水号，新增时即自动产生
        public string m_strFamilyCord_chr;                   //系统家庭编码
        public string m_strcommunityCode_chr;                //社区编码
        public string m_strInhabitantCode_chr;               //住民编码-户主卡片号
        public string m_strInhabitantName;                   //住户名
        public string m_strFixPhone_vchr;                    //固定电话
        public string m_strMobilePhone_vchr;                 //移动电话
        public string m_strPostalCode_chr;                   //邮编
        public string m_strHomeAddress_vchr;                 //家庭住址
        /// <summary>
        /// This count and m_intMemberCount2_int are separate ints; nothing derives one from the
        /// other or checks that they agree.
        /// </summary>
        public int m_intMemberCount_int;                    //家庭成员人数
        public string m_strEntironment;
        /// <summary>
        /// FamilyType, FamilyHouse, Drinking, Earning, Elding and Distance each come as an int plus
        /// a string of the same stem; nothing keeps a pair consistent, so both must be set.
        /// </summary>
        public int m_intFamilyType_int;                     //家庭类型
        public string m_strFamilyType;
        public int m_intFamilyHouse_int;                    //类型
        public string m_strFamilyHouse;
        public int m_intDrinking_int;                       //类型
        public string m_strDrinking;
        public int m_intEarning_int;                        //类型
        public string m_strEarning;
        public int m_intElding_int;                         //类型
        public string m_strElding;
        public string m_strWashroom;
        public int m_intDistance_int;
        public string m_strDistance;
        /// <summary>
        /// A double despite the _int suffix, so fractional areas are kept.
        /// </summary>
        public double m_dblHouseArea_int;                        //房屋面积
        public string m_strCreateDoctorId_chr;               //建档人id
        public string m_strCreateDoctorName;                 //建档人姓名
        public DateTime m_datCreateDate_dat;                  //建档时间
        public int m_intMoveout_int;
        /// <summary>
        /// Move-out and signing dates default to DateTime.MinValue and are set separately from
        /// m_intMoveout_int and m_intIsSigned; nothing ties a date to its flag.
        /// </summary>
        public DateTime m_datMoveoutdate_dat;
        public int m_intStatus_int;                         //0=删除 1=正常
        public string m_strCreateOrgan_vchr;                 //建档单位名称
        public int m_intMemberCount2_int;                   //在册人数
        public string m_strEntryPersonID_chr;                //录入人员
        public string m_strEntryPersonName_vchr;
        public string m_strEMAIL_VCHR;
        public string m_strRegionalism_vchr;
        public int m_intIsSigned;                           //是否签约
        public System.DateTime m_datSigneddate;             //签约日期
        public string m_strSignedRemarks;                    //签约备注
    }
}
