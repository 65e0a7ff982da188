/*
 * Maps one database row of 42 columns onto typed properties with per-column change tracking. Each
 * column has a private backing field, a name constant and a public property whose Entity attribute
 * carries that constant and a position from 0 to 41 in declaration order. Every setter runs the
 * same sequence: it offers the old and new values to the inherited OnPropertyChanged, gives up if
 * that returns false, and otherwise stores the value and reports the column name to
 * SetFieldChanged. No state is shared between properties, so any column can be set in any order.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models {
    /// <summary>
    /// The two change hooks called by every setter are not defined in this class, so they come from
    /// EntityBase. An instance starts with no fields marked, and only assignments made through the
    /// public setters are reported.
    /// </summary>
    public class DP_ICU_DATSTA_RECORD : EntityBase{

		#region 属性
		/// <summary>
		/// Newid is a plain int, so a new instance holds 0 until a value is assigned; the attribute
		/// on its property marks it as the identity primary key.
		/// </summary>
		private int _newid;
		private string _ORG_CODE;
		private string _ICU_TYPE;
		private string _DEPT_CODE;
		private string _DEPT_NAME;
		/// <summary>
		/// The nullable DateTime and int? fields let a missing value be held as null instead of a
		/// default such as 0 or DateTime.MinValue.
		/// </summary>
		private DateTime? _STATISTIC_STARTTIME;
		private DateTime? _STATISTIC_ENDTIME;
		private int? _PATIENT_NUM;
		/// <summary>
		/// Several count-named columns, starting with this one, are typed string while others such
		/// as _PATIENT_NUM and _HANDWASH_NUM are int?, so their values pass through this class as
		/// text with no numeric conversion.
		/// </summary>
		private string _APACHE_SCORE_NUM;
		private int? _HANDWASH_NUM;
		private int? _HANDWASH_ATS_NUM;
		private int? _INVMECVEN_DAYS;
		private string _VENASSPNE_NUM;
		private int? _INTRACATHE_DAYS;
		private string _INTCATCLOFEE_NUM;
		private int? _INDCAT_DAYS;
		private string _INDCATCAUTI_NUM;
		private string _BUNDLE_EHRH_NUM;
		private string _BUNDLE_SIXH_NUM;
		private string _BUNDLE_NUM;
		private string _AGTBTETIOEXAM_NUM;
		private string _AGTTRE_NUM;
		private string _DVT_PREVENT_NUM;
		private string _UTIAE_NUM;
		private string _TIAE_NUM;
		private string _EERBT_NUM;
		private string _ECRBT_NUM;
		private string _EHFRBT_NUM;
		private string _ERMRBT_NUM;
		private string _CCAACI_NUM;
		private string _ICAACA_NUM;
		private string _ICAA_NUM;
		private string _AGT_DDDS;
		private string _EXPEDEATH_NUM;
		private DateTime? _UPD_DATE;
		private string _XGBZ;
		private DateTime? _YWSCSJ;
		private DateTime? _SJSCSJ;
		private string _YLYL1;
		private string _YLYL2;
		/// <summary>
		/// These two are the only non-nullable DateTime fields, so an unassigned instance reports
		/// DateTime.MinValue for both rather than null.
		/// </summary>
		private DateTime _PUSH_TIME;
		private DateTime _PUSH_DATE;
		#endregion
		/// <summary>
		/// The column name strings live in these constants so the attribute, the change check and
		/// the change flag of each property all use the same text; renaming a column means editing
		/// only its constant.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNORG_CODE = "ORG_CODE";
		public const string CNICU_TYPE = "ICU_TYPE";
		public const string CNDEPT_CODE = "DEPT_CODE";
		public const string CNDEPT_NAME = "DEPT_NAME";
		public const string CNSTATISTIC_STARTTIME = "STATISTIC_STARTTIME";
		public const string CNSTATISTIC_ENDTIME = "STATISTIC_ENDTIME";
		public const string CNPATIENT_NUM = "PATIENT_NUM";
		public const string CNAPACHE_SCORE_NUM = "APACHE_SCORE_NUM";
		public const string CNHANDWASH_NUM = "HANDWASH_NUM";
		public const string CNHANDWASH_ATS_NUM = "HANDWASH_ATS_NUM";
		public const string CNINVMECVEN_DAYS = "INVMECVEN_DAYS";
		public const string CNVENASSPNE_NUM = "VENASSPNE_NUM";
		public const string CNINTRACATHE_DAYS = "INTRACATHE_DAYS";
		public const string CNINTCATCLOFEE_NUM = "INTCATCLOFEE_NUM";
		public const string CNINDCAT_DAYS = "INDCAT_DAYS";
		public const string CNINDCATCAUTI_NUM = "INDCATCAUTI_NUM";
		public const string CNBUNDLE_EHRH_NUM = "BUNDLE_EHRH_NUM";
		public const string CNBUNDLE_SIXH_NUM = "BUNDLE_SIXH_NUM";
		public const string CNBUNDLE_NUM = "BUNDLE_NUM";
		public const string CNAGTBTETIOEXAM_NUM = "AGTBTETIOEXAM_NUM";
		public const string CNAGTTRE_NUM = "AGTTRE_NUM";
		public const string CNDVT_PREVENT_NUM = "DVT_PREVENT_NUM";
		public const string CNUTIAE_NUM = "UTIAE_NUM";
		public const string CNTIAE_NUM = "TIAE_NUM";
		public const string CNEERBT_NUM = "EERBT_NUM";
		public const string CNECRBT_NUM = "ECRBT_NUM";
		public const string CNEHFRBT_NUM = "EHFRBT_NUM";
		public const string CNERMRBT_NUM = "ERMRBT_NUM";
		public const string CNCCAACI_NUM = "CCAACI_NUM";
		public const string CNICAACA_NUM = "ICAACA_NUM";
		public const string CNICAA_NUM = "ICAA_NUM";
		public const string CNAGT_DDDS = "AGT_DDDS";
		public const string CNEXPEDEATH_NUM = "EXPEDEATH_NUM";
		public const string CNUPD_DATE = "UPD_DATE";
		public const string CNXGBZ = "XGBZ";
		public const string CNYWSCSJ = "YWSCSJ";
		public const string CNSJSCSJ = "SJSCSJ";
		public const string CNYLYL1 = "YLYL1";
		public const string CNYLYL2 = "YLYL2";
		public const string CNPUSH_TIME = "PUSH_TIME";
		public const string CNPUSH_DATE = "PUSH_DATE";
		#region 属性 Public

		/// <summary>
		/// The third attribute argument is true only here and on PUSH_TIME and PUSH_DATE, which are
		/// also the only properties with non-nullable types.
		/// </summary>
		[Entity(CNNewid,0,true,IsPrimaryKey = true,IsIdentity = true)]
		public int Newid {
			get { return _newid; }
			set { 
				// The old value is passed in before it is overwritten, and a false result leaves
				// both the field and its change flag untouched.
				if(OnPropertyChanged(CNNewid, _newid,value)==false) return;
				// Assignment comes after the check so a rejected value never reaches the field.
				_newid = value; 
				// The column is marked as changed only after the new value is stored.
				SetFieldChanged(CNNewid);
			}
		}

		/// <summary>
		/// The second attribute argument is the column position, counting up by one per property
		/// from 0 on Newid to 41 on PUSH_DATE; a new column needs the next free number.
		/// </summary>
		[Entity(CNORG_CODE,1,false)]
		public string ORG_CODE {
			get { return _ORG_CODE; }
			set { 
				if(OnPropertyChanged(CNORG_CODE, _ORG_CODE,value)==false) return;
				_ORG_CODE = value; 
				SetFieldChanged(CNORG_CODE);
			}
		}

		[Entity(CNICU_TYPE,2,false)]
		public string ICU_TYPE {
			get { return _ICU_TYPE; }
			set { 
				if(OnPropertyChanged(CNICU_TYPE, _ICU_TYPE,value)==false) return;
				_ICU_TYPE = value; 
				SetFieldChanged(CNICU_TYPE);
			}
		}

		[Entity(CNDEPT_CODE,3,false)]
		public string DEPT_CODE {
			get { return _DEPT_CODE; }
			set { 
				if(OnPropertyChanged(CNDEPT_CODE, _DEPT_CODE,value)==false) return;
				_DEPT_CODE = value; 
				SetFieldChanged(CNDEPT_CODE);
			}
		}

		[Entity(CNDEPT_NAME,4,false)]
		public string DEPT_NAME {
			get { return _DEPT_NAME; }
			set { 
				if(OnPropertyChanged(CNDEPT_NAME, _DEPT_NAME,value)==false) return;
				_DEPT_NAME = value; 
				SetFieldChanged(CNDEPT_NAME);
			}
		}

		/// <summary>
		/// Both period bounds are nullable and nothing here compares them, so an end time earlier
		/// than the start time is stored as given.
		/// </summary>
		[Entity(CNSTATISTIC_STARTTIME,5,false)]
		public DateTime? STATISTIC_STARTTIME {
			get { return _STATISTIC_STARTTIME; }
			set { 
				if(OnPropertyChanged(CNSTATISTIC_STARTTIME, _STATISTIC_STARTTIME,value)==false) return;
				_STATISTIC_STARTTIME = value; 
				SetFieldChanged(CNSTATISTIC_STARTTIME);
			}
		}

		[Entity(CNSTATISTIC_ENDTIME,6,false)]
		public DateTime? STATISTIC_ENDTIME {
			get { return _STATISTIC_ENDTIME; }
			set { 
				if(OnPropertyChanged(CNSTATISTIC_ENDTIME, _STATISTIC_ENDTIME,value)==false) return;
				_STATISTIC_ENDTIME = value; 
				SetFieldChanged(CNSTATISTIC_ENDTIME);
			}
		}

		/// <summary>
		/// A null assignment goes through the same change check as any number, so switching between
		/// null and a value counts as a change only if OnPropertyChanged accepts it.
		/// </summary>
		[Entity(CNPATIENT_NUM,7,false)]
		public int? PATIENT_NUM {
			get { return _PATIENT_NUM; }
			set { 
				if(OnPropertyChanged(CNPATIENT_NUM, _PATIENT_NUM,value)==false) return;
				_PATIENT_NUM = value; 
				SetFieldChanged(CNPATIENT_NUM);
			}
		}

		[Entity(CNAPACHE_SCORE_NUM,8,false)]
		public string APACHE_SCORE_NUM {
			get { return _APACHE_SCORE_NUM; }
			set { 
				if(OnPropertyChanged(CNAPACHE_SCORE_NUM, _APACHE_SCORE_NUM,value)==false) return;
				_APACHE_SCORE_NUM = value; 
				SetFieldChanged(CNAPACHE_SCORE_NUM);
			}
		}

		[Entity(CNHANDWASH_NUM,9,false)]
		public int? HANDWASH_NUM {
			get { return _HANDWASH_NUM; }
			set { 
				if(OnPropertyChanged(CNHANDWASH_NUM, _HANDWASH_NUM,value)==false) return;
				_HANDWASH_NUM = value; 
				SetFieldChanged(CNHANDWASH_NUM);
			}
		}

		[Entity(CNHANDWASH_ATS_NUM,10,false)]
		public int? HANDWASH_ATS_NUM {
			get { return _HANDWASH_ATS_NUM; }
			set { 
				if(OnPropertyChanged(CNHANDWASH_ATS_NUM, _HANDWASH_ATS_NUM,value)==false) return;
				_HANDWASH_ATS_NUM = value; 
				SetFieldChanged(CNHANDWASH_ATS_NUM);
			}
		}

		[Entity(CNINVMECVEN_DAYS,11,false)]
		public int? INVMECVEN_DAYS {
			get { return _INVMECVEN_DAYS; }
			set { 
				if(OnPropertyChanged(CNINVMECVEN_DAYS, _INVMECVEN_DAYS,value)==false) return;
				_INVMECVEN_DAYS = value; 
				SetFieldChanged(CNINVMECVEN_DAYS);
			}
		}

		/// <summary>
		/// Held as a string, so any text, including an empty string or null, is stored without
		/// checking that it reads as a count.
		/// </summary>
		[Entity(CNVENASSPNE_NUM,12,false)]
		public string VENASSPNE_NUM {
			get { return _VENASSPNE_NUM; }
			set { 
				if(OnPropertyChanged(CNVENASSPNE_NUM, _VENASSPNE_NUM,value)==false) return;
				_VENASSPNE_NUM = value; 
				SetFieldChanged(CNVENASSPNE_NUM);
			}
		}

		/// <summary>
		/// This and INDCAT_DAYS are int? day counts, while the matching counts that follow them are
		/// kept as strings.
		/// </summary>
		[Entity(CNINTRACATHE_DAYS,13,false)]
		public int? INTRACATHE_DAYS {
			get { return _INTRACATHE_DAYS; }
			set { 
				if(OnPropertyChanged(CNINTRACATHE_DAYS, _INTRACATHE_DAYS,value)==false) return;
				_INTRACATHE_DAYS = value; 
				SetFieldChanged(CNINTRACATHE_DAYS);
			}
		}

		[Entity(CNINTCATCLOFEE_NUM,14,false)]
		public string INTCATCLOFEE_NUM {
			get { return _INTCATCLOFEE_NUM; }
			set { 
				if(OnPropertyChanged(CNINTCATCLOFEE_NUM, _INTCATCLOFEE_NUM,value)==false) return;
				_INTCATCLOFEE_NUM = value; 
				SetFieldChanged(CNINTCATCLOFEE_NUM);
			}
		}

		[Entity(CNINDCAT_DAYS,15,false)]
		public int? INDCAT_DAYS {
			get { return _INDCAT_DAYS; }
			set { 
				if(OnPropertyChanged(CNINDCAT_DAYS, _INDCAT_DAYS,value)==false) return;
				_INDCAT_DAYS = value; 
				SetFieldChanged(CNINDCAT_DAYS);
			}
		}

		[Entity(CNINDCATCAUTI_NUM,16,false)]
		public string INDCATCAUTI_NUM {
			get { return _INDCATCAUTI_NUM; }
			set { 
				if(OnPropertyChanged(CNINDCATCAUTI_NUM, _INDCATCAUTI_NUM,value)==false) return;
				_INDCATCAUTI_NUM = value; 
				SetFieldChanged(CNINDCATCAUTI_NUM);
			}
		}

		/// <summary>
		/// The three BUNDLE columns are independent strings; no total is computed from the first
		/// two here.
		/// </summary>
		[Entity(CNBUNDLE_EHRH_NUM,17,false)]
		public string BUNDLE_EHRH_NUM {
			get { return _BUNDLE_EHRH_NUM; }
			set { 
				if(OnPropertyChanged(CNBUNDLE_EHRH_NUM, _BUNDLE_EHRH_NUM,value)==false) return;
				_BUNDLE_EHRH_NUM = value; 
				SetFieldChanged(CNBUNDLE_EHRH_NUM);
			}
		}

		[Entity(CNBUNDLE_SIXH_NUM,18,false)]
		public string BUNDLE_SIXH_NUM {
			get { return _BUNDLE_SIXH_NUM; }
			set { 
				if(OnPropertyChanged(CNBUNDLE_SIXH_NUM, _BUNDLE_SIXH_NUM,value)==false) return;
				_BUNDLE_SIXH_NUM = value; 
				SetFieldChanged(CNBUNDLE_SIXH_NUM);
			}
		}

		[Entity(CNBUNDLE_NUM,19,false)]
		public string BUNDLE_NUM {
			get { return _BUNDLE_NUM; }
			set { 
				if(OnPropertyChanged(CNBUNDLE_NUM, _BUNDLE_NUM,value)==false) return;
				_BUNDLE_NUM = value; 
				SetFieldChanged(CNBUNDLE_NUM);
			}
		}

		[Entity(CNAGTBTETIOEXAM_NUM,20,false)]
		public string AGTBTETIOEXAM_NUM {
			get { return _AGTBTETIOEXAM_NUM; }
			set { 
				if(OnPropertyChanged(CNAGTBTETIOEXAM_NUM, _AGTBTETIOEXAM_NUM,value)==false) return;
				_AGTBTETIOEXAM_NUM = value; 
				SetFieldChanged(CNAGTBTETIOEXAM_NUM);
			}
		}

		[Entity(CNAGTTRE_NUM,21,false)]
		public string AGTTRE_NUM {
			get { return _AGTTRE_NUM; }
			set { 
				if(OnPropertyChanged(CNAGTTRE_NUM, _AGTTRE_NUM,value)==false) return;
				_AGTTRE_NUM = value; 
				SetFieldChanged(CNAGTTRE_NUM);
			}
		}

		[Entity(CNDVT_PREVENT_NUM,22,false)]
		public string DVT_PREVENT_NUM {
			get { return _DVT_PREVENT_NUM; }
			set { 
				if(OnPropertyChanged(CNDVT_PREVENT_NUM, _DVT_PREVENT_NUM,value)==false) return;
				_DVT_PREVENT_NUM = value; 
				SetFieldChanged(CNDVT_PREVENT_NUM);
			}
		}

		[Entity(CNUTIAE_NUM,23,false)]
		public string UTIAE_NUM {
			get { return _UTIAE_NUM; }
			set { 
				if(OnPropertyChanged(CNUTIAE_NUM, _UTIAE_NUM,value)==false) return;
				_UTIAE_NUM = value; 
				SetFieldChanged(CNUTIAE_NUM);
			}
		}

		[Entity(CNTIAE_NUM,24,false)]
		public string TIAE_NUM {
			get { return _TIAE_NUM; }
			set { 
				if(OnPropertyChanged(CNTIAE_NUM, _TIAE_NUM,value)==false) return;
				_TIAE_NUM = value; 
				SetFieldChanged(CNTIAE_NUM);
			}
		}

		[Entity(CNEERBT_NUM,25,false)]
		public string EERBT_NUM {
			get { return _EERBT_NUM; }
			set { 
				if(OnPropertyChanged(CNEERBT_NUM, _EERBT_NUM,value)==false) return;
				_EERBT_NUM = value; 
				SetFieldChanged(CNEERBT_NUM);
			}
		}

		[Entity(CNECRBT_NUM,26,false)]
		public string ECRBT_NUM {
			get { return _ECRBT_NUM; }
			set { 
				if(OnPropertyChanged(CNECRBT_NUM, _ECRBT_NUM,value)==false) return;
				_ECRBT_NUM = value; 
				SetFieldChanged(CNECRBT_NUM);
			}
		}

		[Entity(CNEHFRBT_NUM,27,false)]
		public string EHFRBT_NUM {
			get { return _EHFRBT_NUM; }
			set { 
				if(OnPropertyChanged(CNEHFRBT_NUM, _EHFRBT_NUM,value)==false) return;
				_EHFRBT_NUM = value; 
				SetFieldChanged(CNEHFRBT_NUM);
			}
		}

		[Entity(CNERMRBT_NUM,28,false)]
		public string ERMRBT_NUM {
			get { return _ERMRBT_NUM; }
			set { 
				if(OnPropertyChanged(CNERMRBT_NUM, _ERMRBT_NUM,value)==false) return;
				_ERMRBT_NUM = value; 
				SetFieldChanged(CNERMRBT_NUM);
			}
		}

		[Entity(CNCCAACI_NUM,29,false)]
		public string CCAACI_NUM {
			get { return _CCAACI_NUM; }
			set { 
				if(OnPropertyChanged(CNCCAACI_NUM, _CCAACI_NUM,value)==false) return;
				_CCAACI_NUM = value; 
				SetFieldChanged(CNCCAACI_NUM);
			}
		}

		[Entity(CNICAACA_NUM,30,false)]
		public string ICAACA_NUM {
			get { return _ICAACA_NUM; }
			set { 
				if(OnPropertyChanged(CNICAACA_NUM, _ICAACA_NUM,value)==false) return;
				_ICAACA_NUM = value; 
				SetFieldChanged(CNICAACA_NUM);
			}
		}

		[Entity(CNICAA_NUM,31,false)]
		public string ICAA_NUM {
			get { return _ICAA_NUM; }
			set { 
				if(OnPropertyChanged(CNICAA_NUM, _ICAA_NUM,value)==false) return;
				_ICAA_NUM = value; 
				SetFieldChanged(CNICAA_NUM);
			}
		}

		/// <summary>
		/// Typed string like the other count columns after it, so formatting and parsing of the
		/// value are left to callers.
		/// </summary>
		[Entity(CNAGT_DDDS,32,false)]
		public string AGT_DDDS {
			get { return _AGT_DDDS; }
			set { 
				if(OnPropertyChanged(CNAGT_DDDS, _AGT_DDDS,value)==false) return;
				_AGT_DDDS = value; 
				SetFieldChanged(CNAGT_DDDS);
			}
		}

		[Entity(CNEXPEDEATH_NUM,33,false)]
		public string EXPEDEATH_NUM {
			get { return _EXPEDEATH_NUM; }
			set { 
				if(OnPropertyChanged(CNEXPEDEATH_NUM, _EXPEDEATH_NUM,value)==false) return;
				_EXPEDEATH_NUM = value; 
				SetFieldChanged(CNEXPEDEATH_NUM);
			}
		}

		/// <summary>
		/// Nullable, and nothing in this class sets it automatically when other columns change; a
		/// caller has to assign it.
		/// </summary>
		[Entity(CNUPD_DATE,34,false)]
		public DateTime? UPD_DATE {
			get { return _UPD_DATE; }
			set { 
				if(OnPropertyChanged(CNUPD_DATE, _UPD_DATE,value)==false) return;
				_UPD_DATE = value; 
				SetFieldChanged(CNUPD_DATE);
			}
		}

		/// <summary>
		/// Kept under its column name as given and stored as text with the same change check as the
		/// other columns.
		/// </summary>
		[Entity(CNXGBZ,35,false)]
		public string XGBZ {
			get { return _XGBZ; }
			set { 
				if(OnPropertyChanged(CNXGBZ, _XGBZ,value)==false) return;
				_XGBZ = value; 
				SetFieldChanged(CNXGBZ);
			}
		}

		/// <summary>
		/// This and SJSCSJ are nullable timestamps that follow the same setter sequence as every
		/// other column.
		/// </summary>
		[Entity(CNYWSCSJ,36,false)]
		public DateTime? YWSCSJ {
			get { return _YWSCSJ; }
			set { 
				if(OnPropertyChanged(CNYWSCSJ, _YWSCSJ,value)==false) return;
				_YWSCSJ = value; 
				SetFieldChanged(CNYWSCSJ);
			}
		}

		[Entity(CNSJSCSJ,37,false)]
		public DateTime? SJSCSJ {
			get { return _SJSCSJ; }
			set { 
				if(OnPropertyChanged(CNSJSCSJ, _SJSCSJ,value)==false) return;
				_SJSCSJ = value; 
				SetFieldChanged(CNSJSCSJ);
			}
		}

		/// <summary>
		/// YLYL1 and YLYL2 are plain string columns with no type conversion.
		/// </summary>
		[Entity(CNYLYL1,38,false)]
		public string YLYL1 {
			get { return _YLYL1; }
			set { 
				if(OnPropertyChanged(CNYLYL1, _YLYL1,value)==false) return;
				_YLYL1 = value; 
				SetFieldChanged(CNYLYL1);
			}
		}

		[Entity(CNYLYL2,39,false)]
		public string YLYL2 {
			get { return _YLYL2; }
			set { 
				if(OnPropertyChanged(CNYLYL2, _YLYL2,value)==false) return;
				_YLYL2 = value; 
				SetFieldChanged(CNYLYL2);
			}
		}

		/// <summary>
		/// A non-nullable DateTime, so it cannot be set to null; an instance that never assigns it
		/// holds DateTime.MinValue.
		/// </summary>
		[Entity(CNPUSH_TIME,40,true)]
		public DateTime PUSH_TIME {
			get { return _PUSH_TIME; }
			set { 
				if(OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME,value)==false) return;
				_PUSH_TIME = value; 
				SetFieldChanged(CNPUSH_TIME);
			}
		}

		/// <summary>
		/// This last column takes position 41, so a column added after it would take 42 along with
		/// a matching constant and backing field.
		/// </summary>
		[Entity(CNPUSH_DATE,41,true)]
		public DateTime PUSH_DATE {
			get { return _PUSH_DATE; }
			set { 
				if(OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE,value)==false) return;
				_PUSH_DATE = value; 
				SetFieldChanged(CNPUSH_DATE);
			}
		}
		#endregion
		}
	}
