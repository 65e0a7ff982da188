/*
 * Holds one row of patient data filed under an EVENT_NO, the same column name used by T_HD_ADE.
 * The row also carries its own SN, HJALRIRIA_ID, PATIENT_NK, INFECTION_TYPE and RESULT_ID, plus
 * the shared creation, flag, reserve and push columns. As in the sibling models, each property
 * wraps a private field. Its setter stores a value only after OnPropertyChanged returns true, then
 * calls SetFieldChanged with the column constant. Ordinals run 0 to 14, with Newid as primary key
 * and identity.
 */
using SelvaZa.DbCore.Entitys;
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 不良事件患者
    /// </summary>
    public class T_HD_ADE_PATIENT : EntityBase
    {
        #region Model
        private int _newid;
        /// <summary>
        /// The class checks no relation between its EVENT_NO and any T_HD_ADE row; it only stores
        /// the string.
        /// </summary>
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _EVENT_NO;
        private string _PATIENT_NK;
        private string _INFECTION_TYPE;
        /// <summary>
        /// RESULT_ID is a string; the setter applies no yes-or-no check of its own and stores
        /// whatever OnPropertyChanged accepts.
        /// </summary>
        private string _RESULT_ID;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// The constants let each column name be written once and reused by the attribute and the
        /// setter, which pass that same name to both OnPropertyChanged and SetFieldChanged.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 事件病患ID
        /// </summary>
        public const string CNSN = "SN";
        /// <summary>
        /// 医院编码
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        /// <summary>
        /// 不良事件ID
        /// </summary>
        public const string CNEVENT_NO = "EVENT_NO";
        /// <summary>
        /// 患者内码
        /// </summary>
        public const string CNPATIENT_NK = "PATIENT_NK";
        public const string CNINFECTION_TYPE = "INFECTION_TYPE";
        /// <summary>
        /// 是否有死亡
        /// </summary>
        public const string CNRESULT_ID = "RESULT_ID";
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
        /// Newid is the int primary key flagged as identity; it holds 0 on a new instance until it
        /// is assigned.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }
        /// <summary>
        /// 事件病患ID
        /// </summary>
        [Entity(CNSN, 1, false)]
        public string SN
        {
            get { return _SN; }
            // The setter compares nothing itself: OnPropertyChanged decides whether the value is
            // taken, and SetFieldChanged runs only after the field already holds the new value.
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
        /// 不良事件ID
        /// </summary>
        [Entity(CNEVENT_NO, 3, false)]
        public string EVENT_NO
        {
            get { return _EVENT_NO; }
            set { if (OnPropertyChanged(CNEVENT_NO, _EVENT_NO, value)) { _EVENT_NO = value; SetFieldChanged(CNEVENT_NO); } }
        }
        /// <summary>
        /// 患者内码
        /// </summary>
        [Entity(CNPATIENT_NK, 4, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set { if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) { _PATIENT_NK = value; SetFieldChanged(CNPATIENT_NK); } }
        }
        /// <summary>
        /// INFECTION_TYPE is stored as free text at ordinal 5, between PATIENT_NK and RESULT_ID,
        /// and its setter follows the same guarded pattern as the rest.
        /// </summary>
        [Entity(CNINFECTION_TYPE, 5, false)]
        public string INFECTION_TYPE
        {
            get { return _INFECTION_TYPE; }
            set { if (OnPropertyChanged(CNINFECTION_TYPE, _INFECTION_TYPE, value)) { _INFECTION_TYPE = value; SetFieldChanged(CNINFECTION_TYPE); } }
        }
        /// <summary>
        /// 是否有死亡
        /// </summary>
        [Entity(CNRESULT_ID, 6, false)]
        public string RESULT_ID
        {
            get { return _RESULT_ID; }
            set { if (OnPropertyChanged(CNRESULT_ID, _RESULT_ID, value)) { _RESULT_ID = value; SetFieldChanged(CNRESULT_ID); } }
        }
        /// <summary>
        /// 记录的创建时间
        /// </summary>
        [Entity(CNCREATE_TIME, 7, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            // CREATE_TIME and SJSCSJ are nullable, so their setters accept null and forward it to
            // OnPropertyChanged like any other value.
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
            // XGBZ is a string column at ordinal 10; the class attaches no meaning to its values.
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
            // PUSH_TIME and PUSH_DATE are the only non-nullable DateTime columns and, together
            // with Newid, the only ones whose third Entity argument is true.
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }
        /// <summary>
        /// 文件推送日期
        /// </summary>
        [Entity(CNPUSH_DATE, 14, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            // Assigning the same push date twice calls OnPropertyChanged both times; whether the
            // second call stores anything depends on what that call returns.
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }
        #endregion Model
    }
}
