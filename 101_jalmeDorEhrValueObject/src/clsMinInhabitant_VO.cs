/*
 * Gives a minimal resident listing entry. Sex and household-head type each appear as an int code
 * and as a separate string, and the class does not keep the two in agreement.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsMinInhabitant_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInhabitantCode_chr;              //居民编号
        public string m_strInhabitantName_vchr;             //登记姓名
        public int m_intSex_int;                            //性别
        public string m_strSex;                             //性别
        public int m_intReHouseholder_int;                  //户主类型
        public string m_strReHouseHolder;                   //户主类型
    }
}
