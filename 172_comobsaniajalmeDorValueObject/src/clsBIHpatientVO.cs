/*
 * Holds inpatient data for transfer between layers: the patient row, a ward transfer list entry, a
 * leave record, a special remark with its dictionary entry, and a bill. Each class has only public
 * fields or plain get/set properties, so nothing is checked or converted on assignment. Most
 * status, count, money and date values in the patient and transfer classes are strings, while the
 * leave, remark and bill classes use DateTime and int. Callers therefore parse and format these
 * values themselves. Every class is marked Serializable, so an instance can be serialized as a
 * whole.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// DateCreated:2003-11-22-17:11:02
	/// </summary>
	[Serializable] 
	public class clsBIHpatientVO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		///住院病人表
		///</summary>
		public string m_strREGISTERID_CHR;//病人挂号ID,
		public string m_strPATIENTID_CHR;//病人ID,
		public string m_strINPATIENTID_CHR;//住院病人ID,
		/// <summary>
		/// The code is a string, so status 1 arrives as the text "1" and must be parsed before any
		/// numeric comparison or range check.
		/// </summary>
		public string m_strSTATUS_INT;//状态 0 住院 1 出院结算 2 非出结算 3 精算
		/// <summary>
		/// This is a string like the status above, so a negative draft code such as -1 is held as
		/// the text "-1" and is never range-checked here.
		/// </summary>
		public string m_strPSTATUS_INT;//预出院状态 <0草稿状态,0申请状态, 1 可以出院,2
		///出院(预出院的审核通过二不改变病人状态)
		public string m_strINPATIENTCOUNT_INT;//住院次数
		public string m_strICD10DIAGTEXT_VCHR;//医生给出的住院诊断
		/// <summary>
		/// Nothing here keeps m_strSTATUS and m_strPSTATUS in step with m_strSTATUS_INT and
		/// m_strPSTATUS_INT; each one is assigned on its own.
		/// </summary>
		public string m_strSTATUS;
		public string m_strPSTATUS;
		/// <summary>
		/// Dates are plain strings with no fixed format, so comparing them as text gives the right
		/// order only if every writer uses the same sortable format.
		/// </summary>
		public string m_strINPATIENT_DAT;
		public string m_strInAreaDate;
		public string m_strINPATIENTNOTYPE_INT;
		public string m_strNAME_VCHR;
		public string m_strBIRTH_DAT;
		public string m_strSEX_CHR;
		public string m_strAREAID ;
		public string m_strAREANAME ;
		public string m_strCODE_CHR;
		/// <summary>
		/// Money values are strings here, so callers must parse them, for example with
		/// decimal.Parse, before adding or comparing amounts.
		/// </summary>
		public string m_strUnclearCharge;
		public string m_strBalance;
		public string m_strRemark;
		public string m_strPATIENTCARDID_CHR;
	    public string m_strTYPE_INT;
		public string m_strCASEDOCTOR_CHR;
		public string m_strDOCTORNAME;
		public string m_strDIAGNOSEID_CHR;
		public string m_strDIAGNOSE_VCHR;
		public string m_strICD10DIAGID_VCHR;
		public string m_strIDCARD_CHR;
		public string m_strHOMEPHONE_VCHR;
		public string m_strINSURANCEID_VCHR;
		//医保类型ID
		public string m_strPAYTYPEID_CHR;
		public string m_strPAYTYPENAME_VCHR;

        public string m_strINTERNALFLAG_INT;
        public string m_strOpearID;
		/// <summary>
		/// The empty constructor leaves every field null, so any code that reads a field must
		/// handle null.
		/// </summary>
		public clsBIHpatientVO()
		{}
	}

	/// <summary>
	/// Carries a subset of the patient fields plus source bed and transfer IDs; all are strings
	/// that start null.
	/// </summary>
	[Serializable] 
	public class clsTransferVO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		///住院病区的中转</br>
		///清单VO</br>
		///</summary>
	
		public string m_strREGISTERID_CHR;
		public string m_strINPATIENT_DAT;
		public string m_strINPATIENTID_CHR;
		public string m_strICD10DIAGTEXT_VCHR;
		public string m_strSTATUS;
		public string m_strNAME_VCHR;
		public string m_strBIRTH_DAT;
		public string m_strSEX_CHR;
		public string m_strAREANAME ;
		public string m_strSOURCEBEDID_CHR;
		public string m_strTRANSFERID_CHR;
		public clsTransferVO()
		{}
	}

	/// <summary>
	/// In the leave record, unset DateTime fields stay at DateTime.MinValue and unset ints stay at
	/// 0, so a cancel date of MinValue is the only sign that no cancel date was assigned.
	/// </summary>
	[Serializable] 
	public class clsHolidayRecord_VO : clsJALMEDOR_BaseVO
	{
		public string	 m_strSEQID_INT;
		public string	 m_strREGISTERID_CHR;
		/// <summary>
		/// No end date is stored; any end of the leave has to be worked out from this start date
		/// and m_intHOLIDAYS_INT.
		/// </summary>
		public System.DateTime	m_datSTART_DAT;
		public int		 m_intHOLIDAYS_INT;
		public string	 m_strCREATE_DAT;
		public string	 m_strCREATORID_CHR;
		public int		 m_intSTATUS_INT;
		public System.DateTime	m_datCANCEL_DAT;
		public string	 m_strCANCELERID_CHR;		
		public string m_strBedID ;
		public clsHolidayRecord_VO()
		{}
	}

	/// <summary>
	/// Every string in this remark record starts as "", so a new instance never gives a null
	/// string. Status starts at 1, the charge control at 0, and the three DateTime fields at
	/// DateTime.MinValue.
	/// </summary>
	[Serializable] 
	public class clsSpecreMark_VO : clsJALMEDOR_BaseVO
	{
		public System.DateTime	m_datSTART_DAT;
		public System.DateTime	m_datEND_DAT;
		public string			 m_strSEQ_INT = "";
		public string			 m_strREGISTERID_CHR = "";
		public string			 m_strREMARKID_CHR = "";
		public string			 m_strREMARKNAME_VCHR = "";
		public string			 m_strUSERCODE_VCHR = "";
		public int				 m_intSTATUS_INT = 1;
		public int				 m_intCHARGECTL_INT = 0;
		public System.DateTime	m_datCREAT_DAT;
		public string			 m_strCREATORID_CHR = "";
		public System.DateTime	m_datCANCEL_DAT;
		public string			 m_strCANCELERID_CHR = "";
		public string			 m_strDec_vchr = "";
		public clsSpecreMark_VO()
		{}
	}

	/// <summary>
	/// Unlike its neighbours this class does not derive from clsJALMEDOR_BaseVO. Its strings start
	/// null.
	/// </summary>
	[Serializable] 
	public class clsSpecialRemarkDicVo
	{
		public string m_strRemarkID = null;
		public string m_strRemarkContent = null;
		public string m_strUserCode = null;
		/// <summary>
		/// Starts at 0 explicitly, which is also the default for an int field.
		/// </summary>
		public int m_intDebtControll = 0;
		public clsSpecialRemarkDicVo()
		{}
	}


	/// <summary>
	/// The backing fields are protected, so a subclass can read and write them directly without
	/// going through the properties. Strings start as string.Empty, DateTimes at DateTime.MinValue,
	/// and ints at 0.
	/// </summary>
	[Serializable] 
	public class clsBill_VO  : clsJALMEDOR_BaseVO
	{
		#region 定义属性
			protected int _billid_int;
			protected string _billtype_chr = string.Empty;
			protected string _billno_vchr = string.Empty;
			protected int _status_int;
			protected string _inempid_chr = string.Empty;
			protected System.DateTime _indatetime_dat;
			protected string _inoprid_chr = string.Empty;
			protected System.DateTime _inoprdatetime_dat;
			protected string _outempid_chr = string.Empty;
			protected System.DateTime _outdatetime_dat;
			protected string _outoprid_chr = string.Empty;
			protected System.DateTime _outoprdatetime_dat;
			protected string _returnempid_chr = string.Empty;
			protected System.DateTime _returndatetime_dat;
			protected string _returnoprid_chr = string.Empty;
			protected System.DateTime _returnoprdatetime_dat;
			protected string _useempid_chr = string.Empty;
			protected System.DateTime _usedatetime_dat;
			protected string _cancelempid_chr = string.Empty;
			protected System.DateTime _canceldatetime_dat;
			protected string _refempid_chr = string.Empty;
			protected System.DateTime _refdatetime_dat;
			protected string _note_vchr = string.Empty;
			/// <summary>
			/// The three sum fields are int, so a fractional amount such as 12.50 cannot be held
			/// and must be scaled or rounded before it is assigned.
			/// </summary>
			protected int _totalsum_mny;
			protected int _acctsum_mny;
			protected int _sbsum_mny;

		#endregion 

		#region 属性访问器

		/// <summary>
		/// Each property below only reads or writes its backing field, with no validation. For
		/// example, setting Billno_vchr to null stores null in place of the string.Empty default.
		/// </summary>
		public int  Billid_int 
		{ 
			get{ return this._billid_int; } 
			set{ this._billid_int = value; }
		}

		public string  Billtype_chr 
		{ 
			get{ return this._billtype_chr; } 
			set{ this._billtype_chr = value; }
		}

		public string  Billno_vchr 
		{ 
			get{ return this._billno_vchr; } 
			set{ this._billno_vchr = value; }
		}

		public int  Status_int 
		{ 
			get{ return this._status_int; } 
			set{ this._status_int = value; }
		}

		public string  Inempid_chr 
		{ 
			get{ return this._inempid_chr; } 
			set{ this._inempid_chr = value; }
		}

		public System.DateTime  Indatetime_dat 
		{ 
			get{ return this._indatetime_dat; } 
			set{ this._indatetime_dat = value; }
		}

		public string  Inoprid_chr 
		{ 
			get{ return this._inoprid_chr; } 
			set{ this._inoprid_chr = value; }
		}

		public System.DateTime  Inoprdatetime_dat 
		{ 
			get{ return this._inoprdatetime_dat; } 
			set{ this._inoprdatetime_dat = value; }
		}

		public string  Outempid_chr 
		{ 
			get{ return this._outempid_chr; } 
			set{ this._outempid_chr = value; }
		}

		public System.DateTime  Outdatetime_dat 
		{ 
			get{ return this._outdatetime_dat; } 
			set{ this._outdatetime_dat = value; }
		}

		public string  Outoprid_chr 
		{ 
			get{ return this._outoprid_chr; } 
			set{ this._outoprid_chr = value; }
		}

		public System.DateTime  Outoprdatetime_dat 
		{ 
			get{ return this._outoprdatetime_dat; } 
			set{ this._outoprdatetime_dat = value; }
		}

		public string  Returnempid_chr 
		{ 
			get{ return this._returnempid_chr; } 
			set{ this._returnempid_chr = value; }
		}

		public System.DateTime  Returndatetime_dat 
		{ 
			get{ return this._returndatetime_dat; } 
			set{ this._returndatetime_dat = value; }
		}

		public string  Returnoprid_chr 
		{ 
			get{ return this._returnoprid_chr; } 
			set{ this._returnoprid_chr = value; }
		}

		public System.DateTime  Returnoprdatetime_dat 
		{ 
			get{ return this._returnoprdatetime_dat; } 
			set{ this._returnoprdatetime_dat = value; }
		}

		public string  Useempid_chr 
		{ 
			get{ return this._useempid_chr; } 
			set{ this._useempid_chr = value; }
		}

		public System.DateTime  Usedatetime_dat 
		{ 
			get{ return this._usedatetime_dat; } 
			set{ this._usedatetime_dat = value; }
		}

		public string  Cancelempid_chr 
		{ 
			get{ return this._cancelempid_chr; } 
			set{ this._cancelempid_chr = value; }
		}

		public System.DateTime  Canceldatetime_dat 
		{ 
			get{ return this._canceldatetime_dat; } 
			set{ this._canceldatetime_dat = value; }
		}

		public string  Refempid_chr 
		{ 
			get{ return this._refempid_chr; } 
			set{ this._refempid_chr = value; }
		}

		public System.DateTime  Refdatetime_dat 
		{ 
			get{ return this._refdatetime_dat; } 
			set{ this._refdatetime_dat = value; }
		}

		public string  Note_vchr 
		{ 
			get{ return this._note_vchr; } 
			set{ this._note_vchr = value; }
		}

		public int  Totalsum_mny 
		{ 
			get{ return this._totalsum_mny; } 
			set{ this._totalsum_mny = value; }
		}

		public int  Acctsum_mny 
		{ 
			get{ return this._acctsum_mny; } 
			set{ this._acctsum_mny = value; }
		}

		public int  Sbsum_mny 
		{ 
			get{ return this._sbsum_mny; } 
			set{ this._sbsum_mny = value; }
		}
		#endregion
	}
}
