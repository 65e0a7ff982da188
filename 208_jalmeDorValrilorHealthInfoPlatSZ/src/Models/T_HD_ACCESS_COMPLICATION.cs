/*
 * Holds one access-complication row as an EntityBase subclass with fifteen columns, each named by
 * a CN constant. Each property wraps a private field. Its setter first passes the column name, the
 * current value and the new value to OnPropertyChanged. Only when that call returns true does the
 * setter store the value and then call SetFieldChanged with the same column name. The Entity
 * attribute on each property pairs the column constant with an ordinal from 0 to 14 in declaration
 * order, and it marks Newid as primary key and identity.
 */
using SelvaZa.DbCore.Entitys;
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 透析通路并发症记录
    /// </summary>
    public class T_HD_ACCESS_COMPLICATION : EntityBase
    {
        #region Model
        /// <summary>
        /// The backing fields change only through the property setters; a direct write to one of
        /// these fields inside the class would skip both OnPropertyChanged and SetFieldChanged.
        /// </summary>
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        private string _ACCESS_ID;
        private string _ACCESS_COMPLICATION;
        /// <summary>
        /// Every time column except PUSH_TIME and PUSH_DATE is nullable, so a new instance starts
        /// with null for these.
        /// </summary>
        private DateTime? _REPORT_TIME;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable DateTime, so until they are set they hold
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Each CN constant is used twice, in the property's Entity attribute and in its setter
        /// calls, so changing a column name here updates both places at once.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 通路并发症记录ID
        /// </summary>
        public const string CNSN = "SN";
        /// <summary>
        /// 医院编码
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        /// <summary>
        /// 患者内码
        /// </summary>
        public const string CNPATIENT_NK = "PATIENT_NK";
        /// <summary>
        /// 通路记录ID
        /// </summary>
        public const string CNACCESS_ID = "ACCESS_ID";
        /// <summary>
        /// 并发症结果
        /// </summary>
        public const string CNACCESS_COMPLICATION = "ACCESS_COMPLICATION";
        /// <summary>
        /// 并发症上报时间
        /// </summary>
        public const string CNREPORT_TIME = "REPORT_TIME";
        /// <summary>
        /// 记录的创建时间
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        /// <summary>
        /// 数据生成时间
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        /// <summary>
        /// 修改标志
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// 预留
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        /// 预留
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// 文件推送时间
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// 文件推送日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// Newid is the only property flagged IsPrimaryKey and IsIdentity; its third Entity
        /// argument is true, as it is for PUSH_TIME and PUSH_DATE, while every other column passes
        /// false.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            // OnPropertyChanged receives the old value before the field is overwritten. For
            // example, setting Newid from 0 to 5 calls it with ("Newid", 0, 5), and only on a true
            // result does _newid become 5 and SetFieldChanged("Newid") run. On a false result the
            // field keeps 0 and SetFieldChanged is not called.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }
        /// <summary>
        /// 通路并发症记录ID
        /// </summary>
        [Entity(CNSN, 1, false)]
        public string SN
        {
            get { return _SN; }
            // SN is a string and may be null; the setter forwards null to OnPropertyChanged like
            // any other value and does no trimming or validation of its own.
            set { if (OnPropertyChanged(CNSN, _SN, value)) { _SN = value; SetFieldChanged(CNSN); } }
        }
        /// <summary>
        /// 医院编码
        /// </summary>
        [Entity(CNHJALRIRIA_ID, 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } }
        }
        /// <summary>
        /// 患者内码
        /// </summary>
        [Entity(CNPATIENT_NK, 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set { if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) { _PATIENT_NK = value; SetFieldChanged(CNPATIENT_NK); } }
        }
        /// <summary>
        /// 通路记录ID
        /// </summary>
        [Entity(CNACCESS_ID, 4, false)]
        public string ACCESS_ID
        {
            get { return _ACCESS_ID; }
            set { if (OnPropertyChanged(CNACCESS_ID, _ACCESS_ID, value)) { _ACCESS_ID = value; SetFieldChanged(CNACCESS_ID); } }
        }
        /// <summary>
        /// 并发症结果
        /// </summary>
        [Entity(CNACCESS_COMPLICATION, 5, false)]
        public string ACCESS_COMPLICATION
        {
            get { return _ACCESS_COMPLICATION; }
            // ACCESS_COMPLICATION is stored as free text; the setter itself places no limit on its
            // content or length.
            set { if (OnPropertyChanged(CNACCESS_COMPLICATION, _ACCESS_COMPLICATION, value)) { _ACCESS_COMPLICATION = value; SetFieldChanged(CNACCESS_COMPLICATION); } }
        }
        /// <summary>
        /// 并发症上报时间
        /// </summary>
        [Entity(CNREPORT_TIME, 6, false)]
        public DateTime? REPORT_TIME
        {
            get { return _REPORT_TIME; }
            set { if (OnPropertyChanged(CNREPORT_TIME, _REPORT_TIME, value)) { _REPORT_TIME = value; SetFieldChanged(CNREPORT_TIME); } }
        }
        /// <summary>
        /// 记录的创建时间
        /// </summary>
        [Entity(CNCREATE_TIME, 7, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } }
        }
        /// <summary>
        /// 数据生成时间
        /// </summary>
        [Entity(CNSJSCSJ, 8, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }
        /// <summary>
        /// MJ is ordinal 9, between SJSCSJ and XGBZ; to keep the ordinals sequential, a column
        /// inserted before it would shift every later ordinal up to PUSH_DATE at 14.
        /// </summary>
        [Entity(CNMJ, 9, false)]
        public string MJ
        {
            get { return _MJ; }
            set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } }
        }
        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ, 10, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
        }
        /// <summary>
        /// 预留
        /// </summary>
        [Entity(CNYLYL1, 11, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
        }
        /// <summary>
        /// 预留
        /// </summary>
        [Entity(CNYLYL2, 12, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
        }
        /// <summary>
        /// 文件推送时间
        /// </summary>
        [Entity(CNPUSH_TIME, 13, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            // PUSH_TIME goes through the same OnPropertyChanged check; because its type is not
            // nullable, a caller can only replace it with another DateTime, never clear it to
            // null.
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }
        /// <summary>
        /// 文件推送日期
        /// </summary>
        [Entity(CNPUSH_DATE, 14, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }
        #endregion Model
    }
}
