/*
 * Holds one community's statistics for a single year, keyed by community code and m_intYEAR_INT.
 * It repeats the population fields of clsCommunityBaseInfo_VO and adds actual population plus
 * counts of target groups and managed patients. It also repeats the community's name, parent,
 * level and address under differently cased field names. All counts are longs starting at 0, and
 * strings start null.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    //健康社区信息实体
    #region clsCommunityDetail_VO 健康社区信息实体
    [Serializable]
    public class clsCommunityDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSEQID_INT = 0;//序列号
        public string m_strCOMMUNITYCODE_CHR;  //社区编码                
        public int m_intYEAR_INT = 0;   //年份
        public string m_strCOMMUNITYFULLNAME_VCHR;  //社区名称                       
        /// <summary>
        /// Despite the dbl prefix this is a string, unlike the double area in
        /// clsCommunityBaseInfo_VO, so copying between the two needs a conversion.
        /// </summary>
        public string m_dblCOMMUNITYAREA_FLOAT;    //社区面积      
        public long m_lngFAMILYCOUNT_INT = 0;           //总户数        
        public long m_lngCOUNTRYFAMILYCOUNT_INT = 0;   //农村户数        
        public long m_lngTOTALPEOPLE_INT = 0; //总人口  
        public long m_lngCONSTANTPEOPLE_INT = 0; //# 常住人口  
        public long m_lngCOUNTRYPEOPLE_INT = 0; //流动人口数  
        public long m_lngCONSTANTMAN_INT = 0; //#常住男性
        public long m_lngCONSTANTWOMAN_INT = 0; //#常住女性  
        public long m_lngCONSTANTENFANT_INT = 0; //#常住 0-6岁人口数    
        public long m_lngCONSTANTENFANTYEAR_INT = 0; //#常住 7-14岁人口数  
        public long m_lngCONSTANTREARWOMAN_INT = 0; //#常住育龄妇女数  
        public long m_lngCONSTANTSIXTYPEOPLE_INT = 0; //#常住 ≧ 60岁老人数
        public int m_intSTATUS_INT = 0;   //数据状态
        public long m_lngActualPopulation_int = 0; //实有人口
        public string m_strCommunityName_vchr;  //社区名称   
        public string m_strParentCommunity_chr; //所属社区编码       
        public string m_strPostalCode_chr;    //邮编        
        public int m_intCommunityLevel_int = 0;    //级别，全市 0  市级 1  区县级 2   街道级 3   社区级 4 
        public string m_strGeographyAddress_vchr; //地理详细地址
        public string m_strRegionalismCode_vchr;    // 行政区划码 
        /// <summary>
        /// These group counts are independent of the population totals above. Nothing here checks a
        /// subgroup against its parent group.
        /// </summary>
        public long m_lngCONSTANTENFANTINHABIT_INT = 0;//常住孕产妇人数             
        public long m_lngCONSTANTENFANTYEARINHABIT_INT = 0;//常住0岁-6岁儿童人数
        public long m_lngCONSTANTTHIRTYFIVEINHABIT_INT = 0;//常住≥35以上孕产妇人数
        public long m_lngCONSTANTTHIRTYFIVEPEOPLE_INT = 0;//常住≥35以上人口数
        public long m_lngCONSTANTSIXTYFIVEINHABIT_INT = 0;//常住65岁以上老年人数
        public long m_lngCONSTANTWOMANINHABIT_INT = 0;//常住15-49岁妇女人数
        public long m_lngCONSTANTWOMANPERMIT_INT = 0;//常住15-49岁符合常规体检要求妇女人数
        public long m_lngCONSTANTHYPERTENSIONPEOPLE_INT = 0;//管理的高血压患者总1数    
        public long m_lngCONSTANTMALIGNANCYPEOPLE_INT = 0;//管理的恶性肿瘤患者总1数    
        public long m_lngCONSTANTGLYCUREISPEOPLE_INT = 0;//管理的糖尿病患者总人数          
        public long m_lngCONSTANTMENTALILLNESS_INT = 0; //管理的严重精神病患者1 

        



    }
    #endregion
}
