using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 记录内容
    /// </summary>
    [Serializable]
    public class clsIcuAcad_WaitLayRecord : clsTrackRecordContent
    {
        #region "属性"
        /// <summary>
        /// 观察记录时间
        /// </summary>
        public DateTime m_RecordDate = DateTime.MinValue;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strLayCount_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strLayCount_chr_RIGHT = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strLayCount_chr = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strBeforehand_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strBeforehand_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strBeforehand_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strRecordDate_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strRecordDate_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strRecordDate_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strTime_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strTime_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strTime_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strBloodPressure_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strBloodPressure_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strBloodPressure_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strBloodPressure2_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strBloodPressure2_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strBloodPressure2_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strEmbryoLocation_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strEmbryoLocation_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strEmbryoLocation_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strEmbryoHeart_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strEmbryoHeart_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strEmbryoHeart_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strIntermission_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strIntermission_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strIntermission_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strPersist_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strPersist_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strPersist_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strIntensity_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strIntensity_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strIntensity_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strPalaceMouth_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strPalaceMouth_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strPalaceMouth_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strShow_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strShow_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strShow_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strCaul_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strCaul_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strCaul_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strAnusCheck_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strAnusCheck_chr = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strAnusCheck_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strOther_chr = string.Empty;
        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strOther_chrXML = string.Empty;
        /// <summary>
        /// 数据类型:文字内容形式
        /// </summary>
        public string m_strOther_chr_RIGHT = string.Empty;

        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strScrutator_chr = string.Empty;
        /// <summary>
        /// 数据类型:彩打形式
        /// </summary>
        public string m_strScrutator_chr_RIGHT = string.Empty;
        /// <summary>
        /// 数据类型:数字展示形式
        /// </summary>
        public string m_strScrutator_chrXML = string.Empty;
        /// <summary>
        /// 检查者ID
        /// </summary>
        public string m_strScrutatorID = string.Empty;
        #endregion

    }

    /// <summary>
    /// 版本信息
    /// </summary>
    [Serializable]
    public class clsIcuAcad_WaitLayContentDataInfo : clsTransDataInfo
    {
        #region "属性"
        /// <summary>
        /// 记录内容
        /// </summary>
        public clsIcuAcad_WaitLayRecord[] m_objRecordArr;
        #endregion
    }
}
