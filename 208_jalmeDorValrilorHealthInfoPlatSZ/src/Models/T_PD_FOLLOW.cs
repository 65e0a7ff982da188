/*
 * Holds one row of a follow-up record as a change-tracked entity: each column has a private
 * backing field, a public property tagged with an Entity attribute giving its column name and
 * ordinal, and a CN* constant that holds the same name. Every setter follows the same protocol: it
 * first offers the property name, old value and new value to OnPropertyChanged from the base type,
 * and only if that returns true does it store the value and then report the name to
 * SetFieldChanged. No property reads or updates another, so the class does no validation and
 * computes nothing. Callers can use the CN* constants to refer to columns without repeating string
 * literals.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// OnPropertyChanged and SetFieldChanged are not declared here, so they come from EntityBase or
    /// one of its bases. The setters depend on both: the first can veto a change, and the second is
    /// told about each assignment it allows.
    /// </summary>
    public class T_PD_FOLLOW : EntityBase
    {
		#region Model
		/// <summary>
		/// Newid is an int rather than int?, so a new instance holds 0 until it is assigned.
		/// </summary>
		private int _newid;
        /// <summary>
        /// Newid is the only property marked with IsPrimaryKey and IsIdentity. Its ordinal 0 opens
        /// an unbroken sequence that runs to 44 in declaration order, so a column added in the
        /// middle would shift the ordinals of the ones after it.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			set
			{
                // This pattern is used by every setter in the class. For example, setting SBP from
                // null to 120 calls OnPropertyChanged(CNSBP, null, 120). On true, _SBP becomes 120
                // and SetFieldChanged("SBP") runs; on false, both the assignment and the
                // SetFieldChanged call are skipped. The old value is read before assignment, so
                // swapping these lines would pass the new value twice.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
				 _newid=value;
			   // SetFieldChanged runs after the assignment, so at the moment it is called the
			   // backing field already holds the new value.
			   SetFieldChanged(CNNewid);
			}
			get{return _newid;}
		}
		/// <summary>
		/// SN and the other string columns accept null and empty strings without checks. The
		/// attribute's third argument is false here, as it is for every column except Newid,
		/// PUSH_TIME and PUSH_DATE.
		/// </summary>
		private string _SN;
        [Entity("SN", 1, false)]
		public string SN
		{
			set
			{
                if (!OnPropertyChanged(CNSN, _SN, value)) return;
				 _SN=value;
			   SetFieldChanged(CNSN);
			}
			get{return _SN;}
		}
		private string _HJALRIRIA_ID;
        [Entity("HJALRIRIA_ID", 2, false)]
		public string HJALRIRIA_ID
		{
			set
			{
                if (!OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) return;
				 _HJALRIRIA_ID=value;
			   SetFieldChanged(CNHJALRIRIA_ID);
			}
			get{return _HJALRIRIA_ID;}
		}
		private string _PATIENT_NK;
        [Entity("PATIENT_NK", 3, false)]
		public string PATIENT_NK
		{
			set
			{
                if (!OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) return;
				 _PATIENT_NK=value;
			   SetFieldChanged(CNPATIENT_NK);
			}
			get{return _PATIENT_NK;}
		}
		/// <summary>
		/// VISIT_DATE and NEXT_VISIT_DATE are nullable, so an unset date is null rather than
		/// DateTime.MinValue. No ordering between the two dates is enforced.
		/// </summary>
		private DateTime? _VISIT_DATE;
        [Entity("VISIT_DATE", 4, false)]
		public DateTime? VISIT_DATE
		{
			set
			{
                if (!OnPropertyChanged(CNVISIT_DATE, _VISIT_DATE, value)) return;
				 _VISIT_DATE=value;
			   SetFieldChanged(CNVISIT_DATE);
			}
			get{return _VISIT_DATE;}
		}
		private DateTime? _NEXT_VISIT_DATE;
        [Entity("NEXT_VISIT_DATE", 5, false)]
		public DateTime? NEXT_VISIT_DATE
		{
			set
			{
                if (!OnPropertyChanged(CNNEXT_VISIT_DATE, _NEXT_VISIT_DATE, value)) return;
				 _NEXT_VISIT_DATE=value;
			   SetFieldChanged(CNNEXT_VISIT_DATE);
			}
			get{return _NEXT_VISIT_DATE;}
		}
		private string _VISIT_TYPE;
        [Entity("VISIT_TYPE", 6, false)]
		public string VISIT_TYPE
		{
			set
			{
                if (!OnPropertyChanged(CNVISIT_TYPE, _VISIT_TYPE, value)) return;
				 _VISIT_TYPE=value;
			   SetFieldChanged(CNVISIT_TYPE);
			}
			get{return _VISIT_TYPE;}
		}
		/// <summary>
		/// CURRENT_WT and TARGET_WT are decimal?, so they keep fractional values exactly (for
		/// example 62.5), unlike the int? measurement columns further down.
		/// </summary>
		private decimal? _CURRENT_WT;
        [Entity("CURRENT_WT", 7, false)]
		public decimal? CURRENT_WT
		{
			set
			{
                if (!OnPropertyChanged(CNCURRENT_WT, _CURRENT_WT, value)) return;
				 _CURRENT_WT=value;
			   SetFieldChanged(CNCURRENT_WT);
			}
			get{return _CURRENT_WT;}
		}
		private string _MEASURING_TYPE;
        [Entity("MEASURING_TYPE", 8, false)]
		public string MEASURING_TYPE
		{
			set
			{
                if (!OnPropertyChanged(CNMEASURING_TYPE, _MEASURING_TYPE, value)) return;
				 _MEASURING_TYPE=value;
			   SetFieldChanged(CNMEASURING_TYPE);
			}
			get{return _MEASURING_TYPE;}
		}
		private decimal? _TARGET_WT;
        [Entity("TARGET_WT", 9, false)]
		public decimal? TARGET_WT
		{
			set
			{
                if (!OnPropertyChanged(CNTARGET_WT, _TARGET_WT, value)) return;
				 _TARGET_WT=value;
			   SetFieldChanged(CNTARGET_WT);
			}
			get{return _TARGET_WT;}
		}
		/// <summary>
		/// SBP, DBP and P are int?, so null means that no value has been recorded, which is
		/// different from 0.
		/// </summary>
		private int? _SBP;
        [Entity("SBP", 10, false)]
		public int? SBP
		{
			set
			{
                if (!OnPropertyChanged(CNSBP, _SBP, value)) return;
				 _SBP=value;
			   SetFieldChanged(CNSBP);
			}
			get{return _SBP;}
		}
		private int? _DBP;
        [Entity("DBP", 11, false)]
		public int? DBP
		{
			set
			{
                if (!OnPropertyChanged(CNDBP, _DBP, value)) return;
				 _DBP=value;
			   SetFieldChanged(CNDBP);
			}
			get{return _DBP;}
		}
		private int? _P;
        [Entity("P", 12, false)]
		public int? P
		{
			set
			{
                // The literal "P" has the same value as CNP, so the change protocol sees the same
                // name here as for any other setter. If the column is ever renamed, this literal
                // must be changed along with CNP and the attribute.
                if (!OnPropertyChanged("P", _P, value)) return;
				 _P=value;
			   SetFieldChanged("P");
			}
			get{return _P;}
		}
		/// <summary>
		/// HEIGHT is stored on its own. Setting it does not touch BMI_VALUE or any other property.
		/// </summary>
		private decimal? _HEIGHT;
        [Entity("HEIGHT", 13, false)]
		public decimal? HEIGHT
		{
			set
			{
                if (!OnPropertyChanged(CNHEIGHT, _HEIGHT, value)) return;
				 _HEIGHT=value;
			   SetFieldChanged(CNHEIGHT);
			}
			get{return _HEIGHT;}
		}
		/// <summary>
		/// BMI_VALUE is only a stored value. Nothing in this class computes it from HEIGHT or
		/// CURRENT_WT, so whoever sets those values must keep the three consistent.
		/// </summary>
		private decimal? _BMI_VALUE;
        [Entity("BMI_VALUE", 14, false)]
		public decimal? BMI_VALUE
		{
			set
			{
                if (!OnPropertyChanged(CNBMI_VALUE, _BMI_VALUE, value)) return;
				 _BMI_VALUE=value;
			   SetFieldChanged(CNBMI_VALUE);
			}
			get{return _BMI_VALUE;}
		}
		/// <summary>
		/// DRY_WEIGHT is int?, unlike the decimal? weights above. Assigning a decimal here needs an
		/// explicit cast, which truncates toward zero: (int)58.9m becomes 58.
		/// </summary>
		private int? _DRY_WEIGHT;
        [Entity("DRY_WEIGHT", 15, false)]
		public int? DRY_WEIGHT
		{
			set
			{
                if (!OnPropertyChanged(CNDRY_WEIGHT, _DRY_WEIGHT, value)) return;
				 _DRY_WEIGHT=value;
			   SetFieldChanged(CNDRY_WEIGHT);
			}
			get{return _DRY_WEIGHT;}
		}
		private int? _ABDOMEN_CIRCUMFERENCE;
        [Entity("ABDOMEN_CIRCUMFERENCE", 16, false)]
		public int? ABDOMEN_CIRCUMFERENCE
		{
			set
			{
                if (!OnPropertyChanged(CNABDOMEN_CIRCUMFERENCE, _ABDOMEN_CIRCUMFERENCE, value)) return;
				 _ABDOMEN_CIRCUMFERENCE=value;
			   SetFieldChanged(CNABDOMEN_CIRCUMFERENCE);
			}
			get{return _ABDOMEN_CIRCUMFERENCE;}
		}
		private int? _WATER_LOAD;
        [Entity("WATER_LOAD", 17, false)]
		public int? WATER_LOAD
		{
			set
			{
                if (!OnPropertyChanged(CNWATER_LOAD, _WATER_LOAD, value)) return;
				 _WATER_LOAD=value;
			   SetFieldChanged(CNWATER_LOAD);
			}
			get{return _WATER_LOAD;}
		}
		/// <summary>
		/// Both fluid-ratio columns are int?, so a fractional ratio cannot be stored as it is. The
		/// caller has to scale or round it first, and a plain cast of 0.42m would store 0.
		/// </summary>
		private int? _EXT_CELL_FLUID_RATIO;
        [Entity("EXT_CELL_FLUID_RATIO", 18, false)]
		public int? EXT_CELL_FLUID_RATIO
		{
			set
			{
                if (!OnPropertyChanged(CNEXT_CELL_FLUID_RATIO, _EXT_CELL_FLUID_RATIO, value)) return;
				 _EXT_CELL_FLUID_RATIO=value;
			   SetFieldChanged(CNEXT_CELL_FLUID_RATIO);
			}
			get{return _EXT_CELL_FLUID_RATIO;}
		}
		private int? _IN_CELL_FLUID_RATIO;
        [Entity("IN_CELL_FLUID_RATIO", 19, false)]
		public int? IN_CELL_FLUID_RATIO
		{
			set
			{
                if (!OnPropertyChanged(CNIN_CELL_FLUID_RATIO, _IN_CELL_FLUID_RATIO, value)) return;
				 _IN_CELL_FLUID_RATIO=value;
			   SetFieldChanged(CNIN_CELL_FLUID_RATIO);
			}
			get{return _IN_CELL_FLUID_RATIO;}
		}
		/// <summary>
		/// EDEMA_LEVEL and the status columns after it are free strings. No set of allowed values
		/// is enforced here, so any string, including null, passes through the change protocol
		/// unchanged.
		/// </summary>
		private string _EDEMA_LEVEL;
        [Entity("EDEMA_LEVEL", 20, false)]
		public string EDEMA_LEVEL
		{
			set
			{
                if (!OnPropertyChanged(CNEDEMA_LEVEL, _EDEMA_LEVEL, value)) return;
				 _EDEMA_LEVEL=value;
			   SetFieldChanged(CNEDEMA_LEVEL);
			}
			get{return _EDEMA_LEVEL;}
		}
		private string _APPETITE;
        [Entity("APPETITE", 21, false)]
		public string APPETITE
		{
			set
			{
                if (!OnPropertyChanged(CNAPPETITE, _APPETITE, value)) return;
				 _APPETITE=value;
			   SetFieldChanged(CNAPPETITE);
			}
			get{return _APPETITE;}
		}
		private string _MENTAL_STATUS;
        [Entity("MENTAL_STATUS", 22, false)]
		public string MENTAL_STATUS
		{
			set
			{
                if (!OnPropertyChanged(CNMENTAL_STATUS, _MENTAL_STATUS, value)) return;
				 _MENTAL_STATUS=value;
			   SetFieldChanged(CNMENTAL_STATUS);
			}
			get{return _MENTAL_STATUS;}
		}
		private string _PREDIALYSATE_COLOR;
        [Entity("PREDIALYSATE_COLOR", 23, false)]
		public string PREDIALYSATE_COLOR
		{
			set
			{
                if (!OnPropertyChanged(CNPREDIALYSATE_COLOR, _PREDIALYSATE_COLOR, value)) return;
				 _PREDIALYSATE_COLOR=value;
			   SetFieldChanged(CNPREDIALYSATE_COLOR);
			}
			get{return _PREDIALYSATE_COLOR;}
		}
		private string _PREDIALYSATE_STATUS;
        [Entity("PREDIALYSATE_STATUS", 24, false)]
		public string PREDIALYSATE_STATUS
		{
			set
			{
                if (!OnPropertyChanged(CNPREDIALYSATE_STATUS, _PREDIALYSATE_STATUS, value)) return;
				 _PREDIALYSATE_STATUS=value;
			   SetFieldChanged(CNPREDIALYSATE_STATUS);
			}
			get{return _PREDIALYSATE_STATUS;}
		}
		private string _PREDIALYSATE_HEATING_STATUS;
        [Entity("PREDIALYSATE_HEATING_STATUS", 25, false)]
		public string PREDIALYSATE_HEATING_STATUS
		{
			set
			{
                if (!OnPropertyChanged(CNPREDIALYSATE_HEATING_STATUS, _PREDIALYSATE_HEATING_STATUS, value)) return;
				 _PREDIALYSATE_HEATING_STATUS=value;
			   SetFieldChanged(CNPREDIALYSATE_HEATING_STATUS);
			}
			get{return _PREDIALYSATE_HEATING_STATUS;}
		}
		private string _LEFT_PROCESS_STATUS;
        [Entity("LEFT_PROCESS_STATUS", 26, false)]
		public string LEFT_PROCESS_STATUS
		{
			set
			{
                if (!OnPropertyChanged(CNLEFT_PROCESS_STATUS, _LEFT_PROCESS_STATUS, value)) return;
				 _LEFT_PROCESS_STATUS=value;
			   SetFieldChanged(CNLEFT_PROCESS_STATUS);
			}
			get{return _LEFT_PROCESS_STATUS;}
		}
		private string _INCREASED_STOOLS;
        [Entity("INCREASED_STOOLS", 27, false)]
		public string INCREASED_STOOLS
		{
			set
			{
                if (!OnPropertyChanged(CNINCREASED_STOOLS, _INCREASED_STOOLS, value)) return;
				 _INCREASED_STOOLS=value;
			   SetFieldChanged(CNINCREASED_STOOLS);
			}
			get{return _INCREASED_STOOLS;}
		}
		/// <summary>
		/// The IS_* columns are strings rather than bool, so they can hold any text as well as
		/// null. Code that reads them must compare strings and decide for itself how to treat null
		/// or unexpected values.
		/// </summary>
		private string _IS_WEAK;
        [Entity("IS_WEAK", 28, false)]
		public string IS_WEAK
		{
			set
			{
                if (!OnPropertyChanged(CNIS_WEAK, _IS_WEAK, value)) return;
				 _IS_WEAK=value;
			   SetFieldChanged(CNIS_WEAK);
			}
			get{return _IS_WEAK;}
		}
		private string _IS_FEVER;
        [Entity("IS_FEVER", 29, false)]
		public string IS_FEVER
		{
			set
			{
                if (!OnPropertyChanged(CNIS_FEVER, _IS_FEVER, value)) return;
				 _IS_FEVER=value;
			   SetFieldChanged(CNIS_FEVER);
			}
			get{return _IS_FEVER;}
		}
		private string _IS_VOMIT;
        [Entity("IS_VOMIT", 30, false)]
		public string IS_VOMIT
		{
			set
			{
                if (!OnPropertyChanged(CNIS_VOMIT, _IS_VOMIT, value)) return;
				 _IS_VOMIT=value;
			   SetFieldChanged(CNIS_VOMIT);
			}
			get{return _IS_VOMIT;}
		}
		private string _IS_CHEST_DISTRESS;
        [Entity("IS_CHEST_DISTRESS", 31, false)]
		public string IS_CHEST_DISTRESS
		{
			set
			{
                if (!OnPropertyChanged(CNIS_CHEST_DISTRESS, _IS_CHEST_DISTRESS, value)) return;
				 _IS_CHEST_DISTRESS=value;
			   SetFieldChanged(CNIS_CHEST_DISTRESS);
			}
			get{return _IS_CHEST_DISTRESS;}
		}
		private string _IS_EXIT_NORMAL;
        [Entity("IS_EXIT_NORMAL", 32, false)]
		public string IS_EXIT_NORMAL
		{
			set
			{
                if (!OnPropertyChanged(CNIS_EXIT_NORMAL, _IS_EXIT_NORMAL, value)) return;
				 _IS_EXIT_NORMAL=value;
			   SetFieldChanged(CNIS_EXIT_NORMAL);
			}
			get{return _IS_EXIT_NORMAL;}
		}
		private string _IS_TURBID;
        [Entity("IS_TURBID", 33, false)]
		public string IS_TURBID
		{
			set
			{
                if (!OnPropertyChanged(CNIS_TURBID, _IS_TURBID, value)) return;
				 _IS_TURBID=value;
			   SetFieldChanged(CNIS_TURBID);
			}
			get{return _IS_TURBID;}
		}
		private string _IS_DRAIN_BLOOD;
        [Entity("IS_DRAIN_BLOOD", 34, false)]
		public string IS_DRAIN_BLOOD
		{
			set
			{
                if (!OnPropertyChanged(CNIS_DRAIN_BLOOD, _IS_DRAIN_BLOOD, value)) return;
				 _IS_DRAIN_BLOOD=value;
			   SetFieldChanged(CNIS_DRAIN_BLOOD);
			}
			get{return _IS_DRAIN_BLOOD;}
		}
		private string _DRAIN_CONTAINS;
        [Entity("DRAIN_CONTAINS", 35, false)]
		public string DRAIN_CONTAINS
		{
			set
			{
                if (!OnPropertyChanged(CNDRAIN_CONTAINS, _DRAIN_CONTAINS, value)) return;
				 _DRAIN_CONTAINS=value;
			   SetFieldChanged(CNDRAIN_CONTAINS);
			}
			get{return _DRAIN_CONTAINS;}
		}
		private string _IS_PAIN;
        [Entity("IS_PAIN", 36, false)]
		public string IS_PAIN
		{
			set
			{
                if (!OnPropertyChanged(CNIS_PAIN, _IS_PAIN, value)) return;
				 _IS_PAIN=value;
			   SetFieldChanged(CNIS_PAIN);
			}
			get{return _IS_PAIN;}
		}
		/// <summary>
		/// CREATE_TIME is nullable and is never filled in automatically by this class. It stays
		/// null until a caller assigns it.
		/// </summary>
		private DateTime? _CREATE_TIME;
        [Entity("CREATE_TIME", 37, false)]
		public DateTime? CREATE_TIME
		{
			set
			{
                if (!OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) return;
				 _CREATE_TIME=value;
			   SetFieldChanged(CNCREATE_TIME);
			}
			get{return _CREATE_TIME;}
		}
		/// <summary>
		/// SJSCSJ is a nullable DateTime at ordinal 38. Like the other dates, it is not checked
		/// against any other column.
		/// </summary>
		private DateTime? _SJSCSJ;
        [Entity("SJSCSJ", 38, false)]
		public DateTime? SJSCSJ
		{
			set
			{
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
				 _SJSCSJ=value;
			   SetFieldChanged(CNSJSCSJ);
			}
			get{return _SJSCSJ;}
		}
		private string _XGBZ;
        [Entity("XGBZ", 39, false)]
		public string XGBZ
		{
			set
			{
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
				 _XGBZ=value;
			   SetFieldChanged(CNXGBZ);
			}
			get{return _XGBZ;}
		}
		private string _MJ;
        [Entity("MJ", 40, false)]
		public string MJ
		{
			set
			{
                if (!OnPropertyChanged(CNMJ, _MJ, value)) return;
				 _MJ=value;
			   SetFieldChanged(CNMJ);
			}
			get{return _MJ;}
		}
		/// <summary>
		/// YLYL1 and YLYL2 are plain string columns at ordinals 41 and 42, handled like every other
		/// string property.
		/// </summary>
		private string _YLYL1;
        [Entity("YLYL1", 41, false)]
		public string YLYL1
		{
			set
			{
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
				 _YLYL1=value;
			   SetFieldChanged(CNYLYL1);
			}
			get{return _YLYL1;}
		}
		private string _YLYL2;
        [Entity("YLYL2", 42, false)]
		public string YLYL2
		{
			set
			{
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
				 _YLYL2=value;
			   SetFieldChanged(CNYLYL2);
			}
			get{return _YLYL2;}
		}
		/// <summary>
		/// PUSH_TIME is a non-nullable DateTime, so it reads as DateTime.MinValue until it is set.
		/// Its attribute's third argument is true, as it is for Newid and PUSH_DATE.
		/// </summary>
		private DateTime _PUSH_TIME;
        [Entity("PUSH_TIME", 43, true)]
		public DateTime PUSH_TIME
		{
			set
			{
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
				 _PUSH_TIME=value;
			   SetFieldChanged(CNPUSH_TIME);
			}
			get{return _PUSH_TIME;}
		}
		/// <summary>
		/// PUSH_DATE is kept separately from PUSH_TIME. Nothing here keeps the two in step, so
		/// setting one leaves the other unchanged.
		/// </summary>
		private DateTime _PUSH_DATE;
        [Entity("PUSH_DATE", 44, true)]
		public DateTime PUSH_DATE
		{
			set
			{
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
				 _PUSH_DATE=value;
			   SetFieldChanged(CNPUSH_DATE);
			}
			get{return _PUSH_DATE;}
		}
		#endregion Model

        /// <summary>
        /// Each constant equals the column name in the matching Entity attribute. The setters pass
        /// these constants to OnPropertyChanged and SetFieldChanged, so a constant and its
        /// attribute name must stay identical for change tracking to report the right column.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNVISIT_DATE = "VISIT_DATE";
        public const string CNNEXT_VISIT_DATE = "NEXT_VISIT_DATE";
        public const string CNVISIT_TYPE = "VISIT_TYPE";
        public const string CNCURRENT_WT = "CURRENT_WT";
        public const string CNMEASURING_TYPE = "MEASURING_TYPE";
        public const string CNTARGET_WT = "TARGET_WT";
        public const string CNSBP = "SBP";
        public const string CNDBP = "DBP";
        /// <summary>
        /// CNP is declared like the other constants even though the P setter passes the literal
        /// "P". Because the two strings are equal, either can be used to look up that column.
        /// </summary>
        public const string CNP = "P";
        public const string CNHEIGHT = "HEIGHT";
        public const string CNBMI_VALUE = "BMI_VALUE";
        public const string CNDRY_WEIGHT = "DRY_WEIGHT";
        public const string CNABDOMEN_CIRCUMFERENCE = "ABDOMEN_CIRCUMFERENCE";
        public const string CNWATER_LOAD = "WATER_LOAD";
        public const string CNEXT_CELL_FLUID_RATIO = "EXT_CELL_FLUID_RATIO";
        public const string CNIN_CELL_FLUID_RATIO = "IN_CELL_FLUID_RATIO";
        public const string CNEDEMA_LEVEL = "EDEMA_LEVEL";
        public const string CNAPPETITE = "APPETITE";
        public const string CNMENTAL_STATUS = "MENTAL_STATUS";
        public const string CNPREDIALYSATE_COLOR = "PREDIALYSATE_COLOR";
        public const string CNPREDIALYSATE_STATUS = "PREDIALYSATE_STATUS";
        public const string CNPREDIALYSATE_HEATING_STATUS = "PREDIALYSATE_HEATING_STATUS";
        public const string CNLEFT_PROCESS_STATUS = "LEFT_PROCESS_STATUS";
        public const string CNINCREASED_STOOLS = "INCREASED_STOOLS";
        public const string CNIS_WEAK = "IS_WEAK";
        public const string CNIS_FEVER = "IS_FEVER";
        public const string CNIS_VOMIT = "IS_VOMIT";
        public const string CNIS_CHEST_DISTRESS = "IS_CHEST_DISTRESS";
        public const string CNIS_EXIT_NORMAL = "IS_EXIT_NORMAL";
        public const string CNIS_TURBID = "IS_TURBID";
        public const string CNIS_DRAIN_BLOOD = "IS_DRAIN_BLOOD";
        public const string CNDRAIN_CONTAINS = "DRAIN_CONTAINS";
        public const string CNIS_PAIN = "IS_PAIN";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNMJ = "MJ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// PUSH_TIME and PUSH_DATE close the list. Like every constant here, they are public const,
        /// so their values are compiled into any assembly that uses them, and a rename needs those
        /// callers to be rebuilt.
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

    }
}
