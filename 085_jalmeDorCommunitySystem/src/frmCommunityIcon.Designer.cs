namespace jalmeDor.CommunitySystem
{
    partial class frmCommunityIcon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommunityIcon));
            this.m_mnuImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tStripMenu30 = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripMenu60 = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripMenu90 = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripMenu120 = new System.Windows.Forms.ToolStripMenuItem();
            this.tStripMenu150 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_imgAll = new System.Windows.Forms.ImageList(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSelectPic = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.dgvCommunityModuleName = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_picSelectImage = new System.Windows.Forms.PictureBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_mnuImage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommunityModuleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSelectImage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_mnuImage
            // 
            this.m_mnuImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripMenu30,
            this.tStripMenu60,
            this.tStripMenu90,
            this.tStripMenu120,
            this.tStripMenu150});
            this.m_mnuImage.Name = "m_mnuImage";
            this.m_mnuImage.Size = new System.Drawing.Size(121, 114);
            // 
            // tStripMenu30
            // 
            this.tStripMenu30.Name = "tStripMenu30";
            this.tStripMenu30.Size = new System.Drawing.Size(120, 22);
            this.tStripMenu30.Text = "0~30";
            // 
            // tStripMenu60
            // 
            this.tStripMenu60.Name = "tStripMenu60";
            this.tStripMenu60.Size = new System.Drawing.Size(120, 22);
            this.tStripMenu60.Text = "31~60";
            // 
            // tStripMenu90
            // 
            this.tStripMenu90.Name = "tStripMenu90";
            this.tStripMenu90.Size = new System.Drawing.Size(120, 22);
            this.tStripMenu90.Text = "61~90";
            // 
            // tStripMenu120
            // 
            this.tStripMenu120.Name = "tStripMenu120";
            this.tStripMenu120.Size = new System.Drawing.Size(120, 22);
            this.tStripMenu120.Text = "91~120";
            // 
            // tStripMenu150
            // 
            this.tStripMenu150.Name = "tStripMenu150";
            this.tStripMenu150.Size = new System.Drawing.Size(120, 22);
            this.tStripMenu150.Text = ">120";
            // 
            // m_imgAll
            // 
            this.m_imgAll.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgAll.ImageStream")));
            this.m_imgAll.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgAll.Images.SetKeyName(0, "");
            this.m_imgAll.Images.SetKeyName(1, "");
            this.m_imgAll.Images.SetKeyName(2, "");
            this.m_imgAll.Images.SetKeyName(3, "");
            this.m_imgAll.Images.SetKeyName(4, "");
            this.m_imgAll.Images.SetKeyName(5, "");
            this.m_imgAll.Images.SetKeyName(6, "");
            this.m_imgAll.Images.SetKeyName(7, "");
            this.m_imgAll.Images.SetKeyName(8, "");
            this.m_imgAll.Images.SetKeyName(9, "");
            this.m_imgAll.Images.SetKeyName(10, "");
            this.m_imgAll.Images.SetKeyName(11, "");
            this.m_imgAll.Images.SetKeyName(12, "");
            this.m_imgAll.Images.SetKeyName(13, "");
            this.m_imgAll.Images.SetKeyName(14, "");
            this.m_imgAll.Images.SetKeyName(15, "");
            this.m_imgAll.Images.SetKeyName(16, "");
            this.m_imgAll.Images.SetKeyName(17, "");
            this.m_imgAll.Images.SetKeyName(18, "");
            this.m_imgAll.Images.SetKeyName(19, "");
            this.m_imgAll.Images.SetKeyName(20, "");
            this.m_imgAll.Images.SetKeyName(21, "");
            this.m_imgAll.Images.SetKeyName(22, "");
            this.m_imgAll.Images.SetKeyName(23, "");
            this.m_imgAll.Images.SetKeyName(24, "");
            this.m_imgAll.Images.SetKeyName(25, "");
            this.m_imgAll.Images.SetKeyName(26, "");
            this.m_imgAll.Images.SetKeyName(27, "");
            this.m_imgAll.Images.SetKeyName(28, "");
            this.m_imgAll.Images.SetKeyName(29, "");
            this.m_imgAll.Images.SetKeyName(30, "");
            this.m_imgAll.Images.SetKeyName(31, "");
            this.m_imgAll.Images.SetKeyName(32, "");
            this.m_imgAll.Images.SetKeyName(33, "01.GIF");
            this.m_imgAll.Images.SetKeyName(34, "00.GIF");
            this.m_imgAll.Images.SetKeyName(35, "msnmessenger.png");
            this.m_imgAll.Images.SetKeyName(36, "13.GIF");
            this.m_imgAll.Images.SetKeyName(37, "17.GIF");
            this.m_imgAll.Images.SetKeyName(38, "21.GIF");
            this.m_imgAll.Images.SetKeyName(39, "28.GIF");
            this.m_imgAll.Images.SetKeyName(40, "ie4.0buf.ico");
            this.m_imgAll.Images.SetKeyName(41, "IE4POWER.ICO");
            this.m_imgAll.Images.SetKeyName(42, "Messenger_01.png");
            this.m_imgAll.Images.SetKeyName(43, "Messenger_02.png");
            this.m_imgAll.Images.SetKeyName(44, "Messenger_03.png");
            this.m_imgAll.Images.SetKeyName(45, "Messenger_04.png");
            this.m_imgAll.Images.SetKeyName(46, "Messenger_08.png");
            this.m_imgAll.Images.SetKeyName(47, "Messenger_09.png");
            this.m_imgAll.Images.SetKeyName(48, "Chart5.ico");
            this.m_imgAll.Images.SetKeyName(49, "2.ico");
            this.m_imgAll.Images.SetKeyName(50, "11.ico");
            this.m_imgAll.Images.SetKeyName(51, "13.ico");
            this.m_imgAll.Images.SetKeyName(52, "14.ico");
            this.m_imgAll.Images.SetKeyName(53, "16.ico");
            this.m_imgAll.Images.SetKeyName(54, "18.GIF");
            this.m_imgAll.Images.SetKeyName(55, "18.ico");
            this.m_imgAll.Images.SetKeyName(56, "020.GIF");
            this.m_imgAll.Images.SetKeyName(57, "21.ico");
            this.m_imgAll.Images.SetKeyName(58, "22.ico");
            this.m_imgAll.Images.SetKeyName(59, "24.ico");
            this.m_imgAll.Images.SetKeyName(60, "26.ico");
            this.m_imgAll.Images.SetKeyName(61, "27.GIF");
            this.m_imgAll.Images.SetKeyName(62, "30.ico");
            this.m_imgAll.Images.SetKeyName(63, "32.GIF");
            this.m_imgAll.Images.SetKeyName(64, "33.jpg");
            this.m_imgAll.Images.SetKeyName(65, "35.ico");
            this.m_imgAll.Images.SetKeyName(66, "39.ico");
            this.m_imgAll.Images.SetKeyName(67, "045.GIF");
            this.m_imgAll.Images.SetKeyName(68, "050.GIF");
            this.m_imgAll.Images.SetKeyName(69, "54.jpg");
            this.m_imgAll.Images.SetKeyName(70, "74.jpg");
            this.m_imgAll.Images.SetKeyName(71, "083.GIF");
            this.m_imgAll.Images.SetKeyName(72, "084.GIF");
            this.m_imgAll.Images.SetKeyName(73, "089.GIF");
            this.m_imgAll.Images.SetKeyName(74, "092.GIF");
            this.m_imgAll.Images.SetKeyName(75, "095.GIF");
            this.m_imgAll.Images.SetKeyName(76, "95.jpg");
            this.m_imgAll.Images.SetKeyName(77, "96.jpg");
            this.m_imgAll.Images.SetKeyName(78, "098.GIF");
            this.m_imgAll.Images.SetKeyName(79, "99.jpg");
            this.m_imgAll.Images.SetKeyName(80, "107.jpg");
            this.m_imgAll.Images.SetKeyName(81, "113.GIF");
            this.m_imgAll.Images.SetKeyName(82, "116.GIF");
            this.m_imgAll.Images.SetKeyName(83, "119.GIF");
            this.m_imgAll.Images.SetKeyName(84, "125.GIF");
            this.m_imgAll.Images.SetKeyName(85, "131.GIF");
            this.m_imgAll.Images.SetKeyName(86, "134.GIF");
            this.m_imgAll.Images.SetKeyName(87, "137.GIF");
            this.m_imgAll.Images.SetKeyName(88, "143.GIF");
            this.m_imgAll.Images.SetKeyName(89, "146.GIF");
            this.m_imgAll.Images.SetKeyName(90, "154.GIF");
            this.m_imgAll.Images.SetKeyName(91, "158.GIF");
            this.m_imgAll.Images.SetKeyName(92, "178.GIF");
            this.m_imgAll.Images.SetKeyName(93, "184.GIF");
            this.m_imgAll.Images.SetKeyName(94, "189.GIF");
            this.m_imgAll.Images.SetKeyName(95, "201.GIF");
            this.m_imgAll.Images.SetKeyName(96, "232.GIF");
            this.m_imgAll.Images.SetKeyName(97, "235.GIF");
            this.m_imgAll.Images.SetKeyName(98, "242.GIF");
            this.m_imgAll.Images.SetKeyName(99, "257.GIF");
            this.m_imgAll.Images.SetKeyName(100, "270.GIF");
            this.m_imgAll.Images.SetKeyName(101, "276.GIF");
            this.m_imgAll.Images.SetKeyName(102, "282.GIF");
            this.m_imgAll.Images.SetKeyName(103, "290.GIF");
            this.m_imgAll.Images.SetKeyName(104, "b.ico");
            this.m_imgAll.Images.SetKeyName(105, "Bookshelf.ico");
            this.m_imgAll.Images.SetKeyName(106, "Chart5.ico");
            this.m_imgAll.Images.SetKeyName(107, "CHEMICAL.ICO");
            this.m_imgAll.Images.SetKeyName(108, "Chemistry.ico");
            this.m_imgAll.Images.SetKeyName(109, "clipboard01.ico");
            this.m_imgAll.Images.SetKeyName(110, "clipboard02.ico");
            this.m_imgAll.Images.SetKeyName(111, "Clipboard.ico");
            this.m_imgAll.Images.SetKeyName(112, "ClipMate.ico");
            this.m_imgAll.Images.SetKeyName(113, "d.ico");
            this.m_imgAll.Images.SetKeyName(114, "Email.ico");
            this.m_imgAll.Images.SetKeyName(115, "f.ico");
            this.m_imgAll.Images.SetKeyName(116, "GRAPH3.ICO");
            this.m_imgAll.Images.SetKeyName(117, "GRAPH4.ICO");
            this.m_imgAll.Images.SetKeyName(118, "GRAPH15.ICO");
            this.m_imgAll.Images.SetKeyName(119, "HaoSc23_984_20052511435371.jpg");
            this.m_imgAll.Images.SetKeyName(120, "Hint.ico");
            this.m_imgAll.Images.SetKeyName(121, "Log File LOG.ico");
            this.m_imgAll.Images.SetKeyName(122, "MISC2030.ICO");
            this.m_imgAll.Images.SetKeyName(123, "MISC2031.ICO");
            this.m_imgAll.Images.SetKeyName(124, "MISC2032.ICO");
            this.m_imgAll.Images.SetKeyName(125, "Note.ico");
            this.m_imgAll.Images.SetKeyName(126, "OE2.png");
            this.m_imgAll.Images.SetKeyName(127, "OE.png");
            this.m_imgAll.Images.SetKeyName(128, "Osx01.jpg");
            this.m_imgAll.Images.SetKeyName(129, "Osx41.jpg");
            this.m_imgAll.Images.SetKeyName(130, "Osx42.jpg");
            this.m_imgAll.Images.SetKeyName(131, "Recycle.ico");
            this.m_imgAll.Images.SetKeyName(132, "Text Document TXT.ico");
            this.m_imgAll.Images.SetKeyName(133, "Utl Stickies.ico");
            this.m_imgAll.Images.SetKeyName(134, "WMP_02.png");
            this.m_imgAll.Images.SetKeyName(135, "WRITE3.ICO");
            this.m_imgAll.Images.SetKeyName(136, "针筒2.ico");
            this.m_imgAll.Images.SetKeyName(137, "10.ico");
            this.m_imgAll.Images.SetKeyName(138, "s6.ico");
            this.m_imgAll.Images.SetKeyName(139, "s16.ico");
            this.m_imgAll.Images.SetKeyName(140, "s18.ico");
            this.m_imgAll.Images.SetKeyName(141, "s20.ico");
            this.m_imgAll.Images.SetKeyName(142, "s25.ico");
            this.m_imgAll.Images.SetKeyName(143, "s28.ico");
            this.m_imgAll.Images.SetKeyName(144, "s30.ico");
            this.m_imgAll.Images.SetKeyName(145, "听筒.ico");
            this.m_imgAll.Images.SetKeyName(146, "胸透视.ico");
            this.m_imgAll.Images.SetKeyName(147, "血瓶.ico");
            this.m_imgAll.Images.SetKeyName(148, "药瓶1.ico");
            this.m_imgAll.Images.SetKeyName(149, "针瓶.ico");
            this.m_imgAll.Images.SetKeyName(150, "镇痛32.png");
            this.m_imgAll.Images.SetKeyName(151, "麻醉用药定义.png");
            this.m_imgAll.Images.SetKeyName(152, "手术空闲32.png");
            this.m_imgAll.Images.SetKeyName(153, "手术中32.png");
            this.m_imgAll.Images.SetKeyName(154, "spliter.ico");
            this.m_imgAll.Images.SetKeyName(155, "baby.png");
            this.m_imgAll.Images.SetKeyName(156, "women.jpg");
            this.m_imgAll.Images.SetKeyName(157, "imagesCA6DWYFD.jpg");
            this.m_imgAll.Images.SetKeyName(158, "imagesCA72LD0O.jpg");
            this.m_imgAll.Images.SetKeyName(159, "f96d7009ce804d8ab77957a7bfcd96be.jpg");
            this.m_imgAll.Images.SetKeyName(160, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(161, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(162, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(163, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(164, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(165, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(166, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(167, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(168, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(169, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(170, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(171, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(172, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(173, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(174, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(175, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(176, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(177, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(178, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(179, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(180, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(181, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(182, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(183, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(184, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(185, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(186, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(187, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(188, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(189, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(190, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(191, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(192, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(193, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(194, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(195, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(196, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(197, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(198, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(199, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(200, "Empty.jpg");
            this.m_imgAll.Images.SetKeyName(201, "Area_Setup.png");
            this.m_imgAll.Images.SetKeyName(202, "Check_Plan.png");
            this.m_imgAll.Images.SetKeyName(203, "Check_Plan_Report.png");
            this.m_imgAll.Images.SetKeyName(204, "Check_Plan_Select.png");
            this.m_imgAll.Images.SetKeyName(205, "Check_Type_Vindicate.png");
            this.m_imgAll.Images.SetKeyName(206, "Child_Death_Proved.png");
            this.m_imgAll.Images.SetKeyName(207, "Child_EPI_Related.png");
            this.m_imgAll.Images.SetKeyName(208, "Child_Grow_Pic.png");
            this.m_imgAll.Images.SetKeyName(209, "Child_Manage_Handbook.png");
            this.m_imgAll.Images.SetKeyName(210, "Chronic_Disease_Vindicate.png");
            this.m_imgAll.Images.SetKeyName(211, "Chronic_Manage.png");
            this.m_imgAll.Images.SetKeyName(212, "Chronic_Treatment.png");
            this.m_imgAll.Images.SetKeyName(213, "Chronic_Visits_Staff.png");
            this.m_imgAll.Images.SetKeyName(214, "Community.png");
            this.m_imgAll.Images.SetKeyName(215, "Death_Proved.png");
            this.m_imgAll.Images.SetKeyName(216, "Diabetes.png");
            this.m_imgAll.Images.SetKeyName(217, "Dictionary_Vindicate.png");
            this.m_imgAll.Images.SetKeyName(218, "EPI.png");
            this.m_imgAll.Images.SetKeyName(219, "EPI_Select.png");
            this.m_imgAll.Images.SetKeyName(220, "Family.png");
            this.m_imgAll.Images.SetKeyName(221, "Family_Inquiry.png");
            this.m_imgAll.Images.SetKeyName(222, "Handicapped_Manage.png");
            this.m_imgAll.Images.SetKeyName(223, "Health_Education.png");
            this.m_imgAll.Images.SetKeyName(224, "Hypertension.png");
            this.m_imgAll.Images.SetKeyName(225, "Infection.png");
            this.m_imgAll.Images.SetKeyName(226, "Infection_Disease_Vindicate.png");
            this.m_imgAll.Images.SetKeyName(227, "Infection_Related_Statistics.png");
            this.m_imgAll.Images.SetKeyName(228, "Infection_Windows_Config.png");
            this.m_imgAll.Images.SetKeyName(229, "Inhabitant.png");
            this.m_imgAll.Images.SetKeyName(230, "Inhabitant_Inquiry.png");
            this.m_imgAll.Images.SetKeyName(231, "Inhabitant_Statistics_Report.png");
            this.m_imgAll.Images.SetKeyName(232, "Maternal_Manage(GB).png");
            this.m_imgAll.Images.SetKeyName(233, "Maternal_Manage(SB).png");
            this.m_imgAll.Images.SetKeyName(234, "New_Born_Child.png");
            this.m_imgAll.Images.SetKeyName(235, "Obstetrics_Manage_Handbook.png");
            this.m_imgAll.Images.SetKeyName(236, "Old_Man.png");
            this.m_imgAll.Images.SetKeyName(237, "Pic_Setup.png");
            this.m_imgAll.Images.SetKeyName(238, "Psychosis.png");
            this.m_imgAll.Images.SetKeyName(239, "Statistics.png");
            this.m_imgAll.Images.SetKeyName(240, "Vaccine_Definition.png");
            this.m_imgAll.Images.SetKeyName(241, "Vaccine_Plan.png");
            this.m_imgAll.Images.SetKeyName(242, "s_Check.png");
            this.m_imgAll.Images.SetKeyName(243, "s_Child.png");
            this.m_imgAll.Images.SetKeyName(244, "s_Chronic.png");
            this.m_imgAll.Images.SetKeyName(245, "s_Community.png");
            this.m_imgAll.Images.SetKeyName(246, "s_Diabetes.png");
            this.m_imgAll.Images.SetKeyName(247, "s_Education.png");
            this.m_imgAll.Images.SetKeyName(248, "s_Handicapped.png");
            this.m_imgAll.Images.SetKeyName(249, "s_Hypertension.png");
            this.m_imgAll.Images.SetKeyName(250, "s_Infection.png");
            this.m_imgAll.Images.SetKeyName(251, "s_Old.png");
            this.m_imgAll.Images.SetKeyName(252, "s_Plan.png");
            this.m_imgAll.Images.SetKeyName(253, "s_Psychosis.png");
            this.m_imgAll.Images.SetKeyName(254, "s_System.png");
            this.m_imgAll.Images.SetKeyName(255, "s_Women.png");
            this.m_imgAll.Images.SetKeyName(256, "Check_Result.png");
            this.m_imgAll.Images.SetKeyName(257, "Child_Death-Manage.png");
            this.m_imgAll.Images.SetKeyName(258, "Child_Health_Check.png");
            this.m_imgAll.Images.SetKeyName(259, "Daily.png");
            this.m_imgAll.Images.SetKeyName(260, "Health_Check_Table.png");
            this.m_imgAll.Images.SetKeyName(261, "Women_Manage.png");
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnSave.Location = new System.Drawing.Point(261, 671);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(101, 33);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.btnSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.btnSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // btnSelectPic
            // 
            this.btnSelectPic.ContextMenuStrip = this.m_mnuImage;
            this.btnSelectPic.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSelectPic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectPic.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnSelectPic.Location = new System.Drawing.Point(131, 671);
            this.btnSelectPic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSelectPic.Name = "btnSelectPic";
            this.btnSelectPic.Size = new System.Drawing.Size(101, 33);
            this.btnSelectPic.TabIndex = 2;
            this.btnSelectPic.Text = "单击选择图片";
            this.btnSelectPic.UseVisualStyleBackColor = true;
            this.btnSelectPic.Click += new System.EventHandler(this.btnSelectPic_Click);
            this.btnSelectPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.btnSelectPic.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.btnSelectPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtQuery);
            this.groupBox1.Controls.Add(this.dgvCommunityModuleName);
            this.groupBox1.Location = new System.Drawing.Point(40, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(373, 632);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "社区模块窗体名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "查询";
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(91, 28);
            this.txtQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(188, 23);
            this.txtQuery.TabIndex = 1;
            this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
            // 
            // dgvCommunityModuleName
            // 
            this.dgvCommunityModuleName.AllowUserToAddRows = false;
            this.dgvCommunityModuleName.AllowUserToResizeColumns = false;
            this.dgvCommunityModuleName.AllowUserToResizeRows = false;
            this.dgvCommunityModuleName.BackgroundColor = System.Drawing.Color.White;
            this.dgvCommunityModuleName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCommunityModuleName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommunityModuleName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dgvCommunityModuleName.EnableHeadersVisualStyles = false;
            this.dgvCommunityModuleName.Location = new System.Drawing.Point(7, 69);
            this.dgvCommunityModuleName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvCommunityModuleName.Name = "dgvCommunityModuleName";
            this.dgvCommunityModuleName.ReadOnly = true;
            this.dgvCommunityModuleName.RowHeadersVisible = false;
            this.dgvCommunityModuleName.RowTemplate.Height = 40;
            this.dgvCommunityModuleName.Size = new System.Drawing.Size(359, 554);
            this.dgvCommunityModuleName.TabIndex = 0;
            this.dgvCommunityModuleName.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCommunityModuleName_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "moduleid_chr";
            this.Column1.HeaderText = "模块编号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            this.Column1.Width = 5;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "name_vchr";
            this.Column2.HeaderText = "窗体名称";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 220;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "imageindex_int";
            this.Column3.HeaderText = "图片";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 70;
            // 
            // m_picSelectImage
            // 
            this.m_picSelectImage.Location = new System.Drawing.Point(40, 649);
            this.m_picSelectImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_picSelectImage.Name = "m_picSelectImage";
            this.m_picSelectImage.Size = new System.Drawing.Size(76, 71);
            this.m_picSelectImage.TabIndex = 4;
            this.m_picSelectImage.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "moduleid_chr";
            this.dataGridViewTextBoxColumn1.HeaderText = "模块编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 5;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "name_vchr";
            this.dataGridViewTextBoxColumn2.HeaderText = "窗体名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 220;
            // 
            // frmCommunityIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(456, 720);
            this.ControlBox = false;
            this.Controls.Add(this.m_picSelectImage);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSelectPic);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "frmCommunityIcon";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "社区模块图标设置";
            this.Load += new System.EventHandler(this.frmCommunityIcon_Load);
            this.m_mnuImage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommunityModuleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picSelectImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.DataGridView dgvCommunityModuleName;
        private System.Windows.Forms.Button btnSelectPic;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ContextMenuStrip m_mnuImage;
        private System.Windows.Forms.ToolStripMenuItem tStripMenu30;
        private System.Windows.Forms.ToolStripMenuItem tStripMenu60;
        private System.Windows.Forms.ToolStripMenuItem tStripMenu90;
        private System.Windows.Forms.ToolStripMenuItem tStripMenu120;
        internal System.Windows.Forms.ImageList m_imgAll;
        private System.Windows.Forms.ToolStripMenuItem tStripMenu150;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewImageColumn Column3;
        private System.Windows.Forms.TextBox txtQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox m_picSelectImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    }
}
