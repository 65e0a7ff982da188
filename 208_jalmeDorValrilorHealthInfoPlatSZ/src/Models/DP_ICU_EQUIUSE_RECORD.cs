/*
 * Holds one record of statistics columns: organisation and department identifiers, a reporting
 * period, many nullable integer counts paired with text frequency fields, audit timestamps, two
 * reserved text fields and push time and date. Each property is tied to a column by an Entity
 * attribute that carries the column name and a position; positions run 0 to 61 in declaration
 * order. Every setter runs the same path. It passes a column-name constant, the stored value and
 * the incoming value to OnPropertyChanged. If that returns false it stops. Otherwise it stores the
 * value and reports the same constant to SetFieldChanged. Getters only return the backing field.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// DP_ICU_EQUIUSE_RECORD：实体类
	/// </summary>
	public class DP_ICU_EQUIUSE_RECORD : EntityBase
	{
		#region 主键
		/// <summary>
		/// Backing store for the key. As a non-nullable int it reads 0 until something assigns it.
		/// Its attribute flags it as primary key and identity at position 0. The third attribute
		/// argument is true here and only for PUSH_TIME and PUSH_DATE, which are also the only
		/// other properties of non-nullable value type.
		/// </summary>
		private int _newid;
		/// <summary>
		/// NEWID
		/// </summary>
		[Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			// Every property in the class repeats this setter shape with its own constant and
			// backing field, so a change to the pattern has to be made in each of them to keep
			// them alike.
			set
			{
				// OnPropertyChanged receives the constant, the current field and the incoming
				// value before anything is stored, so it sees both old and new. A false result
				// leaves the field as it was and skips SetFieldChanged. For example, if the field
				// holds 5 and 7 is assigned but the call returns false, Newid still reads 5.
				if (!OnPropertyChanged(CNNewid, _newid, value))
					return;
				// The field is written before SetFieldChanged runs, so anything reading Newid
				// during that call already gets the new value.
				_newid = value;
				// The constant passed here is the same one given to OnPropertyChanged. CNNewid
				// equals the column name in the Entity attribute, so renaming either side means
				// updating the other too.
				SetFieldChanged(CNNewid);
			}
			// Reading has no side effects and calls neither OnPropertyChanged nor SetFieldChanged.
			get { return _newid; }
		}

		/// <summary>
		///Newid
		/// </summary>
		public const string CNNewid = "Newid";
		#endregion

		#region Property
        /// <summary>
        /// Stored as text. The setter applies no format, length or null check of its own, so null
        /// or an empty string is stored like any other value unless OnPropertyChanged rejects it.
        /// </summary>
        private string _ORG_CODE;
		/// <summary>
		/// 医疗机构编码
		/// </summary>
		[Entity("ORG_CODE", 1, false)]
		public string ORG_CODE 
		{
			set
			{
				// Same guard as the key. For example, if _ORG_CODE holds "A" and "B" is assigned
				// while this call returns false, ORG_CODE keeps returning "A" and no change is
				// recorded.
				if (!OnPropertyChanged(CNORG_CODE, _ORG_CODE, value))
					return;
				_ORG_CODE = value;
				SetFieldChanged(CNORG_CODE);
			}
			get {return _ORG_CODE; }
		}
        /// <summary>
        /// Free text. This class enforces no list of allowed values, so whatever passes
        /// OnPropertyChanged is kept as given.
        /// </summary>
        private string _ICU_TYPE;
		/// <summary>
		/// ICU类别
		/// </summary>
		[Entity("ICU_TYPE", 2, false)]
		public string ICU_TYPE 
		{
			set
			{
				if (!OnPropertyChanged(CNICU_TYPE, _ICU_TYPE, value))
					return;
				_ICU_TYPE = value;
				SetFieldChanged(CNICU_TYPE);
			}
			get {return _ICU_TYPE; }
		}
        /// <summary>
        /// Department code and DEPT_NAME are separate columns set independently. Nothing in this
        /// class keeps them consistent with each other.
        /// </summary>
        private string _DEPT_CODE;
		/// <summary>
		/// 科室编码
		/// </summary>
		[Entity("DEPT_CODE", 3, false)]
		public string DEPT_CODE 
		{
			set
			{
				if (!OnPropertyChanged(CNDEPT_CODE, _DEPT_CODE, value))
					return;
				_DEPT_CODE = value;
				SetFieldChanged(CNDEPT_CODE);
			}
			get {return _DEPT_CODE; }
		}
        /// <summary>
        /// Only the setter pair OnPropertyChanged and SetFieldChanged touches this field; there is
        /// no derived value or formatting on read.
        /// </summary>
        private string _DEPT_NAME;
		/// <summary>
		/// 科室名称
		/// </summary>
		[Entity("DEPT_NAME", 4, false)]
		public string DEPT_NAME 
		{
			set
			{
				if (!OnPropertyChanged(CNDEPT_NAME, _DEPT_NAME, value))
					return;
				_DEPT_NAME = value;
				SetFieldChanged(CNDEPT_NAME);
			}
			get {return _DEPT_NAME; }
		}
        /// <summary>
        /// Nullable, so null means the start was never supplied, not a default date. The setter
        /// does not compare it with STATISTIC_ENDTIME, so a start later than the end is stored as
        /// given.
        /// </summary>
        private DateTime? _STATISTIC_STARTTIME;
		/// <summary>
		/// 统计开始时间
		/// </summary>
		[Entity("STATISTIC_STARTTIME", 5, false)]
		public DateTime? STATISTIC_STARTTIME 
		{
			set
			{
				if (!OnPropertyChanged(CNSTATISTIC_STARTTIME, _STATISTIC_STARTTIME, value))
					return;
				_STATISTIC_STARTTIME = value;
				SetFieldChanged(CNSTATISTIC_STARTTIME);
			}
			get {return _STATISTIC_STARTTIME; }
		}
        /// <summary>
        /// The end of the period is set on its own. Assigning it neither reads nor adjusts
        /// STATISTIC_STARTTIME.
        /// </summary>
        private DateTime? _STATISTIC_ENDTIME;
		/// <summary>
		/// 统计截止时间
		/// </summary>
		[Entity("STATISTIC_ENDTIME", 6, false)]
		public DateTime? STATISTIC_ENDTIME 
		{
			set
			{
				if (!OnPropertyChanged(CNSTATISTIC_ENDTIME, _STATISTIC_ENDTIME, value))
					return;
				_STATISTIC_ENDTIME = value;
				SetFieldChanged(CNSTATISTIC_ENDTIME);
			}
			get {return _STATISTIC_ENDTIME; }
		}
        /// <summary>
        /// Counts are int?, so null (not supplied) stays distinct from 0 (supplied as zero). The
        /// setter itself accepts any int, negatives included; only OnPropertyChanged can stop an
        /// assignment.
        /// </summary>
        private int? _TOWER_NUM;
		/// <summary>
		/// 瞭望塔监护系统总数量
		/// </summary>
		[Entity("TOWER_NUM", 7, false)]
		public int? TOWER_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNTOWER_NUM, _TOWER_NUM, value))
					return;
				_TOWER_NUM = value;
				SetFieldChanged(CNTOWER_NUM);
			}
			get {return _TOWER_NUM; }
		}
        /// <summary>
        /// Same nullable-count shape as TOWER_NUM. A caller that needs a number must handle null,
        /// for example by using GetValueOrDefault() to read 0.
        /// </summary>
        private int? _MONSYS_NUM;
		/// <summary>
		/// 监护仪总数量
		/// </summary>
		[Entity("MONSYS_NUM", 8, false)]
		public int? MONSYS_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNMONSYS_NUM, _MONSYS_NUM, value))
					return;
				_MONSYS_NUM = value;
				SetFieldChanged(CNMONSYS_NUM);
			}
			get {return _MONSYS_NUM; }
		}
        /// <summary>
        /// This count is independent of the breathing-machine breakdown counts further down.
        /// Nothing here sums them into this value.
        /// </summary>
        private int? _RESPIRATOR_NUM;
		/// <summary>
		/// 呼吸机总数量
		/// </summary>
		[Entity("RESPIRATOR_NUM", 9, false)]
		public int? RESPIRATOR_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNRESPIRATOR_NUM, _RESPIRATOR_NUM, value))
					return;
				_RESPIRATOR_NUM = value;
				SetFieldChanged(CNRESPIRATOR_NUM);
			}
			get {return _RESPIRATOR_NUM; }
		}
        /// <summary>
        /// Setting this count never touches any other property, because each setter writes only its
        /// own field.
        /// </summary>
        private int? _LIQINFSYS_NUM;
		/// <summary>
		/// 输液泵总数量
		/// </summary>
		[Entity("LIQINFSYS_NUM", 10, false)]
		public int? LIQINFSYS_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNLIQINFSYS_NUM, _LIQINFSYS_NUM, value))
					return;
				_LIQINFSYS_NUM = value;
				SetFieldChanged(CNLIQINFSYS_NUM);
			}
			get {return _LIQINFSYS_NUM; }
		}
        /// <summary>
        /// First of several count/frequency pairs. BFIV_NUM holds the count as int? and BFIV_FREQ
        /// holds the matching frequency as text.
        /// </summary>
        private int? _BFIV_NUM;
		/// <summary>
		/// 无创呼吸机总数量
		/// </summary>
		[Entity("BFIV_NUM", 11, false)]
		public int? BFIV_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNBFIV_NUM, _BFIV_NUM, value))
					return;
				_BFIV_NUM = value;
				SetFieldChanged(CNBFIV_NUM);
			}
			get {return _BFIV_NUM; }
		}
        /// <summary>
        /// Frequency fields are strings, not numbers. They are kept exactly as given with no
        /// parsing. Code that needs to compare or add them has to convert them itself and decide
        /// what to do with null or non-numeric text.
        /// </summary>
        private string _BFIV_FREQ;
		/// <summary>
		/// 无创呼吸机使用频次
		/// </summary>
		[Entity("BFIV_FREQ", 12, false)]
		public string BFIV_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNBFIV_FREQ, _BFIV_FREQ, value))
					return;
				_BFIV_FREQ = value;
				SetFieldChanged(CNBFIV_FREQ);
			}
			get {return _BFIV_FREQ; }
		}
        /// <summary>
        /// Pairs with RESPIRATOR_USE_FREQ. The two are set separately, so a count can be present
        /// while its frequency is null or the reverse.
        /// </summary>
        private int? _RESPIRATOR_USE_NUM;
		/// <summary>
		/// 经口有创呼吸机总数量
		/// </summary>
		[Entity("RESPIRATOR_USE_NUM", 13, false)]
		public int? RESPIRATOR_USE_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNRESPIRATOR_USE_NUM, _RESPIRATOR_USE_NUM, value))
					return;
				_RESPIRATOR_USE_NUM = value;
				SetFieldChanged(CNRESPIRATOR_USE_NUM);
			}
			get {return _RESPIRATOR_USE_NUM; }
		}
        /// <summary>
        /// Same text-frequency pattern as BFIV_FREQ, with position 14 directly after its count at
        /// 13.
        /// </summary>
        private string _RESPIRATOR_USE_FREQ;
		/// <summary>
		/// 经口有创呼吸机使用频次
		/// </summary>
		[Entity("RESPIRATOR_USE_FREQ", 14, false)]
		public string RESPIRATOR_USE_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNRESPIRATOR_USE_FREQ, _RESPIRATOR_USE_FREQ, value))
					return;
				_RESPIRATOR_USE_FREQ = value;
				SetFieldChanged(CNRESPIRATOR_USE_FREQ);
			}
			get {return _RESPIRATOR_USE_FREQ; }
		}
        /// <summary>
        /// Pairs with RESPIRATOR_MRI_FREQ at the next attribute position.
        /// </summary>
        private int? _RESPIRATOR_MRI_NUM;
		/// <summary>
		/// 气管切开或插管有创呼吸机总数量
		/// </summary>
		[Entity("RESPIRATOR_MRI_NUM", 15, false)]
		public int? RESPIRATOR_MRI_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNRESPIRATOR_MRI_NUM, _RESPIRATOR_MRI_NUM, value))
					return;
				_RESPIRATOR_MRI_NUM = value;
				SetFieldChanged(CNRESPIRATOR_MRI_NUM);
			}
			get {return _RESPIRATOR_MRI_NUM; }
		}
        private string _RESPIRATOR_MRI_FREQ;
		/// <summary>
		/// 气管切开或插管有创呼吸机使用频次
		/// </summary>
		[Entity("RESPIRATOR_MRI_FREQ", 16, false)]
		public string RESPIRATOR_MRI_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNRESPIRATOR_MRI_FREQ, _RESPIRATOR_MRI_FREQ, value))
					return;
				_RESPIRATOR_MRI_FREQ = value;
				SetFieldChanged(CNRESPIRATOR_MRI_FREQ);
			}
			get {return _RESPIRATOR_MRI_FREQ; }
		}
        /// <summary>
        /// Pairs with RESPIRATOR_NVA_FREQ. Like the other counts it has no link to RESPIRATOR_NUM
        /// in this class.
        /// </summary>
        private int? _RESPIRATOR_NVA_NUM;
		/// <summary>
		/// 无创有创呼吸机总数量
		/// </summary>
		[Entity("RESPIRATOR_NVA_NUM", 17, false)]
		public int? RESPIRATOR_NVA_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNRESPIRATOR_NVA_NUM, _RESPIRATOR_NVA_NUM, value))
					return;
				_RESPIRATOR_NVA_NUM = value;
				SetFieldChanged(CNRESPIRATOR_NVA_NUM);
			}
			get {return _RESPIRATOR_NVA_NUM; }
		}
        private string _RESPIRATOR_NVA_FREQ;
		/// <summary>
		/// 无创有创呼吸机使用频次
		/// </summary>
		[Entity("RESPIRATOR_NVA_FREQ", 18, false)]
		public string RESPIRATOR_NVA_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNRESPIRATOR_NVA_FREQ, _RESPIRATOR_NVA_FREQ, value))
					return;
				_RESPIRATOR_NVA_FREQ = value;
				SetFieldChanged(CNRESPIRATOR_NVA_FREQ);
			}
			get {return _RESPIRATOR_NVA_FREQ; }
		}
        /// <summary>
        /// A frequency with no matching _NUM property, unlike most neighbouring fields.
        /// </summary>
        private string _HFOAD_FREQ;
		/// <summary>
		/// 呼吸机高级模式使用频次
		/// </summary>
		[Entity("HFOAD_FREQ", 19, false)]
		public string HFOAD_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNHFOAD_FREQ, _HFOAD_FREQ, value))
					return;
				_HFOAD_FREQ = value;
				SetFieldChanged(CNHFOAD_FREQ);
			}
			get {return _HFOAD_FREQ; }
		}
        /// <summary>
        /// Opens a group of four FRBBRO properties: a count, a flag, a time and a frequency, all
        /// set independently.
        /// </summary>
        private int? _FRBBRO_NUM;
		/// <summary>
		/// 纤维支气管镜总数量
		/// </summary>
		[Entity("FRBBRO_NUM", 20, false)]
		public int? FRBBRO_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNFRBBRO_NUM, _FRBBRO_NUM, value))
					return;
				_FRBBRO_NUM = value;
				SetFieldChanged(CNFRBBRO_NUM);
			}
			get {return _FRBBRO_NUM; }
		}
        /// <summary>
        /// Although its summary describes a compliance rate, the value is held as text. No numeric
        /// range such as 0 to 100 is enforced here.
        /// </summary>
        private string _FRBBRO_DFNSYS_FLAG;
		/// <summary>
		/// 纤维支气管镜消毒灭菌规范操作符合率
		/// </summary>
		[Entity("FRBBRO_DFNSYS_FLAG", 21, false)]
		public string FRBBRO_DFNSYS_FLAG 
		{
			set
			{
				if (!OnPropertyChanged(CNFRBBRO_DFNSYS_FLAG, _FRBBRO_DFNSYS_FLAG, value))
					return;
				_FRBBRO_DFNSYS_FLAG = value;
				SetFieldChanged(CNFRBBRO_DFNSYS_FLAG);
			}
			get {return _FRBBRO_DFNSYS_FLAG; }
		}
        /// <summary>
        /// A time kept as a string rather than DateTime?, so no date parsing or validation happens
        /// on assignment.
        /// </summary>
        private string _FRBBRO_DFN_TIME;
		/// <summary>
		/// 纤维支气管镜消毒灭菌时间
		/// </summary>
		[Entity("FRBBRO_DFN_TIME", 22, false)]
		public string FRBBRO_DFN_TIME 
		{
			set
			{
				if (!OnPropertyChanged(CNFRBBRO_DFN_TIME, _FRBBRO_DFN_TIME, value))
					return;
				_FRBBRO_DFN_TIME = value;
				SetFieldChanged(CNFRBBRO_DFN_TIME);
			}
			get {return _FRBBRO_DFN_TIME; }
		}
        /// <summary>
        /// Text frequency for the FRBBRO group, following the same guard-then-store setter as the
        /// rest.
        /// </summary>
        private string _FRBBRO_FREQ;
		/// <summary>
		/// 纤维支气管镜使用频次
		/// </summary>
		[Entity("FRBBRO_FREQ", 23, false)]
		public string FRBBRO_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNFRBBRO_FREQ, _FRBBRO_FREQ, value))
					return;
				_FRBBRO_FREQ = value;
				SetFieldChanged(CNFRBBRO_FREQ);
			}
			get {return _FRBBRO_FREQ; }
		}
        /// <summary>
        /// The total and the CRRT_BLOIGN_NUM, CRRT_BLOSTN_NUM and CRRT_IMMSOR_NUM counts are all
        /// separate columns. The class does not compute the total from the parts, so a stored total
        /// need not equal their sum.
        /// </summary>
        private int? _CRRT_TOT_NUM;
		/// <summary>
		/// 连续性肾脏替代治疗总数量
		/// </summary>
		[Entity("CRRT_TOT_NUM", 24, false)]
		public int? CRRT_TOT_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNCRRT_TOT_NUM, _CRRT_TOT_NUM, value))
					return;
				_CRRT_TOT_NUM = value;
				SetFieldChanged(CNCRRT_TOT_NUM);
			}
			get {return _CRRT_TOT_NUM; }
		}
        /// <summary>
        /// One of the CRRT sub-counts. Assigning it leaves CRRT_TOT_NUM unchanged.
        /// </summary>
        private int? _CRRT_BLOIGN_NUM;
		/// <summary>
		/// 血滤过治疗总数量
		/// </summary>
		[Entity("CRRT_BLOIGN_NUM", 25, false)]
		public int? CRRT_BLOIGN_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNCRRT_BLOIGN_NUM, _CRRT_BLOIGN_NUM, value))
					return;
				_CRRT_BLOIGN_NUM = value;
				SetFieldChanged(CNCRRT_BLOIGN_NUM);
			}
			get {return _CRRT_BLOIGN_NUM; }
		}
        /// <summary>
        /// Another CRRT-prefixed sub-count, set and reported on its own constant.
        /// </summary>
        private int? _CRRT_BLOSTN_NUM;
		/// <summary>
		/// 营养支持总数量
		/// </summary>
		[Entity("CRRT_BLOSTN_NUM", 26, false)]
		public int? CRRT_BLOSTN_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNCRRT_BLOSTN_NUM, _CRRT_BLOSTN_NUM, value))
					return;
				_CRRT_BLOSTN_NUM = value;
				SetFieldChanged(CNCRRT_BLOSTN_NUM);
			}
			get {return _CRRT_BLOSTN_NUM; }
		}
        /// <summary>
        /// Last CRRT sub-count, position 27, before the shared CRRT_FREQ at 28.
        /// </summary>
        private int? _CRRT_IMMSOR_NUM;
		/// <summary>
		/// 免疫吸附治疗总数量
		/// </summary>
		[Entity("CRRT_IMMSOR_NUM", 27, false)]
		public int? CRRT_IMMSOR_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNCRRT_IMMSOR_NUM, _CRRT_IMMSOR_NUM, value))
					return;
				_CRRT_IMMSOR_NUM = value;
				SetFieldChanged(CNCRRT_IMMSOR_NUM);
			}
			get {return _CRRT_IMMSOR_NUM; }
		}
        /// <summary>
        /// One frequency for the whole CRRT group, stored as text.
        /// </summary>
        private string _CRRT_FREQ;
		/// <summary>
		/// 连续性肾脏替代治疗使用频次
		/// </summary>
		[Entity("CRRT_FREQ", 28, false)]
		public string CRRT_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNCRRT_FREQ, _CRRT_FREQ, value))
					return;
				_CRRT_FREQ = value;
				SetFieldChanged(CNCRRT_FREQ);
			}
			get {return _CRRT_FREQ; }
		}
        /// <summary>
        /// Pairs with GTSE_FREQ at position 30.
        /// </summary>
        private int? _GTSE_NUM;
		/// <summary>
		/// 血浆置换总数量
		/// </summary>
		[Entity("GTSE_NUM", 29, false)]
		public int? GTSE_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNGTSE_NUM, _GTSE_NUM, value))
					return;
				_GTSE_NUM = value;
				SetFieldChanged(CNGTSE_NUM);
			}
			get {return _GTSE_NUM; }
		}
        private string _GTSE_FREQ;
		/// <summary>
		/// 血浆置换频次
		/// </summary>
		[Entity("GTSE_FREQ", 30, false)]
		public string GTSE_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNGTSE_FREQ, _GTSE_FREQ, value))
					return;
				_GTSE_FREQ = value;
				SetFieldChanged(CNGTSE_FREQ);
			}
			get {return _GTSE_FREQ; }
		}
        /// <summary>
        /// Pairs with BSCU_FREQ. Counts and frequencies in a pair are never cross-checked, so a
        /// zero count with a non-empty frequency is stored as is.
        /// </summary>
        private int? _BSCU_NUM;
		/// <summary>
		/// 血红蛋白浓度监测仪总数量
		/// </summary>
		[Entity("BSCU_NUM", 31, false)]
		public int? BSCU_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNBSCU_NUM, _BSCU_NUM, value))
					return;
				_BSCU_NUM = value;
				SetFieldChanged(CNBSCU_NUM);
			}
			get {return _BSCU_NUM; }
		}
        private string _BSCU_FREQ;
		/// <summary>
		/// 血红蛋白浓度监测仪使用频次
		/// </summary>
		[Entity("BSCU_FREQ", 32, false)]
		public string BSCU_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNBSCU_FREQ, _BSCU_FREQ, value))
					return;
				_BSCU_FREQ = value;
				SetFieldChanged(CNBSCU_FREQ);
			}
			get {return _BSCU_FREQ; }
		}
        /// <summary>
        /// Pairs with ECGADBR_FREQ.
        /// </summary>
        private int? _ECGADBR_NUM;
		/// <summary>
		/// 心电图机病房数量
		/// </summary>
		[Entity("ECGADBR_NUM", 33, false)]
		public int? ECGADBR_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNECGADBR_NUM, _ECGADBR_NUM, value))
					return;
				_ECGADBR_NUM = value;
				SetFieldChanged(CNECGADBR_NUM);
			}
			get {return _ECGADBR_NUM; }
		}
        private string _ECGADBR_FREQ;
		/// <summary>
		/// 心电图机病房使用频次
		/// </summary>
		[Entity("ECGADBR_FREQ", 34, false)]
		public string ECGADBR_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNECGADBR_FREQ, _ECGADBR_FREQ, value))
					return;
				_ECGADBR_FREQ = value;
				SetFieldChanged(CNECGADBR_FREQ);
			}
			get {return _ECGADBR_FREQ; }
		}
        /// <summary>
        /// Pairs with ECMO_FREQ at position 36.
        /// </summary>
        private int? _ECMO_NUM;
		/// <summary>
		/// 体外膜肺氧合总数量
		/// </summary>
		[Entity("ECMO_NUM", 35, false)]
		public int? ECMO_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNECMO_NUM, _ECMO_NUM, value))
					return;
				_ECMO_NUM = value;
				SetFieldChanged(CNECMO_NUM);
			}
			get {return _ECMO_NUM; }
		}
        private string _ECMO_FREQ;
		/// <summary>
		/// 体外膜肺氧合使用频次
		/// </summary>
		[Entity("ECMO_FREQ", 36, false)]
		public string ECMO_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNECMO_FREQ, _ECMO_FREQ, value))
					return;
				_ECMO_FREQ = value;
				SetFieldChanged(CNECMO_FREQ);
			}
			get {return _ECMO_FREQ; }
		}
        /// <summary>
        /// Pairs with IABP_FREQ.
        /// </summary>
        private int? _IABP_NUM;
		/// <summary>
		/// 主动脉内球囊反搏总数量
		/// </summary>
		[Entity("IABP_NUM", 37, false)]
		public int? IABP_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNIABP_NUM, _IABP_NUM, value))
					return;
				_IABP_NUM = value;
				SetFieldChanged(CNIABP_NUM);
			}
			get {return _IABP_NUM; }
		}
        private string _IABP_FREQ;
		/// <summary>
		/// 主动脉内球囊反搏使用频次
		/// </summary>
		[Entity("IABP_FREQ", 38, false)]
		public string IABP_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNIABP_FREQ, _IABP_FREQ, value))
					return;
				_IABP_FREQ = value;
				SetFieldChanged(CNIABP_FREQ);
			}
			get {return _IABP_FREQ; }
		}
        /// <summary>
        /// The count uses LVAD, but its paired frequency property, attribute column and constant
        /// are all spelled LAVD_FREQ. Code that looks up the frequency column by name has to use
        /// that spelling.
        /// </summary>
        private int? _LVAD_NUM;
		/// <summary>
		/// 左心室辅助装置总数量
		/// </summary>
		[Entity("LVAD_NUM", 39, false)]
		public int? LVAD_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNLVAD_NUM, _LVAD_NUM, value))
					return;
				_LVAD_NUM = value;
				SetFieldChanged(CNLVAD_NUM);
			}
			get {return _LVAD_NUM; }
		}
        /// <summary>
        /// The property name, the Entity column "LAVD_FREQ" and CNLAVD_FREQ agree with one another,
        /// so the setter reports the same name it was mapped under.
        /// </summary>
        private string _LAVD_FREQ;
		/// <summary>
		/// 左心室辅助装置使用频次
		/// </summary>
		[Entity("LAVD_FREQ", 40, false)]
		public string LAVD_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNLAVD_FREQ, _LAVD_FREQ, value))
					return;
				_LAVD_FREQ = value;
				SetFieldChanged(CNLAVD_FREQ);
			}
			get {return _LAVD_FREQ; }
		}
        /// <summary>
        /// Pairs with BISSYS_FREQ.
        /// </summary>
        private int? _BISSYS_NUM;
		/// <summary>
		/// 双向阻抗监测仪总数量
		/// </summary>
		[Entity("BISSYS_NUM", 41, false)]
		public int? BISSYS_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNBISSYS_NUM, _BISSYS_NUM, value))
					return;
				_BISSYS_NUM = value;
				SetFieldChanged(CNBISSYS_NUM);
			}
			get {return _BISSYS_NUM; }
		}
        private string _BISSYS_FREQ;
		/// <summary>
		/// 双向阻抗监测仪使用频次
		/// </summary>
		[Entity("BISSYS_FREQ", 42, false)]
		public string BISSYS_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNBISSYS_FREQ, _BISSYS_FREQ, value))
					return;
				_BISSYS_FREQ = value;
				SetFieldChanged(CNBISSYS_FREQ);
			}
			get {return _BISSYS_FREQ; }
		}
        /// <summary>
        /// Pairs with PICCOSYS_FREQ at position 44.
        /// </summary>
        private int? _PICCOSYS_NUM;
		/// <summary>
		/// 脉搏轮廓心排出量监测仪总数量
		/// </summary>
		[Entity("PICCOSYS_NUM", 43, false)]
		public int? PICCOSYS_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNPICCOSYS_NUM, _PICCOSYS_NUM, value))
					return;
				_PICCOSYS_NUM = value;
				SetFieldChanged(CNPICCOSYS_NUM);
			}
			get {return _PICCOSYS_NUM; }
		}
        private string _PICCOSYS_FREQ;
		/// <summary>
		/// 脉搏轮廓心排出量监测仪使用频次
		/// </summary>
		[Entity("PICCOSYS_FREQ", 44, false)]
		public string PICCOSYS_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNPICCOSYS_FREQ, _PICCOSYS_FREQ, value))
					return;
				_PICCOSYS_FREQ = value;
				SetFieldChanged(CNPICCOSYS_FREQ);
			}
			get {return _PICCOSYS_FREQ; }
		}
        /// <summary>
        /// Pairs with BBGA_FREQ.
        /// </summary>
        private int? _BBGA_NUM;
		/// <summary>
		/// 超声多普勒血流分析仪器总数量
		/// </summary>
		[Entity("BBGA_NUM", 45, false)]
		public int? BBGA_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNBBGA_NUM, _BBGA_NUM, value))
					return;
				_BBGA_NUM = value;
				SetFieldChanged(CNBBGA_NUM);
			}
			get {return _BBGA_NUM; }
		}
        private string _BBGA_FREQ;
		/// <summary>
		/// 超声多普勒血流分析仪器使用频次
		/// </summary>
		[Entity("BBGA_FREQ", 46, false)]
		public string BBGA_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNBBGA_FREQ, _BBGA_FREQ, value))
					return;
				_BBGA_FREQ = value;
				SetFieldChanged(CNBBGA_FREQ);
			}
			get {return _BBGA_FREQ; }
		}
        /// <summary>
        /// Pairs with BXRM_FREQ.
        /// </summary>
        private int? _BXRM_NUM;
		/// <summary>
		/// 生物电阻抗测量仪总数量
		/// </summary>
		[Entity("BXRM_NUM", 47, false)]
		public int? BXRM_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNBXRM_NUM, _BXRM_NUM, value))
					return;
				_BXRM_NUM = value;
				SetFieldChanged(CNBXRM_NUM);
			}
			get {return _BXRM_NUM; }
		}
        private string _BXRM_FREQ;
		/// <summary>
		/// 生物电阻抗测量仪使用频次
		/// </summary>
		[Entity("BXRM_FREQ", 48, false)]
		public string BXRM_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNBXRM_FREQ, _BXRM_FREQ, value))
					return;
				_BXRM_FREQ = value;
				SetFieldChanged(CNBXRM_FREQ);
			}
			get {return _BXRM_FREQ; }
		}
        /// <summary>
        /// A frequency with no count property of its own, stored as text like the other
        /// frequencies.
        /// </summary>
        private string _DTB_FREQ;
		/// <summary>
		/// 中心静脉压和/或动静脉血气检测使用频次
		/// </summary>
		[Entity("DTB_FREQ", 49, false)]
		public string DTB_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNDTB_FREQ, _DTB_FREQ, value))
					return;
				_DTB_FREQ = value;
				SetFieldChanged(CNDTB_FREQ);
			}
			get {return _DTB_FREQ; }
		}
        /// <summary>
        /// Pairs with PPA_FREQ at position 51.
        /// </summary>
        private int? _PPA_NUM;
		/// <summary>
		/// 血小板功能检测（简称PPA）总数量
		/// </summary>
		[Entity("PPA_NUM", 50, false)]
		public int? PPA_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNPPA_NUM, _PPA_NUM, value))
					return;
				_PPA_NUM = value;
				SetFieldChanged(CNPPA_NUM);
			}
			get {return _PPA_NUM; }
		}
        private string _PPA_FREQ;
		/// <summary>
		/// 血小板功能检测使用频次
		/// </summary>
		[Entity("PPA_FREQ", 51, false)]
		public string PPA_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNPPA_FREQ, _PPA_FREQ, value))
					return;
				_PPA_FREQ = value;
				SetFieldChanged(CNPPA_FREQ);
			}
			get {return _PPA_FREQ; }
		}
        /// <summary>
        /// Pairs with AVTPP_FREQ. These are the last count/frequency pair before the audit columns.
        /// </summary>
        private int? _AVTPP_NUM;
		/// <summary>
		/// 前臂血管内超声心电定位定深系统穿刺操作总例数
		/// </summary>
		[Entity("AVTPP_NUM", 52, false)]
		public int? AVTPP_NUM 
		{
			set
			{
				if (!OnPropertyChanged(CNAVTPP_NUM, _AVTPP_NUM, value))
					return;
				_AVTPP_NUM = value;
				SetFieldChanged(CNAVTPP_NUM);
			}
			get {return _AVTPP_NUM; }
		}
        private string _AVTPP_FREQ;
		/// <summary>
		/// 前臂血管内超声心电定位定深系统穿刺操作使用频次
		/// </summary>
		[Entity("AVTPP_FREQ", 53, false)]
		public string AVTPP_FREQ 
		{
			set
			{
				if (!OnPropertyChanged(CNAVTPP_FREQ, _AVTPP_FREQ, value))
					return;
				_AVTPP_FREQ = value;
				SetFieldChanged(CNAVTPP_FREQ);
			}
			get {return _AVTPP_FREQ; }
		}
        /// <summary>
        /// Nullable and set only through its own setter. Changing any other property does not stamp
        /// this time automatically.
        /// </summary>
        private DateTime? _UPD_DATE;
		/// <summary>
		/// 数据填报时间
		/// </summary>
		[Entity("UPD_DATE", 54, false)]
		public DateTime? UPD_DATE 
		{
			set
			{
				if (!OnPropertyChanged(CNUPD_DATE, _UPD_DATE, value))
					return;
				_UPD_DATE = value;
				SetFieldChanged(CNUPD_DATE);
			}
			get {return _UPD_DATE; }
		}
        /// <summary>
        /// A text flag. This class defines no allowed values and does not change it when other
        /// fields change.
        /// </summary>
        private string _XGBZ;
		/// <summary>
		/// 数据修改标志
		/// </summary>
		[Entity("XGBZ", 55, false)]
		public string XGBZ 
		{
			set
			{
				if (!OnPropertyChanged(CNXGBZ, _XGBZ, value))
					return;
				_XGBZ = value;
				SetFieldChanged(CNXGBZ);
			}
			get {return _XGBZ; }
		}
        /// <summary>
        /// Nullable timestamp set independently of SJSCSJ and UPD_DATE; no ordering between them is
        /// checked.
        /// </summary>
        private DateTime? _YWSCSJ;
		/// <summary>
		/// 业务生成时间
		/// </summary>
		[Entity("YWSCSJ", 56, false)]
		public DateTime? YWSCSJ 
		{
			set
			{
				if (!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value))
					return;
				_YWSCSJ = value;
				SetFieldChanged(CNYWSCSJ);
			}
			get {return _YWSCSJ; }
		}
        /// <summary>
        /// Like YWSCSJ, a nullable DateTime that stays null unless assigned.
        /// </summary>
        private DateTime? _SJSCSJ;
		/// <summary>
		/// 数据生成时间
		/// </summary>
		[Entity("SJSCSJ", 57, false)]
		public DateTime? SJSCSJ 
		{
			set
			{
				if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
					return;
				_SJSCSJ = value;
				SetFieldChanged(CNSJSCSJ);
			}
			get {return _SJSCSJ; }
		}
        /// <summary>
        /// A reserved text column, mapped and change-tracked like the others, with no meaning given
        /// to its content here.
        /// </summary>
        private string _YLYL1;
		/// <summary>
		/// 预留字段1
		/// </summary>
		[Entity("YLYL1", 58, false)]
		public string YLYL1 
		{
			set
			{
				if (!OnPropertyChanged(CNYLYL1, _YLYL1, value))
					return;
				_YLYL1 = value;
				SetFieldChanged(CNYLYL1);
			}
			get {return _YLYL1; }
		}
        /// <summary>
        /// Second reserved text column at position 59.
        /// </summary>
        private string _YLYL2;
		/// <summary>
		/// 预留字段2
		/// </summary>
		[Entity("YLYL2", 59, false)]
		public string YLYL2 
		{
			set
			{
				if (!OnPropertyChanged(CNYLYL2, _YLYL2, value))
					return;
				_YLYL2 = value;
				SetFieldChanged(CNYLYL2);
			}
			get {return _YLYL2; }
		}
        /// <summary>
        /// Non-nullable, so until assigned it holds default(DateTime), which is DateTime.MinValue,
        /// rather than null. Callers cannot tell "not set" from that value except by comparing with
        /// it.
        /// </summary>
        private DateTime _PUSH_TIME;
		/// <summary>
		/// 推送时间
		/// </summary>
		[Entity("PUSH_TIME", 60, true)]
		public DateTime PUSH_TIME 
		{
			set
			{
				// For a non-nullable DateTime the old and new values passed here are never null,
				// unlike the DateTime? fields above.
				if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
					return;
				_PUSH_TIME = value;
				SetFieldChanged(CNPUSH_TIME);
			}
			get {return _PUSH_TIME; }
		}
        /// <summary>
        /// Kept apart from PUSH_TIME. Nothing here derives one from the other, for example by
        /// taking the date part, so both must be assigned if both are needed.
        /// </summary>
        private DateTime _PUSH_DATE;
		/// <summary>
		/// 推送日期
		/// </summary>
		[Entity("PUSH_DATE", 61, true)]
		public DateTime PUSH_DATE 
		{
			set
			{
				// The same guard as every other setter. The last of the 62 mapped properties, at
				// position 61.
				if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
					return;
				_PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
			}
			// Returns the stored value, or DateTime.MinValue if it was never set.
			get {return _PUSH_DATE; }
		}

        /// <summary>
		///ORG_CODE
		/// </summary>
		public const string CNORG_CODE = "ORG_CODE"; 
        /// <summary>
		///ICU_TYPE
		/// </summary>
		public const string CNICU_TYPE = "ICU_TYPE"; 
        /// <summary>
		///DEPT_CODE
		/// </summary>
		public const string CNDEPT_CODE = "DEPT_CODE"; 
        /// <summary>
		///DEPT_NAME
		/// </summary>
		public const string CNDEPT_NAME = "DEPT_NAME"; 
        /// <summary>
		///STATISTIC_STARTTIME
		/// </summary>
		public const string CNSTATISTIC_STARTTIME = "STATISTIC_STARTTIME"; 
        /// <summary>
		///STATISTIC_ENDTIME
		/// </summary>
		public const string CNSTATISTIC_ENDTIME = "STATISTIC_ENDTIME"; 
        /// <summary>
		///TOWER_NUM
		/// </summary>
		public const string CNTOWER_NUM = "TOWER_NUM"; 
        /// <summary>
		///MONSYS_NUM
		/// </summary>
		public const string CNMONSYS_NUM = "MONSYS_NUM"; 
        /// <summary>
		///RESPIRATOR_NUM
		/// </summary>
		public const string CNRESPIRATOR_NUM = "RESPIRATOR_NUM"; 
        /// <summary>
		///LIQINFSYS_NUM
		/// </summary>
		public const string CNLIQINFSYS_NUM = "LIQINFSYS_NUM"; 
        /// <summary>
		///BFIV_NUM
		/// </summary>
		public const string CNBFIV_NUM = "BFIV_NUM"; 
        /// <summary>
		///BFIV_FREQ
		/// </summary>
		public const string CNBFIV_FREQ = "BFIV_FREQ"; 
        /// <summary>
		///RESPIRATOR_USE_NUM
		/// </summary>
		public const string CNRESPIRATOR_USE_NUM = "RESPIRATOR_USE_NUM"; 
        /// <summary>
		///RESPIRATOR_USE_FREQ
		/// </summary>
		public const string CNRESPIRATOR_USE_FREQ = "RESPIRATOR_USE_FREQ"; 
        /// <summary>
		///RESPIRATOR_MRI_NUM
		/// </summary>
		public const string CNRESPIRATOR_MRI_NUM = "RESPIRATOR_MRI_NUM"; 
        /// <summary>
		///RESPIRATOR_MRI_FREQ
		/// </summary>
		public const string CNRESPIRATOR_MRI_FREQ = "RESPIRATOR_MRI_FREQ"; 
        /// <summary>
		///RESPIRATOR_NVA_NUM
		/// </summary>
		public const string CNRESPIRATOR_NVA_NUM = "RESPIRATOR_NVA_NUM"; 
        /// <summary>
		///RESPIRATOR_NVA_FREQ
		/// </summary>
		public const string CNRESPIRATOR_NVA_FREQ = "RESPIRATOR_NVA_FREQ"; 
        /// <summary>
		///HFOAD_FREQ
		/// </summary>
		public const string CNHFOAD_FREQ = "HFOAD_FREQ"; 
        /// <summary>
		///FRBBRO_NUM
		/// </summary>
		public const string CNFRBBRO_NUM = "FRBBRO_NUM"; 
        /// <summary>
		///FRBBRO_DFNSYS_FLAG
		/// </summary>
		public const string CNFRBBRO_DFNSYS_FLAG = "FRBBRO_DFNSYS_FLAG"; 
        /// <summary>
		///FRBBRO_DFN_TIME
		/// </summary>
		public const string CNFRBBRO_DFN_TIME = "FRBBRO_DFN_TIME"; 
        /// <summary>
		///FRBBRO_FREQ
		/// </summary>
		public const string CNFRBBRO_FREQ = "FRBBRO_FREQ"; 
        /// <summary>
		///CRRT_TOT_NUM
		/// </summary>
		public const string CNCRRT_TOT_NUM = "CRRT_TOT_NUM"; 
        /// <summary>
		///CRRT_BLOIGN_NUM
		/// </summary>
		public const string CNCRRT_BLOIGN_NUM = "CRRT_BLOIGN_NUM"; 
        /// <summary>
		///CRRT_BLOSTN_NUM
		/// </summary>
		public const string CNCRRT_BLOSTN_NUM = "CRRT_BLOSTN_NUM"; 
        /// <summary>
		///CRRT_IMMSOR_NUM
		/// </summary>
		public const string CNCRRT_IMMSOR_NUM = "CRRT_IMMSOR_NUM"; 
        /// <summary>
		///CRRT_FREQ
		/// </summary>
		public const string CNCRRT_FREQ = "CRRT_FREQ"; 
        /// <summary>
		///GTSE_NUM
		/// </summary>
		public const string CNGTSE_NUM = "GTSE_NUM"; 
        /// <summary>
		///GTSE_FREQ
		/// </summary>
		public const string CNGTSE_FREQ = "GTSE_FREQ"; 
        /// <summary>
		///BSCU_NUM
		/// </summary>
		public const string CNBSCU_NUM = "BSCU_NUM"; 
        /// <summary>
		///BSCU_FREQ
		/// </summary>
		public const string CNBSCU_FREQ = "BSCU_FREQ"; 
        /// <summary>
		///ECGADBR_NUM
		/// </summary>
		public const string CNECGADBR_NUM = "ECGADBR_NUM"; 
        /// <summary>
		///ECGADBR_FREQ
		/// </summary>
		public const string CNECGADBR_FREQ = "ECGADBR_FREQ"; 
        /// <summary>
		///ECMO_NUM
		/// </summary>
		public const string CNECMO_NUM = "ECMO_NUM"; 
        /// <summary>
		///ECMO_FREQ
		/// </summary>
		public const string CNECMO_FREQ = "ECMO_FREQ"; 
        /// <summary>
		///IABP_NUM
		/// </summary>
		public const string CNIABP_NUM = "IABP_NUM"; 
        /// <summary>
		///IABP_FREQ
		/// </summary>
		public const string CNIABP_FREQ = "IABP_FREQ"; 
        /// <summary>
		///LVAD_NUM
		/// </summary>
		public const string CNLVAD_NUM = "LVAD_NUM"; 
        /// <summary>
		///LAVD_FREQ
		/// </summary>
		public const string CNLAVD_FREQ = "LAVD_FREQ"; 
        /// <summary>
		///BISSYS_NUM
		/// </summary>
		public const string CNBISSYS_NUM = "BISSYS_NUM"; 
        /// <summary>
		///BISSYS_FREQ
		/// </summary>
		public const string CNBISSYS_FREQ = "BISSYS_FREQ"; 
        /// <summary>
		///PICCOSYS_NUM
		/// </summary>
		public const string CNPICCOSYS_NUM = "PICCOSYS_NUM"; 
        /// <summary>
		///PICCOSYS_FREQ
		/// </summary>
		public const string CNPICCOSYS_FREQ = "PICCOSYS_FREQ"; 
        /// <summary>
		///BBGA_NUM
		/// </summary>
		public const string CNBBGA_NUM = "BBGA_NUM"; 
        /// <summary>
		///BBGA_FREQ
		/// </summary>
		public const string CNBBGA_FREQ = "BBGA_FREQ"; 
        /// <summary>
		///BXRM_NUM
		/// </summary>
		public const string CNBXRM_NUM = "BXRM_NUM"; 
        /// <summary>
		///BXRM_FREQ
		/// </summary>
		public const string CNBXRM_FREQ = "BXRM_FREQ"; 
        /// <summary>
		///DTB_FREQ
		/// </summary>
		public const string CNDTB_FREQ = "DTB_FREQ"; 
        /// <summary>
		///PPA_NUM
		/// </summary>
		public const string CNPPA_NUM = "PPA_NUM"; 
        /// <summary>
		///PPA_FREQ
		/// </summary>
		public const string CNPPA_FREQ = "PPA_FREQ"; 
        /// <summary>
		///AVTPP_NUM
		/// </summary>
		public const string CNAVTPP_NUM = "AVTPP_NUM"; 
        /// <summary>
		///AVTPP_FREQ
		/// </summary>
		public const string CNAVTPP_FREQ = "AVTPP_FREQ"; 
        /// <summary>
		///UPD_DATE
		/// </summary>
		public const string CNUPD_DATE = "UPD_DATE"; 
        /// <summary>
		///XGBZ
		/// </summary>
		public const string CNXGBZ = "XGBZ"; 
        /// <summary>
		///YWSCSJ
		/// </summary>
		public const string CNYWSCSJ = "YWSCSJ"; 
        /// <summary>
		///SJSCSJ
		/// </summary>
		public const string CNSJSCSJ = "SJSCSJ"; 
        /// <summary>
		///YLYL1
		/// </summary>
		public const string CNYLYL1 = "YLYL1"; 
        /// <summary>
		///YLYL2
		/// </summary>
		public const string CNYLYL2 = "YLYL2"; 
        /// <summary>
		///PUSH_TIME
		/// </summary>
		public const string CNPUSH_TIME = "PUSH_TIME"; 
        /// <summary>
		///PUSH_DATE
		/// </summary>
		public const string CNPUSH_DATE = "PUSH_DATE"; 
		#endregion
		
	}
}
