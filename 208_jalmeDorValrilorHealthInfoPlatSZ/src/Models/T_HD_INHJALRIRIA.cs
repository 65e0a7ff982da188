/*
 * Holds one admission record as an EntityBase subclass with fifteen properties ordered 0 to 14,
 * each mapped to a column through a CN constant. Setters follow the same guarded path as the
 * infection classes. OnPropertyChanged receives the column name with the old and new values; a
 * false result leaves the field alone, and a true result stores the value before SetFieldChanged
 * records the column. The admission fields sit between PATIENT_NK and the trailing fields this
 * class shares with the other two classes.
 */
using System;

using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
	/// <summary>
	/// Hjalriria admission of one patient. Unlike the infection records it has no SN: HJALRIRIA_ID
	/// moves to order 1 and MEDICAL_NO takes order 2.
	/// </summary>
	public class T_HD_INHJALRIRIA : EntityBase
	{
	    #region Prop

	    /// <summary>
	    /// Newid is the identity primary key at order 0 with isFill true, and it reads 0 until set.
	    /// </summary>
	    private Int32 _newid;
        [Entity(CNNewid, order: 0, isFill: true, IsIdentity = true, IsPrimaryKey = true)]
	    public Int32 Newid
	    {
	        get { return _newid; }
	        set
	        {
	            if (!OnPropertyChanged(CNNewid, _newid, value)) return;
	            _newid = value;
	            SetFieldChanged(CNNewid);
	        }
	    }

	    private String _HJALRIRIA_ID;
        [Entity(CNHJALRIRIA_ID, order: 1)]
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

	    /// <summary>
	    /// MEDICAL_NO is a plain String; this class applies no format or uniqueness check to it.
	    /// </summary>
	    private String _MEDICAL_NO;
        [Entity(CNMEDICAL_NO, order: 2)]
	    public String MEDICAL_NO
	    {
	        get { return _MEDICAL_NO; }
	        set
	        {
	            if (!OnPropertyChanged(CNMEDICAL_NO, _MEDICAL_NO, value)) return;
	            _MEDICAL_NO = value;
	            SetFieldChanged(CNMEDICAL_NO);
	        }
	    }

	    /// <summary>
	    /// PATIENT_NK keeps order 3, as in the infection classes, even though the two columns
	    /// before it differ.
	    /// </summary>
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
	    /// ADMISSION_TIME is nullable, so null can stand for no recorded time, unlike the
	    /// non-nullable push fields.
	    /// </summary>
	    private DateTime? _ADMISSION_TIME;
        [Entity(CNADMISSION_TIME, order: 4)]
	    public DateTime? ADMISSION_TIME
	    {
	        get { return _ADMISSION_TIME; }
	        set
	        {
	            if (!OnPropertyChanged(CNADMISSION_TIME, _ADMISSION_TIME, value)) return;
	            _ADMISSION_TIME = value;
	            SetFieldChanged(CNADMISSION_TIME);
	        }
	    }

	    /// <summary>
	    /// ADMISSION_CAUSE and ADMISSION_CAUSE_DESC are separate strings. Nothing here keeps them
	    /// consistent, and each setter changes and marks only its own field.
	    /// </summary>
	    private String _ADMISSION_CAUSE;
        [Entity(CNADMISSION_CAUSE, order: 5)]
	    public String ADMISSION_CAUSE
	    {
	        get { return _ADMISSION_CAUSE; }
	        set
	        {
	            if (!OnPropertyChanged(CNADMISSION_CAUSE, _ADMISSION_CAUSE, value)) return;
	            _ADMISSION_CAUSE = value;
	            SetFieldChanged(CNADMISSION_CAUSE);
	        }
	    }

	    private String _ADMISSION_CAUSE_DESC;
        [Entity(CNADMISSION_CAUSE_DESC, order: 6)]
	    public String ADMISSION_CAUSE_DESC
	    {
	        get { return _ADMISSION_CAUSE_DESC; }
	        set
	        {
	            if (!OnPropertyChanged(CNADMISSION_CAUSE_DESC, _ADMISSION_CAUSE_DESC, value)) return;
	            _ADMISSION_CAUSE_DESC = value;
	            SetFieldChanged(CNADMISSION_CAUSE_DESC);
	        }
	    }

	    private DateTime? _CREATE_TIME;
        [Entity(CNCREATE_TIME, order: 7)]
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
	    /// SJSCSJ is order 8 here, 10 in T_HD_INFECTION_CONVERSE and 16 in T_HD_INFECTION, so order
	    /// numbers belong to each class, not to a column name.
	    /// </summary>
	    private DateTime? _SJSCSJ;
        [Entity(CNSJSCSJ, order: 8)]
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
        [Entity(CNMJ, order: 9)]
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
        [Entity(CNXGBZ, order: 10)]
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
        [Entity(CNYLYL1, order: 11)]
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
        [Entity(CNYLYL2, order: 12)]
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
	    /// PUSH_TIME and PUSH_DATE close the order at 13 and 14 with isFill true; being
	    /// non-nullable, they hold default(DateTime) until set.
	    /// </summary>
	    private DateTime _PUSH_TIME;
        [Entity(CNPUSH_TIME, order: 13, isFill: true)]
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
        [Entity(CNPUSH_DATE, order: 14, isFill: true)]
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
		/// Each constant's value matches its property name, and a property's attribute and setter
		/// use the same constant, so changing a value renames the column for both.
		/// </summary>
		public const string CNNewid = "Newid";
		public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
		public const string CNMEDICAL_NO = "MEDICAL_NO";
		public const string CNPATIENT_NK = "PATIENT_NK";
		public const string CNADMISSION_TIME = "ADMISSION_TIME";
		public const string CNADMISSION_CAUSE = "ADMISSION_CAUSE";
		public const string CNADMISSION_CAUSE_DESC = "ADMISSION_CAUSE_DESC";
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
