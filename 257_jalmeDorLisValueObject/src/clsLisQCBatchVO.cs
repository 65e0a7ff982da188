using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// One QC batch as used in client-server calls. Dates are DateTime here, while clsQC_Batch
    /// carries them as strings. The status uses enmQCStatus, and the wavelength is a double.
    /// </summary>
    [Serializable]
    public class clsLisQCBatchVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 主键
        /// </summary>
        public Int64 m_lngSeq;

        /// <summary>
        /// 工作组主键
        /// </summary>
        public int m_intWorkGroupSeq;

        /// <summary>
        /// 工作组名称
        /// </summary>
        public string m_strWorkGroupName;

        /// <summary>
        /// 仪器型号
        /// </summary>
        public string m_strDeviceModel;

        /// <summary>
        /// 设备ID
        /// </summary>
        public string m_strDeviceId;

        /// <summary>
        /// 设备名称
        /// </summary>
        public string m_strDeviceName;

        /// <summary>
        /// 检测项目ID
        /// </summary>
        public string m_strCheckItemId;

        /// <summary>
        /// 检测项目名称
        /// </summary>
        public string m_strCheckItemName;

        /// <summary>
        /// 质控品批号
        /// </summary>
        public string m_strSampleLotNo;

        /// <summary>
        /// 质控品来源
        /// </summary>
        public string m_strSampleSource;

        /// <summary>
        /// 质控品供应商
        /// </summary>
        public string m_strSampleVendor;

        /// <summary>
        /// 试剂名
        /// </summary>
        public string m_strReagent;

        /// <summary>
        /// 试剂批号
        /// </summary>
        public string m_strReagentBatch;

        /// <summary>
        /// 检测方法
        /// </summary>
        public string m_strCheckmethodName;

        /// <summary>
        /// 波长
        /// </summary>
        public double m_dblWaveLength;

        /// <summary>
        /// 质控规则
        /// </summary>
        public string m_strQCRules;

        /// <summary>
        /// 测量单位
        /// </summary>
        public string m_strResultUnit;

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime m_dtBegin;

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime m_dtEnd;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strSummary;

        /// <summary>
        /// 操作者ID
        /// </summary>
        public string m_strOperatorId;

        /// <summary>
        /// 操作者姓名
        /// </summary>
        public string m_strOperatorName;

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime m_dtModify;

        /// <summary>
        /// 状态
        /// </summary>
        public enmQCStatus m_enmStatus;

        /// <summary>
        /// 排序号
        /// </summary>
        public string m_strSortNum;

        /// <summary>
        /// Returns the primary key as text rather than a name, so a list bound to these objects
        /// shows the sequence number, for example "12". Code that parses ToString back into a key
        /// depends on this.
        /// </summary>
        public override string ToString()
        {
            return m_lngSeq.ToString();
        }

    }
}
