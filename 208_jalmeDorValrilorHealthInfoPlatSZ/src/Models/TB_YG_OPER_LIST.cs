/*
 * Holds one row of 34 columns as a change-tracked entity built on EntityBase. Each column has
 * three parts: a name constant, a private backing field, and a property whose Entity attribute
 * gives the column name and a position from 0 to 33. Every setter runs the same three steps in
 * order. It passes the column constant, the current field value and the incoming value to the
 * inherited OnPropertyChanged, stores the value only when that call returns true, and then reports
 * the column to the inherited SetFieldChanged. Getters return the backing field unchanged, with no
 * conversion or check. Within this class each backing field is written only by its own setter, so
 * the properties share no state except whatever the two base calls keep.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// TB_YG_OPER_LIST:实体类(属性说明自动提取数据库字段的描述信息)，有默认表及视图名
	/// </summary>
	public class TB_YG_OPER_LIST : EntityBase
    {
		/// <summary>
		/// Each constant equals the first argument of the matching Entity attribute and is also the
		/// key passed to OnPropertyChanged and SetFieldChanged. If a column is renamed, both the
		/// constant and the attribute string must be changed and kept identical, or the tracked
		/// name and the mapped name will disagree.
		/// </summary>
		public const string CNNewid="Newid";
		public const string CNYLJGDM="YLJGDM";
		public const string CNOPER_ID="OPER_ID";
		public const string CNCASEID="CASEID";
		public const string CNVID="VID";
		public const string CNOPER_CODE="OPER_CODE";
		public const string CNOPER_NAME="OPER_NAME";
		public const string CNINF_OPER_ID="INF_OPER_ID";
		public const string CNOPER_BEGIN_TIME="OPER_BEGIN_TIME";
		public const string CNOPER_OVER_TIME="OPER_OVER_TIME";
		public const string CNOPER_ANESTHESIA="OPER_ANESTHESIA";
		public const string CNOPER_WOUND_GRADE="OPER_WOUND_GRADE";
		public const string CNOPER_HEAL="OPER_HEAL";
		public const string CNOPER_ASA="OPER_ASA";
		public const string CNOPER_TYPE="OPER_TYPE";
		public const string CNOPER_BLOODIN="OPER_BLOODIN";
		public const string CNOPER_BLOODOUT="OPER_BLOODOUT";
		public const string CNOPER_AFTER_ANTI="OPER_AFTER_ANTI";
		public const string CNOPER_MIN_ANTI="OPER_MIN_ANTI";
		public const string CNANTI_BEFORE_HALF="ANTI_BEFORE_HALF";
		public const string CNANTI_BEFORE_TIME="ANTI_BEFORE_TIME";
		public const string CNANTI_BEFORE_SIGN="ANTI_BEFORE_SIGN";
		public const string CNOPER_EMBED="OPER_EMBED";
		public const string CNOPER_NNIS="OPER_NNIS";
		public const string CNINF_ID="INF_ID";
		public const string CNHOSPT_NAME="HOSPT_NAME";
		public const string CNGROUPTIME="GROUPTIME";
		public const string CNSJSCSJ="SJSCSJ";
		public const string CNMJ="MJ";
		public const string CNXGBZ="XGBZ";
		public const string CNYLYL1="YLYL1";
		public const string CNYLYL2="YLYL2";
		public const string CNPUSH_TIME="PUSH_TIME";
		public const string CNPUSH_DATE="PUSH_DATE";

        /// <summary>
        /// String and nullable fields start as null, so a column that has never been set reads back
        /// null. A field keeps its value until a setter call passes the OnPropertyChanged check.
        /// </summary>
        private string _YLJGDM;
        private string _OPER_ID;
        private string _CASEID;
        /// <summary>
        /// VID is a nullable int, so it can hold null as well as a number, and its setter treats
        /// null like any other incoming value.
        /// </summary>
        private int? _VID;
        private string _OPER_CODE;
        private string _OPER_NAME;
        private string _INF_OPER_ID;
        /// <summary>
        /// OPER_BEGIN_TIME and OPER_OVER_TIME are stored independently. No check here requires the
        /// end time to follow the begin time, and setting one leaves the other untouched.
        /// </summary>
        private DateTime? _OPER_BEGIN_TIME;
        private DateTime? _OPER_OVER_TIME;
        private string _OPER_ANESTHESIA;
        private string _OPER_WOUND_GRADE;
        private string _OPER_HEAL;
        private string _OPER_ASA;
        private string _OPER_TYPE;
        /// <summary>
        /// The two amounts are int? rather than int, so an unrecorded amount is null and stays
        /// distinct from a recorded 0.
        /// </summary>
        private int? _OPER_BLOODIN;
        private int? _OPER_BLOODOUT;
        private string _OPER_AFTER_ANTI;
        private string _OPER_MIN_ANTI;
        private string _ANTI_BEFORE_HALF;
        private DateTime? _ANTI_BEFORE_TIME;
        private string _ANTI_BEFORE_SIGN;
        private string _OPER_EMBED;
        private string _OPER_NNIS;
        private string _INF_ID;
        private string _HOSPT_NAME;
        private DateTime? _GROUPTIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are plain DateTime, so they start at default(DateTime) rather
        /// than null and can never be cleared to null. Together with Newid, they are the only
        /// properties whose Entity attribute has true as its third argument.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        //住院手术流水号
		//唯一键
        private int _newid;
        /// <summary>
        /// 住院手术流水号
		/// <para>Newid,int  </para>
        /// <para>唯一键</para>
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // This setter uses the same gate as every other column, even though the attribute
            // marks Newid as IsPrimaryKey and IsIdentity. The field holds 0 until a value is first
            // accepted.
            set
			{ 
				// The old value is read from _newid before anything is assigned, so
				// OnPropertyChanged sees both sides of the change. If it returns false, both the
				// assignment and the SetFieldChanged call are skipped, and the property keeps
				// returning the old value.
				if(OnPropertyChanged(CNNewid, _newid, value))
				{ 
					_newid = value;
                    // The field is stored before SetFieldChanged runs, so by the time the column
                    // is reported, the getter already returns the new value.
                    SetFieldChanged(CNNewid);
				}
			}
            get{ return _newid; }
        }
        /// <summary>
        /// 机构代码
		/// <para>YLJGDM,string  </para>
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
		{
            set
			{ 
				// Example: if YLJGDM is still null and a code is assigned,
				// OnPropertyChanged("YLJGDM", null, code) decides the outcome. On true, _YLJGDM
				// becomes the code and "YLJGDM" goes to SetFieldChanged. On false, the field stays
				// null.
				if(OnPropertyChanged(CNYLJGDM, _YLJGDM, value))
				{ 
					_YLJGDM = value;
                    SetFieldChanged(CNYLJGDM);
				}
			}
            get{ return _YLJGDM; }
        }
        /// <summary>
        /// 手术序列号
		/// <para>OPER_ID,string  </para>
        /// </summary>
        [Entity("OPER_ID", 2, false)]
        public string OPER_ID
		{
            set
			{ 
				// OPER_ID has false as its third Entity argument. Newid alone carries
				// IsPrimaryKey, so this column is an ordinary mapped value. Positions run one per
				// property in declaration order, from Newid at 0 to PUSH_DATE at 33.
				if(OnPropertyChanged(CNOPER_ID, _OPER_ID, value))
				{ 
					_OPER_ID = value;
                    SetFieldChanged(CNOPER_ID);
				}
			}
            get{ return _OPER_ID; }
        }
        /// <summary>
        /// 就诊编号
		/// <para>CASEID,string  </para>
        /// </summary>
        [Entity("CASEID", 3, false)]
        public string CASEID
		{
            set
			{ 
				if(OnPropertyChanged(CNCASEID, _CASEID, value))
				{ 
					_CASEID = value;
                    SetFieldChanged(CNCASEID);
				}
			}
            get{ return _CASEID; }
        }
        /// <summary>
        /// 住院次数
		/// <para>VID,int  </para>
        /// </summary>
        [Entity("VID", 4, false)]
        public int? VID
		{
            set
			{ 
				// Example: clearing VID from 2 to null calls OnPropertyChanged("VID", 2, null). On
				// true, _VID becomes null and "VID" is reported as changed.
				if(OnPropertyChanged(CNVID, _VID, value))
				{ 
					_VID = value;
                    SetFieldChanged(CNVID);
				}
			}
            get{ return _VID; }
        }
        /// <summary>
        /// 手术操作编码
		/// <para>OPER_CODE,string  </para>
        /// </summary>
        [Entity("OPER_CODE", 5, false)]
        public string OPER_CODE
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_CODE, _OPER_CODE, value))
				{ 
					_OPER_CODE = value;
                    SetFieldChanged(CNOPER_CODE);
				}
			}
            get{ return _OPER_CODE; }
        }
        /// <summary>
        /// 手术操作名称
		/// <para>OPER_NAME,string  </para>
        /// </summary>
        [Entity("OPER_NAME", 6, false)]
        public string OPER_NAME
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_NAME, _OPER_NAME, value))
				{ 
					_OPER_NAME = value;
                    SetFieldChanged(CNOPER_NAME);
				}
			}
            get{ return _OPER_NAME; }
        }
        /// <summary>
        /// 手术室手术ID
		/// <para>INF_OPER_ID,string  </para>
        /// </summary>
        [Entity("INF_OPER_ID", 7, false)]
        public string INF_OPER_ID
		{
            set
			{ 
				if(OnPropertyChanged(CNINF_OPER_ID, _INF_OPER_ID, value))
				{ 
					_INF_OPER_ID = value;
                    SetFieldChanged(CNINF_OPER_ID);
				}
			}
            get{ return _INF_OPER_ID; }
        }
        /// <summary>
        /// 开始手术时间
		/// <para>OPER_BEGIN_TIME,DateTime  </para>
        /// </summary>
        [Entity("OPER_BEGIN_TIME", 8, false)]
        public DateTime? OPER_BEGIN_TIME
		{
            set
			{ 
				// Only _OPER_BEGIN_TIME is compared and written here. A null value is passed
				// through to OnPropertyChanged like any date.
				if(OnPropertyChanged(CNOPER_BEGIN_TIME, _OPER_BEGIN_TIME, value))
				{ 
					_OPER_BEGIN_TIME = value;
                    SetFieldChanged(CNOPER_BEGIN_TIME);
				}
			}
            get{ return _OPER_BEGIN_TIME; }
        }
        /// <summary>
        /// 结束手术时间
		/// <para>OPER_OVER_TIME,DateTime  </para>
        /// </summary>
        [Entity("OPER_OVER_TIME", 9, false)]
        public DateTime? OPER_OVER_TIME
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_OVER_TIME, _OPER_OVER_TIME, value))
				{ 
					_OPER_OVER_TIME = value;
                    SetFieldChanged(CNOPER_OVER_TIME);
				}
			}
            get{ return _OPER_OVER_TIME; }
        }
        /// <summary>
        /// 手术麻醉方式
		/// <para>OPER_ANESTHESIA,string  </para>
        /// </summary>
        [Entity("OPER_ANESTHESIA", 10, false)]
        public string OPER_ANESTHESIA
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_ANESTHESIA, _OPER_ANESTHESIA, value))
				{ 
					_OPER_ANESTHESIA = value;
                    SetFieldChanged(CNOPER_ANESTHESIA);
				}
			}
            get{ return _OPER_ANESTHESIA; }
        }
        /// <summary>
        /// 手术切口愈合级别
		/// <para>OPER_WOUND_GRADE,string  </para>
        /// </summary>
        [Entity("OPER_WOUND_GRADE", 11, false)]
        public string OPER_WOUND_GRADE
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_WOUND_GRADE, _OPER_WOUND_GRADE, value))
				{ 
					_OPER_WOUND_GRADE = value;
                    SetFieldChanged(CNOPER_WOUND_GRADE);
				}
			}
            get{ return _OPER_WOUND_GRADE; }
        }
        /// <summary>
        /// 手术切口愈合情况
		/// <para>OPER_HEAL,string  </para>
        /// </summary>
        [Entity("OPER_HEAL", 12, false)]
        public string OPER_HEAL
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_HEAL, _OPER_HEAL, value))
				{ 
					_OPER_HEAL = value;
                    SetFieldChanged(CNOPER_HEAL);
				}
			}
            get{ return _OPER_HEAL; }
        }
        /// <summary>
        /// ASA分级
		/// <para>OPER_ASA,string  </para>
        /// </summary>
        [Entity("OPER_ASA", 13, false)]
        public string OPER_ASA
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_ASA, _OPER_ASA, value))
				{ 
					_OPER_ASA = value;
                    SetFieldChanged(CNOPER_ASA);
				}
			}
            get{ return _OPER_ASA; }
        }
        /// <summary>
        /// 手术类型
		/// <para>OPER_TYPE,string  </para>
        /// </summary>
        [Entity("OPER_TYPE", 14, false)]
        public string OPER_TYPE
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_TYPE, _OPER_TYPE, value))
				{ 
					_OPER_TYPE = value;
                    SetFieldChanged(CNOPER_TYPE);
				}
			}
            get{ return _OPER_TYPE; }
        }
        /// <summary>
        /// 手术入量
		/// <para>OPER_BLOODIN,int  </para>
        /// </summary>
        [Entity("OPER_BLOODIN", 15, false)]
        public int? OPER_BLOODIN
		{
            set
			{ 
				// For an int?, 0 and null are different values. Switching OPER_BLOODIN between
				// them therefore reaches OnPropertyChanged as a new value. The setter itself
				// applies no sign or range check, so negative numbers are passed on as well.
				if(OnPropertyChanged(CNOPER_BLOODIN, _OPER_BLOODIN, value))
				{ 
					_OPER_BLOODIN = value;
                    SetFieldChanged(CNOPER_BLOODIN);
				}
			}
            get{ return _OPER_BLOODIN; }
        }
        /// <summary>
        /// 手术出量
		/// <para>OPER_BLOODOUT,int  </para>
        /// </summary>
        [Entity("OPER_BLOODOUT", 16, false)]
        public int? OPER_BLOODOUT
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_BLOODOUT, _OPER_BLOODOUT, value))
				{ 
					_OPER_BLOODOUT = value;
                    SetFieldChanged(CNOPER_BLOODOUT);
				}
			}
            get{ return _OPER_BLOODOUT; }
        }
        /// <summary>
        /// 术后抗菌药物
		/// <para>OPER_AFTER_ANTI,string  </para>
        /// </summary>
        [Entity("OPER_AFTER_ANTI", 17, false)]
        public string OPER_AFTER_ANTI
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_AFTER_ANTI, _OPER_AFTER_ANTI, value))
				{ 
					_OPER_AFTER_ANTI = value;
                    SetFieldChanged(CNOPER_AFTER_ANTI);
				}
			}
            get{ return _OPER_AFTER_ANTI; }
        }
        /// <summary>
        /// 最短术后用药时间（小时
		/// <para>OPER_MIN_ANTI,string  </para>
        /// </summary>
        [Entity("OPER_MIN_ANTI", 18, false)]
        public string OPER_MIN_ANTI
		{
            set
			{ 
				// OPER_MIN_ANTI is held as a string, so the setter accepts any text, including
				// non-numeric text, without parsing or a range check. Reading it as a number is
				// left to the caller.
				if(OnPropertyChanged(CNOPER_MIN_ANTI, _OPER_MIN_ANTI, value))
				{ 
					_OPER_MIN_ANTI = value;
                    SetFieldChanged(CNOPER_MIN_ANTI);
				}
			}
            get{ return _OPER_MIN_ANTI; }
        }
        /// <summary>
        /// 术前半小时用药
		/// <para>ANTI_BEFORE_HALF,string  </para>
        /// </summary>
        [Entity("ANTI_BEFORE_HALF", 19, false)]
        public string ANTI_BEFORE_HALF
		{
            set
			{ 
				if(OnPropertyChanged(CNANTI_BEFORE_HALF, _ANTI_BEFORE_HALF, value))
				{ 
					_ANTI_BEFORE_HALF = value;
                    SetFieldChanged(CNANTI_BEFORE_HALF);
				}
			}
            get{ return _ANTI_BEFORE_HALF; }
        }
        /// <summary>
        /// 术前半小时用药时间
		/// <para>ANTI_BEFORE_TIME,DateTime  </para>
        /// </summary>
        [Entity("ANTI_BEFORE_TIME", 20, false)]
        public DateTime? ANTI_BEFORE_TIME
		{
            set
			{ 
				// ANTI_BEFORE_TIME is independent of ANTI_BEFORE_HALF and ANTI_BEFORE_SIGN.
				// Setting any one of the three neither fills nor clears the others.
				if(OnPropertyChanged(CNANTI_BEFORE_TIME, _ANTI_BEFORE_TIME, value))
				{ 
					_ANTI_BEFORE_TIME = value;
                    SetFieldChanged(CNANTI_BEFORE_TIME);
				}
			}
            get{ return _ANTI_BEFORE_TIME; }
        }
        /// <summary>
        /// 术前半小时用药标识
		/// <para>ANTI_BEFORE_SIGN,string  </para>
        /// </summary>
        [Entity("ANTI_BEFORE_SIGN", 21, false)]
        public string ANTI_BEFORE_SIGN
		{
            set
			{ 
				if(OnPropertyChanged(CNANTI_BEFORE_SIGN, _ANTI_BEFORE_SIGN, value))
				{ 
					_ANTI_BEFORE_SIGN = value;
                    SetFieldChanged(CNANTI_BEFORE_SIGN);
				}
			}
            get{ return _ANTI_BEFORE_SIGN; }
        }
        /// <summary>
        /// 手术植入物标识
		/// <para>OPER_EMBED,string  </para>
        /// </summary>
        [Entity("OPER_EMBED", 22, false)]
        public string OPER_EMBED
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_EMBED, _OPER_EMBED, value))
				{ 
					_OPER_EMBED = value;
                    SetFieldChanged(CNOPER_EMBED);
				}
			}
            get{ return _OPER_EMBED; }
        }
        /// <summary>
        /// NNIS分级
		/// <para>OPER_NNIS,string  </para>
        /// </summary>
        [Entity("OPER_NNIS", 23, false)]
        public string OPER_NNIS
		{
            set
			{ 
				if(OnPropertyChanged(CNOPER_NNIS, _OPER_NNIS, value))
				{ 
					_OPER_NNIS = value;
                    SetFieldChanged(CNOPER_NNIS);
				}
			}
            get{ return _OPER_NNIS; }
        }
        /// <summary>
        /// 住院信息ID
		/// <para>INF_ID,string  </para>
        /// </summary>
        [Entity("INF_ID", 24, false)]
        public string INF_ID
		{
            set
			{ 
				if(OnPropertyChanged(CNINF_ID, _INF_ID, value))
				{ 
					_INF_ID = value;
                    SetFieldChanged(CNINF_ID);
				}
			}
            get{ return _INF_ID; }
        }
        /// <summary>
        /// 医疗机构名称
		/// <para>HOSPT_NAME,string  </para>
        /// </summary>
        [Entity("HOSPT_NAME", 25, false)]
        public string HOSPT_NAME
		{
            set
			{ 
				if(OnPropertyChanged(CNHOSPT_NAME, _HOSPT_NAME, value))
				{ 
					_HOSPT_NAME = value;
                    SetFieldChanged(CNHOSPT_NAME);
				}
			}
            get{ return _HOSPT_NAME; }
        }
        /// <summary>
        /// 组包时间
		/// <para>GROUPTIME,DateTime  </para>
        /// </summary>
        [Entity("GROUPTIME", 26, false)]
        public DateTime? GROUPTIME
		{
            set
			{ 
				if(OnPropertyChanged(CNGROUPTIME, _GROUPTIME, value))
				{ 
					// No default timestamp is filled in anywhere in this class, so GROUPTIME and
					// SJSCSJ stay null unless a caller sets them.
					_GROUPTIME = value;
                    SetFieldChanged(CNGROUPTIME);
				}
			}
            get{ return _GROUPTIME; }
        }
        /// <summary>
        /// 数据上传时间
		/// <para>SJSCSJ,DateTime  </para>
        /// </summary>
        [Entity("SJSCSJ", 27, false)]
        public DateTime? SJSCSJ
		{
            set
			{ 
				if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
				{ 
					_SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
				}
			}
            get{ return _SJSCSJ; }
        }
        /// <summary>
		/// <para>MJ,string  </para>
        /// </summary>
        [Entity("MJ", 28, false)]
        public string MJ
		{
            set
			{ 
				// MJ, XGBZ, YLYL1 and YLYL2 follow the same gate and tracking steps as the
				// described columns. Their values are stored as given, with no trimming or
				// validation.
				if(OnPropertyChanged(CNMJ, _MJ, value))
				{ 
					_MJ = value;
                    SetFieldChanged(CNMJ);
				}
			}
            get{ return _MJ; }
        }
        /// <summary>
		/// <para>XGBZ,string  </para>
        /// </summary>
        [Entity("XGBZ", 29, false)]
        public string XGBZ
		{
            set
			{ 
				if(OnPropertyChanged(CNXGBZ, _XGBZ, value))
				{ 
					_XGBZ = value;
                    SetFieldChanged(CNXGBZ);
				}
			}
            get{ return _XGBZ; }
        }
        /// <summary>
		/// <para>YLYL1,string  </para>
        /// </summary>
        [Entity("YLYL1", 30, false)]
        public string YLYL1
		{
            set
			{ 
				if(OnPropertyChanged(CNYLYL1, _YLYL1, value))
				{ 
					_YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
				}
			}
            get{ return _YLYL1; }
        }
        /// <summary>
		/// <para>YLYL2,string  </para>
        /// </summary>
        [Entity("YLYL2", 31, false)]
        public string YLYL2
		{
            set
			{ 
				if(OnPropertyChanged(CNYLYL2, _YLYL2, value))
				{ 
					_YLYL2 = value;
                    SetFieldChanged(CNYLYL2);
				}
			}
            get{ return _YLYL2; }
        }
        /// <summary>
		/// <para>PUSH_TIME,DateTime  </para>
        /// </summary>
        [Entity("PUSH_TIME", 32, true)]
        public DateTime PUSH_TIME
		{
            set
			{ 
				// Because the type is non-nullable, a PUSH_TIME that was never set holds
				// default(DateTime). Assigning that same default again still reaches
				// OnPropertyChanged, with equal old and new values.
				if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
				{ 
					_PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
				}
			}
            get{ return _PUSH_TIME; }
        }
        /// <summary>
		/// <para>PUSH_DATE,DateTime  </para>
        /// </summary>
        [Entity("PUSH_DATE", 33, true)]
        public DateTime PUSH_DATE
		{
            set
			{ 
				// PUSH_DATE is tracked separately from PUSH_TIME. Setting one does not derive,
				// truncate or update the other.
				if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
				{ 
					_PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
				}
			}
            // Returns the stored value. If every set attempt was refused by OnPropertyChanged,
            // this is still default(DateTime).
            get{ return _PUSH_DATE; }
        }
	}
}
