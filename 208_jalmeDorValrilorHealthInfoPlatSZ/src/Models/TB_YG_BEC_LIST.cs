/*
 * Holds one row of TB_YG_BEC_LIST as 26 private fields behind properties whose Entity attributes
 * number the columns from 0 to 25. Each setter hands the column constant, the old field value and
 * the new value to OnPropertyChanged from EntityBase. It returns early when that call yields
 * false, and otherwise writes the field and then calls SetFieldChanged with the same constant.
 * YLJGDM, CASEID and VID carry the same column names and types as in TB_YG_BASIC_LIST. The eight
 * columns from GROUPTIME to PUSH_DATE appear with the same names and types in both other models.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 细菌检验列表
    /// 表名：TB_YG_BEC_LIST
    /// 说明：细菌检验列表
    /// </summary>
    public class TB_YG_BEC_LIST : EntityBase
    {
        #region Model

        /// <summary>
        /// _newid defaults to 0 and is the only field whose attribute sets IsPrimaryKey and
        /// IsIdentity in this class.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        /// <summary>
        /// _BEC_SPEC_ID is a string that is not flagged as a key, so nothing in this class prevents
        /// two objects from carrying the same value.
        /// </summary>
        private string _BEC_SPEC_ID;
        private string _CASEID;
        /// <summary>
        /// _VID is the only nullable int in this class, so it can hold null as well as 0.
        /// </summary>
        private int? _VID;
        private string _BEC_SPEC;
        /// <summary>
        /// Four fields here are DateTime? and may be null: _BEC_REQUESTTIME, _BEC_REPORTTIME,
        /// _GROUPTIME and _SJSCSJ. _PUSH_TIME and _PUSH_DATE are plain DateTime and default to
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _BEC_REQUESTTIME;
        private DateTime? _BEC_REPORTTIME;
        private string _BEC_REPORT;
        private string _BEC_SIGN;
        /// <summary>
        /// _BEC_QUENTITY is a string, so any amount is stored as text with no numeric parsing or
        /// range check.
        /// </summary>
        private string _BEC_QUENTITY;
        private string _BEC_ANTI;
        private string _BEC_RESULT;
        private string _BEC_TYPE;
        private string _BEC_FOCUS;
        private string _BEC_CODE;
        private string _INF_ID;
        private string _HOSPT_NAME;
        private DateTime? _GROUPTIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Newid
        /// </summary>		
        public const string CNNewid = "Newid";
        /// <summary>
        /// Ordinals in this class run from 0 to 25 in declaration order with no gaps. The third
        /// argument is true only here and on PUSH_TIME and PUSH_DATE.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            set
            {
                // OnPropertyChanged sees the field's current value because the comparison comes
                // before the store. On false, neither _newid nor its changed mark is touched.
                if (!OnPropertyChanged(CNNewid, this._newid, value)) return;
                this._newid = value;
                // The mark follows the store, so when the setter completes the field already holds
                // the value that SetFieldChanged marked.
                SetFieldChanged(CNNewid);
            }
            get { return this._newid; }
        }
        /// <summary>
        /// YLJGDM
        /// </summary>		
        public const string CNYLJGDM = "YLJGDM";
        [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM
        {
            set
            {
                if (!OnPropertyChanged(CNYLJGDM, this._YLJGDM, value)) return;
                this._YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
            get { return this._YLJGDM; }
        }
        /// <summary>
        /// BEC_SPEC_ID
        /// </summary>		
        public const string CNBEC_SPEC_ID = "BEC_SPEC_ID";
        [Entity(CNBEC_SPEC_ID, 2, false)]
        public string BEC_SPEC_ID
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_SPEC_ID, this._BEC_SPEC_ID, value)) return;
                this._BEC_SPEC_ID = value;
                SetFieldChanged(CNBEC_SPEC_ID);
            }
            get { return this._BEC_SPEC_ID; }
        }
        /// <summary>
        /// CASEID
        /// </summary>		
        public const string CNCASEID = "CASEID";
        /// <summary>
        /// CASEID takes ordinal 3 here because BEC_SPEC_ID sits at 2. In TB_YG_BASIC_LIST the same
        /// column is at 2, so an ordinal is only meaningful within its own class.
        /// </summary>
        [Entity(CNCASEID, 3, false)]
        public string CASEID
        {
            set
            {
                if (!OnPropertyChanged(CNCASEID, this._CASEID, value)) return;
                this._CASEID = value;
                SetFieldChanged(CNCASEID);
            }
            get { return this._CASEID; }
        }
        /// <summary>
        /// VID
        /// </summary>		
        public const string CNVID = "VID";
        [Entity(CNVID, 4, false)]
        public int? VID
        {
            set
            {
                // The int? is passed as is, so setting null over a number goes through the same
                // check, store and mark as any other value.
                if (!OnPropertyChanged(CNVID, this._VID, value)) return;
                this._VID = value;
                SetFieldChanged(CNVID);
            }
            get { return this._VID; }
        }
        /// <summary>
        /// BEC_SPEC
        /// </summary>		
        public const string CNBEC_SPEC = "BEC_SPEC";
        [Entity(CNBEC_SPEC, 5, false)]
        public string BEC_SPEC
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_SPEC, this._BEC_SPEC, value)) return;
                this._BEC_SPEC = value;
                SetFieldChanged(CNBEC_SPEC);
            }
            get { return this._BEC_SPEC; }
        }
        /// <summary>
        /// BEC_REQUESTTIME
        /// </summary>		
        public const string CNBEC_REQUESTTIME = "BEC_REQUESTTIME";
        [Entity(CNBEC_REQUESTTIME, 6, false)]
        public DateTime? BEC_REQUESTTIME
        {
            set
            {
                // Both times are stored on their own. No setter compares BEC_REQUESTTIME with
                // BEC_REPORTTIME, so any ordering between them is up to callers.
                if (!OnPropertyChanged(CNBEC_REQUESTTIME, this._BEC_REQUESTTIME, value)) return;
                this._BEC_REQUESTTIME = value;
                SetFieldChanged(CNBEC_REQUESTTIME);
            }
            get { return this._BEC_REQUESTTIME; }
        }
        /// <summary>
        /// BEC_REPORTTIME
        /// </summary>		
        public const string CNBEC_REPORTTIME = "BEC_REPORTTIME";
        [Entity(CNBEC_REPORTTIME, 7, false)]
        public DateTime? BEC_REPORTTIME
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_REPORTTIME, this._BEC_REPORTTIME, value)) return;
                this._BEC_REPORTTIME = value;
                SetFieldChanged(CNBEC_REPORTTIME);
            }
            get { return this._BEC_REPORTTIME; }
        }
        /// <summary>
        /// BEC_REPORT
        /// </summary>		
        public const string CNBEC_REPORT = "BEC_REPORT";
        [Entity(CNBEC_REPORT, 8, false)]
        public string BEC_REPORT
        {
            set
            {
                // Text columns such as BEC_REPORT accept null, empty or long strings unchanged. No
                // length or content check runs before OnPropertyChanged.
                if (!OnPropertyChanged(CNBEC_REPORT, this._BEC_REPORT, value)) return;
                this._BEC_REPORT = value;
                SetFieldChanged(CNBEC_REPORT);
            }
            get { return this._BEC_REPORT; }
        }
        /// <summary>
        /// BEC_SIGN
        /// </summary>		
        public const string CNBEC_SIGN = "BEC_SIGN";
        [Entity(CNBEC_SIGN, 9, false)]
        public string BEC_SIGN
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_SIGN, this._BEC_SIGN, value)) return;
                this._BEC_SIGN = value;
                SetFieldChanged(CNBEC_SIGN);
            }
            get { return this._BEC_SIGN; }
        }
        /// <summary>
        /// BEC_QUENTITY
        /// </summary>		
        public const string CNBEC_QUENTITY = "BEC_QUENTITY";
        [Entity(CNBEC_QUENTITY, 10, false)]
        public string BEC_QUENTITY
        {
            set
            {
                // As a string column, a quantity written as a number and one written with units
                // are both stored exactly as given.
                if (!OnPropertyChanged(CNBEC_QUENTITY, this._BEC_QUENTITY, value)) return;
                this._BEC_QUENTITY = value;
                SetFieldChanged(CNBEC_QUENTITY);
            }
            get { return this._BEC_QUENTITY; }
        }
        /// <summary>
        /// BEC_ANTI
        /// </summary>		
        public const string CNBEC_ANTI = "BEC_ANTI";
        [Entity(CNBEC_ANTI, 11, false)]
        public string BEC_ANTI
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_ANTI, this._BEC_ANTI, value)) return;
                this._BEC_ANTI = value;
                SetFieldChanged(CNBEC_ANTI);
            }
            get { return this._BEC_ANTI; }
        }
        /// <summary>
        /// BEC_RESULT
        /// </summary>		
        public const string CNBEC_RESULT = "BEC_RESULT";
        [Entity(CNBEC_RESULT, 12, false)]
        public string BEC_RESULT
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_RESULT, this._BEC_RESULT, value)) return;
                this._BEC_RESULT = value;
                SetFieldChanged(CNBEC_RESULT);
            }
            get { return this._BEC_RESULT; }
        }
        /// <summary>
        /// BEC_TYPE
        /// </summary>		
        public const string CNBEC_TYPE = "BEC_TYPE";
        [Entity(CNBEC_TYPE, 13, false)]
        public string BEC_TYPE
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_TYPE, this._BEC_TYPE, value)) return;
                this._BEC_TYPE = value;
                SetFieldChanged(CNBEC_TYPE);
            }
            get { return this._BEC_TYPE; }
        }
        /// <summary>
        /// BEC_FOCUS
        /// </summary>		
        public const string CNBEC_FOCUS = "BEC_FOCUS";
        [Entity(CNBEC_FOCUS, 14, false)]
        public string BEC_FOCUS
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_FOCUS, this._BEC_FOCUS, value)) return;
                this._BEC_FOCUS = value;
                SetFieldChanged(CNBEC_FOCUS);
            }
            get { return this._BEC_FOCUS; }
        }
        /// <summary>
        /// BEC_CODE
        /// </summary>		
        public const string CNBEC_CODE = "BEC_CODE";
        [Entity(CNBEC_CODE, 15, false)]
        public string BEC_CODE
        {
            set
            {
                if (!OnPropertyChanged(CNBEC_CODE, this._BEC_CODE, value)) return;
                this._BEC_CODE = value;
                SetFieldChanged(CNBEC_CODE);
            }
            get { return this._BEC_CODE; }
        }
        /// <summary>
        /// INF_ID
        /// </summary>		
        public const string CNINF_ID = "INF_ID";
        /// <summary>
        /// INF_ID is a plain string column with no attribute flag beyond its name and ordinal 16.
        /// </summary>
        [Entity(CNINF_ID, 16, false)]
        public string INF_ID
        {
            set
            {
                if (!OnPropertyChanged(CNINF_ID, this._INF_ID, value)) return;
                this._INF_ID = value;
                SetFieldChanged(CNINF_ID);
            }
            get { return this._INF_ID; }
        }
        /// <summary>
        /// HOSPT_NAME
        /// </summary>		
        public const string CNHOSPT_NAME = "HOSPT_NAME";
        /// <summary>
        /// Spelled HOSPT_NAME here and in TB_YG_DEPT_LIST but HOSPTNAME in TB_YG_BASIC_LIST, so
        /// code that maps columns by name needs each class's own constant.
        /// </summary>
        [Entity(CNHOSPT_NAME, 17, false)]
        public string HOSPT_NAME
        {
            set
            {
                if (!OnPropertyChanged(CNHOSPT_NAME, this._HOSPT_NAME, value)) return;
                this._HOSPT_NAME = value;
                SetFieldChanged(CNHOSPT_NAME);
            }
            get { return this._HOSPT_NAME; }
        }
        /// <summary>
        /// GROUPTIME
        /// </summary>		
        public const string CNGROUPTIME = "GROUPTIME";
        [Entity(CNGROUPTIME, 18, false)]
        public DateTime? GROUPTIME
        {
            set
            {
                if (!OnPropertyChanged(CNGROUPTIME, this._GROUPTIME, value)) return;
                this._GROUPTIME = value;
                SetFieldChanged(CNGROUPTIME);
            }
            get { return this._GROUPTIME; }
        }
        /// <summary>
        /// SJSCSJ
        /// </summary>		
        public const string CNSJSCSJ = "SJSCSJ";
        [Entity(CNSJSCSJ, 19, false)]
        public DateTime? SJSCSJ
        {
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)) return;
                this._SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
            get { return this._SJSCSJ; }
        }
        /// <summary>
        /// MJ
        /// </summary>		
        public const string CNMJ = "MJ";
        [Entity(CNMJ, 20, false)]
        public string MJ
        {
            set
            {
                if (!OnPropertyChanged(CNMJ, this._MJ, value)) return;
                this._MJ = value;
                SetFieldChanged(CNMJ);
            }
            get { return this._MJ; }
        }
        /// <summary>
        /// XGBZ
        /// </summary>		
        public const string CNXGBZ = "XGBZ";
        [Entity(CNXGBZ, 21, false)]
        public string XGBZ
        {
            set
            {
                if (!OnPropertyChanged(CNXGBZ, this._XGBZ, value)) return;
                this._XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
            get { return this._XGBZ; }
        }
        /// <summary>
        /// YLYL1
        /// </summary>		
        public const string CNYLYL1 = "YLYL1";
        [Entity(CNYLYL1, 22, false)]
        public string YLYL1
        {
            set
            {
                if (!OnPropertyChanged(CNYLYL1, this._YLYL1, value)) return;
                this._YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
            get { return this._YLYL1; }
        }
        /// <summary>
        /// YLYL2
        /// </summary>		
        public const string CNYLYL2 = "YLYL2";
        [Entity(CNYLYL2, 23, false)]
        public string YLYL2
        {
            set
            {
                if (!OnPropertyChanged(CNYLYL2, this._YLYL2, value)) return;
                this._YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
            get { return this._YLYL2; }
        }
        /// <summary>
        /// PUSH_TIME
        /// </summary>		
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// PUSH_TIME has ordinal 24 here, 22 in TB_YG_BASIC_LIST and 12 in TB_YG_DEPT_LIST: one
        /// column name with three different positions.
        /// </summary>
        [Entity(CNPUSH_TIME, 24, true)]
        public DateTime PUSH_TIME
        {
            set
            {
                // A non-nullable DateTime cannot be cleared to null. If PUSH_TIME was never
                // assigned, the old value passed here is DateTime.MinValue.
                if (!OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)) return;
                this._PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
            get { return this._PUSH_TIME; }
        }
        /// <summary>
        /// PUSH_DATE
        /// </summary>		
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// Ordinal 25 is the last in this class, so a new column after PUSH_DATE would take 26.
        /// </summary>
        [Entity(CNPUSH_DATE, 25, true)]
        public DateTime PUSH_DATE
        {
            set
            {
                if (!OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
                this._PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
            get { return this._PUSH_DATE; }
        }
        #endregion

    }
}
