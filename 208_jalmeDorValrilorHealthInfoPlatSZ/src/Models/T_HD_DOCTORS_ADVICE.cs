/*
 * Holds one medical-order row, mostly dialysis settings, as a change-tracked entity. Each column
 * name is kept as a CN-prefixed string constant, and each column value sits in a private backing
 * field. Each public property ties the two together through an Entity attribute that gives the
 * column name and an ordinal. Every setter runs the same three steps: it calls the inherited
 * OnPropertyChanged with the constant, the current field value and the proposed value, and returns
 * without storing if that call yields false. Otherwise it stores the value and then passes the
 * same constant to SetFieldChanged. No setter converts, trims or range-checks its input, so the
 * units and code lists in the summaries are carried as plain data.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 医嘱
    /// </summary>
    public class T_HD_DOCTORS_ADVICE : EntityBase
    {
        #region 属性名称与数据库对应常量定义
        /// <summary>
        /// 医嘱ID,自增ID
        /// </summary>
        public const string CNNewid = "Newid";

        /// <summary>
        /// 医嘱ID
        /// </summary>
        public const string CNMEDICAL_ORDER_ID = "MEDICAL_ORDER_ID";

        /// <summary>
        /// 机构ID
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

        /// <summary>
        /// 治疗ID
        /// </summary>
        public const string CNDIALYSIS_ID = "DIALYSIS_ID";

        /// <summary>
        /// 类型（S 临时  L 长期）
        /// </summary>
        public const string CNORDER_TYPE = "ORDER_TYPE";

        /// <summary>
        /// UF超滤（对应治疗方式UF）
        /// SCUF单纯性超滤
        ///HD血液透析（其他列为自定义方式所显示的名称）
        ///HDF血液透析滤过
        ///HF血液滤过
        ///HF+HD序贯性
        ///离子透析
        ///CVVH 血液滤过
        ///CVVHD 血液透析滤过
        ///CVVHDF 血液透滤
        ///SLEDD-f低效血液透析滤过
        ///IFRR间歇性肾脏替代疗法
        ///PD腹膜透析
        ///ECUM超滤
        ///RRT 其他
        /// </summary>
        public const string CNRRT_TYPE = "RRT_TYPE";

        /// <summary>
        /// 治疗方式名称
        /// </summary>
        public const string CNRRT_TYPE_NAME = "RRT_TYPE_NAME";

        /// <summary>
        /// 病人NK
        /// </summary>
        public const string CNPATIENT_NK = "PATIENT_NK";

        /// <summary>
        /// 治疗时长(分钟)
        /// </summary>
        public const string CNDIALYSIS_DURATION = "DIALYSIS_DURATION";

        /// <summary>
        /// 血流（ModBusAddr:43047）
        /// </summary>
        public const string CNBLOOD_VOL = "BLOOD_VOL";

        /// <summary>
        /// 干体重(单位:kg,如64.5)
        /// </summary>
        public const string CNDRY_WEIGHT = "DRY_WEIGHT";

        /// <summary>
        /// 脱水总量(单位:ml)
        /// </summary>
        public const string CNTXQ = "TXQ";

        /// <summary>
        /// 透析器的通透性(目前90%的透析器是高通量(HIGH))
        /// HIGH(高通量)
        /// </summary>
        public const string CNFLUX_LEVEL = "FLUX_LEVEL";

        /// <summary>
        /// 复用标识
        /// 0:未复用
        /// 1:复用
        /// </summary>
        public const string CNREUSE_FLAG = "REUSE_FLAG";

        /// <summary>
        /// 膜材质(如PA,PF,AN69...)同软件维护的透析器标签- 材质下拉框内容
        /// </summary>
        public const string CNMEMBRANE_TYPE = "MEMBRANE_TYPE";

        /// <summary>
        /// 膜面积(如1.4,15,2.1...)
        /// </summary>
        public const string CNMEMBRANE_SIZE = "MEMBRANE_SIZE";

        /// <summary>
        /// 透析液流量(数字，单位：次每分)
        /// </summary>
        public const string CNDLFLOW = "DLFLOW";

        /// <summary>
        /// 透析液温度(数字，摄氏度，取值范围):35-39)
        /// </summary>
        public const string CNDL_TEMPERATURE = "DL_TEMPERATURE";

        /// <summary>
        /// 置换模式(BeV=后稀释,PreV=前稀释,PreV+BeV=前后稀释)
        /// </summary>
        public const string CNREPLACEMENT_MODE = "REPLACEMENT_MODE";

        /// <summary>
        /// 置换液的量(数字，单位是ml/h)
        /// </summary>
        public const string CNRL_AMOUNT = "RL_AMOUNT";

        /// <summary>
        /// 抗凝剂种类(如:尼莫底平，阿加曲班，肝素，枸橼酸钠，低分子肝素，山莨菪碱)
        /// </summary>
        public const string CNANTICOAGULANT = "ANTICOAGULANT";

        /// <summary>
        /// 抗凝剂首剂剂量数量(单位:支/毫克,如0.25:支;2000:毫克)
        /// </summary>
        public const string CNANTICOAGULANT_QUANTITY = "ANTICOAGULANT_QUANTITY";

        /// <summary>
        /// 预冲量
        /// </summary>
        public const string CNINITIAL_AMOUNT = "INITIAL_AMOUNT";

        /// <summary>
        /// 钾离子
        /// </summary>
        public const string CNDL_POTASSIUM = "DL_POTASSIUM";

        /// <summary>
        /// 钠离子
        /// </summary>
        public const string CNDL_SODIUM = "DL_SODIUM";

        /// <summary>
        /// 透析液游离碳酸氢盐浓度
        /// </summary>
        public const string CNBICARBONATE_RADICAL = "BICARBONATE_RADICAL";

        /// <summary>
        /// 描述抗凝剂维持用量(如:1.0ml/h,1000Iu/12h,2.0ml/h,0.25支/4hNmmol/L，1.0ml/h,8mmol/L，1.0ml/h，15mg)
        /// </summary>
        public const string CNMAINTENANCE_QUANTITY = "MAINTENANCE_QUANTITY";

        /// <summary>
        /// 电导率
        /// </summary>
        public const string CNCONDUCTIVITY = "CONDUCTIVITY";

        /// <summary>
        /// 钙离子
        /// </summary>
        public const string CNDL_CALCIUM = "DL_CALCIUM";

        /// <summary>
        /// 执行次数
        /// </summary>
        public const string CNEXECUTE_ORDER = "EXECUTE_ORDER";

        /// <summary>
        /// 医嘱创建时间（必须是YYYY-MM-DD hh:mm:ss的格式)
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";

        /// <summary>
        /// 推送时间
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";

        /// <summary>
        /// 描述
        /// </summary>
        public const string CNMJ = "MJ";

        /// <summary>
        /// 修改标志
        /// </summary>
        public const string CNXGBZ = "XGBZ";

        /// <summary>
        /// 预留原因1
        /// </summary>
        public const string CNYLYL1 = "YLYL1";

        /// <summary>
        /// 预留原因2
        /// </summary>
        public const string CNYLYL2 = "YLYL2";

        /// <summary>
        /// 数据推送时间
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";

        /// <summary>
        /// 数据推送日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion
        
        #region 私有变量
        /// <summary>
        /// Backing fields are declared in the same order as the ordinals 0 to 37 in the Entity
        /// attributes below. String and nullable fields start as null, and _newid starts at 0 until
        /// a value is assigned.
        /// </summary>
        private int _newid;
        private string _MEDICAL_ORDER_ID;
        private string _HJALRIRIA_ID;
        private string _DIALYSIS_ID;
        private string _ORDER_TYPE;
        private string _RRT_TYPE;
        private string _RRT_TYPE_NAME;
        private string _PATIENT_NK;
        /// <summary>
        /// A nullable int lets a missing duration be told apart from zero: DIALYSIS_DURATION of
        /// null means no value was set, while 0 is a stored zero minutes.
        /// </summary>
        private int? _DIALYSIS_DURATION;
        private int? _BLOOD_VOL;
        /// <summary>
        /// Held as decimal? so a weight such as 64.5 kg is kept as the exact decimal 64.5 rather
        /// than a binary floating-point approximation.
        /// </summary>
        private decimal? _DRY_WEIGHT;
        private int? _TXQ;
        private string _FLUX_LEVEL;
        private string _REUSE_FLAG;
        private string _MEMBRANE_TYPE;
        private string _MEMBRANE_SIZE;
        /// <summary>
        /// DLFLOW through DL_CALCIUM are strings even where the summaries describe numbers, so
        /// values such as "500" or "37.0" are kept exactly as written, and any arithmetic on them
        /// needs a parse that can fail on non-numeric text.
        /// </summary>
        private string _DLFLOW;
        private string _DL_TEMPERATURE;
        private string _REPLACEMENT_MODE;
        private string _RL_AMOUNT;
        private string _ANTICOAGULANT;
        private string _ANTICOAGULANT_QUANTITY;
        private string _INITIAL_AMOUNT;
        private string _DL_POTASSIUM;
        private string _DL_SODIUM;
        private string _BICARBONATE_RADICAL;
        private string _MAINTENANCE_QUANTITY;
        private string _CONDUCTIVITY;
        private string _DL_CALCIUM;
        private int? _EXECUTE_ORDER;
        /// <summary>
        /// Nullable DateTime, so a row may have no creation timestamp at all, which differs from
        /// the two push fields at the end.
        /// </summary>
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable, so an object that never had them assigned
        /// holds default(DateTime), which is DateTime.MinValue, rather than null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        #endregion

        #region 对象属性定义
        /// <summary>
        /// 医嘱ID,自增ID
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // Getters return the backing field directly with no conversion or lazy loading; every
            // property below follows the same pattern.
            get { return _newid; }
            set
            {
                // OnPropertyChanged receives the column constant, the value still in the field and
                // the proposed value before anything is stored. When it returns false, the setter
                // leaves the field unchanged and skips SetFieldChanged, so a rejected value is
                // neither stored nor marked.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                // The assignment comes after the guard and before SetFieldChanged, so by the time
                // the column is marked as changed the field already holds the new value.
                _newid = value;
                // Marks the column by its constant name, while the Entity attribute above repeats
                // the same name as a separate literal, so renaming a column means changing both
                // strings to keep them equal.
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// 医嘱ID
        /// </summary>
        [Entity("MEDICAL_ORDER_ID", 1, false)]
        public string MEDICAL_ORDER_ID
        {
            get { return _MEDICAL_ORDER_ID; }
            set
            {
                // Same guard, store and mark sequence as Newid, keyed by CNMEDICAL_ORDER_ID. Null
                // and empty strings reach OnPropertyChanged like any other value, because the
                // setter does not test for them.
                if (!OnPropertyChanged(CNMEDICAL_ORDER_ID, _MEDICAL_ORDER_ID, value)) return;
                _MEDICAL_ORDER_ID = value;
                SetFieldChanged(CNMEDICAL_ORDER_ID);
            }
        }

        /// <summary>
        /// 机构ID
        /// </summary>
        [Entity("HJALRIRIA_ID", 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set
            {
                // The column name HJALRIRIA_ID also appears as a property of T_HD_HJALRIRIA, but
                // this object holds only the string value and keeps no reference to an institution
                // object.
                if (!OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }

        /// <summary>
        /// 治疗ID
        /// </summary>
        [Entity("DIALYSIS_ID", 3, false)]
        public string DIALYSIS_ID
        {
            get { return _DIALYSIS_ID; }
            set
            {
                if (!OnPropertyChanged(CNDIALYSIS_ID, _DIALYSIS_ID, value)) return;
                _DIALYSIS_ID = value;
                SetFieldChanged(CNDIALYSIS_ID);
            }
        }

        /// <summary>
        /// 类型（S 临时  L 长期）
        /// </summary>
        [Entity("ORDER_TYPE", 4, false)]
        public string ORDER_TYPE
        {
            get { return _ORDER_TYPE; }
            set
            {
                // Any string is accepted here. The S and L codes from the summary are not checked,
                // so lowercase or other values are stored as given.
                if (!OnPropertyChanged(CNORDER_TYPE, _ORDER_TYPE, value)) return;
                _ORDER_TYPE = value;
                SetFieldChanged(CNORDER_TYPE);
            }
        }

        /// <summary>
        /// UF超滤（对应治疗方式UF）
        ///SCUF单纯性超滤
        ///HD血液透析（其他列为自定义方式所显示的名称）
        ///HDF血液透析滤过
        ///HF血液滤过
        ///HF+HD序贯性
        ///离子透析
        ///CVVH 血液滤过
        ///CVVHD 血液透析滤过
        ///CVVHDF 血液透滤
        ///SLEDD-f低效血液透析滤过
        ///IFRR间歇性肾脏替代疗法
        ///PD腹膜透析
        ///ECUM超滤
        ///RRT 其他
        /// </summary>
        [Entity("RRT_TYPE", 5, false)]
        public string RRT_TYPE
        {
            get { return _RRT_TYPE; }
            set
            {
                // RRT_TYPE is free text at this level: a code such as "CVVHDF" or a custom name is
                // stored as given. RRT_TYPE_NAME is set through its own property, and nothing
                // keeps the two in step.
                if (!OnPropertyChanged(CNRRT_TYPE, _RRT_TYPE, value)) return;
                _RRT_TYPE = value;
                SetFieldChanged(CNRRT_TYPE);
            }
        }

        /// <summary>
        /// 治疗方式名称
        /// </summary>
        [Entity("RRT_TYPE_NAME", 6, false)]
        public string RRT_TYPE_NAME
        {
            get { return _RRT_TYPE_NAME; }
            set
            {
                if (!OnPropertyChanged(CNRRT_TYPE_NAME, _RRT_TYPE_NAME, value)) return;
                _RRT_TYPE_NAME = value;
                SetFieldChanged(CNRRT_TYPE_NAME);
            }
        }

        /// <summary>
        /// 病人NK
        /// </summary>
        [Entity("PATIENT_NK", 7, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set
            {
                if (!OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) return;
                _PATIENT_NK = value;
                SetFieldChanged(CNPATIENT_NK);
            }
        }

        /// <summary>
        /// 治疗时长(分钟)
        /// </summary>
        [Entity("DIALYSIS_DURATION", 8, false)]
        public int? DIALYSIS_DURATION
        {
            get { return _DIALYSIS_DURATION; }
            set
            {
                // Because the value is int?, changing from null to 240 or from 240 back to null
                // passes through the same OnPropertyChanged call, with null on one side.
                if (!OnPropertyChanged(CNDIALYSIS_DURATION, _DIALYSIS_DURATION, value)) return;
                _DIALYSIS_DURATION = value;
                SetFieldChanged(CNDIALYSIS_DURATION);
            }
        }

        /// <summary>
        /// 血流（ModBusAddr:43047）
        /// </summary>
        [Entity("BLOOD_VOL", 9, false)]
        public int? BLOOD_VOL
        {
            get { return _BLOOD_VOL; }
            set
            {
                // Blood flow is held as int?, so a fractional reading has to be rounded or
                // truncated before it is assigned.
                if (!OnPropertyChanged(CNBLOOD_VOL, _BLOOD_VOL, value)) return;
                _BLOOD_VOL = value;
                SetFieldChanged(CNBLOOD_VOL);
            }
        }

        /// <summary>
        /// 干体重(单位:kg,如64.5)
        /// </summary>
        [Entity("DRY_WEIGHT", 10, false)]
        public decimal? DRY_WEIGHT
        {
            get { return _DRY_WEIGHT; }
            set
            {
                if (!OnPropertyChanged(CNDRY_WEIGHT, _DRY_WEIGHT, value)) return;
                _DRY_WEIGHT = value;
                SetFieldChanged(CNDRY_WEIGHT);
            }
        }

        /// <summary>
        /// 脱水总量(单位:ml)
        /// </summary>
        [Entity("TXQ", 11, false)]
        public int? TXQ
        {
            get { return _TXQ; }
            set
            {
                // TXQ is a whole number of millilitres; for example 2500 ml is stored as 2500, and
                // null means no amount was given.
                if (!OnPropertyChanged(CNTXQ, _TXQ, value)) return;
                _TXQ = value;
                SetFieldChanged(CNTXQ);
            }
        }

        /// <summary>
        /// 透析器的通透性(目前90%的透析器是高通量(HIGH))
        /// HIGH(高通量)
        /// </summary>
        [Entity("FLUX_LEVEL", 12, false)]
        public string FLUX_LEVEL
        {
            get { return _FLUX_LEVEL; }
            set
            {
                if (!OnPropertyChanged(CNFLUX_LEVEL, _FLUX_LEVEL, value)) return;
                _FLUX_LEVEL = value;
                SetFieldChanged(CNFLUX_LEVEL);
            }
        }

        /// <summary>
        /// 复用标识
        /// 0:未复用
        /// 1:复用
        /// </summary>
        [Entity("REUSE_FLAG", 13, false)]
        public string REUSE_FLAG
        {
            get { return _REUSE_FLAG; }
            set
            {
                // REUSE_FLAG is a string, not a bool, so "0" and "1" are compared as text and a
                // value such as " 1" with a space is a different value.
                if (!OnPropertyChanged(CNREUSE_FLAG, _REUSE_FLAG, value)) return;
                _REUSE_FLAG = value;
                SetFieldChanged(CNREUSE_FLAG);
            }
        }

        /// <summary>
        /// 膜材质(如PA,PF,AN69...)同软件维护的透析器标签- 材质下拉框内容
        /// </summary>
        [Entity("MEMBRANE_TYPE", 14, false)]
        public string MEMBRANE_TYPE
        {
            get { return _MEMBRANE_TYPE; }
            set
            {
                if (!OnPropertyChanged(CNMEMBRANE_TYPE, _MEMBRANE_TYPE, value)) return;
                _MEMBRANE_TYPE = value;
                SetFieldChanged(CNMEMBRANE_TYPE);
            }
        }

        /// <summary>
        /// 膜面积(如1.4,15,2.1...)
        /// </summary>
        [Entity("MEMBRANE_SIZE", 15, false)]
        public string MEMBRANE_SIZE
        {
            get { return _MEMBRANE_SIZE; }
            set
            {
                // Membrane area is text, so "1.4" and "15" from the summary are stored exactly as
                // typed, and no decimal point is added or checked.
                if (!OnPropertyChanged(CNMEMBRANE_SIZE, _MEMBRANE_SIZE, value)) return;
                _MEMBRANE_SIZE = value;
                SetFieldChanged(CNMEMBRANE_SIZE);
            }
        }

        /// <summary>
        /// 透析液流量(数字，单位：次每分)
        /// </summary>
        [Entity("DLFLOW", 16, false)]
        public string DLFLOW
        {
            get { return _DLFLOW; }
            set
            {
                if (!OnPropertyChanged(CNDLFLOW, _DLFLOW, value)) return;
                _DLFLOW = value;
                SetFieldChanged(CNDLFLOW);
            }
        }

        /// <summary>
        /// 透析液温度(数字，摄氏度，取值范围):35-39)
        /// </summary>
        [Entity("DL_TEMPERATURE", 17, false)]
        public string DL_TEMPERATURE
        {
            get { return _DL_TEMPERATURE; }
            set
            {
                // The 35 to 39 range in the summary is not enforced here; a value such as "42", or
                // a non-numeric string, is stored as given.
                if (!OnPropertyChanged(CNDL_TEMPERATURE, _DL_TEMPERATURE, value)) return;
                _DL_TEMPERATURE = value;
                SetFieldChanged(CNDL_TEMPERATURE);
            }
        }

        /// <summary>
        /// 置换模式(BeV=后稀释,PreV=前稀释,PreV+BeV=前后稀释)
        /// </summary>
        [Entity("REPLACEMENT_MODE", 18, false)]
        public string REPLACEMENT_MODE
        {
            get { return _REPLACEMENT_MODE; }
            set
            {
                // Stores the replacement-mode text as given, including a combined value such as
                // "PreV+BeV", without splitting it.
                if (!OnPropertyChanged(CNREPLACEMENT_MODE, _REPLACEMENT_MODE, value)) return;
                _REPLACEMENT_MODE = value;
                SetFieldChanged(CNREPLACEMENT_MODE);
            }
        }

        /// <summary>
        /// 置换液的量(数字，单位是ml/h)
        /// </summary>
        [Entity("RL_AMOUNT", 19, false)]
        public string RL_AMOUNT
        {
            get { return _RL_AMOUNT; }
            set
            {
                // Replacement volume is kept as text in ml/h, so it is not summed or compared
                // numerically at this level.
                if (!OnPropertyChanged(CNRL_AMOUNT, _RL_AMOUNT, value)) return;
                _RL_AMOUNT = value;
                SetFieldChanged(CNRL_AMOUNT);
            }
        }

        /// <summary>
        /// 抗凝剂种类(如:尼莫底平，阿加曲班，肝素，枸橼酸钠，低分子肝素，山莨菪碱)
        /// </summary>
        [Entity("ANTICOAGULANT", 20, false)]
        public string ANTICOAGULANT
        {
            get { return _ANTICOAGULANT; }
            set
            {
                if (!OnPropertyChanged(CNANTICOAGULANT, _ANTICOAGULANT, value)) return;
                _ANTICOAGULANT = value;
                SetFieldChanged(CNANTICOAGULANT);
            }
        }

        /// <summary>
        /// 抗凝剂首剂剂量数量(单位:支/毫克,如0.25:支;2000:毫克)
        /// </summary>
        [Entity("ANTICOAGULANT_QUANTITY", 21, false)]
        public string ANTICOAGULANT_QUANTITY
        {
            get { return _ANTICOAGULANT_QUANTITY; }
            set
            {
                // The unit depends on the value: per the summary, "0.25" means 0.25 of a vial
                // while "2000" means 2000 mg. Nothing in this class records which unit applies to
                // a stored value.
                if (!OnPropertyChanged(CNANTICOAGULANT_QUANTITY, _ANTICOAGULANT_QUANTITY, value)) return;
                _ANTICOAGULANT_QUANTITY = value;
                SetFieldChanged(CNANTICOAGULANT_QUANTITY);
            }
        }

        /// <summary>
        /// 预冲量
        /// </summary>
        [Entity("INITIAL_AMOUNT", 22, false)]
        public string INITIAL_AMOUNT
        {
            get { return _INITIAL_AMOUNT; }
            set
            {
                if (!OnPropertyChanged(CNINITIAL_AMOUNT, _INITIAL_AMOUNT, value)) return;
                _INITIAL_AMOUNT = value;
                SetFieldChanged(CNINITIAL_AMOUNT);
            }
        }

        /// <summary>
        /// 钾离子
        /// </summary>
        [Entity("DL_POTASSIUM", 23, false)]
        public string DL_POTASSIUM
        {
            get { return _DL_POTASSIUM; }
            set
            {
                if (!OnPropertyChanged(CNDL_POTASSIUM, _DL_POTASSIUM, value)) return;
                _DL_POTASSIUM = value;
                SetFieldChanged(CNDL_POTASSIUM);
            }
        }

        /// <summary>
        /// 钠离子
        /// </summary>
        [Entity("DL_SODIUM", 24, false)]
        public string DL_SODIUM
        {
            get { return _DL_SODIUM; }
            set
            {
                // Sodium, potassium, calcium and bicarbonate are each a separate string column,
                // with no link or check between them.
                if (!OnPropertyChanged(CNDL_SODIUM, _DL_SODIUM, value)) return;
                _DL_SODIUM = value;
                SetFieldChanged(CNDL_SODIUM);
            }
        }

        /// <summary>
        /// 透析液游离碳酸氢盐浓度
        /// </summary>
        [Entity("BICARBONATE_RADICAL", 25, false)]
        public string BICARBONATE_RADICAL
        {
            get { return _BICARBONATE_RADICAL; }
            set
            {
                if (!OnPropertyChanged(CNBICARBONATE_RADICAL, _BICARBONATE_RADICAL, value)) return;
                _BICARBONATE_RADICAL = value;
                SetFieldChanged(CNBICARBONATE_RADICAL);
            }
        }

        /// <summary>
        /// 描述抗凝剂维持用量(如:1.0ml/h,1000Iu/12h,2.0ml/h,0.25支/4hNmmol/L，1.0ml/h,8mmol/L，1.0ml/h，15mg)
        /// </summary>
        [Entity("MAINTENANCE_QUANTITY", 26, false)]
        public string MAINTENANCE_QUANTITY
        {
            get { return _MAINTENANCE_QUANTITY; }
            set
            {
                // Free text that may bundle several rates and concentrations in one string, such
                // as "1.0ml/h,8mmol/L"; it is stored whole and not split.
                if (!OnPropertyChanged(CNMAINTENANCE_QUANTITY, _MAINTENANCE_QUANTITY, value)) return;
                _MAINTENANCE_QUANTITY = value;
                SetFieldChanged(CNMAINTENANCE_QUANTITY);
            }
        }

        /// <summary>
        /// 电导率
        /// </summary>
        [Entity("CONDUCTIVITY", 27, false)]
        public string CONDUCTIVITY
        {
            get { return _CONDUCTIVITY; }
            set
            {
                // Conductivity is text, and the setter does not check it against the ion
                // concentrations set through the other properties.
                if (!OnPropertyChanged(CNCONDUCTIVITY, _CONDUCTIVITY, value)) return;
                _CONDUCTIVITY = value;
                SetFieldChanged(CNCONDUCTIVITY);
            }
        }

        /// <summary>
        /// 钙离子
        /// </summary>
        [Entity("DL_CALCIUM", 28, false)]
        public string DL_CALCIUM
        {
            get { return _DL_CALCIUM; }
            set
            {
                if (!OnPropertyChanged(CNDL_CALCIUM, _DL_CALCIUM, value)) return;
                _DL_CALCIUM = value;
                SetFieldChanged(CNDL_CALCIUM);
            }
        }

        /// <summary>
        /// 执行次数
        /// </summary>
        [Entity("EXECUTE_ORDER", 29, false)]
        public int? EXECUTE_ORDER
        {
            get { return _EXECUTE_ORDER; }
            set
            {
                // Execution count as int?, where null means not given; the setter does not reject
                // zero or negative numbers.
                if (!OnPropertyChanged(CNEXECUTE_ORDER, _EXECUTE_ORDER, value)) return;
                _EXECUTE_ORDER = value;
                SetFieldChanged(CNEXECUTE_ORDER);
            }
        }

        /// <summary>
        /// 医嘱创建时间（必须是YYYY-MM-DD hh:mm:ss的格式)
        /// </summary>
        [Entity("CREATE_TIME", 30, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set
            {
                // Stored as DateTime?, so the YYYY-MM-DD hh:mm:ss format in the summary applies
                // only when the value is turned into text; the property itself carries no format.
                if (!OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }

        /// <summary>
        /// 推送时间
        /// </summary>
        [Entity("SJSCSJ", 31, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                // SJSCSJ is nullable while PUSH_TIME below is not, so the two timestamps differ in
                // whether they can be empty.
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        [Entity("MJ", 32, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (!OnPropertyChanged(CNMJ, _MJ, value)) return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }

        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity("XGBZ", 33, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                // XGBZ is a plain string column that is set like any other field here. Assigning
                // it does not trigger or reset any other property.
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }

        /// <summary>
        /// 预留原因1
        /// </summary>
        [Entity("YLYL1", 34, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }

        /// <summary>
        /// 预留原因2
        /// </summary>
        [Entity("YLYL2", 35, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }

        /// <summary>
        /// 数据推送时间
        /// </summary>
        [Entity("PUSH_TIME", 36, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // The Entity attribute here passes true as its third argument, as on Newid and
                // PUSH_DATE. These three are the only properties in the class whose types are
                // non-nullable value types.
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// 数据推送日期
        /// </summary>
        [Entity("PUSH_DATE", 37, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // Separate from PUSH_TIME even though both are DateTime; setting one does not
                // update the other, so a caller that wants both must assign both.
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion
    }
}
