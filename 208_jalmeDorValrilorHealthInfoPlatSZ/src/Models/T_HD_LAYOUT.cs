/*
 * Maps one row of a partition table to an object with one property per column. Each property
 * carries an Entity attribute giving the column name, a running number from 0 to 12 in declaration
 * order, and a boolean flag; Newid is also marked as primary key and identity. Every setter passes
 * its CN constant, the current value and the new value to OnPropertyChanged, inherited from
 * EntityBase. Only when that call returns true does the setter store the value and then call
 * SetFieldChanged with the same constant. The base class therefore hears of each accepted change
 * under the column's name.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 科室分区
    /// </summary>
    public class T_HD_LAYOUT : EntityBase
    {
        /// <summary>
        /// As an int this field reads 0 until something assigns it, so 0 is what a freshly
        /// constructed instance carries as its key.
        /// </summary>
        private int _newid;
        /// <summary>
        /// 自增ID
        /// </summary>
        [ Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true )]
        public int Newid
        {
            get{ return this._newid; }
            // The order of steps matters: _newid must still hold the old value when it goes to
            // OnPropertyChanged, and SetFieldChanged runs only after the new value is stored. If
            // OnPropertyChanged returns false, neither the field nor the change record is touched.
            // Every other setter in this class follows the same pattern.
            set{ if( OnPropertyChanged(CNNewid, this._newid, value) ){ this._newid = value; SetFieldChanged(CNNewid);} }
        }
        /// <summary>
        /// Newid
        /// </summary>
        public const string CNNewid = "Newid";
        private string _HJALRIRIA_ID;
        /// <summary>
        /// 院区ID
        /// </summary>
        [ Entity("HJALRIRIA_ID", 1, false )]
        public string HJALRIRIA_ID
        {
            get{ return this._HJALRIRIA_ID; }
            set{ if( OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value) ){ this._HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID);} }
        }
        /// <summary>
        /// HJALRIRIA_ID
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        private string _PARTITION_NAME;
        /// <summary>
        /// 分线名称
        /// </summary>
        [ Entity("PARTITION_NAME", 2, false )]
        public string PARTITION_NAME
        {
            get{ return this._PARTITION_NAME; }
            set{ if( OnPropertyChanged(CNPARTITION_NAME, this._PARTITION_NAME, value) ){ this._PARTITION_NAME = value; SetFieldChanged(CNPARTITION_NAME);} }
        }
        /// <summary>
        /// PARTITION_NAME
        /// </summary>
        public const string CNPARTITION_NAME = "PARTITION_NAME";
        /// <summary>
        /// Only a string is held here; this class does no loading, decoding or storing of image
        /// data itself.
        /// </summary>
        private string _PARTITION_IMG;
        /// <summary>
        /// 分区图片
        /// </summary>
        [ Entity("PARTITION_IMG", 3, false )]
        public string PARTITION_IMG
        {
            get{ return this._PARTITION_IMG; }
            set{ if( OnPropertyChanged(CNPARTITION_IMG, this._PARTITION_IMG, value) ){ this._PARTITION_IMG = value; SetFieldChanged(CNPARTITION_IMG);} }
        }
        /// <summary>
        /// PARTITION_IMG
        /// </summary>
        public const string CNPARTITION_IMG = "PARTITION_IMG";
        private string _FUNCTION_AREA;
        /// <summary>
        /// 区域功能
        /// </summary>
        [ Entity("FUNCTION_AREA", 4, false )]
        public string FUNCTION_AREA
        {
            get{ return this._FUNCTION_AREA; }
            set{ if( OnPropertyChanged(CNFUNCTION_AREA, this._FUNCTION_AREA, value) ){ this._FUNCTION_AREA = value; SetFieldChanged(CNFUNCTION_AREA);} }
        }
        /// <summary>
        /// FUNCTION_AREA
        /// </summary>
        public const string CNFUNCTION_AREA = "FUNCTION_AREA";
        private string _XGBZ;
        /// <summary>
        /// 相关标志
        /// </summary>
        [ Entity("XGBZ", 5, false )]
        public string XGBZ
        {
            get{ return this._XGBZ; }
            // XGBZ is a plain string with no set of allowed values enforced in this class; any
            // value passed in is handed to OnPropertyChanged unchanged.
            set{ if( OnPropertyChanged(CNXGBZ, this._XGBZ, value) ){ this._XGBZ = value; SetFieldChanged(CNXGBZ);} }
        }
        /// <summary>
        /// XGBZ
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// Nullable, so null stands for an absent creation time. PUSH_TIME and PUSH_DATE below
        /// cannot be null.
        /// </summary>
        private Nullable<System.DateTime> _CREATE_TIME;
        /// <summary>
        /// 创建时间
        /// </summary>
        [ Entity("CREATE_TIME", 6, false )]
        public Nullable<System.DateTime> CREATE_TIME
        {
            get{ return this._CREATE_TIME; }
            set{ if( OnPropertyChanged(CNCREATE_TIME, this._CREATE_TIME, value) ){ this._CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME);} }
        }
        /// <summary>
        /// CREATE_TIME
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        private Nullable<System.DateTime> _SJSCSJ;
        /// <summary>
        /// 数据生成时间
        /// </summary>
        [ Entity("SJSCSJ", 7, false )]
        public Nullable<System.DateTime> SJSCSJ
        {
            get{ return this._SJSCSJ; }
            set{ if( OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value) ){ this._SJSCSJ = value; SetFieldChanged(CNSJSCSJ);} }
        }
        /// <summary>
        /// SJSCSJ
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// MJ, YLYL1 and YLYL2 are free strings; the setters impose no length or format.
        /// </summary>
        private string _MJ;
        /// <summary>
        /// 密级
        /// </summary>
        [ Entity("MJ", 8, false )]
        public string MJ
        {
            get{ return this._MJ; }
            set{ if( OnPropertyChanged(CNMJ, this._MJ, value) ){ this._MJ = value; SetFieldChanged(CNMJ);} }
        }
        /// <summary>
        /// MJ
        /// </summary>
        public const string CNMJ = "MJ";
        private string _YLYL1;
        /// <summary>
        /// 预留域1
        /// </summary>
        [ Entity("YLYL1", 9, false )]
        public string YLYL1
        {
            get{ return this._YLYL1; }
            set{ if( OnPropertyChanged(CNYLYL1, this._YLYL1, value) ){ this._YLYL1 = value; SetFieldChanged(CNYLYL1);} }
        }
        /// <summary>
        /// YLYL1
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        private string _YLYL2;
        /// <summary>
        /// 预留域2
        /// </summary>
        [ Entity("YLYL2", 10, false )]
        public string YLYL2
        {
            get{ return this._YLYL2; }
            set{ if( OnPropertyChanged(CNYLYL2, this._YLYL2, value) ){ this._YLYL2 = value; SetFieldChanged(CNYLYL2);} }
        }
        /// <summary>
        /// YLYL2
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// This is non-nullable and its Entity flag is true, as it is for Newid and PUSH_DATE;
        /// every other column here has false. If never assigned it holds default(DateTime), which
        /// is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// 推送时间
        /// </summary>
        [ Entity("PUSH_TIME", 11, true )]
        public DateTime PUSH_TIME
        {
            get{ return this._PUSH_TIME; }
            set{ if( OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value) ){ this._PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME);} }
        }
        /// <summary>
        /// PUSH_TIME
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        private DateTime _PUSH_DATE;
        /// <summary>
        /// 推送时间(只到天)
        /// </summary>
        [ Entity("PUSH_DATE", 12, true )]
        public DateTime PUSH_DATE
        {
            get{ return this._PUSH_DATE; }
            // The setter stores the DateTime exactly as given, time of day included; nothing in
            // this class cuts the value down to a date.
            set{ if( OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value) ){ this._PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE);} }
        }
        /// <summary>
        /// PUSH_DATE
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";

    }
}
