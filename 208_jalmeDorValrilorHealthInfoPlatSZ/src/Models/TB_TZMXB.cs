/*
 * Stores one entity of 18 values for the SelvaZa.DbCore layer, each exposed as a property tagged
 * with an Entity attribute that carries its name constant, an ordinal from 0 to 17 and a flag.
 * Every setter follows one pattern. It passes the name, the current value and the new value to the
 * inherited OnPropertyChanged and stops if that returns false. Otherwise it stores the value and
 * calls SetFieldChanged with the same name. The string constants supply those names to both the
 * attributes and the change calls, and the private fields at the end hold the state the getters
 * return.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// The class declares no methods of its own, so everything beyond storing values comes from
    /// EntityBase and from how the Entity attributes are read.
    /// </summary>
    public class TB_TZMXB : EntityBase
    {

        /// <summary>
        /// Newid is the only property marked as primary key and identity. As a plain int, an object
        /// whose Newid was never set reports 0.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The old value is read from the field before the assignment below, so
                // OnPropertyChanged gets both values. Moving the assignment above this check would
                // hand it the new value twice. On false, both the field and the change mark stay
                // as they were.
                if (!this.OnPropertyChanged(CNNewid, this._newid, value))
                    return;
                this._newid = value;
                // The field is marked only after the value has been accepted and written, and
                // every setter in this class keeps that order.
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
 
        [Entity(CNPH, 2, false)]
        public String PH
        {
            get { return _PH; }
            set
            {
                if (!this.OnPropertyChanged(CNPH, this._PH, value))
                    return;
                this._PH = value;
                this.SetFieldChanged(CNPH);
            }
        }
 
        [Entity(CNWZBM, 3, false)]
        public String WZBM
        {
            get { return _WZBM; }
            set
            {
                if (!this.OnPropertyChanged(CNWZBM, this._WZBM, value))
                    return;
                this._WZBM = value;
                this.SetFieldChanged(CNWZBM);
            }
        }
 
        [Entity(CNKCJLDH, 4, false)]
        public String KCJLDH
        {
            get { return _KCJLDH; }
            set
            {
                if (!this.OnPropertyChanged(CNKCJLDH, this._KCJLDH, value))
                    return;
                this._KCJLDH = value;
                this.SetFieldChanged(CNKCJLDH);
            }
        }
 
        [Entity(CNCRKBS, 5, false)]
        public String CRKBS
        {
            get { return _CRKBS; }
            set
            {
                if (!this.OnPropertyChanged(CNCRKBS, this._CRKBS, value))
                    return;
                this._CRKBS = value;
                this.SetFieldChanged(CNCRKBS);
            }
        }
 
        /// <summary>
        /// JLRQ, like SJSCSJ, is a nullable DateTime, so it starts as null and can be cleared by
        /// assigning null.
        /// </summary>
        [Entity(CNJLRQ, 6, false)]
        public DateTime? JLRQ
        {
            get { return _JLRQ; }
            set
            {
                if (!this.OnPropertyChanged(CNJLRQ, this._JLRQ, value))
                    return;
                this._JLRQ = value;
                this.SetFieldChanged(CNJLRQ);
            }
        }
 
        [Entity(CNYWLX, 7, false)]
        public String YWLX
        {
            get { return _YWLX; }
            set
            {
                if (!this.OnPropertyChanged(CNYWLX, this._YWLX, value))
                    return;
                this._YWLX = value;
                this.SetFieldChanged(CNYWLX);
            }
        }
 
        [Entity(CNYWDH, 8, false)]
        public String YWDH
        {
            get { return _YWDH; }
            set
            {
                if (!this.OnPropertyChanged(CNYWDH, this._YWDH, value))
                    return;
                this._YWDH = value;
                this.SetFieldChanged(CNYWDH);
            }
        }
 
        [Entity(CNZY, 9, false)]
        public String ZY
        {
            get { return _ZY; }
            set
            {
                if (!this.OnPropertyChanged(CNZY, this._ZY, value))
                    return;
                this._ZY = value;
                this.SetFieldChanged(CNZY);
            }
        }
 
        [Entity(CNCKBM, 10, false)]
        public String CKBM
        {
            get { return _CKBM; }
            set
            {
                if (!this.OnPropertyChanged(CNCKBM, this._CKBM, value))
                    return;
                this._CKBM = value;
                this.SetFieldChanged(CNCKBM);
            }
        }
 
        [Entity(CNSFCBXH, 11, false)]
        public String SFCBXH
        {
            get { return _SFCBXH; }
            set
            {
                if (!this.OnPropertyChanged(CNSFCBXH, this._SFCBXH, value))
                    return;
                this._SFCBXH = value;
                this.SetFieldChanged(CNSFCBXH);
            }
        }
 
        /// <summary>
        /// JCYE and JCSL are nullable decimals, so null and 0 are distinct. Reading .Value while
        /// one is null throws InvalidOperationException.
        /// </summary>
        [Entity(CNJCYE, 12, false)]
        public Decimal? JCYE
        {
            get { return _JCYE; }
            set
            {
                if (!this.OnPropertyChanged(CNJCYE, this._JCYE, value))
                    return;
                this._JCYE = value;
                this.SetFieldChanged(CNJCYE);
            }
        }
 
        [Entity(CNJCSL, 13, false)]
        public Decimal? JCSL
        {
            get { return _JCSL; }
            set
            {
                if (!this.OnPropertyChanged(CNJCSL, this._JCSL, value))
                    return;
                this._JCSL = value;
                this.SetFieldChanged(CNJCSL);
            }
        }
 
        [Entity(CNSJSCSJ, 14, false)]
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
 
        [Entity(CNYL1, 15, false)]
        public String YL1
        {
            get { return _YL1; }
            set
            {
                if (!this.OnPropertyChanged(CNYL1, this._YL1, value))
                    return;
                this._YL1 = value;
                this.SetFieldChanged(CNYL1);
            }
        }
 
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable and pass true as the third attribute argument,
        /// as Newid does, while every other property passes false. If never set, they hold
        /// DateTime.MinValue rather than null.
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
        /// PUSH_DATE has the same type and flag as PUSH_TIME but its own field. Nothing in this
        /// class keeps the two in agreement, so each must be set on its own.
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
        /// Each value equals its property's name and feeds the Entity attribute, OnPropertyChanged
        /// and SetFieldChanged alike, so changing one renames the key in all three places. As
        /// public const, these strings are copied into referencing assemblies at compile time, so
        /// those assemblies must be rebuilt after a change.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNPH = "PH";
        public const string CNWZBM = "WZBM";
        public const string CNKCJLDH = "KCJLDH";
        public const string CNCRKBS = "CRKBS";
        public const string CNJLRQ = "JLRQ";
        public const string CNYWLX = "YWLX";
        public const string CNYWDH = "YWDH";
        public const string CNZY = "ZY";
        public const string CNCKBM = "CKBM";
        public const string CNSFCBXH = "SFCBXH";
        public const string CNJCYE = "JCYE";
        public const string CNJCSL = "JCSL";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion

        #region Models
        /// <summary>
        /// The getters read these fields directly. Writing a field directly instead of through its
        /// property skips OnPropertyChanged and SetFieldChanged, so the change goes unrecorded.
        /// </summary>
        private Int32 _newid;
        private String _YLJGDM;
        private String _PH;
        private String _WZBM;
        private String _KCJLDH;
        private String _CRKBS;
        private DateTime? _JLRQ;
        private String _YWLX;
        private String _YWDH;
        private String _ZY;
        private String _CKBM;
        private String _SFCBXH;
        private Decimal? _JCYE;
        private Decimal? _JCSL;
        private DateTime? _SJSCSJ;
        private String _YL1;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        #endregion

    }
}
