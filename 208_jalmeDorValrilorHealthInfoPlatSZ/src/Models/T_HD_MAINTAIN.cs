/*
 * Maps one medical-equipment maintenance row of 14 columns onto an EntityBase subclass, with a
 * private field, a column-name constant and an Entity-attributed property per column. Each setter
 * calls OnPropertyChanged with the column name, old value and new value, stores the value only
 * when that returns true, and then calls SetFieldChanged with that name. The integers in the
 * Entity attributes run 0 to 13 in declaration order, and only Newid, PUSH_TIME and PUSH_DATE pass
 * true as the third argument. Getters return the stored field unchanged.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 医疗器械维护保养数据表（T_HD_EQUIPMENT_MAINTAIN）
    /// </summary>
    public class T_HD_MAINTAIN : EntityBase
    {
		/// <summary>
		/// Fields hold type defaults until set: 0 for _newid, null for strings and nullable dates,
		/// and DateTime.MinValue for the two push fields.
		/// </summary>
		private int _newid;
		private String _SN;
		private String _HJALRIRIA_ID;
		private String _EQUIPMENT_ID;
		private String _EQUIPMENT_TYPE;
		private DateTime? _REPAIR_TIME;
		private DateTime? _CREATE_TIME;
		private DateTime? _SJSCSJ;
		private String _MJ;
		private String _XGBZ;
		private String _YLYL1;
		private String _YLYL2;
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant's text matches its property name and is shared by the attribute and both
        /// change-tracking calls, so one edit moves a column's name everywhere in this class.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
        public const string CNEQUIPMENT_TYPE = "EQUIPMENT_TYPE";
        public const string CNREPAIR_TIME = "REPAIR_TIME";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        
        /// <summary>
        /// 自增ID
        /// </summary>  
        [Entity(CNNewid, 0, true,IsPrimaryKey=true,IsIdentity=true)]
        public int Newid {
            get { return _newid; }
            set {
                // A false result from OnPropertyChanged returns early, so the field keeps its old
                // value and SetFieldChanged is not called.
                if (!OnPropertyChanged(CNNewid,_newid, value)) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
         }

        /// <summary>
        /// 序列号，系统产生的唯一ID（可以不传）
        /// </summary>  
        [Entity(CNSN, 1, false)]
        public String SN {
            get { return _SN; }
            set {
                // SN is accepted as null or any string; this class does not generate a serial
                // number itself.
                if (!OnPropertyChanged(CNSN,_SN, value)) return;
                _SN = value;
                SetFieldChanged(CNSN);
            }
         }

        /// <summary>
        /// 医院id
        /// </summary>  
        [Entity(CNHJALRIRIA_ID, 2, false)]
        public String HJALRIRIA_ID {
            get { return _HJALRIRIA_ID; }
            set {
                if (!OnPropertyChanged(CNHJALRIRIA_ID,_HJALRIRIA_ID, value)) return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
         }

        /// <summary>
        /// 设备名称
        /// </summary>  
        [Entity(CNEQUIPMENT_ID, 3, false)]
        public String EQUIPMENT_ID {
            get { return _EQUIPMENT_ID; }
            set {
                if (!OnPropertyChanged(CNEQUIPMENT_ID,_EQUIPMENT_ID, value)) return;
                _EQUIPMENT_ID = value;
                SetFieldChanged(CNEQUIPMENT_ID);
            }
         }

        /// <summary>
        /// 设备型号
        /// </summary>  
        [Entity(CNEQUIPMENT_TYPE, 4, false)]
        public String EQUIPMENT_TYPE {
            get { return _EQUIPMENT_TYPE; }
            set {
                if (!OnPropertyChanged(CNEQUIPMENT_TYPE,_EQUIPMENT_TYPE, value)) return;
                _EQUIPMENT_TYPE = value;
                SetFieldChanged(CNEQUIPMENT_TYPE);
            }
         }

        /// <summary>
        /// 维修时间
        /// </summary>  
        [Entity(CNREPAIR_TIME, 5, false)]
        public DateTime? REPAIR_TIME {
            get { return _REPAIR_TIME; }
            set {
                // REPAIR_TIME is nullable, so an unset repair time reads as null rather than a
                // default date.
                if (!OnPropertyChanged(CNREPAIR_TIME,_REPAIR_TIME, value)) return;
                _REPAIR_TIME = value;
                SetFieldChanged(CNREPAIR_TIME);
            }
         }

        /// <summary>
        /// 创建时间
        /// </summary>  
        [Entity(CNCREATE_TIME, 6, false)]
        public DateTime? CREATE_TIME {
            get { return _CREATE_TIME; }
            set {
                if (!OnPropertyChanged(CNCREATE_TIME,_CREATE_TIME, value)) return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
         }

        /// <summary>
        /// 产生时间
        /// </summary>  
        [Entity(CNSJSCSJ, 7, false)]
        public DateTime? SJSCSJ {
            get { return _SJSCSJ; }
            set {
                if (!OnPropertyChanged(CNSJSCSJ,_SJSCSJ, value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
         }

        /// <summary>
        /// 维护方式
        /// </summary>  
        [Entity(CNMJ, 8, false)]
        public String MJ {
            get { return _MJ; }
            set {
                // Stored as a free string; no list of allowed values is checked here.
                if (!OnPropertyChanged(CNMJ,_MJ, value)) return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
         }

        /// <summary>
        /// 修改标志（1新增 2修改）
        /// </summary>  
        [Entity(CNXGBZ, 9, false)]
        public String XGBZ {
            get { return _XGBZ; }
            set {
                // Any string is stored; the 1 and 2 listed in the summary are not enforced here.
                if (!OnPropertyChanged(CNXGBZ,_XGBZ, value)) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
         }

        /// <summary>
        /// 预留字段1
        /// </summary>  
        [Entity(CNYLYL1, 10, false)]
        public String YLYL1 {
            get { return _YLYL1; }
            set {
                if (!OnPropertyChanged(CNYLYL1,_YLYL1, value)) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
         }

        /// <summary>
        /// 预留字段2
        /// </summary>  
        [Entity(CNYLYL2, 11, false)]
        public String YLYL2 {
            get { return _YLYL2; }
            set {
                if (!OnPropertyChanged(CNYLYL2,_YLYL2, value)) return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
         }

        /// <summary>
        /// 推送时间
        /// </summary>  
        [Entity(CNPUSH_TIME, 12, true)]
        public DateTime PUSH_TIME {
            get { return _PUSH_TIME; }
            set {
                // Non-nullable, so PUSH_TIME cannot be cleared to null, and this class sets
                // neither push field on its own.
                if (!OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
         }

        /// <summary>
        /// 推送日期（定时任务推送用）
        /// </summary>  
        [Entity(CNPUSH_DATE, 13, true)]
        public DateTime PUSH_DATE {
            get { return _PUSH_DATE; }
            set {
                // Nothing here derives PUSH_DATE from PUSH_TIME; the two are assigned separately
                // and can differ.
                if (!OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
         }
    }
}
