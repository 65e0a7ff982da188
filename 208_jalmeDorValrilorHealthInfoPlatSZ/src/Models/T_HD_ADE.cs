/*
 * Holds one adverse-event row as an EntityBase subclass with fifteen columns. These are EVENT_NO,
 * HJALRIRIA_ID, the event date, level, type and responsible person, plus the creation, flag,
 * reserve and push columns shared with the other models here. Each property exposes a private
 * backing field. Every setter calls OnPropertyChanged with the column name, the old value and the
 * new value, and stores the value and calls SetFieldChanged only on a true result. Entity
 * attributes give the columns ordinals 0 to 14 and mark Newid as primary key and identity.
 */
using SelvaZa.DbCore.Entitys;
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 不良事件上报
    /// </summary>
    public class T_HD_ADE : EntityBase
    {
        #region Model
        private int _newid;
        /// <summary>
        /// EVENT_NO has the same column name and string type as the EVENT_NO column in
        /// T_HD_ADE_PATIENT.
        /// </summary>
        private string _EVENT_NO;
        private string _HJALRIRIA_ID;
        /// <summary>
        /// EVENT_DATE is nullable, unlike PUSH_TIME and PUSH_DATE, so an unset event date stays
        /// null.
        /// </summary>
        private DateTime? _EVENT_DATE;
        private string _EVENT_LEVEL;
        private string _EVENT_TYPE;
        private string _DUTY_PERSON;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// The CN names must be const strings because the Entity attributes take them as arguments,
        /// and attribute arguments have to be compile-time constants; the setters reuse the same
        /// constants.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 不良事件ID
        /// </summary>
        public const string CNEVENT_NO = "EVENT_NO";
        /// <summary>
        /// 医院编码
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        /// <summary>
        /// 事件日期
        /// </summary>
        public const string CNEVENT_DATE = "EVENT_DATE";
        /// <summary>
        /// 不良事件等级
        /// </summary>
        public const string CNEVENT_LEVEL = "EVENT_LEVEL";
        /// <summary>
        /// 事件分类（工作事件、环境事件、仪器设备事件、其他事件）
        /// </summary>
        public const string CNEVENT_TYPE = "EVENT_TYPE";
        /// <summary>
        /// 事件责任人
        /// </summary>
        public const string CNDUTY_PERSON = "DUTY_PERSON";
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
        /// The Entity arguments are the column constant, the ordinal and a flag; in this class that
        /// flag is true only for Newid, PUSH_TIME and PUSH_DATE.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }
        /// <summary>
        /// 不良事件ID
        /// </summary>
        [Entity(CNEVENT_NO, 1, false)]
        public string EVENT_NO
        {
            get { return _EVENT_NO; }
            // The setter reads _EVENT_NO as the old value before assigning, so OnPropertyChanged
            // sees the previous number: setting "E1" over "E0" passes ("EVENT_NO", "E0", "E1").
            set { if (OnPropertyChanged(CNEVENT_NO, _EVENT_NO, value)) { _EVENT_NO = value; SetFieldChanged(CNEVENT_NO); } }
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
        /// 事件日期
        /// </summary>
        [Entity(CNEVENT_DATE, 3, false)]
        public DateTime? EVENT_DATE
        {
            get { return _EVENT_DATE; }
            set { if (OnPropertyChanged(CNEVENT_DATE, _EVENT_DATE, value)) { _EVENT_DATE = value; SetFieldChanged(CNEVENT_DATE); } }
        }
        /// <summary>
        /// 不良事件等级
        /// </summary>
        [Entity(CNEVENT_LEVEL, 4, false)]
        public string EVENT_LEVEL
        {
            get { return _EVENT_LEVEL; }
            set { if (OnPropertyChanged(CNEVENT_LEVEL, _EVENT_LEVEL, value)) { _EVENT_LEVEL = value; SetFieldChanged(CNEVENT_LEVEL); } }
        }
        /// <summary>
        /// 事件分类（工作事件、环境事件、仪器设备事件、其他事件）
        /// </summary>
        [Entity(CNEVENT_TYPE, 5, false)]
        public string EVENT_TYPE
        {
            get { return _EVENT_TYPE; }
            // EVENT_TYPE is a plain string; the setter does not enforce the categories listed in
            // its summary and stores any value that OnPropertyChanged accepts.
            set { if (OnPropertyChanged(CNEVENT_TYPE, _EVENT_TYPE, value)) { _EVENT_TYPE = value; SetFieldChanged(CNEVENT_TYPE); } }
        }
        /// <summary>
        /// 事件责任人
        /// </summary>
        [Entity(CNDUTY_PERSON, 6, false)]
        public string DUTY_PERSON
        {
            get { return _DUTY_PERSON; }
            // DUTY_PERSON follows the same guarded pattern: no assignment happens and no
            // SetFieldChanged call is made when OnPropertyChanged returns false.
            set { if (OnPropertyChanged(CNDUTY_PERSON, _DUTY_PERSON, value)) { _DUTY_PERSON = value; SetFieldChanged(CNDUTY_PERSON); } }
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
        /// MJ sits at ordinal 9 between SJSCSJ and XGBZ, the same position it has in
        /// T_HD_ACCESS_COMPLICATION and T_HD_ADE_PATIENT.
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
            // PUSH_TIME starts as DateTime.MinValue on a new instance, because it is a
            // non-nullable DateTime and the class never initializes it.
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }
        /// <summary>
        /// 文件推送日期
        /// </summary>
        [Entity(CNPUSH_DATE, 14, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            // PUSH_DATE is the last column, at ordinal 14; a column appended after it would take
            // ordinal 15 to keep the sequence unbroken.
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }
        #endregion Model
    }
}
