/*
 * Declares plain data holders with public auto-properties and no behaviour. ScorePayDataKH001 is a
 * flat record of strings and ScorePayResult is a Code/Msg pair. ScorePayData5001 is a root object
 * that groups JBXX, MZMTBZLXX, ZYZLXX, YYSFXX and CYXJ with the JCD and JZMX lists. Lists nest two
 * levels deep: ZYZLXX holds ListOperationItem entries, and each entry holds its own
 * ListOperationDetailItem list. No list is created and no default is set, so every reference-typed
 * property is null until a caller fills it. Apart from two doubles in JBXX, every value is a
 * string, and nothing here checks its format.
 */
using jalmeDor.Pub.Utility;
using System.Collections.Generic;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// A flat record of 34 string properties with no nested objects, so it can be filled field by
    /// field from any name-keyed source. There are no attributes, so any name-based binding matches
    /// the properties exactly as spelled, including the all-lowercase case. A property left unset
    /// stays null, not empty.
    /// </summary>
    public class ScorePayDataKH001
    {
        public string ysjgbm { get; set; }
        public string ysjgmc { get; set; }
        public string ysbm { get; set; }
        public string xm { get; set; }
        public string xb { get; set; }
        public string gmsfhm { get; set; }
        public string lxdh { get; set; }
        public string lxsj { get; set; }
        public string szks { get; set; }
        public string gh { get; set; }
        public string gwzt { get; set; }
        public string zyjszg { get; set; }
        public string zyjszgsj { get; set; }
        public string zyzglb { get; set; }
        public string zyzgsj { get; set; }
        public string kscj { get; set; }
        public string zgzs { get; set; }
        public string zgzssj { get; set; }
        public string zyzsh { get; set; }
        public string zyzssj { get; set; }
        public string zylb { get; set; }
        public string zyjszc { get; set; }
        public string sfld { get; set; }
        public string zyfw { get; set; }
        public string zydd { get; set; }
        public string cxdakf { get; set; }
        public string zjlnwg { get; set; }
        public string cxdaklb { get; set; }
        public string yycsyj { get; set; }
        public string yycssj { get; set; }
        public string jbjgshyj { get; set; }
        public string jbjgshsj { get; set; }
        public string shzt { get; set; }
        public string bz { get; set; }

        /// <summary>
        /// An explicit parameterless constructor that does nothing. All properties start null. Code
        /// that builds instances through reflection or a serializer relies on this constructor
        /// existing, so keep it if another constructor is ever added.
        /// </summary>
        public ScorePayDataKH001()
        {
        }
    }

    /// <summary>
    /// Code and Msg are both strings, and nothing here defines which values they take. Whatever
    /// code reads a ScorePayResult must compare Code as text. For example, the strings "0" and "00"
    /// are different values.
    /// </summary>
    public class ScorePayResult
    {
        public string Code { get; set; }
        public string Msg { get; set; }
    }

    /// <summary>
    /// The root object that ties the nested types together. Each section is a separate reference,
    /// and the two lists are List instances that are never created here. A serializer writing an
    /// instance with, say, only JBXX set will see null for the other six properties, so readers
    /// must check each section before use.
    /// </summary>
    public class ScorePayData5001
    {
        public JBXX JBXX { get; set; }
        public MZMTBZLXX MZMTBZLXX { get; set; }
        public ZYZLXX ZYZLXX { get; set; }
        public YYSFXX YYSFXX { get; set; }
        /// <summary>
        /// A list of JCDItem entries. It is null until assigned, and it is not an empty list. Code
        /// that appends to JCD must create the List first, or the Add call throws
        /// NullReferenceException.
        /// </summary>
        public List<JCDItem> JCD { get; set; }
        public CYXJ CYXJ { get; set; }
        /// <summary>
        /// The same rule applies as for JCD. JZMX is null until a List&lt;JZMXItem&gt; is assigned,
        /// and nothing limits its length or checks for duplicate entries.
        /// </summary>
        public List<JZMXItem> JZMX { get; set; }
    }
    /// <summary>
    /// A flat group of string properties plus two doubles. Only this class mixes numeric and string
    /// types, so a missing numeric value shows up as 0 while a missing string shows up as null.
    /// </summary>
    public class JBXX
    {
        public string QDLSH { get; set; }
        public string DDYLJGMC { get; set; }
        public string DDYLJGDM { get; set; }
        public string YBJSDJ { get; set; }
        public string YBBH { get; set; }
        public string BAH { get; set; }
        public string SBSJ { get; set; }
        public string XM { get; set; }
        public string XB { get; set; }
        public string CSRQ { get; set; }
        public string NL_S { get; set; }
        public string NL_BZZS { get; set; }
        public string GJ { get; set; }
        public string MZ { get; set; }
        public string HZZJLB { get; set; }
        public string HZZJHM { get; set; }
        public string ZY { get; set; }
        public string XZZ { get; set; }
        public string GZDWMC { get; set; }
        public string GZDWDZ { get; set; }
        public string DWDH { get; set; }
        public string GZDWYB { get; set; }
        public string LXRXM { get; set; }
        public string LXRYHZGX { get; set; }
        public string LXRDZ { get; set; }
        public string LXRDH { get; set; }
        public string YBLX { get; set; }
        public string TSRYLX { get; set; }
        public string CBD { get; set; }
        public string XSERYLX { get; set; }
        /// <summary>
        /// XSECSTZ and XSERYTZ are the only numeric properties in the file. As double value types
        /// they default to 0, so an unset value can't be told apart from a real zero. Any code that
        /// needs "absent" would have to track it separately.
        /// </summary>
        public double XSECSTZ { get; set; }
        public double XSERYTZ { get; set; }
    }
    /// <summary>
    /// A string pair, ZDMC and ZDDM, used as the element type of MZMTBZLXX.MTZD. Nothing here
    /// enforces that the two strings agree with each other or are unique within the list.
    /// </summary>
    public class MTZDItem
    {
        public string ZDMC { get; set; }
        public string ZDDM { get; set; }
    }
    /// <summary>
    /// The element type of MZMTBZLXX.MTSS. It has the same shape as MTZDItem, a name-like and a
    /// code-like string pair, but it is a separate type, so the two lists can't be swapped without
    /// conversion.
    /// </summary>
    public class MTSSItem
    {
        public string MTSSJCZMC { get; set; }
        public string MTSSJCZDM { get; set; }
    }
    /// <summary>
    /// Holds two strings and two lists. MTZD and MTSS are independent lists with no link by index
    /// between them, and either one may be null or empty.
    /// </summary>
    public class MZMTBZLXX
    {
        public string ZDKB { get; set; }
        public string JZRQ { get; set; }
        public List<MTZDItem> MTZD { get; set; }
        public List<MTSSItem> MTSS { get; set; }
    }

    /// <summary>
    /// The element type of ZYZLXX.QTZD. It carries three strings whose names follow the same
    /// three-part pattern as ZYZLXX.XYZYZD, XYZYZDJBDM and XYZYZDRYBQ. The code does not tie the
    /// list entries to those single properties.
    /// </summary>
    public class QTZDItem
    {
        public string XYQTZD { get; set; }
        public string XYJBDM { get; set; }
        public string XYRYBQ { get; set; }
    }

    /// <summary>
    /// The element type of ZYZLXX.QTZYZD. It has a three-string layout that parallels ZYZLXX.ZB,
    /// ZBJBDM and ZBRYBQ, the same way QTZDItem parallels the XYZYZD group.
    /// </summary>
    public class QTZYZDItem
    {
        public string ZZ { get; set; }
        public string ZZJBDM { get; set; }
        public string ZZRYBQ { get; set; }
    }

    /// <summary>
    /// The innermost level of the operation nesting. Each ListOperationItem holds a list of these.
    /// </summary>
    public class ListOperationDetailItem
    {
        /// <summary>
        /// Both this class and ListOperationItem carry OperationRecordNo. Nothing in the code
        /// checks that a detail's value matches the parent entry that holds it, so any code that
        /// flattens the two levels must decide which value to use.
        /// </summary>
        public string OperationRecordNo { get; set; }
        public string OperationNo { get; set; }
        public string OperationCode { get; set; }
        public string OperationName { get; set; }
        public string OperationLevel { get; set; }
        public string OperationIncisionClass { get; set; }
        public string OperationHealClass { get; set; }
        public string IsMajorIden { get; set; }
        public string IsIatrogenic { get; set; }
    }

    /// <summary>
    /// The middle level of nesting inside ZYZLXX.ListOperation. It mixes paired code/name strings
    /// with its own ListOperationDetailItem list.
    /// </summary>
    public class ListOperationItem
    {
        public string OperationRecordNo { get; set; }
        public string OperationDoctorCode { get; set; }
        public string OperationDoctorName { get; set; }
        public string FirstOperDoctorCode { get; set; }
        public string FirstOperDoctorName { get; set; }
        public string SecondOperDoctorCode { get; set; }
        public string SecondOperDoctorName { get; set; }
        public string AnesthesiologistCode { get; set; }
        public string AnesthesiologistName { get; set; }
        public string OperationDate { get; set; }
        public string OperationFinishDate { get; set; }
        public string AnaesthesiaType { get; set; }
        public string IsComplication { get; set; }
        public string ComplicationCode { get; set; }
        public string ComplicationName { get; set; }
        public string OperationRecord { get; set; }
        public string RecordDoctorCode { get; set; }
        public string RecordDoctorName { get; set; }
        /// <summary>
        /// Starts null. An operation entry with no details has either a null list or an empty list
        /// depending on how it was built, so readers should handle both.
        /// </summary>
        public List<ListOperationDetailItem> ListOperationDetail { get; set; }
    }
    /// <summary>
    /// The largest section class. It holds three lists (QTZD, QTZYZD, ListOperation) among scalar
    /// strings, and its naming switches partway from upper-case abbreviations to English-style
    /// names. All of its values, including Height and Weight, are strings, so callers must parse
    /// them before any arithmetic.
    /// </summary>
    public class ZYZLXX
    {
        public string ZYYLLX { get; set; }
        public string RYTJ { get; set; }
        public string ZLLB { get; set; }
        public string RYSJ { get; set; }
        public string RYKB { get; set; }
        public string ZKKB { get; set; }
        public string CYSJ { get; set; }
        public string CYKB { get; set; }
        public string SJZY { get; set; }
        public string MJZZD1 { get; set; }
        public string MJZXYJBDM { get; set; }
        public string MJZZD2 { get; set; }
        public string MJZZYJBDM { get; set; }
        public string XYZYZD { get; set; }
        public string XYZYZDJBDM { get; set; }
        public string XYZYZDRYBQ { get; set; }
        /// <summary>
        /// QTZD, QTZYZD and ListOperation are the only collection properties in this class. All
        /// three start null.
        /// </summary>
        public List<QTZDItem> QTZD { get; set; }
        public string ZB { get; set; }
        public string ZBJBDM { get; set; }
        public string ZBRYBQ { get; set; }
        public List<QTZYZDItem> QTZYZD { get; set; }
        public string ZDDMJS { get; set; }
        /// <summary>
        /// This list is the entry point to two-level nesting: ListOperation, then each
        /// ListOperationItem, then its ListOperationDetail. Each level may be null, so a full walk
        /// needs a null check at every step.
        /// </summary>
        public List<ListOperationItem> ListOperation { get; set; }
        public string SSJCZDMJS { get; set; }
        public string HXJSYSJ { get; set; }
        public string RYQLNSSHZHMSJ { get; set; }
        public string RYHLNSSHZHMSJ { get; set; }
        public string ZZJHBFLX { get; set; }
        public string JZZJHSSJ { get; set; }
        public string CZZJHSSJ { get; set; }
        public string HJ { get; set; }
        public string SXPZ { get; set; }
        public string SXL { get; set; }
        public string SXJLDW { get; set; }
        public string TJHLTS { get; set; }
        public string YJHLTS { get; set; }
        public string EJHLTS { get; set; }
        public string SJHLTS { get; set; }
        public string LYFS { get; set; }
        public string NJSJGMC { get; set; }
        public string NJSJGDM { get; set; }
        public string SFYCY31TNZZYJH { get; set; }
        public string ZZYJHMD { get; set; }
        public string ZZYSXM { get; set; }
        public string ZZYSDM { get; set; }
        public string SciCardNo { get; set; }
        public string OutBedNum { get; set; }
        public string DoctorCode { get; set; }
        public string DoctorName { get; set; }
        public string IsDrugAllergy { get; set; }
        public string AllergyDrugCode { get; set; }
        public string AllergyDrugName { get; set; }
        public string IsPathologicalExamination { get; set; }
        public string PathologyCode { get; set; }
        public string IsHjalririaInfected { get; set; }
        public string HjalririaInfectedCode { get; set; }
        public string BloodTypeS { get; set; }
        public string BloodTypeE { get; set; }
        public string ChiefComplaint { get; set; }
        public string MedicalHistory { get; set; }
        public string SurgeryHistory { get; set; }
        public string BloodTransHistory { get; set; }
        public string Marriage { get; set; }
        public string Height { get; set; }
        public string Weight { get; set; }
        public string BearPregnancy { get; set; }
        public string BearYie { get; set; }
        public string DiagnosePosition1 { get; set; }
        public string DiagnosePosition2 { get; set; }
        public string Tsblbs { get; set; }
    }
    /// <summary>
    /// Fifteen prefixes, from JEHJ through QTF, each repeat the same five suffixes: _JE, _JL, _YL,
    /// _ZF and _QT. That makes 75 strings laid out as a fixed grid, followed by single properties.
    /// Because the values are strings, summing or comparing them needs parsing first, and nothing
    /// here checks that they add up.
    /// </summary>
    public class YYSFXX
    {
        public string YWLSH { get; set; }
        public string PJDM { get; set; }
        public string PJHM { get; set; }
        public string JSRQ { get; set; }
        /// <summary>
        /// The first row of the five-suffix grid. Every later prefix repeats this exact suffix set,
        /// so a new prefix needs all five properties to keep the grid regular.
        /// </summary>
        public string JEHJ_JE { get; set; }
        public string JEHJ_JL { get; set; }
        public string JEHJ_YL { get; set; }
        public string JEHJ_ZF { get; set; }
        public string JEHJ_QT { get; set; }
        public string CWF_JE { get; set; }
        public string CWF_JL { get; set; }
        public string CWF_YL { get; set; }
        public string CWF_ZF { get; set; }
        public string CWF_QT { get; set; }
        public string ZCF_JE { get; set; }
        public string ZCF_JL { get; set; }
        public string ZCF_YL { get; set; }
        public string ZCF_ZF { get; set; }
        public string ZCF_QT { get; set; }
        public string JCF_JE { get; set; }
        public string JCF_JL { get; set; }
        public string JCF_YL { get; set; }
        public string JCF_ZF { get; set; }
        public string JCF_QT { get; set; }
        public string HYF_JE { get; set; }
        public string HYF_JL { get; set; }
        public string HYF_YL { get; set; }
        public string HYF_ZF { get; set; }
        public string HYF_QT { get; set; }
        public string ZLF_JE { get; set; }
        public string ZLF_JL { get; set; }
        public string ZLF_YL { get; set; }
        public string ZLF_ZF { get; set; }
        public string ZLF_QT { get; set; }
        public string SSF_JE { get; set; }
        public string SSF_JL { get; set; }
        public string SSF_YL { get; set; }
        public string SSF_ZF { get; set; }
        public string SSF_QT { get; set; }
        public string HLF_JE { get; set; }
        public string HLF_JL { get; set; }
        public string HLF_YL { get; set; }
        public string HLF_ZF { get; set; }
        public string HLF_QT { get; set; }
        public string WSCLF_JE { get; set; }
        public string WSCLF_JL { get; set; }
        public string WSCLF_YL { get; set; }
        public string WSCLF_ZF { get; set; }
        public string WSCLF_QT { get; set; }
        public string XYF_JE { get; set; }
        public string XYF_JL { get; set; }
        public string XYF_YL { get; set; }
        public string XYF_ZF { get; set; }
        public string XYF_QT { get; set; }
        public string ZYYPF_JE { get; set; }
        public string ZYYPF_JL { get; set; }
        public string ZYYPF_YL { get; set; }
        public string ZYYPF_ZF { get; set; }
        public string ZYYPF_QT { get; set; }
        public string ZCYF_JE { get; set; }
        public string ZCYF_JL { get; set; }
        public string ZCYF_YL { get; set; }
        public string ZCYF_ZF { get; set; }
        public string ZCYF_QT { get; set; }
        public string YBZLF_JE { get; set; }
        public string YBZLF_JL { get; set; }
        public string YBZLF_YL { get; set; }
        public string YBZLF_ZF { get; set; }
        public string YBZLF_QT { get; set; }
        public string GHF_JE { get; set; }
        public string GHF_JL { get; set; }
        public string GHF_YL { get; set; }
        public string GHF_ZF { get; set; }
        public string GHF_QT { get; set; }
        public string QTF_JE { get; set; }
        public string QTF_JL { get; set; }
        public string QTF_YL { get; set; }
        public string QTF_ZF { get; set; }
        public string QTF_QT { get; set; }
        /// <summary>
        /// The fixed grid ends here. The remaining properties are single strings without the
        /// five-suffix pattern.
        /// </summary>
        public string YBTCJJZF { get; set; }
        public string QTZF { get; set; }
        public string DBBXZF { get; set; }
        public string YLJZZF { get; set; }
        public string GWYYLBZ { get; set; }
        public string DEBC { get; set; }
        public string QYBC { get; set; }
        public string GRZFU { get; set; }
        public string GRZFEI { get; set; }
        public string GRZHZF { get; set; }
        public string GRXJZF { get; set; }
        public string YBZFFS { get; set; }
        public string YLJGTBBM { get; set; }
        public string YLJGTBR { get; set; }
        public string YBJG { get; set; }
        public string YBJGJBR { get; set; }
    }
    /// <summary>
    /// The element type of ScorePayData5001.JCD. It uses English-style names, and every value,
    /// including ApplyDatetime and ReportDatetime, is held as a string with no format checks.
    /// </summary>
    public class JCDItem
    {
        public string CheckId { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
        public string ApplyProjectCode { get; set; }
        public string ApplyProjectName { get; set; }
        public string ApplyDoctor { get; set; }
        public string ApplyDoctorName { get; set; }
        public string ApplyDatetime { get; set; }
        public string ReportDatetime { get; set; }
        public string CheckPositionCode { get; set; }
        public string Abnormal { get; set; }
        public string CheckResult { get; set; }
    }
    /// <summary>
    /// A section with five string properties and no lists. It is referenced once from
    /// ScorePayData5001.CYXJ.
    /// </summary>
    public class CYXJ
    {
        public string DischargeOutcome { get; set; }
        public string HjalririaizationSituation { get; set; }
        public string DtProcess { get; set; }
        public string LeaveHjalririaStatus { get; set; }
        public string LeaveDoctorAdvice { get; set; }
    }
    /// <summary>
    /// The element type of ScorePayData5001.JZMX. It holds only lowercase string properties.
    /// </summary>
    public class JZMXItem
    {
        public string sfdjh { get; set; }
        public string wylsh { get; set; }
        public string fwrq { get; set; }
        public string ypbwm { get; set; }
        public string yyxmbm { get; set; }
        public string xmbm { get; set; }
        public string xmmc { get; set; }
        public string xmlb { get; set; }
        /// <summary>
        /// dj, sl and zj are strings like everything else in this item. Nothing here enforces any
        /// numeric relation among them, so any such check must parse them first.
        /// </summary>
        public string dj { get; set; }
        public string sl { get; set; }
        public string zj { get; set; }
        public string ysbm { get; set; }
        public string ysmc { get; set; }
        public string ksbm { get; set; }
        public string ksmc { get; set; }
        public string yf { get; set; }
        public string gytj { get; set; }
        public string yl { get; set; }
        public string pc { get; set; }
        public string yyts { get; set; }
        public string ybnje { get; set; }
        public string jylx { get; set; }
        public string ypgg { get; set; }
        public string cydybs { get; set; }
        public string zyh { get; set; }
        public string yzzdid { get; set; }
        public string yzmxid { get; set; }
        public string sbxh { get; set; }
    }
}
