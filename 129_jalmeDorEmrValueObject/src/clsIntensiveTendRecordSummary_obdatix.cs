using System;
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 监护信息
    /// </summary>
    [Serializable]
    public class clsIntensiveTendRecordSummary_obdatix
    {
        /// <summary>
        /// 总入量
        /// </summary>
        public int m_intTotal_In = 0;
        /// <summary>
        /// 总出量
        /// </summary>
        public int m_intTotal_Out = 0;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string m_strCreateDate = String.Empty;

        /// <summary>
        /// 出入量展示类型： 1  饮入量   2 输液 蓝色   3 尿液 棕色  ‘浅棕色’ 4 大便 ’棕色‘ 5 呕吐 ’浅棕色‘ 6 引流 ’浅棕色‘
        /// </summary>
        public string m_strClass = String.Empty;
    }
}
