namespace  jalmeDor.Base.BaseInfo.Gui
{
    partial class frmPhyInformation
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.txtsfld = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtbz = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtjbjgshsj = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtjbjgshyj = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtyycssj = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtyycsyj = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtzjlnwg = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtcxdaklb = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtcxdakf = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtzyzssj = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtzyjszc = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtzyzsh = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtzgzs = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtzgzssj = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtkscj = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtzyzglb = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtzyzgsj = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtzyjszgsj = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtshzt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtzyjszg = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtzydd = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtzyfw = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtgh = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtgwzt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtzylb = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtszks = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtlxsj = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtxb = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtgmsfhm = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtlxdh = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtxm = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtysbm = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtsfld
            // 
            this.txtsfld.Location = new System.Drawing.Point(747, 370);
            this.txtsfld.Name = "txtsfld";
            this.txtsfld.Size = new System.Drawing.Size(145, 21);
            this.txtsfld.TabIndex = 147;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 11F);
            this.label27.Location = new System.Drawing.Point(471, 375);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(270, 15);
            this.label27.TabIndex = 146;
            this.label27.Text = "是否是行政科室负责人及以上领导职务:";
            // 
            // txtbz
            // 
            this.txtbz.Location = new System.Drawing.Point(-40, 370);
            this.txtbz.Name = "txtbz";
            this.txtbz.Size = new System.Drawing.Size(494, 21);
            this.txtbz.TabIndex = 145;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 11F);
            this.label24.Location = new System.Drawing.Point(-91, 372);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(45, 15);
            this.label24.TabIndex = 144;
            this.label24.Text = "备注:";
            // 
            // txtjbjgshsj
            // 
            this.txtjbjgshsj.Location = new System.Drawing.Point(671, 334);
            this.txtjbjgshsj.Name = "txtjbjgshsj";
            this.txtjbjgshsj.Size = new System.Drawing.Size(221, 21);
            this.txtjbjgshsj.TabIndex = 143;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 11F);
            this.label13.Location = new System.Drawing.Point(470, 337);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(195, 15);
            this.label13.TabIndex = 142;
            this.label13.Text = "医疗保险经办机构审核时间:";
            // 
            // txtjbjgshyj
            // 
            this.txtjbjgshyj.Location = new System.Drawing.Point(106, 335);
            this.txtjbjgshyj.Name = "txtjbjgshyj";
            this.txtjbjgshyj.Size = new System.Drawing.Size(348, 21);
            this.txtjbjgshyj.TabIndex = 141;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 11F);
            this.label23.Location = new System.Drawing.Point(-91, 337);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(195, 15);
            this.label23.TabIndex = 140;
            this.label23.Text = "医疗保险经办机构审核意见:";
            // 
            // txtyycssj
            // 
            this.txtyycssj.Location = new System.Drawing.Point(641, 298);
            this.txtyycssj.Name = "txtyycssj";
            this.txtyycssj.Size = new System.Drawing.Size(251, 21);
            this.txtyycssj.TabIndex = 139;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 11F);
            this.label18.Location = new System.Drawing.Point(470, 301);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(165, 15);
            this.label18.TabIndex = 138;
            this.label18.Text = "定点医疗机构初审时间:";
            // 
            // txtyycsyj
            // 
            this.txtyycsyj.Location = new System.Drawing.Point(76, 299);
            this.txtyycsyj.Name = "txtyycsyj";
            this.txtyycsyj.Size = new System.Drawing.Size(378, 21);
            this.txtyycsyj.TabIndex = 137;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 11F);
            this.label19.Location = new System.Drawing.Point(-91, 301);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(165, 15);
            this.label19.TabIndex = 136;
            this.label19.Text = "定点医疗机构初审意见:";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(354, 399);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 40);
            this.button1.TabIndex = 135;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtzjlnwg
            // 
            this.txtzjlnwg.Location = new System.Drawing.Point(308, 261);
            this.txtzjlnwg.Name = "txtzjlnwg";
            this.txtzjlnwg.Size = new System.Drawing.Size(146, 21);
            this.txtzjlnwg.TabIndex = 134;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 11F);
            this.label31.Location = new System.Drawing.Point(167, 267);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(135, 15);
            this.label31.TabIndex = 133;
            this.label31.Text = "最近两年违规记录:";
            // 
            // txtcxdaklb
            // 
            this.txtcxdaklb.Location = new System.Drawing.Point(641, 261);
            this.txtcxdaklb.Name = "txtcxdaklb";
            this.txtcxdaklb.Size = new System.Drawing.Size(251, 21);
            this.txtcxdaklb.TabIndex = 132;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 11F);
            this.label32.Location = new System.Drawing.Point(470, 264);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(165, 15);
            this.label32.TabIndex = 131;
            this.label32.Text = "诚信档案扣分处理类别:";
            // 
            // txtcxdakf
            // 
            this.txtcxdakf.Location = new System.Drawing.Point(43, 262);
            this.txtcxdakf.Name = "txtcxdakf";
            this.txtcxdakf.Size = new System.Drawing.Size(100, 21);
            this.txtcxdakf.TabIndex = 130;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 11F);
            this.label35.Location = new System.Drawing.Point(-91, 264);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(135, 15);
            this.label35.TabIndex = 129;
            this.label35.Text = "诚信档案扣分记录:";
            // 
            // txtzyzssj
            // 
            this.txtzyzssj.Location = new System.Drawing.Point(384, 221);
            this.txtzyzssj.Name = "txtzyzssj";
            this.txtzyzssj.Size = new System.Drawing.Size(206, 21);
            this.txtzyzssj.TabIndex = 128;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 11F);
            this.label26.Location = new System.Drawing.Point(198, 224);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(180, 15);
            this.label26.TabIndex = 127;
            this.label26.Text = "医师执业证书号获得时间:";
            // 
            // txtzyjszc
            // 
            this.txtzyjszc.Location = new System.Drawing.Point(720, 221);
            this.txtzyjszc.Name = "txtzyjszc";
            this.txtzyjszc.Size = new System.Drawing.Size(172, 21);
            this.txtzyjszc.TabIndex = 126;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 11F);
            this.label28.Location = new System.Drawing.Point(605, 224);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(105, 15);
            this.label28.TabIndex = 125;
            this.label28.Text = "专业技术职称:";
            // 
            // txtzyzsh
            // 
            this.txtzyzsh.Location = new System.Drawing.Point(31, 221);
            this.txtzyzsh.Name = "txtzyzsh";
            this.txtzyzsh.Size = new System.Drawing.Size(151, 21);
            this.txtzyzsh.TabIndex = 124;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 11F);
            this.label30.Location = new System.Drawing.Point(-91, 224);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(120, 15);
            this.label30.TabIndex = 123;
            this.label30.Text = "医师执业证书号:";
            // 
            // txtzgzs
            // 
            this.txtzgzs.Location = new System.Drawing.Point(324, 178);
            this.txtzgzs.Name = "txtzgzs";
            this.txtzgzs.Size = new System.Drawing.Size(164, 21);
            this.txtzgzs.TabIndex = 122;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 11F);
            this.label21.Location = new System.Drawing.Point(198, 181);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 15);
            this.label21.TabIndex = 121;
            this.label21.Text = "医师资格证书号:";
            // 
            // txtzgzssj
            // 
            this.txtzgzssj.Location = new System.Drawing.Point(701, 181);
            this.txtzgzssj.Name = "txtzgzssj";
            this.txtzgzssj.Size = new System.Drawing.Size(191, 21);
            this.txtzgzssj.TabIndex = 120;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 11F);
            this.label22.Location = new System.Drawing.Point(515, 181);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(180, 15);
            this.label22.TabIndex = 119;
            this.label22.Text = "医师资格证书号获得时间:";
            // 
            // txtkscj
            // 
            this.txtkscj.Location = new System.Drawing.Point(76, 177);
            this.txtkscj.Name = "txtkscj";
            this.txtkscj.Size = new System.Drawing.Size(100, 21);
            this.txtkscj.TabIndex = 118;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("宋体", 11F);
            this.label25.Location = new System.Drawing.Point(-91, 181);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(165, 15);
            this.label25.TabIndex = 117;
            this.label25.Text = "医疗保险政策考试成绩:";
            // 
            // txtzyzglb
            // 
            this.txtzyzglb.Location = new System.Drawing.Point(404, 136);
            this.txtzyzglb.Name = "txtzyzglb";
            this.txtzyzglb.Size = new System.Drawing.Size(156, 21);
            this.txtzyzglb.TabIndex = 116;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 11F);
            this.label16.Location = new System.Drawing.Point(293, 142);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 15);
            this.label16.TabIndex = 115;
            this.label16.Text = "执业资格类别:";
            // 
            // txtzyzgsj
            // 
            this.txtzyzgsj.Location = new System.Drawing.Point(728, 133);
            this.txtzyzgsj.Name = "txtzyzgsj";
            this.txtzyzgsj.Size = new System.Drawing.Size(164, 21);
            this.txtzyzgsj.TabIndex = 114;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 11F);
            this.label17.Location = new System.Drawing.Point(575, 136);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(135, 15);
            this.label17.TabIndex = 113;
            this.label17.Text = "取得执业资格时间:";
            // 
            // txtzyjszgsj
            // 
            this.txtzyjszgsj.Location = new System.Drawing.Point(106, 139);
            this.txtzyjszgsj.Name = "txtzyjszgsj";
            this.txtzyjszgsj.Size = new System.Drawing.Size(176, 21);
            this.txtzyjszgsj.TabIndex = 112;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 11F);
            this.label20.Location = new System.Drawing.Point(-91, 139);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(195, 15);
            this.label20.TabIndex = 111;
            this.label20.Text = "专业技术职务资格获得时间:";
            // 
            // txtshzt
            // 
            this.txtshzt.Location = new System.Drawing.Point(388, 93);
            this.txtshzt.Name = "txtshzt";
            this.txtshzt.Size = new System.Drawing.Size(100, 21);
            this.txtshzt.TabIndex = 110;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 11F);
            this.label11.Location = new System.Drawing.Point(313, 98);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 15);
            this.label11.TabIndex = 109;
            this.label11.Text = "审核状态:";
            // 
            // txtzyjszg
            // 
            this.txtzyjszg.Location = new System.Drawing.Point(651, 93);
            this.txtzyjszg.Name = "txtzyjszg";
            this.txtzyjszg.Size = new System.Drawing.Size(241, 21);
            this.txtzyjszg.TabIndex = 108;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 11F);
            this.label12.Location = new System.Drawing.Point(515, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 15);
            this.label12.TabIndex = 107;
            this.label12.Text = "专业技术职务资格:";
            // 
            // txtzydd
            // 
            this.txtzydd.Location = new System.Drawing.Point(186, 93);
            this.txtzydd.Name = "txtzydd";
            this.txtzydd.Size = new System.Drawing.Size(100, 21);
            this.txtzydd.TabIndex = 106;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 11F);
            this.label14.Location = new System.Drawing.Point(111, 96);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 15);
            this.label14.TabIndex = 105;
            this.label14.Text = "执业地点:";
            // 
            // txtzyfw
            // 
            this.txtzyfw.Location = new System.Drawing.Point(-16, 93);
            this.txtzyfw.Name = "txtzyfw";
            this.txtzyfw.Size = new System.Drawing.Size(100, 21);
            this.txtzyfw.TabIndex = 104;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 11F);
            this.label15.Location = new System.Drawing.Point(-91, 96);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(75, 15);
            this.label15.TabIndex = 103;
            this.label15.Text = "执业范围:";
            // 
            // txtgh
            // 
            this.txtgh.Location = new System.Drawing.Point(388, 53);
            this.txtgh.Name = "txtgh";
            this.txtgh.Size = new System.Drawing.Size(100, 21);
            this.txtgh.TabIndex = 102;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 11F);
            this.label6.Location = new System.Drawing.Point(313, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 15);
            this.label6.TabIndex = 101;
            this.label6.Text = "工    号:";
            // 
            // txtgwzt
            // 
            this.txtgwzt.Location = new System.Drawing.Point(590, 53);
            this.txtgwzt.Name = "txtgwzt";
            this.txtgwzt.Size = new System.Drawing.Size(100, 21);
            this.txtgwzt.TabIndex = 100;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11F);
            this.label7.Location = new System.Drawing.Point(515, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 15);
            this.label7.TabIndex = 99;
            this.label7.Text = "岗位状态:";
            // 
            // txtzylb
            // 
            this.txtzylb.Location = new System.Drawing.Point(792, 53);
            this.txtzylb.Name = "txtzylb";
            this.txtzylb.Size = new System.Drawing.Size(100, 21);
            this.txtzylb.TabIndex = 98;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 11F);
            this.label8.Location = new System.Drawing.Point(717, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 15);
            this.label8.TabIndex = 97;
            this.label8.Text = "执业类别:";
            // 
            // txtszks
            // 
            this.txtszks.Location = new System.Drawing.Point(186, 53);
            this.txtszks.Name = "txtszks";
            this.txtszks.Size = new System.Drawing.Size(100, 21);
            this.txtszks.TabIndex = 96;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 11F);
            this.label9.Location = new System.Drawing.Point(111, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 15);
            this.label9.TabIndex = 95;
            this.label9.Text = "所在科室:";
            // 
            // txtlxsj
            // 
            this.txtlxsj.Location = new System.Drawing.Point(-16, 53);
            this.txtlxsj.Name = "txtlxsj";
            this.txtlxsj.Size = new System.Drawing.Size(100, 21);
            this.txtlxsj.TabIndex = 94;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 11F);
            this.label10.Location = new System.Drawing.Point(-91, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 15);
            this.label10.TabIndex = 93;
            this.label10.Text = "联系手机:";
            // 
            // txtxb
            // 
            this.txtxb.Location = new System.Drawing.Point(388, 11);
            this.txtxb.Name = "txtxb";
            this.txtxb.Size = new System.Drawing.Size(100, 21);
            this.txtxb.TabIndex = 92;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.Location = new System.Drawing.Point(313, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 15);
            this.label5.TabIndex = 91;
            this.label5.Text = "性    别:";
            // 
            // txtgmsfhm
            // 
            this.txtgmsfhm.Location = new System.Drawing.Point(590, 11);
            this.txtgmsfhm.Name = "txtgmsfhm";
            this.txtgmsfhm.Size = new System.Drawing.Size(100, 21);
            this.txtgmsfhm.TabIndex = 90;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F);
            this.label4.Location = new System.Drawing.Point(515, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 15);
            this.label4.TabIndex = 89;
            this.label4.Text = "身 份 证:";
            // 
            // txtlxdh
            // 
            this.txtlxdh.Location = new System.Drawing.Point(792, 11);
            this.txtlxdh.Name = "txtlxdh";
            this.txtlxdh.Size = new System.Drawing.Size(100, 21);
            this.txtlxdh.TabIndex = 88;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F);
            this.label3.Location = new System.Drawing.Point(717, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 15);
            this.label3.TabIndex = 87;
            this.label3.Text = "联系电话:";
            // 
            // txtxm
            // 
            this.txtxm.Location = new System.Drawing.Point(186, 11);
            this.txtxm.Name = "txtxm";
            this.txtxm.Size = new System.Drawing.Size(100, 21);
            this.txtxm.TabIndex = 86;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.Location = new System.Drawing.Point(111, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 15);
            this.label2.TabIndex = 85;
            this.label2.Text = "医师名称:";
            // 
            // txtysbm
            // 
            this.txtysbm.Location = new System.Drawing.Point(-16, 11);
            this.txtysbm.Name = "txtysbm";
            this.txtysbm.Size = new System.Drawing.Size(100, 21);
            this.txtysbm.TabIndex = 84;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.Location = new System.Drawing.Point(-91, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 83;
            this.label1.Text = "医师编码:";
            // 
            // frmPhyInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 450);
            this.Controls.Add(this.txtsfld);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtbz);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtjbjgshsj);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtjbjgshyj);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtyycssj);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtyycsyj);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtzjlnwg);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.txtcxdaklb);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtcxdakf);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.txtzyzssj);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtzyjszc);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtzyzsh);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtzgzs);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtzgzssj);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtkscj);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtzyzglb);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtzyzgsj);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtzyjszgsj);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtshzt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtzyjszg);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtzydd);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtzyfw);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtgh);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtgwzt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtzylb);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtszks);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtlxsj);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtxb);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtgmsfhm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtlxdh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtxm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtysbm);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "frmPhyInformation";
            this.Text = "医师信息查询";
            this.Load += new System.EventHandler(this.frmPhyInformation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtsfld;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtbz;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtjbjgshsj;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtjbjgshyj;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtyycssj;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtyycsyj;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtzjlnwg;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtcxdaklb;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtcxdakf;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtzyzssj;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtzyjszc;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtzyzsh;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtzgzs;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtzgzssj;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtkscj;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtzyzglb;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtzyzgsj;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtzyjszgsj;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtshzt;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtzyjszg;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtzydd;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtzyfw;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtgh;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtgwzt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtzylb;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtszks;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtlxsj;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtxb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtgmsfhm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtlxdh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtxm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtysbm;
        private System.Windows.Forms.Label label1;
    }
}
