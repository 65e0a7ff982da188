/*
 * Holds one row of person-level qualification data as an EntityBase subclass with 13 mapped
 * columns, numbered 0 to 12 in their Entity attributes. Each setter first passes its CN constant,
 * the current value and the new value to the inherited OnPropertyChanged. It stops if that returns
 * false; otherwise it stores the value and reports the same column name to SetFieldChanged. Newid
 * is the only primary-key and identity column, and only PUSH_TIME and PUSH_DATE are non-nullable
 * dates.
 */
using System;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    public class TB_GRJSDJXXB : EntityBase
    {

        /// <summary>
        /// Newid
        /// </summary>
        public const string CNNewid = "Newid";

        /// <summary>
        /// YLJGDM
        /// </summary>
        public const string CNYLJGDM = "YLJGDM";

        /// <summary>
        /// RYBH
        /// </summary>
        public const string CNRYBH = "RYBH";

        /// <summary>
        /// 专家（医师）资格证书编号 
        /// </summary>
        public const string CNZZZSBH = "ZZZSBH";

        /// <summary>
        /// 个人技术等级
        /// </summary>
        public const string CNGRJSDJ = "GRJSDJ";

        /// <summary>
        /// 技术工种
        /// </summary>
        public const string CNJSGZ = "JSGZ";

        /// <summary>
        /// 签订日期
        /// </summary>
        public const string CNQDRQ = "QDRQ";

        /// <summary>
        /// 有效期年份 
        /// </summary>
        public const string CNYXQNF = "YXQNF";

        /// <summary>
        /// 发证机关 
        /// </summary>
        public const string CNFZJG = "FZJG";

        /// <summary>
        /// 数据上传时间
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";

        /// <summary>
        /// 预留1
        /// </summary>
        public const string CNYL1 = "YL1";

        #region 表结构
        /// <summary>
        /// 推送时间
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";

        /// <summary>
        /// 推送日期
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion

        /// <summary>
        /// Backing field for Newid. A new instance reads 0 until Newid is set or loaded.
        /// </summary>
        int _newid;
        /// <summary>
        /// Newid
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // OnPropertyChanged runs before the assignment so it can still see the old value.
            // SetFieldChanged runs after it so the column is marked only once the new value is in
            // place.
            set
            {
                // If OnPropertyChanged returns false, the field keeps its old value and the column
                // is not marked as changed.
                if (OnPropertyChanged(CNNewid, _newid, value) == false) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
            get { return _newid; }
        }

        string _YLJGDM;
        /// <summary>
        /// YLJGDM
        /// </summary>
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            set
            {
                if (OnPropertyChanged(CNYLJGDM, _YLJGDM, value) == false) return;
                _YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
            get { return _YLJGDM; }
        }

        /// <summary>
        /// String field, null until assigned. Null goes through the same check as any other value.
        /// </summary>
        string _RYBH;
        /// <summary>
        /// RYBH
        /// </summary>
        [Entity("RYBH", 2, false)]
        public string RYBH
        {
            set
            {
                if (OnPropertyChanged(CNRYBH, _RYBH, value) == false) return;
                _RYBH = value;
                SetFieldChanged(CNRYBH);
            }
            get { return _RYBH; }
        }

        string _ZZZSBH;
        /// <summary>
        /// 专家（医师）资格证书编号 
        /// </summary>
        [Entity("ZZZSBH", 3, false)]
        public string ZZZSBH
        {
            set
            {
                if (OnPropertyChanged(CNZZZSBH, _ZZZSBH, value) == false) return;
                _ZZZSBH = value;
                SetFieldChanged(CNZZZSBH);
            }
            get { return _ZZZSBH; }
        }

        string _GRJSDJ;
        /// <summary>
        /// 个人技术等级
        /// </summary>
        [Entity("GRJSDJ", 4, false)]
        public string GRJSDJ
        {
            set
            {
                if (OnPropertyChanged(CNGRJSDJ, _GRJSDJ, value) == false) return;
                _GRJSDJ = value;
                SetFieldChanged(CNGRJSDJ);
            }
            get { return _GRJSDJ; }
        }

        string _JSGZ;
        /// <summary>
        /// 技术工种
        /// </summary>
        [Entity("JSGZ", 5, false)]
        public string JSGZ
        {
            set
            {
                if (OnPropertyChanged(CNJSGZ, _JSGZ, value) == false) return;
                _JSGZ = value;
                SetFieldChanged(CNJSGZ);
            }
            get { return _JSGZ; }
        }

        /// <summary>
        /// Nullable date. A date that is not known stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        DateTime? _QDRQ;
        /// <summary>
        /// 签订日期
        /// </summary>
        [Entity("QDRQ", 6, false)]
        public DateTime? QDRQ
        {
            set
            {
                if (OnPropertyChanged(CNQDRQ, _QDRQ, value) == false) return;
                _QDRQ = value;
                SetFieldChanged(CNQDRQ);
            }
            get { return _QDRQ; }
        }

        /// <summary>
        /// Stored as a full DateTime? value, not as a bare year number. Code that reads it as a
        /// year must take the Year part itself.
        /// </summary>
        DateTime? _YXQNF;
        /// <summary>
        /// 有效期年份 
        /// </summary>
        [Entity("YXQNF", 7, false)]
        public DateTime? YXQNF
        {
            set
            {
                if (OnPropertyChanged(CNYXQNF, _YXQNF, value) == false) return;
                _YXQNF = value;
                SetFieldChanged(CNYXQNF);
            }
            get { return _YXQNF; }
        }

        string _FZJG;
        /// <summary>
        /// 发证机关 
        /// </summary>
        [Entity("FZJG", 8, false)]
        public string FZJG
        {
            set
            {
                if (OnPropertyChanged(CNFZJG, _FZJG, value) == false) return;
                _FZJG = value;
                SetFieldChanged(CNFZJG);
            }
            get { return _FZJG; }
        }

        /// <summary>
        /// This time is stored as given. Nothing in the class sets it automatically.
        /// </summary>
        DateTime? _SJSCSJ;
        /// <summary>
        /// 数据上传时间
        /// </summary>
        [Entity("SJSCSJ", 9, false)]
        public DateTime? SJSCSJ
        {
            set
            {
                if (OnPropertyChanged(CNSJSCSJ, _SJSCSJ, value) == false) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
            get { return _SJSCSJ; }
        }

        string _YL1;
        /// <summary>
        /// 预留1
        /// </summary>
        [Entity("YL1", 10, false)]
        public string YL1
        {
            set
            {
                if (OnPropertyChanged(CNYL1, _YL1, value) == false) return;
                _YL1 = value;
                SetFieldChanged(CNYL1);
            }
            get { return _YL1; }
        }

        #region 表结构
        /// <summary>
        /// 推送时间
        /// </summary>
        [Entity("PUSH_TIME", 11, true)]
        public DateTime PUSH_TIME
        {
            // This setter uses the same pattern as the others. The type is non-nullable, so the
            // column cannot hold null.
            set
            {
                if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value) == false) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
            get { return _PUSH_TIME; }
        }
        /// <summary>
        /// This field is declared after its property. It holds default(DateTime), 0001-01-01
        /// 00:00:00, until assigned.
        /// </summary>
        DateTime _PUSH_TIME;

        /// <summary>
        /// 推送日期
        /// </summary>
        [Entity("PUSH_DATE", 12, true)]
        public DateTime PUSH_DATE
        {
            set
            {
                // PUSH_DATE is set independently. The class does not keep it in step with
                // PUSH_TIME.
                if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value) == false) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
            get { return _PUSH_DATE; }
        }
        /// <summary>
        /// This field defaults to 0001-01-01 00:00:00 until set.
        /// </summary>
        DateTime _PUSH_DATE;
        #endregion
    }
}
