using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 文件打印信息
    /// </summary>
    [Serializable()]
    public class clsLoginFile
    {

        /// <summary>
        /// 模块
        /// </summary>
        public string strModuleid = string.Empty;

        /// <summary>
        /// 上一级目录
        /// </summary>
        public string strPraentPath = string.Empty;

        /// <summary>
        /// 文件名
        /// </summary>
        public string strName = string.Empty;

        /// <summary>
        /// 相对路径
        /// </summary>
        public string strValue = string.Empty;

        /// <summary>
        /// 病人ID
        /// </summary>
        public string strPatientID = string.Empty;

        /// <summary>
        /// 是否打印
        /// </summary>
        public int intIsPrint;

        /// <summary>
        /// 打印说明
        /// </summary>
        public string strPrintDec = string.Empty;

    }
}
