//*****************************************************************
//* 功能描述:
//*     公共函数与常量记录表数据传递时所用的类。
//*****************************************************************

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 公共函数与常量记录表VO类
    /// </summary>
    [Serializable]
    public class clsBaseSysParmVO
    {
        /// <summary>
        ///  the code of sys inserting argument
        /// </summary>
        public string m_strSysCode { get; set; }
        /// <summary>
        /// the code of argument
        /// </summary>
        public string m_strParmCode { get; set; }
        /// <summary>
        /// a description to the argument
        /// </summary>
        public string m_strParmDesc { get; set; }
        /// <summary>
        /// the value of argument
        /// </summary>
        public string m_strParmValue { get; set; }
        /// <summary>
        /// the status of data
        /// </summary>
        public int m_intStatus { get; set; }
        /// <summary>
        /// remark
        /// </summary>
        public string m_strNote { get; set; }
    }
}
