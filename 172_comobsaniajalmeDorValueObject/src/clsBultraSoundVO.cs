using System;
using System.Collections;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsBultraSoundVO：超声影像对象
    /// </summary>
    [Serializable()]
    public class clsBultraSoundVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_objPictrueArr：图片对象
        /// </summary>
        public ArrayList m_objPictrueArr;

        /// <summary>
        /// m_strPatientName：姓名
        /// </summary>
        public string m_strPatientName = "";

        /// <summary>
        /// m_strSex:性别
        /// </summary>
        public string m_strSex = "";

        /// <summary>
        /// m_strAge：年龄
        /// </summary>
        public string m_strAge = "";

        /// <summary>
        /// m_strDepName：科室名称
        /// </summary>
        public string m_strDepName = "";

        /// <summary>
        /// m_strBedNo：床位
        /// </summary>
        public string m_strBedNo = "";

        /// <summary>
        /// m_strBultraSoundNo：检查号
        /// </summary>
        public string m_strBultraSoundNo = "";

        /// <summary>
        /// m_strBihNo：住院号
        /// </summary>
        public string m_strBihNo = "";

        /// <summary>
        /// m_strApplyDoctor：申请医生
        /// </summary>
        public string m_strApplyDoctor = "";

        /// <summary>
        /// m_strCheckPart：检查部位
        /// </summary>
        public string m_strCheckPart = "";

        /// <summary>
        /// m_strClinicalDiano：临床诊断
        /// </summary>
        public string m_strClinicalDiano = "";

        /// <summary>
        /// m_strBultraSoundSee：超声所见
        /// </summary>
        public string m_strBultraSoundSee = "";

        /// <summary>
        /// m_strBultraSoundTip：超声提示
        /// </summary>
        public string m_strBultraSoundTip = "";

        /// <summary>
        /// m_strCheckDoctor：检查医生
        /// </summary>
        public string m_strCheckDoctor = "";

        /// <summary>
        /// m_strCheckTime：检查时间
        /// </summary>
        public string m_strCheckTime = "";

        
    }
}
