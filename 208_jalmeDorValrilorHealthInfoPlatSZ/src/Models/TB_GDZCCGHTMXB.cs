/*
 * Holds one row of TB_GDZCCGHTMXB as an EntityBase subclass with twenty-one properties. Each
 * property is backed by a private field and tagged with an Entity attribute that gives a column
 * name and an ordinal from 0 to 20. Every setter follows the same path: it hands the column name,
 * the current field value and the new value to the inherited OnPropertyChanged, and it stops if
 * that returns false. Otherwise it stores the value and passes the column name to SetFieldChanged.
 * The CN constants supply those names, so for each column the attribute text, the constant and the
 * setter argument must stay equal. Getters only return the backing field.
 */
using System;
using System.Windows.Forms;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    public class TB_GDZCCGHTMXB : EntityBase
    {
        /// <summary>
        /// Backing fields keep their language defaults until a setter accepts a value: 0 for
        /// _newid, null for the strings and the Nullable fields, and DateTime.MinValue for
        /// _PUSH_TIME and _PUSH_DATE.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _HTH;
        private string _CGJHDH;
        private string _GDZCBM;
        private string _GG;
        private string _XH;
        private string _PP;
        private string _SCCSBM;
        private System.Nullable<int> _SL;
        private System.Nullable<decimal> _DJ;
        private System.Nullable<System.DateTime> _JHRQ;
        private System.Nullable<System.DateTime> _BXQ;
        private string _BXDW;
        private string _SFAZ;
        private string _SFFK;
        private string _SFYS;
        private System.Nullable<System.DateTime> _SJSCSJ;
        private string _YL1;
        private System.DateTime _PUSH_TIME;
        private System.DateTime _PUSH_DATE;
        /// <summary>
        /// One column-name constant per property, each holding the same text as the first argument
        /// of that property's Entity attribute. Setters pass these constants rather than literals,
        /// so renaming a column means changing the constant and the attribute together.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNHTH = "HTH";
        public const string CNCGJHDH = "CGJHDH";
        public const string CNGDZCBM = "GDZCBM";
        public const string CNGG = "GG";
        public const string CNXH = "XH";
        public const string CNPP = "PP";
        public const string CNSCCSBM = "SCCSBM";
        public const string CNSL = "SL";
        public const string CNDJ = "DJ";
        public const string CNJHRQ = "JHRQ";
        public const string CNBXQ = "BXQ";
        public const string CNBXDW = "BXDW";
        public const string CNSFAZ = "SFAZ";
        public const string CNSFFK = "SFFK";
        public const string CNSFYS = "SFYS";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Newid is the only property here marked IsPrimaryKey and IsIdentity, and it takes ordinal
        /// 0. Its third argument, true, is shared in this class only with PUSH_TIME and PUSH_DATE;
        /// every other column passes false.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true,IsIdentity =true)]
        public int Newid
        {
            get
            {
                return this._newid;
            }
            // The check runs before the assignment, so OnPropertyChanged still sees the old value
            // in _newid. A false result leaves the field unchanged and skips SetFieldChanged, so
            // the set is dropped without any exception.
            set
            {
                // The int is boxed for the call; before the first accepted set, the old value
                // passed is 0.
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNNewid, (object)this._newid, (object)value))
                {
                    return;
                }
                this._newid = value;
                // Reached only after the field holds the accepted value. The one-element array
                // carries just this column's name, so setting three properties in a row makes
                // three separate calls.
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNNewid});
            }
        }
        /// <summary>
        /// Strings pass through exactly as given: there is no trimming, length check or null guard
        /// in this class, so null and empty text reach OnPropertyChanged unchanged.
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            get
            {
                return this._YLJGDM;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNYLJGDM, (object)this._YLJGDM, (object)value))
                {
                    return;
                }
                this._YLJGDM = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNYLJGDM});
            }
        }
        /// <summary>
        /// Ordinals run in declaration order without gaps, from 0 to 20; inserting a column in the
        /// middle would require renumbering the ones after it to keep that sequence.
        /// </summary>
        [Entity("HTH", 2,false)]
        public string HTH
        {
            get
            {
                return this._HTH;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNHTH, (object)this._HTH, (object)value))
                {
                    return;
                }
                this._HTH = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNHTH});
            }
        }
        /// <summary>
        /// CGJHDH uses the same column text as the CGJHDH properties of TB_GDZCCGJHB and
        /// TB_GDZCCGJHMXB.
        /// </summary>
        [Entity("CGJHDH", 3, false)]
        public string CGJHDH
        {
            get
            {
                return this._CGJHDH;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNCGJHDH, (object)this._CGJHDH, (object)value))
                {
                    return;
                }
                this._CGJHDH = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNCGJHDH});
            }
        }
        /// <summary>
        /// GDZCBM has the same column text as GDZCBM in TB_GDZCCGJHMXB, but the ordinal here is 4
        /// and there it is 3, because ordinals are numbered per class.
        /// </summary>
        [Entity("GDZCBM", 4, false)]
        public string GDZCBM
        {
            get
            {
                return this._GDZCBM;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNGDZCBM, (object)this._GDZCBM, (object)value))
                {
                    return;
                }
                this._GDZCBM = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNGDZCBM});
            }
        }
        [Entity("GG", 5, false)]
        public string GG
        {
            get
            {
                return this._GG;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNGG, (object)this._GG, (object)value))
                {
                    return;
                }
                this._GG = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNGG});
            }
        }
        [Entity("XH", 6, false)]
        public string XH
        {
            get
            {
                return this._XH;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNXH, (object)this._XH, (object)value))
                {
                    return;
                }
                this._XH = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNXH});
            }
        }
        [Entity("PP", 7,false)]
        public string PP
        {
            get
            {
                return this._PP;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNPP, (object)this._PP, (object)value))
                {
                    return;
                }
                this._PP = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNPP});
            }
        }
        [Entity("SCCSBM", 8, false)]
        public string SCCSBM
        {
            get
            {
                return this._SCCSBM;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNSCCSBM, (object)this._SCCSBM, (object)value))
                {
                    return;
                }
                this._SCCSBM = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNSCCSBM});
            }
        }
        /// <summary>
        /// SL is Nullable&lt;int&gt;. When boxed for OnPropertyChanged, a null SL becomes a null
        /// reference and a value such as 3 becomes a boxed int 3 rather than a boxed Nullable, so
        /// the receiver sees either null or a plain int.
        /// </summary>
        [Entity("SL", 9, false)]
        public System.Nullable<int> SL
        {
            get
            {
                return this._SL;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNSL, (object)this._SL, (object)value))
                {
                    return;
                }
                this._SL = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNSL});
            }
        }
        /// <summary>
        /// DJ boxes the same way. For example, setting it to null after it held 12.50m passes a
        /// boxed 12.50m as the old value and null as the new one.
        /// </summary>
        [Entity("DJ", 10, false)]
        public System.Nullable<decimal> DJ
        {
            get
            {
                return this._DJ;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNDJ, (object)this._DJ, (object)value))
                {
                    return;
                }
                this._DJ = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNDJ});
            }
        }
        /// <summary>
        /// JHRQ starts as null, so its first accepted set passes null as the old value.
        /// </summary>
        [Entity("JHRQ", 11,false)]
        public System.Nullable<System.DateTime> JHRQ
        {
            get
            {
                return this._JHRQ;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNJHRQ, (object)this._JHRQ, (object)value))
                {
                    return;
                }
                this._JHRQ = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNJHRQ});
            }
        }
        /// <summary>
        /// No check compares BXQ with JHRQ or any other date; any DateTime or null goes to
        /// OnPropertyChanged as it is.
        /// </summary>
        [Entity("BXQ", 12, false)]
        public System.Nullable<System.DateTime> BXQ
        {
            get
            {
                return this._BXQ;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNBXQ, (object)this._BXQ, (object)value))
                {
                    return;
                }
                this._BXQ = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNBXQ});
            }
        }
        [Entity("BXDW", 13, false)]
        public string BXDW
        {
            get
            {
                return this._BXDW;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNBXDW, (object)this._BXDW, (object)value))
                {
                    return;
                }
                this._BXDW = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNBXDW});
            }
        }
        /// <summary>
        /// SFAZ, SFFK and SFYS are plain strings, and this class does not limit which values they
        /// may hold.
        /// </summary>
        [Entity("SFAZ", 14, false)]
        public string SFAZ
        {
            get
            {
                return this._SFAZ;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNSFAZ, (object)this._SFAZ, (object)value))
                {
                    return;
                }
                this._SFAZ = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNSFAZ});
            }
        }
        [Entity("SFFK", 15, false)]
        public string SFFK
        {
            get
            {
                return this._SFFK;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNSFFK, (object)this._SFFK, (object)value))
                {
                    return;
                }
                this._SFFK = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNSFFK});
            }
        }
        [Entity("SFYS", 16, false)]
        public string SFYS
        {
            get
            {
                return this._SFYS;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNSFYS, (object)this._SFYS, (object)value))
                {
                    return;
                }
                this._SFYS = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNSFYS});
            }
        }
        /// <summary>
        /// SJSCSJ appears, with the same Nullable&lt;DateTime&gt; type, in all three entity classes
        /// shown.
        /// </summary>
        [Entity("SJSCSJ", 17, false)]
        public System.Nullable<System.DateTime> SJSCSJ
        {
            get
            {
                return this._SJSCSJ;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNSJSCSJ, (object)this._SJSCSJ, (object)value))
                {
                    return;
                }
                this._SJSCSJ = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNSJSCSJ});
            }
        }
        /// <summary>
        /// YL1 is a free string column at ordinal 18, with the same name and type as in the other
        /// two classes.
        /// </summary>
        [Entity("YL1", 18, false)]
        public string YL1
        {
            get
            {
                return this._YL1;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNYL1, (object)this._YL1, (object)value))
                {
                    return;
                }
                this._YL1 = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNYL1});
            }
        }

        /// <summary>
        /// PUSH_TIME is a plain DateTime and can never be null. An unset value is
        /// DateTime.MinValue, and that is what the first set passes to OnPropertyChanged as the old
        /// value.
        /// </summary>
        [Entity("PUSH_TIME", 19, true)]
        public System.DateTime PUSH_TIME
        {
            get
            {
                return this._PUSH_TIME;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNPUSH_TIME, (object)this._PUSH_TIME, (object)value))
                {
                    return;
                }
                this._PUSH_TIME = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNPUSH_TIME});
            }
        }

        /// <summary>
        /// PUSH_DATE is independent of PUSH_TIME: setting one never touches the other, so code that
        /// needs both must set each of them.
        /// </summary>
        [Entity("PUSH_DATE", 20, true)]
        public System.DateTime PUSH_DATE
        {
            // The getter does no conversion or loading; it returns whatever the last accepted set
            // stored, or the default.
            get
            {
                return this._PUSH_DATE;
            }
            set
            {
                if (!OnPropertyChanged(TB_GDZCCGHTMXB.CNPUSH_DATE, (object)this._PUSH_DATE, (object)value))
                {
                    return;
                }
                this._PUSH_DATE = value;
                this.SetFieldChanged(new string[] {
                TB_GDZCCGHTMXB.CNPUSH_DATE});
            }
        }
    }
}
