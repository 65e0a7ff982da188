using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
	partial class ctlMentalIllnessInfoComplement_lj
    {
		private System.Windows.Forms.Panel panel4;
		internal System.Windows.Forms.RadioButton rdbJJ_PK;
		internal System.Windows.Forms.RadioButton rdbJJ_JC;
		internal System.Windows.Forms.RadioButton rdbJJ_YB;
		internal System.Windows.Forms.RadioButton rdbJJ_H;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Panel panel3;
		internal System.Windows.Forms.RadioButton rdbMX;
		internal System.Windows.Forms.RadioButton rdbYJ;
		internal System.Windows.Forms.RadioButton rdbJi;
		internal System.Windows.Forms.TextBox txtOrderliesPC;
		internal System.Windows.Forms.TextBox txtOrderliesPhone;
		internal System.Windows.Forms.TextBox txtOrderliesName;
        internal jalmeDor.Base.Control.ctlComboBox cboOrderliesAddr;
		internal jalmeDor.Base.Control.ctlMaskedDateTimePicker dtpFristDate;
		internal jalmeDor.Base.Control.ctlComboBox cboRelation;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage AddInfoTwo;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label75;
        internal jalmeDor.Base.Control.ctlComboBox cbo_SFJD_JL;
        internal System.Windows.Forms.RadioButton rdb_SFJD_Y;
        private System.Windows.Forms.Label label73;
        internal System.Windows.Forms.RadioButton rdb_SFJD_N;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label69;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker timMCCYDate;
        private System.Windows.Forms.Label label64;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker timQZDate;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker timCZDate;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel90;
        internal System.Windows.Forms.RadioButton rdb_YWZL_N;
        internal System.Windows.Forms.RadioButton rdb_YWZL_Y;
        private System.Windows.Forms.Panel panel89;
        internal System.Windows.Forms.RadioButton rdb_YWZL_MZ;
        internal System.Windows.Forms.RadioButton rdb_YWZL_ZY;
        internal System.Windows.Forms.RadioButton rdb_YWZL_SQ;
        internal System.Windows.Forms.RadioButton rdb_YWZL_JTBC;
        internal jalmeDor.Base.Control.ctlComboBox cbo_YWZL_ZLXG;
        internal jalmeDor.Base.Control.ctlComboBox cbo_YWZL_YWMC;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Panel panel9;
        internal System.Windows.Forms.RadioButton rdb_JZS_Negative;
        internal System.Windows.Forms.RadioButton rdb_JZS_Positive;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        internal jalmeDor.Base.Control.ctlComboBox cbo_JZS_YHZGX;
        internal jalmeDor.Base.Control.ctlComboBox cbo_JZS_JBMC;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panel14;
        internal System.Windows.Forms.RadioButton rdb_ZDBZ_CCMD;
        internal System.Windows.Forms.RadioButton rdb_ZDBZ_ICD;
        private System.Windows.Forms.Panel panel13;
        internal System.Windows.Forms.CheckBox chk_ZDFL_QT;
        internal System.Windows.Forms.CheckBox chk_ZDFL_QTJBSZJSZA;
        internal System.Windows.Forms.CheckBox chk_ZDFL_ChildrenJSZA;
        internal System.Windows.Forms.CheckBox chk_ZDFL_JSHXWZSZJSZA;
        internal jalmeDor.Base.Control.ctlComboBox cbo_ZDFL_QT;

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponentPart3()
		{
            this.cboYWZZ_CC.TabIndex = 2;
            this.cboYWZZ_CC.TextBackColor = System.Drawing.Color.White;
            this.cboYWZZ_CC.TextForeColor = System.Drawing.Color.Black;
            this.chkYWZZ_ZYZY.AutoSize = true;
            this.chkYWZZ_ZYZY.Location = new System.Drawing.Point(272, 31);
            this.chkYWZZ_ZYZY.Name = "chkYWZZ_ZYZY";
            this.chkYWZZ_ZYZY.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_ZYZY.TabIndex = 11;
            this.chkYWZZ_ZYZY.Text = "自言自语，";
            this.chkYWZZ_ZYZY.UseVisualStyleBackColor = true;
            this.chkYWZZ_FYCD.AutoSize = true;
            this.chkYWZZ_FYCD.Location = new System.Drawing.Point(554, 6);
            this.chkYWZZ_FYCD.Name = "chkYWZZ_FYCD";
            this.chkYWZZ_FYCD.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_FYCD.TabIndex = 5;
            this.chkYWZZ_FYCD.Text = "反应迟钝，";
            this.chkYWZZ_FYCD.UseVisualStyleBackColor = true;
            this.chk_YWZZ_QT.AutoSize = true;
            this.chk_YWZZ_QT.Location = new System.Drawing.Point(370, 101);
            this.chk_YWZZ_QT.Name = "chk_YWZZ_QT";
            this.chk_YWZZ_QT.Size = new System.Drawing.Size(54, 18);
            this.chk_YWZZ_QT.TabIndex = 34;
            this.chk_YWZZ_QT.Text = "其它";
            this.chk_YWZZ_QT.UseVisualStyleBackColor = true;
            this.chk_YWZZ_QT.CheckedChanged += new System.EventHandler(this.chk_YWZZ_QT_CheckedChanged);
            this.chkYWZZ_YSWL.AutoSize = true;
            this.chkYWZZ_YSWL.Location = new System.Drawing.Point(335, 77);
            this.chkYWZZ_YSWL.Name = "chkYWZZ_YSWL";
            this.chkYWZZ_YSWL.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_YSWL.TabIndex = 28;
            this.chkYWZZ_YSWL.Text = "饮食紊乱，";
            this.chkYWZZ_YSWL.UseVisualStyleBackColor = true;
            this.chkYWZZ_XFHD.AutoSize = true;
            this.chkYWZZ_XFHD.Location = new System.Drawing.Point(554, 53);
            this.chkYWZZ_XFHD.Name = "chkYWZZ_XFHD";
            this.chkYWZZ_XFHD.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_XFHD.TabIndex = 22;
            this.chkYWZZ_XFHD.Text = "兴奋话多，";
            this.chkYWZZ_XFHD.UseVisualStyleBackColor = true;
            this.chkYWZZ_BMBC.AutoSize = true;
            this.chkYWZZ_BMBC.Location = new System.Drawing.Point(7, 54);
            this.chkYWZZ_BMBC.Name = "chkYWZZ_BMBC";
            this.chkYWZZ_BMBC.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_BMBC.TabIndex = 16;
            this.chkYWZZ_BMBC.Text = "闭门不出，";
            this.chkYWZZ_BMBC.UseVisualStyleBackColor = true;
            this.chkYWZZ_CD.AutoSize = true;
            this.chkYWZZ_CD.Location = new System.Drawing.Point(203, 31);
            this.chkYWZZ_CD.Name = "chkYWZZ_CD";
            this.chkYWZZ_CD.Size = new System.Drawing.Size(68, 18);
            this.chkYWZZ_CD.TabIndex = 10;
            this.chkYWZZ_CD.Text = "冲动，";
            this.chkYWZZ_CD.UseVisualStyleBackColor = true;
            this.chk_YWZZ_JJKB.AutoSize = true;
            this.chk_YWZZ_JJKB.Location = new System.Drawing.Point(246, 101);
            this.chk_YWZZ_JJKB.Name = "chk_YWZZ_JJKB";
            this.chk_YWZZ_JJKB.Size = new System.Drawing.Size(138, 18);
            this.chk_YWZZ_JJKB.TabIndex = 33;
            this.chk_YWZZ_JJKB.Text = "拒绝看病和治疗，";
            this.chk_YWZZ_JJKB.UseVisualStyleBackColor = true;
            this.chkYWZZ_SMZA.AutoSize = true;
            this.chkYWZZ_SMZA.Location = new System.Drawing.Point(246, 78);
            this.chkYWZZ_SMZA.Name = "chkYWZZ_SMZA";
            this.chkYWZZ_SMZA.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_SMZA.TabIndex = 27;
            this.chkYWZZ_SMZA.Text = "睡眠障碍，";
            this.chkYWZZ_SMZA.UseVisualStyleBackColor = true;
            this.chkYWZZ_KTBM.AutoSize = true;
            this.chkYWZZ_KTBM.Location = new System.Drawing.Point(458, 6);
            this.chkYWZZ_KTBM.Name = "chkYWZZ_KTBM";
            this.chkYWZZ_KTBM.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_KTBM.TabIndex = 4;
            this.chkYWZZ_KTBM.Text = "口吐白沫，";
            this.chkYWZZ_KTBM.UseVisualStyleBackColor = true;
            this.chkYWZZ_SY.AutoSize = true;
            this.chkYWZZ_SY.Location = new System.Drawing.Point(458, 54);
            this.chkYWZZ_SY.Name = "chkYWZZ_SY";
            this.chkYWZZ_SY.Size = new System.Drawing.Size(68, 18);
            this.chkYWZZ_SY.TabIndex = 21;
            this.chkYWZZ_SY.Text = "少语，";
            this.chkYWZZ_SY.UseVisualStyleBackColor = true;
            this.chk_YWZZ_BCRZJYB.AutoSize = true;
            this.chk_YWZZ_BCRZJYB.Location = new System.Drawing.Point(120, 101);
            this.chk_YWZZ_BCRZJYB.Name = "chk_YWZZ_BCRZJYB";
            this.chk_YWZZ_BCRZJYB.Size = new System.Drawing.Size(138, 18);
            this.chk_YWZZ_BCRZJYB.TabIndex = 32;
            this.chk_YWZZ_BCRZJYB.Text = "不承认自己有病，";
            this.chk_YWZZ_BCRZJYB.UseVisualStyleBackColor = true;
            this.chkYWZZ_XYYC.AutoSize = true;
            this.chkYWZZ_XYYC.Location = new System.Drawing.Point(143, 77);
            this.chkYWZZ_XYYC.Name = "chkYWZZ_XYYC";
            this.chkYWZZ_XYYC.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_XYYC.TabIndex = 26;
            this.chkYWZZ_XYYC.Text = "性欲异常，";
            this.chkYWZZ_XYYC.UseVisualStyleBackColor = true;
            this.chkYWZZ_QXBWD.AutoSize = true;
            this.chkYWZZ_QXBWD.Location = new System.Drawing.Point(642, 31);
            this.chkYWZZ_QXBWD.Name = "chkYWZZ_QXBWD";
            this.chkYWZZ_QXBWD.Size = new System.Drawing.Size(110, 18);
            this.chkYWZZ_QXBWD.TabIndex = 15;
            this.chkYWZZ_QXBWD.Text = "情绪不稳定，";
            this.chkYWZZ_QXBWD.UseVisualStyleBackColor = true;
            this.chkYWZZ_YC.AutoSize = true;
            this.chkYWZZ_YC.Location = new System.Drawing.Point(399, 54);
            this.chkYWZZ_YC.Name = "chkYWZZ_YC";
            this.chkYWZZ_YC.Size = new System.Drawing.Size(68, 18);
            this.chkYWZZ_YC.TabIndex = 20;
            this.chkYWZZ_YC.Text = "忧愁，";
            this.chkYWZZ_YC.UseVisualStyleBackColor = true;
            this.chkYWZZ_XK.AutoSize = true;
            this.chkYWZZ_XK.Location = new System.Drawing.Point(143, 31);
            this.chkYWZZ_XK.Name = "chkYWZZ_XK";
            this.chkYWZZ_XK.Size = new System.Drawing.Size(68, 18);
            this.chkYWZZ_XK.TabIndex = 9;
            this.chkYWZZ_XK.Text = "欣快，";
            this.chkYWZZ_XK.UseVisualStyleBackColor = true;
            this.chk_YWZZ_RJGXJZ.AutoSize = true;
            this.chk_YWZZ_RJGXJZ.Location = new System.Drawing.Point(7, 101);
            this.chk_YWZZ_RJGXJZ.Name = "chk_YWZZ_RJGXJZ";
            this.chk_YWZZ_RJGXJZ.Size = new System.Drawing.Size(124, 18);
            this.chk_YWZZ_RJGXJZ.TabIndex = 31;
            this.chk_YWZZ_RJGXJZ.Text = "人际关系紧张，";
            this.chk_YWZZ_RJGXJZ.UseVisualStyleBackColor = true;
            this.chkYWZZ_HLCY.AutoSize = true;
            this.chkYWZZ_HLCY.Location = new System.Drawing.Point(555, 31);
            this.chkYWZZ_HLCY.Name = "chkYWZZ_HLCY";
            this.chkYWZZ_HLCY.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_HLCY.TabIndex = 14;
            this.chkYWZZ_HLCY.Text = "胡乱猜疑，";
            this.chkYWZZ_HLCY.UseVisualStyleBackColor = true;
            this.chkYWZZ_KB.AutoSize = true;
            this.chkYWZZ_KB.Location = new System.Drawing.Point(76, 77);
            this.chkYWZZ_KB.Name = "chkYWZZ_KB";
            this.chkYWZZ_KB.Size = new System.Drawing.Size(68, 18);
            this.chkYWZZ_KB.TabIndex = 25;
            this.chkYWZZ_KB.Text = "恐怖，";
            this.chkYWZZ_KB.UseVisualStyleBackColor = true;
            this.chkYWZZ_SYSF.AutoSize = true;
            this.chkYWZZ_SYSF.Location = new System.Drawing.Point(362, 6);
            this.chkYWZZ_SYSF.Name = "chkYWZZ_SYSF";
            this.chkYWZZ_SYSF.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_SYSF.TabIndex = 3;
            this.chkYWZZ_SYSF.Text = "双眼上翻，";
            this.chkYWZZ_SYSF.UseVisualStyleBackColor = true;
            this.chkYWZZ_SHLS.AutoSize = true;
            this.chkYWZZ_SHLS.Location = new System.Drawing.Point(301, 54);
            this.chkYWZZ_SHLS.Name = "chkYWZZ_SHLS";
            this.chkYWZZ_SHLS.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_SHLS.TabIndex = 19;
            this.chkYWZZ_SHLS.Text = "生活懒散，";
            this.chkYWZZ_SHLS.UseVisualStyleBackColor = true;
            this.chkYWZZ_JW.AutoSize = true;
            this.chkYWZZ_JW.Location = new System.Drawing.Point(72, 31);
            this.chkYWZZ_JW.Name = "chkYWZZ_JW";
            this.chkYWZZ_JW.Size = new System.Drawing.Size(68, 18);
            this.chkYWZZ_JW.TabIndex = 8;
            this.chkYWZZ_JW.Text = "健忘，";
            this.chkYWZZ_JW.UseVisualStyleBackColor = true;
            this.chkYWZZ_YWLC.AutoSize = true;
            this.chkYWZZ_YWLC.Location = new System.Drawing.Point(458, 31);
            this.chkYWZZ_YWLC.Name = "chkYWZZ_YWLC";
            this.chkYWZZ_YWLC.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_YWLC.TabIndex = 13;
            this.chkYWZZ_YWLC.Text = "语无伦次，";
            this.chkYWZZ_YWLC.UseVisualStyleBackColor = true;
            this.chkYWZZ_CC.AutoSize = true;
            this.chkYWZZ_CC.Location = new System.Drawing.Point(103, 6);
            this.chkYWZZ_CC.Name = "chkYWZZ_CC";
            this.chkYWZZ_CC.Size = new System.Drawing.Size(68, 18);
            this.chkYWZZ_CC.TabIndex = 1;
            this.chkYWZZ_CC.Text = "抽搐：";
            this.chkYWZZ_CC.UseVisualStyleBackColor = true;
            this.chkYWZZ_CC.CheckedChanged += new System.EventHandler(this.chkYWZZ_CC_CheckedChanged);
            this.chkYWZZ_DZ.AutoSize = true;
            this.chkYWZZ_DZ.Location = new System.Drawing.Point(7, 31);
            this.chkYWZZ_DZ.Name = "chkYWZZ_DZ";
            this.chkYWZZ_DZ.Size = new System.Drawing.Size(68, 18);
            this.chkYWZZ_DZ.TabIndex = 7;
            this.chkYWZZ_DZ.Text = "呆滞，";
            this.chkYWZZ_DZ.UseVisualStyleBackColor = true;
            this.chkYWZZ_SZBQ.AutoSize = true;
            this.chkYWZZ_SZBQ.Location = new System.Drawing.Point(7, 6);
            this.chkYWZZ_SZBQ.Name = "chkYWZZ_SZBQ";
            this.chkYWZZ_SZBQ.Size = new System.Drawing.Size(96, 18);
            this.chkYWZZ_SZBQ.TabIndex = 0;
            this.chkYWZZ_SZBQ.Text = "神志不清，";
            this.chkYWZZ_SZBQ.UseVisualStyleBackColor = true;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.rdbJJ_PK);
            this.panel4.Controls.Add(this.rdbJJ_JC);
            this.panel4.Controls.Add(this.rdbJJ_YB);
            this.panel4.Controls.Add(this.rdbJJ_H);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Location = new System.Drawing.Point(93, 35);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(462, 30);
            this.panel4.TabIndex = 2;
            this.rdbJJ_PK.AutoSize = true;
            this.rdbJJ_PK.Location = new System.Drawing.Point(250, 4);
            this.rdbJJ_PK.Name = "rdbJJ_PK";
            this.rdbJJ_PK.Size = new System.Drawing.Size(53, 18);
            this.rdbJJ_PK.TabIndex = 5;
            this.rdbJJ_PK.TabStop = true;
            this.rdbJJ_PK.Text = "贫困";
            this.rdbJJ_PK.UseVisualStyleBackColor = true;
            this.rdbJJ_JC.AutoSize = true;
            this.rdbJJ_JC.Location = new System.Drawing.Point(165, 4);
            this.rdbJJ_JC.Name = "rdbJJ_JC";
            this.rdbJJ_JC.Size = new System.Drawing.Size(53, 18);
            this.rdbJJ_JC.TabIndex = 4;
            this.rdbJJ_JC.TabStop = true;
            this.rdbJJ_JC.Text = "较差";
            this.rdbJJ_JC.UseVisualStyleBackColor = true;
            this.rdbJJ_YB.AutoSize = true;
            this.rdbJJ_YB.Location = new System.Drawing.Point(80, 4);
            this.rdbJJ_YB.Name = "rdbJJ_YB";
            this.rdbJJ_YB.Size = new System.Drawing.Size(53, 18);
            this.rdbJJ_YB.TabIndex = 3;
            this.rdbJJ_YB.TabStop = true;
            this.rdbJJ_YB.Text = "一般";
            this.rdbJJ_YB.UseVisualStyleBackColor = true;
            this.rdbJJ_H.AutoSize = true;
            this.rdbJJ_H.Location = new System.Drawing.Point(9, 4);
            this.rdbJJ_H.Name = "rdbJJ_H";
            this.rdbJJ_H.Size = new System.Drawing.Size(39, 18);
            this.rdbJJ_H.TabIndex = 2;
            this.rdbJJ_H.TabStop = true;
            this.rdbJJ_H.Text = "好";
            this.rdbJJ_H.UseVisualStyleBackColor = true;
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(298, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(161, 14);
            this.label18.TabIndex = 4;
            this.label18.Text = "（按当地的贫困线标准）";
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.rdbMX);
            this.panel3.Controls.Add(this.rdbYJ);
            this.panel3.Controls.Add(this.rdbJi);
            this.panel3.Location = new System.Drawing.Point(376, 121);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(179, 26);
            this.panel3.TabIndex = 12;
            this.rdbMX.AutoSize = true;
            this.rdbMX.Location = new System.Drawing.Point(120, 3);
            this.rdbMX.Name = "rdbMX";
            this.rdbMX.Size = new System.Drawing.Size(53, 18);
            this.rdbMX.TabIndex = 2;
            this.rdbMX.TabStop = true;
            this.rdbMX.Text = "慢性";
            this.rdbMX.UseVisualStyleBackColor = true;
            this.rdbYJ.AutoSize = true;
            this.rdbYJ.Location = new System.Drawing.Point(56, 3);
            this.rdbYJ.Name = "rdbYJ";
            this.rdbYJ.Size = new System.Drawing.Size(53, 18);
            this.rdbYJ.TabIndex = 1;
            this.rdbYJ.TabStop = true;
            this.rdbYJ.Text = "亚急";
            this.rdbYJ.UseVisualStyleBackColor = true;
            this.rdbJi.AutoSize = true;
            this.rdbJi.Location = new System.Drawing.Point(6, 3);
            this.rdbJi.Name = "rdbJi";
            this.rdbJi.Size = new System.Drawing.Size(39, 18);
            this.rdbJi.TabIndex = 0;
            this.rdbJi.TabStop = true;
            this.rdbJi.Text = "急";
            this.rdbJi.UseVisualStyleBackColor = true;
            this.dtpFristDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtpFristDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.dtpFristDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtpFristDate.Location = new System.Drawing.Point(93, 123);
            this.dtpFristDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYY年_MM月_DD日;
            this.dtpFristDate.Mask = "0000年90月90日";
            this.dtpFristDate.Name = "dtpFristDate";
            this.dtpFristDate.Size = new System.Drawing.Size(123, 23);
            this.dtpFristDate.TabIndex = 11;
            this.dtpFristDate.ValidatingType = typeof(System.DateTime);
            this.txtOrderliesPC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrderliesPC.Location = new System.Drawing.Point(662, 96);
            this.txtOrderliesPC.MaxLength = 14;
            this.txtOrderliesPC.Name = "txtOrderliesPC";
            this.txtOrderliesPC.Size = new System.Drawing.Size(172, 23);
            this.txtOrderliesPC.TabIndex = 10;
            this.txtOrderliesPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrderliesPhone.Location = new System.Drawing.Point(662, 69);
            this.txtOrderliesPhone.MaxLength = 20;
            this.txtOrderliesPhone.Name = "txtOrderliesPhone";
            this.txtOrderliesPhone.Size = new System.Drawing.Size(172, 23);
            this.txtOrderliesPhone.TabIndex = 8;
            this.txtOrderliesName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrderliesName.Location = new System.Drawing.Point(93, 69);
            this.txtOrderliesName.MaxLength = 25;
            this.txtOrderliesName.Name = "txtOrderliesName";
            this.txtOrderliesName.Size = new System.Drawing.Size(172, 23);
            this.txtOrderliesName.TabIndex = 6;
            this.cboOrderliesAddr.AccessibleDescription = "看护人地址";
            this.cboOrderliesAddr.BorderColor = System.Drawing.Color.Black;
            this.cboOrderliesAddr.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cboOrderliesAddr.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cboOrderliesAddr.DropButtonForeColor = System.Drawing.Color.Black;
            this.cboOrderliesAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboOrderliesAddr.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOrderliesAddr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOrderliesAddr.ListBackColor = System.Drawing.Color.White;
            this.cboOrderliesAddr.ListForeColor = System.Drawing.Color.Black;
            this.cboOrderliesAddr.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cboOrderliesAddr.ListSelectedForeColor = System.Drawing.Color.White;
            this.cboOrderliesAddr.Location = new System.Drawing.Point(93, 96);
            this.cboOrderliesAddr.m_BlnEnableItemEventMenu = true;
            this.cboOrderliesAddr.MaxLength = 25;
            this.cboOrderliesAddr.Name = "cboOrderliesAddr";
            this.cboOrderliesAddr.SelectedIndex = -1;
            this.cboOrderliesAddr.SelectedItem = null;
            this.cboOrderliesAddr.SelectionStart = 0;
            this.cboOrderliesAddr.Size = new System.Drawing.Size(462, 23);
            this.cboOrderliesAddr.TabIndex = 9;
            this.cboOrderliesAddr.TextBackColor = System.Drawing.Color.White;
            this.cboOrderliesAddr.TextForeColor = System.Drawing.Color.Black;
            this.cboRelation.AccessibleDescription = "与患者关系";
            this.cboRelation.BorderColor = System.Drawing.Color.Black;
            this.cboRelation.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cboRelation.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cboRelation.DropButtonForeColor = System.Drawing.Color.Black;
            this.cboRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboRelation.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboRelation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboRelation.ListBackColor = System.Drawing.Color.White;
            this.cboRelation.ListForeColor = System.Drawing.Color.Black;
            this.cboRelation.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cboRelation.ListSelectedForeColor = System.Drawing.Color.White;
            this.cboRelation.Location = new System.Drawing.Point(377, 69);
            this.cboRelation.m_BlnEnableItemEventMenu = true;
            this.cboRelation.MaxLength = 15;
            this.cboRelation.Name = "cboRelation";
            this.cboRelation.SelectedIndex = -1;
            this.cboRelation.SelectedItem = null;
            this.cboRelation.SelectionStart = 0;
            this.cboRelation.Size = new System.Drawing.Size(178, 23);
            this.cboRelation.TabIndex = 7;
            this.cboRelation.TextBackColor = System.Drawing.Color.White;
            this.cboRelation.TextForeColor = System.Drawing.Color.Black;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(13, 286);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 28);
            this.label21.TabIndex = 0;
            this.label21.Text = "发病对家庭\r\n社会影响";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(587, 127);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 14);
            this.label20.TabIndex = 0;
            this.label20.Text = "连续  病程";
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(27, 153);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 28);
            this.label19.TabIndex = 0;
            this.label19.Text = "以往主要\r\n 症  状";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 14);
            this.label17.TabIndex = 0;
            this.label17.Text = "经 济  状 况";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(301, 127);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "起 病 形式";
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(1, 126);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 14);
            this.label15.TabIndex = 0;
            this.label15.Text = "* 初发病 日期";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(585, 100);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 14);
            this.label14.TabIndex = 0;
            this.label14.Text = "看护人邮编";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(-1, 100);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(98, 14);
            this.label13.TabIndex = 0;
            this.label13.Text = "看 护人  地址";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(585, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "看护人电话";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(299, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "与患者关系";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "看 护人 姓 名";
            // 
            // AddInfoTwo
            // 
            this.AddInfoTwo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.AddInfoTwo.Controls.Add(this.panel11);
            this.AddInfoTwo.Location = new System.Drawing.Point(4, 23);
            this.AddInfoTwo.Name = "AddInfoTwo";
            this.AddInfoTwo.Padding = new System.Windows.Forms.Padding(3);
            this.AddInfoTwo.Size = new System.Drawing.Size(867, 434);
            this.AddInfoTwo.TabIndex = 1;
            this.AddInfoTwo.Text = "第二页";
            this.AddInfoTwo.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Controls.Add(this.panel15);
            this.panel11.Controls.Add(this.label69);
            this.panel11.Controls.Add(this.timMCCYDate);
            this.panel11.Controls.Add(this.label64);
            this.panel11.Controls.Add(this.timQZDate);
            this.panel11.Controls.Add(this.timCZDate);
            this.panel11.Controls.Add(this.label59);
            this.panel11.Controls.Add(this.label58);
            this.panel11.Controls.Add(this.panel10);
            this.panel11.Controls.Add(this.panel9);
            this.panel11.Controls.Add(this.label48);
            this.panel11.Controls.Add(this.label43);
            this.panel11.Controls.Add(this.panel14);
            this.panel11.Controls.Add(this.panel13);
            this.panel11.Controls.Add(this.cboZYCS);
            this.panel11.Controls.Add(this.cbo_ZDBM);
            this.panel11.Controls.Add(this.cbo_QDZD);
            this.panel11.Controls.Add(this.cboCZHjalririaBLH);
            this.panel11.Controls.Add(this.cboCZHjalriria);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.label61);
            this.panel11.Controls.Add(this.label63);
            this.panel11.Controls.Add(this.label68);
            this.panel11.Controls.Add(this.label67);
            this.panel11.Controls.Add(this.label66);
            this.panel11.Controls.Add(this.label65);
            this.panel11.Controls.Add(this.label62);
            this.panel11.Controls.Add(this.label60);
            this.panel11.Controls.Add(this.label53);
            this.panel11.Location = new System.Drawing.Point(0, 1);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(869, 450);
            this.panel11.TabIndex = 1;
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.label75);
            this.panel15.Controls.Add(this.cbo_SFJD_JL);
            this.panel15.Controls.Add(this.rdb_SFJD_Y);
            this.panel15.Controls.Add(this.label73);
            this.panel15.Controls.Add(this.rdb_SFJD_N);
            this.panel15.Controls.Add(this.label74);
            this.panel15.Location = new System.Drawing.Point(97, 376);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(737, 31);
            this.panel15.TabIndex = 13;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label75.Location = new System.Drawing.Point(721, 6);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(24, 16);
            this.label75.TabIndex = 134;
            this.label75.Text = "）";
            // 
            // cbo_SFJD_JL
            // 
            this.cbo_SFJD_JL.AccessibleDescription = "";
            this.cbo_SFJD_JL.BorderColor = System.Drawing.Color.Black;
            this.cbo_SFJD_JL.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_SFJD_JL.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_SFJD_JL.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_SFJD_JL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_SFJD_JL.Enabled = false;
            this.cbo_SFJD_JL.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFJD_JL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFJD_JL.ListBackColor = System.Drawing.Color.White;
            this.cbo_SFJD_JL.ListForeColor = System.Drawing.Color.Black;
            this.cbo_SFJD_JL.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_SFJD_JL.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_SFJD_JL.Location = new System.Drawing.Point(155, 3);
            this.cbo_SFJD_JL.m_BlnEnableItemEventMenu = true;
            this.cbo_SFJD_JL.MaxLength = 50;
            this.cbo_SFJD_JL.Name = "cbo_SFJD_JL";
            this.cbo_SFJD_JL.SelectedIndex = -1;
            this.cbo_SFJD_JL.SelectedItem = null;
            this.cbo_SFJD_JL.SelectionStart = 0;
            this.cbo_SFJD_JL.Size = new System.Drawing.Size(566, 23);
            this.cbo_SFJD_JL.TabIndex = 2;
            this.cbo_SFJD_JL.TextBackColor = System.Drawing.Color.White;
            this.cbo_SFJD_JL.TextForeColor = System.Drawing.Color.Black;
            // 
            // rdb_SFJD_Y
            // 
            this.rdb_SFJD_Y.AutoSize = true;
            this.rdb_SFJD_Y.Location = new System.Drawing.Point(70, 5);
            this.rdb_SFJD_Y.Name = "rdb_SFJD_Y";
            this.rdb_SFJD_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_SFJD_Y.TabIndex = 1;
            this.rdb_SFJD_Y.TabStop = true;
            this.rdb_SFJD_Y.Text = "有";
            this.rdb_SFJD_Y.UseVisualStyleBackColor = true;
            this.rdb_SFJD_Y.CheckedChanged += new System.EventHandler(this.rdb_SFJD_Y_CheckedChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label73.Location = new System.Drawing.Point(99, 6);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(24, 16);
            this.label73.TabIndex = 132;
            this.label73.Text = "（";
            // 
            // rdb_SFJD_N
            // 
            this.rdb_SFJD_N.AutoSize = true;
            this.rdb_SFJD_N.Location = new System.Drawing.Point(10, 5);
            this.rdb_SFJD_N.Name = "rdb_SFJD_N";
            this.rdb_SFJD_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_SFJD_N.TabIndex = 0;
            this.rdb_SFJD_N.TabStop = true;
            this.rdb_SFJD_N.Text = "无";
            this.rdb_SFJD_N.UseVisualStyleBackColor = true;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(120, 7);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(35, 14);
            this.label74.TabIndex = 131;
            this.label74.Text = "结论";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(0, 382);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(98, 14);
            this.label69.TabIndex = 276;
            this.label69.Text = "司  法 鉴  定";
            // 
            // timMCCYDate
            // 
            this.timMCCYDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.timMCCYDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.timMCCYDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.timMCCYDate.Location = new System.Drawing.Point(562, 211);
            this.timMCCYDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYY年_MM月_DD日;
            this.timMCCYDate.Mask = "0000年90月90日";
            this.timMCCYDate.Name = "timMCCYDate";
            this.timMCCYDate.Size = new System.Drawing.Size(125, 23);
            this.timMCCYDate.TabIndex = 8;
            this.timMCCYDate.ValidatingType = typeof(System.DateTime);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(463, 215);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(98, 14);
            this.label64.TabIndex = 274;
            this.label64.Text = "*末次出院日期";
            // 
            // timQZDate
            // 
            this.timQZDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.timQZDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.timQZDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.timQZDate.Location = new System.Drawing.Point(562, 153);
            this.timQZDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYY年_MM月_DD日;
            this.timQZDate.Mask = "0000年90月90日";
            this.timQZDate.Name = "timQZDate";
            this.timQZDate.Size = new System.Drawing.Size(125, 23);
            this.timQZDate.TabIndex = 4;
            this.timQZDate.ValidatingType = typeof(System.DateTime);
            // 
            // timCZDate
            // 
            this.timCZDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.timCZDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.timCZDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.timCZDate.Location = new System.Drawing.Point(97, 153);
            this.timCZDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YYYY年_MM月_DD日;
            this.timCZDate.Mask = "0000年90月90日";
            this.timCZDate.Name = "timCZDate";
            this.timCZDate.Size = new System.Drawing.Size(125, 23);
            this.timCZDate.TabIndex = 3;
            this.timCZDate.ValidatingType = typeof(System.DateTime);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(491, 157);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(70, 14);
            this.label59.TabIndex = 270;
            this.label59.Text = "*确诊日期";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(1, 157);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(98, 14);
            this.label58.TabIndex = 271;
            this.label58.Text = "* 初 诊 日 期";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.panel90);
            this.panel10.Controls.Add(this.panel89);
            this.panel10.Controls.Add(this.cbo_YWZL_ZLXG);
            this.panel10.Controls.Add(this.cbo_YWZL_YWMC);
            this.panel10.Controls.Add(this.label52);
            this.panel10.Controls.Add(this.label50);
            this.panel10.Controls.Add(this.label49);
            this.panel10.Controls.Add(this.label51);
            this.panel10.Location = new System.Drawing.Point(97, 50);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(737, 59);
            this.panel10.TabIndex = 1;
            // 
            // panel90
            // 
            this.panel90.Controls.Add(this.rdb_YWZL_N);
            this.panel90.Controls.Add(this.rdb_YWZL_Y);
            this.panel90.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel90.Location = new System.Drawing.Point(2, 1);
            this.panel90.Name = "panel90";
            this.panel90.Size = new System.Drawing.Size(113, 25);
            this.panel90.TabIndex = 0;
            // 
            // rdb_YWZL_N
            // 
            this.rdb_YWZL_N.AutoSize = true;
            this.rdb_YWZL_N.Location = new System.Drawing.Point(4, 3);
            this.rdb_YWZL_N.Name = "rdb_YWZL_N";
            this.rdb_YWZL_N.Size = new System.Drawing.Size(39, 18);
            this.rdb_YWZL_N.TabIndex = 0;
            this.rdb_YWZL_N.TabStop = true;
            this.rdb_YWZL_N.Text = "无";
            this.rdb_YWZL_N.UseVisualStyleBackColor = true;
            // 
            // rdb_YWZL_Y
            // 
            this.rdb_YWZL_Y.AutoSize = true;
            this.rdb_YWZL_Y.Location = new System.Drawing.Point(70, 3);
            this.rdb_YWZL_Y.Name = "rdb_YWZL_Y";
            this.rdb_YWZL_Y.Size = new System.Drawing.Size(39, 18);
            this.rdb_YWZL_Y.TabIndex = 1;
            this.rdb_YWZL_Y.TabStop = true;
            this.rdb_YWZL_Y.Text = "有";
            this.rdb_YWZL_Y.UseVisualStyleBackColor = true;
            this.rdb_YWZL_Y.CheckedChanged += new System.EventHandler(this.rdb_YWZL_Y_CheckedChanged);
            // 
            // panel89
            // 
            this.panel89.Controls.Add(this.rdb_YWZL_MZ);
            this.panel89.Controls.Add(this.rdb_YWZL_ZY);
            this.panel89.Controls.Add(this.rdb_YWZL_SQ);
            this.panel89.Controls.Add(this.rdb_YWZL_JTBC);
            this.panel89.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel89.Location = new System.Drawing.Point(128, 1);
            this.panel89.Name = "panel89";
            this.panel89.Size = new System.Drawing.Size(349, 25);
            this.panel89.TabIndex = 1;
            // 
            // rdb_YWZL_MZ
            // 
            this.rdb_YWZL_MZ.AutoSize = true;
            this.rdb_YWZL_MZ.Enabled = false;
            this.rdb_YWZL_MZ.Location = new System.Drawing.Point(205, 3);
            this.rdb_YWZL_MZ.Name = "rdb_YWZL_MZ";
            this.rdb_YWZL_MZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_YWZL_MZ.TabIndex = 2;
            this.rdb_YWZL_MZ.TabStop = true;
            this.rdb_YWZL_MZ.Text = "门诊";
            this.rdb_YWZL_MZ.UseVisualStyleBackColor = true;
            // 
            // rdb_YWZL_ZY
            // 
            this.rdb_YWZL_ZY.AutoSize = true;
            this.rdb_YWZL_ZY.Enabled = false;
            this.rdb_YWZL_ZY.Location = new System.Drawing.Point(13, 3);
            this.rdb_YWZL_ZY.Name = "rdb_YWZL_ZY";
            this.rdb_YWZL_ZY.Size = new System.Drawing.Size(53, 18);
            this.rdb_YWZL_ZY.TabIndex = 0;
            this.rdb_YWZL_ZY.TabStop = true;
            this.rdb_YWZL_ZY.Text = "住院";
            this.rdb_YWZL_ZY.UseVisualStyleBackColor = true;
            // 
            // rdb_YWZL_SQ
            // 
            this.rdb_YWZL_SQ.AutoSize = true;
            this.rdb_YWZL_SQ.Enabled = false;
            this.rdb_YWZL_SQ.Location = new System.Drawing.Point(287, 3);
            this.rdb_YWZL_SQ.Name = "rdb_YWZL_SQ";
            this.rdb_YWZL_SQ.Size = new System.Drawing.Size(53, 18);
            this.rdb_YWZL_SQ.TabIndex = 3;
            this.rdb_YWZL_SQ.TabStop = true;
            this.rdb_YWZL_SQ.Text = "社区";
            this.rdb_YWZL_SQ.UseVisualStyleBackColor = true;
            // 
            // rdb_YWZL_JTBC
            // 
            this.rdb_YWZL_JTBC.AutoSize = true;
            this.rdb_YWZL_JTBC.Enabled = false;
            this.rdb_YWZL_JTBC.Location = new System.Drawing.Point(95, 3);
            this.rdb_YWZL_JTBC.Name = "rdb_YWZL_JTBC";
            this.rdb_YWZL_JTBC.Size = new System.Drawing.Size(81, 18);
            this.rdb_YWZL_JTBC.TabIndex = 1;
            this.rdb_YWZL_JTBC.TabStop = true;
            this.rdb_YWZL_JTBC.Text = "家庭病床";
            this.rdb_YWZL_JTBC.UseVisualStyleBackColor = true;
            // 
            // cbo_YWZL_ZLXG
            // 
            this.cbo_YWZL_ZLXG.AccessibleDescription = "";
            this.cbo_YWZL_ZLXG.BorderColor = System.Drawing.Color.Black;
            this.cbo_YWZL_ZLXG.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_YWZL_ZLXG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_YWZL_ZLXG.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_YWZL_ZLXG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_YWZL_ZLXG.Enabled = false;
            this.cbo_YWZL_ZLXG.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YWZL_ZLXG.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YWZL_ZLXG.ListBackColor = System.Drawing.Color.White;
            this.cbo_YWZL_ZLXG.ListForeColor = System.Drawing.Color.Black;
            this.cbo_YWZL_ZLXG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_YWZL_ZLXG.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_YWZL_ZLXG.Location = new System.Drawing.Point(436, 31);
            this.cbo_YWZL_ZLXG.m_BlnEnableItemEventMenu = true;
            this.cbo_YWZL_ZLXG.MaxLength = 25;
            this.cbo_YWZL_ZLXG.Name = "cbo_YWZL_ZLXG";
            this.cbo_YWZL_ZLXG.SelectedIndex = -1;
            this.cbo_YWZL_ZLXG.SelectedItem = null;
            this.cbo_YWZL_ZLXG.SelectionStart = 0;
            this.cbo_YWZL_ZLXG.Size = new System.Drawing.Size(284, 23);
            this.cbo_YWZL_ZLXG.TabIndex = 3;
            this.cbo_YWZL_ZLXG.TextBackColor = System.Drawing.Color.White;
            this.cbo_YWZL_ZLXG.TextForeColor = System.Drawing.Color.Black;
            this.cbo_YWZL_YWMC.AccessibleDescription = "";
            this.cbo_YWZL_YWMC.BorderColor = System.Drawing.Color.Black;
            this.cbo_YWZL_YWMC.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_YWZL_YWMC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_YWZL_YWMC.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_YWZL_YWMC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_YWZL_YWMC.Enabled = false;
            this.cbo_YWZL_YWMC.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YWZL_YWMC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YWZL_YWMC.ListBackColor = System.Drawing.Color.White;
            this.cbo_YWZL_YWMC.ListForeColor = System.Drawing.Color.Black;
            this.cbo_YWZL_YWMC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_YWZL_YWMC.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_YWZL_YWMC.Location = new System.Drawing.Point(95, 31);
            this.cbo_YWZL_YWMC.m_BlnEnableItemEventMenu = true;
            this.cbo_YWZL_YWMC.MaxLength = 25;
            this.cbo_YWZL_YWMC.Name = "cbo_YWZL_YWMC";
            this.cbo_YWZL_YWMC.SelectedIndex = -1;
            this.cbo_YWZL_YWMC.SelectedItem = null;
            this.cbo_YWZL_YWMC.SelectionStart = 0;
            this.cbo_YWZL_YWMC.Size = new System.Drawing.Size(254, 23);
            this.cbo_YWZL_YWMC.TabIndex = 2;
            this.cbo_YWZL_YWMC.TextBackColor = System.Drawing.Color.White;
            this.cbo_YWZL_YWMC.TextForeColor = System.Drawing.Color.Black;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label52.Location = new System.Drawing.Point(477, 5);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(24, 16);
            this.label52.TabIndex = 0;
            this.label52.Text = "）";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(374, 32);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(63, 14);
            this.label50.TabIndex = 0;
            this.label50.Text = "治疗效果";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(3, 32);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(91, 14);
            this.label49.TabIndex = 0;
            this.label49.Text = "用过何种药物";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label51.Location = new System.Drawing.Point(109, 5);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(24, 16);
            this.label51.TabIndex = 0;
            this.label51.Text = "（";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.rdb_JZS_Negative);
            this.panel9.Controls.Add(this.rdb_JZS_Positive);
            this.panel9.Controls.Add(this.label45);
            this.panel9.Controls.Add(this.label44);
            this.panel9.Controls.Add(this.cbo_JZS_YHZGX);
            this.panel9.Controls.Add(this.cbo_JZS_JBMC);
            this.panel9.Controls.Add(this.label46);
            this.panel9.Controls.Add(this.label47);
            this.panel9.Location = new System.Drawing.Point(97, 11);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(737, 33);
            this.panel9.TabIndex = 0;
            // 
            // rdb_JZS_Negative
            // 
            this.rdb_JZS_Negative.AutoSize = true;
            this.rdb_JZS_Negative.Location = new System.Drawing.Point(6, 6);
            this.rdb_JZS_Negative.Name = "rdb_JZS_Negative";
            this.rdb_JZS_Negative.Size = new System.Drawing.Size(67, 18);
            this.rdb_JZS_Negative.TabIndex = 0;
            this.rdb_JZS_Negative.TabStop = true;
            this.rdb_JZS_Negative.Text = "阴性，";
            this.rdb_JZS_Negative.UseVisualStyleBackColor = true;
            // 
            // rdb_JZS_Positive
            // 
            this.rdb_JZS_Positive.AutoSize = true;
            this.rdb_JZS_Positive.Location = new System.Drawing.Point(73, 6);
            this.rdb_JZS_Positive.Name = "rdb_JZS_Positive";
            this.rdb_JZS_Positive.Size = new System.Drawing.Size(53, 18);
            this.rdb_JZS_Positive.TabIndex = 1;
            this.rdb_JZS_Positive.TabStop = true;
            this.rdb_JZS_Positive.Text = "阳性";
            this.rdb_JZS_Positive.UseVisualStyleBackColor = true;
            this.rdb_JZS_Positive.CheckedChanged += new System.EventHandler(this.rdb_JZS_Positive_CheckedChanged);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(449, 8);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(77, 14);
            this.label45.TabIndex = 4;
            this.label45.Text = "与患者关系";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(132, 8);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(63, 14);
            this.label44.TabIndex = 2;
            this.label44.Text = "疾病名称";
            // 
            // cbo_JZS_YHZGX
            // 
            this.cbo_JZS_YHZGX.AccessibleDescription = "";
            this.cbo_JZS_YHZGX.BorderColor = System.Drawing.Color.Black;
            this.cbo_JZS_YHZGX.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_JZS_YHZGX.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_JZS_YHZGX.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_JZS_YHZGX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_JZS_YHZGX.Enabled = false;
            this.cbo_JZS_YHZGX.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_JZS_YHZGX.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_JZS_YHZGX.ListBackColor = System.Drawing.Color.White;
            this.cbo_JZS_YHZGX.ListForeColor = System.Drawing.Color.Black;
            this.cbo_JZS_YHZGX.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_JZS_YHZGX.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_JZS_YHZGX.Location = new System.Drawing.Point(526, 4);
            this.cbo_JZS_YHZGX.m_BlnEnableItemEventMenu = true;
            this.cbo_JZS_YHZGX.MaxLength = 25;
            this.cbo_JZS_YHZGX.Name = "cbo_JZS_YHZGX";
            this.cbo_JZS_YHZGX.SelectedIndex = -1;
            this.cbo_JZS_YHZGX.SelectedItem = null;
            this.cbo_JZS_YHZGX.SelectionStart = 0;
            this.cbo_JZS_YHZGX.Size = new System.Drawing.Size(194, 23);
            this.cbo_JZS_YHZGX.TabIndex = 5;
            this.cbo_JZS_YHZGX.TextBackColor = System.Drawing.Color.White;
            this.cbo_JZS_YHZGX.TextForeColor = System.Drawing.Color.Black;
            this.cbo_JZS_JBMC.AccessibleDescription = "";
            this.cbo_JZS_JBMC.BorderColor = System.Drawing.Color.Black;
            this.cbo_JZS_JBMC.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_JZS_JBMC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_JZS_JBMC.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_JZS_JBMC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_JZS_JBMC.Enabled = false;
            this.cbo_JZS_JBMC.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_JZS_JBMC.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_JZS_JBMC.ListBackColor = System.Drawing.Color.White;
            this.cbo_JZS_JBMC.ListForeColor = System.Drawing.Color.Black;
            this.cbo_JZS_JBMC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_JZS_JBMC.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_JZS_JBMC.Location = new System.Drawing.Point(195, 4);
            this.cbo_JZS_JBMC.m_BlnEnableItemEventMenu = true;
            this.cbo_JZS_JBMC.MaxLength = 25;
            this.cbo_JZS_JBMC.Name = "cbo_JZS_JBMC";
            this.cbo_JZS_JBMC.SelectedIndex = -1;
            this.cbo_JZS_JBMC.SelectedItem = null;
            this.cbo_JZS_JBMC.SelectionStart = 0;
            this.cbo_JZS_JBMC.Size = new System.Drawing.Size(245, 23);
            this.cbo_JZS_JBMC.TabIndex = 3;
            this.cbo_JZS_JBMC.TextBackColor = System.Drawing.Color.White;
            this.cbo_JZS_JBMC.TextForeColor = System.Drawing.Color.Black;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.Location = new System.Drawing.Point(115, 7);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(24, 16);
            this.label46.TabIndex = 0;
            this.label46.Text = "（";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.Location = new System.Drawing.Point(720, 7);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(24, 16);
            this.label47.TabIndex = 0;
            this.label47.Text = "）";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 54);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(91, 14);
            this.label48.TabIndex = 232;
            this.label48.Text = "以往治疗情况";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 17);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(91, 14);
            this.label43.TabIndex = 233;
            this.label43.Text = "家   族   史";
            // 
            // panel14
            // 
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel14.Controls.Add(this.rdb_ZDBZ_CCMD);
            this.panel14.Controls.Add(this.rdb_ZDBZ_ICD);
            this.panel14.Location = new System.Drawing.Point(484, 347);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(350, 23);
            this.panel14.TabIndex = 12;
            // 
            // rdb_ZDBZ_CCMD
            // 
            this.rdb_ZDBZ_CCMD.AutoSize = true;
            this.rdb_ZDBZ_CCMD.Location = new System.Drawing.Point(201, 2);
            this.rdb_ZDBZ_CCMD.Name = "rdb_ZDBZ_CCMD";
            this.rdb_ZDBZ_CCMD.Size = new System.Drawing.Size(116, 18);
            this.rdb_ZDBZ_CCMD.TabIndex = 1;
            this.rdb_ZDBZ_CCMD.TabStop = true;
            this.rdb_ZDBZ_CCMD.Text = "CCMD-3(00-99)";
            this.rdb_ZDBZ_CCMD.UseVisualStyleBackColor = true;
            // 
            // rdb_ZDBZ_ICD
            // 
            this.rdb_ZDBZ_ICD.AutoSize = true;
            this.rdb_ZDBZ_ICD.Location = new System.Drawing.Point(26, 2);
            this.rdb_ZDBZ_ICD.Name = "rdb_ZDBZ_ICD";
            this.rdb_ZDBZ_ICD.Size = new System.Drawing.Size(130, 18);
            this.rdb_ZDBZ_ICD.TabIndex = 0;
            this.rdb_ZDBZ_ICD.TabStop = true;
            this.rdb_ZDBZ_ICD.Text = "ICD-10(F00-F99)";
            this.rdb_ZDBZ_ICD.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.chk_ZDFL_QT);
            this.panel13.Controls.Add(this.chk_ZDFL_QTJBSZJSZA);
            this.panel13.Controls.Add(this.chk_ZDFL_ChildrenJSZA);
            this.panel13.Controls.Add(this.chk_ZDFL_JSHXWZSZJSZA);
            this.panel13.Controls.Add(this.cbo_ZDFL_QT);
            this.panel13.Controls.Add(this.chk_ZDFL_JSFYCZ);
            this.panel13.Controls.Add(this.chk_ZDFL_NQZXJSZA);
            this.panel13.Controls.Add(this.chk_ZDFL_RGZA);
            this.panel13.Controls.Add(this.chk_ZDFL_YXLYSXGDJSZA);
            this.panel13.Controls.Add(this.chk_ZDFL_QGXJSZA);
            this.panel13.Controls.Add(this.chk_ZDFL_SJZ);
            this.panel13.Controls.Add(this.chk_ZDFL_PZXJSB);
            this.panel13.Controls.Add(this.chk_ZDFL_JSFLZ);
            this.panel13.Location = new System.Drawing.Point(97, 240);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(737, 72);
            this.panel13.TabIndex = 9;
            // 
            // chk_ZDFL_QT
            // 
            this.chk_ZDFL_QT.AutoSize = true;
            this.chk_ZDFL_QT.Location = new System.Drawing.Point(187, 44);
            this.chk_ZDFL_QT.Name = "chk_ZDFL_QT";
            this.chk_ZDFL_QT.Size = new System.Drawing.Size(54, 18);
            this.chk_ZDFL_QT.TabIndex = 11;
            this.chk_ZDFL_QT.Text = "其它";
            this.chk_ZDFL_QT.UseVisualStyleBackColor = true;
            this.chk_ZDFL_QT.CheckedChanged += new System.EventHandler(this.chk_ZDFL_QT_CheckedChanged);
            // 
            // chk_ZDFL_QTJBSZJSZA
            // 
            this.chk_ZDFL_QTJBSZJSZA.AutoSize = true;
            this.chk_ZDFL_QTJBSZJSZA.Location = new System.Drawing.Point(6, 23);
            this.chk_ZDFL_QTJBSZJSZA.Name = "chk_ZDFL_QTJBSZJSZA";
            this.chk_ZDFL_QTJBSZJSZA.Size = new System.Drawing.Size(180, 18);
            this.chk_ZDFL_QTJBSZJSZA.TabIndex = 5;
            this.chk_ZDFL_QTJBSZJSZA.Text = "躯体疾病所致精神障碍，";
            this.chk_ZDFL_QTJBSZJSZA.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_ChildrenJSZA
            // 
            this.chk_ZDFL_ChildrenJSZA.AutoSize = true;
            this.chk_ZDFL_ChildrenJSZA.Location = new System.Drawing.Point(6, 44);
            this.chk_ZDFL_ChildrenJSZA.Name = "chk_ZDFL_ChildrenJSZA";
            this.chk_ZDFL_ChildrenJSZA.Size = new System.Drawing.Size(166, 18);
            this.chk_ZDFL_ChildrenJSZA.TabIndex = 10;
            this.chk_ZDFL_ChildrenJSZA.Text = "儿童少年期精神障碍，";
            this.chk_ZDFL_ChildrenJSZA.UseVisualStyleBackColor = true;
            // 
            // chk_ZDFL_JSHXWZSZJSZA
            // 
            this.chk_ZDFL_JSHXWZSZJSZA.AutoSize = true;
            this.chk_ZDFL_JSHXWZSZJSZA.Location = new System.Drawing.Point(530, 3);
            this.chk_ZDFL_JSHXWZSZJSZA.Name = "chk_ZDFL_JSHXWZSZJSZA";
            this.chk_ZDFL_JSHXWZSZJSZA.Size = new System.Drawing.Size(208, 18);
            this.chk_ZDFL_JSHXWZSZJSZA.TabIndex = 4;
            this.chk_ZDFL_JSHXWZSZJSZA.Text = "精神活性物质所致精神障碍，";
            this.chk_ZDFL_JSHXWZSZJSZA.UseVisualStyleBackColor = true;
            // 
            // cbo_ZDFL_QT
            // 
            this.cbo_ZDFL_QT.AccessibleDescription = "";
            this.cbo_ZDFL_QT.BorderColor = System.Drawing.Color.Black;
            this.cbo_ZDFL_QT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_ZDFL_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_ZDFL_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_ZDFL_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_ZDFL_QT.Enabled = false;
            this.cbo_ZDFL_QT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_ZDFL_QT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_ZDFL_QT.ListBackColor = System.Drawing.Color.White;
        }

		#endregion

    }
}
