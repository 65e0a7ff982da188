/*
 * Holds one row of TB_YG_BASIC_LIST as 24 private fields. Each field sits behind a property whose
 * Entity attribute gives the column name and an ordinal from 0 to 23. Every setter follows the
 * same three steps: it passes the column constant, the current field value and the new value to
 * OnPropertyChanged inherited from EntityBase; it stops if that call returns false; otherwise it
 * stores the value and calls SetFieldChanged with the same constant. Getters hand back the stored
 * field with no conversion. Each constant is the shared key between the attribute and both base
 * calls, so a property must pass the same constant in all three places.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 住院基本信息
    /// 表名：TB_YG_BASIC_LIST
    /// 说明：住院基本信息
    /// </summary>
    public class TB_YG_BASIC_LIST : EntityBase
    {
        #region Model

        /// <summary>
        /// Newid is a plain int, so an object whose Newid was never set reads 0. It is the only
        /// field in this class whose attribute carries IsPrimaryKey and IsIdentity.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _CASEID;
        /// <summary>
        /// _VID is the only nullable int in this class, so unlike _newid it can hold null as well
        /// as 0.
        /// </summary>
        private int? _VID;
        private string _PID;
        private string _NAME;
        private string _ID_NUMBER;
        /// <summary>
        /// Five fields here are DateTime? and may be null: _ADMISSION_TIME, _DISCHARGE_TIME,
        /// _BIRTH_DAY, _GROUPTIME and _SJSCSJ. _PUSH_TIME and _PUSH_DATE are plain DateTime and
        /// read DateTime.MinValue until assigned.
        /// </summary>
        private DateTime? _ADMISSION_TIME;
        private DateTime? _DISCHARGE_TIME;
        private string _DISCHARGE_WAY;
        private string _NATIONAL_ID;
        private string _ADMISSION_DEPT;
        private string _DISCHARGE_DEPT;
        private string _SEX;
        private DateTime? _BIRTH_DAY;
        private string _HOSPTNAME;
        private DateTime? _GROUPTIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        /// <summary>
        /// Newid
        /// </summary>		
        public const string CNNewid = "Newid";
        /// <summary>
        /// The second argument is the column ordinal. Ordinals in this class run from 0 to 23 with
        /// no gaps, in declaration order. The third argument is true only for Newid, PUSH_TIME and
        /// PUSH_DATE in this class.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            set
            {
                // The old value is read from the field before assignment, so OnPropertyChanged
                // receives both the old and the new value. If it returns false, the method exits
                // here and both _newid and its changed mark stay as they were.
                if (!OnPropertyChanged(CNNewid, this._newid, value)) return;
                this._newid = value;
                // SetFieldChanged is called only after the field holds the new value. A false
                // result above therefore skips both the store and the mark, never just one of
                // them.
                SetFieldChanged(CNNewid);
            }
            get { return this._newid; }
        }
        /// <summary>
        /// YLJGDM
        /// </summary>		
        public const string CNYLJGDM = "YLJGDM";
        [Entity(CNYLJGDM, 1, false)]
        public string YLJGDM
        {
            set
            {
                // String values pass through unchanged, with no trimming, length check or null
                // check in this setter. Null, empty and whitespace values all reach
                // OnPropertyChanged as given.
                if (!OnPropertyChanged(CNYLJGDM, this._YLJGDM, value)) return;
                this._YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
            get { return this._YLJGDM; }
        }
        /// <summary>
        /// CASEID
        /// </summary>		
        public const string CNCASEID = "CASEID";
        /// <summary>
        /// CASEID has ordinal 2 here but 3 in TB_YG_BEC_LIST, where BEC_SPEC_ID takes 2. Ordinals
        /// therefore belong to each class and cannot be copied from one entity to another.
        /// </summary>
        [Entity(CNCASEID, 2, false)]
        public string CASEID
        {
            set
            {
                if (!OnPropertyChanged(CNCASEID, this._CASEID, value)) return;
                this._CASEID = value;
                SetFieldChanged(CNCASEID);
            }
            get { return this._CASEID; }
        }
        /// <summary>
        /// VID
        /// </summary>		
        public const string CNVID = "VID";
        [Entity(CNVID, 3, false)]
        public int? VID
        {
            set
            {
                // VID goes to OnPropertyChanged as an int?, so a change such as 5 to null goes
                // through the same check, store and mark as any other change.
                if (!OnPropertyChanged(CNVID, this._VID, value)) return;
                this._VID = value;
                SetFieldChanged(CNVID);
            }
            get { return this._VID; }
        }
        /// <summary>
        /// PID
        /// </summary>		
        public const string CNPID = "PID";
        [Entity(CNPID, 4, false)]
        public string PID
        {
            set
            {
                if (!OnPropertyChanged(CNPID, this._PID, value)) return;
                this._PID = value;
                SetFieldChanged(CNPID);
            }
            get { return this._PID; }
        }
        /// <summary>
        /// NAME
        /// </summary>		
        public const string CNNAME = "NAME";
        [Entity(CNNAME, 5, false)]
        public string NAME
        {
            set
            {
                if (!OnPropertyChanged(CNNAME, this._NAME, value)) return;
                this._NAME = value;
                SetFieldChanged(CNNAME);
            }
            get { return this._NAME; }
        }
        /// <summary>
        /// ID_NUMBER
        /// </summary>		
        public const string CNID_NUMBER = "ID_NUMBER";
        /// <summary>
        /// ID_NUMBER is held as a string, so a value with leading zeros or a trailing letter is
        /// stored exactly as given and never parsed.
        /// </summary>
        [Entity(CNID_NUMBER, 6, false)]
        public string ID_NUMBER
        {
            set
            {
                if (!OnPropertyChanged(CNID_NUMBER, this._ID_NUMBER, value)) return;
                this._ID_NUMBER = value;
                SetFieldChanged(CNID_NUMBER);
            }
            get { return this._ID_NUMBER; }
        }
        /// <summary>
        /// ADMISSION_TIME
        /// </summary>		
        public const string CNADMISSION_TIME = "ADMISSION_TIME";
        [Entity(CNADMISSION_TIME, 7, false)]
        public DateTime? ADMISSION_TIME
        {
            set
            {
                if (!OnPropertyChanged(CNADMISSION_TIME, this._ADMISSION_TIME, value)) return;
                this._ADMISSION_TIME = value;
                SetFieldChanged(CNADMISSION_TIME);
            }
            get { return this._ADMISSION_TIME; }
        }
        /// <summary>
        /// DISCHARGE_TIME
        /// </summary>		
        public const string CNDISCHARGE_TIME = "DISCHARGE_TIME";
        [Entity(CNDISCHARGE_TIME, 8, false)]
        public DateTime? DISCHARGE_TIME
        {
            set
            {
                // The setter takes this value on its own and does not compare it with
                // ADMISSION_TIME. Any ordering between the two times is left to callers.
                if (!OnPropertyChanged(CNDISCHARGE_TIME, this._DISCHARGE_TIME, value)) return;
                this._DISCHARGE_TIME = value;
                SetFieldChanged(CNDISCHARGE_TIME);
            }
            get { return this._DISCHARGE_TIME; }
        }
        /// <summary>
        /// DISCHARGE_WAY
        /// </summary>		
        public const string CNDISCHARGE_WAY = "DISCHARGE_WAY";
        [Entity(CNDISCHARGE_WAY, 9, false)]
        public string DISCHARGE_WAY
        {
            set
            {
                if (!OnPropertyChanged(CNDISCHARGE_WAY, this._DISCHARGE_WAY, value)) return;
                this._DISCHARGE_WAY = value;
                SetFieldChanged(CNDISCHARGE_WAY);
            }
            get { return this._DISCHARGE_WAY; }
        }
        /// <summary>
        /// NATIONAL_ID
        /// </summary>		
        public const string CNNATIONAL_ID = "NATIONAL_ID";
        [Entity(CNNATIONAL_ID, 10, false)]
        public string NATIONAL_ID
        {
            set
            {
                if (!OnPropertyChanged(CNNATIONAL_ID, this._NATIONAL_ID, value)) return;
                this._NATIONAL_ID = value;
                SetFieldChanged(CNNATIONAL_ID);
            }
            get { return this._NATIONAL_ID; }
        }
        /// <summary>
        /// ADMISSION_DEPT
        /// </summary>		
        public const string CNADMISSION_DEPT = "ADMISSION_DEPT";
        [Entity(CNADMISSION_DEPT, 11, false)]
        public string ADMISSION_DEPT
        {
            set
            {
                if (!OnPropertyChanged(CNADMISSION_DEPT, this._ADMISSION_DEPT, value)) return;
                this._ADMISSION_DEPT = value;
                SetFieldChanged(CNADMISSION_DEPT);
            }
            get { return this._ADMISSION_DEPT; }
        }
        /// <summary>
        /// DISCHARGE_DEPT
        /// </summary>		
        public const string CNDISCHARGE_DEPT = "DISCHARGE_DEPT";
        [Entity(CNDISCHARGE_DEPT, 12, false)]
        public string DISCHARGE_DEPT
        {
            set
            {
                if (!OnPropertyChanged(CNDISCHARGE_DEPT, this._DISCHARGE_DEPT, value)) return;
                this._DISCHARGE_DEPT = value;
                SetFieldChanged(CNDISCHARGE_DEPT);
            }
            get { return this._DISCHARGE_DEPT; }
        }
        /// <summary>
        /// SEX
        /// </summary>		
        public const string CNSEX = "SEX";
        [Entity(CNSEX, 13, false)]
        public string SEX
        {
            set
            {
                if (!OnPropertyChanged(CNSEX, this._SEX, value)) return;
                this._SEX = value;
                SetFieldChanged(CNSEX);
            }
            get { return this._SEX; }
        }
        /// <summary>
        /// BIRTH_DAY
        /// </summary>		
        public const string CNBIRTH_DAY = "BIRTH_DAY";
        [Entity(CNBIRTH_DAY, 14, false)]
        public DateTime? BIRTH_DAY
        {
            set
            {
                // BIRTH_DAY is a DateTime?, so null passes through the same path as a real date.
                if (!OnPropertyChanged(CNBIRTH_DAY, this._BIRTH_DAY, value)) return;
                this._BIRTH_DAY = value;
                SetFieldChanged(CNBIRTH_DAY);
            }
            get { return this._BIRTH_DAY; }
        }
        /// <summary>
        /// HOSPTNAME
        /// </summary>		
        public const string CNHOSPTNAME = "HOSPTNAME";
        /// <summary>
        /// This column is spelled HOSPTNAME here but HOSPT_NAME in TB_YG_BEC_LIST and
        /// TB_YG_DEPT_LIST. Code that matches columns across these classes must use each class's
        /// own constant.
        /// </summary>
        [Entity(CNHOSPTNAME, 15, false)]
        public string HOSPTNAME
        {
            set
            {
                if (!OnPropertyChanged(CNHOSPTNAME, this._HOSPTNAME, value)) return;
                this._HOSPTNAME = value;
                SetFieldChanged(CNHOSPTNAME);
            }
            get { return this._HOSPTNAME; }
        }
        /// <summary>
        /// GROUPTIME
        /// </summary>		
        public const string CNGROUPTIME = "GROUPTIME";
        [Entity(CNGROUPTIME, 16, false)]
        public DateTime? GROUPTIME
        {
            set
            {
                if (!OnPropertyChanged(CNGROUPTIME, this._GROUPTIME, value)) return;
                this._GROUPTIME = value;
                SetFieldChanged(CNGROUPTIME);
            }
            get { return this._GROUPTIME; }
        }
        /// <summary>
        /// SJSCSJ
        /// </summary>		
        public const string CNSJSCSJ = "SJSCSJ";
        [Entity(CNSJSCSJ, 17, false)]
        public DateTime? SJSCSJ
        {
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)) return;
                this._SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
            get { return this._SJSCSJ; }
        }
        /// <summary>
        /// MJ
        /// </summary>		
        public const string CNMJ = "MJ";
        [Entity(CNMJ, 18, false)]
        public string MJ
        {
            set
            {
                if (!OnPropertyChanged(CNMJ, this._MJ, value)) return;
                this._MJ = value;
                SetFieldChanged(CNMJ);
            }
            get { return this._MJ; }
        }
        /// <summary>
        /// XGBZ
        /// </summary>		
        public const string CNXGBZ = "XGBZ";
        [Entity(CNXGBZ, 19, false)]
        public string XGBZ
        {
            set
            {
                if (!OnPropertyChanged(CNXGBZ, this._XGBZ, value)) return;
                this._XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
            get { return this._XGBZ; }
        }
        /// <summary>
        /// YLYL1
        /// </summary>		
        public const string CNYLYL1 = "YLYL1";
        [Entity(CNYLYL1, 20, false)]
        public string YLYL1
        {
            set
            {
                if (!OnPropertyChanged(CNYLYL1, this._YLYL1, value)) return;
                this._YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
            get { return this._YLYL1; }
        }
        /// <summary>
        /// YLYL2
        /// </summary>		
        public const string CNYLYL2 = "YLYL2";
        [Entity(CNYLYL2, 21, false)]
        public string YLYL2
        {
            set
            {
                if (!OnPropertyChanged(CNYLYL2, this._YLYL2, value)) return;
                this._YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
            get { return this._YLYL2; }
        }
        /// <summary>
        /// PUSH_TIME
        /// </summary>		
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// PUSH_TIME is non-nullable, so callers cannot set it to null. Before its first assignment
        /// it holds DateTime.MinValue, and that is the old value OnPropertyChanged receives on the
        /// first set.
        /// </summary>
        [Entity(CNPUSH_TIME, 22, true)]
        public DateTime PUSH_TIME
        {
            set
            {
                if (!OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)) return;
                this._PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
            get { return this._PUSH_TIME; }
        }
        /// <summary>
        /// PUSH_DATE
        /// </summary>		
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// Ordinal 23 is the last in this class, so a column added after PUSH_DATE would take 24 to
        /// keep the sequence without gaps.
        /// </summary>
        [Entity(CNPUSH_DATE, 23, true)]
        public DateTime PUSH_DATE
        {
            set
            {
                if (!OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
                this._PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
            get { return this._PUSH_DATE; }
        }
        #endregion

    }
}
