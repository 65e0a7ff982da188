/*
 * Defines a row type built on EntityBase with seventeen properties, each tagged with an Entity
 * attribute that gives a column name and a position from 0 to 16. Every setter follows the same
 * path: it passes the constant name, the current value and the new value to OnPropertyChanged.
 * Only when that call returns true does it store the value and pass the same name to
 * SetFieldChanged. The CN constants at the end supply those names, which ties each setter to the
 * field and attribute it belongs with.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    public class TB_YDSRZCYSB : EntityBase
    {
        /// <summary>
        /// The constructor sets nothing, so the string and nullable properties start as null, and
        /// PUSH_TIME and PUSH_DATE start at DateTime.MinValue until they are assigned.
        /// </summary>
        public TB_YDSRZCYSB()
        {
        }
    
        #region Model




        #region 实体属性
        private Int32 _newid; 
        /// <summary>
        /// Newid is the only property marked IsPrimaryKey and IsIdentity. Its third attribute
        /// argument is true, as it is on PUSH_TIME and PUSH_DATE, while every other property passes
        /// false there.
        /// </summary>
        [Entity("Newid",0,true,IsPrimaryKey= true,IsIdentity= true)]
        public Int32 Newid
        {
            get{ return _newid; }
            // When OnPropertyChanged returns false the assignment has no effect: the field keeps
            // its old value and SetFieldChanged is not called. Every setter below repeats this
            // guard with its own constant.
            set{if (OnPropertyChanged(CNNewid,_newid, value)){_newid = value;SetFieldChanged(CNNewid); }}
        }

        private String _YLJGDM; 
        [Entity("YLJGDM",1,false)]
        public String YLJGDM
        {
            get{ return _YLJGDM; }
            set{if (OnPropertyChanged(CNYLJGDM,_YLJGDM, value)){_YLJGDM = value;SetFieldChanged(CNYLJGDM); }}
        }

        private String _ZTBM; 
        [Entity("ZTBM",2,false)]
        public String ZTBM
        {
            get{ return _ZTBM; }
            set{if (OnPropertyChanged(CNZTBM,_ZTBM, value)){_ZTBM = value;SetFieldChanged(CNZTBM); }}
        }

        private String _KJND; 
        [Entity("KJND",3,false)]
        public String KJND
        {
            get{ return _KJND; }
            set{if (OnPropertyChanged(CNKJND,_KJND, value)){_KJND = value;SetFieldChanged(CNKJND); }}
        }

        private String _KSBM; 
        [Entity("KSBM",4,false)]
        public String KSBM
        {
            get{ return _KSBM; }
            set{if (OnPropertyChanged(CNKSBM,_KSBM, value)){_KSBM = value;SetFieldChanged(CNKSBM); }}
        }

        /// <summary>
        /// YSQJ, like the Decimal? and DateTime? properties that follow, is nullable, so null is a
        /// storable value distinct from zero.
        /// </summary>
        private Int32? _YSQJ; 
        [Entity("YSQJ",5,false)]
        public Int32? YSQJ
        {
            get{ return _YSQJ; }
            set{if (OnPropertyChanged(CNYSQJ,_YSQJ, value)){_YSQJ = value;SetFieldChanged(CNYSQJ); }}
        }

        private String _KJKM; 
        [Entity("KJKM",6,false)]
        public String KJKM
        {
            get{ return _KJKM; }
            set{if (OnPropertyChanged(CNKJKM,_KJKM, value)){_KJKM = value;SetFieldChanged(CNKJKM); }}
        }

        private Decimal? _NDFJSJ; 
        [Entity("NDFJSJ",7,false)]
        public Decimal? NDFJSJ
        {
            get{ return _NDFJSJ; }
            set{if (OnPropertyChanged(CNNDFJSJ,_NDFJSJ, value)){_NDFJSJ = value;SetFieldChanged(CNNDFJSJ); }}
        }

        private Decimal? _BQYS; 
        [Entity("BQYS",8,false)]
        public Decimal? BQYS
        {
            get{ return _BQYS; }
            set{if (OnPropertyChanged(CNBQYS,_BQYS, value)){_BQYS = value;SetFieldChanged(CNBQYS); }}
        }

        private Decimal? _SCXG; 
        [Entity("SCXG",9,false)]
        public Decimal? SCXG
        {
            get{ return _SCXG; }
            set{if (OnPropertyChanged(CNSCXG,_SCXG, value)){_SCXG = value;SetFieldChanged(CNSCXG); }}
        }

        private Decimal? _SNZX; 
        [Entity("SNZX",10,false)]
        public Decimal? SNZX
        {
            get{ return _SNZX; }
            set{if (OnPropertyChanged(CNSNZX,_SNZX, value)){_SNZX = value;SetFieldChanged(CNSNZX); }}
        }

        private String _BGBJ; 
        [Entity("BGBJ",11,false)]
        public String BGBJ
        {
            get{ return _BGBJ; }
            set{if (OnPropertyChanged(CNBGBJ,_BGBJ, value)){_BGBJ = value;SetFieldChanged(CNBGBJ); }}
        }

        private DateTime? _BGRQ; 
        [Entity("BGRQ",12,false)]
        public DateTime? BGRQ
        {
            get{ return _BGRQ; }
            set{if (OnPropertyChanged(CNBGRQ,_BGRQ, value)){_BGRQ = value;SetFieldChanged(CNBGRQ); }}
        }

        private DateTime? _SJSCSJ; 
        [Entity("SJSCSJ",13,false)]
        public DateTime? SJSCSJ
        {
            get{ return _SJSCSJ; }
            set{if (OnPropertyChanged(CNSJSCSJ,_SJSCSJ, value)){_SJSCSJ = value;SetFieldChanged(CNSJSCSJ); }}
        }

        private String _YL1; 
        [Entity("YL1",14,false)]
        public String YL1
        {
            get{ return _YL1; }
            set{if (OnPropertyChanged(CNYL1,_YL1, value)){_YL1 = value;SetFieldChanged(CNYL1); }}
        }

        private DateTime _PUSH_TIME; 
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are plain DateTime rather than nullable, so they can never hold
        /// null, and a value that was never set reads as DateTime.MinValue.
        /// </summary>
        [Entity("PUSH_TIME",15,true)]
        public DateTime PUSH_TIME
        {
            get{ return _PUSH_TIME; }
            set{if (OnPropertyChanged(CNPUSH_TIME,_PUSH_TIME, value)){_PUSH_TIME = value;SetFieldChanged(CNPUSH_TIME); }}
        }

        private DateTime _PUSH_DATE; 
        [Entity("PUSH_DATE",16,true)]
        public DateTime PUSH_DATE
        {
            get{ return _PUSH_DATE; }
            set{if (OnPropertyChanged(CNPUSH_DATE,_PUSH_DATE, value)){_PUSH_DATE = value;SetFieldChanged(CNPUSH_DATE); }}
        }
        #endregion

    #endregion
        #region 字段名称静态变量
        /// <summary>
        /// Each constant equals the name in its property's Entity attribute. Renaming a column
        /// means changing both the attribute and the constant, or the setter would report a name
        /// different from the mapped one.
        /// </summary>
        public const string CNNewid="Newid";
        public const string CNYLJGDM="YLJGDM";
        public const string CNZTBM="ZTBM";
        public const string CNKJND = "KJND";
        public const string CNKSBM = "KSBM";
        public const string CNYSQJ = "YSQJ";
        public const string CNKJKM = "KJKM";
        public const string CNNDFJSJ = "NDFJSJ";
        public const string CNBQYS = "BQYS";
        public const string CNSCXG = "SCXG";
        public const string CNSNZX = "SNZX";
        public const string CNBGBJ = "BGBJ";
        public const string CNBGRQ = "BGRQ";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNYL1 = "YL1";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion
    }
}
