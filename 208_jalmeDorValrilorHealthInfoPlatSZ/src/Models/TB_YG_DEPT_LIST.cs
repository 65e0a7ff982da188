/*
 * Holds one row of TB_YG_DEPT_LIST as 14 private fields behind properties whose Entity attributes
 * number the columns from 0 to 13. Setters pass the column constant, the current value and the new
 * value to OnPropertyChanged inherited from EntityBase, return early on false, and otherwise store
 * the value and call SetFieldChanged with the same constant. Getters return the field unchanged.
 * Unlike the other two models, this one has no CASEID or VID column; GROUP_CODE, GROUP_DEPT and
 * GROUP_TYPE appear only here.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 科室信息
    /// 表名：TB_YG_DEPT_LIST
    /// 说明：科室信息
    /// </summary>
    public class TB_YG_DEPT_LIST : EntityBase
    {
        #region Model

        /// <summary>
        /// _newid defaults to 0 and is the only field in this class whose attribute sets
        /// IsPrimaryKey and IsIdentity.
        /// </summary>
        private int _newid;
        private string _YLJGDM;
        private string _HOSPT_NAME;
        /// <summary>
        /// GROUP_CODE, GROUP_DEPT and GROUP_TYPE are plain strings, so null and empty values are
        /// stored without any check.
        /// </summary>
        private string _GROUP_CODE;
        private string _GROUP_DEPT;
        private string _GROUP_TYPE;
        /// <summary>
        /// _GROUPTIME and _SJSCSJ are the only nullable fields in this class. _PUSH_TIME and
        /// _PUSH_DATE read DateTime.MinValue until set.
        /// </summary>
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
        /// The third attribute argument is true only for Newid, PUSH_TIME and PUSH_DATE here, the
        /// same three columns as in the other two models.
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            set
            {
                // The current value is read before it is overwritten, so OnPropertyChanged can
                // compare old and new. A false result leaves both the field and its changed mark
                // untouched.
                if (!OnPropertyChanged(CNNewid, this._newid, value)) return;
                this._newid = value;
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
                if (!OnPropertyChanged(CNYLJGDM, this._YLJGDM, value)) return;
                this._YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
            get { return this._YLJGDM; }
        }
        /// <summary>
        /// HOSPT_NAME
        /// </summary>		
        public const string CNHOSPT_NAME = "HOSPT_NAME";
        [Entity(CNHOSPT_NAME, 2, false)]
        public string HOSPT_NAME
        {
            set
            {
                if (!OnPropertyChanged(CNHOSPT_NAME, this._HOSPT_NAME, value)) return;
                this._HOSPT_NAME = value;
                SetFieldChanged(CNHOSPT_NAME);
            }
            get { return this._HOSPT_NAME; }
        }
        /// <summary>
        /// GROUP_CODE
        /// </summary>		
        public const string CNGROUP_CODE = "GROUP_CODE";
        /// <summary>
        /// GROUP_CODE takes ordinal 3, directly after HOSPT_NAME at 2. Inserting a column between
        /// them would require renumbering every later ordinal up to 13.
        /// </summary>
        [Entity(CNGROUP_CODE, 3, false)]
        public string GROUP_CODE
        {
            set
            {
                if (!OnPropertyChanged(CNGROUP_CODE, this._GROUP_CODE, value)) return;
                this._GROUP_CODE = value;
                SetFieldChanged(CNGROUP_CODE);
            }
            get { return this._GROUP_CODE; }
        }
        /// <summary>
        /// GROUP_DEPT
        /// </summary>		
        public const string CNGROUP_DEPT = "GROUP_DEPT";
        [Entity(CNGROUP_DEPT, 4, false)]
        public string GROUP_DEPT
        {
            set
            {
                if (!OnPropertyChanged(CNGROUP_DEPT, this._GROUP_DEPT, value)) return;
                this._GROUP_DEPT = value;
                SetFieldChanged(CNGROUP_DEPT);
            }
            get { return this._GROUP_DEPT; }
        }
        /// <summary>
        /// GROUP_TYPE
        /// </summary>		
        public const string CNGROUP_TYPE = "GROUP_TYPE";
        [Entity(CNGROUP_TYPE, 5, false)]
        public string GROUP_TYPE
        {
            set
            {
                if (!OnPropertyChanged(CNGROUP_TYPE, this._GROUP_TYPE, value)) return;
                this._GROUP_TYPE = value;
                SetFieldChanged(CNGROUP_TYPE);
            }
            get { return this._GROUP_TYPE; }
        }
        /// <summary>
        /// GROUPTIME
        /// </summary>		
        public const string CNGROUPTIME = "GROUPTIME";
        [Entity(CNGROUPTIME, 6, false)]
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
        [Entity(CNSJSCSJ, 7, false)]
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
        [Entity(CNMJ, 8, false)]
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
        [Entity(CNXGBZ, 9, false)]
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
        [Entity(CNYLYL1, 10, false)]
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
        [Entity(CNYLYL2, 11, false)]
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
        /// PUSH_TIME has ordinal 12 here but 22 and 24 in the other two models, so ordinals cannot
        /// be shared between classes.
        /// </summary>
        [Entity(CNPUSH_TIME, 12, true)]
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
        /// Ordinal 13 closes this class's sequence, so a column added after PUSH_DATE would take
        /// 14.
        /// </summary>
        [Entity(CNPUSH_DATE, 13, true)]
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
