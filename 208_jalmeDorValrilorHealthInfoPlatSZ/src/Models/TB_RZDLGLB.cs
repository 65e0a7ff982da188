/*
 * Maps a 12-column record onto an EntityBase subclass with the same layout: a name constant, a
 * backing field, and a property whose Entity attribute carries that name and an ordinal from 0 to
 * 11. Each setter asks OnPropertyChanged with the old and new values, returns if it answers false,
 * then stores the value and passes the constant to SetFieldChanged.
 */
using System;
using SelvaZa.DbCore;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// This class shares Newid, YLJGDM, RYBH, SJSCSJ, YL1, PUSH_TIME and PUSH_DATE with
    /// TB_RSRYLPXXB by name and type. Apart from Newid, YLJGDM and RYBH, their ordinals differ from
    /// that class's, for example PUSH_DATE is 11 here and 54 there.
    /// </summary>
    public class TB_RZDLGLB : EntityBase
    {
        #region 变量
        public const string CNNewid = "Newid";
        private int _newid;
        /// <summary>
        /// As in TB_RSRYLPXXB, Newid holds ordinal 0 and is the only member flagged IsPrimaryKey
        /// and IsIdentity.
        /// </summary>
        [Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            set
            {
                if (!OnPropertyChanged(CNNewid, this._newid, value)) return;
                _newid = value;
                SetFieldChanged(CNNewid);
            }
        }
        public const string CNYLJGDM = "YLJGDM";
        private string _YLJGDM;
        [Entity("YLJGDM", 1, false)]
        public string YLJGDM
        {
            get { return _YLJGDM; }
            set
            {
                if (!OnPropertyChanged(CNYLJGDM, this._YLJGDM, value)) return;
                _YLJGDM = value;
                SetFieldChanged(CNYLJGDM);
            }
        }
        public const string CNRYBH = "RYBH";
        private string _RYBH;
        [Entity("RYBH", 2, false)]
        public string RYBH
        {
            get { return _RYBH; }
            set
            {
                if (!OnPropertyChanged(CNRYBH, this._RYBH, value)) return;
                _RYBH = value;
                SetFieldChanged(CNRYBH);
            }
        }
        public const string CNDZLB = "DZLB";
        private string _DZLB;
        [Entity("DZLB", 3, false)]
        public string DZLB
        {
            get { return _DZLB; }
            set
            {
                if (!OnPropertyChanged(CNDZLB, this._DZLB, value)) return;
                _DZLB = value;
                SetFieldChanged(CNDZLB);
            }
        }
        public const string CNDZWJH = "DZWJH";
        private string _DZWJH;
        [Entity("DZWJH", 4, false)]
        public string DZWJH
        {
            get { return _DZWJH; }
            set
            {
                if (!OnPropertyChanged(CNDZWJH, this._DZWJH, value)) return;
                _DZWJH = value;
                SetFieldChanged(CNDZWJH);
            }
        }
        public const string CNDZRQ = "DZRQ";
        private DateTime? _DZRQ;
        [Entity("DZRQ", 5, false)]
        public DateTime? DZRQ
        {
            get { return _DZRQ; }
            set
            {
                // DZRQ is a DateTime?, so it can be cleared back to null, and null reaches
                // OnPropertyChanged as either the old or the new value.
                if (!OnPropertyChanged(CNDZRQ, this._DZRQ, value)) return;
                _DZRQ = value;
                SetFieldChanged(CNDZRQ);
            }
        }
        public const string CNXRLY = "XRLY";
        private string _XRLY;
        [Entity("XRLY", 6, false)]
        public string XRLY
        {
            get { return _XRLY; }
            set
            {
                if (!OnPropertyChanged(CNXRLY, this._XRLY, value)) return;
                _XRLY = value;
                SetFieldChanged(CNXRLY);
            }
        }
        public const string CNDCQX = "DCQX";
        private string _DCQX;
        [Entity("DCQX", 7, false)]
        public string DCQX
        {
            get { return _DCQX; }
            set
            {
                if (!OnPropertyChanged(CNDCQX, this._DCQX, value)) return;
                _DCQX = value;
                SetFieldChanged(CNDCQX);
            }
        }
        public const string CNSJSCSJ = "SJSCSJ";
        private DateTime? _SJSCSJ;
        [Entity("SJSCSJ", 8, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, this._SJSCSJ, value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }
        public const string CNYL1 = "YL1";
        private string _YL1;
        [Entity("YL1", 9, false)]
        public string YL1
        {
            get { return _YL1; }
            set
            {
                if (!OnPropertyChanged(CNYL1, this._YL1, value)) return;
                _YL1 = value;
                SetFieldChanged(CNYL1);
            }
        }
        public const string CNPUSH_TIME = "PUSH_TIME";
        private DateTime _PUSH_TIME;
        /// <summary>
        /// The third Entity argument is true only here, on PUSH_DATE and on Newid, the members
        /// whose types cannot hold null.
        /// </summary>
        [Entity("PUSH_TIME", 10, true)]
        public DateTime PUSH_TIME
        {
            // Until assigned, PUSH_TIME reads DateTime.MinValue, because a non-nullable DateTime
            // field starts at its default value.
            get { return _PUSH_TIME; }
            set
            {
                if (!OnPropertyChanged(CNPUSH_TIME, this._PUSH_TIME, value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
        public const string CNPUSH_DATE = "PUSH_DATE";
        private DateTime _PUSH_DATE;
        [Entity("PUSH_DATE", 11, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set
            {
                // If OnPropertyChanged answers false, PUSH_DATE keeps its old value and
                // SetFieldChanged is not reached.
                if (!OnPropertyChanged(CNPUSH_DATE, this._PUSH_DATE, value)) return;
                _PUSH_DATE = value;
                SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion
    }
}
