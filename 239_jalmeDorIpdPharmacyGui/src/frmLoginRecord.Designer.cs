namespace jalmeDor.Ipd.Pharmacy.Gui
{
    partial class frmLoginRecord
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
            this.m_tlpLogin = new System.Windows.Forms.TableLayoutPanel();
            this.pnlF4 = new System.Windows.Forms.Panel();
            this.m_btnCancel4 = new System.Windows.Forms.Button();
            this.m_btnSetting4 = new System.Windows.Forms.Button();
            this.m_txtPwd4 = new System.Windows.Forms.TextBox();
            this.m_txtEmpNo4 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlF3 = new System.Windows.Forms.Panel();
            this.m_btnCancel3 = new System.Windows.Forms.Button();
            this.m_btnSetting3 = new System.Windows.Forms.Button();
            this.m_txtPwd3 = new System.Windows.Forms.TextBox();
            this.m_txtEmpNo3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlF2 = new System.Windows.Forms.Panel();
            this.m_btnCancel2 = new System.Windows.Forms.Button();
            this.m_btnSetting2 = new System.Windows.Forms.Button();
            this.m_txtPwd2 = new System.Windows.Forms.TextBox();
            this.m_txtEmpNo2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlF1 = new System.Windows.Forms.Panel();
            this.m_btnCancel1 = new System.Windows.Forms.Button();
            this.m_btnSetting1 = new System.Windows.Forms.Button();
            this.m_txtPwd1 = new System.Windows.Forms.TextBox();
            this.m_txtEmpNo1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tlpLogin.SuspendLayout();
            this.pnlF4.SuspendLayout();
            this.pnlF3.SuspendLayout();
            this.pnlF2.SuspendLayout();
            this.pnlF1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlpLogin
            // 
            this.m_tlpLogin.BackColor = System.Drawing.Color.White;
            this.m_tlpLogin.ColumnCount = 1;
            this.m_tlpLogin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpLogin.Controls.Add(this.pnlF4, 0, 3);
            this.m_tlpLogin.Controls.Add(this.pnlF3, 0, 2);
            this.m_tlpLogin.Controls.Add(this.pnlF2, 0, 1);
            this.m_tlpLogin.Controls.Add(this.pnlF1, 0, 0);
            this.m_tlpLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpLogin.Location = new System.Drawing.Point(0, 0);
            this.m_tlpLogin.Name = "m_tlpLogin";
            this.m_tlpLogin.RowCount = 4;
            this.m_tlpLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpLogin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpLogin.Size = new System.Drawing.Size(284, 473);
            this.m_tlpLogin.TabIndex = 0;
            // 
            // pnlF4
            // 
            this.pnlF4.BackColor = System.Drawing.Color.Silver;
            this.pnlF4.Controls.Add(this.m_btnCancel4);
            this.pnlF4.Controls.Add(this.m_btnSetting4);
            this.pnlF4.Controls.Add(this.m_txtPwd4);
            this.pnlF4.Controls.Add(this.m_txtEmpNo4);
            this.pnlF4.Controls.Add(this.label7);
            this.pnlF4.Controls.Add(this.label8);
            this.pnlF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlF4.Location = new System.Drawing.Point(3, 357);
            this.pnlF4.Name = "pnlF4";
            this.pnlF4.Size = new System.Drawing.Size(278, 113);
            this.pnlF4.TabIndex = 3;
            // 
            // m_btnCancel4
            // 
            this.m_btnCancel4.BackColor = System.Drawing.Color.White;
            this.m_btnCancel4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_btnCancel4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCancel4.ForeColor = System.Drawing.Color.Black;
            this.m_btnCancel4.Location = new System.Drawing.Point(181, 78);
            this.m_btnCancel4.Name = "m_btnCancel4";
            this.m_btnCancel4.Size = new System.Drawing.Size(87, 23);
            this.m_btnCancel4.TabIndex = 13;
            this.m_btnCancel4.Text = "取消(&N)";
            this.m_btnCancel4.UseVisualStyleBackColor = false;
            this.m_btnCancel4.Click += new System.EventHandler(this.m_btnCancel4_Click);
            // 
            // m_btnSetting4
            // 
            this.m_btnSetting4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_btnSetting4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSetting4.ForeColor = System.Drawing.Color.Black;
            this.m_btnSetting4.Location = new System.Drawing.Point(88, 78);
            this.m_btnSetting4.Name = "m_btnSetting4";
            this.m_btnSetting4.Size = new System.Drawing.Size(87, 23);
            this.m_btnSetting4.TabIndex = 12;
            this.m_btnSetting4.Text = "确认(&E)";
            this.m_btnSetting4.UseVisualStyleBackColor = true;
            this.m_btnSetting4.Click += new System.EventHandler(this.m_btnSetting4_Click);
            // 
            // m_txtPwd4
            // 
            this.m_txtPwd4.BackColor = System.Drawing.Color.White;
            this.m_txtPwd4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtPwd4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPwd4.ForeColor = System.Drawing.Color.Black;
            this.m_txtPwd4.Location = new System.Drawing.Point(91, 45);
            this.m_txtPwd4.MaxLength = 20;
            this.m_txtPwd4.Name = "m_txtPwd4";
            this.m_txtPwd4.PasswordChar = '＊';
            this.m_txtPwd4.Size = new System.Drawing.Size(178, 16);
            this.m_txtPwd4.TabIndex = 11;
            this.m_txtPwd4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTextBoxKeyDown);
            // 
            // m_txtEmpNo4
            // 
            this.m_txtEmpNo4.BackColor = System.Drawing.Color.White;
            this.m_txtEmpNo4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtEmpNo4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEmpNo4.ForeColor = System.Drawing.Color.Black;
            this.m_txtEmpNo4.Location = new System.Drawing.Point(91, 22);
            this.m_txtEmpNo4.MaxLength = 11;
            this.m_txtEmpNo4.Name = "m_txtEmpNo4";
            this.m_txtEmpNo4.Size = new System.Drawing.Size(177, 16);
            this.m_txtEmpNo4.TabIndex = 10;
            this.m_txtEmpNo4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTextBoxKeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(45, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 14);
            this.label7.TabIndex = 9;
            this.label7.Text = "密码：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(17, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 8;
            this.label8.Text = "<F4>工号：";
            // 
            // pnlF3
            // 
            this.pnlF3.BackColor = System.Drawing.Color.Silver;
            this.pnlF3.Controls.Add(this.m_btnCancel3);
            this.pnlF3.Controls.Add(this.m_btnSetting3);
            this.pnlF3.Controls.Add(this.m_txtPwd3);
            this.pnlF3.Controls.Add(this.m_txtEmpNo3);
            this.pnlF3.Controls.Add(this.label5);
            this.pnlF3.Controls.Add(this.label6);
            this.pnlF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlF3.Location = new System.Drawing.Point(3, 239);
            this.pnlF3.Name = "pnlF3";
            this.pnlF3.Size = new System.Drawing.Size(278, 112);
            this.pnlF3.TabIndex = 2;
            // 
            // m_btnCancel3
            // 
            this.m_btnCancel3.BackColor = System.Drawing.Color.White;
            this.m_btnCancel3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_btnCancel3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCancel3.ForeColor = System.Drawing.Color.Black;
            this.m_btnCancel3.Location = new System.Drawing.Point(181, 78);
            this.m_btnCancel3.Name = "m_btnCancel3";
            this.m_btnCancel3.Size = new System.Drawing.Size(87, 23);
            this.m_btnCancel3.TabIndex = 13;
            this.m_btnCancel3.Text = "取消(&N)";
            this.m_btnCancel3.UseVisualStyleBackColor = false;
            this.m_btnCancel3.Click += new System.EventHandler(this.m_btnCancel3_Click);
            // 
            // m_btnSetting3
            // 
            this.m_btnSetting3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_btnSetting3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSetting3.ForeColor = System.Drawing.Color.Black;
            this.m_btnSetting3.Location = new System.Drawing.Point(88, 78);
            this.m_btnSetting3.Name = "m_btnSetting3";
            this.m_btnSetting3.Size = new System.Drawing.Size(87, 23);
            this.m_btnSetting3.TabIndex = 12;
            this.m_btnSetting3.Text = "确认(&E)";
            this.m_btnSetting3.UseVisualStyleBackColor = true;
            this.m_btnSetting3.Click += new System.EventHandler(this.m_btnSetting3_Click);
            // 
            // m_txtPwd3
            // 
            this.m_txtPwd3.BackColor = System.Drawing.Color.White;
            this.m_txtPwd3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtPwd3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPwd3.ForeColor = System.Drawing.Color.Black;
            this.m_txtPwd3.Location = new System.Drawing.Point(91, 45);
            this.m_txtPwd3.MaxLength = 20;
            this.m_txtPwd3.Name = "m_txtPwd3";
            this.m_txtPwd3.PasswordChar = '＊';
            this.m_txtPwd3.Size = new System.Drawing.Size(178, 16);
            this.m_txtPwd3.TabIndex = 11;
            this.m_txtPwd3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTextBoxKeyDown);
            // 
            // m_txtEmpNo3
            // 
            this.m_txtEmpNo3.BackColor = System.Drawing.Color.White;
            this.m_txtEmpNo3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtEmpNo3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEmpNo3.ForeColor = System.Drawing.Color.Black;
            this.m_txtEmpNo3.Location = new System.Drawing.Point(91, 22);
            this.m_txtEmpNo3.MaxLength = 11;
            this.m_txtEmpNo3.Name = "m_txtEmpNo3";
            this.m_txtEmpNo3.Size = new System.Drawing.Size(177, 16);
            this.m_txtEmpNo3.TabIndex = 10;
            this.m_txtEmpNo3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTextBoxKeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(45, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "密码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(17, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 8;
            this.label6.Text = "<F3>工号：";
            // 
            // pnlF2
            // 
            this.pnlF2.BackColor = System.Drawing.Color.Silver;
            this.pnlF2.Controls.Add(this.m_btnCancel2);
            this.pnlF2.Controls.Add(this.m_btnSetting2);
            this.pnlF2.Controls.Add(this.m_txtPwd2);
            this.pnlF2.Controls.Add(this.m_txtEmpNo2);
            this.pnlF2.Controls.Add(this.label3);
            this.pnlF2.Controls.Add(this.label4);
            this.pnlF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlF2.Location = new System.Drawing.Point(3, 121);
            this.pnlF2.Name = "pnlF2";
            this.pnlF2.Size = new System.Drawing.Size(278, 112);
            this.pnlF2.TabIndex = 1;
            // 
            // m_btnCancel2
            // 
            this.m_btnCancel2.BackColor = System.Drawing.Color.White;
            this.m_btnCancel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_btnCancel2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCancel2.ForeColor = System.Drawing.Color.Black;
            this.m_btnCancel2.Location = new System.Drawing.Point(181, 78);
            this.m_btnCancel2.Name = "m_btnCancel2";
            this.m_btnCancel2.Size = new System.Drawing.Size(87, 23);
            this.m_btnCancel2.TabIndex = 13;
            this.m_btnCancel2.Text = "取消(&N)";
            this.m_btnCancel2.UseVisualStyleBackColor = false;
            this.m_btnCancel2.Click += new System.EventHandler(this.m_btnCancel2_Click);
            // 
            // m_btnSetting2
            // 
            this.m_btnSetting2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_btnSetting2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSetting2.ForeColor = System.Drawing.Color.Black;
            this.m_btnSetting2.Location = new System.Drawing.Point(88, 78);
            this.m_btnSetting2.Name = "m_btnSetting2";
            this.m_btnSetting2.Size = new System.Drawing.Size(87, 23);
            this.m_btnSetting2.TabIndex = 12;
            this.m_btnSetting2.Text = "确认(&E)";
            this.m_btnSetting2.UseVisualStyleBackColor = true;
            this.m_btnSetting2.Click += new System.EventHandler(this.m_btnSetting2_Click);
            // 
            // m_txtPwd2
            // 
            this.m_txtPwd2.BackColor = System.Drawing.Color.White;
            this.m_txtPwd2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtPwd2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPwd2.ForeColor = System.Drawing.Color.Black;
            this.m_txtPwd2.Location = new System.Drawing.Point(91, 45);
            this.m_txtPwd2.MaxLength = 20;
            this.m_txtPwd2.Name = "m_txtPwd2";
            this.m_txtPwd2.PasswordChar = '＊';
            this.m_txtPwd2.Size = new System.Drawing.Size(178, 16);
            this.m_txtPwd2.TabIndex = 11;
            this.m_txtPwd2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTextBoxKeyDown);
            // 
            // m_txtEmpNo2
            // 
            this.m_txtEmpNo2.BackColor = System.Drawing.Color.White;
            this.m_txtEmpNo2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtEmpNo2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEmpNo2.ForeColor = System.Drawing.Color.Black;
            this.m_txtEmpNo2.Location = new System.Drawing.Point(91, 22);
            this.m_txtEmpNo2.MaxLength = 11;
            this.m_txtEmpNo2.Name = "m_txtEmpNo2";
            this.m_txtEmpNo2.Size = new System.Drawing.Size(177, 16);
            this.m_txtEmpNo2.TabIndex = 10;
            this.m_txtEmpNo2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTextBoxKeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(45, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "密码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(17, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "<F2>工号：";
            // 
            // pnlF1
            // 
            this.pnlF1.BackColor = System.Drawing.Color.Silver;
            this.pnlF1.Controls.Add(this.m_btnCancel1);
            this.pnlF1.Controls.Add(this.m_btnSetting1);
            this.pnlF1.Controls.Add(this.m_txtPwd1);
            this.pnlF1.Controls.Add(this.m_txtEmpNo1);
            this.pnlF1.Controls.Add(this.label2);
            this.pnlF1.Controls.Add(this.label1);
            this.pnlF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlF1.Location = new System.Drawing.Point(3, 3);
            this.pnlF1.Name = "pnlF1";
            this.pnlF1.Size = new System.Drawing.Size(278, 112);
            this.pnlF1.TabIndex = 0;
            // 
            // m_btnCancel1
            // 
            this.m_btnCancel1.BackColor = System.Drawing.Color.White;
            this.m_btnCancel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_btnCancel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCancel1.ForeColor = System.Drawing.Color.Black;
            this.m_btnCancel1.Location = new System.Drawing.Point(181, 78);
            this.m_btnCancel1.Name = "m_btnCancel1";
            this.m_btnCancel1.Size = new System.Drawing.Size(87, 23);
            this.m_btnCancel1.TabIndex = 13;
            this.m_btnCancel1.Text = "取消(&N)";
            this.m_btnCancel1.UseVisualStyleBackColor = false;
            this.m_btnCancel1.Click += new System.EventHandler(this.m_btnCancel1_Click);
            // 
            // m_btnSetting1
            // 
            this.m_btnSetting1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_btnSetting1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSetting1.ForeColor = System.Drawing.Color.Black;
            this.m_btnSetting1.Location = new System.Drawing.Point(88, 78);
            this.m_btnSetting1.Name = "m_btnSetting1";
            this.m_btnSetting1.Size = new System.Drawing.Size(87, 23);
            this.m_btnSetting1.TabIndex = 12;
            this.m_btnSetting1.Text = "确认(&E)";
            this.m_btnSetting1.UseVisualStyleBackColor = true;
            this.m_btnSetting1.Click += new System.EventHandler(this.m_btnSetting1_Click);
            // 
            // m_txtPwd1
            // 
            this.m_txtPwd1.BackColor = System.Drawing.Color.White;
            this.m_txtPwd1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtPwd1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPwd1.ForeColor = System.Drawing.Color.Black;
            this.m_txtPwd1.Location = new System.Drawing.Point(91, 45);
            this.m_txtPwd1.MaxLength = 20;
            this.m_txtPwd1.Name = "m_txtPwd1";
            this.m_txtPwd1.PasswordChar = '＊';
            this.m_txtPwd1.Size = new System.Drawing.Size(178, 16);
            this.m_txtPwd1.TabIndex = 11;
            this.m_txtPwd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTextBoxKeyDown);
            // 
            // m_txtEmpNo1
            // 
            this.m_txtEmpNo1.BackColor = System.Drawing.Color.White;
            this.m_txtEmpNo1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtEmpNo1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEmpNo1.ForeColor = System.Drawing.Color.Black;
            this.m_txtEmpNo1.Location = new System.Drawing.Point(91, 22);
            this.m_txtEmpNo1.MaxLength = 11;
            this.m_txtEmpNo1.Name = "m_txtEmpNo1";
            this.m_txtEmpNo1.Size = new System.Drawing.Size(177, 16);
            this.m_txtEmpNo1.TabIndex = 10;
            this.m_txtEmpNo1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTextBoxKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(45, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "密码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 8;
            this.label1.Text = "<F1>工号：";
            // 
            // frmLoginRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 473);
            this.Controls.Add(this.m_tlpLogin);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoginRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "登录设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLoginRecord_FormClosing);
            this.Load += new System.EventHandler(this.frmLoginRecord_Load);
            this.m_tlpLogin.ResumeLayout(false);
            this.pnlF4.ResumeLayout(false);
            this.pnlF4.PerformLayout();
            this.pnlF3.ResumeLayout(false);
            this.pnlF3.PerformLayout();
            this.pnlF2.ResumeLayout(false);
            this.pnlF2.PerformLayout();
            this.pnlF1.ResumeLayout(false);
            this.pnlF1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlpLogin;
        private System.Windows.Forms.Panel pnlF4;
        private System.Windows.Forms.Button m_btnCancel4;
        private System.Windows.Forms.Button m_btnSetting4;
        internal System.Windows.Forms.TextBox m_txtPwd4;
        internal System.Windows.Forms.TextBox m_txtEmpNo4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlF3;
        private System.Windows.Forms.Button m_btnCancel3;
        private System.Windows.Forms.Button m_btnSetting3;
        internal System.Windows.Forms.TextBox m_txtPwd3;
        internal System.Windows.Forms.TextBox m_txtEmpNo3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlF2;
        private System.Windows.Forms.Button m_btnCancel2;
        private System.Windows.Forms.Button m_btnSetting2;
        internal System.Windows.Forms.TextBox m_txtPwd2;
        internal System.Windows.Forms.TextBox m_txtEmpNo2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlF1;
        private System.Windows.Forms.Button m_btnCancel1;
        private System.Windows.Forms.Button m_btnSetting1;
        internal System.Windows.Forms.TextBox m_txtPwd1;
        internal System.Windows.Forms.TextBox m_txtEmpNo1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

    }
}
