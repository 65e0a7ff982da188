/*
 * Two database entity classes derived from EntityBase, each mapping one table's columns onto typed
 * properties. Every property pairs a public column-name constant and a private backing field with
 * a setter that follows the same three steps: it asks OnPropertyChanged about the old and new
 * values, stores the value only if that call returns true, then reports the column through
 * SetFieldChanged. The Entity attribute on each property supplies the column name, a position
 * number and flags such as IsPrimaryKey and IsIdentity.
 */
using System;
using System.Data.Common;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    	/// <summary>
    /// 实体[TB_LWJXSHYXXB]
    /// </summary>
    public class TB_LWJXSHYXXB : SelvaZa.DbCore.Entitys.EntityBase
    {
        #region 字段属性
        /// <summary>
        /// Each CN constant equals the column name in the matching Entity attribute and is passed
        /// to both OnPropertyChanged and SetFieldChanged, so renaming a column means changing the
        /// constant and the attribute string together.
        /// </summary>
        public const string CNNewid = "Newid"; 
        private int _newid;
        /// <summary>
        /// Newid is the only member in either class flagged IsIdentity, and it is the sole
        /// IsPrimaryKey member of this class. The second argument runs 0 through 14 across this
        /// class in declaration order with no gaps.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("Newid", 0, true, IsPrimaryKey=true, IsIdentity=true)]
        public int Newid
        {
           get{ return _newid;}
           set 
           {
                // The check runs before the assignment so OnPropertyChanged still sees the old
                // value next to the new one. When it returns false, the setter exits with the
                // field unchanged and the column not marked as changed.
                if( !OnPropertyChanged( CNNewid, _newid, value) ) return;
                _newid = value;
                // SetFieldChanged comes after the assignment, so a column is only marked once its
                // new value has actually been stored.
                SetFieldChanged( CNNewid );
           }
        }
        
        public const string CNYLJGDM = "YLJGDM"; 
        private string _YLJGDM;
        [SelvaZa.DbCore.Entitys.Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
           get{ return _YLJGDM;}
           set 
           {
                if( !OnPropertyChanged( CNYLJGDM, _YLJGDM, value) ) return;
                _YLJGDM = value;
                SetFieldChanged( CNYLJGDM );
           }
        }
        
        public const string CNRYBH = "RYBH"; 
        private string _RYBH;
        [SelvaZa.DbCore.Entitys.Entity("RYBH", 2, false)]
        public string RYBH
        {
           get{ return _RYBH;}
           set 
           {
                if( !OnPropertyChanged( CNRYBH, _RYBH, value) ) return;
                _RYBH = value;
                SetFieldChanged( CNRYBH );
           }
        }
        
        public const string CNLWFBRQ = "LWFBRQ"; 
        /// <summary>
        /// LWFBRQ and SJSCSJ are nullable, so an unset value stays null and can be told apart from
        /// a real date.
        /// </summary>
        private System.DateTime? _LWFBRQ;
        [SelvaZa.DbCore.Entitys.Entity("LWFBRQ", 3, false)]
        public System.DateTime? LWFBRQ
        {
           get{ return _LWFBRQ;}
           set 
           {
                if( !OnPropertyChanged( CNLWFBRQ, _LWFBRQ, value) ) return;
                _LWFBRQ = value;
                SetFieldChanged( CNLWFBRQ );
           }
        }
        
        public const string CNCNKH = "CNKH"; 
        private string _CNKH;
        [SelvaZa.DbCore.Entitys.Entity("CNKH", 4, false)]
        public string CNKH
        {
           get{ return _CNKH;}
           set 
           {
                if( !OnPropertyChanged( CNCNKH, _CNKH, value) ) return;
                _CNKH = value;
                SetFieldChanged( CNCNKH );
           }
        }
        
        public const string CNISSNKH = "ISSNKH"; 
        private string _ISSNKH;
        [SelvaZa.DbCore.Entitys.Entity("ISSNKH", 5, false)]
        public string ISSNKH
        {
           get{ return _ISSNKH;}
           set 
           {
                if( !OnPropertyChanged( CNISSNKH, _ISSNKH, value) ) return;
                _ISSNKH = value;
                SetFieldChanged( CNISSNKH );
           }
        }
        
        public const string CNKWMC = "KWMC"; 
        private string _KWMC;
        [SelvaZa.DbCore.Entitys.Entity("KWMC", 6, false)]
        public string KWMC
        {
           get{ return _KWMC;}
           set 
           {
                if( !OnPropertyChanged( CNKWMC, _KWMC, value) ) return;
                _KWMC = value;
                SetFieldChanged( CNKWMC );
           }
        }
        
        public const string CNKWJB = "KWJB"; 
        private string _KWJB;
        [SelvaZa.DbCore.Entitys.Entity("KWJB", 7, false)]
        public string KWJB
        {
           get{ return _KWJB;}
           set 
           {
                if( !OnPropertyChanged( CNKWJB, _KWJB, value) ) return;
                _KWJB = value;
                SetFieldChanged( CNKWJB );
           }
        }
        
        public const string CNLWBT = "LWBT"; 
        private string _LWBT;
        [SelvaZa.DbCore.Entitys.Entity("LWBT", 8, false)]
        public string LWBT
        {
           get{ return _LWBT;}
           set 
           {
                if( !OnPropertyChanged( CNLWBT, _LWBT, value) ) return;
                _LWBT = value;
                SetFieldChanged( CNLWBT );
           }
        }
        
        public const string CNHYLX = "HYLX"; 
        private string _HYLX;
        [SelvaZa.DbCore.Entitys.Entity("HYLX", 9, false)]
        public string HYLX
        {
           get{ return _HYLX;}
           set 
           {
                if( !OnPropertyChanged( CNHYLX, _HYLX, value) ) return;
                _HYLX = value;
                SetFieldChanged( CNHYLX );
           }
        }
        
        public const string CNSCILWYXYZ = "SCILWYXYZ"; 
        private string _SCILWYXYZ;
        [SelvaZa.DbCore.Entitys.Entity("SCILWYXYZ", 10, false)]
        public string SCILWYXYZ
        {
           get{ return _SCILWYXYZ;}
           set 
           {
                if( !OnPropertyChanged( CNSCILWYXYZ, _SCILWYXYZ, value) ) return;
                _SCILWYXYZ = value;
                SetFieldChanged( CNSCILWYXYZ );
           }
        }
        
        public const string CNSJSCSJ = "SJSCSJ"; 
        private System.DateTime? _SJSCSJ;
        [SelvaZa.DbCore.Entitys.Entity("SJSCSJ", 11, false)]
        public System.DateTime? SJSCSJ
        {
           get{ return _SJSCSJ;}
           set 
           {
                if( !OnPropertyChanged( CNSJSCSJ, _SJSCSJ, value) ) return;
                _SJSCSJ = value;
                SetFieldChanged( CNSJSCSJ );
           }
        }
        
        public const string CNYL1 = "YL1"; 
        private string _YL1;
        [SelvaZa.DbCore.Entitys.Entity("YL1", 12, false)]
        public string YL1
        {
           get{ return _YL1;}
           set 
           {
                if( !OnPropertyChanged( CNYL1, _YL1, value) ) return;
                _YL1 = value;
                SetFieldChanged( CNYL1 );
           }
        }
        
        public const string CNPUSH_TIME = "PUSH_TIME"; 
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable, so until a value is set they hold
        /// default(DateTime), which is DateTime.MinValue, not null.
        /// </summary>
        private System.DateTime _PUSH_TIME;
        /// <summary>
        /// The third attribute argument is true here, as it is for Newid, PUSH_DATE and MZZYBZ;
        /// every other column in both classes passes false.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("PUSH_TIME", 13, true)]
        public System.DateTime PUSH_TIME
        {
           get{ return _PUSH_TIME;}
           set 
           {
                // Same veto-then-store order as every setter above; assigning a value through this
                // property is the only way the backing field changes.
                if( !OnPropertyChanged( CNPUSH_TIME, _PUSH_TIME, value) ) return;
                _PUSH_TIME = value;
                SetFieldChanged( CNPUSH_TIME );
           }
        }
        
        public const string CNPUSH_DATE = "PUSH_DATE"; 
        private System.DateTime _PUSH_DATE;
        [SelvaZa.DbCore.Entitys.Entity("PUSH_DATE", 14, true)]
        public System.DateTime PUSH_DATE
        {
           get{ return _PUSH_DATE;}
           set 
           {
                if( !OnPropertyChanged( CNPUSH_DATE, _PUSH_DATE, value) ) return;
                _PUSH_DATE = value;
                SetFieldChanged( CNPUSH_DATE );
           }
        }
        
        #endregion
    }



    	/// <summary>
    /// 实体[TB_MEDICAL_RECORD]
    /// </summary>
    public class TB_MEDICAL_RECORD : SelvaZa.DbCore.Entitys.EntityBase
    {
        #region 字段属性
        /// <summary>
        /// These constants repeat names used in TB_LWJXSHYXXB, but each is scoped to its own class,
        /// so TB_MEDICAL_RECORD.CNYLJGDM and TB_LWJXSHYXXB.CNYLJGDM are separate members.
        /// </summary>
        public const string CNYLJGDM = "YLJGDM"; 
        private string _YLJGDM;
        /// <summary>
        /// Position numbers restart at 0 in this class, and no member here carries IsIdentity, so
        /// every key value is set through these properties rather than generated.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("YLJGDM", 0, false, IsPrimaryKey=true)]
        public string YLJGDM
        {
           get{ return _YLJGDM;}
           set 
           {
                if( !OnPropertyChanged( CNYLJGDM, _YLJGDM, value) ) return;
                _YLJGDM = value;
                SetFieldChanged( CNYLJGDM );
           }
        }
        
        public const string CNJZLSH = "JZLSH"; 
        private string _JZLSH;
        /// <summary>
        /// JZLSH takes position 1 and is flagged IsPrimaryKey alongside YLJGDM.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("JZLSH", 1, false, IsPrimaryKey=true)]
        public string JZLSH
        {
           get{ return _JZLSH;}
           set 
           {
                if( !OnPropertyChanged( CNJZLSH, _JZLSH, value) ) return;
                _JZLSH = value;
                SetFieldChanged( CNJZLSH );
           }
        }
        
        public const string CNMZZYBZ = "MZZYBZ"; 
        private string _MZZYBZ;
        /// <summary>
        /// In this class YLJGDM, JZLSH and MZZYBZ are all flagged IsPrimaryKey and together form the key.
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("MZZYBZ", 2, true, IsPrimaryKey=true)]
        public string MZZYBZ
        {
           get{ return _MZZYBZ;}
           set 
           {
                // Unlike the other two key members, MZZYBZ passes true as the third attribute
                // argument, but its setter follows the same check, store and mark sequence.
                if( !OnPropertyChanged( CNMZZYBZ, _MZZYBZ, value) ) return;
                _MZZYBZ = value;
                SetFieldChanged( CNMZZYBZ );
           }
        }
        
        #endregion
    }

}
