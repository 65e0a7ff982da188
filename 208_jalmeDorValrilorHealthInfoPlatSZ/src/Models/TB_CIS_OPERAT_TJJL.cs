/*
 * Represents one record as an EntityBase subclass built the same way as TB_CIS_OPERAT_FOLLOW. Each
 * column has a private field, an Entity-tagged property and a CN-prefixed name constant, and
 * setters consult OnPropertyChanged before storing and call SetFieldChanged afterwards. Its
 * nineteen columns take ordinals 0 through 18 in declaration order. Apart from TZJLLSH at ordinal
 * 1 and the five columns at ordinals 7 to 11, every column repeats a name and type found in
 * TB_CIS_OPERAT_FOLLOW. Those five hold a code string, a name string, a nullable decimal value, a
 * unit string and a type string.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 术中特检记录表实体
    /// </summary>
    public class TB_CIS_OPERAT_TJJL : EntityBase
    {
        #region ========变量========
		/// <summary>
		/// Identity key backing value; being a non-nullable int it holds 0 until assigned.
		/// </summary>
		private int _newid;
		private string _TZJLLSH;
		private string _YLJGDM;
		private string _SSMXLSH;
		private string _XM;
		/// <summary>
		/// Years are a nullable int while months are a string, the same split used for age in
		/// TB_CIS_OPERAT_FOLLOW.
		/// </summary>
		private int? _NLS;
		private string _NLY;
		private string _TZXMBM;
		/// <summary>
		/// TZXMMC keeps a name as a string beside the code in _TZXMBM; nothing in this class ties
		/// the two values together.
		/// </summary>
		private string _TZXMMC;
		/// <summary>
		/// The only numeric measurement field is a nullable decimal, so an absent value is null.
		/// Its unit travels separately as text in _TZZDW.
		/// </summary>
		private decimal? _TZXMZ;
		private string _TZZDW;
		private string _TZSJLX;
		private DateTime? _JLRQSJ;
		private DateTime? _SJSCSJ;
		private string _XGBZ;
		private string _YLYL1;
		private string _YLYL2;
        /// <summary>
        /// Non-nullable, so never-assigned push times read as DateTime.MinValue rather than null.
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
				// Getters return the field with no call to OnPropertyChanged or SetFieldChanged.
				return this._newid;
			}
			set 
			{
 				// OnPropertyChanged sees the old _newid before it is overwritten; returning false
 				// skips both the store and SetFieldChanged.
 				if (!OnPropertyChanged(CNNewid, this._newid, value)) return;
				this._newid = value;
				SetFieldChanged(CNNewid);
			}
		}
		
		
		/// <summary>
									/// 特征记录流水号
									/// </summary>
									[Entity("TZJLLSH", 1,false)]
									public string TZJLLSH
		{
			get 
			{
				return this._TZJLLSH;
			}
			set 
			{
 				// CNTZJLLSH, the Entity attribute and the property all spell "TZJLLSH". The setter
 				// relies on the constant, so a rename has to touch all three.
 				if (!OnPropertyChanged(CNTZJLLSH, this._TZJLLSH, value)) return;
				this._TZJLLSH = value;
				SetFieldChanged(CNTZJLLSH);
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
									/// 年龄（岁）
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
 				// Setting null, for example changing 60 to null, is treated like any other change
 				// and still has to pass OnPropertyChanged.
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
									/// 特征项目编码
									/// </summary>
									[Entity("TZXMBM", 7,false)]
									public string TZXMBM
		{
			get 
			{
				return this._TZXMBM;
			}
			set 
			{
 				if (!OnPropertyChanged(CNTZXMBM, this._TZXMBM, value)) return;
				this._TZXMBM = value;
				SetFieldChanged(CNTZXMBM);
			}
		}
		
		/// <summary>
									/// 特征项目名称
									/// </summary>
									[Entity("TZXMMC", 8,false)]
									public string TZXMMC
		{
			get 
			{
				return this._TZXMMC;
			}
			set 
			{
 				if (!OnPropertyChanged(CNTZXMMC, this._TZXMMC, value)) return;
				this._TZXMMC = value;
				SetFieldChanged(CNTZXMMC);
			}
		}
		
		/// <summary>
									/// 特征项目值
									/// </summary>
									[Entity("TZXMZ", 9,false)]
									public decimal? TZXMZ
		{
			get 
			{
				return this._TZXMZ;
			}
			set 
			{
 				// The new value is stored exactly as given, with no rounding or scaling applied
 				// before or after the OnPropertyChanged check.
 				if (!OnPropertyChanged(CNTZXMZ, this._TZXMZ, value)) return;
				this._TZXMZ = value;
				SetFieldChanged(CNTZXMZ);
			}
		}
		
		/// <summary>
									/// 特征值单位
									/// </summary>
									[Entity("TZZDW", 10,false)]
									public string TZZDW
		{
			get 
			{
				return this._TZZDW;
			}
			set 
			{
 				if (!OnPropertyChanged(CNTZZDW, this._TZZDW, value)) return;
				// TZZDW is stored independently of TZXMZ; the setters do not check that a unit
				// accompanies a value.
				this._TZZDW = value;
				SetFieldChanged(CNTZZDW);
			}
		}
		
		/// <summary>
									/// 数据类型
									/// </summary>
									[Entity("TZSJLX", 11,false)]
									public string TZSJLX
		{
			get 
			{
				return this._TZSJLX;
			}
			set 
			{
 				if (!OnPropertyChanged(CNTZSJLX, this._TZSJLX, value)) return;
				this._TZSJLX = value;
				SetFieldChanged(CNTZSJLX);
			}
		}
		
		/// <summary>
									/// 记录日期时间
									/// </summary>
									[Entity("JLRQSJ", 12,false)]
									public DateTime? JLRQSJ
		{
			get 
			{
				return this._JLRQSJ;
			}
			set 
			{
 				// JLRQSJ is ordinal 12 here but 15 in TB_CIS_OPERAT_FOLLOW, because the eight
 				// columns between NLY and JLRQSJ there are five columns here.
 				if (!OnPropertyChanged(CNJLRQSJ, this._JLRQSJ, value)) return;
				this._JLRQSJ = value;
				SetFieldChanged(CNJLRQSJ);
			}
		}
		
		/// <summary>
									/// 数据生成时间
									/// </summary>
									[Entity("SJSCSJ", 13,false)]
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
									[Entity("XGBZ", 14,false)]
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
									[Entity("YLYL1", 15,false)]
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
									[Entity("YLYL2", 16,false)]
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
									[Entity("PUSH_TIME", 17,true)]
									public DateTime PUSH_TIME
		{
			get 
			{
				return this._PUSH_TIME;
			}
			set 
			{
 				// PUSH_TIME, PUSH_DATE and Newid are the only columns passing true as the Entity
 				// attribute's third argument.
 				if (!OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)) return;
				this._PUSH_TIME = value;
				SetFieldChanged(CNPUSH_TIME);
			}
		}
		
		/// <summary>
									/// 推送时间(日期)
									/// </summary>
									[Entity("PUSH_DATE", 18,true)]
									public DateTime PUSH_DATE
		{
			get 
			{
				return this._PUSH_DATE;
			}
			set 
			{
 				// PUSH_DATE closes the ordinal run at 18, with none skipped from 0.
 				if (!OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
				this._PUSH_DATE = value;
				// Reached only after a true result and the store, so SetFieldChanged always runs
				// with the field already holding the new value.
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
		///TZJLLSH
		///</summary>
		public const string CNTZJLLSH = "TZJLLSH";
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
		///TZXMBM
		///</summary>
		public const string CNTZXMBM = "TZXMBM";
        		///<summary>
		///TZXMMC
		///</summary>
		public const string CNTZXMMC = "TZXMMC";
        		///<summary>
		///TZXMZ
		///</summary>
		public const string CNTZXMZ = "TZXMZ";
        		///<summary>
		///TZZDW
		///</summary>
		public const string CNTZZDW = "TZZDW";
        		///<summary>
		///TZSJLX
		///</summary>
		public const string CNTZSJLX = "TZSJLX";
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
