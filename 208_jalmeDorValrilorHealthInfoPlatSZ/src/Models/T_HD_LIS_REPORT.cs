/*
 * Maps one lab-report row of 35 columns onto an EntityBase subclass, with one private backing
 * field, one column-name constant and one Entity-attributed property per column. Every setter runs
 * the same three steps in the same order. It calls OnPropertyChanged with the column name, the
 * stored value and the incoming value, stores the value only if that call returned true, and then
 * calls SetFieldChanged with the same name. Because the constants feed both the attributes and
 * those two calls, each column's name is written in one place. No getter converts or derives a
 * value, and no setter checks the value itself, so whatever passes OnPropertyChanged is stored
 * unchanged.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 检验报告数据表
    /// </summary>
    public class T_HD_LIS_REPORT : EntityBase
    {
		/// <summary>
		/// Backing fields start at their type defaults until a setter runs: 0 for _newid, null for
		/// every String and nullable field, and DateTime.MinValue for the two non-nullable push
		/// fields.
		/// </summary>
		private int _newid;
		private String _LAB_SNO;
		private String _HJALRIRIA_ID;
		private String _PATIENT_NK;
		/// <summary>
		/// _REPORT_DATE is a nullable DateTime while _CHECK_DATE below is a String, so the two
		/// dates are held differently and this class converts neither into the other.
		/// </summary>
		private DateTime? _REPORT_DATE;
		private String _CHECK_DATE;
		private String _JZ_NO;
		/// <summary>
		/// _MZ_FLAG, _ZY_NO and _MZ_NO are independent strings; nothing in this class keeps the
		/// inpatient and outpatient numbers consistent with the flag.
		/// </summary>
		private String _MZ_FLAG;
		private String _ZY_NO;
		private String _MZ_NO;
		private String _DEPARTMENT_CODE;
		private String _DEPARTMENT_NAME;
		private String _CARD_NO;
		private String _CARD_TYPE;
		private String _PATIENT_NAME;
		private String _DEP_CODE;
		private String _DEP_NAME;
		private String _INSPECTED_TYPE;
		private String _REPORT_CATEGRY;
		private String _APPLICATION_NAME;
		private String _APPLICATION_TYPE;
		private String _CHECK_NAME;
		private String _CHECK_ITEM_NAME;
		private String _CHECK_ITEM_CODE;
		/// <summary>
		/// Nullable, so an unset count (null) stays distinct from a count of 0.
		/// </summary>
		private int? _RECORD_CCOUNT;
		private String _CHECK_RESULT;
		private String _DIAGNOSE_CODE;
		private String _DIAGNOSE_NAME;
		private DateTime? _CREATE_TIME;
		private DateTime? _SJSCSJ;
		private String _XGBZ;
		private String _YLYL1;
		private String _YLYL2;
		/// <summary>
		/// Unlike the other date fields these two are non-nullable, so they can never be cleared to
		/// null, and an unassigned one reads back as DateTime.MinValue.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant's text equals its property's name and is the one string used in that
        /// property's Entity attribute and in its OnPropertyChanged and SetFieldChanged calls. As
        /// const values they are copied into any compiled code that references them, so changing
        /// one needs that code rebuilt.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNLAB_SNO = "LAB_SNO";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNREPORT_DATE = "REPORT_DATE";
        public const string CNCHECK_DATE = "CHECK_DATE";
        public const string CNJZ_NO = "JZ_NO";
        public const string CNMZ_FLAG = "MZ_FLAG";
        public const string CNZY_NO = "ZY_NO";
        public const string CNMZ_NO = "MZ_NO";
        public const string CNDEPARTMENT_CODE = "DEPARTMENT_CODE";
        public const string CNDEPARTMENT_NAME = "DEPARTMENT_NAME";
        public const string CNCARD_NO = "CARD_NO";
        public const string CNCARD_TYPE = "CARD_TYPE";
        public const string CNPATIENT_NAME = "PATIENT_NAME";
        public const string CNDEP_CODE = "DEP_CODE";
        public const string CNDEP_NAME = "DEP_NAME";
        public const string CNINSPECTED_TYPE = "INSPECTED_TYPE";
        public const string CNREPORT_CATEGRY = "REPORT_CATEGRY";
        public const string CNAPPLICATION_NAME = "APPLICATION_NAME";
        public const string CNAPPLICATION_TYPE = "APPLICATION_TYPE";
        public const string CNCHECK_NAME = "CHECK_NAME";
        public const string CNCHECK_ITEM_NAME = "CHECK_ITEM_NAME";
        public const string CNCHECK_ITEM_CODE = "CHECK_ITEM_CODE";
        public const string CNRECORD_CCOUNT = "RECORD_CCOUNT";
        public const string CNCHECK_RESULT = "CHECK_RESULT";
        public const string CNDIAGNOSE_CODE = "DIAGNOSE_CODE";
        public const string CNDIAGNOSE_NAME = "DIAGNOSE_NAME";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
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
            // Getters return the backing field exactly as stored. The integer in each Entity
            // attribute runs 0 to 34 in declaration order with no gaps, and only Newid, PUSH_TIME
            // and PUSH_DATE pass true as the third argument.
            get { return _newid; }
            set {
                // OnPropertyChanged is called before the assignment so it still sees the old value
                // beside the new one; when it returns false the setter leaves the field as it was
                // and skips SetFieldChanged, so a refused value is neither stored nor flagged.
                if (!OnPropertyChanged(CNNewid,_newid, value)) return;
                _newid = value;
                // Flagging comes after the store, so when SetFieldChanged runs for a column the
                // field already holds the new value; every other setter here repeats this order.
                SetFieldChanged(CNNewid);
            }
         }

        /// <summary>
        /// 条型码号
        /// </summary>  
        [Entity(CNLAB_SNO, 1, false)]
        public String LAB_SNO {
            // Strings are kept as given; the setter does not trim, pad or check length.
            get { return _LAB_SNO; }
            set {
                if (!OnPropertyChanged(CNLAB_SNO,_LAB_SNO, value)) return;
                _LAB_SNO = value;
                SetFieldChanged(CNLAB_SNO);
            }
         }

        /// <summary>
        /// 医院ID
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
        /// 病人唯一索引
        /// </summary>  
        [Entity(CNPATIENT_NK, 3, false)]
        public String PATIENT_NK {
            get { return _PATIENT_NK; }
            set {
                if (!OnPropertyChanged(CNPATIENT_NK,_PATIENT_NK, value)) return;
                _PATIENT_NK = value;
                SetFieldChanged(CNPATIENT_NK);
            }
         }

        /// <summary>
        /// 检验报告建立日期
        /// </summary>  
        [Entity(CNREPORT_DATE, 4, false)]
        public DateTime? REPORT_DATE {
            get { return _REPORT_DATE; }
            set {
                // A null passes straight through to OnPropertyChanged and, if accepted, clears the
                // report date.
                if (!OnPropertyChanged(CNREPORT_DATE,_REPORT_DATE, value)) return;
                _REPORT_DATE = value;
                SetFieldChanged(CNREPORT_DATE);
            }
         }

        /// <summary>
        /// 检验日期
        /// </summary>  
        [Entity(CNCHECK_DATE, 5, false)]
        public String CHECK_DATE {
            get { return _CHECK_DATE; }
            set {
                // Any string is accepted as the check date, including null or empty, and nothing
                // parses it as a date.
                if (!OnPropertyChanged(CNCHECK_DATE,_CHECK_DATE, value)) return;
                _CHECK_DATE = value;
                SetFieldChanged(CNCHECK_DATE);
            }
         }

        /// <summary>
        /// 就诊ID
        /// </summary>  
        [Entity(CNJZ_NO, 6, false)]
        public String JZ_NO {
            get { return _JZ_NO; }
            set {
                if (!OnPropertyChanged(CNJZ_NO,_JZ_NO, value)) return;
                _JZ_NO = value;
                SetFieldChanged(CNJZ_NO);
            }
         }

        /// <summary>
        /// 门诊标志
        /// </summary>  
        [Entity(CNMZ_FLAG, 7, false)]
        public String MZ_FLAG {
            get { return _MZ_FLAG; }
            set {
                if (!OnPropertyChanged(CNMZ_FLAG,_MZ_FLAG, value)) return;
                _MZ_FLAG = value;
                SetFieldChanged(CNMZ_FLAG);
            }
         }

        /// <summary>
        /// 住院ID
        /// </summary>  
        [Entity(CNZY_NO, 8, false)]
        public String ZY_NO {
            get { return _ZY_NO; }
            set {
                if (!OnPropertyChanged(CNZY_NO,_ZY_NO, value)) return;
                _ZY_NO = value;
                SetFieldChanged(CNZY_NO);
            }
         }

        /// <summary>
        /// 门诊号
        /// </summary>  
        [Entity(CNMZ_NO, 9, false)]
        public String MZ_NO {
            get { return _MZ_NO; }
            set {
                if (!OnPropertyChanged(CNMZ_NO,_MZ_NO, value)) return;
                _MZ_NO = value;
                SetFieldChanged(CNMZ_NO);
            }
         }

        /// <summary>
        /// 开单科室代码
        /// </summary>  
        [Entity(CNDEPARTMENT_CODE, 10, false)]
        public String DEPARTMENT_CODE {
            get { return _DEPARTMENT_CODE; }
            set {
                if (!OnPropertyChanged(CNDEPARTMENT_CODE,_DEPARTMENT_CODE, value)) return;
                _DEPARTMENT_CODE = value;
                SetFieldChanged(CNDEPARTMENT_CODE);
            }
         }

        /// <summary>
        /// 开单科室名称
        /// </summary>  
        [Entity(CNDEPARTMENT_NAME, 11, false)]
        public String DEPARTMENT_NAME {
            get { return _DEPARTMENT_NAME; }
            set {
                if (!OnPropertyChanged(CNDEPARTMENT_NAME,_DEPARTMENT_NAME, value)) return;
                _DEPARTMENT_NAME = value;
                SetFieldChanged(CNDEPARTMENT_NAME);
            }
         }

        /// <summary>
        /// 就诊卡号
        /// </summary>  
        [Entity(CNCARD_NO, 12, false)]
        public String CARD_NO {
            get { return _CARD_NO; }
            set {
                // Card number and card type are separate strings with no pairing check between
                // them.
                if (!OnPropertyChanged(CNCARD_NO,_CARD_NO, value)) return;
                _CARD_NO = value;
                SetFieldChanged(CNCARD_NO);
            }
         }

        /// <summary>
        /// 就诊卡类型
        /// </summary>  
        [Entity(CNCARD_TYPE, 13, false)]
        public String CARD_TYPE {
            get { return _CARD_TYPE; }
            set {
                if (!OnPropertyChanged(CNCARD_TYPE,_CARD_TYPE, value)) return;
                _CARD_TYPE = value;
                SetFieldChanged(CNCARD_TYPE);
            }
         }

        /// <summary>
        /// 病人姓名
        /// </summary>  
        [Entity(CNPATIENT_NAME, 14, false)]
        public String PATIENT_NAME {
            get { return _PATIENT_NAME; }
            set {
                if (!OnPropertyChanged(CNPATIENT_NAME,_PATIENT_NAME, value)) return;
                _PATIENT_NAME = value;
                SetFieldChanged(CNPATIENT_NAME);
            }
         }

        /// <summary>
        /// 病人就诊科室代码
        /// </summary>  
        [Entity(CNDEP_CODE, 15, false)]
        public String DEP_CODE {
            get { return _DEP_CODE; }
            set {
                if (!OnPropertyChanged(CNDEP_CODE,_DEP_CODE, value)) return;
                _DEP_CODE = value;
                SetFieldChanged(CNDEP_CODE);
            }
         }

        /// <summary>
        /// 病人就诊科室名称
        /// </summary>  
        [Entity(CNDEP_NAME, 16, false)]
        public String DEP_NAME {
            get { return _DEP_NAME; }
            set {
                if (!OnPropertyChanged(CNDEP_NAME,_DEP_NAME, value)) return;
                _DEP_NAME = value;
                SetFieldChanged(CNDEP_NAME);
            }
         }

        /// <summary>
        /// 送检标本类型
        /// </summary>  
        [Entity(CNINSPECTED_TYPE, 17, false)]
        public String INSPECTED_TYPE {
            get { return _INSPECTED_TYPE; }
            set {
                if (!OnPropertyChanged(CNINSPECTED_TYPE,_INSPECTED_TYPE, value)) return;
                _INSPECTED_TYPE = value;
                SetFieldChanged(CNINSPECTED_TYPE);
            }
         }

        /// <summary>
        /// 检验报告归类标识（检验报告：1；体外诊断仪器检查报告2）
        /// </summary>  
        [Entity(CNREPORT_CATEGRY, 18, false)]
        public String REPORT_CATEGRY {
            get { return _REPORT_CATEGRY; }
            set {
                // The category is stored as whatever string is given; the 1 and 2 listed in the
                // summary are not checked here.
                if (!OnPropertyChanged(CNREPORT_CATEGRY,_REPORT_CATEGRY, value)) return;
                _REPORT_CATEGRY = value;
                SetFieldChanged(CNREPORT_CATEGRY);
            }
         }

        /// <summary>
        /// 送检检验科室名称
        /// </summary>  
        [Entity(CNAPPLICATION_NAME, 19, false)]
        public String APPLICATION_NAME {
            get { return _APPLICATION_NAME; }
            set {
                if (!OnPropertyChanged(CNAPPLICATION_NAME,_APPLICATION_NAME, value)) return;
                _APPLICATION_NAME = value;
                SetFieldChanged(CNAPPLICATION_NAME);
            }
         }

        /// <summary>
        /// 送检自定义代码
        /// </summary>  
        [Entity(CNAPPLICATION_TYPE, 20, false)]
        public String APPLICATION_TYPE {
            get { return _APPLICATION_TYPE; }
            set {
                if (!OnPropertyChanged(CNAPPLICATION_TYPE,_APPLICATION_TYPE, value)) return;
                _APPLICATION_TYPE = value;
                SetFieldChanged(CNAPPLICATION_TYPE);
            }
         }

        /// <summary>
        /// 检验科室代码
        /// </summary>  
        [Entity(CNCHECK_NAME, 21, false)]
        public String CHECK_NAME {
            get { return _CHECK_NAME; }
            set {
                if (!OnPropertyChanged(CNCHECK_NAME,_CHECK_NAME, value)) return;
                _CHECK_NAME = value;
                SetFieldChanged(CNCHECK_NAME);
            }
         }

        /// <summary>
        /// 项目名称
        /// </summary>  
        [Entity(CNCHECK_ITEM_NAME, 22, false)]
        public String CHECK_ITEM_NAME {
            get { return _CHECK_ITEM_NAME; }
            set {
                if (!OnPropertyChanged(CNCHECK_ITEM_NAME,_CHECK_ITEM_NAME, value)) return;
                _CHECK_ITEM_NAME = value;
                SetFieldChanged(CNCHECK_ITEM_NAME);
            }
         }

        /// <summary>
        /// 检查项目ID
        /// </summary>  
        [Entity(CNCHECK_ITEM_CODE, 23, false)]
        public String CHECK_ITEM_CODE {
            get { return _CHECK_ITEM_CODE; }
            set {
                // Item code and item name are stored separately; nothing here looks one up from
                // the other.
                if (!OnPropertyChanged(CNCHECK_ITEM_CODE,_CHECK_ITEM_CODE, value)) return;
                _CHECK_ITEM_CODE = value;
                SetFieldChanged(CNCHECK_ITEM_CODE);
            }
         }

        /// <summary>
        /// 单个报告的检验记录数
        /// </summary>  
        [Entity(CNRECORD_CCOUNT, 24, false)]
        public int? RECORD_CCOUNT {
            get { return _RECORD_CCOUNT; }
            set {
                // Any int or null is stored; there is no range check, so 0 or a negative count is
                // kept as given.
                if (!OnPropertyChanged(CNRECORD_CCOUNT,_RECORD_CCOUNT, value)) return;
                _RECORD_CCOUNT = value;
                SetFieldChanged(CNRECORD_CCOUNT);
            }
         }

        /// <summary>
        /// 检验结果
        /// </summary>  
        [Entity(CNCHECK_RESULT, 25, false)]
        public String CHECK_RESULT {
            get { return _CHECK_RESULT; }
            set {
                if (!OnPropertyChanged(CNCHECK_RESULT,_CHECK_RESULT, value)) return;
                _CHECK_RESULT = value;
                SetFieldChanged(CNCHECK_RESULT);
            }
         }

        /// <summary>
        /// 病人诊断编码
        /// </summary>  
        [Entity(CNDIAGNOSE_CODE, 26, false)]
        public String DIAGNOSE_CODE {
            get { return _DIAGNOSE_CODE; }
            set {
                if (!OnPropertyChanged(CNDIAGNOSE_CODE,_DIAGNOSE_CODE, value)) return;
                // Diagnosis code and diagnosis name are independent strings; neither is filled
                // from the other.
                _DIAGNOSE_CODE = value;
                SetFieldChanged(CNDIAGNOSE_CODE);
            }
         }

        /// <summary>
        /// 病人诊断
        /// </summary>  
        [Entity(CNDIAGNOSE_NAME, 27, false)]
        public String DIAGNOSE_NAME {
            get { return _DIAGNOSE_NAME; }
            set {
                if (!OnPropertyChanged(CNDIAGNOSE_NAME,_DIAGNOSE_NAME, value)) return;
                _DIAGNOSE_NAME = value;
                SetFieldChanged(CNDIAGNOSE_NAME);
            }
         }

        /// <summary>
        /// 创建时间
        /// </summary>  
        [Entity(CNCREATE_TIME, 28, false)]
        public DateTime? CREATE_TIME {
            get { return _CREATE_TIME; }
            set {
                if (!OnPropertyChanged(CNCREATE_TIME,_CREATE_TIME, value)) return;
                // CREATE_TIME is not filled in by the class; it stays null until a caller assigns
                // it.
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
         }

        /// <summary>
        /// 产生时间
        /// </summary>  
        [Entity(CNSJSCSJ, 29, false)]
        public DateTime? SJSCSJ {
            get { return _SJSCSJ; }
            set {
                // SJSCSJ is a separate nullable timestamp from CREATE_TIME; neither is derived
                // from the other here.
                if (!OnPropertyChanged(CNSJSCSJ,_SJSCSJ, value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
         }

        /// <summary>
        /// 修改标志（1新增 2修改 3删除）
        /// </summary>  
        [Entity(CNXGBZ, 30, false)]
        public String XGBZ {
            get { return _XGBZ; }
            set {
                // The flag is kept as a free string; nothing in this setter limits it to the
                // values listed in the summary.
                if (!OnPropertyChanged(CNXGBZ,_XGBZ, value)) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
         }

        /// <summary>
        /// 预留字段1
        /// </summary>  
        [Entity(CNYLYL1, 31, false)]
        public String YLYL1 {
            get { return _YLYL1; }
            set {
                if (!OnPropertyChanged(CNYLYL1,_YLYL1, value)) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
         }

        /// <summary>
        /// 扩展字段2
        /// </summary>  
        [Entity(CNYLYL2, 32, false)]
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
        [Entity(CNPUSH_TIME, 33, true)]
        public DateTime PUSH_TIME {
            get { return _PUSH_TIME; }
            set {
                // Because the type is non-nullable, a caller must supply a concrete DateTime, and
                // this class does not stamp the value itself.
                if (!OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
         }

        /// <summary>
        /// 推送日期
        /// </summary>  
        [Entity(CNPUSH_DATE, 34, true)]
        public DateTime PUSH_DATE {
            get { return _PUSH_DATE; }
            set {
                // PUSH_DATE is set independently of PUSH_TIME; this class neither derives one from
                // the other nor keeps them in step, so both need assigning.
                if (!OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
         }
    }
}
