using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    partial class ctlPregnantManageNew
    {
     
        private void InitializeComponentPart5()
        {

            
            // 
            // label72
            // 
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(77, 14);
            this.label72.TabIndex = 4;
            this.label72.Text = "其它(描述:";
            // 
            // m_pnlXanthochromia
            // 
            this.m_pnlXanthochromia.Controls.Add(this.label73);
            this.m_pnlXanthochromia.Controls.Add(this.m_rdbXanthochromia4);
            this.m_pnlXanthochromia.Controls.Add(this.m_rdbXanthochromia3);
            this.m_pnlXanthochromia.Controls.Add(this.m_rdbXanthochromia2);
            this.m_pnlXanthochromia.Controls.Add(this.label76);
            this.m_pnlXanthochromia.Enabled = false;
            this.m_pnlXanthochromia.Location = new System.Drawing.Point(170, 1);
            this.m_pnlXanthochromia.Name = "m_pnlXanthochromia";
            this.m_pnlXanthochromia.Size = new System.Drawing.Size(184, 29);
            this.m_pnlXanthochromia.TabIndex = 2;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(170, 8);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(14, 14);
            this.label73.TabIndex = 3;
            this.label73.Text = ")";
            // 
            // m_rdbXanthochromia4
            // 
            this.m_rdbXanthochromia4.AutoSize = true;
            this.m_rdbXanthochromia4.Location = new System.Drawing.Point(126, 6);
            this.m_rdbXanthochromia4.Name = "m_rdbXanthochromia4";
            this.m_rdbXanthochromia4.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXanthochromia4.TabIndex = 2;
            this.m_rdbXanthochromia4.TabStop = true;
            this.m_rdbXanthochromia4.Text = "重度";
            this.m_rdbXanthochromia4.UseVisualStyleBackColor = true;
           
            // 
            // m_rdbXanthochromia3
            // 
            this.m_rdbXanthochromia3.AutoSize = true;
            this.m_rdbXanthochromia3.Location = new System.Drawing.Point(67, 6);
            this.m_rdbXanthochromia3.Name = "m_rdbXanthochromia3";
            this.m_rdbXanthochromia3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXanthochromia3.TabIndex = 1;
            this.m_rdbXanthochromia3.TabStop = true;
            this.m_rdbXanthochromia3.Text = "中度";
            this.m_rdbXanthochromia3.UseVisualStyleBackColor = true;
           
            // 
            // m_rdbXanthochromia2
            // 
            this.m_rdbXanthochromia2.AutoSize = true;
            this.m_rdbXanthochromia2.Location = new System.Drawing.Point(8, 6);
            this.m_rdbXanthochromia2.Name = "m_rdbXanthochromia2";
            this.m_rdbXanthochromia2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXanthochromia2.TabIndex = 0;
            this.m_rdbXanthochromia2.TabStop = true;
            this.m_rdbXanthochromia2.Text = "轻度";
            this.m_rdbXanthochromia2.UseVisualStyleBackColor = true;
           
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(-4, 7);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(14, 14);
            this.label76.TabIndex = 0;
            this.label76.Text = "(";
            // 
            // m_rdbXanthochromia
            // 
            this.m_rdbXanthochromia.AutoSize = true;
            this.m_rdbXanthochromia.Location = new System.Drawing.Point(123, 6);
            this.m_rdbXanthochromia.Name = "m_rdbXanthochromia";
            this.m_rdbXanthochromia.Size = new System.Drawing.Size(53, 18);
            this.m_rdbXanthochromia.TabIndex = 1;
            this.m_rdbXanthochromia.TabStop = true;
            this.m_rdbXanthochromia.Text = "黄染";
            this.m_rdbXanthochromia.UseVisualStyleBackColor = true;
            this.m_rdbXanthochromia.CheckedChanged += new System.EventHandler(this.m_rdbXanthochromia_CheckedChanged);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(3, 8);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(49, 14);
            this.label77.TabIndex = 0;
            this.label77.Text = "皮肤：";
            // 
            // m_pnlLymphaden
            // 
            this.m_pnlLymphaden.Controls.Add(this.m_cboLymphadenDes);
            this.m_pnlLymphaden.Controls.Add(this.label78);
            this.m_pnlLymphaden.Controls.Add(this.label79);
            this.m_pnlLymphaden.Controls.Add(this.label80);
            this.m_pnlLymphaden.Controls.Add(this.m_rdbLymphaden2);
            this.m_pnlLymphaden.Controls.Add(this.m_rdbLymphaden1);
            this.m_pnlLymphaden.Location = new System.Drawing.Point(6, 35);
            this.m_pnlLymphaden.Name = "m_pnlLymphaden";
            this.m_pnlLymphaden.Size = new System.Drawing.Size(811, 31);
            this.m_pnlLymphaden.TabIndex = 1;
            // 
            // m_cboLymphadenDes
            // 
            this.m_cboLymphadenDes.AccessibleDescription = "";
            this.m_cboLymphadenDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboLymphadenDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboLymphadenDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboLymphadenDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboLymphadenDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboLymphadenDes.Enabled = false;
            this.m_cboLymphadenDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLymphadenDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLymphadenDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboLymphadenDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboLymphadenDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboLymphadenDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboLymphadenDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboLymphadenDes.m_BlnEnableItemEventMenu = true;
            this.m_cboLymphadenDes.MaxLength = 150;
            this.m_cboLymphadenDes.Name = "m_cboLymphadenDes";
            this.m_cboLymphadenDes.SelectedIndex = -1;
            this.m_cboLymphadenDes.SelectedItem = null;
            this.m_cboLymphadenDes.SelectionStart = 0;
            this.m_cboLymphadenDes.Size = new System.Drawing.Size(500, 23);
            this.m_cboLymphadenDes.TabIndex = 4;
            this.m_cboLymphadenDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboLymphadenDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(232, 9);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(63, 14);
            this.label78.TabIndex = 3;
            this.label78.Text = "(请描述:";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(794, 9);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(14, 14);
            this.label79.TabIndex = 27;
            this.label79.Text = ")";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(3, 9);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(77, 14);
            this.label80.TabIndex = 0;
            this.label80.Text = "浅淋巴结：";
            // 
            // m_rdbLymphaden2
            // 
            this.m_rdbLymphaden2.AutoSize = true;
            this.m_rdbLymphaden2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbLymphaden2.Name = "m_rdbLymphaden2";
            this.m_rdbLymphaden2.Size = new System.Drawing.Size(67, 18);
            this.m_rdbLymphaden2.TabIndex = 2;
            this.m_rdbLymphaden2.TabStop = true;
            this.m_rdbLymphaden2.Text = "有肿大";
            this.m_rdbLymphaden2.UseVisualStyleBackColor = true;
            this.m_rdbLymphaden2.CheckedChanged += new System.EventHandler(this.m_rdbLymphaden2_CheckedChanged);
            // 
            // m_rdbLymphaden1
            // 
            this.m_rdbLymphaden1.AutoSize = true;
            this.m_rdbLymphaden1.Location = new System.Drawing.Point(82, 7);
            this.m_rdbLymphaden1.Name = "m_rdbLymphaden1";
            this.m_rdbLymphaden1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbLymphaden1.TabIndex = 1;
            this.m_rdbLymphaden1.TabStop = true;
            this.m_rdbLymphaden1.Text = "无肿大";
            this.m_rdbLymphaden1.UseVisualStyleBackColor = true;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.m_pnlSpleen);
            this.panel16.Controls.Add(this.m_pnlLiver);
            this.panel16.Controls.Add(this.m_pnlTenderness);
            this.panel16.Controls.Add(this.panel17);
            this.panel16.Controls.Add(this.m_pnlRhythm);
            this.panel16.Controls.Add(this.m_pnlBreathSound);
            this.panel16.Controls.Add(this.m_pnlChest);
            this.panel16.Location = new System.Drawing.Point(6, 360);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(818, 224);
            this.panel16.TabIndex = 3;
            // 
            // m_pnlSpleen
            // 
            this.m_pnlSpleen.Controls.Add(this.m_rdbSpleen2);
            this.m_pnlSpleen.Controls.Add(this.m_rdbSpleen1);
            this.m_pnlSpleen.Controls.Add(this.m_cboSpleenDes);
            this.m_pnlSpleen.Controls.Add(this.label112);
            this.m_pnlSpleen.Controls.Add(this.label113);
            this.m_pnlSpleen.Controls.Add(this.m_rdbSpleen3);
            this.m_pnlSpleen.Location = new System.Drawing.Point(6, 194);
            this.m_pnlSpleen.Name = "m_pnlSpleen";
            this.m_pnlSpleen.Size = new System.Drawing.Size(811, 32);
            this.m_pnlSpleen.TabIndex = 6;
            // 
            // m_rdbSpleen2
            // 
            this.m_rdbSpleen2.AutoSize = true;
            this.m_rdbSpleen2.Location = new System.Drawing.Point(98, 7);
            this.m_rdbSpleen2.Name = "m_rdbSpleen2";
            this.m_rdbSpleen2.Size = new System.Drawing.Size(95, 18);
            this.m_rdbSpleen2.TabIndex = 1;
            this.m_rdbSpleen2.TabStop = true;
            this.m_rdbSpleen2.Text = "触及不满意";
            this.m_rdbSpleen2.UseVisualStyleBackColor = true;
            // 
            // m_rdbSpleen1
            // 
            this.m_rdbSpleen1.AutoSize = true;
            this.m_rdbSpleen1.Location = new System.Drawing.Point(34, 7);
            this.m_rdbSpleen1.Name = "m_rdbSpleen1";
            this.m_rdbSpleen1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbSpleen1.TabIndex = 0;
            this.m_rdbSpleen1.TabStop = true;
            this.m_rdbSpleen1.Text = "未触及";
            this.m_rdbSpleen1.UseVisualStyleBackColor = true;
            // 
            // m_cboSpleenDes
            // 
            this.m_cboSpleenDes.AccessibleDescription = "";
            this.m_cboSpleenDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboSpleenDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSpleenDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSpleenDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSpleenDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSpleenDes.Enabled = false;
            this.m_cboSpleenDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSpleenDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSpleenDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboSpleenDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSpleenDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSpleenDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSpleenDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboSpleenDes.m_BlnEnableItemEventMenu = true;
            this.m_cboSpleenDes.MaxLength = 300;
            this.m_cboSpleenDes.Name = "m_cboSpleenDes";
            this.m_cboSpleenDes.SelectedIndex = -1;
            this.m_cboSpleenDes.SelectedItem = null;
            this.m_cboSpleenDes.SelectionStart = 0;
            this.m_cboSpleenDes.Size = new System.Drawing.Size(490, 23);
            this.m_cboSpleenDes.TabIndex = 3;
            this.m_cboSpleenDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboSpleenDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(855, 9);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(14, 14);
            this.label112.TabIndex = 27;
            this.label112.Text = ")";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(7, 9);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(35, 14);
            this.label113.TabIndex = 0;
            this.label113.Text = "脾：";
            // 
            // m_rdbSpleen3
            // 
            this.m_rdbSpleen3.AutoSize = true;
            this.m_rdbSpleen3.Location = new System.Drawing.Point(195, 7);
            this.m_rdbSpleen3.Name = "m_rdbSpleen3";
            this.m_rdbSpleen3.Size = new System.Drawing.Size(116, 18);
            this.m_rdbSpleen3.TabIndex = 2;
            this.m_rdbSpleen3.TabStop = true;
            this.m_rdbSpleen3.Text = "可触及(描述：";
            this.m_rdbSpleen3.UseVisualStyleBackColor = true;
            this.m_rdbSpleen3.CheckedChanged += new System.EventHandler(this.m_rdbSpleen3_CheckedChanged);
            // 
            // m_pnlLiver
            // 
            this.m_pnlLiver.Controls.Add(this.m_rdbLiver2);
            this.m_pnlLiver.Controls.Add(this.m_rdbLiver1);
            this.m_pnlLiver.Controls.Add(this.m_cboLiverDes);
            this.m_pnlLiver.Controls.Add(this.label110);
            this.m_pnlLiver.Controls.Add(this.label111);
            this.m_pnlLiver.Controls.Add(this.m_rdbLiver3);
            this.m_pnlLiver.Location = new System.Drawing.Point(6, 162);
            this.m_pnlLiver.Name = "m_pnlLiver";
            this.m_pnlLiver.Size = new System.Drawing.Size(811, 32);
            this.m_pnlLiver.TabIndex = 5;
            // 
            // m_rdbLiver2
            // 
            this.m_rdbLiver2.AutoSize = true;
            this.m_rdbLiver2.Location = new System.Drawing.Point(98, 7);
            this.m_rdbLiver2.Name = "m_rdbLiver2";
            this.m_rdbLiver2.Size = new System.Drawing.Size(95, 18);
            this.m_rdbLiver2.TabIndex = 1;
            this.m_rdbLiver2.TabStop = true;
            this.m_rdbLiver2.Text = "触及不满意";
            this.m_rdbLiver2.UseVisualStyleBackColor = true;
            // 
            // m_rdbLiver1
            // 
            this.m_rdbLiver1.AutoSize = true;
            this.m_rdbLiver1.Location = new System.Drawing.Point(34, 7);
            this.m_rdbLiver1.Name = "m_rdbLiver1";
            this.m_rdbLiver1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbLiver1.TabIndex = 0;
            this.m_rdbLiver1.TabStop = true;
            this.m_rdbLiver1.Text = "未触及";
            this.m_rdbLiver1.UseVisualStyleBackColor = true;
            // 
            // m_cboLiverDes
            // 
            this.m_cboLiverDes.AccessibleDescription = "";
            this.m_cboLiverDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboLiverDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboLiverDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboLiverDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboLiverDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboLiverDes.Enabled = false;
            this.m_cboLiverDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLiverDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLiverDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboLiverDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboLiverDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboLiverDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboLiverDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboLiverDes.m_BlnEnableItemEventMenu = true;
            this.m_cboLiverDes.MaxLength = 300;
            this.m_cboLiverDes.Name = "m_cboLiverDes";
            this.m_cboLiverDes.SelectedIndex = -1;
            this.m_cboLiverDes.SelectedItem = null;
            this.m_cboLiverDes.SelectionStart = 0;
            this.m_cboLiverDes.Size = new System.Drawing.Size(490, 23);
            this.m_cboLiverDes.TabIndex = 3;
            this.m_cboLiverDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboLiverDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(855, 9);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(14, 14);
            this.label110.TabIndex = 27;
            this.label110.Text = ")";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(7, 9);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(35, 14);
            this.label111.TabIndex = 0;
            this.label111.Text = "肝：";
            // 
            // m_rdbLiver3
            // 
            this.m_rdbLiver3.AutoSize = true;
            this.m_rdbLiver3.Location = new System.Drawing.Point(195, 7);
            this.m_rdbLiver3.Name = "m_rdbLiver3";
            this.m_rdbLiver3.Size = new System.Drawing.Size(116, 18);
            this.m_rdbLiver3.TabIndex = 2;
            this.m_rdbLiver3.TabStop = true;
            this.m_rdbLiver3.Text = "可触及(描述：";
            this.m_rdbLiver3.UseVisualStyleBackColor = true;
            this.m_rdbLiver3.CheckedChanged += new System.EventHandler(this.m_rdbLiver3_CheckedChanged);
            // 
            // m_pnlTenderness
            // 
            this.m_pnlTenderness.Controls.Add(this.m_cboScar);
            this.m_pnlTenderness.Controls.Add(this.label107);
            this.m_pnlTenderness.Controls.Add(this.label108);
            this.m_pnlTenderness.Controls.Add(this.label109);
            this.m_pnlTenderness.Controls.Add(this.m_rdbTenderness2);
            this.m_pnlTenderness.Controls.Add(this.m_rdbTenderness1);
            this.m_pnlTenderness.Location = new System.Drawing.Point(6, 130);
            this.m_pnlTenderness.Name = "m_pnlTenderness";
            this.m_pnlTenderness.Size = new System.Drawing.Size(811, 32);
            this.m_pnlTenderness.TabIndex = 4;
            // 
            // m_cboScar
            // 
            this.m_cboScar.AccessibleDescription = "";
            this.m_cboScar.BorderColor = System.Drawing.Color.Black;
            this.m_cboScar.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboScar.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboScar.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboScar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboScar.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboScar.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboScar.ListBackColor = System.Drawing.Color.White;
            this.m_cboScar.ListForeColor = System.Drawing.Color.Black;
            this.m_cboScar.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboScar.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboScar.Location = new System.Drawing.Point(224, 4);
            this.m_cboScar.m_BlnEnableItemEventMenu = true;
            this.m_cboScar.MaxLength = 300;
            this.m_cboScar.Name = "m_cboScar";
            this.m_cboScar.SelectedIndex = -1;
            this.m_cboScar.SelectedItem = null;
            this.m_cboScar.SelectionStart = 0;
            this.m_cboScar.Size = new System.Drawing.Size(562, 23);
            this.m_cboScar.TabIndex = 3;
            this.m_cboScar.TextBackColor = System.Drawing.Color.White;
            this.m_cboScar.TextForeColor = System.Drawing.Color.Black;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(186, 9);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(49, 14);
            this.label107.TabIndex = 2;
            this.label107.Text = "疤痕：";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(787, 9);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(14, 14);
            this.label108.TabIndex = 27;
            this.label108.Text = ")";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(7, 9);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(84, 14);
            this.label109.TabIndex = 0;
            this.label109.Text = "腹部：压痛:";
            // 
            // m_rdbTenderness2
            // 
            this.m_rdbTenderness2.AutoSize = true;
            this.m_rdbTenderness2.Location = new System.Drawing.Point(138, 7);
            this.m_rdbTenderness2.Name = "m_rdbTenderness2";
            this.m_rdbTenderness2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbTenderness2.TabIndex = 1;
            this.m_rdbTenderness2.TabStop = true;
            this.m_rdbTenderness2.Text = "有";
            this.m_rdbTenderness2.UseVisualStyleBackColor = true;
            // 
            // m_rdbTenderness1
            // 
            this.m_rdbTenderness1.AutoSize = true;
            this.m_rdbTenderness1.Location = new System.Drawing.Point(92, 7);
            this.m_rdbTenderness1.Name = "m_rdbTenderness1";
            this.m_rdbTenderness1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbTenderness1.TabIndex = 0;
            this.m_rdbTenderness1.TabStop = true;
            this.m_rdbTenderness1.Text = "无";
            this.m_rdbTenderness1.UseVisualStyleBackColor = true;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.m_cboHeartOther);
            this.panel17.Controls.Add(this.label106);
            this.panel17.Location = new System.Drawing.Point(6, 100);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(811, 29);
            this.panel17.TabIndex = 3;
            // 
            // m_cboHeartOther
            // 
            this.m_cboHeartOther.AccessibleDescription = "";
            this.m_cboHeartOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboHeartOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboHeartOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHeartOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHeartOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHeartOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeartOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeartOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboHeartOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHeartOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHeartOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHeartOther.Location = new System.Drawing.Point(73, 3);
            this.m_cboHeartOther.m_BlnEnableItemEventMenu = true;
            this.m_cboHeartOther.MaxLength = 300;
            this.m_cboHeartOther.Name = "m_cboHeartOther";
            this.m_cboHeartOther.SelectedIndex = -1;
            this.m_cboHeartOther.SelectedItem = null;
            this.m_cboHeartOther.SelectionStart = 0;
            this.m_cboHeartOther.Size = new System.Drawing.Size(713, 23);
            this.m_cboHeartOther.TabIndex = 0;
            this.m_cboHeartOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboHeartOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(35, 8);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(49, 14);
            this.label106.TabIndex = 0;
            this.label106.Text = "其它：";
            // 
            // m_pnlRhythm
            // 
            this.m_pnlRhythm.Controls.Add(this.m_rdbRhythm1);
            this.m_pnlRhythm.Controls.Add(this.label104);
            this.m_pnlRhythm.Controls.Add(this.m_cboSouffleDes);
            this.m_pnlRhythm.Controls.Add(this.label100);
            this.m_pnlRhythm.Controls.Add(this.m_rdbRhythm3);
            this.m_pnlRhythm.Controls.Add(this.m_pnlSouffle);
            this.m_pnlRhythm.Controls.Add(this.label102);
            this.m_pnlRhythm.Controls.Add(this.label103);
            this.m_pnlRhythm.Controls.Add(this.m_cboHeartRate);
            this.m_pnlRhythm.Controls.Add(this.label105);
            this.m_pnlRhythm.Controls.Add(this.m_rdbRhythm2);
            this.m_pnlRhythm.Location = new System.Drawing.Point(6, 68);
            this.m_pnlRhythm.Name = "m_pnlRhythm";
            this.m_pnlRhythm.Size = new System.Drawing.Size(811, 32);
            this.m_pnlRhythm.TabIndex = 2;
            // 
            // m_rdbRhythm1
            // 
            this.m_rdbRhythm1.AutoSize = true;
            this.m_rdbRhythm1.Location = new System.Drawing.Point(246, 8);
            this.m_rdbRhythm1.Name = "m_rdbRhythm1";
            this.m_rdbRhythm1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbRhythm1.TabIndex = 2;
            this.m_rdbRhythm1.TabStop = true;
            this.m_rdbRhythm1.Text = "齐";
            this.m_rdbRhythm1.UseVisualStyleBackColor = true;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(233, 9);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(14, 14);
            this.label104.TabIndex = 3;
            this.label104.Text = "(";
            // 
            // m_cboSouffleDes
            // 
            this.m_cboSouffleDes.AccessibleDescription = "";
            this.m_cboSouffleDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboSouffleDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSouffleDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSouffleDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSouffleDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSouffleDes.Enabled = false;
            this.m_cboSouffleDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSouffleDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSouffleDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboSouffleDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSouffleDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSouffleDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSouffleDes.Location = new System.Drawing.Point(614, 4);
            this.m_cboSouffleDes.m_BlnEnableItemEventMenu = true;
            this.m_cboSouffleDes.MaxLength = 150;
            this.m_cboSouffleDes.Name = "m_cboSouffleDes";
            this.m_cboSouffleDes.SelectedIndex = -1;
            this.m_cboSouffleDes.SelectedItem = null;
            this.m_cboSouffleDes.SelectionStart = 0;
            this.m_cboSouffleDes.Size = new System.Drawing.Size(172, 23);
            this.m_cboSouffleDes.TabIndex = 5;
            this.m_cboSouffleDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboSouffleDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(567, 9);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(56, 14);
            this.label100.TabIndex = 6;
            this.label100.Text = "(描述：";
            // 
            // m_rdbRhythm3
            // 
            this.m_rdbRhythm3.AutoSize = true;
            this.m_rdbRhythm3.Location = new System.Drawing.Point(347, 8);
            this.m_rdbRhythm3.Name = "m_rdbRhythm3";
            this.m_rdbRhythm3.Size = new System.Drawing.Size(81, 18);
            this.m_rdbRhythm3.TabIndex = 3;
            this.m_rdbRhythm3.TabStop = true;
            this.m_rdbRhythm3.Text = "绝对不齐";
            this.m_rdbRhythm3.UseVisualStyleBackColor = true;
            // 
            // m_pnlSouffle
            // 
            this.m_pnlSouffle.Controls.Add(this.m_rdbSouffle2);
            this.m_pnlSouffle.Controls.Add(this.label101);
            this.m_pnlSouffle.Controls.Add(this.m_rdbSouffle1);
            this.m_pnlSouffle.Location = new System.Drawing.Point(413, 2);
            this.m_pnlSouffle.Name = "m_pnlSouffle";
            this.m_pnlSouffle.Size = new System.Drawing.Size(160, 29);
            this.m_pnlSouffle.TabIndex = 4;
            // 
            // m_rdbSouffle2
            // 
            this.m_rdbSouffle2.AutoSize = true;
            this.m_rdbSouffle2.Location = new System.Drawing.Point(117, 6);
            this.m_rdbSouffle2.Name = "m_rdbSouffle2";
            this.m_rdbSouffle2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSouffle2.TabIndex = 1;
            this.m_rdbSouffle2.TabStop = true;
            this.m_rdbSouffle2.Text = "有";
            this.m_rdbSouffle2.UseVisualStyleBackColor = true;
            this.m_rdbSouffle2.CheckedChanged += new System.EventHandler(this.m_rdbSouffle2_CheckedChanged);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(12, 8);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(56, 14);
            this.label101.TabIndex = 0;
            this.label101.Text = "),杂音:";
            // 
            // m_rdbSouffle1
            // 
            this.m_rdbSouffle1.AutoSize = true;
            this.m_rdbSouffle1.Location = new System.Drawing.Point(75, 6);
            this.m_rdbSouffle1.Name = "m_rdbSouffle1";
            this.m_rdbSouffle1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSouffle1.TabIndex = 1;
            this.m_rdbSouffle1.TabStop = true;
            this.m_rdbSouffle1.Text = "无";
            this.m_rdbSouffle1.UseVisualStyleBackColor = true;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(788, 8);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(28, 14);
            this.label102.TabIndex = 30;
            this.label102.Text = ")，";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(142, 10);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(98, 14);
            this.label103.TabIndex = 1;
            this.label103.Text = "次/分，心律：";
            // 
            // m_cboHeartRate
            // 
            this.m_cboHeartRate.AccessibleDescription = "";
            this.m_cboHeartRate.BorderColor = System.Drawing.Color.Black;
            this.m_cboHeartRate.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboHeartRate.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHeartRate.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHeartRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHeartRate.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeartRate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeartRate.ListBackColor = System.Drawing.Color.White;
            this.m_cboHeartRate.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHeartRate.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHeartRate.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHeartRate.Location = new System.Drawing.Point(73, 5);
            this.m_cboHeartRate.m_BlnEnableItemEventMenu = true;
            this.m_cboHeartRate.MaxLength = 3;
            this.m_cboHeartRate.Name = "m_cboHeartRate";
            this.m_cboHeartRate.SelectedIndex = -1;
            this.m_cboHeartRate.SelectedItem = null;
            this.m_cboHeartRate.SelectionStart = 0;
            this.m_cboHeartRate.Size = new System.Drawing.Size(66, 23);
            this.m_cboHeartRate.TabIndex = 0;
            this.m_cboHeartRate.TextBackColor = System.Drawing.Color.White;
            this.m_cboHeartRate.TextForeColor = System.Drawing.Color.Black;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(7, 9);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(77, 14);
            this.label105.TabIndex = 0;
            this.label105.Text = "心：心率：";
            // 
            // m_rdbRhythm2
            // 
            this.m_rdbRhythm2.AutoSize = true;
            this.m_rdbRhythm2.Location = new System.Drawing.Point(288, 8);
            this.m_rdbRhythm2.Name = "m_rdbRhythm2";
            this.m_rdbRhythm2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbRhythm2.TabIndex = 5;
            this.m_rdbRhythm2.TabStop = true;
            this.m_rdbRhythm2.Text = "不齐";
            this.m_rdbRhythm2.UseVisualStyleBackColor = true;
            // 
            // m_pnlBreathSound
            // 
            this.m_pnlBreathSound.Controls.Add(this.m_rdbBreathSound1);
            this.m_pnlBreathSound.Controls.Add(this.m_cboLungOther);
            this.m_pnlBreathSound.Controls.Add(this.m_cboBreathSoundDes);
            this.m_pnlBreathSound.Controls.Add(this.label97);
            this.m_pnlBreathSound.Controls.Add(this.label98);
            this.m_pnlBreathSound.Controls.Add(this.label99);
            this.m_pnlBreathSound.Controls.Add(this.m_rdbBreathSound2);
            this.m_pnlBreathSound.Location = new System.Drawing.Point(6, 36);
            this.m_pnlBreathSound.Name = "m_pnlBreathSound";
            this.m_pnlBreathSound.Size = new System.Drawing.Size(811, 32);
            this.m_pnlBreathSound.TabIndex = 1;
            // 
            // m_rdbBreathSound1
            // 
            this.m_rdbBreathSound1.AutoSize = true;
            this.m_rdbBreathSound1.Location = new System.Drawing.Point(96, 7);
            this.m_rdbBreathSound1.Name = "m_rdbBreathSound1";
            this.m_rdbBreathSound1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbBreathSound1.TabIndex = 0;
            this.m_rdbBreathSound1.TabStop = true;
            this.m_rdbBreathSound1.Text = "正常";
            this.m_rdbBreathSound1.UseVisualStyleBackColor = true;
            // 
            // m_cboLungOther
            // 
            this.m_cboLungOther.AccessibleDescription = "";
            this.m_cboLungOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboLungOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboLungOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboLungOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboLungOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboLungOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLungOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboLungOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboLungOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboLungOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboLungOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboLungOther.Location = new System.Drawing.Point(616, 4);
            this.m_cboLungOther.m_BlnEnableItemEventMenu = true;
            this.m_cboLungOther.MaxLength = 150;
            this.m_cboLungOther.Name = "m_cboLungOther";
            this.m_cboLungOther.SelectedIndex = -1;
            this.m_cboLungOther.SelectedItem = null;
            this.m_cboLungOther.SelectionStart = 0;
            this.m_cboLungOther.Size = new System.Drawing.Size(170, 23);
            this.m_cboLungOther.TabIndex = 3;
            this.m_cboLungOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboLungOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboBreathSoundDes
            // 
            this.m_cboBreathSoundDes.AccessibleDescription = "";
            this.m_cboBreathSoundDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboBreathSoundDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBreathSoundDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBreathSoundDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBreathSoundDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBreathSoundDes.Enabled = false;
            this.m_cboBreathSoundDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBreathSoundDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBreathSoundDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboBreathSoundDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBreathSoundDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBreathSoundDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBreathSoundDes.Location = new System.Drawing.Point(248, 5);
            this.m_cboBreathSoundDes.m_BlnEnableItemEventMenu = true;
            this.m_cboBreathSoundDes.MaxLength = 150;
            this.m_cboBreathSoundDes.Name = "m_cboBreathSoundDes";
            this.m_cboBreathSoundDes.SelectedIndex = -1;
            this.m_cboBreathSoundDes.SelectedItem = null;
            this.m_cboBreathSoundDes.SelectionStart = 0;
            this.m_cboBreathSoundDes.Size = new System.Drawing.Size(313, 23);
            this.m_cboBreathSoundDes.TabIndex = 2;
            this.m_cboBreathSoundDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboBreathSoundDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(559, 9);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(56, 14);
            this.label97.TabIndex = 5;
            this.label97.Text = "),其它:";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(236, 9);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(14, 14);
            this.label98.TabIndex = 3;
            this.label98.Text = "(";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(7, 9);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(91, 14);
            this.label99.TabIndex = 0;
            this.label99.Text = "肺：呼吸音：";
            // 
            // m_rdbBreathSound2
            // 
            this.m_rdbBreathSound2.AutoSize = true;
            this.m_rdbBreathSound2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbBreathSound2.Name = "m_rdbBreathSound2";
            this.m_rdbBreathSound2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbBreathSound2.TabIndex = 1;
            this.m_rdbBreathSound2.TabStop = true;
            this.m_rdbBreathSound2.Text = "异常";
            this.m_rdbBreathSound2.UseVisualStyleBackColor = true;
            this.m_rdbBreathSound2.CheckedChanged += new System.EventHandler(this.m_rdbBreathSound2_CheckedChanged);
            // 
            // m_pnlChest
            // 
            this.m_pnlChest.Controls.Add(this.m_cboChestDes);
            this.m_pnlChest.Controls.Add(this.m_pnlNipple);
            this.m_pnlChest.Controls.Add(this.label94);
            this.m_pnlChest.Controls.Add(this.label95);
            this.m_pnlChest.Controls.Add(this.label96);
            this.m_pnlChest.Controls.Add(this.m_rdbChest2);
            this.m_pnlChest.Controls.Add(this.m_rdbChest1);
            this.m_pnlChest.Location = new System.Drawing.Point(6, 3);
            this.m_pnlChest.Name = "m_pnlChest";
            this.m_pnlChest.Size = new System.Drawing.Size(811, 32);
            this.m_pnlChest.TabIndex = 0;
            // 
            // m_cboChestDes
            // 
            this.m_cboChestDes.AccessibleDescription = "";
            this.m_cboChestDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboChestDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboChestDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboChestDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboChestDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboChestDes.Enabled = false;
            this.m_cboChestDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboChestDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboChestDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboChestDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboChestDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboChestDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboChestDes.Location = new System.Drawing.Point(299, 5);
            this.m_cboChestDes.m_BlnEnableItemEventMenu = true;
            this.m_cboChestDes.MaxLength = 150;
            this.m_cboChestDes.Name = "m_cboChestDes";
            this.m_cboChestDes.SelectedIndex = -1;
            this.m_cboChestDes.SelectedItem = null;
            this.m_cboChestDes.SelectionStart = 0;
            this.m_cboChestDes.Size = new System.Drawing.Size(315, 23);
            this.m_cboChestDes.TabIndex = 2;
            this.m_cboChestDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboChestDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_pnlNipple
            // 
            this.m_pnlNipple.Controls.Add(this.label93);
            this.m_pnlNipple.Controls.Add(this.m_rdbNipple2);
            this.m_pnlNipple.Controls.Add(this.m_rdbNipple1);
            this.m_pnlNipple.Location = new System.Drawing.Point(654, 0);
            this.m_pnlNipple.Name = "m_pnlNipple";
            this.m_pnlNipple.Size = new System.Drawing.Size(156, 29);
            this.m_pnlNipple.TabIndex = 3;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(3, 8);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(35, 14);
            this.label93.TabIndex = 0;
            this.label93.Text = "乳头";
            // 
            // m_rdbNipple2
            // 
            this.m_rdbNipple2.AutoSize = true;
            this.m_rdbNipple2.Location = new System.Drawing.Point(89, 6);
            this.m_rdbNipple2.Name = "m_rdbNipple2";
            this.m_rdbNipple2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbNipple2.TabIndex = 1;
            this.m_rdbNipple2.TabStop = true;
            this.m_rdbNipple2.Text = "凹陷";
            this.m_rdbNipple2.UseVisualStyleBackColor = true;
            // 
            // m_rdbNipple1
            // 
            this.m_rdbNipple1.AutoSize = true;
            this.m_rdbNipple1.Location = new System.Drawing.Point(44, 6);
            this.m_rdbNipple1.Name = "m_rdbNipple1";
            this.m_rdbNipple1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbNipple1.TabIndex = 1;
            this.m_rdbNipple1.TabStop = true;
            this.m_rdbNipple1.Text = "突";
            this.m_rdbNipple1.UseVisualStyleBackColor = true;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(234, 9);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(63, 14);
            this.label94.TabIndex = 3;
            this.label94.Text = "(请描述:";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(614, 10);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(28, 14);
            this.label95.TabIndex = 5;
            this.label95.Text = ")，";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(31, 9);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(49, 14);
            this.label96.TabIndex = 0;
            this.label96.Text = "胸部：";
            // 
            // m_rdbChest2
            // 
            this.m_rdbChest2.AutoSize = true;
            this.m_rdbChest2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbChest2.Name = "m_rdbChest2";
            this.m_rdbChest2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbChest2.TabIndex = 1;
            this.m_rdbChest2.TabStop = true;
            this.m_rdbChest2.Text = "异常";
            this.m_rdbChest2.UseVisualStyleBackColor = true;
            this.m_rdbChest2.CheckedChanged += new System.EventHandler(this.m_rdbChest2_CheckedChanged);
            // 
            // m_rdbChest1
            // 
            this.m_rdbChest1.AutoSize = true;
            this.m_rdbChest1.Location = new System.Drawing.Point(96, 7);
            this.m_rdbChest1.Name = "m_rdbChest1";
            this.m_rdbChest1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbChest1.TabIndex = 0;
            this.m_rdbChest1.TabStop = true;
            this.m_rdbChest1.Text = "正常";
            this.m_rdbChest1.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.m_pnlFourLimbs);
            this.panel18.Controls.Add(this.panel20);
            this.panel18.Controls.Add(this.m_pnlCamber);
            this.panel18.Controls.Add(this.m_pnlEdema);
            this.panel18.Location = new System.Drawing.Point(6, 593);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(818, 129);
            this.panel18.TabIndex = 4;
            // 
            // m_pnlFourLimbs
            // 
            this.m_pnlFourLimbs.Controls.Add(this.m_cboFourLimbsDes);
            this.m_pnlFourLimbs.Controls.Add(this.label121);
            this.m_pnlFourLimbs.Controls.Add(this.label122);
            this.m_pnlFourLimbs.Controls.Add(this.label123);
            this.m_pnlFourLimbs.Controls.Add(this.m_rdbFourLimbs2);
            this.m_pnlFourLimbs.Controls.Add(this.m_rdbFourLimbs1);
            this.m_pnlFourLimbs.Location = new System.Drawing.Point(6, 100);
            this.m_pnlFourLimbs.Name = "m_pnlFourLimbs";
            this.m_pnlFourLimbs.Size = new System.Drawing.Size(811, 32);
            this.m_pnlFourLimbs.TabIndex = 3;
            // 
            // m_cboFourLimbsDes
            // 
            this.m_cboFourLimbsDes.AccessibleDescription = "";
            this.m_cboFourLimbsDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboFourLimbsDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFourLimbsDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFourLimbsDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFourLimbsDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFourLimbsDes.Enabled = false;
            this.m_cboFourLimbsDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFourLimbsDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFourLimbsDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboFourLimbsDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFourLimbsDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFourLimbsDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFourLimbsDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboFourLimbsDes.m_BlnEnableItemEventMenu = true;
            this.m_cboFourLimbsDes.MaxLength = 300;
            this.m_cboFourLimbsDes.Name = "m_cboFourLimbsDes";
            this.m_cboFourLimbsDes.SelectedIndex = -1;
            this.m_cboFourLimbsDes.SelectedItem = null;
            this.m_cboFourLimbsDes.SelectionStart = 0;
            this.m_cboFourLimbsDes.Size = new System.Drawing.Size(490, 23);
            this.m_cboFourLimbsDes.TabIndex = 4;
            this.m_cboFourLimbsDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboFourLimbsDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(233, 9);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(63, 14);
            this.label121.TabIndex = 3;
            this.label121.Text = "(请描述:";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(787, 9);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(14, 14);
            this.label122.TabIndex = 27;
            this.label122.Text = ")";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(31, 9);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(49, 14);
            this.label123.TabIndex = 0;
            this.label123.Text = "四肢：";
            // 
            // m_rdbFourLimbs2
            // 
            this.m_rdbFourLimbs2.AutoSize = true;
            this.m_rdbFourLimbs2.Location = new System.Drawing.Point(161, 7);
            this.m_rdbFourLimbs2.Name = "m_rdbFourLimbs2";
            this.m_rdbFourLimbs2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbFourLimbs2.TabIndex = 2;
            this.m_rdbFourLimbs2.TabStop = true;
            this.m_rdbFourLimbs2.Text = "异常";
            this.m_rdbFourLimbs2.UseVisualStyleBackColor = true;
            this.m_rdbFourLimbs2.CheckedChanged += new System.EventHandler(this.m_rdbFourLimbs2_CheckedChanged);
            // 
            // m_rdbFourLimbs1
            // 
            this.m_rdbFourLimbs1.AutoSize = true;
            this.m_rdbFourLimbs1.Location = new System.Drawing.Point(96, 7);
            this.m_rdbFourLimbs1.Name = "m_rdbFourLimbs1";
            this.m_rdbFourLimbs1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbFourLimbs1.TabIndex = 1;
            this.m_rdbFourLimbs1.TabStop = true;
            this.m_rdbFourLimbs1.Text = "正常";
            this.m_rdbFourLimbs1.UseVisualStyleBackColor = true;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.m_cboSpineOther);
            this.panel20.Controls.Add(this.label120);
            this.panel20.Location = new System.Drawing.Point(6, 70);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(811, 29);
            this.panel20.TabIndex = 2;
            // 
            // m_cboSpineOther
            // 
            this.m_cboSpineOther.AccessibleDescription = "";
            this.m_cboSpineOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboSpineOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSpineOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSpineOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSpineOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSpineOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSpineOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSpineOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboSpineOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSpineOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSpineOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSpineOther.Location = new System.Drawing.Point(107, 3);
            this.m_cboSpineOther.m_BlnEnableItemEventMenu = true;
            this.m_cboSpineOther.MaxLength = 300;
            this.m_cboSpineOther.Name = "m_cboSpineOther";
            this.m_cboSpineOther.SelectedIndex = -1;
            this.m_cboSpineOther.SelectedItem = null;
            this.m_cboSpineOther.SelectionStart = 0;
            this.m_cboSpineOther.Size = new System.Drawing.Size(679, 23);
            this.m_cboSpineOther.TabIndex = 1;
            this.m_cboSpineOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboSpineOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(59, 8);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(49, 14);
            this.label120.TabIndex = 0;
            this.label120.Text = "其它：";
            // 
            // m_pnlCamber
            // 
            this.m_pnlCamber.Controls.Add(this.m_cboCamberDes);
            this.m_pnlCamber.Controls.Add(this.m_rdbCamber2);
            this.m_pnlCamber.Controls.Add(this.m_rdbCamber1);
            this.m_pnlCamber.Controls.Add(this.label117);
            this.m_pnlCamber.Controls.Add(this.label118);
            this.m_pnlCamber.Controls.Add(this.label119);
            this.m_pnlCamber.Location = new System.Drawing.Point(6, 38);
            this.m_pnlCamber.Name = "m_pnlCamber";
            this.m_pnlCamber.Size = new System.Drawing.Size(811, 32);
            this.m_pnlCamber.TabIndex = 1;
            // 
            // m_cboCamberDes
            // 
            this.m_cboCamberDes.AccessibleDescription = "";
            this.m_cboCamberDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboCamberDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCamberDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCamberDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCamberDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCamberDes.Enabled = false;
            this.m_cboCamberDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCamberDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCamberDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboCamberDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCamberDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCamberDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCamberDes.Location = new System.Drawing.Point(343, 4);
            this.m_cboCamberDes.m_BlnEnableItemEventMenu = true;
            this.m_cboCamberDes.MaxLength = 300;
            this.m_cboCamberDes.Name = "m_cboCamberDes";
            this.m_cboCamberDes.SelectedIndex = -1;
            this.m_cboCamberDes.SelectedItem = null;
            this.m_cboCamberDes.SelectionStart = 0;
            this.m_cboCamberDes.Size = new System.Drawing.Size(443, 23);
            this.m_cboCamberDes.TabIndex = 3;
            this.m_cboCamberDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboCamberDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_rdbCamber2
            // 
            this.m_rdbCamber2.AutoSize = true;
            this.m_rdbCamber2.Location = new System.Drawing.Point(192, 7);
            this.m_rdbCamber2.Name = "m_rdbCamber2";
            this.m_rdbCamber2.Size = new System.Drawing.Size(95, 18);
            this.m_rdbCamber2.TabIndex = 2;
            this.m_rdbCamber2.TabStop = true;
            this.m_rdbCamber2.Text = "病理性变形";
            this.m_rdbCamber2.UseVisualStyleBackColor = true;
            this.m_rdbCamber2.CheckedChanged += new System.EventHandler(this.m_rdbCamber2_CheckedChanged);
            // 
            // m_rdbCamber1
            // 
            this.m_rdbCamber1.AutoSize = true;
            this.m_rdbCamber1.Location = new System.Drawing.Point(98, 7);
            this.m_rdbCamber1.Name = "m_rdbCamber1";
            this.m_rdbCamber1.Size = new System.Drawing.Size(95, 18);
            this.m_rdbCamber1.TabIndex = 1;
            this.m_rdbCamber1.TabStop = true;
            this.m_rdbCamber1.Text = "生理性弯曲";
            this.m_rdbCamber1.UseVisualStyleBackColor = true;
        }
    }
}
