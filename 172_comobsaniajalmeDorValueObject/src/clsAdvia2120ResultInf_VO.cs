using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// ADVIA2120结果信息对象
    /// </summary>
    [Serializable()]
    public class clsAdvia2120ResultInf_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 送检日期
        /// </summary>
        public string strInputDate;
        /// <summary>
        /// 质控样本编号
        /// </summary>
        public string strSampleID;
        /// <summary>
        /// 数据类型
        /// </summary>
        public int intTypeID;
        /// <summary>
        /// 项目编码
        /// </summary>
        public string strItemCode;
        /// <summary>
        /// 数据格式
        /// </summary>
        public int intDataFormat;
        /// <summary>
        /// 数值结果
        /// </summary>
        public decimal num_value;
        /// <summary>
        /// 字符串命果
        /// </summary>
        public string chr_value;
        /// <summary>
        /// 数据OD
        /// </summary>
        public decimal num_od;
        /// <summary>
        /// 图形路径
        /// </summary>
        public string strPicPath;
        /// <summary>
        /// 状态
        /// </summary>
        public string strState;
        /// <summary>
        /// 测试时间
        /// </summary>
        public string strTestTime;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string strItemName;
        /// <summary>
        /// 代码
        /// </summary>
        public string strCode;
        /// <summary>
        /// 设备ID
        /// </summary>
        public string strDeviceID;
        /// <summary>
        /// 操作者
        /// </summary>
        public string m_strOperator_ID;
        /// <summary>
        /// 项目编号
        /// </summary>
        public string m_strItemid;
        /// <summary>
        /// 图形值
        /// </summary>
        public byte[] m_byaGraph = null;
    }
}
