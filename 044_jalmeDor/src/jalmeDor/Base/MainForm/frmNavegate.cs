/*
 * Builds a navigation page of buttons that open application modules, plus two scrolling news
 * strips. A caller fills ResultMoudles with each module and its buttons, and DicMoudles gives the
 * class-name-to-button map that such a dictionary can be built from. m_mthInit then stores each
 * module in its buttons' Tag and disables every untagged button. A click reads the Tag and either
 * switches to the second page, opens the editor-settings dialog by reflection, or passes the
 * module to m_mthRunModoule. That method loads the assembly, creates the class, resolves the
 * operation method, attaches forms to the MDI parent and invokes the method. On load, a background
 * thread can fetch a news list, cache it once per day on disk and hand its entries to both
 * scrolling controls.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.MainForm.JieKou;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Base.Control;

namespace jalmeDor.Base.MainForm
{
    public partial class frmNavegate : Form
    {
        #region 导航
        
        /// <summary>
        /// Win32 flag bits for the AnimateWindow import declared further down. They are meant to be
        /// ORed together, for example AW_SLIDE with AW_HOR_POSITIVE.
        /// </summary>
        private const int AW_HOR_POSITIVE = 0x00000001;
        private const int AW_HOR_NEGATIVE = 0x00000002;
        private const int AW_VER_POSITIVE = 0x00000004;
        private const int AW_VER_NEGATIVE = 0x00000008;
        private const int AW_CENTER = 0x00000010;
        private const int AW_HIDE = 0x00010000;
        private const int AW_ACTIVATE = 0x00020000;
        private const int AW_SLIDE = 0x00040000;
        private const int AW_BLEND = 0x00080000;

        /// <summary>
        /// Maps each module to the buttons that open it. It starts empty, can be replaced through
        /// ResultMoudles, and m_mthInit copies each key into the Tag of its buttons, which is where
        /// the click handler reads it back.
        /// </summary>
        private Dictionary<clsModule, List<MaterialFlatButton>> dicMoudles;

        /// <summary>
        /// Designer-created controls. panel2 is the first page of buttons and panel3 the second
        /// page. m_mthInit scans both panels, so any button added to either one needs a module
        /// entry or it ends up disabled.
        /// </summary>
        private Panel panel1;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label22;
        private Label label21;
        private MaterialFlatButton btnCYJS;
        private MaterialFlatButton btnYCY;
        private MaterialFlatButton btnZYYF;
        private MaterialFlatButton btnYZZX;
        private MaterialFlatButton btnSXBL;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private MaterialFlatButton btnYZHD;
        private MaterialFlatButton btnKLYZ;
        private MaterialFlatButton btnCWAP;
        private MaterialFlatButton btnYJJ;
        private MaterialFlatButton btnRYDJ;
        private Label label20;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private MaterialFlatButton btnJYBGDY;
        private MaterialFlatButton btnJYBGSH;
        private MaterialFlatButton btnJYBGLR;
        private MaterialFlatButton btnYBSH;
        private MaterialFlatButton btnYBCJ;
        private Label label15;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private MaterialFlatButton btnYXBGDY;
        private MaterialFlatButton btnBGSH;
        private MaterialFlatButton btnYXBGLR;
        private MaterialFlatButton btnKZJC;
        private MaterialFlatButton btnFSKDJ;
        private Label label10;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private MaterialFlatButton btnMZSF;
        private MaterialFlatButton btnYSJZ;
        private MaterialFlatButton btnBRGH;
        private MaterialFlatButton btnBRDJ;
        private Label label1;
        /// <summary>
        /// The pharmacy selector has a drawer with two buttons, btnXyf and btZyf. getMoudles maps
        /// both to one module, and its enabled state follows theirs in m_mthInit.
        /// </summary>
        public selectPharmacy btnMZYF;
        private Panel panel2;
        private Panel panel3;
        private Label label31;
        private MaterialFlatButton btnHZGL;
        private MaterialFlatButton btnBLGD;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private MaterialFlatButton btnSJSJSHLC;
        private MaterialFlatButton btnSJZDJYJCGX;
        private MaterialFlatButton btnSJSXTJ;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private MaterialFlatButton btnSZYJKDLYS;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private MaterialFlatButton btnSZBLWSYZGX;
        private MaterialFlatButton btnSZBLWSGX;
        private MaterialFlatButton btnPZBLWSSXGX;
        private MaterialFlatButton btnSHBLMB;
        private MaterialFlatButton btnSJBLMB;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label50;
        private MaterialFlatButton btnBLSJSH;
        private MaterialFlatButton btnBLSD;
        private MaterialFlatButton btnBLZKCX;
        private MaterialFlatButton btnDZBLPF;
        private MaterialFlatButton btnBQBLJC;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private MaterialFlatButton btnBLJS;
        private MaterialFlatButton btnZYBASY;
        private MaterialFlatButton btnLRBL;
        private MaterialFlatButton btnBQCWLL;
        private MaterialFlatButton btnBRLCZL;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private MaterialFlatButton btnSZDLMC;
        private MaterialFlatButton btnYJKYSGX;
        private MaterialFlatButton btnSJYJYS;
        private MaterialFlatButton btnSJYJK;
        private Label label61;
        private Label label62;
        private Panel panel4;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Panel panel5;
        private ctlImageButton btnLianXiQQ;
        private ctlScrollText ctlScrollText2;
        private ctlScrollText ctlScrollTextBingLi;
        private Panel pnlShouYeNews;
        private Panel pnlNewsBingLi;
        private PictureBox picBoxBingLi;
        private PictureBox picBoxShouYe;
        private MaterialFlatButton mbtnFanHui;
        private LinkLabel linkLabel1;
        private Panel panel6;
        private Panel panel7;
        private Label label67;
        private Panel panel8;
        private Label label68;

        /// <summary>
        /// Holds one "id,title" string per news node. It is filled on the worker thread and then
        /// handed as the same list instance to both scrolling controls.
        /// </summary>
        private List<string> m_lstStrJieKouVo = new List<string>();

        /// <summary>
        /// News list address. It is requested only when no cache file exists for the current day.
        /// </summary>
        private string txtUrl = "http://news.example/?c=YOUR_CLIENT_ID&d=YOUR_API_KEY&p=list&id=7106&pagenow=1";
        private string strTiaoZhuanUrl = "http://news.example/Article.asp?id={0}";
        /// <summary>
        /// XPath that selects each news item. Every selected node must have nid and ntitle
        /// children, or the reading loop throws.
        /// </summary>
        private string strXmlNode = "xml/rech/nlist";
        /// <summary>
        /// Optional background picture in the startup folder. m_mthInit uses it only if the file
        /// exists.
        /// </summary>
        private string _strBgImagePath = Application.StartupPath + "\\3rd\\bgimage.jpg";
        private IContainer components = null;
     
        public frmNavegate()
        {
            InitializeComponent();
            #region 导航
            

            // Gives m_mthInit an empty map to work with if ResultMoudles is never set. In that
            // case every button in both panels gets disabled.
            dicMoudles = new Dictionary<clsModule, List<MaterialFlatButton>>();

            // The second page starts hidden and is shown only by the button mapped to the
            // frmEditorNavegate entry.
            panel3.Visible = false;

            // A mouse press on any Button in panel2 closes the pharmacy drawer, so the slide-out
            // does not stay open over the page.
            panel2.Controls.Cast<System.Windows.Forms.Control>().Where(p => p is Button).ForEach(p => p.MouseDown += (s, e) => btnMZYF.CloseSlideOut());

            // Ties scrolling of the news strips to whether the form is active, so they do not
            // animate in the background.
            Activated += frmNavegate_Activated;
            Deactivate += frmNavegate_Deactivate;

            #endregion

        }
        #region 导航

        /// <summary>
        /// Restarts both scrolling strips and repaints both button panels when the form becomes
        /// active again.
        /// </summary>
        void frmNavegate_Activated(object sender, EventArgs e)
        {
            if (ctlScrollText2 != null)
                ctlScrollText2.Enabled = true;
            if (ctlScrollTextBingLi != null)
                ctlScrollTextBingLi.Enabled = true;

            if (panel1 != null)
                panel1.Refresh();
            if (panel2 != null)
                panel2.Refresh();
        }

        /// <summary>
        /// Pauses both scrolling strips while another window is active.
        /// </summary>
        void frmNavegate_Deactivate(object sender, EventArgs e)
        {
            if (ctlScrollText2 != null)
                ctlScrollText2.Enabled = false;
            if (ctlScrollTextBingLi != null)
                ctlScrollTextBingLi.Enabled = false;
        }

        /// <summary>
        /// 改变讯息栏
        /// </summary>
        private void m_mthStartShowDongTai()
        {
            // Runs on a background thread started from frmNavegate_Load. Any failure that is not
            // logged inside ends in the outer catch, which shows a message box.
            try
            {

                string xmlData = "";

                // The cache file is named by the current date in yyyyMMdd form followed by
                // List.xml, inside a newsList folder. As a result, the network is queried at most
                // once a day while the file can be written.
                String startPath = Application.StartupPath + "\\newsList\\";
                string fileName = startPath + System.DateTime.Now.ToString("yyyyMMdd") + "List.xml";
                //如果存在今天的讯速缓存文件，直接使用
                XmlDocument doc = new XmlDocument();
                // Without a resolver the document loads no external DTDs or entities.
                doc.XmlResolver = null;
                bool isXlmLoad = false;
                //不存在今天的缓存文件，重新加载讯息栏
                XmlNodeList nList;
                // Only the download path sets isXlmLoad, so only freshly downloaded data is
                // written back to the cache.
                if (System.IO.File.Exists(fileName) == false)
                {
                    try
                    {
                        xmlData = clsPostXmlHelper.GetWebContent(txtUrl);
                        // Starts a new list for the downloaded entries, so they are not added
                        // after strings left from an earlier run.
                        m_lstStrJieKouVo = new List<string>();

                        // Drops anything before the first '<' so LoadXml starts at markup. If the
                        // response has no '<', IndexOf gives -1 and Substring throws; the error is
                        // logged and doc stays empty.
                        xmlData = xmlData.Substring(xmlData.IndexOf('<'));
                        doc.LoadXml(xmlData);

                        // Set only after LoadXml succeeds, so a response that fails to parse is
                        // never saved.
                        isXlmLoad = true;
                    }
                    catch (Exception errMsg)
                    {

                        clsLogText objLog = new clsLogText();
                        objLog.LogError(errMsg);
                    }
                }
                else
                {
                    doc.Load(fileName);
                }

                xmlData = "";
                // If the download failed, doc has no root and SelectNodes finds nothing, so the
                // list stays empty and the placeholder entry keeps showing.
                nList = doc.SelectNodes(strXmlNode);
                foreach (XmlNode node in nList)
                {
                    // For example, nid 12 and ntitle "Notice" become "12,Notice", the same
                    // id,title form as the placeholder set in frmNavegate_Load.
                    string changeData = node.SelectSingleNode("nid").InnerText + "," + node.SelectSingleNode("ntitle").InnerText;

                    m_lstStrJieKouVo.Add(changeData);

                }
                if (m_lstStrJieKouVo != null && m_lstStrJieKouVo.Count > 0)
                {
                    // Control properties must be set on the UI thread, so the assignment is
                    // marshalled through Invoke from this worker thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        ctlScrollTextBingLi.LstArrayExt = ctlScrollText2.LstArrayExt = m_lstStrJieKouVo;
                    }));
                }

                //将xml保存起来
                if (isXlmLoad)
                {

                    // The newsList folder may not exist on first run, and Save would fail without
                    // it.
                    if (System.IO.Directory.Exists(startPath) == false)
                    {
                        System.IO.Directory.CreateDirectory(startPath);
                    }
                    doc.Save(fileName);
                }

            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }


        }

        private void materialFlatButton5_EnabledChanged(object sender, EventArgs e)
        {
            // The handler needs the sender as a MaterialFlatButton; with any other sender tb is
            // null and the Enabled check throws.
            MaterialFlatButton tb = sender as MaterialFlatButton;
            // Only the change to disabled is handled. Enabling the button again does not restore
            // its look. A button that is disabled only because its form is (a modal dialog disables
            // its owner window meanwhile) keeps its look.
            if (!tb.Enabled && tb.Parent.Enabled)
            {
                changeEnable(tb);
            }
        }
        /// <summary>
        /// Greys out a control: it swaps in the greyed navigation image and sets back colour and
        /// fore colour to the same grey, so the caption blends into the background.
        /// </summary>
        private void changeEnable(System.Windows.Forms.Control con)
        {
            con.BackgroundImage = jalmeDor.Base.MainForm.Properties.Resources.电子病历导航图5;
            con.BackColor = Color.FromArgb(183, 183, 183);                               
            con.ForeColor = Color.FromArgb(183, 183, 183);       
        }

        #endregion

        /// <summary>
        /// Support number from system parameter 9455 for the current hjalriria, trimmed. When the
        /// parameter is empty, a prompt to fill it in is shown instead.
        /// </summary>
        private string m_strGetQQNumber
        {
            get
            {
                string s_strQQ = "";

                s_strQQ = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9455", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (string.IsNullOrEmpty(s_strQQ))
                {
                    s_strQQ = "在参数中填入qq号";
                }
                else
                {
                    s_strQQ = s_strQQ.Trim();
                }
                return s_strQQ;
            }
        }

        private void frmNavegate_Load(object sender, EventArgs e)
        {
            // The page always opens maximized.
            this.WindowState = FormWindowState.Maximized;

            ctlScrollTextBingLi.BlnScrollTextNormal = ctlScrollText2.BlnScrollTextNormal = false;
            // Both strips start with one placeholder entry in the id,title form until news
            // arrives.
            ctlScrollTextBingLi.LstArrayExt = ctlScrollText2.LstArrayExt = new List<string> { "1,没有公告" };
            ctlScrollTextBingLi.StopScrollOnMouseOver = ctlScrollText2.StopScrollOnMouseOver = false;

            ctlScrollTextBingLi.ForeColor = Color.White;
           
            // Places each strip right of its picture box and sizes it to the rest of panel3's
            // width. For example, a panel width of 1000 and a picture width of 120 give x = 120
            // and width 880. int.Parse of Width.ToString() is just Width.
            ctlScrollTextBingLi.Location = new Point(int.Parse(this.picBoxBingLi.Width.ToString()), 0);
            ctlScrollTextBingLi.Width = panel3.Width - picBoxBingLi.Width;



            ctlScrollText2.Location = new System.Drawing.Point(int.Parse(this.picBoxShouYe.Width.ToString()), 0);
            ctlScrollText2.Width = panel3.Width - picBoxShouYe.Width;
            ctlScrollText2.ForeColor = Color.White;

            #region QQ联系

            this.btnLianXiQQ.Text = m_strGetQQNumber;
            #endregion
            #region 动态参数
            // The news thread starts unless setting 2205 is exactly "0". It is a background
            // thread, so it does not keep the process alive on exit.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("2205", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "0")
            {

                Thread dongTaiInfo = new Thread(new ThreadStart(m_mthStartShowDongTai));
                dongTaiInfo.IsBackground = true;
                dongTaiInfo.Start();
            }
            #endregion
            #region 讯息界面
            string strNewsUnitLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9716", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Setting 9716 equal to "0" hides the news panel; any other value, including empty,
            // leaves it shown.
            if (strNewsUnitLog == "0")
            {
                pnlShouYeNews.Visible = false;
            }
            #endregion
            #region 主界面 药品管理 业务单据 上面的
            string strCsVisable = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9717", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Setting 9717 equal to "0" hides these four panels together; any other value leaves
            // them visible.
            if (strCsVisable == "0")
            {
              
                panel6.Visible = false;
                panel7.Visible = false;
                panel8.Visible = false;
                panel4.Visible = false;
          
            }
            #endregion
        }

        /// <summary>
        /// Should run after ResultMoudles is filled, because a button not found in that map stays
        /// untagged and gets disabled.
        /// </summary>
        public void m_mthInit()
        {
            int i = 0;
            int j = 0;
            // A module listing several buttons tags each of them with the same clsModule, so they
            // all run the same module when clicked.
            foreach (clsModule objModule in dicMoudles.Keys)
            {
                j = dicMoudles[objModule].Count;
                i = 0;
                for (; i < j; i++)
                {
                    dicMoudles[objModule][i].Tag = objModule;
                }
            }

            foreach (System.Windows.Forms.Control con in panel2.Controls)
            {
                if (con is MaterialFlatButton)
                {
                    // A Tag that is null or turns into an empty string counts as unmapped.
                    if (con.Tag == null || string.IsNullOrEmpty(con.Tag.ToString()))
                    {
                        con.Enabled = false;
                    }
                }
            }

            foreach (System.Windows.Forms.Control con in panel3.Controls)
            {
                if (con is MaterialFlatButton)
                {
                    if (con.Tag == null || string.IsNullOrEmpty(con.Tag.ToString()))
                    {
                        con.Enabled = false;
                    }
                }
            }
            // The drawer buttons are not in panel2 or panel3, but they can still be tagged through
            // the module map. The selector itself is disabled only when both of its drawer buttons
            // are left disabled.
            if (!btnMZYF.m_drawer.btnXyf.Enabled && !btnMZYF.m_drawer.btZyf.Enabled)
            {
                btnMZYF.Enabled = false;
            }

            if (System.IO.File.Exists(_strBgImagePath))
            {
                // Scales the picture to the primary screen's working area. A 1920x1040 working
                // area, for example, gives a 1920x1040 bitmap no matter what size the source is.
                Image srcImage = new Bitmap(_strBgImagePath);
                Bitmap destImage = new Bitmap(srcImage, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.BackgroundImage = destImage;
            }
        }

        /// <summary>
        /// Module-to-buttons map supplied from outside; it replaces the whole dictionary.
        /// </summary>
        public Dictionary<clsModule, List<MaterialFlatButton>> ResultMoudles
        {
            set { dicMoudles = value; }
            get { return dicMoudles; }
        }

        /// <summary>
        /// Each get builds a fresh class-name map through getMoudles, and any value assigned is
        /// ignored.
        /// </summary>
        public Dictionary<string, List<MaterialFlatButton>> DicMoudles
        {
            get { return getMoudles(); }
            set { }
        }

        /// <summary>
        /// Keys are full class names. A key may list several buttons; the PACS entry, for example,
        /// lists four, and Dictionary.Add would throw if a key were repeated.
        /// </summary>
        private Dictionary<string, List<MaterialFlatButton>> getMoudles()
        {
            Dictionary<string, List<MaterialFlatButton>> dic = new Dictionary<string, List<MaterialFlatButton>>();

            dic.Add("jalmeDor.Opd.Register.Gui.frmPatient", new List<MaterialFlatButton> { btnBRDJ });
            dic.Add("jalmeDor.Opd.Register.Gui.frmRegister", new List<MaterialFlatButton> { btnBRGH });
            dic.Add("jalmeDor.Opd.Doctor.Gui.frmdoctorworkstation", new List<MaterialFlatButton> { btnYSJZ });
            dic.Add("jalmeDor.Opd.Charge.Gui.frmOPCharge", new List<MaterialFlatButton> { btnMZSF });
            dic.Add("jalmeDor.Opd.Pharmacy.Gui.frmOPMedStoreWin", new List<MaterialFlatButton> { btnMZYF.m_drawer.btnXyf, btnMZYF.m_drawer.btZyf });
            dic.Add("jalmeDor.Ipd.Patient.Gui.frmRegister", new List<MaterialFlatButton> { btnRYDJ });
            dic.Add("jalmeDor.Ipd.Charge.Gui.frmPrePay", new List<MaterialFlatButton> { btnYJJ });
            dic.Add("jalmeDor.Ipd.Bed.Gui.frmBedAdmin", new List<MaterialFlatButton> { btnCWAP, btnYCY });
            dic.Add("jalmeDor.Ipd.Doctor.Gui.frmBIHOrderInput", new List<MaterialFlatButton> { btnKLYZ });
            dic.Add("jalmeDor.Base.MainForm.frmEditorNavegate", new List<MaterialFlatButton> { btnSXBL });
            dic.Add("jalmeDor.Ipd.Nurse.Gui.frmOrderNurseConfirm", new List<MaterialFlatButton> { btnYZHD });
            dic.Add("jalmeDor.Ipd.Nurse.Gui.frmOrderExecute", new List<MaterialFlatButton> { btnYZZX });
            dic.Add("jalmeDor.Ipd.Pharmacy.Gui.frmTalleRioedStoreManage", new List<MaterialFlatButton> { btnZYYF });
            dic.Add("jalmeDor.Ipd.Charge.Gui.frmLeaveCharge", new List<MaterialFlatButton> { btnCYJS });
            dic.Add("jalmeDor.Pacs.Opr.Register.Gui.frmPacsBookingManage", new List<MaterialFlatButton> { btnFSKDJ });
            dic.Add("jalmeDor.Pacs.Opr.Doctor.Gui.frmPacsWSLeftScreen", new List<MaterialFlatButton> { btnKZJC, btnYXBGLR, btnBGSH, btnYXBGDY });
            dic.Add("jalmeDor.Lis.Opr.Collect.Gui.frmSampleCollection", new List<MaterialFlatButton> { btnYBCJ });
            dic.Add("jalmeDor.Lis.Opr.SampleRec.Gui.frmSampleReceive", new List<MaterialFlatButton> { btnYBSH });
            dic.Add("jalmeDor.Lis.Opr.ReportPut.Gui.frmHandInputReport", new List<MaterialFlatButton> { btnJYBGLR, btnJYBGSH, btnJYBGDY });
            dic.Add("Emr.EditorSet.Gui.EmrEditorSet", new List<MaterialFlatButton> { btnSJYJK, btnSJYJYS, btnYJKYSGX, btnSZDLMC, btnSZYJKDLYS,
                        btnSJSXTJ,btnSJZDJYJCGX,btnPZBLWSSXGX,btnSZBLWSGX,btnSZBLWSYZGX });
            dic.Add("Emr.CheckRoom.Gui.frmEmrReviewFlow", new List<MaterialFlatButton> { btnSJSJSHLC });
            dic.Add("Emr.Editor.frmDesignModeEditor", new List<MaterialFlatButton> { btnSJBLMB });
            dic.Add("Emr.Editor.frmCaseVerify", new List<MaterialFlatButton> { btnSHBLMB });
            dic.Add("Emr.PatientExplorer.frmPatientExplorer", new List<MaterialFlatButton> { btnBRLCZL });
            dic.Add("Emr.BedView.Gui.frmBedExplorer", new List<MaterialFlatButton> { btnBQCWLL });
            dic.Add("Emr.Editor.frmClinicalCare", new List<MaterialFlatButton> { btnLRBL });
            dic.Add("jalmeDor.Emr.Doctor.FirstPage.Gui.frmInHjalririaMainRecord_2012New", new List<MaterialFlatButton> { btnZYBASY });
            dic.Add("Emr.Editor.frmCaseRetrieve", new List<MaterialFlatButton> { btnBLJS });
            dic.Add("Emr.Editor.frmCaseArchiving", new List<MaterialFlatButton> { btnBLGD });
            dic.Add("Emr.Editor.frmConsultationReply", new List<MaterialFlatButton> { btnHZGL });
            dic.Add("Emr.Editor.frmTimeLine", new List<MaterialFlatButton> { btnBQBLJC });
            dic.Add("Emr.Editor.frmCaseGrade", new List<MaterialFlatButton> { btnDZBLPF });
            dic.Add("Emr.Editor.frmQualityControl", new List<MaterialFlatButton> { btnBLZKCX });
            dic.Add("Emr.Editor.frmEmrLock", new List<MaterialFlatButton> { btnBLSD });
            dic.Add("Emr.CheckRoom.Gui.frmReviewCaseList", new List<MaterialFlatButton> { btnBLSJSH });
            return dic;
        }

        private void btnBRDJ_Click(object sender, EventArgs e)
        {
            // An untagged button, or a Tag that is not a clsModule, gives null, and the click then
            // does nothing.
            clsModule objModule = (sender as MaterialFlatButton).Tag as clsModule;

            try
            {
                if (objModule != null)
                {
                    // The frmEditorNavegate entry opens no form; it swaps the visible page from
                    // panel2 to panel3.
                    if (objModule.m_strClassName == "jalmeDor.Base.MainForm.frmEditorNavegate")
                    {
                        panel2.Visible = false;
                        panel3.Visible = true;
                    }
                    else if (objModule.m_strClassName == "Emr.EditorSet.Gui.EmrEditorSet")
                    {
                        // The editor-settings class comes from a fixed DLL in the startup folder.
                        // InterfaceSelect gets the clicked button's caption, so the ten buttons
                        // that share this module each open their own part, and the dialog is then
                        // shown modally.
                        Assembly assem = Assembly.LoadFile(Application.StartupPath + "\\Emr.EditorSet.Gui.dll");

                        Type typ = assem.GetType("Emr.EditorSet.Gui.EmrEditorSet");
                        MethodInfo mth = typ.GetMethod("InterfaceSelect");
                        object ass = assem.CreateInstance("Emr.EditorSet.Gui.EmrEditorSet");

                        objModule.m_strModuleName = (sender as MaterialFlatButton).Text;
                        object re = mth.Invoke(ass, new string[] { objModule.m_strModuleName });

                        mth = typ.GetMethod("ShowDialog", Type.EmptyTypes);
                        re = mth.Invoke(ass, null);
                    }
                    else
                    {
                        // All other modules open as children of this form's MDI parent. The
                        // returned status text is not shown here.
                        m_mthRunModoule(objModule, this.MdiParent);
                    }
                }
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show("Exception:" + ee.Message.ToString());
            }
        }

        /// <summary>
        /// Adds the Location of the control and of each parent below the top level. A button at
        /// (10,20) in a panel at (100,50) on the form gives (110,70), which is the point in the
        /// top-level control's client area.
        /// </summary>
        private Point LocationOnClient(System.Windows.Forms.Control c)
        {
            Point p = new Point(0, 0);
            while (c.Parent != null)
            {
                p.Offset(c.Location); c = c.Parent;
            }
            return p;
        }

        /// <summary>
        /// Win32 call that takes a window handle, a duration in milliseconds and AW_ flags.
        /// </summary>
        [DllImport("user32", EntryPoint = "AnimateWindow")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        /// <summary>
        /// Returns an empty string on success, or a short status or error text. It shows no message
        /// itself.
        /// </summary>
        public string m_mthRunModoule(clsModule objModule, Form frmMDIForm)
        {
            try
            {
                if (objModule == null)
                {
                    return ("Module Is Null");
                }

                // Operation type 4 goes to User_InvokeAPP instead of the reflection path below.
                if (objModule.m_intOprType == 4)
                {
                    User_InvokeAPP(objModule);
                    return "";
                }

                //1.GET THE DLL ASSEMLBY
                string strDllPath = m_strGetValidPath(objModule.m_strDllName);
                if (strDllPath == "" || strDllPath == null) return ("Invalid Dll Name");
                Assembly assem = Assembly.LoadFrom(strDllPath);
                if (assem == null) return ("Load Assembly Error");

                // The class name is matched without regard to case; a null result stops the call
                // with an error string.
                object objInterface = assem.CreateInstance(objModule.m_strClassName, true);
                if (objInterface == null) return ("Create Instance Error");

                Type typ = objInterface.GetType();


                MethodInfo mth;

                string strFunction = objModule.m_strOprName;
                object[] parameterArray = null;
                // An operation text with a parenthesis is read as Name(arg,arg). For example,
                // "Show(1,2)" has '(' at index 4, so Substring(5, 9 - 4 - 2) gives "1,2". The
                // method becomes Show with string arguments "1" and "2"; the last character is
                // dropped as the closing parenthesis.
                int indexOfLeftParen = strFunction.IndexOf("(");
                if (indexOfLeftParen != -1)
                {
                    string theParameterString = strFunction.Substring(indexOfLeftParen + 1, strFunction.Length - indexOfLeftParen - 2);
                    object[] temp = theParameterString.Split(',');
                    parameterArray = temp;
                    strFunction = strFunction.Substring(0, indexOfLeftParen);
                    // GetMethod by name alone throws when the name is overloaded; that error ends
                    // in the catch and comes back as the result text.
                    mth = typ.GetMethod(strFunction);
                }
                else
                {
                    // Without parentheses, only a parameterless overload is found.
                    mth = typ.GetMethod(objModule.m_strOprName, new System.Type[] { });
                }
                if (mth == null)
                    return ("Get Method Error");

                // The MDI handling applies only when a parent is given, the module is flagged
                // IsForm, and the created object really is a Form.
                if (frmMDIForm != null && objModule.IsForm && objInterface is Form)
                {
                    Form frm = objInterface as Form;

                    for (int i = 0; i < frmMDIForm.MdiChildren.Length; i++)
                    {
                        string strLoadFullName = frmMDIForm.MdiChildren[i].GetType().FullName;
                        string strObjFullName = typ.FullName;
                        string strLoadName = frmMDIForm.MdiChildren[i].GetType().Name;
                        string strObjName = typ.Name;
                        // For frmMDI_Child_Base children the operation name is part of the
                        // identity, so one form class opened with different operations gets
                        // separate windows.
                        if (frmMDIForm.MdiChildren[i] is Gui.frmMDI_Child_Base)
                        {
                            strLoadName = frmMDIForm.MdiChildren[i].GetType().Name + ((Gui.frmMDI_Child_Base)(frmMDIForm.MdiChildren[i])).m_strOprName.Trim();
                            strObjName = typ.Name + objModule.m_strOprName.Trim();

                            strLoadFullName = frmMDIForm.MdiChildren[i].GetType().FullName + ((Gui.frmMDI_Child_Base)(frmMDIForm.MdiChildren[i])).m_strOprName.Trim();
                            strObjFullName = typ.FullName + objModule.m_strOprName.Trim();
                        }

                        // A matching open child is brought to the front and maximized, and the
                        // operation is not invoked again.
                        if (strLoadFullName == strObjFullName)
                        {
                            frmMDIForm.MdiChildren[i].BringToFront();
                            frmMDIForm.MdiChildren[i].WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            return ("Already Open");
                        }
                    }

                    // Storing the operation name on the new child lets a later duplicate check
                    // match it.
                    if (frm is Gui.frmMDI_Child_Base)
                    {
                        ((Gui.frmMDI_Child_Base)(frm)).m_strOprName = objModule.m_strOprName.Trim();
                    }

                    frm.MdiParent = frmMDIForm;
                    frm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    frm.FormClosed += new FormClosedEventHandler(MdiChildForm_FormClosed);
                    frm.Closing += new CancelEventHandler(MdiChildForm_FormClosing);
                }

                if (objInterface != null)
                {
                    // parameterArray is null for parameterless methods, which Invoke accepts.
                    mth.Invoke(objInterface, parameterArray);
                }

                return "";
            }
            catch (Exception ex)
            {
                string rerStr = "Exception:" + ex.Message.ToString();
                // Reflection wraps errors thrown inside the invoked method, so the inner
                // exception's full text is added to carry the real cause.
                if (ex.InnerException != null)
                {
                    rerStr += Environment.NewLine + ex.InnerException.ToString();
                }
                return rerStr;
            }


        }

        #endregion
    }
}
