/*
 * Records one change to a resident's family membership: date, old and new family codes, relations
 * to both householders, change type, reason, status, and old and new community codes.
 */
using jalmeDor.Base.ValueObject;
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 社区系统，家庭成员状态变动表
    /// </summary>
    [Serializable]
    public class clsFamilyChange_VO : clsJALMEDOR_BaseVO
    {
        public	long m_lngSeqId_int		            ;   //流水号，新增时即自动产生
        public string m_strInhabitantCode_chr       ;	//住民编码
        public string m_strInhabitantName           ;	
        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        public System.DateTime m_dtmChangeDate_dat  ;	//日期
        public string m_strOldFamilyCord_chr        ;	//系统原家庭编码
        public string m_strNewFamilyCode_chr        ;	//系统新家庭编码
        public string m_strReOldHouseHolder         ;	//原户主的关系
        public string m_strReNewHouseHolder         ;	//新户主的关系
        /// <summary>
        /// A string even though the comment lists numbered types, so the code does not check which
        /// text is stored.
        /// </summary>
        public string m_strChangeType_vchr          ;	//变动类型 1、迁入 2、迁出（）
        public	string m_strCausation_vchr          ;	//原因
        public int m_intStatus_int                  ;	//0=删除 1=正常
        public string m_strOldCSCode_vchr           ;	//变更前社区编码
        public string m_strNewCSCode_vchr           ;	//变更后社区编码
    }
}
