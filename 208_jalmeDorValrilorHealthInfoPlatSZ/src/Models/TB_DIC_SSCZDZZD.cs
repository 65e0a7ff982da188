/*
 * Represents one row of table TB_DIC_SSCZDZZD as an EntityBase subclass with thirteen private
 * backing fields, each exposed by a property whose Entity attribute carries the column name and an
 * ordinal from 0 to 12. Every setter takes the same three steps. It asks the base-class
 * OnPropertyChanged whether to accept the new value, stores the value only if the answer is true,
 * and then reports the column name to SetFieldChanged. The public CN constants hold the column
 * names, so the attribute and both base-class calls share one string per column.
 */
using System;
using System.Xml.Serialization;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 类型:实体类<para />
    /// 表名:TB_DIC_SSCZDZZD<para />
    /// 说明:市手术操作对照表
    /// </summary>
    public class TB_DIC_SSCZDZZD : EntityBase
    {

        /// <summary>
        /// Holds the Newid key; as an int it reads 0 on a newly constructed instance until a value
        /// is assigned.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _YNSSCZBM;
        private string _YNSSCZMC;
        private string _YBMLBM;
        private string _YBMC;
        private string _XGBZ;
        /// <summary>
        /// The two DateTime? fields start as null, so an instance that never had them set reports
        /// no value rather than a default date.
        /// </summary>
        private DateTime? _SJSHCSJ;
        private DateTime? _SJSCSJ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are plain DateTime fields, so before assignment they read
        /// DateTime.MinValue, never null.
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
        /// Newid is the only property in this class whose attribute sets IsPrimaryKey and
        /// IsIdentity; its ordinal 0 opens the 0 to 12 sequence that follows declaration order.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set {
				// When OnPropertyChanged returns false the setter exits here, so the backing field
				// keeps its old value and SetFieldChanged is not called; the same guard opens
				// every setter in this class.
				if (!OnPropertyChanged(CNNewid,_newid,value)) return;
                _newid = value;
				// The column is marked only after the new value is stored, and only on the
				// accepted path.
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
        /// <summary>
        /// The third argument is false for the string and DateTime? columns and true only for
        /// Newid, PUSH_TIME and PUSH_DATE.
        /// </summary>
        [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set {
				// Passing CNYLJGDM rather than a literal keeps the name given to the change calls
				// identical to the one in the Entity attribute above.
				if (!OnPropertyChanged(CNYLJGDM,_YLJGDM,value)) return;
                _YLJGDM = value;
				SetFieldChanged(CNYLJGDM);
            }
        }

        /// <summary>
        /// 字段：YNSSCZBM<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=32<para />
        /// 说明：null
        /// </summary>
        public const string CNYNSSCZBM = "YNSSCZBM"; 
        [Entity(CNYNSSCZBM, 2, false)]
        public string YNSSCZBM
        {
            get { return _YNSSCZBM; }
            set {
				if (!OnPropertyChanged(CNYNSSCZBM,_YNSSCZBM,value)) return;
                _YNSSCZBM = value;
				SetFieldChanged(CNYNSSCZBM);
            }
        }

        /// <summary>
        /// 字段：YNSSCZMC<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=120<para />
        /// 说明：null
        /// </summary>
        public const string CNYNSSCZMC = "YNSSCZMC"; 
        [Entity(CNYNSSCZMC, 3, false)]
        public string YNSSCZMC
        {
            get { return _YNSSCZMC; }
            set {
				if (!OnPropertyChanged(CNYNSSCZMC,_YNSSCZMC,value)) return;
                _YNSSCZMC = value;
				SetFieldChanged(CNYNSSCZMC);
            }
        }

        /// <summary>
        /// 字段：YBMLBM<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=30<para />
        /// 说明：null
        /// </summary>
        public const string CNYBMLBM = "YBMLBM"; 
        [Entity(CNYBMLBM, 4, false)]
        public string YBMLBM
        {
            get { return _YBMLBM; }
            set {
				// The old value (the field) and the new value go to OnPropertyChanged together,
				// before the field is overwritten, so the base class sees both sides of the
				// change.
				if (!OnPropertyChanged(CNYBMLBM,_YBMLBM,value)) return;
                _YBMLBM = value;
				SetFieldChanged(CNYBMLBM);
            }
        }

        /// <summary>
        /// 字段：YBMC<para />
        /// 类型：String<para />
        /// 允许空：false<para />
        /// Other：MaxLen=120<para />
        /// 说明：null
        /// </summary>
        public const string CNYBMC = "YBMC"; 
        [Entity(CNYBMC, 5, false)]
        public string YBMC
        {
            get { return _YBMC; }
            set {
				if (!OnPropertyChanged(CNYBMC,_YBMC,value)) return;
                _YBMC = value;
				SetFieldChanged(CNYBMC);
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
        /// Ordinal 7 continues the sequence after XGBZ at 6; each property here has a distinct
        /// ordinal, ending with PUSH_DATE at 12.
        /// </summary>
        [Entity(CNSJSHCSJ, 7, false)]
        public DateTime? SJSHCSJ
        {
            get { return _SJSHCSJ; }
            set {
				// Because both arguments are DateTime?, a change from null to a date or from a
				// date back to null reaches OnPropertyChanged like any other change.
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
        [Entity(CNYLYL1, 9, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set {
				// Nothing in this class rejects a null string here; acceptance depends only on
				// what OnPropertyChanged returns.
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
        /// PUSH_TIME passes true as the third Entity argument, the same value Newid uses.
        /// </summary>
        [Entity(CNPUSH_TIME, 11, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set {
				// On the first assignment to a new instance, the old value passed here is
				// DateTime.MinValue, the field's default.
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
        [Entity(CNPUSH_DATE, 12, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set {
				if (!OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value)) return;
                _PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion

    }
}
