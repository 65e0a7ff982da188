/*
 * Gathers what is needed to print one imaging report: patient and order identity, exam details,
 * findings, doctors and dates, attached pictures, a badge image and a scoring block. Nearly all
 * text fields start as empty strings, so a field never set prints as blank text rather than null.
 * The picture array and the badge image start null. Dates appear twice, as display strings and as
 * DateTime values that default to DateTime.MinValue.
 */
using System;
using jalmeDor.Base.ValueObject;
using System.Drawing;

namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsImageReportPrintValue : clsJALMEDOR_BaseVO
    {
        public string m_strReportID = "";
        public string m_strHjalririaName = "";
        public string m_strReportTitle = "";//報告題目標題       
        public string m_strCTNO = "";//CT  NO
        public string m_strXRayNO = "";//XRay NO
        public string m_strMRINO = "";//MRI NO

        public string m_strPatientNO = "";//病歷號
        public string m_strInHjalririaNO = "";//住院號

        public string m_strPatientName = "";//病患姓名
        public string m_strPatientSex = "";//病患性別  
        public string m_strPatientAge = "";//病患年齡

        public string m_strOffice = "";//科別
        public string m_strBedNO = "";//床號
        public string m_strExamineDate = "";//檢查日期
        public string m_strExamineName = "";//檢查項目
        public string m_strLayerThickness = "";//層厚
        public string m_strLayerDistance = "";//間距
        /// <summary>
        /// These DateTime copies are separate from the string dates; setting one never updates the
        /// other.
        /// </summary>
        public DateTime m_dtmExamineDate = System.DateTime.MinValue;//檢查日期(判讀中心用)
        public DateTime m_dtmReportDate = System.DateTime.MinValue;//報告日期(判讀中心用)
        public DateTime m_dtmConfirmDate = System.DateTime.MinValue;//確認日期(判讀中心用)

        public string m_strClinicDiagnose = "";//臨床診斷
        public string m_strExamineDesc = "";//檢查所見
        /// <summary>
        /// The XML variants sit beside the plain findings and prompt text and are filled
        /// independently of them.
        /// </summary>
        public string m_strExamineDescXML = "";//檢查所見
        public string m_strExaminePrompt = "";//檢查提示

        public string m_strExaminePromptXML = "";//檢查提示        
        public string m_strReportDoctor = "";//報告醫師
        public string m_strReportDate = "";//報告日期

        public string m_strConfirmDoctor = "";//確認醫師
        public string m_strConfirmDate = "";//確認日期
        public string m_strOrderNO = "";//檢查號碼
        public string m_strOrderID = "";//檢查流水號
        public string m_strImageSeq = "";//檢影順序

        public clsImageReportPicture[] m_objImages;
        public System.Drawing.Image m_imageBadges;
        /// <summary>
        /// Defaults to true, so the badge counts as a color image unless it is set otherwise.
        /// </summary>
        public bool m_blIsColorBadges = true;

        /// <summary>
        /// Image size defaults to 128 by 128; SizeF itself holds no unit.
        /// </summary>
        public SizeF m_szImage = new SizeF(128, 128);

        public string m_strSendDoctor = "";
        public string m_strTechnician = "";
        public string m_strCategoryName = "";

        /// <summary>
        /// Levels 01 to 14 pair by number with scores 01 to 14; nothing in this class computes
        /// m_intTotalScore from them, so whoever fills in the scores must also set the total.
        /// </summary>
        public int m_intSubReportType = 0;
        public int m_intLevel01 = 0;
        public int m_intLevel02 = 0;
        public int m_intLevel03 = 0;
        public int m_intLevel04 = 0;
        public int m_intLevel05 = 0;
        public int m_intLevel06 = 0;
        public int m_intLevel07 = 0;
        public int m_intLevel08 = 0;
        public int m_intLevel09 = 0;
        public int m_intLevel10 = 0;
        public int m_intLevel11 = 0;
        public int m_intLevel12 = 0;
        public int m_intLevel13 = 0;
        public int m_intLevel14 = 0;

        public int m_intScore01 = 0;
        public int m_intScore02 = 0;
        public int m_intScore03 = 0;
        public int m_intScore04 = 0;
        public int m_intScore05 = 0;
        public int m_intScore06 = 0;
        public int m_intScore07 = 0;
        public int m_intScore08 = 0;
        public int m_intScore09 = 0;
        public int m_intScore10 = 0;
        public int m_intScore11 = 0;
        public int m_intScore12 = 0;
        public int m_intScore13 = 0;
        public int m_intScore14 = 0;
        public int m_intTotalScore = 0;
    }
}
