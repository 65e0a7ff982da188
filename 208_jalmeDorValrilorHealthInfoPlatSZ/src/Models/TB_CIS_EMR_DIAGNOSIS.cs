/*
 * Represents one row of the TB_CIS_EMR_DIAGNOSIS table as an EntityBase subclass with 31 mapped
 * properties. Each property is built from a column-name constant, a private backing field and an
 * Entity attribute that gives that name and an ordinal from 0 to 30 in declaration order. Getters
 * return the backing field unchanged. Every setter sends the column name, the current value and
 * the proposed value to OnPropertyChanged. Only when that call returns true does the setter store
 * the value and then call SetFieldChanged with the same name, so the base class learns of a column
 * only after its field holds the new value.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 与TB_CIS_EMR_DIAGNOSIS表对应的实体类
    /// </summary>
    public class TB_CIS_EMR_DIAGNOSIS : EntityBase
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// Key backing field. As an int it holds 0 until a value is set, so a new instance reads
        /// the same as a row whose key is 0. Its attribute is the only one in the class with
        /// IsIdentity and IsPrimaryKey set.
        /// </summary>
        private int _newid;
        /// <summary>
        /// 主键
        /// </summary>
        [Entity(CNNewid, 0, true, IsIdentity = true, IsPrimaryKey = true)]
        public int Newid
        {
            // Reads the field directly, and the private field is written only in the setter below.
            // The property therefore always reports the last value the setter accepted, never one
            // it refused.
            get { return _newid; }
            set
            {
                // Using CNNewid instead of a literal keeps the name identical in
                // OnPropertyChanged, SetFieldChanged and the Entity attribute. Editing the
                // constant's text renames the column in all three places at once.
                if (OnPropertyChanged(CNNewid, _newid, value))
                {
                    // The store sits inside the if. When OnPropertyChanged returns false, _newid
                    // keeps its previous value and SetFieldChanged is not called, so nothing is
                    // marked changed.
                    _newid = value;
                    // This runs after the assignment, so the field already holds the new value
                    // when the base class is told. Swapping the two lines would let the
                    // notification run while the old value is still stored.
                    SetFieldChanged(CNNewid);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZDJLLSH = "ZDJLLSH";
        /// <summary>
        /// String backing fields such as this start as null rather than as an empty string, so an
        /// unset column and a column set to empty are different states.
        /// </summary>
        private string _ZDJLLSH;
        /// <summary>
        /// 诊断记录流水号
        /// </summary>
        [Entity(CNZDJLLSH, 1, false)]
        public string ZDJLLSH
        {
            get { return _ZDJLLSH; }
            set
            {
                // Worked trace: on a new instance, assigning "A1" calls
                // OnPropertyChanged("ZDJLLSH", null, "A1"). If that returns true, _ZDJLLSH becomes
                // "A1" and SetFieldChanged("ZDJLLSH") follows. Otherwise the property still reads
                // null.
                if (OnPropertyChanged(CNZDJLLSH, _ZDJLLSH, value))
                {
                    _ZDJLLSH = value;
                    SetFieldChanged(CNZDJLLSH);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>
        /// YLJGDM carries ordinal 2 here but ordinal 1 in TB_CIS_EMR_ICU. Constants and ordinals
        /// are declared per class, so the same column name can sit at different positions in the
        /// two entities.
        /// </summary>
        private string _YLJGDM;
        /// <summary>
        /// 医疗机构代码
        /// </summary>
        [Entity(CNYLJGDM, 2, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value))
                {
                    _YLJGDM = value;
                    SetFieldChanged(CNYLJGDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZYH = "ZYH";
        /// <summary>
        /// ZYH, ZYJZLSH, BAH and BLH are free strings. No setter checks their format or length, so
        /// any string, including empty or null, reaches OnPropertyChanged unchanged.
        /// </summary>
        private string _ZYH;
        /// <summary>
        /// 住院号
        /// </summary>
        [Entity(CNZYH, 3, false)]
        public string ZYH
        {
            get { return _ZYH; }
            set
            {
                if (OnPropertyChanged(CNZYH, _ZYH, value))
                {
                    _ZYH = value;
                    SetFieldChanged(CNZYH);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZYJZLSH = "ZYJZLSH";
        /// <summary>
        /// Each block hard-wires names that must agree: the constant, the backing field, the
        /// attribute, and the two calls and the assignment in the setter. Copying a block to add a
        /// column and missing one would store into one field and report another column, for example
        /// passing CNZYH while assigning _ZYJZLSH.
        /// </summary>
        private string _ZYJZLSH;
        /// <summary>
        /// 住院就诊流水号
        /// </summary>
        [Entity(CNZYJZLSH, 4, false)]
        public string ZYJZLSH
        {
            get { return _ZYJZLSH; }
            set
            {
                if (OnPropertyChanged(CNZYJZLSH, _ZYJZLSH, value))
                {
                    _ZYJZLSH = value;
                    SetFieldChanged(CNZYJZLSH);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNBAH = "BAH";
        private string _BAH;
        /// <summary>
        /// 病案号
        /// </summary>
        [Entity(CNBAH, 5, false)]
        public string BAH
        {
            get { return _BAH; }
            set
            {
                if (OnPropertyChanged(CNBAH, _BAH, value))
                {
                    _BAH = value;
                    SetFieldChanged(CNBAH);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNBLH = "BLH";
        private string _BLH;
        /// <summary>
        /// 病理号
        /// </summary>
        [Entity(CNBLH, 6, false)]
        public string BLH
        {
            get { return _BLH; }
            set
            {
                if (OnPropertyChanged(CNBLH, _BLH, value))
                {
                    _BLH = value;
                    SetFieldChanged(CNBLH);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZDLXQF = "ZDLXQF";
        /// <summary>
        /// ZDLXQF and ZDLXDM are separate columns at ordinals 7 and 8, and setting one leaves the
        /// other untouched.
        /// </summary>
        private string _ZDLXQF;
        /// <summary>
        /// 诊断类型区分
        /// </summary>
        [Entity(CNZDLXQF, 7, false)]
        public string ZDLXQF
        {
            get { return _ZDLXQF; }
            set
            {
                if (OnPropertyChanged(CNZDLXQF, _ZDLXQF, value))
                {
                    _ZDLXQF = value;
                    SetFieldChanged(CNZDLXQF);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZDLXDM = "ZDLXDM";
        private string _ZDLXDM;
        /// <summary>
        /// 诊断类型代码
        /// </summary>
        [Entity(CNZDLXDM, 8, false)]
        public string ZDLXDM
        {
            get { return _ZDLXDM; }
            set
            {
                if (OnPropertyChanged(CNZDLXDM, _ZDLXDM, value))
                {
                    _ZDLXDM = value;
                    SetFieldChanged(CNZDLXDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZYZDBZ = "ZYZDBZ";
        private string _ZYZDBZ;
        /// <summary>
        /// 住院标志代码
        /// </summary>
        [Entity(CNZYZDBZ, 9, false)]
        public string ZYZDBZ
        {
            // ZYZDBZ is kept as a string, so any flag value passes through as text without
            // conversion to a bool.
            get { return _ZYZDBZ; }
            set
            {
                if (OnPropertyChanged(CNZYZDBZ, _ZYZDBZ, value))
                {
                    _ZYZDBZ = value;
                    SetFieldChanged(CNZYZDBZ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNJBZDDM = "JBZDDM";
        /// <summary>
        /// Code columns and their name columns, such as JBZDDM with JBZDMC, are stored
        /// independently. Each setter writes only its own field, so setting a code never fills in
        /// or clears the matching name.
        /// </summary>
        private string _JBZDDM;
        /// <summary>
        /// 疾病诊断代码
        /// </summary>
        [Entity(CNJBZDDM, 10, false)]
        public string JBZDDM
        {
            get { return _JBZDDM; }
            set
            {
                if (OnPropertyChanged(CNJBZDDM, _JBZDDM, value))
                {
                    _JBZDDM = value;
                    SetFieldChanged(CNJBZDDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNJBZDMC = "JBZDMC";
        private string _JBZDMC;
        /// <summary>
        /// 疾病诊断名称
        /// </summary>
        [Entity(CNJBZDMC, 11, false)]
        public string JBZDMC
        {
            get { return _JBZDMC; }
            set
            {
                if (OnPropertyChanged(CNJBZDMC, _JBZDMC, value))
                {
                    _JBZDMC = value;
                    SetFieldChanged(CNJBZDMC);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNJBZDDMYN = "JBZDDMYN";
        /// <summary>
        /// JBZDDMYN is a separate column from JBZDDM. Neither setter copies its value into the
        /// other, so both have to be assigned when both are wanted.
        /// </summary>
        private string _JBZDDMYN;
        /// <summary>
        /// 疾病诊断代码原文
        /// </summary>
        [Entity(CNJBZDDMYN, 12, false)]
        public string JBZDDMYN
        {
            get { return _JBZDDMYN; }
            set
            {
                if (OnPropertyChanged(CNJBZDDMYN, _JBZDDMYN, value))
                {
                    _JBZDDMYN = value;
                    SetFieldChanged(CNJBZDDMYN);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNJBZDMCYN = "JBZDMCYN";
        private string _JBZDMCYN;
        /// <summary>
        /// 疾病名称代码原文
        /// </summary>
        [Entity(CNJBZDMCYN, 13, false)]
        public string JBZDMCYN
        {
            get { return _JBZDMCYN; }
            set
            {
                if (OnPropertyChanged(CNJBZDMCYN, _JBZDMCYN, value))
                {
                    _JBZDMCYN = value;
                    SetFieldChanged(CNJBZDMCYN);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNRYBQQKDM = "RYBQQKDM";
        /// <summary>
        /// RYBQQKDM/RYBQQKMC and RYQKDM/RYQKMC form two separate code-and-name pairs at ordinals 14
        /// to 17. None of their setters reads or changes another field.
        /// </summary>
        private string _RYBQQKDM;
        /// <summary>
        /// 入院病情情况代码
        /// </summary>
        [Entity(CNRYBQQKDM, 14, false)]
        public string RYBQQKDM
        {
            get { return _RYBQQKDM; }
            set
            {
                if (OnPropertyChanged(CNRYBQQKDM, _RYBQQKDM, value))
                {
                    _RYBQQKDM = value;
                    SetFieldChanged(CNRYBQQKDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNRYBQQKMC = "RYBQQKMC";
        private string _RYBQQKMC;
        /// <summary>
        /// 入院病情情况名称
        /// </summary>
        [Entity(CNRYBQQKMC, 15, false)]
        public string RYBQQKMC
        {
            get { return _RYBQQKMC; }
            set
            {
                if (OnPropertyChanged(CNRYBQQKMC, _RYBQQKMC, value))
                {
                    _RYBQQKMC = value;
                    SetFieldChanged(CNRYBQQKMC);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNRYQKDM = "RYQKDM";
        private string _RYQKDM;
        /// <summary>
        /// 入院情况代码
        /// </summary>
        [Entity(CNRYQKDM, 16, false)]
        public string RYQKDM
        {
            get { return _RYQKDM; }
            set
            {
                if (OnPropertyChanged(CNRYQKDM, _RYQKDM, value))
                {
                    _RYQKDM = value;
                    SetFieldChanged(CNRYQKDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNRYQKMC = "RYQKMC";
        private string _RYQKMC;
        /// <summary>
        /// 入院情况病名
        /// </summary>
        [Entity(CNRYQKMC, 17, false)]
        public string RYQKMC
        {
            get { return _RYQKMC; }
            set
            {
                if (OnPropertyChanged(CNRYQKMC, _RYQKMC, value))
                {
                    _RYQKMC = value;
                    SetFieldChanged(CNRYQKMC);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZDYJDM = "ZDYJDM";
        /// <summary>
        /// ZDYJDM and ZDYJSM, at ordinals 18 and 19, follow the same independent pattern: setting
        /// the code leaves the description as it was.
        /// </summary>
        private string _ZDYJDM;
        /// <summary>
        /// 诊断依据代码
        /// </summary>
        [Entity(CNZDYJDM, 18, false)]
        public string ZDYJDM
        {
            get { return _ZDYJDM; }
            set
            {
                if (OnPropertyChanged(CNZDYJDM, _ZDYJDM, value))
                {
                    _ZDYJDM = value;
                    SetFieldChanged(CNZDYJDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZDYJSM = "ZDYJSM";
        private string _ZDYJSM;
        /// <summary>
        /// 诊断依据说明
        /// </summary>
        [Entity(CNZDYJSM, 19, false)]
        public string ZDYJSM
        {
            get { return _ZDYJSM; }
            set
            {
                if (OnPropertyChanged(CNZDYJSM, _ZDYJSM, value))
                {
                    _ZDYJSM = value;
                    SetFieldChanged(CNZDYJSM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNZGZDJY = "ZGZDJY";
        private string _ZGZDJY;
        /// <summary>
        /// 最高诊断疾病
        /// </summary>
        [Entity(CNZGZDJY, 20, false)]
        public string ZGZDJY
        {
            get { return _ZGZDJY; }
            set
            {
                if (OnPropertyChanged(CNZGZDJY, _ZGZDJY, value))
                {
                    _ZGZDJY = value;
                    SetFieldChanged(CNZGZDJY);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNFHCDDM = "FHCDDM";
        /// <summary>
        /// FHCDDM and FHCDMC, at ordinals 21 and 22, are written only by their own setters. The
        /// pair can therefore hold a code with no name, or a name with no code.
        /// </summary>
        private string _FHCDDM;
        /// <summary>
        /// 符合程度代码
        /// </summary>
        [Entity(CNFHCDDM, 21, false)]
        public string FHCDDM
        {
            get { return _FHCDDM; }
            set
            {
                if (OnPropertyChanged(CNFHCDDM, _FHCDDM, value))
                {
                    _FHCDDM = value;
                    SetFieldChanged(CNFHCDDM);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNFHCDMC = "FHCDMC";
        private string _FHCDMC;
        /// <summary>
        /// 符合程度名称
        /// </summary>
        [Entity(CNFHCDMC, 22, false)]
        public string FHCDMC
        {
            get { return _FHCDMC; }
            set
            {
                if (OnPropertyChanged(CNFHCDMC, _FHCDMC, value))
                {
                    _FHCDMC = value;
                    SetFieldChanged(CNFHCDMC);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNMJ = "MJ";
        /// <summary>
        /// MJ, XGBZ, SJSCSJ, YLYL1, YLYL2, PUSH_TIME and PUSH_DATE also appear in TB_CIS_EMR_ICU
        /// under the same constant names and in the same relative order, but at lower ordinals.
        /// </summary>
        private string _MJ;
        /// <summary>
        /// 密级
        /// </summary>
        [Entity(CNMJ, 23, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (OnPropertyChanged(CNMJ, _MJ, value))
                {
                    _MJ = value;
                    SetFieldChanged(CNMJ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        private string _XGBZ;
        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity(CNXGBZ, 24, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (OnPropertyChanged(CNXGBZ, _XGBZ, value))
                {
                    _XGBZ = value;
                    SetFieldChanged(CNXGBZ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNYWSCSJ = "YWSCSJ";
        /// <summary>
        /// Nullable DateTime: null marks an absent time and is distinct from DateTime.MinValue.
        /// Assigning null goes through OnPropertyChanged like any other value.
        /// </summary>
        private DateTime? _YWSCSJ;
        /// <summary>
        /// 业务生成时间
        /// </summary>
        [Entity(CNYWSCSJ, 25, false)]
        public DateTime? YWSCSJ
        {
            get { return _YWSCSJ; }
            set
            {
                if (OnPropertyChanged(CNYWSCSJ, _YWSCSJ, value))
                {
                    _YWSCSJ = value;
                    SetFieldChanged(CNYWSCSJ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// Same nullable pattern as YWSCSJ. The two times are set separately, and no code here
        /// compares or orders them.
        /// </summary>
        private DateTime? _SJSCSJ;
        /// <summary>
        /// 上机时间
        /// </summary>
        [Entity(CNSJSCSJ, 26, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value))
                {
                    _SJSCSJ = value;
                    SetFieldChanged(CNSJSCSJ);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        /// YLYL1 and YLYL2 are plain string columns, and nothing in this class reads or interprets
        /// what they hold.
        /// </summary>
        private string _YLYL1;
        /// <summary>
        /// 备用字段1
        /// </summary>
        [Entity(CNYLYL1, 27, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (OnPropertyChanged(CNYLYL1, _YLYL1, value))
                {
                    _YLYL1 = value;
                    SetFieldChanged(CNYLYL1);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        private string _YLYL2;
        /// <summary>
        /// 备用字段2
        /// </summary>
        [Entity(CNYLYL2, 28, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (OnPropertyChanged(CNYLYL2, _YLYL2, value))
                {
                    _YLYL2 = value;
                    SetFieldChanged(CNYLYL2);
                }
            }
        }
        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// PUSH_TIME is a non-nullable DateTime, so until it is set it holds default(DateTime),
        /// 0001-01-01 00:00:00. Its attribute's third argument is true, as on Newid and PUSH_DATE,
        /// while every other column here passes false.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// 数据上传时间
        /// </summary>
        [Entity(CNPUSH_TIME, 29, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set
            {
                if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value))
                {
                    _PUSH_TIME = value;
                    SetFieldChanged(CNPUSH_TIME);
                }
            }
        }

        /// <summary>
        /// 字段名
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// Also non-nullable and defaulting to 0001-01-01. The setter stores the DateTime exactly
        /// as given, time of day included, and nothing in this class cuts it down to a date.
        /// </summary>
        private DateTime _PUSH_DATE;
        /// <summary>
        /// 导入日期（格式:yyyy-MM-dd）
        /// </summary>
        [Entity(CNPUSH_DATE, 30, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value))
                {
                    _PUSH_DATE = value;
                    // As for every column, this runs only after a true result and after _PUSH_DATE
                    // has taken the accepted value.
                    SetFieldChanged(CNPUSH_DATE);
                }
            }
        }
    }
}
