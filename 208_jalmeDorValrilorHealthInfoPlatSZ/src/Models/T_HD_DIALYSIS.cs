  /*
   * Holds one dialysis record as an entity object whose properties map one-to-one onto 45 table
   * columns. Each column is declared by an Entity attribute that gives its column name and an
   * ordinal from 0 to 44. Every setter follows the same guarded pattern. It first asks the
   * inherited OnPropertyChanged whether to accept the new value, passing the column-name constant,
   * the old value and the new value. Only on a true result does it store the value and record the
   * column through SetFieldChanged. The CN constants at the end supply those column names, so each
   * property, its attribute and its constant must carry the same string.
   */
  using System;
  using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// T_HD_DIALYSIS
    /// 透析信息[T_HD_DIALYSIS]
    /// </summary>
    public class T_HD_DIALYSIS : EntityBase
    {
        #region Model

        #region 映射字段

        /// <summary>
        /// Backing field for the key column. Its attribute is the only one in this class that sets
        /// IsPrimaryKey and IsIdentity. It shares a true third positional argument with PUSH_TIME
        /// and PUSH_DATE alone; every other column passes false there.
        /// </summary>
        private int _newid;
        /// <summary>
        /// NEWID(Int32)[递增ID]
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // Returns the stored value directly; reading a property never goes through the
            // change-tracking calls.
            get { return _newid; }
            set
            {
                // OnPropertyChanged receives the column constant together with the current and
                // proposed values. If it returns false, neither the field nor the change record is
                // touched, so the property keeps its previous value with no error raised.
                if (OnPropertyChanged(CNNewid, _newid, value))
                {
                    // Assignment happens before SetFieldChanged, so by the time the column is
                    // recorded as changed the new value is already readable through the getter.
                    _newid = value;
                    // The constant here must match the one in the guard above, because both calls
                    // identify the same column. Passing a different CN constant would flag another
                    // column as changed while this one stays unrecorded.
                    SetFieldChanged(CNNewid);
                }
            }
        }

        /// <summary>
        /// Record identifier kept as a string at ordinal 1, separate from the integer key Newid. As
        /// a reference-type field it stays null until a setter accepts a value.
        /// </summary>
        private string _DIALYSIS_ID;
        /// <summary>
        /// DIALYSIS_ID(String)[透析记录ID]
        /// </summary>
        [Entity("DIALYSIS_ID", 1, false)]
        public string DIALYSIS_ID
        {
            get { return _DIALYSIS_ID; }
            set
            {
                // Uses the same guard-then-store pattern as Newid; only the constant, the field
                // and the value type differ.
                if (OnPropertyChanged(CNDIALYSIS_ID, _DIALYSIS_ID, value))
                {
                    _DIALYSIS_ID = value;
                    SetFieldChanged(CNDIALYSIS_ID);
                }
            }
        }

        /// <summary>
        /// String column at ordinal 2. Its setter accepts any string, including null or empty,
        /// because no format check happens before OnPropertyChanged.
        /// </summary>
        private string _HJALRIRIA_ID;
        /// <summary>
        /// HJALRIRIA_ID(String)[医院代码]
        /// </summary>
        [Entity("HJALRIRIA_ID", 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set
            {
                if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value))
                {
                    _HJALRIRIA_ID = value;
                    SetFieldChanged(CNHJALRIRIA_ID);
                }
            }
        }

        /// <summary>
        /// String column at ordinal 3. It is stored exactly as given; nothing here trims or
        /// normalises it.
        /// </summary>
        private string _PATIENT_NK;
        /// <summary>
        /// PATIENT_NK(String)[患者自然键]
        /// </summary>
        [Entity("PATIENT_NK", 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set
            {
                if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value))
                {
                    _PATIENT_NK = value;
                    SetFieldChanged(CNPATIENT_NK);
                }
            }
        }

        /// <summary>
        /// String column at ordinal 4. It follows the same guarded setter pattern as the other text
        /// columns.
        /// </summary>
        private string _PS_ID;
        /// <summary>
        /// PS_ID(String)[援助流水号]
        /// </summary>
        [Entity("PS_ID", 4, false)]
        public string PS_ID
        {
            get { return _PS_ID; }
            set
            {
                if (OnPropertyChanged(CNPS_ID, _PS_ID, value))
                {
                    _PS_ID = value;
                    SetFieldChanged(CNPS_ID);
                }
            }
        }

        /// <summary>
        /// Nullable date, so null can stand for an unset value. This differs from PUSH_TIME and
        /// PUSH_DATE, which are non-nullable and fall back to DateTime.MinValue.
        /// </summary>
        private DateTime? _DIALYSIS_DATE;
        /// <summary>
        /// DIALYSIS_DATE(DateTime)[透析日期]
        /// </summary>
        [Entity("DIALYSIS_DATE", 5, false)]
        public DateTime? DIALYSIS_DATE
        {
            get { return _DIALYSIS_DATE; }
            set
            {
                // The old and new values are handed over as nullable dates, so a change from a
                // date to null is presented to OnPropertyChanged like any other change.
                if (OnPropertyChanged(CNDIALYSIS_DATE, _DIALYSIS_DATE, value))
                {
                    _DIALYSIS_DATE = value;
                    SetFieldChanged(CNDIALYSIS_DATE);
                }
            }
        }

        /// <summary>
        /// Bed number held as text, so values such as a leading-zero number keep their exact form.
        /// </summary>
        private string _SICKBED_NO;
        /// <summary>
        /// SICKBED_NO(String)[病床号]
        /// </summary>
        [Entity("SICKBED_NO", 6, false)]
        public string SICKBED_NO
        {
            get { return _SICKBED_NO; }
            set
            {
                if (OnPropertyChanged(CNSICKBED_NO, _SICKBED_NO, value))
                {
                    _SICKBED_NO = value;
                    SetFieldChanged(CNSICKBED_NO);
                }
            }
        }

        /// <summary>
        /// String column at ordinal 7, stored without any lookup or validation against another
        /// table.
        /// </summary>
        private string _DIVISION_ID;
        /// <summary>
        /// DIVISION_ID(String)[科室ID]
        /// </summary>
        [Entity("DIVISION_ID", 7, false)]
        public string DIVISION_ID
        {
            get { return _DIVISION_ID; }
            set
            {
                if (OnPropertyChanged(CNDIVISION_ID, _DIVISION_ID, value))
                {
                    _DIVISION_ID = value;
                    SetFieldChanged(CNDIVISION_ID);
                }
            }
        }

        /// <summary>
        /// String column at ordinal 8; its CN constant is the only one with its own summary
        /// comment.
        /// </summary>
        private string _EQUIPMENT_ID;
        /// <summary>
        /// EQUIPMENT_ID(String)[设备ID]
        /// </summary>
        [Entity("EQUIPMENT_ID", 8, false)]
        public string EQUIPMENT_ID
        {
            get { return _EQUIPMENT_ID; }
            set
            {
                if (OnPropertyChanged(CNEQUIPMENT_ID, _EQUIPMENT_ID, value))
                {
                    _EQUIPMENT_ID = value;
                    SetFieldChanged(CNEQUIPMENT_ID);
                }
            }
        }

        /// <summary>
        /// String code column at ordinal 9. The setter does not check the code against a list.
        /// </summary>
        private string _MIX_DIALYSIS;
        /// <summary>
        /// MIX_DIALYSIS(String)[混合液代码]
        /// </summary>
        [Entity("MIX_DIALYSIS", 9, false)]
        public string MIX_DIALYSIS
        {
            get { return _MIX_DIALYSIS; }
            set
            {
                if (OnPropertyChanged(CNMIX_DIALYSIS, _MIX_DIALYSIS, value))
                {
                    _MIX_DIALYSIS = value;
                    SetFieldChanged(CNMIX_DIALYSIS);
                }
            }
        }

        /// <summary>
        /// Nullable integer at ordinal 10. The setter puts no bounds on it, so zero, negative or
        /// null values all reach OnPropertyChanged unchanged.
        /// </summary>
        private int? _UFV;
        /// <summary>
        /// UFV(Int32)[超滤量]
        /// </summary>
        [Entity("UFV", 10, false)]
        public int? UFV
        {
            get { return _UFV; }
            set
            {
                if (OnPropertyChanged(CNUFV, _UFV, value))
                {
                    _UFV = value;
                    SetFieldChanged(CNUFV);
                }
            }
        }

        /// <summary>
        /// Nullable integer accumulated total at ordinal 11. It is stored as supplied; nothing in
        /// this class adds to it or derives it from other columns.
        /// </summary>
        private int? _TOTAL_REPLACE;
        /// <summary>
        /// TOTAL_REPLACE(Int32)[累计置换量]
        /// </summary>
        [Entity("TOTAL_REPLACE", 11, false)]
        public int? TOTAL_REPLACE
        {
            get { return _TOTAL_REPLACE; }
            set
            {
                if (OnPropertyChanged(CNTOTAL_REPLACE, _TOTAL_REPLACE, value))
                {
                    _TOTAL_REPLACE = value;
                    SetFieldChanged(CNTOTAL_REPLACE);
                }
            }
        }

        /// <summary>
        /// Nullable integer at ordinal 12. Its unit is not fixed here, and nothing compares it with
        /// the difference between START_TIME and END_TIME.
        /// </summary>
        private int? _TOTAL_TREAT_DURATION;
        /// <summary>
        /// TOTAL_TREAT_DURATION(Int32)[累计治疗时长]
        /// </summary>
        [Entity("TOTAL_TREAT_DURATION", 12, false)]
        public int? TOTAL_TREAT_DURATION
        {
            get { return _TOTAL_TREAT_DURATION; }
            set
            {
                if (OnPropertyChanged(CNTOTAL_TREAT_DURATION, _TOTAL_TREAT_DURATION, value))
                {
                    _TOTAL_TREAT_DURATION = value;
                    SetFieldChanged(CNTOTAL_TREAT_DURATION);
                }
            }
        }

        /// <summary>
        /// Yes/no style flag kept as a string rather than a bool. Any text is accepted, so callers
        /// decide which spellings count as true.
        /// </summary>
        private string _IS_HJALRIRIAIZATION;
        /// <summary>
        /// IS_HJALRIRIAIZATION(String)[是否住院]
        /// </summary>
        [Entity("IS_HJALRIRIAIZATION", 13, false)]
        public string IS_HJALRIRIAIZATION
        {
            get { return _IS_HJALRIRIAIZATION; }
            set
            {
                if (OnPropertyChanged(CNIS_HJALRIRIAIZATION, _IS_HJALRIRIAIZATION, value))
                {
                    _IS_HJALRIRIAIZATION = value;
                    SetFieldChanged(CNIS_HJALRIRIAIZATION);
                }
            }
        }

        /// <summary>
        /// String flag at ordinal 14, held as text like IS_HJALRIRIAIZATION. Its relation to
        /// EMERGENCY_REASON is not enforced.
        /// </summary>
        private string _IS_EMERGENCY;
        /// <summary>
        /// IS_EMERGENCY(String)[是否急诊]
        /// </summary>
        [Entity("IS_EMERGENCY", 14, false)]
        public string IS_EMERGENCY
        {
            get { return _IS_EMERGENCY; }
            set
            {
                if (OnPropertyChanged(CNIS_EMERGENCY, _IS_EMERGENCY, value))
                {
                    _IS_EMERGENCY = value;
                    SetFieldChanged(CNIS_EMERGENCY);
                }
            }
        }

        /// <summary>
        /// Free-text reason at ordinal 15. The setter does not require IS_EMERGENCY to be set
        /// first.
        /// </summary>
        private string _EMERGENCY_REASON;
        /// <summary>
        /// EMERGENCY_REASON(String)[急诊原因]
        /// </summary>
        [Entity("EMERGENCY_REASON", 15, false)]
        public string EMERGENCY_REASON
        {
            get { return _EMERGENCY_REASON; }
            set
            {
                if (OnPropertyChanged(CNEMERGENCY_REASON, _EMERGENCY_REASON, value))
                {
                    _EMERGENCY_REASON = value;
                    SetFieldChanged(CNEMERGENCY_REASON);
                }
            }
        }

        /// <summary>
        /// String flag at ordinal 16, with the same unchecked text convention as the other IS_
        /// columns.
        /// </summary>
        private string _IS_PERIOPERATIVE_PERIOD;
        /// <summary>
        /// IS_PERIOPERATIVE_PERIOD(String)[是否围手术期]
        /// </summary>
        [Entity("IS_PERIOPERATIVE_PERIOD", 16, false)]
        public string IS_PERIOPERATIVE_PERIOD
        {
            get { return _IS_PERIOPERATIVE_PERIOD; }
            set
            {
                if (OnPropertyChanged(CNIS_PERIOPERATIVE_PERIOD, _IS_PERIOPERATIVE_PERIOD, value))
                {
                    _IS_PERIOPERATIVE_PERIOD = value;
                    SetFieldChanged(CNIS_PERIOPERATIVE_PERIOD);
                }
            }
        }

        /// <summary>
        /// First of four nullable integer blood-pressure columns (ordinals 17 to 20). The setters
        /// do not check ranges or that systolic exceeds diastolic.
        /// </summary>
        private int? _BEFORE_SBP;
        /// <summary>
        /// BEFORE_SBP(Int32)[透析前收缩压]
        /// </summary>
        [Entity("BEFORE_SBP", 17, false)]
        public int? BEFORE_SBP
        {
            get { return _BEFORE_SBP; }
            set
            {
                if (OnPropertyChanged(CNBEFORE_SBP, _BEFORE_SBP, value))
                {
                    _BEFORE_SBP = value;
                    SetFieldChanged(CNBEFORE_SBP);
                }
            }
        }

        /// <summary>
        /// Nullable integer at ordinal 18, paired with BEFORE_SBP. The two values are set
        /// independently.
        /// </summary>
        private int? _BEFORE_DBP;
        /// <summary>
        /// BEFORE_DBP(Int32)[透析前舒张压]
        /// </summary>
        [Entity("BEFORE_DBP", 18, false)]
        public int? BEFORE_DBP
        {
            get { return _BEFORE_DBP; }
            set
            {
                if (OnPropertyChanged(CNBEFORE_DBP, _BEFORE_DBP, value))
                {
                    _BEFORE_DBP = value;
                    SetFieldChanged(CNBEFORE_DBP);
                }
            }
        }

        /// <summary>
        /// Nullable integer at ordinal 19 for the after-treatment reading, independent of the
        /// before values.
        /// </summary>
        private int? _AFTER_SBP;
        /// <summary>
        /// AFTER_SBP(Int32)[透析后收缩压]
        /// </summary>
        [Entity("AFTER_SBP", 19, false)]
        public int? AFTER_SBP
        {
            get { return _AFTER_SBP; }
            set
            {
                if (OnPropertyChanged(CNAFTER_SBP, _AFTER_SBP, value))
                {
                    _AFTER_SBP = value;
                    SetFieldChanged(CNAFTER_SBP);
                }
            }
        }

        /// <summary>
        /// Nullable integer at ordinal 20. With AFTER_SBP it mirrors the before pair.
        /// </summary>
        private int? _AFTER_DBP;
        /// <summary>
        /// AFTER_DBP(Int32)[透析后舒张压]
        /// </summary>
        [Entity("AFTER_DBP", 20, false)]
        public int? AFTER_DBP
        {
            get { return _AFTER_DBP; }
            set
            {
                if (OnPropertyChanged(CNAFTER_DBP, _AFTER_DBP, value))
                {
                    _AFTER_DBP = value;
                    SetFieldChanged(CNAFTER_DBP);
                }
            }
        }

        /// <summary>
        /// Weights use decimal? so fractional values are kept exactly. For example, 62.4 is stored
        /// as 62.4 with no binary rounding. No property here computes the difference from
        /// AFTER_WEIGHT.
        /// </summary>
        private decimal? _BEFORE_WEIGHT;
        /// <summary>
        /// BEFORE_WEIGHT(Decimal)[透析前体重]
        /// </summary>
        [Entity("BEFORE_WEIGHT", 21, false)]
        public decimal? BEFORE_WEIGHT
        {
            get { return _BEFORE_WEIGHT; }
            set
            {
                if (OnPropertyChanged(CNBEFORE_WEIGHT, _BEFORE_WEIGHT, value))
                {
                    _BEFORE_WEIGHT = value;
                    SetFieldChanged(CNBEFORE_WEIGHT);
                }
            }
        }

        /// <summary>
        /// Nullable decimal at ordinal 22, paired with BEFORE_WEIGHT. Either may be null while the
        /// other is set.
        /// </summary>
        private decimal? _AFTER_WEIGHT;
        /// <summary>
        /// AFTER_WEIGHT(Decimal)[透析后体重]
        /// </summary>
        [Entity("AFTER_WEIGHT", 22, false)]
        public decimal? AFTER_WEIGHT
        {
            get { return _AFTER_WEIGHT; }
            set
            {
                if (OnPropertyChanged(CNAFTER_WEIGHT, _AFTER_WEIGHT, value))
                {
                    _AFTER_WEIGHT = value;
                    SetFieldChanged(CNAFTER_WEIGHT);
                }
            }
        }

        /// <summary>
        /// String reference at ordinal 23 for the access used; it is stored as an identifier only.
        /// </summary>
        private string _ACCESS_ID;
        /// <summary>
        /// ACCESS_ID(String)[血管通路]
        /// </summary>
        [Entity("ACCESS_ID", 23, false)]
        public string ACCESS_ID
        {
            get { return _ACCESS_ID; }
            set
            {
                if (OnPropertyChanged(CNACCESS_ID, _ACCESS_ID, value))
                {
                    _ACCESS_ID = value;
                    SetFieldChanged(CNACCESS_ID);
                }
            }
        }

        /// <summary>
        /// String reference at ordinal 24, stored as given with no lookup.
        /// </summary>
        private string _DIALYZER_ID;
        /// <summary>
        /// DIALYZER_ID(String)[透析器]
        /// </summary>
        [Entity("DIALYZER_ID", 24, false)]
        public string DIALYZER_ID
        {
            get { return _DIALYZER_ID; }
            set
            {
                if (OnPropertyChanged(CNDIALYZER_ID, _DIALYZER_ID, value))
                {
                    _DIALYZER_ID = value;
                    SetFieldChanged(CNDIALYZER_ID);
                }
            }
        }

        /// <summary>
        /// Nullable decimal at ordinal 25, stored as supplied. This class does not calculate it
        /// from the BUN columns or from treatment time.
        /// </summary>
        private decimal? _KTV;
        /// <summary>
        /// KTV(Decimal)[KTV]
        /// </summary>
        [Entity("KTV", 25, false)]
        public decimal? KTV
        {
            get { return _KTV; }
            set
            {
                if (OnPropertyChanged(CNKTV, _KTV, value))
                {
                    _KTV = value;
                    SetFieldChanged(CNKTV);
                }
            }
        }

        /// <summary>
        /// Nullable decimal at ordinal 26, also stored as supplied and not derived from BEFORE_BUN
        /// and AFTER_BUN here.
        /// </summary>
        private decimal? _URR;
        /// <summary>
        /// URR(Decimal)[尿素清除率]
        /// </summary>
        [Entity("URR", 26, false)]
        public decimal? URR
        {
            get { return _URR; }
            set
            {
                if (OnPropertyChanged(CNURR, _URR, value))
                {
                    _URR = value;
                    SetFieldChanged(CNURR);
                }
            }
        }

        /// <summary>
        /// Unlike KTV and URR, the BUN values are strings. Any numeric use, such as comparing
        /// before and after, needs the caller to parse them, and a non-numeric entry is still
        /// accepted by this setter.
        /// </summary>
        private string _BEFORE_BUN;
        /// <summary>
        /// BEFORE_BUN(String)[透析前尿素]
        /// </summary>
        [Entity("BEFORE_BUN", 27, false)]
        public string BEFORE_BUN
        {
            get { return _BEFORE_BUN; }
            set
            {
                if (OnPropertyChanged(CNBEFORE_BUN, _BEFORE_BUN, value))
                {
                    _BEFORE_BUN = value;
                    SetFieldChanged(CNBEFORE_BUN);
                }
            }
        }

        /// <summary>
        /// String at ordinal 28, with the same text storage as BEFORE_BUN.
        /// </summary>
        private string _AFTER_BUN;
        /// <summary>
        /// AFTER_BUN(String)[透析后尿素]
        /// </summary>
        [Entity("AFTER_BUN", 28, false)]
        public string AFTER_BUN
        {
            get { return _AFTER_BUN; }
            set
            {
                if (OnPropertyChanged(CNAFTER_BUN, _AFTER_BUN, value))
                {
                    _AFTER_BUN = value;
                    SetFieldChanged(CNAFTER_BUN);
                }
            }
        }

        /// <summary>
        /// Staff reference stored as a string identifier at ordinal 29. No link to a staff table is
        /// checked.
        /// </summary>
        private string _CHARGE_DOCTOR_ID;
        /// <summary>
        /// CHARGE_DOCTOR_ID(String)[主管医师]
        /// </summary>
        [Entity("CHARGE_DOCTOR_ID", 29, false)]
        public string CHARGE_DOCTOR_ID
        {
            get { return _CHARGE_DOCTOR_ID; }
            set
            {
                if (OnPropertyChanged(CNCHARGE_DOCTOR_ID, _CHARGE_DOCTOR_ID, value))
                {
                    _CHARGE_DOCTOR_ID = value;
                    SetFieldChanged(CNCHARGE_DOCTOR_ID);
                }
            }
        }

        /// <summary>
        /// String staff identifier at ordinal 30.
        /// </summary>
        private string _CHARGE_NURSE_ID;
        /// <summary>
        /// CHARGE_NURSE_ID(String)[主管护士]
        /// </summary>
        [Entity("CHARGE_NURSE_ID", 30, false)]
        public string CHARGE_NURSE_ID
        {
            get { return _CHARGE_NURSE_ID; }
            set
            {
                if (OnPropertyChanged(CNCHARGE_NURSE_ID, _CHARGE_NURSE_ID, value))
                {
                    _CHARGE_NURSE_ID = value;
                    SetFieldChanged(CNCHARGE_NURSE_ID);
                }
            }
        }

        /// <summary>
        /// First of four role-specific nurse identifiers (ordinals 31 to 34). The same person may
        /// appear in several of them, because nothing here checks for duplicates.
        /// </summary>
        private string _UP_NURSE_ID;
        /// <summary>
        /// UP_NURSE_ID(String)[责任护士(上机)]
        /// </summary>
        [Entity("UP_NURSE_ID", 31, false)]
        public string UP_NURSE_ID
        {
            get { return _UP_NURSE_ID; }
            set
            {
                if (OnPropertyChanged(CNUP_NURSE_ID, _UP_NURSE_ID, value))
                {
                    _UP_NURSE_ID = value;
                    SetFieldChanged(CNUP_NURSE_ID);
                }
            }
        }

        /// <summary>
        /// String identifier at ordinal 32, set independently of UP_NURSE_ID.
        /// </summary>
        private string _DOWN_NURSE_ID;
        /// <summary>
        /// DOWN_NURSE_ID(String)[责任护士(下机)]
        /// </summary>
        [Entity("DOWN_NURSE_ID", 32, false)]
        public string DOWN_NURSE_ID
        {
            get { return _DOWN_NURSE_ID; }
            set
            {
                if (OnPropertyChanged(CNDOWN_NURSE_ID, _DOWN_NURSE_ID, value))
                {
                    _DOWN_NURSE_ID = value;
                    SetFieldChanged(CNDOWN_NURSE_ID);
                }
            }
        }

        /// <summary>
        /// String identifier at ordinal 33.
        /// </summary>
        private string _CHECK_NURSE_ID;
        /// <summary>
        /// CHECK_NURSE_ID(String)[责任护士(核对)]
        /// </summary>
        [Entity("CHECK_NURSE_ID", 33, false)]
        public string CHECK_NURSE_ID
        {
            get { return _CHECK_NURSE_ID; }
            set
            {
                if (OnPropertyChanged(CNCHECK_NURSE_ID, _CHECK_NURSE_ID, value))
                {
                    _CHECK_NURSE_ID = value;
                    SetFieldChanged(CNCHECK_NURSE_ID);
                }
            }
        }

        /// <summary>
        /// String identifier at ordinal 34, the last of the staff columns.
        /// </summary>
        private string _PUNCTURE_NURSE_ID;
        /// <summary>
        /// PUNCTURE_NURSE_ID(String)[责任护士(穿刺)]
        /// </summary>
        [Entity("PUNCTURE_NURSE_ID", 34, false)]
        public string PUNCTURE_NURSE_ID
        {
            get { return _PUNCTURE_NURSE_ID; }
            set
            {
                if (OnPropertyChanged(CNPUNCTURE_NURSE_ID, _PUNCTURE_NURSE_ID, value))
                {
                    _PUNCTURE_NURSE_ID = value;
                    SetFieldChanged(CNPUNCTURE_NURSE_ID);
                }
            }
        }

        /// <summary>
        /// Nullable start time at ordinal 35. The setter does not compare it with END_TIME, so an
        /// end earlier than the start is accepted.
        /// </summary>
        private DateTime? _START_TIME;
        /// <summary>
        /// START_TIME(DateTime)[开机时间]
        /// </summary>
        [Entity("START_TIME", 35, false)]
        public DateTime? START_TIME
        {
            get { return _START_TIME; }
            set
            {
                if (OnPropertyChanged(CNSTART_TIME, _START_TIME, value))
                {
                    _START_TIME = value;
                    SetFieldChanged(CNSTART_TIME);
                }
            }
        }

        /// <summary>
        /// Nullable end time at ordinal 36. It may be null while START_TIME is set, for example for
        /// a session still running.
        /// </summary>
        private DateTime? _END_TIME;
        /// <summary>
        /// END_TIME(DateTime)[关机时间]
        /// </summary>
        [Entity("END_TIME", 36, false)]
        public DateTime? END_TIME
        {
            get { return _END_TIME; }
            set
            {
                if (OnPropertyChanged(CNEND_TIME, _END_TIME, value))
                {
                    _END_TIME = value;
                    SetFieldChanged(CNEND_TIME);
                }
            }
        }

        /// <summary>
        /// Nullable creation time at ordinal 37, stored as supplied; the class never fills it
        /// automatically.
        /// </summary>
        private DateTime? _CREATE_TIME;
        /// <summary>
        /// CREATE_TIME(DateTime)[记录创建日期]
        /// </summary>
        [Entity("CREATE_TIME", 37, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set
            {
                if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value))
                {
                    _CREATE_TIME = value;
                    SetFieldChanged(CNCREATE_TIME);
                }
            }
        }

        /// <summary>
        /// Nullable date-time at ordinal 38, set only through this setter like every other column.
        /// </summary>
        private DateTime? _SJSCSJ;
        /// <summary>
        /// SJSCSJ(DateTime)[上传时间]
        /// </summary>
        [Entity("SJSCSJ", 38, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
                {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
        }

        /// <summary>
        /// String column at ordinal 39. It is the only mapped property whose summary gives no
        /// bracketed description.
        /// </summary>
        private string _MJ;
        /// <summary>
        /// MJ(String)
        /// </summary>
        [Entity("MJ", 39, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (OnPropertyChanged(CNMJ, _MJ, value))
                {
                    _MJ = value;
                    SetFieldChanged(CNMJ);
                }
            }
        }

        /// <summary>
        /// String marker column at ordinal 40, accepted as any text.
        /// </summary>
        private string _XGBZ;
        /// <summary>
        /// XGBZ(String)[修改标志]
        /// </summary>
        [Entity("XGBZ", 40, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (OnPropertyChanged(CNXGBZ, _XGBZ, value))
                {
                    _XGBZ = value;
                    SetFieldChanged(CNXGBZ);
                }
            }
        }

        /// <summary>
        /// Spare string column at ordinal 41 with no behaviour attached.
        /// </summary>
        private string _YLYL1;
        /// <summary>
        /// YLYL1(String)[预留字段1]
        /// </summary>
        [Entity("YLYL1", 41, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (OnPropertyChanged(CNYLYL1, _YLYL1, value))
                {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
        }

        /// <summary>
        /// Spare string column at ordinal 42, handled exactly like YLYL1.
        /// </summary>
        private string _YLYL2;
        /// <summary>
        /// YLYL2(String)[预留字段2]
        /// </summary>
        [Entity("YLYL2", 42, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (OnPropertyChanged(CNYLYL2, _YLYL2, value))
                {
                    _YLYL2 = value;
                    SetFieldChanged(CNYLYL2);
                }
            }
        }

        /// <summary>
        /// Non-nullable DateTime, so until a value is set it holds default(DateTime), which is
        /// DateTime.MinValue, rather than null. Its attribute's third argument is true, as for
        /// Newid and PUSH_DATE.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// PUSH_TIME(DateTime)[PUSH_TIME]
        /// </summary>
        [Entity("PUSH_TIME", 43, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // Because the type is not nullable, assigning default(DateTime) is the only way to
                // express "no value", and it still goes through OnPropertyChanged as a normal
                // change.
                if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
                {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
        }

        /// <summary>
        /// Non-nullable companion to PUSH_TIME at ordinal 44, the highest ordinal in the class. It
        /// also defaults to DateTime.MinValue.
        /// </summary>
        private DateTime _PUSH_DATE;
        /// <summary>
        /// PUSH_DATE(DateTime)[PUSH_DATE]
        /// </summary>
        [Entity("PUSH_DATE", 44, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
                {
                    _PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
        }
        #endregion

        #region 包含查询字段

        /// <summary>
        /// Each constant's string equals the first argument of its property's Entity attribute.
        /// Being const, the values are compiled into any code that references them, so a changed
        /// value only takes effect in other assemblies after they are rebuilt.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNDIALYSIS_ID = "DIALYSIS_ID";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNPS_ID = "PS_ID";
        public const string CNDIALYSIS_DATE = "DIALYSIS_DATE";
        public const string CNSICKBED_NO = "SICKBED_NO";
        public const string CNDIVISION_ID = "DIVISION_ID";
        /// <summary>   
        /// EQUIPMENT_ID(String)[设备ID]   
        /// </summary>   
        public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
        /// <summary>
        /// The constants follow the same order as the property ordinals, which makes a missing or
        /// misnamed entry easier to spot when columns are added.
        /// </summary>
        public const string CNMIX_DIALYSIS = "MIX_DIALYSIS";
        public const string CNUFV = "UFV";
        public const string CNTOTAL_REPLACE = "TOTAL_REPLACE";
        public const string CNTOTAL_TREAT_DURATION = "TOTAL_TREAT_DURATION";
        public const string CNIS_HJALRIRIAIZATION = "IS_HJALRIRIAIZATION";
        public const string CNIS_EMERGENCY = "IS_EMERGENCY";
        public const string CNEMERGENCY_REASON = "EMERGENCY_REASON";
        public const string CNIS_PERIOPERATIVE_PERIOD = "IS_PERIOPERATIVE_PERIOD";
        public const string CNBEFORE_SBP = "BEFORE_SBP";
        public const string CNBEFORE_DBP = "BEFORE_DBP";
        public const string CNAFTER_SBP = "AFTER_SBP";
        public const string CNAFTER_DBP = "AFTER_DBP";
        public const string CNBEFORE_WEIGHT = "BEFORE_WEIGHT";
        public const string CNAFTER_WEIGHT = "AFTER_WEIGHT";
        public const string CNACCESS_ID = "ACCESS_ID";
        public const string CNDIALYZER_ID = "DIALYZER_ID";
        /// <summary>
        /// Used as the key for both OnPropertyChanged and SetFieldChanged in the KTV setter; it is
        /// also available to callers that refer to the column by name.
        /// </summary>
        public const string CNKTV = "KTV";
        public const string CNURR = "URR";
        public const string CNBEFORE_BUN = "BEFORE_BUN";
        public const string CNAFTER_BUN = "AFTER_BUN";
        public const string CNCHARGE_DOCTOR_ID = "CHARGE_DOCTOR_ID";
        public const string CNCHARGE_NURSE_ID = "CHARGE_NURSE_ID";
        public const string CNUP_NURSE_ID = "UP_NURSE_ID";
        public const string CNDOWN_NURSE_ID = "DOWN_NURSE_ID";
        public const string CNCHECK_NURSE_ID = "CHECK_NURSE_ID";
        public const string CNPUNCTURE_NURSE_ID = "PUNCTURE_NURSE_ID";
        public const string CNSTART_TIME = "START_TIME";
        public const string CNEND_TIME = "END_TIME";
        public const string CNCREATE_TIME = "CREATE_TIME";
        /// <summary>
        /// Matches the SJSCSJ attribute name exactly; a mismatch would make the setter report a
        /// name different from the mapped column.
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// The last two constants name the two non-nullable columns, whose third attribute argument
        /// is true like Newid's.
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// Final constant. A new column needs a backing field, a property with the next free
        /// ordinal (45) and a constant here, all using the same string.
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion
        #endregion
    }
}
