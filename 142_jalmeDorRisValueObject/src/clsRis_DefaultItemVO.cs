using System;

namespace jalmeDor.Ris.ValueObject
{
    #region clsRis_DefaultItemVO
    /// <summary>	
    /// 功能摘要:Ris默认项对象
    /// 创建时间:2010年3月5日
    /// 文件名称:RisDefaultItem_VO.cs
    /// </summary>  
    [Serializable]
    public class clsRis_DefaultItemVO
    {
        /// <summary>
        /// 员工ID
        /// </summary>
        public string m_strEmpID = string.Empty;

        /// <summary>
        /// 员工编号
        /// </summary>
        public string m_strEmpNO = string.Empty;

        /// <summary>
        /// 员工姓名
        /// </summary>
        public string m_strEmpName = string.Empty;

        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID = string.Empty;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName = string.Empty;

        /// <summary>
        /// 默认科室ID
        /// </summary>
        public string m_strDefaultDeptID = string.Empty;

        /// <summary>
        /// 默认科室名称
        /// </summary>
        public string m_strDefaultDeptName = string.Empty;

        /// <summary>
        /// 默认检查区域
        /// </summary>
        public string m_strCheckPartID = null;

        /// <summary>
        /// 默认患者性别
        /// </summary>
        public int m_intDefaultPatSex = 1;

        /// <summary>
        /// 默认采集卡下标
        /// </summary>
        public int m_intDefaultVideoCardIndex = 0;

        /// <summary>
        /// 默认采集卡名称
        /// </summary>
        public string m_strDefaultVideoCardName = string.Empty;
    }
    #endregion
}
