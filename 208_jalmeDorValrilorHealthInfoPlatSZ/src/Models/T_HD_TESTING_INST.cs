using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 医疗机构表
    /// </summary>
    public class T_HD_TESTING_INST : EntityBase
    {
        /// <summary>
        /// Each column has a backing field, a CN constant holding the column name, and a property
        /// whose Entity attribute gives that name and a position from 0 to 11 in declaration order.
        /// The third attribute argument is true only for Newid, PUSH_TIME and PUSH_DATE, which are
        /// the columns the database fills itself.
        /// </summary>
        private int _newid;

        private string _HJALRIRIA_ID;

        private string _TESTING_INST_ID;

        private string _TESTING_INST_NAME;

        private DateTime? _CREATE_TIME;

        private DateTime? _SJSCSJ;

        private string _MJ;

        private string _XGBZ;

        private string _YLYL1;

        private string _YLYL2;

        private DateTime _PUSH_TIME;

        private DateTime _PUSH_DATE;

        /// <summary>
        /// Newid
        /// </summary>
        public const string CNNewid = "Newid";

        /// <summary>
        /// HJALRIRIA_ID
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

        /// <summary>
        /// TESTING_INST_ID
        /// </summary>
        public const string CNTESTING_INST_ID = "TESTING_INST_ID";

        /// <summary>
        /// TESTING_INST_NAME
        /// </summary>
        public const string CNTESTING_INST_NAME = "TESTING_INST_NAME";

        /// <summary>
        /// CREATE_TIME
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";

        /// <summary>
        /// SJSCSJ
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";

        /// <summary>
        /// MJ
        /// </summary>
        public const string CNMJ = "MJ";

        /// <summary>
        /// XGBZ
        /// </summary>
        public const string CNXGBZ = "XGBZ";

        /// <summary>
        /// YLYL1
        /// </summary>
        public const string CNYLYL1 = "YLYL1";

        /// <summary>
        /// YLYL2
        /// </summary>
        public const string CNYLYL2 = "YLYL2";

        /// <summary>
        /// PUSH_TIME
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";

        /// <summary>
        /// PUSH_DATE
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: int</para>
        /// <para>说明: 字段 [Newid] int   IDENTITY(1,1),</para>
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get
            {
                return _newid;
            }
            set
            {
                // A false return from OnPropertyChanged leaves both the field and the change set
                // untouched. Only after the check passes is the value stored and the column
                // flagged for writing. Newid is IDENTITY(1,1), so the database numbers inserted
                // rows 1, 2, 3 and so on.
                if(!this.OnPropertyChanged(CNNewid,_newid,value))return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [HJALRIRIA_ID]  char(30)      COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNHJALRIRIA_ID, 1,false)]
        public string HJALRIRIA_ID
        {
            get
            {
                return _HJALRIRIA_ID;
            }
            set
            {
                // HJALRIRIA_ID is a fixed-width char(30) column. A 10-character ID is stored with
                // 20 trailing spaces and read back with them, so trim before comparing in C#.
                // Chinese_PRC_CI_AS makes database comparisons ignore case, which String.Equals
                // does not.
                if(!this.OnPropertyChanged(CNHJALRIRIA_ID,_HJALRIRIA_ID,value))return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [TESTING_INST_ID]  char(30)      COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNTESTING_INST_ID, 2,false)]
        public string TESTING_INST_ID
        {
            get
            {
                return _TESTING_INST_ID;
            }
            set
            {
                if(!this.OnPropertyChanged(CNTESTING_INST_ID,_TESTING_INST_ID,value))return;
                _TESTING_INST_ID = value;
                SetFieldChanged(CNTESTING_INST_ID);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [TESTING_INST_NAME]  char(50)     COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNTESTING_INST_NAME, 3,false)]
        public string TESTING_INST_NAME
        {
            get
            {
                return _TESTING_INST_NAME;
            }
            set
            {
                // TESTING_INST_NAME holds at most 50 characters and, like the other char columns,
                // is read back padded to full width.
                if(!this.OnPropertyChanged(CNTESTING_INST_NAME,_TESTING_INST_NAME,value))return;
                _TESTING_INST_NAME = value;
                SetFieldChanged(CNTESTING_INST_NAME);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: datetime</para>
        /// <para>说明: 字段 [CREATE_TIME]  datetime NULL,</para>
        /// </summary>
        [Entity(CNCREATE_TIME, 4,false)]
        public DateTime? CREATE_TIME
        {
            get
            {
                return _CREATE_TIME;
            }
            set
            {
                if(!this.OnPropertyChanged(CNCREATE_TIME,_CREATE_TIME,value))return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: datetime</para>
        /// <para>说明: 字段 [SJSCSJ]  datetime  NULL,</para>
        /// </summary>
        [Entity(CNSJSCSJ, 5,false)]
        public DateTime? SJSCSJ
        {
            get
            {
                return _SJSCSJ;
            }
            set
            {
                if(!this.OnPropertyChanged(CNSJSCSJ,_SJSCSJ,value))return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [MJ]  char(1)       COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNMJ, 6,false)]
        public string MJ
        {
            get
            {
                return _MJ;
            }
            set
            {
                // MJ and XGBZ are char(1) columns and hold one character or null.
                if(!this.OnPropertyChanged(CNMJ,_MJ,value))return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [XGBZ]  char(1)       COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNXGBZ, 7,false)]
        public string XGBZ
        {
            get
            {
                return _XGBZ;
            }
            set
            {
                if(!this.OnPropertyChanged(CNXGBZ,_XGBZ,value))return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [YLYL1]  char(50)     COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNYLYL1, 8,false)]
        public string YLYL1
        {
            get
            {
                return _YLYL1;
            }
            set
            {
                if(!this.OnPropertyChanged(CNYLYL1,_YLYL1,value))return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [YLYL2]  char(50)     COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNYLYL2, 9,false)]
        public string YLYL2
        {
            get
            {
                return _YLYL2;
            }
            set
            {
                if(!this.OnPropertyChanged(CNYLYL2,_YLYL2,value))return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: datetime</para>
        /// <para>说明: 字段 [PUSH_TIME] datetime   DEFAULT (getdate()) NOT NULL,</para>
        /// </summary>
        [Entity(CNPUSH_TIME, 10,true)]
        public DateTime PUSH_TIME
        {
            get
            {
                return _PUSH_TIME;
            }
            set
            {
                // PUSH_TIME is a non-nullable DateTime, so until it is assigned it holds
                // DateTime.MinValue, which is below the range SQL Server's datetime type accepts.
                // Either assign a real time, or leave the property untouched so the column is not
                // among the changed ones and its getdate() default fills it.
                if(!this.OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME,value))return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: date</para>
        /// <para>说明: 字段 [PUSH_DATE]  date      DEFAULT (CONVERT([date],getdate(),(0))) NOT NULL</para>
        /// </summary>
        [Entity(CNPUSH_DATE, 11,true)]
        public DateTime PUSH_DATE
        {
            get
            {
                return _PUSH_DATE;
            }
            set
            {
                // PUSH_DATE maps to a date column, so the time part is dropped when stored: a
                // value at 14:30 comes back as midnight of the same day.
                if(!this.OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value))return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
