/*
 * Maps one row of drug order details onto an object with 13 columns, ordinals 0 to 12, built on
 * the same guarded-setter pattern as the prescription entity. Each setter asks OnPropertyChanged
 * about the old and new values and, only on true, stores the new value and marks the column
 * changed through SetFieldChanged. The class adds no logic beyond storing, reading and marking
 * values.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 人工肾处方医嘱信息：
    /// </summary>
    public partial class T_HD_PS_MEDICINE : EntityBase
    {
        /// <summary>
        /// Identity key field; it reads 0 until assigned.
        /// </summary>
        private Int32 _newid;
        /// <summary>
        /// SN sits at ordinal 1, right after the key, and no code here checks that it is unique or
        /// non-empty.
        /// </summary>
        private string _SN;
        private string _HJALRIRIA_ID;
        private string _MEDICINE_TYPE_ID;
        private string _MEDICINE_ID;
        private DateTime? _CREATE_TIME;
        private DateTime? _SJSCSJ;
        private string _MJ;
        private string _XGBZ;
        private string _YLYL1;
        private string _YLYL2;
        /// <summary>
        /// Non-nullable, so an unset push time reads back as DateTime.MinValue; the same holds for
        /// PUSH_DATE below.
        /// </summary>
        private DateTime _PUSH_TIME;
        private DateTime _PUSH_DATE;

        /// <summary>
        /// The constant text must match the column name used by the database layer, since both the
        /// attribute and the setter's change mark go through it.
        /// </summary>
        public const string CNNewid = "Newid";
        public const string CNSN = "SN";
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        public const string CNMEDICINE_TYPE_ID = "MEDICINE_TYPE_ID";
        public const string CNMEDICINE_ID = "MEDICINE_ID";
        public const string CNCREATE_TIME = "CREATE_TIME";
        public const string CNSJSCSJ = "SJSCSJ";
        public const string CNMJ = "MJ";
        public const string CNXGBZ = "XGBZ";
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
            // The old value is passed before the assignment; when OnPropertyChanged returns false,
            // the key is neither stored nor marked.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }

        /// <summary>
        /// 医嘱唯一编码
        /// </summary>
        [Entity(CNSN,1,false)]
        public string SN
        {
            get { return _SN; }
            // Null and empty strings pass straight to OnPropertyChanged, since this class does no
            // trimming or checks of its own.
            set { if (OnPropertyChanged(CNSN, _SN, value)) { _SN = value; SetFieldChanged(CNSN); } }
        }

        /// <summary>
        /// 医院代码
        /// </summary>
        [Entity(CNHJALRIRIA_ID,2,false)]
        public string HJALRIRIA_ID
        {
            // Same column name and ordinal 2 as in the other entities here.
            get { return _HJALRIRIA_ID; }
            set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } }
        }

        /// <summary>
        /// 药品类型
        /// </summary>
        [Entity(CNMEDICINE_TYPE_ID,3,false)]
        public string MEDICINE_TYPE_ID
        {
            // The type and drug codes are two separate strings, and no consistency between them is
            // checked here.
            get { return _MEDICINE_TYPE_ID; }
            set { if (OnPropertyChanged(CNMEDICINE_TYPE_ID, _MEDICINE_TYPE_ID, value)) { _MEDICINE_TYPE_ID = value; SetFieldChanged(CNMEDICINE_TYPE_ID); } }
        }

        /// <summary>
        /// 药品代码
        /// </summary>
        [Entity(CNMEDICINE_ID,4,false)]
        public string MEDICINE_ID
        {
            get { return _MEDICINE_ID; }
            set { if (OnPropertyChanged(CNMEDICINE_ID, _MEDICINE_ID, value)) { _MEDICINE_ID = value; SetFieldChanged(CNMEDICINE_ID); } }
        }

        /// <summary>
        /// 记录创建时间
        /// </summary>
        [Entity(CNCREATE_TIME,5,false)]
        public DateTime? CREATE_TIME
        {
            // Null stays allowed for both CREATE_TIME and SJSCSJ, and neither is set automatically
            // by this class.
            get { return _CREATE_TIME; }
            set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } }
        }

        /// <summary>
        /// 记录上传时间
        /// </summary>
        [Entity(CNSJSCSJ,6,false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set { if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) { _SJSCSJ = value; SetFieldChanged(CNSJSCSJ); } }
        }

        /// <summary>
        /// Ordinal 7 comes before XGBZ at 8, which is the reverse of the order in T_HD_PS, where
        /// XGBZ is 13 and MJ is 14.
        /// </summary>
        [Entity(CNMJ,7,false)]
        public string MJ
        {
            get { return _MJ; }
            set { if (OnPropertyChanged(CNMJ, _MJ, value)) { _MJ = value; SetFieldChanged(CNMJ); } }
        }

        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ,8,false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set { if (OnPropertyChanged(CNXGBZ, _XGBZ, value)) { _XGBZ = value; SetFieldChanged(CNXGBZ); } }
        }

        /// <summary>
        /// 预留
        /// </summary>
        [Entity(CNYLYL1,9,false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            // YLYL1 and YLYL2 follow the same guarded set and change mark as every other column.
            set { if (OnPropertyChanged(CNYLYL1, _YLYL1, value)) { _YLYL1 = value; SetFieldChanged(CNYLYL1); } }
        }

        /// <summary>
        /// 预留2
        /// </summary>
        [Entity(CNYLYL2,10,false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set { if (OnPropertyChanged(CNYLYL2, _YLYL2, value)) { _YLYL2 = value; SetFieldChanged(CNYLYL2); } }
        }

        /// <summary>
        /// PUSH_TIME
        /// </summary>
        [Entity(CNPUSH_TIME,11,true)]
        public DateTime PUSH_TIME
        {
            // The true third attribute argument appears only here, on PUSH_DATE and on Newid,
            // which are the class's non-nullable value-type columns.
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }

        /// <summary>
        /// PUSH_DATE
        /// </summary>
        [Entity(CNPUSH_DATE,12,true)]
        public DateTime PUSH_DATE
        {
            // No time part is removed from PUSH_DATE before it is stored.
            get { return _PUSH_DATE; }
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }

    }
}
