/*
 * Holds one record of nineteen values as a class derived from EntityBase, with a private backing
 * field, a public name constant and an Entity-attributed property for each value. Every setter
 * passes the constant, the current value and the new value to OnPropertyChanged. Only when that
 * call returns true does the setter store the value and pass the same constant to SetFieldChanged.
 * The attribute numbers the properties in declaration order, from 0 for Newid to 18 for PUSH_DATE.
 * In this class INSPECTED_VALUE is a nullable decimal.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    #region 实体模型-T_HD_WATER_PH
    public class T_HD_WATER_PH : EntityBase
    {
        /// <summary>
        /// Backing field for Newid; as a plain int it reads 0 until the setter has stored a value.
        /// </summary>
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _EQUIPMENT_ID;
        private string _WATER_TYPE;
        private string _INSPECTION_ORG_ID;
        private DateTime? _INSPECTION_TIME;
        private string _IS_QUALIFIED;
        /// <summary>
        /// Nullable decimal, so a missing reading stays null instead of becoming 0; T_HD_WATER_TE
        /// and T_HD_WATER_WH keep this same value as a string.
        /// </summary>
        private decimal? _INSPECTED_VALUE;
        private int? _CASE_ORDER;
        private string _UPLOAD_FILE;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// These two date fields are non-nullable DateTime, unlike the others, so a record whose
        /// push values were never assigned carries DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        #region 属性
        /// <summary>
        /// The constant is the one source of this name: the attribute, OnPropertyChanged and
        /// SetFieldChanged all receive it, so editing its text changes all three together, while
        /// the C# property name stays as written.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// Ordinal 0, third argument true, and both IsPrimaryKey and IsIdentity set; no other
        /// property in the class carries those two flags.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return this._newid; }
            // The assignment and the SetFieldChanged call both sit inside the if, so when
            // OnPropertyChanged returns false the old value is kept and the name is not passed on.
            set { if (OnPropertyChanged(CNNewid, this._newid, value))
				{ this._newid = value; this.SetFieldChanged(CNNewid); }}
        }

        public const string CNSN = "SN";
        /// <summary>
        /// Ordinals run up by one per property, 1 here through 16 for YLYL2, all with false as the
        /// third argument; inserting a property in the middle shifts the numbers of those after it
        /// if the run 0 to 18 is to stay unbroken.
        /// </summary>
        [Entity(CNSN, 1, false)]
        public string SN
        {
            get { return this._SN; }
            set { if (OnPropertyChanged(CNSN, this._SN, value))
				{ this._SN = value; this.SetFieldChanged(CNSN); }}
        }

        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        [Entity(CNHJALRIRIA_ID, 2, false)]
        public string HJALRIRIA_ID
        {
            get { return this._HJALRIRIA_ID; }
            set { if (OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value))
				{ this._HJALRIRIA_ID = value; this.SetFieldChanged(CNHJALRIRIA_ID); }}
        }

        public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
        [Entity(CNEQUIPMENT_ID, 3, false)]
        public string EQUIPMENT_ID
        {
            get { return this._EQUIPMENT_ID; }
            set { if (OnPropertyChanged(CNEQUIPMENT_ID, this._EQUIPMENT_ID, value))
				{ this._EQUIPMENT_ID = value; this.SetFieldChanged(CNEQUIPMENT_ID); }}
        }

        public const string CNWATER_TYPE = "WATER_TYPE";
        [Entity(CNWATER_TYPE, 4, false)]
        public string WATER_TYPE
        {
            get { return this._WATER_TYPE; }
            set { if (OnPropertyChanged(CNWATER_TYPE, this._WATER_TYPE, value))
				{ this._WATER_TYPE = value; this.SetFieldChanged(CNWATER_TYPE); }}
        }

        public const string CNINSPECTION_ORG_ID = "INSPECTION_ORG_ID";
        [Entity(CNINSPECTION_ORG_ID, 5, false)]
        public string INSPECTION_ORG_ID
        {
            get { return this._INSPECTION_ORG_ID; }
            set { if (OnPropertyChanged(CNINSPECTION_ORG_ID, this._INSPECTION_ORG_ID, value))
				{ this._INSPECTION_ORG_ID = value; this.SetFieldChanged(CNINSPECTION_ORG_ID); }}
        }

        public const string CNINSPECTION_TIME = "INSPECTION_TIME";
        [Entity(CNINSPECTION_TIME, 6, false)]
        public DateTime? INSPECTION_TIME
        {
            get { return this._INSPECTION_TIME; }
            // INSPECTION_TIME, CREATE_TIME and SJSCSJ are nullable, so null can be assigned and is
            // kept apart from DateTime.MinValue.
            set { if (OnPropertyChanged(CNINSPECTION_TIME, this._INSPECTION_TIME, value))
				{ this._INSPECTION_TIME = value; this.SetFieldChanged(CNINSPECTION_TIME); }}
        }

        public const string CNIS_QUALIFIED = "IS_QUALIFIED";
        [Entity(CNIS_QUALIFIED, 7, false)]
        public string IS_QUALIFIED
        {
            get { return this._IS_QUALIFIED; }
            set { if (OnPropertyChanged(CNIS_QUALIFIED, this._IS_QUALIFIED, value))
				{ this._IS_QUALIFIED = value; this.SetFieldChanged(CNIS_QUALIFIED); }}
        }

        public const string CNINSPECTED_VALUE = "INSPECTED_VALUE";
        [Entity(CNINSPECTED_VALUE, 8, false)]
        public decimal? INSPECTED_VALUE
        {
            get { return this._INSPECTED_VALUE; }
            set { if (OnPropertyChanged(CNINSPECTED_VALUE, this._INSPECTED_VALUE, value))
				{ this._INSPECTED_VALUE = value; this.SetFieldChanged(CNINSPECTED_VALUE); }}
        }

        public const string CNCASE_ORDER = "CASE_ORDER";
        [Entity(CNCASE_ORDER, 9, false)]
        public int? CASE_ORDER
        {
            get { return this._CASE_ORDER; }
            // Nullable int, so null and 0 are different values; storing 0 where null was held
            // hands OnPropertyChanged two unequal arguments.
            set { if (OnPropertyChanged(CNCASE_ORDER, this._CASE_ORDER, value))
				{ this._CASE_ORDER = value; this.SetFieldChanged(CNCASE_ORDER); }}
        }

        public const string CNUPLOAD_FILE = "UPLOAD_FILE";
        [Entity(CNUPLOAD_FILE, 10, false)]
        public string UPLOAD_FILE
        {
            get { return this._UPLOAD_FILE; }
            set { if (OnPropertyChanged(CNUPLOAD_FILE, this._UPLOAD_FILE, value))
				{ this._UPLOAD_FILE = value; this.SetFieldChanged(CNUPLOAD_FILE); }}
        }

        public const string CNCREATE_TIME = "CREATE_TIME";
        [Entity(CNCREATE_TIME, 11, false)]
        public DateTime? CREATE_TIME
        {
            get { return this._CREATE_TIME; }
            set { if (OnPropertyChanged(CNCREATE_TIME, this._CREATE_TIME, value))
				{ this._CREATE_TIME = value; this.SetFieldChanged(CNCREATE_TIME); }}
        }

        public const string CNSJSCSJ = "SJSCSJ";
        [Entity(CNSJSCSJ, 12, false)]
        public DateTime? SJSCSJ
        {
            get { return this._SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value))
				{ this._SJSCSJ = value; this.SetFieldChanged(CNSJSCSJ); }}
        }

        public const string CNMJ = "MJ";
        [Entity(CNMJ, 13, false)]
        public string MJ
        {
            get { return this._MJ; }
            set { if (OnPropertyChanged(CNMJ, this._MJ, value))
				{ this._MJ = value; this.SetFieldChanged(CNMJ); }}
        }

        public const string CNXGBZ = "XGBZ";
        [Entity(CNXGBZ, 14, false)]
        public string XGBZ
        {
            get { return this._XGBZ; }
            set { if (OnPropertyChanged(CNXGBZ, this._XGBZ, value))
				{ this._XGBZ = value; this.SetFieldChanged(CNXGBZ); }}
        }

        public const string CNYLYL1 = "YLYL1";
        [Entity(CNYLYL1, 15, false)]
        public string YLYL1
        {
            get { return this._YLYL1; }
            set { if (OnPropertyChanged(CNYLYL1, this._YLYL1, value))
				{ this._YLYL1 = value; this.SetFieldChanged(CNYLYL1); }}
        }

        public const string CNYLYL2 = "YLYL2";
        [Entity(CNYLYL2, 16, false)]
        public string YLYL2
        {
            get { return this._YLYL2; }
            set { if (OnPropertyChanged(CNYLYL2, this._YLYL2, value))
				{ this._YLYL2 = value; this.SetFieldChanged(CNYLYL2); }}
        }

        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// PUSH_TIME and PUSH_DATE, at ordinals 17 and 18, carry the true third argument that
        /// elsewhere in the class only Newid has.
        /// </summary>
        [Entity(CNPUSH_TIME, 17, true)]
        public DateTime PUSH_TIME
        {
            get { return this._PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value))
				{ this._PUSH_TIME = value; this.SetFieldChanged(CNPUSH_TIME); }}
        }

        public const string CNPUSH_DATE = "PUSH_DATE";
        [Entity(CNPUSH_DATE, 18, true)]
        public DateTime PUSH_DATE
        {
            get { return this._PUSH_DATE; }
            // The last property follows the same guarded pattern: PUSH_DATE reaches
            // SetFieldChanged only after OnPropertyChanged has returned true for the new value.
            set { if (OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value))
				{ this._PUSH_DATE = value; this.SetFieldChanged(CNPUSH_DATE); }}
        }

        #endregion
    }
    #endregion
}
