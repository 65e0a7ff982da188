/*
 * Maps one row of the T_PD_TRAINING table onto an EntityBase subclass with change tracking, in the
 * same pattern as the other table models. Thirteen columns, at Entity positions 0 to 12, each get
 * a private field, a public const column name and a property. Each setter asks
 * base.OnPropertyChanged first and, only on true, writes the field and calls SetFieldChanged with
 * that name. Only Newid is flagged as primary key and identity.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 【T_PD_TRAINING】腹透待培训表
    /// </summary>
    public class T_PD_TRAINING : EntityBase
    {
        #region Model
        private int _newid;
        /// <summary>
        /// Although the summary for SN calls it the unique key, only Newid carries IsPrimaryKey in
        /// its Entity attribute.
        /// </summary>
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        /// <summary>
        /// TRAINING_TIME, CREATE_TIME and SJSCSJ are nullable and start as null; PUSH_TIME and
        /// PUSH_DATE are not nullable and start at default(DateTime).
        /// </summary>
        private DateTime? _TRAINING_TIME;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        /// <summary>
        /// MJ, XGBZ, YLYL1 and YLYL2 are plain strings whose format this class does not restrict.
        /// </summary>
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Column names are public const strings, so callers compile the text in; renaming one here
        /// requires rebuilding those callers before they use the new name.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 唯一主键
        /// [SN]
        /// </summary>
        public const string CNSN = "SN";
        /// <summary>
        /// 
        /// [HJALRIRIA_ID]
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        /// <summary>
        /// 
        /// [PATIENT_NK]
        /// </summary>
        public const string CNPATIENT_NK = "PATIENT_NK";
        /// <summary>
        /// 
        /// [TRAINING_TIME]
        /// </summary>
        public const string CNTRAINING_TIME = "TRAINING_TIME";
        /// <summary>
        /// 
        /// [CREATE_TIME]
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        /// <summary>
        /// 
        /// [SJSCSJ]
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// 
        /// [MJ]
        /// </summary>
        public const string CNMJ = "MJ";
        /// <summary>
        /// 
        /// [XGBZ]
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// 
        /// [YLYL1]
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        /// 
        /// [YLYL2]
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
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
                if (!base.OnPropertyChanged(CNNewid, this._newid, value)) return;
                this._newid = value;
                this.SetFieldChanged(CNNewid);
            }
            // Reading Newid goes straight to the field and never touches change tracking.
            get { return this._newid; }
        }
        /// <summary>
        /// 唯一主键
        /// [SN]
        /// </summary>
        [Entity(CNSN, 1, false)]
        public string SN
        {
            set
            {
                // Example: assigning "X" to SN when it already holds "X" still calls
                // OnPropertyChanged("SN", "X", "X"); the setter makes no equality check of its
                // own, so whether that counts as a change depends on the base result.
                if (!base.OnPropertyChanged(CNSN, this._SN, value)) return;
                this._SN = value;
                this.SetFieldChanged(CNSN);
            }
            get { return this._SN; }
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
                // HJALRIRIA_ID and PATIENT_NK carry no key flag, so this class sets no rule that
                // ties a row to one patient.
                if (!base.OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value)) return;
                this._HJALRIRIA_ID = value;
                this.SetFieldChanged(CNHJALRIRIA_ID);
            }
            get { return this._HJALRIRIA_ID; }
        }
        /// <summary>
        /// 
        /// [PATIENT_NK]
        /// </summary>
        [Entity(CNPATIENT_NK, 3, false)]
        public string PATIENT_NK
        {
            set
            {
                if (!base.OnPropertyChanged(CNPATIENT_NK, this._PATIENT_NK, value)) return;
                this._PATIENT_NK = value;
                this.SetFieldChanged(CNPATIENT_NK);
            }
            get { return this._PATIENT_NK; }
        }
        /// <summary>
        /// 培训时间
        /// [TRAINING_TIME]
        /// </summary>
        [Entity(CNTRAINING_TIME, 4, false)]
        public DateTime? TRAINING_TIME
        {
            set
            {
                if (!base.OnPropertyChanged(CNTRAINING_TIME, this._TRAINING_TIME, value)) return;
                // The field is updated before SetFieldChanged, so the flag is set only once the
                // getter already yields the new TRAINING_TIME.
                this._TRAINING_TIME = value;
                this.SetFieldChanged(CNTRAINING_TIME);
            }
            get { return this._TRAINING_TIME; }
        }
        /// <summary>
        /// 
        /// [CREATE_TIME]
        /// </summary>
        [Entity(CNCREATE_TIME, 5, false)]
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
        /// 
        /// [SJSCSJ]
        /// </summary>
        [Entity(CNSJSCSJ, 6, false)]
        public DateTime? SJSCSJ
        {
            set
            {
                // Clearing SJSCSJ to null reaches the guard like any other value and, if accepted,
                // flags the column as changed.
                if (!base.OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)) return;
                this._SJSCSJ = value;
                this.SetFieldChanged(CNSJSCSJ);
            }
            get { return this._SJSCSJ; }
        }
        /// <summary>
        /// 
        /// [MJ]
        /// </summary>
        [Entity(CNMJ, 7, false)]
        public string MJ
        {
            set
            {
                if (!base.OnPropertyChanged(CNMJ, this._MJ, value)) return;
                this._MJ = value;
                this.SetFieldChanged(CNMJ);
            }
            get { return this._MJ; }
        }
        /// <summary>
        /// 
        /// [XGBZ]
        /// </summary>
        [Entity(CNXGBZ, 8, false)]
        public string XGBZ
        {
            set
            {
                // XGBZ uses the same guard, assign and flag sequence; moving the assignment above
                // the guard would store values the base refused.
                if (!base.OnPropertyChanged(CNXGBZ, this._XGBZ, value)) return;
                this._XGBZ = value;
                this.SetFieldChanged(CNXGBZ);
            }
            get { return this._XGBZ; }
        }
        /// <summary>
        /// 
        /// [YLYL1]
        /// </summary>
        [Entity(CNYLYL1, 9, false)]
        public string YLYL1
        {
            set
            {
                if (!base.OnPropertyChanged(CNYLYL1, this._YLYL1, value)) return;
                this._YLYL1 = value;
                this.SetFieldChanged(CNYLYL1);
            }
            get { return this._YLYL1; }
        }
        /// <summary>
        /// 
        /// [YLYL2]
        /// </summary>
        [Entity(CNYLYL2, 10, false)]
        public string YLYL2
        {
            set
            {
                // YLYL2 takes position 10 after YLYL1 at 9; the two PUSH columns after it take 11
                // and 12.
                if (!base.OnPropertyChanged(CNYLYL2, this._YLYL2, value)) return;
                this._YLYL2 = value;
                this.SetFieldChanged(CNYLYL2);
            }
            get { return this._YLYL2; }
        }
        /// <summary>
        /// 后台时间
        /// [PUSH_TIME]
        /// </summary>
        [Entity(CNPUSH_TIME, 11, true)]
        public DateTime PUSH_TIME
        {
            set
            {
                // PUSH_TIME and PUSH_DATE share the true third Entity argument with Newid, unlike
                // every other column here.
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
        [Entity(CNPUSH_DATE, 12, true)]
        public DateTime PUSH_DATE
        {
            set
            {
                if (!base.OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
                this._PUSH_DATE = value;
                // Position 12 is the last; a new column would take 13, with its own constant,
                // field and guarded setter.
                this.SetFieldChanged(CNPUSH_DATE);
            }
            get { return this._PUSH_DATE; }
        }
        #endregion Model
    }
}
