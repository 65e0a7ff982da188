using System;
using SelvaZa.DbCore.Entitys;
namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui.Models
{
    /// <summary>
    /// 透析充分性。
    /// </summary>
    public class T_FOLLOW_SUFFICIENCY : EntityBase
    {
        /// <summary>
        /// Every column below has the same shape: a backing field, a CN constant holding the column
        /// name, and a property whose Entity attribute passes that constant, an order index and a
        /// flag. The order indexes run from 0 to 32 in declaration order, with no gaps or repeats.
        /// The flag is true only for Newid, PUSH_TIME and PUSH_DATE, which are the three columns
        /// the summaries list as NotNull.
        /// </summary>
        int _newid;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [Newid]。
        /// <para>数据库字段信息：int(4,0) NotNull., 主键, 标识</para>
        /// </summary>
        public const string CNNewid = "Newid";
        /// <summary>
        /// 主键, 标识。
        /// </summary>
        [Entity(CNNewid, 0, true, IsPrimaryKey = true, IsIdentity = true)]
        public int Newid
        {
            get { return _newid; }
            // The value is stored and the column is marked changed only when OnPropertyChanged
            // returns true. On false, both the backing field and the change mark stay as they
            // were. Every setter in this class repeats this order: compare, then assign, then
            // mark.
            set { if (OnPropertyChanged(CNNewid, _newid, value)) { _newid = value; SetFieldChanged(CNNewid); } }
        }


        string _SN;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [SN]。
        /// <para>数据库字段信息：varchar(100,0) Null.</para>
        /// </summary>
        public const string CNSN = "SN";
        /// <summary>
        /// The CN constant is used both in this attribute and in the setter's change calls.
        /// Renaming a column therefore means changing only the constant's string.
        /// </summary>
        [Entity(CNSN, 1, false)]
        public string SN
        {
            get { return _SN; }
            // The setter does not check length. A string longer than the 100-character column size
            // passes through unchanged.
            set { if (OnPropertyChanged(CNSN, _SN, value)) { _SN = value; SetFieldChanged(CNSN); } }
        }


        string _HJALRIRIA_ID;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [HJALRIRIA_ID]。
        /// <para>数据库字段信息：varchar(50,0) Null.</para>
        /// </summary>
        public const string CNHJALRIRIA_ID = "HJALRIRIA_ID";
        [Entity(CNHJALRIRIA_ID, 2, false)]
        public string HJALRIRIA_ID
        {
            get { return _HJALRIRIA_ID; }
            set { if (OnPropertyChanged(CNHJALRIRIA_ID, _HJALRIRIA_ID, value)) { _HJALRIRIA_ID = value; SetFieldChanged(CNHJALRIRIA_ID); } }
        }


        /// <summary>
        /// This column is varchar(50) here, while T_HD_ACCESS declares its PATIENT_NK as
        /// varchar(20).
        /// </summary>
        string _PATIENT_NK;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [PATIENT_NK]。
        /// <para>数据库字段信息：varchar(50,0) Null.</para>
        /// </summary>
        public const string CNPATIENT_NK = "PATIENT_NK";
        /// <summary>
        /// 患者内码。
        /// </summary>
        [Entity(CNPATIENT_NK, 3, false)]
        public string PATIENT_NK
        {
            get { return _PATIENT_NK; }
            set { if (OnPropertyChanged(CNPATIENT_NK, _PATIENT_NK, value)) { _PATIENT_NK = value; SetFieldChanged(CNPATIENT_NK); } }
        }


        string _FOLLOW_ID;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [FOLLOW_ID]。
        /// <para>数据库字段信息：varchar(50,0) Null.</para>
        /// </summary>
        public const string CNFOLLOW_ID = "FOLLOW_ID";
        [Entity(CNFOLLOW_ID, 4, false)]
        public string FOLLOW_ID
        {
            get { return _FOLLOW_ID; }
            set { if (OnPropertyChanged(CNFOLLOW_ID, _FOLLOW_ID, value)) { _FOLLOW_ID = value; SetFieldChanged(CNFOLLOW_ID); } }
        }


        /// <summary>
        /// This column is stored exactly as assigned. Nothing in this class computes it from
        /// RESIDUAL_KIDNEY_KTV and PD_KTV, so a caller that changes either part must set this total
        /// again. decimal(9,3) holds at most six integer digits and three decimals. For example, a
        /// residual 0.450 plus a PD 1.350 is stored as 1.800.
        /// </summary>
        decimal? _WEEK_TOTAL_KTV;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [WEEK_TOTAL_KTV]。
        /// <para>数据库字段信息：decimal(9,3) Null.</para>
        /// </summary>
        public const string CNWEEK_TOTAL_KTV = "WEEK_TOTAL_KTV";
        /// <summary>
        /// 每周总KTV：残余肾KTV+PDKTV 或 残余肾KTV+HDKTV。
        /// </summary>
        [Entity(CNWEEK_TOTAL_KTV, 5, false)]
        public decimal? WEEK_TOTAL_KTV
        {
            get { return _WEEK_TOTAL_KTV; }
            set { if (OnPropertyChanged(CNWEEK_TOTAL_KTV, _WEEK_TOTAL_KTV, value)) { _WEEK_TOTAL_KTV = value; SetFieldChanged(CNWEEK_TOTAL_KTV); } }
        }


        decimal? _PD_KTV;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [PD_KTV]。
        /// <para>数据库字段信息：decimal(9,3) Null.</para>
        /// </summary>
        public const string CNPD_KTV = "PD_KTV";
        /// <summary>
        /// 腹透kt/v。
        /// </summary>
        [Entity(CNPD_KTV, 6, false)]
        public decimal? PD_KTV
        {
            get { return _PD_KTV; }
            set { if (OnPropertyChanged(CNPD_KTV, _PD_KTV, value)) { _PD_KTV = value; SetFieldChanged(CNPD_KTV); } }
        }


        decimal? _RESIDUAL_KIDNEY_KTV;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [RESIDUAL_KIDNEY_KTV]。
        /// <para>数据库字段信息：decimal(9,3) Null.</para>
        /// </summary>
        public const string CNRESIDUAL_KIDNEY_KTV = "RESIDUAL_KIDNEY_KTV";
        /// <summary>
        /// 残余肾KTV。
        /// </summary>
        [Entity(CNRESIDUAL_KIDNEY_KTV, 7, false)]
        public decimal? RESIDUAL_KIDNEY_KTV
        {
            get { return _RESIDUAL_KIDNEY_KTV; }
            set { if (OnPropertyChanged(CNRESIDUAL_KIDNEY_KTV, _RESIDUAL_KIDNEY_KTV, value)) { _RESIDUAL_KIDNEY_KTV = value; SetFieldChanged(CNRESIDUAL_KIDNEY_KTV); } }
        }


        /// <summary>
        /// This column is not derived here from RESIDUAL_KIDNEY_CCR and PD_CCR. The caller supplies
        /// the finished weekly figure, and it must fit decimal(9,3), so 123456.789 is the largest
        /// value the column accepts.
        /// </summary>
        decimal? _WEEKTOTAL_CCR;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [WEEKTOTAL_CCR]。
        /// <para>数据库字段信息：decimal(9,3) Null.</para>
        /// </summary>
        public const string CNWEEKTOTAL_CCR = "WEEKTOTAL_CCR";
        /// <summary>
        /// 每周总Ccc,（残余肾Ccc+PDccr 或 残余肾Ccc+HDccr）/1.73*标准体表。
        /// </summary>
        [Entity(CNWEEKTOTAL_CCR, 8, false)]
        public decimal? WEEKTOTAL_CCR
        {
            get { return _WEEKTOTAL_CCR; }
            set { if (OnPropertyChanged(CNWEEKTOTAL_CCR, _WEEKTOTAL_CCR, value)) { _WEEKTOTAL_CCR = value; SetFieldChanged(CNWEEKTOTAL_CCR); } }
        }


        decimal? _PD_CCR;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [PD_CCR]。
        /// <para>数据库字段信息：decimal(9,3) Null.</para>
        /// </summary>
        public const string CNPD_CCR = "PD_CCR";
        /// <summary>
        /// 腹透Ccc,透析液总量 *（透析液尿素-腹透液尿素/血尿素*24小时尿素/标准体表。
        /// </summary>
        [Entity(CNPD_CCR, 9, false)]
        public decimal? PD_CCR
        {
            get { return _PD_CCR; }
            set { if (OnPropertyChanged(CNPD_CCR, _PD_CCR, value)) { _PD_CCR = value; SetFieldChanged(CNPD_CCR); } }
        }


        decimal? _RESIDUAL_KIDNEY_CCR;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [RESIDUAL_KIDNEY_CCR]。
        /// <para>数据库字段信息：decimal(9,3) Null.</para>
        /// </summary>
        public const string CNRESIDUAL_KIDNEY_CCR = "RESIDUAL_KIDNEY_CCR";
        /// <summary>
        /// 残余肾Ccc,24小时尿素/血尿素/标准体表 。
        /// </summary>
        [Entity(CNRESIDUAL_KIDNEY_CCR, 10, false)]
        public decimal? RESIDUAL_KIDNEY_CCR
        {
            get { return _RESIDUAL_KIDNEY_CCR; }
            set { if (OnPropertyChanged(CNRESIDUAL_KIDNEY_CCR, _RESIDUAL_KIDNEY_CCR, value)) { _RESIDUAL_KIDNEY_CCR = value; SetFieldChanged(CNRESIDUAL_KIDNEY_CCR); } }
        }


        /// <summary>
        /// A null value and 0 are distinct. Null leaves the column NULL, while 0 records a measured
        /// zero volume.
        /// </summary>
        int? _URIN_VOLUME;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [URIN_VOLUME]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNURIN_VOLUME = "URIN_VOLUME";
        /// <summary>
        /// 尿量。
        /// </summary>
        [Entity(CNURIN_VOLUME, 11, false)]
        public int? URIN_VOLUME
        {
            get { return _URIN_VOLUME; }
            set { if (OnPropertyChanged(CNURIN_VOLUME, _URIN_VOLUME, value)) { _URIN_VOLUME = value; SetFieldChanged(CNURIN_VOLUME); } }
        }


        /// <summary>
        /// This field is nullable like URIN_VOLUME. The property compares and stores the int? as a
        /// whole, so clearing it to null counts as a change.
        /// </summary>
        int? _ULTRAFILTRATION_VOLUME;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [ULTRAFILTRATION_VOLUME]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNULTRAFILTRATION_VOLUME = "ULTRAFILTRATION_VOLUME";
        [Entity(CNULTRAFILTRATION_VOLUME, 12, false)]
        public int? ULTRAFILTRATION_VOLUME
        {
            get { return _ULTRAFILTRATION_VOLUME; }
            set { if (OnPropertyChanged(CNULTRAFILTRATION_VOLUME, _ULTRAFILTRATION_VOLUME, value)) { _ULTRAFILTRATION_VOLUME = value; SetFieldChanged(CNULTRAFILTRATION_VOLUME); } }
        }


        /// <summary>
        /// This field is nullable, unlike PUSH_TIME and PUSH_DATE, so a record may carry no
        /// creation time at all.
        /// </summary>
        DateTime? _CREATE_TIME;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [CREATE_TIME]。
        /// <para>数据库字段信息：datetime(8,3) Null.</para>
        /// </summary>
        public const string CNCREATE_TIME = "CREATE_TIME";
        [Entity(CNCREATE_TIME, 13, false)]
        public DateTime? CREATE_TIME
        {
            get { return _CREATE_TIME; }
            set { if (OnPropertyChanged(CNCREATE_TIME, _CREATE_TIME, value)) { _CREATE_TIME = value; SetFieldChanged(CNCREATE_TIME); } }
        }
        /// <summary>
        /// From here on, the lab values are int?, which means whole numbers only. C# has no
        /// implicit decimal-to-int conversion, so a measured value with a fractional part has to be
        /// converted explicitly by the caller before it is assigned.
        /// </summary>
        int? _BUN;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [BUN]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNBUN = "BUN";
        /// <summary>
        /// 尿素。
        /// </summary>
        [Entity(CNBUN, 14, false)]
        public int? BUN
        {
            get { return _BUN; }
            set { if (OnPropertyChanged(CNBUN, _BUN, value)) { _BUN = value; SetFieldChanged(CNBUN); } }
        }
        int? _SCR;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [SCR]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNSCR = "SCR";
        /// <summary>
        /// 肌酐。
        /// </summary>
        [Entity(CNSCR, 15, false)]
        public int? SCR
        {
            get { return _SCR; }
            set { if (OnPropertyChanged(CNSCR, _SCR, value)) { _SCR = value; SetFieldChanged(CNSCR); } }
        }
        int? _UN_24;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [UN_24]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNUN_24 = "UN_24";
        /// <summary>
        /// 24小时尿素。
        /// </summary>
        [Entity(CNUN_24, 16, false)]
        public int? UN_24
        {
            get { return _UN_24; }
            set { if (OnPropertyChanged(CNUN_24, _UN_24, value)) { _UN_24 = value; SetFieldChanged(CNUN_24); } }
        }
        int? _UCR_24;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [UCR_24]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNUCR_24 = "UCR_24";
        /// <summary>
        /// 24小时肌酐。
        /// </summary>
        [Entity(CNUCR_24, 17, false)]
        public int? UCR_24
        {
            get { return _UCR_24; }
            set { if (OnPropertyChanged(CNUCR_24, _UCR_24, value)) { _UCR_24 = value; SetFieldChanged(CNUCR_24); } }
        }
        int? _DIALYSATE_CR_IN_24;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [DIALYSATE_CR_IN_24]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNDIALYSATE_CR_IN_24 = "DIALYSATE_CR_IN_24";
        /// <summary>
        /// 透析液肌酐(进)。
        /// </summary>
        [Entity(CNDIALYSATE_CR_IN_24, 18, false)]
        public int? DIALYSATE_CR_IN_24
        {
            get { return _DIALYSATE_CR_IN_24; }
            set { if (OnPropertyChanged(CNDIALYSATE_CR_IN_24, _DIALYSATE_CR_IN_24, value)) { _DIALYSATE_CR_IN_24 = value; SetFieldChanged(CNDIALYSATE_CR_IN_24); } }
        }
        int? _DIALYSATE_CR_OUT_24;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [DIALYSATE_CR_OUT_24]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNDIALYSATE_CR_OUT_24 = "DIALYSATE_CR_OUT_24";
        /// <summary>
        /// 透析液肌酐(出)。
        /// </summary>
        [Entity(CNDIALYSATE_CR_OUT_24, 19, false)]
        public int? DIALYSATE_CR_OUT_24
        {
            get { return _DIALYSATE_CR_OUT_24; }
            set { if (OnPropertyChanged(CNDIALYSATE_CR_OUT_24, _DIALYSATE_CR_OUT_24, value)) { _DIALYSATE_CR_OUT_24 = value; SetFieldChanged(CNDIALYSATE_CR_OUT_24); } }
        }
        int? _DIALYSATE_CR_BUN_24;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [DIALYSATE_CR_BUN_24]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNDIALYSATE_CR_BUN_24 = "DIALYSATE_CR_BUN_24";
        /// <summary>
        /// 透析液尿素。
        /// </summary>
        [Entity(CNDIALYSATE_CR_BUN_24, 20, false)]
        public int? DIALYSATE_CR_BUN_24
        {
            get { return _DIALYSATE_CR_BUN_24; }
            set { if (OnPropertyChanged(CNDIALYSATE_CR_BUN_24, _DIALYSATE_CR_BUN_24, value)) { _DIALYSATE_CR_BUN_24 = value; SetFieldChanged(CNDIALYSATE_CR_BUN_24); } }
        }
        /// <summary>
        /// This is the 24-hour dialysate total. DIALYSATE_P_VAL is a separate column with its own
        /// setter, and nothing here keeps the two in step.
        /// </summary>
        int? _DIALYSATE_CR_24;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [DIALYSATE_CR_24]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNDIALYSATE_CR_24 = "DIALYSATE_CR_24";
        /// <summary>
        /// 24小时透析液总量。
        /// </summary>
        [Entity(CNDIALYSATE_CR_24, 21, false)]
        public int? DIALYSATE_CR_24
        {
            get { return _DIALYSATE_CR_24; }
            set { if (OnPropertyChanged(CNDIALYSATE_CR_24, _DIALYSATE_CR_24, value)) { _DIALYSATE_CR_24 = value; SetFieldChanged(CNDIALYSATE_CR_24); } }
        }
        int? _PRO;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [PRO]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNPRO = "PRO";
        /// <summary>
        /// 蛋白质。
        /// </summary>
        [Entity(CNPRO, 22, false)]
        public int? PRO
        {
            get { return _PRO; }
            set { if (OnPropertyChanged(CNPRO, _PRO, value)) { _PRO = value; SetFieldChanged(CNPRO); } }
        }
        int? _DIALYSATE_P;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [DIALYSATE_P]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNDIALYSATE_P = "DIALYSATE_P";
        /// <summary>
        /// 透析液磷。
        /// </summary>
        [Entity(CNDIALYSATE_P, 23, false)]
        public int? DIALYSATE_P
        {
            get { return _DIALYSATE_P; }
            set { if (OnPropertyChanged(CNDIALYSATE_P, _DIALYSATE_P, value)) { _DIALYSATE_P = value; SetFieldChanged(CNDIALYSATE_P); } }
        }
        int? _DIALYSATE_P_VAL;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [DIALYSATE_P_VAL]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNDIALYSATE_P_VAL = "DIALYSATE_P_VAL";
        /// <summary>
        /// 透析液总量。
        /// </summary>
        [Entity(CNDIALYSATE_P_VAL, 24, false)]
        public int? DIALYSATE_P_VAL
        {
            get { return _DIALYSATE_P_VAL; }
            set { if (OnPropertyChanged(CNDIALYSATE_P_VAL, _DIALYSATE_P_VAL, value)) { _DIALYSATE_P_VAL = value; SetFieldChanged(CNDIALYSATE_P_VAL); } }
        }
        int? _TOTAL_WATER;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [TOTAL_WATER]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNTOTAL_WATER = "TOTAL_WATER";
        /// <summary>
        /// 体表。
        /// </summary>
        [Entity(CNTOTAL_WATER, 25, false)]
        public int? TOTAL_WATER
        {
            get { return _TOTAL_WATER; }
            set { if (OnPropertyChanged(CNTOTAL_WATER, _TOTAL_WATER, value)) { _TOTAL_WATER = value; SetFieldChanged(CNTOTAL_WATER); } }
        }
        int? _EGFR;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [EGFR]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNEGFR = "EGFR";
        /// <summary>
        /// 肾小球滤过率。
        /// </summary>
        [Entity(CNEGFR, 26, false)]
        public int? EGFR
        {
            get { return _EGFR; }
            set { if (OnPropertyChanged(CNEGFR, _EGFR, value)) { _EGFR = value; SetFieldChanged(CNEGFR); } }
        }
        int? _CU;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [CU]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNCU = "CU";
        /// <summary>
        /// 探测尿清除率CU。
        /// </summary>
        [Entity(CNCU, 27, false)]
        public int? CU
        {
            get { return _CU; }
            set { if (OnPropertyChanged(CNCU, _CU, value)) { _CU = value; SetFieldChanged(CNCU); } }
        }
        int? _PD_NPNA;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [PD_NPNA]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNPD_NPNA = "PD_NPNA";
        /// <summary>
        /// 蛋白质分解代谢率。
        /// </summary>
        [Entity(CNPD_NPNA, 28, false)]
        public int? PD_NPNA
        {
            get { return _PD_NPNA; }
            set { if (OnPropertyChanged(CNPD_NPNA, _PD_NPNA, value)) { _PD_NPNA = value; SetFieldChanged(CNPD_NPNA); } }
        }
        /// <summary>
        /// This value is stored as given and is not computed here from PD_NPNA and TOTAL_WATER.
        /// Updating either of those leaves this column unchanged.
        /// </summary>
        int? _PRE_NPNA;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [PRE_NPNA]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNPRE_NPNA = "PRE_NPNA";
        /// <summary>
        /// PD_NPNA/（体表*4）。
        /// </summary>
        [Entity(CNPRE_NPNA, 29, false)]
        public int? PRE_NPNA
        {
            get { return _PRE_NPNA; }
            set { if (OnPropertyChanged(CNPRE_NPNA, _PRE_NPNA, value)) { _PRE_NPNA = value; SetFieldChanged(CNPRE_NPNA); } }
        }
        int? _UP_24;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [UP_24]。
        /// <para>数据库字段信息：int(4,0) Null.</para>
        /// </summary>
        public const string CNUP_24 = "UP_24";
        /// <summary>
        /// 24小时蛋白尿。
        /// </summary>
        [Entity(CNUP_24, 30, false)]
        public int? UP_24
        {
            get { return _UP_24; }
            set { if (OnPropertyChanged(CNUP_24, _UP_24, value)) { _UP_24 = value; SetFieldChanged(CNUP_24); } }
        }


        /// <summary>
        /// This field is non-nullable to match the NotNull column. An instance that never assigns
        /// it holds default(DateTime), not null, so an unset upload time cannot be detected by a
        /// null check.
        /// </summary>
        DateTime _PUSH_TIME;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [PUSH_TIME]。
        /// <para>数据库字段信息：datetime(8,3) NotNull.</para>
        /// </summary>
        public const string CNPUSH_TIME = "PUSH_TIME";
        /// <summary>
        /// 上传时间。
        /// </summary>
        [Entity(CNPUSH_TIME, 31, true)]
        public DateTime PUSH_TIME
        {
            get { return _PUSH_TIME; }
            set { if (OnPropertyChanged(CNPUSH_TIME, _PUSH_TIME, value)) { _PUSH_TIME = value; SetFieldChanged(CNPUSH_TIME); } }
        }


        /// <summary>
        /// This field is kept separately from PUSH_TIME. Nothing here strips the time part or
        /// copies one value into the other, so both must be set.
        /// </summary>
        DateTime _PUSH_DATE;
        /// <summary>
        /// 数据库表 [T_FOLLOW_SUFFICIENCY] 的字段 [PUSH_DATE]。
        /// <para>数据库字段信息：datetime(8,3) NotNull.</para>
        /// </summary>
        public const string CNPUSH_DATE = "PUSH_DATE";
        /// <summary>
        /// 上传日期。
        /// </summary>
        [Entity(CNPUSH_DATE, 32, true)]
        public DateTime PUSH_DATE
        {
            get { return _PUSH_DATE; }
            set { if (OnPropertyChanged(CNPUSH_DATE, _PUSH_DATE, value)) { _PUSH_DATE = value; SetFieldChanged(CNPUSH_DATE); } }
        }
    }
}
