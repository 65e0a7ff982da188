/*
 * Declares the state of a report form built on frmDataWindowReportBase: a public Hashtable, a
 * panel, two date pickers, a text box, two check boxes, three radio buttons, a label, three
 * buttons, and one DataGridView whose column fields are a single leading check-box column followed
 * by 499 text-box columns. Only the Hashtable gets a value in these declarations. Every control
 * field stays null until it is assigned, and reading one earlier throws NullReferenceException.
 * The column fields repeat name stems with numeric suffixes, for example CYZD with suffixes 1 to
 * 10, and ICU and XB with suffixes 1 to 5. Code that walks a group by suffix must therefore match
 * the exact names declared here.
 */
using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医疗病历首页信息
    /// </summary>
    public partial class frmMedicalRecordFrontSheet : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        #region 属性说明
        /// <summary>
        /// Created by its field initializer, which C# runs before the base-class constructor, so
        /// the table is already non-null while frmDataWindowReportBase's constructor runs. It is
        /// public and not readonly, so any caller can replace it, even with null. As a non-generic
        /// Hashtable it takes any object as key or value. The indexer returns null for a missing
        /// key rather than throwing. Add with an existing key throws ArgumentException, while the
        /// indexer setter overwrites. A null key throws ArgumentNullException.
        /// </summary>
        public Hashtable htYBDept = new Hashtable();
        #endregion

        /// <summary>
        /// Internal, so other types in this assembly can read or replace the grid, and renaming or
        /// retyping it is not a change local to this class. The order of the column fields below
        /// has no effect on display order. WinForms takes that order from the grid's Columns
        /// collection and each column's DisplayIndex.
        /// </summary>
        internal DataGridView dgvData;
        /// <summary>
        /// Private, unlike most controls here, so only this class can reach this panel.
        /// </summary>
        private Panel plDate;
        /// <summary>
        /// Nothing in these declarations relates dtpEnd to dtpStart. Each DateTimePicker keeps its
        /// own Value, so a range whose start falls after its end is not prevented here.
        /// </summary>
        internal DateTimePicker dtpEnd;
        internal DateTimePicker dtpStart;
        /// <summary>
        /// Internal, so other code in the assembly can read its Text directly. Text may be empty,
        /// and any trimming or parsing is left to whoever reads it.
        /// </summary>
        internal TextBox txtInpatientId;
        /// <summary>
        /// Private, like btnDiagnose and btnOutHjalriria below, so only this class can attach Click
        /// handlers to these buttons or change their Enabled state.
        /// </summary>
        private Button btnUpload;
        /// <summary>
        /// checkBox1 and checkBox2 are independent CheckBox controls. WinForms never unchecks one
        /// when the other is checked, so both, either or neither may be set.
        /// </summary>
        internal CheckBox checkBox1;
        internal CheckBox checkBox2;
        /// <summary>
        /// WinForms keeps at most one auto-checking RadioButton checked among those that share a
        /// parent container. If rdoSend, rdoNoSend and rdoAll sit in the same container, checking
        /// one clears the other two. Placed in different containers, they act independently.
        /// </summary>
        internal RadioButton rdoSend;
        internal RadioButton rdoNoSend;
        internal RadioButton rdoAll;
        /// <summary>
        /// Internal, so the text of this label can be set from other classes in the assembly as
        /// well as from this form.
        /// </summary>
        internal Label lblAll;
        private Button btnDiagnose;
        private Button btnOutHjalriria;
        /// <summary>
        /// The only check-box column among the grid fields. Its cell Value is an object that can be
        /// null before anything sets it, so reading it as a bool needs a null check before the
        /// cast. The identifier is the non-ASCII name 选择, which C# accepts as is.
        /// </summary>
        private DataGridViewCheckBoxColumn 选择;
        /// <summary>
        /// Every field from here to the end is a DataGridViewTextBoxColumn. Each cell holds an
        /// object, so a value read from these columns needs an explicit conversion before it is
        /// used as a number or a date.
        /// </summary>
        private DataGridViewTextBoxColumn YYBH;
        private DataGridViewTextBoxColumn YYMC;
        private DataGridViewTextBoxColumn YLFFFS;
        private DataGridViewTextBoxColumn JKKH;
        private DataGridViewTextBoxColumn NDZYCS;
        private DataGridViewTextBoxColumn BAH;
        private DataGridViewTextBoxColumn JZJLH;
        private DataGridViewTextBoxColumn ZKBH;
        private DataGridViewTextBoxColumn XM;
        private DataGridViewTextBoxColumn XB;
        private DataGridViewTextBoxColumn CSRQ;
        private DataGridViewTextBoxColumn NL;
        private DataGridViewTextBoxColumn GJ;
        private DataGridViewTextBoxColumn YL;
        private DataGridViewTextBoxColumn GMSFHM;
        private DataGridViewTextBoxColumn ZY;
        private DataGridViewTextBoxColumn HYZK;
        private DataGridViewTextBoxColumn CSD;
        private DataGridViewTextBoxColumn CSDXZDM;
        private DataGridViewTextBoxColumn JG;
        private DataGridViewTextBoxColumn JGXZDM;
        private DataGridViewTextBoxColumn MZ;
        private DataGridViewTextBoxColumn JZDDZ;
        private DataGridViewTextBoxColumn JZDXZDM;
        private DataGridViewTextBoxColumn JZDYZBM;
        private DataGridViewTextBoxColumn ZZDH;
        private DataGridViewTextBoxColumn HKSZD;
        private DataGridViewTextBoxColumn HKYZBM;
        private DataGridViewTextBoxColumn HKXZDM;
        private DataGridViewTextBoxColumn DWMC;
        private DataGridViewTextBoxColumn DWDZ;
        private DataGridViewTextBoxColumn DWDH;
        private DataGridViewTextBoxColumn DWYZBM;
        private DataGridViewTextBoxColumn LXRXM;
        private DataGridViewTextBoxColumn LXRGX;
        private DataGridViewTextBoxColumn LXRDZ;
        private DataGridViewTextBoxColumn LXRDH;
        private DataGridViewTextBoxColumn RYTJ;
        private DataGridViewTextBoxColumn RYRQ;
        private DataGridViewTextBoxColumn RYKB;
        private DataGridViewTextBoxColumn RYBS;
        private DataGridViewTextBoxColumn CYRQ;
        private DataGridViewTextBoxColumn CYKB;
        private DataGridViewTextBoxColumn CYBS;
        private DataGridViewTextBoxColumn ZKKB;
        private DataGridViewTextBoxColumn ZYTS;
        private DataGridViewTextBoxColumn MZYS;
        private DataGridViewTextBoxColumn MZYSBM;
        private DataGridViewTextBoxColumn MZZD;
        private DataGridViewTextBoxColumn MZZDBM;
        private DataGridViewTextBoxColumn RYZD;
        private DataGridViewTextBoxColumn RYZDBM;
        private DataGridViewTextBoxColumn RYQK;
        private DataGridViewTextBoxColumn RYQZRQ;
        private DataGridViewTextBoxColumn CYZD;
        private DataGridViewTextBoxColumn CYZDBM;
        private DataGridViewTextBoxColumn CYZDRYQK;
        private DataGridViewTextBoxColumn CYZDCYQK;
        /// <summary>
        /// CYZD, CYZDBM, CYZDRYQK and CYZDCYQK repeat as a block of four with suffixes 1 to 10.
        /// Counting the unsuffixed block just above, that makes eleven blocks, so a loop over
        /// suffixes 1 to 10 alone skips the unsuffixed one.
        /// </summary>
        private DataGridViewTextBoxColumn CYZD1;
        private DataGridViewTextBoxColumn CYZDBM1;
        private DataGridViewTextBoxColumn CYZDRYQK1;
        private DataGridViewTextBoxColumn CYZDCYQK1;
        private DataGridViewTextBoxColumn CYZD2;
        private DataGridViewTextBoxColumn CYZDBM2;
        private DataGridViewTextBoxColumn CYZDRYQK2;
        private DataGridViewTextBoxColumn CYZDCYQK2;
        private DataGridViewTextBoxColumn CYZD3;
        private DataGridViewTextBoxColumn CYZDBM3;
        private DataGridViewTextBoxColumn CYZDRYQK3;
        private DataGridViewTextBoxColumn CYZDCYQK3;
        private DataGridViewTextBoxColumn CYZD4;
        private DataGridViewTextBoxColumn CYZDBM4;
        private DataGridViewTextBoxColumn CYZDRYQK4;
        private DataGridViewTextBoxColumn CYZDCYQK4;
        private DataGridViewTextBoxColumn CYZD5;
        private DataGridViewTextBoxColumn CYZDBM5;
        private DataGridViewTextBoxColumn CYZDRYQK5;
        private DataGridViewTextBoxColumn CYZDCYQK5;
        private DataGridViewTextBoxColumn CYZD6;
        private DataGridViewTextBoxColumn CYZDBM6;
        private DataGridViewTextBoxColumn CYZDRYQK6;
        private DataGridViewTextBoxColumn CYZDCYQK6;
        private DataGridViewTextBoxColumn CYZD7;
        private DataGridViewTextBoxColumn CYZDBM7;
        private DataGridViewTextBoxColumn CYZDRYQK7;
        private DataGridViewTextBoxColumn CYZDCYQK7;
        private DataGridViewTextBoxColumn CYZD8;
        private DataGridViewTextBoxColumn CYZDBM8;
        private DataGridViewTextBoxColumn CYZDRYQK8;
        private DataGridViewTextBoxColumn CYZDCYQK8;
        private DataGridViewTextBoxColumn CYZD9;
        private DataGridViewTextBoxColumn CYZDBM9;
        private DataGridViewTextBoxColumn CYZDRYQK9;
        private DataGridViewTextBoxColumn CYZDCYQK9;
        private DataGridViewTextBoxColumn CYZD10;
        private DataGridViewTextBoxColumn CYZDBM10;
        private DataGridViewTextBoxColumn CYZDRYQK10;
        private DataGridViewTextBoxColumn CYZDCYQK10;
        /// <summary>
        /// From here the fields pair a stem with a BH-ended partner, for example ZRYS with ZRYSBH
        /// and BMY with BMYBH. The first pair breaks the simple pattern: KZR is paired with
        /// KZRYSBH, not KZRBH.
        /// </summary>
        private DataGridViewTextBoxColumn KZR;
        private DataGridViewTextBoxColumn KZRYSBH;
        private DataGridViewTextBoxColumn ZRYS;
        private DataGridViewTextBoxColumn ZRYSBH;
        private DataGridViewTextBoxColumn ZZYS;
        private DataGridViewTextBoxColumn ZZYSBH;
        private DataGridViewTextBoxColumn ZYYS;
        private DataGridViewTextBoxColumn ZYYSBH;
        private DataGridViewTextBoxColumn ZRHS;
        private DataGridViewTextBoxColumn ZRHSBH;
        private DataGridViewTextBoxColumn JXYS;
        private DataGridViewTextBoxColumn JXYSBH;
        private DataGridViewTextBoxColumn SXYS;
        private DataGridViewTextBoxColumn SXYSBH;
        private DataGridViewTextBoxColumn YJSSXYS;
        private DataGridViewTextBoxColumn YJSSXYSBH;
        private DataGridViewTextBoxColumn BMY;
        private DataGridViewTextBoxColumn BMYBH;
        private DataGridViewTextBoxColumn BAZL;
        private DataGridViewTextBoxColumn ZKYS;
        private DataGridViewTextBoxColumn ZKYSBH;
        private DataGridViewTextBoxColumn ZKHS;
        private DataGridViewTextBoxColumn ZKHSBH;
        private DataGridViewTextBoxColumn ZKRQ;
        /// <summary>
        /// The three BLZD groups are not uniform. Group 1 has BLZDMC1, BLZDBM1 and FHCD1 here, with
        /// BLH1 declared near the end. Group 2 declares all four stems with suffix 2. Group 3 uses
        /// BLZDMC without a suffix beside BLZDBM3, BLH3 and FHCD3.
        /// </summary>
        private DataGridViewTextBoxColumn BLZDMC1;
        private DataGridViewTextBoxColumn BLZDBM1;
        private DataGridViewTextBoxColumn FHCD1;
        private DataGridViewTextBoxColumn BLZDMC2;
        private DataGridViewTextBoxColumn BLZDBM2;
        private DataGridViewTextBoxColumn BLH2;
        private DataGridViewTextBoxColumn FHCD2;
        private DataGridViewTextBoxColumn BLZDMC;
        private DataGridViewTextBoxColumn BLZDBM3;
        private DataGridViewTextBoxColumn BLH3;
        private DataGridViewTextBoxColumn FHCD3;
        /// <summary>
        /// WBYYBM1 opens the WBYY stems, and WBYY2/WBYYBM2 and WBYY3/WBYYBM3 follow. WBYY1 itself
        /// is declared further down, next to BLH1.
        /// </summary>
        private DataGridViewTextBoxColumn WBYYBM1;
        private DataGridViewTextBoxColumn WBYY2;
        private DataGridViewTextBoxColumn WBYYBM2;
        private DataGridViewTextBoxColumn WBYY3;
        private DataGridViewTextBoxColumn WBYYBM3;
        private DataGridViewTextBoxColumn GMY;
        /// <summary>
        /// The SSCZ group with suffix 1 is split into three runs: SSCZBM1 through SSLX1 here, then
        /// SSCZMC1 through SSCZSZ1, then, after ZZJGDM, SSCZYZ1 through MZFJ1. Together they give
        /// the same fifteen stems that groups 3 to 9 later declare in one run.
        /// </summary>
        private DataGridViewTextBoxColumn SSCZBM1;
        private DataGridViewTextBoxColumn SSCZRQ1;
        private DataGridViewTextBoxColumn SSCZCXSJ1;
        private DataGridViewTextBoxColumn SSJB1;
        private DataGridViewTextBoxColumn SSLX1;
        private DataGridViewTextBoxColumn SSCZMC1;
        private DataGridViewTextBoxColumn SSCZBW1;
        private DataGridViewTextBoxColumn SSCZYS1;
        private DataGridViewTextBoxColumn SSCZSZ1;
        /// <summary>
        /// Has no numeric suffix and is declared between SSCZSZ1 and SSCZYZ1, in the middle of the
        /// first SSCZ group's fields.
        /// </summary>
        private DataGridViewTextBoxColumn ZZJGDM;
        private DataGridViewTextBoxColumn SSCZYZ1;
        private DataGridViewTextBoxColumn SSCZEZ1;
        private DataGridViewTextBoxColumn YHDJ1;
        private DataGridViewTextBoxColumn MZFS1;
        private DataGridViewTextBoxColumn MZYS1;
        private DataGridViewTextBoxColumn MZFJ1;
        /// <summary>
        /// The second SSCZ group begins here but stops after SSLX2. Its other ten fields, SSCZMC2
        /// through MZFJ2, are declared after WBYY1 near the end.
        /// </summary>
        private DataGridViewTextBoxColumn SSCZBM2;
        private DataGridViewTextBoxColumn SSCZRQ2;
        private DataGridViewTextBoxColumn SSCZCXSJ2;
        private DataGridViewTextBoxColumn SSJB2;
        private DataGridViewTextBoxColumn SSLX2;
        private DataGridViewTextBoxColumn QTF;
        private DataGridViewTextBoxColumn XX;
        private DataGridViewTextBoxColumn RHXX;
        private DataGridViewTextBoxColumn HBSAG;
        private DataGridViewTextBoxColumn HCVAB;
        private DataGridViewTextBoxColumn HIVAB;
        private DataGridViewTextBoxColumn RYYCY;
        private DataGridViewTextBoxColumn SQYSH;
        private DataGridViewTextBoxColumn LCYBL;
        private DataGridViewTextBoxColumn FSYBL;
        private DataGridViewTextBoxColumn SSBDYSL;
        private DataGridViewTextBoxColumn YWYL;
        private DataGridViewTextBoxColumn SFYC;
        private DataGridViewTextBoxColumn YCSJ;
        private DataGridViewTextBoxColumn YCFQ;
        private DataGridViewTextBoxColumn DDZC;
        private DataGridViewTextBoxColumn DDZCCD;
        private DataGridViewTextBoxColumn DDZCYY;
        private DataGridViewTextBoxColumn YYXQX;
        private DataGridViewTextBoxColumn YYXCCSL;
        private DataGridViewTextBoxColumn SHBFZ;
        private DataGridViewTextBoxColumn NISS;
        private DataGridViewTextBoxColumn MZYSZA;
        private DataGridViewTextBoxColumn MZHXBFZ;
        private DataGridViewTextBoxColumn MZSW;
        private DataGridViewTextBoxColumn MZDYX;
        private DataGridViewTextBoxColumn MZQT;
        private DataGridViewTextBoxColumn SFWZ;
        private DataGridViewTextBoxColumn QJCS;
        private DataGridViewTextBoxColumn QJCGCS;
        private DataGridViewTextBoxColumn HZQK;
        private DataGridViewTextBoxColumn SFYNBL;
        private DataGridViewTextBoxColumn JSCZBYSJ;
        private DataGridViewTextBoxColumn SFTYZD;
        private DataGridViewTextBoxColumn CFSSS;
        private DataGridViewTextBoxColumn ZSSSW;
        private DataGridViewTextBoxColumn SFYQZSS;
        private DataGridViewTextBoxColumn ZSSMC;
        private DataGridViewTextBoxColumn PCI;
        private DataGridViewTextBoxColumn CABG;
        private DataGridViewTextBoxColumn HXJSJ;
        private DataGridViewTextBoxColumn HXJRS;
        private DataGridViewTextBoxColumn HXJGR;
        private DataGridViewTextBoxColumn SFRGQDTC;
        private DataGridViewTextBoxColumn SFCFJHS;
        private DataGridViewTextBoxColumn CFJGSJ;
        private DataGridViewTextBoxColumn SFICUSW;
        private DataGridViewTextBoxColumn RYQXS;
        private DataGridViewTextBoxColumn RYQFZ;
        private DataGridViewTextBoxColumn RYHXS;
        private DataGridViewTextBoxColumn RYHFZ;
        /// <summary>
        /// ICU, APACHE, JICUSJ and CICUSJ repeat as blocks of four with suffixes 1 to 5, one block
        /// after another.
        /// </summary>
        private DataGridViewTextBoxColumn ICU1;
        private DataGridViewTextBoxColumn APACHE1;
        private DataGridViewTextBoxColumn JICUSJ1;
        private DataGridViewTextBoxColumn CICUSJ1;
        private DataGridViewTextBoxColumn ICU2;
        private DataGridViewTextBoxColumn APACHE2;
        private DataGridViewTextBoxColumn JICUSJ2;
        private DataGridViewTextBoxColumn CICUSJ2;
        private DataGridViewTextBoxColumn ICU3;
        private DataGridViewTextBoxColumn APACHE3;
        private DataGridViewTextBoxColumn JICUSJ3;
        private DataGridViewTextBoxColumn CICUSJ3;
        private DataGridViewTextBoxColumn ICU4;
        private DataGridViewTextBoxColumn APACHE4;
        private DataGridViewTextBoxColumn JICUSJ4;
        private DataGridViewTextBoxColumn CICUSJ4;
        private DataGridViewTextBoxColumn ICU5;
        private DataGridViewTextBoxColumn APACHE5;
        private DataGridViewTextBoxColumn JICUSJ5;
        private DataGridViewTextBoxColumn CICUSJ5;
        /// <summary>
        /// SFKJYW, SYCXSJ and SFLHYY appear twice, once without a suffix and once with suffix 1,
        /// giving two sets of the same three stems.
        /// </summary>
        private DataGridViewTextBoxColumn SFKJYW;
        private DataGridViewTextBoxColumn SYCXSJ;
        private DataGridViewTextBoxColumn SFLHYY;
        private DataGridViewTextBoxColumn SFKJYW1;
        private DataGridViewTextBoxColumn SYCXSJ1;
        private DataGridViewTextBoxColumn SFLHYY1;
        private DataGridViewTextBoxColumn SFSJ;
        private DataGridViewTextBoxColumn QJSSQ;
        private DataGridViewTextBoxColumn KGJZHSQ;
        private DataGridViewTextBoxColumn XGJZHSQ;
        private DataGridViewTextBoxColumn ZGJLQCSQ;
        private DataGridViewTextBoxColumn YWGM;
        private DataGridViewTextBoxColumn SWHZSJ;
        private DataGridViewTextBoxColumn SFBYDYL;
        private DataGridViewTextBoxColumn HXB;
        private DataGridViewTextBoxColumn XXB;
        private DataGridViewTextBoxColumn XJ;
        private DataGridViewTextBoxColumn QX;
        private DataGridViewTextBoxColumn ZTHS;
        private DataGridViewTextBoxColumn QT;
        private DataGridViewTextBoxColumn SFSXFY;
        private DataGridViewTextBoxColumn SFSY;
        private DataGridViewTextBoxColumn SYFY;
        private DataGridViewTextBoxColumn SFSSLCLJ;
        private DataGridViewTextBoxColumn SFWCLCLJ;
        private DataGridViewTextBoxColumn TCYY;
        private DataGridViewTextBoxColumn SFBY;
        private DataGridViewTextBoxColumn BYYY;
        private DataGridViewTextBoxColumn SFDBZ;
        private DataGridViewTextBoxColumn SFNRZK;
        private DataGridViewTextBoxColumn WNRYY;
        private DataGridViewTextBoxColumn TJHL;
        private DataGridViewTextBoxColumn YJHL;
        private DataGridViewTextBoxColumn EJHL;
        private DataGridViewTextBoxColumn SJHL;
        private DataGridViewTextBoxColumn RYDF;
        private DataGridViewTextBoxColumn CYDF;
        private DataGridViewTextBoxColumn ZGZDYJ;
        private DataGridViewTextBoxColumn GRZCS;
        private DataGridViewTextBoxColumn JMDG;
        private DataGridViewTextBoxColumn SFXYGR;
        private DataGridViewTextBoxColumn SFDNG;
        private DataGridViewTextBoxColumn SFMNGR;
        private DataGridViewTextBoxColumn SFSTYS;
        private DataGridViewTextBoxColumn YSSJ;
        private DataGridViewTextBoxColumn YSSL;
        private DataGridViewTextBoxColumn YSGJ;
        private DataGridViewTextBoxColumn YSYY;
        private DataGridViewTextBoxColumn LYFS;
        private DataGridViewTextBoxColumn SFZZY;
        private DataGridViewTextBoxColumn ZZYMD;
        private DataGridViewTextBoxColumn SFSZ;
        private DataGridViewTextBoxColumn SZQX;
        private DataGridViewTextBoxColumn SZZS;
        private DataGridViewTextBoxColumn SZYS;
        private DataGridViewTextBoxColumn SZNS;
        private DataGridViewTextBoxColumn SJBL;
        private DataGridViewTextBoxColumn TC;
        private DataGridViewTextBoxColumn CC;
        private DataGridViewTextBoxColumn TB;
        private DataGridViewTextBoxColumn HYPLD;
        private DataGridViewTextBoxColumn JCZ;
        /// <summary>
        /// XB, APGAR, SC, TZ, CCQK, CSSJ, CYQK, FMFS and XSECS repeat as blocks of nine with
        /// suffixes 1 to 5. XB1 to XB5 are separate fields from the unsuffixed XB declared near the
        /// top.
        /// </summary>
        private DataGridViewTextBoxColumn XB1;
        private DataGridViewTextBoxColumn APGAR1;
        private DataGridViewTextBoxColumn SC1;
        private DataGridViewTextBoxColumn TZ1;
        private DataGridViewTextBoxColumn CCQK1;
        private DataGridViewTextBoxColumn CSSJ1;
        private DataGridViewTextBoxColumn CYQK1;
        private DataGridViewTextBoxColumn FMFS1;
        private DataGridViewTextBoxColumn XSECS1;
        private DataGridViewTextBoxColumn XB2;
        private DataGridViewTextBoxColumn APGAR2;
        private DataGridViewTextBoxColumn SC2;
        private DataGridViewTextBoxColumn TZ2;
        private DataGridViewTextBoxColumn CCQK2;
        private DataGridViewTextBoxColumn CSSJ2;
        private DataGridViewTextBoxColumn CYQK2;
        private DataGridViewTextBoxColumn FMFS2;
        private DataGridViewTextBoxColumn XSECS2;
        private DataGridViewTextBoxColumn XB3;
        private DataGridViewTextBoxColumn APGAR3;
        private DataGridViewTextBoxColumn SC3;
        private DataGridViewTextBoxColumn TZ3;
        private DataGridViewTextBoxColumn CCQK3;
        private DataGridViewTextBoxColumn CSSJ3;
        private DataGridViewTextBoxColumn CYQK3;
        private DataGridViewTextBoxColumn FMFS3;
        private DataGridViewTextBoxColumn XSECS3;
        private DataGridViewTextBoxColumn XB4;
        private DataGridViewTextBoxColumn APGAR4;
        private DataGridViewTextBoxColumn SC4;
        private DataGridViewTextBoxColumn TZ4;
        private DataGridViewTextBoxColumn CCQK4;
        private DataGridViewTextBoxColumn CSSJ4;
        private DataGridViewTextBoxColumn CYQK4;
        private DataGridViewTextBoxColumn FMFS4;
        private DataGridViewTextBoxColumn XSECS4;
        private DataGridViewTextBoxColumn XB5;
        private DataGridViewTextBoxColumn APGAR5;
        private DataGridViewTextBoxColumn SC5;
        private DataGridViewTextBoxColumn TZ5;
        private DataGridViewTextBoxColumn CCQK5;
        private DataGridViewTextBoxColumn CSSJ5;
        private DataGridViewTextBoxColumn CYQK5;
        private DataGridViewTextBoxColumn FMFS5;
        private DataGridViewTextBoxColumn XSECS5;
        /// <summary>
        /// BLH1 and WBYY1 are the suffix-1 members of the BLZD and WBYY stems declared earlier.
        /// They sit here rather than beside BLZDMC1 and WBYYBM1, so search for them by name, not by
        /// position.
        /// </summary>
        private DataGridViewTextBoxColumn BLH1;
        private DataGridViewTextBoxColumn WBYY1;
        private DataGridViewTextBoxColumn SSCZMC2;
        private DataGridViewTextBoxColumn SSCZBW2;
        private DataGridViewTextBoxColumn SSCZYS2;
        private DataGridViewTextBoxColumn SSCZSZ2;
        private DataGridViewTextBoxColumn SSCZYZ2;
        private DataGridViewTextBoxColumn SSCZEZ2;
        private DataGridViewTextBoxColumn YHDJ2;
        private DataGridViewTextBoxColumn MZFS2;
        private DataGridViewTextBoxColumn MZYS2;
        private DataGridViewTextBoxColumn MZFJ2;
        /// <summary>
        /// Groups 3 to 9 each declare the fifteen SSCZ stems in one unbroken run, in the same order
        /// from SSCZBM through MZFJ.
        /// </summary>
        private DataGridViewTextBoxColumn SSCZBM3;
        private DataGridViewTextBoxColumn SSCZRQ3;
        private DataGridViewTextBoxColumn SSCZCXSJ3;
        private DataGridViewTextBoxColumn SSJB3;
        private DataGridViewTextBoxColumn SSLX3;
        private DataGridViewTextBoxColumn SSCZMC3;
        private DataGridViewTextBoxColumn SSCZBW3;
        private DataGridViewTextBoxColumn SSCZYS3;
        private DataGridViewTextBoxColumn SSCZSZ3;
        private DataGridViewTextBoxColumn SSCZYZ3;
        private DataGridViewTextBoxColumn SSCZEZ3;
        private DataGridViewTextBoxColumn YHDJ3;
        private DataGridViewTextBoxColumn MZFS3;
        private DataGridViewTextBoxColumn MZYS3;
        private DataGridViewTextBoxColumn MZFJ3;
        private DataGridViewTextBoxColumn SSCZBM4;
        private DataGridViewTextBoxColumn SSCZRQ4;
        private DataGridViewTextBoxColumn SSCZCXSJ4;
        private DataGridViewTextBoxColumn SSJB4;
        private DataGridViewTextBoxColumn SSLX4;
        private DataGridViewTextBoxColumn SSCZMC4;
        private DataGridViewTextBoxColumn SSCZBW4;
        private DataGridViewTextBoxColumn SSCZYS4;
        private DataGridViewTextBoxColumn SSCZSZ4;
        private DataGridViewTextBoxColumn SSCZYZ4;
        private DataGridViewTextBoxColumn SSCZEZ4;
        private DataGridViewTextBoxColumn YHDJ4;
        private DataGridViewTextBoxColumn MZFS4;
        private DataGridViewTextBoxColumn MZYS4;
        private DataGridViewTextBoxColumn MZFJ4;
        private DataGridViewTextBoxColumn SSCZBM5;
        private DataGridViewTextBoxColumn SSCZRQ5;
        private DataGridViewTextBoxColumn SSCZCXSJ5;
        private DataGridViewTextBoxColumn SSJB5;
        private DataGridViewTextBoxColumn SSLX5;
        private DataGridViewTextBoxColumn SSCZMC5;
        private DataGridViewTextBoxColumn SSCZBW5;
        private DataGridViewTextBoxColumn SSCZYS5;
        private DataGridViewTextBoxColumn SSCZSZ5;
        private DataGridViewTextBoxColumn SSCZYZ5;
        private DataGridViewTextBoxColumn SSCZEZ5;
        private DataGridViewTextBoxColumn YHDJ5;
        private DataGridViewTextBoxColumn MZFS5;
        private DataGridViewTextBoxColumn MZYS5;
        private DataGridViewTextBoxColumn MZFJ5;
        private DataGridViewTextBoxColumn SSCZBM6;
        private DataGridViewTextBoxColumn SSCZRQ6;
        private DataGridViewTextBoxColumn SSCZCXSJ6;
        private DataGridViewTextBoxColumn SSJB6;
        private DataGridViewTextBoxColumn SSLX6;
        private DataGridViewTextBoxColumn SSCZMC6;
        private DataGridViewTextBoxColumn SSCZBW6;
        private DataGridViewTextBoxColumn SSCZYS6;
        private DataGridViewTextBoxColumn SSCZSZ6;
        private DataGridViewTextBoxColumn SSCZYZ6;
        private DataGridViewTextBoxColumn SSCZEZ6;
        private DataGridViewTextBoxColumn YHDJ6;
        private DataGridViewTextBoxColumn MZFS6;
        private DataGridViewTextBoxColumn MZYS6;
        private DataGridViewTextBoxColumn MZFJ6;
        private DataGridViewTextBoxColumn SSCZBM7;
        private DataGridViewTextBoxColumn SSCZRQ7;
        private DataGridViewTextBoxColumn SSCZCXSJ7;
        private DataGridViewTextBoxColumn SSJB7;
        private DataGridViewTextBoxColumn SSLX7;
        private DataGridViewTextBoxColumn SSCZMC7;
        private DataGridViewTextBoxColumn SSCZBW7;
        private DataGridViewTextBoxColumn SSCZYS7;
        private DataGridViewTextBoxColumn SSCZSZ7;
        private DataGridViewTextBoxColumn SSCZYZ7;
        private DataGridViewTextBoxColumn SSCZEZ7;
        private DataGridViewTextBoxColumn YHDJ7;
        private DataGridViewTextBoxColumn MZFS7;
        private DataGridViewTextBoxColumn MZYS7;
        private DataGridViewTextBoxColumn MZFJ7;
        private DataGridViewTextBoxColumn SSCZBM8;
        private DataGridViewTextBoxColumn SSCZRQ8;
        private DataGridViewTextBoxColumn SSCZCXSJ8;
        private DataGridViewTextBoxColumn SSJB8;
        private DataGridViewTextBoxColumn SSLX8;
        private DataGridViewTextBoxColumn SSCZMC8;
        private DataGridViewTextBoxColumn SSCZBW8;
        private DataGridViewTextBoxColumn SSCZYS8;
        private DataGridViewTextBoxColumn SSCZSZ8;
        private DataGridViewTextBoxColumn SSCZYZ8;
        private DataGridViewTextBoxColumn SSCZEZ8;
        private DataGridViewTextBoxColumn YHDJ8;
        private DataGridViewTextBoxColumn MZFS8;
        private DataGridViewTextBoxColumn MZYS8;
        private DataGridViewTextBoxColumn MZFJ8;
        private DataGridViewTextBoxColumn SSCZBM9;
        private DataGridViewTextBoxColumn SSCZRQ9;
        private DataGridViewTextBoxColumn SSCZCXSJ9;
        private DataGridViewTextBoxColumn SSJB9;
        private DataGridViewTextBoxColumn SSLX9;
        private DataGridViewTextBoxColumn SSCZMC9;
        private DataGridViewTextBoxColumn SSCZBW9;
        private DataGridViewTextBoxColumn SSCZYS9;
        private DataGridViewTextBoxColumn SSCZSZ9;
        private DataGridViewTextBoxColumn SSCZYZ9;
        private DataGridViewTextBoxColumn SSCZEZ9;
        private DataGridViewTextBoxColumn YHDJ9;
        private DataGridViewTextBoxColumn MZFS9;
        private DataGridViewTextBoxColumn MZYS9;
        private DataGridViewTextBoxColumn MZFJ9;
        private DataGridViewTextBoxColumn SSCZBM10;
        private DataGridViewTextBoxColumn SSCZRQ10;
        /// <summary>
        /// In the tenth SSCZ group this field is named SSCZCX, while groups 1 to 9 use the SSCZCXSJ
        /// stem plus the suffix. Code that builds the name SSCZCXSJ10 finds no such field.
        /// </summary>
        private DataGridViewTextBoxColumn SSCZCX;
        private DataGridViewTextBoxColumn SSJB10;
        private DataGridViewTextBoxColumn SSLX10;
        private DataGridViewTextBoxColumn SSCZMC10;
        private DataGridViewTextBoxColumn SSCZBW10;
        private DataGridViewTextBoxColumn SSCZYS10;
        private DataGridViewTextBoxColumn SSCZSZ10;
        private DataGridViewTextBoxColumn SSCZYZ10;
        private DataGridViewTextBoxColumn SSCZEZ10;
        private DataGridViewTextBoxColumn YHDJ10;
        private DataGridViewTextBoxColumn MZFS10;
        private DataGridViewTextBoxColumn MZYS10;
        private DataGridViewTextBoxColumn MZFJ10;
        /// <summary>
        /// The fields from here on carry no numeric suffix, and each stem appears only once.
        /// </summary>
        private DataGridViewTextBoxColumn ZYZFY;
        private DataGridViewTextBoxColumn ZFJE;
        private DataGridViewTextBoxColumn YBYLFWF;
        private DataGridViewTextBoxColumn YBZLCZF;
        private DataGridViewTextBoxColumn HLF;
        private DataGridViewTextBoxColumn ZHYLQTF;
        private DataGridViewTextBoxColumn BLZDF;
        private DataGridViewTextBoxColumn SYSZDF;
        private DataGridViewTextBoxColumn YXXZDF;
        private DataGridViewTextBoxColumn LCZDF;
        private DataGridViewTextBoxColumn FSSZLF;
        private DataGridViewTextBoxColumn LCWLZLF;
        private DataGridViewTextBoxColumn SSZLF;
        private DataGridViewTextBoxColumn MZF;
        private DataGridViewTextBoxColumn SSF;
        private DataGridViewTextBoxColumn KFF;
        private DataGridViewTextBoxColumn ZYZLF;
        private DataGridViewTextBoxColumn XYF;
        private DataGridViewTextBoxColumn KJYWF;
        private DataGridViewTextBoxColumn ZHONGCY;
        private DataGridViewTextBoxColumn ZCY;
        private DataGridViewTextBoxColumn XF;
        private DataGridViewTextBoxColumn BDB;
        private DataGridViewTextBoxColumn QDB;
        private DataGridViewTextBoxColumn NXYZ;
        private DataGridViewTextBoxColumn XBYZ;
        private DataGridViewTextBoxColumn JCCLF;
        private DataGridViewTextBoxColumn ZLCLF;
        /// <summary>
        /// Declaring a column field does not put it in dgvData. A DataGridViewColumn shows only
        /// after it is added to the grid's Columns collection, and one column instance can belong
        /// to only one grid at a time.
        /// </summary>
        private DataGridViewTextBoxColumn SSCLF;
    }
}
