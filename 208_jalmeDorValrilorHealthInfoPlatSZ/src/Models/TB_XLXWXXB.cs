/*
 * Maps one row of an education and degree table onto an EntityBase subclass with 16 columns at
 * attribute indexes 0 to 15. Each setter passes the column-name constant, the old value and the
 * new value to OnPropertyChanged, and returns early when that yields false. Otherwise it stores
 * the value before calling SetFieldChanged with the same name. The constants at the end feed both
 * those calls and the Entity attributes.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 学历学位信息表
    /// </summary>
    public class TB_XLXWXXB : EntityBase
    {
        /// <summary>
        /// Key field, marked primary key and identity; it reads 0 on a new instance until assigned.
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
               // Guard shared by every setter: a false result leaves the stored value and its
               // change mark untouched.
               if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
               
               // Called after the assignment, so the column is marked only once it holds the new
               // value.
               SetFieldChanged(CNNewid);
            }
        }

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

        /// <summary>
        /// RYBH and BYXX are noted NOT NULL but start as null; the setters make no length or null
        /// checks.
        /// </summary>
        private string _RYBH;
        /// <summary>
        /// [RYBH] nvarchar(200) NOT NULL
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

        private string _BYXX;
        /// <summary>
        /// [BYXX] nvarchar(100) NOT NULL
        /// </summary>
        [Entity(CNBYXX, 3, false)]
        public string BYXX
        {
            get { return _BYXX; }
            set
            {
               if (!OnPropertyChanged(CNBYXX, _BYXX, value)) return;
                _BYXX = value;
               
               SetFieldChanged(CNBYXX);
            }
        }

        /// <summary>
        /// Nullable DateTime, so an unknown date is null rather than DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _BYRQ;
        /// <summary>
        /// [BYRQ] datetime
        /// </summary>
        [Entity(CNBYRQ, 4, false)]
        public Nullable<DateTime> BYRQ
        {
            get { return _BYRQ; }
            set
            {
               if (!OnPropertyChanged(CNBYRQ, _BYRQ, value)) return;
                _BYRQ = value;
               
               SetFieldChanged(CNBYRQ);
            }
        }

        /// <summary>
        /// XLDM and XWDM are separate columns from XL and XW further down; this class stores all
        /// four independently and does not derive one from another.
        /// </summary>
        private string _XLDM;
        /// <summary>
        /// [XLDM] nvarchar(50) NULL
        /// </summary>
        [Entity(CNXLDM, 5, false)]
        public string XLDM
        {
            get { return _XLDM; }
            set
            {
               if (!OnPropertyChanged(CNXLDM, _XLDM, value)) return;
                _XLDM = value;
               
               SetFieldChanged(CNXLDM);
            }
        }

        private string _XWDM;
        /// <summary>
        /// [XWDM] nvarchar(50) NULL
        /// </summary>
        [Entity(CNXWDM, 6, false)]
        public string XWDM
        {
            get { return _XWDM; }
            set
            {
               if (!OnPropertyChanged(CNXWDM, _XWDM, value)) return;
                _XWDM = value;
               
               SetFieldChanged(CNXWDM);
            }
        }

        /// <summary>
        /// Nullable int, so null is distinct from 0; the setter enforces no range.
        /// </summary>
        private Nullable<int> _XZ;
        /// <summary>
        /// [XZ] int NULL
        /// </summary>
        [Entity(CNXZ, 7, false)]
        public Nullable<int> XZ
        {
            get { return _XZ; }
            set
            {
               if (!OnPropertyChanged(CNXZ, _XZ, value)) return;
                _XZ = value;
               
               SetFieldChanged(CNXZ);
            }
        }

        /// <summary>
        /// Its note has no NULL marker, but as a string it still defaults to null.
        /// </summary>
        private string _JYLBBM;
        /// <summary>
        /// [JYLBBM] nvarchar(50)
        /// </summary>
        [Entity(CNJYLBBM, 8, false)]
        public string JYLBBM
        {
            get { return _JYLBBM; }
            set
            {
               if (!OnPropertyChanged(CNJYLBBM, _JYLBBM, value)) return;
                _JYLBBM = value;
               
               SetFieldChanged(CNJYLBBM);
            }
        }

        /// <summary>
        /// ZY is nullable per its note and sits at index 9.
        /// </summary>
        private string _ZY;
        /// <summary>
        /// [ZY] nvarchar(50) NULL
        /// </summary>
        [Entity(CNZY, 9, false)]
        public string ZY
        {
            get { return _ZY; }
            set
            {
               if (!OnPropertyChanged(CNZY, _ZY, value)) return;
                _ZY = value;
               
               SetFieldChanged(CNZY);
            }
        }

        private string _XL;
        /// <summary>
        /// [XL] nvarchar(50) NULL 学历
        /// </summary>
        [Entity(CNXL, 10, false)]
        public string XL
        {
            get { return _XL; }
            set
            {
               if (!OnPropertyChanged(CNXL, _XL, value)) return;
                _XL = value;
               
               SetFieldChanged(CNXL);
            }
        }

        private string _XW;
        /// <summary>
        /// [XW] nvarchar(50) NULL 学位
        /// </summary>
        [Entity(CNXW, 11, false)]
        public string XW
        {
            get { return _XW; }
            set
            {
               if (!OnPropertyChanged(CNXW, _XW, value)) return;
                _XW = value;
               
               SetFieldChanged(CNXW);
            }
        }

        /// <summary>
        /// Nullable record time at index 12; unlike PUSH_TIME it may stay null.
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

        /// <summary>
        /// Spare nullable string at index 13.
        /// </summary>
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
        /// Plain DateTime that reads 0001-01-01 when unset. PUSH_TIME and PUSH_DATE pass true as
        /// the third Entity argument, as Newid does, while the data columns pass false.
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
        /// Final column at index 15, using the same guard-store-mark setter.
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
        /// These must be const because C# accepts only constant expressions as attribute arguments.
        /// Each value serves the attribute, OnPropertyChanged and SetFieldChanged together, so
        /// changing one renames the column everywhere in this class.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNRYBH = "RYBH";
        public const string CNBYXX = "BYXX";
        public const string CNBYRQ = "BYRQ";
        public const string CNXLDM = "XLDM";
        public const string CNXWDM = "XWDM";
        public const string CNXZ = "XZ";
        public const string CNJYLBBM = "JYLBBM";
        public const string CNZY = "ZY";
        public const string CNXL = "XL";
        public const string CNXW = "XW";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion
    }
}
