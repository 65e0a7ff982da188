/*
 * Defines three row classes on EntityBase: one with equipment, reading and audit columns, one with
 * inspection columns, and one with catheter access columns. Each column is a private field, a
 * public property and a string constant holding the column name. Each property carries an Entity
 * attribute giving that name and a zero-based position. Each setter passes the constant, the old
 * value and the new value to OnPropertyChanged. Only when that call returns true does the setter
 * store the value and then call SetFieldChanged with the same constant. In every class, Newid is
 * the only column marked IsPrimaryKey and IsIdentity.
 */
using System;
using Newtonsoft.Json;
using jalmeDor;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui;

using SelvaZa.DbCore.Entitys;


namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// Holds 22 columns, one per property, at positions 0 to 21 in declaration order with no gaps.
    /// The Entity flag after the position is true only for Newid, PUSH_TIME and PUSH_DATE.
    /// </summary>
    public class T_HD_WM : EntityBase
    {
        /// <summary>
        /// As a plain int this starts at 0, so an object that has just been built reports Newid 0
        /// until something assigns it.
        /// </summary>
        private int _newid;
        /// <summary>
        /// The named arguments IsPrimaryKey and IsIdentity appear only on this column in the class;
        /// every other column passes just a name, a position and the flag.
        /// </summary>
        [Entity( "Newid",0,true,IsPrimaryKey=true, IsIdentity = true)]
        public int Newid { get { return _newid; } set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } } }
        /// <summary>
        /// Holds the same text as the attribute's first argument and the property name. The setter
        /// passes this constant, not a literal, to both OnPropertyChanged and SetFieldChanged.
        /// Keeping all three spellings identical keeps them naming one column.
        /// </summary>
        public const string CNNewid = "Newid";
        private String _HJALRIRIA_ID;
        /// <summary>
        /// Shows the setter pattern that every property below repeats. If OnPropertyChanged returns
        /// false, _HJALRIRIA_ID keeps its old value and SetFieldChanged is skipped. The setter
        /// itself throws nothing, so such an assignment is silently dropped.
        /// </summary>
        [Entity( "HJALRIRIA_ID", 1, false)]
        public String HJALRIRIA_ID { get { return _HJALRIRIA_ID; } set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } } }
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        private String _EQUIPMENT_ID;
        /// <summary>
        /// EQUIPMENT_ID sits at position 2 here but at 3 in T_HD_WM_DISINFECT. Position numbers
        /// belong to each class and are not shared between classes.
        /// </summary>
        [Entity( "EQUIPMENT_ID", 2, false)]
        public String EQUIPMENT_ID { get { return _EQUIPMENT_ID; } set { if (OnPropertyChanged(CNEQUIPMENT_ID, _EQUIPMENT_ID, value)) { _EQUIPMENT_ID = value; SetFieldChanged(CNEQUIPMENT_ID); } } }
        public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
        private String _EQUIPMENT_BRAND;
        [Entity( "EQUIPMENT_BRAND", 3, false)]
        public String EQUIPMENT_BRAND { get { return _EQUIPMENT_BRAND; } set { if (OnPropertyChanged(CNEQUIPMENT_BRAND, _EQUIPMENT_BRAND, value)) { _EQUIPMENT_BRAND = value; SetFieldChanged(CNEQUIPMENT_BRAND); } } }
        public const string CNEQUIPMENT_BRAND = "EQUIPMENT_BRAND";
        private String _EQUIPMENT_MODEL;
        [Entity( "EQUIPMENT_MODEL", 4, false)]
        public String EQUIPMENT_MODEL { get { return _EQUIPMENT_MODEL; } set { if (OnPropertyChanged(CNEQUIPMENT_MODEL, _EQUIPMENT_MODEL, value)) { _EQUIPMENT_MODEL = value; SetFieldChanged(CNEQUIPMENT_MODEL); } } }
        public const string CNEQUIPMENT_MODEL = "EQUIPMENT_MODEL";
        /// <summary>
        /// Nullable, so it starts as null and can tell an unset time apart from a real one. The two
        /// PUSH columns at the end cannot, because they are plain DateTime.
        /// </summary>
        private DateTime? _ENABLE_TIME;
        [Entity( "ENABLE_TIME", 5, false)]
        public DateTime? ENABLE_TIME { get { return _ENABLE_TIME; } set { if (OnPropertyChanged(CNENABLE_TIME, _ENABLE_TIME, value)) { _ENABLE_TIME = value; SetFieldChanged(CNENABLE_TIME); } } }
        public const string CNENABLE_TIME = "ENABLE_TIME";
        /// <summary>
        /// The setter does not compare this with ENABLE_TIME, so a DISCARDED_TIME earlier than
        /// ENABLE_TIME is accepted as given.
        /// </summary>
        private DateTime? _DISCARDED_TIME;
        [Entity( "DISCARDED_TIME", 6, false)]
        public DateTime? DISCARDED_TIME { get { return _DISCARDED_TIME; } set { if (OnPropertyChanged(CNDISCARDED_TIME, _DISCARDED_TIME, value)) { _DISCARDED_TIME = value; SetFieldChanged(CNDISCARDED_TIME); } } }
        public const string CNDISCARDED_TIME = "DISCARDED_TIME";
        private String _EQUIPMENT_TYPE;
        [Entity( "EQUIPMENT_TYPE", 7, false)]
        public String EQUIPMENT_TYPE { get { return _EQUIPMENT_TYPE; } set { if (OnPropertyChanged(CNEQUIPMENT_TYPE, _EQUIPMENT_TYPE, value)) { _EQUIPMENT_TYPE = value; SetFieldChanged(CNEQUIPMENT_TYPE); } } }
        public const string CNEQUIPMENT_TYPE = "EQUIPMENT_TYPE";
        /// <summary>
        /// The reading is kept as text, so the setter does no numeric parsing or range check. Both
        /// "36.5" and "n/a" reach OnPropertyChanged unchanged.
        /// </summary>
        private string _TEMPERATURE;
        [Entity( "TEMPERATURE", 8, false)]
        public string TEMPERATURE { get { return _TEMPERATURE; } set { if (OnPropertyChanged(CNTEMPERATURE, _TEMPERATURE, value)) { _TEMPERATURE = value; SetFieldChanged(CNTEMPERATURE); } } }
        public const string CNTEMPERATURE = "TEMPERATURE";
        private string _HUMIDITY;
        [Entity( "HUMIDITY", 9, false)]
        public string HUMIDITY { get { return _HUMIDITY; } set { if (OnPropertyChanged(CNHUMIDITY, _HUMIDITY, value)) { _HUMIDITY = value; SetFieldChanged(CNHUMIDITY); } } }
        public const string CNHUMIDITY = "HUMIDITY";
        /// <summary>
        /// Also text, with its unit in the separate PRESSURE_UNIT column at position 11. Each of
        /// the two setters runs on its own and neither looks at the other value.
        /// </summary>
        private string _PRESSURE;
        [Entity( "PRESSURE", 10, false)]
        public string PRESSURE { get { return _PRESSURE; } set { if (OnPropertyChanged(CNPRESSURE, _PRESSURE, value)) { _PRESSURE = value; SetFieldChanged(CNPRESSURE); } } }
        public const string CNPRESSURE = "PRESSURE";
        private String _PRESSURE_UNIT;
        [Entity( "PRESSURE_UNIT", 11, false)]
        public String PRESSURE_UNIT { get { return _PRESSURE_UNIT; } set { if (OnPropertyChanged(CNPRESSURE_UNIT, _PRESSURE_UNIT, value)) { _PRESSURE_UNIT = value; SetFieldChanged(CNPRESSURE_UNIT); } } }
        public const string CNPRESSURE_UNIT = "PRESSURE_UNIT";
        /// <summary>
        /// Stored as a string next to the text readings. No code in this class compares any reading
        /// against it.
        /// </summary>
        private string _QUALITY_STANDARD;
        [Entity( "QUALITY_STANDARD", 12, false)]
        public string QUALITY_STANDARD { get { return _QUALITY_STANDARD; } set { if (OnPropertyChanged(CNQUALITY_STANDARD, _QUALITY_STANDARD, value)) { _QUALITY_STANDARD = value; SetFieldChanged(CNQUALITY_STANDARD); } } }
        public const string CNQUALITY_STANDARD = "QUALITY_STANDARD";
        /// <summary>
        /// CREATE_TIME and UPDATE_TIME are two independent nullable columns. Neither setter fills
        /// or checks the other, so UPDATE_TIME may stay null after CREATE_TIME is set.
        /// </summary>
        private DateTime? _CREATE_TIME;
        [Entity( "CREATE_TIME", 13, false)]
        public DateTime? CREATE_TIME { get { return _CREATE_TIME; } set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } } }
        public const string CNCREATE_TIME = "CREATE_TIME";
        private DateTime? _UPDATE_TIME;
        [Entity( "UPDATE_TIME", 14, false)]
        public DateTime? UPDATE_TIME { get { return _UPDATE_TIME; } set { if (OnPropertyChanged(CNUPDATE_TIME, _UPDATE_TIME, value)) { _UPDATE_TIME = value; SetFieldChanged(CNUPDATE_TIME); } } }
        public const string CNUPDATE_TIME = "UPDATE_TIME";
        /// <summary>
        /// Another nullable DateTime column at position 15. Its handling does not differ from
        /// CREATE_TIME.
        /// </summary>
        private DateTime? _SJSCSJ;
        [Entity( "SJSCSJ", 15, false)]
        public DateTime? SJSCSJ { get { return _SJSCSJ; } set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } } }
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// Plain string column at position 16. It comes before XGBZ here, while T_HD_WM_DISINFECT
        /// reverses the two.
        /// </summary>
        private String _MJ;
        [Entity( "MJ", 16, false)]
        public String MJ { get { return _MJ; } set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } } }
        public const string CNMJ = "MJ";
        private String _XGBZ;
        [Entity( "XGBZ", 17, false)]
        public String XGBZ { get { return _XGBZ; } set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } } }
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// YLYL1 and YLYL2 are handled the same way, at positions 18 and 19.
        /// </summary>
        private String _YLYL1;
        [Entity( "YLYL1", 18, false)]
        public String YLYL1 { get { return _YLYL1; } set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } } }
        public const string CNYLYL1 = "YLYL1";
        private String _YLYL2;
        [Entity( "YLYL2", 19, false)]
        public String YLYL2 { get { return _YLYL2; } set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } } }
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// Non-nullable, so it starts at default(DateTime) rather than null, and a freshly built
        /// object already holds that value. Its flag is true, as for Newid.
        /// </summary>
        private DateTime _PUSH_TIME;
        [Entity( "PUSH_TIME", 20, true)]
        public DateTime PUSH_TIME { get { return _PUSH_TIME; } set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } } }
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// Kept apart from PUSH_TIME, and this class never derives one from the other, so each has
        /// to be set on its own.
        /// </summary>
        private DateTime _PUSH_DATE;
        [Entity( "PUSH_DATE", 21, true)]
        public DateTime PUSH_DATE { get { return _PUSH_DATE; } set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } } }
        public const string CNPUSH_DATE = "PUSH_DATE";

    }
    // 血液净化消毒记录检测报告
    public class T_HD_WM_DISINFECT : EntityBase
    {
        /// <summary>
        /// Uses the same property pattern as T_HD_WM, with positions from 0 to 15. SN takes
        /// position 1, so HJALRIRIA_ID and EQUIPMENT_ID each sit one place later than in the
        /// equipment record.
        /// </summary>
        private int _newid;
        /// <summary>
        /// This class holds 16 columns, one per property. Only Newid, PUSH_TIME and PUSH_DATE set
        /// the third Entity argument to true, as in T_HD_WM.
        /// </summary>
        [Entity( "Newid",0,true,IsPrimaryKey=true, IsIdentity = true)]
        public int Newid { get { return _newid; } set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } } }
        public const string CNNewid = "Newid";
        private String _SN;
        /// <summary>
        /// The attribute at position 1 is what moves every later column one step along.
        /// </summary>
        [Entity( "SN", 1, false)]
        public String SN { get { return _SN; } set { if (OnPropertyChanged(CNSN, _SN, value)) { _SN = value; SetFieldChanged(CNSN); } } }
        public const string CNSN = "SN";
        private String _HJALRIRIA_ID;
        [Entity( "HJALRIRIA_ID", 2, false)]
        public String HJALRIRIA_ID { get { return _HJALRIRIA_ID; } set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } } }
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        private String _EQUIPMENT_ID;
        [Entity( "EQUIPMENT_ID", 3, false)]
        public String EQUIPMENT_ID { get { return _EQUIPMENT_ID; } set { if (OnPropertyChanged(CNEQUIPMENT_ID, _EQUIPMENT_ID, value)) { _EQUIPMENT_ID = value; SetFieldChanged(CNEQUIPMENT_ID); } } }
        public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
        private DateTime? _INSPECTION_TIME;
        /// <summary>
        /// Nullable, so an inspection record can exist with no time set. Nothing here fills it in.
        /// </summary>
        [Entity( "INSPECTION_TIME", 4, false)]
        public DateTime? INSPECTION_TIME { get { return _INSPECTION_TIME; } set { if (OnPropertyChanged(CNINSPECTION_TIME, _INSPECTION_TIME, value)) { _INSPECTION_TIME = value; SetFieldChanged(CNINSPECTION_TIME); } } }
        public const string CNINSPECTION_TIME = "INSPECTION_TIME";
        private String _IS_QUALIFIED;
        /// <summary>
        /// Typed as String rather than bool, so the setter accepts any text. The class defines no
        /// fixed set of values.
        /// </summary>
        [Entity( "IS_QUALIFIED", 5, false)]
        public String IS_QUALIFIED { get { return _IS_QUALIFIED; } set { if (OnPropertyChanged(CNIS_QUALIFIED, _IS_QUALIFIED, value)) { _IS_QUALIFIED = value; SetFieldChanged(CNIS_QUALIFIED); } } }
        public const string CNIS_QUALIFIED = "IS_QUALIFIED";
        private int? _CASE_ORDER;
        /// <summary>
        /// Nullable int starting at null, with no range or uniqueness check in the setter. Negative
        /// or repeated orders pass through unchanged.
        /// </summary>
        [Entity( "CASE_ORDER", 6, false)]
        public int? CASE_ORDER { get { return _CASE_ORDER; } set { if (OnPropertyChanged(CNCASE_ORDER, _CASE_ORDER, value)) { _CASE_ORDER = value; SetFieldChanged(CNCASE_ORDER); } } }
        public const string CNCASE_ORDER = "CASE_ORDER";

        private string _UPLOAD_FILE;
        /// <summary>
        /// Holds only a string; this class neither opens nor reads anything through it.
        /// </summary>
        [Entity("UPLOAD_FILE", 7, false)]
        public string UPLOAD_FILE { get { return _UPLOAD_FILE; } set { if (OnPropertyChanged(CNUPLOAD_FILE, _UPLOAD_FILE, value)) { _UPLOAD_FILE = value; SetFieldChanged(CNUPLOAD_FILE); } } }
        public const string CNUPLOAD_FILE = "UPLOAD_FILE";
        private DateTime? _CREATE_TIME;
        /// <summary>
        /// Of the two time columns CREATE_TIME and UPDATE_TIME in T_HD_WM, only CREATE_TIME appears
        /// here, at position 8.
        /// </summary>
        [Entity( "CREATE_TIME", 8, false)]
        public DateTime? CREATE_TIME { get { return _CREATE_TIME; } set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } } }
        public const string CNCREATE_TIME = "CREATE_TIME";
        private DateTime? _SJSCSJ;
        [Entity( "SJSCSJ", 9, false)]
        public DateTime? SJSCSJ { get { return _SJSCSJ; } set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } } }
        public const string CNSJSCSJ = "SJSCSJ";
        private String _XGBZ;
        /// <summary>
        /// XGBZ at 10 comes before MJ at 11, the reverse of their order in T_HD_WM. Code that walks
        /// columns by position should not assume a layout shared across classes.
        /// </summary>
        [Entity( "XGBZ", 10, false)]
        public String XGBZ { get { return _XGBZ; } set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } } }
        public const string CNXGBZ = "XGBZ";
        private String _MJ;
        [Entity( "MJ", 11, false)]
        public String MJ { get { return _MJ; } set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } } }
        public const string CNMJ = "MJ";
        private String _YLYL1;
        /// <summary>
        /// YLYL1 and YLYL2 repeat the T_HD_WM pair at positions 12 and 13.
        /// </summary>
        [Entity( "YLYL1", 12, false)]
        public String YLYL1 { get { return _YLYL1; } set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } } }
        public const string CNYLYL1 = "YLYL1";
        private String _YLYL2;
        [Entity( "YLYL2", 13, false)]
        public String YLYL2 { get { return _YLYL2; } set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } } }
        public const string CNYLYL2 = "YLYL2";
        private DateTime _PUSH_TIME;
        /// <summary>
        /// Same non-nullable PUSH column as in T_HD_WM, but at position 14 instead of 20.
        /// </summary>
        [Entity( "PUSH_TIME", 14, true)]
        public DateTime PUSH_TIME { get { return _PUSH_TIME; } set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } } }
        public const string CNPUSH_TIME = "PUSH_TIME";
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Last column of the class at position 15. It also starts at default(DateTime) until set.
        /// </summary>
        [Entity( "PUSH_DATE", 15, true)]
        public DateTime PUSH_DATE { get { return _PUSH_DATE; } set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } } }
        public const string CNPUSH_DATE = "PUSH_DATE";
    }

    // 透析导管信息
    public class T_PD_ACCESS : EntityBase
    {
        /// <summary>
        /// This class holds 12 columns at positions 0 to 11. It has none of the CREATE_TIME,
        /// SJSCSJ, MJ, XGBZ or YLYL columns the other two classes carry, but it ends with the same
        /// PUSH_TIME and PUSH_DATE pair.
        /// </summary>
        private int _newid;
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid { get { return _newid; } set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } } }
        public const string CNNewid = "Newid";
        private String _ACCESS_ID;
        /// <summary>
        /// A string column distinct from Newid. Only Newid is marked as the primary key, so
        /// duplicate ACCESS_ID values are not rejected by anything in this class.
        /// </summary>
        [Entity("ACCESS_ID", 1, false)]
        public String ACCESS_ID { get { return _ACCESS_ID; } set { if (OnPropertyChanged(CNACCESS_ID, _ACCESS_ID, value)) { _ACCESS_ID = value; SetFieldChanged(CNACCESS_ID); } } }
        public const string CNACCESS_ID = "ACCESS_ID";
        private String _HJALRIRIA_ID;
        [Entity("HJALRIRIA_ID", 2, false)]
        public String HJALRIRIA_ID { get { return _HJALRIRIA_ID; } set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } } }
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        private String _PATIENT_NK;
        /// <summary>
        /// Plain string column at position 3 with the usual setter; no format is checked.
        /// </summary>
        [Entity("PATIENT_NK", 3, false)]
        public String PATIENT_NK { get { return _PATIENT_NK; } set { if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) { _PATIENT_NK = value; SetFieldChanged(CNPATIENT_NK); } } }
        public const string CNPATIENT_NK = "PATIENT_NK";
        private DateTime? _LOCATE_DATE;
        /// <summary>
        /// Nullable, starting at null. The setter accepts any time, past or future.
        /// </summary>
        [Entity("LOCATE_DATE", 4, false)]
        public DateTime? LOCATE_DATE { get { return _LOCATE_DATE; } set { if (OnPropertyChanged(CNLOCATE_DATE, _LOCATE_DATE, value)) { _LOCATE_DATE = value; SetFieldChanged(CNLOCATE_DATE); } } }
        public const string CNLOCATE_DATE = "LOCATE_DATE";
        private String _CATHETER_TYPE;
        /// <summary>
        /// CATHETER_TYPE and TAIL_CATHETER_TYPE are separate free-text columns. Neither setter
        /// constrains the other.
        /// </summary>
        [Entity("CATHETER_TYPE", 5, false)]
        public String CATHETER_TYPE { get { return _CATHETER_TYPE; } set { if (OnPropertyChanged(CNCATHETER_TYPE, _CATHETER_TYPE, value)) { _CATHETER_TYPE = value; SetFieldChanged(CNCATHETER_TYPE); } } }
        public const string CNCATHETER_TYPE = "CATHETER_TYPE";
        private String _TAIL_CATHETER_TYPE;
        [Entity("TAIL_CATHETER_TYPE", 6, false)]
        public String TAIL_CATHETER_TYPE { get { return _TAIL_CATHETER_TYPE; } set { if (OnPropertyChanged(CNTAIL_CATHETER_TYPE, _TAIL_CATHETER_TYPE, value)) { _TAIL_CATHETER_TYPE = value; SetFieldChanged(CNTAIL_CATHETER_TYPE); } } }
        public const string CNTAIL_CATHETER_TYPE = "TAIL_CATHETER_TYPE";
        private String _OPERTAION_TYPE;
        /// <summary>
        /// The constant, the attribute and the property all use this exact spelling. A rename has
        /// to change all three together to keep them naming the same column.
        /// </summary>
        [Entity("OPERTAION_TYPE", 7, false)]
        public String OPERTAION_TYPE { get { return _OPERTAION_TYPE; } set { if (OnPropertyChanged(CNOPERTAION_TYPE, _OPERTAION_TYPE, value)) { _OPERTAION_TYPE = value; SetFieldChanged(CNOPERTAION_TYPE); } } }
        public const string CNOPERTAION_TYPE = "OPERTAION_TYPE";
        private String _OPERTAION_METHOD;
        [Entity("OPERTAION_METHOD", 8, false)]
        public String OPERTAION_METHOD { get { return _OPERTAION_METHOD; } set { if (OnPropertyChanged(CNOPERTAION_METHOD, _OPERTAION_METHOD, value)) { _OPERTAION_METHOD = value; SetFieldChanged(CNOPERTAION_METHOD); } } }
        public const string CNOPERTAION_METHOD = "OPERTAION_METHOD";
        private String _ACESS_CHANGED;
        /// <summary>
        /// Typed as String, not bool, so any text is stored. Nothing here sets it when other
        /// columns change.
        /// </summary>
        [Entity("ACESS_CHANGED", 9, false)]
        public String ACESS_CHANGED { get { return _ACESS_CHANGED; } set { if (OnPropertyChanged(CNACESS_CHANGED, _ACESS_CHANGED, value)) { _ACESS_CHANGED = value; SetFieldChanged(CNACESS_CHANGED); } } }
        public const string CNACESS_CHANGED = "ACESS_CHANGED";
        private DateTime _PUSH_TIME;
        /// <summary>
        /// The flag is true, as for Newid and PUSH_DATE in this class. It sits at position 10 here,
        /// against 20 and 14 in the other two classes.
        /// </summary>
        [Entity("PUSH_TIME", 10, true)]
        public DateTime PUSH_TIME { get { return _PUSH_TIME; } set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } } }
        public const string CNPUSH_TIME = "PUSH_TIME";
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Final column of T_PD_ACCESS at position 11. Like PUSH_TIME, it starts at
        /// default(DateTime).
        /// </summary>
        [Entity("PUSH_DATE", 11, true)]
        public DateTime PUSH_DATE { get { return _PUSH_DATE; } set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } } }
        public const string CNPUSH_DATE = "PUSH_DATE";
    }
}
