/*
 * Holds one row of the T_PD_LIS_REPORT table as an object built on EntityBase, with one private
 * field, one CN name constant and one attributed property per column. Each property's Entity
 * attribute gives the column text and a position, which runs from 0 for Newid to 30 for PUSH_DATE
 * without gaps, in the order the properties appear. Every setter follows the same sequence: ask
 * OnPropertyChanged with the column name, the old value and the new value; stop if it returns
 * false; otherwise store the value and then pass the same name to SetFieldChanged. No setter
 * checks format, range or length itself, so any such check can only come from OnPropertyChanged.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 表实体类[T_PD_LIS_REPORT] 传染病（检验报告卡）,IsCreateProperty:False,IsCreateField:False
    /// </summary>
    public class T_PD_LIS_REPORT : EntityBase
    {
        /// <summary>
        /// Backs Newid, the column the attribute marks as primary key and identity; as an int field
        /// it holds 0 until something assigns it.
        /// </summary>
        private int _newid;
        private string _LAB_SNO;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        /// <summary>
        /// Nullable, so a report with no date holds null here rather than DateTime.MinValue, and
        /// null is a value a caller can set.
        /// </summary>
        private System.Nullable<DateTime> _REPORT_DATE;
        /// <summary>
        /// Kept as plain text, unlike REPORT_DATE; nothing in this class parses it, so any string,
        /// empty text or null is stored exactly as given when OnPropertyChanged allows the write.
        /// </summary>
        private string _CHECK_DATE;
        private string _JZ_NO;
        private string _MZ_FLAG;
        private string _ZY_NO;
        private string _MZ_NO;
        private string _DEPARTMENT_CODE;
        private string _DEPARTMENT_NAME;
        private string _CARD_NO;
        private string _CARD_TYPE;
        private string _PATIENT_NAME;
        private string _DEP_CODE;
        private string _DEP_NAME;
        private string _INSPECTED_TYPE;
        private string _REPORT_CATEGRY;
        private string _APPLICATION_NAME;
        private string _APPLICATION_TYPE;
        private string _CHECK_NAME;
        private string _CHECK_ITEM_NAME;
        private string _CHECK_ITEM_CODE;
        /// <summary>
        /// A nullable count with no range check in this class, so zero, a negative number or null
        /// all pass to OnPropertyChanged in the same way.
        /// </summary>
        private System.Nullable<int> _RECORD_CCOUNT;
        private string _CHECK_RESULT;
        private string _DIAGNOSE_CODE;
        private string _DIAGNOSE_NAME;
        private System.Nullable<DateTime> _CREATE_TIME;
        /// <summary>
        /// _PUSH_TIME and _PUSH_DATE are plain DateTime, so an entity that never had them assigned
        /// holds DateTime.MinValue in both, not null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each CN constant repeats the exact text written as a literal in the matching Entity
        /// attribute; the setters use the constant and the attribute uses the literal, so renaming
        /// a column means editing both. CNNewid matches the attribute text, not the lower-case
        /// field name _newid.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNLAB_SNO = "LAB_SNO";//SNO
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";//机构代码
        public const string CNPATIENT_NK = "PATIENT_NK";//姓名
        public const string CNREPORT_DATE = "REPORT_DATE";//报告日期
        public const string CNCHECK_DATE = "CHECK_DATE";//标本收到日期
        public const string CNJZ_NO = "JZ_NO";//卡号
        public const string CNMZ_FLAG = "MZ_FLAG";//病人类型
        public const string CNZY_NO = "ZY_NO";//住院病历号
        public const string CNMZ_NO = "MZ_NO";//门诊病历号
        public const string CNDEPARTMENT_CODE = "DEPARTMENT_CODE";//报告科室编码
        public const string CNDEPARTMENT_NAME = "DEPARTMENT_NAME";//报告科室
        public const string CNCARD_NO = "CARD_NO";//身份证号
        public const string CNCARD_TYPE = "CARD_TYPE";//身份证类型
        public const string CNPATIENT_NAME = "PATIENT_NAME";//姓名
        public const string CNDEP_CODE = "DEP_CODE";//科室代码
        public const string CNDEP_NAME = "DEP_NAME";//科室名称
        public const string CNINSPECTED_TYPE = "INSPECTED_TYPE";//标本类型编码
        public const string CNREPORT_CATEGRY = "REPORT_CATEGRY";
        public const string CNAPPLICATION_NAME = "APPLICATION_NAME";//标本
        public const string CNAPPLICATION_TYPE = "APPLICATION_TYPE";//标本类型
        public const string CNCHECK_NAME = "CHECK_NAME";
        public const string CNCHECK_ITEM_NAME = "CHECK_ITEM_NAME";//检验项目名称
        public const string CNCHECK_ITEM_CODE = "CHECK_ITEM_CODE";//检验项目代码
        public const string CNRECORD_CCOUNT = "RECORD_CCOUNT";//检验报告单项目条数
        public const string CNCHECK_RESULT = "CHECK_RESULT";//项目结果
        public const string CNDIAGNOSE_CODE = "DIAGNOSE_CODE";//诊断代码
        public const string CNDIAGNOSE_NAME = "DIAGNOSE_NAME";//诊断名称
        public const string CNCREATE_TIME = "CREATE_TIME";//实际生产时间
        public const string CNPUSH_TIME = "PUSH_TIME";//推送时间
        /// <summary>
        /// PUSH_TIME and PUSH_DATE have separate constants, fields and setters; setting one never
        /// changes the other, so code that needs both filled must assign each.
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";//推送时间
        #region Model

        /// <summary>
        /// [Newid] 自增,IsNullable:False
        /// </summary>			
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // Reads return the backing field directly and never call into EntityBase, so reading a
            // property is never recorded as a change.
            get { return _newid; }
            set
            {
                // OnPropertyChanged receives the column name, the current value and the incoming
                // value, and its bool result decides whether the write happens; on false the
                // setter returns before assignment, so both the field and the change record stay
                // as they were.
                if (!this.OnPropertyChanged(CNNewid, this._newid, value))
                    return;
                // Assigned before SetFieldChanged runs, so anything that reads this property while
                // SetFieldChanged executes already sees the new value.
                _newid = value;
                // Reached only after a write that OnPropertyChanged allowed, and with the same
                // constant, so the name recorded here always matches the name that was checked.
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// [LAB_SNO] SNO,IsNullable:True
        /// </summary>			
        [Entity("LAB_SNO", 1, false)]
        public string LAB_SNO
        {
            get { return _LAB_SNO; }
            set
            {
                // Same sequence as Newid at position 1; an empty string and null are both handed
                // to OnPropertyChanged like any other text.
                if (!this.OnPropertyChanged(CNLAB_SNO, this._LAB_SNO, value))
                    return;
                _LAB_SNO = value;
                SetFieldChanged(CNLAB_SNO);
            }
        }

        /// <summary>
        /// [HJALRIRIA_ID] 机构代码,IsNullable:True
        /// </summary>			
        [Entity("HJALRIRIA_ID", 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set
            {
                if (!this.OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value))
                    return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }

        /// <summary>
        /// [PATIENT_NK] 姓名,IsNullable:True
        /// </summary>			
        [Entity("PATIENT_NK", 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set
            {
                if (!this.OnPropertyChanged(CNPATIENT_NK, this._PATIENT_NK, value))
                    return;
                _PATIENT_NK = value;
                SetFieldChanged(CNPATIENT_NK);
            }
        }

        /// <summary>
        /// [REPORT_DATE] 报告日期,IsNullable:True
        /// </summary>			
        [Entity("REPORT_DATE", 4, false)]
        public System.Nullable<DateTime> REPORT_DATE
        {
            get { return _REPORT_DATE; }
            set
            {
                // The nullable old and new values go to OnPropertyChanged unchanged, so replacing
                // a date with null, or null with a date, is offered as a change just like one date
                // replacing another.
                if (!this.OnPropertyChanged(CNREPORT_DATE, this._REPORT_DATE, value))
                    return;
                _REPORT_DATE = value;
                SetFieldChanged(CNREPORT_DATE);
            }
        }

        /// <summary>
        /// [CHECK_DATE] 标本收到日期,IsNullable:True
        /// </summary>			
        [Entity("CHECK_DATE", 5, false)]
        public string CHECK_DATE
        {
            get { return _CHECK_DATE; }
            set
            {
                // The text is stored as it arrives, with no trimming, no parsing into a date and
                // no comparison with REPORT_DATE.
                if (!this.OnPropertyChanged(CNCHECK_DATE, this._CHECK_DATE, value))
                    return;
                _CHECK_DATE = value;
                SetFieldChanged(CNCHECK_DATE);
            }
        }

        /// <summary>
        /// [JZ_NO] 卡号,IsNullable:True
        /// </summary>			
        [Entity("JZ_NO", 6, false)]
        public string JZ_NO
        {
            get { return _JZ_NO; }
            set
            {
                if (!this.OnPropertyChanged(CNJZ_NO, this._JZ_NO, value))
                    return;
                _JZ_NO = value;
                SetFieldChanged(CNJZ_NO);
            }
        }

        /// <summary>
        /// [MZ_FLAG] 病人类型,IsNullable:True
        /// </summary>			
        [Entity("MZ_FLAG", 7, false)]
        public string MZ_FLAG
        {
            get { return _MZ_FLAG; }
            set
            {
                if (!this.OnPropertyChanged(CNMZ_FLAG, this._MZ_FLAG, value))
                    return;
                _MZ_FLAG = value;
                SetFieldChanged(CNMZ_FLAG);
            }
        }

        /// <summary>
        /// [ZY_NO] 住院病历号,IsNullable:True
        /// </summary>			
        [Entity("ZY_NO", 8, false)]
        public string ZY_NO
        {
            get { return _ZY_NO; }
            set
            {
                // ZY_NO and MZ_NO are independent columns; this class does not tie either of them
                // to the value in MZ_FLAG, so a caller can set both, one or neither.
                if (!this.OnPropertyChanged(CNZY_NO, this._ZY_NO, value))
                    return;
                _ZY_NO = value;
                SetFieldChanged(CNZY_NO);
            }
        }

        /// <summary>
        /// [MZ_NO] 门诊病历号,IsNullable:True
        /// </summary>			
        [Entity("MZ_NO", 9, false)]
        public string MZ_NO
        {
            get { return _MZ_NO; }
            set
            {
                if (!this.OnPropertyChanged(CNMZ_NO, this._MZ_NO, value))
                    return;
                _MZ_NO = value;
                SetFieldChanged(CNMZ_NO);
            }
        }

        /// <summary>
        /// [DEPARTMENT_CODE] 报告科室编码,IsNullable:True
        /// </summary>			
        [Entity("DEPARTMENT_CODE", 10, false)]
        public string DEPARTMENT_CODE
        {
            get { return _DEPARTMENT_CODE; }
            set
            {
                if (!this.OnPropertyChanged(CNDEPARTMENT_CODE, this._DEPARTMENT_CODE, value))
                    return;
                _DEPARTMENT_CODE = value;
                SetFieldChanged(CNDEPARTMENT_CODE);
            }
        }

        /// <summary>
        /// [DEPARTMENT_NAME] 报告科室,IsNullable:True
        /// </summary>			
        [Entity("DEPARTMENT_NAME", 11, false)]
        public string DEPARTMENT_NAME
        {
            get { return _DEPARTMENT_NAME; }
            set
            {
                if (!this.OnPropertyChanged(CNDEPARTMENT_NAME, this._DEPARTMENT_NAME, value))
                    return;
                _DEPARTMENT_NAME = value;
                SetFieldChanged(CNDEPARTMENT_NAME);
            }
        }

        /// <summary>
        /// [CARD_NO] 身份证号,IsNullable:True
        /// </summary>			
        [Entity("CARD_NO", 12, false)]
        public string CARD_NO
        {
            get { return _CARD_NO; }
            set
            {
                // No length or format check on the card number happens here, and CARD_TYPE is not
                // consulted when it is set.
                if (!this.OnPropertyChanged(CNCARD_NO, this._CARD_NO, value))
                    return;
                _CARD_NO = value;
                SetFieldChanged(CNCARD_NO);
            }
        }

        /// <summary>
        /// [CARD_TYPE] 身份证类型,IsNullable:True
        /// </summary>			
        [Entity("CARD_TYPE", 13, false)]
        public string CARD_TYPE
        {
            get { return _CARD_TYPE; }
            set
            {
                if (!this.OnPropertyChanged(CNCARD_TYPE, this._CARD_TYPE, value))
                    return;
                _CARD_TYPE = value;
                SetFieldChanged(CNCARD_TYPE);
            }
        }

        /// <summary>
        /// [PATIENT_NAME] 姓名,IsNullable:True
        /// </summary>			
        [Entity("PATIENT_NAME", 14, false)]
        public string PATIENT_NAME
        {
            get { return _PATIENT_NAME; }
            set
            {
                // PATIENT_NAME and PATIENT_NK are separate columns with separate fields; setting
                // one leaves the other untouched.
                if (!this.OnPropertyChanged(CNPATIENT_NAME, this._PATIENT_NAME, value))
                    return;
                _PATIENT_NAME = value;
                SetFieldChanged(CNPATIENT_NAME);
            }
        }

        /// <summary>
        /// [DEP_CODE] 科室代码,IsNullable:True
        /// </summary>			
        [Entity("DEP_CODE", 15, false)]
        public string DEP_CODE
        {
            get { return _DEP_CODE; }
            set
            {
                // DEP_CODE and DEP_NAME are stored separately from DEPARTMENT_CODE and
                // DEPARTMENT_NAME, and no setter here copies one pair into the other.
                if (!this.OnPropertyChanged(CNDEP_CODE, this._DEP_CODE, value))
                    return;
                _DEP_CODE = value;
                SetFieldChanged(CNDEP_CODE);
            }
        }

        /// <summary>
        /// [DEP_NAME] 科室名称,IsNullable:True
        /// </summary>			
        [Entity("DEP_NAME", 16, false)]
        public string DEP_NAME
        {
            get { return _DEP_NAME; }
            set
            {
                if (!this.OnPropertyChanged(CNDEP_NAME, this._DEP_NAME, value))
                    return;
                _DEP_NAME = value;
                SetFieldChanged(CNDEP_NAME);
            }
        }

        /// <summary>
        /// [INSPECTED_TYPE] 标本类型编码,IsNullable:True
        /// </summary>			
        [Entity("INSPECTED_TYPE", 17, false)]
        public string INSPECTED_TYPE
        {
            get { return _INSPECTED_TYPE; }
            set
            {
                if (!this.OnPropertyChanged(CNINSPECTED_TYPE, this._INSPECTED_TYPE, value))
                    return;
                _INSPECTED_TYPE = value;
                SetFieldChanged(CNINSPECTED_TYPE);
            }
        }

        /// <summary>
        /// [REPORT_CATEGRY] ,IsNullable:True
        /// </summary>			
        [Entity("REPORT_CATEGRY", 18, false)]
        public string REPORT_CATEGRY
        {
            get { return _REPORT_CATEGRY; }
            set
            {
                if (!this.OnPropertyChanged(CNREPORT_CATEGRY, this._REPORT_CATEGRY, value))
                    return;
                _REPORT_CATEGRY = value;
                SetFieldChanged(CNREPORT_CATEGRY);
            }
        }

        /// <summary>
        /// [APPLICATION_NAME] 标本,IsNullable:True
        /// </summary>			
        [Entity("APPLICATION_NAME", 19, false)]
        public string APPLICATION_NAME
        {
            get { return _APPLICATION_NAME; }
            set
            {
                if (!this.OnPropertyChanged(CNAPPLICATION_NAME, this._APPLICATION_NAME, value))
                    return;
                _APPLICATION_NAME = value;
                SetFieldChanged(CNAPPLICATION_NAME);
            }
        }

        /// <summary>
        /// [APPLICATION_TYPE] 标本类型,IsNullable:True
        /// </summary>			
        [Entity("APPLICATION_TYPE", 20, false)]
        public string APPLICATION_TYPE
        {
            get { return _APPLICATION_TYPE; }
            set
            {
                if (!this.OnPropertyChanged(CNAPPLICATION_TYPE, this._APPLICATION_TYPE, value))
                    return;
                _APPLICATION_TYPE = value;
                SetFieldChanged(CNAPPLICATION_TYPE);
            }
        }

        /// <summary>
        /// [CHECK_NAME] ,IsNullable:True
        /// </summary>			
        [Entity("CHECK_NAME", 21, false)]
        public string CHECK_NAME
        {
            get { return _CHECK_NAME; }
            set
            {
                if (!this.OnPropertyChanged(CNCHECK_NAME, this._CHECK_NAME, value))
                    return;
                _CHECK_NAME = value;
                SetFieldChanged(CNCHECK_NAME);
            }
        }

        /// <summary>
        /// [CHECK_ITEM_NAME] 检验项目名称,IsNullable:True
        /// </summary>			
        [Entity("CHECK_ITEM_NAME", 22, false)]
        public string CHECK_ITEM_NAME
        {
            get { return _CHECK_ITEM_NAME; }
            set
            {
                if (!this.OnPropertyChanged(CNCHECK_ITEM_NAME, this._CHECK_ITEM_NAME, value))
                    return;
                _CHECK_ITEM_NAME = value;
                SetFieldChanged(CNCHECK_ITEM_NAME);
            }
        }

        /// <summary>
        /// [CHECK_ITEM_CODE] 检验项目代码,IsNullable:True
        /// </summary>			
        [Entity("CHECK_ITEM_CODE", 23, false)]
        public string CHECK_ITEM_CODE
        {
            get { return _CHECK_ITEM_CODE; }
            set
            {
                // CHECK_ITEM_CODE and CHECK_ITEM_NAME are set independently; nothing here checks
                // that a code and a name belong together.
                if (!this.OnPropertyChanged(CNCHECK_ITEM_CODE, this._CHECK_ITEM_CODE, value))
                    return;
                _CHECK_ITEM_CODE = value;
                SetFieldChanged(CNCHECK_ITEM_CODE);
            }
        }

        /// <summary>
        /// [RECORD_CCOUNT] 检验报告单项目条数,IsNullable:True
        /// </summary>			
        [Entity("RECORD_CCOUNT", 24, false)]
        public System.Nullable<int> RECORD_CCOUNT
        {
            get { return _RECORD_CCOUNT; }
            set
            {
                // A null count goes through the same check as a number, and the Nullable<int>
                // comparison itself is left to OnPropertyChanged.
                if (!this.OnPropertyChanged(CNRECORD_CCOUNT, this._RECORD_CCOUNT, value))
                    return;
                _RECORD_CCOUNT = value;
                SetFieldChanged(CNRECORD_CCOUNT);
            }
        }

        /// <summary>
        /// [CHECK_RESULT] 项目结果,IsNullable:True
        /// </summary>			
        [Entity("CHECK_RESULT", 25, false)]
        public string CHECK_RESULT
        {
            get { return _CHECK_RESULT; }
            set
            {
                if (!this.OnPropertyChanged(CNCHECK_RESULT, this._CHECK_RESULT, value))
                    return;
                _CHECK_RESULT = value;
                SetFieldChanged(CNCHECK_RESULT);
            }
        }

        /// <summary>
        /// [DIAGNOSE_CODE] 诊断代码,IsNullable:True
        /// </summary>			
        [Entity("DIAGNOSE_CODE", 26, false)]
        public string DIAGNOSE_CODE
        {
            get { return _DIAGNOSE_CODE; }
            set
            {
                if (!this.OnPropertyChanged(CNDIAGNOSE_CODE, this._DIAGNOSE_CODE, value))
                    return;
                _DIAGNOSE_CODE = value;
                SetFieldChanged(CNDIAGNOSE_CODE);
            }
        }

        /// <summary>
        /// [DIAGNOSE_NAME] 诊断名称,IsNullable:True
        /// </summary>			
        [Entity("DIAGNOSE_NAME", 27, false)]
        public string DIAGNOSE_NAME
        {
            get { return _DIAGNOSE_NAME; }
            set
            {
                if (!this.OnPropertyChanged(CNDIAGNOSE_NAME, this._DIAGNOSE_NAME, value))
                    return;
                _DIAGNOSE_NAME = value;
                SetFieldChanged(CNDIAGNOSE_NAME);
            }
        }

        /// <summary>
        /// [CREATE_TIME] 实际生产时间,IsNullable:True
        /// </summary>			
        [Entity("CREATE_TIME", 28, false)]
        public System.Nullable<DateTime> CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set
            {
                // Nullable, like REPORT_DATE; this class never fills it automatically, so it stays
                // null unless a caller or a load sets it.
                if (!this.OnPropertyChanged(CNCREATE_TIME, this._CREATE_TIME, value))
                    return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }

        /// <summary>
        /// [PUSH_TIME] 推送时间,IsNullable:False
        /// </summary>			
        [Entity("PUSH_TIME", 29, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // PUSH_TIME is a non-nullable DateTime, so null cannot reach this setter; the
                // attribute's third argument is true here and on Newid and PUSH_DATE, the three
                // columns whose summaries read IsNullable:False, and false everywhere else.
                if (!this.OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value))
                    return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// [PUSH_DATE] 推送日期,IsNullable:False
        /// </summary>			
        [Entity("PUSH_DATE", 30, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // The last column, at position 30; any DateTime, DateTime.MinValue included, is
                // offered to OnPropertyChanged, as nothing in this setter refuses a value.
                if (!this.OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value))
                    return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion
    }
}
