using System;
using System.Collections;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsPathologyVO：病理镜像VO
    /// </summary>
    [Serializable()]
    public class clsPathologyVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_objPictrueArr：图片数组
        /// </summary>
        public ArrayList m_objPictrueArr;

        /// <summary>
        /// m_strPatientName：姓名
        /// </summary>
        public string m_strPatientName = "";

        /// <summary>
        /// m_strSex：性别
        /// </summary>
        public string m_strSex = "";

        /// <summary>
        /// m_strAge：年龄
        /// </summary>
        public string m_strAge = "";

        /// <summary>
        /// m_strInHjalririaNo：病理号
        /// </summary>
        public string m_strInHjalririaNo = "";

        /// <summary>
        /// m_strHjalriria：医院名称
        /// </summary>
        public string m_strHjalriria = "";

        /// <summary>
        /// m_strDepName：科室名称
        /// </summary>
        public string m_strDepName = "";

        /// <summary>
        /// m_strBedNo：床位
        /// </summary>
        public string m_strBedNo = "";

        /// <summary>
        /// m_strPathologyNo：病理号
        /// </summary>
        public string m_strPathologyNo = "";

        /// <summary>
        /// m_strBihNo：住院号
        /// </summary>
        public string m_strBihNo = "";

        /// <summary>
        /// m_strCheckDoctor：检查医生
        /// </summary>
        public string m_strCheckDoctor = "";

        /// <summary>
        /// m_strCheckMaterial
        /// </summary>
        public string m_strCheckMaterial = "";

        /// <summary>
        /// m_strClinicalDiano：临床诊断
        /// </summary>
        public string m_strClinicalDiano = "";

        /// <summary>
        /// m_strMirrorSee：内镜所见
        /// </summary>
        public string m_strMirrorSee = "";

        /// <summary>
        /// m_strSeeAndDiagnose：所见及诊断
        /// </summary>
        public string m_strSeeAndDiagnose = "";

        /// <summary>
        /// m_strMainSee：内镜主要所见
        /// </summary>
        public string m_strMainSee = "";

        /// <summary>
        /// m_strDiagDoctor：诊断医生
        /// </summary>
        public string m_strDiagDoctor = "";

        /// <summary>
        /// m_strCheckTime：检查时间
        /// </summary>
        public string m_strCheckTime = "";

        /// <summary>
        /// m_strReportTime：报告时间
        /// </summary>
        public string m_strReportTime = "";
    }
}
