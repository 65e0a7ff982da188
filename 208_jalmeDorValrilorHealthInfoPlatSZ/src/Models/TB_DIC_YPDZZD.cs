/*
 * Represents one row of table TB_DIC_YPDZZD as an EntityBase subclass with seventeen backing
 * fields and properties mapped by Entity attributes at ordinals 0 to 16. It holds eight columns
 * between YLJGDM and XGBZ, where the other tables in this namespace hold four, so its shared
 * trailing columns sit four ordinals later. For example, XGBZ is at 10 here against 6 elsewhere,
 * and PUSH_DATE is at 16 against 12. Every setter passes the old and new value to
 * OnPropertyChanged, returns early on false, and otherwise stores the value and then calls
 * SetFieldChanged.
 */
using System;
using System.Xml.Serialization;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 类型:实体类<para />
    /// 表名:TB_DIC_YPDZZD<para />
    /// 说明:药品对照表
    /// </summary>
    public class TB_DIC_YPDZZD : EntityBase
    {

        /// <summary>
        /// Backing field for the Newid key, 0 on a new instance.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _YNYPDM;
        private string _YPMC;
        private string _YPLX;
        private string _YBMLBM;
        private string _YBYPMC;
        private string _GJYCBM;
        private string _YPSPWYBSDM;
        private string _YPSPWYBSMC;
        private string _XGBZ;
        /// <summary>
        /// The two DateTime? timestamps start as null.
        /// </summary>
        private DateTime? _SJSHCSJ;
        private DateTime? _SJSCSJ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable and read DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        #region ============ Property Defined ============
        /// <summary>
        /// 字段：Newid<para />
        /// 类型：int<para />
        /// 允许空：false<para />
        /// Other：IsPrimaryKey = True IsIdentity = True<para />
        /// 说明：null
        /// </summary>
        public const string CNNewid = "Newid"; 
        /// <summary>
        /// Newid is the only property in this class marked IsPrimaryKey and IsIdentity; it holds
        /// ordinal 0.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set {
				// If OnPropertyChanged returns false, the setter leaves the field and its change
				// mark as they were; every setter below starts with this guard.
				if (!OnPropertyChanged(CNNewid,_newid,value)) return;
                _newid = value;
				// The change mark is recorded only after the field has taken the accepted value.
				SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// 字段：YLJGDM<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNYLJGDM = "YLJGDM"; 
        [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set {
				if (!OnPropertyChanged(CNYLJGDM,_YLJGDM,value)) return;
                _YLJGDM = value;
				SetFieldChanged(CNYLJGDM);
            }
        }

        /// <summary>
        /// 字段：YNYPDM<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNYNYPDM = "YNYPDM"; 
        /// <summary>
        /// YNYPDM takes ordinal 2, the first of the eight columns (2 to 9) that sit between YLJGDM
        /// and XGBZ.
        /// </summary>
        [Entity(CNYNYPDM, 2, false)]
        public string YNYPDM
        {
            get { return _YNYPDM; }
            set {
				// Using CNYNYPDM here and in the attribute keeps one string per column for both
				// mapping and change reporting.
				if (!OnPropertyChanged(CNYNYPDM,_YNYPDM,value)) return;
                _YNYPDM = value;
				SetFieldChanged(CNYNYPDM);
            }
        }

        /// <summary>
        /// 字段：YPMC<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=120<para />
        /// 说明：null
        /// </summary>
        public const string CNYPMC = "YPMC"; 
        [Entity(CNYPMC, 3, false)]
        public string YPMC
        {
            get { return _YPMC; }
            set {
				if (!OnPropertyChanged(CNYPMC,_YPMC,value)) return;
                _YPMC = value;
				SetFieldChanged(CNYPMC);
            }
        }

        /// <summary>
        /// 字段：YPLX<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=2<para />
        /// 说明：null
        /// </summary>
        public const string CNYPLX = "YPLX"; 
        /// <summary>
        /// Ordinal 4; like the other string columns, it passes false as the third Entity argument.
        /// </summary>
        [Entity(CNYPLX, 4, false)]
        public string YPLX
        {
            get { return _YPLX; }
            set {
				// Old and new values reach OnPropertyChanged before the store, so the base class
				// can compare them while the field still holds the old one.
				if (!OnPropertyChanged(CNYPLX,_YPLX,value)) return;
                _YPLX = value;
				SetFieldChanged(CNYPLX);
            }
        }

        /// <summary>
        /// 字段：YBMLBM<para />
        /// 类型：String<para />
        /// 允许空：true<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNYBMLBM = "YBMLBM"; 
        /// <summary>
        /// Ordinal 5, the first of the five columns from YBMLBM to YPSPWYBSMC that are all plain
        /// strings mapped with false.
        /// </summary>
        [Entity(CNYBMLBM, 5, false)]
        public string YBMLBM
        {
            get { return _YBMLBM; }
            set {
				// Same guard, store and mark sequence as the setters above.
				if (!OnPropertyChanged(CNYBMLBM,_YBMLBM,value)) return;
                _YBMLBM = value;
				SetFieldChanged(CNYBMLBM);
            }
        }

        /// <summary>
        /// 字段：YBYPMC<para />
        /// 类型：String<para />
        /// 允许空：true<para />
        /// Other：MaxLen=120<para />
        /// 说明：null
        /// </summary>
        public const string CNYBYPMC = "YBYPMC"; 
        [Entity(CNYBYPMC, 6, false)]
        public string YBYPMC
        {
            get { return _YBYPMC; }
            set {
				if (!OnPropertyChanged(CNYBYPMC,_YBYPMC,value)) return;
                _YBYPMC = value;
				SetFieldChanged(CNYBYPMC);
            }
        }

        /// <summary>
        /// 字段：GJYCBM<para />
        /// 类型：String<para />
        /// 允许空：true<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNGJYCBM = "GJYCBM"; 
        [Entity(CNGJYCBM, 7, false)]
        public string GJYCBM
        {
            get { return _GJYCBM; }
            set {
				if (!OnPropertyChanged(CNGJYCBM,_GJYCBM,value)) return;
                _GJYCBM = value;
				SetFieldChanged(CNGJYCBM);
            }
        }

        /// <summary>
        /// 字段：YPSPWYBSDM<para />
        /// 类型：String<para />
        /// 允许空：true<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNYPSPWYBSDM = "YPSPWYBSDM"; 
        /// <summary>
        /// Ordinal 8; YPSPWYBSDM and YPSPWYBSMC occupy 8 and 9, directly before XGBZ.
        /// </summary>
        [Entity(CNYPSPWYBSDM, 8, false)]
        public string YPSPWYBSDM
        {
            get { return _YPSPWYBSDM; }
            set {
				// A null string is not refused by anything in this class; only OnPropertyChanged
				// can stop the store.
				if (!OnPropertyChanged(CNYPSPWYBSDM,_YPSPWYBSDM,value)) return;
                _YPSPWYBSDM = value;
				SetFieldChanged(CNYPSPWYBSDM);
            }
        }

        /// <summary>
        /// 字段：YPSPWYBSMC<para />
        /// 类型：String<para />
        /// 允许空：true<para />
        /// Other：MaxLen=120<para />
        /// 说明：null
        /// </summary>
        public const string CNYPSPWYBSMC = "YPSPWYBSMC"; 
        [Entity(CNYPSPWYBSMC, 9, false)]
        public string YPSPWYBSMC
        {
            get { return _YPSPWYBSMC; }
            set {
				if (!OnPropertyChanged(CNYPSPWYBSMC,_YPSPWYBSMC,value)) return;
                _YPSPWYBSMC = value;
				SetFieldChanged(CNYPSPWYBSMC);
            }
        }

        /// <summary>
        /// 字段：XGBZ<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=1<para />
        /// 说明：null
        /// </summary>
        public const string CNXGBZ = "XGBZ"; 
        /// <summary>
        /// XGBZ lands at ordinal 10 because the eight columns from 2 to 9 precede it: 2 + 8 = 10.
        /// </summary>
        [Entity(CNXGBZ, 10, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set {
				// Follows the same early return and mark order as every other setter.
				if (!OnPropertyChanged(CNXGBZ,_XGBZ,value)) return;
                _XGBZ = value;
				SetFieldChanged(CNXGBZ);
            }
        }

        /// <summary>
        /// 字段：SJSHCSJ<para />
        /// 类型：DateTime?<para />
        /// 允许空：true<para />
        /// Other：null<para />
        /// 说明：null
        /// </summary>
        public const string CNSJSHCSJ = "SJSHCSJ"; 
        /// <summary>
        /// The timestamps take ordinals 11 and 12, four higher than in the thirteen-column tables.
        /// </summary>
        [Entity(CNSJSHCSJ, 11, false)]
        public DateTime? SJSHCSJ
        {
            get { return _SJSHCSJ; }
            set {
				// Since the field and the value are DateTime?, both null-to-date and date-to-null
				// changes pass through this guard.
				if (!OnPropertyChanged(CNSJSHCSJ,_SJSHCSJ,value)) return;
                _SJSHCSJ = value;
				SetFieldChanged(CNSJSHCSJ);
            }
        }

        /// <summary>
        /// 字段：SJSCSJ<para />
        /// 类型：DateTime?<para />
        /// 允许空：true<para />
        /// Other：null<para />
        /// 说明：null
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ"; 
        [Entity(CNSJSCSJ, 12, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set {
				if (!OnPropertyChanged(CNSJSCSJ,_SJSCSJ,value)) return;
                _SJSCSJ = value;
				SetFieldChanged(CNSJSCSJ);
            }
        }

        /// <summary>
        /// 字段：YLYL1<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNYLYL1 = "YLYL1"; 
        /// <summary>
        /// YLYL1 and YLYL2 take ordinals 13 and 14.
        /// </summary>
        [Entity(CNYLYL1, 13, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set {
				if (!OnPropertyChanged(CNYLYL1,_YLYL1,value)) return;
                _YLYL1 = value;
				SetFieldChanged(CNYLYL1);
            }
        }

        /// <summary>
        /// 字段：YLYL2<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNYLYL2 = "YLYL2"; 
        [Entity(CNYLYL2, 14, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set {
				if (!OnPropertyChanged(CNYLYL2,_YLYL2,value)) return;
                _YLYL2 = value;
				SetFieldChanged(CNYLYL2);
            }
        }

        /// <summary>
        /// 字段：PUSH_TIME<para />
        /// 类型：DateTime<para />
        /// 允许空：true<para />
        /// Other：null<para />
        /// 说明：null
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME"; 
        /// <summary>
        /// PUSH_TIME passes true as the third Entity argument, the same as Newid and PUSH_DATE.
        /// </summary>
        [Entity(CNPUSH_TIME, 15, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set {
				// On the first assignment to a new instance, the old value passed is
				// DateTime.MinValue.
				if (!OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME,value)) return;
                _PUSH_TIME = value;
				SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// 字段：PUSH_DATE<para />
        /// 类型：DateTime<para />
        /// 允许空：true<para />
        /// Other：null<para />
        /// 说明：null
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE"; 
        /// <summary>
        /// Ordinal 16 ends the sequence; the seventeen properties use 0 to 16 once each.
        /// </summary>
        [Entity(CNPUSH_DATE, 16, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set {
				// The final setter keeps the same guard, store and mark order.
				if (!OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value)) return;
                _PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion

    }
}
