/*
 * Holds one row of store base information as an EntityBase subclass with 23 properties, ordinals 0
 * to 22 in their Entity attributes. Setters use the same pattern as the stock-in record.
 * OnPropertyChanged receives the constant name, the old value and the new value, and can veto the
 * assignment by returning false. On acceptance the field is written and then flagged through
 * SetFieldChanged.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 库房基本信息 实体类
    /// </summary>
    public class TB_CKJBXXB : EntityBase
    {
        /// <summary>
        /// 自增主键
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid { get { return _newid; } set { if (!OnPropertyChanged(CNNewid, _newid, value)) return; _newid = value; SetFieldChanged(CNNewid); } }
        /// <summary>
        /// The only key and identity property. It stays at 0 on a new instance until the setter
        /// stores a value.
        /// </summary>
        private int _newid = default(int);

        /// <summary>
        /// 医疗机构代码
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM { get { return _YLJGDM; } set { if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return; _YLJGDM = value; SetFieldChanged(CNYLJGDM); } }
        private string _YLJGDM = default(string);

        /// <summary>
        /// 库房编码(库房打印编码)
        /// </summary>
        [Entity("CKBM", 2, false)]
        public string CKBM { get { return _CKBM; } set { if (!OnPropertyChanged(CNCKBM, _CKBM, value)) return; _CKBM = value; SetFieldChanged(CNCKBM); } }
        /// <summary>
        /// CKBM and CKDBH are both summarised as a print code, but they are separate properties
        /// with their own backing fields, and setting one never changes the other.
        /// </summary>
        private string _CKBM = default(string);

        /// <summary>
        /// 库房名称
        /// </summary>
        [Entity("CKMC", 3, false)]
        public string CKMC { get { return _CKMC; } set { if (!OnPropertyChanged(CNCKMC, _CKMC, value)) return; _CKMC = value; SetFieldChanged(CNCKMC); } }
        private string _CKMC = default(string);

        /// <summary>
        /// 上级编码
        /// </summary>
        [Entity("SJBM", 4, false)]
        public string SJBM { get { return _SJBM; } set { if (!OnPropertyChanged(CNSJBM, _SJBM, value)) return; _SJBM = value; SetFieldChanged(CNSJBM); } }
        /// <summary>
        /// The parent code is plain text. Nothing here checks that it matches the CKBM of another
        /// row, so an empty, null or unknown value is stored as given.
        /// </summary>
        private string _SJBM = default(string);

        /// <summary>
        /// 地址
        /// </summary>
        [Entity("DZ", 5, false)]
        public string DZ { get { return _DZ; } set { if (!OnPropertyChanged(CNDZ, _DZ, value)) return; _DZ = value; SetFieldChanged(CNDZ); } }
        private string _DZ = default(string);

        /// <summary>
        /// 固定电话
        /// </summary>
        [Entity("GDDH", 6, false)]
        public string GDDH { get { return _GDDH; } set { if (!OnPropertyChanged(CNGDDH, _GDDH, value)) return; _GDDH = value; SetFieldChanged(CNGDDH); } }
        private string _GDDH = default(string);

        /// <summary>
        /// 科室编码
        /// </summary>
        [Entity("KSBM", 7, false)]
        public string KSBM { get { return _KSBM; } set { if (!OnPropertyChanged(CNKSBM, _KSBM, value)) return; _KSBM = value; SetFieldChanged(CNKSBM); } }
        private string _KSBM = default(string);

        /// <summary>
        /// 移动电话
        /// </summary>
        [Entity("YDDH", 8, false)]
        public string YDDH { get { return _YDDH; } set { if (!OnPropertyChanged(CNYDDH, _YDDH, value)) return; _YDDH = value; SetFieldChanged(CNYDDH); } }
        private string _YDDH = default(string);

        /// <summary>
        /// 负责人
        /// </summary>
        [Entity("FZR", 9, false)]
        public string FZR { get { return _FZR; } set { if (!OnPropertyChanged(CNFZR, _FZR, value)) return; _FZR = value; SetFieldChanged(CNFZR); } }
        private string _FZR = default(string);

        /// <summary>
        /// 是否毒麻
        /// </summary>
        [Entity("SFHW", 10, false)]
        public string SFHW { get { return _SFHW; } set { if (!OnPropertyChanged(CNSFHW, _SFHW, value)) return; _SFHW = value; SetFieldChanged(CNSFHW); } }
        /// <summary>
        /// Like the other yes/no columns in this class, this flag is a string, so any text or null
        /// passes the setter. Which value counts as yes is decided outside this class.
        /// </summary>
        private string _SFHW = default(string);

        /// <summary>
        /// 备注
        /// </summary>
        [Entity("BZ", 11, false)]
        public string BZ { get { return _BZ; } set { if (!OnPropertyChanged(CNBZ, _BZ, value)) return; _BZ = value; SetFieldChanged(CNBZ); } }
        private string _BZ = default(string);

        /// <summary>
        /// 库房分类
        /// </summary>
        [Entity("KFFL", 12, false)]
        public string KFFL { get { return _KFFL; } set { if (!OnPropertyChanged(CNKFFL, _KFFL, value)) return; _KFFL = value; SetFieldChanged(CNKFFL); } }
        private string _KFFL = default(string);

        /// <summary>
        /// 统领标识
        /// </summary>
        [Entity("MJBS", 13, false)]
        public string MJBS { get { return _MJBS; } set { if (!OnPropertyChanged(CNMJBS, _MJBS, value)) return; _MJBS = value; SetFieldChanged(CNMJBS); } }
        private string _MJBS = default(string);

        /// <summary>
        /// 是否扫描
        /// </summary>
        [Entity("SFSJ", 14, false)]
        public string SFSJ { get { return _SFSJ; } set { if (!OnPropertyChanged(CNSFSJ, _SFSJ, value)) return; _SFSJ = value; SetFieldChanged(CNSFSJ); } }
        private string _SFSJ = default(string);

        /// <summary>
        /// 是否对消
        /// </summary>
        [Entity("SFDX", 15, false)]
        public string SFDX { get { return _SFDX; } set { if (!OnPropertyChanged(CNSFDX, _SFDX, value)) return; _SFDX = value; SetFieldChanged(CNSFDX); } }
        private string _SFDX = default(string);

        /// <summary>
        /// 是否支持RFID:0不支持 1支持
        /// </summary>
        [Entity("SFRFID", 16, false)]
        public string SFRFID { get { return _SFRFID; } set { if (!OnPropertyChanged(CNSFRFID, _SFRFID, value)) return; _SFRFID = value; SetFieldChanged(CNSFRFID); } }
        /// <summary>
        /// The summary documents 0 for unsupported and 1 for supported, but the setter does not
        /// enforce this, so a value such as "2" is stored unchanged.
        /// </summary>
        private string _SFRFID = default(string);

        /// <summary>
        /// 库房打印编码
        /// </summary>
        [Entity("CKDBH", 17, false)]
        public string CKDBH { get { return _CKDBH; } set { if (!OnPropertyChanged(CNCKDBH, _CKDBH, value)) return; _CKDBH = value; SetFieldChanged(CNCKDBH); } }
        private string _CKDBH = default(string);

        /// <summary>
        /// 停用标志
        /// </summary>
        [Entity("TYBZ", 18, false)]
        public string TYBZ { get { return _TYBZ; } set { if (!OnPropertyChanged(CNTYBZ, _TYBZ, value)) return; _TYBZ = value; SetFieldChanged(CNTYBZ); } }
        /// <summary>
        /// Disabling a store is recorded only in this string. Rows are not removed or filtered by
        /// anything in this class.
        /// </summary>
        private string _TYBZ = default(string);

        /// <summary>
        /// 节点时间
        /// </summary>
        [Entity("SJSCSJ", 19, false)]
        public DateTime? SJSCSJ { get { return _SJSCSJ; } set { if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return; _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        /// <summary>
        /// A nullable timestamp, so null means none was recorded. It differs from the push columns,
        /// which can never be null.
        /// </summary>
        private DateTime? _SJSCSJ = default(DateTime?);

        /// <summary>
        /// 预留字段1
        /// </summary>
        [Entity("YL1", 20, false)]
        public string YL1 { get { return _YL1; } set { if (!OnPropertyChanged(CNYL1, _YL1, value)) return; _YL1 = value; SetFieldChanged(CNYL1); } }
        private string _YL1 = default(string);

        /// <summary>
        /// 推送时分
        /// </summary>
        [Entity("PUSH_TIME", 21, true)]
        public DateTime PUSH_TIME { get { return _PUSH_TIME; } set { if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return; _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        /// <summary>
        /// Non-nullable, with the Entity flag set to true like Newid and PUSH_DATE, and it defaults
        /// to DateTime.MinValue. Check for that value, not for null, to find an unset push time.
        /// </summary>
        private DateTime _PUSH_TIME = default(DateTime);

        /// <summary>
        /// 推送年月日
        /// </summary>
        [Entity("PUSH_DATE", 22, true)]
        public DateTime PUSH_DATE { get { return _PUSH_DATE; } set { if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return; _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        private DateTime _PUSH_DATE = default(DateTime);


        /// <summary>
        /// One name for each property, identical to the property and column names. The setters
        /// report changes under these strings, so each must stay in step with its Entity attribute
        /// when a column is renamed.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNCKBM = "CKBM";
        public const string CNCKMC = "CKMC";
        public const string CNSJBM = "SJBM";
        public const string CNDZ = "DZ";
        public const string CNGDDH = "GDDH";
        public const string CNKSBM = "KSBM";
        public const string CNYDDH = "YDDH";
        public const string CNFZR = "FZR";
        public const string CNSFHW = "SFHW";
        public const string CNBZ = "BZ";
        public const string CNKFFL = "KFFL";
        public const string CNMJBS = "MJBS";
        public const string CNSFSJ = "SFSJ";
        public const string CNSFDX = "SFDX";
        public const string CNSFRFID = "SFRFID";
        public const string CNCKDBH = "CKDBH";
        public const string CNTYBZ = "TYBZ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
    }
}
