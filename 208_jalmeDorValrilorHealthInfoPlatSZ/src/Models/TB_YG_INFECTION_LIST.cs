/*
 * Models one table row as an EntityBase subclass with 37 columns, each built the same way: a
 * public string constant holding the column name, a private backing field, and a property whose
 * Entity attribute repeats that name and gives a position. Every setter hands the constant, the
 * current value and the incoming value to the inherited OnPropertyChanged, and stops if it returns
 * false. Otherwise it stores the value and then reports the column through SetFieldChanged with
 * the same constant. Outside code can use the constants to name columns instead of repeating
 * string literals, so a constant, its property and its attribute name must stay identical.
 */
using System;
using SelvaZa.DbCore.Entitys;


namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    ///医院感染病例个案表
    /// </summary>
    public class TB_YG_INFECTION_LIST : EntityBase
    {
        /// <summary>
        ///自增键
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// An int field defaults to 0, so a new instance reads Newid as 0 until it is set. Only
        /// this column is marked IsPrimaryKey and IsIdentity. Its attribute's third argument is
        /// true, and only PUSH_TIME and PUSH_DATE share that; every other column passes false.
        /// </summary>
        private int _newid;
        /// <summary>
        ///自增键
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The old value is read before the assignment below. Assigning first would hand
                // OnPropertyChanged the new value twice, so it could not compare them. A false
                // result leaves both the field and the change record untouched.
                if (!OnPropertyChanged(CNNewid, _newid, value))
                    return;
                _newid = value;
                 // SetFieldChanged runs only after a successful assignment and takes the same
                 // constant as the check, so the column reported as changed is always the one that
                 // was just written.
                 this.SetFieldChanged(CNNewid);
            }
        }//Newid


        /// <summary>
        ///医院机构代码
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>
        /// Reference-typed fields such as this string start as null, so an unset column reads null,
        /// not an empty string.
        /// </summary>
        private string _YLJGDM;
        /// <summary>
        ///医院机构代码
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                // The setters pass values straight through: no trimming, length check or format
                // check is done here, so an empty string or null is stored as given.
                if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value))
                    return;
                _YLJGDM = value;
                 this.SetFieldChanged(CNYLJGDM);
            }
        }//YLJGDM


        /// <summary>
        ///感染编号
        /// </summary>
        public const string CNINF_ID = "INF_ID";
        private string _INF_ID;
        /// <summary>
        ///感染编号
        /// </summary>
        [Entity("INF_ID", 2, false)]
        public string INF_ID
        {
            get { return _INF_ID; }
            set
            {
                // The pattern is identical for every string column, so a change to how one setter
                // behaves has to be repeated in all of them to keep the class consistent.
                if (!OnPropertyChanged(CNINF_ID, _INF_ID, value))
                    return;
                _INF_ID = value;
                 this.SetFieldChanged(CNINF_ID);
            }
        }//INF_ID


        /// <summary>
        ///病案号
        /// </summary>
        public const string CNCASEID = "CASEID";
        private string _CASEID;
        /// <summary>
        ///病案号
        /// </summary>
        [Entity("CASEID", 3, false)]
        public string CASEID
        {
            get { return _CASEID; }
            set
            {
                if (!OnPropertyChanged(CNCASEID, _CASEID, value))
                    return;
                _CASEID = value;
                 this.SetFieldChanged(CNCASEID);
            }
        }//CASEID


        /// <summary>
        /// VID is the only nullable integer column. Its constant, property name and attribute
        /// column name are all the same text, as for every column in the class.
        /// </summary>
        public const string CNVID = "VID";
        /// <summary>
        /// The field starts as null, so a new row has no VID until one is assigned.
        /// </summary>
        private int? _VID;
        /// <summary>
        /// Position 4 sits between CASEID at 3 and INF_PART at 5. Positions follow declaration
        /// order from 0 to 36 with no gaps or repeats, so keeping that sequence means renumbering
        /// every later attribute when a column is inserted.
        /// </summary>
        [Entity("VID", 4, false)]
        public int? VID
        {
            get { return _VID; }
            set
            {
                if (!OnPropertyChanged(CNVID, _VID, value))
                    return;
                _VID = value;
                 this.SetFieldChanged(CNVID);
            }
        }//VID


        /// <summary>
        ///感染部位
        /// </summary>
        public const string CNINF_PART = "INF_PART";
        private string _INF_PART;
        /// <summary>
        ///感染部位
        /// </summary>
        [Entity("INF_PART", 5, false)]
        public string INF_PART
        {
            get { return _INF_PART; }
            set
            {
                if (!OnPropertyChanged(CNINF_PART, _INF_PART, value))
                    return;
                _INF_PART = value;
                 this.SetFieldChanged(CNINF_PART);
            }
        }//INF_PART


        /// <summary>
        ///感染日期
        /// </summary>
        public const string CNINF_TIME = "INF_TIME";
        /// <summary>
        /// This and the other DateTime? fields start as null, so a date that was never set is null,
        /// not a sentinel date.
        /// </summary>
        private DateTime? _INF_TIME;
        /// <summary>
        ///感染日期
        /// </summary>
        [Entity("INF_TIME", 6, false)]
        public DateTime? INF_TIME
        {
            get { return _INF_TIME; }
            set
            {
                // The nullable value goes to OnPropertyChanged as is, so a change from null to a
                // date, or from a date back to null, goes through the same check as any other
                // change.
                if (!OnPropertyChanged(CNINF_TIME, _INF_TIME, value))
                    return;
                _INF_TIME = value;
                 this.SetFieldChanged(CNINF_TIME);
            }
        }//INF_TIME


        /// <summary>
        ///是否预检到医院感染
        /// </summary>
        public const string CNINF_BEC_TYPE = "INF_BEC_TYPE";
        private string _INF_BEC_TYPE;
        /// <summary>
        ///是否预检到医院感染
        /// </summary>
        [Entity("INF_BEC_TYPE", 7, false)]
        public string INF_BEC_TYPE
        {
            get { return _INF_BEC_TYPE; }
            set
            {
                if (!OnPropertyChanged(CNINF_BEC_TYPE, _INF_BEC_TYPE, value))
                    return;
                _INF_BEC_TYPE = value;
                 this.SetFieldChanged(CNINF_BEC_TYPE);
            }
        }//INF_BEC_TYPE


        /// <summary>
        /// The constant's text matches the property name and the column name given in the attribute
        /// below.
        /// </summary>
        public const string CNINF_OPER_PART = "INF_OPER_PART";
        private string _INF_OPER_PART;
        /// <summary>
        /// The attribute passes false as its third argument and sets no key flags, like most
        /// columns.
        /// </summary>
        [Entity("INF_OPER_PART", 8, false)]
        public string INF_OPER_PART
        {
            get { return _INF_OPER_PART; }
            set
            {
                // Same guard-then-assign order as every setter: the check sees the field before it
                // is overwritten.
                if (!OnPropertyChanged(CNINF_OPER_PART, _INF_OPER_PART, value))
                    return;
                _INF_OPER_PART = value;
                 this.SetFieldChanged(CNINF_OPER_PART);
            }
        }//INF_OPER_PART


        /// <summary>
        ///有无手术
        /// </summary>
        public const string CNINF_OC = "INF_OC";
        private string _INF_OC;
        /// <summary>
        ///有无手术
        /// </summary>
        [Entity("INF_OC", 9, false)]
        public string INF_OC
        {
            get { return _INF_OC; }
            set
            {
                if (!OnPropertyChanged(CNINF_OC, _INF_OC, value))
                    return;
                _INF_OC = value;
                 this.SetFieldChanged(CNINF_OC);
            }
        }//INF_OC


        /// <summary>
        ///手术时间
        /// </summary>
        public const string CNINF_OC_TIME = "INF_OC_TIME";
        /// <summary>
        /// Nullable like the other optional dates. No setter in the class checks one column against
        /// another, so this can be set whether or not INF_OC has a value.
        /// </summary>
        private DateTime? _INF_OC_TIME;
        /// <summary>
        ///手术时间
        /// </summary>
        [Entity("INF_OC_TIME", 10, false)]
        public DateTime? INF_OC_TIME
        {
            get { return _INF_OC_TIME; }
            set
            {
                // The old and new nullable dates are passed as they are, and SetFieldChanged
                // follows only when the check allows the write.
                if (!OnPropertyChanged(CNINF_OC_TIME, _INF_OC_TIME, value))
                    return;
                _INF_OC_TIME = value;
                 this.SetFieldChanged(CNINF_OC_TIME);
            }
        }//INF_OC_TIME


        /// <summary>
        ///医院感染类型
        /// </summary>
        public const string CNINF_TYPE = "INF_TYPE";
        private string _INF_TYPE;
        /// <summary>
        ///医院感染类型
        /// </summary>
        [Entity("INF_TYPE", 11, false)]
        public string INF_TYPE
        {
            get { return _INF_TYPE; }
            set
            {
                if (!OnPropertyChanged(CNINF_TYPE, _INF_TYPE, value))
                    return;
                _INF_TYPE = value;
                 this.SetFieldChanged(CNINF_TYPE);
            }
        }//INF_TYPE


        /// <summary>
        ///发生医院感染病例科室
        /// </summary>
        public const string CNINF_DEPT = "INF_DEPT";
        private string _INF_DEPT;
        /// <summary>
        ///发生医院感染病例科室
        /// </summary>
        [Entity("INF_DEPT", 12, false)]
        public string INF_DEPT
        {
            get { return _INF_DEPT; }
            set
            {
                if (!OnPropertyChanged(CNINF_DEPT, _INF_DEPT, value))
                    return;
                _INF_DEPT = value;
                 this.SetFieldChanged(CNINF_DEPT);
            }
        }//INF_DEPT


        /// <summary>
        ///警示漏报时间
        /// </summary>
        public const string CNWARN_TIME = "WARN_TIME";
        /// <summary>
        /// WARN_TIME, DOCREPORT_TIME and CONFIRMER_TIME are separate nullable fields. Nothing here
        /// enforces any order among them, so any combination of set and unset values can be stored.
        /// </summary>
        private DateTime? _WARN_TIME;
        /// <summary>
        ///警示漏报时间
        /// </summary>
        [Entity("WARN_TIME", 13, false)]
        public DateTime? WARN_TIME
        {
            get { return _WARN_TIME; }
            set
            {
                if (!OnPropertyChanged(CNWARN_TIME, _WARN_TIME, value))
                    return;
                _WARN_TIME = value;
                 this.SetFieldChanged(CNWARN_TIME);
            }
        }//WARN_TIME


        /// <summary>
        ///医生报告时间
        /// </summary>
        public const string CNDOCREPORT_TIME = "DOCREPORT_TIME";
        private DateTime? _DOCREPORT_TIME;
        /// <summary>
        ///医生报告时间
        /// </summary>
        [Entity("DOCREPORT_TIME", 14, false)]
        public DateTime? DOCREPORT_TIME
        {
            get { return _DOCREPORT_TIME; }
            set
            {
                if (!OnPropertyChanged(CNDOCREPORT_TIME, _DOCREPORT_TIME, value))
                    return;
                _DOCREPORT_TIME = value;
                 this.SetFieldChanged(CNDOCREPORT_TIME);
            }
        }//DOCREPORT_TIME


        /// <summary>
        ///医生确认感染时间
        /// </summary>
        public const string CNCONFIRMER_TIME = "CONFIRMER_TIME";
        private DateTime? _CONFIRMER_TIME;
        /// <summary>
        ///医生确认感染时间
        /// </summary>
        [Entity("CONFIRMER_TIME", 15, false)]
        public DateTime? CONFIRMER_TIME
        {
            get { return _CONFIRMER_TIME; }
            set
            {
                // Same gate as the other columns: if OnPropertyChanged returns false, this date
                // and the change record both stay as they were.
                if (!OnPropertyChanged(CNCONFIRMER_TIME, _CONFIRMER_TIME, value))
                    return;
                _CONFIRMER_TIME = value;
                 this.SetFieldChanged(CNCONFIRMER_TIME);
            }
        }//CONFIRMER_TIME


        /// <summary>
        ///报告医生
        /// </summary>
        public const string CNINF_REPORT = "INF_REPORT";
        private string _INF_REPORT;
        /// <summary>
        ///报告医生
        /// </summary>
        [Entity("INF_REPORT", 16, false)]
        public string INF_REPORT
        {
            get { return _INF_REPORT; }
            set
            {
                if (!OnPropertyChanged(CNINF_REPORT, _INF_REPORT, value))
                    return;
                _INF_REPORT = value;
                 this.SetFieldChanged(CNINF_REPORT);
            }
        }//INF_REPORT


        /// <summary>
        /// The constant's value is the same text as the property name and the attribute's column
        /// name.
        /// </summary>
        public const string CNHOSPT_NAME = "HOSPT_NAME";
        private string _HOSPT_NAME;
        /// <summary>
        /// Position 17 follows INF_REPORT at 16 and comes before INF_RELATIONSHIP at 18.
        /// </summary>
        [Entity("HOSPT_NAME", 17, false)]
        public string HOSPT_NAME
        {
            get { return _HOSPT_NAME; }
            set
            {
                if (!OnPropertyChanged(CNHOSPT_NAME, _HOSPT_NAME, value))
                    return;
                _HOSPT_NAME = value;
                 this.SetFieldChanged(CNHOSPT_NAME);
            }
        }//HOSPT_NAME


        /// <summary>
        ///与医院关系
        /// </summary>
        public const string CNINF_RELATIONSHIP = "INF_RELATIONSHIP";
        private string _INF_RELATIONSHIP;
        /// <summary>
        ///与医院关系
        /// </summary>
        [Entity("INF_RELATIONSHIP", 18, false)]
        public string INF_RELATIONSHIP
        {
            get { return _INF_RELATIONSHIP; }
            set
            {
                if (!OnPropertyChanged(CNINF_RELATIONSHIP, _INF_RELATIONSHIP, value))
                    return;
                _INF_RELATIONSHIP = value;
                 this.SetFieldChanged(CNINF_RELATIONSHIP);
            }
        }//INF_RELATIONSHIP


        /// <summary>
        ///样本标本
        /// </summary>
        public const string CNINF_SPECIMEN = "INF_SPECIMEN";
        private string _INF_SPECIMEN;
        /// <summary>
        ///样本标本
        /// </summary>
        [Entity("INF_SPECIMEN", 19, false)]
        public string INF_SPECIMEN
        {
            get { return _INF_SPECIMEN; }
            set
            {
                if (!OnPropertyChanged(CNINF_SPECIMEN, _INF_SPECIMEN, value))
                    return;
                _INF_SPECIMEN = value;
                 this.SetFieldChanged(CNINF_SPECIMEN);
            }
        }//INF_SPECIMEN


        /// <summary>
        ///感染病原
        /// </summary>
        public const string CNINF_BACTERIA = "INF_BACTERIA";
        private string _INF_BACTERIA;
        /// <summary>
        ///感染病原
        /// </summary>
        [Entity("INF_BACTERIA", 20, false)]
        public string INF_BACTERIA
        {
            get { return _INF_BACTERIA; }
            set
            {
                if (!OnPropertyChanged(CNINF_BACTERIA, _INF_BACTERIA, value))
                    return;
                _INF_BACTERIA = value;
                 this.SetFieldChanged(CNINF_BACTERIA);
            }
        }//INF_BACTERIA


        /// <summary>
        /// Same pattern as the other string columns: a constant, a backing field that starts as
        /// null, and a guarded setter.
        /// </summary>
        public const string CNINF_FOCUS = "INF_FOCUS";
        private string _INF_FOCUS;
        /// <summary>
        /// Position 21 lies between INF_BACTERIA at 20 and INF_DRUG at 22.
        /// </summary>
        [Entity("INF_FOCUS", 21, false)]
        public string INF_FOCUS
        {
            get { return _INF_FOCUS; }
            set
            {
                if (!OnPropertyChanged(CNINF_FOCUS, _INF_FOCUS, value))
                    return;
                _INF_FOCUS = value;
                 this.SetFieldChanged(CNINF_FOCUS);
            }
        }//INF_FOCUS


        /// <summary>
        ///治疗抗菌药物
        /// </summary>
        public const string CNINF_DRUG = "INF_DRUG";
        private string _INF_DRUG;
        /// <summary>
        ///治疗抗菌药物
        /// </summary>
        [Entity("INF_DRUG", 22, false)]
        public string INF_DRUG
        {
            get { return _INF_DRUG; }
            set
            {
                if (!OnPropertyChanged(CNINF_DRUG, _INF_DRUG, value))
                    return;
                _INF_DRUG = value;
                 this.SetFieldChanged(CNINF_DRUG);
            }
        }//INF_DRUG


        /// <summary>
        ///抗菌药物指征
        /// </summary>
        public const string CNINF_REASON = "INF_REASON";
        private string _INF_REASON;
        /// <summary>
        ///抗菌药物指征
        /// </summary>
        [Entity("INF_REASON", 23, false)]
        public string INF_REASON
        {
            get { return _INF_REASON; }
            set
            {
                if (!OnPropertyChanged(CNINF_REASON, _INF_REASON, value))
                    return;
                _INF_REASON = value;
                 this.SetFieldChanged(CNINF_REASON);
            }
        }//INF_REASON


        /// <summary>
        ///备注
        /// </summary>
        public const string CNINF_NOTE = "INF_NOTE";
        private string _INF_NOTE;
        /// <summary>
        ///备注
        /// </summary>
        [Entity("INF_NOTE", 24, false)]
        public string INF_NOTE
        {
            get { return _INF_NOTE; }
            set
            {
                if (!OnPropertyChanged(CNINF_NOTE, _INF_NOTE, value))
                    return;
                _INF_NOTE = value;
                 this.SetFieldChanged(CNINF_NOTE);
            }
        }//INF_NOTE


        /// <summary>
        ///传染组ID
        /// </summary>
        public const string CNINF_GROUPID = "INF_GROUPID";
        private string _INF_GROUPID;
        /// <summary>
        ///传染组ID
        /// </summary>
        [Entity("INF_GROUPID", 25, false)]
        public string INF_GROUPID
        {
            get { return _INF_GROUPID; }
            set
            {
                if (!OnPropertyChanged(CNINF_GROUPID, _INF_GROUPID, value))
                    return;
                _INF_GROUPID = value;
                 this.SetFieldChanged(CNINF_GROUPID);
            }
        }//INF_GROUPID


        /// <summary>
        /// The constant, property and column name all match, and the attribute's third argument is
        /// false.
        /// </summary>
        public const string CNINF_FACTOR = "INF_FACTOR";
        private string _INF_FACTOR;
        /// <summary>
        /// Position 26 lies between INF_GROUPID at 25 and INF_DOCTOR at 27.
        /// </summary>
        [Entity("INF_FACTOR", 26, false)]
        public string INF_FACTOR
        {
            get { return _INF_FACTOR; }
            set
            {
                if (!OnPropertyChanged(CNINF_FACTOR, _INF_FACTOR, value))
                    return;
                _INF_FACTOR = value;
                 this.SetFieldChanged(CNINF_FACTOR);
            }
        }//INF_FACTOR


        /// <summary>
        ///处置医生
        /// </summary>
        public const string CNINF_DOCTOR = "INF_DOCTOR";
        private string _INF_DOCTOR;
        /// <summary>
        ///处置医生
        /// </summary>
        [Entity("INF_DOCTOR", 27, false)]
        public string INF_DOCTOR
        {
            get { return _INF_DOCTOR; }
            set
            {
                if (!OnPropertyChanged(CNINF_DOCTOR, _INF_DOCTOR, value))
                    return;
                _INF_DOCTOR = value;
                 this.SetFieldChanged(CNINF_DOCTOR);
            }
        }//INF_DOCTOR


        /// <summary>
        ///医生确认
        /// </summary>
        public const string CNINF_CONFIRMER = "INF_CONFIRMER";
        private string _INF_CONFIRMER;
        /// <summary>
        ///医生确认
        /// </summary>
        [Entity("INF_CONFIRMER", 28, false)]
        public string INF_CONFIRMER
        {
            get { return _INF_CONFIRMER; }
            set
            {
                if (!OnPropertyChanged(CNINF_CONFIRMER, _INF_CONFIRMER, value))
                    return;
                _INF_CONFIRMER = value;
                 this.SetFieldChanged(CNINF_CONFIRMER);
            }
        }//INF_CONFIRMER


        /// <summary>
        ///分组时间
        /// </summary>
        public const string CNGROUPTIME = "GROUPTIME";
        /// <summary>
        /// Nullable like the other optional dates, and stored independently of INF_GROUPID; neither
        /// setter reads the other.
        /// </summary>
        private DateTime? _GROUPTIME;
        /// <summary>
        ///分组时间
        /// </summary>
        [Entity("GROUPTIME", 29, false)]
        public DateTime? GROUPTIME
        {
            get { return _GROUPTIME; }
            set
            {
                if (!OnPropertyChanged(CNGROUPTIME, _GROUPTIME, value))
                    return;
                _GROUPTIME = value;
                 this.SetFieldChanged(CNGROUPTIME);
            }
        }//GROUPTIME


        /// <summary>
        ///数据生成时间
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// Also nullable, and not filled in by the class itself: it stays null unless something
        /// assigns it.
        /// </summary>
        private DateTime? _SJSCSJ;
        /// <summary>
        ///数据生成时间
        /// </summary>
        [Entity("SJSCSJ", 30, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
                    return;
                _SJSCSJ = value;
                 this.SetFieldChanged(CNSJSCSJ);
            }
        }//SJSCSJ


        /// <summary>
        /// The constant's text equals the property name and the attribute's column name, as for all
        /// columns.
        /// </summary>
        public const string CNMJ = "MJ";
        private string _MJ;
        /// <summary>
        /// Position 31 lies between SJSCSJ at 30 and XGBZ at 32.
        /// </summary>
        [Entity("MJ", 31, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (!OnPropertyChanged(CNMJ, _MJ, value))
                    return;
                _MJ = value;
                 this.SetFieldChanged(CNMJ);
            }
        }//MJ


        /// <summary>
        ///修改标志
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        private string _XGBZ;
        /// <summary>
        ///修改标志
        /// </summary>
        [Entity("XGBZ", 32, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                // Any string is accepted here; the class does not restrict this column to a fixed
                // set of values.
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value))
                    return;
                _XGBZ = value;
                 this.SetFieldChanged(CNXGBZ);
            }
        }//XGBZ


        /// <summary>
        ///备用字段1
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        /// YLYL1 and YLYL2 follow the same pattern as every other string column and get no special
        /// handling.
        /// </summary>
        private string _YLYL1;
        /// <summary>
        ///备用字段1
        /// </summary>
        [Entity("YLYL1", 33, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value))
                    return;
                _YLYL1 = value;
                 this.SetFieldChanged(CNYLYL1);
            }
        }//YLYL1


        /// <summary>
        ///备用字段2
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        private string _YLYL2;
        /// <summary>
        ///备用字段2
        /// </summary>
        [Entity("YLYL2", 34, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value))
                    return;
                _YLYL2 = value;
                 this.SetFieldChanged(CNYLYL2);
            }
        }//YLYL2


        /// <summary>
        ///报告时间
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// Unlike the optional dates, this field is a plain DateTime, so an unset instance holds
        /// DateTime.MinValue instead of null. The attribute's third argument is true here, as it is
        /// for PUSH_DATE and Newid.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        ///报告时间
        /// </summary>
        [Entity("PUSH_TIME", 35, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // Because the type cannot be null, clearing this column is impossible; the nearest
                // reset is assigning DateTime.MinValue, which goes through the same check.
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
                    return;
                _PUSH_TIME = value;
                 this.SetFieldChanged(CNPUSH_TIME);
            }
        }//PUSH_TIME


        /// <summary>
        ///报告日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// Also a non-nullable DateTime starting at DateTime.MinValue. Nothing in the class keeps
        /// it equal to the date part of PUSH_TIME, so each is stored exactly as given.
        /// </summary>
        private DateTime _PUSH_DATE;
        /// <summary>
        ///报告日期
        /// </summary>
        [Entity("PUSH_DATE", 36, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // Unchanged or repeated values go through OnPropertyChanged like any other;
                // whether they are written depends only on its result.
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
                    return;
                _PUSH_DATE = value;
                 // This is the last column, at position 36, so a column appended after it would
                 // take position 37.
                 this.SetFieldChanged(CNPUSH_DATE);
            }
        }//PUSH_DATE
    }
}
