/*
 * Represents one row of the TB_CIS_EMR_ICU table as an EntityBase subclass with 28 mapped
 * properties at ordinals 0 to 27. Each property is made of a column-name constant, a private
 * backing field and an Entity attribute. Reads return the backing field. Every write goes to
 * OnPropertyChanged with the column name, old value and new value, and is stored and then reported
 * through SetFieldChanged only when that call returns true. Several column names match
 * TB_CIS_EMR_DIAGNOSIS, but the constants are declared again here with different ordinals, so each
 * class has to be kept consistent on its own.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 与TB_CIS_EMR_ICU表对应的实体类
    /// </summary>
    public class TB_CIS_EMR_ICU : EntityBase
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// Key field, holding 0 until set. Its attribute alone carries IsIdentity and IsPrimaryKey.
        /// Like PUSH_TIME and PUSH_DATE, it passes true as the third argument where the other
        /// columns pass false.
        /// </summary>
        private int _newid;
        /// <summary>
        /// 主键
        /// </summary>
        [Entity(CNNewid, 0, true, IsIdentity = true, IsPrimaryKey = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // Worked trace: assigning 5 on a new instance calls OnPropertyChanged("Newid", 0,
                // 5). On true, _newid becomes 5 and SetFieldChanged("Newid") follows. On false,
                // Newid still reads 0 and no column is marked.
                if (OnPropertyChanged(CNNewid, _newid, value))
                {
                    _newid = value;
                    // The notification comes after the store, so the base class is told only once
                    // the field holds the accepted value.
                    SetFieldChanged(CNNewid);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>
        /// YLJGDM is ordinal 1 here and 2 in TB_CIS_EMR_DIAGNOSIS. Because constants and ordinals
        /// are per class, the two entities cannot be assumed to share column positions.
        /// </summary>
        private string _YLJGDM;
        /// <summary>
        /// 医疗机构代码
        /// </summary>
        [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value))
                {
                    _YLJGDM = value;
                    SetFieldChanged(CNYLJGDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNICULSH = "ICULSH";
        /// <summary>
        /// ICULSH, BAH, JZLSH and CISID are plain strings that start as null. No setter here checks
        /// their format, length or emptiness before passing them to OnPropertyChanged.
        /// </summary>
        private string _ICULSH;
        /// <summary>
        /// ICU流水号
        /// </summary>
        [Entity(CNICULSH, 2, false)]
        public string ICULSH
        {
            get { return _ICULSH; }
            set
            {
                if (OnPropertyChanged(CNICULSH, _ICULSH, value))
                {
                    _ICULSH = value;
                    SetFieldChanged(CNICULSH);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNBAH = "BAH";
        private string _BAH;
        /// <summary>
        /// 病案号
        /// </summary>
        [Entity(CNBAH, 3, false)]
        public string BAH
        {
            get { return _BAH; }
            set
            {
                if (OnPropertyChanged(CNBAH, _BAH, value))
                {
                    _BAH = value;
                    SetFieldChanged(CNBAH);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNJZLSH = "JZLSH";
        /// <summary>
        /// JZLSH sits at ordinal 4 here, while TB_CIS_EMR_DIAGNOSIS has ZYJZLSH at ordinal 4. The
        /// names differ, so moving values between the two classes needs an explicit mapping.
        /// </summary>
        private string _JZLSH;
        /// <summary>
        /// 就诊流水号
        /// </summary>
        [Entity(CNJZLSH, 4, false)]
        public string JZLSH
        {
            get { return _JZLSH; }
            set
            {
                if (OnPropertyChanged(CNJZLSH, _JZLSH, value))
                {
                    _JZLSH = value;
                    SetFieldChanged(CNJZLSH);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNCISID = "CISID";
        /// <summary>
        /// CISID is a separate string from BAH and JZLSH, and no setter derives one from another.
        /// </summary>
        private string _CISID;
        /// <summary>
        /// 住院识别号
        /// </summary>
        [Entity(CNCISID, 5, false)]
        public string CISID
        {
            get { return _CISID; }
            set
            {
                if (OnPropertyChanged(CNCISID, _CISID, value))
                {
                    _CISID = value;
                    SetFieldChanged(CNCISID);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZYCS = "ZYCS";
        /// <summary>
        /// Nullable int: null means no count was given and is a different state from 0. A new
        /// instance reads null here, whereas Newid reads 0.
        /// </summary>
        private int? _ZYCS;
        /// <summary>
        /// 住院次数，指患者入院以后而非住院过程中的
        /// </summary>
        [Entity(CNZYCS, 6, false)]
        public int? ZYCS
        {
            get { return _ZYCS; }
            set
            {
                if (OnPropertyChanged(CNZYCS, _ZYCS, value))
                {
                    _ZYCS = value;
                    SetFieldChanged(CNZYCS);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNICUJRRQ = "ICUJRRQ";
        /// <summary>
        /// Nullable so that the case described above can be stored as null. Null is passed through
        /// OnPropertyChanged like any other value.
        /// </summary>
        private DateTime? _ICUJRRQ;
        /// <summary>
        /// 进入ICU时间，如果是从本医院住院过程中转入，则不填
        /// </summary>
        [Entity(CNICUJRRQ, 7, false)]
        public DateTime? ICUJRRQ
        {
            get { return _ICUJRRQ; }
            set
            {
                if (OnPropertyChanged(CNICUJRRQ, _ICUJRRQ, value))
                {
                    _ICUJRRQ = value;
                    SetFieldChanged(CNICUJRRQ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNICUTCRQ = "ICUTCRQ";
        /// <summary>
        /// ICUJRRQ and ICUTCRQ are set by separate setters, and nothing here compares them. An exit
        /// time earlier than the entry time is stored if OnPropertyChanged returns true.
        /// </summary>
        private DateTime? _ICUTCRQ;
        /// <summary>
        /// 离开ICU时间，如果是转入住院病房，则不填
        /// </summary>
        [Entity(CNICUTCRQ, 8, false)]
        public DateTime? ICUTCRQ
        {
            get { return _ICUTCRQ; }
            set
            {
                if (OnPropertyChanged(CNICUTCRQ, _ICUTCRQ, value))
                {
                    _ICUTCRQ = value;
                    SetFieldChanged(CNICUTCRQ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNICUDM = "ICUDM";
        /// <summary>
        /// ICUDM and ICUYY are independent strings, so setting the code does not change the reason
        /// text.
        /// </summary>
        private string _ICUDM;
        /// <summary>
        /// ICU代码
        /// </summary>
        [Entity(CNICUDM, 9, false)]
        public string ICUDM
        {
            get { return _ICUDM; }
            set
            {
                if (OnPropertyChanged(CNICUDM, _ICUDM, value))
                {
                    _ICUDM = value;
                    SetFieldChanged(CNICUDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNICUYY = "ICUYY";
        private string _ICUYY;
        /// <summary>
        /// ICU进入原因，病情描述
        /// </summary>
        [Entity(CNICUYY, 10, false)]
        public string ICUYY
        {
            get { return _ICUYY; }
            set
            {
                if (OnPropertyChanged(CNICUYY, _ICUYY, value))
                {
                    _ICUYY = value;
                    SetFieldChanged(CNICUYY);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNHLDJDM = "HLDJDM";
        /// <summary>
        /// HLDJDM and HLDJMC are a code-and-name pair kept in separate fields. Each setter writes
        /// only its own field, so the two stay out of step unless both are assigned.
        /// </summary>
        private string _HLDJDM;
        /// <summary>
        /// 护理等级代码
        /// </summary>
        [Entity(CNHLDJDM, 11, false)]
        public string HLDJDM
        {
            get { return _HLDJDM; }
            set
            {
                if (OnPropertyChanged(CNHLDJDM, _HLDJDM, value))
                {
                    _HLDJDM = value;
                    SetFieldChanged(CNHLDJDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNHLDJMC = "HLDJMC";
        private string _HLDJMC;
        /// <summary>
        /// 护理等级名称
        /// </summary>
        [Entity(CNHLDJMC, 12, false)]
        public string HLDJMC
        {
            get { return _HLDJMC; }
            set
            {
                if (OnPropertyChanged(CNHLDJMC, _HLDJMC, value))
                {
                    _HLDJMC = value;
                    SetFieldChanged(CNHLDJMC);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNHLTS = "HLTS";
        /// <summary>
        /// Also a nullable int, so a count of 0 and an absent count are distinct. The setter
        /// applies no range check, so negative values reach OnPropertyChanged unchanged.
        /// </summary>
        private int? _HLTS;
        /// <summary>
        /// 特殊护理天数
        /// </summary>
        [Entity(CNHLTS, 13, false)]
        public int? HLTS
        {
            get { return _HLTS; }
            set
            {
                if (OnPropertyChanged(CNHLTS, _HLTS, value))
                {
                    _HLTS = value;
                    SetFieldChanged(CNHLTS);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNCFZZJHBZ = "CFZZJHBZ";
        /// <summary>
        /// Stored as a string, so whatever code the caller supplies is kept as text with no
        /// conversion.
        /// </summary>
        private string _CFZZJHBZ;
        /// <summary>
        /// 出院后是否能坚持工作选择代码
        /// </summary>
        [Entity(CNCFZZJHBZ, 14, false)]
        public string CFZZJHBZ
        {
            get { return _CFZZJHBZ; }
            set
            {
                if (OnPropertyChanged(CNCFZZJHBZ, _CFZZJHBZ, value))
                {
                    _CFZZJHBZ = value;
                    SetFieldChanged(CNCFZZJHBZ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNJLSJ = "JLSJ";
        /// <summary>
        /// JLSJ, JLRYBM and JLRXM are three separate columns, each written only by its own setter.
        /// A time can be set with no person code or name, and the same holds for DJSJ, DJRYDM and
        /// DJRXM.
        /// </summary>
        private DateTime? _JLSJ;
        /// <summary>
        /// 记录时间
        /// </summary>
        [Entity(CNJLSJ, 15, false)]
        public DateTime? JLSJ
        {
            get { return _JLSJ; }
            set
            {
                if (OnPropertyChanged(CNJLSJ, _JLSJ, value))
                {
                    _JLSJ = value;
                    SetFieldChanged(CNJLSJ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNJLRYBM = "JLRYBM";
        private string _JLRYBM;
        /// <summary>
        /// 记录人员编码
        /// </summary>
        [Entity(CNJLRYBM, 16, false)]
        public string JLRYBM
        {
            get { return _JLRYBM; }
            set
            {
                if (OnPropertyChanged(CNJLRYBM, _JLRYBM, value))
                {
                    _JLRYBM = value;
                    SetFieldChanged(CNJLRYBM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNJLRXM = "JLRXM";
        private string _JLRXM;
        /// <summary>
        /// 记录人员姓名
        /// </summary>
        [Entity(CNJLRXM, 17, false)]
        public string JLRXM
        {
            get { return _JLRXM; }
            set
            {
                if (OnPropertyChanged(CNJLRXM, _JLRXM, value))
                {
                    _JLRXM = value;
                    SetFieldChanged(CNJLRXM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNDJSJ = "DJSJ";
        private DateTime? _DJSJ;
        /// <summary>
        /// 登记时间
        /// </summary>
        [Entity(CNDJSJ, 18, false)]
        public DateTime? DJSJ
        {
            get { return _DJSJ; }
            set
            {
                // The date setters pass DateTime? values, so the old value, the new value or both
                // can be null. Nothing here turns null into a default date.
                if (OnPropertyChanged(CNDJSJ, _DJSJ, value))
                {
                    _DJSJ = value;
                    SetFieldChanged(CNDJSJ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNDJRYDM = "DJRYDM";
        private string _DJRYDM;
        /// <summary>
        /// 登记人员代码
        /// </summary>
        [Entity(CNDJRYDM, 19, false)]
        public string DJRYDM
        {
            get { return _DJRYDM; }
            set
            {
                if (OnPropertyChanged(CNDJRYDM, _DJRYDM, value))
                {
                    _DJRYDM = value;
                    SetFieldChanged(CNDJRYDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNDJRXM = "DJRXM";
        private string _DJRXM;
        /// <summary>
        /// 登记人姓名
        /// </summary>
        [Entity(CNDJRXM, 20, false)]
        public string DJRXM
        {
            get { return _DJRXM; }
            set
            {
                if (OnPropertyChanged(CNDJRXM, _DJRXM, value))
                {
                    _DJRXM = value;
                    SetFieldChanged(CNDJRXM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNMJ = "MJ";
        /// <summary>
        /// From MJ onward, the columns MJ, XGBZ, SJSCSJ, YLYL1, YLYL2, PUSH_TIME and PUSH_DATE
        /// share names with TB_CIS_EMR_DIAGNOSIS. This class has no YWSCSJ column between XGBZ and
        /// SJSCSJ.
        /// </summary>
        private string _MJ;
        /// <summary>
        /// 密级
        /// </summary>
        [Entity(CNMJ, 21, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (OnPropertyChanged(CNMJ, _MJ, value))
                {
                    _MJ = value;
                    SetFieldChanged(CNMJ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// XGBZ is kept as a string, so any flag text passes through unconverted.
        /// </summary>
        private string _XGBZ;
        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ, 22, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (OnPropertyChanged(CNXGBZ, _XGBZ, value))
                {
                    _XGBZ = value;
                    SetFieldChanged(CNXGBZ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// Nullable DateTime, so an unset value reads null rather than 0001-01-01.
        /// </summary>
        private DateTime? _SJSCSJ;
        /// <summary>
        /// 上机时间
        /// </summary>
        [Entity(CNSJSCSJ, 23, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
                {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        /// Spare string columns that nothing in this class reads.
        /// </summary>
        private string _YLYL1;
        /// <summary>
        /// 备用字段1
        /// </summary>
        [Entity(CNYLYL1, 24, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (OnPropertyChanged(CNYLYL1, _YLYL1, value))
                {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        private string _YLYL2;
        /// <summary>
        /// 备用字段2
        /// </summary>
        [Entity(CNYLYL2, 25, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (OnPropertyChanged(CNYLYL2, _YLYL2, value))
                {
                    _YLYL2 = value;
                    SetFieldChanged(CNYLYL2);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// Non-nullable, so an instance that never sets it holds default(DateTime), 0001-01-01
        /// 00:00:00.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// 数据上传时间
        /// </summary>
        [Entity(CNPUSH_TIME, 26, true)]
        public DateTime PUSH_TIME
        {
            // Returns default(DateTime) until a value is accepted, and never returns null.
            get { return _PUSH_TIME; }
            set
            {
                if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
                {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
        }

        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// Stored exactly as given, time of day included. No code here trims it to a date, so a
        /// value with a nonzero time keeps that time.
        /// </summary>
        private DateTime _PUSH_DATE;
        /// <summary>
        /// 导入日期（格式:yyyy-MM-dd）
        /// </summary>
        [Entity(CNPUSH_DATE, 27, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
                {
                    _PUSH_DATE = value;
                    // As in every setter, this runs only after a true result and after the store,
                    // so the column reported is already updated.
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
        }
    }
}
