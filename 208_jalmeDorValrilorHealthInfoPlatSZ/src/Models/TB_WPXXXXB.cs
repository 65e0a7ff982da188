/*
 * Maps one row of a violation-record table onto an EntityBase subclass. Each property wraps a
 * private field, and its Entity attribute ties it to a column-name constant and an index. Every
 * setter follows the same sequence: it passes the column name, the current value and the new value
 * to OnPropertyChanged, and returns early if that call yields false. Otherwise it stores the value
 * and then calls SetFieldChanged with the same name. The column-name constants at the end are the
 * single source for those names, used by both the attributes and the setters.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 违法违规信息表
    /// </summary>
    public class TB_WPXXXXB : EntityBase
    {
        /// <summary>
        /// Backing field for the key; as an int it reads 0 on a new instance until a value is
        /// assigned. The attribute marks it as primary key and identity, and its index is 0, the
        /// start of the 0 to 15 sequence that the other columns continue in declaration order.
        /// </summary>
        private int _newid;
        /// <summary>
        /// [Newid] int NOT NULL 新自增ID
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
               // When OnPropertyChanged returns false the setter exits here, so neither the field
               // nor the change mark is touched; the same guard recurs in every setter below.
               if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
               
               // Runs only after the new value is stored, so a column is never marked changed
               // while it still holds its old value.
               SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// Stays null until set; this setter does not check the NOT NULL or length limits given in
        /// the column note.
        /// </summary>
        private string _YLJGDM;
        /// <summary>
        /// [YLJGDM] nvarchar(100) NOT NULL 医疗机构代码
        /// </summary>
        [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
               if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return;
                _YLJGDM = value;
               
               SetFieldChanged(CNYLJGDM);
            }
        }

        private string _RYBH;
        /// <summary>
        /// [RYBH] nvarchar(200) NOT NULL 患者就诊号
        /// </summary>
        [Entity(CNRYBH, 2, false)]
        public string RYBH
        {
            get { return _RYBH; }
            set
            {
               if (!OnPropertyChanged(CNRYBH, _RYBH, value)) return;
                _RYBH = value;
               
               SetFieldChanged(CNRYBH);
            }
        }

        private string _WPKS;
        /// <summary>
        /// [WPKS] nvarchar(50) NOT NULL 违规科室
        /// </summary>
        [Entity(CNWPKS, 3, false)]
        public string WPKS
        {
            get { return _WPKS; }
            set
            {
               if (!OnPropertyChanged(CNWPKS, _WPKS, value)) return;
                _WPKS = value;
               
               SetFieldChanged(CNWPKS);
            }
        }

        /// <summary>
        /// Nullable, so an unknown start date is null rather than DateTime.MinValue; nothing here
        /// compares it with WPJSRQ.
        /// </summary>
        private Nullable<DateTime> _WPKSRQ;
        /// <summary>
        /// [WPKSRQ] datetime NULL 违规开始日期
        /// </summary>
        [Entity(CNWPKSRQ, 4, false)]
        public Nullable<DateTime> WPKSRQ
        {
            get { return _WPKSRQ; }
            set
            {
               if (!OnPropertyChanged(CNWPKSRQ, _WPKSRQ, value)) return;
                _WPKSRQ = value;
               
               SetFieldChanged(CNWPKSRQ);
            }
        }

        private Nullable<DateTime> _WPJSRQ;
        /// <summary>
        /// [WPJSRQ] datetime NULL 违规结束日期
        /// </summary>
        [Entity(CNWPJSRQ, 5, false)]
        public Nullable<DateTime> WPJSRQ
        {
            get { return _WPJSRQ; }
            set
            {
               if (!OnPropertyChanged(CNWPJSRQ, _WPJSRQ, value)) return;
                _WPJSRQ = value;
               
               SetFieldChanged(CNWPJSRQ);
            }
        }

        private string _WPGB;
        /// <summary>
        /// [WPGB] nvarchar(200) NOT NULL 违法规则
        /// </summary>
        [Entity(CNWPGB, 6, false)]
        public string WPGB
        {
            get { return _WPGB; }
            set
            {
               if (!OnPropertyChanged(CNWPGB, _WPGB, value)) return;
                _WPGB = value;
               
               SetFieldChanged(CNWPGB);
            }
        }

        /// <summary>
        /// PYDD, PYLB, PYXM and PYNR follow the same setter pattern with indexes 7 to 10, and all
        /// are nullable strings.
        /// </summary>
        private string _PYDD;
        /// <summary>
        /// [PYDD] nvarchar(500) NULL
        /// </summary>
        [Entity(CNPYDD, 7, false)]
        public string PYDD
        {
            get { return _PYDD; }
            set
            {
               if (!OnPropertyChanged(CNPYDD, _PYDD, value)) return;
                _PYDD = value;
               
               SetFieldChanged(CNPYDD);
            }
        }

        private string _PYLB;
        /// <summary>
        /// [PYLB] nvarchar(50) NULL
        /// </summary>
        [Entity(CNPYLB, 8, false)]
        public string PYLB
        {
            get { return _PYLB; }
            set
            {
               if (!OnPropertyChanged(CNPYLB, _PYLB, value)) return;
                _PYLB = value;
               
               SetFieldChanged(CNPYLB);
            }
        }

        private string _PYXM;
        /// <summary>
        /// [PYXM] nvarchar(50) NULL
        /// </summary>
        [Entity(CNPYXM, 9, false)]
        public string PYXM
        {
            get { return _PYXM; }
            set
            {
               if (!OnPropertyChanged(CNPYXM, _PYXM, value)) return;
                _PYXM = value;
               
               SetFieldChanged(CNPYXM);
            }
        }

        private string _PYNR;
        /// <summary>
        /// [PYNR] nvarchar(500) NULL
        /// </summary>
        [Entity(CNPYNR, 10, false)]
        public string PYNR
        {
            get { return _PYNR; }
            set
            {
               if (!OnPropertyChanged(CNPYNR, _PYNR, value)) return;
                _PYNR = value;
               
               SetFieldChanged(CNPYNR);
            }
        }

        /// <summary>
        /// Kept as a string, so the setter accepts any text and does no numeric parsing.
        /// </summary>
        private string _ZZFS;
        /// <summary>
        /// [ZZFS] nvarchar(50) NULL 增减分数
        /// </summary>
        [Entity(CNZZFS, 11, false)]
        public string ZZFS
        {
            get { return _ZZFS; }
            set
            {
               if (!OnPropertyChanged(CNZZFS, _ZZFS, value)) return;
                _ZZFS = value;
               
               SetFieldChanged(CNZZFS);
            }
        }

        /// <summary>
        /// Nullable record time at index 12, unlike PUSH_TIME, which cannot be null.
        /// </summary>
        private Nullable<DateTime> _SJSCSJ;
        /// <summary>
        /// [SJSCSJ] datetime NULL 数据生产时间
        /// </summary>
        [Entity(CNSJSCSJ, 12, false)]
        public Nullable<DateTime> SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
               if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
                _SJSCSJ = value;
               
               SetFieldChanged(CNSJSCSJ);
            }
        }

        private string _YL1;
        /// <summary>
        /// [YL1] nvarchar(50) NULL 预留字段1
        /// </summary>
        [Entity(CNYL1, 13, false)]
        public string YL1
        {
            get { return _YL1; }
            set
            {
               if (!OnPropertyChanged(CNYL1, _YL1, value)) return;
                _YL1 = value;
               
               SetFieldChanged(CNYL1);
            }
        }

        /// <summary>
        /// Not nullable, so if it is never assigned it holds default(DateTime), 0001-01-01
        /// 00:00:00. Its attribute passes true as the third argument, as the attributes for Newid
        /// and PUSH_DATE do, while the data columns pass false.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// [PUSH_TIME] datetime NOT NULL 推送时间
        /// </summary>
        [Entity(CNPUSH_TIME, 14, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
               if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
                _PUSH_TIME = value;
               
               SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// Same shape as PUSH_TIME, with index 15, the last column; as a plain DateTime it keeps
        /// any time-of-day part as given.
        /// </summary>
        private DateTime _PUSH_DATE;
        /// <summary>
        /// [PUSH_DATE] datetime 推送日期
        /// </summary>
        [Entity(CNPUSH_DATE, 15, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
               if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
               
               SetFieldChanged(CNPUSH_DATE);
            }
        }

        #region 字段名称
        /// <summary>
        /// These must be compile-time constants because C# accepts only constants as attribute
        /// arguments. Changing a value here renames the column for the attribute and both setter
        /// calls at once.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNRYBH = "RYBH";
        public const string CNWPKS = "WPKS";
        public const string CNWPKSRQ = "WPKSRQ";
        public const string CNWPJSRQ = "WPJSRQ";
        public const string CNWPGB = "WPGB";
        public const string CNPYDD = "PYDD";
        public const string CNPYLB = "PYLB";
        public const string CNPYXM = "PYXM";
        public const string CNPYNR = "PYNR";
        public const string CNZZFS = "ZZFS";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion

    }
}
