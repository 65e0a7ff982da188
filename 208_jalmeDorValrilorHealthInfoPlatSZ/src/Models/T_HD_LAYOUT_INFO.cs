/*
 * Maps one row of a partition detail table to an object with one property per column, built like
 * the partition class. Each property carries an Entity attribute with the column name, a running
 * number from 0 to 11 in declaration order, and a boolean flag; Newid is the primary key and
 * identity column. Every setter hands its CN constant, the old value and the new value to
 * OnPropertyChanged from EntityBase. It stores the value and calls SetFieldChanged only if that
 * call returns true.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 科室分区明细
    /// </summary>
    public class T_HD_LAYOUT_INFO : EntityBase
    {
        /// <summary>
        /// Reads 0 until assigned, like any int field.
        /// </summary>
        private int _newid;
        /// <summary>
        /// 自增ID
        /// </summary>
        [ Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true )]
        public int Newid
        {
            get{ return this._newid; }
            // The old value is passed before assignment and SetFieldChanged follows the store. A
            // false result from OnPropertyChanged leaves both the field and the change record as
            // they were.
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
        /// <summary>
        /// CONTAMINATED_AREA is a plain string; the class restricts it to no list of values.
        /// </summary>
        private string _CONTAMINATED_AREA;
        /// <summary>
        /// 环境区域
        /// </summary>
        [ Entity("CONTAMINATED_AREA", 2, false )]
        public string CONTAMINATED_AREA
        {
            get{ return this._CONTAMINATED_AREA; }
            set{ if( OnPropertyChanged(CNCONTAMINATED_AREA, this._CONTAMINATED_AREA, value) ){ this._CONTAMINATED_AREA = value; SetFieldChanged(CNCONTAMINATED_AREA);} }
        }
        /// <summary>
        /// CONTAMINATED_AREA
        /// </summary>
        public const string CNCONTAMINATED_AREA = "CONTAMINATED_AREA";
        /// <summary>
        /// The column names are shared with the partition class, but the numbers are not:
        /// FUNCTION_AREA is 3 here against 4 there, and XGBZ is 7 here against 5 there. Each class
        /// numbers its own columns in its own declaration order.
        /// </summary>
        private string _FUNCTION_AREA;
        /// <summary>
        /// 区域功能
        /// </summary>
        [ Entity("FUNCTION_AREA", 3, false )]
        public string FUNCTION_AREA
        {
            get{ return this._FUNCTION_AREA; }
            set{ if( OnPropertyChanged(CNFUNCTION_AREA, this._FUNCTION_AREA, value) ){ this._FUNCTION_AREA = value; SetFieldChanged(CNFUNCTION_AREA);} }
        }
        /// <summary>
        /// FUNCTION_AREA
        /// </summary>
        public const string CNFUNCTION_AREA = "FUNCTION_AREA";
        /// <summary>
        /// Nullable, so a row can lack a creation time; the same holds for SJSCSJ below.
        /// </summary>
        private Nullable<System.DateTime> _CREATE_TIME;
        /// <summary>
        /// 创建时间
        /// </summary>
        [ Entity("CREATE_TIME", 4, false )]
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
        [ Entity("SJSCSJ", 5, false )]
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
        /// MJ, XGBZ, YLYL1 and YLYL2 are free strings with no format or length check in the
        /// setters.
        /// </summary>
        private string _MJ;
        /// <summary>
        /// 密级
        /// </summary>
        [ Entity("MJ", 6, false )]
        public string MJ
        {
            get{ return this._MJ; }
            set{ if( OnPropertyChanged(CNMJ, this._MJ, value) ){ this._MJ = value; SetFieldChanged(CNMJ);} }
        }
        /// <summary>
        /// MJ
        /// </summary>
        public const string CNMJ = "MJ";
        private string _XGBZ;
        /// <summary>
        /// 相关标志
        /// </summary>
        [ Entity("XGBZ", 7, false )]
        public string XGBZ
        {
            get{ return this._XGBZ; }
            set{ if( OnPropertyChanged(CNXGBZ, this._XGBZ, value) ){ this._XGBZ = value; SetFieldChanged(CNXGBZ);} }
        }
        /// <summary>
        /// XGBZ
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        private string _YLYL1;
        /// <summary>
        /// 预留域1
        /// </summary>
        [ Entity("YLYL1", 8, false )]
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
        [ Entity("YLYL2", 9, false )]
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
        /// Non-nullable with a true Entity flag, like Newid and PUSH_DATE. An unassigned instance
        /// holds DateTime.MinValue here, never null.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// 推送时间
        /// </summary>
        [ Entity("PUSH_TIME", 10, true )]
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
        [ Entity("PUSH_DATE", 11, true )]
        public DateTime PUSH_DATE
        {
            get{ return this._PUSH_DATE; }
            // The value is stored as passed, with its time of day; this setter does not truncate
            // it to the date.
            set{ if( OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value) ){ this._PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE);} }
        }
        /// <summary>
        /// PUSH_DATE
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";

    }
}
