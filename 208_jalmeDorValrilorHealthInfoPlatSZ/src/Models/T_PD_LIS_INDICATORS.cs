/*
 * Holds one row of lab-test item data: 24 columns, each with a name constant and a property,
 * numbered 0 to 23 in declaration order in their Entity attributes. Every value, including a
 * numeric result and its reference range, is kept in the type declared for its column, with no
 * parsing, unit handling or comparison between columns. Writes go through the same gate in each
 * setter: OnPropertyChanged is given the column name with the old and new value, and only on true
 * is the field assigned and the column passed to SetFieldChanged. Reads return the stored field
 * directly.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 检验项
    /// </summary>
    public class T_PD_LIS_INDICATORS : EntityBase
    {
        /// <summary>
        /// NEWID
        /// </summary>		
        public const string CNNewid = "Newid";

        /// <summary>
        /// 检验ID
        /// </summary>		
        public const string CNINSPECTED_RESULT_NO = "INSPECTED_RESULT_NO";

        /// <summary>
        /// 医院编码
        /// </summary>		
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

        /// <summary>
        /// 条形码号
        /// </summary>		
        public const string CNLAB_SNO = "LAB_SNO";

        /// <summary>
        /// 报告日期
        /// </summary>		
        public const string CNREPORT_DATE = "REPORT_DATE";

        /// <summary>
        /// 采样时间
        /// </summary>		
        public const string CNCHECK_DATE = "CHECK_DATE";

        /// <summary>
        /// 标本类型编码
        /// </summary>		
        public const string CNINSPECTED_INDICATE = "INSPECTED_INDICATE";

        /// <summary>
        /// 检验项目通用名称
        /// </summary>		
        public const string CNINSPECTED_ITEM_EN_NAME = "INSPECTED_ITEM_EN_NAME";

        /// <summary>
        /// 检验通用技术编码
        /// </summary>		
        public const string CNMETHOD = "METHOD";

        /// <summary>
        /// 检验项目名称
        /// </summary>		
        public const string CNINSPECTED_ITEM_CN_NAME = "INSPECTED_ITEM_CN_NAME";

        /// <summary>
        /// 检验结果
        /// </summary>		
        public const string CNINSPECTED_RESULT_DESC = "INSPECTED_RESULT_DESC";

        /// <summary>
        /// 检验数值结果
        /// </summary>		
        public const string CNINSPECTED_RESULT_VALUE = "INSPECTED_RESULT_VALUE";

        /// <summary>
        /// 检验结果单位
        /// </summary>		
        public const string CNINSPECTED_RESULT_UNIT = "INSPECTED_RESULT_UNIT";

        /// <summary>
        /// 国际通用诊疗服务项目编码
        /// </summary>		
        public const string CNLOINC = "LOINC";

        /// <summary>
        /// 参考值范围
        /// </summary>		
        public const string CNREF_RANGE = "REF_RANGE";

        /// <summary>
        /// 单位
        /// </summary>		
        public const string CNUNIT_TYPE = "UNIT_TYPE";

        /// <summary>
        /// 检验结果定性
        /// </summary>		
        public const string CNINSPECTED_RESULT = "INSPECTED_RESULT";

        /// <summary>
        /// 药敏头孢三嗪扩展属性
        /// </summary>		
        public const string CNYCTSSM = "YCTSSM";

        /// <summary>
        /// 是否为微IC0001正式，0002微生物，0003无结果
        /// </summary>		
        public const string CNSFWJZ = "SFWJZ";

        /// <summary>
        /// 匹配配型进行分组，顺序
        /// </summary>		
        public const string CNSORTING = "SORTING";

        /// <summary>
        /// 匹配配型进行分组，打印级别
        /// </summary>		
        public const string CNPRINT_GROUP = "PRINT_GROUP";

        /// <summary>
        /// 创建时间
        /// </summary>		
        public const string CNCREATE_TIME = "CREATE_TIME";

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
        /// Newid is the sole column flagged as primary key and identity, and a new instance holds 0
        /// here until assigned. The third Entity argument is true only here and on PUSH_TIME and
        /// PUSH_DATE, the three columns whose type cannot be null.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // If this returns false, the setter leaves both the field and the changed-column
                // marks as they were.
                if (false == OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// 检验ID
        /// <para>数据库字段：INSPECTED_RESULT_NO, System.String </para>
        /// </summary>	      
        private string _INSPECTED_RESULT_NO;
        /// <summary>
        /// INSPECTED_RESULT_NO has no key flag, so nothing in this class stops several item rows
        /// from holding the same number.
        /// </summary>
        [Entity(CNINSPECTED_RESULT_NO, 1, false)]
        public string INSPECTED_RESULT_NO
        {
            get { return _INSPECTED_RESULT_NO; }
            set
            {
                if (false == OnPropertyChanged(CNINSPECTED_RESULT_NO, _INSPECTED_RESULT_NO, value)) return;
                _INSPECTED_RESULT_NO = value;
                SetFieldChanged(CNINSPECTED_RESULT_NO);
            }
        }

        /// <summary>
        /// 医院编码
        /// <para>数据库字段：HJALRIRIA_ID, System.String </para>
        /// </summary>	      
        private string _HJALRIRIA_ID;
        /// <summary>
        /// The ordinal here is 2, while the same column name is at ordinal 1 in the hospital class.
        /// Ordinals count within each class, not across tables.
        /// </summary>
        [Entity(CNHJALRIRIA_ID, 2, false)]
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
        /// 条形码号
        /// <para>数据库字段：LAB_SNO, System.String </para>
        /// </summary>	      
        private string _LAB_SNO;
        /// <summary>
        /// Being a string, LAB_SNO keeps a barcode exactly as given, including leading zeros. For
        /// example, "00123" and "123" are stored and compared as different values.
        /// </summary>
        [Entity(CNLAB_SNO, 3, false)]
        public string LAB_SNO
        {
            get { return _LAB_SNO; }
            set
            {
                if (false == OnPropertyChanged(CNLAB_SNO, _LAB_SNO, value)) return;
                _LAB_SNO = value;
                SetFieldChanged(CNLAB_SNO);
            }
        }

        /// <summary>
        /// 报告日期
        /// <para>数据库字段：REPORT_DATE, System.DateTime? </para>
        /// </summary>	      
        private DateTime? _REPORT_DATE;
        /// <summary>
        /// REPORT_DATE and CHECK_DATE are both nullable and set independently. No check here
        /// requires the sampling time to come before the report date.
        /// </summary>
        [Entity(CNREPORT_DATE, 4, false)]
        public DateTime? REPORT_DATE
        {
            get { return _REPORT_DATE; }
            set
            {
                if (false == OnPropertyChanged(CNREPORT_DATE, _REPORT_DATE, value)) return;
                _REPORT_DATE = value;
                SetFieldChanged(CNREPORT_DATE);
            }
        }

        /// <summary>
        /// 采样时间
        /// <para>数据库字段：CHECK_DATE, System.DateTime? </para>
        /// </summary>	      
        private DateTime? _CHECK_DATE;
        [Entity(CNCHECK_DATE, 5, false)]
        public DateTime? CHECK_DATE
        {
            get { return _CHECK_DATE; }
            set
            {
                if (false == OnPropertyChanged(CNCHECK_DATE, _CHECK_DATE, value)) return;
                _CHECK_DATE = value;
                SetFieldChanged(CNCHECK_DATE);
            }
        }

        /// <summary>
        /// 标本类型编码
        /// <para>数据库字段：INSPECTED_INDICATE, System.String </para>
        /// </summary>	      
        private string _INSPECTED_INDICATE;
        /// <summary>
        /// INSPECTED_INDICATE holds a code as text with no lookup against a list of specimen types.
        /// </summary>
        [Entity(CNINSPECTED_INDICATE, 6, false)]
        public string INSPECTED_INDICATE
        {
            get { return _INSPECTED_INDICATE; }
            set
            {
                if (false == OnPropertyChanged(CNINSPECTED_INDICATE, _INSPECTED_INDICATE, value)) return;
                _INSPECTED_INDICATE = value;
                SetFieldChanged(CNINSPECTED_INDICATE);
            }
        }

        /// <summary>
        /// 检验项目通用名称
        /// <para>数据库字段：INSPECTED_ITEM_EN_NAME, System.String </para>
        /// </summary>	      
        private string _INSPECTED_ITEM_EN_NAME;
        /// <summary>
        /// INSPECTED_ITEM_EN_NAME and INSPECTED_ITEM_CN_NAME are separate columns. Neither is
        /// derived from the other, so a caller updating an item name sets each one it needs.
        /// </summary>
        [Entity(CNINSPECTED_ITEM_EN_NAME, 7, false)]
        public string INSPECTED_ITEM_EN_NAME
        {
            get { return _INSPECTED_ITEM_EN_NAME; }
            set
            {
                if (false == OnPropertyChanged(CNINSPECTED_ITEM_EN_NAME, _INSPECTED_ITEM_EN_NAME, value)) return;
                _INSPECTED_ITEM_EN_NAME = value;
                SetFieldChanged(CNINSPECTED_ITEM_EN_NAME);
            }
        }

        /// <summary>
        /// 检验通用技术编码
        /// <para>数据库字段：METHOD, System.String </para>
        /// </summary>	      
        private string _METHOD;
        /// <summary>
        /// METHOD is stored as given; nothing here checks it against a code list.
        /// </summary>
        [Entity(CNMETHOD, 8, false)]
        public string METHOD
        {
            get { return _METHOD; }
            set
            {
                if (false == OnPropertyChanged(CNMETHOD, _METHOD, value)) return;
                _METHOD = value;
                SetFieldChanged(CNMETHOD);
            }
        }

        /// <summary>
        /// 检验项目名称
        /// <para>数据库字段：INSPECTED_ITEM_CN_NAME, System.String </para>
        /// </summary>	      
        private string _INSPECTED_ITEM_CN_NAME;
        [Entity(CNINSPECTED_ITEM_CN_NAME, 9, false)]
        public string INSPECTED_ITEM_CN_NAME
        {
            get { return _INSPECTED_ITEM_CN_NAME; }
            set
            {
                if (false == OnPropertyChanged(CNINSPECTED_ITEM_CN_NAME, _INSPECTED_ITEM_CN_NAME, value)) return;
                _INSPECTED_ITEM_CN_NAME = value;
                SetFieldChanged(CNINSPECTED_ITEM_CN_NAME);
            }
        }

        /// <summary>
        /// 检验结果
        /// <para>数据库字段：INSPECTED_RESULT_DESC, System.String </para>
        /// </summary>	      
        private string _INSPECTED_RESULT_DESC;
        /// <summary>
        /// INSPECTED_RESULT_DESC, INSPECTED_RESULT_VALUE and INSPECTED_RESULT are three independent
        /// columns. Setting one does not update the others.
        /// </summary>
        [Entity(CNINSPECTED_RESULT_DESC, 10, false)]
        public string INSPECTED_RESULT_DESC
        {
            get { return _INSPECTED_RESULT_DESC; }
            set
            {
                if (false == OnPropertyChanged(CNINSPECTED_RESULT_DESC, _INSPECTED_RESULT_DESC, value)) return;
                _INSPECTED_RESULT_DESC = value;
                SetFieldChanged(CNINSPECTED_RESULT_DESC);
            }
        }

        /// <summary>
        /// 检验数值结果
        /// <para>数据库字段：INSPECTED_RESULT_VALUE, System.String </para>
        /// </summary>	      
        private string _INSPECTED_RESULT_VALUE;
        /// <summary>
        /// The numeric result is declared as string, so a value such as "&lt;0.5" or "&gt;100" is
        /// stored exactly as given. Callers needing arithmetic must parse it themselves and handle
        /// text that is not a number.
        /// </summary>
        [Entity(CNINSPECTED_RESULT_VALUE, 11, false)]
        public string INSPECTED_RESULT_VALUE
        {
            get { return _INSPECTED_RESULT_VALUE; }
            set
            {
                if (false == OnPropertyChanged(CNINSPECTED_RESULT_VALUE, _INSPECTED_RESULT_VALUE, value)) return;
                _INSPECTED_RESULT_VALUE = value;
                SetFieldChanged(CNINSPECTED_RESULT_VALUE);
            }
        }

        /// <summary>
        /// 检验结果单位
        /// <para>数据库字段：INSPECTED_RESULT_UNIT, System.String </para>
        /// </summary>	      
        private string _INSPECTED_RESULT_UNIT;
        /// <summary>
        /// INSPECTED_RESULT_UNIT and UNIT_TYPE are two distinct unit columns at ordinals 12 and 15.
        /// This class neither copies between them nor converts result values from one unit to
        /// another.
        /// </summary>
        [Entity(CNINSPECTED_RESULT_UNIT, 12, false)]
        public string INSPECTED_RESULT_UNIT
        {
            get { return _INSPECTED_RESULT_UNIT; }
            set
            {
                if (false == OnPropertyChanged(CNINSPECTED_RESULT_UNIT, _INSPECTED_RESULT_UNIT, value)) return;
                _INSPECTED_RESULT_UNIT = value;
                SetFieldChanged(CNINSPECTED_RESULT_UNIT);
            }
        }

        /// <summary>
        /// 国际通用诊疗服务项目编码
        /// <para>数据库字段：LOINC, System.String </para>
        /// </summary>	      
        private string _LOINC;
        /// <summary>
        /// LOINC holds a code from the public LOINC test-code system as plain text. Its format is
        /// not validated here.
        /// </summary>
        [Entity(CNLOINC, 13, false)]
        public string LOINC
        {
            get { return _LOINC; }
            set
            {
                if (false == OnPropertyChanged(CNLOINC, _LOINC, value)) return;
                _LOINC = value;
                SetFieldChanged(CNLOINC);
            }
        }

        /// <summary>
        /// 参考值范围
        /// <para>数据库字段：REF_RANGE, System.String </para>
        /// </summary>	      
        private string _REF_RANGE;
        /// <summary>
        /// A range such as "3.5-5.5" is kept as one string. It is not split into bounds or compared
        /// with INSPECTED_RESULT_VALUE, so flagging a value as out of range is left to other code.
        /// </summary>
        [Entity(CNREF_RANGE, 14, false)]
        public string REF_RANGE
        {
            get { return _REF_RANGE; }
            set
            {
                if (false == OnPropertyChanged(CNREF_RANGE, _REF_RANGE, value)) return;
                _REF_RANGE = value;
                SetFieldChanged(CNREF_RANGE);
            }
        }

        /// <summary>
        /// 单位
        /// <para>数据库字段：UNIT_TYPE, System.String </para>
        /// </summary>	      
        private string _UNIT_TYPE;
        [Entity(CNUNIT_TYPE, 15, false)]
        public string UNIT_TYPE
        {
            get { return _UNIT_TYPE; }
            set
            {
                if (false == OnPropertyChanged(CNUNIT_TYPE, _UNIT_TYPE, value)) return;
                _UNIT_TYPE = value;
                SetFieldChanged(CNUNIT_TYPE);
            }
        }

        /// <summary>
        /// 检验结果定性
        /// <para>数据库字段：INSPECTED_RESULT, System.String </para>
        /// </summary>	      
        private string _INSPECTED_RESULT;
        /// <summary>
        /// INSPECTED_RESULT is the qualitative result column. Assigning it does not change
        /// INSPECTED_RESULT_DESC or INSPECTED_RESULT_VALUE.
        /// </summary>
        [Entity(CNINSPECTED_RESULT, 16, false)]
        public string INSPECTED_RESULT
        {
            get { return _INSPECTED_RESULT; }
            set
            {
                if (false == OnPropertyChanged(CNINSPECTED_RESULT, _INSPECTED_RESULT, value)) return;
                _INSPECTED_RESULT = value;
                SetFieldChanged(CNINSPECTED_RESULT);
            }
        }

        /// <summary>
        /// 药敏头孢三嗪扩展属性
        /// <para>数据库字段：YCTSSM, System.String </para>
        /// </summary>	      
        private string _YCTSSM;
        [Entity(CNYCTSSM, 17, false)]
        public string YCTSSM
        {
            get { return _YCTSSM; }
            set
            {
                if (false == OnPropertyChanged(CNYCTSSM, _YCTSSM, value)) return;
                _YCTSSM = value;
                SetFieldChanged(CNYCTSSM);
            }
        }

        /// <summary>
        /// 是否为微IC0001正式，0002微生物，0003无结果
        /// <para>数据库字段：SFWJZ, System.String </para>
        /// </summary>	      
        private string _SFWJZ;
        /// <summary>
        /// SFWJZ is stored as text, so the codes in its description are kept with their leading
        /// zeros; "0002" and "2" are different values here.
        /// </summary>
        [Entity(CNSFWJZ, 18, false)]
        public string SFWJZ
        {
            get { return _SFWJZ; }
            set
            {
                if (false == OnPropertyChanged(CNSFWJZ, _SFWJZ, value)) return;
                _SFWJZ = value;
                SetFieldChanged(CNSFWJZ);
            }
        }

        /// <summary>
        /// 匹配配型进行分组，顺序
        /// <para>数据库字段：SORTING, System.Int32? </para>
        /// </summary>	      
        private int? _SORTING;
        /// <summary>
        /// SORTING is int?, so null and 0 are distinct. Code ordering rows by it has to decide
        /// where null rows go, since no default order is supplied here.
        /// </summary>
        [Entity(CNSORTING, 19, false)]
        public int? SORTING
        {
            get { return _SORTING; }
            set
            {
                if (false == OnPropertyChanged(CNSORTING, _SORTING, value)) return;
                _SORTING = value;
                SetFieldChanged(CNSORTING);
            }
        }

        /// <summary>
        /// 匹配配型进行分组，打印级别
        /// <para>数据库字段：PRINT_GROUP, System.Int32? </para>
        /// </summary>	      
        private int? _PRINT_GROUP;
        /// <summary>
        /// PRINT_GROUP behaves like SORTING: nullable, unchecked, and set independently of it. For
        /// example, SORTING 3 with a null PRINT_GROUP is a valid state for this class.
        /// </summary>
        [Entity(CNPRINT_GROUP, 20, false)]
        public int? PRINT_GROUP
        {
            get { return _PRINT_GROUP; }
            set
            {
                if (false == OnPropertyChanged(CNPRINT_GROUP, _PRINT_GROUP, value)) return;
                _PRINT_GROUP = value;
                SetFieldChanged(CNPRINT_GROUP);
            }
        }

        /// <summary>
        /// 创建时间
        /// <para>数据库字段：CREATE_TIME, System.DateTime? </para>
        /// </summary>	      
        private DateTime? _CREATE_TIME;
        /// <summary>
        /// CREATE_TIME is nullable and starts as null on a new instance. Nothing in this class
        /// stamps it automatically.
        /// </summary>
        [Entity(CNCREATE_TIME, 21, false)]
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
        /// 上传时间
        /// <para>数据库字段：PUSH_TIME, System.DateTime </para>
        /// </summary>	      
        private DateTime _PUSH_TIME;
        /// <summary>
        /// PUSH_TIME is a non-nullable DateTime, so an instance never assigned here holds
        /// DateTime.MinValue, not null.
        /// </summary>
        [Entity(CNPUSH_TIME, 22, true)]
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
        /// PUSH_DATE closes the sequence at ordinal 23, so a column added after it would take 24.
        /// It is not derived from PUSH_TIME and keeps any time-of-day part it is given.
        /// </summary>
        [Entity(CNPUSH_DATE, 23, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // The class has no equality short-cut of its own, so assigning the current value
                // again still passes through OnPropertyChanged.
                if (false == OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
