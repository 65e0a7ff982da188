/*
 * Holds one row of eighteen mapped values, positions 0 to 17, on an EntityBase subclass. It uses
 * the same private field, name constant and Entity attribute layout for each property as the other
 * entity classes. Each setter hands the constant with the old and new value to OnPropertyChanged
 * and returns early on false; otherwise it assigns and then calls SetFieldChanged. Unlike the
 * other two classes it has UPDATE_TIME and no PATIENT_NK, and it shares their trailing columns
 * from CREATE_TIME to PUSH_DATE.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;

    /// <summary>
    /// 其他透析设备基础数据<br></br>
    /// 创建：自动生成
    /// </summary>
    public class T_HD_OTHER_MACHINE : SelvaZa.DbCore.Entitys.EntityBase
    {

        /// <summary>
        /// An int with default 0. The attribute marks it as an identity primary key, and its third
        /// argument is true here as on PUSH_TIME and PUSH_DATE.
        /// </summary>
        private int _newid;
        public const string CNNewid = "Newid";
        
        [SelvaZa.DbCore.Entitys.Entity( "Newid", 0, true, IsPrimaryKey =true,IsIdentity =true)]
        public int Newid
        {
            get {
                return _newid;
            }
            set {
                // When this returns false, neither the field nor the change mark is touched, so a
                // rejected key assignment leaves the previous key in place.
                if(!OnPropertyChanged(CNNewid, _newid,value))return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }


        /// <summary>
        /// Sits at position 1 here, while T_HD_MIDDLE places the same column at position 2.
        /// </summary>
        private string _HJALRIRIA_ID;
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        
        [SelvaZa.DbCore.Entitys.Entity( "HJALRIRIA_ID", 1, false)]
        public string HJALRIRIA_ID
        {
            get {
                return _HJALRIRIA_ID;
            }
            set {
                if(!OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID,value))return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }


        /// <summary>
        /// A plain string. Nothing in this class checks it for uniqueness; the declared key is
        /// Newid.
        /// </summary>
        private string _EQUIPMENT_ID;
        public const string CNEQUIPMENT_ID = "EQUIPMENT_ID";
        
        [SelvaZa.DbCore.Entitys.Entity( "EQUIPMENT_ID", 2, false)]
        public string EQUIPMENT_ID
        {
            get {
                return _EQUIPMENT_ID;
            }
            set {
                if(!OnPropertyChanged(CNEQUIPMENT_ID, _EQUIPMENT_ID,value))return;
                _EQUIPMENT_ID = value;
                SetFieldChanged(CNEQUIPMENT_ID);
            }
        }


        private string _EQUIPMENT_BRAND;
        public const string CNEQUIPMENT_BRAND = "EQUIPMENT_BRAND";
        
        [SelvaZa.DbCore.Entitys.Entity( "EQUIPMENT_BRAND", 3, false)]
        public string EQUIPMENT_BRAND
        {
            get {
                return _EQUIPMENT_BRAND;
            }
            set {
                if(!OnPropertyChanged(CNEQUIPMENT_BRAND, _EQUIPMENT_BRAND,value))return;
                _EQUIPMENT_BRAND = value;
                SetFieldChanged(CNEQUIPMENT_BRAND);
            }
        }


        /// <summary>
        /// EQUIPMENT_BRAND and EQUIPMENT_MODEL are independent strings, and nothing here requires a
        /// model to have a brand.
        /// </summary>
        private string _EQUIPMENT_MODEL;
        public const string CNEQUIPMENT_MODEL = "EQUIPMENT_MODEL";
        
        [SelvaZa.DbCore.Entitys.Entity( "EQUIPMENT_MODEL", 4, false)]
        public string EQUIPMENT_MODEL
        {
            get {
                return _EQUIPMENT_MODEL;
            }
            set {
                if(!OnPropertyChanged(CNEQUIPMENT_MODEL, _EQUIPMENT_MODEL,value))return;
                _EQUIPMENT_MODEL = value;
                SetFieldChanged(CNEQUIPMENT_MODEL);
            }
        }


        /// <summary>
        /// ENABLE_TIME and DISCARDED_TIME are independent nullable times. Nothing here checks that
        /// DISCARDED_TIME falls after ENABLE_TIME, so either order, or null for either, is
        /// accepted.
        /// </summary>
        private DateTime? _ENABLE_TIME;
        public const string CNENABLE_TIME = "ENABLE_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "ENABLE_TIME", 5, false)]
        public DateTime? ENABLE_TIME
        {
            get {
                return _ENABLE_TIME;
            }
            set {
                if(!OnPropertyChanged(CNENABLE_TIME, _ENABLE_TIME,value))return;
                _ENABLE_TIME = value;
                SetFieldChanged(CNENABLE_TIME);
            }
        }


        private DateTime? _DISCARDED_TIME;
        public const string CNDISCARDED_TIME = "DISCARDED_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "DISCARDED_TIME", 6, false)]
        public DateTime? DISCARDED_TIME
        {
            get {
                return _DISCARDED_TIME;
            }
            set {
                if(!OnPropertyChanged(CNDISCARDED_TIME, _DISCARDED_TIME,value))return;
                _DISCARDED_TIME = value;
                SetFieldChanged(CNDISCARDED_TIME);
            }
        }


        /// <summary>
        /// Free text with no list of allowed values in this class, so any string, including null,
        /// is stored.
        /// </summary>
        private string _STATUS;
        public const string CNSTATUS = "STATUS";
        
        [SelvaZa.DbCore.Entitys.Entity( "STATUS", 7, false)]
        public string STATUS
        {
            get {
                return _STATUS;
            }
            set {
                if(!OnPropertyChanged(CNSTATUS, _STATUS,value))return;
                _STATUS = value;
                SetFieldChanged(CNSTATUS);
            }
        }


        /// <summary>
        /// Also free text; the class neither derives it from other fields nor checks it against
        /// them.
        /// </summary>
        private string _EQUIPMENT_TYPE;
        public const string CNEQUIPMENT_TYPE = "EQUIPMENT_TYPE";
        
        [SelvaZa.DbCore.Entitys.Entity( "EQUIPMENT_TYPE", 8, false)]
        public string EQUIPMENT_TYPE
        {
            get {
                return _EQUIPMENT_TYPE;
            }
            set {
                if(!OnPropertyChanged(CNEQUIPMENT_TYPE, _EQUIPMENT_TYPE,value))return;
                _EQUIPMENT_TYPE = value;
                SetFieldChanged(CNEQUIPMENT_TYPE);
            }
        }


        private DateTime? _CREATE_TIME;
        public const string CNCREATE_TIME = "CREATE_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "CREATE_TIME", 9, false)]
        public DateTime? CREATE_TIME
        {
            get {
                return _CREATE_TIME;
            }
            set {
                if(!OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME,value))return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }


        /// <summary>
        /// Exists only in this class of the three. Setting other properties does not touch it, so
        /// it changes only when assigned directly.
        /// </summary>
        private DateTime? _UPDATE_TIME;
        public const string CNUPDATE_TIME = "UPDATE_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "UPDATE_TIME", 10, false)]
        public DateTime? UPDATE_TIME
        {
            get {
                return _UPDATE_TIME;
            }
            set {
                if(!OnPropertyChanged(CNUPDATE_TIME, _UPDATE_TIME,value))return;
                _UPDATE_TIME = value;
                SetFieldChanged(CNUPDATE_TIME);
            }
        }


        /// <summary>
        /// Same name and nullable type as in the sibling classes, at position 11 here.
        /// </summary>
        private DateTime? _SJSCSJ;
        public const string CNSJSCSJ = "SJSCSJ";
        
        [SelvaZa.DbCore.Entitys.Entity( "SJSCSJ", 11, false)]
        public DateTime? SJSCSJ
        {
            get {
                return _SJSCSJ;
            }
            set {
                if(!OnPropertyChanged(CNSJSCSJ, _SJSCSJ,value))return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }


        private string _MJ;
        public const string CNMJ = "MJ";
        
        [SelvaZa.DbCore.Entitys.Entity( "MJ", 12, false)]
        public string MJ
        {
            get {
                return _MJ;
            }
            set {
                if(!OnPropertyChanged(CNMJ, _MJ,value))return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }


        private string _XGBZ;
        public const string CNXGBZ = "XGBZ";
        
        [SelvaZa.DbCore.Entitys.Entity( "XGBZ", 13, false)]
        public string XGBZ
        {
            get {
                return _XGBZ;
            }
            set {
                if(!OnPropertyChanged(CNXGBZ, _XGBZ,value))return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }


        private string _YLYL1;
        public const string CNYLYL1 = "YLYL1";
        
        [SelvaZa.DbCore.Entitys.Entity( "YLYL1", 14, false)]
        public string YLYL1
        {
            get {
                return _YLYL1;
            }
            set {
                if(!OnPropertyChanged(CNYLYL1, _YLYL1,value))return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }


        private string _YLYL2;
        public const string CNYLYL2 = "YLYL2";
        
        [SelvaZa.DbCore.Entitys.Entity( "YLYL2", 15, false)]
        public string YLYL2
        {
            get {
                return _YLYL2;
            }
            set {
                if(!OnPropertyChanged(CNYLYL2, _YLYL2,value))return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }


        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until assigned. The attribute's third
        /// argument is true.
        /// </summary>
        private DateTime _PUSH_TIME;
        public const string CNPUSH_TIME = "PUSH_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "PUSH_TIME", 16, true)]
        public DateTime PUSH_TIME
        {
            get {
                return _PUSH_TIME;
            }
            set {
                if(!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME,value))return;
                _PUSH_TIME = value;
                // Runs only after the new value is stored, matching the order used in every other
                // setter.
                SetFieldChanged(CNPUSH_TIME);
            }
        }


        private DateTime _PUSH_DATE;
        public const string CNPUSH_DATE = "PUSH_DATE";
        
        /// <summary>
        /// The last position, 17. A column appended after it would take 18 to keep the sequence
        /// gap-free.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "PUSH_DATE", 17, true)]
        public DateTime PUSH_DATE
        {
            get {
                return _PUSH_DATE;
            }
            set {
                if(!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE,value))return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }

    }//Class end

}//Namespace end
