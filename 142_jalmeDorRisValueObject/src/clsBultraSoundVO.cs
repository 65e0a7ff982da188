using System;
using System.Collections;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    #region clsBultraSoundVO
    /// <summary>
    /// m_objPictrueArr has no initializer and stays null until assigned, while the strings start
    /// empty. Its elements are untyped, so readers must cast them. Check time is kept as a string,
    /// not a DateTime.
    /// </summary>
    [Serializable]
    public class clsBultraSoundVO : clsJALMEDOR_BaseVO
    {
        #region 公共属性
        /// <summary>	
        /// 图片集合
        /// </summary>
        public ArrayList m_objPictrueArr;

        /// <summary>	
        /// 姓名
        /// </summary>
        public string m_strPatientName = string.Empty;

        /// <summary>	
        /// 性别
        /// </summary>
        public string m_strSex = string.Empty;

        /// <summary>	
        /// 年龄
        /// </summary>
        public string m_strAge = string.Empty;

        /// <summary>	
        /// 科室
        /// </summary>
        public string m_strDepName = string.Empty;

        /// <summary>	
        /// 床号
        /// </summary>
        public string m_strBedNo = string.Empty;

        /// <summary>	
        /// 超声编号
        /// </summary>
        public string m_strBultraSoundNo = string.Empty;

        /// <summary>	
        /// 住院号
        /// </summary>
        public string m_strBihNo = string.Empty;

        /// <summary>	
        /// 申请医生
        /// </summary>
        public string m_strApplyDoctor = string.Empty;

        /// <summary>	
        /// 检查部位
        /// </summary>
        public string m_strCheckPart = string.Empty;

        /// <summary>	
        /// 临床诊断
        /// </summary>
        public string m_strClinicalDiano = string.Empty;

        /// <summary>	
        /// 超声所见
        /// </summary>
        public string m_strBultraSoundSee = string.Empty;

        /// <summary>	
        /// 超声提示
        /// </summary>
        public string m_strBultraSoundTip = string.Empty;

        /// <summary>	
        /// 检查医生
        /// </summary>
        public string m_strCheckDoctor = string.Empty;

        /// <summary>	
        /// 检查时间
        /// </summary>
        public string m_strCheckTime = string.Empty;
        #endregion
    }
    #endregion
}
