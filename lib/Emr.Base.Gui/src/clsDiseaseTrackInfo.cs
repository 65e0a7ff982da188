using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 记录窗体当前的一条记录: 记录内容与记录时间(frmDiseaseTrackBase.m_objGetDiseaseTrackInfo 返回)
    /// </summary>
    public class clsDiseaseTrackInfo
    {
        private clsTrackRecordContent m_objRecordContent;
        private DateTime m_dtmRecordTime = DateTime.MinValue;

        /// <summary>
        /// 记录内容
        /// </summary>
        public clsTrackRecordContent m_ObjRecordContent
        {
            get { return m_objRecordContent; }
            set { m_objRecordContent = value; }
        }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime m_DtmRecordTime
        {
            get { return m_dtmRecordTime; }
            set { m_dtmRecordTime = value; }
        }
    }

    /// <summary>
    /// 特护(自定义护理)记录的当前记录
    /// </summary>
    public class clsIntensiveRecordInfo : clsDiseaseTrackInfo
    {
    }
}
