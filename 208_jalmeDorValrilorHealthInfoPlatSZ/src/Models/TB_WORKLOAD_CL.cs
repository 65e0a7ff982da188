/*
 * Holds one entity of 18 values derived from EntityBase, with ordinals 0 through 17 given in each
 * property's Entity attribute. Every setter checks the inherited OnPropertyChanged first with the
 * name constant, the stored value and the incoming value. Only when that returns true does it
 * overwrite the private field and report the name through SetFieldChanged. Value types other than
 * Newid, PUSH_TIME and PUSH_DATE are nullable, so unset counts and times read as null instead of
 * zero.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// All change tracking is inherited; this class only pairs each property with a name constant
    /// and a backing field.
    /// </summary>
    public class TB_WORKLOAD_CL : EntityBase
    {

        /// <summary>
        /// Marked as primary key and identity, unlike every other property here. Its default before
        /// assignment is 0.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // Passing this._newid before it is overwritten lets the base class compare old and
                // new values. If the call returns false, the setter leaves without touching the
                // field.
                if (!this.OnPropertyChanged(CNNewid, this._newid, value))
                    return;
                this._newid = value;
                // This runs after the store, so a rejected value never leaves a change mark for
                // this name.
                this.SetFieldChanged(CNNewid);
            }
        }
 
        [Entity(CNYLJGDM, 1, false)]
        public String YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                if (!this.OnPropertyChanged(CNYLJGDM, this._YLJGDM, value))
                    return;
                this._YLJGDM = value;
                this.SetFieldChanged(CNYLJGDM);
            }
        }
 
        [Entity(CNBZKSDM, 2, false)]
        public String BZKSDM
        {
            get { return _BZKSDM; }
            set
            {
                if (!this.OnPropertyChanged(CNBZKSDM, this._BZKSDM, value))
                    return;
                this._BZKSDM = value;
                this.SetFieldChanged(CNBZKSDM);
            }
        }
 
        [Entity(CNBZKSMC, 3, false)]
        public String BZKSMC
        {
            get { return _BZKSMC; }
            set
            {
                if (!this.OnPropertyChanged(CNBZKSMC, this._BZKSMC, value))
                    return;
                this._BZKSMC = value;
                this.SetFieldChanged(CNBZKSMC);
            }
        }
 
        [Entity(CNHSNY, 4, false)]
        public String HSNY
        {
            get { return _HSNY; }
            set
            {
                if (!this.OnPropertyChanged(CNHSNY, this._HSNY, value))
                    return;
                this._HSNY = value;
                this.SetFieldChanged(CNHSNY);
            }
        }
 
        [Entity(CNYNKSDM, 5, false)]
        public String YNKSDM
        {
            get { return _YNKSDM; }
            set
            {
                if (!this.OnPropertyChanged(CNYNKSDM, this._YNKSDM, value))
                    return;
                this._YNKSDM = value;
                this.SetFieldChanged(CNYNKSDM);
            }
        }
 
        [Entity(CNYNKSMC, 6, false)]
        public String YNKSMC
        {
            get { return _YNKSMC; }
            set
            {
                if (!this.OnPropertyChanged(CNYNKSMC, this._YNKSMC, value))
                    return;
                this._YNKSMC = value;
                this.SetFieldChanged(CNYNKSMC);
            }
        }
 
        [Entity(CNKSFLMC, 7, false)]
        public String KSFLMC
        {
            get { return _KSFLMC; }
            set
            {
                if (!this.OnPropertyChanged(CNKSFLMC, this._KSFLMC, value))
                    return;
                this._KSFLMC = value;
                this.SetFieldChanged(CNKSFLMC);
            }
        }
 
        [Entity(CNKSFLDM, 8, false)]
        public String KSFLDM
        {
            get { return _KSFLDM; }
            set
            {
                if (!this.OnPropertyChanged(CNKSFLDM, this._KSFLDM, value))
                    return;
                this._KSFLDM = value;
                this.SetFieldChanged(CNKSFLDM);
            }
        }
 
        /// <summary>
        /// YMZRC and YRYRC are nullable ints, so an unset count is null, not 0. Code that adds them
        /// must decide how to treat null, for example by using GetValueOrDefault(), which yields 0.
        /// </summary>
        [Entity(CNYMZRC, 9, false)]
        public Int32? YMZRC
        {
            get { return _YMZRC; }
            set
            {
                if (!this.OnPropertyChanged(CNYMZRC, this._YMZRC, value))
                    return;
                this._YMZRC = value;
                this.SetFieldChanged(CNYMZRC);
            }
        }
 
        [Entity(CNYRYRC, 10, false)]
        public Int32? YRYRC
        {
            get { return _YRYRC; }
            set
            {
                if (!this.OnPropertyChanged(CNYRYRC, this._YRYRC, value))
                    return;
                this._YRYRC = value;
                this.SetFieldChanged(CNYRYRC);
            }
        }
 
        /// <summary>
        /// YWSCSJ and SJSCSJ are both nullable DateTime and are tracked separately. Setting one
        /// does not touch the other.
        /// </summary>
        [Entity(CNYWSCSJ, 11, false)]
        public DateTime? YWSCSJ
        {
            get { return _YWSCSJ; }
            set
            {
                if (!this.OnPropertyChanged(CNYWSCSJ, this._YWSCSJ, value))
                    return;
                this._YWSCSJ = value;
                this.SetFieldChanged(CNYWSCSJ);
            }
        }
 
        [Entity(CNSJSCSJ, 12, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!this.OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value))
                    return;
                this._SJSCSJ = value;
                this.SetFieldChanged(CNSJSCSJ);
            }
        }
 
        [Entity(CNXGBZ, 13, false)]
        public String XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (!this.OnPropertyChanged(CNXGBZ, this._XGBZ, value))
                    return;
                this._XGBZ = value;
                this.SetFieldChanged(CNXGBZ);
            }
        }
 
        [Entity(CNYLYL1, 14, false)]
        public String YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!this.OnPropertyChanged(CNYLYL1, this._YLYL1, value))
                    return;
                this._YLYL1 = value;
                this.SetFieldChanged(CNYLYL1);
            }
        }
 
        [Entity(CNYLYL2, 15, false)]
        public String YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!this.OnPropertyChanged(CNYLYL2, this._YLYL2, value))
                    return;
                this._YLYL2 = value;
                this.SetFieldChanged(CNYLYL2);
            }
        }
 
        /// <summary>
        /// Non-nullable, so it can't be cleared to null and reads as DateTime.MinValue until set.
        /// Its third attribute argument is true, shared only with Newid and PUSH_DATE.
        /// </summary>
        [Entity(CNPUSH_TIME, 16, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                if (!this.OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value))
                    return;
                this._PUSH_TIME = value;
                this.SetFieldChanged(CNPUSH_TIME);
            }
        }
 
        /// <summary>
        /// PUSH_DATE takes ordinal 17, the highest here. The ordinals run from 0 to 17 with no gaps
        /// or repeats, so a new property following that sequence would take 18.
        /// </summary>
        [Entity(CNPUSH_DATE, 17, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                if (!this.OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value))
                    return;
                this._PUSH_DATE = value;
                this.SetFieldChanged(CNPUSH_DATE);
            }
        }

        #region Constants
        /// <summary>
        /// These names are the keys passed to the Entity attribute and to both change calls in the
        /// matching setter. A mismatch between a constant used in an attribute and the one used in
        /// the same setter would report changes under a different name.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNBZKSDM = "BZKSDM";
        public const string CNBZKSMC = "BZKSMC";
        public const string CNHSNY = "HSNY";
        public const string CNYNKSDM = "YNKSDM";
        public const string CNYNKSMC = "YNKSMC";
        public const string CNKSFLMC = "KSFLMC";
        public const string CNKSFLDM = "KSFLDM";
        public const string CNYMZRC = "YMZRC";
        public const string CNYRYRC = "YRYRC";
        public const string CNYWSCSJ = "YWSCSJ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        #endregion

        #region Models
        /// <summary>
        /// Plain storage behind the properties. Assigning here directly bypasses the base-class
        /// change calls.
        /// </summary>
        private Int32 _newid;
        private String _YLJGDM;
        private String _BZKSDM;
        private String _BZKSMC;
        private String _HSNY;
        private String _YNKSDM;
        private String _YNKSMC;
        private String _KSFLMC;
        private String _KSFLDM;
        /// <summary>
        /// These two nullable counts start as null, as do all the reference and nullable fields in
        /// this list.
        /// </summary>
        private Int32? _YMZRC;
        private Int32? _YRYRC;
        private DateTime? _YWSCSJ;
        private DateTime? _SJSCSJ;
        private String _XGBZ;
        private String _YLYL1;
        private String _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        #endregion

    }
}
