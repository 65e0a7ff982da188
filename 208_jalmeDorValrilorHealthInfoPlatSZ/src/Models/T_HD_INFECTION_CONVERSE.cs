/*
 * Holds one conversion record as an EntityBase subclass. Its seventeen properties are ordered 0 to
 * 16 and map to columns named by the CN constants at the end. Each setter checks the change
 * through OnPropertyChanged with the column name and the old and new values, stores the value only
 * when that call returns true, and then passes the column name to SetFieldChanged. Most names and
 * the setter shape match T_HD_INFECTION, but the orders after HIV differ, so the same column can
 * carry a different order in each class: CREATE_TIME is order 14 there and 9 here.
 */
using System;

using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// Records a change in a patient's infection status. It shares the key, hjalriria and patient
	/// fields, the four results HBV, HCV, RPR and HIV, and the trailing fields with T_HD_INFECTION.
	/// It drops the hepatitis B markers, CHECK_DATE and DOCTOR_ID, and adds CONVERSE_DATE.
	/// </summary>
	public class T_HD_INFECTION_CONVERSE : EntityBase
	{
	    #region Prop

	    /// <summary>
	    /// Newid is again the identity primary key with isFill true; as an Int32 it reads 0 until
	    /// assigned.
	    /// </summary>
	    private Int32 _newid;
        [Entity(CNNewid, order: 0, isFill: true, IsIdentity = true, IsPrimaryKey = true)]
	    public Int32 Newid
	    {
	        get { return _newid; }
	        set
	        {
	            // A false result from OnPropertyChanged returns before the assignment, so neither
	            // the field nor the change mark moves.
	            if (!OnPropertyChanged(CNNewid, _newid, value)) return;
	            _newid = value;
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
	    /// HBV to HIV keep orders 4 to 7, the same as in T_HD_INFECTION; they are plain strings and
	    /// this class stores them without any check.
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

	    /// <summary>
	    /// CONVERSE_DATE takes order 8, the slot HBSAG holds in T_HD_INFECTION. It is nullable, so
	    /// a record can exist without it.
	    /// </summary>
	    private DateTime? _CONVERSE_DATE;
        [Entity(CNCONVERSE_DATE, order: 8)]
	    public DateTime? CONVERSE_DATE
	    {
	        get { return _CONVERSE_DATE; }
	        set
	        {
	            if (!OnPropertyChanged(CNCONVERSE_DATE, _CONVERSE_DATE, value)) return;
	            _CONVERSE_DATE = value;
	            SetFieldChanged(CNCONVERSE_DATE);
	        }
	    }

	    /// <summary>
	    /// CREATE_TIME stays nullable here as in the other classes, so null passes through the
	    /// setter like a real date.
	    /// </summary>
	    private DateTime? _CREATE_TIME;
        [Entity(CNCREATE_TIME, order: 9)]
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
	    /// SJSCSJ sits at order 10 here against 16 in T_HD_INFECTION. The shift of six comes from
	    /// the seven columns dropped after HIV, less the one added, CONVERSE_DATE.
	    /// </summary>
	    private DateTime? _SJSCSJ;
        [Entity(CNSJSCSJ, order: 10)]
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
        [Entity(CNMJ, order: 11)]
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
        [Entity(CNXGBZ, order: 12)]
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
        [Entity(CNYLYL1, order: 13)]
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
        [Entity(CNYLYL2, order: 14)]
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
	    /// PUSH_TIME and PUSH_DATE are non-nullable and carry isFill true; while unset they hold
	    /// default(DateTime), not null.
	    /// </summary>
	    private DateTime _PUSH_TIME;
        [Entity(CNPUSH_TIME, order: 15, isFill: true)]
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
        [Entity(CNPUSH_DATE, order: 16, isFill: true)]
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
		/// These constants repeat the values used in T_HD_INFECTION for the shared columns, but
		/// they are separate members, so editing one class's constant leaves the other class
		/// unchanged.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNSN = "SN";
		public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
		public const string CNPATIENT_NK = "PATIENT_NK";
		public const string CNHBV = "HBV";
		public const string CNHCV = "HCV";
		public const string CNRPR = "RPR";
		public const string CNHIV = "HIV";
		public const string CNCONVERSE_DATE = "CONVERSE_DATE";
		public const string CNCREATE_TIME = "CREATE_TIME";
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
