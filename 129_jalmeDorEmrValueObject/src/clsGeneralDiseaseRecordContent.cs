/*
 * Serializable general course record on clsTrackRecordContent: a title, its content as plain,
 * RIGHT and XML strings, two recorder arrays that start null, and two int codes that start at 0.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsGeneralDiseaseRecordContent : clsTrackRecordContent
    {
        public string m_strRecordTitle = string.Empty;
        public string m_strRecordContent_Right = string.Empty;
        public string m_strRecordContent = string.Empty;
        public string m_strRecordContentXml = string.Empty;
        public string[] m_strGeneralDiseaseDoctorIDArr = null;//记录者列表:ID1,ID2,...
        public string[] m_strGeneralDiseaseDoctorNameArr = null;//记录者列表:ID1,ID2,...
        public int m_intstatus = 0;//状态用于记忆
        public int m_intRecordTitleType = 0;//病程记录类型
    }
}
