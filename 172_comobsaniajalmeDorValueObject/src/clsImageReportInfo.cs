using System;
using System.Collections.Generic;
using com.obsania.jalmeDor.ValueObject;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// One imaging report with its pictures. m_lstImageReportPic starts as an empty list, not null,
    /// so pictures can be added at once. Every DateTime field starts at 1900-01-01 00:00 rather
    /// than DateTime.MinValue, so compare against that value when testing for an unset date.
    /// m_strStatus is an int starting at 1, while m_intPSTATUS starts at 0. The MRI block pairs
    /// fields by number: m_intLevel01 with m_intScore01 through m_intLevel14 with m_intScore14,
    /// each level next to its score, followed by m_intTotalScore; all start at 0, as does
    /// m_intSubReportType. m_strPatientSex starts as 不详 rather than empty, so an unset sex already
    /// displays a value.
    /// </summary>
    [Serializable]
    public class clsImageReportInfo : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 返回报告ID
        /// </summary>
        /// <returns>报告ID</returns>
        public override string ToString()
        {
            // Binding lists show the report ID; since it is initialized, ToString returns null
            // only if a caller assigns null.
            return m_strReportID;
        }
        /// <summary>
        /// 体检系统号
        /// </summary>
        public string m_strSysFrom = "";
        /// <summary>
        /// 登记ID
        /// </summary>
        public string m_strPeID = "";
        /// <summary>
        /// 检查ID
        /// </summary>
        public string m_strPeCheckID = "";
        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strPeNo = "";

        /// <summary>
        /// 报告图片
        /// </summary>
        public List<clsImageReportPicture> m_lstImageReportPic = new List<clsImageReportPicture>();

        /// <summary>
        /// 双盲标志
        /// </summary>
        public int m_intDoubleBlind = 0;
        /// <summary>
        /// 报告ID
        /// </summary>
        public string m_strReportID = "";
        /// <summary>
        /// 病人修改日期
        /// </summary>
        public DateTime m_dtModifyDate = DateTime.Parse("1900-01-01 00:00:00");
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPatientID = "";
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = "";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatientSex = "不详";
        /// <summary>
        /// 病人年龄
        /// </summary>
        public string m_strPatientAge = "";
        /// <summary>
        /// 申请科室ID
        /// </summary>
        public string m_strRequestOfficeID = "";
        /// <summary>
        /// 申请科室名称
        /// </summary>
        public string m_strRequestOfficeName = "";
        /// <summary>
        /// 门诊ID
        /// </summary>
        public string m_strPatientNo = "";
        /// <summary>
        /// 住院ID
        /// </summary>
        public string m_strInHjalririaNO = "";
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNO = "";
        /// <summary>
        /// 临床检查
        /// </summary>
        public string m_strClinicExamine = "";
        /// <summary>
        /// 检查名称
        /// </summary>
        public string m_strExamineName = "";
        /// <summary>
        /// 检查描述
        /// </summary>
        public string m_strExamineDesc = "";
        /// <summary>
        /// 检查描述XML
        /// </summary>
        public string m_strExamineDescXML = "";
        /// <summary>
        /// 检查提示
        /// </summary>
        public string m_strExaminePrompt = "";
        /// <summary>
        /// 检查提示XML
        /// </summary>
        public string m_strExaminePromptXML = "";
        /// <summary>
        /// 检查日期
        /// </summary>
        public DateTime m_dtExamineDate = DateTime.Parse("1900-01-01 00:00:00");
        /// <summary>
        /// 报告日期
        /// </summary>
        public DateTime m_dtReportDate = DateTime.Parse("1900-01-01 00:00:00");
        /// <summary>
        /// 报告医生ID
        /// </summary>
        public string m_strReportDoctorID = "";
        /// <summary>
        /// 报告医生名称
        /// </summary>
        public string m_strReportDoctorName = "";
        /// <summary>
        /// 状态
        /// </summary>
        public int m_strStatus = 1;
        /// <summary>
        /// PC号
        /// </summary>
        public string m_strCTNO = "";
        /// <summary>
        /// 硒靶号
        /// </summary>
        public string m_strDRNO = "";
        /// <summary>
        /// X光号
        /// </summary>
        public string m_strXRayNO = "";
        /// <summary>
        /// MNR号
        /// </summary>
        public string m_strMRINO = "";
        /// <summary>
        /// 层厚
        /// </summary>
        public string m_strLayerThickness = "";
        /// <summary>
        /// 层距
        /// </summary>
        public string m_strLayerDistance = "";
        /// <summary>
        /// 报告类型
        /// </summary>
        public string m_strReportType = "";
        /// <summary>
        /// 申请ID
        /// </summary>
        public string m_strRequestReportID = "";
        /// <summary>
        /// 类别名称
        /// </summary>
        public string m_strCategoryName = "";
        /// <summary>
        /// 医技检查号
        /// </summary>
        public string m_strOrderNO = "";
        /// <summary>
        /// 医技检查号
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 审核医生ID
        /// </summary>
        public string m_strAduitDoctorID = "";
        /// <summary>
        /// 审核医生名称
        /// </summary>
        public string m_strAduitDoctorName = "";
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime m_dtAduitDate = DateTime.Parse("1900-01-01 00:00:00");
        /// <summary>
        /// 图片排版布局定义
        /// </summary>
        public string m_strPicLayout = "";
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intPSTATUS = 0;
        /// <summary>
        /// These fields carry no description; the strings start empty and the ints at 0, like the
        /// rest of the class.
        /// </summary>
        public string m_strIMAGING_SEQ_CHR = "";
        public string m_strOPRDOCTORID_CHR = "";
        public string m_strOPRDOCTORNAME_CHR = "";
        public int m_POSITIVE_INT = 0;
        public int m_intEXAMPLEDOC_INT = 0;
        public string m_strSendDoctor = "";

        #region 四个一版本
        /// <summary>
        /// 日立MRI检查
        /// </summary>
        public int m_intSubReportType = 0;
        /// <summary>
        /// MRI检查结果[诊断分级]
        /// </summary>
        public int m_intLevel01 = 0;
        /// <summary>
        /// MRI检查结果[粥样硬化]
        /// </summary>
        public int m_intLevel02 = 0;
        /// <summary>
        /// MRI检查结果[混合斑块]
        /// </summary>
        public int m_intLevel03 = 0;
        /// <summary>
        /// MRI检查结果[钙化]
        /// </summary>
        public int m_intLevel04 = 0;
        /// <summary>
        /// MRI检查结果[血管腔改变]
        /// </summary>
        public int m_intLevel05 = 0;
        /// <summary>
        /// MRI检查结果[扩张程度]
        /// </summary>
        public int m_intLevel06 = 0;
        /// <summary>
        /// MRI检查结果[狭窄程度]
        /// </summary>
        public int m_intLevel07 = 0;
        /// <summary>
        /// MRI检查结果[溃疡程度]
        /// </summary>
        public int m_intLevel08 = 0;
        /// <summary>
        /// MRI检查结果[管壁增厚程度]
        /// </summary>
        public int m_intLevel09 = 0;
        /// <summary>
        /// MRI检查结果[面积判定]
        /// </summary>
        public int m_intLevel10 = 0;
        /// <summary>
        /// MRI检查结果[T2High判定]
        /// </summary>
        public int m_intLevel11 = 0;
        /// <summary>
        /// MRI检查结果[不稳定斑块]
        /// </summary>
        public int m_intLevel12 = 0;
        /// <summary>
        /// MRI检查结果[附着血栓判定]
        /// </summary>
        public int m_intLevel13 = 0;
        /// <summary>
        /// MRI检查结果[明显斑块判定]
        /// </summary>
        public int m_intLevel14 = 0;
        /// <summary>
        /// MRI检查结果[诊断分级分数]
        /// </summary>
        public int m_intScore01 = 0;
        /// <summary>
        /// MRI检查结果[粥样硬化分数]
        /// </summary>
        public int m_intScore02 = 0;
        /// <summary>
        /// MRI检查结果[混合斑块分数]
        /// </summary>
        public int m_intScore03 = 0;
        /// <summary>
        /// MRI检查结果[钙化分数]
        /// </summary>
        public int m_intScore04 = 0;
        /// <summary>
        /// MRI检查结果[血管腔改变分数]
        /// </summary>
        public int m_intScore05 = 0;
        /// <summary>
        /// MRI检查结果[扩张程度分数]
        /// </summary>
        public int m_intScore06 = 0;
        /// <summary>
        /// MRI检查结果[狭窄程度分数]
        /// </summary>
        public int m_intScore07 = 0;
        /// <summary>
        /// MRI检查结果[溃疡程度分数]
        /// </summary>
        public int m_intScore08 = 0;
        /// <summary>
        /// MRI检查结果[管壁增厚程度分数]
        /// </summary>
        public int m_intScore09 = 0;
        /// <summary>
        /// MRI检查结果[面积判定分数]
        /// </summary>
        public int m_intScore10 = 0;
        /// <summary>
        /// MRI检查结果[T2High判定分数]
        /// </summary>
        public int m_intScore11 = 0;
        /// <summary>
        /// MRI检查结果[不稳定斑块分数]
        /// </summary>
        public int m_intScore12 = 0;
        /// <summary>
        /// MRI检查结果[附着血栓判定分数]
        /// </summary>
        public int m_intScore13 = 0;
        /// <summary>
        /// MRI检查结果[明显斑块判定分数]
        /// </summary>
        public int m_intScore14 = 0;
        /// <summary>
        /// MRI检查结果[总分数判定]
        /// </summary>
        public int m_intTotalScore = 0;
        #endregion
        /// <summary>
        /// With this field initialized too, no string field of a new instance is null.
        /// </summary>
        public string m_strOrderNoName = string.Empty;
    }
}
