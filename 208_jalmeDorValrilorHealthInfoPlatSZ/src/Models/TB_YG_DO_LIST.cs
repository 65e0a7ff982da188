/*
 * Holds one outpatient procedure row as an EntityBase subclass, built the same way as
 * TB_YG_DIAG_LIST. It has private backing fields, properties tagged with an Entity attribute
 * carrying a name and a position number, and CN string constants used as keys. Each setter writes
 * its field and calls SetFieldChanged only when OnPropertyChanged accepts the old and new value,
 * so the base class learns which columns were assigned. The class holds no further logic; callers
 * fill it property by property and hand it to EntityBase-based code.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 门诊处置记录
    /// </summary>
    public class TB_YG_DO_LIST : EntityBase
    {
        #region Model
        /// <summary>
        /// With an empty constructor, these fields start at type defaults: null for strings and
        /// nullable types, 0 for _newid and DateTime.MinValue for the push fields. Only the setters
        /// mark changes.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        /// <summary>
        /// Because ANTI_CID sits at position 2, CASEID and VID here take positions 4 and 5, not the
        /// 2 and 3 they have in TB_YG_DIAG_LIST. Position numbers belong to each class separately.
        /// </summary>
        private string _ANTI_CID;
        /// <summary>
        /// Held as a string, so two-digit codes such as 01 keep their leading zero. The setter does
        /// no range check, so any string, including null, is stored if OnPropertyChanged allows it.
        /// </summary>
        private string _DTYPE;
        private string _CASEID;
        private int? _VID;
        private string _DCODE;
        /// <summary>
        /// Both times are nullable and set independently. No setter compares DOBEGINTIME with
        /// DOOVERTIME, so each is stored exactly as assigned.
        /// </summary>
        private DateTime? _DOBEGINTIME;
        private DateTime? _DOOVERTIME;
        private string _DO_CODE;
        private string _INF_ID;
        private string _HOSPT_NAME;
        private DateTime? _GROUPTIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Non-nullable, so an unset PUSH_TIME or PUSH_DATE reads back as DateTime.MinValue rather
        /// than null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        #endregion Model

        #region 构造
        /// <summary>
        /// Nothing is initialised here; every property keeps its backing-field default until
        /// assigned.
        /// </summary>
        public TB_YG_DO_LIST()
        {
        }
        #endregion 构造
        #region 属性

        #region Model
        /// <summary>
        /// Position numbers run from 0 to 19 in declaration order without gaps. The third argument
        /// is true only on Newid, PUSH_TIME and PUSH_DATE, and only Newid is marked IsPrimaryKey
        /// and IsIdentity.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // Every setter below follows this order: OnPropertyChanged is asked first, and on true
            // the field is written before SetFieldChanged, so the marked column already holds the
            // new value. On false, neither the field nor the change mark is touched.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
            get { return _newid; }
        }
        /// <summary>
        /// 医院代码
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            set { if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) { _YLJGDM = value; SetFieldChanged(CNYLJGDM); } }
            get { return _YLJGDM; }
        }
        /// <summary>
        /// 平台内部编码
        /// </summary>
        [Entity("ANTI_CID", 2, false)]
        public string ANTI_CID
        {
            set { if (OnPropertyChanged(CNANTI_CID, _ANTI_CID, value)) { _ANTI_CID = value; SetFieldChanged(CNANTI_CID); } }
            get { return _ANTI_CID; }
        }
        /// <summary>
        /// 类型：01-注射（医保编码：4），06-输液治疗（医保编码：7），07-诊断性操作（医保编码：8），08-治疗性操作（医保编码：9）09-临床诊疗项目（医保编码：10）
        /// </summary>
        [Entity("DTYPE", 3, false)]
        public string DTYPE
        {
            // Example: setting DTYPE to "06" on a new instance passes null and "06". If
            // OnPropertyChanged returns false, DTYPE stays null and is not marked.
            set { if (OnPropertyChanged(CNDTYPE, _DTYPE, value)) { _DTYPE = value; SetFieldChanged(CNDTYPE); } }
            get { return _DTYPE; }
        }
        /// <summary>
        /// 门诊病历净 ID
        /// </summary>
        [Entity("CASEID", 4, false)]
        public string CASEID
        {
            set { if (OnPropertyChanged(CNCASEID, _CASEID, value)) { _CASEID = value; SetFieldChanged(CNCASEID); } }
            get { return _CASEID; }
        }
        /// <summary>
        /// 门诊流水号
        /// </summary>
        [Entity("VID", 5, false)]
        public int? VID
        {
            set { if (OnPropertyChanged(CNVID, _VID, value)) { _VID = value; SetFieldChanged(CNVID); } }
            get { return _VID; }
        }
        /// <summary>
        /// 各医院医嘱代码
        /// </summary>
        [Entity("DCODE", 6, false)]
        public string DCODE
        {
            set { if (OnPropertyChanged(CNDCODE, _DCODE, value)) { _DCODE = value; SetFieldChanged(CNDCODE); } }
            get { return _DCODE; }
        }
        /// <summary>
        /// 注射时间
        /// </summary>
        [Entity("DOBEGINTIME", 7, false)]
        public DateTime? DOBEGINTIME
        {
            // Assigning null to a time that holds a date passes the date as the old value and null
            // as the new one, through the same check.
            set { if (OnPropertyChanged(CNDOBEGINTIME, _DOBEGINTIME, value)) { _DOBEGINTIME = value; SetFieldChanged(CNDOBEGINTIME); } }
            get { return _DOBEGINTIME; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        [Entity("DOOVERTIME", 8, false)]
        public DateTime? DOOVERTIME
        {
            set { if (OnPropertyChanged(CNDOOVERTIME, _DOOVERTIME, value)) { _DOOVERTIME = value; SetFieldChanged(CNDOOVERTIME); } }
            get { return _DOOVERTIME; }
        }
        /// <summary>
        /// 开立医嘱编号（关联医嘱项唯一标识）
        /// </summary>
        [Entity("DO_CODE", 9, false)]
        public string DO_CODE
        {
            set { if (OnPropertyChanged(CNDO_CODE, _DO_CODE, value)) { _DO_CODE = value; SetFieldChanged(CNDO_CODE); } }
            get { return _DO_CODE; }
        }
        /// <summary>
        /// 医嘱执行人工号
        /// </summary>
        [Entity("INF_ID", 10, false)]
        public string INF_ID
        {
            set { if (OnPropertyChanged(CNINF_ID, _INF_ID, value)) { _INF_ID = value; SetFieldChanged(CNINF_ID); } }
            get { return _INF_ID; }
        }
        /// <summary>
        /// HOSPT_NAME
        /// </summary>
        [Entity("HOSPT_NAME", 11, false)]
        public string HOSPT_NAME
        {
            set { if (OnPropertyChanged(CNHOSPT_NAME, _HOSPT_NAME, value)) { _HOSPT_NAME = value; SetFieldChanged(CNHOSPT_NAME); } }
            get { return _HOSPT_NAME; }
        }
        /// <summary>
        /// GROUPTIME
        /// </summary>
        [Entity("GROUPTIME", 12, false)]
        public DateTime? GROUPTIME
        {
            set { if (OnPropertyChanged(CNGROUPTIME, _GROUPTIME, value)) { _GROUPTIME = value; SetFieldChanged(CNGROUPTIME); } }
            get { return _GROUPTIME; }
        }
        /// <summary>
        /// SJSCSJ
        /// </summary>
        [Entity("SJSCSJ", 13, false)]
        public DateTime? SJSCSJ
        {
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
            get { return _SJSCSJ; }
        }
        /// <summary>
        /// MJ
        /// </summary>
        [Entity("MJ", 14, false)]
        public string MJ
        {
            set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } }
            get { return _MJ; }
        }
        /// <summary>
        /// 修改标识
        /// </summary>
        [Entity("XGBZ", 15, false)]
        public string XGBZ
        {
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
            get { return _XGBZ; }
        }
        /// <summary>
        /// YLYL1 and YLYL2 carry no summary; they are plain strings at positions 16 and 17 and are
        /// tracked like every other column.
        /// </summary>
        [Entity("YLYL1", 16, false)]
        public string YLYL1
        {
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
            get { return _YLYL1; }
        }
        [Entity("YLYL2", 17, false)]
        public string YLYL2
        {
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
            get { return _YLYL2; }
        }
        /// <summary>
        /// 入队列时间
        /// </summary>
        [Entity("PUSH_TIME", 18, true)]
        public DateTime PUSH_TIME
        {
            // On the first assignment, OnPropertyChanged sees DateTime.MinValue as the old
            // PUSH_TIME, not null.
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
            get { return _PUSH_TIME; }
        }
        /// <summary>
        /// 入队列日期
        /// </summary>
        [Entity("PUSH_DATE", 19, true)]
        public DateTime PUSH_DATE
        {
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
            get { return _PUSH_DATE; }
        }
        #endregion Model


        #region 字段名称常量
        /// <summary>
        /// Each CN constant repeats the first Entity argument of its property and is the key that
        /// setter passes to OnPropertyChanged and SetFieldChanged. Both must change together for
        /// the tracked name to match the attribute.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 医院代码
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>
        /// 平台内部编码
        /// </summary>
        public const string CNANTI_CID = "ANTI_CID";
        /// <summary>
        /// 类型：01-注射（医保编码：4），06-输液治疗（医保编码：7），07-诊断性操作（医保编码：8），08-治疗性操作（医保编码：9）09-临床诊疗项目（医保编码：10）
        /// </summary>
        public const string CNDTYPE = "DTYPE";
        /// <summary>
        /// 门诊病历净 ID
        /// </summary>
        public const string CNCASEID = "CASEID";
        /// <summary>
        /// 门诊流水号
        /// </summary>
        public const string CNVID = "VID";
        /// <summary>
        /// 各医院医嘱代码
        /// </summary>
        public const string CNDCODE = "DCODE";
        /// <summary>
        /// 注射时间
        /// </summary>
        public const string CNDOBEGINTIME = "DOBEGINTIME";
        /// <summary>
        /// 结束时间
        /// </summary>
        public const string CNDOOVERTIME = "DOOVERTIME";
        /// <summary>
        /// 开立医嘱编号（关联医嘱项唯一标识）
        /// </summary>
        public const string CNDO_CODE = "DO_CODE";
        /// <summary>
        /// 医嘱执行人工号
        /// </summary>
        public const string CNINF_ID = "INF_ID";
        /// <summary>
        /// HOSPT_NAME
        /// </summary>
        public const string CNHOSPT_NAME = "HOSPT_NAME";
        /// <summary>
        /// GROUPTIME
        /// </summary>
        public const string CNGROUPTIME = "GROUPTIME";
        /// <summary>
        /// SJSCSJ
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// MJ
        /// </summary>
        public const string CNMJ = "MJ";
        /// <summary>
        /// 修改标识
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// No summary on these two; their text matches the attribute names on YLYL1 and YLYL2, like
        /// every other constant.
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// 入队列时间
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// 入队列日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion 字段名称常量
        #endregion 属性
    }
}
