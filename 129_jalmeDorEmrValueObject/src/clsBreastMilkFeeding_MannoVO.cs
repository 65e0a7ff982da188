/*
 * Holds the summary part of this record type: int state codes for several diagnoses and the
 * delivery-assist method, a childbirth date, cause and method strings, and a block of signature
 * strings. Each item has XML and RIGHT twins of the same type as the item, so the int items have
 * int twins and the date has DateTime twins. Ints start at 0, dates at DateTime.MinValue and
 * strings at string.Empty. clsBreastMilkFeedingContentValueContentDataInfo carries one of these
 * beside its row arrays.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// No constructor is declared, so the field initializers alone set the starting values.
    /// </summary>
    [Serializable]
    public class clsBreastMilkFeeding_MannoVO : clsTrackRecordContent
    {
		/// <summary>
		/// 临产诊断
		/// </summary>
		public int m_intEUTOCIASTATE_INT=0;
		
		/// <summary>
		/// The state twins are ints, not strings, so they hold no XML text. All three start at 0,
		/// which is also what an unset state reads as.
		/// </summary>
		public int m_intEUTOCIASTATEXML_INT=0;
		public int m_intEUTOCIASTATERIGHT_INT=0;
		
		/// <summary>
		/// 特急诊断
		/// </summary>
		public int m_intCESAREANSTATE1_INT=0;
		
		/// <summary>
		/// This class does not define what each state integer means. 0 is both the type default and
		/// the initial value.
		/// </summary>
		public int m_intCESAREANSTATE1XML_INT=0;
		public int m_intCESAREANSTATE1RIGHT_INT=0;
		
		/// <summary>
		/// 急产诊断
		/// </summary>
		public int m_intCESAREANSTATE2_INT=0;
		
		public int m_intCESAREANSTATE2XML_INT=0;
		public int m_intCESAREANSTATE2RIGHT_INT=0;
		
		/// <summary>
		/// 滞产诊断
		/// </summary>
		public int m_intJIYUNSTATE_INT=0;
		
		public int m_intJIYUNSTATEXML_INT=0;
		public int m_intJIYUNSTATERIGHT_INT=0;
		
		/// <summary>
		/// 胎儿异常诊断
		/// </summary>
		public int m_intFEEDPSTATE_INT=0;
		
		public int m_intFEEDPSTATEXML_INT=0;
		public int m_intFEEDPSTATERIGHT_INT=0;
		
		/// <summary>
		/// 胎盘异常诊断
		/// </summary>
		public int m_intJINAISTATE_INT=0;
		
		public int m_intJINAISTATEXML_INT=0;
		public int m_intJINAISTATERIGHT_INT=0;
		
		/// <summary>
		/// 阴道助产方式
		/// </summary>
		public int m_intFEEDINGJL_INT=0;
		
		public int m_intFEEDINGJLXML_INT=0;
		public int m_intFEEDINGJLRIGHT_INT=0;
		
		/// <summary>
		/// 入住日期
		/// </summary>
		public System.DateTime m_dtmCHILDBIRTHINGDATE_DAT=System.DateTime.MinValue;
		
		/// <summary>
		/// The date twins are DateTime as well, and DateTime.MinValue is their unset value.
		/// </summary>
		public System.DateTime m_dtmCHILDBIRTHINGDATEXML_DAT=System.DateTime.MinValue;
		public System.DateTime m_dtmCHILDBIRTHINGDATERIGHT_DAT=System.DateTime.MinValue;
		
		/// <summary>
		/// 阴分娩方式
		/// </summary>
		public System.String m_strCHILDBIRTHINGMEHOD_CHR=string.Empty;
		
		/// <summary>
		/// From here on every item is a string triple of value, XML and RIGHT, and each starts as
		/// string.Empty.
		/// </summary>
		public System.String m_strCHILDBIRTHINGMEHODXML_CHR=string.Empty;
		public System.String m_strCHILDBIRTHINGMEHODRIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 临产引产原因
		/// </summary>
		public System.String m_strEUTOCIACAUSE_CHR=string.Empty;

		public System.String m_strEUTOCIACAUSEXML_CHR=string.Empty;
		public System.String m_strEUTOCIACAUSERIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 特急剖宫原因
		/// </summary>
		public System.String m_strCESAREANCAUSE1_CHR=string.Empty;
		
		public System.String m_strCESAREANCAUSE1XML_CHR=string.Empty;
		public System.String m_strCESAREANCAUSE1RIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 急产剖宫原因
		/// </summary>
		public System.String m_strCESAREANCAUSE2_CHR=string.Empty;
		
		public System.String m_strCESAREANCAUSE2XML_CHR=string.Empty;
		public System.String m_strCESAREANCAUSE2RIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 滞产引产原因
		/// </summary>
		public System.String m_strJIYUNCAUSE_CHR=string.Empty;
		
		public System.String m_strJIYUNCAUSEXML_CHR=string.Empty;
		public System.String m_strJIYUNCAUSERIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 胎儿异常诊断原因
		/// </summary>
		public System.String m_strFEEDINGZD_CHR=string.Empty;
		
		public System.String m_strFEEDINGZDXML_CHR=string.Empty;
		public System.String m_strFEEDINGZDRIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 手术室护士签名
		/// </summary>
		public System.String m_strSIGNSC_CHR=string.Empty;
		
		public System.String m_strSIGNSCXML_CHR=string.Empty;
		public System.String m_strSIGNSCRIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 剖腹医生签名
		/// </summary>
		public System.String m_strSIGNPGC1_CHR=string.Empty;
		
		/// <summary>
		/// SIGNPGC1 and SIGNPGC2 share the same summary text but are separate fields, each with its
		/// own twins.
		/// </summary>
		public System.String m_strSIGNPGC1XML_CHR=string.Empty;
		public System.String m_strSIGNPGC1RIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 剖腹医生签名
		/// </summary>
		public System.String m_strSIGNPGC2_CHR=string.Empty;
		
		public System.String m_strSIGNPGC2XML_CHR=string.Empty;
		public System.String m_strSIGNPGC2RIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 正常产
		/// </summary>
		public System.String m_strSIGNJY_CHR=string.Empty;
		
		public System.String m_strSIGNJYXML_CHR=string.Empty;
		public System.String m_strSIGNJYRIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 助手签名
		/// </summary>
		public System.String m_strSIGNZS_CHR=string.Empty;
		
		public System.String m_strSIGNZSXML_CHR=string.Empty;
		public System.String m_strSIGNZSRIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 接生医生签名
		/// </summary>
		public System.String m_strSIGNJN_CHR=string.Empty;
		
		public System.String m_strSIGNJNXML_CHR=string.Empty;
		public System.String m_strSIGNJNRIGHT_CHR=string.Empty;
		
		/// <summary>
		/// 护昌签名
		/// </summary>
		public System.String m_strSIGNNURSE_CHR=string.Empty;
		
		public System.String m_strSIGNNURSEXML_CHR=string.Empty;
		public System.String m_strSIGNNURSERIGHT_CHR=string.Empty;
		
		/// <summary>
		/// The comment item has no summary and closes the class with the same string triple.
		/// </summary>
		public System.String m_strCOMMENT_CHR=string.Empty;
		
		public System.String m_strCOMMENTXML_CHR=string.Empty;
		public System.String m_strCOMMENTRIGHT_CHR=string.Empty;
    }
}
