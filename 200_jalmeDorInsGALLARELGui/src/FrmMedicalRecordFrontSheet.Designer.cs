namespace jalmeDor.Ins.GALLAREL.Gui
{
    partial class frmMedicalRecordFrontSheet
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.plDate = new System.Windows.Forms.Panel();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.txtInpatientId = new System.Windows.Forms.TextBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoNoSend = new System.Windows.Forms.RadioButton();
            this.rdoSend = new System.Windows.Forms.RadioButton();
            this.btnUpload = new System.Windows.Forms.Button();
            this.lblAll = new System.Windows.Forms.Label();
            this.btnDiagnose = new System.Windows.Forms.Button();
            this.btnOutHjalriria = new System.Windows.Forms.Button();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.YYBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YYMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YLFFFS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JKKH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NDZYCS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BAH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JZJLH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZKBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GMSFHM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HYZK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSDXZDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JGXZDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JZDDZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JZDXZDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JZDYZBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZZDH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HKSZD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HKYZBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HKXZDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWDZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWDH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DWYZBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LXRXM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LXRGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LXRDZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LXRDH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYTJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYKB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYKB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZKKB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZYTS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYSBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZZD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZZDBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYZD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYZDBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYQK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYQZRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZD10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDBM10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDRYQK10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYZDCYQK10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KZR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KZRYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZRYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZRYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZZYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZZYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZYYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZYYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZRHS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZRHSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JXYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JXYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SXYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SXYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YJSSXYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YJSSXYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BMY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BMYBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BAZL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZKYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZKYSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZKHS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZKHSBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZKRQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLZDMC1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLZDBM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FHCD1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLZDMC2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLZDBM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FHCD2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLZDMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLZDBM3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLH3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FHCD3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WBYYBM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WBYY2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WBYYBM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WBYY3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WBYYBM3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GMY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZZJGDM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QTF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RHXX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HBSAG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HCVAB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HIVAB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYYCY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SQYSH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LCYBL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSYBL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSBDYSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YWYL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFYC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YCSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YCFQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DDZC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DDZCCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DDZCYY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YYXQX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YYXCCSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SHBFZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NISS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYSZA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZHXBFZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZSW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZDYX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZQT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFWZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QJCS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QJCGCS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HZQK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFYNBL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JSCZBYSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFTYZD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFSSS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZSSSW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFYQZSS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZSSMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PCI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CABG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HXJSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HXJRS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HXJGR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFRGQDTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFCFJHS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFJGSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFICUSW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYQXS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYQFZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYHXS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYHFZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICU1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APACHE1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JICUSJ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CICUSJ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICU2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APACHE2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JICUSJ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CICUSJ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICU3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APACHE3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JICUSJ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CICUSJ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICU4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APACHE4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JICUSJ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CICUSJ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICU5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APACHE5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JICUSJ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CICUSJ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFKJYW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SYCXSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFLHYY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFKJYW1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SYCXSJ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFLHYY1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QJSSQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KGJZHSQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XGJZHSQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZGJLQCSQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YWGM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SWHZSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFBYDYL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HXB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XXB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZTHS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFSXFY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFSY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SYFY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFSSLCLJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFWCLCLJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TCYY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFBY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BYYY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFDBZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFNRZK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WNRYY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TJHL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YJHL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EJHL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SJHL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RYDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZGZDYJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GRZCS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JMDG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFXYGR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFDNG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFMNGR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFSTYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YSSJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YSSL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YSGJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YSYY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LYFS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFZZY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZZYMD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SFSZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SZQX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SZZS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SZYS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SZNS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SJBL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HYPLD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JCZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XB1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APGAR1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SC1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TZ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCQK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSSJ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYQK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FMFS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XSECS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XB2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APGAR2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SC2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TZ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCQK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSSJ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYQK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FMFS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XSECS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XB3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APGAR3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SC3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TZ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCQK3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSSJ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYQK3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FMFS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XSECS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XB4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APGAR4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SC4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TZ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCQK4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSSJ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYQK4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FMFS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XSECS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XB5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APGAR5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SC5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TZ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCQK5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CSSJ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CYQK5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FMFS5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XSECS5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WBYY1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCXSJ9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBM10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZRQ10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZCX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSJB10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSLX10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZMC10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZBW10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYS10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZSZ10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZYZ10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCZEZ10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YHDJ10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFS10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZYS10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZFJ10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZYZFY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZFJE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YBYLFWF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YBZLCZF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HLF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZHYLQTF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLZDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SYSZDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YXXZDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LCZDF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSSZLF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LCWLZLF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSZLF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MZF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KFF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZYZLF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XYF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KJYWF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZHONGCY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZCY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QDB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NXYZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XBYZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JCCLF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZLCLF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SSCLF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlQueryBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.plDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.btnOutHjalriria);
            this.pnlQueryBox.Controls.Add(this.btnDiagnose);
            this.pnlQueryBox.Controls.Add(this.btnUpload);
            this.pnlQueryBox.Controls.Add(this.rdoSend);
            this.pnlQueryBox.Controls.Add(this.rdoNoSend);
            this.pnlQueryBox.Controls.Add(this.rdoAll);
            this.pnlQueryBox.Controls.Add(this.txtInpatientId);
            this.pnlQueryBox.Controls.Add(this.checkBox2);
            this.pnlQueryBox.Controls.Add(this.plDate);
            this.pnlQueryBox.Controls.Add(this.checkBox1);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(4);
            this.pnlQueryBox.Size = new System.Drawing.Size(296, 508);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.checkBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.plDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.checkBox2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.txtInpatientId, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdoAll, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdoNoSend, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdoSend, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnUpload, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnDiagnose, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnOutHjalriria, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.Location = new System.Drawing.Point(14, 303);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(4);
            this.btnQuery.Size = new System.Drawing.Size(130, 39);
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.选择,
            this.YYBH,
            this.YYMC,
            this.YLFFFS,
            this.JKKH,
            this.NDZYCS,
            this.BAH,
            this.JZJLH,
            this.ZKBH,
            this.XM,
            this.XB,
            this.CSRQ,
            this.NL,
            this.GJ,
            this.YL,
            this.GMSFHM,
            this.ZY,
            this.HYZK,
            this.CSD,
            this.CSDXZDM,
            this.JG,
            this.JGXZDM,
            this.MZ,
            this.JZDDZ,
            this.JZDXZDM,
            this.JZDYZBM,
            this.ZZDH,
            this.HKSZD,
            this.HKYZBM,
            this.HKXZDM,
            this.DWMC,
            this.DWDZ,
            this.DWDH,
            this.DWYZBM,
            this.LXRXM,
            this.LXRGX,
            this.LXRDZ,
            this.LXRDH,
            this.RYTJ,
            this.RYRQ,
            this.RYKB,
            this.RYBS,
            this.CYRQ,
            this.CYKB,
            this.CYBS,
            this.ZKKB,
            this.ZYTS,
            this.MZYS,
            this.MZYSBM,
            this.MZZD,
            this.MZZDBM,
            this.RYZD,
            this.RYZDBM,
            this.RYQK,
            this.RYQZRQ,
            this.CYZD,
            this.CYZDBM,
            this.CYZDRYQK,
            this.CYZDCYQK,
            this.CYZD1,
            this.CYZDBM1,
            this.CYZDRYQK1,
            this.CYZDCYQK1,
            this.CYZD2,
            this.CYZDBM2,
            this.CYZDRYQK2,
            this.CYZDCYQK2,
            this.CYZD3,
            this.CYZDBM3,
            this.CYZDRYQK3,
            this.CYZDCYQK3,
            this.CYZD4,
            this.CYZDBM4,
            this.CYZDRYQK4,
            this.CYZDCYQK4,
            this.CYZD5,
            this.CYZDBM5,
            this.CYZDRYQK5,
            this.CYZDCYQK5,
            this.CYZD6,
            this.CYZDBM6,
            this.CYZDRYQK6,
            this.CYZDCYQK6,
            this.CYZD7,
            this.CYZDBM7,
            this.CYZDRYQK7,
            this.CYZDCYQK7,
            this.CYZD8,
            this.CYZDBM8,
            this.CYZDRYQK8,
            this.CYZDCYQK8,
            this.CYZD9,
            this.CYZDBM9,
            this.CYZDRYQK9,
            this.CYZDCYQK9,
            this.CYZD10,
            this.CYZDBM10,
            this.CYZDRYQK10,
            this.CYZDCYQK10,
            this.KZR,
            this.KZRYSBH,
            this.ZRYS,
            this.ZRYSBH,
            this.ZZYS,
            this.ZZYSBH,
            this.ZYYS,
            this.ZYYSBH,
            this.ZRHS,
            this.ZRHSBH,
            this.JXYS,
            this.JXYSBH,
            this.SXYS,
            this.SXYSBH,
            this.YJSSXYS,
            this.YJSSXYSBH,
            this.BMY,
            this.BMYBH,
            this.BAZL,
            this.ZKYS,
            this.ZKYSBH,
            this.ZKHS,
            this.ZKHSBH,
            this.ZKRQ,
            this.BLZDMC1,
            this.BLZDBM1,
            this.FHCD1,
            this.BLZDMC2,
            this.BLZDBM2,
            this.BLH2,
            this.FHCD2,
            this.BLZDMC,
            this.BLZDBM3,
            this.BLH3,
            this.FHCD3,
            this.WBYYBM1,
            this.WBYY2,
            this.WBYYBM2,
            this.WBYY3,
            this.WBYYBM3,
            this.GMY,
            this.SSCZBM1,
            this.SSCZRQ1,
            this.SSCZCXSJ1,
            this.SSJB1,
            this.SSLX1,
            this.SSCZMC1,
            this.SSCZBW1,
            this.SSCZYS1,
            this.SSCZSZ1,
            this.ZZJGDM,
            this.SSCZYZ1,
            this.SSCZEZ1,
            this.YHDJ1,
            this.MZFS1,
            this.MZYS1,
            this.MZFJ1,
            this.SSCZBM2,
            this.SSCZRQ2,
            this.SSCZCXSJ2,
            this.SSJB2,
            this.SSLX2,
            this.QTF,
            this.XX,
            this.RHXX,
            this.HBSAG,
            this.HCVAB,
            this.HIVAB,
            this.RYYCY,
            this.SQYSH,
            this.LCYBL,
            this.FSYBL,
            this.SSBDYSL,
            this.YWYL,
            this.SFYC,
            this.YCSJ,
            this.YCFQ,
            this.DDZC,
            this.DDZCCD,
            this.DDZCYY,
            this.YYXQX,
            this.YYXCCSL,
            this.SHBFZ,
            this.NISS,
            this.MZYSZA,
            this.MZHXBFZ,
            this.MZSW,
            this.MZDYX,
            this.MZQT,
            this.SFWZ,
            this.QJCS,
            this.QJCGCS,
            this.HZQK,
            this.SFYNBL,
            this.JSCZBYSJ,
            this.SFTYZD,
            this.CFSSS,
            this.ZSSSW,
            this.SFYQZSS,
            this.ZSSMC,
            this.PCI,
            this.CABG,
            this.HXJSJ,
            this.HXJRS,
            this.HXJGR,
            this.SFRGQDTC,
            this.SFCFJHS,
            this.CFJGSJ,
            this.SFICUSW,
            this.RYQXS,
            this.RYQFZ,
            this.RYHXS,
            this.RYHFZ,
            this.ICU1,
            this.APACHE1,
            this.JICUSJ1,
            this.CICUSJ1,
            this.ICU2,
            this.APACHE2,
            this.JICUSJ2,
            this.CICUSJ2,
            this.ICU3,
            this.APACHE3,
            this.JICUSJ3,
            this.CICUSJ3,
            this.ICU4,
            this.APACHE4,
            this.JICUSJ4,
            this.CICUSJ4,
            this.ICU5,
            this.APACHE5,
            this.JICUSJ5,
            this.CICUSJ5,
            this.SFKJYW,
            this.SYCXSJ,
            this.SFLHYY,
            this.SFKJYW1,
            this.SYCXSJ1,
            this.SFLHYY1,
            this.SFSJ,
            this.QJSSQ,
            this.KGJZHSQ,
            this.XGJZHSQ,
            this.ZGJLQCSQ,
            this.YWGM,
            this.SWHZSJ,
            this.SFBYDYL,
            this.HXB,
            this.XXB,
            this.XJ,
            this.QX,
            this.ZTHS,
            this.QT,
            this.SFSXFY,
            this.SFSY,
            this.SYFY,
            this.SFSSLCLJ,
            this.SFWCLCLJ,
            this.TCYY,
            this.SFBY,
            this.BYYY,
            this.SFDBZ,
            this.SFNRZK,
            this.WNRYY,
            this.TJHL,
            this.YJHL,
            this.EJHL,
            this.SJHL,
            this.RYDF,
            this.CYDF,
            this.ZGZDYJ,
            this.GRZCS,
            this.JMDG,
            this.SFXYGR,
            this.SFDNG,
            this.SFMNGR,
            this.SFSTYS,
            this.YSSJ,
            this.YSSL,
            this.YSGJ,
            this.YSYY,
            this.LYFS,
            this.SFZZY,
            this.ZZYMD,
            this.SFSZ,
            this.SZQX,
            this.SZZS,
            this.SZYS,
            this.SZNS,
            this.SJBL,
            this.TC,
            this.CC,
            this.TB,
            this.HYPLD,
            this.JCZ,
            this.XB1,
            this.APGAR1,
            this.SC1,
            this.TZ1,
            this.CCQK1,
            this.CSSJ1,
            this.CYQK1,
            this.FMFS1,
            this.XSECS1,
            this.XB2,
            this.APGAR2,
            this.SC2,
            this.TZ2,
            this.CCQK2,
            this.CSSJ2,
            this.CYQK2,
            this.FMFS2,
            this.XSECS2,
            this.XB3,
            this.APGAR3,
            this.SC3,
            this.TZ3,
            this.CCQK3,
            this.CSSJ3,
            this.CYQK3,
            this.FMFS3,
            this.XSECS3,
            this.XB4,
            this.APGAR4,
            this.SC4,
            this.TZ4,
            this.CCQK4,
            this.CSSJ4,
            this.CYQK4,
            this.FMFS4,
            this.XSECS4,
            this.XB5,
            this.APGAR5,
            this.SC5,
            this.TZ5,
            this.CCQK5,
            this.CSSJ5,
            this.CYQK5,
            this.FMFS5,
            this.XSECS5,
            this.BLH1,
            this.WBYY1,
            this.SSCZMC2,
            this.SSCZBW2,
            this.SSCZYS2,
            this.SSCZSZ2,
            this.SSCZYZ2,
            this.SSCZEZ2,
            this.YHDJ2,
            this.MZFS2,
            this.MZYS2,
            this.MZFJ2,
            this.SSCZBM3,
            this.SSCZRQ3,
            this.SSCZCXSJ3,
            this.SSJB3,
            this.SSLX3,
            this.SSCZMC3,
            this.SSCZBW3,
            this.SSCZYS3,
            this.SSCZSZ3,
            this.SSCZYZ3,
            this.SSCZEZ3,
            this.YHDJ3,
            this.MZFS3,
            this.MZYS3,
            this.MZFJ3,
            this.SSCZBM4,
            this.SSCZRQ4,
            this.SSCZCXSJ4,
            this.SSJB4,
            this.SSLX4,
            this.SSCZMC4,
            this.SSCZBW4,
            this.SSCZYS4,
            this.SSCZSZ4,
            this.SSCZYZ4,
            this.SSCZEZ4,
            this.YHDJ4,
            this.MZFS4,
            this.MZYS4,
            this.MZFJ4,
            this.SSCZBM5,
            this.SSCZRQ5,
            this.SSCZCXSJ5,
            this.SSJB5,
            this.SSLX5,
            this.SSCZMC5,
            this.SSCZBW5,
            this.SSCZYS5,
            this.SSCZSZ5,
            this.SSCZYZ5,
            this.SSCZEZ5,
            this.YHDJ5,
            this.MZFS5,
            this.MZYS5,
            this.MZFJ5,
            this.SSCZBM6,
            this.SSCZRQ6,
            this.SSCZCXSJ6,
            this.SSJB6,
            this.SSLX6,
            this.SSCZMC6,
            this.SSCZBW6,
            this.SSCZYS6,
            this.SSCZSZ6,
            this.SSCZYZ6,
            this.SSCZEZ6,
            this.YHDJ6,
            this.MZFS6,
            this.MZYS6,
            this.MZFJ6,
            this.SSCZBM7,
            this.SSCZRQ7,
            this.SSCZCXSJ7,
            this.SSJB7,
            this.SSLX7,
            this.SSCZMC7,
            this.SSCZBW7,
            this.SSCZYS7,
            this.SSCZSZ7,
            this.SSCZYZ7,
            this.SSCZEZ7,
            this.YHDJ7,
            this.MZFS7,
            this.MZYS7,
            this.MZFJ7,
            this.SSCZBM8,
            this.SSCZRQ8,
            this.SSCZCXSJ8,
            this.SSJB8,
            this.SSLX8,
            this.SSCZMC8,
            this.SSCZBW8,
            this.SSCZYS8,
            this.SSCZSZ8,
            this.SSCZYZ8,
            this.SSCZEZ8,
            this.YHDJ8,
            this.MZFS8,
            this.MZYS8,
            this.MZFJ8,
            this.SSCZBM9,
            this.SSCZRQ9,
            this.SSCZCXSJ9,
            this.SSJB9,
            this.SSLX9,
            this.SSCZMC9,
            this.SSCZBW9,
            this.SSCZYS9,
            this.SSCZSZ9,
            this.SSCZYZ9,
            this.SSCZEZ9,
            this.YHDJ9,
            this.MZFS9,
            this.MZYS9,
            this.MZFJ9,
            this.SSCZBM10,
            this.SSCZRQ10,
            this.SSCZCX,
            this.SSJB10,
            this.SSLX10,
            this.SSCZMC10,
            this.SSCZBW10,
            this.SSCZYS10,
            this.SSCZSZ10,
            this.SSCZYZ10,
            this.SSCZEZ10,
            this.YHDJ10,
            this.MZFS10,
            this.MZYS10,
            this.MZFJ10,
            this.ZYZFY,
            this.ZFJE,
            this.YBYLFWF,
            this.YBZLCZF,
            this.HLF,
            this.ZHYLQTF,
            this.BLZDF,
            this.SYSZDF,
            this.YXXZDF,
            this.LCZDF,
            this.FSSZLF,
            this.LCWLZLF,
            this.SSZLF,
            this.MZF,
            this.SSF,
            this.KFF,
            this.ZYZLF,
            this.XYF,
            this.KJYWF,
            this.ZHONGCY,
            this.ZCY,
            this.XF,
            this.BDB,
            this.QDB,
            this.NXYZ,
            this.XBYZ,
            this.JCCLF,
            this.ZLCLF,
            this.SSCLF});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.Location = new System.Drawing.Point(309, 39);
            this.dgvData.Margin = new System.Windows.Forms.Padding(4);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1033, 686);
            this.dgvData.TabIndex = 2;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(9, 28);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(86, 28);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "时间段";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // plDate
            // 
            this.plDate.Controls.Add(this.dtpEnd);
            this.plDate.Controls.Add(this.dtpStart);
            this.plDate.Location = new System.Drawing.Point(14, 55);
            this.plDate.Margin = new System.Windows.Forms.Padding(4);
            this.plDate.Name = "plDate";
            this.plDate.Size = new System.Drawing.Size(275, 85);
            this.plDate.TabIndex = 4;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(14, 43);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(256, 31);
            this.dtpEnd.TabIndex = 2;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(14, 4);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(256, 31);
            this.dtpStart.TabIndex = 1;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(10, 147);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(86, 28);
            this.checkBox2.TabIndex = 5;
            this.checkBox2.Text = "住院号";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // txtInpatientId
            // 
            this.txtInpatientId.Enabled = false;
            this.txtInpatientId.Location = new System.Drawing.Point(28, 177);
            this.txtInpatientId.Margin = new System.Windows.Forms.Padding(4);
            this.txtInpatientId.Name = "txtInpatientId";
            this.txtInpatientId.Size = new System.Drawing.Size(256, 31);
            this.txtInpatientId.TabIndex = 6;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(21, 249);
            this.rdoAll.Margin = new System.Windows.Forms.Padding(4);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(72, 28);
            this.rdoAll.TabIndex = 7;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "全部 ";
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoNoSend
            // 
            this.rdoNoSend.AutoSize = true;
            this.rdoNoSend.Location = new System.Drawing.Point(104, 249);
            this.rdoNoSend.Margin = new System.Windows.Forms.Padding(4);
            this.rdoNoSend.Name = "rdoNoSend";
            this.rdoNoSend.Size = new System.Drawing.Size(85, 28);
            this.rdoNoSend.TabIndex = 8;
            this.rdoNoSend.TabStop = true;
            this.rdoNoSend.Text = "未上传";
            this.rdoNoSend.UseVisualStyleBackColor = true;
            this.rdoNoSend.CheckedChanged += new System.EventHandler(this.rdoNoSend_CheckedChanged);
            // 
            // rdoSend
            // 
            this.rdoSend.AutoSize = true;
            this.rdoSend.Location = new System.Drawing.Point(201, 249);
            this.rdoSend.Margin = new System.Windows.Forms.Padding(4);
            this.rdoSend.Name = "rdoSend";
            this.rdoSend.Size = new System.Drawing.Size(85, 28);
            this.rdoSend.TabIndex = 9;
            this.rdoSend.TabStop = true;
            this.rdoSend.Text = "已上传";
            this.rdoSend.UseVisualStyleBackColor = true;
            this.rdoSend.CheckedChanged += new System.EventHandler(this.rdoSend_CheckedChanged);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(14, 366);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(130, 39);
            this.btnUpload.TabIndex = 10;
            this.btnUpload.Text = "上传病人信息";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblAll
            // 
            this.lblAll.AutoSize = true;
            this.lblAll.ForeColor = System.Drawing.Color.Red;
            this.lblAll.Location = new System.Drawing.Point(310, 55);
            this.lblAll.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(44, 18);
            this.lblAll.TabIndex = 12;
            this.lblAll.Text = "全选";
            this.lblAll.Click += new System.EventHandler(this.lblAll_Click);
            // 
            // btnDiagnose
            // 
            this.btnDiagnose.Location = new System.Drawing.Point(154, 366);
            this.btnDiagnose.Margin = new System.Windows.Forms.Padding(4);
            this.btnDiagnose.Name = "btnDiagnose";
            this.btnDiagnose.Size = new System.Drawing.Size(130, 39);
            this.btnDiagnose.TabIndex = 11;
            this.btnDiagnose.Text = "上传诊断信息";
            this.btnDiagnose.UseVisualStyleBackColor = true;
            this.btnDiagnose.Click += new System.EventHandler(this.btnDiagnose_Click);
            // 
            // btnOutHjalriria
            // 
            this.btnOutHjalriria.Location = new System.Drawing.Point(14, 427);
            this.btnOutHjalriria.Margin = new System.Windows.Forms.Padding(4);
            this.btnOutHjalriria.Name = "btnOutHjalriria";
            this.btnOutHjalriria.Size = new System.Drawing.Size(130, 39);
            this.btnOutHjalriria.TabIndex = 12;
            this.btnOutHjalriria.Text = "上传出院小结";
            this.btnOutHjalriria.UseVisualStyleBackColor = true;
            this.btnOutHjalriria.Click += new System.EventHandler(this.btnOutHjalriria_Click);
            // 
            // 选择
            // 
            this.选择.FalseValue = "F";
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.ReadOnly = true;
            this.选择.TrueValue = "T";
            this.选择.Width = 50;
            // 
            // YYBH
            // 
            this.YYBH.DataPropertyName = "YYBH";
            this.YYBH.HeaderText = "医疗机构代码（医院编号）";
            this.YYBH.Name = "YYBH";
            this.YYBH.ReadOnly = true;
            this.YYBH.Width = 253;
            // 
            // YYMC
            // 
            this.YYMC.DataPropertyName = "YYMC";
            this.YYMC.HeaderText = "机构名称（医院名称）";
            this.YYMC.Name = "YYMC";
            this.YYMC.ReadOnly = true;
            this.YYMC.Width = 217;
            // 
            // YLFFFS
            // 
            this.YLFFFS.DataPropertyName = "YLFFFS";
            this.YLFFFS.HeaderText = "医疗付费方式 ";
            this.YLFFFS.Name = "YLFFFS";
            this.YLFFFS.ReadOnly = true;
            this.YLFFFS.Width = 154;
            // 
            // JKKH
            // 
            this.JKKH.DataPropertyName = "JKKH";
            this.JKKH.HeaderText = "健康卡号 ";
            this.JKKH.Name = "JKKH";
            this.JKKH.ReadOnly = true;
            this.JKKH.Width = 118;
            // 
            // NDZYCS
            // 
            this.NDZYCS.DataPropertyName = "NDZYCS";
            this.NDZYCS.HeaderText = "年度住院次数 ";
            this.NDZYCS.Name = "NDZYCS";
            this.NDZYCS.ReadOnly = true;
            this.NDZYCS.Width = 154;
            // 
            // BAH
            // 
            this.BAH.DataPropertyName = "BAH";
            this.BAH.HeaderText = "病案号 ";
            this.BAH.Name = "BAH";
            this.BAH.ReadOnly = true;
            // 
            // JZJLH
            // 
            this.JZJLH.DataPropertyName = "JZJLH";
            this.JZJLH.HeaderText = "就诊记录号 ";
            this.JZJLH.Name = "JZJLH";
            this.JZJLH.ReadOnly = true;
            this.JZJLH.Width = 136;
            // 
            // ZKBH
            // 
            this.ZKBH.DataPropertyName = "ZKBH";
            this.ZKBH.HeaderText = "医疗保险手册（卡）号（医保卡号）";
            this.ZKBH.Name = "ZKBH";
            this.ZKBH.ReadOnly = true;
            this.ZKBH.Width = 325;
            // 
            // XM
            // 
            this.XM.DataPropertyName = "XM";
            this.XM.HeaderText = "姓名";
            this.XM.Name = "XM";
            this.XM.ReadOnly = true;
            this.XM.Width = 73;
            // 
            // XB
            // 
            this.XB.DataPropertyName = "XB";
            this.XB.HeaderText = "性别 ";
            this.XB.Name = "XB";
            this.XB.ReadOnly = true;
            this.XB.Width = 82;
            // 
            // CSRQ
            // 
            this.CSRQ.DataPropertyName = "CSRQ";
            this.CSRQ.HeaderText = "出生日期 ";
            this.CSRQ.Name = "CSRQ";
            this.CSRQ.ReadOnly = true;
            this.CSRQ.Width = 118;
            // 
            // NL
            // 
            this.NL.DataPropertyName = "NL";
            this.NL.HeaderText = "年龄 ";
            this.NL.Name = "NL";
            this.NL.ReadOnly = true;
            this.NL.Width = 82;
            // 
            // GJ
            // 
            this.GJ.DataPropertyName = "GJ";
            this.GJ.HeaderText = "国籍 ";
            this.GJ.Name = "GJ";
            this.GJ.ReadOnly = true;
            this.GJ.Width = 82;
            // 
            // YL
            // 
            this.YL.DataPropertyName = "YL";
            this.YL.HeaderText = "月龄 ";
            this.YL.Name = "YL";
            this.YL.ReadOnly = true;
            this.YL.Width = 82;
            // 
            // GMSFHM
            // 
            this.GMSFHM.DataPropertyName = "GMSFHM";
            this.GMSFHM.HeaderText = "身份证号 ";
            this.GMSFHM.Name = "GMSFHM";
            this.GMSFHM.ReadOnly = true;
            this.GMSFHM.Width = 118;
            // 
            // ZY
            // 
            this.ZY.DataPropertyName = "ZY";
            this.ZY.HeaderText = "职业 ";
            this.ZY.Name = "ZY";
            this.ZY.ReadOnly = true;
            this.ZY.Width = 82;
            // 
            // HYZK
            // 
            this.HYZK.DataPropertyName = "HYZK";
            this.HYZK.HeaderText = "婚姻 ";
            this.HYZK.Name = "HYZK";
            this.HYZK.ReadOnly = true;
            this.HYZK.Width = 82;
            // 
            // CSD
            // 
            this.CSD.DataPropertyName = "CSD";
            this.CSD.HeaderText = "出生地 ";
            this.CSD.Name = "CSD";
            this.CSD.ReadOnly = true;
            // 
            // CSDXZDM
            // 
            this.CSDXZDM.DataPropertyName = "CSDXZDM";
            this.CSDXZDM.HeaderText = "出生地行政代码 ";
            this.CSDXZDM.Name = "CSDXZDM";
            this.CSDXZDM.ReadOnly = true;
            this.CSDXZDM.Width = 172;
            // 
            // JG
            // 
            this.JG.DataPropertyName = "JG";
            this.JG.HeaderText = "籍贯 ";
            this.JG.Name = "JG";
            this.JG.ReadOnly = true;
            this.JG.Width = 82;
            // 
            // JGXZDM
            // 
            this.JGXZDM.DataPropertyName = "JGXZDM";
            this.JGXZDM.HeaderText = "籍贯行政 ";
            this.JGXZDM.Name = "JGXZDM";
            this.JGXZDM.ReadOnly = true;
            this.JGXZDM.Width = 118;
            // 
            // MZ
            // 
            this.MZ.DataPropertyName = "MZ";
            this.MZ.HeaderText = "民族 ";
            this.MZ.Name = "MZ";
            this.MZ.ReadOnly = true;
            this.MZ.Width = 82;
            // 
            // JZDDZ
            // 
            this.JZDDZ.DataPropertyName = "JZDDZ";
            this.JZDDZ.HeaderText = "现住址 ";
            this.JZDDZ.Name = "JZDDZ";
            this.JZDDZ.ReadOnly = true;
            // 
            // JZDXZDM
            // 
            this.JZDXZDM.DataPropertyName = "JZDXZDM";
            this.JZDXZDM.HeaderText = "现住址行政代码 ";
            this.JZDXZDM.Name = "JZDXZDM";
            this.JZDXZDM.ReadOnly = true;
            this.JZDXZDM.Width = 172;
            // 
            // JZDYZBM
            // 
            this.JZDYZBM.DataPropertyName = "JZDYZBM";
            this.JZDYZBM.HeaderText = "现住址邮编 ";
            this.JZDYZBM.Name = "JZDYZBM";
            this.JZDYZBM.ReadOnly = true;
            this.JZDYZBM.Width = 136;
            // 
            // ZZDH
            // 
            this.ZZDH.DataPropertyName = "ZZDH";
            this.ZZDH.HeaderText = "住宅电话 ";
            this.ZZDH.Name = "ZZDH";
            this.ZZDH.ReadOnly = true;
            this.ZZDH.Width = 118;
            // 
            // HKSZD
            // 
            this.HKSZD.DataPropertyName = "HKSZD";
            this.HKSZD.HeaderText = "户口地址 ";
            this.HKSZD.Name = "HKSZD";
            this.HKSZD.ReadOnly = true;
            this.HKSZD.Width = 118;
            // 
            // HKYZBM
            // 
            this.HKYZBM.DataPropertyName = "HKYZBM";
            this.HKYZBM.HeaderText = "户口邮编 ";
            this.HKYZBM.Name = "HKYZBM";
            this.HKYZBM.ReadOnly = true;
            this.HKYZBM.Width = 118;
            // 
            // HKXZDM
            // 
            this.HKXZDM.DataPropertyName = "HKXZDM";
            this.HKXZDM.HeaderText = "户口行政代码 ";
            this.HKXZDM.Name = "HKXZDM";
            this.HKXZDM.ReadOnly = true;
            this.HKXZDM.Width = 154;
            // 
            // DWMC
            // 
            this.DWMC.DataPropertyName = "DWMC";
            this.DWMC.HeaderText = "单名称 ";
            this.DWMC.Name = "DWMC";
            this.DWMC.ReadOnly = true;
            // 
            // DWDZ
            // 
            this.DWDZ.DataPropertyName = "DWDZ";
            this.DWDZ.HeaderText = "单地址 ";
            this.DWDZ.Name = "DWDZ";
            this.DWDZ.ReadOnly = true;
            // 
            // DWDH
            // 
            this.DWDH.DataPropertyName = "DWDH";
            this.DWDH.HeaderText = "单电话 ";
            this.DWDH.Name = "DWDH";
            this.DWDH.ReadOnly = true;
            // 
            // DWYZBM
            // 
            this.DWYZBM.DataPropertyName = "DWYZBM";
            this.DWYZBM.HeaderText = "单邮编 ";
            this.DWYZBM.Name = "DWYZBM";
            this.DWYZBM.ReadOnly = true;
            // 
            // LXRXM
            // 
            this.LXRXM.DataPropertyName = "LXRXM";
            this.LXRXM.HeaderText = "联系人姓名 ";
            this.LXRXM.Name = "LXRXM";
            this.LXRXM.ReadOnly = true;
            this.LXRXM.Width = 136;
            // 
            // LXRGX
            // 
            this.LXRGX.DataPropertyName = "LXRGX";
            this.LXRGX.HeaderText = "联系人关系 ";
            this.LXRGX.Name = "LXRGX";
            this.LXRGX.ReadOnly = true;
            this.LXRGX.Width = 136;
            // 
            // LXRDZ
            // 
            this.LXRDZ.DataPropertyName = "LXRDZ";
            this.LXRDZ.HeaderText = "联系人地址 ";
            this.LXRDZ.Name = "LXRDZ";
            this.LXRDZ.ReadOnly = true;
            this.LXRDZ.Width = 136;
            // 
            // LXRDH
            // 
            this.LXRDH.DataPropertyName = "LXRDH";
            this.LXRDH.HeaderText = "联系人电话 ";
            this.LXRDH.Name = "LXRDH";
            this.LXRDH.ReadOnly = true;
            this.LXRDH.Width = 136;
            // 
            // RYTJ
            // 
            this.RYTJ.DataPropertyName = "RYTJ";
            this.RYTJ.HeaderText = "入院途径 ";
            this.RYTJ.Name = "RYTJ";
            this.RYTJ.ReadOnly = true;
            this.RYTJ.Width = 118;
            // 
            // RYRQ
            // 
            this.RYRQ.DataPropertyName = "RYRQ";
            this.RYRQ.HeaderText = "入院日期 ";
            this.RYRQ.Name = "RYRQ";
            this.RYRQ.ReadOnly = true;
            this.RYRQ.Width = 118;
            // 
            // RYKB
            // 
            this.RYKB.DataPropertyName = "RYKB";
            this.RYKB.HeaderText = "入院科别 ";
            this.RYKB.Name = "RYKB";
            this.RYKB.ReadOnly = true;
            this.RYKB.Width = 118;
            // 
            // RYBS
            // 
            this.RYBS.DataPropertyName = "RYBS";
            this.RYBS.HeaderText = "入院病室（床） ";
            this.RYBS.Name = "RYBS";
            this.RYBS.ReadOnly = true;
            this.RYBS.Width = 172;
            // 
            // CYRQ
            // 
            this.CYRQ.DataPropertyName = "CYRQ";
            this.CYRQ.HeaderText = "出院日期 ";
            this.CYRQ.Name = "CYRQ";
            this.CYRQ.ReadOnly = true;
            this.CYRQ.Width = 118;
            // 
            // CYKB
            // 
            this.CYKB.DataPropertyName = "CYKB";
            this.CYKB.HeaderText = "出院科别 ";
            this.CYKB.Name = "CYKB";
            this.CYKB.ReadOnly = true;
            this.CYKB.Width = 118;
            // 
            // CYBS
            // 
            this.CYBS.DataPropertyName = "CYBS";
            this.CYBS.HeaderText = "出院病室（床） ";
            this.CYBS.Name = "CYBS";
            this.CYBS.ReadOnly = true;
            this.CYBS.Width = 172;
            // 
            // ZKKB
            // 
            this.ZKKB.DataPropertyName = "ZKKB";
            this.ZKKB.HeaderText = "转科科别 ";
            this.ZKKB.Name = "ZKKB";
            this.ZKKB.ReadOnly = true;
            this.ZKKB.Width = 118;
            // 
            // ZYTS
            // 
            this.ZYTS.DataPropertyName = "ZYTS";
            this.ZYTS.HeaderText = "实际住院天数 ";
            this.ZYTS.Name = "ZYTS";
            this.ZYTS.ReadOnly = true;
            this.ZYTS.Width = 154;
            // 
            // MZYS
            // 
            this.MZYS.DataPropertyName = "MZYS";
            this.MZYS.HeaderText = "门诊医师 ";
            this.MZYS.Name = "MZYS";
            this.MZYS.ReadOnly = true;
            this.MZYS.Width = 118;
            // 
            // MZYSBM
            // 
            this.MZYSBM.DataPropertyName = "MZYSBM";
            this.MZYSBM.HeaderText = "门诊医师编码 ";
            this.MZYSBM.Name = "MZYSBM";
            this.MZYSBM.ReadOnly = true;
            this.MZYSBM.Width = 154;
            // 
            // MZZD
            // 
            this.MZZD.DataPropertyName = "MZZD";
            this.MZZD.HeaderText = "门急诊诊断描述） ";
            this.MZZD.Name = "MZZD";
            this.MZZD.ReadOnly = true;
            this.MZZD.Width = 190;
            // 
            // MZZDBM
            // 
            this.MZZDBM.DataPropertyName = "MZZDBM";
            this.MZZDBM.HeaderText = "门急诊诊断疾病编码";
            this.MZZDBM.Name = "MZZDBM";
            this.MZZDBM.ReadOnly = true;
            this.MZZDBM.Width = 199;
            // 
            // RYZD
            // 
            this.RYZD.DataPropertyName = "RYZD";
            this.RYZD.HeaderText = "入院诊断（描述） ";
            this.RYZD.Name = "RYZD";
            this.RYZD.ReadOnly = true;
            this.RYZD.Width = 190;
            // 
            // RYZDBM
            // 
            this.RYZDBM.DataPropertyName = "RYZDBM";
            this.RYZDBM.HeaderText = "入院诊断疾病编码 ";
            this.RYZDBM.Name = "RYZDBM";
            this.RYZDBM.ReadOnly = true;
            this.RYZDBM.Width = 190;
            // 
            // RYQK
            // 
            this.RYQK.DataPropertyName = "RYQK";
            this.RYQK.HeaderText = "入院时情况 ";
            this.RYQK.Name = "RYQK";
            this.RYQK.ReadOnly = true;
            this.RYQK.Width = 136;
            // 
            // RYQZRQ
            // 
            this.RYQZRQ.DataPropertyName = "RYQZRQ";
            this.RYQZRQ.HeaderText = "入院确诊日期 ";
            this.RYQZRQ.Name = "RYQZRQ";
            this.RYQZRQ.ReadOnly = true;
            this.RYQZRQ.Width = 154;
            // 
            // CYZD
            // 
            this.CYZD.DataPropertyName = "CYZD";
            this.CYZD.HeaderText = "出院主要诊断名称（描述）";
            this.CYZD.Name = "CYZD";
            this.CYZD.ReadOnly = true;
            this.CYZD.Width = 253;
            // 
            // CYZDBM
            // 
            this.CYZDBM.DataPropertyName = "CYZDBM";
            this.CYZDBM.HeaderText = "出院主要诊断疾病编码";
            this.CYZDBM.Name = "CYZDBM";
            this.CYZDBM.ReadOnly = true;
            this.CYZDBM.Width = 217;
            // 
            // CYZDRYQK
            // 
            this.CYZDRYQK.DataPropertyName = "CYZDRYQK";
            this.CYZDRYQK.HeaderText = "出院主要诊断入院情况";
            this.CYZDRYQK.Name = "CYZDRYQK";
            this.CYZDRYQK.ReadOnly = true;
            this.CYZDRYQK.Width = 217;
            // 
            // CYZDCYQK
            // 
            this.CYZDCYQK.DataPropertyName = "CYZDCYQK";
            this.CYZDCYQK.HeaderText = "出院主要诊断出院情况";
            this.CYZDCYQK.Name = "CYZDCYQK";
            this.CYZDCYQK.ReadOnly = true;
            this.CYZDCYQK.Width = 217;
            // 
            // CYZD1
            // 
            this.CYZD1.DataPropertyName = "CYZD1";
            this.CYZD1.HeaderText = "出院次要诊断名称1";
            this.CYZD1.Name = "CYZD1";
            this.CYZD1.ReadOnly = true;
            this.CYZD1.Width = 190;
            // 
            // CYZDBM1
            // 
            this.CYZDBM1.DataPropertyName = "CYZDBM1";
            this.CYZDBM1.HeaderText = "出院次要诊断疾病编码 1";
            this.CYZDBM1.Name = "CYZDBM1";
            this.CYZDBM1.ReadOnly = true;
            this.CYZDBM1.Width = 235;
            // 
            // CYZDRYQK1
            // 
            this.CYZDRYQK1.DataPropertyName = "CYZDRYQK1";
            this.CYZDRYQK1.HeaderText = "出院次要诊断入院情况 1";
            this.CYZDRYQK1.Name = "CYZDRYQK1";
            this.CYZDRYQK1.ReadOnly = true;
            this.CYZDRYQK1.Width = 235;
            // 
            // CYZDCYQK1
            // 
            this.CYZDCYQK1.DataPropertyName = "CYZDCYQK1";
            this.CYZDCYQK1.HeaderText = "出院次要诊断出院情况 1";
            this.CYZDCYQK1.Name = "CYZDCYQK1";
            this.CYZDCYQK1.ReadOnly = true;
            this.CYZDCYQK1.Width = 235;
            // 
            // CYZD2
            // 
            this.CYZD2.DataPropertyName = "CYZD2";
            this.CYZD2.HeaderText = "出院次要诊断名称2";
            this.CYZD2.Name = "CYZD2";
            this.CYZD2.ReadOnly = true;
            this.CYZD2.Width = 190;
            // 
            // CYZDBM2
            // 
            this.CYZDBM2.DataPropertyName = "CYZDBM2";
            this.CYZDBM2.HeaderText = "出院次要诊断疾病编码 2";
            this.CYZDBM2.Name = "CYZDBM2";
            this.CYZDBM2.ReadOnly = true;
            this.CYZDBM2.Width = 235;
            // 
            // CYZDRYQK2
            // 
            this.CYZDRYQK2.DataPropertyName = "CYZDRYQK2";
            this.CYZDRYQK2.HeaderText = "出院次要诊断入院情况 2";
            this.CYZDRYQK2.Name = "CYZDRYQK2";
            this.CYZDRYQK2.ReadOnly = true;
            this.CYZDRYQK2.Width = 235;
            // 
            // CYZDCYQK2
            // 
            this.CYZDCYQK2.DataPropertyName = "CYZDCYQK2";
            this.CYZDCYQK2.HeaderText = "出院次要诊断出院情况 2";
            this.CYZDCYQK2.Name = "CYZDCYQK2";
            this.CYZDCYQK2.ReadOnly = true;
            this.CYZDCYQK2.Width = 235;
            // 
            // CYZD3
            // 
            this.CYZD3.DataPropertyName = "CYZD3";
            this.CYZD3.HeaderText = "出院次要诊断名称3";
            this.CYZD3.Name = "CYZD3";
            this.CYZD3.ReadOnly = true;
            this.CYZD3.Width = 190;
            // 
            // CYZDBM3
            // 
            this.CYZDBM3.DataPropertyName = "CYZDBM3";
            this.CYZDBM3.HeaderText = "出院次要诊断疾病编码 3";
            this.CYZDBM3.Name = "CYZDBM3";
            this.CYZDBM3.ReadOnly = true;
            this.CYZDBM3.Width = 235;
            // 
            // CYZDRYQK3
            // 
            this.CYZDRYQK3.DataPropertyName = "CYZDRYQK3";
            this.CYZDRYQK3.HeaderText = "出院次要诊断入院情况 3";
            this.CYZDRYQK3.Name = "CYZDRYQK3";
            this.CYZDRYQK3.ReadOnly = true;
            this.CYZDRYQK3.Width = 235;
            // 
            // CYZDCYQK3
            // 
            this.CYZDCYQK3.DataPropertyName = "CYZDCYQK3";
            this.CYZDCYQK3.HeaderText = "出院次要诊断出院情况 3";
            this.CYZDCYQK3.Name = "CYZDCYQK3";
            this.CYZDCYQK3.ReadOnly = true;
            this.CYZDCYQK3.Width = 235;
            // 
            // CYZD4
            // 
            this.CYZD4.DataPropertyName = "CYZD4";
            this.CYZD4.HeaderText = "出院次要诊断名称4";
            this.CYZD4.Name = "CYZD4";
            this.CYZD4.ReadOnly = true;
            this.CYZD4.Width = 190;
            // 
            // CYZDBM4
            // 
            this.CYZDBM4.DataPropertyName = "CYZDBM4";
            this.CYZDBM4.HeaderText = "出院次要诊断疾病编码 4";
            this.CYZDBM4.Name = "CYZDBM4";
            this.CYZDBM4.ReadOnly = true;
            this.CYZDBM4.Width = 235;
            // 
            // CYZDRYQK4
            // 
            this.CYZDRYQK4.DataPropertyName = "CYZDRYQK4";
            this.CYZDRYQK4.HeaderText = "出院次要诊断入院情况 4";
            this.CYZDRYQK4.Name = "CYZDRYQK4";
            this.CYZDRYQK4.ReadOnly = true;
            this.CYZDRYQK4.Width = 235;
            // 
            // CYZDCYQK4
            // 
            this.CYZDCYQK4.DataPropertyName = "CYZDCYQK4";
            this.CYZDCYQK4.HeaderText = "出院次要诊断出院情况 4";
            this.CYZDCYQK4.Name = "CYZDCYQK4";
            this.CYZDCYQK4.ReadOnly = true;
            this.CYZDCYQK4.Width = 235;
            // 
            // CYZD5
            // 
            this.CYZD5.DataPropertyName = "CYZD5";
            this.CYZD5.HeaderText = "出院次要诊断名称5";
            this.CYZD5.Name = "CYZD5";
            this.CYZD5.ReadOnly = true;
            this.CYZD5.Width = 190;
            // 
            // CYZDBM5
            // 
            this.CYZDBM5.DataPropertyName = "CYZDBM5";
            this.CYZDBM5.HeaderText = "出院次要诊断疾病编码 5";
            this.CYZDBM5.Name = "CYZDBM5";
            this.CYZDBM5.ReadOnly = true;
            this.CYZDBM5.Width = 235;
            // 
            // CYZDRYQK5
            // 
            this.CYZDRYQK5.DataPropertyName = "CYZDRYQK5";
            this.CYZDRYQK5.HeaderText = "出院次要诊断入院情况 5";
            this.CYZDRYQK5.Name = "CYZDRYQK5";
            this.CYZDRYQK5.ReadOnly = true;
            this.CYZDRYQK5.Width = 235;
            // 
            // CYZDCYQK5
            // 
            this.CYZDCYQK5.DataPropertyName = "CYZDCYQK5";
            this.CYZDCYQK5.HeaderText = "出院次要诊断出院 ";
            this.CYZDCYQK5.Name = "CYZDCYQK5";
            this.CYZDCYQK5.ReadOnly = true;
            this.CYZDCYQK5.Width = 190;
            // 
            // CYZD6
            // 
            this.CYZD6.DataPropertyName = "CYZD6";
            this.CYZD6.HeaderText = "出院次要诊断名称6";
            this.CYZD6.Name = "CYZD6";
            this.CYZD6.ReadOnly = true;
            this.CYZD6.Width = 190;
            // 
            // CYZDBM6
            // 
            this.CYZDBM6.DataPropertyName = "CYZDBM6";
            this.CYZDBM6.HeaderText = "出院次要诊断疾病编码 6";
            this.CYZDBM6.Name = "CYZDBM6";
            this.CYZDBM6.ReadOnly = true;
            this.CYZDBM6.Width = 235;
            // 
            // CYZDRYQK6
            // 
            this.CYZDRYQK6.DataPropertyName = "CYZDRYQK6";
            this.CYZDRYQK6.HeaderText = "出院次要诊断入院情况 6";
            this.CYZDRYQK6.Name = "CYZDRYQK6";
            this.CYZDRYQK6.ReadOnly = true;
            this.CYZDRYQK6.Width = 235;
            // 
            // CYZDCYQK6
            // 
            this.CYZDCYQK6.DataPropertyName = "CYZDCYQK6";
            this.CYZDCYQK6.HeaderText = "出院次要诊断出院情况 6";
            this.CYZDCYQK6.Name = "CYZDCYQK6";
            this.CYZDCYQK6.ReadOnly = true;
            this.CYZDCYQK6.Width = 235;
            // 
            // CYZD7
            // 
            this.CYZD7.DataPropertyName = "CYZD7";
            this.CYZD7.HeaderText = "出院次要诊断名称7";
            this.CYZD7.Name = "CYZD7";
            this.CYZD7.ReadOnly = true;
            this.CYZD7.Width = 190;
            // 
            // CYZDBM7
            // 
            this.CYZDBM7.DataPropertyName = "CYZDBM7";
            this.CYZDBM7.HeaderText = "出院次要诊断疾病编码 7";
            this.CYZDBM7.Name = "CYZDBM7";
            this.CYZDBM7.ReadOnly = true;
            this.CYZDBM7.Width = 235;
            // 
            // CYZDRYQK7
            // 
            this.CYZDRYQK7.DataPropertyName = "CYZDRYQK7";
            this.CYZDRYQK7.HeaderText = "出院次要诊断入院情况 7";
            this.CYZDRYQK7.Name = "CYZDRYQK7";
            this.CYZDRYQK7.ReadOnly = true;
            this.CYZDRYQK7.Width = 235;
            // 
            // CYZDCYQK7
            // 
            this.CYZDCYQK7.DataPropertyName = "CYZDCYQK7";
            this.CYZDCYQK7.HeaderText = "出院次要诊断出院情况 7";
            this.CYZDCYQK7.Name = "CYZDCYQK7";
            this.CYZDCYQK7.ReadOnly = true;
            this.CYZDCYQK7.Width = 235;
            // 
            // CYZD8
            // 
            this.CYZD8.DataPropertyName = "CYZD8";
            this.CYZD8.HeaderText = "出院次要诊断名称8";
            this.CYZD8.Name = "CYZD8";
            this.CYZD8.ReadOnly = true;
            this.CYZD8.Width = 190;
            // 
            // CYZDBM8
            // 
            this.CYZDBM8.DataPropertyName = "CYZDBM8";
            this.CYZDBM8.HeaderText = "出院次要诊断疾病编码 8";
            this.CYZDBM8.Name = "CYZDBM8";
            this.CYZDBM8.ReadOnly = true;
            this.CYZDBM8.Width = 235;
            // 
            // CYZDRYQK8
            // 
            this.CYZDRYQK8.DataPropertyName = "CYZDRYQK8";
            this.CYZDRYQK8.HeaderText = "出院次要诊断入院情况 8";
            this.CYZDRYQK8.Name = "CYZDRYQK8";
            this.CYZDRYQK8.ReadOnly = true;
            this.CYZDRYQK8.Width = 235;
            // 
            // CYZDCYQK8
            // 
            this.CYZDCYQK8.DataPropertyName = "CYZDCYQK8";
            this.CYZDCYQK8.HeaderText = "出院次要诊断出院情况 8";
            this.CYZDCYQK8.Name = "CYZDCYQK8";
            this.CYZDCYQK8.ReadOnly = true;
            this.CYZDCYQK8.Width = 235;
            // 
            // CYZD9
            // 
            this.CYZD9.DataPropertyName = "CYZD9";
            this.CYZD9.HeaderText = "出院次要诊断名称9";
            this.CYZD9.Name = "CYZD9";
            this.CYZD9.ReadOnly = true;
            this.CYZD9.Width = 190;
            // 
            // CYZDBM9
            // 
            this.CYZDBM9.DataPropertyName = "CYZDBM9";
            this.CYZDBM9.HeaderText = "出院次要诊断疾病编码 9";
            this.CYZDBM9.Name = "CYZDBM9";
            this.CYZDBM9.ReadOnly = true;
            this.CYZDBM9.Width = 235;
            // 
            // CYZDRYQK9
            // 
            this.CYZDRYQK9.DataPropertyName = "CYZDRYQK9";
            this.CYZDRYQK9.HeaderText = "出院次要诊断入院情况 9";
            this.CYZDRYQK9.Name = "CYZDRYQK9";
            this.CYZDRYQK9.ReadOnly = true;
            this.CYZDRYQK9.Width = 235;
            // 
            // CYZDCYQK9
            // 
            this.CYZDCYQK9.DataPropertyName = "CYZDCYQK9";
            this.CYZDCYQK9.HeaderText = "出院次要诊断出院情况 9";
            this.CYZDCYQK9.Name = "CYZDCYQK9";
            this.CYZDCYQK9.ReadOnly = true;
            this.CYZDCYQK9.Width = 235;
            // 
            // CYZD10
            // 
            this.CYZD10.DataPropertyName = "CYZD10";
            this.CYZD10.HeaderText = "出院次要诊断名称10";
            this.CYZD10.Name = "CYZD10";
            this.CYZD10.ReadOnly = true;
            this.CYZD10.Width = 199;
            // 
            // CYZDBM10
            // 
            this.CYZDBM10.DataPropertyName = "CYZDBM10";
            this.CYZDBM10.HeaderText = "出院次要诊断疾病编码 10";
            this.CYZDBM10.Name = "CYZDBM10";
            this.CYZDBM10.ReadOnly = true;
            this.CYZDBM10.Width = 244;
            // 
            // CYZDRYQK10
            // 
            this.CYZDRYQK10.DataPropertyName = "CYZDRYQK10";
            this.CYZDRYQK10.HeaderText = "出院次要诊断入院情况 10";
            this.CYZDRYQK10.Name = "CYZDRYQK10";
            this.CYZDRYQK10.ReadOnly = true;
            this.CYZDRYQK10.Width = 244;
            // 
            // CYZDCYQK10
            // 
            this.CYZDCYQK10.DataPropertyName = "CYZDCYQK10";
            this.CYZDCYQK10.HeaderText = "出院次要诊断出院情况 10";
            this.CYZDCYQK10.Name = "CYZDCYQK10";
            this.CYZDCYQK10.ReadOnly = true;
            this.CYZDCYQK10.Width = 244;
            // 
            // KZR
            // 
            this.KZR.DataPropertyName = "KZR";
            this.KZR.HeaderText = "科主任 ";
            this.KZR.Name = "KZR";
            this.KZR.ReadOnly = true;
            // 
            // KZRYSBH
            // 
            this.KZRYSBH.DataPropertyName = "KZRYSBH";
            this.KZRYSBH.HeaderText = "科主任医师库编号 ";
            this.KZRYSBH.Name = "KZRYSBH";
            this.KZRYSBH.ReadOnly = true;
            this.KZRYSBH.Width = 190;
            // 
            // ZRYS
            // 
            this.ZRYS.DataPropertyName = "ZRYS";
            this.ZRYS.HeaderText = "主（副主） ";
            this.ZRYS.Name = "ZRYS";
            this.ZRYS.ReadOnly = true;
            this.ZRYS.Width = 136;
            // 
            // ZRYSBH
            // 
            this.ZRYSBH.DataPropertyName = "ZRYSBH";
            this.ZRYSBH.HeaderText = "主（副主）任医师医师库编号";
            this.ZRYSBH.Name = "ZRYSBH";
            this.ZRYSBH.ReadOnly = true;
            this.ZRYSBH.Width = 271;
            // 
            // ZZYS
            // 
            this.ZZYS.DataPropertyName = "ZZYS";
            this.ZZYS.HeaderText = "主治医师 ";
            this.ZZYS.Name = "ZZYS";
            this.ZZYS.ReadOnly = true;
            this.ZZYS.Width = 118;
            // 
            // ZZYSBH
            // 
            this.ZZYSBH.DataPropertyName = "ZZYSBH";
            this.ZZYSBH.HeaderText = "主治医师医师库编号";
            this.ZZYSBH.Name = "ZZYSBH";
            this.ZZYSBH.ReadOnly = true;
            this.ZZYSBH.Width = 199;
            // 
            // ZYYS
            // 
            this.ZYYS.DataPropertyName = "ZYYS";
            this.ZYYS.HeaderText = "住院医师 ";
            this.ZYYS.Name = "ZYYS";
            this.ZYYS.ReadOnly = true;
            this.ZYYS.Width = 118;
            // 
            // ZYYSBH
            // 
            this.ZYYSBH.DataPropertyName = "ZYYSBH";
            this.ZYYSBH.HeaderText = "住院医师医师库编号";
            this.ZYYSBH.Name = "ZYYSBH";
            this.ZYYSBH.ReadOnly = true;
            this.ZYYSBH.Width = 199;
            // 
            // ZRHS
            // 
            this.ZRHS.DataPropertyName = "ZRHS";
            this.ZRHS.HeaderText = "责任护士 ";
            this.ZRHS.Name = "ZRHS";
            this.ZRHS.ReadOnly = true;
            this.ZRHS.Width = 118;
            // 
            // ZRHSBH
            // 
            this.ZRHSBH.DataPropertyName = "ZRHSBH";
            this.ZRHSBH.HeaderText = "责任护士医师库编号";
            this.ZRHSBH.Name = "ZRHSBH";
            this.ZRHSBH.ReadOnly = true;
            this.ZRHSBH.Width = 199;
            // 
            // JXYS
            // 
            this.JXYS.DataPropertyName = "JXYS";
            this.JXYS.HeaderText = "进修医师 ";
            this.JXYS.Name = "JXYS";
            this.JXYS.ReadOnly = true;
            this.JXYS.Width = 118;
            // 
            // JXYSBH
            // 
            this.JXYSBH.DataPropertyName = "JXYSBH";
            this.JXYSBH.HeaderText = "进修医师医师库编号";
            this.JXYSBH.Name = "JXYSBH";
            this.JXYSBH.ReadOnly = true;
            this.JXYSBH.Width = 199;
            // 
            // SXYS
            // 
            this.SXYS.DataPropertyName = "SXYS";
            this.SXYS.HeaderText = "实习医师 ";
            this.SXYS.Name = "SXYS";
            this.SXYS.ReadOnly = true;
            this.SXYS.Width = 118;
            // 
            // SXYSBH
            // 
            this.SXYSBH.DataPropertyName = "SXYSBH";
            this.SXYSBH.HeaderText = "实习医师编号 ";
            this.SXYSBH.Name = "SXYSBH";
            this.SXYSBH.ReadOnly = true;
            this.SXYSBH.Width = 154;
            // 
            // YJSSXYS
            // 
            this.YJSSXYS.DataPropertyName = "YJSSXYS";
            this.YJSSXYS.HeaderText = "研究生实习医师 ";
            this.YJSSXYS.Name = "YJSSXYS";
            this.YJSSXYS.ReadOnly = true;
            this.YJSSXYS.Width = 172;
            // 
            // YJSSXYSBH
            // 
            this.YJSSXYSBH.DataPropertyName = "YJSSXYSBH";
            this.YJSSXYSBH.HeaderText = "研究生实习医师医师库编号";
            this.YJSSXYSBH.Name = "YJSSXYSBH";
            this.YJSSXYSBH.ReadOnly = true;
            this.YJSSXYSBH.Width = 253;
            // 
            // BMY
            // 
            this.BMY.DataPropertyName = "BMY";
            this.BMY.HeaderText = "编码员 ";
            this.BMY.Name = "BMY";
            this.BMY.ReadOnly = true;
            // 
            // BMYBH
            // 
            this.BMYBH.DataPropertyName = "BMYBH";
            this.BMYBH.HeaderText = "编码员医师库编号 ";
            this.BMYBH.Name = "BMYBH";
            this.BMYBH.ReadOnly = true;
            this.BMYBH.Width = 190;
            // 
            // BAZL
            // 
            this.BAZL.DataPropertyName = "BAZL";
            this.BAZL.HeaderText = "病案质量 ";
            this.BAZL.Name = "BAZL";
            this.BAZL.ReadOnly = true;
            this.BAZL.Width = 118;
            // 
            // ZKYS
            // 
            this.ZKYS.DataPropertyName = "ZKYS";
            this.ZKYS.HeaderText = "质控医师 ";
            this.ZKYS.Name = "ZKYS";
            this.ZKYS.ReadOnly = true;
            this.ZKYS.Width = 118;
            // 
            // ZKYSBH
            // 
            this.ZKYSBH.DataPropertyName = "ZKYSBH";
            this.ZKYSBH.HeaderText = "质控医师医师库编 ";
            this.ZKYSBH.Name = "ZKYSBH";
            this.ZKYSBH.ReadOnly = true;
            this.ZKYSBH.Width = 190;
            // 
            // ZKHS
            // 
            this.ZKHS.DataPropertyName = "ZKHS";
            this.ZKHS.HeaderText = "质控护士 ";
            this.ZKHS.Name = "ZKHS";
            this.ZKHS.ReadOnly = true;
            this.ZKHS.Width = 118;
            // 
            // ZKHSBH
            // 
            this.ZKHSBH.DataPropertyName = "ZKHSBH";
            this.ZKHSBH.HeaderText = "质控护士医师库编号";
            this.ZKHSBH.Name = "ZKHSBH";
            this.ZKHSBH.ReadOnly = true;
            this.ZKHSBH.Width = 199;
            // 
            // ZKRQ
            // 
            this.ZKRQ.DataPropertyName = "ZKRQ";
            this.ZKRQ.HeaderText = "质控日期 ";
            this.ZKRQ.Name = "ZKRQ";
            this.ZKRQ.ReadOnly = true;
            this.ZKRQ.Width = 118;
            // 
            // BLZDMC1
            // 
            this.BLZDMC1.DataPropertyName = "BLZDMC1";
            this.BLZDMC1.HeaderText = "病理诊断名称 1 ";
            this.BLZDMC1.Name = "BLZDMC1";
            this.BLZDMC1.ReadOnly = true;
            this.BLZDMC1.Width = 172;
            // 
            // BLZDBM1
            // 
            this.BLZDBM1.DataPropertyName = "BLZDBM1";
            this.BLZDBM1.HeaderText = "病理诊断编码 1 ";
            this.BLZDBM1.Name = "BLZDBM1";
            this.BLZDBM1.ReadOnly = true;
            this.BLZDBM1.Width = 172;
            // 
            // FHCD1
            // 
            this.FHCD1.DataPropertyName = "FHCD1";
            this.FHCD1.HeaderText = "分化程度1";
            this.FHCD1.Name = "FHCD1";
            this.FHCD1.ReadOnly = true;
            this.FHCD1.Width = 118;
            // 
            // BLZDMC2
            // 
            this.BLZDMC2.DataPropertyName = "BLZDMC2";
            this.BLZDMC2.HeaderText = "病理诊断名称 2 ";
            this.BLZDMC2.Name = "BLZDMC2";
            this.BLZDMC2.ReadOnly = true;
            this.BLZDMC2.Width = 172;
            // 
            // BLZDBM2
            // 
            this.BLZDBM2.DataPropertyName = "BLZDBM2";
            this.BLZDBM2.HeaderText = "病理诊断编码 2 ";
            this.BLZDBM2.Name = "BLZDBM2";
            this.BLZDBM2.ReadOnly = true;
            this.BLZDBM2.Width = 172;
            // 
            // BLH2
            // 
            this.BLH2.DataPropertyName = "BLH2";
            this.BLH2.HeaderText = "病理号 2 ";
            this.BLH2.Name = "BLH2";
            this.BLH2.ReadOnly = true;
            this.BLH2.Width = 118;
            // 
            // FHCD2
            // 
            this.FHCD2.DataPropertyName = "FHCD2";
            this.FHCD2.HeaderText = "分化程度2";
            this.FHCD2.Name = "FHCD2";
            this.FHCD2.ReadOnly = true;
            this.FHCD2.Width = 118;
            // 
            // BLZDMC
            // 
            this.BLZDMC.DataPropertyName = "BLZDMC";
            this.BLZDMC.HeaderText = "病理诊断 ";
            this.BLZDMC.Name = "BLZDMC";
            this.BLZDMC.ReadOnly = true;
            this.BLZDMC.Width = 118;
            // 
            // BLZDBM3
            // 
            this.BLZDBM3.DataPropertyName = "BLZDBM3";
            this.BLZDBM3.HeaderText = "病理诊断编码 3 ";
            this.BLZDBM3.Name = "BLZDBM3";
            this.BLZDBM3.ReadOnly = true;
            this.BLZDBM3.Width = 172;
            // 
            // BLH3
            // 
            this.BLH3.DataPropertyName = "BLH3";
            this.BLH3.HeaderText = "病理号 3 ";
            this.BLH3.Name = "BLH3";
            this.BLH3.ReadOnly = true;
            this.BLH3.Width = 118;
            // 
            // FHCD3
            // 
            this.FHCD3.DataPropertyName = "FHCD3";
            this.FHCD3.HeaderText = "分化程度3";
            this.FHCD3.Name = "FHCD3";
            this.FHCD3.ReadOnly = true;
            this.FHCD3.Width = 118;
            // 
            // WBYYBM1
            // 
            this.WBYYBM1.DataPropertyName = "WBYYBM1";
            this.WBYYBM1.HeaderText = "外部原因编码 1 ";
            this.WBYYBM1.Name = "WBYYBM1";
            this.WBYYBM1.ReadOnly = true;
            this.WBYYBM1.Width = 172;
            // 
            // WBYY2
            // 
            this.WBYY2.DataPropertyName = "WBYY2";
            this.WBYY2.HeaderText = "损伤、中毒的外部原因 2";
            this.WBYY2.Name = "WBYY2";
            this.WBYY2.ReadOnly = true;
            this.WBYY2.Width = 235;
            // 
            // WBYYBM2
            // 
            this.WBYYBM2.DataPropertyName = "WBYYBM2";
            this.WBYYBM2.HeaderText = "外部原因编码 2 ";
            this.WBYYBM2.Name = "WBYYBM2";
            this.WBYYBM2.ReadOnly = true;
            this.WBYYBM2.Width = 172;
            // 
            // WBYY3
            // 
            this.WBYY3.DataPropertyName = "WBYY3";
            this.WBYY3.HeaderText = "损伤、中毒的外部原因 3";
            this.WBYY3.Name = "WBYY3";
            this.WBYY3.ReadOnly = true;
            this.WBYY3.Width = 235;
            // 
            // WBYYBM3
            // 
            this.WBYYBM3.DataPropertyName = "WBYYBM3";
            this.WBYYBM3.HeaderText = "外部原因编码 3 ";
            this.WBYYBM3.Name = "WBYYBM3";
            this.WBYYBM3.ReadOnly = true;
            this.WBYYBM3.Width = 172;
            // 
            // GMY
            // 
            this.GMY.DataPropertyName = "GMY";
            this.GMY.HeaderText = "过敏源 ";
            this.GMY.Name = "GMY";
            this.GMY.ReadOnly = true;
            // 
            // SSCZBM1
            // 
            this.SSCZBM1.DataPropertyName = "SSCZBM1";
            this.SSCZBM1.HeaderText = "1 手术及操作编码 ";
            this.SSCZBM1.Name = "SSCZBM1";
            this.SSCZBM1.ReadOnly = true;
            this.SSCZBM1.Width = 190;
            // 
            // SSCZRQ1
            // 
            this.SSCZRQ1.DataPropertyName = "SSCZRQ1";
            this.SSCZRQ1.HeaderText = "1 手术及操作日期 ";
            this.SSCZRQ1.Name = "SSCZRQ1";
            this.SSCZRQ1.ReadOnly = true;
            this.SSCZRQ1.Width = 190;
            // 
            // SSCZCXSJ1
            // 
            this.SSCZCXSJ1.DataPropertyName = "SSCZCXSJ1";
            this.SSCZCXSJ1.HeaderText = "1 持续时间 ";
            this.SSCZCXSJ1.Name = "SSCZCXSJ1";
            this.SSCZCXSJ1.ReadOnly = true;
            this.SSCZCXSJ1.Width = 136;
            // 
            // SSJB1
            // 
            this.SSJB1.DataPropertyName = "SSJB1";
            this.SSJB1.HeaderText = "1 手术级别 ";
            this.SSJB1.Name = "SSJB1";
            this.SSJB1.ReadOnly = true;
            this.SSJB1.Width = 136;
            // 
            // SSLX1
            // 
            this.SSLX1.DataPropertyName = "SSLX1";
            this.SSLX1.HeaderText = "1 手术类型 ";
            this.SSLX1.Name = "SSLX1";
            this.SSLX1.ReadOnly = true;
            this.SSLX1.Width = 136;
            // 
            // SSCZMC1
            // 
            this.SSCZMC1.DataPropertyName = "SSCZMC1";
            this.SSCZMC1.HeaderText = "1 手术及操作名称 ";
            this.SSCZMC1.Name = "SSCZMC1";
            this.SSCZMC1.ReadOnly = true;
            this.SSCZMC1.Width = 190;
            // 
            // SSCZBW1
            // 
            this.SSCZBW1.DataPropertyName = "SSCZBW1";
            this.SSCZBW1.HeaderText = "1 手术及操作部 ";
            this.SSCZBW1.Name = "SSCZBW1";
            this.SSCZBW1.ReadOnly = true;
            this.SSCZBW1.Width = 172;
            // 
            // SSCZYS1
            // 
            this.SSCZYS1.DataPropertyName = "SSCZYS1";
            this.SSCZYS1.HeaderText = "1 手术及操作医师 ";
            this.SSCZYS1.Name = "SSCZYS1";
            this.SSCZYS1.ReadOnly = true;
            this.SSCZYS1.Width = 190;
            // 
            // SSCZSZ1
            // 
            this.SSCZSZ1.DataPropertyName = "SSCZSZ1";
            this.SSCZSZ1.HeaderText = "1 手术及操作医师（术者）";
            this.SSCZSZ1.Name = "SSCZSZ1";
            this.SSCZSZ1.ReadOnly = true;
            this.SSCZSZ1.Width = 253;
            // 
            // ZZJGDM
            // 
            this.ZZJGDM.DataPropertyName = "ZZJGDM";
            this.ZZJGDM.HeaderText = "组织机构代码 ";
            this.ZZJGDM.Name = "ZZJGDM";
            this.ZZJGDM.ReadOnly = true;
            this.ZZJGDM.Width = 154;
            // 
            // SSCZYZ1
            // 
            this.SSCZYZ1.DataPropertyName = "SSCZYZ1";
            this.SSCZYZ1.HeaderText = "1 手术及操作医师（Ⅰ助）";
            this.SSCZYZ1.Name = "SSCZYZ1";
            this.SSCZYZ1.ReadOnly = true;
            this.SSCZYZ1.Width = 253;
            // 
            // SSCZEZ1
            // 
            this.SSCZEZ1.DataPropertyName = "SSCZEZ1";
            this.SSCZEZ1.HeaderText = "1 手术及操作医师（Ⅱ助）";
            this.SSCZEZ1.Name = "SSCZEZ1";
            this.SSCZEZ1.ReadOnly = true;
            this.SSCZEZ1.Width = 253;
            // 
            // YHDJ1
            // 
            this.YHDJ1.DataPropertyName = "YHDJ1";
            this.YHDJ1.HeaderText = "1（切口）愈合等级 ";
            this.YHDJ1.Name = "YHDJ1";
            this.YHDJ1.ReadOnly = true;
            this.YHDJ1.Width = 199;
            // 
            // MZFS1
            // 
            this.MZFS1.DataPropertyName = "MZFS1";
            this.MZFS1.HeaderText = "1 麻醉方式 ";
            this.MZFS1.Name = "MZFS1";
            this.MZFS1.ReadOnly = true;
            this.MZFS1.Width = 136;
            // 
            // MZYS1
            // 
            this.MZYS1.DataPropertyName = "MZYS1";
            this.MZYS1.HeaderText = "1 麻醉医师 ";
            this.MZYS1.Name = "MZYS1";
            this.MZYS1.ReadOnly = true;
            this.MZYS1.Width = 136;
            // 
            // MZFJ1
            // 
            this.MZFJ1.DataPropertyName = "MZFJ1";
            this.MZFJ1.HeaderText = "1 麻醉分级 ";
            this.MZFJ1.Name = "MZFJ1";
            this.MZFJ1.ReadOnly = true;
            this.MZFJ1.Width = 136;
            // 
            // SSCZBM2
            // 
            this.SSCZBM2.DataPropertyName = "SSCZBM2";
            this.SSCZBM2.HeaderText = "2 手术及操作编码 ";
            this.SSCZBM2.Name = "SSCZBM2";
            this.SSCZBM2.ReadOnly = true;
            this.SSCZBM2.Width = 190;
            // 
            // SSCZRQ2
            // 
            this.SSCZRQ2.DataPropertyName = "SSCZRQ2";
            this.SSCZRQ2.HeaderText = "2 手术及操作日期 ";
            this.SSCZRQ2.Name = "SSCZRQ2";
            this.SSCZRQ2.ReadOnly = true;
            this.SSCZRQ2.Width = 190;
            // 
            // SSCZCXSJ2
            // 
            this.SSCZCXSJ2.DataPropertyName = "SSCZCXSJ2";
            this.SSCZCXSJ2.HeaderText = "2 持续时间 ";
            this.SSCZCXSJ2.Name = "SSCZCXSJ2";
            this.SSCZCXSJ2.ReadOnly = true;
            this.SSCZCXSJ2.Width = 136;
            // 
            // SSJB2
            // 
            this.SSJB2.DataPropertyName = "SSJB2";
            this.SSJB2.HeaderText = "2 手术级别 ";
            this.SSJB2.Name = "SSJB2";
            this.SSJB2.ReadOnly = true;
            this.SSJB2.Width = 136;
            // 
            // SSLX2
            // 
            this.SSLX2.DataPropertyName = "SSLX2";
            this.SSLX2.HeaderText = "2 手术类型 ";
            this.SSLX2.Name = "SSLX2";
            this.SSLX2.ReadOnly = true;
            this.SSLX2.Width = 136;
            // 
            // QTF
            // 
            this.QTF.DataPropertyName = "QTF";
            this.QTF.HeaderText = "其他费 ";
            this.QTF.Name = "QTF";
            this.QTF.ReadOnly = true;
            // 
            // XX
            // 
            this.XX.DataPropertyName = "XX";
            this.XX.HeaderText = "血型 ";
            this.XX.Name = "XX";
            this.XX.ReadOnly = true;
            this.XX.Width = 82;
            // 
            // RHXX
            // 
            this.RHXX.DataPropertyName = "RHXX";
            this.RHXX.HeaderText = "Rh 血型 ";
            this.RHXX.Name = "RHXX";
            this.RHXX.ReadOnly = true;
            this.RHXX.Width = 109;
            // 
            // HBSAG
            // 
            this.HBSAG.DataPropertyName = "HBSAG";
            this.HBSAG.HeaderText = "HBsAg ";
            this.HBSAG.Name = "HBSAG";
            this.HBSAG.ReadOnly = true;
            this.HBSAG.Width = 91;
            // 
            // HCVAB
            // 
            this.HCVAB.DataPropertyName = "HCVAB";
            this.HCVAB.HeaderText = "HCV-Ab ";
            this.HCVAB.Name = "HCVAB";
            this.HCVAB.ReadOnly = true;
            // 
            // HIVAB
            // 
            this.HIVAB.DataPropertyName = "HIVAB";
            this.HIVAB.HeaderText = "HIV-Ab ";
            this.HIVAB.Name = "HIVAB";
            this.HIVAB.ReadOnly = true;
            // 
            // RYYCY
            // 
            this.RYYCY.DataPropertyName = "RYYCY";
            this.RYYCY.HeaderText = "入院与出院诊断符合情况";
            this.RYYCY.Name = "RYYCY";
            this.RYYCY.ReadOnly = true;
            this.RYYCY.Width = 235;
            // 
            // SQYSH
            // 
            this.SQYSH.DataPropertyName = "SQYSH";
            this.SQYSH.HeaderText = "术前与术后诊断符合情况";
            this.SQYSH.Name = "SQYSH";
            this.SQYSH.ReadOnly = true;
            this.SQYSH.Width = 235;
            // 
            // LCYBL
            // 
            this.LCYBL.DataPropertyName = "LCYBL";
            this.LCYBL.HeaderText = "临床与病理诊断符合情况";
            this.LCYBL.Name = "LCYBL";
            this.LCYBL.ReadOnly = true;
            this.LCYBL.Width = 235;
            // 
            // FSYBL
            // 
            this.FSYBL.DataPropertyName = "FSYBL";
            this.FSYBL.HeaderText = "放射与病理诊断符合情况";
            this.FSYBL.Name = "FSYBL";
            this.FSYBL.ReadOnly = true;
            this.FSYBL.Width = 235;
            // 
            // SSBDYSL
            // 
            this.SSBDYSL.DataPropertyName = "SSBDYSL";
            this.SSBDYSL.HeaderText = "手术冰冻与石蜡诊断符合情况";
            this.SSBDYSL.Name = "SSBDYSL";
            this.SSBDYSL.ReadOnly = true;
            this.SSBDYSL.Width = 271;
            // 
            // YWYL
            // 
            this.YWYL.DataPropertyName = "YWYL";
            this.YWYL.HeaderText = "手术过程中发生异物遗留";
            this.YWYL.Name = "YWYL";
            this.YWYL.ReadOnly = true;
            this.YWYL.Width = 235;
            // 
            // SFYC
            // 
            this.SFYC.DataPropertyName = "SFYC";
            this.SFYC.HeaderText = "是否发生压疮 ";
            this.SFYC.Name = "SFYC";
            this.SFYC.ReadOnly = true;
            this.SFYC.Width = 154;
            // 
            // YCSJ
            // 
            this.YCSJ.DataPropertyName = "YCSJ";
            this.YCSJ.HeaderText = "压疮发生时间 ";
            this.YCSJ.Name = "YCSJ";
            this.YCSJ.ReadOnly = true;
            this.YCSJ.Width = 154;
            // 
            // YCFQ
            // 
            this.YCFQ.DataPropertyName = "YCFQ";
            this.YCFQ.HeaderText = "压疮分期 ";
            this.YCFQ.Name = "YCFQ";
            this.YCFQ.ReadOnly = true;
            this.YCFQ.Width = 118;
            // 
            // DDZC
            // 
            this.DDZC.DataPropertyName = "DDZC";
            this.DDZC.HeaderText = "医院内跌倒/坠床 ";
            this.DDZC.Name = "DDZC";
            this.DDZC.ReadOnly = true;
            this.DDZC.Width = 181;
            // 
            // DDZCCD
            // 
            this.DDZCCD.DataPropertyName = "DDZCCD";
            this.DDZCCD.HeaderText = "跌 倒 / 坠床严重程度";
            this.DDZCCD.Name = "DDZCCD";
            this.DDZCCD.ReadOnly = true;
            this.DDZCCD.Width = 217;
            // 
            // DDZCYY
            // 
            this.DDZCYY.DataPropertyName = "DDZCYY";
            this.DDZCYY.HeaderText = "跌 倒 / 坠床的原因 ";
            this.DDZCYY.Name = "DDZCYY";
            this.DDZCYY.ReadOnly = true;
            this.DDZCYY.Width = 208;
            // 
            // YYXQX
            // 
            this.YYXQX.DataPropertyName = "YYXQX";
            this.YYXQX.HeaderText = "发生医源性气胸的患者";
            this.YYXQX.Name = "YYXQX";
            this.YYXQX.ReadOnly = true;
            this.YYXQX.Width = 217;
            // 
            // YYXCCSL
            // 
            this.YYXCCSL.DataPropertyName = "YYXCCSL";
            this.YYXCCSL.HeaderText = "发生医源性意外穿刺伤或撕裂伤";
            this.YYXCCSL.Name = "YYXCCSL";
            this.YYXCCSL.ReadOnly = true;
            this.YYXCCSL.Width = 289;
            // 
            // SHBFZ
            // 
            this.SHBFZ.DataPropertyName = "SHBFZ";
            this.SHBFZ.HeaderText = "手术患者术后并发症";
            this.SHBFZ.Name = "SHBFZ";
            this.SHBFZ.ReadOnly = true;
            this.SHBFZ.Width = 199;
            // 
            // NISS
            // 
            this.NISS.DataPropertyName = "NISS";
            this.NISS.HeaderText = "手术风险（NISS ）分级";
            this.NISS.Name = "NISS";
            this.NISS.ReadOnly = true;
            this.NISS.Width = 226;
            // 
            // MZYSZA
            // 
            this.MZYSZA.DataPropertyName = "MZYSZA";
            this.MZYSZA.HeaderText = "麻醉中发生未预期的意识障碍";
            this.MZYSZA.Name = "MZYSZA";
            this.MZYSZA.ReadOnly = true;
            this.MZYSZA.Width = 271;
            // 
            // MZHXBFZ
            // 
            this.MZHXBFZ.DataPropertyName = "MZHXBFZ";
            this.MZHXBFZ.HeaderText = "麻醉中因反流误吸引发呼吸系统并发症";
            this.MZHXBFZ.Name = "MZHXBFZ";
            this.MZHXBFZ.ReadOnly = true;
            this.MZHXBFZ.Width = 343;
            // 
            // MZSW
            // 
            this.MZSW.DataPropertyName = "MZSW";
            this.MZSW.HeaderText = "发生麻醉意外死亡 ";
            this.MZSW.Name = "MZSW";
            this.MZSW.ReadOnly = true;
            this.MZSW.Width = 190;
            // 
            // MZDYX
            // 
            this.MZDYX.DataPropertyName = "MZDYX";
            this.MZDYX.HeaderText = "麻醉中出现氧饱和度降低导致低氧血症";
            this.MZDYX.Name = "MZDYX";
            this.MZDYX.ReadOnly = true;
            this.MZDYX.Width = 343;
            // 
            // MZQT
            // 
            this.MZQT.DataPropertyName = "MZQT";
            this.MZQT.HeaderText = "发生其他非预期的相关事件";
            this.MZQT.Name = "MZQT";
            this.MZQT.ReadOnly = true;
            this.MZQT.Width = 253;
            // 
            // SFWZ
            // 
            this.SFWZ.DataPropertyName = "SFWZ";
            this.SFWZ.HeaderText = "住院期间是否出现危重";
            this.SFWZ.Name = "SFWZ";
            this.SFWZ.ReadOnly = true;
            this.SFWZ.Width = 217;
            // 
            // QJCS
            // 
            this.QJCS.DataPropertyName = "QJCS";
            this.QJCS.HeaderText = "抢救次数 ";
            this.QJCS.Name = "QJCS";
            this.QJCS.ReadOnly = true;
            this.QJCS.Width = 118;
            // 
            // QJCGCS
            // 
            this.QJCGCS.DataPropertyName = "QJCGCS";
            this.QJCGCS.HeaderText = "抢救成功 ";
            this.QJCGCS.Name = "QJCGCS";
            this.QJCGCS.ReadOnly = true;
            this.QJCGCS.Width = 118;
            // 
            // HZQK
            // 
            this.HZQK.DataPropertyName = "HZQK";
            this.HZQK.HeaderText = "住院期间会诊情况 ";
            this.HZQK.Name = "HZQK";
            this.HZQK.ReadOnly = true;
            this.HZQK.Width = 190;
            // 
            // SFYNBL
            // 
            this.SFYNBL.DataPropertyName = "SFYNBL";
            this.SFYNBL.HeaderText = "是否疑难病例 ";
            this.SFYNBL.Name = "SFYNBL";
            this.SFYNBL.ReadOnly = true;
            this.SFYNBL.Width = 154;
            // 
            // JSCZBYSJ
            // 
            this.JSCZBYSJ.DataPropertyName = "JSCZBYSJ";
            this.JSCZBYSJ.HeaderText = "距上一次住本院的时间";
            this.JSCZBYSJ.Name = "JSCZBYSJ";
            this.JSCZBYSJ.ReadOnly = true;
            this.JSCZBYSJ.Width = 217;
            // 
            // SFTYZD
            // 
            this.SFTYZD.DataPropertyName = "SFTYZD";
            this.SFTYZD.HeaderText = "上一次住本院与本次住院是否因同一疾病主要诊断";
            this.SFTYZD.Name = "SFTYZD";
            this.SFTYZD.ReadOnly = true;
            this.SFTYZD.Width = 433;
            // 
            // CFSSS
            // 
            this.CFSSS.DataPropertyName = "CFSSS";
            this.CFSSS.HeaderText = "重返手术室再手术 ";
            this.CFSSS.Name = "CFSSS";
            this.CFSSS.ReadOnly = true;
            this.CFSSS.Width = 190;
            // 
            // ZSSSW
            // 
            this.ZSSSW.DataPropertyName = "ZSSSW";
            this.ZSSSW.HeaderText = "再手术死亡 ";
            this.ZSSSW.Name = "ZSSSW";
            this.ZSSSW.ReadOnly = true;
            this.ZSSSW.Width = 136;
            // 
            // SFYQZSS
            // 
            this.SFYQZSS.DataPropertyName = "SFYQZSS";
            this.SFYQZSS.HeaderText = "是否预期再手术 ";
            this.SFYQZSS.Name = "SFYQZSS";
            this.SFYQZSS.ReadOnly = true;
            this.SFYQZSS.Width = 172;
            // 
            // ZSSMC
            // 
            this.ZSSMC.DataPropertyName = "ZSSMC";
            this.ZSSMC.HeaderText = "再手术名称 ";
            this.ZSSMC.Name = "ZSSMC";
            this.ZSSMC.ReadOnly = true;
            this.ZSSMC.Width = 136;
            // 
            // PCI
            // 
            this.PCI.DataPropertyName = "PCI";
            this.PCI.HeaderText = "是否进行PCI";
            this.PCI.Name = "PCI";
            this.PCI.ReadOnly = true;
            this.PCI.Width = 136;
            // 
            // CABG
            // 
            this.CABG.DataPropertyName = "CABG";
            this.CABG.HeaderText = "进 行 PCI后是否同一天进行CABG 手术";
            this.CABG.Name = "CABG";
            this.CABG.ReadOnly = true;
            this.CABG.Width = 343;
            // 
            // HXJSJ
            // 
            this.HXJSJ.DataPropertyName = "HXJSJ";
            this.HXJSJ.HeaderText = "呼吸机使用 时 间（小时）";
            this.HXJSJ.Name = "HXJSJ";
            this.HXJSJ.ReadOnly = true;
            this.HXJSJ.Width = 253;
            // 
            // HXJRS
            // 
            this.HXJRS.DataPropertyName = "HXJRS";
            this.HXJRS.HeaderText = "使用呼吸机抬高床头部大于30 度的日数每天 2次";
            this.HXJRS.Name = "HXJRS";
            this.HXJRS.ReadOnly = true;
            this.HXJRS.Width = 424;
            // 
            // HXJGR
            // 
            this.HXJGR.DataPropertyName = "HXJGR";
            this.HXJGR.HeaderText = "呼吸机相关肺部感染";
            this.HXJGR.Name = "HXJGR";
            this.HXJGR.ReadOnly = true;
            this.HXJGR.Width = 199;
            // 
            // SFRGQDTC
            // 
            this.SFRGQDTC.DataPropertyName = "SFRGQDTC";
            this.SFRGQDTC.HeaderText = "是否发生人工气道脱出";
            this.SFRGQDTC.Name = "SFRGQDTC";
            this.SFRGQDTC.ReadOnly = true;
            this.SFRGQDTC.Width = 217;
            // 
            // SFCFJHS
            // 
            this.SFCFJHS.DataPropertyName = "SFCFJHS";
            this.SFCFJHS.HeaderText = "是否非预期的重返监护室";
            this.SFCFJHS.Name = "SFCFJHS";
            this.SFCFJHS.ReadOnly = true;
            this.SFCFJHS.Width = 235;
            // 
            // CFJGSJ
            // 
            this.CFJGSJ.DataPropertyName = "CFJGSJ";
            this.CFJGSJ.HeaderText = "重返间隔时间 ";
            this.CFJGSJ.Name = "CFJGSJ";
            this.CFJGSJ.ReadOnly = true;
            this.CFJGSJ.Width = 154;
            // 
            // SFICUSW
            // 
            this.SFICUSW.DataPropertyName = "SFICUSW";
            this.SFICUSW.HeaderText = "ICU 中 是否死亡 ";
            this.SFICUSW.Name = "SFICUSW";
            this.SFICUSW.ReadOnly = true;
            this.SFICUSW.Width = 181;
            // 
            // RYQXS
            // 
            this.RYQXS.DataPropertyName = "RYQXS";
            this.RYQXS.HeaderText = "入院前多少 小 时（颅脑损伤患者昏迷时间）";
            this.RYQXS.Name = "RYQXS";
            this.RYQXS.ReadOnly = true;
            this.RYQXS.Width = 397;
            // 
            // RYQFZ
            // 
            this.RYQFZ.DataPropertyName = "RYQFZ";
            this.RYQFZ.HeaderText = "入院前多少 分 钟（颅脑损伤患者昏迷时间）";
            this.RYQFZ.Name = "RYQFZ";
            this.RYQFZ.ReadOnly = true;
            this.RYQFZ.Width = 397;
            // 
            // RYHXS
            // 
            this.RYHXS.DataPropertyName = "RYHXS";
            this.RYHXS.HeaderText = "入院后多少 小 时（颅脑损伤患者昏迷时间）";
            this.RYHXS.Name = "RYHXS";
            this.RYHXS.ReadOnly = true;
            this.RYHXS.Width = 397;
            // 
            // RYHFZ
            // 
            this.RYHFZ.DataPropertyName = "RYHFZ";
            this.RYHFZ.HeaderText = "入院后多少 分 钟（颅脑损伤患者昏迷时间）";
            this.RYHFZ.Name = "RYHFZ";
            this.RYHFZ.ReadOnly = true;
            this.RYHFZ.Width = 397;
            // 
            // ICU1
            // 
            this.ICU1.DataPropertyName = "ICU1";
            this.ICU1.HeaderText = "1 重症监护室名称 ";
            this.ICU1.Name = "ICU1";
            this.ICU1.ReadOnly = true;
            this.ICU1.Width = 190;
            // 
            // APACHE1
            // 
            this.APACHE1.DataPropertyName = "APACHE1";
            this.APACHE1.HeaderText = "1 患者进监护室患者 APACHEⅡ评分";
            this.APACHE1.Name = "APACHE1";
            this.APACHE1.ReadOnly = true;
            this.APACHE1.Width = 316;
            // 
            // JICUSJ1
            // 
            this.JICUSJ1.DataPropertyName = "JICUSJ1";
            this.JICUSJ1.HeaderText = "1 进重症监护室时间";
            this.JICUSJ1.Name = "JICUSJ1";
            this.JICUSJ1.ReadOnly = true;
            this.JICUSJ1.Width = 199;
            // 
            // CICUSJ1
            // 
            this.CICUSJ1.DataPropertyName = "CICUSJ1";
            this.CICUSJ1.HeaderText = "1 出重症监护室时间";
            this.CICUSJ1.Name = "CICUSJ1";
            this.CICUSJ1.ReadOnly = true;
            this.CICUSJ1.Width = 199;
            // 
            // ICU2
            // 
            this.ICU2.DataPropertyName = "ICU2";
            this.ICU2.HeaderText = "2 重症监护室名称 ";
            this.ICU2.Name = "ICU2";
            this.ICU2.ReadOnly = true;
            this.ICU2.Width = 190;
            // 
            // APACHE2
            // 
            this.APACHE2.DataPropertyName = "APACHE2";
            this.APACHE2.HeaderText = "2 患者进监护室患 ";
            this.APACHE2.Name = "APACHE2";
            this.APACHE2.ReadOnly = true;
            this.APACHE2.Width = 190;
            // 
            // JICUSJ2
            // 
            this.JICUSJ2.DataPropertyName = "JICUSJ2";
            this.JICUSJ2.HeaderText = "2 进重症监护室时间";
            this.JICUSJ2.Name = "JICUSJ2";
            this.JICUSJ2.ReadOnly = true;
            this.JICUSJ2.Width = 199;
            // 
            // CICUSJ2
            // 
            this.CICUSJ2.DataPropertyName = "CICUSJ2";
            this.CICUSJ2.HeaderText = "2 出重症监护室时间";
            this.CICUSJ2.Name = "CICUSJ2";
            this.CICUSJ2.ReadOnly = true;
            this.CICUSJ2.Width = 199;
            // 
            // ICU3
            // 
            this.ICU3.DataPropertyName = "ICU3";
            this.ICU3.HeaderText = "3 重症监护室名称 ";
            this.ICU3.Name = "ICU3";
            this.ICU3.ReadOnly = true;
            this.ICU3.Width = 190;
            // 
            // APACHE3
            // 
            this.APACHE3.DataPropertyName = "APACHE3";
            this.APACHE3.HeaderText = "3 患者进监护室患者 APACHEⅡ评分";
            this.APACHE3.Name = "APACHE3";
            this.APACHE3.ReadOnly = true;
            this.APACHE3.Width = 316;
            // 
            // JICUSJ3
            // 
            this.JICUSJ3.DataPropertyName = "JICUSJ3";
            this.JICUSJ3.HeaderText = "3 进重症监护室时间";
            this.JICUSJ3.Name = "JICUSJ3";
            this.JICUSJ3.ReadOnly = true;
            this.JICUSJ3.Width = 199;
            // 
            // CICUSJ3
            // 
            this.CICUSJ3.DataPropertyName = "CICUSJ3";
            this.CICUSJ3.HeaderText = "3 出重症监护室时间";
            this.CICUSJ3.Name = "CICUSJ3";
            this.CICUSJ3.ReadOnly = true;
            this.CICUSJ3.Width = 199;
            // 
            // ICU4
            // 
            this.ICU4.DataPropertyName = "ICU4";
            this.ICU4.HeaderText = "4 重症监护室名称 ";
            this.ICU4.Name = "ICU4";
            this.ICU4.ReadOnly = true;
            this.ICU4.Width = 190;
            // 
            // APACHE4
            // 
            this.APACHE4.DataPropertyName = "APACHE4";
            this.APACHE4.HeaderText = "4 患者进监护室患者 APACHEⅡ评分";
            this.APACHE4.Name = "APACHE4";
            this.APACHE4.ReadOnly = true;
            this.APACHE4.Width = 316;
            // 
            // JICUSJ4
            // 
            this.JICUSJ4.DataPropertyName = "JICUSJ4";
            this.JICUSJ4.HeaderText = "4 进重症监护室时间";
            this.JICUSJ4.Name = "JICUSJ4";
            this.JICUSJ4.ReadOnly = true;
            this.JICUSJ4.Width = 199;
            // 
            // CICUSJ4
            // 
            this.CICUSJ4.DataPropertyName = "CICUSJ4";
            this.CICUSJ4.HeaderText = "4 出重症监护室时间";
            this.CICUSJ4.Name = "CICUSJ4";
            this.CICUSJ4.ReadOnly = true;
            this.CICUSJ4.Width = 199;
            // 
            // ICU5
            // 
            this.ICU5.DataPropertyName = "ICU5";
            this.ICU5.HeaderText = "5 重症监护室名称 ";
            this.ICU5.Name = "ICU5";
            this.ICU5.ReadOnly = true;
            this.ICU5.Width = 190;
            // 
            // APACHE5
            // 
            this.APACHE5.DataPropertyName = "APACHE5";
            this.APACHE5.HeaderText = "5 患者进监护室患者 APACHEⅡ评分";
            this.APACHE5.Name = "APACHE5";
            this.APACHE5.ReadOnly = true;
            this.APACHE5.Width = 316;
            // 
            // JICUSJ5
            // 
            this.JICUSJ5.DataPropertyName = "JICUSJ5";
            this.JICUSJ5.HeaderText = "5 进重症监护室时间";
            this.JICUSJ5.Name = "JICUSJ5";
            this.JICUSJ5.ReadOnly = true;
            this.JICUSJ5.Width = 199;
            // 
            // CICUSJ5
            // 
            this.CICUSJ5.DataPropertyName = "CICUSJ5";
            this.CICUSJ5.HeaderText = "5 出重症监护室时 ";
            this.CICUSJ5.Name = "CICUSJ5";
            this.CICUSJ5.ReadOnly = true;
            this.CICUSJ5.Width = 190;
            // 
            // SFKJYW
            // 
            this.SFKJYW.DataPropertyName = "SFKJYW";
            this.SFKJYW.HeaderText = "住院期间是否使用抗菌药物";
            this.SFKJYW.Name = "SFKJYW";
            this.SFKJYW.ReadOnly = true;
            this.SFKJYW.Width = 253;
            // 
            // SYCXSJ
            // 
            this.SYCXSJ.DataPropertyName = "SYCXSJ";
            this.SYCXSJ.HeaderText = "使用持续时间（小时）";
            this.SYCXSJ.Name = "SYCXSJ";
            this.SYCXSJ.ReadOnly = true;
            this.SYCXSJ.Width = 217;
            // 
            // SFLHYY
            // 
            this.SFLHYY.DataPropertyName = "SFLHYY";
            this.SFLHYY.HeaderText = "是否联合用药 ";
            this.SFLHYY.Name = "SFLHYY";
            this.SFLHYY.ReadOnly = true;
            this.SFLHYY.Width = 154;
            // 
            // SFKJYW1
            // 
            this.SFKJYW1.DataPropertyName = "SFKJYW1";
            this.SFKJYW1.HeaderText = "I 类切口手术是否预防用抗菌药物";
            this.SFKJYW1.Name = "SFKJYW1";
            this.SFKJYW1.ReadOnly = true;
            this.SFKJYW1.Width = 307;
            // 
            // SYCXSJ1
            // 
            this.SYCXSJ1.DataPropertyName = "SYCXSJ1";
            this.SYCXSJ1.HeaderText = "使用持续时间（小时）";
            this.SYCXSJ1.Name = "SYCXSJ1";
            this.SYCXSJ1.ReadOnly = true;
            this.SYCXSJ1.Width = 217;
            // 
            // SFLHYY1
            // 
            this.SFLHYY1.DataPropertyName = "SFLHYY1";
            this.SFLHYY1.HeaderText = "是否联合用药 ";
            this.SFLHYY1.Name = "SFLHYY1";
            this.SFLHYY1.ReadOnly = true;
            this.SFLHYY1.Width = 154;
            // 
            // SFSJ
            // 
            this.SFSJ.DataPropertyName = "SFSJ";
            this.SFSJ.HeaderText = "抗菌药物患者病原学检查是否送检";
            this.SFSJ.Name = "SFSJ";
            this.SFSJ.ReadOnly = true;
            this.SFSJ.Width = 307;
            // 
            // QJSSQ
            // 
            this.QJSSQ.DataPropertyName = "QJSSQ";
            this.QJSSQ.HeaderText = "清洁手术前 0.5-2小时内是否给药";
            this.QJSSQ.Name = "QJSSQ";
            this.QJSSQ.ReadOnly = true;
            this.QJSSQ.Width = 307;
            // 
            // KGJZHSQ
            // 
            this.KGJZHSQ.DataPropertyName = "KGJZHSQ";
            this.KGJZHSQ.HeaderText = "髋关节置换 术 前0.5-2 小时内是否给药";
            this.KGJZHSQ.Name = "KGJZHSQ";
            this.KGJZHSQ.ReadOnly = true;
            this.KGJZHSQ.Width = 361;
            // 
            // XGJZHSQ
            // 
            this.XGJZHSQ.DataPropertyName = "XGJZHSQ";
            this.XGJZHSQ.HeaderText = "膝关节置换 术 前0.5-2 小时内是否给药";
            this.XGJZHSQ.Name = "XGJZHSQ";
            this.XGJZHSQ.ReadOnly = true;
            this.XGJZHSQ.Width = 361;
            // 
            // ZGJLQCSQ
            // 
            this.ZGJLQCSQ.DataPropertyName = "ZGJLQCSQ";
            this.ZGJLQCSQ.HeaderText = "子宫肌瘤切除术前0.5-2 小时内是否给药";
            this.ZGJLQCSQ.Name = "ZGJLQCSQ";
            this.ZGJLQCSQ.ReadOnly = true;
            this.ZGJLQCSQ.Width = 361;
            // 
            // YWGM
            // 
            this.YWGM.DataPropertyName = "YWGM";
            this.YWGM.HeaderText = "药物过敏 ";
            this.YWGM.Name = "YWGM";
            this.YWGM.ReadOnly = true;
            this.YWGM.Width = 118;
            // 
            // SWHZSJ
            // 
            this.SWHZSJ.DataPropertyName = "SWHZSJ";
            this.SWHZSJ.HeaderText = "死亡患者尸检 ";
            this.SWHZSJ.Name = "SWHZSJ";
            this.SWHZSJ.ReadOnly = true;
            this.SWHZSJ.Width = 154;
            // 
            // SFBYDYL
            // 
            this.SFBYDYL.DataPropertyName = "SFBYDYL";
            this.SFBYDYL.HeaderText = "手术、治疗、检查、诊断为本院第一例";
            this.SFBYDYL.Name = "SFBYDYL";
            this.SFBYDYL.ReadOnly = true;
            this.SFBYDYL.Width = 343;
            // 
            // HXB
            // 
            this.HXB.DataPropertyName = "HXB";
            this.HXB.HeaderText = "红 细 胞（单） ";
            this.HXB.Name = "HXB";
            this.HXB.ReadOnly = true;
            this.HXB.Width = 172;
            // 
            // XXB
            // 
            this.XXB.DataPropertyName = "XXB";
            this.XXB.HeaderText = "血 小 板（袋） ";
            this.XXB.Name = "XXB";
            this.XXB.ReadOnly = true;
            this.XXB.Width = 172;
            // 
            // XJ
            // 
            this.XJ.DataPropertyName = "XJ";
            this.XJ.HeaderText = "血浆（ml） ";
            this.XJ.Name = "XJ";
            this.XJ.ReadOnly = true;
            this.XJ.Width = 136;
            // 
            // QX
            // 
            this.QX.DataPropertyName = "QX";
            this.QX.HeaderText = "全血（ml） ";
            this.QX.Name = "QX";
            this.QX.ReadOnly = true;
            this.QX.Width = 136;
            // 
            // ZTHS
            // 
            this.ZTHS.DataPropertyName = "ZTHS";
            this.ZTHS.HeaderText = "自体回收（ml） ";
            this.ZTHS.Name = "ZTHS";
            this.ZTHS.ReadOnly = true;
            this.ZTHS.Width = 172;
            // 
            // QT
            // 
            this.QT.DataPropertyName = "QT";
            this.QT.HeaderText = "其它（ml） ";
            this.QT.Name = "QT";
            this.QT.ReadOnly = true;
            this.QT.Width = 136;
            // 
            // SFSXFY
            // 
            this.SFSXFY.DataPropertyName = "SFSXFY";
            this.SFSXFY.HeaderText = "有无输血反应 ";
            this.SFSXFY.Name = "SFSXFY";
            this.SFSXFY.ReadOnly = true;
            this.SFSXFY.Width = 154;
            // 
            // SFSY
            // 
            this.SFSY.DataPropertyName = "SFSY";
            this.SFSY.HeaderText = "是否输液 ";
            this.SFSY.Name = "SFSY";
            this.SFSY.ReadOnly = true;
            this.SFSY.Width = 118;
            // 
            // SYFY
            // 
            this.SYFY.DataPropertyName = "SYFY";
            this.SYFY.HeaderText = "输液反应 ";
            this.SYFY.Name = "SYFY";
            this.SYFY.ReadOnly = true;
            this.SYFY.Width = 118;
            // 
            // SFSSLCLJ
            // 
            this.SFSSLCLJ.DataPropertyName = "SFSSLCLJ";
            this.SFSSLCLJ.HeaderText = "是否实施临床路径 ";
            this.SFSSLCLJ.Name = "SFSSLCLJ";
            this.SFSSLCLJ.ReadOnly = true;
            this.SFSSLCLJ.Width = 190;
            // 
            // SFWCLCLJ
            // 
            this.SFWCLCLJ.DataPropertyName = "SFWCLCLJ";
            this.SFWCLCLJ.HeaderText = "是否完成临床路径 ";
            this.SFWCLCLJ.Name = "SFWCLCLJ";
            this.SFWCLCLJ.ReadOnly = true;
            this.SFWCLCLJ.Width = 190;
            // 
            // TCYY
            // 
            this.TCYY.DataPropertyName = "TCYY";
            this.TCYY.HeaderText = "退出原因 ";
            this.TCYY.Name = "TCYY";
            this.TCYY.ReadOnly = true;
            this.TCYY.Width = 118;
            // 
            // SFBY
            // 
            this.SFBY.DataPropertyName = "SFBY";
            this.SFBY.HeaderText = "是否变异 ";
            this.SFBY.Name = "SFBY";
            this.SFBY.ReadOnly = true;
            this.SFBY.Width = 118;
            // 
            // BYYY
            // 
            this.BYYY.DataPropertyName = "BYYY";
            this.BYYY.HeaderText = "变异原因 ";
            this.BYYY.Name = "BYYY";
            this.BYYY.ReadOnly = true;
            this.BYYY.Width = 118;
            // 
            // SFDBZ
            // 
            this.SFDBZ.DataPropertyName = "SFDBZ";
            this.SFDBZ.HeaderText = "单病种质量管理与费用控制病种";
            this.SFDBZ.Name = "SFDBZ";
            this.SFDBZ.ReadOnly = true;
            this.SFDBZ.Width = 289;
            // 
            // SFNRZK
            // 
            this.SFNRZK.DataPropertyName = "SFNRZK";
            this.SFNRZK.HeaderText = "纳入质控 ";
            this.SFNRZK.Name = "SFNRZK";
            this.SFNRZK.ReadOnly = true;
            this.SFNRZK.Width = 118;
            // 
            // WNRYY
            // 
            this.WNRYY.DataPropertyName = "WNRYY";
            this.WNRYY.HeaderText = "未纳入原因 ";
            this.WNRYY.Name = "WNRYY";
            this.WNRYY.ReadOnly = true;
            this.WNRYY.Width = 136;
            // 
            // TJHL
            // 
            this.TJHL.DataPropertyName = "TJHL";
            this.TJHL.HeaderText = "特级护理 ";
            this.TJHL.Name = "TJHL";
            this.TJHL.ReadOnly = true;
            this.TJHL.Width = 118;
            // 
            // YJHL
            // 
            this.YJHL.DataPropertyName = "YJHL";
            this.YJHL.HeaderText = "一级护理天数 ";
            this.YJHL.Name = "YJHL";
            this.YJHL.ReadOnly = true;
            this.YJHL.Width = 154;
            // 
            // EJHL
            // 
            this.EJHL.DataPropertyName = "EJHL";
            this.EJHL.HeaderText = "二级护理天数 ";
            this.EJHL.Name = "EJHL";
            this.EJHL.ReadOnly = true;
            this.EJHL.Width = 154;
            // 
            // SJHL
            // 
            this.SJHL.DataPropertyName = "SJHL";
            this.SJHL.HeaderText = "三级护理天数 ";
            this.SJHL.Name = "SJHL";
            this.SJHL.ReadOnly = true;
            this.SJHL.Width = 154;
            // 
            // RYDF
            // 
            this.RYDF.DataPropertyName = "RYDF";
            this.RYDF.HeaderText = "日常生活能力评定量表得分- 入 院（分）";
            this.RYDF.Name = "RYDF";
            this.RYDF.ReadOnly = true;
            this.RYDF.Width = 370;
            // 
            // CYDF
            // 
            this.CYDF.DataPropertyName = "CYDF";
            this.CYDF.HeaderText = "日常生活能力评定量表得分- 出 院（分）";
            this.CYDF.Name = "CYDF";
            this.CYDF.ReadOnly = true;
            this.CYDF.Width = 370;
            // 
            // ZGZDYJ
            // 
            this.ZGZDYJ.DataPropertyName = "ZGZDYJ";
            this.ZGZDYJ.HeaderText = "最高诊断依据 ";
            this.ZGZDYJ.Name = "ZGZDYJ";
            this.ZGZDYJ.ReadOnly = true;
            this.ZGZDYJ.Width = 154;
            // 
            // GRZCS
            // 
            this.GRZCS.DataPropertyName = "GRZCS";
            this.GRZCS.HeaderText = "医院感染总 次 数（次）";
            this.GRZCS.Name = "GRZCS";
            this.GRZCS.ReadOnly = true;
            this.GRZCS.Width = 235;
            // 
            // JMDG
            // 
            this.JMDG.DataPropertyName = "JMDG";
            this.JMDG.HeaderText = "使用中心静脉导管（天）";
            this.JMDG.Name = "JMDG";
            this.JMDG.ReadOnly = true;
            this.JMDG.Width = 235;
            // 
            // SFXYGR
            // 
            this.SFXYGR.DataPropertyName = "SFXYGR";
            this.SFXYGR.HeaderText = "是否发生相关血液感染";
            this.SFXYGR.Name = "SFXYGR";
            this.SFXYGR.ReadOnly = true;
            this.SFXYGR.Width = 217;
            // 
            // SFDNG
            // 
            this.SFDNG.DataPropertyName = "SFDNG";
            this.SFDNG.HeaderText = "使用留置导 尿 管（天）";
            this.SFDNG.Name = "SFDNG";
            this.SFDNG.ReadOnly = true;
            this.SFDNG.Width = 235;
            // 
            // SFMNGR
            // 
            this.SFMNGR.DataPropertyName = "SFMNGR";
            this.SFMNGR.HeaderText = "是否发生相关泌尿系统感染";
            this.SFMNGR.Name = "SFMNGR";
            this.SFMNGR.ReadOnly = true;
            this.SFMNGR.Width = 253;
            // 
            // SFSTYS
            // 
            this.SFSTYS.DataPropertyName = "SFSTYS";
            this.SFSTYS.HeaderText = "住院期间是否使用身体约束";
            this.SFSTYS.Name = "SFSTYS";
            this.SFSTYS.ReadOnly = true;
            this.SFSTYS.Width = 253;
            // 
            // YSSJ
            // 
            this.YSSJ.DataPropertyName = "YSSJ";
            this.YSSJ.HeaderText = "约束总时间（小时） ";
            this.YSSJ.Name = "YSSJ";
            this.YSSJ.ReadOnly = true;
            this.YSSJ.Width = 208;
            // 
            // YSSL
            // 
            this.YSSL.DataPropertyName = "YSSL";
            this.YSSL.HeaderText = "约束数量 ";
            this.YSSL.Name = "YSSL";
            this.YSSL.ReadOnly = true;
            this.YSSL.Width = 118;
            // 
            // YSGJ
            // 
            this.YSGJ.DataPropertyName = "YSGJ";
            this.YSGJ.HeaderText = "约束工具 ";
            this.YSGJ.Name = "YSGJ";
            this.YSGJ.ReadOnly = true;
            this.YSGJ.Width = 118;
            // 
            // YSYY
            // 
            this.YSYY.DataPropertyName = "YSYY";
            this.YSYY.HeaderText = "约束原因 ";
            this.YSYY.Name = "YSYY";
            this.YSYY.ReadOnly = true;
            this.YSYY.Width = 118;
            // 
            // LYFS
            // 
            this.LYFS.DataPropertyName = "LYFS";
            this.LYFS.HeaderText = "离院方式 ";
            this.LYFS.Name = "LYFS";
            this.LYFS.ReadOnly = true;
            this.LYFS.Width = 118;
            // 
            // SFZZY
            // 
            this.SFZZY.DataPropertyName = "SFZZY";
            this.SFZZY.HeaderText = "是否有出院 31 天内再住院计划";
            this.SFZZY.Name = "SFZZY";
            this.SFZZY.ReadOnly = true;
            this.SFZZY.Width = 289;
            // 
            // ZZYMD
            // 
            this.ZZYMD.DataPropertyName = "ZZYMD";
            this.ZZYMD.HeaderText = "再住院目的 ";
            this.ZZYMD.Name = "ZZYMD";
            this.ZZYMD.ReadOnly = true;
            this.ZZYMD.Width = 136;
            // 
            // SFSZ
            // 
            this.SFSZ.DataPropertyName = "SFSZ";
            this.SFSZ.HeaderText = "是否随诊 ";
            this.SFSZ.Name = "SFSZ";
            this.SFSZ.ReadOnly = true;
            this.SFSZ.Width = 118;
            // 
            // SZQX
            // 
            this.SZQX.DataPropertyName = "SZQX";
            this.SZQX.HeaderText = "随诊期限 ";
            this.SZQX.Name = "SZQX";
            this.SZQX.ReadOnly = true;
            this.SZQX.Width = 118;
            // 
            // SZZS
            // 
            this.SZZS.DataPropertyName = "SZZS";
            this.SZZS.HeaderText = "随诊周数 ";
            this.SZZS.Name = "SZZS";
            this.SZZS.ReadOnly = true;
            this.SZZS.Width = 118;
            // 
            // SZYS
            // 
            this.SZYS.DataPropertyName = "SZYS";
            this.SZYS.HeaderText = "随诊月数 ";
            this.SZYS.Name = "SZYS";
            this.SZYS.ReadOnly = true;
            this.SZYS.Width = 118;
            // 
            // SZNS
            // 
            this.SZNS.DataPropertyName = "SZNS";
            this.SZNS.HeaderText = "随诊年数 ";
            this.SZNS.Name = "SZNS";
            this.SZNS.ReadOnly = true;
            this.SZNS.Width = 118;
            // 
            // SJBL
            // 
            this.SJBL.DataPropertyName = "SJBL";
            this.SJBL.HeaderText = "示教病例 ";
            this.SJBL.Name = "SJBL";
            this.SJBL.ReadOnly = true;
            this.SJBL.Width = 118;
            // 
            // TC
            // 
            this.TC.DataPropertyName = "TC";
            this.TC.HeaderText = "胎次 ";
            this.TC.Name = "TC";
            this.TC.ReadOnly = true;
            this.TC.Width = 82;
            // 
            // CC
            // 
            this.CC.DataPropertyName = "CC";
            this.CC.HeaderText = "产次 ";
            this.CC.Name = "CC";
            this.CC.ReadOnly = true;
            this.CC.Width = 82;
            // 
            // TB
            // 
            this.TB.DataPropertyName = "TB";
            this.TB.HeaderText = "胎别 ";
            this.TB.Name = "TB";
            this.TB.ReadOnly = true;
            this.TB.Width = 82;
            // 
            // HYPLD
            // 
            this.HYPLD.DataPropertyName = "HYPLD";
            this.HYPLD.HeaderText = "产妇会阴破裂度 ";
            this.HYPLD.Name = "HYPLD";
            this.HYPLD.ReadOnly = true;
            this.HYPLD.Width = 172;
            // 
            // JCZ
            // 
            this.JCZ.DataPropertyName = "JCZ";
            this.JCZ.HeaderText = "接产者 ";
            this.JCZ.Name = "JCZ";
            this.JCZ.ReadOnly = true;
            // 
            // XB1
            // 
            this.XB1.DataPropertyName = "XB1";
            this.XB1.HeaderText = "1 性别 ";
            this.XB1.Name = "XB1";
            this.XB1.ReadOnly = true;
            // 
            // APGAR1
            // 
            this.APGAR1.DataPropertyName = "APGAR1";
            this.APGAR1.HeaderText = "1Apgar 评分 ";
            this.APGAR1.Name = "APGAR1";
            this.APGAR1.ReadOnly = true;
            this.APGAR1.Width = 145;
            // 
            // SC1
            // 
            this.SC1.DataPropertyName = "SC1";
            this.SC1.HeaderText = "1 身长 CM ";
            this.SC1.Name = "SC1";
            this.SC1.ReadOnly = true;
            this.SC1.Width = 127;
            // 
            // TZ1
            // 
            this.TZ1.DataPropertyName = "TZ1";
            this.TZ1.HeaderText = "1 体重 G ";
            this.TZ1.Name = "TZ1";
            this.TZ1.ReadOnly = true;
            this.TZ1.Width = 118;
            // 
            // CCQK1
            // 
            this.CCQK1.DataPropertyName = "CCQK1";
            this.CCQK1.HeaderText = "1 产出情况 ";
            this.CCQK1.Name = "CCQK1";
            this.CCQK1.ReadOnly = true;
            this.CCQK1.Width = 136;
            // 
            // CSSJ1
            // 
            this.CSSJ1.DataPropertyName = "CSSJ1";
            this.CSSJ1.HeaderText = "1 出生时间 ";
            this.CSSJ1.Name = "CSSJ1";
            this.CSSJ1.ReadOnly = true;
            this.CSSJ1.Width = 136;
            // 
            // CYQK1
            // 
            this.CYQK1.DataPropertyName = "CYQK1";
            this.CYQK1.HeaderText = "1 出院情况 ";
            this.CYQK1.Name = "CYQK1";
            this.CYQK1.ReadOnly = true;
            this.CYQK1.Width = 136;
            // 
            // FMFS1
            // 
            this.FMFS1.DataPropertyName = "FMFS1";
            this.FMFS1.HeaderText = "1 分娩方式 ";
            this.FMFS1.Name = "FMFS1";
            this.FMFS1.ReadOnly = true;
            this.FMFS1.Width = 136;
            // 
            // XSECS1
            // 
            this.XSECS1.DataPropertyName = "XSECS1";
            this.XSECS1.HeaderText = "1 新生儿产伤 ";
            this.XSECS1.Name = "XSECS1";
            this.XSECS1.ReadOnly = true;
            this.XSECS1.Width = 154;
            // 
            // XB2
            // 
            this.XB2.DataPropertyName = "XB2";
            this.XB2.HeaderText = "2 性别 ";
            this.XB2.Name = "XB2";
            this.XB2.ReadOnly = true;
            // 
            // APGAR2
            // 
            this.APGAR2.DataPropertyName = "APGAR2";
            this.APGAR2.HeaderText = "2Apgar 评分 ";
            this.APGAR2.Name = "APGAR2";
            this.APGAR2.ReadOnly = true;
            this.APGAR2.Width = 145;
            // 
            // SC2
            // 
            this.SC2.DataPropertyName = "SC2";
            this.SC2.HeaderText = "2 身长 CM ";
            this.SC2.Name = "SC2";
            this.SC2.ReadOnly = true;
            this.SC2.Width = 127;
            // 
            // TZ2
            // 
            this.TZ2.DataPropertyName = "TZ2";
            this.TZ2.HeaderText = "2 体重 G ";
            this.TZ2.Name = "TZ2";
            this.TZ2.ReadOnly = true;
            this.TZ2.Width = 118;
            // 
            // CCQK2
            // 
            this.CCQK2.DataPropertyName = "CCQK2";
            this.CCQK2.HeaderText = "2 产出情况 ";
            this.CCQK2.Name = "CCQK2";
            this.CCQK2.ReadOnly = true;
            this.CCQK2.Width = 136;
            // 
            // CSSJ2
            // 
            this.CSSJ2.DataPropertyName = "CSSJ2";
            this.CSSJ2.HeaderText = "2 出生时间 ";
            this.CSSJ2.Name = "CSSJ2";
            this.CSSJ2.ReadOnly = true;
            this.CSSJ2.Width = 136;
            // 
            // CYQK2
            // 
            this.CYQK2.DataPropertyName = "CYQK2";
            this.CYQK2.HeaderText = "2 出院情况 ";
            this.CYQK2.Name = "CYQK2";
            this.CYQK2.ReadOnly = true;
            this.CYQK2.Width = 136;
            // 
            // FMFS2
            // 
            this.FMFS2.DataPropertyName = "FMFS2";
            this.FMFS2.HeaderText = "2 分娩方式 ";
            this.FMFS2.Name = "FMFS2";
            this.FMFS2.ReadOnly = true;
            this.FMFS2.Width = 136;
            // 
            // XSECS2
            // 
            this.XSECS2.DataPropertyName = "XSECS2";
            this.XSECS2.HeaderText = "2 新生儿产伤 ";
            this.XSECS2.Name = "XSECS2";
            this.XSECS2.ReadOnly = true;
            this.XSECS2.Width = 154;
            // 
            // XB3
            // 
            this.XB3.DataPropertyName = "XB3";
            this.XB3.HeaderText = "3 性别 ";
            this.XB3.Name = "XB3";
            this.XB3.ReadOnly = true;
            // 
            // APGAR3
            // 
            this.APGAR3.DataPropertyName = "APGAR3";
            this.APGAR3.HeaderText = "3Apgar 评分 ";
            this.APGAR3.Name = "APGAR3";
            this.APGAR3.ReadOnly = true;
            this.APGAR3.Width = 145;
            // 
            // SC3
            // 
            this.SC3.DataPropertyName = "SC3";
            this.SC3.HeaderText = "3 身长 CM ";
            this.SC3.Name = "SC3";
            this.SC3.ReadOnly = true;
            this.SC3.Width = 127;
            // 
            // TZ3
            // 
            this.TZ3.DataPropertyName = "TZ3";
            this.TZ3.HeaderText = "3 体重 G ";
            this.TZ3.Name = "TZ3";
            this.TZ3.ReadOnly = true;
            this.TZ3.Width = 118;
            // 
            // CCQK3
            // 
            this.CCQK3.DataPropertyName = "CCQK3";
            this.CCQK3.HeaderText = "3 产出情况 ";
            this.CCQK3.Name = "CCQK3";
            this.CCQK3.ReadOnly = true;
            this.CCQK3.Width = 136;
            // 
            // CSSJ3
            // 
            this.CSSJ3.DataPropertyName = "CSSJ3";
            this.CSSJ3.HeaderText = "3 出生时间 ";
            this.CSSJ3.Name = "CSSJ3";
            this.CSSJ3.ReadOnly = true;
            this.CSSJ3.Width = 136;
            // 
            // CYQK3
            // 
            this.CYQK3.DataPropertyName = "CYQK3";
            this.CYQK3.HeaderText = "3 出院情况 ";
            this.CYQK3.Name = "CYQK3";
            this.CYQK3.ReadOnly = true;
            this.CYQK3.Width = 136;
            // 
            // FMFS3
            // 
            this.FMFS3.DataPropertyName = "FMFS3";
            this.FMFS3.HeaderText = "3 分娩方式 ";
            this.FMFS3.Name = "FMFS3";
            this.FMFS3.ReadOnly = true;
            this.FMFS3.Width = 136;
            // 
            // XSECS3
            // 
            this.XSECS3.DataPropertyName = "XSECS3";
            this.XSECS3.HeaderText = "3 新生儿 ";
            this.XSECS3.Name = "XSECS3";
            this.XSECS3.ReadOnly = true;
            this.XSECS3.Width = 118;
            // 
            // XB4
            // 
            this.XB4.DataPropertyName = "XB4";
            this.XB4.HeaderText = "4 性别 ";
            this.XB4.Name = "XB4";
            this.XB4.ReadOnly = true;
            // 
            // APGAR4
            // 
            this.APGAR4.DataPropertyName = "APGAR4";
            this.APGAR4.HeaderText = "4Apgar 评分 ";
            this.APGAR4.Name = "APGAR4";
            this.APGAR4.ReadOnly = true;
            this.APGAR4.Width = 145;
            // 
            // SC4
            // 
            this.SC4.DataPropertyName = "SC4";
            this.SC4.HeaderText = "4 身长 CM ";
            this.SC4.Name = "SC4";
            this.SC4.ReadOnly = true;
            this.SC4.Width = 127;
            // 
            // TZ4
            // 
            this.TZ4.DataPropertyName = "TZ4";
            this.TZ4.HeaderText = "4 体重 G ";
            this.TZ4.Name = "TZ4";
            this.TZ4.ReadOnly = true;
            this.TZ4.Width = 118;
            // 
            // CCQK4
            // 
            this.CCQK4.DataPropertyName = "CCQK4";
            this.CCQK4.HeaderText = "4 产出情况 ";
            this.CCQK4.Name = "CCQK4";
            this.CCQK4.ReadOnly = true;
            this.CCQK4.Width = 136;
            // 
            // CSSJ4
            // 
            this.CSSJ4.DataPropertyName = "CSSJ4";
            this.CSSJ4.HeaderText = "4 出生时间 ";
            this.CSSJ4.Name = "CSSJ4";
            this.CSSJ4.ReadOnly = true;
            this.CSSJ4.Width = 136;
            // 
            // CYQK4
            // 
            this.CYQK4.DataPropertyName = "CYQK4";
            this.CYQK4.HeaderText = "4 出院情况 ";
            this.CYQK4.Name = "CYQK4";
            this.CYQK4.ReadOnly = true;
            this.CYQK4.Width = 136;
            // 
            // FMFS4
            // 
            this.FMFS4.DataPropertyName = "FMFS4";
            this.FMFS4.HeaderText = "4 分娩方式 ";
            this.FMFS4.Name = "FMFS4";
            this.FMFS4.ReadOnly = true;
            this.FMFS4.Width = 136;
            // 
            // XSECS4
            // 
            this.XSECS4.DataPropertyName = "XSECS4";
            this.XSECS4.HeaderText = "4 新生儿产伤 ";
            this.XSECS4.Name = "XSECS4";
            this.XSECS4.ReadOnly = true;
            this.XSECS4.Width = 154;
            // 
            // XB5
            // 
            this.XB5.DataPropertyName = "XB5";
            this.XB5.HeaderText = "5 性别 ";
            this.XB5.Name = "XB5";
            this.XB5.ReadOnly = true;
            // 
            // APGAR5
            // 
            this.APGAR5.DataPropertyName = "APGAR5";
            this.APGAR5.HeaderText = "5Apgar 评分 ";
            this.APGAR5.Name = "APGAR5";
            this.APGAR5.ReadOnly = true;
            this.APGAR5.Width = 145;
            // 
            // SC5
            // 
            this.SC5.DataPropertyName = "SC5";
            this.SC5.HeaderText = "5 身长 CM ";
            this.SC5.Name = "SC5";
            this.SC5.ReadOnly = true;
            this.SC5.Width = 127;
            // 
            // TZ5
            // 
            this.TZ5.DataPropertyName = "TZ5";
            this.TZ5.HeaderText = "5 体重 G ";
            this.TZ5.Name = "TZ5";
            this.TZ5.ReadOnly = true;
            this.TZ5.Width = 118;
            // 
            // CCQK5
            // 
            this.CCQK5.DataPropertyName = "CCQK5";
            this.CCQK5.HeaderText = "5 产出情况 ";
            this.CCQK5.Name = "CCQK5";
            this.CCQK5.ReadOnly = true;
            this.CCQK5.Width = 136;
            // 
            // CSSJ5
            // 
            this.CSSJ5.DataPropertyName = "CSSJ5";
            this.CSSJ5.HeaderText = "5 出生时间 ";
            this.CSSJ5.Name = "CSSJ5";
            this.CSSJ5.ReadOnly = true;
            this.CSSJ5.Width = 136;
            // 
            // CYQK5
            // 
            this.CYQK5.DataPropertyName = "CYQK5";
            this.CYQK5.HeaderText = "5 出院情况 ";
            this.CYQK5.Name = "CYQK5";
            this.CYQK5.ReadOnly = true;
            this.CYQK5.Width = 136;
            // 
            // FMFS5
            // 
            this.FMFS5.DataPropertyName = "FMFS5";
            this.FMFS5.HeaderText = "5 分娩方式 ";
            this.FMFS5.Name = "FMFS5";
            this.FMFS5.ReadOnly = true;
            this.FMFS5.Width = 136;
            // 
            // XSECS5
            // 
            this.XSECS5.DataPropertyName = "XSECS5";
            this.XSECS5.HeaderText = "5 新生儿产伤 ";
            this.XSECS5.Name = "XSECS5";
            this.XSECS5.ReadOnly = true;
            this.XSECS5.Width = 154;
            // 
            // BLH1
            // 
            this.BLH1.DataPropertyName = "BLH1";
            this.BLH1.HeaderText = "病理号 1 ";
            this.BLH1.Name = "BLH1";
            this.BLH1.ReadOnly = true;
            this.BLH1.Width = 118;
            // 
            // WBYY1
            // 
            this.WBYY1.DataPropertyName = "WBYY1";
            this.WBYY1.HeaderText = "损伤、中毒的外部原因 1";
            this.WBYY1.Name = "WBYY1";
            this.WBYY1.ReadOnly = true;
            this.WBYY1.Width = 235;
            // 
            // SSCZMC2
            // 
            this.SSCZMC2.DataPropertyName = "SSCZMC2";
            this.SSCZMC2.HeaderText = "2 手术及操作名称 ";
            this.SSCZMC2.Name = "SSCZMC2";
            this.SSCZMC2.ReadOnly = true;
            this.SSCZMC2.Width = 190;
            // 
            // SSCZBW2
            // 
            this.SSCZBW2.DataPropertyName = "SSCZBW2";
            this.SSCZBW2.HeaderText = "2 手术及操作部 ";
            this.SSCZBW2.Name = "SSCZBW2";
            this.SSCZBW2.ReadOnly = true;
            this.SSCZBW2.Width = 172;
            // 
            // SSCZYS2
            // 
            this.SSCZYS2.DataPropertyName = "SSCZYS2";
            this.SSCZYS2.HeaderText = "2 手术及操作医师 ";
            this.SSCZYS2.Name = "SSCZYS2";
            this.SSCZYS2.ReadOnly = true;
            this.SSCZYS2.Width = 190;
            // 
            // SSCZSZ2
            // 
            this.SSCZSZ2.DataPropertyName = "SSCZSZ2";
            this.SSCZSZ2.HeaderText = "2 手术及操作医师（术者）";
            this.SSCZSZ2.Name = "SSCZSZ2";
            this.SSCZSZ2.ReadOnly = true;
            this.SSCZSZ2.Width = 253;
            // 
            // SSCZYZ2
            // 
            this.SSCZYZ2.DataPropertyName = "SSCZYZ2";
            this.SSCZYZ2.HeaderText = "2 手术及操作医师（Ⅰ助）";
            this.SSCZYZ2.Name = "SSCZYZ2";
            this.SSCZYZ2.ReadOnly = true;
            this.SSCZYZ2.Width = 253;
            // 
            // SSCZEZ2
            // 
            this.SSCZEZ2.DataPropertyName = "SSCZEZ2";
            this.SSCZEZ2.HeaderText = "2 手术及操作医师（Ⅱ助）";
            this.SSCZEZ2.Name = "SSCZEZ2";
            this.SSCZEZ2.ReadOnly = true;
            this.SSCZEZ2.Width = 253;
            // 
            // YHDJ2
            // 
            this.YHDJ2.DataPropertyName = "YHDJ2";
            this.YHDJ2.HeaderText = "2（切口）愈合等级 ";
            this.YHDJ2.Name = "YHDJ2";
            this.YHDJ2.ReadOnly = true;
            this.YHDJ2.Width = 199;
            // 
            // MZFS2
            // 
            this.MZFS2.DataPropertyName = "MZFS2";
            this.MZFS2.HeaderText = "2 麻醉方式 ";
            this.MZFS2.Name = "MZFS2";
            this.MZFS2.ReadOnly = true;
            this.MZFS2.Width = 136;
            // 
            // MZYS2
            // 
            this.MZYS2.DataPropertyName = "MZYS2";
            this.MZYS2.HeaderText = "2 麻醉医师 ";
            this.MZYS2.Name = "MZYS2";
            this.MZYS2.ReadOnly = true;
            this.MZYS2.Width = 136;
            // 
            // MZFJ2
            // 
            this.MZFJ2.DataPropertyName = "MZFJ2";
            this.MZFJ2.HeaderText = "2 麻醉分级 ";
            this.MZFJ2.Name = "MZFJ2";
            this.MZFJ2.ReadOnly = true;
            this.MZFJ2.Width = 136;
            // 
            // SSCZBM3
            // 
            this.SSCZBM3.DataPropertyName = "SSCZBM3";
            this.SSCZBM3.HeaderText = "3 手术及操作编码 ";
            this.SSCZBM3.Name = "SSCZBM3";
            this.SSCZBM3.ReadOnly = true;
            this.SSCZBM3.Width = 190;
            // 
            // SSCZRQ3
            // 
            this.SSCZRQ3.DataPropertyName = "SSCZRQ3";
            this.SSCZRQ3.HeaderText = "3 手术及操作日期 ";
            this.SSCZRQ3.Name = "SSCZRQ3";
            this.SSCZRQ3.ReadOnly = true;
            this.SSCZRQ3.Width = 190;
            // 
            // SSCZCXSJ3
            // 
            this.SSCZCXSJ3.DataPropertyName = "SSCZCXSJ3";
            this.SSCZCXSJ3.HeaderText = "3 持续时间 ";
            this.SSCZCXSJ3.Name = "SSCZCXSJ3";
            this.SSCZCXSJ3.ReadOnly = true;
            this.SSCZCXSJ3.Width = 136;
            // 
            // SSJB3
            // 
            this.SSJB3.DataPropertyName = "SSJB3";
            this.SSJB3.HeaderText = "3 手术级别 ";
            this.SSJB3.Name = "SSJB3";
            this.SSJB3.ReadOnly = true;
            this.SSJB3.Width = 136;
            // 
            // SSLX3
            // 
            this.SSLX3.DataPropertyName = "SSLX3";
            this.SSLX3.HeaderText = "3 手术类型 ";
            this.SSLX3.Name = "SSLX3";
            this.SSLX3.ReadOnly = true;
            this.SSLX3.Width = 136;
            // 
            // SSCZMC3
            // 
            this.SSCZMC3.DataPropertyName = "SSCZMC3";
            this.SSCZMC3.HeaderText = "3 手术及操作名称 ";
            this.SSCZMC3.Name = "SSCZMC3";
            this.SSCZMC3.ReadOnly = true;
            this.SSCZMC3.Width = 190;
            // 
            // SSCZBW3
            // 
            this.SSCZBW3.DataPropertyName = "SSCZBW3";
            this.SSCZBW3.HeaderText = "3 手术及操作部 ";
            this.SSCZBW3.Name = "SSCZBW3";
            this.SSCZBW3.ReadOnly = true;
            this.SSCZBW3.Width = 172;
            // 
            // SSCZYS3
            // 
            this.SSCZYS3.DataPropertyName = "SSCZYS3";
            this.SSCZYS3.HeaderText = "3 手术及操作医师 ";
            this.SSCZYS3.Name = "SSCZYS3";
            this.SSCZYS3.ReadOnly = true;
            this.SSCZYS3.Width = 190;
            // 
            // SSCZSZ3
            // 
            this.SSCZSZ3.DataPropertyName = "SSCZSZ3";
            this.SSCZSZ3.HeaderText = "3 手术及操作医师（术者）";
            this.SSCZSZ3.Name = "SSCZSZ3";
            this.SSCZSZ3.ReadOnly = true;
            this.SSCZSZ3.Width = 253;
            // 
            // SSCZYZ3
            // 
            this.SSCZYZ3.DataPropertyName = "SSCZYZ3";
            this.SSCZYZ3.HeaderText = "3 手术及操作医师（Ⅰ助）";
            this.SSCZYZ3.Name = "SSCZYZ3";
            this.SSCZYZ3.ReadOnly = true;
            this.SSCZYZ3.Width = 253;
            // 
            // SSCZEZ3
            // 
            this.SSCZEZ3.DataPropertyName = "SSCZEZ3";
            this.SSCZEZ3.HeaderText = "3 手术及操作医师（Ⅱ助）";
            this.SSCZEZ3.Name = "SSCZEZ3";
            this.SSCZEZ3.ReadOnly = true;
            this.SSCZEZ3.Width = 253;
            // 
            // YHDJ3
            // 
            this.YHDJ3.DataPropertyName = "YHDJ3";
            this.YHDJ3.HeaderText = "3（切口）愈合等级 ";
            this.YHDJ3.Name = "YHDJ3";
            this.YHDJ3.ReadOnly = true;
            this.YHDJ3.Width = 199;
            // 
            // MZFS3
            // 
            this.MZFS3.DataPropertyName = "MZFS3";
            this.MZFS3.HeaderText = "3 麻醉方式 ";
            this.MZFS3.Name = "MZFS3";
            this.MZFS3.ReadOnly = true;
            this.MZFS3.Width = 136;
            // 
            // MZYS3
            // 
            this.MZYS3.DataPropertyName = "MZYS3";
            this.MZYS3.HeaderText = "3 麻醉医师 ";
            this.MZYS3.Name = "MZYS3";
            this.MZYS3.ReadOnly = true;
            this.MZYS3.Width = 136;
            // 
            // MZFJ3
            // 
            this.MZFJ3.DataPropertyName = "MZFJ3";
            this.MZFJ3.HeaderText = "3 麻醉分级 ";
            this.MZFJ3.Name = "MZFJ3";
            this.MZFJ3.ReadOnly = true;
            this.MZFJ3.Width = 136;
            // 
            // SSCZBM4
            // 
            this.SSCZBM4.DataPropertyName = "SSCZBM4";
            this.SSCZBM4.HeaderText = "4 手术及操作编码 ";
            this.SSCZBM4.Name = "SSCZBM4";
            this.SSCZBM4.ReadOnly = true;
            this.SSCZBM4.Width = 190;
            // 
            // SSCZRQ4
            // 
            this.SSCZRQ4.DataPropertyName = "SSCZRQ4";
            this.SSCZRQ4.HeaderText = "4 手术及操作日期 ";
            this.SSCZRQ4.Name = "SSCZRQ4";
            this.SSCZRQ4.ReadOnly = true;
            this.SSCZRQ4.Width = 190;
            // 
            // SSCZCXSJ4
            // 
            this.SSCZCXSJ4.DataPropertyName = "SSCZCXSJ4";
            this.SSCZCXSJ4.HeaderText = "4 持续时间 ";
            this.SSCZCXSJ4.Name = "SSCZCXSJ4";
            this.SSCZCXSJ4.ReadOnly = true;
            this.SSCZCXSJ4.Width = 136;
            // 
            // SSJB4
            // 
            this.SSJB4.DataPropertyName = "SSJB4";
            this.SSJB4.HeaderText = "4 手术级别 ";
            this.SSJB4.Name = "SSJB4";
            this.SSJB4.ReadOnly = true;
            this.SSJB4.Width = 136;
            // 
            // SSLX4
            // 
            this.SSLX4.DataPropertyName = "SSLX4";
            this.SSLX4.HeaderText = "4 手术类型 ";
            this.SSLX4.Name = "SSLX4";
            this.SSLX4.ReadOnly = true;
            this.SSLX4.Width = 136;
            // 
            // SSCZMC4
            // 
            this.SSCZMC4.DataPropertyName = "SSCZMC4";
            this.SSCZMC4.HeaderText = "4 手术及操作名称 ";
            this.SSCZMC4.Name = "SSCZMC4";
            this.SSCZMC4.ReadOnly = true;
            this.SSCZMC4.Width = 190;
            // 
            // SSCZBW4
            // 
            this.SSCZBW4.DataPropertyName = "SSCZBW4";
            this.SSCZBW4.HeaderText = "4 手术及操作部 ";
            this.SSCZBW4.Name = "SSCZBW4";
            this.SSCZBW4.ReadOnly = true;
            this.SSCZBW4.Width = 172;
            // 
            // SSCZYS4
            // 
            this.SSCZYS4.DataPropertyName = "SSCZYS4";
            this.SSCZYS4.HeaderText = "4 手术及操作医师 ";
            this.SSCZYS4.Name = "SSCZYS4";
            this.SSCZYS4.ReadOnly = true;
            this.SSCZYS4.Width = 190;
            // 
            // SSCZSZ4
            // 
            this.SSCZSZ4.DataPropertyName = "SSCZSZ4";
            this.SSCZSZ4.HeaderText = "4 手术及操作医师（术者）";
            this.SSCZSZ4.Name = "SSCZSZ4";
            this.SSCZSZ4.ReadOnly = true;
            this.SSCZSZ4.Width = 253;
            // 
            // SSCZYZ4
            // 
            this.SSCZYZ4.DataPropertyName = "SSCZYZ4";
            this.SSCZYZ4.HeaderText = "4 手术及操作医师（Ⅰ助）";
            this.SSCZYZ4.Name = "SSCZYZ4";
            this.SSCZYZ4.ReadOnly = true;
            this.SSCZYZ4.Width = 253;
            // 
            // SSCZEZ4
            // 
            this.SSCZEZ4.DataPropertyName = "SSCZEZ4";
            this.SSCZEZ4.HeaderText = "4 手术及操作医师（Ⅱ助）";
            this.SSCZEZ4.Name = "SSCZEZ4";
            this.SSCZEZ4.ReadOnly = true;
            this.SSCZEZ4.Width = 253;
            // 
            // YHDJ4
            // 
            this.YHDJ4.DataPropertyName = "YHDJ4";
            this.YHDJ4.HeaderText = "4（切口）愈合等级 ";
            this.YHDJ4.Name = "YHDJ4";
            this.YHDJ4.ReadOnly = true;
            this.YHDJ4.Width = 199;
            // 
            // MZFS4
            // 
            this.MZFS4.DataPropertyName = "MZFS4";
            this.MZFS4.HeaderText = "4 麻醉方式 ";
            this.MZFS4.Name = "MZFS4";
            this.MZFS4.ReadOnly = true;
            this.MZFS4.Width = 136;
            // 
            // MZYS4
            // 
            this.MZYS4.DataPropertyName = "MZYS4";
            this.MZYS4.HeaderText = "4 麻醉医师 ";
            this.MZYS4.Name = "MZYS4";
            this.MZYS4.ReadOnly = true;
            this.MZYS4.Width = 136;
            // 
            // MZFJ4
            // 
            this.MZFJ4.DataPropertyName = "MZFJ4";
            this.MZFJ4.HeaderText = "4 麻醉分级 ";
            this.MZFJ4.Name = "MZFJ4";
            this.MZFJ4.ReadOnly = true;
            this.MZFJ4.Width = 136;
            // 
            // SSCZBM5
            // 
            this.SSCZBM5.DataPropertyName = "SSCZBM5";
            this.SSCZBM5.HeaderText = "5 手术及操作编码 ";
            this.SSCZBM5.Name = "SSCZBM5";
            this.SSCZBM5.ReadOnly = true;
            this.SSCZBM5.Width = 190;
            // 
            // SSCZRQ5
            // 
            this.SSCZRQ5.DataPropertyName = "SSCZRQ5";
            this.SSCZRQ5.HeaderText = "5 手术及操作日期 ";
            this.SSCZRQ5.Name = "SSCZRQ5";
            this.SSCZRQ5.ReadOnly = true;
            this.SSCZRQ5.Width = 190;
            // 
            // SSCZCXSJ5
            // 
            this.SSCZCXSJ5.DataPropertyName = "SSCZCXSJ5";
            this.SSCZCXSJ5.HeaderText = "5 持续时间 ";
            this.SSCZCXSJ5.Name = "SSCZCXSJ5";
            this.SSCZCXSJ5.ReadOnly = true;
            this.SSCZCXSJ5.Width = 136;
            // 
            // SSJB5
            // 
            this.SSJB5.DataPropertyName = "SSJB5";
            this.SSJB5.HeaderText = "5 手术级别 ";
            this.SSJB5.Name = "SSJB5";
            this.SSJB5.ReadOnly = true;
            this.SSJB5.Width = 136;
            // 
            // SSLX5
            // 
            this.SSLX5.DataPropertyName = "SSLX5";
            this.SSLX5.HeaderText = "5 手术类型 ";
            this.SSLX5.Name = "SSLX5";
            this.SSLX5.ReadOnly = true;
            this.SSLX5.Width = 136;
            // 
            // SSCZMC5
            // 
            this.SSCZMC5.DataPropertyName = "SSCZMC5";
            this.SSCZMC5.HeaderText = "5 手术及操作名称 ";
            this.SSCZMC5.Name = "SSCZMC5";
            this.SSCZMC5.ReadOnly = true;
            this.SSCZMC5.Width = 190;
            // 
            // SSCZBW5
            // 
            this.SSCZBW5.DataPropertyName = "SSCZBW5";
            this.SSCZBW5.HeaderText = "5 手术及操作部 ";
            this.SSCZBW5.Name = "SSCZBW5";
            this.SSCZBW5.ReadOnly = true;
            this.SSCZBW5.Width = 172;
            // 
            // SSCZYS5
            // 
            this.SSCZYS5.DataPropertyName = "SSCZYS5";
            this.SSCZYS5.HeaderText = "5 手术及操作医师 ";
            this.SSCZYS5.Name = "SSCZYS5";
            this.SSCZYS5.ReadOnly = true;
            this.SSCZYS5.Width = 190;
            // 
            // SSCZSZ5
            // 
            this.SSCZSZ5.DataPropertyName = "SSCZSZ5";
            this.SSCZSZ5.HeaderText = "5 手术及操作医师（术者）";
            this.SSCZSZ5.Name = "SSCZSZ5";
            this.SSCZSZ5.ReadOnly = true;
            this.SSCZSZ5.Width = 253;
            // 
            // SSCZYZ5
            // 
            this.SSCZYZ5.DataPropertyName = "SSCZYZ5";
            this.SSCZYZ5.HeaderText = "5 手术及操作医师（Ⅰ助）";
            this.SSCZYZ5.Name = "SSCZYZ5";
            this.SSCZYZ5.ReadOnly = true;
            this.SSCZYZ5.Width = 253;
            // 
            // SSCZEZ5
            // 
            this.SSCZEZ5.DataPropertyName = "SSCZEZ5";
            this.SSCZEZ5.HeaderText = "5 手术及操作医师（Ⅱ助）";
            this.SSCZEZ5.Name = "SSCZEZ5";
            this.SSCZEZ5.ReadOnly = true;
            this.SSCZEZ5.Width = 253;
            // 
            // YHDJ5
            // 
            this.YHDJ5.DataPropertyName = "YHDJ5";
            this.YHDJ5.HeaderText = "5（切口）愈合等级 ";
            this.YHDJ5.Name = "YHDJ5";
            this.YHDJ5.ReadOnly = true;
            this.YHDJ5.Width = 199;
            // 
            // MZFS5
            // 
            this.MZFS5.DataPropertyName = "MZFS5";
            this.MZFS5.HeaderText = "5 麻醉方式 ";
            this.MZFS5.Name = "MZFS5";
            this.MZFS5.ReadOnly = true;
            this.MZFS5.Width = 136;
            // 
            // MZYS5
            // 
            this.MZYS5.DataPropertyName = "MZYS5";
            this.MZYS5.HeaderText = "5 麻醉医师 ";
            this.MZYS5.Name = "MZYS5";
            this.MZYS5.ReadOnly = true;
            this.MZYS5.Width = 136;
            // 
            // MZFJ5
            // 
            this.MZFJ5.DataPropertyName = "MZFJ5";
            this.MZFJ5.HeaderText = "5 麻醉分级 ";
            this.MZFJ5.Name = "MZFJ5";
            this.MZFJ5.ReadOnly = true;
            this.MZFJ5.Width = 136;
            // 
            // SSCZBM6
            // 
            this.SSCZBM6.DataPropertyName = "SSCZBM6";
            this.SSCZBM6.HeaderText = "6 手术及操作编码 ";
            this.SSCZBM6.Name = "SSCZBM6";
            this.SSCZBM6.ReadOnly = true;
            this.SSCZBM6.Width = 190;
            // 
            // SSCZRQ6
            // 
            this.SSCZRQ6.DataPropertyName = "SSCZRQ6";
            this.SSCZRQ6.HeaderText = "6 手术及操作日期 ";
            this.SSCZRQ6.Name = "SSCZRQ6";
            this.SSCZRQ6.ReadOnly = true;
            this.SSCZRQ6.Width = 190;
            // 
            // SSCZCXSJ6
            // 
            this.SSCZCXSJ6.DataPropertyName = "SSCZCXSJ6";
            this.SSCZCXSJ6.HeaderText = "6 持续时间 ";
            this.SSCZCXSJ6.Name = "SSCZCXSJ6";
            this.SSCZCXSJ6.ReadOnly = true;
            this.SSCZCXSJ6.Width = 136;
            // 
            // SSJB6
            // 
            this.SSJB6.DataPropertyName = "SSJB6";
            this.SSJB6.HeaderText = "6 手术级别 ";
            this.SSJB6.Name = "SSJB6";
            this.SSJB6.ReadOnly = true;
            this.SSJB6.Width = 136;
            // 
            // SSLX6
            // 
            this.SSLX6.DataPropertyName = "SSLX6";
            this.SSLX6.HeaderText = "6 手术类型 ";
            this.SSLX6.Name = "SSLX6";
            this.SSLX6.ReadOnly = true;
            this.SSLX6.Width = 136;
            // 
            // SSCZMC6
            // 
            this.SSCZMC6.DataPropertyName = "SSCZMC6";
            this.SSCZMC6.HeaderText = "6 手术及操作名称 ";
            this.SSCZMC6.Name = "SSCZMC6";
            this.SSCZMC6.ReadOnly = true;
            this.SSCZMC6.Width = 190;
            // 
            // SSCZBW6
            // 
            this.SSCZBW6.DataPropertyName = "SSCZBW6";
            this.SSCZBW6.HeaderText = "6 手术及操作部 ";
            this.SSCZBW6.Name = "SSCZBW6";
            this.SSCZBW6.ReadOnly = true;
            this.SSCZBW6.Width = 172;
            // 
            // SSCZYS6
            // 
            this.SSCZYS6.DataPropertyName = "SSCZYS6";
            this.SSCZYS6.HeaderText = "6 手术及操作医师 ";
            this.SSCZYS6.Name = "SSCZYS6";
            this.SSCZYS6.ReadOnly = true;
            this.SSCZYS6.Width = 190;
            // 
            // SSCZSZ6
            // 
            this.SSCZSZ6.DataPropertyName = "SSCZSZ6";
            this.SSCZSZ6.HeaderText = "6 手术及操作医师（术者）";
            this.SSCZSZ6.Name = "SSCZSZ6";
            this.SSCZSZ6.ReadOnly = true;
            this.SSCZSZ6.Width = 253;
            // 
            // SSCZYZ6
            // 
            this.SSCZYZ6.DataPropertyName = "SSCZYZ6";
            this.SSCZYZ6.HeaderText = "6 手术及操作医师（Ⅰ助）";
            this.SSCZYZ6.Name = "SSCZYZ6";
            this.SSCZYZ6.ReadOnly = true;
            this.SSCZYZ6.Width = 253;
            // 
            // SSCZEZ6
            // 
            this.SSCZEZ6.DataPropertyName = "SSCZEZ6";
            this.SSCZEZ6.HeaderText = "6 手术及操作医师（Ⅱ助）";
            this.SSCZEZ6.Name = "SSCZEZ6";
            this.SSCZEZ6.ReadOnly = true;
            this.SSCZEZ6.Width = 253;
            // 
            // YHDJ6
            // 
            this.YHDJ6.DataPropertyName = "YHDJ6";
            this.YHDJ6.HeaderText = "6（切口）愈合等级 ";
            this.YHDJ6.Name = "YHDJ6";
            this.YHDJ6.ReadOnly = true;
            this.YHDJ6.Width = 199;
            // 
            // MZFS6
            // 
            this.MZFS6.DataPropertyName = "MZFS6";
            this.MZFS6.HeaderText = "6 麻醉方式 ";
            this.MZFS6.Name = "MZFS6";
            this.MZFS6.ReadOnly = true;
            this.MZFS6.Width = 136;
            // 
            // MZYS6
            // 
            this.MZYS6.DataPropertyName = "MZYS6";
            this.MZYS6.HeaderText = "6 麻醉医师 ";
            this.MZYS6.Name = "MZYS6";
            this.MZYS6.ReadOnly = true;
            this.MZYS6.Width = 136;
            // 
            // MZFJ6
            // 
            this.MZFJ6.DataPropertyName = "MZFJ6";
            this.MZFJ6.HeaderText = "6 麻醉分级 ";
            this.MZFJ6.Name = "MZFJ6";
            this.MZFJ6.ReadOnly = true;
            this.MZFJ6.Width = 136;
            // 
            // SSCZBM7
            // 
            this.SSCZBM7.DataPropertyName = "SSCZBM7";
            this.SSCZBM7.HeaderText = "7 手术及操作编码 ";
            this.SSCZBM7.Name = "SSCZBM7";
            this.SSCZBM7.ReadOnly = true;
            this.SSCZBM7.Width = 190;
            // 
            // SSCZRQ7
            // 
            this.SSCZRQ7.DataPropertyName = "SSCZRQ7";
            this.SSCZRQ7.HeaderText = "7 手术及操作日期 ";
            this.SSCZRQ7.Name = "SSCZRQ7";
            this.SSCZRQ7.ReadOnly = true;
            this.SSCZRQ7.Width = 190;
            // 
            // SSCZCXSJ7
            // 
            this.SSCZCXSJ7.DataPropertyName = "SSCZCXSJ7";
            this.SSCZCXSJ7.HeaderText = "7 持续时间 ";
            this.SSCZCXSJ7.Name = "SSCZCXSJ7";
            this.SSCZCXSJ7.ReadOnly = true;
            this.SSCZCXSJ7.Width = 136;
            // 
            // SSJB7
            // 
            this.SSJB7.DataPropertyName = "SSJB7";
            this.SSJB7.HeaderText = "7 手术级别 ";
            this.SSJB7.Name = "SSJB7";
            this.SSJB7.ReadOnly = true;
            this.SSJB7.Width = 136;
            // 
            // SSLX7
            // 
            this.SSLX7.DataPropertyName = "SSLX7";
            this.SSLX7.HeaderText = "7 手术类型 ";
            this.SSLX7.Name = "SSLX7";
            this.SSLX7.ReadOnly = true;
            this.SSLX7.Width = 136;
            // 
            // SSCZMC7
            // 
            this.SSCZMC7.DataPropertyName = "SSCZMC7";
            this.SSCZMC7.HeaderText = "7 手术及操作名称 ";
            this.SSCZMC7.Name = "SSCZMC7";
            this.SSCZMC7.ReadOnly = true;
            this.SSCZMC7.Width = 190;
            // 
            // SSCZBW7
            // 
            this.SSCZBW7.DataPropertyName = "SSCZBW7";
            this.SSCZBW7.HeaderText = "7 手术及操作部 ";
            this.SSCZBW7.Name = "SSCZBW7";
            this.SSCZBW7.ReadOnly = true;
            this.SSCZBW7.Width = 172;
            // 
            // SSCZYS7
            // 
            this.SSCZYS7.DataPropertyName = "SSCZYS7";
            this.SSCZYS7.HeaderText = "7 手术及操作医师 ";
            this.SSCZYS7.Name = "SSCZYS7";
            this.SSCZYS7.ReadOnly = true;
            this.SSCZYS7.Width = 190;
            // 
            // SSCZSZ7
            // 
            this.SSCZSZ7.DataPropertyName = "SSCZSZ7";
            this.SSCZSZ7.HeaderText = "7 手术及操作医师（术者）";
            this.SSCZSZ7.Name = "SSCZSZ7";
            this.SSCZSZ7.ReadOnly = true;
            this.SSCZSZ7.Width = 253;
            // 
            // SSCZYZ7
            // 
            this.SSCZYZ7.DataPropertyName = "SSCZYZ7";
            this.SSCZYZ7.HeaderText = "7 手术及操作医师（Ⅰ助）";
            this.SSCZYZ7.Name = "SSCZYZ7";
            this.SSCZYZ7.ReadOnly = true;
            this.SSCZYZ7.Width = 253;
            // 
            // SSCZEZ7
            // 
            this.SSCZEZ7.DataPropertyName = "SSCZEZ7";
            this.SSCZEZ7.HeaderText = "7 手术及操作医师（Ⅱ助）";
            this.SSCZEZ7.Name = "SSCZEZ7";
            this.SSCZEZ7.ReadOnly = true;
            this.SSCZEZ7.Width = 253;
            // 
            // YHDJ7
            // 
            this.YHDJ7.DataPropertyName = "YHDJ7";
            this.YHDJ7.HeaderText = "7（切口）愈合等级 ";
            this.YHDJ7.Name = "YHDJ7";
            this.YHDJ7.ReadOnly = true;
            this.YHDJ7.Width = 199;
            // 
            // MZFS7
            // 
            this.MZFS7.DataPropertyName = "MZFS7";
            this.MZFS7.HeaderText = "7 麻醉方式 ";
            this.MZFS7.Name = "MZFS7";
            this.MZFS7.ReadOnly = true;
            this.MZFS7.Width = 136;
            // 
            // MZYS7
            // 
            this.MZYS7.DataPropertyName = "MZYS7";
            this.MZYS7.HeaderText = "7 麻醉医师 ";
            this.MZYS7.Name = "MZYS7";
            this.MZYS7.ReadOnly = true;
            this.MZYS7.Width = 136;
            // 
            // MZFJ7
            // 
            this.MZFJ7.DataPropertyName = "MZFJ7";
            this.MZFJ7.HeaderText = "7 麻醉分级 ";
            this.MZFJ7.Name = "MZFJ7";
            this.MZFJ7.ReadOnly = true;
            this.MZFJ7.Width = 136;
            // 
            // SSCZBM8
            // 
            this.SSCZBM8.DataPropertyName = "SSCZBM8";
            this.SSCZBM8.HeaderText = "8 手术及操作编码 ";
            this.SSCZBM8.Name = "SSCZBM8";
            this.SSCZBM8.ReadOnly = true;
            this.SSCZBM8.Width = 190;
            // 
            // SSCZRQ8
            // 
            this.SSCZRQ8.DataPropertyName = "SSCZRQ8";
            this.SSCZRQ8.HeaderText = "8 手术及操作日期 ";
            this.SSCZRQ8.Name = "SSCZRQ8";
            this.SSCZRQ8.ReadOnly = true;
            this.SSCZRQ8.Width = 190;
            // 
            // SSCZCXSJ8
            // 
            this.SSCZCXSJ8.DataPropertyName = "SSCZCXSJ8";
            this.SSCZCXSJ8.HeaderText = "8 持续时间 ";
            this.SSCZCXSJ8.Name = "SSCZCXSJ8";
            this.SSCZCXSJ8.ReadOnly = true;
            this.SSCZCXSJ8.Width = 136;
            // 
            // SSJB8
            // 
            this.SSJB8.DataPropertyName = "SSJB8";
            this.SSJB8.HeaderText = "8 手术级别 ";
            this.SSJB8.Name = "SSJB8";
            this.SSJB8.ReadOnly = true;
            this.SSJB8.Width = 136;
            // 
            // SSLX8
            // 
            this.SSLX8.DataPropertyName = "SSLX8";
            this.SSLX8.HeaderText = "8 手术类型 ";
            this.SSLX8.Name = "SSLX8";
            this.SSLX8.ReadOnly = true;
            this.SSLX8.Width = 136;
            // 
            // SSCZMC8
            // 
            this.SSCZMC8.DataPropertyName = "SSCZMC8";
            this.SSCZMC8.HeaderText = "8 手术及操作名称 ";
            this.SSCZMC8.Name = "SSCZMC8";
            this.SSCZMC8.ReadOnly = true;
            this.SSCZMC8.Width = 190;
            // 
            // SSCZBW8
            // 
            this.SSCZBW8.DataPropertyName = "SSCZBW8";
            this.SSCZBW8.HeaderText = "8 手术及操作部 ";
            this.SSCZBW8.Name = "SSCZBW8";
            this.SSCZBW8.ReadOnly = true;
            this.SSCZBW8.Width = 172;
            // 
            // SSCZYS8
            // 
            this.SSCZYS8.DataPropertyName = "SSCZYS8";
            this.SSCZYS8.HeaderText = "8 手术及操作医师 ";
            this.SSCZYS8.Name = "SSCZYS8";
            this.SSCZYS8.ReadOnly = true;
            this.SSCZYS8.Width = 190;
            // 
            // SSCZSZ8
            // 
            this.SSCZSZ8.DataPropertyName = "SSCZSZ8";
            this.SSCZSZ8.HeaderText = "8 手术及操作医师（术者）";
            this.SSCZSZ8.Name = "SSCZSZ8";
            this.SSCZSZ8.ReadOnly = true;
            this.SSCZSZ8.Width = 253;
            // 
            // SSCZYZ8
            // 
            this.SSCZYZ8.DataPropertyName = "SSCZYZ8";
            this.SSCZYZ8.HeaderText = "8 手术及操作医师（Ⅰ助）";
            this.SSCZYZ8.Name = "SSCZYZ8";
            this.SSCZYZ8.ReadOnly = true;
            this.SSCZYZ8.Width = 253;
            // 
            // SSCZEZ8
            // 
            this.SSCZEZ8.DataPropertyName = "SSCZEZ8";
            this.SSCZEZ8.HeaderText = "8 手术及操作医师（Ⅱ助）";
            this.SSCZEZ8.Name = "SSCZEZ8";
            this.SSCZEZ8.ReadOnly = true;
            this.SSCZEZ8.Width = 253;
            // 
            // YHDJ8
            // 
            this.YHDJ8.DataPropertyName = "YHDJ8";
            this.YHDJ8.HeaderText = "8（切口）愈合等级 ";
            this.YHDJ8.Name = "YHDJ8";
            this.YHDJ8.ReadOnly = true;
            this.YHDJ8.Width = 199;
            // 
            // MZFS8
            // 
            this.MZFS8.DataPropertyName = "MZFS8";
            this.MZFS8.HeaderText = "8 麻醉方式 ";
            this.MZFS8.Name = "MZFS8";
            this.MZFS8.ReadOnly = true;
            this.MZFS8.Width = 136;
            // 
            // MZYS8
            // 
            this.MZYS8.DataPropertyName = "MZYS8";
            this.MZYS8.HeaderText = "8 麻醉医师 ";
            this.MZYS8.Name = "MZYS8";
            this.MZYS8.ReadOnly = true;
            this.MZYS8.Width = 136;
            // 
            // MZFJ8
            // 
            this.MZFJ8.DataPropertyName = "MZFJ8";
            this.MZFJ8.HeaderText = "8 麻醉分级 ";
            this.MZFJ8.Name = "MZFJ8";
            this.MZFJ8.ReadOnly = true;
            this.MZFJ8.Width = 136;
            // 
            // SSCZBM9
            // 
            this.SSCZBM9.DataPropertyName = "SSCZBM9";
            this.SSCZBM9.HeaderText = "9 手术及操作编码 ";
            this.SSCZBM9.Name = "SSCZBM9";
            this.SSCZBM9.ReadOnly = true;
            this.SSCZBM9.Width = 190;
            // 
            // SSCZRQ9
            // 
            this.SSCZRQ9.DataPropertyName = "SSCZRQ9";
            this.SSCZRQ9.HeaderText = "9 手术及操作日期 ";
            this.SSCZRQ9.Name = "SSCZRQ9";
            this.SSCZRQ9.ReadOnly = true;
            this.SSCZRQ9.Width = 190;
            // 
            // SSCZCXSJ9
            // 
            this.SSCZCXSJ9.DataPropertyName = "SSCZCXSJ9";
            this.SSCZCXSJ9.HeaderText = "9 持续时间 ";
            this.SSCZCXSJ9.Name = "SSCZCXSJ9";
            this.SSCZCXSJ9.ReadOnly = true;
            this.SSCZCXSJ9.Width = 136;
            // 
            // SSJB9
            // 
            this.SSJB9.DataPropertyName = "SSJB9";
            this.SSJB9.HeaderText = "9 手术级别 ";
            this.SSJB9.Name = "SSJB9";
            this.SSJB9.ReadOnly = true;
            this.SSJB9.Width = 136;
            // 
            // SSLX9
            // 
            this.SSLX9.DataPropertyName = "SSLX9";
            this.SSLX9.HeaderText = "9 手术类型 ";
            this.SSLX9.Name = "SSLX9";
            this.SSLX9.ReadOnly = true;
            this.SSLX9.Width = 136;
            // 
            // SSCZMC9
            // 
            this.SSCZMC9.DataPropertyName = "SSCZMC9";
            this.SSCZMC9.HeaderText = "9 手术及操作名称 ";
            this.SSCZMC9.Name = "SSCZMC9";
            this.SSCZMC9.ReadOnly = true;
            this.SSCZMC9.Width = 190;
            // 
            // SSCZBW9
            // 
            this.SSCZBW9.DataPropertyName = "SSCZBW9";
            this.SSCZBW9.HeaderText = "9 手术及操作部 ";
            this.SSCZBW9.Name = "SSCZBW9";
            this.SSCZBW9.ReadOnly = true;
            this.SSCZBW9.Width = 172;
            // 
            // SSCZYS9
            // 
            this.SSCZYS9.DataPropertyName = "SSCZYS9";
            this.SSCZYS9.HeaderText = "9 手术及操作医师 ";
            this.SSCZYS9.Name = "SSCZYS9";
            this.SSCZYS9.ReadOnly = true;
            this.SSCZYS9.Width = 190;
            // 
            // SSCZSZ9
            // 
            this.SSCZSZ9.DataPropertyName = "SSCZSZ9";
            this.SSCZSZ9.HeaderText = "9 手术及操作医师（术者）";
            this.SSCZSZ9.Name = "SSCZSZ9";
            this.SSCZSZ9.ReadOnly = true;
            this.SSCZSZ9.Width = 253;
            // 
            // SSCZYZ9
            // 
            this.SSCZYZ9.DataPropertyName = "SSCZYZ9";
            this.SSCZYZ9.HeaderText = "9 手术及操作医师（Ⅰ助）";
            this.SSCZYZ9.Name = "SSCZYZ9";
            this.SSCZYZ9.ReadOnly = true;
            this.SSCZYZ9.Width = 253;
            // 
            // SSCZEZ9
            // 
            this.SSCZEZ9.DataPropertyName = "SSCZEZ9";
            this.SSCZEZ9.HeaderText = "9 手术及操作医师（Ⅱ助）";
            this.SSCZEZ9.Name = "SSCZEZ9";
            this.SSCZEZ9.ReadOnly = true;
            this.SSCZEZ9.Width = 253;
            // 
            // YHDJ9
            // 
            this.YHDJ9.DataPropertyName = "YHDJ9";
            this.YHDJ9.HeaderText = "9（切口）愈合等级 ";
            this.YHDJ9.Name = "YHDJ9";
            this.YHDJ9.ReadOnly = true;
            this.YHDJ9.Width = 199;
            // 
            // MZFS9
            // 
            this.MZFS9.DataPropertyName = "MZFS9";
            this.MZFS9.HeaderText = "9 麻醉方式 ";
            this.MZFS9.Name = "MZFS9";
            this.MZFS9.ReadOnly = true;
            this.MZFS9.Width = 136;
            // 
            // MZYS9
            // 
            this.MZYS9.DataPropertyName = "MZYS9";
            this.MZYS9.HeaderText = "9 麻醉医师 ";
            this.MZYS9.Name = "MZYS9";
            this.MZYS9.ReadOnly = true;
            this.MZYS9.Width = 136;
            // 
            // MZFJ9
            // 
            this.MZFJ9.DataPropertyName = "MZFJ9";
            this.MZFJ9.HeaderText = "9 麻醉分级 ";
            this.MZFJ9.Name = "MZFJ9";
            this.MZFJ9.ReadOnly = true;
            this.MZFJ9.Width = 136;
            // 
            // SSCZBM10
            // 
            this.SSCZBM10.DataPropertyName = "SSCZBM10";
            this.SSCZBM10.HeaderText = "10 手术及操作编码 ";
            this.SSCZBM10.Name = "SSCZBM10";
            this.SSCZBM10.ReadOnly = true;
            this.SSCZBM10.Width = 199;
            // 
            // SSCZRQ10
            // 
            this.SSCZRQ10.DataPropertyName = "SSCZRQ10";
            this.SSCZRQ10.HeaderText = "10 手术及操作日期 ";
            this.SSCZRQ10.Name = "SSCZRQ10";
            this.SSCZRQ10.ReadOnly = true;
            this.SSCZRQ10.Width = 199;
            // 
            // SSCZCX
            // 
            this.SSCZCX.DataPropertyName = "SSCZCX";
            this.SSCZCX.HeaderText = "10 持续时 ";
            this.SSCZCX.Name = "SSCZCX";
            this.SSCZCX.ReadOnly = true;
            this.SSCZCX.Width = 127;
            // 
            // SSJB10
            // 
            this.SSJB10.DataPropertyName = "SSJB10";
            this.SSJB10.HeaderText = "10 手术级别 ";
            this.SSJB10.Name = "SSJB10";
            this.SSJB10.ReadOnly = true;
            this.SSJB10.Width = 145;
            // 
            // SSLX10
            // 
            this.SSLX10.DataPropertyName = "SSLX10";
            this.SSLX10.HeaderText = "10 手术类型 ";
            this.SSLX10.Name = "SSLX10";
            this.SSLX10.ReadOnly = true;
            this.SSLX10.Width = 145;
            // 
            // SSCZMC10
            // 
            this.SSCZMC10.DataPropertyName = "SSCZMC10";
            this.SSCZMC10.HeaderText = "10 手术及操作名称 ";
            this.SSCZMC10.Name = "SSCZMC10";
            this.SSCZMC10.ReadOnly = true;
            this.SSCZMC10.Width = 199;
            // 
            // SSCZBW10
            // 
            this.SSCZBW10.DataPropertyName = "SSCZBW10";
            this.SSCZBW10.HeaderText = "10 手术及操作部 ";
            this.SSCZBW10.Name = "SSCZBW10";
            this.SSCZBW10.ReadOnly = true;
            this.SSCZBW10.Width = 181;
            // 
            // SSCZYS10
            // 
            this.SSCZYS10.DataPropertyName = "SSCZYS10";
            this.SSCZYS10.HeaderText = "10 手术及操作医师 ";
            this.SSCZYS10.Name = "SSCZYS10";
            this.SSCZYS10.ReadOnly = true;
            this.SSCZYS10.Width = 199;
            // 
            // SSCZSZ10
            // 
            this.SSCZSZ10.DataPropertyName = "SSCZSZ10";
            this.SSCZSZ10.HeaderText = "10 手术及操作医师（术者）";
            this.SSCZSZ10.Name = "SSCZSZ10";
            this.SSCZSZ10.ReadOnly = true;
            this.SSCZSZ10.Width = 262;
            // 
            // SSCZYZ10
            // 
            this.SSCZYZ10.DataPropertyName = "SSCZYZ10";
            this.SSCZYZ10.HeaderText = "10 手术及操作医师（Ⅰ助）";
            this.SSCZYZ10.Name = "SSCZYZ10";
            this.SSCZYZ10.ReadOnly = true;
            this.SSCZYZ10.Width = 262;
            // 
            // SSCZEZ10
            // 
            this.SSCZEZ10.DataPropertyName = "SSCZEZ10";
            this.SSCZEZ10.HeaderText = "10 手术及操作医师（Ⅱ助）";
            this.SSCZEZ10.Name = "SSCZEZ10";
            this.SSCZEZ10.ReadOnly = true;
            this.SSCZEZ10.Width = 262;
            // 
            // YHDJ10
            // 
            this.YHDJ10.DataPropertyName = "YHDJ10";
            this.YHDJ10.HeaderText = "10（切口）愈合等级 ";
            this.YHDJ10.Name = "YHDJ10";
            this.YHDJ10.ReadOnly = true;
            this.YHDJ10.Width = 208;
            // 
            // MZFS10
            // 
            this.MZFS10.DataPropertyName = "MZFS10";
            this.MZFS10.HeaderText = "10 麻醉方式 ";
            this.MZFS10.Name = "MZFS10";
            this.MZFS10.ReadOnly = true;
            this.MZFS10.Width = 145;
            // 
            // MZYS10
            // 
            this.MZYS10.DataPropertyName = "MZYS10";
            this.MZYS10.HeaderText = "10 麻醉医师 ";
            this.MZYS10.Name = "MZYS10";
            this.MZYS10.ReadOnly = true;
            this.MZYS10.Width = 145;
            // 
            // MZFJ10
            // 
            this.MZFJ10.DataPropertyName = "MZFJ10";
            this.MZFJ10.HeaderText = "10 麻醉分级 ";
            this.MZFJ10.Name = "MZFJ10";
            this.MZFJ10.ReadOnly = true;
            this.MZFJ10.Width = 145;
            // 
            // ZYZFY
            // 
            this.ZYZFY.DataPropertyName = "ZYZFY";
            this.ZYZFY.HeaderText = "住院总费用 ";
            this.ZYZFY.Name = "ZYZFY";
            this.ZYZFY.ReadOnly = true;
            this.ZYZFY.Width = 136;
            // 
            // ZFJE
            // 
            this.ZFJE.DataPropertyName = "ZFJE";
            this.ZFJE.HeaderText = "自付金额 ";
            this.ZFJE.Name = "ZFJE";
            this.ZFJE.ReadOnly = true;
            this.ZFJE.Width = 118;
            // 
            // YBYLFWF
            // 
            this.YBYLFWF.DataPropertyName = "YBYLFWF";
            this.YBYLFWF.HeaderText = "一般医疗服务费 ";
            this.YBYLFWF.Name = "YBYLFWF";
            this.YBYLFWF.ReadOnly = true;
            this.YBYLFWF.Width = 172;
            // 
            // YBZLCZF
            // 
            this.YBZLCZF.DataPropertyName = "YBZLCZF";
            this.YBZLCZF.HeaderText = "一般治疗操作费 ";
            this.YBZLCZF.Name = "YBZLCZF";
            this.YBZLCZF.ReadOnly = true;
            this.YBZLCZF.Width = 172;
            // 
            // HLF
            // 
            this.HLF.DataPropertyName = "HLF";
            this.HLF.HeaderText = "护理费 ";
            this.HLF.Name = "HLF";
            this.HLF.ReadOnly = true;
            // 
            // ZHYLQTF
            // 
            this.ZHYLQTF.DataPropertyName = "ZHYLQTF";
            this.ZHYLQTF.HeaderText = "综合医疗服务类其他费用";
            this.ZHYLQTF.Name = "ZHYLQTF";
            this.ZHYLQTF.ReadOnly = true;
            this.ZHYLQTF.Width = 235;
            // 
            // BLZDF
            // 
            this.BLZDF.DataPropertyName = "BLZDF";
            this.BLZDF.HeaderText = "病理诊断费 ";
            this.BLZDF.Name = "BLZDF";
            this.BLZDF.ReadOnly = true;
            this.BLZDF.Width = 136;
            // 
            // SYSZDF
            // 
            this.SYSZDF.DataPropertyName = "SYSZDF";
            this.SYSZDF.HeaderText = "实验室诊断费 ";
            this.SYSZDF.Name = "SYSZDF";
            this.SYSZDF.ReadOnly = true;
            this.SYSZDF.Width = 154;
            // 
            // YXXZDF
            // 
            this.YXXZDF.DataPropertyName = "YXXZDF";
            this.YXXZDF.HeaderText = "影像学诊断费 ";
            this.YXXZDF.Name = "YXXZDF";
            this.YXXZDF.ReadOnly = true;
            this.YXXZDF.Width = 154;
            // 
            // LCZDF
            // 
            this.LCZDF.DataPropertyName = "LCZDF";
            this.LCZDF.HeaderText = "临床诊断项目费 ";
            this.LCZDF.Name = "LCZDF";
            this.LCZDF.ReadOnly = true;
            this.LCZDF.Width = 172;
            // 
            // FSSZLF
            // 
            this.FSSZLF.DataPropertyName = "FSSZLF";
            this.FSSZLF.HeaderText = "非手术治疗项目费 ";
            this.FSSZLF.Name = "FSSZLF";
            this.FSSZLF.ReadOnly = true;
            this.FSSZLF.Width = 190;
            // 
            // LCWLZLF
            // 
            this.LCWLZLF.DataPropertyName = "LCWLZLF";
            this.LCWLZLF.HeaderText = "临床物理治疗费 ";
            this.LCWLZLF.Name = "LCWLZLF";
            this.LCWLZLF.ReadOnly = true;
            this.LCWLZLF.Width = 172;
            // 
            // SSZLF
            // 
            this.SSZLF.DataPropertyName = "SSZLF";
            this.SSZLF.HeaderText = "手术治疗费 ";
            this.SSZLF.Name = "SSZLF";
            this.SSZLF.ReadOnly = true;
            this.SSZLF.Width = 136;
            // 
            // MZF
            // 
            this.MZF.DataPropertyName = "MZF";
            this.MZF.HeaderText = "麻醉费 ";
            this.MZF.Name = "MZF";
            this.MZF.ReadOnly = true;
            // 
            // SSF
            // 
            this.SSF.DataPropertyName = "SSF";
            this.SSF.HeaderText = "手术费 ";
            this.SSF.Name = "SSF";
            this.SSF.ReadOnly = true;
            // 
            // KFF
            // 
            this.KFF.DataPropertyName = "KFF";
            this.KFF.HeaderText = "康复费 ";
            this.KFF.Name = "KFF";
            this.KFF.ReadOnly = true;
            // 
            // ZYZLF
            // 
            this.ZYZLF.DataPropertyName = "ZYZLF";
            this.ZYZLF.HeaderText = "中医治疗费 ";
            this.ZYZLF.Name = "ZYZLF";
            this.ZYZLF.ReadOnly = true;
            this.ZYZLF.Width = 136;
            // 
            // XYF
            // 
            this.XYF.DataPropertyName = "XYF";
            this.XYF.HeaderText = "西药费 ";
            this.XYF.Name = "XYF";
            this.XYF.ReadOnly = true;
            // 
            // KJYWF
            // 
            this.KJYWF.DataPropertyName = "KJYWF";
            this.KJYWF.HeaderText = "抗菌药物费 ";
            this.KJYWF.Name = "KJYWF";
            this.KJYWF.ReadOnly = true;
            this.KJYWF.Width = 136;
            // 
            // ZHONGCY
            // 
            this.ZHONGCY.DataPropertyName = "ZHONGCY";
            this.ZHONGCY.HeaderText = "中成药费 ";
            this.ZHONGCY.Name = "ZHONGCY";
            this.ZHONGCY.ReadOnly = true;
            this.ZHONGCY.Width = 118;
            // 
            // ZCY
            // 
            this.ZCY.DataPropertyName = "ZCY";
            this.ZCY.HeaderText = "中草药费 ";
            this.ZCY.Name = "ZCY";
            this.ZCY.ReadOnly = true;
            this.ZCY.Width = 118;
            // 
            // XF
            // 
            this.XF.DataPropertyName = "XF";
            this.XF.HeaderText = "血费 ";
            this.XF.Name = "XF";
            this.XF.ReadOnly = true;
            this.XF.Width = 82;
            // 
            // BDB
            // 
            this.BDB.DataPropertyName = "BDB";
            this.BDB.HeaderText = "白蛋白类制品费 ";
            this.BDB.Name = "BDB";
            this.BDB.ReadOnly = true;
            this.BDB.Width = 172;
            // 
            // QDB
            // 
            this.QDB.DataPropertyName = "QDB";
            this.QDB.HeaderText = "球蛋白类制品费 ";
            this.QDB.Name = "QDB";
            this.QDB.ReadOnly = true;
            this.QDB.Width = 172;
            // 
            // NXYZ
            // 
            this.NXYZ.DataPropertyName = "NXYZ";
            this.NXYZ.HeaderText = "凝血因子类制品费 ";
            this.NXYZ.Name = "NXYZ";
            this.NXYZ.ReadOnly = true;
            this.NXYZ.Width = 190;
            // 
            // XBYZ
            // 
            this.XBYZ.DataPropertyName = "XBYZ";
            this.XBYZ.HeaderText = "细胞因子类制品费 ";
            this.XBYZ.Name = "XBYZ";
            this.XBYZ.ReadOnly = true;
            this.XBYZ.Width = 190;
            // 
            // JCCLF
            // 
            this.JCCLF.DataPropertyName = "JCCLF";
            this.JCCLF.HeaderText = "检查用一次性医用材料费";
            this.JCCLF.Name = "JCCLF";
            this.JCCLF.ReadOnly = true;
            this.JCCLF.Width = 235;
            // 
            // ZLCLF
            // 
            this.ZLCLF.DataPropertyName = "ZLCLF";
            this.ZLCLF.HeaderText = "治疗用一次性医用 ";
            this.ZLCLF.Name = "ZLCLF";
            this.ZLCLF.ReadOnly = true;
            this.ZLCLF.Width = 190;
            // 
            // SSCLF
            // 
            this.SSCLF.DataPropertyName = "SSCLF";
            this.SSCLF.HeaderText = "手术用一次性医用材料费";
            this.SSCLF.Name = "SSCLF";
            this.SSCLF.ReadOnly = true;
            this.SSCLF.Width = 235;
            // 
            // frmMedicalRecordFrontSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1342, 725);
            this.ConditionPanelSize = new System.Drawing.Size(309, 725);
            this.Controls.Add(this.lblAll);
            this.Controls.Add(this.dgvData);
            this.FooterPanelSize = new System.Drawing.Size(1033, 0);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmMedicalRecordFrontSheet";
            this.Text = "病案首页信息上传";
            this.Load += new System.EventHandler(this.frmMedicalRecordFrontSheet_Load);
            this.Controls.SetChildIndex(this.dgvData, 0);
            this.Controls.SetChildIndex(this.lblAll, 0);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.plDate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
