/*
 * Declares the fields of a Windows Forms report form derived from frmDataWindowReportBase: a
 * public Hashtable, a component container, a DataGridView, one checkbox grid column and a long run
 * of text grid columns, plus filter and action controls (a panel, two date pickers, a text box,
 * two buttons, two checkboxes, three radio buttons and a label). Each of these reference fields
 * holds null until something assigns it, and touching one before then raises
 * NullReferenceException. Many text columns form numbered repeating sets that share a name stem
 * and differ only by a numeric suffix, so fields with the same suffix belong to the same set.
 * Fields marked internal can be reached by other classes in the same assembly, while the private
 * ones can be reached only from within the class itself.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeDor.Ins.VELVOLIX
{
    public partial class frmMedicalRecordFrontSheet : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        #region 字典变量定义
        /// <summary>
        /// Public and mutable, so any caller can replace or clear the whole table, and readers
        /// always see whatever instance is current. As a Hashtable it keeps one value per key:
        /// adding a key that already exists throws ArgumentException, while assigning through the
        /// indexer overwrites the old value. A null key throws, and looking up a missing key
        /// returns null instead of throwing. Keys and values are typed only as object, so each
        /// reader must cast, and a wrong cast fails at run time rather than at compile time.
        /// </summary>
        public System.Collections.Hashtable htYBDept;
        #endregion

        /// <summary>
        /// Container for non-visual components owned by the form. Disposing the container also
        /// disposes every component that was added to it, so a component left out of it must be
        /// disposed on its own.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Internal, so other classes in the assembly can read its rows and selection directly. A
        /// DataGridView shows columns in the order of their DisplayIndex within its Columns
        /// collection, so the order of the column fields below says nothing about the order on
        /// screen.
        /// </summary>
        internal System.Windows.Forms.DataGridView dgvData;
        /// <summary>
        /// Changing Visible or Enabled on a Panel applies to every child control inside it, so
        /// hiding or disabling this one also affects any controls it holds.
        /// </summary>
        private System.Windows.Forms.Panel plDate;
        /// <summary>
        /// The two date pickers are separate controls, and each Value is read and set on its own.
        /// Because Value is a DateTime, it also carries a time-of-day part unless the reader strips
        /// it.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker dtpEnd;
        internal System.Windows.Forms.DateTimePicker dtpStart;
        /// <summary>
        /// TextBox.Text gives back a string, never null: it is empty when nothing was typed and can
        /// hold leading or trailing spaces unless the reader trims them.
        /// </summary>
        internal System.Windows.Forms.TextBox txtInpatientId;
        /// <summary>
        /// Private, so only code in this class can attach handlers to it. Click also fires when
        /// PerformClick is called, not only when the user clicks it.
        /// </summary>
        private System.Windows.Forms.Button btnCancelUpload;
        /// <summary>
        /// Private like the cancel button. Its Click event is raised by both a user click and
        /// PerformClick.
        /// </summary>
        private System.Windows.Forms.Button btnUpload;
        /// <summary>
        /// The two checkboxes act independently of each other and of the radio buttons. Checked
        /// alone is enough unless ThreeState is turned on, in which case CheckState also has an
        /// Indeterminate value.
        /// </summary>
        internal System.Windows.Forms.CheckBox checkBox1;
        internal System.Windows.Forms.CheckBox checkBox2;
        /// <summary>
        /// With AutoCheck left on, radio buttons that share one parent control are mutually
        /// exclusive: checking one unchecks the others under that same parent. Buttons placed under
        /// different parents do not affect each other.
        /// </summary>
        internal System.Windows.Forms.RadioButton rdoSend;
        internal System.Windows.Forms.RadioButton rdoNoSend;
        internal System.Windows.Forms.RadioButton rdoAll;
        /// <summary>
        /// Labels display text only and cannot take keyboard focus, so the user can read this one
        /// but not edit it.
        /// </summary>
        internal System.Windows.Forms.Label lblAll;
        /// <summary>
        /// Checkbox column; its cells hold bool values, or CheckState values when ThreeState is
        /// set. A click changes the cell only while it is in edit mode, and the grid commits the
        /// new value when the cell leaves edit mode or when CommitEdit is called. Code that reads
        /// the value right after a click, without committing, can still see the old state.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        /// <summary>
        /// First of the text columns. A cell lookup by string, such as Cells["YYBH"], matches the
        /// column's Name property and not this field name, so renaming the field alone leaves such
        /// lookups unchanged. By default a text column accepts up to 32767 typed characters per
        /// cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn YYBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn YYMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn YLFFFS;
        private System.Windows.Forms.DataGridViewTextBoxColumn JKKH;
        private System.Windows.Forms.DataGridViewTextBoxColumn NDZYCS;
        private System.Windows.Forms.DataGridViewTextBoxColumn BAH;
        private System.Windows.Forms.DataGridViewTextBoxColumn JZJLH;
        private System.Windows.Forms.DataGridViewTextBoxColumn SDYWH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZKBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn XM;
        /// <summary>
        /// XB here is its own field, separate from XB1 to XB5 in the numbered sets further down.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn XB;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn NL;
        private System.Windows.Forms.DataGridViewTextBoxColumn GJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn YL;
        private System.Windows.Forms.DataGridViewTextBoxColumn GMSFHM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZY;
        private System.Windows.Forms.DataGridViewTextBoxColumn HYZK;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSD;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSDXZDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn JG;
        private System.Windows.Forms.DataGridViewTextBoxColumn JGXZDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn JZDDZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn JZDXZDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn JZDYZBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZZDH;
        private System.Windows.Forms.DataGridViewTextBoxColumn HKSZD;
        private System.Windows.Forms.DataGridViewTextBoxColumn HKYZBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn HKXZDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWDZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWDH;
        private System.Windows.Forms.DataGridViewTextBoxColumn DWYZBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn LXRXM;
        private System.Windows.Forms.DataGridViewTextBoxColumn LXRGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn LXRDZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn LXRDH;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYTJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYKB;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYRQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYKB;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZKKB;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZYTS;
        /// <summary>
        /// MZYS here is a standalone column, separate from MZYS1 to MZYS10, which belong to the
        /// numbered sets of fifteen below.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYSBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZZD;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZZDBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYZD;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYZDBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYQK;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYQZRQ;
        /// <summary>
        /// Start of a group of four columns: CYZD, CYZDBM, CYZDRYQK and CYZDCYQK. The same four
        /// stems repeat below with suffixes 1 to 10, which makes eleven sets of four. When adding
        /// or removing a set, keep all four stems together so the suffixes stay aligned.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK;
        /// <summary>
        /// First numbered copy of the four-column set above. Each suffix from 1 to 10 has exactly
        /// one field for each of the four stems, declared side by side.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD6;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM6;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK6;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK6;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD7;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM7;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK7;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK7;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD8;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM8;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK8;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK8;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD9;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM9;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK9;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK9;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZD10;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDBM10;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDRYQK10;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYZDCYQK10;
        /// <summary>
        /// From here the columns mostly come in pairs: a name stem followed by the same stem ending
        /// in BH, such as KZR with KZRYSBH or BMY with BMYBH. Each pair is declared side by side.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn KZR;
        private System.Windows.Forms.DataGridViewTextBoxColumn KZRYSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZRYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZRYSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZZYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZZYSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZYYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZYYSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZRHS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZRHSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn JXYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn JXYSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn SXYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SXYSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn YJSSXYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn YJSSXYSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn BMY;
        private System.Windows.Forms.DataGridViewTextBoxColumn BMYBH;
        /// <summary>
        /// BAZL stands alone and has no BH partner. The pairs then carry on with ZKYS and ZKHS,
        /// followed by the single ZKRQ.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn BAZL;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZKYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZKYSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZKHS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZKHSBH;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZKRQ;
        /// <summary>
        /// Three numbered sets built on BLZDMC, BLZDBM and FHCD, with a BLH column in sets 2 and 3.
        /// BLH1 is declared much further down, and the third set's name column is BLZDMC without a
        /// suffix, so a search by suffix alone will miss both.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn BLZDMC1;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLZDBM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn FHCD1;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLZDMC2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLZDBM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FHCD2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLZDMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLZDBM3;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLH3;
        private System.Windows.Forms.DataGridViewTextBoxColumn FHCD3;
        /// <summary>
        /// Three numbered sets of WBYY and WBYYBM. WBYY1 is declared further down beside BLH1, so
        /// only WBYYBM1 of set 1 sits here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn WBYYBM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn WBYY2;
        private System.Windows.Forms.DataGridViewTextBoxColumn WBYYBM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn WBYY3;
        private System.Windows.Forms.DataGridViewTextBoxColumn WBYYBM3;
        private System.Windows.Forms.DataGridViewTextBoxColumn GMY;
        /// <summary>
        /// First of ten numbered sets of fifteen columns, from SSCZBM through MZFJ with the same
        /// suffix. The stems are SSCZBM, SSCZRQ, SSCZCXSJ, SSJB, SSLX, SSCZMC, SSCZBW, SSCZYS,
        /// SSCZSZ, SSCZYZ, SSCZEZ, YHDJ, MZFS, MZYS and MZFJ.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ1;
        /// <summary>
        /// ZZJGDM is declared in the middle of the first fifteen-column set but carries no suffix
        /// and does not repeat in the other sets.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ZZJGDM;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ1;
        /// <summary>
        /// Only the first five fields of set 2 are declared here. Its other ten, from SSCZMC2 to
        /// MZFJ2, are declared after WBYY1, further down.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX2;
        /// <summary>
        /// Flat columns that do not repeat, running until the first ICU set. None of them has a
        /// numbered partner.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn QTF;
        private System.Windows.Forms.DataGridViewTextBoxColumn XX;
        private System.Windows.Forms.DataGridViewTextBoxColumn RHXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn HBSAG;
        private System.Windows.Forms.DataGridViewTextBoxColumn HCVAB;
        private System.Windows.Forms.DataGridViewTextBoxColumn HIVAB;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYYCY;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQYSH;
        private System.Windows.Forms.DataGridViewTextBoxColumn LCYBL;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSYBL;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSBDYSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn YWYL;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFYC;
        private System.Windows.Forms.DataGridViewTextBoxColumn YCSJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn YCFQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn DDZC;
        private System.Windows.Forms.DataGridViewTextBoxColumn DDZCCD;
        private System.Windows.Forms.DataGridViewTextBoxColumn DDZCYY;
        private System.Windows.Forms.DataGridViewTextBoxColumn YYXQX;
        private System.Windows.Forms.DataGridViewTextBoxColumn YYXCCSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn SHBFZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn NISS;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYSZA;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZHXBFZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZSW;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZDYX;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZQT;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFWZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn QJCS;
        private System.Windows.Forms.DataGridViewTextBoxColumn QJCGCS;
        private System.Windows.Forms.DataGridViewTextBoxColumn HZQK;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFYNBL;
        private System.Windows.Forms.DataGridViewTextBoxColumn JSCZBYSJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFTYZD;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFSSS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZSSSW;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFYQZSS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZSSMC;
        private System.Windows.Forms.DataGridViewTextBoxColumn PCI;
        private System.Windows.Forms.DataGridViewTextBoxColumn CABG;
        private System.Windows.Forms.DataGridViewTextBoxColumn HXJSJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn HXJRS;
        private System.Windows.Forms.DataGridViewTextBoxColumn HXJGR;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFRGQDTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFCFJHS;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFJGSJ;
        /// <summary>
        /// SFICUSW is followed by two pairs that share the RYQ and RYH prefixes, each ending in XS
        /// and FZ.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SFICUSW;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYQXS;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYQFZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYHXS;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYHFZ;
        /// <summary>
        /// Five numbered sets of four columns: ICU, APACHE, JICUSJ and CICUSJ, with suffixes 1 to
        /// 5. Each set is declared as a contiguous block.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ICU1;
        private System.Windows.Forms.DataGridViewTextBoxColumn APACHE1;
        private System.Windows.Forms.DataGridViewTextBoxColumn JICUSJ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CICUSJ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ICU2;
        private System.Windows.Forms.DataGridViewTextBoxColumn APACHE2;
        private System.Windows.Forms.DataGridViewTextBoxColumn JICUSJ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CICUSJ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ICU3;
        private System.Windows.Forms.DataGridViewTextBoxColumn APACHE3;
        private System.Windows.Forms.DataGridViewTextBoxColumn JICUSJ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CICUSJ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ICU4;
        private System.Windows.Forms.DataGridViewTextBoxColumn APACHE4;
        private System.Windows.Forms.DataGridViewTextBoxColumn JICUSJ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CICUSJ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ICU5;
        private System.Windows.Forms.DataGridViewTextBoxColumn APACHE5;
        private System.Windows.Forms.DataGridViewTextBoxColumn JICUSJ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CICUSJ5;
        /// <summary>
        /// The three stems SFKJYW, SYCXSJ and SFLHYY appear once without a suffix and once with
        /// suffix 1, giving two parallel sets.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SFKJYW;
        private System.Windows.Forms.DataGridViewTextBoxColumn SYCXSJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFLHYY;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFKJYW1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SYCXSJ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFLHYY1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFSJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn QJSSQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn KGJZHSQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn XGJZHSQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZGJLQCSQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn YWGM;
        private System.Windows.Forms.DataGridViewTextBoxColumn SWHZSJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFBYDYL;
        /// <summary>
        /// Six flat columns declared in a row: HXB, XXB, XJ, QX, ZTHS and QT.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn HXB;
        private System.Windows.Forms.DataGridViewTextBoxColumn XXB;
        private System.Windows.Forms.DataGridViewTextBoxColumn XJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn QX;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZTHS;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFSXFY;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFSY;
        private System.Windows.Forms.DataGridViewTextBoxColumn SYFY;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFSSLCLJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFWCLCLJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn TCYY;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFBY;
        private System.Windows.Forms.DataGridViewTextBoxColumn BYYY;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFDBZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFNRZK;
        private System.Windows.Forms.DataGridViewTextBoxColumn WNRYY;
        /// <summary>
        /// Four columns whose names share the HL ending: TJHL, YJHL, EJHL and SJHL.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn TJHL;
        private System.Windows.Forms.DataGridViewTextBoxColumn YJHL;
        private System.Windows.Forms.DataGridViewTextBoxColumn EJHL;
        private System.Windows.Forms.DataGridViewTextBoxColumn SJHL;
        private System.Windows.Forms.DataGridViewTextBoxColumn RYDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZGZDYJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn GRZCS;
        private System.Windows.Forms.DataGridViewTextBoxColumn JMDG;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFXYGR;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFDNG;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFMNGR;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFSTYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn YSSJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn YSSL;
        private System.Windows.Forms.DataGridViewTextBoxColumn YSGJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn YSYY;
        private System.Windows.Forms.DataGridViewTextBoxColumn LYFS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SFZZY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZZYMD;
        /// <summary>
        /// SFSZ is followed by four columns that share the SZ prefix.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SFSZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn SZQX;
        private System.Windows.Forms.DataGridViewTextBoxColumn SZZS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SZYS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SZNS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SJBL;
        private System.Windows.Forms.DataGridViewTextBoxColumn TC;
        private System.Windows.Forms.DataGridViewTextBoxColumn CC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TB;
        private System.Windows.Forms.DataGridViewTextBoxColumn HYPLD;
        private System.Windows.Forms.DataGridViewTextBoxColumn JCZ;
        /// <summary>
        /// Five numbered sets of nine columns: XB, APGAR, SC, TZ, CCQK, CSSJ, CYQK, FMFS and XSECS,
        /// with suffixes 1 to 5. Each set is declared as a contiguous block.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn XB1;
        private System.Windows.Forms.DataGridViewTextBoxColumn APGAR1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SC1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TZ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCQK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSSJ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYQK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMFS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn XSECS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn XB2;
        private System.Windows.Forms.DataGridViewTextBoxColumn APGAR2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SC2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TZ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCQK2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSSJ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYQK2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMFS2;
        private System.Windows.Forms.DataGridViewTextBoxColumn XSECS2;
        private System.Windows.Forms.DataGridViewTextBoxColumn XB3;
        private System.Windows.Forms.DataGridViewTextBoxColumn APGAR3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SC3;
        private System.Windows.Forms.DataGridViewTextBoxColumn TZ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCQK3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSSJ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYQK3;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMFS3;
        private System.Windows.Forms.DataGridViewTextBoxColumn XSECS3;
        private System.Windows.Forms.DataGridViewTextBoxColumn XB4;
        private System.Windows.Forms.DataGridViewTextBoxColumn APGAR4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SC4;
        private System.Windows.Forms.DataGridViewTextBoxColumn TZ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCQK4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSSJ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYQK4;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMFS4;
        private System.Windows.Forms.DataGridViewTextBoxColumn XSECS4;
        private System.Windows.Forms.DataGridViewTextBoxColumn XB5;
        private System.Windows.Forms.DataGridViewTextBoxColumn APGAR5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SC5;
        private System.Windows.Forms.DataGridViewTextBoxColumn TZ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCQK5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CSSJ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn CYQK5;
        private System.Windows.Forms.DataGridViewTextBoxColumn FMFS5;
        private System.Windows.Forms.DataGridViewTextBoxColumn XSECS5;
        /// <summary>
        /// BLH1 and WBYY1 belong to the numbered sets declared earlier, next to BLZDMC1 and
        /// WBYYBM1, even though they are declared here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn BLH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn WBYY1;
        /// <summary>
        /// The other ten columns of fifteen-column set 2, which completes the set whose first five
        /// fields were declared after SSCZEZ1 and MZFJ1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ2;
        /// <summary>
        /// Sets 3 to 10 of the fifteen-column group follow one after another, each a contiguous
        /// block in the same stem order as set 1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS3;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS3;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS4;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS4;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS5;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS5;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ5;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ6;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ6;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS6;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS6;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ7;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ7;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS7;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS7;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ7;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ8;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ8;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS8;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS8;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ8;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCXSJ9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ9;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ9;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS9;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS9;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ9;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBM10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZRQ10;
        /// <summary>
        /// In set 10, the field in the SSCZCXSJ position is named SSCZCX, so code that builds the
        /// name from the stem plus the suffix will not find it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZCX;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSJB10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSLX10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZMC10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZBW10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYS10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZSZ10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZYZ10;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCZEZ10;
        private System.Windows.Forms.DataGridViewTextBoxColumn YHDJ10;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFS10;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZYS10;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZFJ10;
        /// <summary>
        /// Closing run of flat columns. None of them repeats with a numeric suffix.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ZYZFY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZFJE;
        private System.Windows.Forms.DataGridViewTextBoxColumn YBYLFWF;
        private System.Windows.Forms.DataGridViewTextBoxColumn YBZLCZF;
        private System.Windows.Forms.DataGridViewTextBoxColumn HLF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZHYLQTF;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLZDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn SYSZDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn YXXZDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn LCZDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSSZLF;
        private System.Windows.Forms.DataGridViewTextBoxColumn LCWLZLF;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSZLF;
        private System.Windows.Forms.DataGridViewTextBoxColumn MZF;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSF;
        private System.Windows.Forms.DataGridViewTextBoxColumn KFF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZYZLF;
        private System.Windows.Forms.DataGridViewTextBoxColumn XYF;
        private System.Windows.Forms.DataGridViewTextBoxColumn KJYWF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZHONGCY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZCY;
        private System.Windows.Forms.DataGridViewTextBoxColumn XF;
        private System.Windows.Forms.DataGridViewTextBoxColumn BDB;
        private System.Windows.Forms.DataGridViewTextBoxColumn QDB;
        private System.Windows.Forms.DataGridViewTextBoxColumn NXYZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn XBYZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn JCCLF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZLCLF;
        private System.Windows.Forms.DataGridViewTextBoxColumn SSCLF;
    }
}
