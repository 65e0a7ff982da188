/*
 * Holds one row of the T_PD_MDR table as an object built on EntityBase, with a private field, a CN
 * name constant and an attributed property for each of its columns, at positions 0 to 12. Each
 * setter passes the column name, old value and new value to OnPropertyChanged and stops when that
 * returns false; otherwise it stores the value and then reports the same name to SetFieldChanged.
 * Newid is marked primary key and identity, and only Newid, PUSH_TIME and PUSH_DATE carry true as
 * the attribute's third argument, matching the IsNullable:False summaries.
 */
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    using System;
    using SelvaZa.DbCore.Entitys;

    /// <summary>
    /// 表实体类[T_PD_MDR] 传染病（多药耐药卡）,IsCreateProperty:False,IsCreateField:False
    /// </summary>
    public class T_PD_MDR : EntityBase
    {
        /// <summary>
        /// An int field that reads 0 until assigned; the Entity attribute on Newid marks it as the
        /// identity primary key.
        /// </summary>
        private int _newid;
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _PATIENT_NK;
        private string _ANTIBACTERIAL_CHEMICAL_NAME;
        private System.Nullable<DateTime> _CREATE_TIME;
        /// <summary>
        /// A second nullable DateTime beside _CREATE_TIME; the two are separate columns, and
        /// neither setter copies its value into the other.
        /// </summary>
        private System.Nullable<DateTime> _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Plain DateTime fields, so an entity never assigned them holds DateTime.MinValue, not
        /// null.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// The constants repeat the literal column text in each Entity attribute; setters use the
        /// constants and attributes use the literals, so a rename must change both.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";//SN
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";//医疗机构代码
        public const string CNPATIENT_NK = "PATIENT_NK";//姓名
        public const string CNANTIBACTERIAL_CHEMICAL_NAME = "ANTIBACTERIAL_CHEMICAL_NAME";//抗菌药物化学名称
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
                // On a false result the setter returns before assigning, so the field keeps its
                // old value and SetFieldChanged is not called for this column.
                if (!this.OnPropertyChanged(CNNewid, this._newid, value))
                    return;
                _newid = value;
                // Runs after the assignment and with the same constant that was checked, so the
                // recorded name always matches the value just stored.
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
        /// [HJALRIRIA_ID] 医疗机构代码,IsNullable:True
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
        /// [ANTIBACTERIAL_CHEMICAL_NAME] 抗菌药物化学名称,IsNullable:True
        /// </summary>			
        [Entity("ANTIBACTERIAL_CHEMICAL_NAME", 4, false)]
        public string ANTIBACTERIAL_CHEMICAL_NAME
        {
            get { return _ANTIBACTERIAL_CHEMICAL_NAME; }
            set
            {
                // The drug name is stored as given; no list, case rule or length limit is applied
                // here.
                if (!this.OnPropertyChanged(CNANTIBACTERIAL_CHEMICAL_NAME, this._ANTIBACTERIAL_CHEMICAL_NAME, value))
                    return;
                _ANTIBACTERIAL_CHEMICAL_NAME = value;
                SetFieldChanged(CNANTIBACTERIAL_CHEMICAL_NAME);
            }
        }

        /// <summary>
        /// [CREATE_TIME] 创建时间,IsNullable:True
        /// </summary>			
        [Entity("CREATE_TIME", 5, false)]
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
        [Entity("SJSCSJ", 6, false)]
        public System.Nullable<DateTime> SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!this.OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value))
                    return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }

        /// <summary>
        /// [MJ] 密级,IsNullable:True
        /// </summary>			
        [Entity("MJ", 7, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                // Setting MJ does not change XGBZ, nor the reverse; a caller that changes one has
                // to set the other itself.
                if (!this.OnPropertyChanged(CNMJ, this._MJ, value))
                    return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }

        /// <summary>
        /// [XGBZ] 密级为受限或私密该标志为1,IsNullable:True
        /// </summary>			
        [Entity("XGBZ", 8, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (!this.OnPropertyChanged(CNXGBZ, this._XGBZ, value))
                    return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }

        /// <summary>
        /// [YLYL1] 预留字段1,IsNullable:True
        /// </summary>			
        [Entity("YLYL1", 9, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                // YLYL1 and YLYL2 follow the same setter sequence as every other column and accept
                // any string or null.
                if (!this.OnPropertyChanged(CNYLYL1, this._YLYL1, value))
                    return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }

        /// <summary>
        /// [YLYL2] 预留字段2,IsNullable:True
        /// </summary>			
        [Entity("YLYL2", 10, false)]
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
        [Entity("PUSH_TIME", 11, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                // PUSH_TIME cannot be null, so whatever DateTime arrives is compared with the
                // current one by OnPropertyChanged.
                if (!this.OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value))
                    return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }

        /// <summary>
        /// [PUSH_DATE] 推送日期,IsNullable:False
        /// </summary>			
        [Entity("PUSH_DATE", 12, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // The last column, at position 12; it is set independently of PUSH_TIME, so
                // filling one leaves the other as it was.
                if (!this.OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value))
                    return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion
    }
}
