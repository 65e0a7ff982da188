/*
 * Holds one row of TB_GDZCCGJHB as an EntityBase subclass with sixteen properties. Their Entity
 * attributes number the columns from 0 to 15 in declaration order. Each setter first offers the
 * column name, the old value and the new value to the inherited OnPropertyChanged. Only when that
 * returns true does it store the value and pass the same name to SetFieldChanged; a false result
 * leaves the object as it was. Apart from the Newid key, the columns are strings or
 * Nullable<DateTime>, plus the two non-nullable push timestamps.
 */
using System;
using System.Windows.Forms;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    public class TB_GDZCCGJHB : EntityBase
    {
            /// <summary>
            /// Defaults before any accepted set: 0 for _newid, null for the strings and the
            /// Nullable dates, and DateTime.MinValue for _PUSH_TIME and _PUSH_DATE.
            /// </summary>
            private int _newid;
            private string _YLJGDM;
            private string _CGJHDH;
            private string _ZY;
            private string _BZ;
            private string _TBRXM;
            private System.Nullable<System.DateTime> _TBRQ;
            private string _SPRXM;
            private string _SPYJ;
            private System.Nullable<System.DateTime> _SPRQ;
            private string _ZT;
            private string _BZBM;
            private System.Nullable<System.DateTime> _SJSCSJ;
            private string _YL1;
            private System.DateTime _PUSH_TIME;
            private System.DateTime _PUSH_DATE;
            /// <summary>
            /// Each constant matches the first argument of its property's Entity attribute and is
            /// the name the setters pass on; keep the two identical when editing a column.
            /// </summary>
            public const string CNNewid = "Newid";
            public const string CNYLJGDM = "YLJGDM";
            public const string CNCGJHDH = "CGJHDH";
            public const string CNZY = "ZY";
            public const string CNBZ = "BZ";
            public const string CNTBRXM = "TBRXM";
            public const string CNTBRQ = "TBRQ";
            public const string CNSPRXM = "SPRXM";
            public const string CNSPYJ = "SPYJ";
            public const string CNSPRQ = "SPRQ";
            public const string CNZT = "ZT";
            public const string CNBZBM = "BZBM";
            public const string CNSJSCSJ = "SJSCSJ";
            public const string CNYL1 = "YL1";
            public const string CNPUSH_TIME = "PUSH_TIME";
            public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// Named attribute arguments may appear in any order in C#, so this marks Newid as both
        /// identity and primary key exactly as the other classes do.
        /// </summary>
        [Entity("Newid", 0, true, IsIdentity = true, IsPrimaryKey = true)]
        public int Newid
            {
                get
                {
                    return this._newid;
                }
                // Same order as every setter: consult OnPropertyChanged while the field still
                // holds the old value, then store, then call SetFieldChanged.
                set
                {
                    // Before the first accepted set, the boxed old value is 0.
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNNewid, (object)this._newid, (object)value))
                    {
                        return;
                    }
                    this._newid = value;
                    // Runs only on the accepted path; a rejected value never produces this call.
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNNewid});
                }
            }
            /// <summary>
            /// YLJGDM accepts any string, including null or empty, without validation here.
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
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNYLJGDM, (object)this._YLJGDM, (object)value))
                    {
                        return;
                    }
                    this._YLJGDM = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNYLJGDM});
                }
            }
            /// <summary>
            /// CGJHDH is ordinal 2 here but 3 in TB_GDZCCGHTMXB and 2 in TB_GDZCCGJHMXB; shared
            /// column text does not mean a shared ordinal.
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
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNCGJHDH, (object)this._CGJHDH, (object)value))
                    {
                        return;
                    }
                    this._CGJHDH = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNCGJHDH});
                }
            }
            [Entity("ZY", 3, false)]
            public string ZY
            {
                get
                {
                    return this._ZY;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNZY, (object)this._ZY, (object)value))
                    {
                        return;
                    }
                    this._ZY = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNZY});
                }
            }
            /// <summary>
            /// BZ and BZBM are separate columns whose constants, CNBZ and CNBZBM, differ only by a
            /// suffix; passing the wrong one would send the wrong column name to OnPropertyChanged
            /// and SetFieldChanged.
            /// </summary>
            [Entity("BZ", 4, false)]
            public string BZ
            {
                get
                {
                    return this._BZ;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNBZ, (object)this._BZ, (object)value))
                    {
                        return;
                    }
                    this._BZ = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNBZ});
                }
            }
            [Entity("TBRXM", 5, false)]
            public string TBRXM
            {
                get
                {
                    return this._TBRXM;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNTBRXM, (object)this._TBRXM, (object)value))
                    {
                        return;
                    }
                    this._TBRXM = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNTBRXM});
                }
            }
            /// <summary>
            /// TBRQ is Nullable&lt;DateTime&gt;; a null value is boxed as a null reference, and a
            /// set date is boxed as a plain DateTime.
            /// </summary>
            [Entity("TBRQ", 6, false)]
            public System.Nullable<System.DateTime> TBRQ
            {
                get
                {
                    return this._TBRQ;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNTBRQ, (object)this._TBRQ, (object)value))
                    {
                        return;
                    }
                    this._TBRQ = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNTBRQ});
                }
            }
            /// <summary>
            /// SPRXM and SPYJ are free strings with no length or content checks in this class.
            /// </summary>
            [Entity("SPRXM", 7, false)]
            public string SPRXM
            {
                get
                {
                    return this._SPRXM;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNSPRXM, (object)this._SPRXM, (object)value))
                    {
                        return;
                    }
                    this._SPRXM = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNSPRXM});
                }
            }
            [Entity("SPYJ", 8, false)]
            public string SPYJ
            {
                get
                {
                    return this._SPYJ;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNSPYJ, (object)this._SPYJ, (object)value))
                    {
                        return;
                    }
                    this._SPYJ = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNSPYJ});
                }
            }
            /// <summary>
            /// SPRQ is not compared with TBRQ or any other date; each is set independently.
            /// </summary>
            [Entity("SPRQ", 9, false)]
            public System.Nullable<System.DateTime> SPRQ
            {
                get
                {
                    return this._SPRQ;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNSPRQ, (object)this._SPRQ, (object)value))
                    {
                        return;
                    }
                    this._SPRQ = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNSPRQ});
                }
            }
            /// <summary>
            /// ZT is a plain string, and this class does not restrict which values it holds.
            /// </summary>
            [Entity("ZT", 10, false)]
            public string ZT
            {
                get
                {
                    return this._ZT;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNZT, (object)this._ZT, (object)value))
                    {
                        return;
                    }
                    this._ZT = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNZT});
                }
            }
            [Entity("BZBM", 11, false)]
            public string BZBM
            {
                get
                {
                    return this._BZBM;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNBZBM, (object)this._BZBM, (object)value))
                    {
                        return;
                    }
                    this._BZBM = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNBZBM});
                }
            }
            /// <summary>
            /// SJSCSJ is ordinal 12 here, against 17 in TB_GDZCCGHTMXB and 9 in TB_GDZCCGJHMXB.
            /// </summary>
            [Entity("SJSCSJ", 12, false)]
            public System.Nullable<System.DateTime> SJSCSJ
            {
                get
                {
                    return this._SJSCSJ;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNSJSCSJ, (object)this._SJSCSJ, (object)value))
                    {
                        return;
                    }
                    this._SJSCSJ = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNSJSCSJ});
                }
            }
            /// <summary>
            /// YL1 is the last nullable column before the two push timestamps.
            /// </summary>
            [Entity("YL1", 13, false)]
            public string YL1
            {
                get
                {
                    return this._YL1;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNYL1, (object)this._YL1, (object)value))
                    {
                        return;
                    }
                    this._YL1 = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNYL1});
                }
            }

            /// <summary>
            /// PUSH_TIME cannot be null; an unset value is DateTime.MinValue. Like Newid and
            /// PUSH_DATE, it passes true as the third attribute argument, and every other column
            /// here passes false.
            /// </summary>
            [Entity("PUSH_TIME", 14, true)]
            public System.DateTime PUSH_TIME
            {
                get
                {
                    return this._PUSH_TIME;
                }
                set
                {
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNPUSH_TIME, (object)this._PUSH_TIME, (object)value))
                    {
                        return;
                    }
                    this._PUSH_TIME = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNPUSH_TIME});
                }
            }

            /// <summary>
            /// PUSH_DATE is the final column at ordinal 15 and is set separately from PUSH_TIME.
            /// </summary>
            [Entity("PUSH_DATE", 15, true)]
            public System.DateTime PUSH_DATE
            {
                get
                {
                    return this._PUSH_DATE;
                }
                set
                {
                    // A rejected set returns before the assignment, so _PUSH_DATE keeps its
                    // earlier value.
                    if (!OnPropertyChanged(TB_GDZCCGJHB.CNPUSH_DATE, (object)this._PUSH_DATE, (object)value))
                    {
                        return;
                    }
                    this._PUSH_DATE = value;
                    this.SetFieldChanged(new string[] {
                TB_GDZCCGJHB.CNPUSH_DATE});
                }
            }
    }
}
