using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 产褥期访视卡
    /// </summary>
    [Serializable]
    public class clsPostpartumFollowUpCardVO : clsJALMEDOR_BaseVO
    {
        #region Model
        /// <summary>
        /// 记录流水号
        /// </summary>
        public long m_lngSEQID_INT;

        /// <summary>
        /// 居民个人编码
        /// </summary>
        public string m_strINHABITANTCODE_VCHR;

        /// <summary>
        /// 记录状态：0-录入、9-删除
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 孕次
        /// </summary>
        public string m_strGRAVIDITY_INT;

        #region 第一次
        /// <summary>
        /// 第一次访视日期（产妇）
        /// </summary>
        public DateTime m_dtmDATEOFPARTURIENT_DAT;

        /// <summary>
        /// 血压 - 收缩压
        /// </summary>
        public string m_strSYSTOLICPRESSURE_INT;

        /// <summary>
        /// 血压 - 舒张压
        /// </summary>
        public string m_strDIASTOLICPRESSURE_INT;

        /// <summary>
        /// 体温
        /// </summary>
        public string m_strBODYTEMPERATUREOFPARTURIENT;

        /// <summary>
        /// 乳房
        /// </summary>
        public string m_strBREAST_VCHR;

        /// <summary>
        /// 子宫复旧情况
        /// </summary>
        public string m_strWOMBREDINTEGRATION_VCHR;

        /// <summary>
        /// 伤口
        /// </summary>
        public string m_strWOUND_VCHR;

        /// <summary>
        /// 恶露
        /// </summary>
        public string m_strLOCHIA_VCHR;

        /// <summary>
        /// 其他描述
        /// </summary>
        public string m_strOTHEROFPARTURIENT_VCHR;

        /// <summary>
        /// 检查者
        /// </summary>
        public string m_strCHECKEROFPARTURIENT_VCHR;

        public string m_strSUBJECT_VCHR;
        #endregion

        #region 第二次
        /// <summary>
        /// 第二次访视日期（新生儿）
        /// </summary>
        public DateTime m_dtmDATEOFNEONATAL_DAT;

        /// <summary>
        /// 第二次访视记录 - 体重
        /// </summary>
        public string m_strWEIGHT_INT;

        /// <summary>
        /// 第二次访视记录 - 体温
        /// </summary>
        public string m_strBODYTEMPERATUREOFNEONATAL;

        /// <summary>
        /// 第二次访视记录 - 喂养方式
        /// </summary>
        public string m_strFEEDINGPATTERNS_CHR;

        /// <summary>
        /// 第二次访视记录 - 黄疸
        /// </summary>
        public string m_strICTERUS_VCHR;

        /// <summary>
        /// 第二次访视记录 - 脐部
        /// </summary>
        public string m_strUMBILICALREGION_VCHR;

        /// <summary>
        /// 第二次访视记录 - 其他描述
        /// </summary>
        public string m_strOTHEROFNEONATAL_VCHR;

        /// <summary>
        /// 第二次访视记录 - 检查者
        /// </summary>
        public string m_strCHECKEROFNEONATAL_VCHR;
        #endregion

        /// <summary>
        /// 第二次访视记录 - 家长签名
        /// </summary>
        public string m_strSIGNATUREOFPARENT_VCHR;

        /// <summary>
        /// 操作ID
        /// </summary>
        public string m_strOPERATORID_CHR;

        #endregion

        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        public clsPostpartumFollowUpCardVO M_PostpartumFollowUpCardVO
        {
            get { return this; }
        }

        /// <summary>
        /// Date shown for the card. It uses the first (mother) visit date, or the second (newborn)
        /// visit date when the first equals DateTime.MinValue. A set first-visit date always wins,
        /// even when the newborn visit is later. If both are unset, it formats DateTime.MinValue
        /// rather than returning empty.
        /// </summary>
        public string M_FollowUpDate
        {
            get
            {
               // ToShortDateString follows the current culture, so the text varies between
               // machines and only parses back under the same culture.
               return  m_dtmDATEOFPARTURIENT_DAT==DateTime.MinValue?m_dtmDATEOFNEONATAL_DAT.ToShortDateString():m_dtmDATEOFPARTURIENT_DAT.ToShortDateString();
            }
        }
    }
}
