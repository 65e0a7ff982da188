/*
 * Runs the main window of the record-settings tool, which is a menu strip above a docked
 * WorkSpace. Each settings menu item asks clsSettintFactroy for a control and passes it to
 * m_WorkSpace.Activate, so the work area shows the page picked from the menu. The exit item closes
 * the form. The small image list loaded from resources is the only state handed to a page, and
 * only the module page gets it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Security.Cryptography;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    public class frmMain : System.Windows.Forms.Form
    {
        private MenuStrip m_mnuMain;

        private ToolStripMenuItem m_mniFiles;

        private ToolStripMenuItem m_mniExit;

        private ToolStripMenuItem m_mniModules;

        private ToolStripMenuItem m_mniMeduleSettting;

        private ToolStripMenuItem m_mniForms;

        private ToolStripMenuItem m_mniFormSetting;

        /// <summary>
        /// 工作区
        /// </summary>
        private WorkSpace m_WorkSpace;

        /// <summary>
        /// Filled from the embedded resource stream in InitializeComponent, so it is empty until
        /// the constructor has run.
        /// </summary>
        public ImageList m_imgSmallImages;

        private ToolStripMenuItem m_mniCurMessage;

        private ToolStripMenuItem m_mniDiseaseDeptSetting;

        private ToolStripMenuItem m_mniPrintSetting;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null until InitializeComponent creates it, so this check lets a
            // form whose setup never ran still reach base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.m_mnuMain = new System.Windows.Forms.MenuStrip();
            this.m_mniFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniModules = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniMeduleSettting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniForms = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniFormSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniPrintSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniCurMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mniDiseaseDeptSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_imgSmallImages = new System.Windows.Forms.ImageList(this.components);
            this.m_WorkSpace = new jalmeDor.Emr.ModuleConfig.Gui.WorkSpace();
            this.m_mnuMain.SuspendLayout();
            this.SuspendLayout();
            //
            // m_mnuMain
            //
            this.m_mnuMain.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniFiles,
            this.m_mniModules,
            this.m_mniForms,
            this.m_mniCurMessage});
            this.m_mnuMain.Location = new System.Drawing.Point(0, 0);
            this.m_mnuMain.Name = "m_mnuMain";
            this.m_mnuMain.Size = new System.Drawing.Size(794, 24);
            this.m_mnuMain.TabIndex = 1;
            this.m_mnuMain.Text = "电子病历设置";
            //
            // m_mniFiles
            //
            this.m_mniFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniExit});
            this.m_mniFiles.Name = "m_mniFiles";
            this.m_mniFiles.Size = new System.Drawing.Size(68, 20);
            this.m_mniFiles.Text = "文件(&F)";
            //
            // m_mniExit
            //
            this.m_mniExit.Name = "m_mniExit";
            this.m_mniExit.Size = new System.Drawing.Size(123, 22);
            this.m_mniExit.Text = "退出(&X)";
            this.m_mniExit.Click += new System.EventHandler(this.m_mniExit_Click);
            //
            // m_mniModules
            //
            this.m_mniModules.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniMeduleSettting});
            this.m_mniModules.Name = "m_mniModules";
            this.m_mniModules.Size = new System.Drawing.Size(103, 20);
            this.m_mniModules.Text = "病历模块设置";
            //
            // m_mniMeduleSettting
            //
            this.m_mniMeduleSettting.Name = "m_mniMeduleSettting";
            this.m_mniMeduleSettting.Size = new System.Drawing.Size(130, 22);
            this.m_mniMeduleSettting.Text = "模块维护";
            this.m_mniMeduleSettting.Click += new System.EventHandler(this.m_mniMeduleSettting_Click);
            //
            // m_mniForms
            //
            this.m_mniForms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniFormSetting,
            this.m_mniPrintSetting});
            this.m_mniForms.Name = "m_mniForms";
            this.m_mniForms.Size = new System.Drawing.Size(103, 20);
            this.m_mniForms.Text = "病历表单设置";
            //
            // m_mniFormSetting
            //
            this.m_mniFormSetting.Name = "m_mniFormSetting";
            this.m_mniFormSetting.Size = new System.Drawing.Size(158, 22);
            this.m_mniFormSetting.Text = "表单维护";
            this.m_mniFormSetting.Click += new System.EventHandler(this.m_mniFormSetting_Click);
            //
            // m_mniPrintSetting
            //
            this.m_mniPrintSetting.Name = "m_mniPrintSetting";
            this.m_mniPrintSetting.Size = new System.Drawing.Size(158, 22);
            this.m_mniPrintSetting.Text = "表单打印维护";
            this.m_mniPrintSetting.Click += new System.EventHandler(this.m_mniPrintSetting_Click);
            //
            // m_mniCurMessage
            //
            this.m_mniCurMessage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniDiseaseDeptSetting});
            this.m_mniCurMessage.Name = "m_mniCurMessage";
            this.m_mniCurMessage.Size = new System.Drawing.Size(103, 20);
            this.m_mniCurMessage.Text = "今日提醒设置";
            //
            // m_mniDiseaseDeptSetting
            //
            this.m_mniDiseaseDeptSetting.Name = "m_mniDiseaseDeptSetting";
            this.m_mniDiseaseDeptSetting.Size = new System.Drawing.Size(186, 22);
            this.m_mniDiseaseDeptSetting.Text = "病程记录特殊科室";
            this.m_mniDiseaseDeptSetting.Click += new System.EventHandler(this.m_mniDiseaseDeptSetting_Click);
            //
            // m_imgSmallImages
            //
            this.m_imgSmallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgSmallImages.ImageStream")));
            this.m_imgSmallImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgSmallImages.Images.SetKeyName(0, "");
            this.m_imgSmallImages.Images.SetKeyName(1, "");
            this.m_imgSmallImages.Images.SetKeyName(2, "");
            this.m_imgSmallImages.Images.SetKeyName(3, "");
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
            this.m_imgSmallImages.Images.SetKeyName(18, "");
            this.m_imgSmallImages.Images.SetKeyName(19, "");
            this.m_imgSmallImages.Images.SetKeyName(20, "");
            this.m_imgSmallImages.Images.SetKeyName(21, "");
            this.m_imgSmallImages.Images.SetKeyName(22, "");
            this.m_imgSmallImages.Images.SetKeyName(23, "");
            this.m_imgSmallImages.Images.SetKeyName(24, "");
            this.m_imgSmallImages.Images.SetKeyName(25, "");
            this.m_imgSmallImages.Images.SetKeyName(26, "");
            this.m_imgSmallImages.Images.SetKeyName(27, "");
            this.m_imgSmallImages.Images.SetKeyName(28, "");
            this.m_imgSmallImages.Images.SetKeyName(29, "");
            this.m_imgSmallImages.Images.SetKeyName(30, "");
            this.m_imgSmallImages.Images.SetKeyName(31, "");
            this.m_imgSmallImages.Images.SetKeyName(32, "");
            this.m_imgSmallImages.Images.SetKeyName(33, "01.GIF");
            this.m_imgSmallImages.Images.SetKeyName(34, "00.GIF");
            this.m_imgSmallImages.Images.SetKeyName(35, "msnmessenger.png");
            this.m_imgSmallImages.Images.SetKeyName(36, "13.GIF");
            this.m_imgSmallImages.Images.SetKeyName(37, "17.GIF");
            this.m_imgSmallImages.Images.SetKeyName(38, "21.GIF");
            this.m_imgSmallImages.Images.SetKeyName(39, "28.GIF");
            this.m_imgSmallImages.Images.SetKeyName(40, "ie4.0buf.ico");
            this.m_imgSmallImages.Images.SetKeyName(41, "IE4POWER.ICO");
            this.m_imgSmallImages.Images.SetKeyName(42, "Messenger_01.png");
            this.m_imgSmallImages.Images.SetKeyName(43, "Messenger_02.png");
            this.m_imgSmallImages.Images.SetKeyName(44, "Messenger_03.png");
            this.m_imgSmallImages.Images.SetKeyName(45, "Messenger_04.png");
            this.m_imgSmallImages.Images.SetKeyName(46, "Messenger_08.png");
            this.m_imgSmallImages.Images.SetKeyName(47, "Messenger_09.png");
            this.m_imgSmallImages.Images.SetKeyName(48, "Chart5.ico");
            this.m_imgSmallImages.Images.SetKeyName(49, "2.ico");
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
            this.m_imgSmallImages.Images.SetKeyName(101, "276.GIF");
            this.m_imgSmallImages.Images.SetKeyName(102, "282.GIF");
            this.m_imgSmallImages.Images.SetKeyName(103, "290.GIF");
            this.m_imgSmallImages.Images.SetKeyName(104, "b.ico");
            this.m_imgSmallImages.Images.SetKeyName(105, "Bookshelf.ico");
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
            this.m_imgSmallImages.Images.SetKeyName(118, "GRAPH15.ICO");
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
            this.m_imgSmallImages.Images.SetKeyName(131, "Recycle.ico");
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
            this.m_imgSmallImages.Images.SetKeyName(145, "听筒.ico");
            this.m_imgSmallImages.Images.SetKeyName(146, "胸透视.ico");
            this.m_imgSmallImages.Images.SetKeyName(147, "血瓶.ico");
            this.m_imgSmallImages.Images.SetKeyName(148, "药瓶1.ico");
            this.m_imgSmallImages.Images.SetKeyName(149, "针瓶.ico");
            this.m_imgSmallImages.Images.SetKeyName(150, "镇痛32.png");
            this.m_imgSmallImages.Images.SetKeyName(151, "麻醉用药定义.png");
            this.m_imgSmallImages.Images.SetKeyName(152, "手术空闲32.png");
            this.m_imgSmallImages.Images.SetKeyName(153, "手术中32.png");
            this.m_imgSmallImages.Images.SetKeyName(154, "spliter.ico");
            //
            // m_WorkSpace
            //
            this.m_WorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WorkSpace.Location = new System.Drawing.Point(0, 24);
            this.m_WorkSpace.Name = "m_WorkSpace";
            this.m_WorkSpace.Size = new System.Drawing.Size(794, 551);
            this.m_WorkSpace.TabIndex = 2;
            //
            // frmMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.m_WorkSpace);
            this.Controls.Add(this.m_mnuMain);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电子病历设置(任何改动只有重新启动程序才生效)";
            this.m_mnuMain.ResumeLayout(false);
            this.m_mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds every control and wires the Click handlers; until this runs every menu field and
        /// m_WorkSpace are null.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        #region 初始化菜单
        #region 退出系统
        private void m_mniExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #endregion
        #region 病历模块维护
        /// <summary>
        /// 病历模块设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mniMeduleSettting_Click(object sender, System.EventArgs e)
        {
            // Only this page receives the image list; the other factory calls take no arguments.
            m_WorkSpace.Activate(clsSettintFactroy.m_ctlGetModuleSetting(m_imgSmallImages));
        }
        #endregion
        #region 病历表单基础维护
        /// <summary>
        /// 病历表单设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mniFormSetting_Click(object sender, System.EventArgs e)
        {
            m_WorkSpace.Activate(clsSettintFactroy.m_ctlGetModuleFormSetting());
        }

        private void m_mniDiseaseDeptSetting_Click(object sender, System.EventArgs e)
        {
            // Wired to the item under the reminder menu, although it sits in the form-settings
            // region.
            m_WorkSpace.Activate(clsSettintFactroy.m_ctlGetDiseaseDeptSetting());
        }
        #endregion

        private void m_mniPrintSetting_Click(object sender, EventArgs e)
        {
            // Reached from the form-settings menu, next to form maintenance.
            m_WorkSpace.Activate(clsSettintFactroy.m_ctlGetPrintSetting());
        }
        #endregion
    }
}
