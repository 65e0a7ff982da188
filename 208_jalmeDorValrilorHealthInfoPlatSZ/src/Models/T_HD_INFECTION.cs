/*
 * Maps one infection record onto properties through the EntityBase machinery from SelvaZa.DbCore.
 * Each property pairs a private field with an Entity attribute. The attribute names the column
 * through a CN constant and gives an order from 0 to 22, which matches the declaration order.
 * Every setter runs the same three steps: it passes the column name with the old and new values to
 * OnPropertyChanged, stores the value only when that call returns true, and then reports the
 * column to SetFieldChanged. The CN constants at the end are the one place the column names are
 * spelled out, and both the attributes and the setters use them.
 */
using System;

using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	public class T_HD_INFECTION : EntityBase
	{
	    #region Prop

	    /// <summary>
	    /// Int32 defaults to 0, so a new instance reports Newid as 0 until something assigns it.
	    /// </summary>
	    private Int32 _newid;
        /// <summary>
        /// Newid is the only property here marked both IsIdentity and IsPrimaryKey, and it also has
        /// isFill set to true; order 0 puts it first.
        /// </summary>
        [Entity(CNNewid, order: 0, isFill: true, IsIdentity = true, IsPrimaryKey = true)]
	    public Int32 Newid
	    {
	        get { return _newid; }
	        set
	        {
	            // When OnPropertyChanged returns false the setter returns early: _newid keeps its
	            // old value and SetFieldChanged is not called, so the value is neither stored nor
	            // marked as changed.
	            if (!OnPropertyChanged(CNNewid, _newid, value)) return;
	            _newid = value;
	            // The field is assigned before SetFieldChanged runs, so anything reached from that
	            // call that reads the property sees the new value.
	            SetFieldChanged(CNNewid);
	        }
	    }

	    private String _SN;
        [Entity(CNSN, order: 1)]
	    public String SN
	    {
	        get { return _SN; }
	        set
	        {
	            if (!OnPropertyChanged(CNSN, _SN, value)) return;
	            _SN = value;
	            SetFieldChanged(CNSN);
	        }
	    }

	    private String _HJALRIRIA_ID;
        [Entity(CNHJALRIRIA_ID, order: 2)]
	    public String HJALRIRIA_ID
	    {
	        get { return _HJALRIRIA_ID; }
	        set
	        {
	            if (!OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) return;
	            _HJALRIRIA_ID = value;
	            SetFieldChanged(CNHJALRIRIA_ID);
	        }
	    }

	    private String _PATIENT_NK;
        [Entity(CNPATIENT_NK, order: 3)]
	    public String PATIENT_NK
	    {
	        get { return _PATIENT_NK; }
	        set
	        {
	            if (!OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) return;
	            _PATIENT_NK = value;
	            SetFieldChanged(CNPATIENT_NK);
	        }
	    }

	    /// <summary>
	    /// HBV through HBCAB, orders 4 to 12, are all String. This class does no parsing or range
	    /// check on them, so empty or null text reaches OnPropertyChanged like any other value.
	    /// </summary>
	    private String _HBV;
        [Entity(CNHBV, order: 4)]
	    public String HBV
	    {
	        get { return _HBV; }
	        set
	        {
	            if (!OnPropertyChanged(CNHBV, _HBV, value)) return;
	            _HBV = value;
	            SetFieldChanged(CNHBV);
	        }
	    }

	    private String _HCV;
        [Entity(CNHCV, order: 5)]
	    public String HCV
	    {
	        get { return _HCV; }
	        set
	        {
	            if (!OnPropertyChanged(CNHCV, _HCV, value)) return;
	            _HCV = value;
	            SetFieldChanged(CNHCV);
	        }
	    }

	    private String _RPR;
        [Entity(CNRPR, order: 6)]
	    public String RPR
	    {
	        get { return _RPR; }
	        set
	        {
	            if (!OnPropertyChanged(CNRPR, _RPR, value)) return;
	            _RPR = value;
	            SetFieldChanged(CNRPR);
	        }
	    }

	    private String _HIV;
        [Entity(CNHIV, order: 7)]
	    public String HIV
	    {
	        get { return _HIV; }
	        set
	        {
	            if (!OnPropertyChanged(CNHIV, _HIV, value)) return;
	            _HIV = value;
	            SetFieldChanged(CNHIV);
	        }
	    }

	    private String _HBSAG;
        [Entity(CNHBSAG, order: 8)]
	    public String HBSAG
	    {
	        get { return _HBSAG; }
	        set
	        {
	            if (!OnPropertyChanged(CNHBSAG, _HBSAG, value)) return;
	            _HBSAG = value;
	            SetFieldChanged(CNHBSAG);
	        }
	    }

	    private String _HBSAB;
        [Entity(CNHBSAB, order: 9)]
	    public String HBSAB
	    {
	        get { return _HBSAB; }
	        set
	        {
	            if (!OnPropertyChanged(CNHBSAB, _HBSAB, value)) return;
	            _HBSAB = value;
	            SetFieldChanged(CNHBSAB);
	        }
	    }

	    private String _HBEAG;
        [Entity(CNHBEAG, order: 10)]
	    public String HBEAG
	    {
	        get { return _HBEAG; }
	        set
	        {
	            if (!OnPropertyChanged(CNHBEAG, _HBEAG, value)) return;
	            _HBEAG = value;
	            SetFieldChanged(CNHBEAG);
	        }
	    }

	    private String _HBEAB;
        [Entity(CNHBEAB, order: 11)]
	    public String HBEAB
	    {
	        get { return _HBEAB; }
	        set
	        {
	            if (!OnPropertyChanged(CNHBEAB, _HBEAB, value)) return;
	            _HBEAB = value;
	            SetFieldChanged(CNHBEAB);
	        }
	    }

	    private String _HBCAB;
        [Entity(CNHBCAB, order: 12)]
	    public String HBCAB
	    {
	        get { return _HBCAB; }
	        set
	        {
	            if (!OnPropertyChanged(CNHBCAB, _HBCAB, value)) return;
	            _HBCAB = value;
	            SetFieldChanged(CNHBCAB);
	        }
	    }

	    /// <summary>
	    /// CHECK_DATE and CREATE_TIME are nullable, so null can stand for no date, unlike Newid and
	    /// the two push fields, which cannot be null.
	    /// </summary>
	    private DateTime? _CHECK_DATE;
        [Entity(CNCHECK_DATE, order: 13)]
	    public DateTime? CHECK_DATE
	    {
	        get { return _CHECK_DATE; }
	        set
	        {
	            if (!OnPropertyChanged(CNCHECK_DATE, _CHECK_DATE, value)) return;
	            _CHECK_DATE = value;
	            SetFieldChanged(CNCHECK_DATE);
	        }
	    }

	    private DateTime? _CREATE_TIME;
        [Entity(CNCREATE_TIME, order: 14)]
	    public DateTime? CREATE_TIME
	    {
	        get { return _CREATE_TIME; }
	        set
	        {
	            if (!OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) return;
	            _CREATE_TIME = value;
	            SetFieldChanged(CNCREATE_TIME);
	        }
	    }

	    /// <summary>
	    /// DOCTOR_ID is a plain string at order 15; no lookup or format check happens in this
	    /// class.
	    /// </summary>
	    private String _DOCTOR_ID;
        [Entity(CNDOCTOR_ID, order: 15)]
	    public String DOCTOR_ID
	    {
	        get { return _DOCTOR_ID; }
	        set
	        {
	            if (!OnPropertyChanged(CNDOCTOR_ID, _DOCTOR_ID, value)) return;
	            _DOCTOR_ID = value;
	            SetFieldChanged(CNDOCTOR_ID);
	        }
	    }

	    /// <summary>
	    /// SJSCSJ through PUSH_DATE, orders 16 to 22, are the trailing fields this class shares
	    /// with the other two record types. SJSCSJ is a nullable DateTime and MJ, XGBZ, YLYL1 and
	    /// YLYL2 are strings.
	    /// </summary>
	    private DateTime? _SJSCSJ;
        [Entity(CNSJSCSJ, order: 16)]
	    public DateTime? SJSCSJ
	    {
	        get { return _SJSCSJ; }
	        set
	        {
	            if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
	            _SJSCSJ = value;
	            SetFieldChanged(CNSJSCSJ);
	        }
	    }

	    private String _MJ;
        [Entity(CNMJ, order: 17)]
	    public String MJ
	    {
	        get { return _MJ; }
	        set
	        {
	            if (!OnPropertyChanged(CNMJ, _MJ, value)) return;
	            _MJ = value;
	            SetFieldChanged(CNMJ);
	        }
	    }

	    private String _XGBZ;
        [Entity(CNXGBZ, order: 18)]
	    public String XGBZ
	    {
	        get { return _XGBZ; }
	        set
	        {
	            if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
	            _XGBZ = value;
	            SetFieldChanged(CNXGBZ);
	        }
	    }

	    private String _YLYL1;
        [Entity(CNYLYL1, order: 19)]
	    public String YLYL1
	    {
	        get { return _YLYL1; }
	        set
	        {
	            if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
	            _YLYL1 = value;
	            SetFieldChanged(CNYLYL1);
	        }
	    }

	    private String _YLYL2;
        [Entity(CNYLYL2, order: 20)]
	    public String YLYL2
	    {
	        get { return _YLYL2; }
	        set
	        {
	            if (!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
	            _YLYL2 = value;
	            SetFieldChanged(CNYLYL2);
	        }
	    }

	    /// <summary>
	    /// PUSH_TIME is a non-nullable DateTime, so until set it holds default(DateTime), the
	    /// minimum value, rather than null. It carries isFill true, as do Newid and PUSH_DATE.
	    /// </summary>
	    private DateTime _PUSH_TIME;
        [Entity(CNPUSH_TIME, order: 21, isFill: true)]
	    public DateTime PUSH_TIME
	    {
	        get { return _PUSH_TIME; }
	        set
	        {
	            if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
	            _PUSH_TIME = value;
	            SetFieldChanged(CNPUSH_TIME);
	        }
	    }

	    private DateTime _PUSH_DATE;
        /// <summary>
        /// Order 22 is the last one; the orders run from 0 to 22 without gaps, in declaration
        /// order.
        /// </summary>
        [Entity(CNPUSH_DATE, order: 22, isFill: true)]
	    public DateTime PUSH_DATE
	    {
	        get { return _PUSH_DATE; }
	        set
	        {
	            if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
	            _PUSH_DATE = value;
	            SetFieldChanged(CNPUSH_DATE);
	        }
	    }

	    #endregion

	    #region FieldName 

		/// <summary>
		/// Each constant's value equals its property name and is passed both to the Entity
		/// attribute and to the setter, so changing a value renames the column in both places at
		/// once.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNSN = "SN";
		public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
		public const string CNPATIENT_NK = "PATIENT_NK";
		public const string CNHBV = "HBV";
		public const string CNHCV = "HCV";
		public const string CNRPR = "RPR";
		public const string CNHIV = "HIV";
		public const string CNHBSAG = "HBSAG";
		public const string CNHBSAB = "HBSAB";
		public const string CNHBEAG = "HBEAG";
		public const string CNHBEAB = "HBEAB";
		public const string CNHBCAB = "HBCAB";
		public const string CNCHECK_DATE = "CHECK_DATE";
		public const string CNCREATE_TIME = "CREATE_TIME";
		public const string CNDOCTOR_ID = "DOCTOR_ID";
		public const string CNSJSCSJ = "SJSCSJ";
		public const string CNMJ = "MJ";
		public const string CNXGBZ = "XGBZ";
		public const string CNYLYL1 = "YLYL1";
		public const string CNYLYL2 = "YLYL2";
		public const string CNPUSH_TIME = "PUSH_TIME";
		public const string CNPUSH_DATE = "PUSH_DATE";

	    #endregion
	}
}
