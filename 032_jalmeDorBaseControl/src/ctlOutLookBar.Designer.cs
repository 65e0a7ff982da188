using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace jalmeDor.Base.Control
{
    partial class ctlOutLookBar
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.SplitContainer stackStripSplitter;
        private HeaderStrip m_ctlContentHeader;
        private global::System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private HeaderStrip m_ctlHeader;
        private global::System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private ctlStackStrip m_ctlStackStrip;
        private global::System.Windows.Forms.ToolStripButton toolStripButton6;
        private global::System.Windows.Forms.ToolStripButton toolStripButton7;
        private BaseStackStrip m_ctlOverflow;
        private global::System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private global::System.Windows.Forms.ToolStripMenuItem addorRemoveButtonsToolStripMenuItem;
        private global::System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private global::System.Windows.Forms.ToolStripLabel m_lblGroup;
        private System.Windows.Forms.TreeView m_trvMain;
        private jalmeDor.Base.Control.ctlOutlookBarBand m_ctlBand;
        private System.Windows.Forms.ImageList m_imgLargeImages;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ImageList m_imgSmallImages;
        private System.Windows.Forms.ToolStripLabel m_lblImage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;

        #region 组件设计器生成的代码

        /// <summary> 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlOutLookBar));
            this.stackStripSplitter = new System.Windows.Forms.SplitContainer();
            this.m_imgLargeImages = new System.Windows.Forms.ImageList(this.components);
            this.m_imgSmallImages = new System.Windows.Forms.ImageList(this.components);
            this.m_trvMain = new System.Windows.Forms.TreeView();

            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.m_ctlBand = new ctlOutlookBarBand();
            this.m_ctlContentHeader = new HeaderStrip();
            this.m_lblImage = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.m_lblGroup = new System.Windows.Forms.ToolStripLabel();
            this.m_ctlHeader = new HeaderStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.m_ctlStackStrip = new ctlStackStrip();
            this.m_ctlOverflow = new BaseStackStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.addorRemoveButtonsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.stackStripSplitter)).BeginInit();
            this.stackStripSplitter.Panel1.SuspendLayout();
            this.stackStripSplitter.Panel2.SuspendLayout();
            this.stackStripSplitter.SuspendLayout();
            this.m_ctlContentHeader.SuspendLayout();
            this.m_ctlHeader.SuspendLayout();
            this.m_ctlOverflow.SuspendLayout();
            this.SuspendLayout();

            // 
            // stackStripSplitter
            // 
            this.stackStripSplitter.BackColor = System.Drawing.Color.Transparent;           
            this.stackStripSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackStripSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.stackStripSplitter.Location = new System.Drawing.Point(0, 0);
            this.stackStripSplitter.Name = "stackStripSplitter";
            this.stackStripSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // stackStripSplitter.Panel1
            // 
            this.stackStripSplitter.Panel1.Controls.Add(this.m_ctlBand);

            this.stackStripSplitter.Panel1.Controls.Add(this.m_trvMain);
            this.stackStripSplitter.Panel1.Controls.Add(this.m_ctlContentHeader);
            this.stackStripSplitter.Panel1.Controls.Add(this.m_ctlHeader);
            // 
            // stackStripSplitter.Panel2
            // 
            this.stackStripSplitter.Panel2.Controls.Add(this.m_ctlStackStrip);
            this.stackStripSplitter.Panel2.Controls.Add(this.m_ctlOverflow);
            this.stackStripSplitter.Size = new System.Drawing.Size(281, 678);
            this.stackStripSplitter.SplitterDistance = 285;
            this.stackStripSplitter.SplitterWidth = 7;
            this.stackStripSplitter.TabIndex = 0;
            this.stackStripSplitter.TabStop = false;
            this.stackStripSplitter.Text = "splitContainer1";
            this.stackStripSplitter.SplitterMoved += new SplitterEventHandler(this.stackStripSplitter_SplitterMoved);
            this.stackStripSplitter.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Paint);
            // 
            // m_imgLargeImages
            // 
            this.m_imgLargeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgLargeImages.ImageStream")));
            this.m_imgLargeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgLargeImages.Images.SetKeyName(0, "");
            this.m_imgLargeImages.Images.SetKeyName(1, "");
            this.m_imgLargeImages.Images.SetKeyName(2, "2.jpg");
            this.m_imgLargeImages.Images.SetKeyName(3, "icare知识库.png");
            this.m_imgLargeImages.Images.SetKeyName(4, "");
            this.m_imgLargeImages.Images.SetKeyName(5, "");
            this.m_imgLargeImages.Images.SetKeyName(6, "");
            this.m_imgLargeImages.Images.SetKeyName(7, "");
            this.m_imgLargeImages.Images.SetKeyName(8, "");
            this.m_imgLargeImages.Images.SetKeyName(9, "");
            this.m_imgLargeImages.Images.SetKeyName(10, "");
            this.m_imgLargeImages.Images.SetKeyName(11, "");
            this.m_imgLargeImages.Images.SetKeyName(12, "");
            this.m_imgLargeImages.Images.SetKeyName(13, "");
            this.m_imgLargeImages.Images.SetKeyName(14, "");
            this.m_imgLargeImages.Images.SetKeyName(15, "");
            this.m_imgLargeImages.Images.SetKeyName(16, "");
            this.m_imgLargeImages.Images.SetKeyName(17, "");
            this.m_imgLargeImages.Images.SetKeyName(18, "收费模块-菜单配置_副本1.bmp");
            this.m_imgLargeImages.Images.SetKeyName(19, "收费模块-菜单配置.bmp");
            this.m_imgLargeImages.Images.SetKeyName(20, "收费模块-菜单配置_副本.bmp");
            this.m_imgLargeImages.Images.SetKeyName(21, "text1.bmp");
            this.m_imgLargeImages.Images.SetKeyName(22, "flp_obj3.bmp");
            this.m_imgLargeImages.Images.SetKeyName(23, "syjxw_12.ico");
            this.m_imgLargeImages.Images.SetKeyName(24, "image2.bmp");
            this.m_imgLargeImages.Images.SetKeyName(25, "挂号模块-运维相关.bmp");
            this.m_imgLargeImages.Images.SetKeyName(26, "挂号模块-医保签到.bmp");
            this.m_imgLargeImages.Images.SetKeyName(27, "挂号模块-结算金额与打印销发票的明细不符.bmp");
            this.m_imgLargeImages.Images.SetKeyName(28, "挂号功能-运维相关.bmp");
            this.m_imgLargeImages.Images.SetKeyName(29, "挂号功能.bmp");
            this.m_imgLargeImages.Images.SetKeyName(30, "挂号功能-医保签到.bmp");
            this.m_imgLargeImages.Images.SetKeyName(31, "挂号功能-结算金额与打印销发票的明细不符.bmp");
            this.m_imgLargeImages.Images.SetKeyName(32, "内外科规定病种维护_副本1.jpg");
            this.m_imgLargeImages.Images.SetKeyName(33, "01.GIF");
            this.m_imgLargeImages.Images.SetKeyName(34, "00.GIF");
            this.m_imgLargeImages.Images.SetKeyName(35, "msnmessenger.png");
            this.m_imgLargeImages.Images.SetKeyName(36, "医嘱.png");
            this.m_imgLargeImages.Images.SetKeyName(37, "17.GIF");
            this.m_imgLargeImages.Images.SetKeyName(38, "21.GIF");
            this.m_imgLargeImages.Images.SetKeyName(39, "28.GIF");
            this.m_imgLargeImages.Images.SetKeyName(40, "ie4.0buf.ico");
            this.m_imgLargeImages.Images.SetKeyName(41, "IE4POWER.ICO");
            this.m_imgLargeImages.Images.SetKeyName(42, "Messenger_01.png");
            this.m_imgLargeImages.Images.SetKeyName(43, "病人浏览.png");
            this.m_imgLargeImages.Images.SetKeyName(44, "Messenger_03.png");
            this.m_imgLargeImages.Images.SetKeyName(45, "Messenger_04.png");
            this.m_imgLargeImages.Images.SetKeyName(46, "Messenger_08.png");
            this.m_imgLargeImages.Images.SetKeyName(47, "Messenger_09.png");
            this.m_imgLargeImages.Images.SetKeyName(48, "Chart5.ico");
            this.m_imgLargeImages.Images.SetKeyName(49, "管理员配置工具.png");
            this.m_imgLargeImages.Images.SetKeyName(50, "11.ico");
            this.m_imgLargeImages.Images.SetKeyName(51, "13.ico");
            this.m_imgLargeImages.Images.SetKeyName(52, "14.ico");
            this.m_imgLargeImages.Images.SetKeyName(53, "16.ico");
            this.m_imgLargeImages.Images.SetKeyName(54, "18.GIF");
            this.m_imgLargeImages.Images.SetKeyName(55, "18.ico");
            this.m_imgLargeImages.Images.SetKeyName(56, "020.GIF");
            this.m_imgLargeImages.Images.SetKeyName(57, "21.ico");
            this.m_imgLargeImages.Images.SetKeyName(58, "22.ico");
            this.m_imgLargeImages.Images.SetKeyName(59, "24.ico");
            this.m_imgLargeImages.Images.SetKeyName(60, "26.ico");
            this.m_imgLargeImages.Images.SetKeyName(61, "27.GIF");
            this.m_imgLargeImages.Images.SetKeyName(62, "30.ico");
            this.m_imgLargeImages.Images.SetKeyName(63, "32.GIF");
            this.m_imgLargeImages.Images.SetKeyName(64, "33.jpg");
            this.m_imgLargeImages.Images.SetKeyName(65, "35.ico");
            this.m_imgLargeImages.Images.SetKeyName(66, "39.ico");
            this.m_imgLargeImages.Images.SetKeyName(67, "045.GIF");
            this.m_imgLargeImages.Images.SetKeyName(68, "050.GIF");
            this.m_imgLargeImages.Images.SetKeyName(69, "54.jpg");
            this.m_imgLargeImages.Images.SetKeyName(70, "74.jpg");
            this.m_imgLargeImages.Images.SetKeyName(71, "083.GIF");
            this.m_imgLargeImages.Images.SetKeyName(72, "084.GIF");
            this.m_imgLargeImages.Images.SetKeyName(73, "089.GIF");
            this.m_imgLargeImages.Images.SetKeyName(74, "092.GIF");
            this.m_imgLargeImages.Images.SetKeyName(75, "095.GIF");
            this.m_imgLargeImages.Images.SetKeyName(76, "95.jpg");
            this.m_imgLargeImages.Images.SetKeyName(77, "96.jpg");
            this.m_imgLargeImages.Images.SetKeyName(78, "098.GIF");
            this.m_imgLargeImages.Images.SetKeyName(79, "99.jpg");
            this.m_imgLargeImages.Images.SetKeyName(80, "107.jpg");
            this.m_imgLargeImages.Images.SetKeyName(81, "113.GIF");
            this.m_imgLargeImages.Images.SetKeyName(82, "116.GIF");
            this.m_imgLargeImages.Images.SetKeyName(83, "119.GIF");
            this.m_imgLargeImages.Images.SetKeyName(84, "125.GIF");
            this.m_imgLargeImages.Images.SetKeyName(85, "131.GIF");
            this.m_imgLargeImages.Images.SetKeyName(86, "134.GIF");
            this.m_imgLargeImages.Images.SetKeyName(87, "137.GIF");
            this.m_imgLargeImages.Images.SetKeyName(88, "143.GIF");
            this.m_imgLargeImages.Images.SetKeyName(89, "146.GIF");
            this.m_imgLargeImages.Images.SetKeyName(90, "154.GIF");
            this.m_imgLargeImages.Images.SetKeyName(91, "158.GIF");
            this.m_imgLargeImages.Images.SetKeyName(92, "178.GIF");
            this.m_imgLargeImages.Images.SetKeyName(93, "184.GIF");
            this.m_imgLargeImages.Images.SetKeyName(94, "189.GIF");
            this.m_imgLargeImages.Images.SetKeyName(95, "201.GIF");
            this.m_imgLargeImages.Images.SetKeyName(96, "232.GIF");
            this.m_imgLargeImages.Images.SetKeyName(97, "235.GIF");
            this.m_imgLargeImages.Images.SetKeyName(98, "242.GIF");
            this.m_imgLargeImages.Images.SetKeyName(99, "257.GIF");
            this.m_imgLargeImages.Images.SetKeyName(100, "270.GIF");
            this.m_imgLargeImages.Images.SetKeyName(101, "护士工作站.png");
            this.m_imgLargeImages.Images.SetKeyName(102, "282.GIF");
            this.m_imgLargeImages.Images.SetKeyName(103, "290.GIF");
            this.m_imgLargeImages.Images.SetKeyName(104, "b.ico");
            this.m_imgLargeImages.Images.SetKeyName(105, "病案管理.png");
            this.m_imgLargeImages.Images.SetKeyName(106, "Chart5.ico");
            this.m_imgLargeImages.Images.SetKeyName(107, "CHEMICAL.ICO");
            this.m_imgLargeImages.Images.SetKeyName(108, "Chemistry.ico");
            this.m_imgLargeImages.Images.SetKeyName(109, "clipboard01.ico");
            this.m_imgLargeImages.Images.SetKeyName(110, "clipboard02.ico");
            this.m_imgLargeImages.Images.SetKeyName(111, "Clipboard.ico");
            this.m_imgLargeImages.Images.SetKeyName(112, "ClipMate.ico");
            this.m_imgLargeImages.Images.SetKeyName(113, "d.ico");
            this.m_imgLargeImages.Images.SetKeyName(114, "Email.ico");
            this.m_imgLargeImages.Images.SetKeyName(115, "f.ico");
            this.m_imgLargeImages.Images.SetKeyName(116, "GRAPH3.ICO");
            this.m_imgLargeImages.Images.SetKeyName(117, "GRAPH4.ICO");
            this.m_imgLargeImages.Images.SetKeyName(118, "手术资料.png");
            this.m_imgLargeImages.Images.SetKeyName(119, "HaoSc23_984_20052511435371.jpg");
            this.m_imgLargeImages.Images.SetKeyName(120, "Hint.ico");
            this.m_imgLargeImages.Images.SetKeyName(121, "Log File LOG.ico");
            this.m_imgLargeImages.Images.SetKeyName(122, "MISC2030.ICO");
            this.m_imgLargeImages.Images.SetKeyName(123, "MISC2031.ICO");
            this.m_imgLargeImages.Images.SetKeyName(124, "MISC2032.ICO");
            this.m_imgLargeImages.Images.SetKeyName(125, "Note.ico");


            this.m_imgLargeImages.Images.SetKeyName(126, "OE2.png");
            this.m_imgLargeImages.Images.SetKeyName(127, "OE.png");

            this.m_imgLargeImages.Images.SetKeyName(128, "Osx01.jpg");
            this.m_imgLargeImages.Images.SetKeyName(129, "Osx41.jpg");
            this.m_imgLargeImages.Images.SetKeyName(130, "Osx42.jpg");
            this.m_imgLargeImages.Images.SetKeyName(131, "临床数据分析.png");
            this.m_imgLargeImages.Images.SetKeyName(132, "Text Document TXT.ico");
            this.m_imgLargeImages.Images.SetKeyName(133, "Utl Stickies.ico");
            this.m_imgLargeImages.Images.SetKeyName(134, "WMP_02.png");
            this.m_imgLargeImages.Images.SetKeyName(135, "WRITE3.ICO");

            this.m_imgLargeImages.Images.SetKeyName(136, "针筒2.ico");
            this.m_imgLargeImages.Images.SetKeyName(137, "10.ico");
            this.m_imgLargeImages.Images.SetKeyName(138, "s6.ico");
            this.m_imgLargeImages.Images.SetKeyName(139, "s16.ico");
            this.m_imgLargeImages.Images.SetKeyName(140, "s18.ico");
            this.m_imgLargeImages.Images.SetKeyName(141, "s20.ico");
            this.m_imgLargeImages.Images.SetKeyName(142, "s25.ico");
            this.m_imgLargeImages.Images.SetKeyName(143, "s28.ico");
            this.m_imgLargeImages.Images.SetKeyName(144, "s30.ico");
            this.m_imgLargeImages.Images.SetKeyName(145, "医生工作站.png");
            this.m_imgLargeImages.Images.SetKeyName(146, "胸透视.ico");
            this.m_imgLargeImages.Images.SetKeyName(147, "血瓶.ico");
            this.m_imgLargeImages.Images.SetKeyName(148, "药瓶1.ico");
            this.m_imgLargeImages.Images.SetKeyName(149, "针瓶.ico");

            this.m_imgLargeImages.Images.SetKeyName(150, "镇痛32.png");
            this.m_imgLargeImages.Images.SetKeyName(151, "麻醉用药定义.png");
            this.m_imgLargeImages.Images.SetKeyName(152, "手术空闲32.png");
            this.m_imgLargeImages.Images.SetKeyName(153, "手术中32.png");



        this.m_imgLargeImages.Images.SetKeyName(154, "spliter.ico");
        this.m_imgLargeImages.Images.SetKeyName(155, "病人资料.png");
        this.m_imgLargeImages.Images.SetKeyName(156, "听筒.ico");
        this.m_imgLargeImages.Images.SetKeyName(157, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(158, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(159, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(160, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(161, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(162, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(163, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(164, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(165, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(166, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(167, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(168, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(169, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(170, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(171, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(172, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(173, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(174, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(175, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(176, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(177, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(178, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(179, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(180, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(181, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(182, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(183, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(184, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(185, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(186, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(187, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(188, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(189, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(190, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(191, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(192, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(193, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(194, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(195, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(196, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(197, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(198, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(199, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(200, "Empty.jpg");
        this.m_imgLargeImages.Images.SetKeyName(201, "Area_Setup.png");
        this.m_imgLargeImages.Images.SetKeyName(202, "Check_Plan.png");
        this.m_imgLargeImages.Images.SetKeyName(203, "Check_Plan_Report.png");
        this.m_imgLargeImages.Images.SetKeyName(204, "Check_Plan_Select.png");
        this.m_imgLargeImages.Images.SetKeyName(205, "Check_Type_Vindicate.png");
        this.m_imgLargeImages.Images.SetKeyName(206, "Child_Death_Proved.png");
        this.m_imgLargeImages.Images.SetKeyName(207, "Child_EPI_Related.png");
        this.m_imgLargeImages.Images.SetKeyName(208, "Child_Grow_Pic.png");
        this.m_imgLargeImages.Images.SetKeyName(209, "Child_Manage_Handbook.png");
        this.m_imgLargeImages.Images.SetKeyName(210, "Chronic_Disease_Vindicate.png");
        this.m_imgLargeImages.Images.SetKeyName(211, "Chronic_Manage.png");
        this.m_imgLargeImages.Images.SetKeyName(212, "Chronic_Treatment.png");
        this.m_imgLargeImages.Images.SetKeyName(213, "Chronic_Visits_Staff.png");
        this.m_imgLargeImages.Images.SetKeyName(214, "Community.png");
        this.m_imgLargeImages.Images.SetKeyName(215, "Death_Proved.png");
        this.m_imgLargeImages.Images.SetKeyName(216, "Diabetes.png");
        this.m_imgLargeImages.Images.SetKeyName(217, "Dictionary_Vindicate.png");
        this.m_imgLargeImages.Images.SetKeyName(218, "EPI.png");
        this.m_imgLargeImages.Images.SetKeyName(219, "EPI_Select.png");
        this.m_imgLargeImages.Images.SetKeyName(220, "Family.png");
        this.m_imgLargeImages.Images.SetKeyName(221, "Family_Inquiry.png");
        this.m_imgLargeImages.Images.SetKeyName(222, "Handicapped_Manage.png");
        this.m_imgLargeImages.Images.SetKeyName(223, "Health_Education.png");
        this.m_imgLargeImages.Images.SetKeyName(224, "Hypertension.png");
        this.m_imgLargeImages.Images.SetKeyName(225, "Infection.png");
        this.m_imgLargeImages.Images.SetKeyName(226, "Infection_Disease_Vindicate.png");
        this.m_imgLargeImages.Images.SetKeyName(227, "Infection_Related_Statistics.png");
        this.m_imgLargeImages.Images.SetKeyName(228, "Infection_Windows_Config.png");
        this.m_imgLargeImages.Images.SetKeyName(229, "Inhabitant.png");
        this.m_imgLargeImages.Images.SetKeyName(230, "Inhabitant_Inquiry.png");
        this.m_imgLargeImages.Images.SetKeyName(231, "Inhabitant_Statistics_Report.png");
        this.m_imgLargeImages.Images.SetKeyName(232, "Maternal_Manage(GB).png");
        this.m_imgLargeImages.Images.SetKeyName(233, "Maternal_Manage(SB).png");
        this.m_imgLargeImages.Images.SetKeyName(234, "New_Born_Child.png");
        this.m_imgLargeImages.Images.SetKeyName(235, "Obstetrics_Manage_Handbook.png");
        this.m_imgLargeImages.Images.SetKeyName(236, "Old_Man.png");
        this.m_imgLargeImages.Images.SetKeyName(237, "Pic_Setup.png");
        this.m_imgLargeImages.Images.SetKeyName(238, "Psychosis.png");
        this.m_imgLargeImages.Images.SetKeyName(239, "Statistics.png");
        this.m_imgLargeImages.Images.SetKeyName(240, "Vaccine_Definition.png");
        this.m_imgLargeImages.Images.SetKeyName(241, "Vaccine_Plan.png");
        this.m_imgLargeImages.Images.SetKeyName(242, "s_Check.png");
        this.m_imgLargeImages.Images.SetKeyName(243, "s_Child.png");
        this.m_imgLargeImages.Images.SetKeyName(244, "s_Chronic.png");
        this.m_imgLargeImages.Images.SetKeyName(245, "s_Community.png");
        this.m_imgLargeImages.Images.SetKeyName(246, "s_Diabetes.png");
        this.m_imgLargeImages.Images.SetKeyName(247, "s_Education.png");
        this.m_imgLargeImages.Images.SetKeyName(248, "s_Handicapped.png");
        this.m_imgLargeImages.Images.SetKeyName(249, "s_Hypertension.png");
        this.m_imgLargeImages.Images.SetKeyName(250, "s_Infection.png");
        this.m_imgLargeImages.Images.SetKeyName(251, "s_Old.png");
        this.m_imgLargeImages.Images.SetKeyName(252, "s_Plan.png");
        this.m_imgLargeImages.Images.SetKeyName(253, "s_Psychosis.png");
        this.m_imgLargeImages.Images.SetKeyName(254, "s_System.png");
        this.m_imgLargeImages.Images.SetKeyName(255, "s_Women.png");
        this.m_imgLargeImages.Images.SetKeyName(256, "Check_Result.png");
        this.m_imgLargeImages.Images.SetKeyName(257, "Child_Death-Manage.png");
        this.m_imgLargeImages.Images.SetKeyName(258, "Child_Health_Check.png");
        this.m_imgLargeImages.Images.SetKeyName(259, "Daily.png");
        this.m_imgLargeImages.Images.SetKeyName(260, "Health_Check_Table.png");
        this.m_imgLargeImages.Images.SetKeyName(261, "Women_Manage.png");



            // 
            // m_imgSmallImages
            // 
            this.m_imgSmallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgSmallImages.ImageStream")));
            this.m_imgSmallImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgSmallImages.Images.SetKeyName(0, "");
            this.m_imgSmallImages.Images.SetKeyName(1, "");
            this.m_imgSmallImages.Images.SetKeyName(2, "2.jpg");
            this.m_imgSmallImages.Images.SetKeyName(3, "icare知识库.png");
            this.m_imgSmallImages.Images.SetKeyName(4, "");
            this.m_imgSmallImages.Images.SetKeyName(5, "");
            this.m_imgSmallImages.Images.SetKeyName(6, "");
            this.m_imgSmallImages.Images.SetKeyName(7, "");
            this.m_imgSmallImages.Images.SetKeyName(8, "");
            this.m_imgSmallImages.Images.SetKeyName(9, "");
            this.m_imgSmallImages.Images.SetKeyName(10, "");
            this.m_imgSmallImages.Images.SetKeyName(11, "");
            this.m_imgSmallImages.Images.SetKeyName(12, "");
            this.m_imgSmallImages.Images.SetKeyName(13, "");
            this.m_imgSmallImages.Images.SetKeyName(14, "");
            this.m_imgSmallImages.Images.SetKeyName(15, "");
            this.m_imgSmallImages.Images.SetKeyName(16, "");
            this.m_imgSmallImages.Images.SetKeyName(17, "");
            this.m_imgSmallImages.Images.SetKeyName(18, "收费模块-菜单配置_副本1.bmp");
            this.m_imgSmallImages.Images.SetKeyName(19, "收费模块-菜单配置.bmp");
            this.m_imgSmallImages.Images.SetKeyName(20, "收费模块-菜单配置_副本.bmp");
            this.m_imgSmallImages.Images.SetKeyName(21, "text1.bmp");
            this.m_imgSmallImages.Images.SetKeyName(22, "flp_obj3.bmp");
            this.m_imgSmallImages.Images.SetKeyName(23, "syjxw_12.ico");
            this.m_imgSmallImages.Images.SetKeyName(24, "image2.bmp");
            this.m_imgSmallImages.Images.SetKeyName(25, "挂号模块-运维相关.bmp");
            this.m_imgSmallImages.Images.SetKeyName(26, "挂号模块-医保签到.bmp");
            this.m_imgSmallImages.Images.SetKeyName(27, "挂号模块-结算金额与打印销发票的明细不符.bmp");
            this.m_imgSmallImages.Images.SetKeyName(28, "挂号功能-运维相关.bmp");
            this.m_imgSmallImages.Images.SetKeyName(29, "挂号功能.bmp");
            this.m_imgSmallImages.Images.SetKeyName(30, "挂号功能-医保签到.bmp");
            this.m_imgSmallImages.Images.SetKeyName(31, "挂号功能-结算金额与打印销发票的明细不符.bmp");
            this.m_imgSmallImages.Images.SetKeyName(32, "内外科规定病种维护_副本1.jpg");
            this.m_imgSmallImages.Images.SetKeyName(33, "01.GIF");
            this.m_imgSmallImages.Images.SetKeyName(34, "00.GIF");
            this.m_imgSmallImages.Images.SetKeyName(35, "msnmessenger.png");
            this.m_imgSmallImages.Images.SetKeyName(36, "医嘱.png");
            this.m_imgSmallImages.Images.SetKeyName(37, "17.GIF");
            this.m_imgSmallImages.Images.SetKeyName(38, "21.GIF");
            this.m_imgSmallImages.Images.SetKeyName(39, "28.GIF");
            this.m_imgSmallImages.Images.SetKeyName(40, "ie4.0buf.ico");
            this.m_imgSmallImages.Images.SetKeyName(41, "IE4POWER.ICO");
            this.m_imgSmallImages.Images.SetKeyName(42, "Messenger_01.png");
            this.m_imgSmallImages.Images.SetKeyName(43, "病人浏览.png");
            this.m_imgSmallImages.Images.SetKeyName(44, "Messenger_03.png");
            this.m_imgSmallImages.Images.SetKeyName(45, "Messenger_04.png");
            this.m_imgSmallImages.Images.SetKeyName(46, "Messenger_08.png");
            this.m_imgSmallImages.Images.SetKeyName(47, "Messenger_09.png");
            this.m_imgSmallImages.Images.SetKeyName(48, "Chart5.ico");
            this.m_imgSmallImages.Images.SetKeyName(49, "管理员配置工具.png");
            this.m_imgSmallImages.Images.SetKeyName(50, "11.ico");
            this.m_imgSmallImages.Images.SetKeyName(51, "13.ico");
            this.m_imgSmallImages.Images.SetKeyName(52, "14.ico");
            this.m_imgSmallImages.Images.SetKeyName(53, "16.ico");
            this.m_imgSmallImages.Images.SetKeyName(54, "18.GIF");
            this.m_imgSmallImages.Images.SetKeyName(55, "18.ico");
            this.m_imgSmallImages.Images.SetKeyName(56, "020.GIF");
            this.m_imgSmallImages.Images.SetKeyName(57, "21.ico");
            this.m_imgSmallImages.Images.SetKeyName(58, "22.ico");
            this.m_imgSmallImages.Images.SetKeyName(59, "24.ico");
            this.m_imgSmallImages.Images.SetKeyName(60, "26.ico");
            this.m_imgSmallImages.Images.SetKeyName(61, "27.GIF");
            this.m_imgSmallImages.Images.SetKeyName(62, "30.ico");
            this.m_imgSmallImages.Images.SetKeyName(63, "32.GIF");
            this.m_imgSmallImages.Images.SetKeyName(64, "33.jpg");
            this.m_imgSmallImages.Images.SetKeyName(65, "35.ico");
            this.m_imgSmallImages.Images.SetKeyName(66, "39.ico");
            this.m_imgSmallImages.Images.SetKeyName(67, "045.GIF");
            this.m_imgSmallImages.Images.SetKeyName(68, "050.GIF");
            this.m_imgSmallImages.Images.SetKeyName(69, "54.jpg");
            this.m_imgSmallImages.Images.SetKeyName(70, "74.jpg");
            this.m_imgSmallImages.Images.SetKeyName(71, "083.GIF");
            this.m_imgSmallImages.Images.SetKeyName(72, "084.GIF");
            this.m_imgSmallImages.Images.SetKeyName(73, "089.GIF");
            this.m_imgSmallImages.Images.SetKeyName(74, "092.GIF");
            this.m_imgSmallImages.Images.SetKeyName(75, "095.GIF");
            this.m_imgSmallImages.Images.SetKeyName(76, "95.jpg");
            this.m_imgSmallImages.Images.SetKeyName(77, "96.jpg");
            this.m_imgSmallImages.Images.SetKeyName(78, "098.GIF");
            this.m_imgSmallImages.Images.SetKeyName(79, "99.jpg");
            this.m_imgSmallImages.Images.SetKeyName(80, "107.jpg");
            this.m_imgSmallImages.Images.SetKeyName(81, "113.GIF");
            this.m_imgSmallImages.Images.SetKeyName(82, "116.GIF");
            this.m_imgSmallImages.Images.SetKeyName(83, "119.GIF");
            this.m_imgSmallImages.Images.SetKeyName(84, "125.GIF");
            this.m_imgSmallImages.Images.SetKeyName(85, "131.GIF");
            this.m_imgSmallImages.Images.SetKeyName(86, "134.GIF");
            this.m_imgSmallImages.Images.SetKeyName(87, "137.GIF");
            this.m_imgSmallImages.Images.SetKeyName(88, "143.GIF");
            this.m_imgSmallImages.Images.SetKeyName(89, "146.GIF");
            this.m_imgSmallImages.Images.SetKeyName(90, "154.GIF");
            this.m_imgSmallImages.Images.SetKeyName(91, "158.GIF");
            this.m_imgSmallImages.Images.SetKeyName(92, "178.GIF");
            this.m_imgSmallImages.Images.SetKeyName(93, "184.GIF");
            this.m_imgSmallImages.Images.SetKeyName(94, "189.GIF");
            this.m_imgSmallImages.Images.SetKeyName(95, "201.GIF");
            this.m_imgSmallImages.Images.SetKeyName(96, "232.GIF");
            this.m_imgSmallImages.Images.SetKeyName(97, "235.GIF");
            this.m_imgSmallImages.Images.SetKeyName(98, "242.GIF");
            this.m_imgSmallImages.Images.SetKeyName(99, "257.GIF");
            this.m_imgSmallImages.Images.SetKeyName(100, "270.GIF");
            this.m_imgSmallImages.Images.SetKeyName(101, "护士工作站.png");
            this.m_imgSmallImages.Images.SetKeyName(102, "282.GIF");
            this.m_imgSmallImages.Images.SetKeyName(103, "290.GIF");
            this.m_imgSmallImages.Images.SetKeyName(104, "b.ico");
            this.m_imgSmallImages.Images.SetKeyName(105, "病案管理.png");
            this.m_imgSmallImages.Images.SetKeyName(106, "Chart5.ico");
            this.m_imgSmallImages.Images.SetKeyName(107, "CHEMICAL.ICO");
            this.m_imgSmallImages.Images.SetKeyName(108, "Chemistry.ico");
            this.m_imgSmallImages.Images.SetKeyName(109, "clipboard01.ico");
            this.m_imgSmallImages.Images.SetKeyName(110, "clipboard02.ico");
            this.m_imgSmallImages.Images.SetKeyName(111, "Clipboard.ico");
            this.m_imgSmallImages.Images.SetKeyName(112, "ClipMate.ico");
            this.m_imgSmallImages.Images.SetKeyName(113, "d.ico");
            this.m_imgSmallImages.Images.SetKeyName(114, "Email.ico");
            this.m_imgSmallImages.Images.SetKeyName(115, "f.ico");
            this.m_imgSmallImages.Images.SetKeyName(116, "GRAPH3.ICO");
            this.m_imgSmallImages.Images.SetKeyName(117, "GRAPH4.ICO");
            this.m_imgSmallImages.Images.SetKeyName(118, "手术资料.png");
            this.m_imgSmallImages.Images.SetKeyName(119, "HaoSc23_984_20052511435371.jpg");
            this.m_imgSmallImages.Images.SetKeyName(120, "Hint.ico");
            this.m_imgSmallImages.Images.SetKeyName(121, "Log File LOG.ico");
            this.m_imgSmallImages.Images.SetKeyName(122, "MISC2030.ICO");
            this.m_imgSmallImages.Images.SetKeyName(123, "MISC2031.ICO");
            this.m_imgSmallImages.Images.SetKeyName(124, "MISC2032.ICO");
            this.m_imgSmallImages.Images.SetKeyName(125, "Note.ico");




            this.m_imgSmallImages.Images.SetKeyName(126, "OE2.png");
            this.m_imgSmallImages.Images.SetKeyName(127, "OE.png");
            this.m_imgSmallImages.Images.SetKeyName(128, "Osx01.jpg");
            this.m_imgSmallImages.Images.SetKeyName(129, "Osx41.jpg");
            this.m_imgSmallImages.Images.SetKeyName(130, "Osx42.jpg");
            this.m_imgSmallImages.Images.SetKeyName(131, "临床数据分析.png");
            this.m_imgSmallImages.Images.SetKeyName(132, "Text Document TXT.ico");
            this.m_imgSmallImages.Images.SetKeyName(133, "Utl Stickies.ico");
            this.m_imgSmallImages.Images.SetKeyName(134, "WMP_02.png");
            this.m_imgSmallImages.Images.SetKeyName(135, "WRITE3.ICO");

            this.m_imgSmallImages.Images.SetKeyName(136, "针筒2.ico");
            this.m_imgSmallImages.Images.SetKeyName(137, "10.ico");
            this.m_imgSmallImages.Images.SetKeyName(138, "s6.ico");
            this.m_imgSmallImages.Images.SetKeyName(139, "s16.ico");
            this.m_imgSmallImages.Images.SetKeyName(140, "s18.ico");
            this.m_imgSmallImages.Images.SetKeyName(141, "s20.ico");
            this.m_imgSmallImages.Images.SetKeyName(142, "s25.ico");
            this.m_imgSmallImages.Images.SetKeyName(143, "s28.ico");
            this.m_imgSmallImages.Images.SetKeyName(144, "s30.ico");
            this.m_imgSmallImages.Images.SetKeyName(145, "医生工作站.png");
            this.m_imgSmallImages.Images.SetKeyName(146, "胸透视.ico");
            this.m_imgSmallImages.Images.SetKeyName(147, "血瓶.ico");
            this.m_imgSmallImages.Images.SetKeyName(148, "药瓶1.ico");
            this.m_imgSmallImages.Images.SetKeyName(149, "针瓶.ico");

            this.m_imgSmallImages.Images.SetKeyName(150, "镇痛32.png");
            this.m_imgSmallImages.Images.SetKeyName(151, "麻醉用药定义.png");
            this.m_imgSmallImages.Images.SetKeyName(152, "手术空闲32.png");
            this.m_imgSmallImages.Images.SetKeyName(153, "手术中32.png");



            this.m_imgSmallImages.Images.SetKeyName(154, "spliter.ico");
            this.m_imgSmallImages.Images.SetKeyName(155, "病人资料.png");
            this.m_imgSmallImages.Images.SetKeyName(156, "听筒.ico");


            // m_trvMain
            // 
            this.m_trvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_trvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvMain.Font = new System.Drawing.Font("宋体", 10F);
            this.m_trvMain.FullRowSelect = true;
            this.m_trvMain.HotTracking = true;
            this.m_trvMain.ImageIndex = 0;
            this.m_trvMain.ImageList = this.m_imgSmallImages;
            this.m_trvMain.Location = new System.Drawing.Point(0, 23);
            this.m_trvMain.Name = "m_trvMain";
            this.m_trvMain.SelectedImageIndex = 0;
            this.m_trvMain.ShowNodeToolTips = true;
            this.m_trvMain.Size = new System.Drawing.Size(281, 262);
            this.m_trvMain.TabIndex = 5;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(23, 23);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(23, 23);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(23, 23);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(23, 23);
            // 
            // m_ctlBand
            // 
            this.m_ctlBand.AutoScroll = true;
            this.m_ctlBand.BackColor = System.Drawing.Color.White;
            this.m_ctlBand.Background = System.Drawing.Color.White;

            this.m_ctlBand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlBand.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_ctlBand.LargeImageList = this.m_imgLargeImages;
            this.m_ctlBand.Location = new System.Drawing.Point(0, 23);
            this.m_ctlBand.Name = "m_ctlBand";
            this.m_ctlBand.Size = new System.Drawing.Size(281, 262);

            this.m_ctlBand.SmallImageList = this.m_imgSmallImages;
            this.m_ctlBand.TabIndex = 6;
            this.m_ctlBand.Text = "ctlOutlookBarBand1";
            this.m_ctlBand.TextColor = System.Drawing.Color.Black;
            // 
            // m_ctlContentHeader
            // 
            this.m_ctlContentHeader.AutoSize = false;
            this.m_ctlContentHeader.CanOverflow = false;
            this.m_ctlContentHeader.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_ctlContentHeader.ForeColor = System.Drawing.Color.Black;
            this.m_ctlContentHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ctlContentHeader.HeaderStyle = AreaHeaderStyle.Small;
            this.m_ctlContentHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblImage,
            this.toolStripLabel5,
            this.m_lblGroup});
            this.m_ctlContentHeader.Location = new System.Drawing.Point(0, 0);
            this.m_ctlContentHeader.Name = "m_ctlContentHeader";
            this.m_ctlContentHeader.Size = new System.Drawing.Size(281, 23);
            this.m_ctlContentHeader.TabIndex = 3;
            // 
            // m_lblImage
            // 
            this.m_lblImage.Name = "m_lblImage";
            this.m_lblImage.Size = new System.Drawing.Size(0, 20);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(12, 20);
            this.toolStripLabel5.Text = " ";
            // 
            // m_lblGroup
            // 
            this.m_lblGroup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lblGroup.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_lblGroup.Name = "m_lblGroup";
            this.m_lblGroup.Size = new System.Drawing.Size(0, 20);
            // 
            // m_ctlHeader
            // 
            this.m_ctlHeader.AutoSize = false;

            this.m_ctlHeader.CanOverflow = false;
            this.m_ctlHeader.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ctlHeader.ForeColor = System.Drawing.Color.Black;
            this.m_ctlHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ctlHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.toolStripLabel3});
            this.m_ctlHeader.Location = new System.Drawing.Point(0, 0);
            this.m_ctlHeader.Name = "m_ctlHeader";
            this.m_ctlHeader.Size = new System.Drawing.Size(281, 25);
            this.m_ctlHeader.TabIndex = 4;
            this.m_ctlHeader.Text = "电子病历";
            this.m_ctlHeader.Visible = false;
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(0, 22);
            // 
            // m_ctlStackStrip
            // 
            this.m_ctlStackStrip.AutoSize = false;
            this.m_ctlStackStrip.CanOverflow = false;
            this.m_ctlStackStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlStackStrip.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.m_ctlStackStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ctlStackStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.m_ctlStackStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ctlStackStrip.Name = "m_ctlStackStrip";
            this.m_ctlStackStrip.Size = new System.Drawing.Size(281, 351);
            this.m_ctlStackStrip.TabIndex = 0;
            // 
            // m_ctlOverflow
            // 
            this.m_ctlOverflow.AutoSize = false;
            this.m_ctlOverflow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_ctlOverflow.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ctlOverflow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1});
            this.m_ctlOverflow.Location = new System.Drawing.Point(0, 351);
            this.m_ctlOverflow.Name = "m_ctlOverflow";
            this.m_ctlOverflow.Size = new System.Drawing.Size(281, 35);
            this.m_ctlOverflow.TabIndex = 1;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addorRemoveButtonsToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Padding = new System.Windows.Forms.Padding(3);
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(19, 35);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            // 
            // addorRemoveButtonsToolStripMenuItem
            // 
            this.addorRemoveButtonsToolStripMenuItem.Name = "addorRemoveButtonsToolStripMenuItem";
            this.addorRemoveButtonsToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.addorRemoveButtonsToolStripMenuItem.Text = "&Add or Remove Buttons";
            // 
            // ctlOutLookBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.stackStripSplitter);

            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "ctlOutLookBar";
            this.Size = new System.Drawing.Size(281, 678);

            this.stackStripSplitter.Panel1.ResumeLayout(false);
            this.stackStripSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stackStripSplitter)).EndInit();
            this.stackStripSplitter.ResumeLayout(false);
            this.m_ctlContentHeader.ResumeLayout(false);
            this.m_ctlContentHeader.PerformLayout();
            this.m_ctlHeader.ResumeLayout(false);
            this.m_ctlHeader.PerformLayout();
            this.m_ctlOverflow.ResumeLayout(false);
            this.m_ctlOverflow.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
