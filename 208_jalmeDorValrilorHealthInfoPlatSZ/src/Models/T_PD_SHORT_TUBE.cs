/*
 * Maps one row of the T_PD_SHORT_TUBE table onto an EntityBase subclass that tracks changes per
 * column. Each public property pairs a private backing field with a CN constant that holds its
 * column name, and an Entity attribute that gives that name and a position from 0 to 10. Every
 * setter first calls base.OnPropertyChanged with the column name, the old value and the new one.
 * Only when that returns true is the field written and the column recorded through
 * SetFieldChanged, so a refused assignment leaves both the value and the changed-column set as
 * they were.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 【T_PD_SHORT_TUBE】短管封管表
    /// </summary>
    public class T_PD_SHORT_TUBE : EntityBase
    {
        #region Model
        /// <summary>
        /// Holds 0 until assigned; the Entity attribute on Newid is the only one in this class with
        /// IsPrimaryKey and IsIdentity set.
        /// </summary>
        private int _newid;
        private string _RECORD_ID;
        private string _HJALRIRIA_ID;
        private string _ACCESS_ID;
        private string _CHANGE_REASON;
        private string _IS_CUT;
        private string _IS_CHANGED;
        /// <summary>
        /// CHANGE_DATE and CREATE_TIME are nullable, so an unset value reads as null; PUSH_TIME and
        /// PUSH_DATE below are not nullable and start at default(DateTime).
        /// </summary>
        private DateTime? _CHANGE_DATE;
        private DateTime? _CREATE_TIME;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Every CN constant is a public const, so its text is compiled into any assembly that uses
        /// it; changing a column name here means rebuilding those callers, and the same string
        /// feeds both the Entity attribute and the setter.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 
        /// [RECORD_ID]
        /// </summary>
        public const string CNRECORD_ID = "RECORD_ID";
        /// <summary>
        /// 
        /// [HJALRIRIA_ID]
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        /// <summary>
        /// 
        /// [ACCESS_ID]
        /// </summary>
        public const string CNACCESS_ID = "ACCESS_ID";
        /// <summary>
        /// 
        /// [CHANGE_REASON]
        /// </summary>
        public const string CNCHANGE_REASON = "CHANGE_REASON";
        /// <summary>
        /// 
        /// [IS_CUT]
        /// </summary>
        public const string CNIS_CUT = "IS_CUT";
        /// <summary>
        /// 
        /// [IS_CHANGED]
        /// </summary>
        public const string CNIS_CHANGED = "IS_CHANGED";
        /// <summary>
        /// 
        /// [CHANGE_DATE]
        /// </summary>
        public const string CNCHANGE_DATE = "CHANGE_DATE";
        /// <summary>
        /// 
        /// [CREATE_TIME]
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        /// <summary>
        /// 后台时间
        /// [PUSH_TIME]
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// 后台日期
        /// [PUSH_DATE]
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// 
        /// [Newid]
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            set
            {
                // Newid goes through the same guard as the data columns even though it is marked
                // as identity, so a direct assignment is recorded as a change whenever the base
                // accepts it.
                if (!base.OnPropertyChanged(CNNewid, this._newid, value)) return;
                this._newid = value;
                this.SetFieldChanged(CNNewid);
            }
            get { return this._newid; }
        }
        /// <summary>
        /// 
        /// [RECORD_ID]
        /// </summary>
        [Entity(CNRECORD_ID, 1, false)]
        public string RECORD_ID
        {
            set
            {
                // Example: with _RECORD_ID null, setting RECORD_ID to "A1" calls
                // OnPropertyChanged("RECORD_ID", null, "A1"); on true the field becomes "A1" and
                // "RECORD_ID" goes to SetFieldChanged, on false the setter returns with both
                // unchanged.
                if (!base.OnPropertyChanged(CNRECORD_ID, this._RECORD_ID, value)) return;
                this._RECORD_ID = value;
                this.SetFieldChanged(CNRECORD_ID);
            }
            get { return this._RECORD_ID; }
        }
        /// <summary>
        /// 
        /// [HJALRIRIA_ID]
        /// </summary>
        [Entity(CNHJALRIRIA_ID, 2, false)]
        public string HJALRIRIA_ID
        {
            set
            {
                if (!base.OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value)) return;
                this._HJALRIRIA_ID = value;
                this.SetFieldChanged(CNHJALRIRIA_ID);
            }
            get { return this._HJALRIRIA_ID; }
        }
        /// <summary>
        /// 
        /// [ACCESS_ID]
        /// </summary>
        [Entity(CNACCESS_ID, 3, false)]
        public string ACCESS_ID
        {
            set
            {
                if (!base.OnPropertyChanged(CNACCESS_ID, this._ACCESS_ID, value)) return;
                this._ACCESS_ID = value;
                this.SetFieldChanged(CNACCESS_ID);
            }
            get { return this._ACCESS_ID; }
        }
        /// <summary>
        /// 
        /// [CHANGE_REASON]
        /// </summary>
        [Entity(CNCHANGE_REASON, 4, false)]
        public string CHANGE_REASON
        {
            set
            {
                if (!base.OnPropertyChanged(CNCHANGE_REASON, this._CHANGE_REASON, value)) return;
                this._CHANGE_REASON = value;
                this.SetFieldChanged(CNCHANGE_REASON);
            }
            get { return this._CHANGE_REASON; }
        }
        /// <summary>
        /// 
        /// [IS_CUT]
        /// </summary>
        [Entity(CNIS_CUT, 5, false)]
        public string IS_CUT
        {
            set
            {
                if (!base.OnPropertyChanged(CNIS_CUT, this._IS_CUT, value)) return;
                // IS_CUT is stored as a string, not a bool, so this class puts no limit on its
                // text; null is handed to the base check like any other value.
                this._IS_CUT = value;
                this.SetFieldChanged(CNIS_CUT);
            }
            get { return this._IS_CUT; }
        }
        /// <summary>
        /// 
        /// [IS_CHANGED]
        /// </summary>
        [Entity(CNIS_CHANGED, 6, false)]
        public string IS_CHANGED
        {
            set
            {
                if (!base.OnPropertyChanged(CNIS_CHANGED, this._IS_CHANGED, value)) return;
                this._IS_CHANGED = value;
                this.SetFieldChanged(CNIS_CHANGED);
            }
            get { return this._IS_CHANGED; }
        }
        /// <summary>
        /// 
        /// [CHANGE_DATE]
        /// </summary>
        [Entity(CNCHANGE_DATE, 7, false)]
        public DateTime? CHANGE_DATE
        {
            set
            {
                if (!base.OnPropertyChanged(CNCHANGE_DATE, this._CHANGE_DATE, value)) return;
                this._CHANGE_DATE = value;
                // The field is written before the column is flagged, so by the time
                // SetFieldChanged runs the getter already returns the new value.
                this.SetFieldChanged(CNCHANGE_DATE);
            }
            get { return this._CHANGE_DATE; }
        }
        /// <summary>
        /// 
        /// [CREATE_TIME]
        /// </summary>
        [Entity(CNCREATE_TIME, 8, false)]
        public DateTime? CREATE_TIME
        {
            set
            {
                if (!base.OnPropertyChanged(CNCREATE_TIME, this._CREATE_TIME, value)) return;
                this._CREATE_TIME = value;
                this.SetFieldChanged(CNCREATE_TIME);
            }
            get { return this._CREATE_TIME; }
        }
        /// <summary>
        /// 后台时间
        /// [PUSH_TIME]
        /// </summary>
        [Entity(CNPUSH_TIME, 9, true)]
        public DateTime PUSH_TIME
        {
            // The third Entity argument is true only for PUSH_TIME, PUSH_DATE and Newid; every
            // other column here passes false.
            set
            {
                if (!base.OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)) return;
                this._PUSH_TIME = value;
                this.SetFieldChanged(CNPUSH_TIME);
            }
            get { return this._PUSH_TIME; }
        }
        /// <summary>
        /// 后台日期
        /// [PUSH_DATE]
        /// </summary>
        [Entity(CNPUSH_DATE, 10, true)]
        public DateTime PUSH_DATE
        {
            set
            {
                if (!base.OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
                this._PUSH_DATE = value;
                // Position 10 is the last in this class; a new column would take 11 and needs its
                // own CN constant, backing field and guarded setter in the same shape.
                this.SetFieldChanged(CNPUSH_DATE);
            }
            get { return this._PUSH_DATE; }
        }
        #endregion Model
    }
}
