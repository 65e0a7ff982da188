/*
 * Carries the contents of a coronary angiography and PCI report as thirty-seven string fields,
 * each behind a plain get/set property with no checks, conversions or links between fields. Every
 * field starts as an empty string, so an unfilled report returns "" from each getter instead of
 * null, although the setters still accept null. The class is serializable, and its ToString
 * returns the report title and never any field data.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// The attribute applies to the class below even with the comment between them. Serializers
    /// that use it write the private fields by name, so renaming a field breaks reading objects
    /// that were saved earlier.
    /// </summary>
    [Serializable]

    //冠状动脉造影检查及PCI报告

    public class clsReport_CoronaryArtery_T_VO
    {
        /// <summary>
        /// Quantities such as dosage, dilatation degree and times are held as strings, so any text
        /// is stored as given and no numeric range or unit is enforced. Callers that need numbers
        /// must parse them themselves.
        /// </summary>
        private string m_strFilmID = "";
        private string m_strPuncturePart = "";
        private string m_strPipeType = "";
        private string m_strLeftCoronary = "";
        private string m_strRCoronary = "";
        private string m_strShadowPipe = "";
        private string m_strScabbardPipe = "";
        private string m_strMakeShadowName = "";
        private string m_strDosage = "";
        private string m_strPathological = "";
        private string m_strAdvantage = "";
        private string m_strLeftTrunk = "";
        private string m_strLeftFrontNear = "";
        private string m_strLeftFrontMiddle = "";
        private string m_strLeftFrontFar = "";
        private string m_strConvoluteNear = "";
        private string m_strConvoluteMiddle = "";
        private string m_strConvoluteFar = "";
        private string m_strRightCoronaryNear = "";
        private string m_strRightCoronaryMiddle = "";
        private string m_strRightCoronaryFar = "";
        private string m_strOtherPCI = "";
        private string m_strLeadName = "";
        private string m_strBallOneName = "";
        private string m_strBallOneSpec = "";
        private string m_strBallTwoName = "";
        private string m_strBallTwoSpec = "";
        private string m_strDilatation = "";
        private string m_strDilatationDegree = "";
        private string m_strAllDilatationTime = "";
        private string m_strBracketName = "";
        private string m_strBracketSpec = "";
        private string m_strBiggestDilatation = "";
        private string m_strDilatationTime = "";
        private string m_strComplication = "";
        private string m_strOtherMedicine = "";
        private string m_strCoronaryResult = "";

        public string m_StrFilmID
        {
            get { return m_strFilmID; }
            set { m_strFilmID = value; }
        }
        public string m_StrPuncturePart
        {
            get { return m_strPuncturePart; }
            set { m_strPuncturePart = value; }
        }
        public string m_StrPipeType
        {
            get { return m_strPipeType; }
            set { m_strPipeType = value; }
        }
        /// <summary>
        /// m_StrLeftCoronary and m_StrRCoronary are separate fields with different naming styles.
        /// They are not tied to the per-segment Near/Middle/Far fields further down, which are set
        /// independently.
        /// </summary>
        public string m_StrLeftCoronary
        {
            get { return m_strLeftCoronary; }
            set { m_strLeftCoronary = value; }
        }
        public string m_StrRCoronary
        {
            get { return m_strRCoronary; }
            set { m_strRCoronary = value; }
        }
        public string m_StrShadowPipe
        {
            get { return m_strShadowPipe; }
            set { m_strShadowPipe = value; }
        }
        public string m_StrScabbardPipe
        {
            get { return m_strScabbardPipe; }
            set { m_strScabbardPipe = value; }
        }
        public string m_StrMakeShadowName
        {
            get { return m_strMakeShadowName; }
            set { m_strMakeShadowName = value; }
        }
        public string m_StrDosage
        {
            get { return m_strDosage; }
            set { m_strDosage = value; }
        }
        public string m_StrPathological
        {
            get { return m_strPathological; }
            set { m_strPathological = value; }
        }
        public string m_StrAdvantage
        {
            get { return m_strAdvantage; }
            set { m_strAdvantage = value; }
        }
        public string m_StrLeftTrunk
        {
            get { return m_strLeftTrunk; }
            set { m_strLeftTrunk = value; }
        }
        /// <summary>
        /// Segment fields come in Near, Middle and Far triples for the LeftFront, Convolute and
        /// RightCoronary names, plus the single m_StrLeftTrunk; nothing checks that a triple is
        /// filled together.
        /// </summary>
        public string m_StrLeftFrontNear
        {
            get { return m_strLeftFrontNear; }
            set { m_strLeftFrontNear = value; }
        }
        public string m_StrLeftFrontMiddle
        {
            get { return m_strLeftFrontMiddle; }
            set { m_strLeftFrontMiddle = value; }
        }
        public string m_StrLeftFrontFar
        {
            get { return m_strLeftFrontFar; }
            set { m_strLeftFrontFar = value; }
        }
        public string m_StrConvoluteNear
        {
            get { return m_strConvoluteNear; }
            set { m_strConvoluteNear = value; }
        }
        public string m_StrConvoluteMiddle
        {
            get { return m_strConvoluteMiddle; }
            set { m_strConvoluteMiddle = value; }
        }
        public string m_StrConvoluteFar
        {
            get { return m_strConvoluteFar; }
            set { m_strConvoluteFar = value; }
        }
        public string m_StrRightCoronaryNear
        {
            get { return m_strRightCoronaryNear; }
            set { m_strRightCoronaryNear = value; }
        }
        public string m_StrRightCoronaryMiddle
        {
            get { return m_strRightCoronaryMiddle; }
            set { m_strRightCoronaryMiddle = value; }
        }
        public string m_StrRightCoronaryFar
        {
            get { return m_strRightCoronaryFar; }
            set { m_strRightCoronaryFar = value; }
        }
        public string m_StrOtherPCI
        {
            get { return m_strOtherPCI; }
            set { m_strOtherPCI = value; }
        }
        public string m_StrLeadName
        {
            get { return m_strLeadName; }
            set { m_strLeadName = value; }
        }
        /// <summary>
        /// The Ball fields form two name/spec pairs, One and Two, with no list type, so a third
        /// pair would need new fields and properties added by hand.
        /// </summary>
        public string m_StrBallOneName
        {
            get { return m_strBallOneName; }
            set { m_strBallOneName = value; }
        }
        public string m_StrBallOneSpec
        {
            get { return m_strBallOneSpec; }
            set { m_strBallOneSpec = value; }
        }
        public string m_StrBallTwoName
        {
            get { return m_strBallTwoName; }
            set { m_strBallTwoName = value; }
        }
        public string m_StrBallTwoSpec
        {
            get { return m_strBallTwoSpec; }
            set { m_strBallTwoSpec = value; }
        }
        /// <summary>
        /// m_StrDilatation, m_StrDilatationDegree, m_StrAllDilatationTime, m_StrBiggestDilatation
        /// and m_StrDilatationTime are five independent strings. The class does not derive the
        /// total time from other values or compare any of them.
        /// </summary>
        public string m_StrDilatation
        {
            get { return m_strDilatation; }
            set { m_strDilatation = value; }
        }
        public string m_StrDilatationDegree
        {
            get { return m_strDilatationDegree; }
            set { m_strDilatationDegree = value; }
        }
        public string m_StrAllDilatationTime
        {
            get { return m_strAllDilatationTime; }
            set { m_strAllDilatationTime = value; }
        }
        /// <summary>
        /// The Bracket fields are a single name/spec pair, stored as two separate strings.
        /// </summary>
        public string m_StrBracketName
        {
            get { return m_strBracketName; }
            set { m_strBracketName = value; }
        }
        public string m_StrBracketSpec
        {
            get { return m_strBracketSpec; }
            set { m_strBracketSpec = value; }
        }
        public string m_StrBiggestDilatation
        {
            get { return m_strBiggestDilatation; }
            set { m_strBiggestDilatation = value; }
        }
        public string m_StrDilatationTime
        {
            get { return m_strDilatationTime; }
            set { m_strDilatationTime = value; }
        }
        public string m_StrComplication
        {
            get { return m_strComplication; }
            set { m_strComplication = value; }
        }
        /// <summary>
        /// m_StrOtherMedicine shares its name with a property on the cardiogram request classes,
        /// but here it is an unrelated field of this type.
        /// </summary>
        public string m_StrOtherMedicine
        {
            get { return m_strOtherMedicine; }
            set { m_strOtherMedicine = value; }
        }
        public string m_StrCoronaryResult
        {
            get { return m_strCoronaryResult; }
            set { m_strCoronaryResult = value; }
        }

        /// <summary>
        /// Returns the same title for every instance whatever the fields hold, so formatting the
        /// object for display shows the report kind only.
        /// </summary>
        public override string ToString()
        {
            return "冠状动脉造影检查及PCI报告";
        }

    }
}
