/*
 * Holds one row of a supplies stock-in document, its summary says, as an EntityBase subclass whose
 * properties each carry an Entity attribute with a column name, an ordinal from 0 to 34 and a
 * flag. Every setter follows one path: it passes the CN constant, the current value and the new
 * value to OnPropertyChanged. A false result makes the setter return with the backing field
 * unchanged and SetFieldChanged never called. Otherwise the field is stored first and then
 * SetFieldChanged is told the same name. The constants at the end supply those names, so each
 * tracked name matches the column named in the attribute.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 卫材入库单 实体类
    /// </summary>
    public class TB_CKDB : EntityBase
    {
        /// <summary>
        /// 自增主键
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid { get { return _newid; } set { if (!OnPropertyChanged(CNNewid, _newid, value)) return; _newid = value; SetFieldChanged(CNNewid); } }
        /// <summary>
        /// Newid is the only property marked IsPrimaryKey and IsIdentity, so it is the row key. Its
        /// backing field starts at 0, so a newly constructed instance reports 0 until the setter
        /// stores another value.
        /// </summary>
        private int _newid = default(int);

        /// <summary>
        /// 医疗机构代码
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM { get { return _YLJGDM; } set { if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return; _YLJGDM = value; SetFieldChanged(CNYLJGDM); } }
        /// <summary>
        /// Reference-type fields such as this one start as null. The attribute's third argument is
        /// false here and for every other column except Newid, PUSH_TIME and PUSH_DATE, which pass
        /// true.
        /// </summary>
        private string _YLJGDM = default(string);

        /// <summary>
        /// 入库流水号
        /// </summary>
        [Entity("CKBM", 2, false)]
        public string CKBM { get { return _CKBM; } set { if (!OnPropertyChanged(CNCKBM, _CKBM, value)) return; _CKBM = value; SetFieldChanged(CNCKBM); } }
        /// <summary>
        /// This column name also appears in TB_CKJBXXB, where its summary describes a store code.
        /// Each class declares its own constant and backing field, so editing one class leaves the
        /// other untouched.
        /// </summary>
        private string _CKBM = default(string);

        /// <summary>
        /// 单据批号
        /// </summary>
        [Entity("PH", 3, false)]
        public string PH { get { return _PH; } set { if (!OnPropertyChanged(CNPH, _PH, value)) return; _PH = value; SetFieldChanged(CNPH); } }
        private string _PH = default(string);

        /// <summary>
        /// 入库单名称
        /// </summary>
        [Entity("CKMC", 4, false)]
        public string CKMC { get { return _CKMC; } set { if (!OnPropertyChanged(CNCKMC, _CKMC, value)) return; _CKMC = value; SetFieldChanged(CNCKMC); } }
        private string _CKMC = default(string);

        /// <summary>
        /// 供应商编码
        /// </summary>
        [Entity("GYSBM", 5, false)]
        public string GYSBM { get { return _GYSBM; } set { if (!OnPropertyChanged(CNGYSBM, _GYSBM, value)) return; _GYSBM = value; SetFieldChanged(CNGYSBM); } }
        private string _GYSBM = default(string);

        /// <summary>
        /// 供应商名称
        /// </summary>
        [Entity("GYSMC", 6, false)]
        public string GYSMC { get { return _GYSMC; } set { if (!OnPropertyChanged(CNGYSMC, _GYSMC, value)) return; _GYSMC = value; SetFieldChanged(CNGYSMC); } }
        /// <summary>
        /// Codes and names, such as supplier code and supplier name here, are separate properties.
        /// Nothing in the setters keeps a code and its name consistent, so a caller that changes
        /// one must set the other itself.
        /// </summary>
        private string _GYSMC = default(string);

        /// <summary>
        /// 物资分类编码
        /// </summary>
        [Entity("WZFLBM", 7, false)]
        public string WZFLBM { get { return _WZFLBM; } set { if (!OnPropertyChanged(CNWZFLBM, _WZFLBM, value)) return; _WZFLBM = value; SetFieldChanged(CNWZFLBM); } }
        private string _WZFLBM = default(string);

        /// <summary>
        /// 物资分类名称
        /// </summary>
        [Entity("WZFLMC", 8, false)]
        public string WZFLMC { get { return _WZFLMC; } set { if (!OnPropertyChanged(CNWZFLMC, _WZFLMC, value)) return; _WZFLMC = value; SetFieldChanged(CNWZFLMC); } }
        private string _WZFLMC = default(string);

        /// <summary>
        /// 物料编码
        /// </summary>
        [Entity("WZBM", 9, false)]
        public string WZBM { get { return _WZBM; } set { if (!OnPropertyChanged(CNWZBM, _WZBM, value)) return; _WZBM = value; SetFieldChanged(CNWZBM); } }
        private string _WZBM = default(string);

        /// <summary>
        /// 物料名称
        /// </summary>
        [Entity("WZMC", 10, false)]
        public string WZMC { get { return _WZMC; } set { if (!OnPropertyChanged(CNWZMC, _WZMC, value)) return; _WZMC = value; SetFieldChanged(CNWZMC); } }
        private string _WZMC = default(string);

        /// <summary>
        /// 采购记录单号
        /// </summary>
        [Entity("KCJLDH", 11, false)]
        public string KCJLDH { get { return _KCJLDH; } set { if (!OnPropertyChanged(CNKCJLDH, _KCJLDH, value)) return; _KCJLDH = value; SetFieldChanged(CNKCJLDH); } }
        /// <summary>
        /// The Entity column name and the CN constant must stay identical to the property name. The
        /// setter reports changes under the constant, so renaming only one of them would track a
        /// name that no column carries.
        /// </summary>
        private string _KCJLDH = default(string);

        /// <summary>
        /// 入库日期
        /// </summary>
        [Entity("CKRQ", 12, false)]
        public DateTime? CKRQ { get { return _CKRQ; } set { if (!OnPropertyChanged(CNCKRQ, _CKRQ, value)) return; _CKRQ = value; SetFieldChanged(CNCKRQ); } }
        /// <summary>
        /// Every date column except the two push columns is DateTime?, so null means no date was
        /// recorded. Assigning null still goes through OnPropertyChanged like any other value.
        /// </summary>
        private DateTime? _CKRQ = default(DateTime?);

        /// <summary>
        /// 验收单号
        /// </summary>
        [Entity("CKDH", 13, false)]
        public string CKDH { get { return _CKDH; } set { if (!OnPropertyChanged(CNCKDH, _CKDH, value)) return; _CKDH = value; SetFieldChanged(CNCKDH); } }
        private string _CKDH = default(string);

        /// <summary>
        /// 来源科室代码
        /// </summary>
        [Entity("LYKSDM", 14, false)]
        public string LYKSDM { get { return _LYKSDM; } set { if (!OnPropertyChanged(CNLYKSDM, _LYKSDM, value)) return; _LYKSDM = value; SetFieldChanged(CNLYKSDM); } }
        private string _LYKSDM = default(string);

        /// <summary>
        /// 来源科室名称
        /// </summary>
        [Entity("LYKSMC", 15, false)]
        public string LYKSMC { get { return _LYKSMC; } set { if (!OnPropertyChanged(CNLYKSMC, _LYKSMC, value)) return; _LYKSMC = value; SetFieldChanged(CNLYKSMC); } }
        private string _LYKSMC = default(string);

        /// <summary>
        /// 申请人姓名
        /// </summary>
        [Entity("SQRXM", 16, false)]
        public string SQRXM { get { return _SQRXM; } set { if (!OnPropertyChanged(CNSQRXM, _SQRXM, value)) return; _SQRXM = value; SetFieldChanged(CNSQRXM); } }
        private string _SQRXM = default(string);

        /// <summary>
        /// 审核人姓名
        /// </summary>
        [Entity("SHRXM", 17, false)]
        public string SHRXM { get { return _SHRXM; } set { if (!OnPropertyChanged(CNSHRXM, _SHRXM, value)) return; _SHRXM = value; SetFieldChanged(CNSHRXM); } }
        private string _SHRXM = default(string);

        /// <summary>
        /// 审核日期
        /// </summary>
        [Entity("SHRQ", 18, false)]
        public DateTime? SHRQ { get { return _SHRQ; } set { if (!OnPropertyChanged(CNSHRQ, _SHRQ, value)) return; _SHRQ = value; SetFieldChanged(CNSHRQ); } }
        /// <summary>
        /// Approval, preparation, bookkeeping and confirmation each pair a person-name string with
        /// a nullable date. The pairs are independent, so setting a date does not require or fill
        /// in the matching name.
        /// </summary>
        private DateTime? _SHRQ = default(DateTime?);

        /// <summary>
        /// 制单人姓名
        /// </summary>
        [Entity("ZDRXM", 19, false)]
        public string ZDRXM { get { return _ZDRXM; } set { if (!OnPropertyChanged(CNZDRXM, _ZDRXM, value)) return; _ZDRXM = value; SetFieldChanged(CNZDRXM); } }
        private string _ZDRXM = default(string);

        /// <summary>
        /// 制单日期
        /// </summary>
        [Entity("TBRQ", 20, false)]
        public DateTime? TBRQ { get { return _TBRQ; } set { if (!OnPropertyChanged(CNTBRQ, _TBRQ, value)) return; _TBRQ = value; SetFieldChanged(CNTBRQ); } }
        private DateTime? _TBRQ = default(DateTime?);

        /// <summary>
        /// 财务记帐人姓名
        /// </summary>
        [Entity("CWJZRXM", 21, false)]
        public string CWJZRXM { get { return _CWJZRXM; } set { if (!OnPropertyChanged(CNCWJZRXM, _CWJZRXM, value)) return; _CWJZRXM = value; SetFieldChanged(CNCWJZRXM); } }
        private string _CWJZRXM = default(string);

        /// <summary>
        /// 记帐日期
        /// </summary>
        [Entity("JZRQ", 22, false)]
        public DateTime? JZRQ { get { return _JZRQ; } set { if (!OnPropertyChanged(CNJZRQ, _JZRQ, value)) return; _JZRQ = value; SetFieldChanged(CNJZRQ); } }
        private DateTime? _JZRQ = default(DateTime?);

        /// <summary>
        /// 入库确认人姓名
        /// </summary>
        [Entity("CRKQRRXM", 23, false)]
        public string CRKQRRXM { get { return _CRKQRRXM; } set { if (!OnPropertyChanged(CNCRKQRRXM, _CRKQRRXM, value)) return; _CRKQRRXM = value; SetFieldChanged(CNCRKQRRXM); } }
        private string _CRKQRRXM = default(string);

        /// <summary>
        /// 入库确认日期
        /// </summary>
        [Entity("CRKQRRQ", 24, false)]
        public DateTime? CRKQRRQ { get { return _CRKQRRQ; } set { if (!OnPropertyChanged(CNCRKQRRQ, _CRKQRRQ, value)) return; _CRKQRRQ = value; SetFieldChanged(CNCRKQRRQ); } }
        private DateTime? _CRKQRRQ = default(DateTime?);

        /// <summary>
        /// 课题项目编码
        /// </summary>
        [Entity("KYXMKT", 25, false)]
        public string KYXMKT { get { return _KYXMKT; } set { if (!OnPropertyChanged(CNKYXMKT, _KYXMKT, value)) return; _KYXMKT = value; SetFieldChanged(CNKYXMKT); } }
        private string _KYXMKT = default(string);

        /// <summary>
        /// 领用用途
        /// </summary>
        [Entity("LYYT", 26, false)]
        public string LYYT { get { return _LYYT; } set { if (!OnPropertyChanged(CNLYYT, _LYYT, value)) return; _LYYT = value; SetFieldChanged(CNLYYT); } }
        private string _LYYT = default(string);

        /// <summary>
        /// 数量-总盒数
        /// </summary>
        [Entity("HSY", 27, false)]
        public int? HSY { get { return _HSY; } set { if (!OnPropertyChanged(CNHSY, _HSY, value)) return; _HSY = value; SetFieldChanged(CNHSY); } }
        /// <summary>
        /// HSY (boxes) and HSN (pieces) are separate nullable counts. No code here converts between
        /// them or derives ZJE from them, so a caller that changes a quantity must update the total
        /// itself.
        /// </summary>
        private int? _HSY = default(int?);

        /// <summary>
        /// 数量-总个数
        /// </summary>
        [Entity("HSN", 28, false)]
        public int? HSN { get { return _HSN; } set { if (!OnPropertyChanged(CNHSN, _HSN, value)) return; _HSN = value; SetFieldChanged(CNHSN); } }
        private int? _HSN = default(int?);

        /// <summary>
        /// 金额-总额
        /// </summary>
        [Entity("ZJE", 29, false)]
        public decimal? ZJE { get { return _ZJE; } set { if (!OnPropertyChanged(CNZJE, _ZJE, value)) return; _ZJE = value; SetFieldChanged(CNZJE); } }
        /// <summary>
        /// decimal? keeps amounts exact in base ten, so 0.1 plus 0.2 is stored as exactly 0.3. It
        /// starts as null, meaning no amount, which is different from 0.
        /// </summary>
        private decimal? _ZJE = default(decimal?);

        /// <summary>
        /// 是否拆包消耗
        /// </summary>
        [Entity("SFCBXH", 30, false)]
        public string SFCBXH { get { return _SFCBXH; } set { if (!OnPropertyChanged(CNSFCBXH, _SFCBXH, value)) return; _SFCBXH = value; SetFieldChanged(CNSFCBXH); } }
        /// <summary>
        /// Stored as a string rather than a bool, and the setter accepts any text, including null.
        /// Callers decide which values mean yes or no.
        /// </summary>
        private string _SFCBXH = default(string);

        /// <summary>
        /// 节点时间
        /// </summary>
        [Entity("SJSCSJ", 31, false)]
        public DateTime? SJSCSJ { get { return _SJSCSJ; } set { if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return; _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        private DateTime? _SJSCSJ = default(DateTime?);

        /// <summary>
        /// 预留字段1
        /// </summary>
        [Entity("YL1", 32, false)]
        public string YL1 { get { return _YL1; } set { if (!OnPropertyChanged(CNYL1, _YL1, value)) return; _YL1 = value; SetFieldChanged(CNYL1); } }
        private string _YL1 = default(string);

        /// <summary>
        /// 推送时分
        /// </summary>
        [Entity("PUSH_TIME", 33, true)]
        public DateTime PUSH_TIME { get { return _PUSH_TIME; } set { if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return; _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        /// <summary>
        /// PUSH_TIME is a non-nullable DateTime, so an instance where it was never set holds
        /// default(DateTime), which is DateTime.MinValue, rather than null. Code that checks
        /// whether a row was pushed cannot test this field for null.
        /// </summary>
        private DateTime _PUSH_TIME = default(DateTime);

        /// <summary>
        /// 推送年月日
        /// </summary>
        [Entity("PUSH_DATE", 34, true)]
        public DateTime PUSH_DATE { get { return _PUSH_DATE; } set { if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return; _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        /// <summary>
        /// PUSH_DATE and PUSH_TIME are separate properties and neither setter touches the other. A
        /// caller recording a push must assign both, or one keeps its previous value.
        /// </summary>
        private DateTime _PUSH_DATE = default(DateTime);


        /// <summary>
        /// These constants are the names passed to OnPropertyChanged and SetFieldChanged, one for
        /// each property. Because they are const, code in other assemblies compiles their values
        /// in, so a changed value only reaches that code after it is rebuilt.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNYLJGDM = "YLJGDM";
        public const string CNCKBM = "CKBM";
        public const string CNPH = "PH";
        public const string CNCKMC = "CKMC";
        public const string CNGYSBM = "GYSBM";
        public const string CNGYSMC = "GYSMC";
        public const string CNWZFLBM = "WZFLBM";
        public const string CNWZFLMC = "WZFLMC";
        public const string CNWZBM = "WZBM";
        public const string CNWZMC = "WZMC";
        public const string CNKCJLDH = "KCJLDH";
        public const string CNCKRQ = "CKRQ";
        public const string CNCKDH = "CKDH";
        public const string CNLYKSDM = "LYKSDM";
        public const string CNLYKSMC = "LYKSMC";
        public const string CNSQRXM = "SQRXM";
        public const string CNSHRXM = "SHRXM";
        public const string CNSHRQ = "SHRQ";
        public const string CNZDRXM = "ZDRXM";
        public const string CNTBRQ = "TBRQ";
        public const string CNCWJZRXM = "CWJZRXM";
        public const string CNJZRQ = "JZRQ";
        public const string CNCRKQRRXM = "CRKQRRXM";
        public const string CNCRKQRRQ = "CRKQRRQ";
        public const string CNKYXMKT = "KYXMKT";
        public const string CNLYYT = "LYYT";
        public const string CNHSY = "HSY";
        public const string CNHSN = "HSN";
        public const string CNZJE = "ZJE";
        public const string CNSFCBXH = "SFCBXH";
        /// <summary>
        /// SJSCSJ, YL1, PUSH_TIME and PUSH_DATE appear with the same strings in TB_CKJBXXB, but
        /// each class reads only its own copies.
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
    }
}
