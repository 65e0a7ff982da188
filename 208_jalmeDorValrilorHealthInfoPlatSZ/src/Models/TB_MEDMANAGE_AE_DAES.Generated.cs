/*
 * Holds one row of an adverse drug reaction report as 71 mapped properties, each backed by a
 * private field and tied to a column through a CN* name constant and an Entity attribute whose
 * second argument runs from 0 to 70 in declaration order. Every setter follows the same sequence.
 * It first asks the EntityBase method OnPropertyChanged with the column name, the current value
 * and the new value, and a false result drops the write. Otherwise it stores the value and calls
 * SetFieldChanged with the same column name. Reads go straight to the field, so only assignments
 * reach the base class's change handling.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// 药品不良反应
	/// </summary>
	public class TB_MEDMANAGE_AE_DAES : SelvaZa.DbCore.Entitys.EntityBase
	{
		/// <summary>
		/// Each CN* constant holds the column name, spelled exactly like its property. The constant
		/// is used both in the Entity attribute and in the two base-class calls inside the setter.
		/// Renaming a property without keeping its constant in step leaves the mapping and the
		/// change record on the old column name.
		/// </summary>
		public const string CNNewid = "Newid";
		/// <summary>
		/// 自增编号：int, 是否主键：True 
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
		public int Newid
		{
			// The getter returns the backing field with no side effects, so reading any property
			// never calls OnPropertyChanged or SetFieldChanged.
			get { return _newid; }
			// Newid is the only property marked IsPrimaryKey and IsIdentity. It still uses the
			// same guarded setter as every other column, so an assignment such as 0 to 5 first
			// calls OnPropertyChanged("Newid", 0, 5) and then records "Newid" as changed.
			set
			{
				// The old value is passed before the field is overwritten, which is why this check
				// must precede the assignment; after it, both arguments would be equal. When the
				// call returns false the method exits, the field keeps its previous value and the
				// column is not marked.
				if (!OnPropertyChanged(CNNewid, _newid, value))
					return;
				// Assignment happens only after the base class has accepted the change. Code
				// reading the field from inside OnPropertyChanged therefore still sees the old
				// value.
				_newid = value;
				// Marking comes last, so by the time SetFieldChanged runs the field already holds
				// the new value under the same column name.
				SetFieldChanged(CNNewid);
			}
		}
		/// <summary>
		/// Being a non-nullable int, the field starts at 0 on a new instance and stays 0 until an
		/// assignment is accepted.
		/// </summary>
		int _newid;

		/// <summary>
		/// JLBH sits at ordinal 1, immediately after the key column. Like every other string
		/// column, it carries no length or format check in this class.
		/// </summary>
		public const string CNJLBH = "JLBH";
		/// <summary>
		/// 档案唯一标识编码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNJLBH, 1)]
		public string JLBH
		{
			get { return _JLBH; }
			set
			{
				// The guard receives the current string, which is null on a fresh instance.
				// Setting JLBH for the first time therefore passes null as the old value.
				if (!OnPropertyChanged(CNJLBH, _JLBH, value))
					return;
				_JLBH = value;
				SetFieldChanged(CNJLBH);
			}
		}
		/// <summary>
		/// String fields default to null. A column that is never assigned stays null and is never
		/// passed to SetFieldChanged.
		/// </summary>
		string _JLBH;

		public const string CNYLJGDM = "YLJGDM";
		/// <summary>
		/// 医疗机构代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYLJGDM, 2)]
		public string YLJGDM
		{
			get { return _YLJGDM; }
			set
			{
				if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value))
					return;
				_YLJGDM = value;
				SetFieldChanged(CNYLJGDM);
			}
		}
		string _YLJGDM;

		public const string CNJZLSH = "JZLSH";
		/// <summary>
		/// 门（急）诊号：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNJZLSH, 3)]
		public string JZLSH
		{
			get { return _JZLSH; }
			set
			{
				if (!OnPropertyChanged(CNJZLSH, _JZLSH, value))
					return;
				_JZLSH = value;
				SetFieldChanged(CNJZLSH);
			}
		}
		string _JZLSH;

		public const string CNHZDAH = "HZDAH";
		/// <summary>
		/// 患者档案号：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNHZDAH, 4)]
		public string HZDAH
		{
			get { return _HZDAH; }
			set
			{
				if (!OnPropertyChanged(CNHZDAH, _HZDAH, value))
					return;
				_HZDAH = value;
				SetFieldChanged(CNHZDAH);
			}
		}
		string _HZDAH;

		public const string CNMZZYBZ = "MZZYBZ";
		/// <summary>
		/// 门诊或住院标志：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNMZZYBZ, 5)]
		public string MZZYBZ
		{
			get { return _MZZYBZ; }
			set
			{
				if (!OnPropertyChanged(CNMZZYBZ, _MZZYBZ, value))
					return;
				_MZZYBZ = value;
				SetFieldChanged(CNMZZYBZ);
			}
		}
		string _MZZYBZ;

		public const string CNBGRQ = "BGRQ";
		/// <summary>
		/// 报告日期：datetime, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBGRQ, 6)]
		public System.DateTime? BGRQ
		{
			get { return _BGRQ; }
			set
			{
				// BGRQ is a nullable DateTime, so null can be assigned explicitly. That null goes
				// through the same guard and marking as any real date.
				if (!OnPropertyChanged(CNBGRQ, _BGRQ, value))
					return;
				_BGRQ = value;
				SetFieldChanged(CNBGRQ);
			}
		}
		/// <summary>
		/// The field starts as null rather than DateTime.MinValue, because the type is DateTime?
		/// and not DateTime.
		/// </summary>
		System.DateTime? _BGRQ;

		public const string CNBLFYFSSJ = "BLFYFSSJ";
		/// <summary>
		/// 反映发生时间/开始日期：datetime, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLFYFSSJ, 7)]
		public System.DateTime? BLFYFSSJ
		{
			get { return _BLFYFSSJ; }
			set
			{
				if (!OnPropertyChanged(CNBLFYFSSJ, _BLFYFSSJ, value))
					return;
				_BLFYFSSJ = value;
				SetFieldChanged(CNBLFYFSSJ);
			}
		}
		System.DateTime? _BLFYFSSJ;

		/// <summary>
		/// BLSJBGLBDM and BLSJBGLBMC store a code and its name as two independent columns. Setting
		/// one never updates the other, so callers that change the code must also set the name
		/// themselves.
		/// </summary>
		public const string CNBLSJBGLBDM = "BLSJBGLBDM";
		/// <summary>
		/// 报告类别代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJBGLBDM, 8)]
		public string BLSJBGLBDM
		{
			get { return _BLSJBGLBDM; }
			set
			{
				if (!OnPropertyChanged(CNBLSJBGLBDM, _BLSJBGLBDM, value))
					return;
				_BLSJBGLBDM = value;
				SetFieldChanged(CNBLSJBGLBDM);
			}
		}
		string _BLSJBGLBDM;

		/// <summary>
		/// The name column has its own constant, ordinal and change marking. Updating only the code
		/// leaves this column unmarked.
		/// </summary>
		public const string CNBLSJBGLBMC = "BLSJBGLBMC";
		/// <summary>
		/// 报告类别名称：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJBGLBMC, 9)]
		public string BLSJBGLBMC
		{
			get { return _BLSJBGLBMC; }
			set
			{
				if (!OnPropertyChanged(CNBLSJBGLBMC, _BLSJBGLBMC, value))
					return;
				_BLSJBGLBMC = value;
				SetFieldChanged(CNBLSJBGLBMC);
			}
		}
		string _BLSJBGLBMC;

		public const string CNBLSJBGLXDM = "BLSJBGLXDM";
		/// <summary>
		/// 报告类型代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJBGLXDM, 10)]
		public string BLSJBGLXDM
		{
			get { return _BLSJBGLXDM; }
			set
			{
				if (!OnPropertyChanged(CNBLSJBGLXDM, _BLSJBGLXDM, value))
					return;
				_BLSJBGLXDM = value;
				SetFieldChanged(CNBLSJBGLXDM);
			}
		}
		string _BLSJBGLXDM;

		public const string CNBLSJBGLXMC = "BLSJBGLXMC";
		/// <summary>
		/// 报告类型名称：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJBGLXMC, 11)]
		public string BLSJBGLXMC
		{
			get { return _BLSJBGLXMC; }
			set
			{
				if (!OnPropertyChanged(CNBLSJBGLXMC, _BLSJBGLXMC, value))
					return;
				_BLSJBGLXMC = value;
				SetFieldChanged(CNBLSJBGLXMC);
			}
		}
		string _BLSJBGLXMC;

		public const string CNBLSJHZYJBDM = "BLSJHZYJBDM";
		/// <summary>
		/// 患者严重程度代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJHZYJBDM, 12)]
		public string BLSJHZYJBDM
		{
			get { return _BLSJHZYJBDM; }
			set
			{
				if (!OnPropertyChanged(CNBLSJHZYJBDM, _BLSJHZYJBDM, value))
					return;
				_BLSJHZYJBDM = value;
				SetFieldChanged(CNBLSJHZYJBDM);
			}
		}
		string _BLSJHZYJBDM;

		public const string CNBLSJHZYJBMC = "BLSJHZYJBMC";
		/// <summary>
		/// 患者严重程度名称：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJHZYJBMC, 13)]
		public string BLSJHZYJBMC
		{
			get { return _BLSJHZYJBMC; }
			set
			{
				if (!OnPropertyChanged(CNBLSJHZYJBMC, _BLSJHZYJBMC, value))
					return;
				_BLSJHZYJBMC = value;
				SetFieldChanged(CNBLSJHZYJBMC);
			}
		}
		string _BLSJHZYJBMC;

		public const string CNHZXM = "HZXM";
		/// <summary>
		/// 患者姓名：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNHZXM, 14)]
		public string HZXM
		{
			get { return _HZXM; }
			set
			{
				if (!OnPropertyChanged(CNHZXM, _HZXM, value))
					return;
				_HZXM = value;
				SetFieldChanged(CNHZXM);
			}
		}
		string _HZXM;

		public const string CNXBDM = "XBDM";
		/// <summary>
		/// 患者性别代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNXBDM, 15)]
		public string XBDM
		{
			get { return _XBDM; }
			set
			{
				if (!OnPropertyChanged(CNXBDM, _XBDM, value))
					return;
				_XBDM = value;
				SetFieldChanged(CNXBDM);
			}
		}
		string _XBDM;

		public const string CNCSRQ = "CSRQ";
		/// <summary>
		/// 患者出生日期：datetime, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNCSRQ, 16)]
		public System.DateTime? CSRQ
		{
			get { return _CSRQ; }
			set
			{
				// CSRQ and the age columns NLS and NLY are separate fields. Changing the birth
				// date does not recompute the age here, and assigning an age does not touch the
				// birth date.
				if (!OnPropertyChanged(CNCSRQ, _CSRQ, value))
					return;
				_CSRQ = value;
				SetFieldChanged(CNCSRQ);
			}
		}
		System.DateTime? _CSRQ;

		/// <summary>
		/// NLS is int?, so null and any int value, including negatives, pass straight through to
		/// the guard. No range is enforced in this class.
		/// </summary>
		public const string CNNLS = "NLS";
		/// <summary>
		/// 年龄(数字)：int, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNNLS, 17)]
		public int? NLS
		{
			get { return _NLS; }
			set
			{
				if (!OnPropertyChanged(CNNLS, _NLS, value))
					return;
				_NLS = value;
				SetFieldChanged(CNNLS);
			}
		}
		int? _NLS;

		/// <summary>
		/// NLY holds its value as int? apart from the number in NLS. Reading an age correctly
		/// requires both columns, because nothing here combines them.
		/// </summary>
		public const string CNNLY = "NLY";
		/// <summary>
		/// 年龄单位：int, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNNLY, 18)]
		public int? NLY
		{
			get { return _NLY; }
			set
			{
				if (!OnPropertyChanged(CNNLY, _NLY, value))
					return;
				_NLY = value;
				SetFieldChanged(CNNLY);
			}
		}
		int? _NLY;

		/// <summary>
		/// MZDM and MZMC form another code and name pair kept in separate fields. Each setter marks
		/// only its own column.
		/// </summary>
		public const string CNMZDM = "MZDM";
		/// <summary>
		/// 民族代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNMZDM, 19)]
		public string MZDM
		{
			get { return _MZDM; }
			set
			{
				if (!OnPropertyChanged(CNMZDM, _MZDM, value))
					return;
				_MZDM = value;
				SetFieldChanged(CNMZDM);
			}
		}
		string _MZDM;

		public const string CNMZMC = "MZMC";
		/// <summary>
		/// 民族名称：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNMZMC, 20)]
		public string MZMC
		{
			get { return _MZMC; }
			set
			{
				if (!OnPropertyChanged(CNMZMC, _MZMC, value))
					return;
				_MZMC = value;
				SetFieldChanged(CNMZMC);
			}
		}
		string _MZMC;

		public const string CNTZ = "TZ";
		/// <summary>
		/// 体重：decimal, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNTZ, 21)]
		public decimal? TZ
		{
			get { return _TZ; }
			set
			{
				// TZ is decimal?, so fractional values are kept as assigned, with no rounding or
				// unit conversion in the setter.
				if (!OnPropertyChanged(CNTZ, _TZ, value))
					return;
				_TZ = value;
				SetFieldChanged(CNTZ);
			}
		}
		decimal? _TZ;

		public const string CNGRLXDH = "GRLXDH";
		/// <summary>
		/// 个人联系电话：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNGRLXDH, 22)]
		public string GRLXDH
		{
			get { return _GRLXDH; }
			set
			{
				if (!OnPropertyChanged(CNGRLXDH, _GRLXDH, value))
					return;
				_GRLXDH = value;
				SetFieldChanged(CNGRLXDH);
			}
		}
		string _GRLXDH;

		/// <summary>
		/// The flag columns, this one and HZJZJWYPBLFYBZ, are plain strings rather than bool. Any
		/// text, or null, is accepted, and whatever values count as yes or no are decided outside
		/// this class.
		/// </summary>
		public const string CNHZJWYPBLFYBZ = "HZJWYPBLFYBZ";
		/// <summary>
		/// 患者既往药品不良反应标识：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNHZJWYPBLFYBZ, 23)]
		public string HZJWYPBLFYBZ
		{
			get { return _HZJWYPBLFYBZ; }
			set
			{
				if (!OnPropertyChanged(CNHZJWYPBLFYBZ, _HZJWYPBLFYBZ, value))
					return;
				_HZJWYPBLFYBZ = value;
				SetFieldChanged(CNHZJWYPBLFYBZ);
			}
		}
		string _HZJWYPBLFYBZ;

		public const string CNHZJZJWYPBLFYBZ = "HZJZJWYPBLFYBZ";
		/// <summary>
		/// 患者既往中药品不良反应标识：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNHZJZJWYPBLFYBZ, 24)]
		public string HZJZJWYPBLFYBZ
		{
			get { return _HZJZJWYPBLFYBZ; }
			set
			{
				if (!OnPropertyChanged(CNHZJZJWYPBLFYBZ, _HZJZJWYPBLFYBZ, value))
					return;
				_HZJZJWYPBLFYBZ = value;
				SetFieldChanged(CNHZJZJWYPBLFYBZ);
			}
		}
		string _HZJZJWYPBLFYBZ;

		public const string CNBLSJHZJWSDM = "BLSJHZJWSDM";
		/// <summary>
		/// 患者既往史代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJHZJWSDM, 25)]
		public string BLSJHZJWSDM
		{
			get { return _BLSJHZJWSDM; }
			set
			{
				if (!OnPropertyChanged(CNBLSJHZJWSDM, _BLSJHZJWSDM, value))
					return;
				_BLSJHZJWSDM = value;
				SetFieldChanged(CNBLSJHZJWSDM);
			}
		}
		string _BLSJHZJWSDM;

		public const string CNBLSJHZJWSMS = "BLSJHZJWSMS";
		/// <summary>
		/// 患者既往史描述：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJHZJWSMS, 26)]
		public string BLSJHZJWSMS
		{
			get { return _BLSJHZJWSMS; }
			set
			{
				if (!OnPropertyChanged(CNBLSJHZJWSMS, _BLSJHZJWSMS, value))
					return;
				_BLSJHZJWSMS = value;
				SetFieldChanged(CNBLSJHZJWSMS);
			}
		}
		string _BLSJHZJWSMS;

		public const string CNBLSJHZGMSMS = "BLSJHZGMSMS";
		/// <summary>
		/// 患者遗传及过敏信息描述：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJHZGMSMS, 27)]
		public string BLSJHZGMSMS
		{
			get { return _BLSJHZGMSMS; }
			set
			{
				if (!OnPropertyChanged(CNBLSJHZGMSMS, _BLSJHZGMSMS, value))
					return;
				_BLSJHZGMSMS = value;
				SetFieldChanged(CNBLSJHZGMSMS);
			}
		}
		string _BLSJHZGMSMS;

		public const string CNBLFYSJMC = "BLFYSJMC";
		/// <summary>
		/// 药品不良反应/影响名称：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLFYSJMC, 28)]
		public string BLFYSJMC
		{
			get { return _BLFYSJMC; }
			set
			{
				if (!OnPropertyChanged(CNBLFYSJMC, _BLFYSJMC, value))
					return;
				_BLFYSJMC = value;
				SetFieldChanged(CNBLFYSJMC);
			}
		}
		string _BLFYSJMC;

		public const string CNBLFYYPFLDM = "BLFYYPFLDM";
		/// <summary>
		/// 药品不良反应影响药品分类：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLFYYPFLDM, 29)]
		public string BLFYYPFLDM
		{
			get { return _BLFYYPFLDM; }
			set
			{
				// BLFYYPFLDM and BLFYYPFLMC follow the same pattern as the other code and name
				// pairs. The classification code and its display name are assigned and tracked one
				// column at a time.
				if (!OnPropertyChanged(CNBLFYYPFLDM, _BLFYYPFLDM, value))
					return;
				_BLFYYPFLDM = value;
				SetFieldChanged(CNBLFYYPFLDM);
			}
		}
		string _BLFYYPFLDM;

		public const string CNBLFYYPFLMC = "BLFYYPFLMC";
		/// <summary>
		/// 药品不良反应影响药品分类名称：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLFYYPFLMC, 30)]
		public string BLFYYPFLMC
		{
			get { return _BLFYYPFLMC; }
			set
			{
				if (!OnPropertyChanged(CNBLFYYPFLMC, _BLFYYPFLMC, value))
					return;
				_BLFYYPFLMC = value;
				SetFieldChanged(CNBLFYYPFLMC);
			}
		}
		string _BLFYYPFLMC;

		public const string CNYWDMYN = "YWDMYN";
		/// <summary>
		/// 药物代码是否存在映射：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYWDMYN, 31)]
		public string YWDMYN
		{
			get { return _YWDMYN; }
			set
			{
				// YWDMYN is a string, not a bool, so the setter accepts any text for it just like
				// the free-text columns.
				if (!OnPropertyChanged(CNYWDMYN, _YWDMYN, value))
					return;
				_YWDMYN = value;
				SetFieldChanged(CNYWDMYN);
			}
		}
		string _YWDMYN;

		public const string CNRKDH = "RKDH";
		/// <summary>
		/// 国药准字或其他批号：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNRKDH, 32)]
		public string RKDH
		{
			get { return _RKDH; }
			set
			{
				if (!OnPropertyChanged(CNRKDH, _RKDH, value))
					return;
				_RKDH = value;
				SetFieldChanged(CNRKDH);
			}
		}
		string _RKDH;

		public const string CNPZWH = "PZWH";
		/// <summary>
		/// 批准文号：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNPZWH, 33)]
		public string PZWH
		{
			get { return _PZWH; }
			set
			{
				if (!OnPropertyChanged(CNPZWH, _PZWH, value))
					return;
				_PZWH = value;
				SetFieldChanged(CNPZWH);
			}
		}
		string _PZWH;

		public const string CNSPM = "SPM";
		/// <summary>
		/// 商品名：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNSPM, 34)]
		public string SPM
		{
			get { return _SPM; }
			set
			{
				if (!OnPropertyChanged(CNSPM, _SPM, value))
					return;
				_SPM = value;
				SetFieldChanged(CNSPM);
			}
		}
		string _SPM;

		public const string CNCPTYM = "CPTYM";
		/// <summary>
		/// 通用名：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNCPTYM, 35)]
		public string CPTYM
		{
			get { return _CPTYM; }
			set
			{
				if (!OnPropertyChanged(CNCPTYM, _CPTYM, value))
					return;
				_CPTYM = value;
				SetFieldChanged(CNCPTYM);
			}
		}
		string _CPTYM;

		public const string CNCPSCCJ = "CPSCCJ";
		/// <summary>
		/// 生产厂家：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNCPSCCJ, 36)]
		public string CPSCCJ
		{
			get { return _CPSCCJ; }
			set
			{
				if (!OnPropertyChanged(CNCPSCCJ, _CPSCCJ, value))
					return;
				_CPSCCJ = value;
				SetFieldChanged(CNCPSCCJ);
			}
		}
		string _CPSCCJ;

		public const string CNYPSCPH = "YPSCPH";
		/// <summary>
		/// 药品生产批号：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYPSCPH, 37)]
		public string YPSCPH
		{
			get { return _YPSCPH; }
			set
			{
				if (!OnPropertyChanged(CNYPSCPH, _YPSCPH, value))
					return;
				_YPSCPH = value;
				SetFieldChanged(CNYPSCPH);
			}
		}
		string _YPSCPH;

		public const string CNSYPJDM = "SYPJDM";
		/// <summary>
		/// 用药频率代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNSYPJDM, 38)]
		public string SYPJDM
		{
			get { return _SYPJDM; }
			set
			{
				if (!OnPropertyChanged(CNSYPJDM, _SYPJDM, value))
					return;
				_SYPJDM = value;
				SetFieldChanged(CNSYPJDM);
			}
		}
		string _SYPJDM;

		public const string CNSYTJMC = "SYTJMC";
		/// <summary>
		/// 用药途径名称：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNSYTJMC, 39)]
		public string SYTJMC
		{
			get { return _SYTJMC; }
			set
			{
				if (!OnPropertyChanged(CNSYTJMC, _SYTJMC, value))
					return;
				_SYTJMC = value;
				SetFieldChanged(CNSYTJMC);
			}
		}
		string _SYTJMC;

		public const string CNYWSYCJL = "YWSYCJL";
		/// <summary>
		/// 药物使用次剂量：decimal, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYWSYCJL, 40)]
		public decimal? YWSYCJL
		{
			get { return _YWSYCJL; }
			set
			{
				// The dose amount is stored as decimal? here, while its unit is a string in
				// YWSYJLDW. The two setters are independent, so a dose and its unit can be changed
				// in either order or one without the other.
				if (!OnPropertyChanged(CNYWSYCJL, _YWSYCJL, value))
					return;
				_YWSYCJL = value;
				SetFieldChanged(CNYWSYCJL);
			}
		}
		decimal? _YWSYCJL;

		public const string CNYWSYJLDW = "YWSYJLDW";
		/// <summary>
		/// 药物使用剂量单位：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYWSYJLDW, 41)]
		public string YWSYJLDW
		{
			get { return _YWSYJLDW; }
			set
			{
				if (!OnPropertyChanged(CNYWSYJLDW, _YWSYJLDW, value))
					return;
				_YWSYJLDW = value;
				SetFieldChanged(CNYWSYJLDW);
			}
		}
		string _YWSYJLDW;

		public const string CNYWSYPL = "YWSYPL";
		/// <summary>
		/// 药物使用频率：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYWSYPL, 42)]
		public string YWSYPL
		{
			get { return _YWSYPL; }
			set
			{
				if (!OnPropertyChanged(CNYWSYPL, _YWSYPL, value))
					return;
				_YWSYPL = value;
				SetFieldChanged(CNYWSYPL);
			}
		}
		string _YWSYPL;

		public const string CNYYKSRQ = "YYKSRQ";
		/// <summary>
		/// 用药开始日期：datetime, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYYKSRQ, 43)]
		public System.DateTime? YYKSRQ
		{
			get { return _YYKSRQ; }
			set
			{
				// YYKSRQ and YYJSRQ are set through separate setters and neither reads the other.
				// Either date may be assigned first, and each is marked changed only when its own
				// guard succeeds.
				if (!OnPropertyChanged(CNYYKSRQ, _YYKSRQ, value))
					return;
				_YYKSRQ = value;
				SetFieldChanged(CNYYKSRQ);
			}
		}
		System.DateTime? _YYKSRQ;

		public const string CNYYJSRQ = "YYJSRQ";
		/// <summary>
		/// 用药结束日期：datetime, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYYJSRQ, 44)]
		public System.DateTime? YYJSRQ
		{
			get { return _YYJSRQ; }
			set
			{
				if (!OnPropertyChanged(CNYYJSRQ, _YYJSRQ, value))
					return;
				_YYJSRQ = value;
				SetFieldChanged(CNYYJSRQ);
			}
		}
		System.DateTime? _YYJSRQ;

		public const string CNYYYY = "YYYY";
		/// <summary>
		/// 用药原因：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYYYY, 45)]
		public string YYYY
		{
			get { return _YYYY; }
			set
			{
				if (!OnPropertyChanged(CNYYYY, _YYYY, value))
					return;
				_YYYY = value;
				SetFieldChanged(CNYYYY);
			}
		}
		string _YYYY;

		public const string CNBLSJGCMS = "BLSJGCMS";
		/// <summary>
		/// 不良情况描述：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJGCMS, 46)]
		public string BLSJGCMS
		{
			get { return _BLSJGCMS; }
			set
			{
				if (!OnPropertyChanged(CNBLSJGCMS, _BLSJGCMS, value))
					return;
				_BLSJGCMS = value;
				SetFieldChanged(CNBLSJGCMS);
			}
		}
		string _BLSJGCMS;

		public const string CNBLSJJGDM = "BLSJJGDM";
		/// <summary>
		/// 不良事件结果代码：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJJGDM, 47)]
		public string BLSJJGDM
		{
			get { return _BLSJJGDM; }
			set
			{
				// The result code BLSJJGDM and its name BLSJJGMC are tracked separately. After a
				// change to one, only that column name is passed to SetFieldChanged.
				if (!OnPropertyChanged(CNBLSJJGDM, _BLSJJGDM, value))
					return;
				_BLSJJGDM = value;
				SetFieldChanged(CNBLSJJGDM);
			}
		}
		string _BLSJJGDM;

		public const string CNBLSJJGMC = "BLSJJGMC";
		/// <summary>
		/// 不良事件结果名称：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJJGMC, 48)]
		public string BLSJJGMC
		{
			get { return _BLSJJGMC; }
			set
			{
				if (!OnPropertyChanged(CNBLSJJGMC, _BLSJJGMC, value))
					return;
				_BLSJJGMC = value;
				SetFieldChanged(CNBLSJJGMC);
			}
		}
		string _BLSJJGMC;

		public const string CNHYZBZ = "HYZBZ";
		/// <summary>
		/// 导致或者可能导致严重不良结果标志：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNHYZBZ, 49)]
		public string HYZBZ
		{
			get { return _HYZBZ; }
			set
			{
				// HYZBZ is a string flag and HYZBX is a separate string column that follows it.
				// Clearing the flag does not clear the item text.
				if (!OnPropertyChanged(CNHYZBZ, _HYZBZ, value))
					return;
				_HYZBZ = value;
				SetFieldChanged(CNHYZBZ);
			}
		}
		string _HYZBZ;

		public const string CNHYZBX = "HYZBX";
		/// <summary>
		/// 导致或可能导致严重不良结果项：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNHYZBX, 50)]
		public string HYZBX
		{
			get { return _HYZBX; }
			set
			{
				if (!OnPropertyChanged(CNHYZBX, _HYZBX, value))
					return;
				_HYZBX = value;
				SetFieldChanged(CNHYZBX);
			}
		}
		string _HYZBX;

		/// <summary>
		/// BWBS is the only property here without a summary comment. It follows the same constant,
		/// attribute and guarded-setter pattern as the rest.
		/// </summary>
		public const string CNBWBS = "BWBS";
		/// <summary>
		/// Ordinal 51 places BWBS between HYZBX at 50 and ZJSY at 52, keeping the sequence gapless.
		/// Inserting a new column would mean renumbering every later attribute.
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBWBS, 51)]
		public string BWBS
		{
			get { return _BWBS; }
			set
			{
				if (!OnPropertyChanged(CNBWBS, _BWBS, value))
					return;
				_BWBS = value;
				SetFieldChanged(CNBWBS);
			}
		}
		string _BWBS;

		public const string CNZJSY = "ZJSY";
		/// <summary>
		/// 转归：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNZJSY, 52)]
		public string ZJSY
		{
			get { return _ZJSY; }
			set
			{
				if (!OnPropertyChanged(CNZJSY, _ZJSY, value))
					return;
				_ZJSY = value;
				SetFieldChanged(CNZJSY);
			}
		}
		string _ZJSY;

		public const string CNSWRQSJ = "SWRQSJ";
		/// <summary>
		/// 死亡日期及时间：datetime, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNSWRQSJ, 53)]
		public System.DateTime? SWRQSJ
		{
			get { return _SWRQSJ; }
			set
			{
				// SWRQSJ is nullable like the other optional dates. Assigning null after a date
				// goes through OnPropertyChanged with the old date and null, and marks the column
				// if accepted.
				if (!OnPropertyChanged(CNSWRQSJ, _SWRQSJ, value))
					return;
				_SWRQSJ = value;
				SetFieldChanged(CNSWRQSJ);
			}
		}
		System.DateTime? _SWRQSJ;

		public const string CNTYJLFYZT = "TYJLFYZT";
		/// <summary>
		/// 重新使用或激发试验状态：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNTYJLFYZT, 54)]
		public string TYJLFYZT
		{
			get { return _TYJLFYZT; }
			set
			{
				if (!OnPropertyChanged(CNTYJLFYZT, _TYJLFYZT, value))
					return;
				_TYJLFYZT = value;
				SetFieldChanged(CNTYJLFYZT);
			}
		}
		string _TYJLFYZT;

		public const string CNZCSYTYFYBZ = "ZCSYTYFYBZ";
		/// <summary>
		/// 再次使用药品是否出现同样不良反应标志：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNZCSYTYFYBZ, 55)]
		public string ZCSYTYFYBZ
		{
			get { return _ZCSYTYFYBZ; }
			set
			{
				if (!OnPropertyChanged(CNZCSYTYFYBZ, _ZCSYTYFYBZ, value))
					return;
				_ZCSYTYFYBZ = value;
				SetFieldChanged(CNZCSYTYFYBZ);
			}
		}
		string _ZCSYTYFYBZ;

		public const string CNYHBYXBZ = "YHBYXBZ";
		/// <summary>
		/// 原品种是否重用或再次进行激发试验标志：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYHBYXBZ, 56)]
		public string YHBYXBZ
		{
			get { return _YHBYXBZ; }
			set
			{
				// YHBYXBZ and ZCSYTYFYBZ are both string flags with their own columns. Neither
				// setter checks or adjusts the other.
				if (!OnPropertyChanged(CNYHBYXBZ, _YHBYXBZ, value))
					return;
				_YHBYXBZ = value;
				SetFieldChanged(CNYHBYXBZ);
			}
		}
		string _YHBYXBZ;

		public const string CNBLSJBGRPJ = "BLSJBGRPJ";
		/// <summary>
		/// 报告人评价：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJBGRPJ, 57)]
		public string BLSJBGRPJ
		{
			get { return _BLSJBGRPJ; }
			set
			{
				if (!OnPropertyChanged(CNBLSJBGRPJ, _BLSJBGRPJ, value))
					return;
				_BLSJBGRPJ = value;
				SetFieldChanged(CNBLSJBGRPJ);
			}
		}
		string _BLSJBGRPJ;

		public const string CNBLSJBGDWPJ = "BLSJBGDWPJ";
		/// <summary>
		/// 报告单位评价：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBLSJBGDWPJ, 58)]
		public string BLSJBGDWPJ
		{
			get { return _BLSJBGDWPJ; }
			set
			{
				if (!OnPropertyChanged(CNBLSJBGDWPJ, _BLSJBGDWPJ, value))
					return;
				_BLSJBGDWPJ = value;
				SetFieldChanged(CNBLSJBGDWPJ);
			}
		}
		string _BLSJBGDWPJ;

		public const string CNSCQYXXLY = "SCQYXXLY";
		/// <summary>
		/// 生产企业信息来源：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNSCQYXXLY, 59)]
		public string SCQYXXLY
		{
			get { return _SCQYXXLY; }
			set
			{
				if (!OnPropertyChanged(CNSCQYXXLY, _SCQYXXLY, value))
					return;
				_SCQYXXLY = value;
				SetFieldChanged(CNSCQYXXLY);
			}
		}
		string _SCQYXXLY;

		public const string CNBZSM = "BZSM";
		/// <summary>
		/// 备注：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBZSM, 60)]
		public string BZSM
		{
			get { return _BZSM; }
			set
			{
				if (!OnPropertyChanged(CNBZSM, _BZSM, value))
					return;
				_BZSM = value;
				SetFieldChanged(CNBZSM);
			}
		}
		string _BZSM;

		public const string CNBGYSGH = "BGYSGH";
		/// <summary>
		/// 报告医师工号：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBGYSGH, 61)]
		public string BGYSGH
		{
			get { return _BGYSGH; }
			set
			{
				if (!OnPropertyChanged(CNBGYSGH, _BGYSGH, value))
					return;
				_BGYSGH = value;
				SetFieldChanged(CNBGYSGH);
			}
		}
		string _BGYSGH;

		public const string CNBGYSXM = "BGYSXM";
		/// <summary>
		/// 报告医师姓名：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNBGYSXM, 62)]
		public string BGYSXM
		{
			get { return _BGYSXM; }
			set
			{
				if (!OnPropertyChanged(CNBGYSXM, _BGYSXM, value))
					return;
				_BGYSXM = value;
				SetFieldChanged(CNBGYSXM);
			}
		}
		string _BGYSXM;

		public const string CNMJ = "MJ";
		/// <summary>
		/// 密级 ：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNMJ, 63)]
		public string MJ
		{
			get { return _MJ; }
			set
			{
				// MJ uses the same guarded setter as every other string column; its value is
				// stored exactly as given.
				if (!OnPropertyChanged(CNMJ, _MJ, value))
					return;
				_MJ = value;
				SetFieldChanged(CNMJ);
			}
		}
		string _MJ;

		public const string CNXGBZ = "XGBZ";
		/// <summary>
		/// 修改标志：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNXGBZ, 64)]
		public string XGBZ
		{
			get { return _XGBZ; }
			set
			{
				if (!OnPropertyChanged(CNXGBZ, _XGBZ, value))
					return;
				_XGBZ = value;
				SetFieldChanged(CNXGBZ);
			}
		}
		string _XGBZ;

		public const string CNYWSCSJ = "YWSCSJ";
		/// <summary>
		/// 业务上传时间：datetime, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYWSCSJ, 65)]
		public System.DateTime? YWSCSJ
		{
			get { return _YWSCSJ; }
			set
			{
				// YWSCSJ and SJSCSJ are two distinct nullable timestamps at ordinals 65 and 66.
				// Neither is filled in automatically, so each stays null until a caller assigns
				// it.
				if (!OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value))
					return;
				_YWSCSJ = value;
				SetFieldChanged(CNYWSCSJ);
			}
		}
		System.DateTime? _YWSCSJ;

		public const string CNSJSCSJ = "SJSCSJ";
		/// <summary>
		/// 数据上传时间：datetime, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNSJSCSJ, 66)]
		public System.DateTime? SJSCSJ
		{
			get { return _SJSCSJ; }
			set
			{
				if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
					return;
				_SJSCSJ = value;
				SetFieldChanged(CNSJSCSJ);
			}
		}
		System.DateTime? _SJSCSJ;

		public const string CNYLYL1 = "YLYL1";
		/// <summary>
		/// 预留1：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYLYL1, 67)]
		public string YLYL1
		{
			get { return _YLYL1; }
			set
			{
				// YLYL1 and YLYL2, at ordinals 67 and 68, go through the same guard and change
				// marking as every other column.
				if (!OnPropertyChanged(CNYLYL1, _YLYL1, value))
					return;
				_YLYL1 = value;
				SetFieldChanged(CNYLYL1);
			}
		}
		string _YLYL1;

		public const string CNYLYL2 = "YLYL2";
		/// <summary>
		/// 预留2：nvarchar, 无
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNYLYL2, 68)]
		public string YLYL2
		{
			get { return _YLYL2; }
			set
			{
				if (!OnPropertyChanged(CNYLYL2, _YLYL2, value))
					return;
				_YLYL2 = value;
				SetFieldChanged(CNYLYL2);
			}
		}
		string _YLYL2;

		/// <summary>
		/// PUSH_TIME and PUSH_DATE are the only columns besides Newid whose Entity attribute passes
		/// true as its third positional argument.
		/// </summary>
		public const string CNPUSH_TIME = "PUSH_TIME";
		/// <summary>
		/// 记录上传时间：datetime
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNPUSH_TIME, 69, true)]
		public System.DateTime PUSH_TIME
		{
			// Unlike the optional dates, PUSH_TIME is a non-nullable DateTime, so reading it never
			// yields null.
			get { return _PUSH_TIME; }
			set
			{
				// Because the type is DateTime rather than DateTime?, a fresh instance passes
				// DateTime.MinValue as the old value the first time this column is assigned.
				if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
					return;
				_PUSH_TIME = value;
				SetFieldChanged(CNPUSH_TIME);
			}
		}
		/// <summary>
		/// Until an accepted assignment, the field holds DateTime.MinValue, the default for a
		/// non-nullable DateTime.
		/// </summary>
		System.DateTime _PUSH_TIME;

		public const string CNPUSH_DATE = "PUSH_DATE";
		/// <summary>
		/// 记录日期：datetime
		/// </summary>
		[SelvaZa.DbCore.Entitys.Entity(CNPUSH_DATE, 70, true)]
		public System.DateTime PUSH_DATE
		{
			get { return _PUSH_DATE; }
			set
			{
				// PUSH_DATE has its own guard and marking, so it is not derived from PUSH_TIME.
				// Callers that want the two to agree must assign both.
				if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
					return;
				_PUSH_DATE = value;
				SetFieldChanged(CNPUSH_DATE);
			}
		}
		/// <summary>
		/// Ordinal 70 makes this the last of the 71 mapped columns. Like PUSH_TIME, the field
		/// defaults to DateTime.MinValue until set.
		/// </summary>
		System.DateTime _PUSH_DATE;
	}
}
