using System.Windows.Forms;
namespace jalmeDor.Cp.Dict.Gui
{
    partial class frmCPBasicDictSetting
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

        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtEffectCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnExitEffect = new System.Windows.Forms.Button();
            this.btnDelEffect = new System.Windows.Forms.Button();
            this.btnSaveEffect = new System.Windows.Forms.Button();
            this.btnAddEffect = new System.Windows.Forms.Button();
            this.txtEffectInfo = new System.Windows.Forms.TextBox();
            this.txtEffectID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lsvVariaEffect = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.colVariaeffectID = new System.Windows.Forms.ColumnHeader();
            this.colVariaeffect = new System.Windows.Forms.ColumnHeader();
            this.colVariaeffectcode = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtResultCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnResultDel = new System.Windows.Forms.Button();
            this.btnResultSave = new System.Windows.Forms.Button();
            this.btnResultNew = new System.Windows.Forms.Button();
            this.txtResultDec = new System.Windows.Forms.TextBox();
            this.txtResultId = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lsvCpResult = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.colResultId = new System.Windows.Forms.ColumnHeader();
            this.colResultDes = new System.Windows.Forms.ColumnHeader();
            this.colResultCode = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DplVariaCode = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lsvVariaInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.colVariaId = new System.Windows.Forms.ColumnHeader();
            this.colVarianame = new System.Windows.Forms.ColumnHeader();
            this.colVariacode = new System.Windows.Forms.ColumnHeader();
            this.colVariaClass = new System.Windows.Forms.ColumnHeader();
            this.txtVariaCode = new System.Windows.Forms.TextBox();
            this.txtVariaName = new System.Windows.Forms.TextBox();
            this.txtVariaID = new System.Windows.Forms.TextBox();
            this.bntExit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lsvExplainInfo = new System.Windows.Forms.ListView();
            this.colExplainNo = new System.Windows.Forms.ColumnHeader();
            this.colExplainID = new System.Windows.Forms.ColumnHeader();
            this.colExplainDec = new System.Windows.Forms.ColumnHeader();
            this.colExplainCode = new System.Windows.Forms.ColumnHeader();
            this.txtExplainCode = new System.Windows.Forms.TextBox();
            this.txtExplainDec = new System.Windows.Forms.TextBox();
            this.txtExplainID = new System.Windows.Forms.TextBox();
            this.btnExplainDel = new System.Windows.Forms.Button();
            this.btnExplainNew = new System.Windows.Forms.Button();
            this.btnExplainSave = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.txtEffectCode);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btnExitEffect);
            this.groupBox2.Controls.Add(this.btnDelEffect);
            this.groupBox2.Controls.Add(this.btnSaveEffect);
            this.groupBox2.Controls.Add(this.btnAddEffect);
            this.groupBox2.Controls.Add(this.txtEffectInfo);
            this.groupBox2.Controls.Add(this.txtEffectID);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lsvVariaEffect);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(875, 190);
            this.groupBox2.TabIndex = 346;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "变异对结果的影响";
            // 
            // txtEffectCode
            // 
            this.txtEffectCode.Location = new System.Drawing.Point(685, 90);
            this.txtEffectCode.Name = "txtEffectCode";
            this.txtEffectCode.Size = new System.Drawing.Size(100, 21);
            this.txtEffectCode.TabIndex = 358;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(636, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 357;
            this.label6.Text = "拼音码:";
            // 
            // btnExitEffect
            // 
            this.btnExitEffect.Location = new System.Drawing.Point(795, 150);
            this.btnExitEffect.Name = "btnExitEffect";
            this.btnExitEffect.Size = new System.Drawing.Size(55, 30);
            this.btnExitEffect.TabIndex = 356;
            this.btnExitEffect.Text = "退出";
            this.btnExitEffect.UseVisualStyleBackColor = true;
            this.btnExitEffect.Click += new System.EventHandler(this.btnExitEffect_Click);
            // 
            // btnDelEffect
            // 
            this.btnDelEffect.Location = new System.Drawing.Point(795, 110);
            this.btnDelEffect.Name = "btnDelEffect";
            this.btnDelEffect.Size = new System.Drawing.Size(55, 30);
            this.btnDelEffect.TabIndex = 355;
            this.btnDelEffect.Text = "删除";
            this.btnDelEffect.UseVisualStyleBackColor = true;
            this.btnDelEffect.Click += new System.EventHandler(this.btnDelEffect_Click);
            // 
            // btnSaveEffect
            // 
            this.btnSaveEffect.Location = new System.Drawing.Point(795, 70);
            this.btnSaveEffect.Name = "btnSaveEffect";
            this.btnSaveEffect.Size = new System.Drawing.Size(55, 30);
            this.btnSaveEffect.TabIndex = 354;
            this.btnSaveEffect.Text = "保存";
            this.btnSaveEffect.UseVisualStyleBackColor = true;
            this.btnSaveEffect.Click += new System.EventHandler(this.btnSaveEffect_Click);
            // 
            // btnAddEffect
            // 
            this.btnAddEffect.Location = new System.Drawing.Point(795, 30);
            this.btnAddEffect.Name = "btnAddEffect";
            this.btnAddEffect.Size = new System.Drawing.Size(55, 30);
            this.btnAddEffect.TabIndex = 353;
            this.btnAddEffect.Text = "新增";
            this.btnAddEffect.UseVisualStyleBackColor = true;
            this.btnAddEffect.Click += new System.EventHandler(this.btnAddEffect_Click);
            // 
            // txtEffectInfo
            // 
            this.txtEffectInfo.Location = new System.Drawing.Point(685, 60);
            this.txtEffectInfo.Name = "txtEffectInfo";
            this.txtEffectInfo.Size = new System.Drawing.Size(100, 21);
            this.txtEffectInfo.TabIndex = 349;
            this.txtEffectInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEffectInfo_KeyDown);
            // 
            // txtEffectID
            // 
            this.txtEffectID.Location = new System.Drawing.Point(685, 30);
            this.txtEffectID.Name = "txtEffectID";
            this.txtEffectID.Size = new System.Drawing.Size(100, 21);
            this.txtEffectID.TabIndex = 348;
            this.txtEffectID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEffectID_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(624, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "影响描述:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(648, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "编码:";
            // 
            // lsvVariaEffect
            // 
            this.lsvVariaEffect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.colVariaeffectID,
            this.colVariaeffect,
            this.colVariaeffectcode});
            this.lsvVariaEffect.FullRowSelect = true;
            this.lsvVariaEffect.GridLines = true;
            this.lsvVariaEffect.Location = new System.Drawing.Point(5, 18);
            this.lsvVariaEffect.Name = "lsvVariaEffect";
            this.lsvVariaEffect.Size = new System.Drawing.Size(608, 162);
            this.lsvVariaEffect.TabIndex = 1;
            this.lsvVariaEffect.UseCompatibleStateImageBehavior = false;
            this.lsvVariaEffect.View = System.Windows.Forms.View.Details;
            this.lsvVariaEffect.SelectedIndexChanged += new System.EventHandler(this.lsvVariaEffect_SelectedIndexChanged);
            this.lsvVariaEffect.Click += new System.EventHandler(this.lsvVariaEffect_Click);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 0;
            // 
            // colVariaeffectID
            // 
            this.colVariaeffectID.Text = "编码";
            this.colVariaeffectID.Width = 100;
            // 
            // colVariaeffect
            // 
            this.colVariaeffect.Text = "影响";
            this.colVariaeffect.Width = 300;
            // 
            // colVariaeffectcode
            // 
            this.colVariaeffectcode.Text = "拼音码";
            this.colVariaeffectcode.Width = 150;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.txtResultCode);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.btnResultDel);
            this.groupBox3.Controls.Add(this.btnResultSave);
            this.groupBox3.Controls.Add(this.btnResultNew);
            this.groupBox3.Controls.Add(this.txtResultDec);
            this.groupBox3.Controls.Add(this.txtResultId);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.lsvCpResult);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 190);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(875, 185);
            this.groupBox3.TabIndex = 360;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "临床路径效果";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // txtResultCode
            // 
            this.txtResultCode.Location = new System.Drawing.Point(685, 90);
            this.txtResultCode.Name = "txtResultCode";
            this.txtResultCode.Size = new System.Drawing.Size(100, 21);
            this.txtResultCode.TabIndex = 358;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(636, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 12);
            this.label7.TabIndex = 357;
            this.label7.Text = "拼音码:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(795, 150);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(55, 30);
            this.button1.TabIndex = 356;
            this.button1.Text = "退出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnResultDel
            // 
            this.btnResultDel.Location = new System.Drawing.Point(795, 110);
            this.btnResultDel.Name = "btnResultDel";
            this.btnResultDel.Size = new System.Drawing.Size(55, 30);
            this.btnResultDel.TabIndex = 355;
            this.btnResultDel.Text = "删除";
            this.btnResultDel.UseVisualStyleBackColor = true;
            this.btnResultDel.Click += new System.EventHandler(this.btnResultDel_Click);
            // 
            // btnResultSave
            // 
            this.btnResultSave.Location = new System.Drawing.Point(795, 70);
            this.btnResultSave.Name = "btnResultSave";
            this.btnResultSave.Size = new System.Drawing.Size(55, 30);
            this.btnResultSave.TabIndex = 354;
            this.btnResultSave.Text = "保存";
            this.btnResultSave.UseVisualStyleBackColor = true;
            this.btnResultSave.Click += new System.EventHandler(this.btnResultSave_Click);
            // 
            // btnResultNew
            // 
            this.btnResultNew.Location = new System.Drawing.Point(795, 30);
            this.btnResultNew.Name = "btnResultNew";
            this.btnResultNew.Size = new System.Drawing.Size(55, 30);
            this.btnResultNew.TabIndex = 353;
            this.btnResultNew.Text = "新增";
            this.btnResultNew.UseVisualStyleBackColor = true;
            this.btnResultNew.Click += new System.EventHandler(this.btnResultNew_Click);
            // 
            // txtResultDec
            // 
            this.txtResultDec.Location = new System.Drawing.Point(685, 60);
            this.txtResultDec.Name = "txtResultDec";
            this.txtResultDec.Size = new System.Drawing.Size(100, 21);
            this.txtResultDec.TabIndex = 349;
            this.txtResultDec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtResultDec_KeyDown);
            // 
            // txtResultId
            // 
            this.txtResultId.Location = new System.Drawing.Point(685, 30);
            this.txtResultId.Name = "txtResultId";
            this.txtResultId.Size = new System.Drawing.Size(100, 21);
            this.txtResultId.TabIndex = 348;
            this.txtResultId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtResultId_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(624, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "效果描述:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(624, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "效果编码:";
            // 
            // lsvCpResult
            // 
            this.lsvCpResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.colResultId,
            this.colResultDes,
            this.colResultCode});
            this.lsvCpResult.FullRowSelect = true;
            this.lsvCpResult.GridLines = true;
            this.lsvCpResult.Location = new System.Drawing.Point(6, 18);
            this.lsvCpResult.Name = "lsvCpResult";
            this.lsvCpResult.Size = new System.Drawing.Size(607, 162);
            this.lsvCpResult.TabIndex = 1;
            this.lsvCpResult.UseCompatibleStateImageBehavior = false;
            this.lsvCpResult.View = System.Windows.Forms.View.Details;
            this.lsvCpResult.SelectedIndexChanged += new System.EventHandler(this.lsvCpResult_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 0;
            // 
            // colResultId
            // 
            this.colResultId.Text = "效果编码";
            this.colResultId.Width = 100;
            // 
            // colResultDes
            // 
            this.colResultDes.Text = "效果描述";
            this.colResultDes.Width = 300;
            // 
            // colResultCode
            // 
            this.colResultCode.Text = "拼音码";
            this.colResultCode.Width = 150;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.DplVariaCode);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lsvVariaInfo);
            this.groupBox1.Controls.Add(this.txtVariaCode);
            this.groupBox1.Controls.Add(this.txtVariaName);
            this.groupBox1.Controls.Add(this.txtVariaID);
            this.groupBox1.Controls.Add(this.bntExit);
            this.groupBox1.Controls.Add(this.btnDel);
            this.groupBox1.Controls.Add(this.btnAddNew);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 375);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(875, 192);
            this.groupBox1.TabIndex = 361;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "变异类型信息";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // DplVariaCode
            // 
            this.DplVariaCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DplVariaCode.FormattingEnabled = true;
            this.DplVariaCode.Items.AddRange(new object[] {
            "A.病人/家属因素",
            "B.医生/护士因",
            "C.系统因素",
            "D.出院计划因素"});
            this.DplVariaCode.Location = new System.Drawing.Point(685, 120);
            this.DplVariaCode.Name = "DplVariaCode";
            this.DplVariaCode.Size = new System.Drawing.Size(100, 20);
            this.DplVariaCode.TabIndex = 359;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(624, 125);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 358;
            this.label10.Text = "类型分类:";
            // 
            // lsvVariaInfo
            // 
            this.lsvVariaInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.colVariaId,
            this.colVarianame,
            this.colVariacode,
            this.colVariaClass});
            this.lsvVariaInfo.FullRowSelect = true;
            this.lsvVariaInfo.GridLines = true;
            this.lsvVariaInfo.Location = new System.Drawing.Point(5, 17);
            this.lsvVariaInfo.Name = "lsvVariaInfo";
            this.lsvVariaInfo.Size = new System.Drawing.Size(608, 162);
            this.lsvVariaInfo.TabIndex = 0;
            this.lsvVariaInfo.UseCompatibleStateImageBehavior = false;
            this.lsvVariaInfo.View = System.Windows.Forms.View.Details;
            this.lsvVariaInfo.SelectedIndexChanged += new System.EventHandler(this.lsvVariaInfo_SelectedIndexChanged_1);
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 3;
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 0;
            // 
            // colVariaId
            // 
            this.colVariaId.DisplayIndex = 0;
            this.colVariaId.Text = "类型编码";
            this.colVariaId.Width = 100;
            // 
            // colVarianame
            // 
            this.colVarianame.DisplayIndex = 1;
            this.colVarianame.Text = "类型名称";
            this.colVarianame.Width = 241;
            // 
            // colVariacode
            // 
            this.colVariacode.DisplayIndex = 2;
            this.colVariacode.Text = "拼音码";
            this.colVariacode.Width = 126;
            // 
            // colVariaClass
            // 
            this.colVariaClass.Text = "类型分类";
            this.colVariaClass.Width = 130;
            // 
            // txtVariaCode
            // 
            this.txtVariaCode.Location = new System.Drawing.Point(685, 90);
            this.txtVariaCode.Name = "txtVariaCode";
            this.txtVariaCode.Size = new System.Drawing.Size(100, 21);
            this.txtVariaCode.TabIndex = 357;
            // 
            // txtVariaName
            // 
            this.txtVariaName.Location = new System.Drawing.Point(685, 60);
            this.txtVariaName.Name = "txtVariaName";
            this.txtVariaName.Size = new System.Drawing.Size(100, 21);
            this.txtVariaName.TabIndex = 356;
            // 
            // txtVariaID
            // 
            this.txtVariaID.Location = new System.Drawing.Point(685, 30);
            this.txtVariaID.Name = "txtVariaID";
            this.txtVariaID.Size = new System.Drawing.Size(100, 21);
            this.txtVariaID.TabIndex = 355;
            // 
            // bntExit
            // 
            this.bntExit.Location = new System.Drawing.Point(795, 149);
            this.bntExit.Name = "bntExit";
            this.bntExit.Size = new System.Drawing.Size(55, 30);
            this.bntExit.TabIndex = 354;
            this.bntExit.Text = "退出";
            this.bntExit.UseVisualStyleBackColor = true;
            this.bntExit.Click += new System.EventHandler(this.bntExit_Click_1);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(795, 110);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(55, 30);
            this.btnDel.TabIndex = 353;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click_1);
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new System.Drawing.Point(795, 30);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(55, 30);
            this.btnAddNew.TabIndex = 352;
            this.btnAddNew.Text = "新增";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click_1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(795, 70);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(55, 30);
            this.btnSave.TabIndex = 351;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_2);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(624, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 346;
            this.label2.Text = "类型名称:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(636, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "拼音码:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(624, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "类型编码:";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.lsvExplainInfo);
            this.groupBox4.Controls.Add(this.txtExplainCode);
            this.groupBox4.Controls.Add(this.txtExplainDec);
            this.groupBox4.Controls.Add(this.txtExplainID);
            this.groupBox4.Controls.Add(this.btnExplainDel);
            this.groupBox4.Controls.Add(this.btnExplainNew);
            this.groupBox4.Controls.Add(this.btnExplainSave);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 567);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(875, 172);
            this.groupBox4.TabIndex = 362;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "说明信息";
            // 
            // lsvExplainInfo
            // 
            this.lsvExplainInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colExplainNo,
            this.colExplainID,
            this.colExplainDec,
            this.colExplainCode});
            this.lsvExplainInfo.FullRowSelect = true;
            this.lsvExplainInfo.GridLines = true;
            this.lsvExplainInfo.Location = new System.Drawing.Point(5, 17);
            this.lsvExplainInfo.Name = "lsvExplainInfo";
            this.lsvExplainInfo.Size = new System.Drawing.Size(608, 141);
            this.lsvExplainInfo.TabIndex = 0;
            this.lsvExplainInfo.UseCompatibleStateImageBehavior = false;
            this.lsvExplainInfo.View = System.Windows.Forms.View.Details;
            this.lsvExplainInfo.SelectedIndexChanged += new System.EventHandler(this.lsvExplainInfo_SelectedIndexChanged);
            // 
            // colExplainNo
            // 
            this.colExplainNo.DisplayIndex = 3;
            this.colExplainNo.Text = "序号";
            this.colExplainNo.Width = 0;
            // 
            // colExplainID
            // 
            this.colExplainID.DisplayIndex = 0;
            this.colExplainID.Text = "编码";
            this.colExplainID.Width = 100;
            // 
            // colExplainDec
            // 
            this.colExplainDec.DisplayIndex = 1;
            this.colExplainDec.Text = "说明内容";
            this.colExplainDec.Width = 241;
            // 
            // colExplainCode
            // 
            this.colExplainCode.DisplayIndex = 2;
            this.colExplainCode.Text = "拼音码";
            this.colExplainCode.Width = 126;
            // 
            // txtExplainCode
            // 
            this.txtExplainCode.Location = new System.Drawing.Point(685, 90);
            this.txtExplainCode.MaxLength = 25;
            this.txtExplainCode.Name = "txtExplainCode";
            this.txtExplainCode.Size = new System.Drawing.Size(100, 21);
            this.txtExplainCode.TabIndex = 357;
            // 
            // txtExplainDec
            // 
            this.txtExplainDec.Location = new System.Drawing.Point(685, 60);
            this.txtExplainDec.MaxLength = 250;
            this.txtExplainDec.Name = "txtExplainDec";
            this.txtExplainDec.Size = new System.Drawing.Size(100, 21);
            this.txtExplainDec.TabIndex = 356;
            // 
            // txtExplainID
            // 
            this.txtExplainID.Location = new System.Drawing.Point(685, 30);
            this.txtExplainID.MaxLength = 14;
            this.txtExplainID.Name = "txtExplainID";
            this.txtExplainID.Size = new System.Drawing.Size(100, 21);
            this.txtExplainID.TabIndex = 355;
            // 
            // btnExplainDel
            // 
            this.btnExplainDel.Location = new System.Drawing.Point(794, 110);
            this.btnExplainDel.Name = "btnExplainDel";
            this.btnExplainDel.Size = new System.Drawing.Size(55, 30);
            this.btnExplainDel.TabIndex = 353;
            this.btnExplainDel.Text = "删除";
            this.btnExplainDel.UseVisualStyleBackColor = true;
            this.btnExplainDel.Click += new System.EventHandler(this.btnExplainDel_Click);
            // 
            // btnExplainNew
            // 
            this.btnExplainNew.Location = new System.Drawing.Point(795, 30);
            this.btnExplainNew.Name = "btnExplainNew";
            this.btnExplainNew.Size = new System.Drawing.Size(55, 30);
            this.btnExplainNew.TabIndex = 352;
            this.btnExplainNew.Text = "新增";
            this.btnExplainNew.UseVisualStyleBackColor = true;
            this.btnExplainNew.Click += new System.EventHandler(this.btnExplainNew_Click);
            // 
            // btnExplainSave
            // 
            this.btnExplainSave.Location = new System.Drawing.Point(795, 70);
            this.btnExplainSave.Name = "btnExplainSave";
            this.btnExplainSave.Size = new System.Drawing.Size(55, 30);
            this.btnExplainSave.TabIndex = 351;
            this.btnExplainSave.Text = "保存";
            this.btnExplainSave.UseVisualStyleBackColor = true;
            this.btnExplainSave.Click += new System.EventHandler(this.btnExplainSave_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(624, 66);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 346;
            this.label12.Text = "说明内容:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(636, 96);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "拼音码:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(648, 36);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "编码:";
            // 
            // frmCPBasicDictSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Cp.Dict.Gui.Properties.Resources.bg;
            this.ClientSize = new System.Drawing.Size(875, 751);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.MaximizeBox = false;
            this.Name = "frmCPBasicDictSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "临床路径基础数据维护";
            this.Load += new System.EventHandler(this.frmCPVariation_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.TextBox txtEffectCode;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Button btnExitEffect;
        internal System.Windows.Forms.Button btnDelEffect;
        internal System.Windows.Forms.Button btnSaveEffect;
        internal System.Windows.Forms.Button btnAddEffect;
        internal System.Windows.Forms.TextBox txtEffectInfo;
        internal System.Windows.Forms.TextBox txtEffectID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ListView lsvVariaEffect;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.ColumnHeader colVariaeffectID;
        internal System.Windows.Forms.ColumnHeader colVariaeffect;
        private System.Windows.Forms.ColumnHeader colVariaeffectcode;
        internal System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.TextBox txtResultCode;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Button button1;
        internal System.Windows.Forms.Button btnResultDel;
        internal System.Windows.Forms.Button btnResultSave;
        internal System.Windows.Forms.Button btnResultNew;
        internal System.Windows.Forms.TextBox txtResultDec;
        internal System.Windows.Forms.TextBox txtResultId;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.ListView lsvCpResult;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        internal System.Windows.Forms.ColumnHeader colResultId;
        internal System.Windows.Forms.ColumnHeader colResultDes;
        private System.Windows.Forms.ColumnHeader colResultCode;
        public System.Windows.Forms.ComboBox DplVariaCode;

        internal GroupBox groupBox1;
        internal ListView lsvVariaInfo;
        private ColumnHeader columnHeader1;
        private ColumnHeader colVariaId;
        private ColumnHeader colVarianame;
        private ColumnHeader colVariacode;
        private ColumnHeader colVariaClass;
        internal TextBox txtVariaCode;
        internal TextBox txtVariaName;
        internal TextBox txtVariaID;
        internal Button bntExit;
        internal Button btnDel;
        internal Button btnAddNew;
        internal Button btnSave;
        private Label label2;
        private Label label3;
        private Label label1;
        private Label label10;
        internal GroupBox groupBox4;
        internal ListView lsvExplainInfo;
        private ColumnHeader colExplainNo;
        private ColumnHeader colExplainID;
        private ColumnHeader colExplainDec;
        private ColumnHeader colExplainCode;
        internal TextBox txtExplainCode;
        internal TextBox txtExplainDec;
        internal TextBox txtExplainID;
        internal Button btnExplainDel;
        internal Button btnExplainNew;
        internal Button btnExplainSave;
        private Label label12;
        private Label label13;
        private Label label14;
    }
}
