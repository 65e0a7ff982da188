using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 病人感染
    /// </summary>
    public class T_PD_INFECTION : EntityBase
    {
        /// <summary>
        /// NEWID
        /// </summary>		
        public const string CNNewid = "Newid";

        /// <summary>
        /// 序号
        /// </summary>		
        public const string CNSN = "SN";

        /// <summary>
        /// 医院编码
        /// </summary>		
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

        /// <summary>
        /// 病人唯一ID
        /// </summary>		
        public const string CNPATIENT_NK = "PATIENT_NK";

        /// <summary>
        /// 感染类型
        /// </summary>		
        public const string CNINFECTION_TYPE = "INFECTION_TYPE";

        /// <summary>
        /// 病原体类型
        /// </summary>		
        public const string CNPATHOGEN_TYPE = "PATHOGEN_TYPE";

        /// <summary>
        /// 耐药菌标识
        /// </summary>		
        public const string CNDRUG_FAST = "DRUG_FAST";

        /// <summary>
        /// 病原学检测标识
        /// </summary>		
        public const string CNPATHOGEN_TEST = "PATHOGEN_TEST";

        /// <summary>
        /// 病前病原学检测标识
        /// </summary>		
        public const string CNPRE_PATHOGEN_TEST = "PRE_PATHOGEN_TEST";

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
        /// This class follows the same pattern as the hjalriria record. Each column is bound through
        /// its CN constant, each setter is gated by OnPropertyChanged and then marked with
        /// SetFieldChanged, and the columns are numbered 0 to 11 in declaration order. Newid is the
        /// only identity primary key.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // When OnPropertyChanged returns false, the assignment is dropped entirely: both
                // the field and its change mark stay as they were.
                if (false == OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// 序号
        /// <para>数据库字段：SN, System.String </para>
        /// </summary>	      
        private string _SN;
        /// <summary>
        /// SN is a string, not a number, so its values compare as text. In an ordinal string sort,
        /// "10" comes before "9".
        /// </summary>
        [Entity(CNSN, 1, false)]
        public string SN
        {
            get { return _SN; }
            set
            {
                if (false == OnPropertyChanged(CNSN, _SN, value)) return;
                _SN = value;
                SetFieldChanged(CNSN);
            }
        }

        /// <summary>
        /// 医院编码
        /// <para>数据库字段：HJALRIRIA_ID, System.String </para>
        /// </summary>	      
        private string _HJALRIRIA_ID;
        /// <summary>
        /// HJALRIRIA_ID and PATIENT_NK carry no key flag. Nothing in this class makes a patient row
        /// unique or requires either value to be filled in.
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
        /// 病人唯一ID
        /// <para>数据库字段：PATIENT_NK, System.String </para>
        /// </summary>	      
        private string _PATIENT_NK;
        [Entity(CNPATIENT_NK, 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set
            {
                if (false == OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) return;
                _PATIENT_NK = value;
                SetFieldChanged(CNPATIENT_NK);
            }
        }

        /// <summary>
        /// 感染类型
        /// <para>数据库字段：INFECTION_TYPE, System.String </para>
        /// </summary>	      
        private string _INFECTION_TYPE;
        [Entity(CNINFECTION_TYPE, 4, false)]
        public string INFECTION_TYPE
        {
            get { return _INFECTION_TYPE; }
            set
            {
                if (false == OnPropertyChanged(CNINFECTION_TYPE, _INFECTION_TYPE, value)) return;
                _INFECTION_TYPE = value;
                SetFieldChanged(CNINFECTION_TYPE);
            }
        }

        /// <summary>
        /// 病原体类型
        /// <para>数据库字段：PATHOGEN_TYPE, System.String </para>
        /// </summary>	      
        private string _PATHOGEN_TYPE;
        [Entity(CNPATHOGEN_TYPE, 5, false)]
        public string PATHOGEN_TYPE
        {
            get { return _PATHOGEN_TYPE; }
            set
            {
                if (false == OnPropertyChanged(CNPATHOGEN_TYPE, _PATHOGEN_TYPE, value)) return;
                _PATHOGEN_TYPE = value;
                SetFieldChanged(CNPATHOGEN_TYPE);
            }
        }

        /// <summary>
        /// 耐药菌标识
        /// <para>数据库字段：DRUG_FAST, System.String </para>
        /// </summary>	      
        private string _DRUG_FAST;
        /// <summary>
        /// DRUG_FAST, PATHOGEN_TEST and PRE_PATHOGEN_TEST are flags held as strings. They are
        /// stored exactly as given and are not checked against any set of codes here.
        /// </summary>
        [Entity(CNDRUG_FAST, 6, false)]
        public string DRUG_FAST
        {
            get { return _DRUG_FAST; }
            set
            {
                if (false == OnPropertyChanged(CNDRUG_FAST, _DRUG_FAST, value)) return;
                _DRUG_FAST = value;
                SetFieldChanged(CNDRUG_FAST);
            }
        }

        /// <summary>
        /// 病原学检测标识
        /// <para>数据库字段：PATHOGEN_TEST, System.String </para>
        /// </summary>	      
        private string _PATHOGEN_TEST;
        [Entity(CNPATHOGEN_TEST, 7, false)]
        public string PATHOGEN_TEST
        {
            get { return _PATHOGEN_TEST; }
            set
            {
                if (false == OnPropertyChanged(CNPATHOGEN_TEST, _PATHOGEN_TEST, value)) return;
                _PATHOGEN_TEST = value;
                SetFieldChanged(CNPATHOGEN_TEST);
            }
        }

        /// <summary>
        /// 病前病原学检测标识
        /// <para>数据库字段：PRE_PATHOGEN_TEST, System.String </para>
        /// </summary>	      
        private string _PRE_PATHOGEN_TEST;
        [Entity(CNPRE_PATHOGEN_TEST, 8, false)]
        public string PRE_PATHOGEN_TEST
        {
            get { return _PRE_PATHOGEN_TEST; }
            set
            {
                if (false == OnPropertyChanged(CNPRE_PATHOGEN_TEST, _PRE_PATHOGEN_TEST, value)) return;
                _PRE_PATHOGEN_TEST = value;
                SetFieldChanged(CNPRE_PATHOGEN_TEST);
            }
        }

        /// <summary>
        /// 创建时间
        /// <para>数据库字段：CREATE_TIME, System.DateTime? </para>
        /// </summary>	      
        private DateTime? _CREATE_TIME;
        /// <summary>
        /// CREATE_TIME is nullable, while PUSH_TIME and PUSH_DATE are not. A new instance therefore
        /// shows null for its creation time but DateTime.MinValue for both push columns until they
        /// are assigned.
        /// </summary>
        [Entity(CNCREATE_TIME, 9, false)]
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
        /// PUSH_TIME and PUSH_DATE pass true as the third Entity argument, as Newid does. They are
        /// the only non-nullable columns in this class.
        /// </summary>
        [Entity(CNPUSH_TIME, 10, true)]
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
        [Entity(CNPUSH_DATE, 11, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                if (false == OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
    }
}
