using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 影像图像值对象
    /// </summary>
    [Serializable]
    public class clsImageReportPrintValue
    {
        /// <summary>
        /// 报告ID
        /// </summary>
        public string m_strReportID = "";
        /// <summary>
        /// 医疗机构名称
        /// </summary>
        public string m_strHjalririaName = "";
        /// <summary>
        /// 报告标题
        /// </summary>
        public string m_strReportTitle = "";
        /// <summary>
        /// CT号
        /// </summary>
        public string m_strCTNO = "";
        /// <summary>
        /// X线号
        /// </summary>
        public string m_strXRayNO = "";
        /// <summary>
        /// MRI号
        /// </summary>
        public string m_strMRINO = "";
        /// <summary>
        /// DR号
        /// </summary>
        public string m_strDRNO = "";
        /// <summary>
        /// 病历号
        /// </summary>
        public string m_strPatientNO = "";
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInHjalririaNO = "";
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = "";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatientSex = "";
        /// <summary>
        /// 病人年龄
        /// </summary>
        public string m_strPatientAge = "";
        /// <summary>
        /// 科别
        /// </summary>
        public string m_strOffice = "";
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNO = "";
        /// <summary>
        /// 检查日期
        /// </summary>
        public string m_strExamineDate = "";
        /// <summary>
        /// 检查名称
        /// </summary>
        public string m_strExamineName = "";
        /// <summary>
        /// 图像层厚
        /// </summary>
        public string m_strLayerThickness = "";
        /// <summary>
        /// 图像层距
        /// </summary>
        public string m_strLayerDistance = "";
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strClinicDiagnose = "";
        /// <summary>
        /// 检查所见
        /// </summary>
        public string m_strExamineDesc = "";
        /// <summary>
        /// 检查所见XML
        /// </summary>
        public string m_strExamineDescXML = "";
        /// <summary>
        /// 检查提示
        /// </summary>
        public string m_strExaminePrompt = "";
        /// <summary>
        /// 检查提示的XML
        /// </summary>
        public string m_strExaminePromptXML = "";
        /// <summary>
        /// 报告医生
        /// </summary>
        public string m_strReportDoctor = "";
        /// <summary>
        /// 报告日期
        /// </summary>
        public string m_strReportDate = "";
        /// <summary>
        /// 审核医生
        /// </summary>
        public string m_strConfirmDoctor = "";
        /// <summary>
        /// 审核日期
        /// </summary>
        public string m_strConfirmDate = "";
        /// <summary>
        /// 医嘱号
        /// </summary>
        public string m_strOrderNO = "";
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 图像序列
        /// </summary>
        public string m_strImageSeq = "";
        /// <summary>
        /// 是否彩色批注
        /// </summary>
        public bool m_blIsColorBadges = true;
        /// <summary>
        /// 图像集
        /// </summary>
        public clsImageReportPicture[] m_objImages = null;
        /// <summary>
        /// 批注集
        /// </summary>
        public System.Drawing.Image m_imageBadges = null;
        /// <summary>
        /// 图片大小
        /// </summary>
        public SizeF m_szImage = new SizeF(128, 128);
        /// <summary>
        /// 送检医生
        /// </summary>
        public string m_strSendDoctor = "";
        /// <summary>
        /// 操作技师
        /// </summary>
        public string m_strTechnician = "";

        #region 以下属性形成的目的是为了让组件nui32(打印)使用，和业务没有关系
        /// <summary>
        /// 双源小心抢报告查询轨迹打该标志意义：
        /// 0:最新报告,
        /// 1:检查登记,
        /// 2:未审核报告,
        /// 3:已审核报告,
        /// 4:回退报告
        /// </summary>
        public int m_intSubReportType = 0;

        /// <summary>
        /// 心功能分级
        /// </summary>
        public int m_intLevel01 = 0;
        /// <summary>
        /// 冠状动脉的优势供血类型
        /// </summary>
        public int m_intLevel02 = 0;
        /// <summary>
        /// 右冠状动脉(RCA)
        /// </summary>
        public int m_intLevel03 = 0;
        /// <summary>
        /// 左冠状动脉前降支(LAD)
        /// </summary>
        public int m_intLevel04 = 0;
        /// <summary>
        /// 左回旋支(LCX)
        /// </summary>
        public int m_intLevel05 = 0;
        /// <summary>
        /// 靶血管病变情况
        /// </summary>
        public int m_intLevel06 = 0;
        /// <summary>
        /// 远端血管的情况
        /// </summary>
        public int m_intLevel07 = 0;
        /// <summary>
        /// 斑块特征
        /// </summary>
        public int m_intLevel08 = 0;
        /// <summary>
        /// 钙化病变特点
        /// </summary>
        public int m_intLevel09 = 0;
        /// <summary>
        /// 左心室及左心房的形态
        /// </summary>
        public int m_intLevel10 = 0;
        /// <summary>
        /// 心肌的灌注情况
        /// </summary>
        public int m_intLevel11 = 0;
        /// <summary>
        /// 是否有冠状动脉旁路移植情况
        /// </summary>
        public int m_intLevel12 = 0;
        /// <summary>
        /// 心包及心脏大血管情况
        /// </summary>
        public int m_intLevel13 = 0;
        /// <summary>
        /// 其他心外异常主要包含下列情况
        /// </summary>
        public int m_intLevel14 = 0;

        /// <summary>
        /// 心功能分级
        /// </summary>
        public int m_intScore01 = 0;
        /// <summary>
        /// 冠状动脉的优势供血类型
        /// </summary>
        public int m_intScore02 = 0;
        /// <summary>
        /// 右冠状动脉(RCA)的血管情况
        /// </summary>
        public int m_intScore03 = 0;
        /// <summary>
        /// 左冠状动脉前降支(LAD)
        /// </summary>
        public int m_intScore04 = 0;
        /// <summary>
        /// 左回旋支(LCX)
        /// </summary>
        public int m_intScore05 = 0;
        /// <summary>
        /// 靶血管病变情况
        /// </summary>
        public int m_intScore06 = 0;
        /// <summary>
        /// 远端血管的情况
        /// </summary>
        public int m_intScore07 = 0;
        /// <summary>
        /// 斑块特征
        /// </summary>
        public int m_intScore08 = 0;
        /// <summary>
        /// 钙化病变特点
        /// </summary>
        public int m_intScore09 = 0;
        /// <summary>
        /// 左心室及左心房的形态
        /// </summary>
        public int m_intScore10 = 0;
        /// <summary>
        /// 心肌的灌注情况
        /// </summary>
        public int m_intScore11 = 0;
        /// <summary>
        /// 是否有冠状动脉旁路移植情况
        /// </summary>
        public int m_intScore12 = 0;
        /// <summary>
        /// 心包及心脏大血管情况
        /// </summary>
        public int m_intScore13 = 0;
        /// <summary>
        /// 其他心外异常主要包含下列情况
        /// </summary>
        public int m_intScore14 = 0;
        /// <summary>
        /// 总分
        /// </summary>
        public int m_intTotalScore = 0;
        #endregion
    }
}
