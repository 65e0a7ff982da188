/*
 * Holds one table row of hospital details as a class derived from EntityBase, with one public
 * string constant and one property per column. Each constant names its column twice: in the
 * property's Entity attribute and in that property's calls to OnPropertyChanged and
 * SetFieldChanged. A setter first hands OnPropertyChanged the column name, the old value and the
 * new value, and stores the value and marks the column only when that call returns true. Getters
 * return the stored field with no conversion or defaulting, and no member reads or sets another
 * column.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 医院基础信息
    /// </summary>
    public class T_PD_HJALRIRIA : EntityBase
    {
        /// <summary>
        /// NEWID
        /// </summary>		
        public const string CNNewid = "Newid";

        /// <summary>
        /// 医院编码
        /// </summary>		
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

        /// <summary>
        /// 机构类型
        /// </summary>		
        public const string CNINST_TYPE = "INST_TYPE";

        /// <summary>
        /// 创建时间
        /// </summary>		
        public const string CNCREATE_TIME = "CREATE_TIME";

        /// <summary>
        /// 更新时间
        /// </summary>		
        public const string CNUPDATE_TIME = "UPDATE_TIME";

        /// <summary>
        /// 本地机房机位数
        /// </summary>		
        public const string CNMACHINE_LOCAL = "MACHINE_LOCAL";

        /// <summary>
        /// 海外机房机位数
        /// </summary>		
        public const string CNMACHINE_OVERSEA = "MACHINE_OVERSEA";

        /// <summary>
        /// 是否分院
        /// </summary>		
        public const string CNIS_SEPARATE = "IS_SEPARATE";

        /// <summary>
        /// 机构病床数
        /// </summary>		
        public const string CNSICKBED_COUNT = "SICKBED_COUNT";

        /// <summary>
        /// 专科特色
        /// </summary>		
        public const string CNIS_SPECIALIST_CLINIC = "IS_SPECIALIST_CLINIC";

        /// <summary>
        /// 医院名称
        /// </summary>		
        public const string CNHJALRIRIA_NAME = "HJALRIRIA_NAME";

        /// <summary>
        /// 机构名称
        /// </summary>		
        public const string CNSUB_INST_NAME = "SUB_INST_NAME";

        /// <summary>
        /// 首检生成时间
        /// </summary>		
        public const string CNSJSCSJ = "SJSCSJ";

        /// <summary>
        /// 密级
        /// </summary>		
        public const string CNMJ = "MJ";

        /// <summary>
        /// 修改标志
        /// </summary>		
        public const string CNXGBZ = "XGBZ";

        /// <summary>
        /// 备用1
        /// </summary>		
        public const string CNYLYL1 = "YLYL1";

        /// <summary>
        /// 备用2
        /// </summary>		
        public const string CNYLYL2 = "YLYL2";

        /// <summary>
        /// 上传时间
        /// </summary>		
        public const string CNPUSH_TIME = "PUSH_TIME";

        /// <summary>
        /// 上传日期
        /// </summary>		
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// NEWID
        /// <para>数据库字段：NEWID, System.Int32 </para>
        /// </summary>	      
        private int _newid;
        /// <summary>
        /// Newid is the one member flagged IsPrimaryKey and IsIdentity. Until it is assigned, the
        /// int field holds the language default 0. Its third Entity argument is true, as are those
        /// of PUSH_TIME and PUSH_DATE. Those three are exactly the columns whose type cannot hold
        /// null; every nullable or string column passes false.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The gate runs before the field is written, so OnPropertyChanged still sees the
                // old value. When it returns false the setter exits: the field keeps its old value
                // and SetFieldChanged is not called for this column.
                if (false == OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
                // Marking follows the assignment, so by the time SetFieldChanged runs, the field
                // already holds the value it is recording a change for.
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// 医院编码
        /// <para>数据库字段：HJALRIRIA_ID, System.String </para>
        /// </summary>	      
        private string _HJALRIRIA_ID;
        /// <summary>
        /// The second Entity argument numbers the columns in declaration order: Newid is 0,
        /// HJALRIRIA_ID is 1, and so on up to PUSH_DATE at 18, with no gaps. A new column keeps that
        /// sequence by taking 19. The same HJALRIRIA_ID column name also appears in the infection
        /// and lab result tables.
        /// </summary>
        [Entity(CNHJALRIRIA_ID, 1, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set
            {
                if (false == OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }

        /// <summary>
        /// 机构类型
        /// <para>数据库字段：INST_TYPE, System.String </para>
        /// </summary>	      
        private string _INST_TYPE;
        /// <summary>
        /// INST_TYPE is free text. No list of allowed codes is checked, and null goes through the
        /// same gate as any other value.
        /// </summary>
        [Entity(CNINST_TYPE, 2, false)]
        public string INST_TYPE
        {
            get { return _INST_TYPE; }
            set
            {
                if (false == OnPropertyChanged(CNINST_TYPE, _INST_TYPE, value)) return;
                _INST_TYPE = value;
                SetFieldChanged(CNINST_TYPE);
            }
        }

        /// <summary>
        /// 创建时间
        /// <para>数据库字段：CREATE_TIME, System.DateTime? </para>
        /// </summary>	      
        private DateTime? _CREATE_TIME;
        /// <summary>
        /// CREATE_TIME and UPDATE_TIME are nullable, so a new instance starts with null here rather
        /// than DateTime.MinValue. Nothing in this class fills them in or moves them forward.
        /// </summary>
        [Entity(CNCREATE_TIME, 3, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set
            {
                if (false == OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }

        /// <summary>
        /// 更新时间
        /// <para>数据库字段：UPDATE_TIME, System.DateTime? </para>
        /// </summary>	      
        private DateTime? _UPDATE_TIME;
        /// <summary>
        /// Setting UPDATE_TIME touches no other column. Each setter marks only its own name, so a
        /// caller that edits several columns has to assign each one.
        /// </summary>
        [Entity(CNUPDATE_TIME, 4, false)]
        public DateTime? UPDATE_TIME
        {
            get { return _UPDATE_TIME; }
            set
            {
                if (false == OnPropertyChanged(CNUPDATE_TIME, _UPDATE_TIME, value)) return;
                _UPDATE_TIME = value;
                SetFieldChanged(CNUPDATE_TIME);
            }
        }

        /// <summary>
        /// 本地机房机位数
        /// <para>数据库字段：MACHINE_LOCAL, System.Int32? </para>
        /// </summary>	      
        private int? _MACHINE_LOCAL;
        /// <summary>
        /// Example: setting MACHINE_LOCAL from null to 12 calls OnPropertyChanged("MACHINE_LOCAL",
        /// null, 12). If that returns true, the field becomes 12 and "MACHINE_LOCAL" is passed to
        /// SetFieldChanged. No range is checked, so a negative count is stored as given.
        /// </summary>
        [Entity(CNMACHINE_LOCAL, 5, false)]
        public int? MACHINE_LOCAL
        {
            get { return _MACHINE_LOCAL; }
            set
            {
                if (false == OnPropertyChanged(CNMACHINE_LOCAL, _MACHINE_LOCAL, value)) return;
                _MACHINE_LOCAL = value;
                SetFieldChanged(CNMACHINE_LOCAL);
            }
        }

        /// <summary>
        /// 海外机房机位数
        /// <para>数据库字段：MACHINE_OVERSEA, System.Int32? </para>
        /// </summary>	      
        private int? _MACHINE_OVERSEA;
        /// <summary>
        /// MACHINE_OVERSEA is independent of MACHINE_LOCAL; no total or cross-check between the two
        /// is kept here.
        /// </summary>
        [Entity(CNMACHINE_OVERSEA, 6, false)]
        public int? MACHINE_OVERSEA
        {
            get { return _MACHINE_OVERSEA; }
            set
            {
                if (false == OnPropertyChanged(CNMACHINE_OVERSEA, _MACHINE_OVERSEA, value)) return;
                _MACHINE_OVERSEA = value;
                SetFieldChanged(CNMACHINE_OVERSEA);
            }
        }

        /// <summary>
        /// 是否分院
        /// <para>数据库字段：IS_SEPARATE, System.String </para>
        /// </summary>	      
        private string _IS_SEPARATE;
        /// <summary>
        /// IS_SEPARATE and IS_SPECIALIST_CLINIC are strings, not bool. Whatever yes/no codes the
        /// data uses stay as text, and callers compare them; nothing here converts them.
        /// </summary>
        [Entity(CNIS_SEPARATE, 7, false)]
        public string IS_SEPARATE
        {
            get { return _IS_SEPARATE; }
            set
            {
                if (false == OnPropertyChanged(CNIS_SEPARATE, _IS_SEPARATE, value)) return;
                _IS_SEPARATE = value;
                SetFieldChanged(CNIS_SEPARATE);
            }
        }

        /// <summary>
        /// 机构病床数
        /// <para>数据库字段：SICKBED_COUNT, System.Int32? </para>
        /// </summary>	      
        private int? _SICKBED_COUNT;
        /// <summary>
        /// Because the type is int?, null (no value) and 0 (an actual count of zero) are distinct
        /// and both can be stored.
        /// </summary>
        [Entity(CNSICKBED_COUNT, 8, false)]
        public int? SICKBED_COUNT
        {
            get { return _SICKBED_COUNT; }
            set
            {
                if (false == OnPropertyChanged(CNSICKBED_COUNT, _SICKBED_COUNT, value)) return;
                _SICKBED_COUNT = value;
                SetFieldChanged(CNSICKBED_COUNT);
            }
        }

        /// <summary>
        /// 专科特色
        /// <para>数据库字段：IS_SPECIALIST_CLINIC, System.String </para>
        /// </summary>	      
        private string _IS_SPECIALIST_CLINIC;
        [Entity(CNIS_SPECIALIST_CLINIC, 9, false)]
        public string IS_SPECIALIST_CLINIC
        {
            get { return _IS_SPECIALIST_CLINIC; }
            set
            {
                if (false == OnPropertyChanged(CNIS_SPECIALIST_CLINIC, _IS_SPECIALIST_CLINIC, value)) return;
                _IS_SPECIALIST_CLINIC = value;
                SetFieldChanged(CNIS_SPECIALIST_CLINIC);
            }
        }

        /// <summary>
        /// 医院名称
        /// <para>数据库字段：HJALRIRIA_NAME, System.String </para>
        /// </summary>	      
        private string _HJALRIRIA_NAME;
        /// <summary>
        /// HJALRIRIA_NAME and SUB_INST_NAME are separate columns with no link kept between them.
        /// Setting one leaves the other as it was.
        /// </summary>
        [Entity(CNHJALRIRIA_NAME, 10, false)]
        public string HJALRIRIA_NAME
        {
            get { return _HJALRIRIA_NAME; }
            set
            {
                if (false == OnPropertyChanged(CNHJALRIRIA_NAME, _HJALRIRIA_NAME, value)) return;
                _HJALRIRIA_NAME = value;
                SetFieldChanged(CNHJALRIRIA_NAME);
            }
        }

        /// <summary>
        /// 机构名称
        /// <para>数据库字段：SUB_INST_NAME, System.String </para>
        /// </summary>	      
        private string _SUB_INST_NAME;
        [Entity(CNSUB_INST_NAME, 11, false)]
        public string SUB_INST_NAME
        {
            get { return _SUB_INST_NAME; }
            set
            {
                if (false == OnPropertyChanged(CNSUB_INST_NAME, _SUB_INST_NAME, value)) return;
                _SUB_INST_NAME = value;
                SetFieldChanged(CNSUB_INST_NAME);
            }
        }

        /// <summary>
        /// 首检生成时间
        /// <para>数据库字段：SJSCSJ, System.DateTime? </para>
        /// </summary>	      
        private DateTime? _SJSCSJ;
        /// <summary>
        /// The ordinal 12 fixes SJSCSJ's place in the column sequence. Inserting a column before it
        /// would mean renumbering every later attribute to keep the sequence free of gaps.
        /// </summary>
        [Entity(CNSJSCSJ, 12, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (false == OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }

        /// <summary>
        /// 密级
        /// <para>数据库字段：MJ, System.String </para>
        /// </summary>	      
        private string _MJ;
        /// <summary>
        /// MJ, XGBZ, YLYL1 and YLYL2 are plain text columns at ordinals 13 to 16 with the same
        /// gated setter. Their contents are neither parsed nor checked here.
        /// </summary>
        [Entity(CNMJ, 13, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (false == OnPropertyChanged(CNMJ, _MJ, value)) return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }

        /// <summary>
        /// 修改标志
        /// <para>数据库字段：XGBZ, System.String </para>
        /// </summary>	      
        private string _XGBZ;
        [Entity(CNXGBZ, 14, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (false == OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }

        /// <summary>
        /// 备用1
        /// <para>数据库字段：YLYL1, System.String </para>
        /// </summary>	      
        private string _YLYL1;
        [Entity(CNYLYL1, 15, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (false == OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }

        /// <summary>
        /// 备用2
        /// <para>数据库字段：YLYL2, System.String </para>
        /// </summary>	      
        private string _YLYL2;
        [Entity(CNYLYL2, 16, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (false == OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }

        /// <summary>
        /// 上传时间
        /// <para>数据库字段：PUSH_TIME, System.DateTime </para>
        /// </summary>	      
        private DateTime _PUSH_TIME;
        /// <summary>
        /// PUSH_TIME is a non-nullable DateTime, so an unassigned instance holds DateTime.MinValue
        /// rather than null. Code that needs to detect an unset upload time has to compare against
        /// that default.
        /// </summary>
        [Entity(CNPUSH_TIME, 17, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                if (false == OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// 上传日期
        /// <para>数据库字段：PUSH_DATE, System.DateTime </para>
        /// </summary>	      
        private DateTime _PUSH_DATE;
        /// <summary>
        /// PUSH_DATE is separate from PUSH_TIME and is not derived from it. A caller recording an
        /// upload sets both, and this column keeps whatever time-of-day part the given DateTime
        /// carries.
        /// </summary>
        [Entity(CNPUSH_DATE, 18, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // A value equal to the current one still reaches OnPropertyChanged, because this
                // class makes no comparison of its own; whether the setter then stops is decided
                // by that call.
                if (false == OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
