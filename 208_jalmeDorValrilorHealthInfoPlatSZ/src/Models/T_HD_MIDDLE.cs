/*
 * Holds one row of twenty-nine mapped values as properties on an EntityBase subclass. Each
 * property has a private backing field, a public name constant and an Entity attribute, and the
 * attribute carries the same name text and a position numbered 0 to 28 in declaration order. Every
 * setter follows the same path: it passes the constant, the old value and the new value to
 * OnPropertyChanged, and returns untouched when that call gives false. Otherwise it stores the
 * value and then calls SetFieldChanged with the same constant. No property reads or depends on
 * another, so callers may set them in any order.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;

    /// <summary>
    /// 接收到的数据实体对象<br></br>
    /// 创建：自动生成
    /// </summary>
    public class T_HD_MIDDLE : SelvaZa.DbCore.Entitys.EntityBase
    {

        /// <summary>
        /// Starts at 0 because int is not nullable, so a fresh instance reports key 0 until
        /// something assigns it.
        /// </summary>
        private int _newid;
        /// <summary>
        /// Holds the same text as the attribute's first argument and the property name, and the
        /// setter uses it for both base calls. Renaming the property means changing all three
        /// together, or the name passed to OnPropertyChanged and SetFieldChanged stops matching the
        /// attribute.
        /// </summary>
        public const string CNNewid = "Newid";
        
        /// <summary>
        /// The attribute marks this as an identity primary key. The third positional argument is
        /// true here and on PUSH_TIME and PUSH_DATE only, which are the three non-nullable value
        /// types in the class; every other column passes false.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "Newid", 0, true, IsPrimaryKey =true,IsIdentity =true)]
        public int Newid
        {
            get {
                return _newid;
            }
            set {
                // A false result vetoes the write: the field keeps its old value and no change
                // mark is recorded. For example, if the field holds 0 and the call returns false
                // for 5, Newid still reads 0 afterwards.
                if(!OnPropertyChanged(CNNewid, _newid,value))return;
                _newid = value;
                // Runs after the assignment, so by the time SetFieldChanged executes, the getter
                // already returns the new value.
                SetFieldChanged(CNNewid);
            }
        }


        /// <summary>
        /// A reference type, so both null and the empty string can be stored, and the two are
        /// different values as far as C# equality goes.
        /// </summary>
        private string _SN;
        public const string CNSN = "SN";
        
        /// <summary>
        /// Position 1 follows the key. Positions here run without gaps from 0 to 28, so a new
        /// column appended at the end keeps that sequence only if it takes 29.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "SN", 1, false)]
        public string SN
        {
            get {
                return _SN;
            }
            set {
                if(!OnPropertyChanged(CNSN, _SN,value))return;
                _SN = value;
                SetFieldChanged(CNSN);
            }
        }


        /// <summary>
        /// The same name text appears in all three entity classes of this folder, at position 2
        /// here and position 1 in the other two.
        /// </summary>
        private string _HJALRIRIA_ID;
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        
        [SelvaZa.DbCore.Entitys.Entity( "HJALRIRIA_ID", 2, false)]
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
        /// Also present in T_HD_OUTHJALRIRIA, where it has the same position 3 as here.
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
        /// Stored as plain text, so this class enforces no format or length on it.
        /// </summary>
        private string _DIALYSIS_ID;
        public const string CNDIALYSIS_ID = "DIALYSIS_ID";
        
        [SelvaZa.DbCore.Entitys.Entity( "DIALYSIS_ID", 4, false)]
        public string DIALYSIS_ID
        {
            get {
                return _DIALYSIS_ID;
            }
            set {
                if(!OnPropertyChanged(CNDIALYSIS_ID, _DIALYSIS_ID,value))return;
                _DIALYSIS_ID = value;
                SetFieldChanged(CNDIALYSIS_ID);
            }
        }


        /// <summary>
        /// Nullable, so null stands for an unset time. PUSH_TIME and PUSH_DATE, by contrast, can
        /// never be null and read DateTime.MinValue before assignment.
        /// </summary>
        private DateTime? _MONITOR_TIME;
        public const string CNMONITOR_TIME = "MONITOR_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "MONITOR_TIME", 5, false)]
        public DateTime? MONITOR_TIME
        {
            get {
                return _MONITOR_TIME;
            }
            set {
                if(!OnPropertyChanged(CNMONITOR_TIME, _MONITOR_TIME,value))return;
                _MONITOR_TIME = value;
                SetFieldChanged(CNMONITOR_TIME);
            }
        }


        /// <summary>
        /// Whole numbers only, with null meaning nothing stored. It is set independently of DBP,
        /// and nothing in this class checks one value against the other.
        /// </summary>
        private int? _SBP;
        public const string CNSBP = "SBP";
        
        [SelvaZa.DbCore.Entitys.Entity( "SBP", 6, false)]
        public int? SBP
        {
            get {
                return _SBP;
            }
            set {
                if(!OnPropertyChanged(CNSBP, _SBP,value))return;
                _SBP = value;
                SetFieldChanged(CNSBP);
            }
        }


        private int? _DBP;
        public const string CNDBP = "DBP";
        
        [SelvaZa.DbCore.Entitys.Entity( "DBP", 7, false)]
        public int? DBP
        {
            get {
                return _DBP;
            }
            set {
                if(!OnPropertyChanged(CNDBP, _DBP,value))return;
                _DBP = value;
                SetFieldChanged(CNDBP);
            }
        }


        /// <summary>
        /// Kept separate from P at position 9. Both are int?, and neither setter references the
        /// other, so they may disagree freely.
        /// </summary>
        private int? _NS;
        /// <summary>
        /// 心率
        /// </summary>
        public const string CNNS = "NS";
        
        /// <summary>
        /// 心率
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "NS", 8, false)]
        public int? NS
        {
            get {
                return _NS;
            }
            set {
                if(!OnPropertyChanged(CNNS, _NS,value))return;
                _NS = value;
                SetFieldChanged(CNNS);
            }
        }


        private int? _P;
        /// <summary>
        /// 脉率
        /// </summary>
        public const string CNP = "P";
        
        /// <summary>
        /// 脉率
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "P", 9, false)]
        public int? P
        {
            get {
                return _P;
            }
            set {
                if(!OnPropertyChanged(CNP, _P,value))return;
                _P = value;
                SetFieldChanged(CNP);
            }
        }


        /// <summary>
        /// Null and 0 are distinct values of int?, so this class does not treat a zero value as
        /// missing.
        /// </summary>
        private int? _QB;
        public const string CNQB = "QB";
        
        [SelvaZa.DbCore.Entitys.Entity( "QB", 10, false)]
        public int? QB
        {
            get {
                return _QB;
            }
            set {
                if(!OnPropertyChanged(CNQB, _QB,value))return;
                _QB = value;
                SetFieldChanged(CNQB);
            }
        }


        private int? _AP;
        /// <summary>
        /// 动脉压
        /// </summary>
        public const string CNAP = "AP";
        
        /// <summary>
        /// 动脉压
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "AP", 11, false)]
        public int? AP
        {
            get {
                return _AP;
            }
            set {
                if(!OnPropertyChanged(CNAP, _AP,value))return;
                _AP = value;
                SetFieldChanged(CNAP);
            }
        }


        /// <summary>
        /// Has the same int? shape as AP at the neighbouring position 11, with no link between the
        /// two setters.
        /// </summary>
        private int? _VP;
        public const string CNVP = "VP";
        
        [SelvaZa.DbCore.Entitys.Entity( "VP", 12, false)]
        public int? VP
        {
            get {
                return _VP;
            }
            set {
                if(!OnPropertyChanged(CNVP, _VP,value))return;
                _VP = value;
                SetFieldChanged(CNVP);
            }
        }


        /// <summary>
        /// Accepts any int value, including negatives; the class puts no range on it.
        /// </summary>
        private int? _TMP;
        /// <summary>
        /// 跨膜压
        /// </summary>
        public const string CNTMP = "TMP";
        
        /// <summary>
        /// 跨膜压
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "TMP", 13, false)]
        public int? TMP
        {
            get {
                return _TMP;
            }
            set {
                if(!OnPropertyChanged(CNTMP, _TMP,value))return;
                _TMP = value;
                SetFieldChanged(CNTMP);
            }
        }


        /// <summary>
        /// UFR and UFV are independent int? columns. Nothing here derives one from the other or
        /// from a time span.
        /// </summary>
        private int? _UFR;
        public const string CNUFR = "UFR";
        
        [SelvaZa.DbCore.Entitys.Entity( "UFR", 14, false)]
        public int? UFR
        {
            get {
                return _UFR;
            }
            set {
                if(!OnPropertyChanged(CNUFR, _UFR,value))return;
                _UFR = value;
                SetFieldChanged(CNUFR);
            }
        }


        private int? _UFV;
        public const string CNUFV = "UFV";
        
        [SelvaZa.DbCore.Entitys.Entity( "UFV", 15, false)]
        public int? UFV
        {
            get {
                return _UFV;
            }
            set {
                if(!OnPropertyChanged(CNUFV, _UFV,value))return;
                _UFV = value;
                SetFieldChanged(CNUFV);
            }
        }


        /// <summary>
        /// Typed int? rather than bool, so any integer is accepted, not just two states.
        /// </summary>
        private int? _ON_LINE;
        public const string CNON_LINE = "ON_LINE";
        
        [SelvaZa.DbCore.Entitys.Entity( "ON_LINE", 16, false)]
        public int? ON_LINE
        {
            get {
                return _ON_LINE;
            }
            set {
                if(!OnPropertyChanged(CNON_LINE, _ON_LINE,value))return;
                _ON_LINE = value;
                SetFieldChanged(CNON_LINE);
            }
        }


        /// <summary>
        /// The only decimal-typed column in the class, so fractional values such as 97.5 are kept
        /// exactly, which the int? columns cannot hold.
        /// </summary>
        private decimal? _SPO2;
        /// <summary>
        /// 血氧饱和度
        /// </summary>
        public const string CNSPO2 = "SPO2";
        
        /// <summary>
        /// 血氧饱和度
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "SPO2", 17, false)]
        public decimal? SPO2
        {
            get {
                return _SPO2;
            }
            set {
                if(!OnPropertyChanged(CNSPO2, _SPO2,value))return;
                _SPO2 = value;
                SetFieldChanged(CNSPO2);
            }
        }


        /// <summary>
        /// An int? like ON_LINE; the code attaches no meaning to particular values.
        /// </summary>
        private int? _RESPIRATORY_SYSTEM;
        public const string CNRESPIRATORY_SYSTEM = "RESPIRATORY_SYSTEM";
        
        [SelvaZa.DbCore.Entitys.Entity( "RESPIRATORY_SYSTEM", 18, false)]
        public int? RESPIRATORY_SYSTEM
        {
            get {
                return _RESPIRATORY_SYSTEM;
            }
            set {
                if(!OnPropertyChanged(CNRESPIRATORY_SYSTEM, _RESPIRATORY_SYSTEM,value))return;
                _RESPIRATORY_SYSTEM = value;
                SetFieldChanged(CNRESPIRATORY_SYSTEM);
            }
        }


        /// <summary>
        /// No length limit or trimming happens in this class; whatever text is assigned is stored
        /// as given.
        /// </summary>
        private string _OTHER_SITUATION;
        /// <summary>
        /// 备注，记录异常信息
        /// </summary>
        public const string CNOTHER_SITUATION = "OTHER_SITUATION";
        
        /// <summary>
        /// 备注，记录异常信息
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity( "OTHER_SITUATION", 19, false)]
        public string OTHER_SITUATION
        {
            get {
                return _OTHER_SITUATION;
            }
            set {
                if(!OnPropertyChanged(CNOTHER_SITUATION, _OTHER_SITUATION,value))return;
                _OTHER_SITUATION = value;
                SetFieldChanged(CNOTHER_SITUATION);
            }
        }


        private string _NURSE;
        public const string CNNURSE = "NURSE";
        
        [SelvaZa.DbCore.Entitys.Entity( "NURSE", 20, false)]
        public string NURSE
        {
            get {
                return _NURSE;
            }
            set {
                if(!OnPropertyChanged(CNNURSE, _NURSE,value))return;
                _NURSE = value;
                SetFieldChanged(CNNURSE);
            }
        }


        /// <summary>
        /// From here to PUSH_DATE the columns match, by name and type, the trailing columns of the
        /// other two entity classes. Only their position numbers differ, running 21 to 28 here.
        /// </summary>
        private DateTime? _CREATE_TIME;
        public const string CNCREATE_TIME = "CREATE_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "CREATE_TIME", 21, false)]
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
        /// A nullable time held separately from CREATE_TIME; setting one never updates the other.
        /// </summary>
        private DateTime? _SJSCSJ;
        public const string CNSJSCSJ = "SJSCSJ";
        
        [SelvaZa.DbCore.Entitys.Entity( "SJSCSJ", 22, false)]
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


        /// <summary>
        /// MJ, XGBZ, YLYL1 and YLYL2 are plain strings with no validation in this class.
        /// </summary>
        private string _MJ;
        public const string CNMJ = "MJ";
        
        [SelvaZa.DbCore.Entitys.Entity( "MJ", 23, false)]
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
        
        [SelvaZa.DbCore.Entitys.Entity( "XGBZ", 24, false)]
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
        
        [SelvaZa.DbCore.Entitys.Entity( "YLYL1", 25, false)]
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


        /// <summary>
        /// The last nullable column; only the two push columns after it are non-nullable.
        /// </summary>
        private string _YLYL2;
        public const string CNYLYL2 = "YLYL2";
        
        [SelvaZa.DbCore.Entitys.Entity( "YLYL2", 26, false)]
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
        /// Non-nullable, so before any assignment it reads DateTime.MinValue. Its attribute's third
        /// argument is true, as on the key.
        /// </summary>
        private DateTime _PUSH_TIME;
        public const string CNPUSH_TIME = "PUSH_TIME";
        
        [SelvaZa.DbCore.Entitys.Entity( "PUSH_TIME", 27, true)]
        public DateTime PUSH_TIME
        {
            get {
                return _PUSH_TIME;
            }
            set {
                // The same veto rule applies to value types. If the call returns false, a new
                // instance keeps DateTime.MinValue here.
                if(!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME,value))return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }


        /// <summary>
        /// Declared as a full DateTime, like PUSH_TIME. Nothing here strips the time of day, so
        /// whatever the caller assigns is what is stored.
        /// </summary>
        private DateTime _PUSH_DATE;
        public const string CNPUSH_DATE = "PUSH_DATE";
        
        [SelvaZa.DbCore.Entitys.Entity( "PUSH_DATE", 28, true)]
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
