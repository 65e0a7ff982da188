namespace jalmeDor.CommunitySystem
{
    partial class ctlNavigation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlNavigation));
            this.m_lsvItem = new System.Windows.Forms.ListView();
            this.m_imgLargeImages = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lsvItem
            // 
            this.m_lsvItem.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.m_lsvItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_lsvItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(239)))), ((int)(((byte)(208)))));
            this.m_lsvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lsvItem.LargeImageList = this.m_imgLargeImages;
            this.m_lsvItem.Location = new System.Drawing.Point(226, 150);
            this.m_lsvItem.MultiSelect = false;
            this.m_lsvItem.Name = "m_lsvItem";
            this.m_lsvItem.Size = new System.Drawing.Size(454, 249);
            this.m_lsvItem.TabIndex = 0;
            this.m_lsvItem.UseCompatibleStateImageBehavior = false;
            this.m_lsvItem.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.m_lsvItem_ItemMouseHover);
            this.m_lsvItem.DoubleClick += new System.EventHandler(this.m_lsvItem_DoubleClick);
            // 
            // m_imgLargeImages
            // 
            this.m_imgLargeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgLargeImages.ImageStream")));
            this.m_imgLargeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgLargeImages.Images.SetKeyName(0, "");
            this.m_imgLargeImages.Images.SetKeyName(1, "");
            this.m_imgLargeImages.Images.SetKeyName(2, "");
            this.m_imgLargeImages.Images.SetKeyName(3, "");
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
            this.m_imgLargeImages.Images.SetKeyName(18, "");
            this.m_imgLargeImages.Images.SetKeyName(19, "");
            this.m_imgLargeImages.Images.SetKeyName(20, "");
            this.m_imgLargeImages.Images.SetKeyName(21, "");
            this.m_imgLargeImages.Images.SetKeyName(22, "");
            this.m_imgLargeImages.Images.SetKeyName(23, "");
            this.m_imgLargeImages.Images.SetKeyName(24, "");
            this.m_imgLargeImages.Images.SetKeyName(25, "");
            this.m_imgLargeImages.Images.SetKeyName(26, "");
            this.m_imgLargeImages.Images.SetKeyName(27, "");
            this.m_imgLargeImages.Images.SetKeyName(28, "");
            this.m_imgLargeImages.Images.SetKeyName(29, "");
            this.m_imgLargeImages.Images.SetKeyName(30, "");
            this.m_imgLargeImages.Images.SetKeyName(31, "");
            this.m_imgLargeImages.Images.SetKeyName(32, "");
            this.m_imgLargeImages.Images.SetKeyName(33, "01.GIF");
            this.m_imgLargeImages.Images.SetKeyName(34, "00.GIF");
            this.m_imgLargeImages.Images.SetKeyName(35, "msnmessenger.png");
            this.m_imgLargeImages.Images.SetKeyName(36, "13.GIF");
            this.m_imgLargeImages.Images.SetKeyName(37, "17.GIF");
            this.m_imgLargeImages.Images.SetKeyName(38, "21.GIF");
            this.m_imgLargeImages.Images.SetKeyName(39, "28.GIF");
            this.m_imgLargeImages.Images.SetKeyName(40, "ie4.0buf.ico");
            this.m_imgLargeImages.Images.SetKeyName(41, "IE4POWER.ICO");
            this.m_imgLargeImages.Images.SetKeyName(42, "Messenger_01.png");
            this.m_imgLargeImages.Images.SetKeyName(43, "Messenger_02.png");
            this.m_imgLargeImages.Images.SetKeyName(44, "Messenger_03.png");
            this.m_imgLargeImages.Images.SetKeyName(45, "Messenger_04.png");
            this.m_imgLargeImages.Images.SetKeyName(46, "Messenger_08.png");
            this.m_imgLargeImages.Images.SetKeyName(47, "Messenger_09.png");
            this.m_imgLargeImages.Images.SetKeyName(48, "Chart5.ico");
            this.m_imgLargeImages.Images.SetKeyName(49, "2.ico");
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
            this.m_imgLargeImages.Images.SetKeyName(101, "276.GIF");
            this.m_imgLargeImages.Images.SetKeyName(102, "282.GIF");
            this.m_imgLargeImages.Images.SetKeyName(103, "290.GIF");
            this.m_imgLargeImages.Images.SetKeyName(104, "b.ico");
            this.m_imgLargeImages.Images.SetKeyName(105, "Bookshelf.ico");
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
            this.m_imgLargeImages.Images.SetKeyName(118, "GRAPH15.ICO");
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
            this.m_imgLargeImages.Images.SetKeyName(131, "Recycle.ico");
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
            this.m_imgLargeImages.Images.SetKeyName(145, "听筒.ico");
            this.m_imgLargeImages.Images.SetKeyName(146, "胸透视.ico");
            this.m_imgLargeImages.Images.SetKeyName(147, "血瓶.ico");
            this.m_imgLargeImages.Images.SetKeyName(148, "药瓶1.ico");
            this.m_imgLargeImages.Images.SetKeyName(149, "针瓶.ico");
            this.m_imgLargeImages.Images.SetKeyName(150, "镇痛32.png");
            this.m_imgLargeImages.Images.SetKeyName(151, "麻醉用药定义.png");
            this.m_imgLargeImages.Images.SetKeyName(152, "手术空闲32.png");
            this.m_imgLargeImages.Images.SetKeyName(153, "手术中32.png");
            this.m_imgLargeImages.Images.SetKeyName(154, "spliter.ico");
            this.m_imgLargeImages.Images.SetKeyName(155, "baby.png");
            this.m_imgLargeImages.Images.SetKeyName(156, "women.jpg");
            this.m_imgLargeImages.Images.SetKeyName(157, "imagesCA6DWYFD.jpg");
            this.m_imgLargeImages.Images.SetKeyName(158, "imagesCA72LD0O.jpg");
            this.m_imgLargeImages.Images.SetKeyName(159, "f96d7009ce804d8ab77957a7bfcd96be.jpg");
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(223, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(457, 3);
            this.label1.TabIndex = 2;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblTitle.Font = new System.Drawing.Font("华文彩云", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblTitle.ForeColor = System.Drawing.Color.LightSeaGreen;
            this.m_lblTitle.Location = new System.Drawing.Point(0, 75);
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size(903, 51);
            this.m_lblTitle.TabIndex = 3;
            this.m_lblTitle.Text = "健康档案";
            this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(903, 126);
            this.panel1.TabIndex = 4;
            // 
            // ctlNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(239)))), ((int)(((byte)(208)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_lsvItem);
            this.Name = "ctlNavigation";
            this.Size = new System.Drawing.Size(903, 402);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView m_lsvItem;
        private System.Windows.Forms.ImageList m_imgLargeImages;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_lblTitle;
        private System.Windows.Forms.Panel panel1;
    }
}
