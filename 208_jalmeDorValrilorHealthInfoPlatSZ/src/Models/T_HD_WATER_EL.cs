using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 集中供血水化学检测指标
    /// </summary>
    public class T_HD_WATER_EL : EntityBase
    {
        /// <summary>
        /// This type has the same columns, types and Entity positions 0 to 18 as T_HD_WATER_BC.
        /// Each CN constant must equal its column name, because the Entity attribute and
        /// SetFieldChanged both refer to the column through it. The third attribute argument is
        /// true only for Newid, PUSH_TIME and PUSH_DATE, which the database fills itself.
        /// </summary>
        private int _newid;

        private string _SN;

        private string _HJALRIRIA_ID;

        private string _EQUIPMENT_ID;

        private string _WATER_TYPE;

        private string _INSPECTION_ORG_ID;

        private DateTime? _INSPECTION_TIME;

        private string _IS_QUALIFIED;

        private string _INSPECTED_VALUE;

        private int? _CASE_ORDER;

        private string _UPLOAD_FILE;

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
        /// SN
        /// </summary>
        public const string CNSN = "SN";

        /// <summary>
        /// HJALRIRIA_ID
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

        /// <summary>
        /// EQUIPMENT_ID
        /// </summary>
        public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";

        /// <summary>
        /// WATER_TYPE
        /// </summary>
        public const string CNWATER_TYPE = "WATER_TYPE";

        /// <summary>
        /// INSPECTION_ORG_ID
        /// </summary>
        public const string CNINSPECTION_ORG_ID = "INSPECTION_ORG_ID";

        /// <summary>
        /// INSPECTION_TIME
        /// </summary>
        public const string CNINSPECTION_TIME = "INSPECTION_TIME";

        /// <summary>
        /// IS_QUALIFIED
        /// </summary>
        public const string CNIS_QUALIFIED = "IS_QUALIFIED";

        /// <summary>
        /// INSPECTED_VALUE
        /// </summary>
        public const string CNINSPECTED_VALUE = "INSPECTED_VALUE";

        /// <summary>
        /// CASE_ORDER
        /// </summary>
        public const string CNCASE_ORDER = "CASE_ORDER";

        /// <summary>
        /// UPLOAD_FILE
        /// </summary>
        public const string CNUPLOAD_FILE = "UPLOAD_FILE";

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
                // When OnPropertyChanged returns false, the setter returns before storing, so the
                // field keeps its old value and the column is not flagged for writing. Newid is
                // IDENTITY(1,1), so the first inserted row gets 1, the next 2, and so on.
                if(!this.OnPropertyChanged(CNNewid,_newid,value))return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [SN] char(50)     COLLATE Chinese_PRC_CI_AS </para>
        /// </summary>
        [Entity(CNSN, 1,false)]
        public string SN
        {
            get
            {
                return _SN;
            }
            set
            {
                // SN is fixed-width char(50), so shorter values come back padded with spaces to 50
                // characters.
                if(!this.OnPropertyChanged(CNSN,_SN,value))return;
                _SN = value;
                SetFieldChanged(CNSN);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [HJALRIRIA_ID]  char(30)      COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNHJALRIRIA_ID, 2,false)]
        public string HJALRIRIA_ID
        {
            get
            {
                return _HJALRIRIA_ID;
            }
            set
            {
                // HJALRIRIA_ID, EQUIPMENT_ID, WATER_TYPE and INSPECTION_ORG_ID are fixed-width
                // char(30). A 10-character ID returns with 20 trailing spaces, so trim before
                // comparing in C#. The database compares them ignoring case under
                // Chinese_PRC_CI_AS, unlike String.Equals.
                if(!this.OnPropertyChanged(CNHJALRIRIA_ID,_HJALRIRIA_ID,value))return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [EQUIPMENT_ID] char(30)      COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNEQUIPMENT_ID, 3,false)]
        public string EQUIPMENT_ID
        {
            get
            {
                return _EQUIPMENT_ID;
            }
            set
            {
                if(!this.OnPropertyChanged(CNEQUIPMENT_ID,_EQUIPMENT_ID,value))return;
                _EQUIPMENT_ID = value;
                SetFieldChanged(CNEQUIPMENT_ID);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [WATER_TYPE] char(30)      COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNWATER_TYPE, 4,false)]
        public string WATER_TYPE
        {
            get
            {
                return _WATER_TYPE;
            }
            set
            {
                if(!this.OnPropertyChanged(CNWATER_TYPE,_WATER_TYPE,value))return;
                _WATER_TYPE = value;
                SetFieldChanged(CNWATER_TYPE);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [INSPECTION_ORG_ID] char(30)      COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNINSPECTION_ORG_ID, 5,false)]
        public string INSPECTION_ORG_ID
        {
            get
            {
                return _INSPECTION_ORG_ID;
            }
            set
            {
                if(!this.OnPropertyChanged(CNINSPECTION_ORG_ID,_INSPECTION_ORG_ID,value))return;
                _INSPECTION_ORG_ID = value;
                SetFieldChanged(CNINSPECTION_ORG_ID);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: datetime</para>
        /// <para>说明: 字段 [INSPECTION_TIME] datetime NULL,</para>
        /// </summary>
        [Entity(CNINSPECTION_TIME, 6,false)]
        public DateTime? INSPECTION_TIME
        {
            get
            {
                return _INSPECTION_TIME;
            }
            set
            {
                // INSPECTION_TIME, CREATE_TIME and SJSCSJ accept null, which writes NULL instead
                // of a placeholder time.
                if(!this.OnPropertyChanged(CNINSPECTION_TIME,_INSPECTION_TIME,value))return;
                _INSPECTION_TIME = value;
                SetFieldChanged(CNINSPECTION_TIME);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [IS_QUALIFIED] char(1)       COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNIS_QUALIFIED, 7,false)]
        public string IS_QUALIFIED
        {
            get
            {
                return _IS_QUALIFIED;
            }
            set
            {
                // IS_QUALIFIED is a single-character string in a char(1) column rather than a
                // bool, so checks compare that character.
                if(!this.OnPropertyChanged(CNIS_QUALIFIED,_IS_QUALIFIED,value))return;
                _IS_QUALIFIED = value;
                SetFieldChanged(CNIS_QUALIFIED);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [INSPECTED_VALUE] char(50)      COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNINSPECTED_VALUE, 8,false)]
        public string INSPECTED_VALUE
        {
            get
            {
                return _INSPECTED_VALUE;
            }
            set
            {
                // The inspected value is kept as text in a char(50) column. A reading of 7.2 comes
                // back as "7.2" plus 47 trailing spaces, so trim before comparing or displaying
                // it.
                if(!this.OnPropertyChanged(CNINSPECTED_VALUE,_INSPECTED_VALUE,value))return;
                _INSPECTED_VALUE = value;
                SetFieldChanged(CNINSPECTED_VALUE);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: int</para>
        /// <para>说明: 字段 [CASE_ORDER] int   NULL,</para>
        /// </summary>
        [Entity(CNCASE_ORDER, 9,false)]
        public int? CASE_ORDER
        {
            get
            {
                return _CASE_ORDER;
            }
            set
            {
                // A null CASE_ORDER writes NULL, and any other value is an ordinary int for the
                // int column.
                if(!this.OnPropertyChanged(CNCASE_ORDER,_CASE_ORDER,value))return;
                _CASE_ORDER = value;
                SetFieldChanged(CNCASE_ORDER);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [UPLOAD_FILE]  char(100)    COLLATE Chinese_PRC_CI_AS NULL,</para>
        /// </summary>
        [Entity(CNUPLOAD_FILE, 10,false)]
        public string UPLOAD_FILE
        {
            get
            {
                return _UPLOAD_FILE;
            }
            set
            {
                // UPLOAD_FILE fits at most 100 characters, so a longer name or path will not fit.
                // Shorter ones read back padded to 100.
                if(!this.OnPropertyChanged(CNUPLOAD_FILE,_UPLOAD_FILE,value))return;
                _UPLOAD_FILE = value;
                SetFieldChanged(CNUPLOAD_FILE);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: datetime</para>
        /// <para>说明: 字段 [CREATE_TIME]  datetime NULL,</para>
        /// </summary>
        [Entity(CNCREATE_TIME, 11,false)]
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
        /// <para>说明: 字段 [SJSCSJ]  datetime   NULL,</para>
        /// </summary>
        [Entity(CNSJSCSJ, 12,false)]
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
        /// <para>说明: 字段 [MJ]  char(1)       COLLATE Chinese_PRC_CI_AS  NULL,</para>
        /// </summary>
        [Entity(CNMJ, 13,false)]
        public string MJ
        {
            get
            {
                return _MJ;
            }
            set
            {
                // MJ and XGBZ are char(1) and hold one character or null.
                if(!this.OnPropertyChanged(CNMJ,_MJ,value))return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [XGBZ]  char(1)       COLLATE Chinese_PRC_CI_AS  NULL,</para>
        /// </summary>
        [Entity(CNXGBZ, 14,false)]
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
        /// <para>说明: 字段 [YLYL1]  char(50)     COLLATE Chinese_PRC_CI_AS  NULL,</para>
        /// </summary>
        [Entity(CNYLYL1, 15,false)]
        public string YLYL1
        {
            get
            {
                return _YLYL1;
            }
            set
            {
                // YLYL1 and YLYL2 are char(50) and read back padded to 50 characters.
                if(!this.OnPropertyChanged(CNYLYL1,_YLYL1,value))return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }

        /// <summary>
        /// <para>数据库描述：</para>
        /// <para>类型: char</para>
        /// <para>说明: 字段 [YLYL2]  char(50)     COLLATE Chinese_PRC_CI_AS  NULL,</para>
        /// </summary>
        [Entity(CNYLYL2, 16,false)]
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
        /// <para>说明: 字段 [PUSH_TIME] datetime  DEFAULT (getdate()) NOT NULL,</para>
        /// </summary>
        [Entity(CNPUSH_TIME, 17,true)]
        public DateTime PUSH_TIME
        {
            get
            {
                return _PUSH_TIME;
            }
            set
            {
                // As a non-nullable DateTime, PUSH_TIME starts at DateTime.MinValue, which is
                // outside the range SQL Server's datetime accepts. Set a real time, or never touch
                // the property so the column stays unflagged and getdate() supplies the value.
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
        [Entity(CNPUSH_DATE, 18,true)]
        public DateTime PUSH_DATE
        {
            get
            {
                return _PUSH_DATE;
            }
            set
            {
                // Only the day survives in the date column: a value at 14:30 is stored as that day
                // at midnight.
                if(!this.OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value))return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
