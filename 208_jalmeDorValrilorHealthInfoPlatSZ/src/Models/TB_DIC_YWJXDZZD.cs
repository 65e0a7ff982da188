/*
 * Represents one row of table TB_DIC_YWJXDZZD as an EntityBase subclass with thirteen backing
 * fields and properties mapped by Entity attributes at ordinals 0 to 12. The columns at ordinals
 * 0, 1 and 6 to 12 match those of TB_DIC_SSCZDZZD and TB_DIC_XYZDDZZD, and ordinals 2 to 5 hold
 * the four columns that are its own. Each setter consults OnPropertyChanged with the old and new
 * value, stops on false, and otherwise stores the value before calling SetFieldChanged with the CN
 * constant for that column.
 */
using System;
using System.Xml.Serialization;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 类型:实体类<para />
    /// 表名:TB_DIC_YWJXDZZD<para />
    /// 说明:药物剂型对照表
    /// </summary>
    public class TB_DIC_YWJXDZZD : EntityBase
    {

        /// <summary>
        /// Backing field for the Newid key; 0 until assigned.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _YNYWJXBM;
        private string _YNYWJXMC;
        private string _BZYWJXBM;
        private string _BZYWJXMC;
        private string _XGBZ;
        /// <summary>
        /// Nullable timestamps that stay null until a setter stores a value.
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
        /// Newid alone carries IsPrimaryKey and IsIdentity in this class and takes ordinal 0.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set {
				// A false result here ends the setter, leaving the old value in place and no
				// change mark recorded; every setter in this class opens this way.
				if (!OnPropertyChanged(CNNewid,_newid,value)) return;
                _newid = value;
				// Marking follows the store, so the field already holds the accepted value when
				// the column is reported.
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
        /// 字段：YNYWJXBM<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=5<para />
        /// 说明：null
        /// </summary>
        public const string CNYNYWJXBM = "YNYWJXBM"; 
        /// <summary>
        /// Ordinal 2 is the first of the four column positions (2 to 5) specific to this table.
        /// </summary>
        [Entity(CNYNYWJXBM, 2, false)]
        public string YNYWJXBM
        {
            get { return _YNYWJXBM; }
            set {
				// The CN constant is the same string the attribute uses, so change reporting and
				// mapping name the column identically.
				if (!OnPropertyChanged(CNYNYWJXBM,_YNYWJXBM,value)) return;
                _YNYWJXBM = value;
				SetFieldChanged(CNYNYWJXBM);
            }
        }

        /// <summary>
        /// 字段：YNYWJXMC<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=80<para />
        /// 说明：null
        /// </summary>
        public const string CNYNYWJXMC = "YNYWJXMC"; 
        [Entity(CNYNYWJXMC, 3, false)]
        public string YNYWJXMC
        {
            get { return _YNYWJXMC; }
            set {
				if (!OnPropertyChanged(CNYNYWJXMC,_YNYWJXMC,value)) return;
                _YNYWJXMC = value;
				SetFieldChanged(CNYNYWJXMC);
            }
        }

        /// <summary>
        /// 字段：BZYWJXBM<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNBZYWJXBM = "BZYWJXBM"; 
        /// <summary>
        /// Ordinal 4; string columns in this class pass false as the third Entity argument.
        /// </summary>
        [Entity(CNBZYWJXBM, 4, false)]
        public string BZYWJXBM
        {
            get { return _BZYWJXBM; }
            set {
				// Both the current field and the incoming value go to OnPropertyChanged before
				// anything is overwritten.
				if (!OnPropertyChanged(CNBZYWJXBM,_BZYWJXBM,value)) return;
                _BZYWJXBM = value;
				SetFieldChanged(CNBZYWJXBM);
            }
        }

        /// <summary>
        /// 字段：BZYWJXMC<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=120<para />
        /// 说明：null
        /// </summary>
        public const string CNBZYWJXMC = "BZYWJXMC"; 
        [Entity(CNBZYWJXMC, 5, false)]
        public string BZYWJXMC
        {
            get { return _BZYWJXMC; }
            set {
				if (!OnPropertyChanged(CNBZYWJXMC,_BZYWJXMC,value)) return;
                _BZYWJXMC = value;
				SetFieldChanged(CNBZYWJXMC);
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
        /// XGBZ takes ordinal 6, as in the other thirteen-column tables here.
        /// </summary>
        [Entity(CNXGBZ, 6, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set {
				// Same guard, store and mark order as the other setters.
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
        /// Ordinals 7 and 8 hold the two DateTime? timestamps.
        /// </summary>
        [Entity(CNSJSHCSJ, 7, false)]
        public DateTime? SJSHCSJ
        {
            get { return _SJSHCSJ; }
            set {
				// Null-to-date and date-to-null changes both reach this guard, since the field and
				// the value are DateTime?.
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
        /// YLYL1 and YLYL2 take ordinals 9 and 10.
        /// </summary>
        [Entity(CNYLYL1, 9, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set {
				// Nothing in this class refuses a null string; only OnPropertyChanged can stop the
				// store.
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
        /// PUSH_TIME passes true as the third Entity argument, matching Newid and PUSH_DATE.
        /// </summary>
        [Entity(CNPUSH_TIME, 11, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set {
				// For an instance whose PUSH_TIME was never set, the old value passed is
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
        /// Ordinal 12 closes the 0 to 12 sequence.
        /// </summary>
        [Entity(CNPUSH_DATE, 12, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set {
				// The last setter, with the same early return when OnPropertyChanged returns
				// false.
				if (!OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value)) return;
                _PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion

    }
}
