/*
 * Maps one row of the T_PD_SPECIALIST table onto an EntityBase subclass that tracks changes per
 * column. Nineteen columns, numbered 0 to 18 in their Entity attributes in declaration order, each
 * have a private backing field, a public const name and a property. Setters send every assignment
 * through base.OnPropertyChanged with the column name, the old value and the new value. Only on a
 * true result do they store the value and call SetFieldChanged, so the base class decides which
 * writes count and which columns are flagged as changed.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 【T_PD_SPECIALIST】腹膜透析患者表
    /// </summary>
    public class T_PD_SPECIALIST : EntityBase
    {
        #region Model
        /// <summary>
        /// Newid is the only column marked IsPrimaryKey and IsIdentity; as a plain int it cannot be
        /// null and reads 0 until set.
        /// </summary>
        private int _newid;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        private DateTime? _FIRST_TREATMENT_DATE;
        /// <summary>
        /// PD_AGE is int?, so an unknown value stays null and is kept apart from an age of 0.
        /// </summary>
        private int? _PD_AGE;
        /// <summary>
        /// OUT_TIM, like every date column here except PUSH_TIME and PUSH_DATE, is nullable and
        /// starts as null.
        /// </summary>
        private DateTime? _OUT_TIM;
        private DateTime? _CREATE_RECORD_DATE;
        private string _PD_MODE;
        private string _PD_CATHETER_TYPE;
        /// <summary>
        /// The diagnosis, history and complication columns are free strings; the class itself adds
        /// no length or format limit to them.
        /// </summary>
        private string _DIAGNOSIS;
        private string _ETIOLOGY_DIAGNOSIS;
        private string _PATHOLOGY_DIAGNOSIS;
        private string _PATHOLOGY_DIAGNOSIS_SMALL;
        private string _COMPLICATIONS;
        private DateTime? _CREATE_TIME;
        private string _DISEASE_HISTORY;
        private string _TREATMENT_HISTORY;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable and start at default(DateTime); both pass true
        /// as the third Entity argument, which only Newid shares.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Each CN constant is used three times for its column: in the Entity attribute, in the
        /// OnPropertyChanged call and in SetFieldChanged, so one string drives both the mapping and
        /// the change tracking.
        /// </summary>
        public const string CNNewid = "Newid";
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
        /// [FIRST_TREATMENT_DATE]
        /// </summary>
        public const string CNFIRST_TREATMENT_DATE = "FIRST_TREATMENT_DATE";
        /// <summary>
        /// 透析龄
        /// [PD_AGE]
        /// </summary>
        public const string CNPD_AGE = "PD_AGE";
        /// <summary>
        /// 
        /// [OUT_TIM]
        /// </summary>
        public const string CNOUT_TIM = "OUT_TIM";
        /// <summary>
        /// 
        /// [CREATE_RECORD_DATE]
        /// </summary>
        public const string CNCREATE_RECORD_DATE = "CREATE_RECORD_DATE";
        /// <summary>
        /// 透析类型
        /// [PD_MODE]
        /// </summary>
        public const string CNPD_MODE = "PD_MODE";
        /// <summary>
        /// 透析导管类型
        /// [PD_CATHETER_TYPE]
        /// </summary>
        public const string CNPD_CATHETER_TYPE = "PD_CATHETER_TYPE";
        /// <summary>
        /// 
        /// [DIAGNOSIS]
        /// </summary>
        public const string CNDIAGNOSIS = "DIAGNOSIS";
        /// <summary>
        /// 
        /// [ETIOLOGY_DIAGNOSIS]
        /// </summary>
        public const string CNETIOLOGY_DIAGNOSIS = "ETIOLOGY_DIAGNOSIS";
        /// <summary>
        /// 
        /// [PATHOLOGY_DIAGNOSIS]
        /// </summary>
        public const string CNPATHOLOGY_DIAGNOSIS = "PATHOLOGY_DIAGNOSIS";
        /// <summary>
        /// 
        /// [PATHOLOGY_DIAGNOSIS_SMALL]
        /// </summary>
        public const string CNPATHOLOGY_DIAGNOSIS_SMALL = "PATHOLOGY_DIAGNOSIS_SMALL";
        /// <summary>
        /// 腹透后并发症
        /// [COMPLICATIONS]
        /// </summary>
        public const string CNCOMPLICATIONS = "COMPLICATIONS";
        /// <summary>
        /// 
        /// [CREATE_TIME]
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        /// <summary>
        /// 
        /// [DISEASE_HISTORY]
        /// </summary>
        public const string CNDISEASE_HISTORY = "DISEASE_HISTORY";
        /// <summary>
        /// 
        /// [TREATMENT_HISTORY]
        /// </summary>
        public const string CNTREATMENT_HISTORY = "TREATMENT_HISTORY";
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
                // Newid takes the same guard, assign and flag path as the data columns; being
                // identity-marked does not make the setter refuse a value.
                if (!base.OnPropertyChanged(CNNewid, this._newid, value)) return;
                this._newid = value;
                this.SetFieldChanged(CNNewid);
            }
            get { return this._newid; }
        }
        /// <summary>
        /// 
        /// [HJALRIRIA_ID]
        /// </summary>
        [Entity(CNHJALRIRIA_ID, 1, false)]
        public string HJALRIRIA_ID
        {
            set
            {
                if (!base.OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value)) return;
                this._HJALRIRIA_ID = value;
                this.SetFieldChanged(CNHJALRIRIA_ID);
            }
            // Getters read the backing field directly and never call the base class, so reading a
            // property has no effect on change tracking.
            get { return this._HJALRIRIA_ID; }
        }
        /// <summary>
        /// 
        /// [PATIENT_NK]
        /// </summary>
        [Entity(CNPATIENT_NK, 2, false)]
        public string PATIENT_NK
        {
            set
            {
                // PATIENT_NK and HJALRIRIA_ID are plain strings with no key flag, so null and
                // duplicates are accepted here; only Newid is marked as the key.
                if (!base.OnPropertyChanged(CNPATIENT_NK, this._PATIENT_NK, value)) return;
                // Stored only after the guard accepts the value, so a refused PATIENT_NK never
                // overwrites the earlier one.
                this._PATIENT_NK = value;
                this.SetFieldChanged(CNPATIENT_NK);
            }
            get { return this._PATIENT_NK; }
        }
        /// <summary>
        /// 
        /// [FIRST_TREATMENT_DATE]
        /// </summary>
        [Entity(CNFIRST_TREATMENT_DATE, 3, false)]
        public DateTime? FIRST_TREATMENT_DATE
        {
            set
            {
                if (!base.OnPropertyChanged(CNFIRST_TREATMENT_DATE, this._FIRST_TREATMENT_DATE, value)) return;
                this._FIRST_TREATMENT_DATE = value;
                // SetFieldChanged comes after the assignment, so when the column is flagged the
                // field already holds the new date.
                this.SetFieldChanged(CNFIRST_TREATMENT_DATE);
            }
            get { return this._FIRST_TREATMENT_DATE; }
        }
        /// <summary>
        /// 透析龄
        /// [PD_AGE]
        /// </summary>
        [Entity(CNPD_AGE, 4, false)]
        public int? PD_AGE
        {
            set
            {
                // Example: with _PD_AGE null, assigning 3 calls OnPropertyChanged("PD_AGE", null,
                // 3); a true result stores 3 and flags "PD_AGE", a false result leaves null and no
                // flag.
                if (!base.OnPropertyChanged(CNPD_AGE, this._PD_AGE, value)) return;
                this._PD_AGE = value;
                this.SetFieldChanged(CNPD_AGE);
            }
            get { return this._PD_AGE; }
        }
        /// <summary>
        /// 
        /// [OUT_TIM]
        /// </summary>
        [Entity(CNOUT_TIM, 5, false)]
        public DateTime? OUT_TIM
        {
            set
            {
                // For nullable dates, null is a real new value that still goes through
                // OnPropertyChanged, so clearing OUT_TIM is tracked like any other change once
                // accepted.
                if (!base.OnPropertyChanged(CNOUT_TIM, this._OUT_TIM, value)) return;
                this._OUT_TIM = value;
                this.SetFieldChanged(CNOUT_TIM);
            }
            get { return this._OUT_TIM; }
        }
        /// <summary>
        /// 
        /// [CREATE_RECORD_DATE]
        /// </summary>
        [Entity(CNCREATE_RECORD_DATE, 6, false)]
        public DateTime? CREATE_RECORD_DATE
        {
            set
            {
                // CREATE_RECORD_DATE and CREATE_TIME are separate nullable columns at positions 6
                // and 14; setting one does not touch the other.
                if (!base.OnPropertyChanged(CNCREATE_RECORD_DATE, this._CREATE_RECORD_DATE, value)) return;
                this._CREATE_RECORD_DATE = value;
                this.SetFieldChanged(CNCREATE_RECORD_DATE);
            }
            get { return this._CREATE_RECORD_DATE; }
        }
        /// <summary>
        /// 透析类型
        /// [PD_MODE]
        /// </summary>
        [Entity(CNPD_MODE, 7, false)]
        public string PD_MODE
        {
            set
            {
                // PD_MODE and PD_CATHETER_TYPE are kept as plain strings, so the class checks them
                // against no allowed set of codes.
                if (!base.OnPropertyChanged(CNPD_MODE, this._PD_MODE, value)) return;
                this._PD_MODE = value;
                this.SetFieldChanged(CNPD_MODE);
            }
            get { return this._PD_MODE; }
        }
        /// <summary>
        /// 透析导管类型
        /// [PD_CATHETER_TYPE]
        /// </summary>
        [Entity(CNPD_CATHETER_TYPE, 8, false)]
        public string PD_CATHETER_TYPE
        {
            set
            {
                if (!base.OnPropertyChanged(CNPD_CATHETER_TYPE, this._PD_CATHETER_TYPE, value)) return;
                this._PD_CATHETER_TYPE = value;
                this.SetFieldChanged(CNPD_CATHETER_TYPE);
            }
            get { return this._PD_CATHETER_TYPE; }
        }
        /// <summary>
        /// 
        /// [DIAGNOSIS]
        /// </summary>
        [Entity(CNDIAGNOSIS, 9, false)]
        public string DIAGNOSIS
        {
            set
            {
                if (!base.OnPropertyChanged(CNDIAGNOSIS, this._DIAGNOSIS, value)) return;
                this._DIAGNOSIS = value;
                this.SetFieldChanged(CNDIAGNOSIS);
            }
            get { return this._DIAGNOSIS; }
        }
        /// <summary>
        /// 
        /// [ETIOLOGY_DIAGNOSIS]
        /// </summary>
        [Entity(CNETIOLOGY_DIAGNOSIS, 10, false)]
        public string ETIOLOGY_DIAGNOSIS
        {
            set
            {
                // ETIOLOGY_DIAGNOSIS sits at position 10; positions follow the order of the
                // properties in the class, with no gaps from 0 to 18.
                if (!base.OnPropertyChanged(CNETIOLOGY_DIAGNOSIS, this._ETIOLOGY_DIAGNOSIS, value)) return;
                this._ETIOLOGY_DIAGNOSIS = value;
                this.SetFieldChanged(CNETIOLOGY_DIAGNOSIS);
            }
            get { return this._ETIOLOGY_DIAGNOSIS; }
        }
        /// <summary>
        /// 
        /// [PATHOLOGY_DIAGNOSIS]
        /// </summary>
        [Entity(CNPATHOLOGY_DIAGNOSIS, 11, false)]
        public string PATHOLOGY_DIAGNOSIS
        {
            set
            {
                // PATHOLOGY_DIAGNOSIS and PATHOLOGY_DIAGNOSIS_SMALL are independent columns at 11
                // and 12, each with its own guard and flag.
                if (!base.OnPropertyChanged(CNPATHOLOGY_DIAGNOSIS, this._PATHOLOGY_DIAGNOSIS, value)) return;
                this._PATHOLOGY_DIAGNOSIS = value;
                this.SetFieldChanged(CNPATHOLOGY_DIAGNOSIS);
            }
            get { return this._PATHOLOGY_DIAGNOSIS; }
        }
        /// <summary>
        /// 
        /// [PATHOLOGY_DIAGNOSIS_SMALL]
        /// </summary>
        [Entity(CNPATHOLOGY_DIAGNOSIS_SMALL, 12, false)]
        public string PATHOLOGY_DIAGNOSIS_SMALL
        {
            set
            {
                if (!base.OnPropertyChanged(CNPATHOLOGY_DIAGNOSIS_SMALL, this._PATHOLOGY_DIAGNOSIS_SMALL, value)) return;
                this._PATHOLOGY_DIAGNOSIS_SMALL = value;
                this.SetFieldChanged(CNPATHOLOGY_DIAGNOSIS_SMALL);
            }
            get { return this._PATHOLOGY_DIAGNOSIS_SMALL; }
        }
        /// <summary>
        /// 腹透后并发症
        /// [COMPLICATIONS]
        /// </summary>
        [Entity(CNCOMPLICATIONS, 13, false)]
        public string COMPLICATIONS
        {
            set
            {
                // COMPLICATIONS holds whatever string is assigned, null included, once the base
                // accepts it.
                if (!base.OnPropertyChanged(CNCOMPLICATIONS, this._COMPLICATIONS, value)) return;
                this._COMPLICATIONS = value;
                this.SetFieldChanged(CNCOMPLICATIONS);
            }
            get { return this._COMPLICATIONS; }
        }
        /// <summary>
        /// 
        /// [CREATE_TIME]
        /// </summary>
        [Entity(CNCREATE_TIME, 14, false)]
        public DateTime? CREATE_TIME
        {
            set
            {
                // CREATE_TIME is at position 14 here but 8 in T_PD_SHORT_TUBE and 5 in
                // T_PD_TRAINING; positions are set per class.
                if (!base.OnPropertyChanged(CNCREATE_TIME, this._CREATE_TIME, value)) return;
                this._CREATE_TIME = value;
                this.SetFieldChanged(CNCREATE_TIME);
            }
            get { return this._CREATE_TIME; }
        }
        /// <summary>
        /// 
        /// [DISEASE_HISTORY]
        /// </summary>
        [Entity(CNDISEASE_HISTORY, 15, false)]
        public string DISEASE_HISTORY
        {
            set
            {
                if (!base.OnPropertyChanged(CNDISEASE_HISTORY, this._DISEASE_HISTORY, value)) return;
                this._DISEASE_HISTORY = value;
                this.SetFieldChanged(CNDISEASE_HISTORY);
            }
            get { return this._DISEASE_HISTORY; }
        }
        /// <summary>
        /// 
        /// [TREATMENT_HISTORY]
        /// </summary>
        [Entity(CNTREATMENT_HISTORY, 16, false)]
        public string TREATMENT_HISTORY
        {
            set
            {
                // The same constant feeds the guard and the flag, so the change is recorded under
                // exactly the name the Entity attribute maps.
                if (!base.OnPropertyChanged(CNTREATMENT_HISTORY, this._TREATMENT_HISTORY, value)) return;
                this._TREATMENT_HISTORY = value;
                this.SetFieldChanged(CNTREATMENT_HISTORY);
            }
            get { return this._TREATMENT_HISTORY; }
        }
        /// <summary>
        /// 后台时间
        /// [PUSH_TIME]
        /// </summary>
        [Entity(CNPUSH_TIME, 17, true)]
        public DateTime PUSH_TIME
        {
            set
            {
                // As a non-nullable DateTime, PUSH_TIME cannot be cleared to null; the lowest
                // value it can be reset to is default(DateTime).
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
        [Entity(CNPUSH_DATE, 18, true)]
        public DateTime PUSH_DATE
        {
            set
            {
                // Position 18 is the last in this class; a new column needs 19, a CN constant, a
                // backing field and a setter in the same guard, assign and flag order.
                if (!base.OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
                this._PUSH_DATE = value;
                this.SetFieldChanged(CNPUSH_DATE);
            }
            get { return this._PUSH_DATE; }
        }
        #endregion Model
    }
}
