/*
 * Maps one row of a lab indicator table to an object with one property per column, 24 in all,
 * numbered 0 to 23 in declaration order in their Entity attributes. Newid is the primary key and
 * identity column. Results, units, reference ranges and flags are all held as strings; only the
 * two dates, the two push times, SORTING and PRINT_GROUP are typed otherwise. Every setter passes
 * its CN constant, the old value and the new value to OnPropertyChanged from EntityBase. It
 * assigns the value and calls SetFieldChanged only if that call returns true, so the base class
 * hears of each accepted change under the column's name.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 检验指标信息
    /// </summary>
    public class T_HD_LIS_INDICATORS : EntityBase
    {
        /// <summary>
        /// An int key that reads 0 until assigned.
        /// </summary>
        private int _newid;
        /// <summary>
        /// 自增ID
        /// </summary>
        [ Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true )]
        public int Newid
        {
            get{ return this._newid; }
            // OnPropertyChanged must see the old value, so it runs before the assignment, and
            // SetFieldChanged runs after it. A false return leaves the field and the change record
            // untouched.
            set{ if( OnPropertyChanged(CNNewid, this._newid, value) ){ this._newid = value; SetFieldChanged(CNNewid);} }
        }
        /// <summary>
        /// Newid
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// A string, not an int, so leading zeros or letters in the number are kept as given.
        /// </summary>
        private string _INSPECTED_RESULT_NO;
        /// <summary>
        /// 检验结果编号
        /// </summary>
        [ Entity("INSPECTED_RESULT_NO", 1, false )]
        public string INSPECTED_RESULT_NO
        {
            get{ return this._INSPECTED_RESULT_NO; }
            set{ if( OnPropertyChanged(CNINSPECTED_RESULT_NO, this._INSPECTED_RESULT_NO, value) ){ this._INSPECTED_RESULT_NO = value; SetFieldChanged(CNINSPECTED_RESULT_NO);} }
        }
        /// <summary>
        /// INSPECTED_RESULT_NO
        /// </summary>
        public const string CNINSPECTED_RESULT_NO = "INSPECTED_RESULT_NO";
        private string _HJALRIRIA_ID;
        /// <summary>
        /// 院区ID
        /// </summary>
        [ Entity("HJALRIRIA_ID", 2, false )]
        public string HJALRIRIA_ID
        {
            get{ return this._HJALRIRIA_ID; }
            set{ if( OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value) ){ this._HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID);} }
        }
        /// <summary>
        /// HJALRIRIA_ID
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        /// <summary>
        /// LAB_SNO, like INSPECTED_RESULT_NO, is stored as text with no format check here.
        /// </summary>
        private string _LAB_SNO;
        /// <summary>
        /// 申验号
        /// </summary>
        [ Entity("LAB_SNO", 3, false )]
        public string LAB_SNO
        {
            get{ return this._LAB_SNO; }
            set{ if( OnPropertyChanged(CNLAB_SNO, this._LAB_SNO, value) ){ this._LAB_SNO = value; SetFieldChanged(CNLAB_SNO);} }
        }
        /// <summary>
        /// LAB_SNO
        /// </summary>
        public const string CNLAB_SNO = "LAB_SNO";
        /// <summary>
        /// Nullable, so a row may lack a report time. The class does not compare REPORT_DATE with
        /// CHECK_DATE, so no order between them is enforced.
        /// </summary>
        private Nullable<System.DateTime> _REPORT_DATE;
        /// <summary>
        /// 报告时间
        /// </summary>
        [ Entity("REPORT_DATE", 4, false )]
        public Nullable<System.DateTime> REPORT_DATE
        {
            get{ return this._REPORT_DATE; }
            set{ if( OnPropertyChanged(CNREPORT_DATE, this._REPORT_DATE, value) ){ this._REPORT_DATE = value; SetFieldChanged(CNREPORT_DATE);} }
        }
        /// <summary>
        /// REPORT_DATE
        /// </summary>
        public const string CNREPORT_DATE = "REPORT_DATE";
        private Nullable<System.DateTime> _CHECK_DATE;
        /// <summary>
        /// 检测时间
        /// </summary>
        [ Entity("CHECK_DATE", 5, false )]
        public Nullable<System.DateTime> CHECK_DATE
        {
            get{ return this._CHECK_DATE; }
            set{ if( OnPropertyChanged(CNCHECK_DATE, this._CHECK_DATE, value) ){ this._CHECK_DATE = value; SetFieldChanged(CNCHECK_DATE);} }
        }
        /// <summary>
        /// CHECK_DATE
        /// </summary>
        public const string CNCHECK_DATE = "CHECK_DATE";
        /// <summary>
        /// The indicator and its English and Chinese item names are independent strings; nothing
        /// here keeps them consistent with one another.
        /// </summary>
        private string _INSPECTED_INDICATE;
        /// <summary>
        /// 检验指标
        /// </summary>
        [ Entity("INSPECTED_INDICATE", 6, false )]
        public string INSPECTED_INDICATE
        {
            get{ return this._INSPECTED_INDICATE; }
            set{ if( OnPropertyChanged(CNINSPECTED_INDICATE, this._INSPECTED_INDICATE, value) ){ this._INSPECTED_INDICATE = value; SetFieldChanged(CNINSPECTED_INDICATE);} }
        }
        /// <summary>
        /// INSPECTED_INDICATE
        /// </summary>
        public const string CNINSPECTED_INDICATE = "INSPECTED_INDICATE";
        private string _INSPECTED_ITEM_EN_NAME;
        /// <summary>
        /// 英文名
        /// </summary>
        [ Entity("INSPECTED_ITEM_EN_NAME", 7, false )]
        public string INSPECTED_ITEM_EN_NAME
        {
            get{ return this._INSPECTED_ITEM_EN_NAME; }
            set{ if( OnPropertyChanged(CNINSPECTED_ITEM_EN_NAME, this._INSPECTED_ITEM_EN_NAME, value) ){ this._INSPECTED_ITEM_EN_NAME = value; SetFieldChanged(CNINSPECTED_ITEM_EN_NAME);} }
        }
        /// <summary>
        /// INSPECTED_ITEM_EN_NAME
        /// </summary>
        public const string CNINSPECTED_ITEM_EN_NAME = "INSPECTED_ITEM_EN_NAME";
        /// <summary>
        /// The method is free text with no set of allowed values in this class.
        /// </summary>
        private string _METHOD;
        /// <summary>
        /// 检测方法
        /// </summary>
        [ Entity("METHOD", 8, false )]
        public string METHOD
        {
            get{ return this._METHOD; }
            set{ if( OnPropertyChanged(CNMETHOD, this._METHOD, value) ){ this._METHOD = value; SetFieldChanged(CNMETHOD);} }
        }
        /// <summary>
        /// METHOD
        /// </summary>
        public const string CNMETHOD = "METHOD";
        private string _INSPECTED_ITEM_CN_NAME;
        /// <summary>
        /// 中文名
        /// </summary>
        [ Entity("INSPECTED_ITEM_CN_NAME", 9, false )]
        public string INSPECTED_ITEM_CN_NAME
        {
            get{ return this._INSPECTED_ITEM_CN_NAME; }
            set{ if( OnPropertyChanged(CNINSPECTED_ITEM_CN_NAME, this._INSPECTED_ITEM_CN_NAME, value) ){ this._INSPECTED_ITEM_CN_NAME = value; SetFieldChanged(CNINSPECTED_ITEM_CN_NAME);} }
        }
        /// <summary>
        /// INSPECTED_ITEM_CN_NAME
        /// </summary>
        public const string CNINSPECTED_ITEM_CN_NAME = "INSPECTED_ITEM_CN_NAME";
        private string _INSPECTED_RESULT_DESC;
        /// <summary>
        /// 结果描述
        /// </summary>
        [ Entity("INSPECTED_RESULT_DESC", 10, false )]
        public string INSPECTED_RESULT_DESC
        {
            get{ return this._INSPECTED_RESULT_DESC; }
            set{ if( OnPropertyChanged(CNINSPECTED_RESULT_DESC, this._INSPECTED_RESULT_DESC, value) ){ this._INSPECTED_RESULT_DESC = value; SetFieldChanged(CNINSPECTED_RESULT_DESC);} }
        }
        /// <summary>
        /// INSPECTED_RESULT_DESC
        /// </summary>
        public const string CNINSPECTED_RESULT_DESC = "INSPECTED_RESULT_DESC";
        /// <summary>
        /// The result value is text, so any numeric comparison needs parsing first. Compared as
        /// strings, "10" sorts before "9" under ordinal comparison, because '1' is less than '9'.
        /// </summary>
        private string _INSPECTED_RESULT_VALUE;
        /// <summary>
        /// 结果值
        /// </summary>
        [ Entity("INSPECTED_RESULT_VALUE", 11, false )]
        public string INSPECTED_RESULT_VALUE
        {
            get{ return this._INSPECTED_RESULT_VALUE; }
            set{ if( OnPropertyChanged(CNINSPECTED_RESULT_VALUE, this._INSPECTED_RESULT_VALUE, value) ){ this._INSPECTED_RESULT_VALUE = value; SetFieldChanged(CNINSPECTED_RESULT_VALUE);} }
        }
        /// <summary>
        /// INSPECTED_RESULT_VALUE
        /// </summary>
        public const string CNINSPECTED_RESULT_VALUE = "INSPECTED_RESULT_VALUE";
        /// <summary>
        /// The unit is stored apart from the value and is not checked against it here.
        /// </summary>
        private string _INSPECTED_RESULT_UNIT;
        /// <summary>
        /// 结果单位
        /// </summary>
        [ Entity("INSPECTED_RESULT_UNIT", 12, false )]
        public string INSPECTED_RESULT_UNIT
        {
            get{ return this._INSPECTED_RESULT_UNIT; }
            set{ if( OnPropertyChanged(CNINSPECTED_RESULT_UNIT, this._INSPECTED_RESULT_UNIT, value) ){ this._INSPECTED_RESULT_UNIT = value; SetFieldChanged(CNINSPECTED_RESULT_UNIT);} }
        }
        /// <summary>
        /// INSPECTED_RESULT_UNIT
        /// </summary>
        public const string CNINSPECTED_RESULT_UNIT = "INSPECTED_RESULT_UNIT";
        /// <summary>
        /// LOINC is stored as a plain string; its format is not validated by this class.
        /// </summary>
        private string _LOINC;
        /// <summary>
        /// LOINC编码
        /// </summary>
        [ Entity("LOINC", 13, false )]
        public string LOINC
        {
            get{ return this._LOINC; }
            set{ if( OnPropertyChanged(CNLOINC, this._LOINC, value) ){ this._LOINC = value; SetFieldChanged(CNLOINC);} }
        }
        /// <summary>
        /// LOINC
        /// </summary>
        public const string CNLOINC = "LOINC";
        /// <summary>
        /// The reference range is also text. Nothing here parses it or compares
        /// INSPECTED_RESULT_VALUE against it.
        /// </summary>
        private string _REF_RANGE;
        /// <summary>
        /// 参考值
        /// </summary>
        [ Entity("REF_RANGE", 14, false )]
        public string REF_RANGE
        {
            get{ return this._REF_RANGE; }
            set{ if( OnPropertyChanged(CNREF_RANGE, this._REF_RANGE, value) ){ this._REF_RANGE = value; SetFieldChanged(CNREF_RANGE);} }
        }
        /// <summary>
        /// REF_RANGE
        /// </summary>
        public const string CNREF_RANGE = "REF_RANGE";
        /// <summary>
        /// UNIT_TYPE is a string with no fixed set of values enforced in this class.
        /// </summary>
        private string _UNIT_TYPE;
        /// <summary>
        /// 结果类型
        /// </summary>
        [ Entity("UNIT_TYPE", 15, false )]
        public string UNIT_TYPE
        {
            get{ return this._UNIT_TYPE; }
            set{ if( OnPropertyChanged(CNUNIT_TYPE, this._UNIT_TYPE, value) ){ this._UNIT_TYPE = value; SetFieldChanged(CNUNIT_TYPE);} }
        }
        /// <summary>
        /// UNIT_TYPE
        /// </summary>
        public const string CNUNIT_TYPE = "UNIT_TYPE";
        /// <summary>
        /// INSPECTED_RESULT sits beside INSPECTED_RESULT_VALUE and INSPECTED_RESULT_DESC as a
        /// separate column. The setters never derive one of these from another.
        /// </summary>
        private string _INSPECTED_RESULT;
        /// <summary>
        /// 结果
        /// </summary>
        [ Entity("INSPECTED_RESULT", 16, false )]
        public string INSPECTED_RESULT
        {
            get{ return this._INSPECTED_RESULT; }
            set{ if( OnPropertyChanged(CNINSPECTED_RESULT, this._INSPECTED_RESULT, value) ){ this._INSPECTED_RESULT = value; SetFieldChanged(CNINSPECTED_RESULT);} }
        }
        /// <summary>
        /// INSPECTED_RESULT
        /// </summary>
        public const string CNINSPECTED_RESULT = "INSPECTED_RESULT";
        /// <summary>
        /// YCTSSM is free text. No link to SFWJZ or the result columns is kept by this class.
        /// </summary>
        private string _YCTSSM;
        /// <summary>
        /// 异常阳性说明
        /// </summary>
        [ Entity("YCTSSM", 17, false )]
        public string YCTSSM
        {
            get{ return this._YCTSSM; }
            set{ if( OnPropertyChanged(CNYCTSSM, this._YCTSSM, value) ){ this._YCTSSM = value; SetFieldChanged(CNYCTSSM);} }
        }
        /// <summary>
        /// YCTSSM
        /// </summary>
        public const string CNYCTSSM = "YCTSSM";
        /// <summary>
        /// SFWJZ is a string rather than a bool, so any value passed in is stored as is; the class
        /// does not map it to true or false.
        /// </summary>
        private string _SFWJZ;
        /// <summary>
        /// 是否危急值
        /// </summary>
        [ Entity("SFWJZ", 18, false )]
        public string SFWJZ
        {
            get{ return this._SFWJZ; }
            set{ if( OnPropertyChanged(CNSFWJZ, this._SFWJZ, value) ){ this._SFWJZ = value; SetFieldChanged(CNSFWJZ);} }
        }
        /// <summary>
        /// SFWJZ
        /// </summary>
        public const string CNSFWJZ = "SFWJZ";
        /// <summary>
        /// Nullable int, so a row can have no sort number. Sorting with
        /// Comparer&lt;int?&gt;.Default puts null before any number; values 3, null and 1 in
        /// ascending order come out as null, 1, 3.
        /// </summary>
        private Nullable<int> _SORTING;
        /// <summary>
        /// 排序
        /// </summary>
        [ Entity("SORTING", 19, false )]
        public Nullable<int> SORTING
        {
            get{ return this._SORTING; }
            set{ if( OnPropertyChanged(CNSORTING, this._SORTING, value) ){ this._SORTING = value; SetFieldChanged(CNSORTING);} }
        }
        /// <summary>
        /// SORTING
        /// </summary>
        public const string CNSORTING = "SORTING";
        /// <summary>
        /// Also a nullable int; null means the row has no print group value, and grouping by it in
        /// .NET collects all null rows into a single group.
        /// </summary>
        private Nullable<int> _PRINT_GROUP;
        /// <summary>
        /// 打印分组
        /// </summary>
        [ Entity("PRINT_GROUP", 20, false )]
        public Nullable<int> PRINT_GROUP
        {
            get{ return this._PRINT_GROUP; }
            set{ if( OnPropertyChanged(CNPRINT_GROUP, this._PRINT_GROUP, value) ){ this._PRINT_GROUP = value; SetFieldChanged(CNPRINT_GROUP);} }
        }
        /// <summary>
        /// PRINT_GROUP
        /// </summary>
        public const string CNPRINT_GROUP = "PRINT_GROUP";
        /// <summary>
        /// Nullable creation time. Unlike the layout classes, this one has no SJSCSJ, MJ, XGBZ or
        /// reserved columns, so CREATE_TIME comes right before the push times at number 21.
        /// </summary>
        private Nullable<System.DateTime> _CREATE_TIME;
        /// <summary>
        /// 创建时间
        /// </summary>
        [ Entity("CREATE_TIME", 21, false )]
        public Nullable<System.DateTime> CREATE_TIME
        {
            get{ return this._CREATE_TIME; }
            set{ if( OnPropertyChanged(CNCREATE_TIME, this._CREATE_TIME, value) ){ this._CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME);} }
        }
        /// <summary>
        /// CREATE_TIME
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        /// <summary>
        /// Non-nullable with a true Entity flag, as for Newid and PUSH_DATE; every other column has
        /// false. Left unassigned it is DateTime.MinValue, not null.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// 推送时间
        /// </summary>
        [ Entity("PUSH_TIME", 22, true )]
        public DateTime PUSH_TIME
        {
            get{ return this._PUSH_TIME; }
            set{ if( OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value) ){ this._PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME);} }
        }
        /// <summary>
        /// PUSH_TIME
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        private DateTime _PUSH_DATE;
        /// <summary>
        /// 推送时间(只到天)
        /// </summary>
        [ Entity("PUSH_DATE", 23, true )]
        public DateTime PUSH_DATE
        {
            get{ return this._PUSH_DATE; }
            // The setter keeps the whole DateTime, time of day included; no truncation to the date
            // happens in this class.
            set{ if( OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value) ){ this._PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE);} }
        }
        /// <summary>
        /// PUSH_DATE
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";

    }
}
