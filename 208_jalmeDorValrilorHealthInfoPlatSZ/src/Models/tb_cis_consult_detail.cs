/*
 * Maps one row of a consultation-detail table onto an EntityBase subclass, with nineteen
 * column-name constants and one backing field and property per column. Each property carries an
 * Entity attribute giving the column name and a position from 0 to 18. Every setter takes the same
 * three steps: it passes the column-name constant, the current value and the new value to
 * OnPropertyChanged, and stops if that returns false. Otherwise it stores the value and then calls
 * SetFieldChanged with the same constant. Getters only return the backing field, so reads make no
 * base-class calls.
 */
using System;
using System.Data.SqlClient;

using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 会诊明细信息
    /// </summary>
    public class TB_CIS_CONSULT_DETAIL : EntityBase
    {
        /// <summary>
        /// 自增列流水号|PK
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 会诊医生记录流水号
        /// </summary>
        public const string CNHZYSJLLSH = "HZYSJLLSH";
        /// <summary>
        /// 医疗机构代码
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";
        /// <summary>
        /// 会诊流水号
        /// </summary>
        public const string CNHZLSH = "HZLSH";
        /// <summary>
        /// 会诊日期
        /// </summary>
        public const string CNHZRQ = "HZRQ";
        /// <summary>
        /// 会诊意见
        /// </summary>
        public const string CNHZYJ = "HZYJ";
        /// <summary>
        /// 排序
        /// </summary>
        public const string CNPX = "PX";
        /// <summary>
        /// 医师工号
        /// </summary>
        public const string CNYSGH = "YSGH";
        /// <summary>
        /// 医师姓名
        /// </summary>
        public const string CNYSXM = "YSXM";
        /// <summary>
        /// 会诊医生所在机构代码
        /// </summary>
        public const string CNHZYSJGDM = "HZYSJGDM";
        /// <summary>
        /// 会诊医生所在机构名称
        /// </summary>
        public const string CNHZYSJGMC = "HZYSJGMC";
        /// <summary>
        /// Unlike its neighbours this constant has no summary. Its string equals the column name in
        /// the MJ property's Entity attribute, and the MJ setter passes it to both base-class
        /// calls, so the two must be renamed together.
        /// </summary>
        public const string CNMJ = "MJ";
        /// <summary>
        /// 记录日期时间
        /// </summary>
        public const string CNJLRQSJ = "JLRQSJ";
        /// <summary>
        /// 数据上传时间
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        /// 修改标志
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        /// 备用列1
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        /// 备用列2
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        /// 外部推送入库时间-具体到时分秒
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// 外部推送入库日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        

        #region >===Property Name===============================

        /// <summary>
        /// Backing field for the key column. As a plain int it reads 0 until assigned. Its
        /// attribute is the only one marked primary key and identity.
        /// </summary>
        private int _newid;
        /// <summary>
        /// 自增列流水号|PK
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // The setter makes no equality check of its own, so whether assigning an unchanged
            // value counts as a change depends only on what OnPropertyChanged returns.
            set {
                // The old value is read before assignment so OnPropertyChanged receives both
                // values. A false result leaves the field and any changed-field record untouched.
                if (!OnPropertyChanged(CNNewid, _newid, value)) return;
                _newid = value;
                // Called only after the new value is stored, so SetFieldChanged runs while the
                // property already holds it.
                SetFieldChanged(CNNewid);
            }
            get
            {
                return _newid;
            }
        }

        private string _HZYSJLLSH;
        /// <summary>
        /// 会诊医生记录流水号
        /// </summary>
        [Entity("HZYSJLLSH", 1, false)]
        public string HZYSJLLSH
        {
            set {
                if (!OnPropertyChanged(CNHZYSJLLSH, _HZYSJLLSH, value)) return;
                _HZYSJLLSH = value;
                SetFieldChanged(CNHZYSJLLSH);
            }
            get
            {
                return _HZYSJLLSH;
            }
        }

        private string _YLJGDM;
        /// <summary>
        /// 医疗机构代码
        /// </summary>
        [Entity("YLJGDM", 2, false)]
        public string YLJGDM
        {
            set {
                if (!OnPropertyChanged(CNYLJGDM, _YLJGDM, value)) return;
                _YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
            get
            {
                return _YLJGDM;
            }
        }

        private string _HZLSH;
        /// <summary>
        /// 会诊流水号
        /// </summary>
        [Entity("HZLSH", 3, false)]
        public string HZLSH
        {
            set {
                if (!OnPropertyChanged(CNHZLSH, _HZLSH, value)) return;
                _HZLSH = value;
                SetFieldChanged(CNHZLSH);
            }
            get
            {
                return _HZLSH;
            }
        }

        /// <summary>
        /// Nullable, so null can be assigned and is passed to OnPropertyChanged as the new value.
        /// The same holds for JLRQSJ, SJSCSJ and the nullable int PX.
        /// </summary>
        private DateTime? _HZRQ;
        /// <summary>
        /// 会诊日期
        /// </summary>
        [Entity("HZRQ", 4, false)]
        public DateTime? HZRQ
        {
            set {
                if (!OnPropertyChanged(CNHZRQ, _HZRQ, value)) return;
                _HZRQ = value;
                SetFieldChanged(CNHZRQ);
            }
            get
            {
                return _HZRQ;
            }
        }

        private string _HZYJ;
        /// <summary>
        /// 会诊意见
        /// </summary>
        [Entity("HZYJ", 5, false)]
        public string HZYJ
        {
            set {
                if (!OnPropertyChanged(CNHZYJ, _HZYJ, value)) return;
                _HZYJ = value;
                SetFieldChanged(CNHZYJ);
            }
            get
            {
                return _HZYJ;
            }
        }

        /// <summary>
        /// Nullable int, so null is a value distinct from 0 and is not replaced by a default in the
        /// setter.
        /// </summary>
        private int? _PX;
        /// <summary>
        /// 排序
        /// </summary>
        [Entity("PX", 6, false)]
        public int? PX
        {
            set {
                if (!OnPropertyChanged(CNPX, _PX, value)) return;
                _PX = value;
                SetFieldChanged(CNPX);
            }
            get
            {
                return _PX;
            }
        }

        private string _YSGH;
        /// <summary>
        /// 医师工号
        /// </summary>
        [Entity("YSGH", 7, false)]
        public string YSGH
        {
            set {
                if (!OnPropertyChanged(CNYSGH, _YSGH, value)) return;
                _YSGH = value;
                SetFieldChanged(CNYSGH);
            }
            get
            {
                return _YSGH;
            }
        }

        private string _YSXM;
        /// <summary>
        /// 医师姓名
        /// </summary>
        [Entity("YSXM", 8, false)]
        public string YSXM
        {
            set {
                if (!OnPropertyChanged(CNYSXM, _YSXM, value)) return;
                _YSXM = value;
                SetFieldChanged(CNYSXM);
            }
            get
            {
                return _YSXM;
            }
        }

        private string _HZYSJGDM;
        /// <summary>
        /// 会诊医生所在机构代码
        /// </summary>
        [Entity("HZYSJGDM", 9, false)]
        public string HZYSJGDM
        {
            set {
                if (!OnPropertyChanged(CNHZYSJGDM, _HZYSJGDM, value)) return;
                _HZYSJGDM = value;
                SetFieldChanged(CNHZYSJGDM);
            }
            get
            {
                return _HZYSJGDM;
            }
        }

        private string _HZYSJGMC;
        /// <summary>
        /// 会诊医生所在机构名称
        /// </summary>
        [Entity("HZYSJGMC", 10, false)]
        public string HZYSJGMC
        {
            set {
                if (!OnPropertyChanged(CNHZYSJGMC, _HZYSJGMC, value)) return;
                _HZYSJGMC = value;
                SetFieldChanged(CNHZYSJGMC);
            }
            get
            {
                return _HZYSJGMC;
            }
        }

        /// <summary>
        /// Backing field for the MJ column at position 11. It is a string and starts as null, like
        /// the other string fields.
        /// </summary>
        private string _MJ;
        [Entity("MJ", 11, false)]
        public string MJ
        {
            set {
                if (!OnPropertyChanged(CNMJ, _MJ, value)) return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
            get
            {
                return _MJ;
            }
        }

        private DateTime? _JLRQSJ;
        /// <summary>
        /// 记录日期时间
        /// </summary>
        [Entity("JLRQSJ", 12, false)]
        public DateTime? JLRQSJ
        {
            set {
                if (!OnPropertyChanged(CNJLRQSJ, _JLRQSJ, value)) return;
                _JLRQSJ = value;
                SetFieldChanged(CNJLRQSJ);
            }
            get
            {
                return _JLRQSJ;
            }
        }

        private DateTime? _SJSCSJ;
        /// <summary>
        /// 数据上传时间
        /// </summary>
        [Entity("SJSCSJ", 13, false)]
        public DateTime? SJSCSJ
        {
            set {
                if (!OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
            get
            {
                return _SJSCSJ;
            }
        }

        /// <summary>
        /// The setter accepts any string, including null or empty. Nothing here limits it to a
        /// fixed set of values.
        /// </summary>
        private string _XGBZ;
        /// <summary>
        /// 修改标志
        /// </summary>
        [Entity("XGBZ", 14, false)]
        public string XGBZ
        {
            set {
                if (!OnPropertyChanged(CNXGBZ, _XGBZ, value)) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
            get
            {
                return _XGBZ;
            }
        }

        /// <summary>
        /// YLYL1 and YLYL2 follow the same setter pattern at positions 15 and 16, and nothing shown
        /// here uses them outside their own accessors.
        /// </summary>
        private string _YLYL1;
        /// <summary>
        /// 备用列1
        /// </summary>
        [Entity("YLYL1", 15, false)]
        public string YLYL1
        {
            set {
                if (!OnPropertyChanged(CNYLYL1, _YLYL1, value)) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
            get
            {
                return _YLYL1;
            }
        }

        private string _YLYL2;
        /// <summary>
        /// 备用列2
        /// </summary>
        [Entity("YLYL2", 16, false)]
        public string YLYL2
        {
            set {
                if (!OnPropertyChanged(CNYLYL2, _YLYL2, value)) return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
            get
            {
                return _YLYL2;
            }
        }

        /// <summary>
        /// A non-nullable DateTime, so it reads DateTime.MinValue until set and cannot hold null.
        /// Newid, PUSH_TIME and PUSH_DATE are the only three columns whose Entity attribute has
        /// true as its third argument.
        /// </summary>
        private DateTime _PUSH_TIME;
        /// <summary>
        /// 外部推送入库时间-具体到时分秒
        /// </summary>
        [Entity("PUSH_TIME", 17, true)]
        public DateTime PUSH_TIME
        {
            set {
                if (!OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
            get
            {
                return _PUSH_TIME;
            }
        }

        /// <summary>
        /// Despite the name, the setter stores the full DateTime it receives without dropping the
        /// time part. Keeping only the date is left to whoever assigns it.
        /// </summary>
        private DateTime _PUSH_DATE;
        /// <summary>
        /// 外部推送入库日期
        /// </summary>
        [Entity("PUSH_DATE", 18, true)]
        public DateTime PUSH_DATE
        {
            // PUSH_DATE and PUSH_TIME have separate setters, so nothing here keeps the two values
            // consistent with each other.
            set {
                if (!OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
            get
            {
                return _PUSH_DATE;
            }
        }
        #endregion

    }
}
