/*
 * Holds one row of TB_GDZCCGJHMXB as an EntityBase subclass with thirteen properties, whose Entity
 * attributes give ordinals from 0 to 12. Every setter checks the change with the inherited
 * OnPropertyChanged before storing it and calls SetFieldChanged with the column name only when the
 * change is accepted. The class derives nothing from its own values; each column is read and
 * written on its own.
 */
using System;
using System.Windows.Forms;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    public class TB_GDZCCGJHMXB : EntityBase
    {
        /// <summary>
        /// Defaults before any accepted set: 0 for _newid, null for strings and Nullable values,
        /// and DateTime.MinValue for the two push fields.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _CGJHDH;
        private string _GDZCBM;
        private System.Nullable<System.DateTime> _JHDHRQ;
        private System.Nullable<decimal> _JHDJ;
        private System.Nullable<decimal> _CGSL;
        private string _CGY;
        private string _XQKS;
        private System.Nullable<System.DateTime> _SJSCSJ;
        private string _YL1;
        private System.DateTime _PUSH_TIME;
        private System.DateTime _PUSH_DATE;
        /// <summary>
        /// Each constant holds the same text as its property's Entity attribute; setters pass these
        /// names instead of literals.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNCGJHDH = "CGJHDH";
        public const string CNGDZCBM = "GDZCBM";
        public const string CNJHDHRQ = "JHDHRQ";
        public const string CNJHDJ = "JHDJ";
        public const string CNCGSL = "CGSL";
        public const string CNCGY = "CGY";
        public const string CNXQKS = "XQKS";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid is the only key and identity column here, at ordinal 0.
        /// </summary>
        [Entity("Newid", 0, true, IsIdentity = true, IsPrimaryKey = true)]
        public int Newid
        {
            get
            {
                return this._newid;
            }
            // OnPropertyChanged sees the old value because the field is written only after it
            // returns true.
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNNewid, (object)this._newid, (object)value))
                {
                    return;
                }
                this._newid = value;
                // Called only on the accepted path, with a one-element array naming this column.
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNNewid});
            }
        }
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            get
            {
                return this._YLJGDM;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNYLJGDM, (object)this._YLJGDM, (object)value))
                {
                    return;
                }
                this._YLJGDM = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNYLJGDM});
            }
        }
        /// <summary>
        /// CGJHDH has the same column text as the CGJHDH properties of the other two classes.
        /// </summary>
        [Entity("CGJHDH", 2, false)]
        public string CGJHDH
        {
            get
            {
                return this._CGJHDH;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNCGJHDH, (object)this._CGJHDH, (object)value))
                {
                    return;
                }
                this._CGJHDH = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNCGJHDH});
            }
        }
        [Entity("GDZCBM", 3, false)]
        public string GDZCBM
        {
            get
            {
                return this._GDZCBM;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNGDZCBM, (object)this._GDZCBM, (object)value))
                {
                    return;
                }
                this._GDZCBM = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNGDZCBM});
            }
        }
        /// <summary>
        /// JHDHRQ starts as null, so the first accepted set passes null as the old value.
        /// </summary>
        [Entity("JHDHRQ", 4, false)]
        public System.Nullable<System.DateTime> JHDHRQ
        {
            get
            {
                return this._JHDHRQ;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNJHDHRQ, (object)this._JHDHRQ, (object)value))
                {
                    return;
                }
                this._JHDHRQ = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNJHDHRQ});
            }
        }
        /// <summary>
        /// JHDJ is Nullable&lt;decimal&gt;; a value such as 8.20m is boxed as a plain decimal, and
        /// null is boxed as a null reference.
        /// </summary>
        [Entity("JHDJ", 5, false)]
        public System.Nullable<decimal> JHDJ
        {
            get
            {
                return this._JHDJ;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNJHDJ, (object)this._JHDJ, (object)value))
                {
                    return;
                }
                this._JHDJ = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNJHDJ});
            }
        }
        /// <summary>
        /// CGSL is also Nullable&lt;decimal&gt;, so it can hold fractional values such as 2.5m,
        /// unlike SL in TB_GDZCCGHTMXB, which is Nullable&lt;int&gt;. Nothing multiplies it by JHDJ
        /// here.
        /// </summary>
        [Entity("CGSL", 6, false)]
        public System.Nullable<decimal> CGSL
        {
            get
            {
                return this._CGSL;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNCGSL, (object)this._CGSL, (object)value))
                {
                    return;
                }
                this._CGSL = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNCGSL});
            }
        }
        /// <summary>
        /// CGY and XQKS are free strings with no validation in this class.
        /// </summary>
        [Entity("CGY", 7,false)]
        public string CGY
        {
            get
            {
                return this._CGY;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNCGY, (object)this._CGY, (object)value))
                {
                    return;
                }
                this._CGY = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNCGY});
            }
        }
        [Entity("XQKS", 8, false)]
        public string XQKS
        {
            get
            {
                return this._XQKS;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNXQKS, (object)this._XQKS, (object)value))
                {
                    return;
                }
                this._XQKS = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNXQKS});
            }
        }
        /// <summary>
        /// SJSCSJ is ordinal 9 here; the same column text has other ordinals in the other classes.
        /// </summary>
        [Entity("SJSCSJ", 9, false)]
        public System.Nullable<System.DateTime> SJSCSJ
        {
            get
            {
                return this._SJSCSJ;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNSJSCSJ, (object)this._SJSCSJ, (object)value))
                {
                    return;
                }
                this._SJSCSJ = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNSJSCSJ});
            }
        }
        /// <summary>
        /// YL1 accepts any string, including null or empty.
        /// </summary>
        [Entity("YL1", 10, false)]
        public string YL1
        {
            get
            {
                return this._YL1;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNYL1, (object)this._YL1, (object)value))
                {
                    return;
                }
                this._YL1 = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNYL1});
            }
        }

        /// <summary>
        /// PUSH_TIME is a non-nullable DateTime and shares the true third attribute argument with
        /// Newid and PUSH_DATE.
        /// </summary>
        [Entity("PUSH_TIME", 11, true)]
        public System.DateTime PUSH_TIME
        {
            get
            {
                return this._PUSH_TIME;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNPUSH_TIME, (object)this._PUSH_TIME, (object)value))
                {
                    return;
                }
                this._PUSH_TIME = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNPUSH_TIME});
            }
        }

        /// <summary>
        /// PUSH_DATE is the last column at ordinal 12; setting it leaves PUSH_TIME unchanged.
        /// </summary>
        [Entity("PUSH_DATE",12,true)]
        public System.DateTime PUSH_DATE
        {
            get
            {
                return this._PUSH_DATE;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGJHMXB.CNPUSH_DATE, (object)this._PUSH_DATE, (object)value))
                {
                    return;
                }
                this._PUSH_DATE = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGJHMXB.CNPUSH_DATE});
            }
        }
    }
}
