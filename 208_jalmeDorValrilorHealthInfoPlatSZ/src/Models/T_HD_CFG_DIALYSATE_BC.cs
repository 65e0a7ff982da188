/*
 * Holds one record of a biocompatibility check for a dialysis device's inflow and outflow lines as
 * sixteen column values on top of EntityBase. Each column has three parts: a private backing
 * field, a public const with its column name, and a property whose Entity attribute gives that
 * name and a position from 0 to 15. Every setter first calls OnPropertyChanged with the column
 * name, the old value and the new value. Only when that call returns true does the setter store
 * the value and call SetFieldChanged with the same name. A false result leaves both the field and
 * the change mark untouched.
 */
using System; 
using SelvaZa.DbCore.Entitys;


namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 透析设备进出液路生物相容性验证表
    /// </summary>
    public class T_HD_CFG_DIALYSATE_BC : EntityBase
    {
        /// <summary>
        /// Only the matching property setter writes these fields, and only after OnPropertyChanged
        /// accepts the value. Until then the string fields are null and the nullable fields have no
        /// value.
        /// </summary>
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        private DateTime? _INSPECTION_TIME;
        private string _IS_QUALIFIED;
        private string _INSPECTED_VALUE;
        /// <summary>
        /// Nullable, so an unset month count stays distinct from 0.
        /// </summary>
        private int? _CASE_ORDER;
        private string _UPLOAD_FILE;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are plain DateTime, not nullable, so a new instance holds
        /// DateTime.MinValue in both until they are assigned.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Each constant goes to three places: its property's Entity attribute, OnPropertyChanged
        /// and SetFieldChanged. Editing one string here changes the name in all three at once, so
        /// keep it matching the real column. Newid is written in mixed case, unlike the other
        /// names.
        /// </summary>
        public const string CNNewid = "Newid"; 
        public const string CNSN = "SN"; 
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID"; 
        public const string CNINSPECTION_TIME = "INSPECTION_TIME"; 
        public const string CNIS_QUALIFIED = "IS_QUALIFIED"; 
        public const string CNINSPECTED_VALUE = "INSPECTED_VALUE"; 
        public const string CNCASE_ORDER = "CASE_ORDER"; 
        public const string CNUPLOAD_FILE = "UPLOAD_FILE"; 
        public const string CNCREATE_TIME = "CREATE_TIME"; 
        public const string CNSJSCSJ = "SJSCSJ"; 
        public const string CNMJ = "MJ"; 
        public const string CNXGBZ = "XGBZ"; 
        public const string CNYLYL1 = "YLYL1"; 
        public const string CNYLYL2 = "YLYL2"; 
        public const string CNPUSH_TIME = "PUSH_TIME"; 
        public const string CNPUSH_DATE = "PUSH_DATE"; 

        
        
        /// <summary>
        /// Position 0 is the only member marked IsPrimaryKey and IsIdentity. Its int default of 0
        /// stands until a value is assigned.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {get{ return _newid;}set{ if(!OnPropertyChanged(CNNewid,_newid,value)) return; _newid=value;SetFieldChanged(CNNewid);}}

        /// <summary>
        /// Positions 1 through 13 pass false as the third Entity argument. Only Newid, PUSH_TIME
        /// and PUSH_DATE pass true.
        /// </summary>
        [Entity(CNSN, 1, false)]
        /// <summary>
        /// 设备标签联网号
        /// </summary>
        public string SN {get{ return _SN;}set{ if(!OnPropertyChanged(CNSN,_SN,value)) return; _SN=value;SetFieldChanged(CNSN);}}

        [Entity(CNHJALRIRIA_ID, 2, false)]
        /// <summary>
        /// 医院ID (外键)
        /// </summary>
        public string HJALRIRIA_ID {get{ return _HJALRIRIA_ID;}set{ if(!OnPropertyChanged(CNHJALRIRIA_ID,_HJALRIRIA_ID,value)) return; _HJALRIRIA_ID=value;SetFieldChanged(CNHJALRIRIA_ID);}}

        /// <summary>
        /// Nullable, so a record can exist without an inspection time.
        /// </summary>
        [Entity(CNINSPECTION_TIME, 3, false)]
        /// <summary>
        /// 检查时间
        /// </summary>
        public DateTime? INSPECTION_TIME {get{ return _INSPECTION_TIME;}set{ if(!OnPropertyChanged(CNINSPECTION_TIME,_INSPECTION_TIME,value)) return; _INSPECTION_TIME=value;SetFieldChanged(CNINSPECTION_TIME);}}

        /// <summary>
        /// Stored as free text. The class checks no format or set of allowed values, so any string,
        /// including empty or null, is passed to OnPropertyChanged as given.
        /// </summary>
        [Entity(CNIS_QUALIFIED, 4, false)]
        /// <summary>
        /// 检查是否合格
        /// </summary>
        public string IS_QUALIFIED {get{ return _IS_QUALIFIED;}set{ if(!OnPropertyChanged(CNIS_QUALIFIED,_IS_QUALIFIED,value)) return; _IS_QUALIFIED=value;SetFieldChanged(CNIS_QUALIFIED);}}

        /// <summary>
        /// Also a string, so a numeric reading is kept exactly as entered and is not parsed here.
        /// </summary>
        [Entity(CNINSPECTED_VALUE, 5, false)]
        /// <summary>
        /// 输入日常检查值
        /// </summary>
        public string INSPECTED_VALUE {get{ return _INSPECTED_VALUE;}set{ if(!OnPropertyChanged(CNINSPECTED_VALUE,_INSPECTED_VALUE,value)) return; _INSPECTED_VALUE=value;SetFieldChanged(CNINSPECTED_VALUE);}}

        [Entity(CNCASE_ORDER, 6, false)]
        /// <summary>
        /// 月数
        /// </summary>
        public int? CASE_ORDER {get{ return _CASE_ORDER;}set{ if(!OnPropertyChanged(CNCASE_ORDER,_CASE_ORDER,value)) return; _CASE_ORDER=value;SetFieldChanged(CNCASE_ORDER);}}

        [Entity(CNUPLOAD_FILE, 7, false)]
        /// <summary>
        /// 上传附件
        /// </summary>
        public string UPLOAD_FILE {get{ return _UPLOAD_FILE;}set{ if(!OnPropertyChanged(CNUPLOAD_FILE,_UPLOAD_FILE,value)) return; _UPLOAD_FILE=value;SetFieldChanged(CNUPLOAD_FILE);}}

        [Entity(CNCREATE_TIME, 8, false)]
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CREATE_TIME {get{ return _CREATE_TIME;}set{ if(!OnPropertyChanged(CNCREATE_TIME,_CREATE_TIME,value)) return; _CREATE_TIME=value;SetFieldChanged(CNCREATE_TIME);}}

        [Entity(CNSJSCSJ, 9, false)]
        /// <summary>
        /// 数据上传时间
        /// </summary>
        public DateTime? SJSCSJ {get{ return _SJSCSJ;}set{ if(!OnPropertyChanged(CNSJSCSJ,_SJSCSJ,value)) return; _SJSCSJ=value;SetFieldChanged(CNSJSCSJ);}}

        [Entity(CNMJ, 10, false)]
        /// <summary>
        /// 数字校验位
        /// </summary>
        public string MJ {get{ return _MJ;}set{ if(!OnPropertyChanged(CNMJ,_MJ,value)) return; _MJ=value;SetFieldChanged(CNMJ);}}

        [Entity(CNXGBZ, 11, false)]
        /// <summary>
        /// 数据修改标志
        /// </summary>
        public string XGBZ {get{ return _XGBZ;}set{ if(!OnPropertyChanged(CNXGBZ,_XGBZ,value)) return; _XGBZ=value;SetFieldChanged(CNXGBZ);}}

        [Entity(CNYLYL1, 12, false)]
        /// <summary>
        /// 预留域1
        /// </summary>
        public string YLYL1 {get{ return _YLYL1;}set{ if(!OnPropertyChanged(CNYLYL1,_YLYL1,value)) return; _YLYL1=value;SetFieldChanged(CNYLYL1);}}

        [Entity(CNYLYL2, 13, false)]
        /// <summary>
        /// 预留域2
        /// </summary>
        public string YLYL2 {get{ return _YLYL2;}set{ if(!OnPropertyChanged(CNYLYL2,_YLYL2,value)) return; _YLYL2=value;SetFieldChanged(CNYLYL2);}}

        /// <summary>
        /// Like Newid, this passes true as the third Entity argument, and being non-nullable it can
        /// never hold null.
        /// </summary>
        [Entity(CNPUSH_TIME, 14, true)]
        /// <summary>
        /// 数据通知时间
        /// </summary>
        public DateTime PUSH_TIME {get{ return _PUSH_TIME;}set{ if(!OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME,value)) return; _PUSH_TIME=value;SetFieldChanged(CNPUSH_TIME);}}

        /// <summary>
        /// Last position, 15. A column appended after it would take position 16 and need its own
        /// field, constant and setter written in the same pattern.
        /// </summary>
        [Entity(CNPUSH_DATE, 15, true)]
        /// <summary>
        /// 唯一日期，通知日期
        /// </summary>
        public DateTime PUSH_DATE {get{ return _PUSH_DATE;}set{ if(!OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE,value)) return; _PUSH_DATE=value;SetFieldChanged(CNPUSH_DATE);}}

    }
}
