/*
 * Holds one row of 22 columns as a change-tracked entity on EntityBase, shaped like
 * TB_YG_OPER_LIST: each column has a name constant, a backing field and an attributed property,
 * with positions 0 to 21. Each setter passes the column constant, the old value and the new value
 * to the inherited OnPropertyChanged. It writes the backing field only when that call returns
 * true, and then reports the column to SetFieldChanged. YLJGDM, CASEID, VID and the columns from
 * INF_ID onward use the same names and types as the operation entity. The shared trailing columns
 * sit at positions 12 to 21 here instead of 24 to 33.
 */
using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// TB_YG_RT_LIST:实体类(属性说明自动提取数据库字段的描述信息)，有默认表及视图名
	/// </summary>
	public class TB_YG_RT_LIST : EntityBase
    {
		/// <summary>
		/// Each constant matches the first argument of its Entity attribute and is the key used in
		/// both base calls, so the two strings must stay identical.
		/// </summary>
		public const string CNNewid="Newid";
		public const string CNYLJGDM="YLJGDM";
		public const string CNRT_SPEC_ID="RT_SPEC_ID";
		public const string CNCASEID="CASEID";
		public const string CNVID="VID";
		public const string CNRT_SUBJECT="RT_SUBJECT";
		public const string CNRT_SPEC="RT_SPEC";
		public const string CNRT_REQUESTTIME="RT_REQUESTTIME";
		public const string CNRT_REPORT_TIME="RT_REPORT_TIME";
		public const string CNRT_REPORT="RT_REPORT";
		public const string CNRT_UNIT="RT_UNIT";
		public const string CNRT_CODE="RT_CODE";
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
        /// String and nullable fields start as null. Only PUSH_TIME, PUSH_DATE and _newid start at
        /// their type defaults instead.
        /// </summary>
        private string _YLJGDM;
        private string _RT_SPEC_ID;
        private string _CASEID;
        private int? _VID;
        private string _RT_SUBJECT;
        private string _RT_SPEC;
        /// <summary>
        /// RT_REQUESTTIME and RT_REPORT_TIME are stored independently. Nothing here checks that the
        /// report time follows the request time.
        /// </summary>
        private DateTime? _RT_REQUESTTIME;
        private DateTime? _RT_REPORT_TIME;
        /// <summary>
        /// The result is stored as text, and its unit is stored separately in RT_UNIT. The setters
        /// never combine, parse or convert them.
        /// </summary>
        private string _RT_REPORT;
        private string _RT_UNIT;
        private string _RT_CODE;
        private string _INF_ID;
        private string _HOSPT_NAME;
        private DateTime? _GROUPTIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// These are non-nullable DateTime fields, so they can never hold null. Along with Newid,
        /// they are the only columns whose Entity attribute has true as its third argument.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        //住院检验流水号
		//唯一键
        private int _newid;
        /// <summary>
        /// 住院检验流水号
		/// <para>Newid,int  </para>
        /// <para>唯一键</para>
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // This setter uses the same gate as the other columns, even though the attribute marks
            // Newid as IsPrimaryKey and IsIdentity. It reads 0 until a value is accepted.
            set
			{ 
				// If OnPropertyChanged returns false, _newid keeps its old value and
				// SetFieldChanged is not called, so the column is not reported as changed.
				if(OnPropertyChanged(CNNewid, _newid, value))
				{ 
					_newid = value;
                    // The field is assigned before this call, so the getter already returns the
                    // new value when the column is reported.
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
				if(OnPropertyChanged(CNYLJGDM, _YLJGDM, value))
				{ 
					_YLJGDM = value;
                    SetFieldChanged(CNYLJGDM);
				}
			}
            get{ return _YLJGDM; }
        }
        /// <summary>
        /// 送检标本号
		/// <para>RT_SPEC_ID,string  </para>
        /// </summary>
        [Entity("RT_SPEC_ID", 2, false)]
        public string RT_SPEC_ID
		{
            set
			{ 
				// RT_SPEC_ID takes position 2, the slot OPER_ID holds in the operation entity.
				if(OnPropertyChanged(CNRT_SPEC_ID, _RT_SPEC_ID, value))
				{ 
					_RT_SPEC_ID = value;
                    SetFieldChanged(CNRT_SPEC_ID);
				}
			}
            get{ return _RT_SPEC_ID; }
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
				// Example: changing VID from 1 to 3 calls OnPropertyChanged("VID", 1, 3). On true,
				// _VID becomes 3 and "VID" is reported. On false, VID still reads 1.
				if(OnPropertyChanged(CNVID, _VID, value))
				{ 
					_VID = value;
                    SetFieldChanged(CNVID);
				}
			}
            get{ return _VID; }
        }
        /// <summary>
        /// 检验项目标准（检验提取）
		/// <para>RT_SUBJECT,string  </para>
        /// </summary>
        [Entity("RT_SUBJECT", 5, false)]
        public string RT_SUBJECT
		{
            set
			{ 
				if(OnPropertyChanged(CNRT_SUBJECT, _RT_SUBJECT, value))
				{ 
					_RT_SUBJECT = value;
                    SetFieldChanged(CNRT_SUBJECT);
				}
			}
            get{ return _RT_SUBJECT; }
        }
        /// <summary>
        /// 标本种类（要点）
		/// <para>RT_SPEC,string  </para>
        /// </summary>
        [Entity("RT_SPEC", 6, false)]
        public string RT_SPEC
		{
            set
			{ 
				if(OnPropertyChanged(CNRT_SPEC, _RT_SPEC, value))
				{ 
					_RT_SPEC = value;
                    SetFieldChanged(CNRT_SPEC);
				}
			}
            get{ return _RT_SPEC; }
        }
        /// <summary>
        /// 送检时间
		/// <para>RT_REQUESTTIME,DateTime  </para>
        /// </summary>
        [Entity("RT_REQUESTTIME", 7, false)]
        public DateTime? RT_REQUESTTIME
		{
            set
			{ 
				// Only _RT_REQUESTTIME is compared and written here. A null value is passed
				// through to OnPropertyChanged like any date.
				if(OnPropertyChanged(CNRT_REQUESTTIME, _RT_REQUESTTIME, value))
				{ 
					_RT_REQUESTTIME = value;
                    SetFieldChanged(CNRT_REQUESTTIME);
				}
			}
            get{ return _RT_REQUESTTIME; }
        }
        /// <summary>
        /// 报告时间
		/// <para>RT_REPORT_TIME,DateTime  </para>
        /// </summary>
        [Entity("RT_REPORT_TIME", 8, false)]
        public DateTime? RT_REPORT_TIME
		{
            set
			{ 
				if(OnPropertyChanged(CNRT_REPORT_TIME, _RT_REPORT_TIME, value))
				{ 
					_RT_REPORT_TIME = value;
                    SetFieldChanged(CNRT_REPORT_TIME);
				}
			}
            get{ return _RT_REPORT_TIME; }
        }
        /// <summary>
        /// 报告结果
		/// <para>RT_REPORT,string  </para>
        /// </summary>
        [Entity("RT_REPORT", 9, false)]
        public string RT_REPORT
		{
            set
			{ 
				if(OnPropertyChanged(CNRT_REPORT, _RT_REPORT, value))
				{ 
					_RT_REPORT = value;
                    SetFieldChanged(CNRT_REPORT);
				}
			}
            get{ return _RT_REPORT; }
        }
        /// <summary>
        /// 计量单位
		/// <para>RT_UNIT,string  </para>
        /// </summary>
        [Entity("RT_UNIT", 10, false)]
        public string RT_UNIT
		{
            set
			{ 
				if(OnPropertyChanged(CNRT_UNIT, _RT_UNIT, value))
				{ 
					_RT_UNIT = value;
                    SetFieldChanged(CNRT_UNIT);
				}
			}
            get{ return _RT_UNIT; }
        }
        /// <summary>
        /// 检验编码
		/// <para>RT_CODE,string  </para>
        /// </summary>
        [Entity("RT_CODE", 11, false)]
        public string RT_CODE
		{
            set
			{ 
				if(OnPropertyChanged(CNRT_CODE, _RT_CODE, value))
				{ 
					_RT_CODE = value;
                    SetFieldChanged(CNRT_CODE);
				}
			}
            get{ return _RT_CODE; }
        }
        /// <summary>
        /// 住院信息ID
		/// <para>INF_ID,string  </para>
        /// </summary>
        [Entity("INF_ID", 12, false)]
        public string INF_ID
		{
            set
			{ 
				// INF_ID is position 12 here but 24 in the operation entity, although the column
				// name and constant are the same.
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
        [Entity("HOSPT_NAME", 13, false)]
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
        [Entity("GROUPTIME", 14, false)]
        public DateTime? GROUPTIME
		{
            set
			{ 
				if(OnPropertyChanged(CNGROUPTIME, _GROUPTIME, value))
				{ 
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
        [Entity("SJSCSJ", 15, false)]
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
        [Entity("MJ", 16, false)]
        public string MJ
		{
            set
			{ 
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
        [Entity("XGBZ", 17, false)]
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
        [Entity("YLYL1", 18, false)]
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
        [Entity("YLYL2", 19, false)]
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
        [Entity("PUSH_TIME", 20, true)]
        public DateTime PUSH_TIME
		{
            set
			{ 
				// A PUSH_TIME that was never set holds default(DateTime), and assigning that
				// default again reaches OnPropertyChanged with equal old and new values.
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
        [Entity("PUSH_DATE", 21, true)]
        public DateTime PUSH_DATE
		{
            set
			{ 
				// PUSH_DATE is tracked separately from PUSH_TIME. Setting one never derives or
				// updates the other.
				if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
				{ 
					_PUSH_DATE = value;
                    SetFieldChanged(CNPUSH_DATE);
				}
			}
            // Returns the stored value, which is still default(DateTime) if no set attempt was
            // accepted.
            get{ return _PUSH_DATE; }
        }
    }
}
