/*
 * Holds one row of the T_PD_OUTCOME table as an object built on EntityBase, with a private field,
 * a CN name constant and an attributed property for each column, at positions 0 to 16. The columns
 * cover the same identifying, secrecy, reserve and push fields as T_PD_MDR, with RRT_TYPE,
 * SEQUELAE_DATE, SEQUELAE_TYPE, EXT_REASON and DEATH_REASON at positions 4 to 8 in place of
 * T_PD_MDR's single column at position 4. Each setter asks OnPropertyChanged with the column name,
 * old value and new value, returns on false, and otherwise stores the value before reporting the
 * same name to SetFieldChanged. No setter checks values itself, and none changes another column.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 表实体类[T_PD_OUTCOME] 传染病（转归信息卡）,IsCreateProperty:False,IsCreateField:False
    /// </summary>
    public class T_PD_OUTCOME : EntityBase
    {
        /// <summary>
        /// Backs Newid, the identity primary key per its attribute; it reads 0 until assigned.
        /// </summary>
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        private string _RRT_TYPE;
        /// <summary>
        /// Nullable, so an outcome with no date holds null; a plain DateTime field here would
        /// default to DateTime.MinValue instead.
        /// </summary>
        private System.Nullable<DateTime> _SEQUELAE_DATE;
        private string _SEQUELAE_TYPE;
        private string _EXT_REASON;
        private string _DEATH_REASON;
        private System.Nullable<DateTime> _CREATE_TIME;
        private System.Nullable<DateTime> _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Non-nullable like Newid; both push fields hold DateTime.MinValue until set.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// Each constant repeats the literal in the matching Entity attribute; the setters rely on
        /// the constant and the attribute on the literal, so the two must stay equal for a column.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";//SN
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";//机构代码
        public const string CNPATIENT_NK = "PATIENT_NK";//姓名
        public const string CNRRT_TYPE = "RRT_TYPE";//退出类型
        public const string CNSEQUELAE_DATE = "SEQUELAE_DATE";//转归日期
        public const string CNSEQUELAE_TYPE = "SEQUELAE_TYPE";//恢复情况
        public const string CNEXT_REASON = "EXT_REASON";//退出原因
        public const string CNDEATH_REASON = "DEATH_REASON";//死亡时病因
        public const string CNCREATE_TIME = "CREATE_TIME";//创建时间
        public const string CNSJSCSJ = "SJSCSJ";//实际生产时间
        public const string CNMJ = "MJ";//密级
        public const string CNXGBZ = "XGBZ";//密级为受限或私密该标志为1
        public const string CNYLYL1 = "YLYL1";//预留字段1
        public const string CNYLYL2 = "YLYL2";//预留字段2
        public const string CNPUSH_TIME = "PUSH_TIME";//推送时间
        public const string CNPUSH_DATE = "PUSH_DATE";//推送时间
        #region Model

        /// <summary>
        /// [Newid] ,IsNullable:False
        /// </summary>			
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // A false result from OnPropertyChanged ends the setter before assignment, leaving
                // the field and the change record untouched.
                if (!this.OnPropertyChanged(CNNewid, this._newid, value))
                    return;
                _newid = value;
                // Called only after the new value is stored, with the same constant used in the
                // check above.
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// [SN] SN,IsNullable:True
        /// </summary>			
        [Entity("SN", 1, false)]
        public string SN
        {
            get { return _SN; }
            set
            {
                if (!this.OnPropertyChanged(CNSN, this._SN, value))
                    return;
                _SN = value;
                SetFieldChanged(CNSN);
            }
        }

        /// <summary>
        /// [HJALRIRIA_ID] 机构代码,IsNullable:True
        /// </summary>			
        [Entity("HJALRIRIA_ID", 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set
            {
                if (!this.OnPropertyChanged(CNHJALRIRIA_ID, this._HJALRIRIA_ID, value))
                    return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }

        /// <summary>
        /// [PATIENT_NK] 姓名,IsNullable:True
        /// </summary>			
        [Entity("PATIENT_NK", 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set
            {
                if (!this.OnPropertyChanged(CNPATIENT_NK, this._PATIENT_NK, value))
                    return;
                _PATIENT_NK = value;
                SetFieldChanged(CNPATIENT_NK);
            }
        }

        /// <summary>
        /// [RRT_TYPE] 退出类型,IsNullable:True
        /// </summary>			
        [Entity("RRT_TYPE", 4, false)]
        public string RRT_TYPE
        {
            get { return _RRT_TYPE; }
            set
            {
                // RRT_TYPE, EXT_REASON, SEQUELAE_TYPE and DEATH_REASON are all free text here; no
                // setter checks one against another, so a death cause can be set alongside any
                // outcome type.
                if (!this.OnPropertyChanged(CNRRT_TYPE, this._RRT_TYPE, value))
                    return;
                _RRT_TYPE = value;
                SetFieldChanged(CNRRT_TYPE);
            }
        }

        /// <summary>
        /// [SEQUELAE_DATE] 转归日期,IsNullable:True
        /// </summary>			
        [Entity("SEQUELAE_DATE", 5, false)]
        public System.Nullable<DateTime> SEQUELAE_DATE
        {
            get { return _SEQUELAE_DATE; }
            set
            {
                // Null over a date, or a date over null, goes to OnPropertyChanged as an ordinary
                // change.
                if (!this.OnPropertyChanged(CNSEQUELAE_DATE, this._SEQUELAE_DATE, value))
                    return;
                _SEQUELAE_DATE = value;
                SetFieldChanged(CNSEQUELAE_DATE);
            }
        }

        /// <summary>
        /// [SEQUELAE_TYPE] 恢复情况,IsNullable:True
        /// </summary>			
        [Entity("SEQUELAE_TYPE", 6, false)]
        public string SEQUELAE_TYPE
        {
            get { return _SEQUELAE_TYPE; }
            set
            {
                if (!this.OnPropertyChanged(CNSEQUELAE_TYPE, this._SEQUELAE_TYPE, value))
                    return;
                _SEQUELAE_TYPE = value;
                SetFieldChanged(CNSEQUELAE_TYPE);
            }
        }

        /// <summary>
        /// [EXT_REASON] 退出原因,IsNullable:True
        /// </summary>			
        [Entity("EXT_REASON", 7, false)]
        public string EXT_REASON
        {
            get { return _EXT_REASON; }
            set
            {
                if (!this.OnPropertyChanged(CNEXT_REASON, this._EXT_REASON, value))
                    return;
                _EXT_REASON = value;
                SetFieldChanged(CNEXT_REASON);
            }
        }

        /// <summary>
        /// [DEATH_REASON] 死亡时病因,IsNullable:True
        /// </summary>			
        [Entity("DEATH_REASON", 8, false)]
        public string DEATH_REASON
        {
            get { return _DEATH_REASON; }
            set
            {
                // The text is stored unchanged, with no trimming or length limit in this class.
                if (!this.OnPropertyChanged(CNDEATH_REASON, this._DEATH_REASON, value))
                    return;
                _DEATH_REASON = value;
                SetFieldChanged(CNDEATH_REASON);
            }
        }

        /// <summary>
        /// [CREATE_TIME] 创建时间,IsNullable:True
        /// </summary>			
        [Entity("CREATE_TIME", 9, false)]
        public System.Nullable<DateTime> CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set
            {
                if (!this.OnPropertyChanged(CNCREATE_TIME, this._CREATE_TIME, value))
                    return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }

        /// <summary>
        /// [SJSCSJ] 实际生产时间,IsNullable:True
        /// </summary>			
        [Entity("SJSCSJ", 10, false)]
        public System.Nullable<DateTime> SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                // SJSCSJ and CREATE_TIME are separate nullable columns; setting one leaves the
                // other as it was.
                if (!this.OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value))
                    return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }

        /// <summary>
        /// [MJ] 密级,IsNullable:True
        /// </summary>			
        [Entity("MJ", 11, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (!this.OnPropertyChanged(CNMJ, this._MJ, value))
                    return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }

        /// <summary>
        /// [XGBZ] 密级为受限或私密该标志为1,IsNullable:True
        /// </summary>			
        [Entity("XGBZ", 12, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                // Setting XGBZ does not read or change MJ; a caller keeping the two in step must
                // set both.
                if (!this.OnPropertyChanged(CNXGBZ, this._XGBZ, value))
                    return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }

        /// <summary>
        /// [YLYL1] 预留字段1,IsNullable:True
        /// </summary>			
        [Entity("YLYL1", 13, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!this.OnPropertyChanged(CNYLYL1, this._YLYL1, value))
                    return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }

        /// <summary>
        /// [YLYL2] 预留字段2,IsNullable:True
        /// </summary>			
        [Entity("YLYL2", 14, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!this.OnPropertyChanged(CNYLYL2, this._YLYL2, value))
                    return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }

        /// <summary>
        /// [PUSH_TIME] 推送时间,IsNullable:False
        /// </summary>			
        [Entity("PUSH_TIME", 15, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // PUSH_TIME and PUSH_DATE have separate fields and setters, so code that fills one
                // must also assign the other if both are needed.
                if (!this.OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value))
                    return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// [PUSH_DATE] 推送日期,IsNullable:False
        /// </summary>			
        [Entity("PUSH_DATE", 16, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // The last column, at position 16; any DateTime, DateTime.MinValue included, is
                // offered to OnPropertyChanged, as this setter refuses none.
                if (!this.OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value))
                    return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion
    }
}
