/*
 * Represents one row of table TB_DIC_XYZDDZZD as an EntityBase subclass with thirteen backing
 * fields and matching properties mapped by Entity attributes at ordinals 0 to 12. Its layout
 * parallels TB_DIC_SSCZDZZD. Newid, YLJGDM, XGBZ, SJSHCSJ, SJSCSJ, YLYL1, YLYL2, PUSH_TIME and
 * PUSH_DATE sit at the same ordinals, and only ordinals 2 to 5 hold different columns. Each setter
 * passes the old and new value to OnPropertyChanged, returns early on false, and otherwise stores
 * the value and then calls SetFieldChanged with the shared CN constant.
 */
using System;
using System.Xml.Serialization;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 类型:实体类<para />
    /// 表名:TB_DIC_XYZDDZZD<para />
    /// </summary>
    public class TB_DIC_XYZDDZZD : EntityBase
    {

        /// <summary>
        /// Backing field for the Newid key; it is 0 until assigned.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _YNZDDM;
        private string _YNZDMC;
        private string _BZZDDM;
        private string _BZZDMC;
        private string _XGBZ;
        /// <summary>
        /// Nullable timestamps, null until set; the property setters pass these DateTime? values
        /// unchanged to OnPropertyChanged.
        /// </summary>
        private DateTime? _SJSHCSJ;
        private DateTime? _SJSCSJ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Non-nullable DateTime fields that read DateTime.MinValue on a new instance.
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
        /// Only Newid carries IsPrimaryKey and IsIdentity in this class; it takes ordinal 0.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set {
				// A false result from OnPropertyChanged ends the setter here, so neither the field
				// nor its change mark is touched.
				if (!OnPropertyChanged(CNNewid,_newid,value)) return;
                _newid = value;
				// SetFieldChanged runs after the store, so by the time the column is reported the
				// field already holds the accepted value.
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
        /// 字段：YNZDDM<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=20<para />
        /// 说明：null
        /// </summary>
        public const string CNYNZDDM = "YNZDDM"; 
        /// <summary>
        /// YNZDDM takes ordinal 2, the first of the four ordinals (2 to 5) where this table's
        /// columns differ from TB_DIC_SSCZDZZD.
        /// </summary>
        [Entity(CNYNZDDM, 2, false)]
        public string YNZDDM
        {
            get { return _YNZDDM; }
            set {
				// The same CN constant feeds both the attribute and this call, so the name
				// reported for a change always matches the mapped column.
				if (!OnPropertyChanged(CNYNZDDM,_YNZDDM,value)) return;
                _YNZDDM = value;
				SetFieldChanged(CNYNZDDM);
            }
        }

        /// <summary>
        /// 字段：YNZDMC<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=120<para />
        /// 说明：null
        /// </summary>
        public const string CNYNZDMC = "YNZDMC"; 
        [Entity(CNYNZDMC, 3, false)]
        public string YNZDMC
        {
            get { return _YNZDMC; }
            set {
				if (!OnPropertyChanged(CNYNZDMC,_YNZDMC,value)) return;
                _YNZDMC = value;
				SetFieldChanged(CNYNZDMC);
            }
        }

        /// <summary>
        /// 字段：BZZDDM<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNBZZDDM = "BZZDDM"; 
        /// <summary>
        /// Ordinal 4; the third Entity argument is false here, as for every string column in this
        /// class.
        /// </summary>
        [Entity(CNBZZDDM, 4, false)]
        public string BZZDDM
        {
            get { return _BZZDDM; }
            set {
				// Setting the value it already holds still goes through OnPropertyChanged; whether
				// that counts as a change is decided there, not in this setter.
				if (!OnPropertyChanged(CNBZZDDM,_BZZDDM,value)) return;
                _BZZDDM = value;
				SetFieldChanged(CNBZZDDM);
            }
        }

        /// <summary>
        /// 字段：BZZDMC<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=120<para />
        /// 说明：null
        /// </summary>
        public const string CNBZZDMC = "BZZDMC"; 
        [Entity(CNBZZDMC, 5, false)]
        public string BZZDMC
        {
            get { return _BZZDMC; }
            set {
				if (!OnPropertyChanged(CNBZZDMC,_BZZDMC,value)) return;
                _BZZDMC = value;
				SetFieldChanged(CNBZZDMC);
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
        [Entity(CNXGBZ, 6, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set {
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
        /// Ordinal 7 matches the position of SJSHCSJ in TB_DIC_SSCZDZZD.
        /// </summary>
        [Entity(CNSJSHCSJ, 7, false)]
        public DateTime? SJSHCSJ
        {
            get { return _SJSHCSJ; }
            set {
				// Null-to-date and date-to-null changes both pass through this guard, because the
				// field and the value are DateTime?.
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
        [Entity(CNSJSCSJ, 8, false)]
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
        /// YLYL1 and YLYL2 take ordinals 9 and 10, directly before the two PUSH columns.
        /// </summary>
        [Entity(CNYLYL1, 9, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set {
				// Follows the same guard, store and mark order as every other setter in this
				// class.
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
        [Entity(CNYLYL2, 10, false)]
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
        /// PUSH_TIME passes true as the third Entity argument, as Newid and PUSH_DATE do.
        /// </summary>
        [Entity(CNPUSH_TIME, 11, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set {
				// For an instance whose PUSH_TIME was never set, the old value given here is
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
        /// Ordinal 12 is the last in the sequence.
        /// </summary>
        [Entity(CNPUSH_DATE, 12, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set {
				// The last setter in the class, with the same early return when OnPropertyChanged
				// refuses the value.
				if (!OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value)) return;
                _PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion

    }
}
