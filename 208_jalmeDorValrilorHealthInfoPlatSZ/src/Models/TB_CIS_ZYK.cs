/*
 * Maps one row of the TB_CIS_ZYK table onto an object built on SelvaZa.DbCore's EntityBase. The
 * first region holds one string constant per column, and the second region pairs each column with
 * a private backing field and a public property. Each property carries an Entity attribute giving
 * the column name and an ordinal, and the ordinals run from 0 to 64 in declaration order. Every
 * setter makes the same three moves: it passes the old and new values to the base class's
 * OnPropertyChanged, returns early if that call answers false, and otherwise stores the value and
 * calls SetFieldChanged with the same column constant. The class has no logic of its own beyond
 * this, so the base class decides what a veto means and what happens to fields marked as changed.
 */
using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    ///  住院记录信息表[HealthInfoPlatDB].[dbo].[TB_CIS_ZYK]
    /// <para>表内容</para>
    /// </summary>
    public class TB_CIS_ZYK : SelvaZa.DbCore.Entitys.EntityBase
    {

        #region 列名定义
        //[列名定义]
        /// <summary>
        ///     Newid     
        ///  [ int ] [递增标识] [PRIMARY KEY]
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        ///     YLJGID     
        /// [ nvarchar(10) ]
        /// </summary>
        public const string CNYLJGID = "YLJGID";
        /// <summary>
        ///     BAH 病案号     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNBAH = "BAH";
        /// <summary>
        ///     ZYLSY 住院流水号     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZYLSY = "ZYLSY";
        /// <summary>
        ///     RYSJ 入院时间     
        /// [ datetime ]
        /// </summary>
        public const string CNRYSJ = "RYSJ";
        /// <summary>
        ///     CYSJ 出院时间     
        /// [ datetime ]
        /// </summary>
        public const string CNCYSJ = "CYSJ";
        /// <summary>
        ///     ZYCS 住院次数     
        /// [ nvarchar(4) ]
        /// </summary>
        public const string CNZYCS = "ZYCS";
        /// <summary>
        ///     RYSJKSMC 入院时间科室名称     
        /// [ nvarchar(100) ]
        /// </summary>
        public const string CNRYSJKSMC = "RYSJKSMC";
        /// <summary>
        ///     RYSJKSDM 入院时间科室代码     
        /// [ nvarchar(10) ]
        /// </summary>
        public const string CNRYSJKSDM = "RYSJKSDM";
        /// <summary>
        ///     CYSJKSMC 出院时间科室名称     
        /// [ nvarchar(100) ]
        /// </summary>
        public const string CNCYSJKSMC = "CYSJKSMC";
        /// <summary>
        ///     CYSJKSDM 出院时间科室代码     
        /// [ nvarchar(10) ]
        /// </summary>
        public const string CNCYSJKSDM = "CYSJKSDM";
        /// <summary>
        ///     ZLLB 诊疗类别     
        /// [ nvarchar(2) ]
        /// </summary>
        public const string CNZLLB = "ZLLB";
        /// <summary>
        ///     MZD_ZYZD 门诊/住院诊断     
        /// [ nvarchar(256) ]
        /// </summary>
        public const string CNMZD_ZYZD = "MZD_ZYZD";
        /// <summary>
        ///     JBDM 病种     
        /// [ nvarchar(10) ]
        /// </summary>
        public const string CNJBDM = "JBDM";
        /// <summary>
        ///     SSLCLJ 是否临床路径     
        /// [ tinyint ]
        /// </summary>
        public const string CNSSLCLJ = "SSLCLJ";
        /// <summary>
        ///     ZYYJ 治疗依据     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZYYJ = "ZYYJ";
        /// <summary>
        ///     ZYZLSB 诊疗设备     
        /// [ nvarchar(10) ]
        /// </summary>
        public const string CNZYZLSB = "ZYZLSB";
        /// <summary>
        ///     ZYZLJS 诊疗技术     
        /// [ nvarchar(10) ]
        /// </summary>
        public const string CNZYZLJS = "ZYZLJS";
        /// <summary>
        ///     BZSH 病重/危     
        /// [ tinyint ]
        /// </summary>
        public const string CNBZSH = "BZSH";
        /// <summary>
        ///     ZB 主病     
        /// [ bit ]
        /// </summary>
        public const string CNZB = "ZB";
        /// <summary>
        ///     ZB_JBBM 主病疾病编码     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZB_JBBM = "ZB_JBBM";
        /// <summary>
        ///     ZB_RYBQ 主病入院病情     
        /// [ int ]
        /// </summary>
        public const string CNZB_RYBQ = "ZB_RYBQ";
        /// <summary>
        ///     ZZ1 主病第1诊断     
        /// [ bit ]
        /// </summary>
        public const string CNZZ1 = "ZZ1";
        /// <summary>
        ///     ZZ_JBBM1 主病第1诊断疾病编码     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZZ_JBBM1 = "ZZ_JBBM1";
        /// <summary>
        ///     ZZ_RYBQ1 主病第1诊断入院病情     
        /// [ int ]
        /// </summary>
        public const string CNZZ_RYBQ1 = "ZZ_RYBQ1";
        /// <summary>
        ///     ZZ2 主病第2诊断     
        /// [ bit ]
        /// </summary>
        public const string CNZZ2 = "ZZ2";
        /// <summary>
        ///     ZZ_JBBM2 主病第2诊断疾病编码     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZZ_JBBM2 = "ZZ_JBBM2";
        /// <summary>
        ///     ZZ_RYBQ2 主病第2诊断入院病情     
        /// [ int ]
        /// </summary>
        public const string CNZZ_RYBQ2 = "ZZ_RYBQ2";
        /// <summary>
        ///     ZZ3 主病第3诊断     
        /// [ bit ]
        /// </summary>
        public const string CNZZ3 = "ZZ3";
        /// <summary>
        ///     ZZ_JBBM3 主病第3诊断疾病编码     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZZ_JBBM3 = "ZZ_JBBM3";
        /// <summary>
        ///     ZZ_RYBQ3 主病第3诊断入院病情     
        /// [ int ]
        /// </summary>
        public const string CNZZ_RYBQ3 = "ZZ_RYBQ3";
        /// <summary>
        ///     ZZ4 主病第4诊断     
        /// [ bit ]
        /// </summary>
        public const string CNZZ4 = "ZZ4";
        /// <summary>
        ///     ZZ_JBBM4 主病第4诊断疾病编码     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZZ_JBBM4 = "ZZ_JBBM4";
        /// <summary>
        ///     ZZ_RYBQ4 主病第4诊断入院病情     
        /// [ int ]
        /// </summary>
        public const string CNZZ_RYBQ4 = "ZZ_RYBQ4";
        /// <summary>
        ///     ZZ5 主病第5诊断     
        /// [ bit ]
        /// </summary>
        public const string CNZZ5 = "ZZ5";
        /// <summary>
        ///     ZZ_JBBM5 主病第5诊断疾病编码     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZZ_JBBM5 = "ZZ_JBBM5";
        /// <summary>
        ///     ZZ_RYBQ5 主病第5诊断入院病情     
        /// [ int ]
        /// </summary>
        public const string CNZZ_RYBQ5 = "ZZ_RYBQ5";
        /// <summary>
        ///     ZZ6 主病第6诊断     
        /// [ bit ]
        /// </summary>
        public const string CNZZ6 = "ZZ6";
        /// <summary>
        ///     ZZ_JBBM6 主病第6诊断疾病编码     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZZ_JBBM6 = "ZZ_JBBM6";
        /// <summary>
        ///     ZZ_RYBQ6 主病第6诊断入院病情     
        /// [ int ]
        /// </summary>
        public const string CNZZ_RYBQ6 = "ZZ_RYBQ6";
        /// <summary>
        ///     ZZ7 主病第7诊断     
        /// [ bit ]
        /// </summary>
        public const string CNZZ7 = "ZZ7";
        /// <summary>
        ///     ZZ_JBBM7 主病第7诊断疾病编码     
        /// [ nvarchar(20) ]
        /// </summary>
        public const string CNZZ_JBBM7 = "ZZ_JBBM7";
        /// <summary>
        ///     ZZ_RYBQ7 主病第7诊断入院病情     
        /// [ int ]
        /// </summary>
        public const string CNZZ_RYBQ7 = "ZZ_RYBQ7";
        /// <summary>
        ///     BZLZF 病案理（费）总费     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNBZLZF = "BZLZF";
        /// <summary>
        ///     ZYBLZHZF 住院病例综合（费）     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYBLZHZF = "ZYBLZHZF";
        /// <summary>
        ///     FZYLZF 非政策范围医疗（费）     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNFZYLZF = "FZYLZF";
        /// <summary>
        ///     ZYL_ZYZD 住院（费） 住院诊断     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYL_ZYZD = "ZYL_ZYZD";
        /// <summary>
        ///     ZYZL 住院（费） 治疗     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYZL = "ZYZL";
        /// <summary>
        ///     ZYWZ 住院（费） 卫生     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYWZ = "ZYWZ";
        /// <summary>
        ///     ZYGS 住院（费） 护理     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYGS = "ZYGS";
        /// <summary>
        ///     ZCYJF 住院（费） 床位     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZCYJF = "ZCYJF";
        /// <summary>
        ///     ZYTNZL 住院（费） 透（腹透）析治疗（费）     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYTNZL = "ZYTNZL";
        /// <summary>
        ///     ZYGCZL 住院（费） 隔（菌净化层流）离病房（费）     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYGCZL = "ZYGCZL";
        /// <summary>
        ///     ZYTSZL 住院（费） 特殊治疗（费）     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYTSZL = "ZYTSZL";
        /// <summary>
        ///     ZYQT 住院（费） 其他     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYQT = "ZYQT";
        /// <summary>
        ///     ZYTSTPJG 住院（费）[ ]（跨境） 特殊（费） 可持续性无创（疼痛）监测（费）     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYTSTPJG = "ZYTSTPJG";
        /// <summary>
        ///     BZSS 病案手（费）     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNBZSS = "BZSS";
        /// <summary>
        ///     ZYZJF 住院费 自付费用     
        /// [ decimal(9,1) ]
        /// </summary>
        public const string CNZYZJF = "ZYZJF";
        /// <summary>
        ///     MJ 密级     
        /// [ nvarchar(2) ]
        /// </summary>
        public const string CNMJ = "MJ";
        /// <summary>
        ///     XGBZ 修改标志     
        /// [ nvarchar(1) ]
        /// </summary>
        public const string CNXGBZ = "XGBZ";
        /// <summary>
        ///     SJSCSJ 数据生成时间     
        /// [ datetime ]
        /// </summary>
        public const string CNSJSCSJ = "SJSCSJ";
        /// <summary>
        ///     YLYL1 预留字段     
        /// [ nvarchar(200) ]
        /// </summary>
        public const string CNYLYL1 = "YLYL1";
        /// <summary>
        ///     YLYL2 预留字段     
        /// [ nvarchar(200) ]
        /// </summary>
        public const string CNYLYL2 = "YLYL2";
        /// <summary>
        ///     PUSH_TIME PUSH时间     
        /// [ datetime ]
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        ///     PUSH_DATE PUSH数据日期     
        /// [ date ]
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        #endregion


        #region 属性
        //[属性定义]
        int _newid;
        /// <summary>
        ///     Newid     
        ///  [ int ] [递增标识] [PRIMARY KEY]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("Newid", 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            // Returns the backing field directly. No initializer in this class assigns _newid, so
            // a fresh instance reports 0, the int default, until a setter stores something else.
            get { return _newid; }
            set
            {
                // Both values are boxed to object so that one base-class hook can serve int,
                // string, DateTime and decimal columns alike. A false return is a veto: the method
                // exits before the store, so the field keeps its old value and no change mark is
                // recorded.
                if (!OnPropertyChanged(CNNewid, (object)_newid, (object)value)) return;
                // The store comes after the veto check, so a value that OnPropertyChanged rejects
                // never reaches _newid.
                _newid = value;
                // The change mark is set only when the store above ran, so a vetoed set leaves no
                // mark. CNNewid has the same text as the attribute's column name "Newid", and all
                // 65 properties keep that pairing.
                SetFieldChanged(CNNewid);
            }
        }
        /// <summary>
        /// The attribute ordinal here is 1, following Newid's 0. The ordinals rise by one per
        /// property with no gaps through PUSH_DATE's 64, so inserting a property between two others
        /// would break the run unless every later ordinal is renumbered.
        /// </summary>
        string _YLJGID;
        /// <summary>
        ///     YLJGID     
        ///  [ nvarchar(10) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("YLJGID", 1, false)]
        public string YLJGID
        {
            // Returns the field as held. A string property is null until something assigns it,
            // because no initializer sets it.
            get { return _YLJGID; }
            set
            {
                // CNYLJGID is the key for both the veto hook and the change mark. A setter copied
                // from another property but left with the old constant would report and mark the
                // wrong column while storing into this field.
                if (!OnPropertyChanged(CNYLJGID, (object)_YLJGID, (object)value)) return;
                _YLJGID = value;
                SetFieldChanged(CNYLJGID);
            }
        }
        /// <summary>
        /// The column is declared nvarchar(20), but the property is a plain string with no length
        /// check. A 25-character value is kept whole in _BAH.
        /// </summary>
        string _BAH;
        /// <summary>
        ///     BAH 病案号     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("BAH", 2, false)]
        public string BAH
        {
            get { return _BAH; }
            set
            {
                // The hook receives the old and new text exactly as given, with no trimming or
                // case folding. For example, "A1" and "a1 " count as different values here.
                if (!OnPropertyChanged(CNBAH, (object)_BAH, (object)value)) return;
                _BAH = value;
                SetFieldChanged(CNBAH);
            }
        }
        /// <summary>
        /// Held as separate text from BAH. Nothing in this class links the two, so setting one
        /// never changes or checks the other.
        /// </summary>
        string _ZYLSY;
        /// <summary>
        ///     ZYLSY 住院流水号     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYLSY", 3, false)]
        public string ZYLSY
        {
            get { return _ZYLSY; }
            set
            {
                // OnPropertyChanged runs even when the new value equals the current one. Whether
                // an equal value is treated as no change is decided in the base class, not in this
                // setter.
                if (!OnPropertyChanged(CNZYLSY, (object)_ZYLSY, (object)value)) return;
                _ZYLSY = value;
                SetFieldChanged(CNZYLSY);
            }
        }
        /// <summary>
        /// The type is DateTime?, so an absent time can be null. Boxing a Nullable with no value
        /// yields a null object, so OnPropertyChanged sees null here rather than DateTime.MinValue.
        /// </summary>
        DateTime? _RYSJ;
        /// <summary>
        ///     RYSJ 入院时间     
        ///  [ datetime ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("RYSJ", 4, false)]
        public DateTime? RYSJ
        {
            get { return _RYSJ; }
            set
            {
                // The cast to object boxes only the underlying DateTime when a value is present.
                // If RYSJ was empty and the new value is null, both arguments are null references.
                if (!OnPropertyChanged(CNRYSJ, (object)_RYSJ, (object)value)) return;
                _RYSJ = value;
                SetFieldChanged(CNRYSJ);
            }
        }
        /// <summary>
        /// No code here compares CYSJ with RYSJ. Any pair of times is accepted, including a CYSJ
        /// earlier than RYSJ or a CYSJ set while RYSJ is null.
        /// </summary>
        DateTime? _CYSJ;
        /// <summary>
        ///     CYSJ 出院时间     
        ///  [ datetime ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("CYSJ", 5, false)]
        public DateTime? CYSJ
        {
            get { return _CYSJ; }
            set
            {
                if (!OnPropertyChanged(CNCYSJ, (object)_CYSJ, (object)value)) return;
                _CYSJ = value;
                SetFieldChanged(CNCYSJ);
            }
        }
        /// <summary>
        /// The count is held as text to match nvarchar(4), for example "12". The setter does no
        /// parsing or numeric check, so "abc" or a five-character string is also stored as given.
        /// </summary>
        string _ZYCS;
        /// <summary>
        ///     ZYCS 住院次数     
        ///  [ nvarchar(4) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYCS", 6, false)]
        public string ZYCS
        {
            get { return _ZYCS; }
            set
            {
                if (!OnPropertyChanged(CNZYCS, (object)_ZYCS, (object)value)) return;
                _ZYCS = value;
                SetFieldChanged(CNZYCS);
            }
        }
        /// <summary>
        /// This column and RYSJKSDM are set independently. Assigning one leaves the other
        /// unchanged, so callers that change both must set both, and each gets its own change mark.
        /// </summary>
        string _RYSJKSMC;
        /// <summary>
        ///     RYSJKSMC 入院时间科室名称     
        ///  [ nvarchar(100) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("RYSJKSMC", 7, false)]
        public string RYSJKSMC
        {
            get { return _RYSJKSMC; }
            set
            {
                if (!OnPropertyChanged(CNRYSJKSMC, (object)_RYSJKSMC, (object)value)) return;
                _RYSJKSMC = value;
                SetFieldChanged(CNRYSJKSMC);
            }
        }
        /// <summary>
        /// The column is nvarchar(10), and no length or format check is made before the value is
        /// stored.
        /// </summary>
        string _RYSJKSDM;
        /// <summary>
        ///     RYSJKSDM 入院时间科室代码     
        ///  [ nvarchar(10) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("RYSJKSDM", 8, false)]
        public string RYSJKSDM
        {
            get { return _RYSJKSDM; }
            set
            {
                if (!OnPropertyChanged(CNRYSJKSDM, (object)_RYSJKSDM, (object)value)) return;
                _RYSJKSDM = value;
                SetFieldChanged(CNRYSJKSDM);
            }
        }
        /// <summary>
        /// This name and the CYSJKSDM code below follow the same pattern as the RYSJKSMC/RYSJKSDM
        /// pair, at ordinals 9 and 10 instead of 7 and 8.
        /// </summary>
        string _CYSJKSMC;
        /// <summary>
        ///     CYSJKSMC 出院时间科室名称     
        ///  [ nvarchar(100) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("CYSJKSMC", 9, false)]
        public string CYSJKSMC
        {
            get { return _CYSJKSMC; }
            set
            {
                if (!OnPropertyChanged(CNCYSJKSMC, (object)_CYSJKSMC, (object)value)) return;
                _CYSJKSMC = value;
                SetFieldChanged(CNCYSJKSMC);
            }
        }
        /// <summary>
        /// The value is stored as given. No check ties it to CYSJKSMC or to the RYSJKSDM code.
        /// </summary>
        string _CYSJKSDM;
        /// <summary>
        ///     CYSJKSDM 出院时间科室代码     
        ///  [ nvarchar(10) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("CYSJKSDM", 10, false)]
        public string CYSJKSDM
        {
            get { return _CYSJKSDM; }
            set
            {
                if (!OnPropertyChanged(CNCYSJKSDM, (object)_CYSJKSDM, (object)value)) return;
                _CYSJKSDM = value;
                SetFieldChanged(CNCYSJKSDM);
            }
        }
        /// <summary>
        /// The column is nvarchar(2). The property accepts a string of any length, including an
        /// empty string, which is kept as a distinct value from null.
        /// </summary>
        string _ZLLB;
        /// <summary>
        ///     ZLLB 诊疗类别     
        ///  [ nvarchar(2) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZLLB", 11, false)]
        public string ZLLB
        {
            get { return _ZLLB; }
            set
            {
                if (!OnPropertyChanged(CNZLLB, (object)_ZLLB, (object)value)) return;
                _ZLLB = value;
                SetFieldChanged(CNZLLB);
            }
        }
        /// <summary>
        /// This is the widest text column apart from the two nvarchar(200) YLYL fields. No
        /// truncation happens here, so text longer than 256 characters stays whole in the field.
        /// </summary>
        string _MZD_ZYZD;
        /// <summary>
        ///     MZD_ZYZD 门诊/住院诊断     
        ///  [ nvarchar(256) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("MZD_ZYZD", 12, false)]
        public string MZD_ZYZD
        {
            get { return _MZD_ZYZD; }
            set
            {
                if (!OnPropertyChanged(CNMZD_ZYZD, (object)_MZD_ZYZD, (object)value)) return;
                _MZD_ZYZD = value;
                SetFieldChanged(CNMZD_ZYZD);
            }
        }
        /// <summary>
        /// The column is nvarchar(10), held as text with no check before it is stored.
        /// </summary>
        string _JBDM;
        /// <summary>
        ///     JBDM 病种     
        ///  [ nvarchar(10) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("JBDM", 13, false)]
        public string JBDM
        {
            get { return _JBDM; }
            set
            {
                if (!OnPropertyChanged(CNJBDM, (object)_JBDM, (object)value)) return;
                _JBDM = value;
                SetFieldChanged(CNJBDM);
            }
        }
        /// <summary>
        /// The column type is tinyint, but the property is a string, so a value such as "1" travels
        /// as text. The setter neither parses it nor checks it against the 0 to 255 range of
        /// tinyint.
        /// </summary>
        string _SSLCLJ;
        /// <summary>
        ///     SSLCLJ 是否临床路径     
        ///  [ tinyint ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("SSLCLJ", 14, false)]
        public string SSLCLJ
        {
            get { return _SSLCLJ; }
            set
            {
                if (!OnPropertyChanged(CNSSLCLJ, (object)_SSLCLJ, (object)value)) return;
                _SSLCLJ = value;
                SetFieldChanged(CNSSLCLJ);
            }
        }
        /// <summary>
        /// The column is nvarchar(20). Like the other string columns, this follows the veto, store
        /// and mark sequence with no validation of its own.
        /// </summary>
        string _ZYYJ;
        /// <summary>
        ///     ZYYJ 治疗依据     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYYJ", 15, false)]
        public string ZYYJ
        {
            get { return _ZYYJ; }
            set
            {
                if (!OnPropertyChanged(CNZYYJ, (object)_ZYYJ, (object)value)) return;
                _ZYYJ = value;
                SetFieldChanged(CNZYYJ);
            }
        }
        /// <summary>
        /// The column is nvarchar(10), at ordinal 16. ZYZLJS, directly below, has the same width
        /// and follows at 17.
        /// </summary>
        string _ZYZLSB;
        /// <summary>
        ///     ZYZLSB 诊疗设备     
        ///  [ nvarchar(10) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYZLSB", 16, false)]
        public string ZYZLSB
        {
            get { return _ZYZLSB; }
            set
            {
                if (!OnPropertyChanged(CNZYZLSB, (object)_ZYZLSB, (object)value)) return;
                _ZYZLSB = value;
                SetFieldChanged(CNZYZLSB);
            }
        }
        /// <summary>
        /// The value is stored as given. Nothing relates it to ZYZLSB.
        /// </summary>
        string _ZYZLJS;
        /// <summary>
        ///     ZYZLJS 诊疗技术     
        ///  [ nvarchar(10) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYZLJS", 17, false)]
        public string ZYZLJS
        {
            get { return _ZYZLJS; }
            set
            {
                if (!OnPropertyChanged(CNZYZLJS, (object)_ZYZLJS, (object)value)) return;
                _ZYZLJS = value;
                SetFieldChanged(CNZYZLJS);
            }
        }
        /// <summary>
        /// This is another tinyint column exposed as a string, like SSLCLJ. Any text is accepted,
        /// and conversion to a number is left to whatever code writes the row.
        /// </summary>
        string _BZSH;
        /// <summary>
        ///     BZSH 病重/危     
        ///  [ tinyint ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("BZSH", 18, false)]
        public string BZSH
        {
            get { return _BZSH; }
            set
            {
                if (!OnPropertyChanged(CNBZSH, (object)_BZSH, (object)value)) return;
                _BZSH = value;
                SetFieldChanged(CNBZSH);
            }
        }
        /// <summary>
        /// The column type is bit, but the property is a string. Text such as "1", "true" or "yes"
        /// passes through unchanged, because no conversion to bool happens in this class.
        /// </summary>
        string _ZB;
        /// <summary>
        ///     ZB 主病     
        ///  [ bit ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZB", 19, false)]
        public string ZB
        {
            get { return _ZB; }
            set
            {
                if (!OnPropertyChanged(CNZB, (object)_ZB, (object)value)) return;
                _ZB = value;
                SetFieldChanged(CNZB);
            }
        }
        /// <summary>
        /// The code text is stored without lookup or format check. It can be set while ZB is null,
        /// and the reverse is also possible.
        /// </summary>
        string _ZB_JBBM;
        /// <summary>
        ///     ZB_JBBM 主病疾病编码     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZB_JBBM", 20, false)]
        public string ZB_JBBM
        {
            get { return _ZB_JBBM; }
            set
            {
                if (!OnPropertyChanged(CNZB_JBBM, (object)_ZB_JBBM, (object)value)) return;
                _ZB_JBBM = value;
                SetFieldChanged(CNZB_JBBM);
            }
        }
        /// <summary>
        /// The column type is int, but the value is held as text, so "3" and "03" are different
        /// values to this setter even though they name the same number.
        /// </summary>
        string _ZB_RYBQ;
        /// <summary>
        ///     ZB_RYBQ 主病入院病情     
        ///  [ int ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZB_RYBQ", 21, false)]
        public string ZB_RYBQ
        {
            get { return _ZB_RYBQ; }
            set
            {
                if (!OnPropertyChanged(CNZB_RYBQ, (object)_ZB_RYBQ, (object)value)) return;
                _ZB_RYBQ = value;
                SetFieldChanged(CNZB_RYBQ);
            }
        }
        /// <summary>
        /// ZZ1 through ZZ7 repeat ZB's trio of bit flag, code and int condition in groups of three
        /// from ordinal 22. Group n takes flag 22+3(n-1), code 23+3(n-1) and condition 24+3(n-1);
        /// for example, group 7 takes 40, 41 and 42.
        /// </summary>
        string _ZZ1;
        /// <summary>
        ///     ZZ1 主病第1诊断     
        ///  [ bit ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ1", 22, false)]
        public string ZZ1
        {
            get { return _ZZ1; }
            set
            {
                if (!OnPropertyChanged(CNZZ1, (object)_ZZ1, (object)value)) return;
                _ZZ1 = value;
                SetFieldChanged(CNZZ1);
            }
        }
        /// <summary>
        /// Ordinal 23 is the code slot of group 1. As with ZB_JBBM, the code is stored with no
        /// regard to whether ZZ1 is set.
        /// </summary>
        string _ZZ_JBBM1;
        /// <summary>
        ///     ZZ_JBBM1 主病第1诊断疾病编码     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_JBBM1", 23, false)]
        public string ZZ_JBBM1
        {
            get { return _ZZ_JBBM1; }
            set
            {
                if (!OnPropertyChanged(CNZZ_JBBM1, (object)_ZZ_JBBM1, (object)value)) return;
                _ZZ_JBBM1 = value;
                SetFieldChanged(CNZZ_JBBM1);
            }
        }
        /// <summary>
        /// This completes group 1 at ordinal 24. It is an int column held as a string, like
        /// ZB_RYBQ.
        /// </summary>
        string _ZZ_RYBQ1;
        /// <summary>
        ///     ZZ_RYBQ1 主病第1诊断入院病情     
        ///  [ int ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_RYBQ1", 24, false)]
        public string ZZ_RYBQ1
        {
            get { return _ZZ_RYBQ1; }
            set
            {
                if (!OnPropertyChanged(CNZZ_RYBQ1, (object)_ZZ_RYBQ1, (object)value)) return;
                _ZZ_RYBQ1 = value;
                SetFieldChanged(CNZZ_RYBQ1);
            }
        }
        /// <summary>
        /// Group 2 begins here at ordinal 25, which is 22 + 3×1.
        /// </summary>
        string _ZZ2;
        /// <summary>
        ///     ZZ2 主病第2诊断     
        ///  [ bit ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ2", 25, false)]
        public string ZZ2
        {
            get { return _ZZ2; }
            set
            {
                if (!OnPropertyChanged(CNZZ2, (object)_ZZ2, (object)value)) return;
                _ZZ2 = value;
                SetFieldChanged(CNZZ2);
            }
        }
        /// <summary>
        /// Setting ZZ_JBBM2 neither requires nor sets ZZ2. Each member of a group is tracked and
        /// change-marked on its own.
        /// </summary>
        string _ZZ_JBBM2;
        /// <summary>
        ///     ZZ_JBBM2 主病第2诊断疾病编码     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_JBBM2", 26, false)]
        public string ZZ_JBBM2
        {
            get { return _ZZ_JBBM2; }
            set
            {
                if (!OnPropertyChanged(CNZZ_JBBM2, (object)_ZZ_JBBM2, (object)value)) return;
                _ZZ_JBBM2 = value;
                SetFieldChanged(CNZZ_JBBM2);
            }
        }
        /// <summary>
        /// This completes group 2 at ordinal 27. The text is stored without any numeric check.
        /// </summary>
        string _ZZ_RYBQ2;
        /// <summary>
        ///     ZZ_RYBQ2 主病第2诊断入院病情     
        ///  [ int ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_RYBQ2", 27, false)]
        public string ZZ_RYBQ2
        {
            get { return _ZZ_RYBQ2; }
            set
            {
                if (!OnPropertyChanged(CNZZ_RYBQ2, (object)_ZZ_RYBQ2, (object)value)) return;
                _ZZ_RYBQ2 = value;
                SetFieldChanged(CNZZ_RYBQ2);
            }
        }
        /// <summary>
        /// Group 3 begins here at ordinal 28, which is 22 + 3×2. The bit column is again exposed as
        /// a string.
        /// </summary>
        string _ZZ3;
        /// <summary>
        ///     ZZ3 主病第3诊断     
        ///  [ bit ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ3", 28, false)]
        public string ZZ3
        {
            get { return _ZZ3; }
            set
            {
                if (!OnPropertyChanged(CNZZ3, (object)_ZZ3, (object)value)) return;
                _ZZ3 = value;
                SetFieldChanged(CNZZ3);
            }
        }
        /// <summary>
        /// Ordinal 29 is the code slot of group 3. It is nvarchar(20), with no length check in the
        /// setter.
        /// </summary>
        string _ZZ_JBBM3;
        /// <summary>
        ///     ZZ_JBBM3 主病第3诊断疾病编码     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_JBBM3", 29, false)]
        public string ZZ_JBBM3
        {
            get { return _ZZ_JBBM3; }
            set
            {
                if (!OnPropertyChanged(CNZZ_JBBM3, (object)_ZZ_JBBM3, (object)value)) return;
                _ZZ_JBBM3 = value;
                SetFieldChanged(CNZZ_JBBM3);
            }
        }
        /// <summary>
        /// This completes group 3 at ordinal 30. The key CNZZ_RYBQ3 must stay paired with this
        /// field, as the setter uses it for both the hook and the change mark.
        /// </summary>
        string _ZZ_RYBQ3;
        /// <summary>
        ///     ZZ_RYBQ3 主病第3诊断入院病情     
        ///  [ int ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_RYBQ3", 30, false)]
        public string ZZ_RYBQ3
        {
            get { return _ZZ_RYBQ3; }
            set
            {
                if (!OnPropertyChanged(CNZZ_RYBQ3, (object)_ZZ_RYBQ3, (object)value)) return;
                _ZZ_RYBQ3 = value;
                SetFieldChanged(CNZZ_RYBQ3);
            }
        }
        /// <summary>
        /// Group 4 begins here at ordinal 31, which is 22 + 3×3.
        /// </summary>
        string _ZZ4;
        /// <summary>
        ///     ZZ4 主病第4诊断     
        ///  [ bit ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ4", 31, false)]
        public string ZZ4
        {
            get { return _ZZ4; }
            set
            {
                if (!OnPropertyChanged(CNZZ4, (object)_ZZ4, (object)value)) return;
                _ZZ4 = value;
                SetFieldChanged(CNZZ4);
            }
        }
        /// <summary>
        /// Ordinal 32 is the code slot of group 4, stored as given.
        /// </summary>
        string _ZZ_JBBM4;
        /// <summary>
        ///     ZZ_JBBM4 主病第4诊断疾病编码     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_JBBM4", 32, false)]
        public string ZZ_JBBM4
        {
            get { return _ZZ_JBBM4; }
            set
            {
                if (!OnPropertyChanged(CNZZ_JBBM4, (object)_ZZ_JBBM4, (object)value)) return;
                _ZZ_JBBM4 = value;
                SetFieldChanged(CNZZ_JBBM4);
            }
        }
        /// <summary>
        /// This completes group 4 at ordinal 33. The int column is carried as text.
        /// </summary>
        string _ZZ_RYBQ4;
        /// <summary>
        ///     ZZ_RYBQ4 主病第4诊断入院病情     
        ///  [ int ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_RYBQ4", 33, false)]
        public string ZZ_RYBQ4
        {
            get { return _ZZ_RYBQ4; }
            set
            {
                if (!OnPropertyChanged(CNZZ_RYBQ4, (object)_ZZ_RYBQ4, (object)value)) return;
                _ZZ_RYBQ4 = value;
                SetFieldChanged(CNZZ_RYBQ4);
            }
        }
        /// <summary>
        /// Group 5 begins here at ordinal 34, which is 22 + 3×4.
        /// </summary>
        string _ZZ5;
        /// <summary>
        ///     ZZ5 主病第5诊断     
        ///  [ bit ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ5", 34, false)]
        public string ZZ5
        {
            get { return _ZZ5; }
            set
            {
                if (!OnPropertyChanged(CNZZ5, (object)_ZZ5, (object)value)) return;
                _ZZ5 = value;
                SetFieldChanged(CNZZ5);
            }
        }
        /// <summary>
        /// Ordinal 35 is the code slot of group 5.
        /// </summary>
        string _ZZ_JBBM5;
        /// <summary>
        ///     ZZ_JBBM5 主病第5诊断疾病编码     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_JBBM5", 35, false)]
        public string ZZ_JBBM5
        {
            get { return _ZZ_JBBM5; }
            set
            {
                if (!OnPropertyChanged(CNZZ_JBBM5, (object)_ZZ_JBBM5, (object)value)) return;
                _ZZ_JBBM5 = value;
                SetFieldChanged(CNZZ_JBBM5);
            }
        }
        /// <summary>
        /// This completes group 5 at ordinal 36.
        /// </summary>
        string _ZZ_RYBQ5;
        /// <summary>
        ///     ZZ_RYBQ5 主病第5诊断入院病情     
        ///  [ int ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_RYBQ5", 36, false)]
        public string ZZ_RYBQ5
        {
            get { return _ZZ_RYBQ5; }
            set
            {
                if (!OnPropertyChanged(CNZZ_RYBQ5, (object)_ZZ_RYBQ5, (object)value)) return;
                _ZZ_RYBQ5 = value;
                SetFieldChanged(CNZZ_RYBQ5);
            }
        }
        /// <summary>
        /// Group 6 begins here at ordinal 37, which is 22 + 3×5.
        /// </summary>
        string _ZZ6;
        /// <summary>
        ///     ZZ6 主病第6诊断     
        ///  [ bit ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ6", 37, false)]
        public string ZZ6
        {
            get { return _ZZ6; }
            set
            {
                if (!OnPropertyChanged(CNZZ6, (object)_ZZ6, (object)value)) return;
                _ZZ6 = value;
                SetFieldChanged(CNZZ6);
            }
        }
        /// <summary>
        /// Ordinal 38 is the code slot of group 6. No check against the other groups' codes is
        /// made, so the same code can appear in several groups.
        /// </summary>
        string _ZZ_JBBM6;
        /// <summary>
        ///     ZZ_JBBM6 主病第6诊断疾病编码     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_JBBM6", 38, false)]
        public string ZZ_JBBM6
        {
            get { return _ZZ_JBBM6; }
            set
            {
                if (!OnPropertyChanged(CNZZ_JBBM6, (object)_ZZ_JBBM6, (object)value)) return;
                _ZZ_JBBM6 = value;
                SetFieldChanged(CNZZ_JBBM6);
            }
        }
        /// <summary>
        /// This completes group 6 at ordinal 39.
        /// </summary>
        string _ZZ_RYBQ6;
        /// <summary>
        ///     ZZ_RYBQ6 主病第6诊断入院病情     
        ///  [ int ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_RYBQ6", 39, false)]
        public string ZZ_RYBQ6
        {
            get { return _ZZ_RYBQ6; }
            set
            {
                if (!OnPropertyChanged(CNZZ_RYBQ6, (object)_ZZ_RYBQ6, (object)value)) return;
                _ZZ_RYBQ6 = value;
                SetFieldChanged(CNZZ_RYBQ6);
            }
        }
        /// <summary>
        /// Group 7, the last diagnosis group, begins here at ordinal 40. There is no eighth group,
        /// so the fee columns resume at 43.
        /// </summary>
        string _ZZ7;
        /// <summary>
        ///     ZZ7 主病第7诊断     
        ///  [ bit ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ7", 40, false)]
        public string ZZ7
        {
            get { return _ZZ7; }
            set
            {
                if (!OnPropertyChanged(CNZZ7, (object)_ZZ7, (object)value)) return;
                _ZZ7 = value;
                SetFieldChanged(CNZZ7);
            }
        }
        /// <summary>
        /// Ordinal 41 is the code slot of group 7.
        /// </summary>
        string _ZZ_JBBM7;
        /// <summary>
        ///     ZZ_JBBM7 主病第7诊断疾病编码     
        ///  [ nvarchar(20) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_JBBM7", 41, false)]
        public string ZZ_JBBM7
        {
            get { return _ZZ_JBBM7; }
            set
            {
                if (!OnPropertyChanged(CNZZ_JBBM7, (object)_ZZ_JBBM7, (object)value)) return;
                _ZZ_JBBM7 = value;
                SetFieldChanged(CNZZ_JBBM7);
            }
        }
        /// <summary>
        /// This completes group 7 and the diagnosis block at ordinal 42.
        /// </summary>
        string _ZZ_RYBQ7;
        /// <summary>
        ///     ZZ_RYBQ7 主病第7诊断入院病情     
        ///  [ int ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZZ_RYBQ7", 42, false)]
        public string ZZ_RYBQ7
        {
            get { return _ZZ_RYBQ7; }
            set
            {
                if (!OnPropertyChanged(CNZZ_RYBQ7, (object)_ZZ_RYBQ7, (object)value)) return;
                _ZZ_RYBQ7 = value;
                SetFieldChanged(CNZZ_RYBQ7);
            }
        }
        /// <summary>
        /// The first of fifteen decimal? fee columns, at ordinals 43 to 57. decimal(9,1) holds at
        /// most 99999999.9 with one fractional digit, but the setter checks neither precision nor
        /// scale, so 12.34 is stored here with both decimals.
        /// </summary>
        decimal? _BZLZF;
        /// <summary>
        ///     BZLZF 病案理（费）总费     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("BZLZF", 43, false)]
        public decimal? BZLZF
        {
            get { return _BZLZF; }
            set
            {
                // A null fee boxes to null, while 0m boxes to a decimal zero. OnPropertyChanged
                // can therefore tell "no value" apart from a fee of zero.
                if (!OnPropertyChanged(CNBZLZF, (object)_BZLZF, (object)value)) return;
                _BZLZF = value;
                SetFieldChanged(CNBZLZF);
            }
        }
        /// <summary>
        /// The value is stored independently of BZLZF. No total or sum across the fee columns is
        /// computed anywhere in this class.
        /// </summary>
        decimal? _ZYBLZHZF;
        /// <summary>
        ///     ZYBLZHZF 住院病例综合（费）     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYBLZHZF", 44, false)]
        public decimal? ZYBLZHZF
        {
            get { return _ZYBLZHZF; }
            set
            {
                if (!OnPropertyChanged(CNZYBLZHZF, (object)_ZYBLZHZF, (object)value)) return;
                _ZYBLZHZF = value;
                SetFieldChanged(CNZYBLZHZF);
            }
        }
        /// <summary>
        /// The field is decimal?, and negative amounts are accepted because the setter has no sign
        /// check.
        /// </summary>
        decimal? _FZYLZF;
        /// <summary>
        ///     FZYLZF 非政策范围医疗（费）     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("FZYLZF", 45, false)]
        public decimal? FZYLZF
        {
            get { return _FZYLZF; }
            set
            {
                if (!OnPropertyChanged(CNFZYLZF, (object)_FZYLZF, (object)value)) return;
                _FZYLZF = value;
                SetFieldChanged(CNFZYLZF);
            }
        }
        /// <summary>
        /// This is a decimal(9,1) fee, not a diagnosis text. Despite the name sharing ZYZD with
        /// MZD_ZYZD, its type is decimal? and its ordinal is 46.
        /// </summary>
        decimal? _ZYL_ZYZD;
        /// <summary>
        ///     ZYL_ZYZD 住院（费） 住院诊断     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYL_ZYZD", 46, false)]
        public decimal? ZYL_ZYZD
        {
            get { return _ZYL_ZYZD; }
            set
            {
                if (!OnPropertyChanged(CNZYL_ZYZD, (object)_ZYL_ZYZD, (object)value)) return;
                _ZYL_ZYZD = value;
                SetFieldChanged(CNZYL_ZYZD);
            }
        }
        /// <summary>
        /// This fee column follows the same veto, store and mark steps as the others, with CNZYZL
        /// as the key.
        /// </summary>
        decimal? _ZYZL;
        /// <summary>
        ///     ZYZL 住院（费） 治疗     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYZL", 47, false)]
        public decimal? ZYZL
        {
            get { return _ZYZL; }
            set
            {
                if (!OnPropertyChanged(CNZYZL, (object)_ZYZL, (object)value)) return;
                _ZYZL = value;
                SetFieldChanged(CNZYZL);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 48.
        /// </summary>
        decimal? _ZYWZ;
        /// <summary>
        ///     ZYWZ 住院（费） 卫生     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYWZ", 48, false)]
        public decimal? ZYWZ
        {
            get { return _ZYWZ; }
            set
            {
                if (!OnPropertyChanged(CNZYWZ, (object)_ZYWZ, (object)value)) return;
                _ZYWZ = value;
                SetFieldChanged(CNZYWZ);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 49. Values are stored exactly as given, with no
        /// rounding.
        /// </summary>
        decimal? _ZYGS;
        /// <summary>
        ///     ZYGS 住院（费） 护理     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYGS", 49, false)]
        public decimal? ZYGS
        {
            get { return _ZYGS; }
            set
            {
                if (!OnPropertyChanged(CNZYGS, (object)_ZYGS, (object)value)) return;
                _ZYGS = value;
                SetFieldChanged(CNZYGS);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 50.
        /// </summary>
        decimal? _ZCYJF;
        /// <summary>
        ///     ZCYJF 住院（费） 床位     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZCYJF", 50, false)]
        public decimal? ZCYJF
        {
            get { return _ZCYJF; }
            set
            {
                if (!OnPropertyChanged(CNZCYJF, (object)_ZCYJF, (object)value)) return;
                _ZCYJF = value;
                SetFieldChanged(CNZCYJF);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 51.
        /// </summary>
        decimal? _ZYTNZL;
        /// <summary>
        ///     ZYTNZL 住院（费） 透（腹透）析治疗（费）     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYTNZL", 51, false)]
        public decimal? ZYTNZL
        {
            get { return _ZYTNZL; }
            set
            {
                if (!OnPropertyChanged(CNZYTNZL, (object)_ZYTNZL, (object)value)) return;
                _ZYTNZL = value;
                SetFieldChanged(CNZYTNZL);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 52.
        /// </summary>
        decimal? _ZYGCZL;
        /// <summary>
        ///     ZYGCZL 住院（费） 隔（菌净化层流）离病房（费）     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYGCZL", 52, false)]
        public decimal? ZYGCZL
        {
            get { return _ZYGCZL; }
            set
            {
                if (!OnPropertyChanged(CNZYGCZL, (object)_ZYGCZL, (object)value)) return;
                _ZYGCZL = value;
                SetFieldChanged(CNZYGCZL);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 53.
        /// </summary>
        decimal? _ZYTSZL;
        /// <summary>
        ///     ZYTSZL 住院（费） 特殊治疗（费）     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYTSZL", 53, false)]
        public decimal? ZYTSZL
        {
            get { return _ZYTSZL; }
            set
            {
                if (!OnPropertyChanged(CNZYTSZL, (object)_ZYTSZL, (object)value)) return;
                _ZYTSZL = value;
                SetFieldChanged(CNZYTSZL);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 54.
        /// </summary>
        decimal? _ZYQT;
        /// <summary>
        ///     ZYQT 住院（费） 其他     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYQT", 54, false)]
        public decimal? ZYQT
        {
            get { return _ZYQT; }
            set
            {
                if (!OnPropertyChanged(CNZYQT, (object)_ZYQT, (object)value)) return;
                _ZYQT = value;
                SetFieldChanged(CNZYQT);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 55.
        /// </summary>
        decimal? _ZYTSTPJG;
        /// <summary>
        ///     ZYTSTPJG 住院（费）[ ]（跨境） 特殊（费） 可持续性无创（疼痛）监测（费）     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYTSTPJG", 55, false)]
        public decimal? ZYTSTPJG
        {
            get { return _ZYTSTPJG; }
            set
            {
                if (!OnPropertyChanged(CNZYTSTPJG, (object)_ZYTSTPJG, (object)value)) return;
                _ZYTSTPJG = value;
                SetFieldChanged(CNZYTSTPJG);
            }
        }
        /// <summary>
        /// The column is decimal(9,1), at ordinal 56.
        /// </summary>
        decimal? _BZSS;
        /// <summary>
        ///     BZSS 病案手（费）     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("BZSS", 56, false)]
        public decimal? BZSS
        {
            get { return _BZSS; }
            set
            {
                if (!OnPropertyChanged(CNBZSS, (object)_BZSS, (object)value)) return;
                _BZSS = value;
                SetFieldChanged(CNBZSS);
            }
        }
        /// <summary>
        /// The last fee column, at ordinal 57. After it the types switch back to string and
        /// DateTime.
        /// </summary>
        decimal? _ZYZJF;
        /// <summary>
        ///     ZYZJF 住院费 自付费用     
        ///  [ decimal(9,1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("ZYZJF", 57, false)]
        public decimal? ZYZJF
        {
            get { return _ZYZJF; }
            set
            {
                if (!OnPropertyChanged(CNZYZJF, (object)_ZYZJF, (object)value)) return;
                _ZYZJF = value;
                SetFieldChanged(CNZYZJF);
            }
        }
        /// <summary>
        /// The column is nvarchar(2), stored as text with no check against a list of allowed
        /// values.
        /// </summary>
        string _MJ;
        /// <summary>
        ///     MJ 密级     
        ///  [ nvarchar(2) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("MJ", 58, false)]
        public string MJ
        {
            get { return _MJ; }
            set
            {
                if (!OnPropertyChanged(CNMJ, (object)_MJ, (object)value)) return;
                _MJ = value;
                SetFieldChanged(CNMJ);
            }
        }
        /// <summary>
        /// The column holds one character, but the setter does not enforce that, so "AB" is stored
        /// whole in _XGBZ.
        /// </summary>
        string _XGBZ;
        /// <summary>
        ///     XGBZ 修改标志     
        ///  [ nvarchar(1) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("XGBZ", 59, false)]
        public string XGBZ
        {
            get { return _XGBZ; }
            set
            {
                if (!OnPropertyChanged(CNXGBZ, (object)_XGBZ, (object)value)) return;
                _XGBZ = value;
                SetFieldChanged(CNXGBZ);
            }
        }
        /// <summary>
        /// The type is DateTime?, like RYSJ and CYSJ, so it stays null until set. No code in this
        /// class fills it in automatically.
        /// </summary>
        DateTime? _SJSCSJ;
        /// <summary>
        ///     SJSCSJ 数据生成时间     
        ///  [ datetime ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("SJSCSJ", 60, false)]
        public DateTime? SJSCSJ
        {
            get { return _SJSCSJ; }
            set
            {
                if (!OnPropertyChanged(CNSJSCSJ, (object)_SJSCSJ, (object)value)) return;
                _SJSCSJ = value;
                SetFieldChanged(CNSJSCSJ);
            }
        }
        /// <summary>
        /// This is one of two nvarchar(200) text columns at ordinals 61 and 62, and the widest text
        /// in the class. It is stored without a length check.
        /// </summary>
        string _YLYL1;
        /// <summary>
        ///     YLYL1 预留字段     
        ///  [ nvarchar(200) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("YLYL1", 61, false)]
        public string YLYL1
        {
            get { return _YLYL1; }
            set
            {
                if (!OnPropertyChanged(CNYLYL1, (object)_YLYL1, (object)value)) return;
                _YLYL1 = value;
                SetFieldChanged(CNYLYL1);
            }
        }
        /// <summary>
        /// Identical in shape to YLYL1. The two are distinguished only by their constants and
        /// ordinals.
        /// </summary>
        string _YLYL2;
        /// <summary>
        ///     YLYL2 预留字段     
        ///  [ nvarchar(200) ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("YLYL2", 62, false)]
        public string YLYL2
        {
            get { return _YLYL2; }
            set
            {
                if (!OnPropertyChanged(CNYLYL2, (object)_YLYL2, (object)value)) return;
                _YLYL2 = value;
                SetFieldChanged(CNYLYL2);
            }
        }
        /// <summary>
        /// Unlike the other date columns, this field is a non-nullable DateTime, so it cannot be
        /// null and reads DateTime.MinValue until set. Its attribute's third argument is true, as
        /// on Newid and PUSH_DATE, which are the only other properties with a non-nullable type.
        /// </summary>
        DateTime _PUSH_TIME;
        /// <summary>
        ///     PUSH_TIME PUSH时间     
        ///  [ datetime ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("PUSH_TIME", 63, true)]
        public DateTime PUSH_TIME
        {
            // Returns the stored DateTime. Its Kind is whatever the caller supplied, since the
            // setter does no conversion between local and UTC time.
            get { return _PUSH_TIME; }
            set
            {
                // Because DateTime is a value type, OnPropertyChanged always receives two non-null
                // boxed values here, never null.
                if (!OnPropertyChanged(CNPUSH_TIME, (object)_PUSH_TIME, (object)value)) return;
                _PUSH_TIME = value;
                SetFieldChanged(CNPUSH_TIME);
            }
        }
        /// <summary>
        /// The column type is date, but the property is a DateTime that also carries a time of day.
        /// The setter does not strip the time, so a value at 14:30 keeps that time in the field.
        /// </summary>
        DateTime _PUSH_DATE;
        /// <summary>
        ///     PUSH_DATE PUSH数据日期     
        ///  [ date ]
        /// </summary>
        [SelvaZa.DbCore.Entitys.Entity("PUSH_DATE", 64, true)]
        public DateTime PUSH_DATE
        {
            // Returns the full DateTime, time part included. Taking only the date, for example
            // with .Date, is left to the caller.
            get { return _PUSH_DATE; }
            set
            {
                if (!OnPropertyChanged(CNPUSH_DATE, (object)_PUSH_DATE, (object)value)) return;
                _PUSH_DATE = value;
                // This is the last change mark in the class. PUSH_DATE holds the final ordinal,
                // 64.
                SetFieldChanged(CNPUSH_DATE);
            }
        }
        #endregion

    }


}
