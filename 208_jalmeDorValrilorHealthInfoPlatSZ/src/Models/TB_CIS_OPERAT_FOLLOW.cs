/*
 * Represents one record as an EntityBase subclass in which each column has three linked pieces: a
 * private backing field, a property carrying an Entity attribute with the column name and an
 * ordinal, and a CN-prefixed string constant holding that same name. Getters return the backing
 * field unchanged. Every setter passes three things to OnPropertyChanged: the constant, the
 * current field value and the incoming value. It stores the value only when that call returns
 * true, and then reports the same constant to SetFieldChanged. The twenty-two columns carry
 * ordinals 0 through 21 in the order they are declared.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 手术随访表实体
    /// </summary>
    public class TB_CIS_OPERAT_FOLLOW : EntityBase
    {
        #region ========变量========
		/// <summary>
		/// Backing value for the identity primary key; as a plain int it reads 0 until something
		/// assigns it.
		/// </summary>
		private int _newid;
		private string _SFLSH;
		private string _YLJGDM;
		private string _SSMXLSH;
		private string _XM;
		/// <summary>
		/// Age is split across two types: whole years are a nullable int, so null means no value,
		/// while the month part is kept as free text in _NLY.
		/// </summary>
		private int? _NLS;
		private string _NLY;
		private string _SFFSDM;
		/// <summary>
		/// The nullable DateTime fields (_SFRQ, _JLRQSJ, _SJSCSJ) let a missing date be held as
		/// null rather than as a sentinel value.
		/// </summary>
		private DateTime? _SFRQ;
		private string _SFZQ;
		private string _SFMS;
		private string _YXCZ;
		private string _YSGH;
		private string _YSXM;
		private string _MJ;
		private DateTime? _JLRQSJ;
		private DateTime? _SJSCSJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
        /// <summary>
        /// Unlike the other date fields these two are non-nullable, so an instance whose push times
        /// are never assigned reports DateTime.MinValue for both.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        #endregion

        #region ========属性========
        /// <summary>
									/// 自增Id
									/// </summary>
									[Entity("Newid", 0,true,IsPrimaryKey = true,IsIdentity = true)]
									public int Newid
		{
			get 
			{
				// The getter calls neither OnPropertyChanged nor SetFieldChanged; it only returns
				// what the setter last stored.
				return this._newid;
			}
			set 
			{
 				// The check runs before assignment, so OnPropertyChanged receives the old value
 				// still held in _newid alongside the new one. A false result returns early,
 				// leaving the field as it was and skipping SetFieldChanged.
 				if (!OnPropertyChanged(CNNewid, this._newid, value)) return;
				this._newid = value;
				// SetFieldChanged is reached only after the store, and it gets the same CNNewid
				// constant used in the check, so both calls name the column identically.
				SetFieldChanged(CNNewid);
			}
		}
		
		
		/// <summary>
									/// 随访流水号
									/// </summary>
									[Entity("SFLSH", 1,false)]
									public string SFLSH
		{
			get 
			{
				return this._SFLSH;
			}
			set 
			{
 				// CNSFLSH holds "SFLSH", the same text as the Entity attribute and the property
 				// name. Renaming a column means changing all three together, or the name passed
 				// here would no longer match the attribute.
 				if (!OnPropertyChanged(CNSFLSH, this._SFLSH, value)) return;
				this._SFLSH = value;
				SetFieldChanged(CNSFLSH);
			}
		}
		
		/// <summary>
									/// 医疗机构代码
									/// </summary>
									[Entity("YLJGDM", 2,false)]
									public string YLJGDM
		{
			get 
			{
				return this._YLJGDM;
			}
			set 
			{
 				if (!OnPropertyChanged(CNYLJGDM, this._YLJGDM, value)) return;
				this._YLJGDM = value;
				SetFieldChanged(CNYLJGDM);
			}
		}
		
		/// <summary>
									/// 手术明细流水号
									/// </summary>
									[Entity("SSMXLSH", 3,false)]
									public string SSMXLSH
		{
			get 
			{
				return this._SSMXLSH;
			}
			set 
			{
 				if (!OnPropertyChanged(CNSSMXLSH, this._SSMXLSH, value)) return;
				this._SSMXLSH = value;
				SetFieldChanged(CNSSMXLSH);
			}
		}
		
		/// <summary>
									/// 姓名
									/// </summary>
									[Entity("XM", 4,false)]
									public string XM
		{
			get 
			{
				return this._XM;
			}
			set 
			{
 				if (!OnPropertyChanged(CNXM, this._XM, value)) return;
				this._XM = value;
				SetFieldChanged(CNXM);
			}
		}
		
		/// <summary>
									/// 年龄(岁)
									/// </summary>
									[Entity("NLS", 5,false)]
									public int? NLS
		{
			get 
			{
				return this._NLS;
			}
			set 
			{
 				// Null is an accepted value here: clearing the age from 42 to null goes through
 				// the same OnPropertyChanged check as any other change.
 				if (!OnPropertyChanged(CNNLS, this._NLS, value)) return;
				this._NLS = value;
				SetFieldChanged(CNNLS);
			}
		}
		
		/// <summary>
									/// 年龄(月)
									/// </summary>
									[Entity("NLY", 6,false)]
									public string NLY
		{
			get 
			{
				return this._NLY;
			}
			set 
			{
 				if (!OnPropertyChanged(CNNLY, this._NLY, value)) return;
				this._NLY = value;
				SetFieldChanged(CNNLY);
			}
		}
		
		/// <summary>
									/// 随访方式代码
									/// </summary>
									[Entity("SFFSDM", 7,false)]
									public string SFFSDM
		{
			get 
			{
				return this._SFFSDM;
			}
			set 
			{
 				// SFFSDM is held as a plain string, so any code value is stored as given; the
 				// setter does no validation of its own beyond the OnPropertyChanged call.
 				if (!OnPropertyChanged(CNSFFSDM, this._SFFSDM, value)) return;
				this._SFFSDM = value;
				SetFieldChanged(CNSFFSDM);
			}
		}
		
		/// <summary>
									/// 随访日期
									/// </summary>
									[Entity("SFRQ", 8,false)]
									public DateTime? SFRQ
		{
			get 
			{
				return this._SFRQ;
			}
			set 
			{
 				if (!OnPropertyChanged(CNSFRQ, this._SFRQ, value)) return;
				this._SFRQ = value;
				SetFieldChanged(CNSFRQ);
			}
		}
		
		/// <summary>
									/// 随访周期
									/// </summary>
									[Entity("SFZQ", 9,false)]
									public string SFZQ
		{
			get 
			{
				return this._SFZQ;
			}
			set 
			{
 				if (!OnPropertyChanged(CNSFZQ, this._SFZQ, value)) return;
				this._SFZQ = value;
				SetFieldChanged(CNSFZQ);
			}
		}
		
		/// <summary>
									/// 随访描述
									/// </summary>
									[Entity("SFMS", 10,false)]
									public string SFMS
		{
			get 
			{
				return this._SFMS;
			}
			set 
			{
 				if (!OnPropertyChanged(CNSFMS, this._SFMS, value)) return;
				this._SFMS = value;
				SetFieldChanged(CNSFMS);
			}
		}
		
		/// <summary>
									/// 下一次处置
									/// </summary>
									[Entity("YXCZ", 11,false)]
									public string YXCZ
		{
			get 
			{
				return this._YXCZ;
			}
			set 
			{
 				if (!OnPropertyChanged(CNYXCZ, this._YXCZ, value)) return;
				this._YXCZ = value;
				SetFieldChanged(CNYXCZ);
			}
		}
		
		/// <summary>
									/// 医生工号
									/// </summary>
									[Entity("YSGH", 12,false)]
									public string YSGH
		{
			get 
			{
				return this._YSGH;
			}
			set 
			{
 				if (!OnPropertyChanged(CNYSGH, this._YSGH, value)) return;
				this._YSGH = value;
				SetFieldChanged(CNYSGH);
			}
		}
		
		/// <summary>
									/// 医生姓名
									/// </summary>
									[Entity("YSXM", 13,false)]
									public string YSXM
		{
			get 
			{
				return this._YSXM;
			}
			set 
			{
 				if (!OnPropertyChanged(CNYSXM, this._YSXM, value)) return;
				this._YSXM = value;
				SetFieldChanged(CNYSXM);
			}
		}
		
		/// <summary>
									/// 密级
									/// </summary>
									[Entity("MJ", 14,false)]
									public string MJ
		{
			get 
			{
				return this._MJ;
			}
			set 
			{
 				if (!OnPropertyChanged(CNMJ, this._MJ, value)) return;
				this._MJ = value;
				SetFieldChanged(CNMJ);
			}
		}
		
		/// <summary>
									/// 记录日期时间
									/// </summary>
									[Entity("JLRQSJ", 15,false)]
									public DateTime? JLRQSJ
		{
			get 
			{
				return this._JLRQSJ;
			}
			set 
			{
 				// JLRQSJ sits at ordinal 15 in this entity, while TB_CIS_OPERAT_TJJL uses the same
 				// column name at ordinal 12, so ordinals are assigned per entity rather than by
 				// column name.
 				if (!OnPropertyChanged(CNJLRQSJ, this._JLRQSJ, value)) return;
				this._JLRQSJ = value;
				SetFieldChanged(CNJLRQSJ);
			}
		}
		
		/// <summary>
									/// 数据生成时间
									/// </summary>
									[Entity("SJSCSJ", 16,false)]
									public DateTime? SJSCSJ
		{
			get 
			{
				return this._SJSCSJ;
			}
			set 
			{
 				if (!OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)) return;
				this._SJSCSJ = value;
				SetFieldChanged(CNSJSCSJ);
			}
		}
		
		/// <summary>
									/// 修改标志
									/// </summary>
									[Entity("XGBZ", 17,false)]
									public string XGBZ
		{
			get 
			{
				return this._XGBZ;
			}
			set 
			{
 				if (!OnPropertyChanged(CNXGBZ, this._XGBZ, value)) return;
				this._XGBZ = value;
				SetFieldChanged(CNXGBZ);
			}
		}
		
		/// <summary>
									/// 预留1
									/// </summary>
									[Entity("YLYL1", 18,false)]
									public string YLYL1
		{
			get 
			{
				return this._YLYL1;
			}
			set 
			{
 				if (!OnPropertyChanged(CNYLYL1, this._YLYL1, value)) return;
				this._YLYL1 = value;
				SetFieldChanged(CNYLYL1);
			}
		}
		
		/// <summary>
									/// 预留2
									/// </summary>
									[Entity("YLYL2", 19,false)]
									public string YLYL2
		{
			get 
			{
				return this._YLYL2;
			}
			set 
			{
 				if (!OnPropertyChanged(CNYLYL2, this._YLYL2, value)) return;
				this._YLYL2 = value;
				SetFieldChanged(CNYLYL2);
			}
		}
		
		/// <summary>
									/// 推送时间
									/// </summary>
									[Entity("PUSH_TIME", 20,true)]
									public DateTime PUSH_TIME
		{
			get 
			{
				return this._PUSH_TIME;
			}
			set 
			{
 				// PUSH_TIME, PUSH_DATE and Newid are the only columns whose Entity attribute
 				// passes true as the third argument; every other column passes false.
 				if (!OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)) return;
				this._PUSH_TIME = value;
				SetFieldChanged(CNPUSH_TIME);
			}
		}
		
		/// <summary>
									/// 推送时间(日期)
									/// </summary>
									[Entity("PUSH_DATE", 21,true)]
									public DateTime PUSH_DATE
		{
			get 
			{
				return this._PUSH_DATE;
			}
			set 
			{
 				// PUSH_DATE has the highest ordinal, 21, closing the run from 0 through 21 with no
 				// gaps.
 				if (!OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
				this._PUSH_DATE = value;
				// As in every setter here, SetFieldChanged runs only when OnPropertyChanged
				// returned true, so a value the check rejects is neither stored nor reported.
				SetFieldChanged(CNPUSH_DATE);
			}
		}
		#endregion

		#region ========字段名称========
		///<summary>
		///Newid
		///</summary>
		public const string CNNewid = "Newid";
        		///<summary>
		///SFLSH
		///</summary>
		public const string CNSFLSH = "SFLSH";
        		///<summary>
		///YLJGDM
		///</summary>
		public const string CNYLJGDM = "YLJGDM";
        		///<summary>
		///SSMXLSH
		///</summary>
		public const string CNSSMXLSH = "SSMXLSH";
        		///<summary>
		///XM
		///</summary>
		public const string CNXM = "XM";
        		///<summary>
		///NLS
		///</summary>
		public const string CNNLS = "NLS";
        		///<summary>
		///NLY
		///</summary>
		public const string CNNLY = "NLY";
        		///<summary>
		///SFFSDM
		///</summary>
		public const string CNSFFSDM = "SFFSDM";
        		///<summary>
		///SFRQ
		///</summary>
		public const string CNSFRQ = "SFRQ";
        		///<summary>
		///SFZQ
		///</summary>
		public const string CNSFZQ = "SFZQ";
        		///<summary>
		///SFMS
		///</summary>
		public const string CNSFMS = "SFMS";
        		///<summary>
		///YXCZ
		///</summary>
		public const string CNYXCZ = "YXCZ";
        		///<summary>
		///YSGH
		///</summary>
		public const string CNYSGH = "YSGH";
        		///<summary>
		///YSXM
		///</summary>
		public const string CNYSXM = "YSXM";
        		///<summary>
		///MJ
		///</summary>
		public const string CNMJ = "MJ";
        		///<summary>
		///JLRQSJ
		///</summary>
		public const string CNJLRQSJ = "JLRQSJ";
        		///<summary>
		///SJSCSJ
		///</summary>
		public const string CNSJSCSJ = "SJSCSJ";
        		///<summary>
		///XGBZ
		///</summary>
		public const string CNXGBZ = "XGBZ";
        		///<summary>
		///YLYL1
		///</summary>
		public const string CNYLYL1 = "YLYL1";
        		///<summary>
		///YLYL2
		///</summary>
		public const string CNYLYL2 = "YLYL2";
        		///<summary>
		///PUSH_TIME
		///</summary>
		public const string CNPUSH_TIME = "PUSH_TIME";
        		///<summary>
		///PUSH_DATE
		///</summary>
		public const string CNPUSH_DATE = "PUSH_DATE";
        		#endregion

    }
}
