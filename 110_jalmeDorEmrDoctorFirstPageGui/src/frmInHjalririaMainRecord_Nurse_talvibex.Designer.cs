namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    partial class frmInHjalririaMainRecord_Nurse_talvibex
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
            this.gpbInfo = new System.Windows.Forms.GroupBox();
            this.panel56 = new System.Windows.Forms.Panel();
            this.txtYJLDSHCS = new jalmeDor.Base.Control.ctlRichTextBox();
            this.panel53 = new System.Windows.Forms.Panel();
            this.m_cbo_YCBW_WYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_DCYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_QTBWYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_ZGCYC1 = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_JGCYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_ZCYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_GGCYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_GGCLCYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_ZGCYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCBW_WZGCYC = new System.Windows.Forms.RadioButton();
            this.panel52 = new System.Windows.Forms.Panel();
            this.m_cbo_YCFXPG_DDFX = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCFXPG_JGFX = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCFXPG_GDFX = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCFXPG_ZDFX = new System.Windows.Forms.RadioButton();
            this.panel51 = new System.Windows.Forms.Panel();
            this.m_cbo_YCLY_WYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCLY_ZQTLYRZSYYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCLY_ZQTYYZRSYYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCLY_ZYLYRZSYYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCLY_ZJTRZSYYYC = new System.Windows.Forms.RadioButton();
            this.panel50 = new System.Windows.Forms.Panel();
            this.m_cbo_YCJB_WYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCJB_SHJ = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCJB_SJ = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCJB_EJ = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCJB_YJ = new System.Windows.Forms.RadioButton();
            this.panel49 = new System.Windows.Forms.Panel();
            this.m_cbo_YCSQ_WYC = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCSQ_ZYH = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCSQ_ZYQ = new System.Windows.Forms.RadioButton();
            this.label159 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label162 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.panel43 = new System.Windows.Forms.Panel();
            this.m_cbo_ZCYY_JKYY = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZCYY_QTYY = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZCYY_HJYS = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZCYY_ZLYWMZYY = new System.Windows.Forms.RadioButton();
            this.panel42 = new System.Windows.Forms.Panel();
            this.m_cbo_SHCD_YJ = new System.Windows.Forms.RadioButton();
            this.m_cbo_SHCD_WZCSH = new System.Windows.Forms.RadioButton();
            this.m_cbo_SHCD_SJ = new System.Windows.Forms.RadioButton();
            this.m_cbo_SHCD_EJ = new System.Windows.Forms.RadioButton();
            this.panel41 = new System.Windows.Forms.Panel();
            this.m_cbo_ZYQJSFFSZC_S = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZYQJSFFSZC_F = new System.Windows.Forms.RadioButton();
            this.panel40 = new System.Windows.Forms.Panel();
            this.m_cbo_DDYY_JKYY = new System.Windows.Forms.RadioButton();
            this.m_cbo_DDYY_QTYY = new System.Windows.Forms.RadioButton();
            this.m_cbo_DDYY_HJYS = new System.Windows.Forms.RadioButton();
            this.m_cbo_DDYY_ZLYWMZYY = new System.Windows.Forms.RadioButton();
            this.panel39 = new System.Windows.Forms.Panel();
            this.m_cbo_SHCD_YJ1 = new System.Windows.Forms.RadioButton();
            this.m_cbo_SHCD_WZCSH1 = new System.Windows.Forms.RadioButton();
            this.m_cbo_SHCD_SJ1 = new System.Windows.Forms.RadioButton();
            this.m_cbo_SHCD_EJ1 = new System.Windows.Forms.RadioButton();
            this.panel38 = new System.Windows.Forms.Panel();
            this.m_cbo_ZYQJSFFSDD_S = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZYQJSFFSDD_F = new System.Windows.Forms.RadioButton();
            this.label152 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.label164 = new System.Windows.Forms.Label();
            this.panel54 = new System.Windows.Forms.Panel();
            this.m_cbo_ZCDDYY_WDD = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZCDDYY_YQTYSEZCDD = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD = new System.Windows.Forms.RadioButton();
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD = new System.Windows.Forms.RadioButton();
            this.panel48 = new System.Windows.Forms.Panel();
            this.m_cbo_FSDDYZCD_WDD = new System.Windows.Forms.RadioButton();
            this.m_cbo_FSDDYZCD_SJ = new System.Windows.Forms.RadioButton();
            this.m_cbo_FSDDYZCD_EJ = new System.Windows.Forms.RadioButton();
            this.m_cbo_FSDDYZCD_YJ = new System.Windows.Forms.RadioButton();
            this.m_cbo_FSDDYZCD_WSS = new System.Windows.Forms.RadioButton();
            this.panel47 = new System.Windows.Forms.Panel();
            this.m_cbo_SFZCDD_S = new System.Windows.Forms.RadioButton();
            this.m_cbo_SFZCDD_F = new System.Windows.Forms.RadioButton();
            this.panel46 = new System.Windows.Forms.Panel();
            this.m_cbo_SFDD_S = new System.Windows.Forms.RadioButton();
            this.m_cbo_SFDD_F = new System.Windows.Forms.RadioButton();
            this.panel45 = new System.Windows.Forms.Panel();
            this.m_cbo_DDZCFXPG_DDFX = new System.Windows.Forms.RadioButton();
            this.m_cbo_DDZCFXPG_GDFX = new System.Windows.Forms.RadioButton();
            this.m_cbo_DDZCFXPG_ZDFX = new System.Windows.Forms.RadioButton();
            this.label161 = new System.Windows.Forms.Label();
            this.label163 = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.txtYCFQ = new jalmeDor.Base.Control.ctlRichTextBox();
            this.panel44 = new System.Windows.Forms.Panel();
            this.m_cbo_GDTC_Y = new System.Windows.Forms.RadioButton();
            this.m_cbo_GDTC_W = new System.Windows.Forms.RadioButton();
            this.panel37 = new System.Windows.Forms.Panel();
            this.m_cbo_YNFS_S = new System.Windows.Forms.RadioButton();
            this.m_cbo_YNFS_F = new System.Windows.Forms.RadioButton();
            this.panel36 = new System.Windows.Forms.Panel();
            this.m_cbo_YCQKDRYC_S = new System.Windows.Forms.RadioButton();
            this.m_cbo_YCQKDRYC_F = new System.Windows.Forms.RadioButton();
            this.panel35 = new System.Windows.Forms.Panel();
            this.m_cbo_SYFYLX_FRFY = new System.Windows.Forms.RadioButton();
            this.m_cbo_SYFYLX_KQSS = new System.Windows.Forms.RadioButton();
            this.m_cbo_SYFYLX_JMY = new System.Windows.Forms.RadioButton();
            this.m_cbo_SYFYLX_JXFSZ = new System.Windows.Forms.RadioButton();
            this.panel34 = new System.Windows.Forms.Panel();
            this.m_cbo_SYFY_Y = new System.Windows.Forms.RadioButton();
            this.m_cbo_SYFY_W = new System.Windows.Forms.RadioButton();
            this.label153 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.m_pnlNewBase.SuspendLayout();
            this.gpbInfo.SuspendLayout();
            this.panel56.SuspendLayout();
            this.panel53.SuspendLayout();
            this.panel52.SuspendLayout();
            this.panel51.SuspendLayout();
            this.panel50.SuspendLayout();
            this.panel49.SuspendLayout();
            this.panel43.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel54.SuspendLayout();
            this.panel48.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel34.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowMarriage = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_tipMain.SetToolTip(this.m_cmdModifyPatientInfo, "点击查看和修改患者详细信息");
            // 
            // gpbInfo
            // 
            this.gpbInfo.Controls.Add(this.panel56);
            this.gpbInfo.Controls.Add(this.panel53);
            this.gpbInfo.Controls.Add(this.panel52);
            this.gpbInfo.Controls.Add(this.panel51);
            this.gpbInfo.Controls.Add(this.panel50);
            this.gpbInfo.Controls.Add(this.panel49);
            this.gpbInfo.Controls.Add(this.label159);
            this.gpbInfo.Controls.Add(this.label160);
            this.gpbInfo.Controls.Add(this.label162);
            this.gpbInfo.Controls.Add(this.label158);
            this.gpbInfo.Controls.Add(this.label157);
            this.gpbInfo.Controls.Add(this.label155);
            this.gpbInfo.Controls.Add(this.panel43);
            this.gpbInfo.Controls.Add(this.panel42);
            this.gpbInfo.Controls.Add(this.panel41);
            this.gpbInfo.Controls.Add(this.panel40);
            this.gpbInfo.Controls.Add(this.panel39);
            this.gpbInfo.Controls.Add(this.panel38);
            this.gpbInfo.Controls.Add(this.label152);
            this.gpbInfo.Controls.Add(this.label151);
            this.gpbInfo.Controls.Add(this.label150);
            this.gpbInfo.Controls.Add(this.label149);
            this.gpbInfo.Controls.Add(this.label148);
            this.gpbInfo.Controls.Add(this.label147);
            this.gpbInfo.Controls.Add(this.label164);
            this.gpbInfo.Controls.Add(this.panel54);
            this.gpbInfo.Controls.Add(this.panel48);
            this.gpbInfo.Controls.Add(this.panel47);
            this.gpbInfo.Controls.Add(this.panel46);
            this.gpbInfo.Controls.Add(this.panel45);
            this.gpbInfo.Controls.Add(this.label161);
            this.gpbInfo.Controls.Add(this.label163);
            this.gpbInfo.Controls.Add(this.label156);
            this.gpbInfo.Controls.Add(this.label154);
            this.gpbInfo.Controls.Add(this.txtYCFQ);
            this.gpbInfo.Controls.Add(this.panel44);
            this.gpbInfo.Controls.Add(this.panel37);
            this.gpbInfo.Controls.Add(this.panel36);
            this.gpbInfo.Controls.Add(this.panel35);
            this.gpbInfo.Controls.Add(this.panel34);
            this.gpbInfo.Controls.Add(this.label153);
            this.gpbInfo.Controls.Add(this.label146);
            this.gpbInfo.Controls.Add(this.label145);
            this.gpbInfo.Controls.Add(this.label144);
            this.gpbInfo.Controls.Add(this.label143);
            this.gpbInfo.Controls.Add(this.label142);
            this.gpbInfo.Controls.Add(this.label141);
            this.gpbInfo.Location = new System.Drawing.Point(6, 81);
            this.gpbInfo.Name = "gpbInfo";
            this.gpbInfo.Size = new System.Drawing.Size(873, 552);
            this.gpbInfo.TabIndex = 4;
            this.gpbInfo.TabStop = false;
            this.gpbInfo.Text = "患者护理相关情况：";
            // 
            // panel56
            // 
            this.panel56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel56.Controls.Add(this.txtYJLDSHCS);
            this.panel56.Location = new System.Drawing.Point(236, 239);
            this.panel56.Name = "panel56";
            this.panel56.Size = new System.Drawing.Size(91, 20);
            this.panel56.TabIndex = 430;
            // 
            // txtYJLDSHCS
            // 
            this.txtYJLDSHCS.AccessibleDescription = "有记录的伤害次数";
            this.txtYJLDSHCS.BackColor = System.Drawing.Color.White;
            this.txtYJLDSHCS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtYJLDSHCS.ForeColor = System.Drawing.Color.Black;
            this.txtYJLDSHCS.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtYJLDSHCS.Location = new System.Drawing.Point(-1, -1);
            this.txtYJLDSHCS.m_BlnIgnoreUserInfo = false;
            this.txtYJLDSHCS.m_BlnPartControl = false;
            this.txtYJLDSHCS.m_BlnReadOnly = false;
            this.txtYJLDSHCS.m_BlnUnderLineDST = false;
            this.txtYJLDSHCS.m_ClrDST = System.Drawing.Color.Red;
            this.txtYJLDSHCS.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtYJLDSHCS.m_IntCanModifyTime = 6;
            this.txtYJLDSHCS.m_IntPartControlLength = 0;
            this.txtYJLDSHCS.m_IntPartControlStartIndex = 0;
            this.txtYJLDSHCS.m_StrUserID = "";
            this.txtYJLDSHCS.m_StrUserName = "";
            this.txtYJLDSHCS.MaxLength = 8000;
            this.txtYJLDSHCS.Multiline = false;
            this.txtYJLDSHCS.Name = "txtYJLDSHCS";
            this.txtYJLDSHCS.Size = new System.Drawing.Size(91, 20);
            this.txtYJLDSHCS.TabIndex = 371;
            this.txtYJLDSHCS.Text = "";
            // 
            // panel53
            // 
            this.panel53.BackColor = System.Drawing.Color.Transparent;
            this.panel53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel53.Controls.Add(this.m_cbo_YCBW_WYC);
            this.panel53.Controls.Add(this.m_cbo_YCBW_DCYC);
            this.panel53.Controls.Add(this.m_cbo_YCBW_QTBWYC);
            this.panel53.Controls.Add(this.m_cbo_YCBW_ZGCYC1);
            this.panel53.Controls.Add(this.m_cbo_YCBW_JGCYC);
            this.panel53.Controls.Add(this.m_cbo_YCBW_ZCYC);
            this.panel53.Controls.Add(this.m_cbo_YCBW_GGCYC);
            this.panel53.Controls.Add(this.m_cbo_YCBW_GGCLCYC);
            this.panel53.Controls.Add(this.m_cbo_YCBW_ZGCYC);
            this.panel53.Controls.Add(this.m_cbo_YCBW_WZGCYC);
            this.panel53.Location = new System.Drawing.Point(236, 395);
            this.panel53.Name = "panel53";
            this.panel53.Size = new System.Drawing.Size(565, 44);
            this.panel53.TabIndex = 429;
            // 
            // m_cbo_YCBW_WYC
            // 
            this.m_cbo_YCBW_WYC.AccessibleDescription = "压疮部位>无压疮";
            this.m_cbo_YCBW_WYC.AutoSize = true;
            this.m_cbo_YCBW_WYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_WYC.Location = new System.Drawing.Point(3, 3);
            this.m_cbo_YCBW_WYC.Name = "m_cbo_YCBW_WYC";
            this.m_cbo_YCBW_WYC.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_YCBW_WYC.TabIndex = 37;
            this.m_cbo_YCBW_WYC.Text = "无压疮";
            this.m_cbo_YCBW_WYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_DCYC
            // 
            this.m_cbo_YCBW_DCYC.AccessibleDescription = "压疮部位>多处压疮";
            this.m_cbo_YCBW_DCYC.AutoSize = true;
            this.m_cbo_YCBW_DCYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_DCYC.Location = new System.Drawing.Point(454, 24);
            this.m_cbo_YCBW_DCYC.Name = "m_cbo_YCBW_DCYC";
            this.m_cbo_YCBW_DCYC.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_YCBW_DCYC.TabIndex = 46;
            this.m_cbo_YCBW_DCYC.Text = "多处压疮";
            this.m_cbo_YCBW_DCYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_QTBWYC
            // 
            this.m_cbo_YCBW_QTBWYC.AccessibleDescription = "压疮部位>其他部位压疮";
            this.m_cbo_YCBW_QTBWYC.AutoSize = true;
            this.m_cbo_YCBW_QTBWYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_QTBWYC.Location = new System.Drawing.Point(334, 24);
            this.m_cbo_YCBW_QTBWYC.Name = "m_cbo_YCBW_QTBWYC";
            this.m_cbo_YCBW_QTBWYC.Size = new System.Drawing.Size(109, 18);
            this.m_cbo_YCBW_QTBWYC.TabIndex = 45;
            this.m_cbo_YCBW_QTBWYC.Text = "其他部位压疮";
            this.m_cbo_YCBW_QTBWYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_ZGCYC1
            // 
            this.m_cbo_YCBW_ZGCYC1.AccessibleDescription = "压疮部位>枕骨出压疮";
            this.m_cbo_YCBW_ZGCYC1.AutoSize = true;
            this.m_cbo_YCBW_ZGCYC1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_ZGCYC1.Location = new System.Drawing.Point(233, 24);
            this.m_cbo_YCBW_ZGCYC1.Name = "m_cbo_YCBW_ZGCYC1";
            this.m_cbo_YCBW_ZGCYC1.Size = new System.Drawing.Size(95, 18);
            this.m_cbo_YCBW_ZGCYC1.TabIndex = 44;
            this.m_cbo_YCBW_ZGCYC1.Text = "枕骨出压疮";
            this.m_cbo_YCBW_ZGCYC1.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_JGCYC
            // 
            this.m_cbo_YCBW_JGCYC.AccessibleDescription = "压疮部位>肩胛骨出压疮";
            this.m_cbo_YCBW_JGCYC.AutoSize = true;
            this.m_cbo_YCBW_JGCYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_JGCYC.Location = new System.Drawing.Point(113, 24);
            this.m_cbo_YCBW_JGCYC.Name = "m_cbo_YCBW_JGCYC";
            this.m_cbo_YCBW_JGCYC.Size = new System.Drawing.Size(109, 18);
            this.m_cbo_YCBW_JGCYC.TabIndex = 43;
            this.m_cbo_YCBW_JGCYC.Text = "肩胛骨出压疮";
            this.m_cbo_YCBW_JGCYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_ZCYC
            // 
            this.m_cbo_YCBW_ZCYC.AccessibleDescription = "压疮部位>足踝处压疮";
            this.m_cbo_YCBW_ZCYC.AutoSize = true;
            this.m_cbo_YCBW_ZCYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_ZCYC.Location = new System.Drawing.Point(3, 24);
            this.m_cbo_YCBW_ZCYC.Name = "m_cbo_YCBW_ZCYC";
            this.m_cbo_YCBW_ZCYC.Size = new System.Drawing.Size(95, 18);
            this.m_cbo_YCBW_ZCYC.TabIndex = 42;
            this.m_cbo_YCBW_ZCYC.Text = "足踝处压疮";
            this.m_cbo_YCBW_ZCYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_GGCYC
            // 
            this.m_cbo_YCBW_GGCYC.AccessibleDescription = "压疮部位>跟骨处压疮";
            this.m_cbo_YCBW_GGCYC.AutoSize = true;
            this.m_cbo_YCBW_GGCYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_GGCYC.Location = new System.Drawing.Point(464, 3);
            this.m_cbo_YCBW_GGCYC.Name = "m_cbo_YCBW_GGCYC";
            this.m_cbo_YCBW_GGCYC.Size = new System.Drawing.Size(95, 18);
            this.m_cbo_YCBW_GGCYC.TabIndex = 41;
            this.m_cbo_YCBW_GGCYC.Text = "跟骨处压疮";
            this.m_cbo_YCBW_GGCYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_GGCLCYC
            // 
            this.m_cbo_YCBW_GGCLCYC.AccessibleDescription = "压疮部位>股骨粗隆处压疮";
            this.m_cbo_YCBW_GGCLCYC.AutoSize = true;
            this.m_cbo_YCBW_GGCLCYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_GGCLCYC.Location = new System.Drawing.Point(330, 3);
            this.m_cbo_YCBW_GGCLCYC.Name = "m_cbo_YCBW_GGCLCYC";
            this.m_cbo_YCBW_GGCLCYC.Size = new System.Drawing.Size(123, 18);
            this.m_cbo_YCBW_GGCLCYC.TabIndex = 40;
            this.m_cbo_YCBW_GGCLCYC.Text = "股骨粗隆处压疮";
            this.m_cbo_YCBW_GGCLCYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_ZGCYC
            // 
            this.m_cbo_YCBW_ZGCYC.AccessibleDescription = "压疮部位>坐骨处压疮";
            this.m_cbo_YCBW_ZGCYC.AutoSize = true;
            this.m_cbo_YCBW_ZGCYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_ZGCYC.Location = new System.Drawing.Point(219, 3);
            this.m_cbo_YCBW_ZGCYC.Name = "m_cbo_YCBW_ZGCYC";
            this.m_cbo_YCBW_ZGCYC.Size = new System.Drawing.Size(95, 18);
            this.m_cbo_YCBW_ZGCYC.TabIndex = 39;
            this.m_cbo_YCBW_ZGCYC.Text = "坐骨处压疮";
            this.m_cbo_YCBW_ZGCYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCBW_WZGCYC
            // 
            this.m_cbo_YCBW_WZGCYC.AccessibleDescription = "压疮部位>骶尾椎骨处压疮";
            this.m_cbo_YCBW_WZGCYC.AutoSize = true;
            this.m_cbo_YCBW_WZGCYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCBW_WZGCYC.Location = new System.Drawing.Point(90, 3);
            this.m_cbo_YCBW_WZGCYC.Name = "m_cbo_YCBW_WZGCYC";
            this.m_cbo_YCBW_WZGCYC.Size = new System.Drawing.Size(123, 18);
            this.m_cbo_YCBW_WZGCYC.TabIndex = 38;
            this.m_cbo_YCBW_WZGCYC.Text = "骶尾椎骨处压疮";
            this.m_cbo_YCBW_WZGCYC.UseVisualStyleBackColor = true;
            // 
            // panel52
            // 
            this.panel52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel52.Controls.Add(this.m_cbo_YCFXPG_DDFX);
            this.panel52.Controls.Add(this.m_cbo_YCFXPG_JGFX);
            this.panel52.Controls.Add(this.m_cbo_YCFXPG_GDFX);
            this.panel52.Controls.Add(this.m_cbo_YCFXPG_ZDFX);
            this.panel52.Location = new System.Drawing.Point(236, 369);
            this.panel52.Name = "panel52";
            this.panel52.Size = new System.Drawing.Size(370, 20);
            this.panel52.TabIndex = 426;
            // 
            // m_cbo_YCFXPG_DDFX
            // 
            this.m_cbo_YCFXPG_DDFX.AccessibleDescription = "压疮风险评估>低度风险";
            this.m_cbo_YCFXPG_DDFX.AutoSize = true;
            this.m_cbo_YCFXPG_DDFX.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCFXPG_DDFX.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_YCFXPG_DDFX.Name = "m_cbo_YCFXPG_DDFX";
            this.m_cbo_YCFXPG_DDFX.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_YCFXPG_DDFX.TabIndex = 33;
            this.m_cbo_YCFXPG_DDFX.Text = "低度风险";
            this.m_cbo_YCFXPG_DDFX.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCFXPG_JGFX
            // 
            this.m_cbo_YCFXPG_JGFX.AccessibleDescription = "压疮风险评估>极高风险";
            this.m_cbo_YCFXPG_JGFX.AutoSize = true;
            this.m_cbo_YCFXPG_JGFX.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCFXPG_JGFX.Location = new System.Drawing.Point(281, 1);
            this.m_cbo_YCFXPG_JGFX.Name = "m_cbo_YCFXPG_JGFX";
            this.m_cbo_YCFXPG_JGFX.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_YCFXPG_JGFX.TabIndex = 36;
            this.m_cbo_YCFXPG_JGFX.Text = "极高风险";
            this.m_cbo_YCFXPG_JGFX.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCFXPG_GDFX
            // 
            this.m_cbo_YCFXPG_GDFX.AccessibleDescription = "压疮风险评估>高度风险";
            this.m_cbo_YCFXPG_GDFX.AutoSize = true;
            this.m_cbo_YCFXPG_GDFX.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCFXPG_GDFX.Location = new System.Drawing.Point(189, 1);
            this.m_cbo_YCFXPG_GDFX.Name = "m_cbo_YCFXPG_GDFX";
            this.m_cbo_YCFXPG_GDFX.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_YCFXPG_GDFX.TabIndex = 35;
            this.m_cbo_YCFXPG_GDFX.Text = "高度风险";
            this.m_cbo_YCFXPG_GDFX.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCFXPG_ZDFX
            // 
            this.m_cbo_YCFXPG_ZDFX.AccessibleDescription = "压疮风险评估>中度风险";
            this.m_cbo_YCFXPG_ZDFX.AutoSize = true;
            this.m_cbo_YCFXPG_ZDFX.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCFXPG_ZDFX.Location = new System.Drawing.Point(97, 1);
            this.m_cbo_YCFXPG_ZDFX.Name = "m_cbo_YCFXPG_ZDFX";
            this.m_cbo_YCFXPG_ZDFX.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_YCFXPG_ZDFX.TabIndex = 34;
            this.m_cbo_YCFXPG_ZDFX.Text = "中度风险";
            this.m_cbo_YCFXPG_ZDFX.UseVisualStyleBackColor = true;
            // 
            // panel51
            // 
            this.panel51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel51.Controls.Add(this.m_cbo_YCLY_WYC);
            this.panel51.Controls.Add(this.m_cbo_YCLY_ZQTLYRZSYYC);
            this.panel51.Controls.Add(this.m_cbo_YCLY_ZQTYYZRSYYC);
            this.panel51.Controls.Add(this.m_cbo_YCLY_ZYLYRZSYYC);
            this.panel51.Controls.Add(this.m_cbo_YCLY_ZJTRZSYYYC);
            this.panel51.Location = new System.Drawing.Point(236, 317);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(458, 46);
            this.panel51.TabIndex = 427;
            // 
            // m_cbo_YCLY_WYC
            // 
            this.m_cbo_YCLY_WYC.AccessibleDescription = "压疮来源>无压疮";
            this.m_cbo_YCLY_WYC.AutoSize = true;
            this.m_cbo_YCLY_WYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCLY_WYC.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_YCLY_WYC.Name = "m_cbo_YCLY_WYC";
            this.m_cbo_YCLY_WYC.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_YCLY_WYC.TabIndex = 28;
            this.m_cbo_YCLY_WYC.Text = "无压疮";
            this.m_cbo_YCLY_WYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCLY_ZQTLYRZSYYC
            // 
            this.m_cbo_YCLY_ZQTLYRZSYYC.AccessibleDescription = "压疮来源>自其他来源入住时有压疮";
            this.m_cbo_YCLY_ZQTLYRZSYYC.AutoSize = true;
            this.m_cbo_YCLY_ZQTLYRZSYYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCLY_ZQTLYRZSYYC.Location = new System.Drawing.Point(198, 22);
            this.m_cbo_YCLY_ZQTLYRZSYYC.Name = "m_cbo_YCLY_ZQTLYRZSYYC";
            this.m_cbo_YCLY_ZQTLYRZSYYC.Size = new System.Drawing.Size(179, 18);
            this.m_cbo_YCLY_ZQTLYRZSYYC.TabIndex = 32;
            this.m_cbo_YCLY_ZQTLYRZSYYC.Text = "自其他来源入住时有压疮";
            this.m_cbo_YCLY_ZQTLYRZSYYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCLY_ZQTYYZRSYYC
            // 
            this.m_cbo_YCLY_ZQTYYZRSYYC.AccessibleDescription = "压疮来源>自其他医院转入时有压疮";
            this.m_cbo_YCLY_ZQTYYZRSYYC.AutoSize = true;
            this.m_cbo_YCLY_ZQTYYZRSYYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCLY_ZQTYYZRSYYC.Location = new System.Drawing.Point(3, 22);
            this.m_cbo_YCLY_ZQTYYZRSYYC.Name = "m_cbo_YCLY_ZQTYYZRSYYC";
            this.m_cbo_YCLY_ZQTYYZRSYYC.Size = new System.Drawing.Size(179, 18);
            this.m_cbo_YCLY_ZQTYYZRSYYC.TabIndex = 31;
            this.m_cbo_YCLY_ZQTYYZRSYYC.Text = "自其他医院转入时有压疮";
            this.m_cbo_YCLY_ZQTYYZRSYYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCLY_ZYLYRZSYYC
            // 
            this.m_cbo_YCLY_ZYLYRZSYYC.AccessibleDescription = "压疮来源>自养老院入住时有压疮";
            this.m_cbo_YCLY_ZYLYRZSYYC.AutoSize = true;
            this.m_cbo_YCLY_ZYLYRZSYYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCLY_ZYLYRZSYYC.Location = new System.Drawing.Point(264, 1);
            this.m_cbo_YCLY_ZYLYRZSYYC.Name = "m_cbo_YCLY_ZYLYRZSYYC";
            this.m_cbo_YCLY_ZYLYRZSYYC.Size = new System.Drawing.Size(165, 18);
            this.m_cbo_YCLY_ZYLYRZSYYC.TabIndex = 30;
            this.m_cbo_YCLY_ZYLYRZSYYC.Text = "自养老院入住时有压疮";
            this.m_cbo_YCLY_ZYLYRZSYYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCLY_ZJTRZSYYYC
            // 
            this.m_cbo_YCLY_ZJTRZSYYYC.AccessibleDescription = "压疮来源>自家庭入住时已有压疮";
            this.m_cbo_YCLY_ZJTRZSYYYC.AutoSize = true;
            this.m_cbo_YCLY_ZJTRZSYYYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCLY_ZJTRZSYYYC.Location = new System.Drawing.Point(88, 1);
            this.m_cbo_YCLY_ZJTRZSYYYC.Name = "m_cbo_YCLY_ZJTRZSYYYC";
            this.m_cbo_YCLY_ZJTRZSYYYC.Size = new System.Drawing.Size(165, 18);
            this.m_cbo_YCLY_ZJTRZSYYYC.TabIndex = 29;
            this.m_cbo_YCLY_ZJTRZSYYYC.Text = "自家庭入住时已有压疮";
            this.m_cbo_YCLY_ZJTRZSYYYC.UseVisualStyleBackColor = true;
            // 
            // panel50
            // 
            this.panel50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel50.Controls.Add(this.m_cbo_YCJB_WYC);
            this.panel50.Controls.Add(this.m_cbo_YCJB_SHJ);
            this.panel50.Controls.Add(this.m_cbo_YCJB_SJ);
            this.panel50.Controls.Add(this.m_cbo_YCJB_EJ);
            this.panel50.Controls.Add(this.m_cbo_YCJB_YJ);
            this.panel50.Location = new System.Drawing.Point(236, 291);
            this.panel50.Name = "panel50";
            this.panel50.Size = new System.Drawing.Size(343, 20);
            this.panel50.TabIndex = 425;
            // 
            // m_cbo_YCJB_WYC
            // 
            this.m_cbo_YCJB_WYC.AccessibleDescription = "压疮级别>无压疮";
            this.m_cbo_YCJB_WYC.AutoSize = true;
            this.m_cbo_YCJB_WYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCJB_WYC.Location = new System.Drawing.Point(2, 1);
            this.m_cbo_YCJB_WYC.Name = "m_cbo_YCJB_WYC";
            this.m_cbo_YCJB_WYC.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_YCJB_WYC.TabIndex = 23;
            this.m_cbo_YCJB_WYC.Text = "无压疮";
            this.m_cbo_YCJB_WYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCJB_SHJ
            // 
            this.m_cbo_YCJB_SHJ.AccessibleDescription = "压疮级别>四级";
            this.m_cbo_YCJB_SHJ.AutoSize = true;
            this.m_cbo_YCJB_SHJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCJB_SHJ.Location = new System.Drawing.Point(283, 1);
            this.m_cbo_YCJB_SHJ.Name = "m_cbo_YCJB_SHJ";
            this.m_cbo_YCJB_SHJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_YCJB_SHJ.TabIndex = 27;
            this.m_cbo_YCJB_SHJ.Text = "四级";
            this.m_cbo_YCJB_SHJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCJB_SJ
            // 
            this.m_cbo_YCJB_SJ.AccessibleDescription = "压疮级别>三级";
            this.m_cbo_YCJB_SJ.AutoSize = true;
            this.m_cbo_YCJB_SJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCJB_SJ.Location = new System.Drawing.Point(219, 1);
            this.m_cbo_YCJB_SJ.Name = "m_cbo_YCJB_SJ";
            this.m_cbo_YCJB_SJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_YCJB_SJ.TabIndex = 26;
            this.m_cbo_YCJB_SJ.Text = "三级";
            this.m_cbo_YCJB_SJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCJB_EJ
            // 
            this.m_cbo_YCJB_EJ.AccessibleDescription = "压疮级别>二级";
            this.m_cbo_YCJB_EJ.AutoSize = true;
            this.m_cbo_YCJB_EJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCJB_EJ.Location = new System.Drawing.Point(155, 1);
            this.m_cbo_YCJB_EJ.Name = "m_cbo_YCJB_EJ";
            this.m_cbo_YCJB_EJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_YCJB_EJ.TabIndex = 25;
            this.m_cbo_YCJB_EJ.Text = "二级";
            this.m_cbo_YCJB_EJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCJB_YJ
            // 
            this.m_cbo_YCJB_YJ.AccessibleDescription = "压疮级别>一级";
            this.m_cbo_YCJB_YJ.AutoSize = true;
            this.m_cbo_YCJB_YJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCJB_YJ.Location = new System.Drawing.Point(91, 1);
            this.m_cbo_YCJB_YJ.Name = "m_cbo_YCJB_YJ";
            this.m_cbo_YCJB_YJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_YCJB_YJ.TabIndex = 24;
            this.m_cbo_YCJB_YJ.Text = "一级";
            this.m_cbo_YCJB_YJ.UseVisualStyleBackColor = true;
            // 
            // panel49
            // 
            this.panel49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel49.Controls.Add(this.m_cbo_YCSQ_WYC);
            this.panel49.Controls.Add(this.m_cbo_YCSQ_ZYH);
            this.panel49.Controls.Add(this.m_cbo_YCSQ_ZYQ);
            this.panel49.Location = new System.Drawing.Point(236, 265);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(229, 20);
            this.panel49.TabIndex = 428;
            // 
            // m_cbo_YCSQ_WYC
            // 
            this.m_cbo_YCSQ_WYC.AccessibleDescription = "压疮时期>无压疮";
            this.m_cbo_YCSQ_WYC.AutoSize = true;
            this.m_cbo_YCSQ_WYC.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCSQ_WYC.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_YCSQ_WYC.Name = "m_cbo_YCSQ_WYC";
            this.m_cbo_YCSQ_WYC.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_YCSQ_WYC.TabIndex = 20;
            this.m_cbo_YCSQ_WYC.Text = "无压疮";
            this.m_cbo_YCSQ_WYC.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCSQ_ZYH
            // 
            this.m_cbo_YCSQ_ZYH.AccessibleDescription = "压疮时期>住院后";
            this.m_cbo_YCSQ_ZYH.AutoSize = true;
            this.m_cbo_YCSQ_ZYH.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCSQ_ZYH.Location = new System.Drawing.Point(159, 1);
            this.m_cbo_YCSQ_ZYH.Name = "m_cbo_YCSQ_ZYH";
            this.m_cbo_YCSQ_ZYH.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_YCSQ_ZYH.TabIndex = 22;
            this.m_cbo_YCSQ_ZYH.Text = "住院后";
            this.m_cbo_YCSQ_ZYH.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCSQ_ZYQ
            // 
            this.m_cbo_YCSQ_ZYQ.AccessibleDescription = "压疮时期>住院前";
            this.m_cbo_YCSQ_ZYQ.AutoSize = true;
            this.m_cbo_YCSQ_ZYQ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCSQ_ZYQ.Location = new System.Drawing.Point(81, 1);
            this.m_cbo_YCSQ_ZYQ.Name = "m_cbo_YCSQ_ZYQ";
            this.m_cbo_YCSQ_ZYQ.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_YCSQ_ZYQ.TabIndex = 21;
            this.m_cbo_YCSQ_ZYQ.Text = "住院前";
            this.m_cbo_YCSQ_ZYQ.UseVisualStyleBackColor = true;
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label159.Location = new System.Drawing.Point(151, 410);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(67, 14);
            this.label159.TabIndex = 424;
            this.label159.Text = "压疮部位:";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label160.Location = new System.Drawing.Point(151, 332);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(67, 14);
            this.label160.TabIndex = 423;
            this.label160.Text = "压疮来源:";
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label162.Location = new System.Drawing.Point(151, 268);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(67, 14);
            this.label162.TabIndex = 422;
            this.label162.Text = "压疮时期:";
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label158.Location = new System.Drawing.Point(123, 372);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(95, 14);
            this.label158.TabIndex = 421;
            this.label158.Text = "压疮风险评估:";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label157.Location = new System.Drawing.Point(151, 294);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(67, 14);
            this.label157.TabIndex = 420;
            this.label157.Text = "压疮级别:";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label155.Location = new System.Drawing.Point(95, 241);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(123, 14);
            this.label155.TabIndex = 419;
            this.label155.Text = "有记录的伤害次数:";
            // 
            // panel43
            // 
            this.panel43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel43.Controls.Add(this.m_cbo_ZCYY_JKYY);
            this.panel43.Controls.Add(this.m_cbo_ZCYY_QTYY);
            this.panel43.Controls.Add(this.m_cbo_ZCYY_HJYS);
            this.panel43.Controls.Add(this.m_cbo_ZCYY_ZLYWMZYY);
            this.panel43.Location = new System.Drawing.Point(236, 522);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(405, 20);
            this.panel43.TabIndex = 418;
            this.panel43.Visible = false;
            // 
            // m_cbo_ZCYY_JKYY
            // 
            this.m_cbo_ZCYY_JKYY.AccessibleDescription = "坠床原因>健康原因";
            this.m_cbo_ZCYY_JKYY.AutoSize = true;
            this.m_cbo_ZCYY_JKYY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCYY_JKYY.Location = new System.Drawing.Point(8, 1);
            this.m_cbo_ZCYY_JKYY.Name = "m_cbo_ZCYY_JKYY";
            this.m_cbo_ZCYY_JKYY.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_ZCYY_JKYY.TabIndex = 280;
            this.m_cbo_ZCYY_JKYY.Text = "健康原因";
            this.m_cbo_ZCYY_JKYY.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZCYY_QTYY
            // 
            this.m_cbo_ZCYY_QTYY.AccessibleDescription = "坠床原因>其他原因";
            this.m_cbo_ZCYY_QTYY.AutoSize = true;
            this.m_cbo_ZCYY_QTYY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCYY_QTYY.Location = new System.Drawing.Point(310, 1);
            this.m_cbo_ZCYY_QTYY.Name = "m_cbo_ZCYY_QTYY";
            this.m_cbo_ZCYY_QTYY.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_ZCYY_QTYY.TabIndex = 283;
            this.m_cbo_ZCYY_QTYY.Text = "其他原因";
            this.m_cbo_ZCYY_QTYY.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZCYY_HJYS
            // 
            this.m_cbo_ZCYY_HJYS.AccessibleDescription = "坠床原因>环境因素";
            this.m_cbo_ZCYY_HJYS.AutoSize = true;
            this.m_cbo_ZCYY_HJYS.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCYY_HJYS.Location = new System.Drawing.Point(228, 1);
            this.m_cbo_ZCYY_HJYS.Name = "m_cbo_ZCYY_HJYS";
            this.m_cbo_ZCYY_HJYS.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_ZCYY_HJYS.TabIndex = 282;
            this.m_cbo_ZCYY_HJYS.Text = "环境因素";
            this.m_cbo_ZCYY_HJYS.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZCYY_ZLYWMZYY
            // 
            this.m_cbo_ZCYY_ZLYWMZYY.AccessibleDescription = "坠床原因>治疗药物麻醉原因";
            this.m_cbo_ZCYY_ZLYWMZYY.AutoSize = true;
            this.m_cbo_ZCYY_ZLYWMZYY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCYY_ZLYWMZYY.Location = new System.Drawing.Point(90, 1);
            this.m_cbo_ZCYY_ZLYWMZYY.Name = "m_cbo_ZCYY_ZLYWMZYY";
            this.m_cbo_ZCYY_ZLYWMZYY.Size = new System.Drawing.Size(137, 18);
            this.m_cbo_ZCYY_ZLYWMZYY.TabIndex = 281;
            this.m_cbo_ZCYY_ZLYWMZYY.Text = "治疗药物麻醉原因";
            this.m_cbo_ZCYY_ZLYWMZYY.UseVisualStyleBackColor = true;
            // 
            // panel42
            // 
            this.panel42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel42.Controls.Add(this.m_cbo_SHCD_YJ);
            this.panel42.Controls.Add(this.m_cbo_SHCD_WZCSH);
            this.panel42.Controls.Add(this.m_cbo_SHCD_SJ);
            this.panel42.Controls.Add(this.m_cbo_SHCD_EJ);
            this.panel42.Location = new System.Drawing.Point(415, 495);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(282, 20);
            this.panel42.TabIndex = 415;
            this.panel42.Visible = false;
            // 
            // m_cbo_SHCD_YJ
            // 
            this.m_cbo_SHCD_YJ.AccessibleDescription = "伤害程度>一级";
            this.m_cbo_SHCD_YJ.AutoSize = true;
            this.m_cbo_SHCD_YJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SHCD_YJ.Location = new System.Drawing.Point(11, 1);
            this.m_cbo_SHCD_YJ.Name = "m_cbo_SHCD_YJ";
            this.m_cbo_SHCD_YJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_SHCD_YJ.TabIndex = 261;
            this.m_cbo_SHCD_YJ.Text = "一级";
            this.m_cbo_SHCD_YJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SHCD_WZCSH
            // 
            this.m_cbo_SHCD_WZCSH.AccessibleDescription = "伤害程度>未造成伤害";
            this.m_cbo_SHCD_WZCSH.AutoSize = true;
            this.m_cbo_SHCD_WZCSH.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SHCD_WZCSH.Location = new System.Drawing.Point(176, 1);
            this.m_cbo_SHCD_WZCSH.Name = "m_cbo_SHCD_WZCSH";
            this.m_cbo_SHCD_WZCSH.Size = new System.Drawing.Size(95, 18);
            this.m_cbo_SHCD_WZCSH.TabIndex = 264;
            this.m_cbo_SHCD_WZCSH.Text = "未造成伤害";
            this.m_cbo_SHCD_WZCSH.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SHCD_SJ
            // 
            this.m_cbo_SHCD_SJ.AccessibleDescription = "伤害程度>三级";
            this.m_cbo_SHCD_SJ.AutoSize = true;
            this.m_cbo_SHCD_SJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SHCD_SJ.Location = new System.Drawing.Point(121, 1);
            this.m_cbo_SHCD_SJ.Name = "m_cbo_SHCD_SJ";
            this.m_cbo_SHCD_SJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_SHCD_SJ.TabIndex = 263;
            this.m_cbo_SHCD_SJ.Text = "三级";
            this.m_cbo_SHCD_SJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SHCD_EJ
            // 
            this.m_cbo_SHCD_EJ.AccessibleDescription = "伤害程度>二级";
            this.m_cbo_SHCD_EJ.AutoSize = true;
            this.m_cbo_SHCD_EJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SHCD_EJ.Location = new System.Drawing.Point(67, 1);
            this.m_cbo_SHCD_EJ.Name = "m_cbo_SHCD_EJ";
            this.m_cbo_SHCD_EJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_SHCD_EJ.TabIndex = 262;
            this.m_cbo_SHCD_EJ.Text = "二级";
            this.m_cbo_SHCD_EJ.UseVisualStyleBackColor = true;
            // 
            // panel41
            // 
            this.panel41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel41.Controls.Add(this.m_cbo_ZYQJSFFSZC_S);
            this.panel41.Controls.Add(this.m_cbo_ZYQJSFFSZC_F);
            this.panel41.Location = new System.Drawing.Point(236, 495);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(91, 20);
            this.panel41.TabIndex = 416;
            this.panel41.Visible = false;
            // 
            // m_cbo_ZYQJSFFSZC_S
            // 
            this.m_cbo_ZYQJSFFSZC_S.AccessibleDescription = "住院期间是否发生坠床>是";
            this.m_cbo_ZYQJSFFSZC_S.AutoSize = true;
            this.m_cbo_ZYQJSFFSZC_S.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZYQJSFFSZC_S.Location = new System.Drawing.Point(7, 1);
            this.m_cbo_ZYQJSFFSZC_S.Name = "m_cbo_ZYQJSFFSZC_S";
            this.m_cbo_ZYQJSFFSZC_S.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_ZYQJSFFSZC_S.TabIndex = 278;
            this.m_cbo_ZYQJSFFSZC_S.Text = "是";
            this.m_cbo_ZYQJSFFSZC_S.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZYQJSFFSZC_F
            // 
            this.m_cbo_ZYQJSFFSZC_F.AccessibleDescription = "住院期间是否发生坠床>否";
            this.m_cbo_ZYQJSFFSZC_F.AutoSize = true;
            this.m_cbo_ZYQJSFFSZC_F.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZYQJSFFSZC_F.Location = new System.Drawing.Point(50, 1);
            this.m_cbo_ZYQJSFFSZC_F.Name = "m_cbo_ZYQJSFFSZC_F";
            this.m_cbo_ZYQJSFFSZC_F.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_ZYQJSFFSZC_F.TabIndex = 279;
            this.m_cbo_ZYQJSFFSZC_F.Text = "否";
            this.m_cbo_ZYQJSFFSZC_F.UseVisualStyleBackColor = true;
            // 
            // panel40
            // 
            this.panel40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel40.Controls.Add(this.m_cbo_DDYY_JKYY);
            this.panel40.Controls.Add(this.m_cbo_DDYY_QTYY);
            this.panel40.Controls.Add(this.m_cbo_DDYY_HJYS);
            this.panel40.Controls.Add(this.m_cbo_DDYY_ZLYWMZYY);
            this.panel40.Location = new System.Drawing.Point(236, 469);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(405, 20);
            this.panel40.TabIndex = 413;
            this.panel40.Visible = false;
            // 
            // m_cbo_DDYY_JKYY
            // 
            this.m_cbo_DDYY_JKYY.AccessibleDescription = "跌倒原因>健康原因";
            this.m_cbo_DDYY_JKYY.AutoSize = true;
            this.m_cbo_DDYY_JKYY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_DDYY_JKYY.Location = new System.Drawing.Point(8, 1);
            this.m_cbo_DDYY_JKYY.Name = "m_cbo_DDYY_JKYY";
            this.m_cbo_DDYY_JKYY.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_DDYY_JKYY.TabIndex = 274;
            this.m_cbo_DDYY_JKYY.Text = "健康原因";
            this.m_cbo_DDYY_JKYY.UseVisualStyleBackColor = true;
            // 
            // m_cbo_DDYY_QTYY
            // 
            this.m_cbo_DDYY_QTYY.AccessibleDescription = "跌倒原因>其他原因";
            this.m_cbo_DDYY_QTYY.AutoSize = true;
            this.m_cbo_DDYY_QTYY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_DDYY_QTYY.Location = new System.Drawing.Point(310, 1);
            this.m_cbo_DDYY_QTYY.Name = "m_cbo_DDYY_QTYY";
            this.m_cbo_DDYY_QTYY.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_DDYY_QTYY.TabIndex = 277;
            this.m_cbo_DDYY_QTYY.Text = "其他原因";
            this.m_cbo_DDYY_QTYY.UseVisualStyleBackColor = true;
            // 
            // m_cbo_DDYY_HJYS
            // 
            this.m_cbo_DDYY_HJYS.AccessibleDescription = "跌倒原因>环境因素";
            this.m_cbo_DDYY_HJYS.AutoSize = true;
            this.m_cbo_DDYY_HJYS.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_DDYY_HJYS.Location = new System.Drawing.Point(228, 1);
            this.m_cbo_DDYY_HJYS.Name = "m_cbo_DDYY_HJYS";
            this.m_cbo_DDYY_HJYS.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_DDYY_HJYS.TabIndex = 276;
            this.m_cbo_DDYY_HJYS.Text = "环境因素";
            this.m_cbo_DDYY_HJYS.UseVisualStyleBackColor = true;
            // 
            // m_cbo_DDYY_ZLYWMZYY
            // 
            this.m_cbo_DDYY_ZLYWMZYY.AccessibleDescription = "跌倒原因>治疗药物麻醉原因";
            this.m_cbo_DDYY_ZLYWMZYY.AutoSize = true;
            this.m_cbo_DDYY_ZLYWMZYY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_DDYY_ZLYWMZYY.Location = new System.Drawing.Point(90, 1);
            this.m_cbo_DDYY_ZLYWMZYY.Name = "m_cbo_DDYY_ZLYWMZYY";
            this.m_cbo_DDYY_ZLYWMZYY.Size = new System.Drawing.Size(137, 18);
            this.m_cbo_DDYY_ZLYWMZYY.TabIndex = 275;
            this.m_cbo_DDYY_ZLYWMZYY.Text = "治疗药物麻醉原因";
            this.m_cbo_DDYY_ZLYWMZYY.UseVisualStyleBackColor = true;
            // 
            // panel39
            // 
            this.panel39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel39.Controls.Add(this.m_cbo_SHCD_YJ1);
            this.panel39.Controls.Add(this.m_cbo_SHCD_WZCSH1);
            this.panel39.Controls.Add(this.m_cbo_SHCD_SJ1);
            this.panel39.Controls.Add(this.m_cbo_SHCD_EJ1);
            this.panel39.Location = new System.Drawing.Point(419, 444);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(267, 20);
            this.panel39.TabIndex = 414;
            this.panel39.Visible = false;
            // 
            // m_cbo_SHCD_YJ1
            // 
            this.m_cbo_SHCD_YJ1.AccessibleDescription = "伤害程度>一级";
            this.m_cbo_SHCD_YJ1.AutoSize = true;
            this.m_cbo_SHCD_YJ1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SHCD_YJ1.Location = new System.Drawing.Point(7, 1);
            this.m_cbo_SHCD_YJ1.Name = "m_cbo_SHCD_YJ1";
            this.m_cbo_SHCD_YJ1.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_SHCD_YJ1.TabIndex = 270;
            this.m_cbo_SHCD_YJ1.Text = "一级";
            this.m_cbo_SHCD_YJ1.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SHCD_WZCSH1
            // 
            this.m_cbo_SHCD_WZCSH1.AccessibleDescription = "伤害程度>未造成伤害";
            this.m_cbo_SHCD_WZCSH1.AutoSize = true;
            this.m_cbo_SHCD_WZCSH1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SHCD_WZCSH1.Location = new System.Drawing.Point(172, 1);
            this.m_cbo_SHCD_WZCSH1.Name = "m_cbo_SHCD_WZCSH1";
            this.m_cbo_SHCD_WZCSH1.Size = new System.Drawing.Size(95, 18);
            this.m_cbo_SHCD_WZCSH1.TabIndex = 273;
            this.m_cbo_SHCD_WZCSH1.Text = "未造成伤害";
            this.m_cbo_SHCD_WZCSH1.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SHCD_SJ1
            // 
            this.m_cbo_SHCD_SJ1.AccessibleDescription = "伤害程度>三级";
            this.m_cbo_SHCD_SJ1.AutoSize = true;
            this.m_cbo_SHCD_SJ1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SHCD_SJ1.Location = new System.Drawing.Point(117, 1);
            this.m_cbo_SHCD_SJ1.Name = "m_cbo_SHCD_SJ1";
            this.m_cbo_SHCD_SJ1.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_SHCD_SJ1.TabIndex = 272;
            this.m_cbo_SHCD_SJ1.Text = "三级";
            this.m_cbo_SHCD_SJ1.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SHCD_EJ1
            // 
            this.m_cbo_SHCD_EJ1.AccessibleDescription = "伤害程度>二级";
            this.m_cbo_SHCD_EJ1.AutoSize = true;
            this.m_cbo_SHCD_EJ1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SHCD_EJ1.Location = new System.Drawing.Point(63, 1);
            this.m_cbo_SHCD_EJ1.Name = "m_cbo_SHCD_EJ1";
            this.m_cbo_SHCD_EJ1.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_SHCD_EJ1.TabIndex = 271;
            this.m_cbo_SHCD_EJ1.Text = "二级";
            this.m_cbo_SHCD_EJ1.UseVisualStyleBackColor = true;
            // 
            // panel38
            // 
            this.panel38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel38.Controls.Add(this.m_cbo_ZYQJSFFSDD_S);
            this.panel38.Controls.Add(this.m_cbo_ZYQJSFFSDD_F);
            this.panel38.Location = new System.Drawing.Point(236, 444);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(91, 20);
            this.panel38.TabIndex = 417;
            this.panel38.Visible = false;
            // 
            // m_cbo_ZYQJSFFSDD_S
            // 
            this.m_cbo_ZYQJSFFSDD_S.AccessibleDescription = "住院期间是否发生跌倒>是";
            this.m_cbo_ZYQJSFFSDD_S.AutoSize = true;
            this.m_cbo_ZYQJSFFSDD_S.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZYQJSFFSDD_S.Location = new System.Drawing.Point(8, 1);
            this.m_cbo_ZYQJSFFSDD_S.Name = "m_cbo_ZYQJSFFSDD_S";
            this.m_cbo_ZYQJSFFSDD_S.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_ZYQJSFFSDD_S.TabIndex = 259;
            this.m_cbo_ZYQJSFFSDD_S.Text = "是";
            this.m_cbo_ZYQJSFFSDD_S.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZYQJSFFSDD_F
            // 
            this.m_cbo_ZYQJSFFSDD_F.AccessibleDescription = "住院期间是否发生跌倒>否";
            this.m_cbo_ZYQJSFFSDD_F.AutoSize = true;
            this.m_cbo_ZYQJSFFSDD_F.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZYQJSFFSDD_F.Location = new System.Drawing.Point(50, 1);
            this.m_cbo_ZYQJSFFSDD_F.Name = "m_cbo_ZYQJSFFSDD_F";
            this.m_cbo_ZYQJSFFSDD_F.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_ZYQJSFFSDD_F.TabIndex = 260;
            this.m_cbo_ZYQJSFFSDD_F.Text = "否";
            this.m_cbo_ZYQJSFFSDD_F.UseVisualStyleBackColor = true;
            this.m_cbo_ZYQJSFFSDD_F.CheckedChanged += new System.EventHandler(this.m_cbo_ZYQJSFFSDD_F_CheckedChanged);
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label152.Location = new System.Drawing.Point(141, 526);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(77, 14);
            this.label152.TabIndex = 412;
            this.label152.Text = "坠床原因：";
            this.label152.Visible = false;
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label151.Location = new System.Drawing.Point(348, 498);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(77, 14);
            this.label151.TabIndex = 411;
            this.label151.Text = "伤害程度：";
            this.label151.Visible = false;
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label150.Location = new System.Drawing.Point(57, 499);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(161, 14);
            this.label150.TabIndex = 410;
            this.label150.Text = "住院期间是否发生坠床：";
            this.label150.Visible = false;
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label149.Location = new System.Drawing.Point(141, 475);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(77, 14);
            this.label149.TabIndex = 409;
            this.label149.Text = "跌倒原因：";
            this.label149.Visible = false;
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label148.Location = new System.Drawing.Point(349, 447);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(77, 14);
            this.label148.TabIndex = 408;
            this.label148.Text = "伤害程度：";
            this.label148.Visible = false;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label147.Location = new System.Drawing.Point(67, 448);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(151, 14);
            this.label147.TabIndex = 407;
            this.label147.Text = "住院期间是否发生跌倒:";
            this.label147.Visible = false;
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label164.Location = new System.Drawing.Point(89, 80);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(129, 14);
            this.label164.TabIndex = 406;
            this.label164.Text = "发生跌倒/坠床原因:";
            // 
            // panel54
            // 
            this.panel54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel54.Controls.Add(this.m_cbo_ZCDDYY_WDD);
            this.panel54.Controls.Add(this.m_cbo_ZCDDYY_YQTYSEZCDD);
            this.panel54.Controls.Add(this.m_cbo_ZCDDYY_YHJZWXYZEZCDD);
            this.panel54.Controls.Add(this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD);
            this.panel54.Controls.Add(this.m_cbo_ZCDDYY_YHZJKZKEZCDD);
            this.panel54.Location = new System.Drawing.Point(236, 65);
            this.panel54.Name = "panel54";
            this.panel54.Size = new System.Drawing.Size(564, 46);
            this.panel54.TabIndex = 405;
            // 
            // m_cbo_ZCDDYY_WDD
            // 
            this.m_cbo_ZCDDYY_WDD.AccessibleDescription = "发生跌倒/坠床原因>无跌倒";
            this.m_cbo_ZCDDYY_WDD.AutoSize = true;
            this.m_cbo_ZCDDYY_WDD.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCDDYY_WDD.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_ZCDDYY_WDD.Name = "m_cbo_ZCDDYY_WDD";
            this.m_cbo_ZCDDYY_WDD.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_ZCDDYY_WDD.TabIndex = 28;
            this.m_cbo_ZCDDYY_WDD.Text = "无跌倒";
            this.m_cbo_ZCDDYY_WDD.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZCDDYY_YQTYSEZCDD
            // 
            this.m_cbo_ZCDDYY_YQTYSEZCDD.AccessibleDescription = "发生跌倒/坠床原因>因其他因素而造成跌倒";
            this.m_cbo_ZCDDYY_YQTYSEZCDD.AutoSize = true;
            this.m_cbo_ZCDDYY_YQTYSEZCDD.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCDDYY_YQTYSEZCDD.Location = new System.Drawing.Point(3, 23);
            this.m_cbo_ZCDDYY_YQTYSEZCDD.Name = "m_cbo_ZCDDYY_YQTYSEZCDD";
            this.m_cbo_ZCDDYY_YQTYSEZCDD.Size = new System.Drawing.Size(165, 18);
            this.m_cbo_ZCDDYY_YQTYSEZCDD.TabIndex = 32;
            this.m_cbo_ZCDDYY_YQTYSEZCDD.Text = "因其他因素而造成跌倒";
            this.m_cbo_ZCDDYY_YQTYSEZCDD.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZCDDYY_YHJZWXYZEZCDD
            // 
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.AccessibleDescription = "发生跌倒/坠床原因>因环境中危险因子而造成跌倒";
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.AutoSize = true;
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.Location = new System.Drawing.Point(179, 23);
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.Name = "m_cbo_ZCDDYY_YHJZWXYZEZCDD";
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.Size = new System.Drawing.Size(207, 18);
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.TabIndex = 31;
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.Text = "因环境中危险因子而造成跌倒";
            this.m_cbo_ZCDDYY_YHJZWXYZEZCDD.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZCDDYY_YZLYWHMZFYZCDD
            // 
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.AccessibleDescription = "发生跌倒/坠床原因>因治疗、药物和麻醉反应而造成跌倒";
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.AutoSize = true;
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.Location = new System.Drawing.Point(297, 1);
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.Name = "m_cbo_ZCDDYY_YZLYWHMZFYZCDD";
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.Size = new System.Drawing.Size(249, 18);
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.TabIndex = 30;
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.Text = "因治疗、药物和麻醉反应而造成跌倒";
            this.m_cbo_ZCDDYY_YZLYWHMZFYZCDD.UseVisualStyleBackColor = true;
            // 
            // m_cbo_ZCDDYY_YHZJKZKEZCDD
            // 
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.AccessibleDescription = "发生跌倒/坠床原因>因患者健康状况而造成跌倒";
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.AutoSize = true;
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.Location = new System.Drawing.Point(88, 1);
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.Name = "m_cbo_ZCDDYY_YHZJKZKEZCDD";
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.Size = new System.Drawing.Size(193, 18);
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.TabIndex = 29;
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.Text = "因患者健康状况而造成跌倒";
            this.m_cbo_ZCDDYY_YHZJKZKEZCDD.UseVisualStyleBackColor = true;
            // 
            // panel48
            // 
            this.panel48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel48.Controls.Add(this.m_cbo_FSDDYZCD_WDD);
            this.panel48.Controls.Add(this.m_cbo_FSDDYZCD_SJ);
            this.panel48.Controls.Add(this.m_cbo_FSDDYZCD_EJ);
            this.panel48.Controls.Add(this.m_cbo_FSDDYZCD_YJ);
            this.panel48.Controls.Add(this.m_cbo_FSDDYZCD_WSS);
            this.panel48.Location = new System.Drawing.Point(236, 117);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(354, 20);
            this.panel48.TabIndex = 403;
            // 
            // m_cbo_FSDDYZCD_WDD
            // 
            this.m_cbo_FSDDYZCD_WDD.AccessibleDescription = "发生跌倒严重程度>无跌倒";
            this.m_cbo_FSDDYZCD_WDD.AutoSize = true;
            this.m_cbo_FSDDYZCD_WDD.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_FSDDYZCD_WDD.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_FSDDYZCD_WDD.Name = "m_cbo_FSDDYZCD_WDD";
            this.m_cbo_FSDDYZCD_WDD.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_FSDDYZCD_WDD.TabIndex = 15;
            this.m_cbo_FSDDYZCD_WDD.Text = "无跌倒";
            this.m_cbo_FSDDYZCD_WDD.UseVisualStyleBackColor = true;
            // 
            // m_cbo_FSDDYZCD_SJ
            // 
            this.m_cbo_FSDDYZCD_SJ.AccessibleDescription = "发生跌倒严重程度>三级";
            this.m_cbo_FSDDYZCD_SJ.AutoSize = true;
            this.m_cbo_FSDDYZCD_SJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_FSDDYZCD_SJ.Location = new System.Drawing.Point(289, 1);
            this.m_cbo_FSDDYZCD_SJ.Name = "m_cbo_FSDDYZCD_SJ";
            this.m_cbo_FSDDYZCD_SJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_FSDDYZCD_SJ.TabIndex = 19;
            this.m_cbo_FSDDYZCD_SJ.Text = "三级";
            this.m_cbo_FSDDYZCD_SJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_FSDDYZCD_EJ
            // 
            this.m_cbo_FSDDYZCD_EJ.AccessibleDescription = "发生跌倒严重程度>二级";
            this.m_cbo_FSDDYZCD_EJ.AutoSize = true;
            this.m_cbo_FSDDYZCD_EJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_FSDDYZCD_EJ.Location = new System.Drawing.Point(225, 1);
            this.m_cbo_FSDDYZCD_EJ.Name = "m_cbo_FSDDYZCD_EJ";
            this.m_cbo_FSDDYZCD_EJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_FSDDYZCD_EJ.TabIndex = 18;
            this.m_cbo_FSDDYZCD_EJ.Text = "二级";
            this.m_cbo_FSDDYZCD_EJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_FSDDYZCD_YJ
            // 
            this.m_cbo_FSDDYZCD_YJ.AccessibleDescription = "发生跌倒严重程度>一级";
            this.m_cbo_FSDDYZCD_YJ.AutoSize = true;
            this.m_cbo_FSDDYZCD_YJ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_FSDDYZCD_YJ.Location = new System.Drawing.Point(161, 1);
            this.m_cbo_FSDDYZCD_YJ.Name = "m_cbo_FSDDYZCD_YJ";
            this.m_cbo_FSDDYZCD_YJ.Size = new System.Drawing.Size(53, 18);
            this.m_cbo_FSDDYZCD_YJ.TabIndex = 17;
            this.m_cbo_FSDDYZCD_YJ.Text = "一级";
            this.m_cbo_FSDDYZCD_YJ.UseVisualStyleBackColor = true;
            // 
            // m_cbo_FSDDYZCD_WSS
            // 
            this.m_cbo_FSDDYZCD_WSS.AccessibleDescription = "发生跌倒严重程度>无损伤";
            this.m_cbo_FSDDYZCD_WSS.AutoSize = true;
            this.m_cbo_FSDDYZCD_WSS.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_FSDDYZCD_WSS.Location = new System.Drawing.Point(83, 1);
            this.m_cbo_FSDDYZCD_WSS.Name = "m_cbo_FSDDYZCD_WSS";
            this.m_cbo_FSDDYZCD_WSS.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_FSDDYZCD_WSS.TabIndex = 16;
            this.m_cbo_FSDDYZCD_WSS.Text = "无损伤";
            this.m_cbo_FSDDYZCD_WSS.UseVisualStyleBackColor = true;
            // 
            // panel47
            // 
            this.panel47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel47.Controls.Add(this.m_cbo_SFZCDD_S);
            this.panel47.Controls.Add(this.m_cbo_SFZCDD_F);
            this.panel47.Location = new System.Drawing.Point(236, 214);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(91, 20);
            this.panel47.TabIndex = 404;
            // 
            // m_cbo_SFZCDD_S
            // 
            this.m_cbo_SFZCDD_S.AccessibleDescription = "是否再次跌倒>是";
            this.m_cbo_SFZCDD_S.AutoSize = true;
            this.m_cbo_SFZCDD_S.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SFZCDD_S.Location = new System.Drawing.Point(2, 2);
            this.m_cbo_SFZCDD_S.Name = "m_cbo_SFZCDD_S";
            this.m_cbo_SFZCDD_S.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_SFZCDD_S.TabIndex = 14;
            this.m_cbo_SFZCDD_S.Text = "是";
            this.m_cbo_SFZCDD_S.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SFZCDD_F
            // 
            this.m_cbo_SFZCDD_F.AccessibleDescription = "是否再次跌倒>否";
            this.m_cbo_SFZCDD_F.AutoSize = true;
            this.m_cbo_SFZCDD_F.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SFZCDD_F.Location = new System.Drawing.Point(51, 2);
            this.m_cbo_SFZCDD_F.Name = "m_cbo_SFZCDD_F";
            this.m_cbo_SFZCDD_F.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_SFZCDD_F.TabIndex = 13;
            this.m_cbo_SFZCDD_F.Text = "否";
            this.m_cbo_SFZCDD_F.UseVisualStyleBackColor = true;
            // 
            // panel46
            // 
            this.panel46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel46.Controls.Add(this.m_cbo_SFDD_S);
            this.panel46.Controls.Add(this.m_cbo_SFDD_F);
            this.panel46.Location = new System.Drawing.Point(236, 188);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(91, 20);
            this.panel46.TabIndex = 401;
            // 
            // m_cbo_SFDD_S
            // 
            this.m_cbo_SFDD_S.AccessibleDescription = "是否跌倒>是";
            this.m_cbo_SFDD_S.AutoSize = true;
            this.m_cbo_SFDD_S.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SFDD_S.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_SFDD_S.Name = "m_cbo_SFDD_S";
            this.m_cbo_SFDD_S.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_SFDD_S.TabIndex = 12;
            this.m_cbo_SFDD_S.Text = "是";
            this.m_cbo_SFDD_S.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SFDD_F
            // 
            this.m_cbo_SFDD_F.AccessibleDescription = "是否跌倒>否";
            this.m_cbo_SFDD_F.AutoSize = true;
            this.m_cbo_SFDD_F.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SFDD_F.Location = new System.Drawing.Point(50, 1);
            this.m_cbo_SFDD_F.Name = "m_cbo_SFDD_F";
            this.m_cbo_SFDD_F.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_SFDD_F.TabIndex = 11;
            this.m_cbo_SFDD_F.Text = "否";
            this.m_cbo_SFDD_F.UseVisualStyleBackColor = true;
            // 
            // panel45
            // 
            this.panel45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel45.Controls.Add(this.m_cbo_DDZCFXPG_DDFX);
            this.panel45.Controls.Add(this.m_cbo_DDZCFXPG_GDFX);
            this.panel45.Controls.Add(this.m_cbo_DDZCFXPG_ZDFX);
            this.panel45.Location = new System.Drawing.Point(236, 164);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(278, 20);
            this.panel45.TabIndex = 402;
            // 
            // m_cbo_DDZCFXPG_DDFX
            // 
            this.m_cbo_DDZCFXPG_DDFX.AccessibleDescription = "跌倒/坠床风险评估>低度风险";
            this.m_cbo_DDZCFXPG_DDFX.AutoSize = true;
            this.m_cbo_DDZCFXPG_DDFX.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_DDZCFXPG_DDFX.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_DDZCFXPG_DDFX.Name = "m_cbo_DDZCFXPG_DDFX";
            this.m_cbo_DDZCFXPG_DDFX.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_DDZCFXPG_DDFX.TabIndex = 8;
            this.m_cbo_DDZCFXPG_DDFX.Text = "低度风险";
            this.m_cbo_DDZCFXPG_DDFX.UseVisualStyleBackColor = true;
            // 
            // m_cbo_DDZCFXPG_GDFX
            // 
            this.m_cbo_DDZCFXPG_GDFX.AccessibleDescription = "跌倒/坠床风险评估>高度风险";
            this.m_cbo_DDZCFXPG_GDFX.AutoSize = true;
            this.m_cbo_DDZCFXPG_GDFX.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_DDZCFXPG_GDFX.Location = new System.Drawing.Point(194, 1);
            this.m_cbo_DDZCFXPG_GDFX.Name = "m_cbo_DDZCFXPG_GDFX";
            this.m_cbo_DDZCFXPG_GDFX.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_DDZCFXPG_GDFX.TabIndex = 10;
            this.m_cbo_DDZCFXPG_GDFX.Text = "高度风险";
            this.m_cbo_DDZCFXPG_GDFX.UseVisualStyleBackColor = true;
            // 
            // m_cbo_DDZCFXPG_ZDFX
            // 
            this.m_cbo_DDZCFXPG_ZDFX.AccessibleDescription = "跌倒/坠床风险评估>中度风险";
            this.m_cbo_DDZCFXPG_ZDFX.AutoSize = true;
            this.m_cbo_DDZCFXPG_ZDFX.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_DDZCFXPG_ZDFX.Location = new System.Drawing.Point(99, 1);
            this.m_cbo_DDZCFXPG_ZDFX.Name = "m_cbo_DDZCFXPG_ZDFX";
            this.m_cbo_DDZCFXPG_ZDFX.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_DDZCFXPG_ZDFX.TabIndex = 9;
            this.m_cbo_DDZCFXPG_ZDFX.Text = "中度风险";
            this.m_cbo_DDZCFXPG_ZDFX.UseVisualStyleBackColor = true;
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label161.Location = new System.Drawing.Point(151, 192);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(67, 14);
            this.label161.TabIndex = 400;
            this.label161.Text = "是否跌倒:";
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label163.Location = new System.Drawing.Point(95, 120);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(123, 14);
            this.label163.TabIndex = 399;
            this.label163.Text = "发生跌倒严重程度:";
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label156.Location = new System.Drawing.Point(89, 167);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(129, 14);
            this.label156.TabIndex = 398;
            this.label156.Text = "跌倒/坠床风险评估:";
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label154.Location = new System.Drawing.Point(123, 214);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(95, 14);
            this.label154.TabIndex = 397;
            this.label154.Text = "是否再次跌倒:";
            // 
            // txtYCFQ
            // 
            this.txtYCFQ.AccessibleDescription = "压疮分期";
            this.txtYCFQ.BackColor = System.Drawing.Color.White;
            this.txtYCFQ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtYCFQ.ForeColor = System.Drawing.Color.Black;
            this.txtYCFQ.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtYCFQ.Location = new System.Drawing.Point(563, 40);
            this.txtYCFQ.m_BlnIgnoreUserInfo = false;
            this.txtYCFQ.m_BlnPartControl = false;
            this.txtYCFQ.m_BlnReadOnly = false;
            this.txtYCFQ.m_BlnUnderLineDST = false;
            this.txtYCFQ.m_ClrDST = System.Drawing.Color.Red;
            this.txtYCFQ.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtYCFQ.m_IntCanModifyTime = 6;
            this.txtYCFQ.m_IntPartControlLength = 0;
            this.txtYCFQ.m_IntPartControlStartIndex = 0;
            this.txtYCFQ.m_StrUserID = "";
            this.txtYCFQ.m_StrUserName = "";
            this.txtYCFQ.MaxLength = 8000;
            this.txtYCFQ.Multiline = false;
            this.txtYCFQ.Name = "txtYCFQ";
            this.txtYCFQ.Size = new System.Drawing.Size(73, 20);
            this.txtYCFQ.TabIndex = 396;
            this.txtYCFQ.Text = "";
            // 
            // panel44
            // 
            this.panel44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel44.Controls.Add(this.m_cbo_GDTC_Y);
            this.panel44.Controls.Add(this.m_cbo_GDTC_W);
            this.panel44.Location = new System.Drawing.Point(236, 140);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(91, 20);
            this.panel44.TabIndex = 395;
            // 
            // m_cbo_GDTC_Y
            // 
            this.m_cbo_GDTC_Y.AccessibleDescription = "管道脱出>有";
            this.m_cbo_GDTC_Y.AutoSize = true;
            this.m_cbo_GDTC_Y.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_GDTC_Y.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_GDTC_Y.Name = "m_cbo_GDTC_Y";
            this.m_cbo_GDTC_Y.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_GDTC_Y.TabIndex = 285;
            this.m_cbo_GDTC_Y.Text = "有";
            this.m_cbo_GDTC_Y.UseVisualStyleBackColor = true;
            // 
            // m_cbo_GDTC_W
            // 
            this.m_cbo_GDTC_W.AccessibleDescription = "管道脱出>无";
            this.m_cbo_GDTC_W.AutoSize = true;
            this.m_cbo_GDTC_W.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_GDTC_W.Location = new System.Drawing.Point(47, 1);
            this.m_cbo_GDTC_W.Name = "m_cbo_GDTC_W";
            this.m_cbo_GDTC_W.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_GDTC_W.TabIndex = 284;
            this.m_cbo_GDTC_W.Text = "无";
            this.m_cbo_GDTC_W.UseVisualStyleBackColor = true;
            // 
            // panel37
            // 
            this.panel37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel37.Controls.Add(this.m_cbo_YNFS_S);
            this.panel37.Controls.Add(this.m_cbo_YNFS_F);
            this.panel37.Location = new System.Drawing.Point(403, 40);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(91, 20);
            this.panel37.TabIndex = 393;
            // 
            // m_cbo_YNFS_S
            // 
            this.m_cbo_YNFS_S.AccessibleDescription = "院内发生>是";
            this.m_cbo_YNFS_S.AutoSize = true;
            this.m_cbo_YNFS_S.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YNFS_S.Location = new System.Drawing.Point(8, 1);
            this.m_cbo_YNFS_S.Name = "m_cbo_YNFS_S";
            this.m_cbo_YNFS_S.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_YNFS_S.TabIndex = 257;
            this.m_cbo_YNFS_S.Text = "是";
            this.m_cbo_YNFS_S.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YNFS_F
            // 
            this.m_cbo_YNFS_F.AccessibleDescription = "院内发生>否";
            this.m_cbo_YNFS_F.AutoSize = true;
            this.m_cbo_YNFS_F.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YNFS_F.Location = new System.Drawing.Point(49, 1);
            this.m_cbo_YNFS_F.Name = "m_cbo_YNFS_F";
            this.m_cbo_YNFS_F.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_YNFS_F.TabIndex = 258;
            this.m_cbo_YNFS_F.Text = "否";
            this.m_cbo_YNFS_F.UseVisualStyleBackColor = true;
            // 
            // panel36
            // 
            this.panel36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel36.Controls.Add(this.m_cbo_YCQKDRYC_S);
            this.panel36.Controls.Add(this.m_cbo_YCQKDRYC_F);
            this.panel36.Location = new System.Drawing.Point(236, 38);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(91, 20);
            this.panel36.TabIndex = 394;
            // 
            // m_cbo_YCQKDRYC_S
            // 
            this.m_cbo_YCQKDRYC_S.AccessibleDescription = "压疮情况带入压疮>是";
            this.m_cbo_YCQKDRYC_S.AutoSize = true;
            this.m_cbo_YCQKDRYC_S.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCQKDRYC_S.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_YCQKDRYC_S.Name = "m_cbo_YCQKDRYC_S";
            this.m_cbo_YCQKDRYC_S.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_YCQKDRYC_S.TabIndex = 255;
            this.m_cbo_YCQKDRYC_S.Text = "是";
            this.m_cbo_YCQKDRYC_S.UseVisualStyleBackColor = true;
            // 
            // m_cbo_YCQKDRYC_F
            // 
            this.m_cbo_YCQKDRYC_F.AccessibleDescription = "压疮情况带入压疮>否";
            this.m_cbo_YCQKDRYC_F.AutoSize = true;
            this.m_cbo_YCQKDRYC_F.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_YCQKDRYC_F.Location = new System.Drawing.Point(49, 1);
            this.m_cbo_YCQKDRYC_F.Name = "m_cbo_YCQKDRYC_F";
            this.m_cbo_YCQKDRYC_F.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_YCQKDRYC_F.TabIndex = 256;
            this.m_cbo_YCQKDRYC_F.Text = "否";
            this.m_cbo_YCQKDRYC_F.UseVisualStyleBackColor = true;
            this.m_cbo_YCQKDRYC_F.CheckedChanged += new System.EventHandler(this.m_cbo_YCQKDRYC_F_CheckedChanged);
            // 
            // panel35
            // 
            this.panel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel35.Controls.Add(this.m_cbo_SYFYLX_FRFY);
            this.panel35.Controls.Add(this.m_cbo_SYFYLX_KQSS);
            this.panel35.Controls.Add(this.m_cbo_SYFYLX_JMY);
            this.panel35.Controls.Add(this.m_cbo_SYFYLX_JXFSZ);
            this.panel35.Location = new System.Drawing.Point(435, 15);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(349, 20);
            this.panel35.TabIndex = 391;
            // 
            // m_cbo_SYFYLX_FRFY
            // 
            this.m_cbo_SYFYLX_FRFY.AccessibleDescription = "输液反应类型>发热反应";
            this.m_cbo_SYFYLX_FRFY.AutoSize = true;
            this.m_cbo_SYFYLX_FRFY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SYFYLX_FRFY.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_SYFYLX_FRFY.Name = "m_cbo_SYFYLX_FRFY";
            this.m_cbo_SYFYLX_FRFY.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_SYFYLX_FRFY.TabIndex = 251;
            this.m_cbo_SYFYLX_FRFY.Text = "发热反应";
            this.m_cbo_SYFYLX_FRFY.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SYFYLX_KQSS
            // 
            this.m_cbo_SYFYLX_KQSS.AccessibleDescription = "输液反应类型>空气栓塞";
            this.m_cbo_SYFYLX_KQSS.AutoSize = true;
            this.m_cbo_SYFYLX_KQSS.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SYFYLX_KQSS.Location = new System.Drawing.Point(255, 1);
            this.m_cbo_SYFYLX_KQSS.Name = "m_cbo_SYFYLX_KQSS";
            this.m_cbo_SYFYLX_KQSS.Size = new System.Drawing.Size(81, 18);
            this.m_cbo_SYFYLX_KQSS.TabIndex = 254;
            this.m_cbo_SYFYLX_KQSS.Text = "空气栓塞";
            this.m_cbo_SYFYLX_KQSS.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SYFYLX_JMY
            // 
            this.m_cbo_SYFYLX_JMY.AccessibleDescription = "输液反应类型>静脉炎";
            this.m_cbo_SYFYLX_JMY.AutoSize = true;
            this.m_cbo_SYFYLX_JMY.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SYFYLX_JMY.Location = new System.Drawing.Point(184, 1);
            this.m_cbo_SYFYLX_JMY.Name = "m_cbo_SYFYLX_JMY";
            this.m_cbo_SYFYLX_JMY.Size = new System.Drawing.Size(67, 18);
            this.m_cbo_SYFYLX_JMY.TabIndex = 253;
            this.m_cbo_SYFYLX_JMY.Text = "静脉炎";
            this.m_cbo_SYFYLX_JMY.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SYFYLX_JXFSZ
            // 
            this.m_cbo_SYFYLX_JXFSZ.AccessibleDescription = "输液反应类型>急性肺水肿";
            this.m_cbo_SYFYLX_JXFSZ.AutoSize = true;
            this.m_cbo_SYFYLX_JXFSZ.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SYFYLX_JXFSZ.Location = new System.Drawing.Point(85, 1);
            this.m_cbo_SYFYLX_JXFSZ.Name = "m_cbo_SYFYLX_JXFSZ";
            this.m_cbo_SYFYLX_JXFSZ.Size = new System.Drawing.Size(95, 18);
            this.m_cbo_SYFYLX_JXFSZ.TabIndex = 252;
            this.m_cbo_SYFYLX_JXFSZ.Text = "急性肺水肿";
            this.m_cbo_SYFYLX_JXFSZ.UseVisualStyleBackColor = true;
            // 
            // panel34
            // 
            this.panel34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel34.Controls.Add(this.m_cbo_SYFY_Y);
            this.panel34.Controls.Add(this.m_cbo_SYFY_W);
            this.panel34.Location = new System.Drawing.Point(236, 13);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(91, 20);
            this.panel34.TabIndex = 392;
            // 
            // m_cbo_SYFY_Y
            // 
            this.m_cbo_SYFY_Y.AccessibleDescription = "输液反应>有";
            this.m_cbo_SYFY_Y.AutoSize = true;
            this.m_cbo_SYFY_Y.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SYFY_Y.Location = new System.Drawing.Point(3, 1);
            this.m_cbo_SYFY_Y.Name = "m_cbo_SYFY_Y";
            this.m_cbo_SYFY_Y.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_SYFY_Y.TabIndex = 249;
            this.m_cbo_SYFY_Y.Text = "有";
            this.m_cbo_SYFY_Y.UseVisualStyleBackColor = true;
            // 
            // m_cbo_SYFY_W
            // 
            this.m_cbo_SYFY_W.AccessibleDescription = "输液反应>无";
            this.m_cbo_SYFY_W.AutoSize = true;
            this.m_cbo_SYFY_W.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cbo_SYFY_W.Location = new System.Drawing.Point(48, 1);
            this.m_cbo_SYFY_W.Name = "m_cbo_SYFY_W";
            this.m_cbo_SYFY_W.Size = new System.Drawing.Size(39, 18);
            this.m_cbo_SYFY_W.TabIndex = 250;
            this.m_cbo_SYFY_W.Text = "无";
            this.m_cbo_SYFY_W.UseVisualStyleBackColor = true;
            this.m_cbo_SYFY_W.CheckedChanged += new System.EventHandler(this.m_cbo_SYFY_W_CheckedChanged);
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label153.Location = new System.Drawing.Point(151, 144);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(67, 14);
            this.label153.TabIndex = 390;
            this.label153.Text = "管道脱出:";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(642, 43);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(21, 14);
            this.label146.TabIndex = 389;
            this.label146.Text = "期";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(498, 43);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(77, 14);
            this.label145.TabIndex = 388;
            this.label145.Text = "压疮分期：";
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(342, 42);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(70, 14);
            this.label144.TabIndex = 387;
            this.label144.Text = "院内发生:";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label143.Location = new System.Drawing.Point(85, 40);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(133, 14);
            this.label143.TabIndex = 386;
            this.label143.Text = "压疮情况：带入压疮";
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(331, 19);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(105, 14);
            this.label142.TabIndex = 385;
            this.label142.Text = "输液反应类型：";
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label141.Location = new System.Drawing.Point(151, 16);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(67, 14);
            this.label141.TabIndex = 384;
            this.label141.Text = "输液反应:";
            // 
            // frmInHjalririaMainRecord_Nurse_talvibex
            // 
            this.AccessibleDescription = "住 院 病 案 首 页";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(890, 609);
            this.Controls.Add(this.gpbInfo);
            this.Name = "frmInHjalririaMainRecord_Nurse_talvibex";
            this.Text = "病案首页（附页） -- 护士专用";
            this.Load += new System.EventHandler(this.frmInHjalririaMainRecord_Nurse_talvibex_Load);
            this.Controls.SetChildIndex(this.gpbInfo, 0);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.m_cmdModifyPatientInfo, 0);
            this.Controls.SetChildIndex(this.chkModifyWithoutMatk, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.gpbInfo.ResumeLayout(false);
            this.gpbInfo.PerformLayout();
            this.panel56.ResumeLayout(false);
            this.panel53.ResumeLayout(false);
            this.panel53.PerformLayout();
            this.panel52.ResumeLayout(false);
            this.panel52.PerformLayout();
            this.panel51.ResumeLayout(false);
            this.panel51.PerformLayout();
            this.panel50.ResumeLayout(false);
            this.panel50.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel49.PerformLayout();
            this.panel43.ResumeLayout(false);
            this.panel43.PerformLayout();
            this.panel42.ResumeLayout(false);
            this.panel42.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel54.ResumeLayout(false);
            this.panel54.PerformLayout();
            this.panel48.ResumeLayout(false);
            this.panel48.PerformLayout();
            this.panel47.ResumeLayout(false);
            this.panel47.PerformLayout();
            this.panel46.ResumeLayout(false);
            this.panel46.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbInfo;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.Panel panel54;
        private System.Windows.Forms.RadioButton m_cbo_ZCDDYY_WDD;
        private System.Windows.Forms.RadioButton m_cbo_ZCDDYY_YQTYSEZCDD;
        private System.Windows.Forms.RadioButton m_cbo_ZCDDYY_YHJZWXYZEZCDD;
        private System.Windows.Forms.RadioButton m_cbo_ZCDDYY_YZLYWHMZFYZCDD;
        private System.Windows.Forms.RadioButton m_cbo_ZCDDYY_YHZJKZKEZCDD;
        private System.Windows.Forms.Panel panel48;
        private System.Windows.Forms.RadioButton m_cbo_FSDDYZCD_WDD;
        private System.Windows.Forms.RadioButton m_cbo_FSDDYZCD_SJ;
        private System.Windows.Forms.RadioButton m_cbo_FSDDYZCD_EJ;
        private System.Windows.Forms.RadioButton m_cbo_FSDDYZCD_YJ;
        private System.Windows.Forms.RadioButton m_cbo_FSDDYZCD_WSS;
        private System.Windows.Forms.Panel panel47;
        private System.Windows.Forms.RadioButton m_cbo_SFZCDD_S;
        private System.Windows.Forms.RadioButton m_cbo_SFZCDD_F;
        private System.Windows.Forms.Panel panel46;
        private System.Windows.Forms.RadioButton m_cbo_SFDD_S;
        private System.Windows.Forms.RadioButton m_cbo_SFDD_F;
        private System.Windows.Forms.Panel panel45;
        private System.Windows.Forms.RadioButton m_cbo_DDZCFXPG_DDFX;
        private System.Windows.Forms.RadioButton m_cbo_DDZCFXPG_GDFX;
        private System.Windows.Forms.RadioButton m_cbo_DDZCFXPG_ZDFX;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label154;
        private jalmeDor.Base.Control.ctlRichTextBox txtYCFQ;
        private System.Windows.Forms.Panel panel44;
        private System.Windows.Forms.RadioButton m_cbo_GDTC_Y;
        private System.Windows.Forms.RadioButton m_cbo_GDTC_W;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.RadioButton m_cbo_YNFS_S;
        private System.Windows.Forms.RadioButton m_cbo_YNFS_F;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.RadioButton m_cbo_YCQKDRYC_S;
        private System.Windows.Forms.RadioButton m_cbo_YCQKDRYC_F;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.RadioButton m_cbo_SYFYLX_FRFY;
        private System.Windows.Forms.RadioButton m_cbo_SYFYLX_KQSS;
        private System.Windows.Forms.RadioButton m_cbo_SYFYLX_JMY;
        private System.Windows.Forms.RadioButton m_cbo_SYFYLX_JXFSZ;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.RadioButton m_cbo_SYFY_Y;
        private System.Windows.Forms.RadioButton m_cbo_SYFY_W;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Panel panel56;
        private jalmeDor.Base.Control.ctlRichTextBox txtYJLDSHCS;
        private System.Windows.Forms.Panel panel53;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_WYC;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_DCYC;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_QTBWYC;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_ZGCYC1;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_JGCYC;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_ZCYC;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_GGCYC;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_GGCLCYC;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_ZGCYC;
        private System.Windows.Forms.RadioButton m_cbo_YCBW_WZGCYC;
        private System.Windows.Forms.Panel panel52;
        private System.Windows.Forms.RadioButton m_cbo_YCFXPG_DDFX;
        private System.Windows.Forms.RadioButton m_cbo_YCFXPG_JGFX;
        private System.Windows.Forms.RadioButton m_cbo_YCFXPG_GDFX;
        private System.Windows.Forms.RadioButton m_cbo_YCFXPG_ZDFX;
        private System.Windows.Forms.Panel panel51;
        private System.Windows.Forms.RadioButton m_cbo_YCLY_WYC;
        private System.Windows.Forms.RadioButton m_cbo_YCLY_ZQTLYRZSYYC;
        private System.Windows.Forms.RadioButton m_cbo_YCLY_ZQTYYZRSYYC;
        private System.Windows.Forms.RadioButton m_cbo_YCLY_ZYLYRZSYYC;
        private System.Windows.Forms.RadioButton m_cbo_YCLY_ZJTRZSYYYC;
        private System.Windows.Forms.Panel panel50;
        private System.Windows.Forms.RadioButton m_cbo_YCJB_WYC;
        private System.Windows.Forms.RadioButton m_cbo_YCJB_SHJ;
        private System.Windows.Forms.RadioButton m_cbo_YCJB_SJ;
        private System.Windows.Forms.RadioButton m_cbo_YCJB_EJ;
        private System.Windows.Forms.RadioButton m_cbo_YCJB_YJ;
        private System.Windows.Forms.Panel panel49;
        private System.Windows.Forms.RadioButton m_cbo_YCSQ_WYC;
        private System.Windows.Forms.RadioButton m_cbo_YCSQ_ZYH;
        private System.Windows.Forms.RadioButton m_cbo_YCSQ_ZYQ;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.RadioButton m_cbo_ZCYY_JKYY;
        private System.Windows.Forms.RadioButton m_cbo_ZCYY_QTYY;
        private System.Windows.Forms.RadioButton m_cbo_ZCYY_HJYS;
        private System.Windows.Forms.RadioButton m_cbo_ZCYY_ZLYWMZYY;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.RadioButton m_cbo_SHCD_YJ;
        private System.Windows.Forms.RadioButton m_cbo_SHCD_WZCSH;
        private System.Windows.Forms.RadioButton m_cbo_SHCD_SJ;
        private System.Windows.Forms.RadioButton m_cbo_SHCD_EJ;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.RadioButton m_cbo_ZYQJSFFSZC_S;
        private System.Windows.Forms.RadioButton m_cbo_ZYQJSFFSZC_F;
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.RadioButton m_cbo_DDYY_JKYY;
        private System.Windows.Forms.RadioButton m_cbo_DDYY_QTYY;
        private System.Windows.Forms.RadioButton m_cbo_DDYY_HJYS;
        private System.Windows.Forms.RadioButton m_cbo_DDYY_ZLYWMZYY;
        private System.Windows.Forms.Panel panel39;
        private System.Windows.Forms.RadioButton m_cbo_SHCD_YJ1;
        private System.Windows.Forms.RadioButton m_cbo_SHCD_WZCSH1;
        private System.Windows.Forms.RadioButton m_cbo_SHCD_SJ1;
        private System.Windows.Forms.RadioButton m_cbo_SHCD_EJ1;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.RadioButton m_cbo_ZYQJSFFSDD_S;
        private System.Windows.Forms.RadioButton m_cbo_ZYQJSFFSDD_F;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label147;
    }
}
