namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class frmBultrasoundWorkStation_SZ
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("");
            this.m_txtPatholoySaw.m_BlnIgnoreUserInfo = true;
            this.m_txtPatholoySaw.m_BlnPartControl = false;
            this.m_txtPatholoySaw.m_BlnReadOnly = false;
            this.m_txtPatholoySaw.m_BlnUnderLineDST = false;
            this.m_txtPatholoySaw.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtPatholoySaw.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtPatholoySaw.m_IntCanModifyTime = 6;
            this.m_txtPatholoySaw.m_IntPartControlLength = 0;
            this.m_txtPatholoySaw.m_IntPartControlStartIndex = 0;
            this.m_txtPatholoySaw.m_StrUserID = "";
            this.m_txtPatholoySaw.m_StrUserName = "";
            this.m_txtPatholoySaw.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtPatholoySaw.MaxLength = 2000;
            this.m_txtPatholoySaw.Name = "m_txtPatholoySaw";
            this.m_txtPatholoySaw.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txtPatholoySaw.Size = new System.Drawing.Size(630, 467);
            this.m_txtPatholoySaw.TabIndex = 40;
            this.m_txtPatholoySaw.Text = "";
            this.m_txtPatholoySaw.m_evtTextChange += new System.EventHandler(this.m_txtPatholoySaw_m_evtTextChange);
            this.m_txtPatholoySaw.TextChanged += new System.EventHandler(this.m_mthContentChanged);
            // 
            // m_txtPatholoyDiagnoses
            // 
            this.m_txtPatholoyDiagnoses.AccessibleDescription = "病理诊断";
            this.m_txtPatholoyDiagnoses.AccessibleName = "0";
            this.m_txtPatholoyDiagnoses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtPatholoyDiagnoses.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPatholoyDiagnoses.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtPatholoyDiagnoses.Location = new System.Drawing.Point(642, 49);
            this.m_txtPatholoyDiagnoses.m_BlnIgnoreUserInfo = true;
            this.m_txtPatholoyDiagnoses.m_BlnPartControl = false;
            this.m_txtPatholoyDiagnoses.m_BlnReadOnly = false;
            this.m_txtPatholoyDiagnoses.m_BlnUnderLineDST = false;
            this.m_txtPatholoyDiagnoses.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtPatholoyDiagnoses.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtPatholoyDiagnoses.m_IntCanModifyTime = 6;
            this.m_txtPatholoyDiagnoses.m_IntPartControlLength = 0;
            this.m_txtPatholoyDiagnoses.m_IntPartControlStartIndex = 0;
            this.m_txtPatholoyDiagnoses.m_StrUserID = "";
            this.m_txtPatholoyDiagnoses.m_StrUserName = "";
            this.m_txtPatholoyDiagnoses.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtPatholoyDiagnoses.MaxLength = 2000;
            this.m_txtPatholoyDiagnoses.Name = "m_txtPatholoyDiagnoses";
            this.m_txtPatholoyDiagnoses.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txtPatholoyDiagnoses.Size = new System.Drawing.Size(630, 467);
            this.m_txtPatholoyDiagnoses.TabIndex = 41;
            this.m_txtPatholoyDiagnoses.Text = "";
            this.m_txtPatholoyDiagnoses.m_evtMouseEnterInsertText += new System.EventHandler(this.m_txtPatholoyDiagnoses_m_evtMouseEnterInsertText);
            this.m_txtPatholoyDiagnoses.TextChanged += new System.EventHandler(this.m_mthContentChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4);
            this.panel1.Size = new System.Drawing.Size(630, 37);
            this.panel1.TabIndex = 0;
            // 
            // label32
            // 
            this.label32.Dock = System.Windows.Forms.DockStyle.Left;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(15, 4);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(97, 29);
            this.label32.TabIndex = 2;
            this.label32.Text = "超声所见:";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Orange;
            this.label21.Dock = System.Windows.Forms.DockStyle.Left;
            this.label21.Location = new System.Drawing.Point(4, 4);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(11, 29);
            this.label21.TabIndex = 3;
            // 
            // m_cboFilter
            // 
            this.m_cboFilter.AccessibleName = "0";
            this.m_cboFilter.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_cboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboFilter.FormattingEnabled = true;
            this.m_cboFilter.Items.AddRange(new object[] {
            "全部"});
            this.m_cboFilter.Location = new System.Drawing.Point(392, 304);
            this.m_cboFilter.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboFilter.Name = "m_cboFilter";
            this.m_cboFilter.Size = new System.Drawing.Size(213, 29);
            this.m_cboFilter.TabIndex = 62;
            this.m_cboFilter.Visible = false;
            this.m_cboFilter.SelectedIndexChanged += new System.EventHandler(this.m_cboFilter_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblCapture7);
            this.panel2.Controls.Add(this.lblCapture6);
            this.panel2.Controls.Add(this.lblCapture5);
            this.panel2.Controls.Add(this.lblCapture4);
            this.panel2.Controls.Add(this.lblCapture3);
            this.panel2.Controls.Add(this.lblCapture2);
            this.panel2.Controls.Add(this.lblCapture1);
            this.panel2.Controls.Add(this.lblCapture0);
            this.panel2.Controls.Add(this.llbl7);
            this.panel2.Controls.Add(this.chk7);
            this.panel2.Controls.Add(this.pic7);
            this.panel2.Controls.Add(this.llbl6);
            this.panel2.Controls.Add(this.chk6);
            this.panel2.Controls.Add(this.pic6);
            this.panel2.Controls.Add(this.llbl5);
            this.panel2.Controls.Add(this.chk5);
            this.panel2.Controls.Add(this.pic5);
            this.panel2.Controls.Add(this.llbl4);
            this.panel2.Controls.Add(this.chk4);
            this.panel2.Controls.Add(this.pic4);
            this.panel2.Controls.Add(this.llbl3);
            this.panel2.Controls.Add(this.llbl2);
            this.panel2.Controls.Add(this.llbl1);
            this.panel2.Controls.Add(this.llbl0);
            this.panel2.Controls.Add(this.chk3);
            this.panel2.Controls.Add(this.chk2);
            this.panel2.Controls.Add(this.chk1);
            this.panel2.Controls.Add(this.chk0);
            this.panel2.Controls.Add(this.pic3);
            this.panel2.Controls.Add(this.pic2);
            this.panel2.Controls.Add(this.pic1);
            this.panel2.Controls.Add(this.pic0);
            this.panel2.Controls.Add(this.lbl7);
            this.panel2.Controls.Add(this.lbl6);
            this.panel2.Controls.Add(this.lbl5);
            this.panel2.Controls.Add(this.lbl4);
            this.panel2.Controls.Add(this.lbl3);
            this.panel2.Controls.Add(this.lbl2);
            this.panel2.Controls.Add(this.lbl1);
            this.panel2.Controls.Add(this.lbl0);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new System.Drawing.Point(35, 325);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(953, 184);
            this.panel2.TabIndex = 42;
            this.panel2.Visible = false;
            // 
            // lblCapture7
            // 
            this.lblCapture7.AutoSize = true;
            this.lblCapture7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapture7.LinkColor = System.Drawing.Color.Black;
            this.lblCapture7.Location = new System.Drawing.Point(1192, 128);
            this.lblCapture7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCapture7.Name = "lblCapture7";
            this.lblCapture7.Size = new System.Drawing.Size(39, 20);
            this.lblCapture7.TabIndex = 47;
            this.lblCapture7.TabStop = true;
            this.lblCapture7.Text = "采集";
            this.lblCapture7.Click += new System.EventHandler(this.m_mthCapture);
            // 
            // lblCapture6
            // 
            this.lblCapture6.AutoSize = true;
            this.lblCapture6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapture6.LinkColor = System.Drawing.Color.Black;
            this.lblCapture6.Location = new System.Drawing.Point(1025, 128);
            this.lblCapture6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCapture6.Name = "lblCapture6";
            this.lblCapture6.Size = new System.Drawing.Size(39, 20);
            this.lblCapture6.TabIndex = 46;
            this.lblCapture6.TabStop = true;
            this.lblCapture6.Text = "采集";
            this.lblCapture6.Click += new System.EventHandler(this.m_mthCapture);
            // 
            // lblCapture5
            // 
            this.lblCapture5.AutoSize = true;
            this.lblCapture5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapture5.LinkColor = System.Drawing.Color.Black;
            this.lblCapture5.Location = new System.Drawing.Point(855, 128);
            this.lblCapture5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCapture5.Name = "lblCapture5";
            this.lblCapture5.Size = new System.Drawing.Size(39, 20);
            this.lblCapture5.TabIndex = 45;
            this.lblCapture5.TabStop = true;
            this.lblCapture5.Text = "采集";
            this.lblCapture5.Click += new System.EventHandler(this.m_mthCapture);
            // 
            // lblCapture4
            // 
            this.lblCapture4.AutoSize = true;
            this.lblCapture4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapture4.LinkColor = System.Drawing.Color.Black;
            this.lblCapture4.Location = new System.Drawing.Point(685, 128);
            this.lblCapture4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCapture4.Name = "lblCapture4";
            this.lblCapture4.Size = new System.Drawing.Size(39, 20);
            this.lblCapture4.TabIndex = 44;
            this.lblCapture4.TabStop = true;
            this.lblCapture4.Text = "采集";
            this.lblCapture4.Click += new System.EventHandler(this.m_mthCapture);
            // 
            // lblCapture3
            // 
            this.lblCapture3.AutoSize = true;
            this.lblCapture3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapture3.LinkColor = System.Drawing.Color.Black;
            this.lblCapture3.Location = new System.Drawing.Point(517, 128);
            this.lblCapture3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCapture3.Name = "lblCapture3";
            this.lblCapture3.Size = new System.Drawing.Size(39, 20);
            this.lblCapture3.TabIndex = 43;
            this.lblCapture3.TabStop = true;
            this.lblCapture3.Text = "采集";
            this.lblCapture3.Click += new System.EventHandler(this.m_mthCapture);
            // 
            // lblCapture2
            // 
            this.lblCapture2.AutoSize = true;
            this.lblCapture2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapture2.LinkColor = System.Drawing.Color.Black;
            this.lblCapture2.Location = new System.Drawing.Point(351, 128);
            this.lblCapture2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCapture2.Name = "lblCapture2";
            this.lblCapture2.Size = new System.Drawing.Size(39, 20);
            this.lblCapture2.TabIndex = 42;
            this.lblCapture2.TabStop = true;
            this.lblCapture2.Text = "采集";
            this.lblCapture2.Click += new System.EventHandler(this.m_mthCapture);
            // 
            // lblCapture1
            // 
            this.lblCapture1.AutoSize = true;
            this.lblCapture1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapture1.LinkColor = System.Drawing.Color.Black;
            this.lblCapture1.Location = new System.Drawing.Point(179, 128);
            this.lblCapture1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCapture1.Name = "lblCapture1";
            this.lblCapture1.Size = new System.Drawing.Size(39, 20);
            this.lblCapture1.TabIndex = 41;
            this.lblCapture1.TabStop = true;
            this.lblCapture1.Text = "采集";
            this.lblCapture1.Click += new System.EventHandler(this.m_mthCapture);
            // 
            // lblCapture0
            // 
            this.lblCapture0.AutoSize = true;
            this.lblCapture0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCapture0.LinkColor = System.Drawing.Color.Black;
            this.lblCapture0.Location = new System.Drawing.Point(12, 128);
            this.lblCapture0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCapture0.Name = "lblCapture0";
            this.lblCapture0.Size = new System.Drawing.Size(39, 20);
            this.lblCapture0.TabIndex = 40;
            this.lblCapture0.TabStop = true;
            this.lblCapture0.Text = "采集";
            this.lblCapture0.Click += new System.EventHandler(this.m_mthCapture);
            // 
            // llbl7
            // 
            this.llbl7.AutoSize = true;
            this.llbl7.Enabled = false;
            this.llbl7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbl7.LinkColor = System.Drawing.Color.Black;
            this.llbl7.Location = new System.Drawing.Point(1239, 128);
            this.llbl7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llbl7.Name = "llbl7";
            this.llbl7.Size = new System.Drawing.Size(39, 20);
            this.llbl7.TabIndex = 38;
            this.llbl7.TabStop = true;
            this.llbl7.Tag = "7";
            this.llbl7.Text = "删除";
            this.llbl7.Click += new System.EventHandler(this.m_lblDelete_Click);
            // 
            // chk7
            // 
            this.chk7.AccessibleDescription = "chk7";
            this.chk7.AccessibleName = "0";
            this.chk7.AutoSize = true;
            this.chk7.Enabled = false;
            this.chk7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk7.Location = new System.Drawing.Point(1285, 125);
            this.chk7.Margin = new System.Windows.Forms.Padding(4);
            this.chk7.Name = "chk7";
            this.chk7.Size = new System.Drawing.Size(61, 24);
            this.chk7.TabIndex = 36;
            this.chk7.Text = "打印";
            // 
            // pic7
            // 
            this.pic7.AccessibleDescription = "pic7";
            this.pic7.AccessibleName = "0";
            this.pic7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic7.Location = new System.Drawing.Point(1187, 4);
            this.pic7.Margin = new System.Windows.Forms.Padding(4);
            this.pic7.Name = "pic7";
            this.pic7.Size = new System.Drawing.Size(159, 112);
            this.pic7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic7.TabIndex = 35;
            this.pic7.TabStop = false;
            // 
            // llbl6
            // 
            this.llbl6.AutoSize = true;
            this.llbl6.Enabled = false;
            this.llbl6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbl6.LinkColor = System.Drawing.Color.Black;
            this.llbl6.Location = new System.Drawing.Point(1072, 128);
            this.llbl6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llbl6.Name = "llbl6";
            this.llbl6.Size = new System.Drawing.Size(39, 20);
            this.llbl6.TabIndex = 33;
            this.llbl6.TabStop = true;
            this.llbl6.Tag = "6";
            this.llbl6.Text = "删除";
            this.llbl6.Click += new System.EventHandler(this.m_lblDelete_Click);
            // 
            // chk6
            // 
            this.chk6.AccessibleDescription = "chk6";
            this.chk6.AccessibleName = "0";
            this.chk6.AutoSize = true;
            this.chk6.Enabled = false;
            this.chk6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk6.Location = new System.Drawing.Point(1119, 125);
            this.chk6.Margin = new System.Windows.Forms.Padding(4);
            this.chk6.Name = "chk6";
            this.chk6.Size = new System.Drawing.Size(61, 24);
            this.chk6.TabIndex = 31;
            this.chk6.Text = "打印";
            // 
            // pic6
            // 
            this.pic6.AccessibleDescription = "pic6";
            this.pic6.AccessibleName = "0";
            this.pic6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic6.Location = new System.Drawing.Point(1019, 4);
            this.pic6.Margin = new System.Windows.Forms.Padding(4);
            this.pic6.Name = "pic6";
            this.pic6.Size = new System.Drawing.Size(159, 112);
            this.pic6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic6.TabIndex = 30;
            this.pic6.TabStop = false;
            // 
            // llbl5
            // 
            this.llbl5.AutoSize = true;
            this.llbl5.Enabled = false;
            this.llbl5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbl5.LinkColor = System.Drawing.Color.Black;
            this.llbl5.Location = new System.Drawing.Point(901, 128);
            this.llbl5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llbl5.Name = "llbl5";
            this.llbl5.Size = new System.Drawing.Size(39, 20);
            this.llbl5.TabIndex = 28;
            this.llbl5.TabStop = true;
            this.llbl5.Tag = "5";
            this.llbl5.Text = "删除";
            this.llbl5.Click += new System.EventHandler(this.m_lblDelete_Click);
            // 
            // chk5
            // 
            this.chk5.AccessibleDescription = "chk5";
            this.chk5.AccessibleName = "0";
            this.chk5.AutoSize = true;
            this.chk5.Enabled = false;
            this.chk5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk5.Location = new System.Drawing.Point(948, 125);
            this.chk5.Margin = new System.Windows.Forms.Padding(4);
            this.chk5.Name = "chk5";
            this.chk5.Size = new System.Drawing.Size(61, 24);
            this.chk5.TabIndex = 26;
            this.chk5.Text = "打印";
            // 
            // pic5
            // 
            this.pic5.AccessibleDescription = "pic5";
            this.pic5.AccessibleName = "0";
            this.pic5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic5.Location = new System.Drawing.Point(851, 4);
            this.pic5.Margin = new System.Windows.Forms.Padding(4);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(159, 112);
            this.pic5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic5.TabIndex = 25;
            this.pic5.TabStop = false;
            // 
            // llbl4
            // 
            this.llbl4.AutoSize = true;
            this.llbl4.Enabled = false;
            this.llbl4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbl4.LinkColor = System.Drawing.Color.Black;
            this.llbl4.Location = new System.Drawing.Point(732, 128);
            this.llbl4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llbl4.Name = "llbl4";
            this.llbl4.Size = new System.Drawing.Size(39, 20);
            this.llbl4.TabIndex = 23;
            this.llbl4.TabStop = true;
            this.llbl4.Tag = "4";
            this.llbl4.Text = "删除";
            this.llbl4.Click += new System.EventHandler(this.m_lblDelete_Click);
            // 
            // chk4
            // 
            this.chk4.AccessibleDescription = "chk4";
            this.chk4.AccessibleName = "0";
            this.chk4.AutoSize = true;
            this.chk4.Enabled = false;
            this.chk4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk4.Location = new System.Drawing.Point(779, 125);
            this.chk4.Margin = new System.Windows.Forms.Padding(4);
            this.chk4.Name = "chk4";
            this.chk4.Size = new System.Drawing.Size(61, 24);
            this.chk4.TabIndex = 21;
            this.chk4.Text = "打印";
            // 
            // pic4
            // 
            this.pic4.AccessibleDescription = "pic4";
            this.pic4.AccessibleName = "0";
            this.pic4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic4.Location = new System.Drawing.Point(680, 2);
            this.pic4.Margin = new System.Windows.Forms.Padding(4);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(159, 112);
            this.pic4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic4.TabIndex = 20;
            this.pic4.TabStop = false;
            // 
            // llbl3
            // 
            this.llbl3.AutoSize = true;
            this.llbl3.Enabled = false;
            this.llbl3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbl3.LinkColor = System.Drawing.Color.Black;
            this.llbl3.Location = new System.Drawing.Point(564, 128);
            this.llbl3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llbl3.Name = "llbl3";
            this.llbl3.Size = new System.Drawing.Size(39, 20);
            this.llbl3.TabIndex = 15;
            this.llbl3.TabStop = true;
            this.llbl3.Tag = "3";
            this.llbl3.Text = "删除";
            this.llbl3.Click += new System.EventHandler(this.m_lblDelete_Click);
            // 
            // llbl2
            // 
            this.llbl2.AutoSize = true;
            this.llbl2.Enabled = false;
            this.llbl2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbl2.LinkColor = System.Drawing.Color.Black;
            this.llbl2.Location = new System.Drawing.Point(397, 128);
            this.llbl2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llbl2.Name = "llbl2";
            this.llbl2.Size = new System.Drawing.Size(39, 20);
            this.llbl2.TabIndex = 14;
            this.llbl2.TabStop = true;
            this.llbl2.Tag = "2";
            this.llbl2.Text = "删除";
            this.llbl2.Click += new System.EventHandler(this.m_lblDelete_Click);
            // 
            // llbl1
            // 
            this.llbl1.AutoSize = true;
            this.llbl1.Enabled = false;
            this.llbl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbl1.LinkColor = System.Drawing.Color.Black;
            this.llbl1.Location = new System.Drawing.Point(225, 128);
            this.llbl1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llbl1.Name = "llbl1";
            this.llbl1.Size = new System.Drawing.Size(39, 20);
            this.llbl1.TabIndex = 13;
            this.llbl1.TabStop = true;
            this.llbl1.Tag = "1";
            this.llbl1.Text = "删除";
            this.llbl1.Click += new System.EventHandler(this.m_lblDelete_Click);
            // 
            // llbl0
            // 
            this.llbl0.AutoSize = true;
            this.llbl0.Enabled = false;
            this.llbl0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbl0.LinkColor = System.Drawing.Color.Black;
            this.llbl0.Location = new System.Drawing.Point(59, 128);
            this.llbl0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llbl0.Name = "llbl0";
            this.llbl0.Size = new System.Drawing.Size(39, 20);
            this.llbl0.TabIndex = 12;
            this.llbl0.TabStop = true;
            this.llbl0.Tag = "0";
            this.llbl0.Text = "删除";
            this.llbl0.Click += new System.EventHandler(this.m_lblDelete_Click);
            // 
            // chk3
            // 
            this.chk3.AccessibleDescription = "chk3";
            this.chk3.AccessibleName = "0";
            this.chk3.AutoSize = true;
            this.chk3.Enabled = false;
            this.chk3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk3.Location = new System.Drawing.Point(611, 125);
            this.chk3.Margin = new System.Windows.Forms.Padding(4);
            this.chk3.Name = "chk3";
            this.chk3.Size = new System.Drawing.Size(61, 24);
            this.chk3.TabIndex = 7;
            this.chk3.Text = "打印";
            // 
            // chk2
            // 
            this.chk2.AccessibleDescription = "chk2";
            this.chk2.AccessibleName = "0";
            this.chk2.AutoSize = true;
            this.chk2.Enabled = false;
            this.chk2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk2.Location = new System.Drawing.Point(444, 125);
            this.chk2.Margin = new System.Windows.Forms.Padding(4);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(61, 24);
            this.chk2.TabIndex = 6;
            this.chk2.Text = "打印";
            // 
            // chk1
            // 
            this.chk1.AccessibleDescription = "chk1";
            this.chk1.AccessibleName = "0";
            this.chk1.AutoSize = true;
            this.chk1.Enabled = false;
            this.chk1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk1.Location = new System.Drawing.Point(272, 125);
            this.chk1.Margin = new System.Windows.Forms.Padding(4);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(61, 24);
            this.chk1.TabIndex = 5;
            this.chk1.Text = "打印";
            // 
            // chk0
            // 
            this.chk0.AccessibleDescription = "chk0";
            this.chk0.AccessibleName = "0";
            this.chk0.AutoSize = true;
            this.chk0.Enabled = false;
            this.chk0.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk0.Location = new System.Drawing.Point(105, 125);
            this.chk0.Margin = new System.Windows.Forms.Padding(4);
            this.chk0.Name = "chk0";
            this.chk0.Size = new System.Drawing.Size(61, 24);
            this.chk0.TabIndex = 4;
            this.chk0.Text = "打印";
            // 
            // pic3
            // 
            this.pic3.AccessibleDescription = "pic3";
            this.pic3.AccessibleName = "0";
            this.pic3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic3.Location = new System.Drawing.Point(512, 2);
            this.pic3.Margin = new System.Windows.Forms.Padding(4);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(159, 112);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic3.TabIndex = 3;
            this.pic3.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.AccessibleDescription = "pic2";
            this.pic2.AccessibleName = "0";
            this.pic2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic2.Location = new System.Drawing.Point(344, 2);
            this.pic2.Margin = new System.Windows.Forms.Padding(4);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(159, 112);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic2.TabIndex = 2;
            this.pic2.TabStop = false;
            // 
            // pic1
            // 
            this.pic1.AccessibleDescription = "pic1";
            this.pic1.AccessibleName = "0";
            this.pic1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic1.Location = new System.Drawing.Point(176, 2);
            this.pic1.Margin = new System.Windows.Forms.Padding(4);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(159, 112);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 1;
            this.pic1.TabStop = false;
            // 
            // pic0
            // 
            this.pic0.AccessibleDescription = "pic0";
            this.pic0.AccessibleName = "0";
            this.pic0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic0.Location = new System.Drawing.Point(8, 4);
            this.pic0.Margin = new System.Windows.Forms.Padding(4);
            this.pic0.Name = "pic0";
            this.pic0.Size = new System.Drawing.Size(159, 112);
            this.pic0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic0.TabIndex = 0;
            this.pic0.TabStop = false;
            // 
            // lbl7
            // 
            this.lbl7.AccessibleDescription = "lbl7";
            this.lbl7.AccessibleName = "0";
            this.lbl7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl7.Location = new System.Drawing.Point(1184, 61);
            this.lbl7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(72, 19);
            this.lbl7.TabIndex = 37;
            this.lbl7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl7.Visible = false;
            // 
            // lbl6
            // 
            this.lbl6.AccessibleDescription = "lbl6";
            this.lbl6.AccessibleName = "0";
            this.lbl6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl6.Location = new System.Drawing.Point(1017, 61);
            this.lbl6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(85, 19);
            this.lbl6.TabIndex = 32;
            this.lbl6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl6.Visible = false;
            // 
            // lbl5
            // 
            this.lbl5.AccessibleDescription = "lbl5";
            this.lbl5.AccessibleName = "0";
            this.lbl5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl5.Location = new System.Drawing.Point(848, 61);
            this.lbl5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(73, 19);
            this.lbl5.TabIndex = 27;
            this.lbl5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl5.Visible = false;
            // 
            // lbl4
            // 
            this.lbl4.AccessibleDescription = "lbl4";
            this.lbl4.AccessibleName = "0";
            this.lbl4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl4.Location = new System.Drawing.Point(677, 60);
            this.lbl4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(81, 19);
            this.lbl4.TabIndex = 22;
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl4.Visible = false;
            // 
            // lbl3
            // 
            this.lbl3.AccessibleDescription = "lbl3";
            this.lbl3.AccessibleName = "0";
            this.lbl3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl3.Location = new System.Drawing.Point(509, 60);
            this.lbl3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(84, 19);
            this.lbl3.TabIndex = 11;
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl3.Visible = false;
            // 
            // lbl2
            // 
            this.lbl2.AccessibleDescription = "lbl2";
            this.lbl2.AccessibleName = "0";
            this.lbl2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl2.Location = new System.Drawing.Point(341, 60);
            this.lbl2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(75, 19);
            this.lbl2.TabIndex = 10;
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl2.Visible = false;
            // 
            // lbl1
            // 
            this.lbl1.AccessibleDescription = "lbl1";
            this.lbl1.AccessibleName = "0";
            this.lbl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl1.Location = new System.Drawing.Point(176, 60);
            this.lbl1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(85, 19);
            this.lbl1.TabIndex = 9;
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl1.Visible = false;
            // 
            // lbl0
            // 
            this.lbl0.AccessibleDescription = "lbl0";
            this.lbl0.AccessibleName = "0";
            this.lbl0.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl0.Location = new System.Drawing.Point(13, 60);
            this.lbl0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(87, 19);
            this.lbl0.TabIndex = 8;
            this.lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl0.Visible = false;
            // 
            // m_pnlDocTool
            // 
            this.m_pnlDocTool.Controls.Add(this.m_txtReportDate);
            this.m_pnlDocTool.Controls.Add(this.m_dtpReportDate);
            this.m_pnlDocTool.Controls.Add(this.label35);
            this.m_pnlDocTool.Controls.Add(this.m_txtReportDoctor);
            this.m_pnlDocTool.Controls.Add(this.label34);
            this.m_pnlDocTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlDocTool.Location = new System.Drawing.Point(4, 794);
            this.m_pnlDocTool.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlDocTool.Name = "m_pnlDocTool";
            this.m_pnlDocTool.Padding = new System.Windows.Forms.Padding(4);
            this.m_pnlDocTool.Size = new System.Drawing.Size(1276, 40);
            this.m_pnlDocTool.TabIndex = 99;
            // 
            // m_txtReportDate
            // 
            this.m_txtReportDate.AccessibleDescription = "报告时间";
            this.m_txtReportDate.AccessibleName = "0";
            this.m_txtReportDate.BackColor = System.Drawing.Color.White;
            this.m_txtReportDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_txtReportDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtReportDate.Location = new System.Drawing.Point(706, 4);
            this.m_txtReportDate.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtReportDate.MaxLength = 11;
            this.m_txtReportDate.Name = "m_txtReportDate";
            this.m_txtReportDate.ReadOnly = true;
            this.m_txtReportDate.Size = new System.Drawing.Size(231, 31);
            this.m_txtReportDate.TabIndex = 126;
            // 
            // m_dtpReportDate
            // 
            this.m_dtpReportDate.AccessibleDescription = "报告日期";
            this.m_dtpReportDate.AccessibleName = "0";
            this.m_dtpReportDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpReportDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_dtpReportDate.Enabled = false;
            this.m_dtpReportDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpReportDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpReportDate.Location = new System.Drawing.Point(475, 4);
            this.m_dtpReportDate.Margin = new System.Windows.Forms.Padding(4);
            this.m_dtpReportDate.Name = "m_dtpReportDate";
            this.m_dtpReportDate.Size = new System.Drawing.Size(231, 31);
            this.m_dtpReportDate.TabIndex = 35;
            this.m_dtpReportDate.Visible = false;
            this.m_dtpReportDate.ValueChanged += new System.EventHandler(this.m_dtpReportDate_ValueChanged);
            // 
            // label35
            // 
            this.label35.Dock = System.Windows.Forms.DockStyle.Left;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(368, 4);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(107, 32);
            this.label35.TabIndex = 6;
            this.label35.Text = "报告日期:";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtReportDoctor
            // 
            this.m_txtReportDoctor.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtReportDoctor.blEmptyDefaultString = true;
            this.m_txtReportDoctor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtReportDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReportDoctor.BorderWidth = 1;
            this.m_txtReportDoctor.DisplayMember = "";
            this.m_txtReportDoctor.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_txtReportDoctor.EmptyTextTip = null;
            this.m_txtReportDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtReportDoctor.IsEnterShow = true;
            this.m_txtReportDoctor.IsNullReturn = false;
            this.m_txtReportDoctor.Location = new System.Drawing.Point(137, 4);
            this.m_txtReportDoctor.m_objTag = listViewItem14;
            this.m_txtReportDoctor.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.m_txtReportDoctor.Name = "m_txtReportDoctor";
            this.m_txtReportDoctor.SelectedValue = "";
            this.m_txtReportDoctor.Size = new System.Drawing.Size(231, 31);
            this.m_txtReportDoctor.TabIndex = 93;
            this.m_txtReportDoctor.Tag = listViewItem14;
            // 
            // label34
            // 
            this.label34.Dock = System.Windows.Forms.DockStyle.Left;
            this.label34.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(4, 4);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(133, 32);
            this.label34.TabIndex = 5;
            this.label34.Text = "报告医师签名:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(4, 88);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1276, 186);
            this.flowLayoutPanel1.TabIndex = 97;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // m_pnlBI_RADS
            // 
            this.m_pnlBI_RADS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pnlBI_RADS.Controls.Add(this.m_cboLeftBI_RADS);
            this.m_pnlBI_RADS.Controls.Add(this.label36);
            this.m_pnlBI_RADS.Controls.Add(this.m_cboRightBI_RADS);
            this.m_pnlBI_RADS.Controls.Add(this.label43);
            this.m_pnlBI_RADS.Controls.Add(this.label31);
            this.m_pnlBI_RADS.Controls.Add(this.label33);
            this.m_pnlBI_RADS.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlBI_RADS.Location = new System.Drawing.Point(4, 49);
            this.m_pnlBI_RADS.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlBI_RADS.Name = "m_pnlBI_RADS";
            this.m_pnlBI_RADS.Padding = new System.Windows.Forms.Padding(4);
            this.m_pnlBI_RADS.Size = new System.Drawing.Size(1276, 39);
            this.m_pnlBI_RADS.TabIndex = 101;
            this.m_pnlBI_RADS.Visible = false;
            // 
            // m_cboLeftBI_RADS
            // 
            this.m_cboLeftBI_RADS.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_cboLeftBI_RADS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboLeftBI_RADS.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLeftBI_RADS.FormattingEnabled = true;
            this.m_cboLeftBI_RADS.Location = new System.Drawing.Point(520, 4);
            this.m_cboLeftBI_RADS.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboLeftBI_RADS.Name = "m_cboLeftBI_RADS";
            this.m_cboLeftBI_RADS.Size = new System.Drawing.Size(132, 28);
            this.m_cboLeftBI_RADS.TabIndex = 7;
            // 
            // label36
            // 
            this.label36.Dock = System.Windows.Forms.DockStyle.Left;
            this.label36.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.Location = new System.Drawing.Point(433, 4);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(87, 27);
            this.label36.TabIndex = 5;
            this.label36.Text = "左乳：";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboRightBI_RADS
            // 
            this.m_cboRightBI_RADS.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_cboRightBI_RADS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboRightBI_RADS.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboRightBI_RADS.FormattingEnabled = true;
            this.m_cboRightBI_RADS.Location = new System.Drawing.Point(301, 4);
            this.m_cboRightBI_RADS.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboRightBI_RADS.Name = "m_cboRightBI_RADS";
            this.m_cboRightBI_RADS.Size = new System.Drawing.Size(132, 28);
            this.m_cboRightBI_RADS.TabIndex = 9;
            // 
            // label43
            // 
            this.label43.Dock = System.Windows.Forms.DockStyle.Left;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label43.Location = new System.Drawing.Point(214, 4);
            this.label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(87, 27);
            this.label43.TabIndex = 8;
            this.label43.Text = "右乳：";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.Dock = System.Windows.Forms.DockStyle.Left;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(15, 4);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(199, 27);
            this.label31.TabIndex = 3;
            this.label31.Text = "乳腺癌BI-RADS分级";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Orange;
            this.label33.Dock = System.Windows.Forms.DockStyle.Left;
            this.label33.Location = new System.Drawing.Point(4, 4);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(11, 27);
            this.label33.TabIndex = 4;
            // 
            // m_pnlResultInfo
            // 
            this.m_pnlResultInfo.Controls.Add(this.clsUclPages);
            this.m_pnlResultInfo.Controls.Add(this.m_cboShowSize);
            this.m_pnlResultInfo.Controls.Add(this.label3);
            this.m_pnlResultInfo.Controls.Add(this.label28);
            this.m_pnlResultInfo.Controls.Add(this.m_chkSet);
            this.m_pnlResultInfo.Controls.Add(this.m_objNumHeart);
            this.m_pnlResultInfo.Controls.Add(this.label2);
            this.m_pnlResultInfo.Controls.Add(this.m_cboNegative);
            this.m_pnlResultInfo.Controls.Add(this.label37);
            this.m_pnlResultInfo.Controls.Add(this.m_cboFontSize);
            this.m_pnlResultInfo.Controls.Add(this.label38);
            this.m_pnlResultInfo.Controls.Add(this.m_objNumPositive);
            this.m_pnlResultInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlResultInfo.Location = new System.Drawing.Point(4, 4);
            this.m_pnlResultInfo.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlResultInfo.Name = "m_pnlResultInfo";
            this.m_pnlResultInfo.Padding = new System.Windows.Forms.Padding(4);
            this.m_pnlResultInfo.Size = new System.Drawing.Size(1276, 45);
            this.m_pnlResultInfo.TabIndex = 0;
            // 
            // clsUclPages
            // 
            this.clsUclPages.BackColor = System.Drawing.Color.White;
            this.clsUclPages.Dock = System.Windows.Forms.DockStyle.Left;
            this.clsUclPages.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.clsUclPages.Location = new System.Drawing.Point(4, 4);
            this.clsUclPages.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.clsUclPages.Name = "clsUclPages";
            this.clsUclPages.Size = new System.Drawing.Size(131, 37);
            this.clsUclPages.strText = "0";
            this.clsUclPages.TabIndex = 97;
            this.clsUclPages.UserControlToLastButtonClick += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_PagesChanged.ButtonClick(this.clsUclPages_UserControlToLastButtonClick);
            this.clsUclPages.UserControlToNextButtonClick += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_PagesChanged.ButtonClick(this.clsUclPages_UserControlToNextButtonClick);
            // 
            // m_cboShowSize
            // 
            this.m_cboShowSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboShowSize.FormattingEnabled = true;
            this.m_cboShowSize.Items.AddRange(new object[] {
            "12",
            "13",
            "14",
            "15"});
            this.m_cboShowSize.Location = new System.Drawing.Point(1068, 10);
            this.m_cboShowSize.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboShowSize.Name = "m_cboShowSize";
            this.m_cboShowSize.Size = new System.Drawing.Size(79, 28);
            this.m_cboShowSize.TabIndex = 54;
            this.m_cboShowSize.Visible = false;
            this.m_cboShowSize.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(195, 12);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 20);
            this.label3.TabIndex = 96;
            this.label3.Text = "阴 性:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(999, 14);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(69, 20);
            this.label28.TabIndex = 53;
            this.label28.Text = "显示大小";
            this.label28.Visible = false;
            // 
            // m_chkSet
            // 
            this.m_chkSet.AutoSize = true;
            this.m_chkSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkSet.Location = new System.Drawing.Point(1385, 10);
            this.m_chkSet.Margin = new System.Windows.Forms.Padding(4);
            this.m_chkSet.Name = "m_chkSet";
            this.m_chkSet.Size = new System.Drawing.Size(145, 24);
            this.m_chkSet.TabIndex = 52;
            this.m_chkSet.Text = "设置心脏B超参数";
            this.m_chkSet.UseVisualStyleBackColor = true;
            this.m_chkSet.Visible = false;
            this.m_chkSet.CheckedChanged += new System.EventHandler(this.m_chkSet_CheckedChanged);
            // 
            // m_objNumHeart
            // 
            this.m_objNumHeart.AccessibleName = "0";
            this.m_objNumHeart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_objNumHeart.Location = new System.Drawing.Point(919, 11);
            this.m_objNumHeart.Margin = new System.Windows.Forms.Padding(4);
            this.m_objNumHeart.Name = "m_objNumHeart";
            this.m_objNumHeart.Size = new System.Drawing.Size(80, 27);
            this.m_objNumHeart.TabIndex = 50;
            this.m_objNumHeart.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(1147, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 20);
            this.label2.TabIndex = 94;
            this.label2.Text = "打印字体大小";
            this.label2.Visible = false;
            // 
            // m_cboNegative
            // 
            this.m_cboNegative.AccessibleDescription = "是否阴性";
            this.m_cboNegative.AccessibleName = "0";
            this.m_cboNegative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboNegative.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNegative.FormattingEnabled = true;
            this.m_cboNegative.Items.AddRange(new object[] {
            "阴性",
            "阳性"});
            this.m_cboNegative.Location = new System.Drawing.Point(249, 8);
            this.m_cboNegative.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboNegative.Name = "m_cboNegative";
            this.m_cboNegative.Size = new System.Drawing.Size(79, 28);
            this.m_cboNegative.TabIndex = 66;
            this.m_cboNegative.SelectedIndexChanged += new System.EventHandler(this.m_cboNegative_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(723, 14);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(58, 20);
            this.label37.TabIndex = 47;
            this.label37.Text = "阳性数:";
            this.label37.Visible = false;
            // 
            // m_cboFontSize
            // 
            this.m_cboFontSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFontSize.FormattingEnabled = true;
            this.m_cboFontSize.Items.AddRange(new object[] {
            "9",
            "10",
            "11",
            "12"});
            this.m_cboFontSize.Location = new System.Drawing.Point(1245, 10);
            this.m_cboFontSize.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboFontSize.Name = "m_cboFontSize";
            this.m_cboFontSize.Size = new System.Drawing.Size(79, 28);
            this.m_cboFontSize.TabIndex = 95;
            this.m_cboFontSize.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(861, 14);
            this.label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(58, 20);
            this.label38.TabIndex = 48;
            this.label38.Text = "心脏数:";
            this.label38.Visible = false;
            // 
            // m_objNumPositive
            // 
            this.m_objNumPositive.AccessibleName = "0";
            this.m_objNumPositive.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_objNumPositive.Location = new System.Drawing.Point(781, 11);
            this.m_objNumPositive.Margin = new System.Windows.Forms.Padding(4);
            this.m_objNumPositive.Name = "m_objNumPositive";
            this.m_objNumPositive.Size = new System.Drawing.Size(80, 27);
            this.m_objNumPositive.TabIndex = 49;
            this.m_objNumPositive.Visible = false;
            this.m_objNumPositive.ValueChanged += new System.EventHandler(this.m_objNumPositive_ValueChanged);
            // 
            // m_pnlLeft
            // 
            this.m_pnlLeft.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_pnlLeft.Controls.Add(this.m_ctcSupport);
            this.m_pnlLeft.Controls.Add(this.m_pnlImgView);
            this.m_pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pnlLeft.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_pnlLeft.Location = new System.Drawing.Point(0, 56);
            this.m_pnlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlLeft.Name = "m_pnlLeft";
            this.m_pnlLeft.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_pnlLeft.Size = new System.Drawing.Size(525, 882);
            this.m_pnlLeft.TabIndex = 72;
            // 
            // m_ctcSupport
            // 
            this.m_ctcSupport.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_ctcSupport.Controls.Add(this.m_tbpImageBtnGroup);
            this.m_ctcSupport.Controls.Add(this.m_tbpModel);
            this.m_ctcSupport.Controls.Add(this.m_tbpSetting);
            this.m_ctcSupport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctcSupport.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_ctcSupport.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.m_ctcSupport.Location = new System.Drawing.Point(3, 401);
            this.m_ctcSupport.Margin = new System.Windows.Forms.Padding(4);
            this.m_ctcSupport.Name = "m_ctcSupport";
            this.m_ctcSupport.SelectedIndex = 0;
            this.m_ctcSupport.SelectItemBackColor = System.Drawing.Color.White;
            this.m_ctcSupport.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(143)))), ((int)(((byte)(55)))));
            this.m_ctcSupport.Size = new System.Drawing.Size(519, 479);
            this.m_ctcSupport.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_ctcSupport.TabIndex = 72;
            this.m_ctcSupport.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_ctcSupport.UnSelectItemFontColor = System.Drawing.Color.Black;
            // 
            // m_tbpImageBtnGroup
            // 
            this.m_tbpImageBtnGroup.BackColor = System.Drawing.Color.White;
            this.m_tbpImageBtnGroup.Controls.Add(this.m_pnlBtnG);
            this.m_tbpImageBtnGroup.ForeColor = System.Drawing.Color.White;
            this.m_tbpImageBtnGroup.Location = new System.Drawing.Point(4, 30);
            this.m_tbpImageBtnGroup.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbpImageBtnGroup.Name = "m_tbpImageBtnGroup";
            this.m_tbpImageBtnGroup.Size = new System.Drawing.Size(511, 445);
            this.m_tbpImageBtnGroup.TabIndex = 0;
            this.m_tbpImageBtnGroup.Text = "图像操作";
            // 
            // m_pnlBtnG
            // 
            this.m_pnlBtnG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.m_pnlBtnG.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pnlBtnG.Controls.Add(this.m_pnlProgressBar);
            this.m_pnlBtnG.Controls.Add(this.m_tlpBtnG_64);
            this.m_pnlBtnG.Controls.Add(this.m_tlpBtnG_32);
            this.m_pnlBtnG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlBtnG.Location = new System.Drawing.Point(0, 0);
            this.m_pnlBtnG.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlBtnG.Name = "m_pnlBtnG";
            this.m_pnlBtnG.Size = new System.Drawing.Size(511, 445);
            this.m_pnlBtnG.TabIndex = 2;
            // 
            // m_pnlProgressBar
            // 
            this.m_pnlProgressBar.Controls.Add(this.m_lblProgressMsg);
            this.m_pnlProgressBar.Controls.Add(this.m_lblModelVersion);
            this.m_pnlProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlProgressBar.Location = new System.Drawing.Point(0, 402);
            this.m_pnlProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlProgressBar.Name = "m_pnlProgressBar";
            this.m_pnlProgressBar.Padding = new System.Windows.Forms.Padding(4);
            this.m_pnlProgressBar.Size = new System.Drawing.Size(507, 39);
            this.m_pnlProgressBar.TabIndex = 3;
            // 
            // m_lblProgressMsg
            // 
            this.m_lblProgressMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.m_lblProgressMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_lblProgressMsg.Location = new System.Drawing.Point(240, 4);
            this.m_lblProgressMsg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblProgressMsg.Name = "m_lblProgressMsg";
            this.m_lblProgressMsg.Size = new System.Drawing.Size(263, 31);
            this.m_lblProgressMsg.TabIndex = 0;
            this.m_lblProgressMsg.Text = "等待上传";
            this.m_lblProgressMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        }
    }
}
