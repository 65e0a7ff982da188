/*
 * Declares a second EntityBase entity with the same nineteen columns, types, attribute positions
 * and flags as TB_INCOME_IN. Only the class name differs. Each property stores into its private
 * field only when OnPropertyChanged, given the column name with the old and new values, does not
 * return false. After storing, it reports the column to SetFieldChanged. Because the two classes
 * repeat each other member for member, a column added to or removed from one is not reflected in
 * the other unless it is edited too.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    // <summary>
    /// TB_INCOME_OUT:表
    /// 日志:2016-12-26 20:43:09
    /// </summary>
    public class TB_INCOME_OUT:EntityBase
    {
        /// <summary>
        /// Starts at 0 until assigned. Newid is the column its attribute marks as primary key and
        /// identity.
        /// </summary>
        private int    _newid; 
        private string _YLJGDM; 
        private string _BZKSDM; 
        private string _BZKSMC; 
        private string _HSNY; 
        private string _YNKSDM; 
        private string _YNKSMC; 
        private string _KSFLMC; 
        private string _KSFLDM; 
        private string _FRFLMC; 
        private string _FRFLDM; 
        /// <summary>
        /// SRJE and the two times after it use nullable types, so they can be absent. Every string
        /// field also starts as null.
        /// </summary>
        private decimal? _SRJE; 
        private DateTime? _YWSCSJ; 
        private DateTime? _SJSCSJ; 
        private string _XGBZ; 
        private string _YLYL1; 
        private string _YLYL2; 
        /// <summary>
        /// These two non-nullable DateTime fields default to DateTime.MinValue when never set.
        /// </summary>
        private DateTime _PUSH_TIME; 
        private DateTime _PUSH_DATE; 

        #region Model
        /// <summary>
        /// The constant text equals the property name. It is used by the attribute and by both base
        /// calls in the setter, so a mismatch between them cannot arise here.
        /// </summary>
        public const string CNNewid = "Newid"; 
        public const string CNYLJGDM = "YLJGDM"; 
        public const string CNBZKSDM = "BZKSDM"; 
        public const string CNBZKSMC = "BZKSMC"; 
        public const string CNHSNY = "HSNY"; 
        public const string CNYNKSDM = "YNKSDM"; 
        public const string CNYNKSMC = "YNKSMC"; 
        public const string CNKSFLMC = "KSFLMC"; 
        public const string CNKSFLDM = "KSFLDM"; 
        public const string CNFRFLMC = "FRFLMC"; 
        public const string CNFRFLDM = "FRFLDM"; 
        public const string CNSRJE = "SRJE"; 
        public const string CNYWSCSJ = "YWSCSJ"; 
        public const string CNSJSCSJ = "SJSCSJ"; 
        public const string CNXGBZ = "XGBZ"; 
        public const string CNYLYL1 = "YLYL1"; 
        public const string CNYLYL2 = "YLYL2"; 
        public const string CNPUSH_TIME = "PUSH_TIME"; 
        public const string CNPUSH_DATE = "PUSH_DATE"; 
                /// <summary>
        /// 编号
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid {
            get { return _newid; }
            set {
				// OnPropertyChanged sees the value still in the field. Returning false exits
				// before the store, leaving the field unchanged and not marked as changed.
				if(OnPropertyChanged(CNNewid, _newid, value)==false) return;
				_newid = value;
				// Called after the store, so it is skipped whenever the assignment was rejected.
				SetFieldChanged(CNNewid);
            }
        }
                /// <summary>
        /// 医疗机构代码
        /// </summary>
        [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM {
            get { return _YLJGDM; }
            set {
				if(OnPropertyChanged(CNYLJGDM, _YLJGDM, value)==false) return;
				_YLJGDM = value;
				SetFieldChanged(CNYLJGDM);
            }
        }
                /// <summary>
        /// 病种科室代码
        /// </summary>
        [Entity(CNBZKSDM, 2, false)]
        public string BZKSDM {
            get { return _BZKSDM; }
            set {
				if(OnPropertyChanged(CNBZKSDM, _BZKSDM, value)==false) return;
				_BZKSDM = value;
				SetFieldChanged(CNBZKSDM);
            }
        }
                /// <summary>
        /// 病种科室名称
        /// </summary>
        [Entity(CNBZKSMC, 3, false)]
        public string BZKSMC {
            get { return _BZKSMC; }
            set {
				if(OnPropertyChanged(CNBZKSMC, _BZKSMC, value)==false) return;
				_BZKSMC = value;
				SetFieldChanged(CNBZKSMC);
            }
        }
                /// <summary>
        /// 核算类型
        /// </summary>
        [Entity(CNHSNY, 4, false)]
        public string HSNY {
            get { return _HSNY; }
            set {
				// Attribute position 4. The numbers 0 to 18 follow the order in which fields and
				// constants are declared.
				if(OnPropertyChanged(CNHSNY, _HSNY, value)==false) return;
				_HSNY = value;
				SetFieldChanged(CNHSNY);
            }
        }
                /// <summary>
        /// 院内科室代码
        /// </summary>
        [Entity(CNYNKSDM, 5, false)]
        public string YNKSDM {
            get { return _YNKSDM; }
            set {
				if(OnPropertyChanged(CNYNKSDM, _YNKSDM, value)==false) return;
				_YNKSDM = value;
				SetFieldChanged(CNYNKSDM);
            }
        }
                /// <summary>
        /// 院内科室名称
        /// </summary>
        [Entity(CNYNKSMC, 6, false)]
        public string YNKSMC {
            get { return _YNKSMC; }
            set {
				if(OnPropertyChanged(CNYNKSMC, _YNKSMC, value)==false) return;
				_YNKSMC = value;
				SetFieldChanged(CNYNKSMC);
            }
        }
                /// <summary>
        /// 科室分类名称
        /// </summary>
        [Entity(CNKSFLMC, 7, false)]
        public string KSFLMC {
            get { return _KSFLMC; }
            set {
				if(OnPropertyChanged(CNKSFLMC, _KSFLMC, value)==false) return;
				_KSFLMC = value;
				SetFieldChanged(CNKSFLMC);
            }
        }
                /// <summary>
        /// 科室分类代码
        /// </summary>
        [Entity(CNKSFLDM, 8, false)]
        public string KSFLDM {
            get { return _KSFLDM; }
            set {
				if(OnPropertyChanged(CNKSFLDM, _KSFLDM, value)==false) return;
				_KSFLDM = value;
				SetFieldChanged(CNKSFLDM);
            }
        }
                /// <summary>
        /// 医疗费用分类名称
        /// </summary>
        [Entity(CNFRFLMC, 9, false)]
        public string FRFLMC {
            get { return _FRFLMC; }
            set {
				if(OnPropertyChanged(CNFRFLMC, _FRFLMC, value)==false) return;
				_FRFLMC = value;
				SetFieldChanged(CNFRFLMC);
            }
        }
                /// <summary>
        /// 医疗费用分类代码
        /// </summary>
        [Entity(CNFRFLDM, 10, false)]
        public string FRFLDM {
            get { return _FRFLDM; }
            set {
				if(OnPropertyChanged(CNFRFLDM, _FRFLDM, value)==false) return;
				_FRFLDM = value;
				SetFieldChanged(CNFRFLDM);
            }
        }
                /// <summary>
        /// 收入金额
        /// </summary>
        [Entity(CNSRJE, 11, false)]
        public decimal? SRJE {
            get { return _SRJE; }
            set {
				// Null is a legal argument for this decimal? property. Only OnPropertyChanged's
				// result decides whether it replaces the current amount.
				if(OnPropertyChanged(CNSRJE, _SRJE, value)==false) return;
				_SRJE = value;
				SetFieldChanged(CNSRJE);
            }
        }
                /// <summary>
        /// 业务时间
        /// </summary>
        [Entity(CNYWSCSJ, 12, false)]
        public DateTime? YWSCSJ {
            get { return _YWSCSJ; }
            set {
				if(OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value)==false) return;
				_YWSCSJ = value;
				SetFieldChanged(CNYWSCSJ);
            }
        }
                /// <summary>
        /// 上报时间
        /// </summary>
        [Entity(CNSJSCSJ, 13, false)]
        public DateTime? SJSCSJ {
            get { return _SJSCSJ; }
            set {
				if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)==false) return;
				_SJSCSJ = value;
				SetFieldChanged(CNSJSCSJ);
            }
        }
                /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ, 14, false)]
        public string XGBZ {
            get { return _XGBZ; }
            set {
				if(OnPropertyChanged(CNXGBZ, _XGBZ, value)==false) return;
				_XGBZ = value;
				SetFieldChanged(CNXGBZ);
            }
        }
                /// <summary>
        /// 备用1
        /// </summary>
        [Entity(CNYLYL1, 15, false)]
        public string YLYL1 {
            get { return _YLYL1; }
            set {
				// No trimming or validation happens in the setter. The value, null included,
				// reaches OnPropertyChanged and the field exactly as given.
				if(OnPropertyChanged(CNYLYL1, _YLYL1, value)==false) return;
				_YLYL1 = value;
				SetFieldChanged(CNYLYL1);
            }
        }
                /// <summary>
        /// 备用2
        /// </summary>
        [Entity(CNYLYL2, 16, false)]
        public string YLYL2 {
            get { return _YLYL2; }
            set {
				if(OnPropertyChanged(CNYLYL2, _YLYL2, value)==false) return;
				_YLYL2 = value;
				SetFieldChanged(CNYLYL2);
            }
        }
                /// <summary>
        /// 推送时间
        /// </summary>
        [Entity(CNPUSH_TIME , 17, true )]
        public DateTime PUSH_TIME {
            get { return _PUSH_TIME; }
            set {
				// Takes a plain DateTime, so no null can be assigned. The attribute's third
				// argument is true here, matching Newid and PUSH_DATE rather than positions 1 to
				// 16.
				if( OnPropertyChanged(CNPUSH_TIME , _PUSH_TIME , value) == false ) return;
                 _PUSH_TIME  = value;
                 SetFieldChanged(CNPUSH_TIME );
            }
        }
                /// <summary>
        /// 推送日期
        /// </summary>
        [Entity(CNPUSH_DATE , 18, true )]
        public DateTime PUSH_DATE {
            get { return _PUSH_DATE; }
            set {
				// Independent of PUSH_TIME. Setting one does not touch the other, so both need
				// their own assignment.
				if( OnPropertyChanged(CNPUSH_DATE , _PUSH_DATE , value) == false ) return;
                 _PUSH_DATE  = value;
                 SetFieldChanged(CNPUSH_DATE );
            }
        }
        #endregion
    }

}
