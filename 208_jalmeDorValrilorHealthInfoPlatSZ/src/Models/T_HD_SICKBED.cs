/*
 * Maps one bed row onto an object with 15 columns, ordinals 0 to 14. It is the only entity here
 * with an UPDATE_TIME column besides CREATE_TIME. As in the other entities, each setter hands the
 * column name, old value and new value to OnPropertyChanged and stores and marks the value with
 * SetFieldChanged only when that returns true. Getters return the stored field directly.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 床位信息：
    /// </summary>
    public partial class T_HD_SICKBED : EntityBase
    {
        /// <summary>
        /// Identity key field; it is 0 until assigned.
        /// </summary>
        private Int32 _newid;
        /// <summary>
        /// Sits at ordinal 1 here, while the column of the same name in T_HD_SHIFT sits at ordinal
        /// 6.
        /// </summary>
        private string _SICKBED_NO;
        private string _HJALRIRIA_ID;
        private string _DIVISION_ID;
        private string _SICKBED_CODE;
        private string _SICKBED_TYPE;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        /// <summary>
        /// Nullable and independent of CREATE_TIME; no code here refreshes it when another column
        /// changes.
        /// </summary>
        private DateTime? _UPDATE_TIME;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// PUSH_TIME and PUSH_DATE are non-nullable, so an unset value reads back as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant feeds both the attribute and the setter calls, so the two can never
        /// disagree on a column name.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSICKBED_NO = "SICKBED_NO";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNDIVISION_ID = "DIVISION_ID";
        public const string CNSICKBED_CODE = "SICKBED_CODE";
        public const string CNSICKBED_TYPE = "SICKBED_TYPE";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
        public const string CNUPDATE_TIME = "UPDATE_TIME";
        public const string CNYLYL1 = "YLYL1";
        public const string CNYLYL2 = "YLYL2";
        public const string CNPUSH_TIME = "PUSH_TIME";
        public const string CNPUSH_DATE = "PUSH_DATE";
        // 表字段信息
        /// <summary>
        /// NEWID
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 Newid
        {
            get { return _newid; }
            // Written only after OnPropertyChanged approves, so that call sees the old key; on
            // false, nothing is stored or marked.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }

        /// <summary>
        /// 床位编号
        /// </summary>
        [Entity(CNSICKBED_NO,1,false)]
        public string SICKBED_NO
        {
            get { return _SICKBED_NO; }
            // SICKBED_NO and SICKBED_CODE are two separate strings, and nothing here keeps them
            // consistent or unique.
            set { if (OnPropertyChanged(CNSICKBED_NO, _SICKBED_NO, value)) { _SICKBED_NO = value; SetFieldChanged(CNSICKBED_NO); } }
        }

        /// <summary>
        /// 医院代码
        /// </summary>
        [Entity(CNHJALRIRIA_ID,2,false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            // Same column name and ordinal 2 as in the other three entities.
            set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } }
        }

        /// <summary>
        /// 科室代码
        /// </summary>
        [Entity(CNDIVISION_ID,3,false)]
        public string DIVISION_ID
        {
            // Accepts any string, including null, without checks here.
            get { return _DIVISION_ID; }
            set { if (OnPropertyChanged(CNDIVISION_ID, _DIVISION_ID, value)) { _DIVISION_ID = value; SetFieldChanged(CNDIVISION_ID); } }
        }

        /// <summary>
        /// 床位自编码
        /// </summary>
        [Entity(CNSICKBED_CODE,4,false)]
        public string SICKBED_CODE
        {
            get { return _SICKBED_CODE; }
            set { if (OnPropertyChanged(CNSICKBED_CODE, _SICKBED_CODE, value)) { _SICKBED_CODE = value; SetFieldChanged(CNSICKBED_CODE); } }
        }

        /// <summary>
        /// 床位状态
        /// </summary>
        [Entity(CNSICKBED_TYPE,5,false)]
        public string SICKBED_TYPE
        {
            // Named SICKBED_TYPE, but it is described as the bed state; any string passes through
            // unchecked.
            get { return _SICKBED_TYPE; }
            set { if (OnPropertyChanged(CNSICKBED_TYPE, _SICKBED_TYPE, value)) { _SICKBED_TYPE = value; SetFieldChanged(CNSICKBED_TYPE); } }
        }

        /// <summary>
        /// 记录创建时间
        /// </summary>
        [Entity(CNCREATE_TIME,6,false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            // CREATE_TIME, SJSCSJ and UPDATE_TIME are each set on their own, and no order between
            // them is enforced.
            set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } }
        }

        /// <summary>
        /// 记录上传时间
        /// </summary>
        [Entity(CNSJSCSJ,7,false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>
        /// Ordinal 8 is followed by XGBZ at 9 and UPDATE_TIME at 10, so the spare columns here
        /// start one ordinal later than in T_HD_SHIFT.
        /// </summary>
        [Entity(CNMJ,8,false)]
        public string MJ
        {
            get { return _MJ; }
            set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } }
        }

        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ,9,false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
        }

        /// <summary>
        /// 记录更新时间
        /// </summary>
        [Entity(CNUPDATE_TIME,10,false)]
        public DateTime? UPDATE_TIME
        {
            get { return _UPDATE_TIME; }
            // The setter treats UPDATE_TIME like any other column; a new value is stored only if
            // the guard returns true.
            set { if (OnPropertyChanged(CNUPDATE_TIME, _UPDATE_TIME, value)) { _UPDATE_TIME = value; SetFieldChanged(CNUPDATE_TIME); } }
        }

        /// <summary>
        /// 预留
        /// </summary>
        [Entity(CNYLYL1,11,false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            // YLYL1 and YLYL2 use the same guarded set and change mark.
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
        }

        /// <summary>
        /// 预留2
        /// </summary>
        [Entity(CNYLYL2,12,false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
        }

        /// <summary>
        /// PUSH_TIME
        /// </summary>
        [Entity(CNPUSH_TIME,13,true)]
        public DateTime PUSH_TIME
        {
            // The true third attribute argument marks this column, PUSH_DATE and Newid, which are
            // the non-nullable value-type columns.
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>
        /// PUSH_DATE
        /// </summary>
        [Entity(CNPUSH_DATE,14,true)]
        public DateTime PUSH_DATE
        {
            // Kept as a full DateTime; no date-only truncation happens before storing.
            get { return _PUSH_DATE; }
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

    }
}
