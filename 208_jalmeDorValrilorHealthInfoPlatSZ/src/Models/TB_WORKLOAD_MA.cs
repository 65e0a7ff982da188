/*
 * Represents one entity of 16 values on top of EntityBase, laid out like TB_WORKLOAD_MT except for
 * the YFKSDM and YFKSMC pair at ordinals 2 and 3. Each property carries an Entity attribute with
 * its name constant and an ordinal from 0 to 15. A setter asks the inherited OnPropertyChanged
 * whether to accept the new value, then writes the field and calls SetFieldChanged. A rejected
 * value leaves both untouched.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// No constructor or methods are declared, so a new instance starts with every field at its
    /// language default.
    /// </summary>
    public class TB_WORKLOAD_MA : EntityBase
    {

        /// <summary>
        /// Newid alone carries IsPrimaryKey and IsIdentity, and an unset instance reports 0 for it.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The current field value is passed as the old value, which is why this call must
                // come before the assignment. A false result ends the setter early.
                if (!this.OnPropertyChanged(CNNewid, this._newid, value))
                    return;
                this._newid = value;
                // Called after the write, so the recorded name always matches a stored value.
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
 
        [Entity(CNYFKSDM, 2, false)]
        public String YFKSDM
        {
            get { return _YFKSDM; }
            set
            {
                if (!this.OnPropertyChanged(CNYFKSDM, this._YFKSDM, value))
                    return;
                this._YFKSDM = value;
                this.SetFieldChanged(CNYFKSDM);
            }
        }
 
        [Entity(CNYFKSMC, 3, false)]
        public String YFKSMC
        {
            get { return _YFKSMC; }
            set
            {
                if (!this.OnPropertyChanged(CNYFKSMC, this._YFKSMC, value))
                    return;
                this._YFKSMC = value;
                this.SetFieldChanged(CNYFKSMC);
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
 
        [Entity(CNSYKSDM, 5, false)]
        public String SYKSDM
        {
            get { return _SYKSDM; }
            set
            {
                if (!this.OnPropertyChanged(CNSYKSDM, this._SYKSDM, value))
                    return;
                this._SYKSDM = value;
                this.SetFieldChanged(CNSYKSDM);
            }
        }
 
        [Entity(CNSYKSMC, 6, false)]
        public String SYKSMC
        {
            get { return _SYKSMC; }
            set
            {
                if (!this.OnPropertyChanged(CNSYKSMC, this._SYKSMC, value))
                    return;
                this._SYKSMC = value;
                this.SetFieldChanged(CNSYKSMC);
            }
        }
 
        /// <summary>
        /// GZLZ is a nullable decimal, so an unset amount reads as null rather than 0, and .Value
        /// on null throws InvalidOperationException.
        /// </summary>
        [Entity(CNGZLZ, 7, false)]
        public Decimal? GZLZ
        {
            get { return _GZLZ; }
            set
            {
                if (!this.OnPropertyChanged(CNGZLZ, this._GZLZ, value))
                    return;
                this._GZLZ = value;
                this.SetFieldChanged(CNGZLZ);
            }
        }
 
        [Entity(CNBZ, 8, false)]
        public String BZ
        {
            get { return _BZ; }
            set
            {
                if (!this.OnPropertyChanged(CNBZ, this._BZ, value))
                    return;
                this._BZ = value;
                this.SetFieldChanged(CNBZ);
            }
        }
 
        /// <summary>
        /// YWSCSJ and SJSCSJ are nullable DateTime values, each tracked under its own constant.
        /// </summary>
        [Entity(CNYWSCSJ, 9, false)]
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
 
        [Entity(CNSJSCSJ, 10, false)]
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
 
        [Entity(CNXGBZ, 11, false)]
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
 
        [Entity(CNYLYL1, 12, false)]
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
 
        [Entity(CNYLYL2, 13, false)]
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
        /// Here PUSH_TIME takes ordinal 14, not 16 as in TB_TZMXB and TB_WORKLOAD_CL, because this
        /// class has two fewer properties before it. Being non-nullable, it defaults to
        /// DateTime.MinValue.
        /// </summary>
        [Entity(CNPUSH_TIME, 14, true)]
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
        /// PUSH_DATE is the last ordinal, 15, and like PUSH_TIME and Newid it passes true as the
        /// attribute's third argument.
        /// </summary>
        [Entity(CNPUSH_DATE, 15, true)]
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
        /// Each constant's value matches its property's name and is reused by the attribute and by
        /// both setter calls. Callers compiled against these public const values keep the old
        /// strings until they are rebuilt.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNYFKSDM = "YFKSDM";
        public const string CNYFKSMC = "YFKSMC";
        public const string CNHSNY = "HSNY";
        public const string CNSYKSDM = "SYKSDM";
        public const string CNSYKSMC = "SYKSMC";
        public const string CNGZLZ = "GZLZ";
        public const string CNBZ = "BZ";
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
        /// The getters return these fields as stored. Writes made here instead of through the
        /// properties are not reported to the base class.
        /// </summary>
        private Int32 _newid;
        private String _YLJGDM;
        private String _YFKSDM;
        private String _YFKSMC;
        private String _HSNY;
        private String _SYKSDM;
        private String _SYKSMC;
        private Decimal? _GZLZ;
        private String _BZ;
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
