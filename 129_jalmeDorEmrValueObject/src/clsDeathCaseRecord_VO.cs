/*
 * Declares serializable record types that carry medical-record form data between layers, with no
 * behaviour beyond one ordering method. clsTrackRecordContent holds the shared header:
 * registration and inpatient ids, create/modify/print/deactivate stamps, status ints and signers.
 * Form-specific subclasses add text fields, mostly in plain/XML/_RIGHT groups that share one stem.
 * clsTransDataInfo wraps one header record and orders wrappers by its creation time. The
 * *_DataInfo, print-info and *_All classes bundle those records with patient header strings for
 * display or printing. Nothing is shared between instances, and the only required order is that
 * m_objRecordContent be assigned before wrappers are compared or sorted.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// Common base for the tracked record forms below; serializing a subclass also writes these
	/// fields, and every referenced type in the graph must itself be serializable for
	/// formatter-based serialization to succeed.
	/// </summary>
	[Serializable]
	public class clsTrackRecordContent
	{
		/// <summary>
		/// Empty constructor; the field initializers below still run first, so a new instance
		/// starts with empty strings and DateTime.MinValue stamps rather than nulls.
		/// </summary>
		public clsTrackRecordContent()
		{}
		public string m_strRegisterID = string.Empty;
		public string m_strInPatientID = string.Empty;
		/// <summary>
		/// DateTime is a value type and cannot be null, so DateTime.MinValue is the starting value
		/// for this and the other stamps; code reading them should compare against MinValue rather
		/// than test for null.
		/// </summary>
		public DateTime m_dtmInPatientDate = DateTime.MinValue;
		public DateTime m_dtmOpenDate = DateTime.MinValue;
		/// <summary>
		/// The creation stamp is the only key clsTransDataInfo.CompareTo uses, so two records left
		/// at MinValue compare as equal and keep no defined order under Array.Sort.
		/// </summary>
		public DateTime m_dtmCreateDate = DateTime.MinValue;
		public string m_strCreateUserID = string.Empty;
		public string m_strCreateUserName = string.Empty;
		public DateTime m_dtmModifyDate = DateTime.MinValue;
		public string m_strModifyUserID = string.Empty;
		public string m_strModifyUserName = string.Empty;
		/// <summary>
		/// Starts at DateTime.MinValue like the other stamps; this class never sets it itself.
		/// </summary>
		public DateTime m_dtmFirstPrintDate = DateTime.MinValue;
		public DateTime m_dtmDeActivedDate = DateTime.MinValue;
		public string m_strDeActivedOperatorID = string.Empty;
		/// <summary>
		/// Kept as a string, not a number, so any sorting on it is textual: "10" sorts before "9".
		/// </summary>
		public string m_strRowsNumber = string.Empty;

		/// <summary>
		/// Plain Int32 with no initializer, so it starts at 0.
		/// </summary>
		public Int32 m_bytStatus;
		/// <summary>
		/// Starts at -1, unlike the neighbouring ints that start at 0, so a fresh instance can be
		/// told apart from one whose value was set to 0.
		/// </summary>
		public int m_bytSubStatus = -1;
		public int m_bytIfConfirm;
		public string m_strConfirmReason = string.Empty;
		public string m_strConfirmReasonXML = string.Empty;
		/// <summary>
		/// No initializer, so this stays null until assigned; callers must check for null before
		/// iterating, not just for length zero.
		/// </summary>
		public clsEmrSigns_VO[] objSignerArr;
		public int m_intMarkStatus;
        public string m_StrPagination = string.Empty;
        public string m_strRecordUserID = string.Empty;
        public DateTime m_dtmRecordDate = DateTime.MinValue;
        /// <summary>
        /// A long with no initializer, so a new instance reads 0.
        /// </summary>
        public long m_lngSEQUENCE_INT;

        public string deptname = string.Empty;
        public string areaname = string.Empty;
        public string bedname = string.Empty;
	}
	//上下级转诊记录单
	[Serializable]
	public class clsTurnInRecordContent : clsTrackRecordContent
	{
		/// <summary>
		/// Field initializers give every string in this subclass and in the base an empty value, so
		/// none of them is null after construction.
		/// </summary>
		public clsTurnInRecordContent()
		{}
		/// <summary>
		/// A separate int from the inherited m_bytStatus; the two are stored and serialized
		/// independently and nothing here keeps them in step.
		/// </summary>
		public int m_intstatus;
		/// <summary>
		/// Each section of this form uses three strings sharing one stem: _Right, plain text and
		/// XML; the same grouping repeats for the four sections that follow.
		/// </summary>
		public string m_strCaseBeforeTurnIn_Right = string.Empty;
		public string m_strCaseBeforeTurnIn = string.Empty;
		public string m_strCaseBeforeTurnInXML = string.Empty;
		public string m_strTurnInReason_Right = string.Empty;
		public string m_strTurnInReason = string.Empty;
		public string m_strTurnInReasonXML = string.Empty;
		public string m_strCaseAfterTurnIn_Right = string.Empty;
		public string m_strCaseAfterTurnIn = string.Empty;
		public string m_strCaseAfterTurnInXML = string.Empty;
		public string m_strTurnInDiagnose_Right = string.Empty;
		public string m_strTurnInDiagnose = string.Empty;
		public string m_strTurnInDiagnoseXML = string.Empty;
		public string m_strReferral_Right = string.Empty;
		public string m_strReferral = string.Empty;
		public string m_strReferralXML = string.Empty;
        /// <summary>
        /// Same plain/XML/_Right grouping as the sections above, declared with the plain field
        /// first.
        /// </summary>
        public string m_strClinicAfter = string.Empty;
		//新增
		public string m_strClinicAfter_Right = string.Empty;
		public string m_strClinicAfterXML = string.Empty;
	}
	//腹股沟疝
	[Serializable]
	public class clsTheGroinHernia_VO : clsTrackRecordContent
	{
		/// <summary>
		/// Unlike the base class, none of this subclass's strings has an initializer, so every one
		/// of them is null until set, while the inherited fields start as empty strings.
		/// </summary>
		public clsTheGroinHernia_VO()
		{}
		/// <summary>
		/// Sixteen COLOMN groups follow, numbered 1 to 16, each a _VCHR, _XML and _RIGHT string;
		/// adding a column means adding all three to keep the pattern.
		/// </summary>
		public string  m_strCOLOMN1_VCHR;
		public string  m_strCOLOMN1_XML;
		public string  m_strCOLOMN1_RIGHT;
		public string  m_strCOLOMN2_VCHR;
		public string  m_strCOLOMN2_XML;
		public string  m_strCOLOMN2_RIGHT;
		public string  m_strCOLOMN3_VCHR;
		public string  m_strCOLOMN3_XML;
		public string  m_strCOLOMN3_RIGHT;
		public string  m_strCOLOMN4_VCHR;
		public string  m_strCOLOMN4_XML;
		public string  m_strCOLOMN4_RIGHT;
		public string  m_strCOLOMN5_VCHR;
		public string  m_strCOLOMN5_XML;
		public string  m_strCOLOMN5_RIGHT;
		public string  m_strCOLOMN6_VCHR;
		public string  m_strCOLOMN6_XML;
		public string  m_strCOLOMN6_RIGHT;
		public string  m_strCOLOMN7_VCHR;
		public string  m_strCOLOMN7_XML;
		public string  m_strCOLOMN7_RIGHT;
		public string  m_strCOLOMN8_VCHR;
		public string  m_strCOLOMN8_XML;
		public string  m_strCOLOMN8_RIGHT;
		public string  m_strCOLOMN9_VCHR;
		public string  m_strCOLOMN9_XML;
		public string  m_strCOLOMN9_RIGHT;
		public string  m_strCOLOMN10_VCHR;
		public string  m_strCOLOMN10_XML;
		public string  m_strCOLOMN10_RIGHT;
		public string  m_strCOLOMN11_VCHR;
		public string  m_strCOLOMN11_XML;
		public string  m_strCOLOMN11_RIGHT;
		public string  m_strCOLOMN12_VCHR;
		public string  m_strCOLOMN12_XML;
		public string  m_strCOLOMN12_RIGHT;
		public string  m_strCOLOMN13_VCHR;
		public string  m_strCOLOMN13_XML;
		public string  m_strCOLOMN13_RIGHT;
		public string  m_strCOLOMN14_VCHR;
		public string  m_strCOLOMN14_XML;
		public string  m_strCOLOMN14_RIGHT;
		public string  m_strCOLOMN15_VCHR;
		public string  m_strCOLOMN15_XML;
		public string  m_strCOLOMN15_RIGHT;
		public string  m_strCOLOMN16_VCHR;
		public string  m_strCOLOMN16_XML;
		public string  m_strCOLOMN16_RIGHT;
		/// <summary>
		/// Custom slots 1 to 7 carry a fourth string, _NAME, beside the _VCHR, _XML and _RIGHT
		/// strings that the numbered columns use.
		/// </summary>
		public string  m_strCUSTOM1_VCHR;
		public string  m_strCUSTOM1_XML;
		public string  m_strCUSTOM1_RIGHT;
		public string  m_strCUSTOM1_NAME;
		public string  m_strCUSTOM2_VCHR;
		public string  m_strCUSTOM2_XML;
		public string  m_strCUSTOM2_RIGHT;
		public string  m_strCUSTOM2_NAME;
		public string  m_strCUSTOM3_VCHR;
		public string  m_strCUSTOM3_XML;
		public string  m_strCUSTOM3_RIGHT;
		public string  m_strCUSTOM3_NAME;
		public string  m_strCUSTOM4_VCHR;
		public string  m_strCUSTOM4_XML;
		public string  m_strCUSTOM4_RIGHT;
		public string  m_strCUSTOM4_NAME;
		public string  m_strCUSTOM5_VCHR;
		public string  m_strCUSTOM5_XML;
		public string  m_strCUSTOM5_RIGHT;
		public string  m_strCUSTOM5_NAME;
		public string  m_strCUSTOM6_VCHR;
		public string  m_strCUSTOM6_XML;
		public string  m_strCUSTOM6_RIGHT;
		public string  m_strCUSTOM6_NAME;
		public string  m_strCUSTOM7_VCHR;
		public string  m_strCUSTOM7_XML;
		public string  m_strCUSTOM7_RIGHT;
		public string  m_strCUSTOM7_NAME;
		/// <summary>
		/// The SPECIAL group has the three-string shape of the numbered columns, with no _NAME.
		/// </summary>
		public string  m_strSPECIAL_VCHR;
		public string  m_strSPECIAL_XML;
		public string  m_strSPECIAL_RIGHT;


	}
	/// <summary>
	/// Wraps one base-class record with an int flag and makes arrays of wrappers sortable by that
	/// record's creation time.
	/// </summary>
	[Serializable]
	public class clsTransDataInfo : IComparable
	{
		public clsTransDataInfo()
		{}
		/// <summary>
		/// Not read by CompareTo, so wrappers with different flags but equal creation times compare
		/// as equal.
		/// </summary>
		public int m_intFlag;
		public clsTrackRecordContent m_objRecordContent;
		#region IComparable Members

		/// <summary>
		/// Orders by m_objRecordContent.m_dtmCreateDate, ascending: for example, a wrapper created
		/// at 08:00 compared with one at 09:00 takes the last branch and returns -1, so Array.Sort
		/// puts it first. Equal stamps return 0. Passing an object that is not a clsTransDataInfo
		/// makes the cast throw InvalidCastException; a null argument, or a null m_objRecordContent
		/// on either side, leads to a NullReferenceException on the member access.
		/// </summary>
		public int CompareTo(object p_objValue)
		{
			clsTransDataInfo objComaredValue = (clsTransDataInfo)p_objValue;
			// The equality test comes first so that the greater-than test below only has to
			// separate the two remaining cases.
			if(this.m_objRecordContent.m_dtmCreateDate == objComaredValue.m_objRecordContent.m_dtmCreateDate)
			{	
				return 0;
			}
			if(this.m_objRecordContent.m_dtmCreateDate > objComaredValue.m_objRecordContent.m_dtmCreateDate)
			{	
				return 1;
			}
			// Reached only when this record's creation time is strictly earlier than the other's.
			return -1;
		}
		#endregion
	}
	/// <summary>
	/// Inherits CompareTo, so sorting these still orders by the inherited m_objRecordContent and
	/// never looks at the two arrays below.
	/// </summary>
	[Serializable]
	public class clsTheGroinHernia_DataInfo : clsTransDataInfo
	{
		/// <summary>
		/// Both arrays start as null; nothing here relates their lengths or contents to each other.
		/// </summary>
		public clsTheGroinHernia_VO[] m_objRecordArr;
		public clsTheGroinHernia_VO[] m_objDetailArr;
	}
	/// <summary>
	/// Bundles patient header strings and dates with lists of wrappers for printing this form.
	/// </summary>
	[Serializable]
	public class clsPrintInfo_TheGroinHernia
	{
		public string m_StrRegisterId;
		public string m_strInPatentID;
		public string m_strPatientName;
		public string m_strSex;
		public string m_strAge;
		public string m_strBedName;
		public string m_strDeptName;
		public string m_strAreaName;
		public DateTime m_dtmInPatientDate;
		public DateTime m_dtmOpenDate;
		public DateTime m_dtmBirthDate;
		public string m_strHISInPatientID;
		public DateTime m_dtmHISInPatientDate;
		/// <summary>
		/// The element type is the base wrapper, so elements may be any subclass such as
		/// clsTheGroinHernia_DataInfo, and casting one down needs a type check.
		/// </summary>
		public clsTransDataInfo[] m_objTransDataArr;
		/// <summary>
		/// Nothing in this class links the length of this array to m_blnIsFirstPrintArr or to the
		/// record arrays; any index pairing is up to the code that fills them.
		/// </summary>
		public DateTime[] m_dtmFirstPrintDateArr;
		public bool[] m_blnIsFirstPrintArr;
		public clsTheGroinHernia_DataInfo[] m_objPrintDataArr;
	}
	/// <summary>
	/// Pairs integer readings with string groups of plain, All and XML for the vital-sign style
	/// items listed below.
	/// </summary>
	[Serializable]
	public class clsSubWatchItemRecordContent : clsTrackRecordContent
	{
		public clsSubWatchItemRecordContent()
		{}
		/// <summary>
		/// These six ints have no initializer and start at 0, so a value of 0 cannot be told apart
		/// from one that was never set.
		/// </summary>
		public int m_intInD;
		public int m_intInI;
		public int m_intOutU;
		public int m_intOutS;
		public int m_intOutV;
		public int m_intOutE;
		/// <summary>
		/// Each item below follows the stem, stem+All, stem+XML pattern, all starting as empty
		/// strings.
		/// </summary>
		public string m_strTemperature = string.Empty;
		public string m_strTemperatureAll = string.Empty;
		public string m_strTemperatureXML = string.Empty;
		public string m_strHeartRhythm = string.Empty;
		public string m_strHeartRhythmAll = string.Empty;
		public string m_strHeartRhythmXML = string.Empty;
		public string m_strHeartFrequency = string.Empty;
		public string m_strHeartFrequencyAll = string.Empty;
		public string m_strHeartFrequencyXML = string.Empty;
		public string m_strBloodOxygenSaturation = string.Empty;
		public string m_strBloodOxygenSaturationAll = string.Empty;
		public string m_strBloodOxygenSaturationXML = string.Empty;
		public string m_strBedsideBloodSugar = string.Empty;
		public string m_strBedsideBloodSugarAll = string.Empty;
		public string m_strBedsideBloodSugarXML = string.Empty;
		public string m_strBreath = string.Empty;
		public string m_strBreathAll = string.Empty;
		public string m_strBreathXML = string.Empty;
		public string m_strPulse = string.Empty;
		public string m_strPulseAll = string.Empty;
		public string m_strPulseXML = string.Empty;
		public string m_strBloodPressureS = string.Empty;
		public string m_strBloodPressureSAll = string.Empty;
		public string m_strBloodPressureSXML = string.Empty;
		public string m_strBloodPressureA = string.Empty;
		public string m_strBloodPressureAAll = string.Empty;
		public string m_strBloodPressureAXML = string.Empty;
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
		/// <summary>
		/// The six int readings above get only All and XML strings here, with no plain string,
		/// because their plain value is held in the ints.
		/// </summary>
		public string m_strInDAll = string.Empty;
		public string m_strInDXML = string.Empty;
		public string m_strInIAll= string.Empty ;
		public string m_strInIXML= string.Empty ;
		public string m_strOutUAll= string.Empty ;
		public string m_strOutUXML= string.Empty ;
		public string m_strOutSAll= string.Empty ;
		public string m_strOutSXML= string.Empty ;
		public string m_strOutVAll= string.Empty ;
		public string m_strOutVXML= string.Empty ;
		public string m_strOutEAll= string.Empty ;
		public string m_strOutEXML= string.Empty ;
	}
	/// <summary>
	/// Print bundle with patient header fields and one record reference; the record type is
	/// declared elsewhere and is held by reference.
	/// </summary>
	[Serializable]
	public class clsPrintInfo_EmergencyCaseHistory
	{
		public clsPrintInfo_EmergencyCaseHistory()
		{}
		public string m_strInPatentID;
		public string m_strPatientName;	
		/// <summary>
		/// A single stamp here, where clsPrintInfo_TheGroinHernia holds an array of stamps.
		/// </summary>
		public DateTime m_dtmFirstPrintDate;
		public string m_strSex;
		public string m_strAge;
			
		public string m_strBedName;
		public string m_strDeptName;
		public string m_strAreaName;
		public DateTime m_dtmInPatientDate;
		public DateTime m_dtmOpenDate;
		public DateTime m_dtmHISInDate;

		/// <summary>
		/// Address and contact strings appear only in this print bundle among those in this file.
		/// </summary>
		public string m_strHomePlace;
		public string m_strAddress;
		public string m_strCellPhone;
		public string m_strMinZu;
		public string m_strJob;
		public string m_strHISInPatientID;
		/// <summary>
		/// Null until assigned; printing code must set it before reading record content.
		/// </summary>
		public clsEmergencyCaseHistory_VO m_objRecordContent;
	}
	/// <summary>
	/// Same header layout as the emergency bundle above, minus the address and contact strings.
	/// </summary>
	[Serializable]
	public class clsPrintInfo_DeathCaseDiscussRecord
	{
		public clsPrintInfo_DeathCaseDiscussRecord()
		{}
		public string m_strInPatentID;
		public string m_strPatientName;	
		public DateTime m_dtmFirstPrintDate;
		public string m_strSex;
		public string m_strAge;
			
		public string m_strBedName;
		public string m_strDeptName;
		public string m_strAreaName;
		public DateTime m_dtmInPatientDate;
		public DateTime m_dtmOpenDate;
		public DateTime m_dtmHISInDate;
		public string m_strHISInPatientID;
		/// <summary>
		/// Null until assigned, like the other single-record print bundles.
		/// </summary>
		public clsDeadCaseDiscussRecord_VO m_objRecordContent;
	}

	/// <summary>
	/// Header fields plus one record; it has no first-print stamp, unlike the two bundles above.
	/// </summary>
	[Serializable]
	public class clsPrintInfo_Consultation//会诊记录单
	{
		public clsPrintInfo_Consultation()
		{}
		public string m_strInPatentID;
		public string m_strPatientName;	
		public string m_strSex;
		public string m_strAge;

		public string m_strBedName;
		public string m_strDeptName;
		public string m_strAreaName;
		public DateTime m_dtmInPatientDate;
		public DateTime m_dtmOpenDate;
		public DateTime m_dtmHISInDate;

		public string m_strHISInPatientID;
		public clsConsultationRecordContent m_objRecordContent;
	}
	/// <summary>
	/// Same shape as clsPrintInfo_Consultation, with an added m_strTREATID and a different record
	/// type for m_objRecordContent.
	/// </summary>
	[Serializable]
	public class clsPrintInfo_ConsultationCP//会诊记录单
	{
		public clsPrintInfo_ConsultationCP()
		{}
		public string m_strInPatentID;
		public string m_strTREATID;
		public string m_strPatientName;	
		public string m_strSex;
		public string m_strAge;

		public string m_strBedName;
		public string m_strDeptName;
		public string m_strAreaName;
		public DateTime m_dtmInPatientDate;
		public DateTime m_dtmOpenDate;
		public DateTime m_dtmHISInDate;

		public string m_strHISInPatientID;
		public clsConsultationCPRecordContent m_objRecordContent;
	}
	/// <summary>
	/// Combines the list fields of the hernia print bundle with a single record object and a single
	/// first-print stamp.
	/// </summary>
	[Serializable]
	public class clsPrintInfo_clsMedicalRatingRecord
	{
		public string m_StrRegisterId;
		public string m_strInPatentID;
		public string m_strPatientName;	
		public string m_strSex;
		public string m_strAge;
			
		public string m_strBedName;
		public string m_strDeptName;
		public string m_strAreaName;
		public DateTime m_dtmInPatientDate;
		public DateTime m_dtmOpenDate;
		public DateTime m_dtmBirthDate;
		public string m_strHISInPatientID;
		public DateTime m_dtmHISInPatientDate;
		/// <summary>
		/// Filled separately from m_objRecordContent; nothing here keeps the two in agreement.
		/// </summary>
		public clsTransDataInfo[] m_objTransDataArr;
		public DateTime m_dtmFirstPrintDate;
		/// <summary>
		/// One first-print stamp stands beside an array of flags; their relation is not fixed by
		/// this class.
		/// </summary>
		public bool[] m_blnIsFirstPrintArr;
		public clsMedicalRatingRecord m_objRecordContent;
	}
	/// <summary>
	/// Records who acted and when; both values start as empty or MinValue, not null.
	/// </summary>
	[Serializable]
	public class clsPreModifyInfo
	{
		public clsPreModifyInfo()
		{}
		public string m_strActionUserID = string.Empty;
		public DateTime m_dtmActionTime = DateTime.MinValue;
	}
	/// <summary>
	/// Adds one diagnosis group of plain, XML and _Right strings, plus three score strings stored
	/// as text rather than numbers.
	/// </summary>
	[Serializable]
	public class clsOviductSystemVO_3y : clsTrackRecordContent
	{
		public clsOviductSystemVO_3y()
		{}
		public string m_strdiagnose = string.Empty;
		public string m_strdiagnoseXML = string.Empty;
		public string m_strdiagnose_Right = string.Empty;
        public string m_strScore = string.Empty;           //双源
        public string m_strLeftScore = string.Empty;       //左源
        public string m_strRightScore = string.Empty;      //右源
	}
	//手术记录单
	[Serializable]
	public class clsOperationRecordDoctor 
	{
		/// <summary>
		/// Not derived from clsTrackRecordContent, so it cannot be wrapped in clsTransDataInfo; its
		/// dates, status and confirm flag are all strings, so comparisons on them are textual
		/// unless parsed first.
		/// </summary>
		public clsOperationRecordDoctor()
		{}
		public string m_strRegisterID = string.Empty;
		public string m_strInPatientID = string.Empty;
		public string m_strInPatientDate = string.Empty;
		public string m_strOpenDate = string.Empty;
		public string m_strCreateDate = string.Empty;
		public string m_strCreateUserID = string.Empty;
		public string m_strIfConfirm = string.Empty;
		public string m_strConfirmReason = string.Empty;
		public string m_strConfirmReasonXML = string.Empty;
		public string m_strStatus = string.Empty;
		public string m_strFirstPrintDate = string.Empty;
		public string m_strDeActivedDate = string.Empty;
		public string m_strDeActivedOperatorID = string.Empty;
		public string m_strAnaesthesiaBeforeOperationXML = string.Empty;
		public string m_strAnaesthesiaInOperationXML = string.Empty;
		public string m_strAnaesthesiaCategoryDosageXML = string.Empty;
		public string m_strDiagnoseBeforeOperationXML = string.Empty;
		public string m_strDiagnoseAfterOperationXML = string.Empty;
		public string m_strOperationProcessXML = string.Empty;
		public string m_strPathologyXML = string.Empty;
		public string m_strSampleOrExtraRecordXML = string.Empty;
		public string m_strSummaryAfterOperationXML = string.Empty;
		public string m_strInLiquidXML = string.Empty;
		public string m_strOutFlowXML = string.Empty;
		/// <summary>
		/// Empty by default, like the per-section XML strings above it.
		/// </summary>
		public string m_strXML_TotalRecord = string.Empty;
		/// <summary>
		/// Default 0; its name differs from m_lngSEQUENCE_INT in the base record class and the two
		/// are unrelated fields.
		/// </summary>
		public long int_Sequence;
		/// <summary>
		/// Null by default, as in the base record class.
		/// </summary>
		public clsEmrSigns_VO[] objSignerArr;
		public string m_strXRayNumberXML=string.Empty; 
		public string m_strOperationNameXML=string.Empty; 
	}
	[Serializable]
	public class clsOperationRecordContentDoctor 
	{
		/// <summary>
		/// Plain-text companion to clsOperationRecordDoctor, also not a base-record subclass, with
		/// every date held as a string.
		/// </summary>
		public clsOperationRecordContentDoctor()
		{}
		public string m_strRegisterID = string.Empty;
		public string m_strInPatientID = string.Empty;
		public string m_strInPatientDate = string.Empty;
		public string m_strOpenDate = string.Empty;
		public string m_strLastModifyDate = string.Empty;
		public string m_strCreateDate = string.Empty;
		public string m_strLastModifyUserID = string.Empty;
		public string m_strDeActivedDate = string.Empty;
		public string m_strDeActivedOperatorID = string.Empty;
		public string m_strStatus = string.Empty;
		public string m_strDiagnoseBeforeOperation = string.Empty;
		public string m_strDiagnoseAfterOperation = string.Empty;
		/// <summary>
		/// Begin and end times are strings, so working out a duration needs parsing; an empty
		/// string cannot be parsed as a date.
		/// </summary>
		public string m_strOperationBeginDate = string.Empty;
		public string m_strOperationEndDate = string.Empty;
		public string m_strAnaesthesiaBeforeOperation = string.Empty;
		public string m_strAnaesthesiaInOperation = string.Empty;
		public string m_strAnaesthesiaCategoryDosage = string.Empty;
		public string m_strAnaesthesiaBeginDate = string.Empty;
		public string m_strAnaesthesiaEndDate = string.Empty;
		public string m_strOperationProcess = string.Empty;
		public string m_strPathology = string.Empty;
		public string m_strInLiquid = string.Empty;
		public string m_strOutFlow = string.Empty;
		public string m_strSampleOrExtraRecord = string.Empty;
		public string m_strSummaryAfterOperation = string.Empty;
		public string m_strXRayNumber=string.Empty; 
		public string m_strOperationName=string.Empty; 
		/// <summary>
		/// Doctor, assistant and nurse identities are stored both as id/name pairs and as free
		/// strings further down; nothing here keeps the two forms consistent.
		/// </summary>
		public string m_strOperationDoctorID = string.Empty;
		public string m_strOperationDoctorName	= string.Empty;
		public string m_strFirstAssistantID= string.Empty;
		public string m_strFirstAssistantName= string.Empty;
		public string m_strSecondAssistantID	= string.Empty;
		public string m_strSecondAssistantName= string.Empty;
		public string m_strAnaesther = string.Empty; 
		public string m_strDoctor1= string.Empty;
		public string m_strDoctor2= string.Empty;
		public string m_strNurse= string.Empty;
		public string m_strOperationDoctor = string.Empty;
		public string m_strAssistant = string.Empty;
	}
	/// <summary>
	/// No initializers, so every string and array starts as null.
	/// </summary>
	[Serializable]
	public class clsOperationRecordDoctorSign 
	{
		public string m_strInPatientID;
		public string m_strInPatientDate;
		public string m_strOpenDate;
		public string m_strModifyDate;		
		/// <summary>
		/// The id and name arrays form pairs by role, but nothing here ensures each pair has the
		/// same length, so index-matched reads should check both bounds.
		/// </summary>
		public string[] m_strOperationDoctorIDArr;
		public string[] m_strOperationDoctorNameArr;
		public string[] m_strAssistantIDArr;
		public string[] m_strAssistantNameArr;
		public string[] m_strNurseIDArr;
		public string[] m_strNurseNameArr;
	}

	
	/// <summary>
	/// Groups every piece a single operation-record view loads: id lists, staff, signatures,
	/// pictures and the selected record with its content.
	/// </summary>
	[Serializable]
	public class clsOperationRecordDoc_All
	{
		public clsOperationRecordDoc_All()
		{}
		public clsOperationRecord_OperationID[] m_objOperationRecord_OperationIDArr;
		public clsOperationDoctorNurse[] m_objOperatorArr;
		/// <summary>
		/// The selected record, its content and its signatures are three separate references that
		/// may be set independently; each may be null.
		/// </summary>
		public clsOperationRecordDoctorSign m_objSelectDoctorSign;
		public clsPictureBoxValue[] m_objPics;
		public clsOperationRecordDoctor m_objSelectOperationRecord;
		public clsOperationRecordContentDoctor m_objSelectOperationRecordContent;
	}
	#region 产科护理记录
	/// <summary>
	/// Obstetric nursing record with measurement groups that mix plain, XML and _RIGHT strings; no
	/// string here has an initializer, so each is null until set.
	/// </summary>
	[Serializable]
	public class clsObsterNurseRecordValue : clsTrackRecordContent
	{
		public clsObsterNurseRecordValue()
		{}
		/// <summary>
		/// Temperature uses an All string where the other measurement groups use a plain one.
		/// </summary>
		public string m_strTEMPERATUREAll;
		public string m_strTEMPERATUREXML;
		public string m_strTEMPERATURE_RIGHT;
		public string m_strHEARTRATE;
		public string m_strHEARTRATEXML;
		public string m_strHEARTRATE_RIGHT;
		public string m_strRESPIRATION;
		public string m_strRESPIRATIONXML;
		public string m_strRESPIRATION_RIGHT;
		public string m_strBLOODPRESSURES;
		public string m_strBLOODPRESSURESXML;
		public string m_strBLOODPRESSURES_RIGHT;
		public string m_strSPO2;
		public string m_strSPO2XML;
		public string m_strSPO2_RIGHT;
		/// <summary>
		/// These six observation strings have no XML or _RIGHT twin, unlike the measurement groups
		/// around them.
		/// </summary>
		public string m_strBREASTCONDITION;
		public string m_strLACTATIONCONDITION;
		public string m_strCORNUALHEIGHT;
		public string m_strUTEROTONIC;
		public string m_strWOUNDBELLY;
		public string m_strWOUNDPERINEUM;
		public string m_strRECORDCONTENT;
		public string m_strRECORDCONTENTXML;
		public string m_strRECORDCONTENT_RIGHT;
		public string m_strZHENDUAN;
		public string m_strZHENDUANXML;
		public string m_strZHENDUAN_RIGHT;
		/// <summary>
		/// A separate record stamp from the inherited m_dtmRecordDate; both start at MinValue and
		/// are stored independently.
		/// </summary>
		public DateTime m_dtmRECORDDATE = DateTime.MinValue;
		public string m_strContentCreateUserName;
		public string m_strContentModifyUserName;
		/// <summary>
		/// A single custom group with a _NAME string, the same four-string shape as the hernia
		/// form's custom slots.
		/// </summary>
		public string m_strCUSTOM;
		public string m_strCUSTOMXML;
		public string m_strCUSTOMNAME;
		public string m_strCUSTOM_RIGHT;
		/// <summary>
		/// Both arrays are null by default; their element types are declared elsewhere.
		/// </summary>
		public clsNurseRecordEductionInfo[] m_objEductionArr;
		public clsNurseRecordInpectInfo[] m_objInpectArr;

	}
	/// <summary>
	/// Inherits the creation-time CompareTo from clsTransDataInfo; the arrays below play no part in
	/// ordering.
	/// </summary>
	[Serializable]
	public class clsObsterNurseRecordContent_DataInfo : clsTransDataInfo
	{
		public clsObsterNurseRecordValue[] m_objRecordArr;
		public clsObsterNurseRecordValue[] m_objDetailArr;
	}
	#endregion
	#region 护理干预记录单
	/// <summary>
	/// Same layout as clsTheGroinHernia_VO but shorter: COLOMN 1 to 15 and custom slots 1 to 6,
	/// then SPECIAL. All strings start as null.
	/// </summary>
	[Serializable]
	public class clsNursingIntervention_VO : clsTrackRecordContent//护理干预记录单
	{
		public clsNursingIntervention_VO()
		{}
		public string m_strCOLOMN1_VCHR;
		public string m_strCOLOMN1_XML;
		public string m_strCOLOMN1_RIGHT;
		public string m_strCOLOMN2_VCHR;
		public string m_strCOLOMN2_XML;
		public string m_strCOLOMN2_RIGHT;
		public string m_strCOLOMN3_VCHR;
		public string m_strCOLOMN3_XML;
		public string m_strCOLOMN3_RIGHT;
		public string m_strCOLOMN4_VCHR;
		public string m_strCOLOMN4_XML;
		public string m_strCOLOMN4_RIGHT;
		public string m_strCOLOMN5_VCHR;
		public string m_strCOLOMN5_XML;
		public string m_strCOLOMN5_RIGHT;
		public string m_strCOLOMN6_VCHR;
		public string m_strCOLOMN6_XML;
		public string m_strCOLOMN6_RIGHT;
		public string m_strCOLOMN7_VCHR;
		public string m_strCOLOMN7_XML;
		public string m_strCOLOMN7_RIGHT;
		public string m_strCOLOMN8_VCHR;
		public string m_strCOLOMN8_XML;
		public string m_strCOLOMN8_RIGHT;
		public string m_strCOLOMN9_VCHR;
		public string m_strCOLOMN9_XML;
		public string m_strCOLOMN9_RIGHT;
		public string m_strCOLOMN10_VCHR;
		public string m_strCOLOMN10_XML;
		public string m_strCOLOMN10_RIGHT;
		public string m_strCOLOMN11_VCHR;
		public string m_strCOLOMN11_XML;
		public string m_strCOLOMN11_RIGHT;
		public string m_strCOLOMN12_VCHR;
		public string m_strCOLOMN12_XML;
		public string m_strCOLOMN12_RIGHT;
		public string m_strCOLOMN13_VCHR;
		public string m_strCOLOMN13_XML;
		public string m_strCOLOMN13_RIGHT;
		public string m_strCOLOMN14_VCHR;
		public string m_strCOLOMN14_XML;
		public string m_strCOLOMN14_RIGHT;
		public string m_strCOLOMN15_VCHR;
		public string m_strCOLOMN15_XML;
		public string m_strCOLOMN15_RIGHT;
		/// <summary>
		/// Custom slots carry a fourth _NAME string, as in the hernia form.
		/// </summary>
		public string m_strCUSTOM1_VCHR;
		public string m_strCUSTOM1_XML;
		public string m_strCUSTOM1_RIGHT;
		public string m_strCUSTOM1_NAME;
		public string m_strCUSTOM2_VCHR;
		public string m_strCUSTOM2_XML;
		public string m_strCUSTOM2_RIGHT;
		public string m_strCUSTOM2_NAME;
		public string m_strCUSTOM3_VCHR;
		public string m_strCUSTOM3_XML;
		public string m_strCUSTOM3_RIGHT;
		public string m_strCUSTOM3_NAME;
		public string m_strCUSTOM4_VCHR;
		public string m_strCUSTOM4_XML;
		public string m_strCUSTOM4_RIGHT;
		public string m_strCUSTOM4_NAME;
		public string m_strCUSTOM5_VCHR;
		public string m_strCUSTOM5_XML;
		public string m_strCUSTOM5_RIGHT;
		public string m_strCUSTOM5_NAME;
		public string m_strCUSTOM6_VCHR;
		public string m_strCUSTOM6_XML;
		public string m_strCUSTOM6_RIGHT;
		public string m_strCUSTOM6_NAME;
		public string m_strSPECIAL_VCHR;
		public string m_strSPECIAL_XML;
		public string m_strSPECIAL_RIGHT;
	}
	/// <summary>
	/// Sorting these orders by the inherited m_objRecordContent's creation time, not by anything in
	/// the arrays.
	/// </summary>
	[Serializable]
	public class clsNursingIntervention_DataInfo : clsTransDataInfo
	{
		public clsNursingIntervention_VO[] m_objRecordArr;
		public clsNursingIntervention_VO[] m_objDetailArr;
	}
	#endregion
	#region ICU呼吸机参数记录
	/// <summary>
	/// Ventilator settings held in three parallel blocks with matching stems: current values, their
	/// XML twins, then _Last values. Adding a parameter means adding it to all three blocks.
	/// </summary>
	[Serializable]
	public class clsICUBreathContent : clsTrackRecordContent
	{
		/// <summary>
		/// All values here are strings starting empty, so numeric readings such as rates and
		/// pressures must be parsed before any arithmetic, and an empty string fails to parse.
		/// </summary>
		public string m_strMachineMode =string.Empty; 
		public string m_strBreathSoundLeft =string.Empty; 
		public string m_strBreathSoundRight =string.Empty; 
		public string m_strInLength =string.Empty; 
		public string m_strGasbagPress =string.Empty; 															   
		public string m_strTIDAL_VOLUME =string.Empty; 
		public string m_strRATE =string.Empty; 
		public string m_strPEAK_FLOW =string.Empty; 
		public string m_strO2 =string.Empty; 
		public string m_strPS =string.Empty; 
		public string m_strASSIST_SENSITIVITY =string.Empty; 
		public string m_strINSPIRATORY_PAUSE =string.Empty; 
		public string m_strMMV_LEVEL =string.Empty; 
		public string m_strCOMPLIANCE_COMP =string.Empty; 
		public string m_strINSPIRATORY_TIME =string.Empty; 
		public string m_strINSPIRATORY_PRESSURE =string.Empty; 
		public string m_strBASE_FLOW =string.Empty; 
		public string m_strFLOW_TRIGGER =string.Empty; 
		public string m_strPRESSURE_SLOPE =string.Empty; 
		public string m_strPEEP =string.Empty; 
		public string m_strTIDAL_VOL =string.Empty; 
		public string m_strTOTAL_MV =string.Empty; 
		public string m_strSPONT_MV =string.Empty; 
		public string m_strTOTAL =string.Empty; 
		public string m_strSPONT =string.Empty; 
		public string m_strI_E_RATIO =string.Empty; 
		public string m_strTi =string.Empty; 
		public string m_strMMV =string.Empty; 
		public string m_strPEAR =string.Empty; 
		public string m_strMEAN =string.Empty; 
		public string m_strPLATEAU =string.Empty;
		
		/// <summary>
		/// Each field in this block is the XML twin of the same-stem field in the first block.
		/// </summary>
		public string m_strMachineModeXML =string.Empty; 
		public string m_strBreathSoundLeftXML =string.Empty; 
		public string m_strBreathSoundRightXML =string.Empty; 
		public string m_strInLengthXML =string.Empty; 
		public string m_strGasbagPressXML =string.Empty; 															   
		public string m_strTIDAL_VOLUMEXML =string.Empty; 
		public string m_strRATEXML =string.Empty; 
		public string m_strPEAK_FLOWXML =string.Empty; 
		public string m_strO2XML =string.Empty; 
		public string m_strPSXML =string.Empty; 
		public string m_strASSIST_SENSITIVITYXML =string.Empty; 
		public string m_strINSPIRATORY_PAUSEXML =string.Empty; 
		public string m_strMMV_LEVELXML =string.Empty; 
		public string m_strCOMPLIANCE_COMPXML =string.Empty; 
		public string m_strINSPIRATORY_TIMEXML =string.Empty; 
		public string m_strINSPIRATORY_PRESSUREXML =string.Empty; 
		public string m_strBASE_FLOWXML =string.Empty; 
		public string m_strFLOW_TRIGGERXML =string.Empty; 
		public string m_strPRESSURE_SLOPEXML =string.Empty; 
		public string m_strPEEPXML =string.Empty; 
		public string m_strTIDAL_VOLXML =string.Empty; 
		public string m_strTOTAL_MVXML =string.Empty; 
		public string m_strSPONT_MVXML =string.Empty; 
		public string m_strTOTALXML =string.Empty; 
		public string m_strSPONTXML =string.Empty; 
		public string m_strI_E_RATIOXML =string.Empty; 
		public string m_strTiXML =string.Empty; 
		public string m_strMMVXML =string.Empty; 
		public string m_strPEARXML =string.Empty; 
		public string m_strMEANXML =string.Empty; 
		public string m_strPLATEAUXML =string.Empty;
		//上次参数
		public string m_strMachineMode_Last =string.Empty; 
		/// <summary>
		/// Each _Last field mirrors one current-value stem; nothing here copies current values into
		/// them, so they hold whatever the filling code assigns.
		/// </summary>
		public string m_strBreathSoundLeft_Last =string.Empty; 
		public string m_strBreathSoundRight_Last =string.Empty; 
		public string m_strInLength_Last =string.Empty; 
		public string m_strGasbagPress_Last =string.Empty; 															   
		public string m_strTIDAL_VOLUME_Last =string.Empty; 
		public string m_strRATE_Last =string.Empty; 
		public string m_strPEAK_FLOW_Last =string.Empty; 
		public string m_strO2_Last =string.Empty; 
		public string m_strPS_Last =string.Empty; 
		public string m_strASSIST_SENSITIVITY_Last =string.Empty; 
		public string m_strINSPIRATORY_PAUSE_Last =string.Empty; 
		public string m_strMMV_LEVEL_Last =string.Empty; 
		public string m_strCOMPLIANCE_COMP_Last =string.Empty; 
		public string m_strINSPIRATORY_TIME_Last =string.Empty; 
		public string m_strINSPIRATORY_PRESSURE_Last =string.Empty; 
		public string m_strBASE_FLOW_Last =string.Empty; 
		public string m_strFLOW_TRIGGER_Last =string.Empty; 
		public string m_strPRESSURE_SLOPE_Last =string.Empty; 
		public string m_strPEEP_Last =string.Empty; 
		public string m_strTIDAL_VOL_Last =string.Empty; 
		public string m_strTOTAL_MV_Last =string.Empty; 
		public string m_strSPONT_MV_Last =string.Empty; 
		public string m_strTOTAL_Last =string.Empty; 
		public string m_strSPONT_Last =string.Empty; 
		public string m_strI_E_RATIO_Last =string.Empty; 
		public string m_strTi_Last =string.Empty; 
		public string m_strMMV_Last =string.Empty; 
		public string m_strPEAR_Last =string.Empty; 
		public string m_strMEAN_Last =string.Empty; 
		public string m_strPLATEAU_Last =string.Empty;
	}
	/// <summary>
	/// Holds only a creation date kept as a string, empty by default.
	/// </summary>
	[Serializable]
	public class clsICUBreathSummary
	{
		public string m_strCreateDate = string.Empty;
	}
	/// <summary>
	/// Subclass of the wrapper whose own array is typed to this ventilator content; it sits beside
	/// the inherited m_objRecordContent, and CompareTo still reads only that inherited field.
	/// </summary>
	[Serializable]
	public class clsICUBreath : clsTransDataInfo
	{
		public clsICUBreathContent[] m_objTransDataArr;
		/// <summary>
		/// Null until assigned.
		/// </summary>
		public clsICUBreathSummary m_objICUSummary;
	}
	#endregion	
}
