/*
 * Collects the text, dates, scores, images and badge settings printed on one imaging report, with
 * m_objImages holding the pictures drawn on it.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Values for one printed imaging report. It is not derived from clsJALMEDOR_BaseVO. Every
    /// string starts empty, so none is null on a new instance.
    /// </summary>
    [Serializable]
    public class clsImageReportPrintValue
    {
        /// <summary>
        /// Fourteen level fields and, below, fourteen score fields are separate ints defaulting to
        /// 0; nothing here ties m_intTotalScore to their sum.
        /// </summary>
        public int m_intLevel01;
        public int m_intLevel02;
        public int m_intLevel03;
        public int m_intLevel04;
        public int m_intLevel05;
        public int m_intLevel06;
        public int m_intLevel07;
        public int m_intLevel08;
        public int m_intLevel09;
        public int m_intLevel10;
        public int m_intLevel11;
        public int m_intLevel12;
        public int m_intLevel13;
        public int m_intLevel14;
        /// <summary>
        /// Dates exist twice, as DateTime fields defaulting to DateTime.MinValue and as strings
        /// starting empty, and nothing keeps the two forms in step.
        /// </summary>
        public DateTime m_dtmConfirmDate;
        public DateTime m_dtmExamineDate;
        public DateTime m_dtmReportDate;
        public int m_intScore01;
        public int m_intScore02;
        public int m_intScore03;
        public int m_intScore04;
        public int m_intScore05;
        public int m_intScore06;
        public int m_intScore07;
        public int m_intScore08;
        public int m_intScore09;
        public int m_intScore10;
        public int m_intScore11;
        public int m_intScore12;
        public int m_intScore13;
        public int m_intScore14;
        /// <summary>
        /// Sub report type defaults to 0 like every other int here.
        /// </summary>
        public int m_intSubReportType;
        public int m_intTotalScore;
        /// <summary>
        /// Null until assigned; clsImageReportPicture.m_szGetLargestSize accepts a null array and
        /// returns 0 by 0.
        /// </summary>
        public clsImageReportPicture[] m_objImages;
        public String m_strClinicDiagnose = "";
        public String m_strConfirmDate = "";
        public String m_strConfirmDoctor = "";
        public String m_strCTNO = "";
        public String m_strExamineDate = "";
        public String m_strExamineDesc = "";
        /// <summary>
        /// Description and prompt each have a plain and an XML string, held separately.
        /// </summary>
        public String m_strExamineDescXML = "";
        public String m_strExamineName = "";
        public String m_strExaminePrompt = "";
        public String m_strExaminePromptXML = "";
        public String m_strHjalririaName = "";
        public String m_strImageSeq = "";
        public String m_strInHjalririaNO = "";
        public String m_strLayerDistance = "";
        public String m_strLayerThickness = "";
        public String m_strMRINO = "";
        public String m_strOffice = "";
        public String m_strOrderID = "";
        public String m_strOrderNO = "";
        /// <summary>
        /// Patient age is text, so no numeric range applies.
        /// </summary>
        public String m_strPatientAge = "";
        public String m_strPatientName = "";
        public String m_strPatientNO = "";
        public String m_strPatientSex = "";
        public String m_strReportDate = "";
        public String m_strReportDoctor = "";
        public String m_strReportID = "";
        public String m_strReportTitle = "";
        public String m_strSendDoctor = "";
        public String m_strTechnician = "";
        public String m_strXRayNO = "";
        /// <summary>
        /// Badge image is null by default; m_blIsColorBadges starts true.
        /// </summary>
        public System.Drawing.Image m_imageBadges;
        public bool m_blIsColorBadges = true;
        public string m_strBedNO = "";
        /// <summary>
        /// Default picture size is 128 by 128 until the caller replaces it.
        /// </summary>
        public SizeF m_szImage = new SizeF(128f, 128f);

    }
}
