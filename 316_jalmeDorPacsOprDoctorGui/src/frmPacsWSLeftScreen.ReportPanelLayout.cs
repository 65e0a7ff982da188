/*
 * Lays out the scoring grid, report text boxes and patient header panel, wiring their handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class frmPacsWSLeftScreen : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Each list item becomes both Tag and m_objTag of one doctor picker.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.ListViewItem sicilListItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem sicilListItem2 = new System.Windows.Forms.ListViewItem("");

            // 
            // tbLevel8
            // 
            this.tbLevel8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel8.Location = new System.Drawing.Point(5, 45);
            this.tbLevel8.Margin = new System.Windows.Forms.Padding(0);

            this.tbLevel8.MaxLength = 3;

            this.tbLevel8.Multiline = true;
            this.tbLevel8.Name = "tbLevel8";
            this.tbLevel8.Size = new System.Drawing.Size(1, 31);
            this.tbLevel8.TabIndex = 589;
            this.tbLevel8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.tbLevel8.TextChanged += new System.EventHandler(this.tbScore1_TextChanged);
            this.tbLevel8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            this.tbLevel8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // label30
            // 
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.Location = new System.Drawing.Point(8, 237);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(1, 33);
            this.label30.TabIndex = 588;
            this.label30.Text = "钩骨";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.Location = new System.Drawing.Point(8, 205);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(1, 31);
            this.label28.TabIndex = 587;
            this.label28.Text = "头状骨";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.Location = new System.Drawing.Point(8, 173);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(1, 31);
            this.label27.TabIndex = 586;
            this.label27.Text = "第五指远节指骨骺";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.Location = new System.Drawing.Point(8, 141);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(1, 31);
            this.label29.TabIndex = 585;
            this.label29.Text = "第三指远节指骨骺";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.Location = new System.Drawing.Point(8, 109);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(1, 31);
            this.label31.TabIndex = 584;
            this.label31.Text = "第一指远节指骨骺";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.Location = new System.Drawing.Point(8, 77);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(1, 31);
            this.label32.TabIndex = 583;
            this.label32.Text = "第五指中节指骨骺";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label35.Location = new System.Drawing.Point(8, 45);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(1, 31);
            this.label35.TabIndex = 582;
            this.label35.Text = "第三指中节指骨骺";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbScore7
            // 
            this.tbScore7.BackColor = System.Drawing.Color.White;
            this.tbScore7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbScore7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScore7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbScore7.Location = new System.Drawing.Point(4, 237);
            this.tbScore7.Margin = new System.Windows.Forms.Padding(0);
            this.tbScore7.MaxLength = 8;
            this.tbScore7.Multiline = true;

            this.tbScore7.Name = "tbScore7";
            this.tbScore7.Size = new System.Drawing.Size(1, 33);
            this.tbScore7.TabIndex = 581;
            this.tbScore7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScore7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            // 
            // tbScore6
            // 
            this.tbScore6.BackColor = System.Drawing.Color.White;
            this.tbScore6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbScore6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScore6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbScore6.Location = new System.Drawing.Point(4, 205);
            this.tbScore6.Margin = new System.Windows.Forms.Padding(0);
            this.tbScore6.MaxLength = 8;
            this.tbScore6.Multiline = true;

            this.tbScore6.Name = "tbScore6";
            this.tbScore6.Size = new System.Drawing.Size(1, 31);
            this.tbScore6.TabIndex = 580;
            this.tbScore6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScore6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            // 
            // tbScore5
            // 
            this.tbScore5.BackColor = System.Drawing.Color.White;
            this.tbScore5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbScore5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScore5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbScore5.Location = new System.Drawing.Point(4, 173);
            this.tbScore5.Margin = new System.Windows.Forms.Padding(0);
            this.tbScore5.MaxLength = 8;
            this.tbScore5.Multiline = true;

            this.tbScore5.Name = "tbScore5";
            this.tbScore5.Size = new System.Drawing.Size(1, 31);
            this.tbScore5.TabIndex = 579;
            this.tbScore5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScore5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            // 
            // tbScore4
            // 
            this.tbScore4.BackColor = System.Drawing.Color.White;
            this.tbScore4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbScore4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScore4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbScore4.Location = new System.Drawing.Point(4, 141);
            this.tbScore4.Margin = new System.Windows.Forms.Padding(0);
            this.tbScore4.MaxLength = 8;
            this.tbScore4.Multiline = true;

            this.tbScore4.Name = "tbScore4";
            this.tbScore4.Size = new System.Drawing.Size(1, 31);
            this.tbScore4.TabIndex = 578;
            this.tbScore4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScore4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            // 
            // tbScore3
            // 
            this.tbScore3.BackColor = System.Drawing.Color.White;
            this.tbScore3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbScore3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScore3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbScore3.Location = new System.Drawing.Point(4, 109);
            this.tbScore3.Margin = new System.Windows.Forms.Padding(0);
            this.tbScore3.MaxLength = 8;
            this.tbScore3.Multiline = true;

            this.tbScore3.Name = "tbScore3";
            this.tbScore3.Size = new System.Drawing.Size(1, 31);
            this.tbScore3.TabIndex = 577;
            this.tbScore3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScore3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            // 
            // tbScore2
            // 
            this.tbScore2.BackColor = System.Drawing.Color.White;
            this.tbScore2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbScore2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScore2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbScore2.Location = new System.Drawing.Point(4, 77);
            this.tbScore2.Margin = new System.Windows.Forms.Padding(0);
            this.tbScore2.MaxLength = 8;
            this.tbScore2.Multiline = true;

            this.tbScore2.Name = "tbScore2";
            this.tbScore2.Size = new System.Drawing.Size(1, 31);
            this.tbScore2.TabIndex = 576;
            this.tbScore2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScore2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            // 
            // tbScore1
            // 
            this.tbScore1.BackColor = System.Drawing.Color.White;
            this.tbScore1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbScore1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScore1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbScore1.Location = new System.Drawing.Point(4, 45);
            this.tbScore1.Margin = new System.Windows.Forms.Padding(0);
            this.tbScore1.MaxLength = 8;
            this.tbScore1.Multiline = true;

            this.tbScore1.Name = "tbScore1";
            this.tbScore1.Size = new System.Drawing.Size(1, 31);
            this.tbScore1.TabIndex = 575;
            this.tbScore1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbScore1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            // 
            // tbLevel7
            // 
            this.tbLevel7.BackColor = System.Drawing.Color.White;
            this.tbLevel7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLevel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel7.Location = new System.Drawing.Point(3, 237);
            this.tbLevel7.Margin = new System.Windows.Forms.Padding(0);

            this.tbLevel7.MaxLength = 3;

            this.tbLevel7.Multiline = true;
            this.tbLevel7.Name = "tbLevel7";
            this.tbLevel7.Size = new System.Drawing.Size(1, 33);
            this.tbLevel7.TabIndex = 574;
            this.tbLevel7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLevel7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            this.tbLevel7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // tbLevel6
            // 
            this.tbLevel6.BackColor = System.Drawing.Color.White;
            this.tbLevel6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLevel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel6.Location = new System.Drawing.Point(3, 205);
            this.tbLevel6.Margin = new System.Windows.Forms.Padding(0);

            this.tbLevel6.MaxLength = 3;

            this.tbLevel6.Multiline = true;
            this.tbLevel6.Name = "tbLevel6";
            this.tbLevel6.Size = new System.Drawing.Size(1, 31);
            this.tbLevel6.TabIndex = 572;
            this.tbLevel6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLevel6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            this.tbLevel6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // tbLevel5
            // 
            this.tbLevel5.BackColor = System.Drawing.Color.White;
            this.tbLevel5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLevel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel5.Location = new System.Drawing.Point(3, 173);
            this.tbLevel5.Margin = new System.Windows.Forms.Padding(0);
            this.tbLevel5.MaxLength = 3;

            this.tbLevel5.Multiline = true;
            this.tbLevel5.Name = "tbLevel5";
            this.tbLevel5.Size = new System.Drawing.Size(1, 31);
            this.tbLevel5.TabIndex = 570;
            this.tbLevel5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLevel5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            this.tbLevel5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // tbLevel4
            // 
            this.tbLevel4.BackColor = System.Drawing.Color.White;
            this.tbLevel4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLevel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel4.Location = new System.Drawing.Point(3, 141);
            this.tbLevel4.Margin = new System.Windows.Forms.Padding(0);
            this.tbLevel4.MaxLength = 3;

            this.tbLevel4.Multiline = true;
            this.tbLevel4.Name = "tbLevel4";
            this.tbLevel4.Size = new System.Drawing.Size(1, 31);
            this.tbLevel4.TabIndex = 568;
            this.tbLevel4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLevel4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            this.tbLevel4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // tbLevel3
            // 
            this.tbLevel3.BackColor = System.Drawing.Color.White;
            this.tbLevel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLevel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel3.Location = new System.Drawing.Point(3, 109);
            this.tbLevel3.Margin = new System.Windows.Forms.Padding(0);
            this.tbLevel3.MaxLength = 3;

            this.tbLevel3.Multiline = true;
            this.tbLevel3.Name = "tbLevel3";
            this.tbLevel3.Size = new System.Drawing.Size(1, 31);
            this.tbLevel3.TabIndex = 566;
            this.tbLevel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLevel3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            this.tbLevel3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // tbLevel2
            // 
            this.tbLevel2.BackColor = System.Drawing.Color.White;
            this.tbLevel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel2.Location = new System.Drawing.Point(3, 77);
            this.tbLevel2.Margin = new System.Windows.Forms.Padding(0);
            this.tbLevel2.MaxLength = 3;

            this.tbLevel2.Multiline = true;
            this.tbLevel2.Name = "tbLevel2";
            this.tbLevel2.Size = new System.Drawing.Size(1, 31);
            this.tbLevel2.TabIndex = 564;
            this.tbLevel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLevel2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            this.tbLevel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // tbLevel1
            // 
            this.tbLevel1.BackColor = System.Drawing.Color.White;
            this.tbLevel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbLevel1.Location = new System.Drawing.Point(3, 45);
            this.tbLevel1.Margin = new System.Windows.Forms.Padding(0);
            this.tbLevel1.MaxLength = 3;
            this.tbLevel1.Multiline = true;
            this.tbLevel1.Name = "tbLevel1";
            this.tbLevel1.Size = new System.Drawing.Size(1, 31);
            this.tbLevel1.TabIndex = 562;

            this.tbLevel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLevel1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoneAgeRpt_KeyDown);
            this.tbLevel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // label34
            // 
            this.label34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label34.Location = new System.Drawing.Point(6, 237);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(1, 33);
            this.label34.TabIndex = 560;
            this.label34.Text = "第五指近节骨骺";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.Location = new System.Drawing.Point(6, 205);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(1, 31);
            this.label33.TabIndex = 559;
            this.label33.Text = "第三指近节骨骺";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(6, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 31);
            this.label8.TabIndex = 558;
            this.label8.Text = "第一指近节骨骺";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Location = new System.Drawing.Point(6, 141);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(1, 31);
            this.label23.TabIndex = 557;
            this.label23.Text = "第五掌骨骺";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(6, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1, 31);
            this.label5.TabIndex = 556;
            this.label5.Text = "第三掌骨骺";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.Location = new System.Drawing.Point(6, 77);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(1, 31);
            this.label25.TabIndex = 555;
            this.label25.Text = "第一掌骨骺";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label36
            // 
            this.label36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label36.Location = new System.Drawing.Point(6, 45);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(1, 31);
            this.label36.TabIndex = 547;
            this.label36.Text = "桡 骨 骺";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label37.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(9, 3);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(1, 41);
            this.label37.TabIndex = 535;
            this.label37.Text = "    得分    ";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label38
            //
            this.label38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label38.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(8, 3);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(1, 41);
            this.label38.TabIndex = 534;
            this.label38.Text = " 等级 ";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label39.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(8, 3);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(1, 41);
            this.label39.TabIndex = 533;
            this.label39.Text = "   　   测量骨      ";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label40.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.Location = new System.Drawing.Point(7, 3);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(1, 41);
            this.label40.TabIndex = 532;
            this.label40.Text = "    得分    ";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label41.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.Location = new System.Drawing.Point(6, 3);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(1, 41);
            this.label41.TabIndex = 530;
            this.label41.Text = " 等级 ";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label42.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.Location = new System.Drawing.Point(6, 3);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(1, 41);
            this.label42.TabIndex = 529;
            this.label42.Text = "     测量骨    ";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // m_pnlBARPB
            // 
            this.m_pnlBARPB.Controls.Add(this.label26);
            this.m_pnlBARPB.Controls.Add(this.lblScore);
            this.m_pnlBARPB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlBARPB.Location = new System.Drawing.Point(0, 273);
            this.m_pnlBARPB.Margin = new System.Windows.Forms.Padding(0);
            this.m_pnlBARPB.Name = "m_pnlBARPB";
            this.m_pnlBARPB.Padding = new System.Windows.Forms.Padding(3);
            this.m_pnlBARPB.Size = new System.Drawing.Size(1, 29);
            this.m_pnlBARPB.TabIndex = 528;


            // 
            // label26
            // 
            this.label26.Dock = System.Windows.Forms.DockStyle.Right;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(-134, 3);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(52, 23);
            this.label26.TabIndex = 139;
            this.label26.Text = "总分：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScore
            // 
            this.lblScore.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblScore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScore.Location = new System.Drawing.Point(-82, 3);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(80, 23);
            this.lblScore.TabIndex = 140;
            this.lblScore.Text = "　　　";
            this.lblScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // ctlRichTextBox3
            // 
            this.ctlRichTextBox3.AccessibleDescription = "检查描述";
            this.ctlRichTextBox3.BackColor = System.Drawing.SystemColors.Window;
            this.ctlRichTextBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlRichTextBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlRichTextBox3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ctlRichTextBox3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.ctlRichTextBox3.Location = new System.Drawing.Point(3, 3);
            this.ctlRichTextBox3.m_BlnIgnoreUserInfo = false;
            this.ctlRichTextBox3.m_BlnPartControl = false;
            this.ctlRichTextBox3.m_BlnReadOnly = true;
            this.ctlRichTextBox3.m_BlnUnderLineDST = false;
            this.ctlRichTextBox3.m_ClrDST = System.Drawing.Color.Red;
            this.ctlRichTextBox3.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.ctlRichTextBox3.m_IntCanModifyTime = 24;
            this.ctlRichTextBox3.m_IntPartControlLength = 0;
            this.ctlRichTextBox3.m_IntPartControlStartIndex = 0;
            this.ctlRichTextBox3.m_StrUserID = "";
            this.ctlRichTextBox3.m_StrUserName = "";
            this.ctlRichTextBox3.MaxLength = 500;
            this.ctlRichTextBox3.Name = "ctlRichTextBox3";
            this.ctlRichTextBox3.ReadOnly = true;
            this.ctlRichTextBox3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.ctlRichTextBox3.Size = new System.Drawing.Size(937, 302);
            this.ctlRichTextBox3.TabIndex = 328;
            this.ctlRichTextBox3.Text = "";
            // 
            // m_pnlReportImagesMenu
            // 
            this.m_pnlReportImagesMenu.Controls.Add(this.m_btnEditModel);
            this.m_pnlReportImagesMenu.Controls.Add(this.m_btnCreateModel);
            this.m_pnlReportImagesMenu.Controls.Add(this.label46);
            this.m_pnlReportImagesMenu.Controls.Add(this.m_btnExamineMenu);
            this.m_pnlReportImagesMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pnlReportImagesMenu.Location = new System.Drawing.Point(3, 3);
            this.m_pnlReportImagesMenu.Name = "m_pnlReportImagesMenu";
            this.m_pnlReportImagesMenu.Padding = new System.Windows.Forms.Padding(3);
            this.m_pnlReportImagesMenu.Size = new System.Drawing.Size(91, 308);
            this.m_pnlReportImagesMenu.TabIndex = 424;
            // 
            // m_btnEditModel
            // 
            this.m_btnEditModel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnEditModel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_btnEditModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnEditModel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnEditModel.Location = new System.Drawing.Point(8, 145);
            this.m_btnEditModel.Name = "m_btnEditModel";
            this.m_btnEditModel.Size = new System.Drawing.Size(75, 32);
            this.m_btnEditModel.TabIndex = 424;
            this.m_btnEditModel.Text = "修改模版";
            this.m_btnEditModel.UseVisualStyleBackColor = false;
            this.m_btnEditModel.Click += new System.EventHandler(this.cmdEditTemplate_Click);
            this.m_btnEditModel.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnEditModel.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_btnCreateModel
            // 
            this.m_btnCreateModel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnCreateModel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_btnCreateModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCreateModel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCreateModel.Location = new System.Drawing.Point(8, 97);
            this.m_btnCreateModel.Name = "m_btnCreateModel";
            this.m_btnCreateModel.Size = new System.Drawing.Size(75, 32);
            this.m_btnCreateModel.TabIndex = 423;
            this.m_btnCreateModel.Text = "生成模版";
            this.m_btnCreateModel.UseVisualStyleBackColor = false;
            this.m_btnCreateModel.Click += new System.EventHandler(this.cmdCreateTemplate_Click);
            this.m_btnCreateModel.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnCreateModel.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 13);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(79, 20);
            this.label46.TabIndex = 328;
            this.label46.Text = "图像所见：";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_btnExamineMenu
            // 
            this.m_btnExamineMenu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnExamineMenu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_btnExamineMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnExamineMenu.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnExamineMenu.Location = new System.Drawing.Point(8, 49);
            this.m_btnExamineMenu.Name = "m_btnExamineMenu";
            this.m_btnExamineMenu.Size = new System.Drawing.Size(75, 32);
            this.m_btnExamineMenu.TabIndex = 422;
            this.m_btnExamineMenu.Text = "模板(&M)";
            this.m_btnExamineMenu.UseVisualStyleBackColor = false;
            this.m_btnExamineMenu.Click += new System.EventHandler(this.m_cmdPromptDesc_Click);
            this.m_btnExamineMenu.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnExamineMenu.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_pnlView
            // 
            this.m_pnlView.Controls.Add(this.m_tlpReportExamine);
            this.m_pnlView.Controls.Add(this.m_pnlMenu2);
            this.m_pnlView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlView.Location = new System.Drawing.Point(0, 540);
            this.m_pnlView.Name = "m_pnlView";
            this.m_pnlView.Padding = new System.Windows.Forms.Padding(3);
            this.m_pnlView.Size = new System.Drawing.Size(1040, 100);
            this.m_pnlView.TabIndex = 254;
            // 
            // m_tlpReportExamine
            // 
            this.m_tlpReportExamine.ColumnCount = 2;
            this.m_tlpReportExamine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.m_tlpReportExamine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpReportExamine.Controls.Add(this.m_txtExaminePrompt, 0, 0);
            this.m_tlpReportExamine.Controls.Add(this.ctlRichTextBox4, 1, 0);
            this.m_tlpReportExamine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpReportExamine.Location = new System.Drawing.Point(94, 3);
            this.m_tlpReportExamine.Name = "m_tlpReportExamine";
            this.m_tlpReportExamine.RowCount = 1;
            this.m_tlpReportExamine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpReportExamine.Size = new System.Drawing.Size(943, 94);
            this.m_tlpReportExamine.TabIndex = 425;
            // 
            // m_txtExaminePrompt
            // 
            this.m_txtExaminePrompt.AccessibleDescription = "诊断";
            this.m_txtExaminePrompt.BackColor = System.Drawing.Color.White;
            this.m_txtExaminePrompt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtExaminePrompt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtExaminePrompt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtExaminePrompt.ForeColor = System.Drawing.Color.Black;
            this.m_txtExaminePrompt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtExaminePrompt.Location = new System.Drawing.Point(3, 3);
            this.m_txtExaminePrompt.m_BlnIgnoreUserInfo = false;
            this.m_txtExaminePrompt.m_BlnPartControl = false;
            this.m_txtExaminePrompt.m_BlnReadOnly = true;
            this.m_txtExaminePrompt.m_BlnUnderLineDST = false;
            this.m_txtExaminePrompt.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtExaminePrompt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtExaminePrompt.m_IntCanModifyTime = 24;
            this.m_txtExaminePrompt.m_IntPartControlLength = 0;
            this.m_txtExaminePrompt.m_IntPartControlStartIndex = 0;
            this.m_txtExaminePrompt.m_StrUserID = "";
            this.m_txtExaminePrompt.m_StrUserName = "";
            this.m_txtExaminePrompt.MaxLength = 280;
            this.m_txtExaminePrompt.Name = "m_txtExaminePrompt";
            this.m_txtExaminePrompt.ReadOnly = true;
            this.m_txtExaminePrompt.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txtExaminePrompt.Size = new System.Drawing.Size(1, 88);
            this.m_txtExaminePrompt.TabIndex = 326;
            this.m_txtExaminePrompt.Text = "";
            // 
            // ctlRichTextBox4
            // 
            this.ctlRichTextBox4.AccessibleDescription = "诊断";
            this.ctlRichTextBox4.BackColor = System.Drawing.Color.White;
            this.ctlRichTextBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlRichTextBox4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlRichTextBox4.ForeColor = System.Drawing.Color.Black;
            this.ctlRichTextBox4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.ctlRichTextBox4.Location = new System.Drawing.Point(3, 3);
            this.ctlRichTextBox4.m_BlnIgnoreUserInfo = false;
            this.ctlRichTextBox4.m_BlnPartControl = false;
            this.ctlRichTextBox4.m_BlnReadOnly = true;
            this.ctlRichTextBox4.m_BlnUnderLineDST = false;
            this.ctlRichTextBox4.m_ClrDST = System.Drawing.Color.Red;
            this.ctlRichTextBox4.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.ctlRichTextBox4.m_IntCanModifyTime = 24;
            this.ctlRichTextBox4.m_IntPartControlLength = 0;
            this.ctlRichTextBox4.m_IntPartControlStartIndex = 0;
            this.ctlRichTextBox4.m_StrUserID = "";
            this.ctlRichTextBox4.m_StrUserName = "";
            this.ctlRichTextBox4.MaxLength = 280;
            this.ctlRichTextBox4.Name = "ctlRichTextBox4";
            this.ctlRichTextBox4.ReadOnly = true;
            this.ctlRichTextBox4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.ctlRichTextBox4.Size = new System.Drawing.Size(937, 88);
            this.ctlRichTextBox4.TabIndex = 424;
            this.ctlRichTextBox4.Text = "";
            // 
            // m_pnlMenu2
            // 
            this.m_pnlMenu2.Controls.Add(this.label22);
            this.m_pnlMenu2.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pnlMenu2.Location = new System.Drawing.Point(3, 3);
            this.m_pnlMenu2.Name = "m_pnlMenu2";
            this.m_pnlMenu2.Padding = new System.Windows.Forms.Padding(3);
            this.m_pnlMenu2.Size = new System.Drawing.Size(91, 94);
            this.m_pnlMenu2.TabIndex = 423;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 13);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 20);
            this.label22.TabIndex = 328;
            this.label22.Text = "参考意见：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_pnlTRMT
            // 
            this.m_pnlTRMT.Controls.Add(this.m_txtShowReportDoctor);
            this.m_pnlTRMT.Controls.Add(this.m_txtShowAduitDoctor);
            this.m_pnlTRMT.Controls.Add(this.m_lblSubmitDoctor);
            this.m_pnlTRMT.Controls.Add(this.m_txtAduitDate);
            this.m_pnlTRMT.Controls.Add(this.m_txtRptDate);
            this.m_pnlTRMT.Controls.Add(this.m_txtExamineDate);
            this.m_pnlTRMT.Controls.Add(this.m_btnTechnician);
            this.m_pnlTRMT.Controls.Add(this.m_lblPacsNO);
            this.m_pnlTRMT.Controls.Add(this.m_txtRptID);
            this.m_pnlTRMT.Controls.Add(this.m_chkBoneAgeRpt);
            this.m_pnlTRMT.Controls.Add(this.m_chkPositive);
            this.m_pnlTRMT.Controls.Add(this.m_chkNegative);
            this.m_pnlTRMT.Controls.Add(this.m_txtTechnicianName);
            this.m_pnlTRMT.Controls.Add(this.m_dtpRptDate);
            this.m_pnlTRMT.Controls.Add(this.label9);
            this.m_pnlTRMT.Controls.Add(this.m_txtAduitDoctor);
            this.m_pnlTRMT.Controls.Add(this.m_txtReportDoctor);
            this.m_pnlTRMT.Controls.Add(this.m_cboExample);
            this.m_pnlTRMT.Controls.Add(this.m_txtImageSeq);
            this.m_pnlTRMT.Controls.Add(this.label3);
            this.m_pnlTRMT.Controls.Add(this.label2);
            this.m_pnlTRMT.Controls.Add(this.m_txtLayerDistance);
            this.m_pnlTRMT.Controls.Add(this.m_txtPacsID);
            this.m_pnlTRMT.Controls.Add(this.m_dtpAduitDate);
            this.m_pnlTRMT.Controls.Add(this.m_dtpExamineDate);
            this.m_pnlTRMT.Controls.Add(this.m_txtLayerThickness);
            this.m_pnlTRMT.Controls.Add(this.lblLayerHeight);
            this.m_pnlTRMT.Controls.Add(this.lblCheckDate);
            this.m_pnlTRMT.Controls.Add(this.m_txtInHjalririaID);
            this.m_pnlTRMT.Controls.Add(this.m_txtSex);
            this.m_pnlTRMT.Controls.Add(this.m_txtClinicExamine);
            this.m_pnlTRMT.Controls.Add(this.m_txtBed);
            this.m_pnlTRMT.Controls.Add(this.m_txtAge);
            this.m_pnlTRMT.Controls.Add(this.m_txtDept);
            this.m_pnlTRMT.Controls.Add(this.m_txtExamineName);
            this.m_pnlTRMT.Controls.Add(this.m_txtName);
            this.m_pnlTRMT.Controls.Add(this.m_txtPatientNo);
            this.m_pnlTRMT.Controls.Add(this.lblInPatientNo);
            this.m_pnlTRMT.Controls.Add(this.lblRptID);
            this.m_pnlTRMT.Controls.Add(this.lblName);
            this.m_pnlTRMT.Controls.Add(this.lblPatientNo);
            this.m_pnlTRMT.Controls.Add(this.lblLayerDistance);
            this.m_pnlTRMT.Controls.Add(this.lblCheckArea);
            this.m_pnlTRMT.Controls.Add(this.lblSex);
            this.m_pnlTRMT.Controls.Add(this.lblBedNo);
            this.m_pnlTRMT.Controls.Add(this.lblDept);
            this.m_pnlTRMT.Controls.Add(this.lblAge);
            this.m_pnlTRMT.Controls.Add(this.lblAduitDoctor);
            this.m_pnlTRMT.Controls.Add(this.lblReportDoctor);
            this.m_pnlTRMT.Controls.Add(this.label1);
            this.m_pnlTRMT.Controls.Add(this.lblDiagnosis);
            this.m_pnlTRMT.Controls.Add(this.label7);
            this.m_pnlTRMT.Controls.Add(this.label4);
            this.m_pnlTRMT.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlTRMT.Location = new System.Drawing.Point(0, 0);
            this.m_pnlTRMT.Name = "m_pnlTRMT";
            this.m_pnlTRMT.Size = new System.Drawing.Size(1040, 226);
            this.m_pnlTRMT.TabIndex = 1;
            // 
            // m_txtShowReportDoctor
            // 
            this.m_txtShowReportDoctor.BackColor = System.Drawing.Color.White;
            this.m_txtShowReportDoctor.Location = new System.Drawing.Point(802, 74);
            this.m_txtShowReportDoctor.Name = "m_txtShowReportDoctor";
            this.m_txtShowReportDoctor.ReadOnly = true;
            this.m_txtShowReportDoctor.Size = new System.Drawing.Size(90, 26);
            this.m_txtShowReportDoctor.TabIndex = 429;
            // 
            // m_txtShowAduitDoctor
            // 
            this.m_txtShowAduitDoctor.BackColor = System.Drawing.Color.White;
            this.m_txtShowAduitDoctor.Location = new System.Drawing.Point(624, 74);
            this.m_txtShowAduitDoctor.Name = "m_txtShowAduitDoctor";
            this.m_txtShowAduitDoctor.ReadOnly = true;
            this.m_txtShowAduitDoctor.Size = new System.Drawing.Size(90, 26);
            this.m_txtShowAduitDoctor.TabIndex = 428;
            // 
            // m_lblSubmitDoctor
            // 
            this.m_lblSubmitDoctor.AutoSize = true;
            this.m_lblSubmitDoctor.ForeColor = System.Drawing.Color.Red;
            this.m_lblSubmitDoctor.Location = new System.Drawing.Point(481, 198);
            this.m_lblSubmitDoctor.Name = "m_lblSubmitDoctor";
            this.m_lblSubmitDoctor.Size = new System.Drawing.Size(117, 20);
            this.m_lblSubmitDoctor.TabIndex = 425;
            this.m_lblSubmitDoctor.Text = "审核医师登录[空]";
            this.m_lblSubmitDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_lblSubmitDoctor.Visible = false;
            // 
            // m_txtAduitDate
            // 
            this.m_txtAduitDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtAduitDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAduitDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAduitDate.Location = new System.Drawing.Point(558, 106);
            this.m_txtAduitDate.Name = "m_txtAduitDate";
            this.m_txtAduitDate.ReadOnly = true;
            this.m_txtAduitDate.Size = new System.Drawing.Size(156, 26);
            this.m_txtAduitDate.TabIndex = 427;
            // 
            // m_txtRptDate
            // 
            this.m_txtRptDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtRptDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRptDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtRptDate.Location = new System.Drawing.Point(325, 106);
            this.m_txtRptDate.Name = "m_txtRptDate";
            this.m_txtRptDate.ReadOnly = true;
            this.m_txtRptDate.Size = new System.Drawing.Size(156, 26);
            this.m_txtRptDate.TabIndex = 426;
            // 
            // m_txtExamineDate
            // 
            this.m_txtExamineDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtExamineDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtExamineDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtExamineDate.Location = new System.Drawing.Point(90, 106);
            this.m_txtExamineDate.Name = "m_txtExamineDate";
            this.m_txtExamineDate.ReadOnly = true;
            this.m_txtExamineDate.Size = new System.Drawing.Size(156, 26);
            this.m_txtExamineDate.TabIndex = 425;
            // 
            // m_btnTechnician
            // 
            this.m_btnTechnician.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_btnTechnician.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_btnTechnician.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnTechnician.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnTechnician.Location = new System.Drawing.Point(367, 74);
            this.m_btnTechnician.Name = "m_btnTechnician";
            this.m_btnTechnician.Size = new System.Drawing.Size(75, 26);
            this.m_btnTechnician.TabIndex = 424;
            this.m_btnTechnician.Text = "技师";
            this.m_btnTechnician.UseVisualStyleBackColor = false;
            this.m_btnTechnician.Click += new System.EventHandler(this.m_btnTechnician_Click);
            this.m_btnTechnician.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnTechnician.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_lblPacsNO
            // 
            this.m_lblPacsNO.AutoSize = true;
            this.m_lblPacsNO.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPacsNO.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblPacsNO.Location = new System.Drawing.Point(208, 13);
            this.m_lblPacsNO.Name = "m_lblPacsNO";
            this.m_lblPacsNO.Size = new System.Drawing.Size(54, 20);
            this.m_lblPacsNO.TabIndex = 66;
            this.m_lblPacsNO.Text = "CT号：";
            // 
            // m_txtRptID
            // 
            this.m_txtRptID.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtRptID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRptID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtRptID.Location = new System.Drawing.Point(90, 9);
            this.m_txtRptID.Name = "m_txtRptID";
            this.m_txtRptID.ReadOnly = true;
            this.m_txtRptID.Size = new System.Drawing.Size(100, 26);
            this.m_txtRptID.TabIndex = 319;
            // 
            // m_chkBoneAgeRpt
            // 
            this.m_chkBoneAgeRpt.AutoSize = true;
            this.m_chkBoneAgeRpt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkBoneAgeRpt.Location = new System.Drawing.Point(615, 196);
            this.m_chkBoneAgeRpt.Name = "m_chkBoneAgeRpt";
            this.m_chkBoneAgeRpt.Size = new System.Drawing.Size(112, 24);
            this.m_chkBoneAgeRpt.TabIndex = 252;
            this.m_chkBoneAgeRpt.TabStop = false;
            this.m_chkBoneAgeRpt.Text = "显示骨龄报告";
            this.m_chkBoneAgeRpt.UseVisualStyleBackColor = true;
            this.m_chkBoneAgeRpt.Visible = false;
            this.m_chkBoneAgeRpt.CheckedChanged += new System.EventHandler(this.m_chkBoneAgeRpt_CheckedChanged);
            // 
            // m_chkPositive
            // 
            this.m_chkPositive.AutoSize = true;
            this.m_chkPositive.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkPositive.Location = new System.Drawing.Point(67, 196);
            this.m_chkPositive.Name = "m_chkPositive";
            this.m_chkPositive.Size = new System.Drawing.Size(56, 24);
            this.m_chkPositive.TabIndex = 19;
            this.m_chkPositive.Text = "阳性";
            this.m_chkPositive.UseVisualStyleBackColor = true;
            this.m_chkPositive.CheckedChanged += new System.EventHandler(this.m_chkPositive_CheckedChanged);
            // 
            // m_chkNegative
            // 
            this.m_chkNegative.AutoSize = true;
            this.m_chkNegative.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkNegative.Location = new System.Drawing.Point(11, 196);
            this.m_chkNegative.Name = "m_chkNegative";
            this.m_chkNegative.Size = new System.Drawing.Size(56, 24);
            this.m_chkNegative.TabIndex = 318;
            this.m_chkNegative.Text = "阴性";
            this.m_chkNegative.UseVisualStyleBackColor = true;
            this.m_chkNegative.CheckedChanged += new System.EventHandler(this.m_chkNegative_CheckedChanged);
            // 
            // m_txtTechnicianName
            // 
            this.m_txtTechnicianName.BackColor = System.Drawing.Color.White;
            this.m_txtTechnicianName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTechnicianName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtTechnicianName.Location = new System.Drawing.Point(446, 74);
            this.m_txtTechnicianName.Name = "m_txtTechnicianName";
            this.m_txtTechnicianName.Size = new System.Drawing.Size(90, 26);
            this.m_txtTechnicianName.TabIndex = 317;
            // 
            // m_dtpRptDate
            // 
            this.m_dtpRptDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.m_dtpRptDate.CalendarTitleBackColor = System.Drawing.Color.White;
            this.m_dtpRptDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpRptDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpRptDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpRptDate.Location = new System.Drawing.Point(325, 106);
            this.m_dtpRptDate.Name = "m_dtpRptDate";
            this.m_dtpRptDate.Size = new System.Drawing.Size(156, 26);
            this.m_dtpRptDate.TabIndex = 16;
            this.m_dtpRptDate.Visible = false;
            this.m_dtpRptDate.ValueChanged += new System.EventHandler(this.m_dtpRptDate_ValueChanged);
            this.m_dtpRptDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(481, 109);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.TabIndex = 79;
            this.label9.Text = "审核日期：";
            // 
            // m_txtAduitDoctor
            // 
            this.m_txtAduitDoctor.blEmptyDefaultString = true;
            this.m_txtAduitDoctor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtAduitDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtAduitDoctor.BorderWidth = 1;
            this.m_txtAduitDoctor.CausesValidation = false;
            this.m_txtAduitDoctor.DisplayMember = "";
            this.m_txtAduitDoctor.EmptyTextTip = null;
            this.m_txtAduitDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAduitDoctor.IsEnterShow = true;
            this.m_txtAduitDoctor.IsNullReturn = false;
            this.m_txtAduitDoctor.Location = new System.Drawing.Point(624, 74);
            this.m_txtAduitDoctor.m_objTag = sicilListItem1;
            this.m_txtAduitDoctor.MaxLength = 16;
            this.m_txtAduitDoctor.Name = "m_txtAduitDoctor";
            this.m_txtAduitDoctor.SelectedValue = "";
            this.m_txtAduitDoctor.Size = new System.Drawing.Size(90, 26);
            this.m_txtAduitDoctor.TabIndex = 11;
            this.m_txtAduitDoctor.Tag = sicilListItem1;
            this.m_txtAduitDoctor.Visible = false;
            this.m_txtAduitDoctor.TextChanged += new System.EventHandler(this.m_txtAduitDoctor_TextChanged);
            // 
            // m_txtReportDoctor
            // 
            
            this.m_txtReportDoctor.blEmptyDefaultString = true;
            this.m_txtReportDoctor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtReportDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReportDoctor.BorderWidth = 1;
            this.m_txtReportDoctor.CausesValidation = false;
            this.m_txtReportDoctor.DisplayMember = "";
            this.m_txtReportDoctor.EmptyTextTip = null;
            this.m_txtReportDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtReportDoctor.IsEnterShow = true;
            this.m_txtReportDoctor.IsNullReturn = false;
            this.m_txtReportDoctor.Location = new System.Drawing.Point(802, 74);
            this.m_txtReportDoctor.m_objTag = sicilListItem2;
            this.m_txtReportDoctor.MaxLength = 16;
            this.m_txtReportDoctor.Name = "m_txtReportDoctor";
            this.m_txtReportDoctor.SelectedValue = "";
            this.m_txtReportDoctor.Size = new System.Drawing.Size(90, 26);
            this.m_txtReportDoctor.TabIndex = 12;
            this.m_txtReportDoctor.Tag = sicilListItem2;
            this.m_txtReportDoctor.Visible = false;
            this.m_txtReportDoctor.TextChanged += new System.EventHandler(this.m_txtReportDoctor_TextChanged);
            // 
            // m_cboExample
            // 
            this.m_cboExample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboExample.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboExample.Items.AddRange(new object[] {
            "否",
            "是"});
            this.m_cboExample.Location = new System.Drawing.Point(802, 41);
            this.m_cboExample.Name = "m_cboExample";
            this.m_cboExample.Size = new System.Drawing.Size(90, 28);
            this.m_cboExample.TabIndex = 14;
            // 
            // m_txtImageSeq
            // 
            this.m_txtImageSeq.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtImageSeq.Location = new System.Drawing.Point(802, 106);
            this.m_txtImageSeq.MaxLength = 18;
            this.m_txtImageSeq.Name = "m_txtImageSeq";
            this.m_txtImageSeq.Size = new System.Drawing.Size(90, 26);
            this.m_txtImageSeq.TabIndex = 13;
            this.m_txtImageSeq.Visible = false;
            this.m_txtImageSeq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(418, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 20);
            this.label3.TabIndex = 69;
            this.label3.Text = "mm";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(249, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 20);
            this.label2.TabIndex = 68;
            this.label2.Text = "mm";
            // 
            // m_txtLayerDistance
            // 
            this.m_txtLayerDistance.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLayerDistance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtLayerDistance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtLayerDistance.Location = new System.Drawing.Point(349, 195);
            this.m_txtLayerDistance.MaxLength = 10;
            this.m_txtLayerDistance.Name = "m_txtLayerDistance";
            this.m_txtLayerDistance.Size = new System.Drawing.Size(69, 26);
            this.m_txtLayerDistance.TabIndex = 21;
            this.m_txtLayerDistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            // 
            // m_txtPacsID
            // 
            this.m_txtPacsID.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtPacsID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPacsID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtPacsID.Location = new System.Drawing.Point(263, 9);
            this.m_txtPacsID.Name = "m_txtPacsID";
            this.m_txtPacsID.ReadOnly = true;
            this.m_txtPacsID.Size = new System.Drawing.Size(100, 26);
            this.m_txtPacsID.TabIndex = 1;
            this.m_txtPacsID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            // 
            // m_dtpAduitDate
            // 
            this.m_dtpAduitDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.m_dtpAduitDate.CalendarTitleBackColor = System.Drawing.Color.White;
            this.m_dtpAduitDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpAduitDate.Location = new System.Drawing.Point(571, 106);
            this.m_dtpAduitDate.Name = "m_dtpAduitDate";
            this.m_dtpAduitDate.Size = new System.Drawing.Size(143, 26);
            this.m_dtpAduitDate.TabIndex = 17;
            this.m_dtpAduitDate.Visible = false;
            this.m_dtpAduitDate.ValueChanged += new System.EventHandler(this.m_dtpAduitDate_ValueChanged);
            this.m_dtpAduitDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKeyTab_KeyDown);
            // 
            // m_dtpExamineDate
            // 
            this.m_dtpExamineDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.m_dtpExamineDate.CalendarTitleBackColor = System.Drawing.Color.White;
            this.m_dtpExamineDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpExamineDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpExamineDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        }
    }
}
