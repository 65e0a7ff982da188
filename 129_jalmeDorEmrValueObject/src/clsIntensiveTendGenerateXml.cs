/*
 * Declares the serializable containers that carry and print intensive-care nursing sheets. They
 * cover entry rows, a summary and course-of-disease notes, which clsIntensiveTendDataInfo groups
 * together. The print classes combine patient header fields with three arrays (transfer data,
 * first-print dates and first-print flags) whose lengths nothing here ties together, plus one
 * array of data-info objects. The ICU classes hold in/out statistics, free-text entries and a set
 * of latest readings. There are no methods, so every rule linking fields is left to the code that
 * fills them.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 危重护理监护单-备份<clsIntensiveTendRecordContent1.cs>
    /// </summary>
    [Serializable]
    public class clsIntensiveTendRecordContent1 : clsTrackRecordContent
    {
        /// <summary>
        /// The six intake and output amounts are ints that default to 0. Each also has ...All and
        /// ...XML string companions further down, from m_strInDAll to m_strOutEXML. The int and its
        /// strings are independent fields, so changing one updates nothing else.
        /// </summary>
        public int m_intInD = 0;
        public int m_intInI = 0;
        public int m_intOutU = 0;
        public int m_intOutS = 0;
        public int m_intOutV = 0;
        public int m_intOutE = 0;
        /// <summary>
        /// m_strRecordContentXml uses a mixed-case Xml suffix, where the rest of the class uses
        /// XML. This matters to any code that locates fields by name.
        /// </summary>
        public string m_strRecordContent_Right = string.Empty;
        public string m_strRecordContent = string.Empty;
        public string m_strRecordContentXml = string.Empty;

        /// <summary>
        /// From here, most observations form a triple of value, ...All and ...XML fields, with no
        /// _Right companion. Each of the three is set on its own.
        /// </summary>
        public string m_strTemperature = string.Empty;
        public string m_strTemperatureAll = string.Empty;
        public string m_strTemperatureXML = string.Empty;
        public string m_strBreath = string.Empty;
        public string m_strBreathAll = string.Empty;
        public string m_strBreathXML = string.Empty;
        public string m_strRhythm = string.Empty;
        public string m_strRhythmAll = string.Empty;
        public string m_strRhythmXML = string.Empty;
        public string m_strConscious = string.Empty;
        public string m_strConsciousAll = string.Empty;
        public string m_strConsciousXML = string.Empty;
        public string m_strPulse = string.Empty;
        public string m_strPulseAll = string.Empty;
        public string m_strPulseXML = string.Empty;
        public string m_strOxygenmin = string.Empty;
        public string m_strOxygenminAll = string.Empty;
        public string m_strOxygenminXML = string.Empty;
        public string m_strSupinestand = string.Empty;
        public string m_strSupinestandAll = string.Empty;
        public string m_strSupinestandXML = string.Empty;
        public string m_strSkincondition = string.Empty;
        public string m_strSkinconditionAll = string.Empty;
        public string m_strSkinconditionXML = string.Empty;
        public string m_strPcatheter = string.Empty;
        public string m_strPcatheterAll = string.Empty;
        public string m_strPcatheterXML = string.Empty;
        public string m_strPunobstructed = string.Empty;
        public string m_strPunobstructedAll = string.Empty;
        public string m_strPunobstructedXML = string.Empty;
        public string m_strMind = string.Empty;
        public string m_strMindAll = string.Empty;
        public string m_strMindXML = string.Empty;
        /// <summary>
        /// Blood pressure appears three ways: a combined stem and separate S and A stems, each with
        /// its own All and XML fields. Nothing here keeps the combined value in step with the two
        /// halves.
        /// </summary>
        public string m_strBloodPressure = string.Empty;
        public string m_strBloodPressureAll = string.Empty;
        public string m_strBloodPressureXML = string.Empty;
        public string m_strBloodPressureS = string.Empty;
        public string m_strBloodPressureSAll = string.Empty;
        public string m_strBloodPressureSXML = string.Empty;
        public string m_strBloodPressureA = string.Empty;
        public string m_strBloodPressureAAll = string.Empty;
        public string m_strBloodPressureAXML = string.Empty;


        /// <summary>
        /// Left and right readings for pupil and echo are separate triples. A change to one side
        /// does not touch the other side.
        /// </summary>
        public string m_strPupilLeft = string.Empty;
        public string m_strPupilLeftAll = string.Empty;
        public string m_strPupilLeftXML = string.Empty;
        public string m_strPupilRight = string.Empty;
        public string m_strPupilRightAll = string.Empty;
        public string m_strPupilRightXML = string.Empty;
        public string m_strEchoLeft = string.Empty;
        public string m_strEchoLeftAll = string.Empty;
        public string m_strEchoLeftXML = string.Empty;
        public string m_strEchoRight = string.Empty;
        public string m_strEchoRightAll = string.Empty;
        public string m_strEchoRightXML = string.Empty;
        public string m_strBloodOxygenSaturation = string.Empty;
        public string m_strBloodOxygenSaturationAll = string.Empty;
        public string m_strBloodOxygenSaturationXML = string.Empty;

        public string m_strInDAll = string.Empty;
        public string m_strInDXML = string.Empty;
        public string m_strInIAll = string.Empty;
        public string m_strInIXML = string.Empty;
        public string m_strOutUAll = string.Empty;
        public string m_strOutUXML = string.Empty;
        public string m_strOutSAll = string.Empty;
        public string m_strOutSXML = string.Empty;
        public string m_strOutVAll = string.Empty;
        public string m_strOutVXML = string.Empty;
        public string m_strOutEAll = string.Empty;
        public string m_strOutEXML = string.Empty;
        
        /// <summary>
        /// m_strClass has no companions. It shares its name with the summary's m_strClass and with
        /// clsCourseDiseasesRecord.m_strClass, but nothing here links the three.
        /// </summary>
        public string m_strClass = string.Empty;
        public string m_strCVP = string.Empty;
        public string m_strCVPAll = string.Empty;
        public string m_strCVPXML = string.Empty;
        public string m_strSaO2 = string.Empty;
        public string m_strSaO2All = string.Empty;
        public string m_strSaO2XML = string.Empty;

        /// <summary>
        /// Signer name and signer id are two plain strings. Nothing here checks that they belong
        /// together.
        /// </summary>
        public string m_strSignName = string.Empty;
        public string m_strSignId = string.Empty;

        public string m_strMindStyle = string.Empty;
        public string m_strMindStyleAll = string.Empty;
        public string m_strMindStyleXML = string.Empty;
        public string m_strPiping = string.Empty;
        public string m_strPipingAll = string.Empty;
        public string m_strPipingXML = string.Empty;
        public string m_strDtcContent = string.Empty;
        public string m_strDtcContentAll = string.Empty;
        public string m_strDtcContentXML = string.Empty;
        /// <summary>
        /// Uses the dt prefix instead of dtm, and like the other dates defaults to
        /// DateTime.MinValue as its unset value.
        /// </summary>
        public DateTime m_dtOpendateOther = DateTime.MinValue;
        
        /// <summary>
        /// SPO2, BloodOxygenSaturation and SaO2 are three separate triples. None of them is derived
        /// from another.
        /// </summary>
        public string m_strSPO2=string.Empty;
        public string m_strSPO2All=string.Empty;
        public string m_strSPO2XML=string.Empty;
        
        /// <summary>
        /// There are three CustomCol slots and three CustomOut slots, each with six fields: bare,
        /// Value, All, XML, ValueAll and ValueXML. These fields are not declared in slot order.
        /// m_strCustomColXML and m_strCustomColValueXML carry no slot number, so any mapping by
        /// slot has to name each field explicitly.
        /// </summary>
        public string m_strCustomCol1=string.Empty;
        public string m_strCustomCol1Value=string.Empty;
        public string m_strCustomCol1All=string.Empty;
        public string m_strCustomCol1XML=string.Empty;
        public string m_strCustomCol1ValueAll=string.Empty;
        public string m_strCustomCol1ValueXML=string.Empty;
        public string m_strCustomCol2ValueXML=string.Empty;
        public string m_strCustomCol3ValueXML=string.Empty;
        public string m_strCustomOut1ValueAll=string.Empty;
        public string m_strCustomOut2ValueAll=string.Empty;
        public string m_strCustomOut3ValueAll=string.Empty;
        public string m_strCustomOut1ValueXML=string.Empty;
        public string m_strCustomOut2ValueXML=string.Empty;
        public string m_strCustomOut3ValueXML=string.Empty;
        public string m_strCustomColXML=string.Empty;
        public string m_strCustomColValueXML=string.Empty;
        public string m_strCustomCol2=string.Empty;
        public string m_strCustomCol2Value=string.Empty;
        public string m_strCustomCol2All=string.Empty;
        public string m_strCustomCol2ValueAll=string.Empty;
        public string m_strCustomCol2XML=string.Empty;
        public string m_strCustomCol3=string.Empty;
        public string m_strCustomCol3Value=string.Empty;
        public string m_strCustomCol3All=string.Empty;
        public string m_strCustomCol3ValueAll=string.Empty;
        public string m_strCustomCol3XML=string.Empty;
        public string m_strCustomOut1=string.Empty;
        public string m_strCustomOut1Value=string.Empty;
        public string m_strCustomOut2Value=string.Empty;
        public string m_strCustomOut3Value=string.Empty;
        public string m_strCustomOut1All=string.Empty;
        public string m_strCustomOut1XML=string.Empty;
        public string m_strCustomOut2=string.Empty;
        public string m_strCustomOut2All=string.Empty;
        public string m_strCustomOut2XML=string.Empty;
        public string m_strCustomOut3=string.Empty;
        public string m_strCustomOut3All=string.Empty;
        public string m_strCustomOut3XML=string.Empty;
        /// <summary>
        /// These three fields have neither Col nor Out in their names and no All or XML variants.
        /// They are separate from the CustomCol and CustomOut slots above.
        /// </summary>
        public string m_strCustom1Value=string.Empty;
        public string m_strCustom2Value=string.Empty;
        public string m_strCustom3Value=string.Empty;
        
        /// <summary>
        /// Admission type and diagnosis follow the same value, All and XML triple as the
        /// observations above.
        /// </summary>
        public string m_strInType=string.Empty;
        public string m_strInTypeAll=string.Empty;
        public string m_strInTypeXML=string.Empty;
        public string m_strDiagnose=string.Empty;
        public string m_strDiagnoseAll=string.Empty;
        public string m_strDiagnoseXML=string.Empty;

        /// <summary>
        /// m_strCUSTOM1 and m_strCUSTOM2 form a further custom pair with XML, NAME and All fields.
        /// They are distinct fields from m_strCustom1Value and from the CustomCol slots.
        /// </summary>
        public string m_strCUSTOM1 = string.Empty;
        public string m_strCUSTOM1XML = string.Empty;
        public string m_strCUSTOM2 = string.Empty;
        public string m_strCUSTOM2XML = string.Empty;

        public string m_strCUSTOM1NAME=string.Empty;
        public string m_strCUSTOM2NAME=string.Empty;

        public string m_strCUSTOM1All=string.Empty;
        public string m_strCUSTOM2All=string.Empty;
    }

    /// <summary>
    /// 记录汇总
    /// </summary>
    [Serializable]
    public class clsIntensiveTendRecordSummary
    {
        /// <summary>
        /// 入量总计
        /// </summary>
        public int m_intTotal_In = 0;
        /// <summary>
        /// 出量总计
        /// </summary>
        public int m_intTotal_Out = 0;

        /// <summary>
        /// 时间
        /// </summary>
        public string m_strCreateDate = string.Empty;

        /// <summary>
        /// 班次
        /// </summary>
        public string m_strClass = string.Empty;	
    }

    /// <summary>
    /// 病程病案数据记录
    /// </summary>
    [Serializable]
    public class clsCourseDiseasesRecord : clsTrackRecordContent
    {

        /// <summary>
        /// Plain text with no companion, stored beside the content and XML pair below. Nothing
        /// compares it with the m_strClass of the entry rows.
        /// </summary>
        public string m_strClass = string.Empty;

        /// <summary>
        /// 病程病案内容
        /// </summary>
        public string m_strDiseasesRecordContent = string.Empty;

        /// <summary>
        /// 病程病案Xml
        /// </summary>
        public string m_strDiseasesRecordContentXml = string.Empty;
    }


    /// <summary>
    /// 危重护理监护单-备份<clsIntensiveTendDataInfo>
    /// </summary>
    [Serializable]
    public class clsIntensiveTendDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Entry rows and course notes are kept as two separate arrays, and nothing ties an index
        /// in one to an index in the other. All three fields start as null.
        /// </summary>
        public clsIntensiveTendRecordContent1[] m_objTransDataArr;
        /// <summary>
        /// Holds one summary. Its int totals are not computed from m_objTransDataArr by this class.
        /// </summary>
        public clsIntensiveTendRecordSummary m_objItemSummary;

        /// <summary>
        /// 病程病案
        /// </summary>
        public clsCourseDiseasesRecord[] m_objCourseDiseasesRecordArr;
    }

    /// <summary>
    /// 打印数据（危重护理）XML结果<clsPrintInfo_IntensiveTend.cs>
    /// </summary>
    [Serializable]
    public class clsPrintInfo_IntensiveTend
    {
        /// <summary>
        /// None of these fields has an initializer, so strings and arrays start as null and
        /// DateTime fields start at DateTime.MinValue, the struct default. The ICU print class
        /// below differs, because it initializes its strings to string.Empty.
        /// </summary>
        public string m_strInPatentID;
        public string m_strRegistID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;
        /// <summary>
        /// These three arrays are separate fields, and nothing here makes their lengths equal. Code
        /// that indexes one by a position taken from another must check each length.
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public bool[] m_blnIsFirstPrintArr;
        /// <summary>
        /// Typed to clsIntensiveTendDataInfo, while m_objTransDataArr uses the base
        /// clsTransDataInfo. So this array accepts only that subtype or its subclasses, while the
        /// other accepts any clsTransDataInfo.
        /// </summary>
        public clsIntensiveTendDataInfo[] m_objPrintDataArr;
    }


    /// <summary>
    /// Same layout as clsPrintInfo_IntensiveTend, except that it has no m_strRegistID and
    /// m_objPrintDataArr holds clsIntensiveTendDataInfo_solreto items. Serialized data from one type
    /// therefore cannot be read as the other.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_IntensiveTend_solreto
    {
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public bool[] m_blnIsFirstPrintArr;
        /// <summary>
        /// Elements must be clsIntensiveTendDataInfo_solreto instances or instances of its
        /// subclasses.
        /// </summary>
        public clsIntensiveTendDataInfo_solreto[] m_objPrintDataArr;
    }
    /// <summary>
    /// EMR_ICUNurse_InOutCountValue
    /// </summary>
    [Serializable]
    public class clsICUNurseStatisticsValue : clsTrackRecordContent
    {
        /// <summary>
        /// Every item is a triple of value, XML and _RIGHT strings, except m_strAFTEROPDAYS and
        /// m_strTRANSFERID_CHR, which stand alone. m_strINTOTAL and m_strOUTTOTAL are stored
        /// strings like the rest and are not computed from the other items by this class.
        /// </summary>
        public string m_strAFTEROPDAYS = string.Empty;
        public string m_strTRANSFERID_CHR = string.Empty;
        public string m_strLIQUID1 = string.Empty;
        public string m_strLIQUID1XML = string.Empty;
        public string m_strLIQUID2 = string.Empty;
        public string m_strLIQUID2XML = string.Empty;
        public string m_strLIQUID3 = string.Empty;
        public string m_strLIQUID3XML = string.Empty;
        public string m_strLIQUID4 = string.Empty;
        public string m_strLIQUID4XML = string.Empty;
        public string m_strLIQUID5 = string.Empty;
        public string m_strLIQUID5XML = string.Empty;
        public string m_strFBOOL = string.Empty;
        public string m_strFBOOLXML = string.Empty;
        public string m_strPLASMA = string.Empty;
        public string m_strPLASMAXML = string.Empty;
        public string m_strNOSE1 = string.Empty;
        public string m_strNOSE1XML = string.Empty;
        public string m_strNOSE2 = string.Empty;
        public string m_strNOSE2XML = string.Empty;
        public string m_strINTOTAL = string.Empty;
        public string m_strINTOTALXML = string.Empty;
        public string m_strSTOOL = string.Empty;
        public string m_strSTOOLXML = string.Empty;
        public string m_strPISS = string.Empty;
        public string m_strPISSXML = string.Empty;
        public string m_strDRAIN1 = string.Empty;
        public string m_strDRAIN1XML = string.Empty;
        public string m_strDRAIN2 = string.Empty;
        public string m_strDRAIN2XML = string.Empty;
        public string m_strDRAIN3 = string.Empty;
        public string m_strDRAIN3XML = string.Empty;
        public string m_strDRAIN4 = string.Empty;
        public string m_strDRAIN4XML = string.Empty;
        public string m_strDRAIN5 = string.Empty;
        public string m_strDRAIN5XML = string.Empty;
        public string m_strOUTTOTAL = string.Empty;
        public string m_strOUTTOTALXML = string.Empty;
        public string m_strLIQUID1_RIGHT = string.Empty;
        public string m_strLIQUID2_RIGHT = string.Empty;
        public string m_strLIQUID3_RIGHT = string.Empty;
        public string m_strLIQUID4_RIGHT = string.Empty;
        public string m_strLIQUID5_RIGHT = string.Empty;
        public string m_strFBOOL_RIGHT = string.Empty;
        public string m_strPLASMA_RIGHT = string.Empty;
        public string m_strNOSE1_RIGHT = string.Empty;
        public string m_strNOSE2_RIGHT = string.Empty;
        public string m_strINTOTAL_RIGHT = string.Empty;
        public string m_strSTOOL_RIGHT = string.Empty;
        public string m_strPISS_RIGHT = string.Empty;
        public string m_strDRAIN1_RIGHT = string.Empty;
        public string m_strDRAIN2_RIGHT = string.Empty;
        public string m_strDRAIN3_RIGHT = string.Empty;
        public string m_strDRAIN4_RIGHT = string.Empty;
        public string m_strDRAIN5_RIGHT = string.Empty;
        public string m_strOUTTOTAL_RIGHT = string.Empty;
        /// <summary>
        /// The statistics window is a start date and an end date, both defaulting to
        /// DateTime.MinValue. Nothing checks that the end does not fall before the start.
        /// </summary>
        public DateTime m_dtmSTATISTICSSTART_DAT = DateTime.MinValue;
        public DateTime m_dtmSTATISTICSEND_DAT = DateTime.MinValue;
    }
    /// <summary>
    /// EMR_ICUNurse_ICUBodyvalue
    /// </summary>
    [Serializable]
    public class clsICUNurseRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// Only the CONTENT item carries XML and _RIGHT companions. The transfer id here is named
        /// without the _CHR suffix used in the statistics class.
        /// </summary>
        public string m_strAFTEROPDAYS = string.Empty;
        public string m_strCONTENT = string.Empty;
        public string m_strCONTENTXML = string.Empty;
        public string m_strCONTENT_RIGHT = string.Empty;
        public string m_strTRANSFERID = string.Empty;
    }
    /// <summary>
    /// Not derived from clsTrackRecordContent or clsTransDataInfo. Every field is a string that
    /// defaults to empty, dates included, so date comparisons need parsing first. Each _Last field
    /// is a single value with no XML or _RIGHT companion.
    /// </summary>
    [Serializable]
    public class clsICUIntensiveTendContentValue
    {
        public string m_strInPatientID = string.Empty;
        public string m_strInPatientDate = string.Empty;
        public string m_strOpenDate = string.Empty;
        public string m_strModifyDate = string.Empty;
        public string m_strModifyUserID = string.Empty;
        public string m_strMachineMode_Last = string.Empty;
        public string m_strBreathSoundLeft_Last = string.Empty;
        public string m_strBreathSoundRight_Last = string.Empty;
        public string m_strT_Last = string.Empty;
        public string m_strP_Last = string.Empty;
        public string m_strR_Last = string.Empty;
        public string m_strBp_Last = string.Empty;
        public string m_strCVP_Last = string.Empty;
        public string m_strBloodSugar_Last = string.Empty;
        public string m_strConsciousness_Last = string.Empty;
        public string m_strPupilSizeLeft_Last = string.Empty;
        public string m_strPupilSizeRight_Last = string.Empty;
        public string m_strReflectLeft_Last = string.Empty;
        public string m_strReflectRight_Last = string.Empty;
        public string m_strStomachDirection_Last = string.Empty;
        public string m_strStomachProperty_Last = string.Empty;
        public string m_strStomachQuantity_Last = string.Empty;
        public string m_strPeeDirection_Last = string.Empty;
        public string m_strPeeProperty_Last = string.Empty;
        public string m_strPeeQuantity_Last = string.Empty;
        public string m_strDefecateProperty_Last = string.Empty;
        public string m_strDefecateQuantity_Last = string.Empty;
        public string m_strLeadDirection_Last = string.Empty;
        public string m_strLeadProperty_Last = string.Empty;
        public string m_strLeadQuantity_Last = string.Empty;
        public string m_strSputumProperty_Last = string.Empty;
        public string m_strSputumQuantity_Last = string.Empty;
        public string m_strSkin_Last = string.Empty;
        public string m_strCaseHistory_Last = string.Empty;
    }

    /// <summary>
    /// 打印数据（危重护理）XML结果<clsPrintInfo_ICUIntensiveTend.cs>
    /// </summary>
    [Serializable]
    public class clsPrintInfo_ICUIntensiveTend
    {
        /// <summary>
        /// Unlike the other two print classes, every string and date here is initialized, so a
        /// fresh instance has empty strings and MinValue dates, while the arrays still start as
        /// null. This class also adds m_strWeight.
        /// </summary>
        public string m_strInPatentID = string.Empty;
        public DateTime m_dtmInPatientDate = DateTime.MinValue;
        public string m_strWeight = string.Empty;
        public string m_strPatientName = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strAge = string.Empty;
        public string m_strBedName = string.Empty;
        public string m_strDeptName = string.Empty;
        public string m_strAreaName = string.Empty;
        public DateTime m_dtmOpenDate = DateTime.MinValue;
        public string m_strHISInPatientID = string.Empty;
        public DateTime m_dtmHISInPatientDate = DateTime.MinValue;
        /// <summary>
        /// As in the other print classes, the three arrays here have no enforced common length. The
        /// data-info array below is typed to clsICUIntensiveTendDataInfo, so only that type or its
        /// subclasses fit.
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public bool[] m_blnIsFirstPrintArr;
        public clsICUIntensiveTendDataInfo[] m_objPrintDataArr;
    }
}
