/*
 * Holds one institution row as a change-tracked entity, on the same pattern as
 * T_HD_DOCTORS_ADVICE. CN-prefixed constants name the columns, private fields hold the values, and
 * each property's Entity attribute gives the column name and an ordinal from 0 to 14. Every setter
 * calls the inherited OnPropertyChanged with the constant, the old value and the new value, and
 * stops if it returns false. Otherwise it stores the value and calls SetFieldChanged with the same
 * constant. Values are stored as given, with no validation or conversion.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 机构
    /// </summary>
    public class T_HD_HJALRIRIA : EntityBase
    {
        #region 属性名称与数据库对应常量定义
        /// <summary>
        /// 机构ID
        /// </summary>
        public const string CNNewid = "Newid";

        /// <summary>
        /// 机构ID
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";

        /// <summary>
        /// 机构类别(血液科或者血透室)
        /// </summary>
        public const string CNINST_TYPE = "INST_TYPE";

        /// <summary>
        /// 医疗机构(科室名称)
        /// </summary>
        public const string CNDEPARTMENT_NAME = "DEPARTMENT_NAME";

        /// <summary>
        /// 透析机台数
        /// </summary>
        public const string CNAUTHORIZED_BEDS = "AUTHORIZED_BEDS";

        /// <summary>
        /// 创建时间
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";

        /// <summary>
        /// 更新时间
        /// </summary>
        public const string CNUPDATE_TIME = "UPDATE_TIME";

        /// <summary>
        /// 推送时间
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";

        /// <summary>
        /// 机构名称(病区名称)
        /// </summary>
        public const string CNSUB_INST_NAME = "SUB_INST_NAME";

        /// <summary>
        /// 描述
        /// </summary>
        public const string CNMJ = "MJ";

        /// <summary>
        /// 修改标志
        /// </summary>
        public const string CNXGBZ = "XGBZ";

        /// <summary>
        /// 预留原因1
        /// </summary>
        public const string CNYLYL1 = "YLYL1";

        /// <summary>
        /// 预留原因2
        /// </summary>
        public const string CNYLYL2 = "YLYL2";

        /// <summary>
        /// 数据推送时间
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";

        /// <summary>
        /// 数据推送日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion

        #region 私有变量
        /// <summary>
        /// Declared in ordinal order 0 to 14. _newid starts at 0, and the string and nullable
        /// fields start as null until assigned.
        /// </summary>
        private int _newid;
        private string _HJALRIRIA_ID;
        private string _INST_TYPE;
        private string _DEPARTMENT_NAME;
        /// <summary>
        /// Machine count as int?, so null (not given) stays distinct from 0 machines; negative
        /// counts are not rejected.
        /// </summary>
        private int? _AUTHORIZED_BEDS;
        private DateTime? _CREATE_TIME;
        private DateTime? _UPDATE_TIME;
        private DateTime? _SJSCSJ;
        private string _SUB_INST_NAME;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Non-nullable, so an unset push time or push date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;
        #endregion

        #region 对象属性定义
        /// <summary>
        /// 机构ID
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                // The guard runs while the old value is still in the field. A false result leaves
                // both the field and its changed mark untouched, the same contract every setter in
                // this class follows.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }

        /// <summary>
        /// 机构ID
        /// </summary>
        [Entity("HJALRIRIA_ID", 1, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set
            {
                // Same column name as HJALRIRIA_ID on T_HD_DOCTORS_ADVICE; the two are independent
                // string values on separate objects.
                if (!OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) return;
                _HJALRIRIA_ID = value;
                SetFieldChanged(CNHJALRIRIA_ID);
            }
        }

        /// <summary>
        /// 机构类别(血液科或者血透室)
        /// </summary>
        [Entity("INST_TYPE", 2, false)]
        public string INST_TYPE
        {
            get { return _INST_TYPE; }
            set
            {
                // Any text is stored; the categories named in the summary are not checked or
                // mapped to codes.
                if (!OnPropertyChanged(CNINST_TYPE, _INST_TYPE, value)) return;
                _INST_TYPE = value;
                SetFieldChanged(CNINST_TYPE);
            }
        }

        /// <summary>
        /// 医疗机构(科室名称)
        /// </summary>
        [Entity("DEPARTMENT_NAME", 3, false)]
        public string DEPARTMENT_NAME
        {
            get { return _DEPARTMENT_NAME; }
            set
            {
                if (!OnPropertyChanged(CNDEPARTMENT_NAME, _DEPARTMENT_NAME, value)) return;
                _DEPARTMENT_NAME = value;
                SetFieldChanged(CNDEPARTMENT_NAME);
            }
        }

        /// <summary>
        /// 透析机台数
        /// </summary>
        [Entity("AUTHORIZED_BEDS", 4, false)]
        public int? AUTHORIZED_BEDS
        {
            get { return _AUTHORIZED_BEDS; }
            set
            {
                if (!OnPropertyChanged(CNAUTHORIZED_BEDS, _AUTHORIZED_BEDS, value)) return;
                _AUTHORIZED_BEDS = value;
                SetFieldChanged(CNAUTHORIZED_BEDS);
            }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Entity("CREATE_TIME", 5, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set
            {
                // CREATE_TIME and UPDATE_TIME are set independently, so assigning one never
                // touches the other.
                if (!OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) return;
                _CREATE_TIME = value;
                SetFieldChanged(CNCREATE_TIME);
            }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Entity("UPDATE_TIME", 6, false)]
        public DateTime? UPDATE_TIME
        {
            get { return _UPDATE_TIME; }
            set
            {
                if (!OnPropertyChanged(CNUPDATE_TIME, _UPDATE_TIME, value)) return;
                _UPDATE_TIME = value;
                SetFieldChanged(CNUPDATE_TIME);
            }
        }

        /// <summary>
        /// 推送时间
        /// </summary>
        [Entity("SJSCSJ", 7, false)]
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

        /// <summary>
        /// 机构名称(病区名称)
        /// </summary>
        [Entity("SUB_INST_NAME", 8, false)]
        public string SUB_INST_NAME
        {
            get { return _SUB_INST_NAME; }
            set
            {
                // SUB_INST_NAME and DEPARTMENT_NAME are separate columns, with no check that the
                // ward name belongs to the department.
                if (!OnPropertyChanged(CNSUB_INST_NAME, _SUB_INST_NAME, value)) return;
                _SUB_INST_NAME = value;
                SetFieldChanged(CNSUB_INST_NAME);
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        [Entity("MJ", 9, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (!OnPropertyChanged(CNMJ, _MJ, value)) return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }

        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity("XGBZ", 10, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }

        /// <summary>
        /// 预留原因1
        /// </summary>
        [Entity("YLYL1", 11, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }

        /// <summary>
        /// 预留原因2
        /// </summary>
        [Entity("YLYL2", 12, false)]
        public string YLYL2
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
        /// 数据推送时间
        /// </summary>
        [Entity("PUSH_TIME", 13, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // The third Entity argument is true here, as on Newid and PUSH_DATE. These three
                // are the only properties of this class with non-nullable value types.
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// 数据推送日期
        /// </summary>
        [Entity("PUSH_DATE", 14, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // Last property, at ordinal 14; the ordinals run from Newid at 0 with no gaps.
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion
    }
}
