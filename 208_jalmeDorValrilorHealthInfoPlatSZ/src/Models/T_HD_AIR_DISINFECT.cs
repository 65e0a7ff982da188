/*
 * Holds one air-disinfection inspection row as an EntityBase subclass with sixteen columns, one
 * more than the sibling models here. Besides the shared ID, flag, reserve and push columns, it
 * stores IS_QUALIFIED, INSPECTED_VALUE as text, INSPECTION_TIME, a nullable integer CASE_ORDER and
 * an UPLOAD_FILE string. Every setter calls OnPropertyChanged with the column name, the old value
 * and the new value, and on true stores the value and calls SetFieldChanged. Ordinals run 0 to 15,
 * so the later shared columns sit one position higher than in the other models.
 */
using SelvaZa.DbCore.Entitys;
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 空气消毒检测表
    /// </summary>
    public class T_HD_AIR_DISINFECT : EntityBase
    {
        #region Model
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        /// <summary>
        /// IS_QUALIFIED is a string; the setter does not check for the Y/N values named in its
        /// summary.
        /// </summary>
        private string _IS_QUALIFIED;
        /// <summary>
        /// INSPECTED_VALUE is kept as a string, so no numeric parsing or range check happens when
        /// it is set.
        /// </summary>
        private string _INSPECTED_VALUE;
        private DateTime? _INSPECTION_TIME;
        /// <summary>
        /// CASE_ORDER is the only integer column besides Newid and it is nullable, so a new
        /// instance holds null for it rather than 0.
        /// </summary>
        private int? _CASE_ORDER;
        private string _UPLOAD_FILE;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// The CN names must stay compile-time constants because the Entity attributes take them as
        /// arguments; the setters reuse the same constants, so both places name each column
        /// identically.
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 空气消毒检测ID
        /// </summary>
        public const string CNSN = "SN";
        /// <summary>
        /// 医院编码
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        /// <summary>
        /// 是否合格（Y,N 枚举值）
        /// </summary>
        public const string CNIS_QUALIFIED = "IS_QUALIFIED";
        /// <summary>
        /// 消毒后检测值
        /// </summary>
        public const string CNINSPECTED_VALUE = "INSPECTED_VALUE";
        /// <summary>
        /// 检测时间
        /// </summary>
        public const string CNINSPECTION_TIME = "INSPECTION_TIME";
        public const string CNCASE_ORDER = "CASE_ORDER";
        /// <summary>
        /// 上传文件
        /// </summary>
        public const string CNUPLOAD_FILE = "UPLOAD_FILE";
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
        /// Newid carries IsPrimaryKey and IsIdentity and holds 0 until it is assigned.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }
        /// <summary>
        /// 空气消毒检测ID
        /// </summary>
        [Entity(CNSN, 1, false)]
        public string SN
        {
            get { return _SN; }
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
        /// 是否合格（Y,N 枚举值）
        /// </summary>
        [Entity(CNIS_QUALIFIED, 3, false)]
        public string IS_QUALIFIED
        {
            get { return _IS_QUALIFIED; }
            set { if (OnPropertyChanged(CNIS_QUALIFIED, _IS_QUALIFIED, value)) { _IS_QUALIFIED = value; SetFieldChanged(CNIS_QUALIFIED); } }
        }
        /// <summary>
        /// 消毒后检测值
        /// </summary>
        [Entity(CNINSPECTED_VALUE, 4, false)]
        public string INSPECTED_VALUE
        {
            get { return _INSPECTED_VALUE; }
            set { if (OnPropertyChanged(CNINSPECTED_VALUE, _INSPECTED_VALUE, value)) { _INSPECTED_VALUE = value; SetFieldChanged(CNINSPECTED_VALUE); } }
        }
        /// <summary>
        /// 检测时间
        /// </summary>
        [Entity(CNINSPECTION_TIME, 5, false)]
        public DateTime? INSPECTION_TIME
        {
            get { return _INSPECTION_TIME; }
            // OnPropertyChanged sees the previous value first: changing INSPECTION_TIME from null
            // to a time passes ("INSPECTION_TIME", null, that time) before the field is
            // overwritten.
            set { if (OnPropertyChanged(CNINSPECTION_TIME, _INSPECTION_TIME, value)) { _INSPECTION_TIME = value; SetFieldChanged(CNINSPECTION_TIME); } }
        }
        /// <summary>
        /// With CASE_ORDER at ordinal 6, every later column sits one place higher than in the other
        /// models; for example, MJ is 10 here but 9 in T_HD_ADE.
        /// </summary>
        [Entity(CNCASE_ORDER, 6, false)]
        public int? CASE_ORDER
        {
            get { return _CASE_ORDER; }
            set { if (OnPropertyChanged(CNCASE_ORDER, _CASE_ORDER, value)) { _CASE_ORDER = value; SetFieldChanged(CNCASE_ORDER); } }
        }
        /// <summary>
        /// 上传文件
        /// </summary>
        [Entity(CNUPLOAD_FILE, 7, false)]
        public string UPLOAD_FILE
        {
            get { return _UPLOAD_FILE; }
            // UPLOAD_FILE only stores a string; the class does not open, read or write any file.
            set { if (OnPropertyChanged(CNUPLOAD_FILE, _UPLOAD_FILE, value)) { _UPLOAD_FILE = value; SetFieldChanged(CNUPLOAD_FILE); } }
        }
        /// <summary>
        /// 记录的创建时间
        /// </summary>
        [Entity(CNCREATE_TIME, 8, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } }
        }
        /// <summary>
        /// 数据生成时间
        /// </summary>
        [Entity(CNSJSCSJ, 9, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }
        [Entity(CNMJ, 10, false)]
        public string MJ
        {
            get { return _MJ; }
            set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } }
        }
        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ, 11, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
        }
        /// <summary>
        /// 预留
        /// </summary>
        [Entity(CNYLYL1, 12, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
        }
        /// <summary>
        /// 预留
        /// </summary>
        [Entity(CNYLYL2, 13, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            // The reserve columns YLYL1 and YLYL2 sit at ordinals 12 and 13 and use the same
            // guarded setter as every other column.
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
        }
        /// <summary>
        /// 文件推送时间
        /// </summary>
        [Entity(CNPUSH_TIME, 14, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            // PUSH_TIME has ordinal 14 here and a true third Entity argument, like PUSH_DATE and
            // Newid.
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }
        /// <summary>
        /// 文件推送日期
        /// </summary>
        [Entity(CNPUSH_DATE, 15, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            // PUSH_DATE is the last column, at ordinal 15; because it is a non-nullable DateTime,
            // a new instance holds DateTime.MinValue until the setter stores a value.
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }
        #endregion Model
    }
}
