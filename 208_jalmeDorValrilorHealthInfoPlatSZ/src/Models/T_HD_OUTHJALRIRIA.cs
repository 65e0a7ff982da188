/*
 * Holds one row of thirteen mapped values, positions 0 to 12, on an EntityBase subclass, with the
 * same per-property field, constant and attribute layout as the other entity classes. Each setter
 * hands the name constant, the old value and the new value to OnPropertyChanged. It returns early
 * when that call gives false; otherwise it stores the value and calls SetFieldChanged with the
 * same constant.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;

    /// <summary>
    /// 患者出院信息<br></br>
    /// 创建：自动生成
    /// </summary>
    public class T_HD_OUTHJALRIRIA : SelvaZa.DbCore.Entitys.EntityBase
    {

        /// <summary>
        /// Defaults to 0 because int is not nullable, and the attribute marks it as an identity
        /// primary key.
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
                // A false result leaves both the field and the change mark as they were.
                if(!OnPropertyChanged(CNNewid, _newid,value))return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }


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
        /// A plain string next to HJALRIRIA_ID. Neither setter reads or checks the other.
        /// </summary>
        private string _MEDICAL_NO;
        public const string CNMEDICAL_NO = "MEDICAL_NO";
        
        [SelvaZa.DbCore.Entitys.Entity( "MEDICAL_NO", 2, false)]
        public string MEDICAL_NO
        {
            get {
                return _MEDICAL_NO;
            }
            set {
                if(!OnPropertyChanged(CNMEDICAL_NO, _MEDICAL_NO,value))return;
                _MEDICAL_NO = value;
                SetFieldChanged(CNMEDICAL_NO);
            }
        }


        /// <summary>
        /// Same name and position 3 as in T_HD_MIDDLE.
        /// </summary>
        private string _PATIENT_NK;
        public const string CNPATIENT_NK = "PATIENT_NK";
        
        [SelvaZa.DbCore.Entitys.Entity( "PATIENT_NK", 3, false)]
        public string PATIENT_NK
        {
            get {
                return _PATIENT_NK;
            }
            set {
                if(!OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK,value))return;
                _PATIENT_NK = value;
                SetFieldChanged(CNPATIENT_NK);
            }
        }


        /// <summary>
        /// Nullable, so null means no date was stored. The DateTime type keeps any time of day the
        /// caller assigns.
        /// </summary>
        private DateTime? _DISCHARGE_DATE;
        public const string CNDISCHARGE_DATE = "DISCHARGE_DATE";
        
        [SelvaZa.DbCore.Entitys.Entity( "DISCHARGE_DATE", 4, false)]
        public DateTime? DISCHARGE_DATE
        {
            get {
                return _DISCHARGE_DATE;
            }
            set {
                if(!OnPropertyChanged(CNDISCHARGE_DATE, _DISCHARGE_DATE,value))return;
                _DISCHARGE_DATE = value;
                SetFieldChanged(CNDISCHARGE_DATE);
            }
        }


        /// <summary>
        /// From here on the columns match the trailing columns of the other two entity classes, at
        /// positions 5 to 12 here.
        /// </summary>
        private DateTime? _CREATE_TIME;
        public const string CNCREATE_TIME = "CREATE_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "CREATE_TIME", 5, false)]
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


        private DateTime? _SJSCSJ;
        public const string CNSJSCSJ = "SJSCSJ";
        
        [SelvaZa.DbCore.Entitys.Entity( "SJSCSJ", 6, false)]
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
        
        [SelvaZa.DbCore.Entitys.Entity( "MJ", 7, false)]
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
        
        [SelvaZa.DbCore.Entitys.Entity( "XGBZ", 8, false)]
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
        
        [SelvaZa.DbCore.Entitys.Entity( "YLYL1", 9, false)]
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
        
        [SelvaZa.DbCore.Entitys.Entity( "YLYL2", 10, false)]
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
        /// Non-nullable and reads DateTime.MinValue before assignment. Its attribute's third
        /// argument is true, as on Newid and PUSH_DATE.
        /// </summary>
        private DateTime _PUSH_TIME;
        public const string CNPUSH_TIME = "PUSH_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "PUSH_TIME", 11, true)]
        public DateTime PUSH_TIME
        {
            get {
                return _PUSH_TIME;
            }
            set {
                if(!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME,value))return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }


        private DateTime _PUSH_DATE;
        public const string CNPUSH_DATE = "PUSH_DATE";
        
        /// <summary>
        /// Position 12 ends the gap-free sequence that starts at 0 on Newid.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "PUSH_DATE", 12, true)]
        public DateTime PUSH_DATE
        {
            get {
                return _PUSH_DATE;
            }
            set {
                if(!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE,value))return;
                _PUSH_DATE = value;
                // Called after the assignment so the getter already returns the new value when the
                // change is marked.
                SetFieldChanged(CNPUSH_DATE);
            }
        }

    }//Class end

}//Namespace end
