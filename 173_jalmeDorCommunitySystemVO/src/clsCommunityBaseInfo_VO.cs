/*
 * Describes one community as a serializable value object: its code, name, parent community code,
 * level, address and region code, plus area and population counts. The parent field holds another
 * community's code. Numeric fields all start at 0, so an unfilled count looks the same as a real
 * zero.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    //社区基本信息实体
    #region clsCommunityBaseInfo_VO 社区基本信息实体
    [Serializable]
    public class clsCommunityBaseInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSeqId_int = 0; //数据库表中的ID  

        public string m_strCOMMUNITYCODE_CHR;  //社区编码                

        public string m_strCOMMUNITYNAME_VCHR;  //社区名称   

        public string m_strPARENTCOMMUNITY_CHR; //所属社区编码       

        public string m_strPOSTALCODE_CHR;    //邮编        

        public int m_intCOMMUNITYLEVEL_INT = 0;    //级别，全市 0  市级 1  区县级 2   街道级 3   社区级 4 

        public string m_strGEOGRAPHYADDRESS_VCHR; //地理详细地址


        /// <summary>
        /// Starts at 0, so a record must be set to 1 explicitly to count as the current community.
        /// </summary>
        public int m_intCURRENTCS_INT = 0; //请选择1:当前社区，如果为1代表自己社区

        public string m_strCOMMUNITYFULLNAME_VCHR;  //社区名称                       

        public double m_dblCOMMUNITYAREA_FLOAT = 0;    //社区面积      

        public long m_lngFAMILYCOUNT_INT = 0;           //总户数        

        public long m_lngCOUNTRYFAMILYCOUNT_INT = 0;   //农村户数        

        /// <summary>
        /// The resident, gender and age-group counts below are separate fields. Nothing checks that
        /// they add up to this total.
        /// </summary>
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

        public string m_strREGIONALISMCODE_VCHR;    // 行政区划码

    }
    #endregion
}
