namespace jalmeDor.Opd.Base.Gui
{
    partial class frmHelp2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        System.Windows.Forms.WebBrowser wb;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelp2));
            this.label12 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblctrlm = new System.Windows.Forms.Label();
            this.lblctrlg = new System.Windows.Forms.Label();
            this.lblctrln = new System.Windows.Forms.Label();
            this.lblctrlk = new System.Windows.Forms.Label();
            this.lblctrlb = new System.Windows.Forms.Label();
            this.lblctrlp = new System.Windows.Forms.Label();
            this.lblctrls = new System.Windows.Forms.Label();
            this.lblF12 = new System.Windows.Forms.Label();
            this.lblF11 = new System.Windows.Forms.Label();
            this.lblF10 = new System.Windows.Forms.Label();
            this.lblF8 = new System.Windows.Forms.Label();
            this.lblF7 = new System.Windows.Forms.Label();
            this.lblF6 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblaltc = new System.Windows.Forms.Label();
            this.lblF9 = new System.Windows.Forms.Label();
            this.lblReprintbill = new System.Windows.Forms.Label();
            this.lblPreRecipe = new System.Windows.Forms.Label();
            this.lblNextRecipe = new System.Windows.Forms.Label();
            this.lblSScard = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnClose = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(8, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(442, 2);
            this.label12.TabIndex = 143;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(354, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 14);
            this.label24.TabIndex = 140;
            this.label24.Text = "系统热键";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label26.Location = new System.Drawing.Point(256, 15);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(63, 14);
            this.label26.TabIndex = 139;
            this.label26.Text = "功能描述";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(153, 15);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(63, 14);
            this.label27.TabIndex = 138;
            this.label27.Text = "系统热键";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label28.Location = new System.Drawing.Point(47, 15);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(63, 14);
            this.label28.TabIndex = 137;
            this.label28.Text = "功能描述";
            this.label28.Click += new System.EventHandler(this.label28_Click);
            // 
            // lblctrlm
            // 
            this.lblctrlm.AccessibleName = "T";
            this.lblctrlm.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblctrlm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblctrlm.ForeColor = System.Drawing.Color.Black;
            this.lblctrlm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblctrlm.Location = new System.Drawing.Point(3, 217);
            this.lblctrlm.Name = "lblctrlm";
            this.lblctrlm.Size = new System.Drawing.Size(196, 31);
            this.lblctrlm.TabIndex = 165;
            this.lblctrlm.Text = "增加中药服数  Ctrl+M";
            this.lblctrlm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblctrlm.Click += new System.EventHandler(this.lblctrlm_Click);
            this.lblctrlm.MouseEnter += new System.EventHandler(this.lblctrlm_MouseEnter);
            this.lblctrlm.MouseLeave += new System.EventHandler(this.lblctrlm_MouseLeave);
            // 
            // lblctrlg
            // 
            this.lblctrlg.AccessibleName = "T";
            this.lblctrlg.BackColor = System.Drawing.Color.Transparent;
            this.lblctrlg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblctrlg.ForeColor = System.Drawing.Color.Black;
            this.lblctrlg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblctrlg.Location = new System.Drawing.Point(3, 186);
            this.lblctrlg.Name = "lblctrlg";
            this.lblctrlg.Size = new System.Drawing.Size(196, 31);
            this.lblctrlg.TabIndex = 164;
            this.lblctrlg.Text = "查看工作量    Ctrl+G";
            this.lblctrlg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblctrlg.Click += new System.EventHandler(this.lblctrlg_Click);
            this.lblctrlg.MouseEnter += new System.EventHandler(this.lblctrlg_MouseEnter);
            this.lblctrlg.MouseLeave += new System.EventHandler(this.lblctrlg_MouseLeave);
            // 
            // lblctrln
            // 
            this.lblctrln.AccessibleName = "T";
            this.lblctrln.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblctrln.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblctrln.ForeColor = System.Drawing.Color.Black;
            this.lblctrln.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblctrln.Location = new System.Drawing.Point(3, 155);
            this.lblctrln.Name = "lblctrln";
            this.lblctrln.Size = new System.Drawing.Size(196, 31);
            this.lblctrln.TabIndex = 163;
            this.lblctrln.Text = "减少中药服数  Ctrl+N";
            this.lblctrln.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblctrln.Click += new System.EventHandler(this.lblctrln_Click);
            this.lblctrln.MouseEnter += new System.EventHandler(this.lblctrln_MouseEnter);
            this.lblctrln.MouseLeave += new System.EventHandler(this.lblctrln_MouseLeave);
            // 
            // lblctrlk
            // 
            this.lblctrlk.AccessibleName = "T";
            this.lblctrlk.BackColor = System.Drawing.Color.Transparent;
            this.lblctrlk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblctrlk.ForeColor = System.Drawing.Color.Black;
            this.lblctrlk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblctrlk.Location = new System.Drawing.Point(3, 124);
            this.lblctrlk.Name = "lblctrlk";
            this.lblctrlk.Size = new System.Drawing.Size(196, 31);
            this.lblctrlk.TabIndex = 158;
            this.lblctrlk.Text = "更改处方类型  Ctrl+K";
            this.lblctrlk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblctrlk.Click += new System.EventHandler(this.lblctrlk_Click);
            this.lblctrlk.MouseEnter += new System.EventHandler(this.lblctrlk_MouseEnter);
            this.lblctrlk.MouseLeave += new System.EventHandler(this.lblctrlk_MouseLeave);
            // 
            // lblctrlb
            // 
            this.lblctrlb.AccessibleName = "T";
            this.lblctrlb.BackColor = System.Drawing.Color.Transparent;
            this.lblctrlb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblctrlb.ForeColor = System.Drawing.Color.Black;
            this.lblctrlb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblctrlb.Location = new System.Drawing.Point(3, 0);
            this.lblctrlb.Name = "lblctrlb";
            this.lblctrlb.Size = new System.Drawing.Size(196, 31);
            this.lblctrlb.TabIndex = 157;
            this.lblctrlb.Text = "查看调价信息  Ctrl+B";
            this.lblctrlb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblctrlb.Click += new System.EventHandler(this.lblctrlb_Click);
            this.lblctrlb.MouseEnter += new System.EventHandler(this.lblctrlb_MouseEnter);
            this.lblctrlb.MouseLeave += new System.EventHandler(this.lblctrlb_MouseLeave);
            // 
            // lblctrlp
            // 
            this.lblctrlp.AccessibleName = "T";
            this.lblctrlp.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblctrlp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblctrlp.ForeColor = System.Drawing.Color.Black;
            this.lblctrlp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblctrlp.Location = new System.Drawing.Point(3, 93);
            this.lblctrlp.Name = "lblctrlp";
            this.lblctrlp.Size = new System.Drawing.Size(196, 31);
            this.lblctrlp.TabIndex = 156;
            this.lblctrlp.Text = "打印处方      Ctrl+P";
            this.lblctrlp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblctrlp.Click += new System.EventHandler(this.lblctrlp_Click);
            this.lblctrlp.MouseEnter += new System.EventHandler(this.lblctrlp_MouseEnter);
            this.lblctrlp.MouseLeave += new System.EventHandler(this.lblctrlp_MouseLeave);
            // 
            // lblctrls
            // 
            this.lblctrls.AccessibleName = "T";
            this.lblctrls.BackColor = System.Drawing.Color.Transparent;
            this.lblctrls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblctrls.ForeColor = System.Drawing.Color.Black;
            this.lblctrls.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblctrls.Location = new System.Drawing.Point(3, 62);
            this.lblctrls.Name = "lblctrls";
            this.lblctrls.Size = new System.Drawing.Size(196, 31);
            this.lblctrls.TabIndex = 155;
            this.lblctrls.Text = "保存数据      Ctrl+S";
            this.lblctrls.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblctrls.Click += new System.EventHandler(this.lblctrls_Click);
            this.lblctrls.MouseEnter += new System.EventHandler(this.lblctrls_MouseEnter);
            this.lblctrls.MouseLeave += new System.EventHandler(this.lblctrls_MouseLeave);
            // 
            // lblF12
            // 
            this.lblF12.AccessibleName = "T";
            this.lblF12.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblF12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF12.ForeColor = System.Drawing.Color.Black;
            this.lblF12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF12.Location = new System.Drawing.Point(3, 31);
            this.lblF12.Name = "lblF12";
            this.lblF12.Size = new System.Drawing.Size(196, 31);
            this.lblF12.TabIndex = 154;
            this.lblF12.Text = "刷卡            F12";
            this.lblF12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF12.Click += new System.EventHandler(this.lblF12_Click);
            this.lblF12.MouseEnter += new System.EventHandler(this.lblF12_MouseEnter);
            this.lblF12.MouseLeave += new System.EventHandler(this.lblF12_MouseLeave);
            // 
            // lblF11
            // 
            this.lblF11.AccessibleName = "T";
            this.lblF11.BackColor = System.Drawing.Color.Transparent;
            this.lblF11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF11.ForeColor = System.Drawing.Color.Black;
            this.lblF11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF11.Location = new System.Drawing.Point(3, 248);
            this.lblF11.Name = "lblF11";
            this.lblF11.Size = new System.Drawing.Size(197, 31);
            this.lblF11.TabIndex = 153;
            this.lblF11.Text = "更改正副方      F11";
            this.lblF11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF11.Click += new System.EventHandler(this.lblF11_Click);
            this.lblF11.MouseEnter += new System.EventHandler(this.lblF11_MouseEnter);
            this.lblF11.MouseLeave += new System.EventHandler(this.lblF11_MouseLeave);
            // 
            // lblF10
            // 
            this.lblF10.AccessibleName = "T";
            this.lblF10.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblF10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF10.ForeColor = System.Drawing.Color.Black;
            this.lblF10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF10.Location = new System.Drawing.Point(3, 217);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(197, 31);
            this.lblF10.TabIndex = 152;
            this.lblF10.Text = "设置公费限额    F10";
            this.lblF10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF10.Click += new System.EventHandler(this.lblF10_Click);
            this.lblF10.MouseEnter += new System.EventHandler(this.lblF10_MouseEnter);
            this.lblF10.MouseLeave += new System.EventHandler(this.lblF10_MouseLeave);
            // 
            // lblF8
            // 
            this.lblF8.AccessibleName = "T";
            this.lblF8.BackColor = System.Drawing.Color.Transparent;
            this.lblF8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF8.ForeColor = System.Drawing.Color.Black;
            this.lblF8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF8.Location = new System.Drawing.Point(3, 186);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new System.Drawing.Size(197, 31);
            this.lblF8.TabIndex = 150;
            this.lblF8.Text = "补登记          F8";
            this.lblF8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF8.Click += new System.EventHandler(this.lblF8_Click);
            this.lblF8.MouseEnter += new System.EventHandler(this.lblF8_MouseEnter);
            this.lblF8.MouseLeave += new System.EventHandler(this.lblF8_MouseLeave);
            // 
            // lblF7
            // 
            this.lblF7.AccessibleName = "T";
            this.lblF7.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblF7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF7.ForeColor = System.Drawing.Color.Black;
            this.lblF7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF7.Location = new System.Drawing.Point(3, 155);
            this.lblF7.Name = "lblF7";
            this.lblF7.Size = new System.Drawing.Size(197, 31);
            this.lblF7.TabIndex = 149;
            this.lblF7.Text = "调处方          F7";
            this.lblF7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF7.Click += new System.EventHandler(this.lblF7_Click);
            this.lblF7.MouseEnter += new System.EventHandler(this.lblF7_MouseEnter);
            this.lblF7.MouseLeave += new System.EventHandler(this.lblF7_MouseLeave);
            // 
            // lblF6
            // 
            this.lblF6.AccessibleName = "T";
            this.lblF6.BackColor = System.Drawing.Color.Transparent;
            this.lblF6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF6.ForeColor = System.Drawing.Color.Black;
            this.lblF6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF6.Location = new System.Drawing.Point(3, 124);
            this.lblF6.Name = "lblF6";
            this.lblF6.Size = new System.Drawing.Size(197, 31);
            this.lblF6.TabIndex = 148;
            this.lblF6.Text = "清空数据        F6";
            this.lblF6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF6.Click += new System.EventHandler(this.lblF6_Click);
            this.lblF6.MouseEnter += new System.EventHandler(this.lblF6_MouseEnter);
            this.lblF6.MouseLeave += new System.EventHandler(this.lblF6_MouseLeave);
            // 
            // lblF5
            // 
            this.lblF5.AccessibleName = "T";
            this.lblF5.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblF5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF5.ForeColor = System.Drawing.Color.Black;
            this.lblF5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF5.Location = new System.Drawing.Point(3, 93);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(197, 31);
            this.lblF5.TabIndex = 147;
            this.lblF5.Text = "输入项目        F5";
            this.lblF5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF5.Click += new System.EventHandler(this.lblF5_Click);
            this.lblF5.MouseEnter += new System.EventHandler(this.lblF5_MouseEnter);
            this.lblF5.MouseLeave += new System.EventHandler(this.lblF5_MouseLeave);
            // 
            // lblF4
            // 
            this.lblF4.AccessibleName = "T";
            this.lblF4.BackColor = System.Drawing.Color.Transparent;
            this.lblF4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF4.ForeColor = System.Drawing.Color.Black;
            this.lblF4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF4.Location = new System.Drawing.Point(3, 62);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(197, 31);
            this.lblF4.TabIndex = 146;
            this.lblF4.Text = "修改病人类型    F4";
            this.lblF4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF4.Click += new System.EventHandler(this.lblF4_Click);
            this.lblF4.MouseEnter += new System.EventHandler(this.lblF4_MouseEnter);
            this.lblF4.MouseLeave += new System.EventHandler(this.lblF4_MouseLeave);
            // 
            // lblF3
            // 
            this.lblF3.AccessibleName = "T";
            this.lblF3.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblF3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF3.ForeColor = System.Drawing.Color.Black;
            this.lblF3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF3.Location = new System.Drawing.Point(3, 31);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(197, 31);
            this.lblF3.TabIndex = 145;
            this.lblF3.Text = "读卡            F3";
            this.lblF3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF3.Click += new System.EventHandler(this.lblF3_Click);
            this.lblF3.MouseEnter += new System.EventHandler(this.lblF3_MouseEnter);
            this.lblF3.MouseLeave += new System.EventHandler(this.lblF3_MouseLeave);
            // 
            // lblF2
            // 
            this.lblF2.AccessibleName = "T";
            this.lblF2.BackColor = System.Drawing.Color.Transparent;
            this.lblF2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF2.ForeColor = System.Drawing.Color.Black;
            this.lblF2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF2.Location = new System.Drawing.Point(3, 0);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(197, 31);
            this.lblF2.TabIndex = 144;
            this.lblF2.Text = "结账、+         F2";
            this.lblF2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF2.Click += new System.EventHandler(this.lblF2_Click);
            this.lblF2.MouseEnter += new System.EventHandler(this.lblF2_MouseEnter);
            this.lblF2.MouseLeave += new System.EventHandler(this.lblF2_MouseLeave);
            // 
            // lblaltc
            // 
            this.lblaltc.AccessibleName = "T";
            this.lblaltc.BackColor = System.Drawing.Color.Transparent;
            this.lblaltc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblaltc.ForeColor = System.Drawing.Color.Black;
            this.lblaltc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblaltc.Location = new System.Drawing.Point(3, 248);
            this.lblaltc.Name = "lblaltc";
            this.lblaltc.Size = new System.Drawing.Size(196, 31);
            this.lblaltc.TabIndex = 166;
            this.lblaltc.Text = "删除行数据    Delete";
            this.lblaltc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblaltc.Click += new System.EventHandler(this.lblaltc_Click);
            this.lblaltc.MouseEnter += new System.EventHandler(this.lblaltc_MouseEnter);
            this.lblaltc.MouseLeave += new System.EventHandler(this.lblaltc_MouseLeave);
            // 
            // lblF9
            // 
            this.lblF9.AccessibleName = "T";
            this.lblF9.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblF9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblF9.ForeColor = System.Drawing.Color.Black;
            this.lblF9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblF9.Location = new System.Drawing.Point(3, 279);
            this.lblF9.Name = "lblF9";
            this.lblF9.Size = new System.Drawing.Size(197, 31);
            this.lblF9.TabIndex = 167;
            this.lblF9.Text = "设置发票段      F9";
            this.lblF9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblF9.Click += new System.EventHandler(this.lblF9_Click);
            this.lblF9.MouseEnter += new System.EventHandler(this.lblF9_MouseEnter);
            this.lblF9.MouseLeave += new System.EventHandler(this.lblF9_MouseLeave);
            // 
            // lblReprintbill
            // 
            this.lblReprintbill.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblReprintbill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReprintbill.Location = new System.Drawing.Point(3, 279);
            this.lblReprintbill.Name = "lblReprintbill";
            this.lblReprintbill.Size = new System.Drawing.Size(196, 31);
            this.lblReprintbill.TabIndex = 169;
            this.lblReprintbill.Text = "重打清单      Ctrl+R";
            this.lblReprintbill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReprintbill.Click += new System.EventHandler(this.lblReprintbill_Click);
            this.lblReprintbill.MouseEnter += new System.EventHandler(this.lblReprintbill_MouseEnter);
            this.lblReprintbill.MouseLeave += new System.EventHandler(this.lblReprintbill_MouseLeave);
            // 
            // lblPreRecipe
            // 
            this.lblPreRecipe.BackColor = System.Drawing.Color.Transparent;
            this.lblPreRecipe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPreRecipe.Location = new System.Drawing.Point(3, 310);
            this.lblPreRecipe.Name = "lblPreRecipe";
            this.lblPreRecipe.Size = new System.Drawing.Size(197, 31);
            this.lblPreRecipe.TabIndex = 170;
            this.lblPreRecipe.Text = "上一张处方    PageUp";
            this.lblPreRecipe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPreRecipe.Click += new System.EventHandler(this.lblPreRecipe_Click);
            this.lblPreRecipe.MouseEnter += new System.EventHandler(this.lblPreRecipe_MouseEnter);
            this.lblPreRecipe.MouseLeave += new System.EventHandler(this.lblPreRecipe_MouseLeave);
            // 
            // lblNextRecipe
            // 
            this.lblNextRecipe.BackColor = System.Drawing.Color.Transparent;
            this.lblNextRecipe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNextRecipe.Location = new System.Drawing.Point(3, 310);
            this.lblNextRecipe.Name = "lblNextRecipe";
            this.lblNextRecipe.Size = new System.Drawing.Size(196, 31);
            this.lblNextRecipe.TabIndex = 171;
            this.lblNextRecipe.Text = "下一张处方   PageDown";
            this.lblNextRecipe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNextRecipe.Click += new System.EventHandler(this.lblNextRecipe_Click);
            this.lblNextRecipe.MouseEnter += new System.EventHandler(this.lblNextRecipe_MouseEnter);
            this.lblNextRecipe.MouseLeave += new System.EventHandler(this.lblNextRecipe_MouseLeave);
            // 
            // lblSScard
            // 
            this.lblSScard.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblSScard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSScard.Location = new System.Drawing.Point(3, 341);
            this.lblSScard.Name = "lblSScard";
            this.lblSScard.Size = new System.Drawing.Size(197, 31);
            this.lblSScard.TabIndex = 172;
            this.lblSScard.Text = "读社保卡      Ctrl+W";
            this.lblSScard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSScard.Click += new System.EventHandler(this.lblSScard_Click);
            this.lblSScard.MouseEnter += new System.EventHandler(this.lblSScard_MouseEnter);
            this.lblSScard.MouseLeave += new System.EventHandler(this.lblSScard_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(208, 208, 208);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(36, 51);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(197, 380);
            this.panel1.TabIndex = 173;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.lblF2);
            this.flowLayoutPanel1.Controls.Add(this.lblF3);
            this.flowLayoutPanel1.Controls.Add(this.lblF4);
            this.flowLayoutPanel1.Controls.Add(this.lblF5);
            this.flowLayoutPanel1.Controls.Add(this.lblF6);
            this.flowLayoutPanel1.Controls.Add(this.lblF7);
            this.flowLayoutPanel1.Controls.Add(this.lblF8);
            this.flowLayoutPanel1.Controls.Add(this.lblF10);
            this.flowLayoutPanel1.Controls.Add(this.lblF11);
            this.flowLayoutPanel1.Controls.Add(this.lblF9);
            this.flowLayoutPanel1.Controls.Add(this.lblPreRecipe);
            this.flowLayoutPanel1.Controls.Add(this.lblSScard);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(195, 378);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(208, 208, 208);
            this.panel2.Controls.Add(this.flowLayoutPanel2);
            this.panel2.Location = new System.Drawing.Point(246, 52);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1);
            this.panel2.Size = new System.Drawing.Size(197, 380);
            this.panel2.TabIndex = 174;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel2.Controls.Add(this.lblctrlb);
            this.flowLayoutPanel2.Controls.Add(this.lblF12);
            this.flowLayoutPanel2.Controls.Add(this.lblctrls);
            this.flowLayoutPanel2.Controls.Add(this.lblctrlp);
            this.flowLayoutPanel2.Controls.Add(this.lblctrlk);
            this.flowLayoutPanel2.Controls.Add(this.lblctrln);
            this.flowLayoutPanel2.Controls.Add(this.lblctrlg);
            this.flowLayoutPanel2.Controls.Add(this.lblctrlm);
            this.flowLayoutPanel2.Controls.Add(this.lblaltc);
            this.flowLayoutPanel2.Controls.Add(this.lblReprintbill);
            this.flowLayoutPanel2.Controls.Add(this.lblNextRecipe);
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(195, 378);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(3, 341);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(196, 31);
            this.label1.TabIndex = 172;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.label2.Location = new System.Drawing.Point(33, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(7, 17);
            this.label2.TabIndex = 175;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.label3.Location = new System.Drawing.Point(248, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(7, 17);
            this.label3.TabIndex = 176;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label28);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(1, 33);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(606, 411);
            this.panel4.TabIndex = 178;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.panel3.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel3.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(1, 444);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(606, 45);
            this.panel3.TabIndex = 177;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnClose.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Style1;
            this.btnClose.ConerRadius = 5;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnClose.ImageNameDefalut = "";
            this.btnClose.ImageNameMouseMove = "";
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.IsRadius = true;
            this.btnClose.IsShowRect = true;
            this.btnClose.Location = new System.Drawing.Point(511, 8);
            this.btnClose.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnClose.Name = "btnClose";
            this.btnClose.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnClose.RectWidth = 1;
            this.btnClose.Size = new System.Drawing.Size(82, 31);
            this.btnClose.TabIndex = 136;
            this.btnClose.Text = " 关闭 ";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmHelp2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(608, 490);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1366, 738);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmHelp2";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "热键说明";
            this.Load += new System.EventHandler(this.frmHelp2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHelp_KeyDown);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        System.Drawing.Color curbkcolor;//当前背景色
        System.Drawing.Color frmbkcolor;

        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblctrlm;
        private System.Windows.Forms.Label lblctrlg;
        private System.Windows.Forms.Label lblctrln;
        private System.Windows.Forms.Label lblctrlk;
        private System.Windows.Forms.Label lblctrlb;
        private System.Windows.Forms.Label lblctrlp;
        private System.Windows.Forms.Label lblctrls;
        private System.Windows.Forms.Label lblF12;
        private System.Windows.Forms.Label lblF11;
        private System.Windows.Forms.Label lblF10;
        private System.Windows.Forms.Label lblF8;
        private System.Windows.Forms.Label lblF7;
        private System.Windows.Forms.Label lblF6;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblaltc;
        private System.Windows.Forms.Label lblF9;
        private System.Windows.Forms.Label lblReprintbill;
        private System.Windows.Forms.Label lblPreRecipe;
        private System.Windows.Forms.Label lblNextRecipe;
        private System.Windows.Forms.Label lblSScard;
        private jalmeDor.Base.Control.UCButtonEx btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCPanelEx panel3;
        private System.Windows.Forms.Panel panel4;

        //外部调用窗体
        public string strOperSign = "";
    }
}
