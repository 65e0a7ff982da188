/*
 * Sets positions, sizes, captions and event handlers for the checkboxes, radio buttons, panels and
 * fields on the follow-up record tab pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;
using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
     public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
         /// <summary>
         /// Only configures existing controls, so every field it touches must already be
         /// instantiated, or a NullReferenceException follows.
         /// </summary>
         private void InitializeComponentPart11()
         {
             this.checkBox88.UseVisualStyleBackColor = true;
             // 
             // checkBox89
             // 
             this.checkBox89.AutoSize = true;
             this.checkBox89.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox89.Location = new System.Drawing.Point(142, 6);
             this.checkBox89.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox89.Name = "checkBox89";
             this.checkBox89.Size = new System.Drawing.Size(53, 24);
             this.checkBox89.TabIndex = 1;
             this.checkBox89.Text = "头痛";
             this.checkBox89.UseVisualStyleBackColor = true;
             // 
             // checkBox90
             // 
             this.checkBox90.AutoSize = true;
             this.checkBox90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox90.Location = new System.Drawing.Point(6, 6);
             this.checkBox90.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox90.Name = "checkBox90";
             this.checkBox90.Size = new System.Drawing.Size(123, 24);
             this.checkBox90.TabIndex = 0;
             this.checkBox90.Text = "安静或活动起病";
             this.checkBox90.UseVisualStyleBackColor = true;
             // 
             // panel53
             // 
             this.panel53.Controls.Add(this.radioButton23);
             this.panel53.Controls.Add(this.radioButton24);
             this.panel53.Controls.Add(this.radioButton25);
             this.panel53.Location = new System.Drawing.Point(94, 165);
             this.panel53.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel53.Name = "panel53";
             this.panel53.Size = new System.Drawing.Size(243, 38);
             this.panel53.TabIndex = 449;
             this.panel53.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
             // 
             // radioButton23
             // 
             this.radioButton23.AutoSize = true;
             this.radioButton23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton23.Location = new System.Drawing.Point(162, 6);
             this.radioButton23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton23.Name = "radioButton23";
             this.radioButton23.Size = new System.Drawing.Size(54, 24);
             this.radioButton23.TabIndex = 2;
             this.radioButton23.TabStop = true;
             this.radioButton23.Text = "电话";
             this.radioButton23.UseVisualStyleBackColor = true;
             this.radioButton23.CheckedChanged += new System.EventHandler(this.radioButton23_CheckedChanged);
             // 
             // radioButton24
             // 
             this.radioButton24.AutoSize = true;
             this.radioButton24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton24.Location = new System.Drawing.Point(85, 6);
             this.radioButton24.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton24.Name = "radioButton24";
             this.radioButton24.Size = new System.Drawing.Size(54, 24);
             this.radioButton24.TabIndex = 1;
             this.radioButton24.TabStop = true;
             this.radioButton24.Text = "家庭";
             this.radioButton24.UseVisualStyleBackColor = true;
             // 
             // radioButton25
             // 
             this.radioButton25.AutoSize = true;
             this.radioButton25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton25.Location = new System.Drawing.Point(7, 6);
             this.radioButton25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton25.Name = "radioButton25";
             this.radioButton25.Size = new System.Drawing.Size(54, 24);
             this.radioButton25.TabIndex = 0;
             this.radioButton25.TabStop = true;
             this.radioButton25.Text = "门诊";
             this.radioButton25.UseVisualStyleBackColor = true;
             // 
             // label274
             // 
             this.label274.AutoSize = true;
             this.label274.Location = new System.Drawing.Point(19, 63);
             this.label274.Name = "label274";
             this.label274.Size = new System.Drawing.Size(68, 20);
             this.label274.TabIndex = 442;
             this.label274.Text = "患病情况:";
             // 
             // label157
             // 
             this.label157.AutoSize = true;
             this.label157.Location = new System.Drawing.Point(19, 285);
             this.label157.Name = "label157";
             this.label157.Size = new System.Drawing.Size(68, 20);
             this.label157.TabIndex = 442;
             this.label157.Text = "用药情况:";
             // 
             // label275
             // 
             this.label275.AutoSize = true;
             this.label275.Location = new System.Drawing.Point(19, 233);
             this.label275.Name = "label275";
             this.label275.Size = new System.Drawing.Size(68, 20);
             this.label275.TabIndex = 442;
             this.label275.Text = "检查情况:";
             // 
             // label154
             // 
             this.label154.AutoSize = true;
             this.label154.Location = new System.Drawing.Point(19, 174);
             this.label154.Name = "label154";
             this.label154.Size = new System.Drawing.Size(68, 20);
             this.label154.TabIndex = 442;
             this.label154.Text = "随访分类:";
             // 
             // m_dtpNCZRecordDate
             // 
             this.m_dtpNCZRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
             this.m_dtpNCZRecordDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
             this.m_dtpNCZRecordDate.Location = new System.Drawing.Point(94, 13);
             this.m_dtpNCZRecordDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yMd_hm;
             this.m_dtpNCZRecordDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_dtpNCZRecordDate.Mask = "0000年90月90日 90时90分";
             this.m_dtpNCZRecordDate.Name = "m_dtpNCZRecordDate";
             this.m_dtpNCZRecordDate.Size = new System.Drawing.Size(219, 26);
             this.m_dtpNCZRecordDate.TabIndex = 441;
             this.m_dtpNCZRecordDate.ValidatingType = typeof(System.DateTime);
             // 
             // label155
             // 
             this.label155.AutoSize = true;
             this.label155.Location = new System.Drawing.Point(13, 16);
             this.label155.Name = "label155";
             this.label155.Size = new System.Drawing.Size(74, 20);
             this.label155.TabIndex = 440;
             this.label155.Text = "*随访日期:";
             // 
             // m_cboNCZVisitRecord
             // 
             this.m_cboNCZVisitRecord.BackColor = System.Drawing.Color.White;
             this.m_cboNCZVisitRecord.FormattingEnabled = true;
             this.m_cboNCZVisitRecord.Location = new System.Drawing.Point(747, 13);
             this.m_cboNCZVisitRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_cboNCZVisitRecord.Name = "m_cboNCZVisitRecord";
             this.m_cboNCZVisitRecord.Size = new System.Drawing.Size(206, 28);
             this.m_cboNCZVisitRecord.TabIndex = 439;
             this.m_cboNCZVisitRecord.SelectedIndexChanged += new System.EventHandler(this.m_cboNCZVisitRecord_SelectedIndexChanged);
             // 
             // label156
             // 
             this.label156.AutoSize = true;
             this.label156.Location = new System.Drawing.Point(644, 17);
             this.label156.Name = "label156";
             this.label156.Size = new System.Drawing.Size(96, 20);
             this.label156.TabIndex = 438;
             this.label156.Text = "历次随访记录:";
             // 
             // tabPage10
             // 
             this.tabPage10.BackColor = System.Drawing.Color.White;
             this.tabPage10.Controls.Add(this.panel58);
             this.tabPage10.Controls.Add(this.label276);
             this.tabPage10.Controls.Add(this.label171);
             this.tabPage10.Controls.Add(this.panel105);
             this.tabPage10.Controls.Add(this.panel104);
             this.tabPage10.Controls.Add(this.label169);
             this.tabPage10.Controls.Add(this.m_txtListEntryPersonNCZSF);
             this.tabPage10.Controls.Add(this.m_lbEntryPersonNCZ);
             this.tabPage10.Controls.Add(this.m_txtNCZRecord);
             this.tabPage10.Controls.Add(this.label167);
             this.tabPage10.Controls.Add(this.m_dtpNCZNextDate);
             this.tabPage10.Controls.Add(this.label168);
             this.tabPage10.Location = new System.Drawing.Point(4, 29);
             this.tabPage10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.tabPage10.Name = "tabPage10";
             this.tabPage10.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.tabPage10.Size = new System.Drawing.Size(978, 529);
             this.tabPage10.TabIndex = 1;
             this.tabPage10.Text = "第二页";
             // 
             // panel58
             // 
             this.panel58.Controls.Add(this.checkBox7);
             this.panel58.Controls.Add(this.checkBox8);
             this.panel58.Controls.Add(this.checkBox97);
             this.panel58.Controls.Add(this.checkBox98);
             this.panel58.Controls.Add(this.checkBox99);
             this.panel58.Controls.Add(this.checkBox100);
             this.panel58.Controls.Add(this.checkBox101);
             this.panel58.Controls.Add(this.checkBox102);
             this.panel58.Controls.Add(this.checkBox103);
             this.panel58.Controls.Add(this.checkBox104);
             this.panel58.Location = new System.Drawing.Point(91, 100);
             this.panel58.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel58.Name = "panel58";
             this.panel58.Size = new System.Drawing.Size(869, 71);
             this.panel58.TabIndex = 300;
             this.panel58.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
             // 
             // checkBox7
             // 
             this.checkBox7.AutoSize = true;
             this.checkBox7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox7.Location = new System.Drawing.Point(649, 7);
             this.checkBox7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox7.Name = "checkBox7";
             this.checkBox7.Size = new System.Drawing.Size(137, 24);
             this.checkBox7.TabIndex = 10;
             this.checkBox7.Text = "预防再梗塞或出血";
             this.checkBox7.UseVisualStyleBackColor = true;
             // 
             // checkBox8
             // 
             this.checkBox8.AutoSize = true;
             this.checkBox8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox8.Location = new System.Drawing.Point(546, 7);
             this.checkBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox8.Name = "checkBox8";
             this.checkBox8.Size = new System.Drawing.Size(81, 24);
             this.checkBox8.TabIndex = 9;
             this.checkBox8.Text = "肢体锻炼";
             this.checkBox8.UseVisualStyleBackColor = true;
             // 
             // checkBox97
             // 
             this.checkBox97.AutoSize = true;
             this.checkBox97.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox97.Location = new System.Drawing.Point(114, 37);
             this.checkBox97.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox97.Name = "checkBox97";
             this.checkBox97.Size = new System.Drawing.Size(109, 24);
             this.checkBox97.TabIndex = 12;
             this.checkBox97.Text = "以上情况全无";
             this.checkBox97.UseVisualStyleBackColor = true;
             this.checkBox97.CheckedChanged += new System.EventHandler(this.checkBox97_CheckedChanged);
             // 
             // checkBox98
             // 
             this.checkBox98.AutoSize = true;
             this.checkBox98.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox98.Location = new System.Drawing.Point(9, 37);
             this.checkBox98.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox98.Name = "checkBox98";
             this.checkBox98.Size = new System.Drawing.Size(81, 24);
             this.checkBox98.TabIndex = 11;
             this.checkBox98.Text = "其他措施";
             this.checkBox98.UseVisualStyleBackColor = true;
             // 
             // checkBox99
             // 
             this.checkBox99.AutoSize = true;
             this.checkBox99.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox99.Location = new System.Drawing.Point(443, 7);
             this.checkBox99.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox99.Name = "checkBox99";
             this.checkBox99.Size = new System.Drawing.Size(81, 24);
             this.checkBox99.TabIndex = 5;
             this.checkBox99.Text = "乐观情绪";
             this.checkBox99.UseVisualStyleBackColor = true;
             // 
             // checkBox100
             // 
             this.checkBox100.AutoSize = true;
             this.checkBox100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox100.Location = new System.Drawing.Point(341, 7);
             this.checkBox100.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox100.Name = "checkBox100";
             this.checkBox100.Size = new System.Drawing.Size(81, 24);
             this.checkBox100.TabIndex = 4;
             this.checkBox100.Text = "适当运动";
             this.checkBox100.UseVisualStyleBackColor = true;
             // 
             // checkBox101
             // 
             this.checkBox101.AutoSize = true;
             this.checkBox101.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox101.Location = new System.Drawing.Point(270, 7);
             this.checkBox101.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox101.Name = "checkBox101";
             this.checkBox101.Size = new System.Drawing.Size(53, 24);
             this.checkBox101.TabIndex = 3;
             this.checkBox101.Text = "减肥";
             this.checkBox101.UseVisualStyleBackColor = true;
             // 
             // checkBox102
             // 
             this.checkBox102.AutoSize = true;
             this.checkBox102.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox102.Location = new System.Drawing.Point(167, 7);
             this.checkBox102.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox102.Name = "checkBox102";
             this.checkBox102.Size = new System.Drawing.Size(81, 24);
             this.checkBox102.TabIndex = 2;
             this.checkBox102.Text = "低脂饮食";
             this.checkBox102.UseVisualStyleBackColor = true;
             // 
             // checkBox103
             // 
             this.checkBox103.AutoSize = true;
             this.checkBox103.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox103.Location = new System.Drawing.Point(80, 7);
             this.checkBox103.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox103.Name = "checkBox103";
             this.checkBox103.Size = new System.Drawing.Size(67, 24);
             this.checkBox103.TabIndex = 1;
             this.checkBox103.Text = "戒烟酒";
             this.checkBox103.UseVisualStyleBackColor = true;
             // 
             // checkBox104
             // 
             this.checkBox104.AutoSize = true;
             this.checkBox104.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox104.Location = new System.Drawing.Point(9, 7);
             this.checkBox104.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox104.Name = "checkBox104";
             this.checkBox104.Size = new System.Drawing.Size(53, 24);
             this.checkBox104.TabIndex = 0;
             this.checkBox104.Text = "限盐";
             this.checkBox104.UseVisualStyleBackColor = true;
             // 
             // label276
             // 
             this.label276.AutoSize = true;
             this.label276.Location = new System.Drawing.Point(16, 189);
             this.label276.Name = "label276";
             this.label276.Size = new System.Drawing.Size(68, 40);
             this.label276.TabIndex = 1;
             this.label276.Text = "本次随访\r\n医师建议:";
             // 
             // label171
             // 
             this.label171.AutoSize = true;
             this.label171.Location = new System.Drawing.Point(16, 106);
             this.label171.Name = "label171";
             this.label171.Size = new System.Drawing.Size(68, 40);
             this.label171.TabIndex = 1;
             this.label171.Text = "非  药  物\r\n治疗措施:";
             // 
             // panel105
             // 
             this.panel105.Controls.Add(this.panel62);
             this.panel105.Controls.Add(this.panel59);
             this.panel105.Controls.Add(this.label173);
             this.panel105.Controls.Add(this.panel61);
             this.panel105.Controls.Add(this.panel63);
             this.panel105.Controls.Add(this.label177);
             this.panel105.Controls.Add(this.label174);
             this.panel105.Controls.Add(this.label172);
             this.panel105.Controls.Add(this.panel64);
             this.panel105.Controls.Add(this.label175);
             this.panel105.Controls.Add(this.panel60);
             this.panel105.Location = new System.Drawing.Point(91, 185);
             this.panel105.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel105.Name = "panel105";
             this.panel105.Size = new System.Drawing.Size(869, 186);
             this.panel105.TabIndex = 310;
             this.panel105.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
             // 
             // panel62
             // 
             this.panel62.Controls.Add(this.textBox10);
             this.panel62.Controls.Add(this.checkBox113);
             this.panel62.Controls.Add(this.checkBox114);
             this.panel62.Controls.Add(this.checkBox115);
             this.panel62.Controls.Add(this.checkBox116);
             this.panel62.Controls.Add(this.checkBox117);
             this.panel62.Controls.Add(this.checkBox118);
             this.panel62.Enabled = false;
             this.panel62.Location = new System.Drawing.Point(134, 109);
             this.panel62.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel62.Name = "panel62";
             this.panel62.Size = new System.Drawing.Size(730, 36);
             this.panel62.TabIndex = 6;
             // 
             // textBox10
             // 
             this.textBox10.AccessibleDescription = "";
             this.textBox10.BorderColor = System.Drawing.Color.Silver;
             this.textBox10.DropButtonBackColor = System.Drawing.Color.White;
             this.textBox10.DropButtonCursor = System.Windows.Forms.Cursors.Default;
             this.textBox10.DropButtonForeColor = System.Drawing.Color.Black;
             this.textBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
             this.textBox10.Enabled = false;
             this.textBox10.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
             this.textBox10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
             this.textBox10.ListBackColor = System.Drawing.Color.White;
             this.textBox10.ListForeColor = System.Drawing.Color.Black;
             this.textBox10.ListSelectedBackColor = System.Drawing.Color.Blue;
             this.textBox10.ListSelectedForeColor = System.Drawing.Color.White;
             this.textBox10.Location = new System.Drawing.Point(564, 5);
             this.textBox10.m_BlnEnableItemEventMenu = true;
             this.textBox10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.textBox10.MaxLength = 32767;
             this.textBox10.Name = "textBox10";
             this.textBox10.SelectedIndex = -1;
             this.textBox10.SelectedItem = null;
             this.textBox10.SelectionStart = 0;
             this.textBox10.Size = new System.Drawing.Size(152, 26);
             this.textBox10.TabIndex = 110;
             this.textBox10.TextBackColor = System.Drawing.Color.White;
             this.textBox10.TextForeColor = System.Drawing.Color.Black;
             // 
             // checkBox113
             // 
             this.checkBox113.AutoSize = true;
             this.checkBox113.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox113.Location = new System.Drawing.Point(506, 6);
             this.checkBox113.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox113.Name = "checkBox113";
             this.checkBox113.Size = new System.Drawing.Size(53, 24);
             this.checkBox113.TabIndex = 5;
             this.checkBox113.Text = "其他";
             this.checkBox113.UseVisualStyleBackColor = true;
             this.checkBox113.CheckedChanged += new System.EventHandler(this.checkBox113_CheckedChanged);
             // 
             // checkBox114
             // 
             this.checkBox114.AutoSize = true;
             this.checkBox114.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox114.Location = new System.Drawing.Point(413, 6);
             this.checkBox114.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox114.Name = "checkBox114";
             this.checkBox114.Size = new System.Drawing.Size(81, 24);
             this.checkBox114.TabIndex = 4;
             this.checkBox114.Text = "专科随访";
             this.checkBox114.UseVisualStyleBackColor = true;
             // 
             // checkBox115
             // 
             this.checkBox115.AutoSize = true;
             this.checkBox115.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox115.Location = new System.Drawing.Point(319, 6);
             this.checkBox115.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox115.Name = "checkBox115";
             this.checkBox115.Size = new System.Drawing.Size(81, 24);
             this.checkBox115.TabIndex = 3;
             this.checkBox115.Text = "化验检查";
             this.checkBox115.UseVisualStyleBackColor = true;
             // 
             // checkBox116
             // 
             this.checkBox116.AutoSize = true;
             this.checkBox116.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox116.Location = new System.Drawing.Point(193, 6);
             this.checkBox116.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox116.Name = "checkBox116";
             this.checkBox116.Size = new System.Drawing.Size(109, 24);
             this.checkBox116.TabIndex = 2;
             this.checkBox116.Text = "调整治疗方案";
             this.checkBox116.UseVisualStyleBackColor = true;
             // 
             // checkBox117
             // 
             this.checkBox117.AutoSize = true;
             this.checkBox117.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox117.Location = new System.Drawing.Point(99, 6);
             this.checkBox117.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox117.Name = "checkBox117";
             this.checkBox117.Size = new System.Drawing.Size(81, 24);
             this.checkBox117.TabIndex = 1;
             this.checkBox117.Text = "疑难重症";
             this.checkBox117.UseVisualStyleBackColor = true;
             // 
             // checkBox118
             // 
             this.checkBox118.AutoSize = true;
             this.checkBox118.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox118.Location = new System.Drawing.Point(6, 6);
             this.checkBox118.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox118.Name = "checkBox118";
             this.checkBox118.Size = new System.Drawing.Size(81, 24);
             this.checkBox118.TabIndex = 0;
             this.checkBox118.Text = "明确诊断";
             this.checkBox118.UseVisualStyleBackColor = true;
             // 
             // panel59
             // 
             this.panel59.Controls.Add(this.radioButton29);
             this.panel59.Controls.Add(this.radioButton30);
             this.panel59.Controls.Add(this.radioButton31);
             this.panel59.Location = new System.Drawing.Point(115, 145);
             this.panel59.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel59.Name = "panel59";
             this.panel59.Size = new System.Drawing.Size(288, 36);
             this.panel59.TabIndex = 7;
             // 
             // radioButton29
             // 
             this.radioButton29.AutoSize = true;
             this.radioButton29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton29.Location = new System.Drawing.Point(194, 6);
             this.radioButton29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton29.Name = "radioButton29";
             this.radioButton29.Size = new System.Drawing.Size(68, 24);
             this.radioButton29.TabIndex = 2;
             this.radioButton29.TabStop = true;
             this.radioButton29.Text = "不接受";
             this.radioButton29.UseVisualStyleBackColor = true;
             // 
             // radioButton30
             // 
             this.radioButton30.AutoSize = true;
             this.radioButton30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton30.Location = new System.Drawing.Point(99, 6);
             this.radioButton30.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton30.Name = "radioButton30";
             this.radioButton30.Size = new System.Drawing.Size(82, 24);
             this.radioButton30.TabIndex = 1;
             this.radioButton30.TabStop = true;
             this.radioButton30.Text = "勉强接受";
             this.radioButton30.UseVisualStyleBackColor = true;
             // 
             // radioButton31
             // 
             this.radioButton31.AutoSize = true;
             this.radioButton31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton31.Location = new System.Drawing.Point(5, 6);
             this.radioButton31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton31.Name = "radioButton31";
             this.radioButton31.Size = new System.Drawing.Size(82, 24);
             this.radioButton31.TabIndex = 0;
             this.radioButton31.TabStop = true;
             this.radioButton31.Text = "完全接受";
             this.radioButton31.UseVisualStyleBackColor = true;
             // 
             // label173
             // 
             this.label173.AutoSize = true;
             this.label173.Location = new System.Drawing.Point(59, 117);
             this.label173.Name = "label173";
             this.label173.Size = new System.Drawing.Size(68, 20);
             this.label173.TabIndex = 4;
             this.label173.Text = "转诊目的:";
             // 
             // panel61
             // 
             this.panel61.Controls.Add(this.checkBox110);
             this.panel61.Controls.Add(this.checkBox111);
             this.panel61.Controls.Add(this.checkBox112);
             this.panel61.Location = new System.Drawing.Point(10, 2);
             this.panel61.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel61.Name = "panel61";
             this.panel61.Size = new System.Drawing.Size(369, 37);
             this.panel61.TabIndex = 1;
             // 
             // checkBox110
             // 
             this.checkBox110.AutoSize = true;
             this.checkBox110.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox110.Location = new System.Drawing.Point(256, 6);
             this.checkBox110.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox110.Name = "checkBox110";
             this.checkBox110.Size = new System.Drawing.Size(89, 24);
             this.checkBox110.TabIndex = 2;
             this.checkBox110.Text = "3血压控制";
             this.checkBox110.UseVisualStyleBackColor = true;
             // 
             // checkBox111
             // 
             this.checkBox111.AutoSize = true;
             this.checkBox111.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox111.Location = new System.Drawing.Point(106, 6);
             this.checkBox111.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox111.Name = "checkBox111";
             this.checkBox111.Size = new System.Drawing.Size(131, 24);
             this.checkBox111.TabIndex = 1;
             this.checkBox111.Text = "2膳食和体力活动";
             this.checkBox111.UseVisualStyleBackColor = true;
             // 
             // checkBox112
             // 
             this.checkBox112.AutoSize = true;
             this.checkBox112.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox112.Location = new System.Drawing.Point(5, 6);
             this.checkBox112.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox112.Name = "checkBox112";
             this.checkBox112.Size = new System.Drawing.Size(89, 24);
             this.checkBox112.TabIndex = 0;
             this.checkBox112.Text = "1药物治疗";
             this.checkBox112.UseVisualStyleBackColor = true;
             // 
             // panel63
             // 
             this.panel63.Controls.Add(this.checkBox119);
             this.panel63.Controls.Add(this.checkBox120);
             this.panel63.Enabled = false;
             this.panel63.Location = new System.Drawing.Point(385, 73);
             this.panel63.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel63.Name = "panel63";
             this.panel63.Size = new System.Drawing.Size(251, 36);
             this.panel63.TabIndex = 5;
             // 
             // checkBox119
             // 
             this.checkBox119.AutoSize = true;
             this.checkBox119.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox119.Location = new System.Drawing.Point(141, 6);
             this.checkBox119.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox119.Name = "checkBox119";
             this.checkBox119.Size = new System.Drawing.Size(81, 24);
             this.checkBox119.TabIndex = 1;
             this.checkBox119.Text = "患者要求";
             this.checkBox119.UseVisualStyleBackColor = true;
             // 
             // checkBox120
             // 
             this.checkBox120.AutoSize = true;
             this.checkBox120.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox120.Location = new System.Drawing.Point(6, 6);
             this.checkBox120.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox120.Name = "checkBox120";
             this.checkBox120.Size = new System.Drawing.Size(109, 24);
             this.checkBox120.TabIndex = 0;
             this.checkBox120.Text = "符合转诊条件";
             this.checkBox120.UseVisualStyleBackColor = true;
             // 
             // label177
             // 
             this.label177.AutoSize = true;
             this.label177.Location = new System.Drawing.Point(11, 45);
             this.label177.Name = "label177";
             this.label177.Size = new System.Drawing.Size(104, 20);
             this.label177.TabIndex = 2;
             this.label177.Text = "4建议检查项目:";
             // 
             // label174
             // 
             this.label174.AutoSize = true;
             this.label174.Location = new System.Drawing.Point(309, 80);
             this.label174.Name = "label174";
             this.label174.Size = new System.Drawing.Size(68, 20);
             this.label174.TabIndex = 2;
             this.label174.Text = "转诊原因:";
             // 
             // label172
             // 
             this.label172.AutoSize = true;
             this.label172.Location = new System.Drawing.Point(12, 154);
             this.label172.Name = "label172";
             this.label172.Size = new System.Drawing.Size(96, 20);
             this.label172.TabIndex = 6;
             this.label172.Text = "接受管理程度:";
             // 
             // panel64
             // 
             this.panel64.Controls.Add(this.radioButton32);
             this.panel64.Controls.Add(this.radioButton33);
             this.panel64.Location = new System.Drawing.Point(154, 73);
             this.panel64.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel64.Name = "panel64";
             this.panel64.Size = new System.Drawing.Size(127, 36);
             this.panel64.TabIndex = 4;
             // 
             // radioButton32
             // 
             this.radioButton32.AutoSize = true;
             this.radioButton32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton32.Location = new System.Drawing.Point(58, 6);
             this.radioButton32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton32.Name = "radioButton32";
             this.radioButton32.Size = new System.Drawing.Size(40, 24);
             this.radioButton32.TabIndex = 1;
             this.radioButton32.TabStop = true;
             this.radioButton32.Text = "否";
             this.radioButton32.UseVisualStyleBackColor = true;
             // 
             // radioButton33
             // 
             this.radioButton33.AutoSize = true;
             this.radioButton33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton33.Location = new System.Drawing.Point(5, 6);
             this.radioButton33.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton33.Name = "radioButton33";
             this.radioButton33.Size = new System.Drawing.Size(40, 24);
             this.radioButton33.TabIndex = 0;
             this.radioButton33.TabStop = true;
             this.radioButton33.Text = "是";
             this.radioButton33.UseVisualStyleBackColor = true;
             this.radioButton33.CheckedChanged += new System.EventHandler(this.radioButton33_CheckedChanged);
             // 
             // label175
             // 
             this.label175.AutoSize = true;
             this.label175.Location = new System.Drawing.Point(11, 80);
             this.label175.Name = "label175";
             this.label175.Size = new System.Drawing.Size(135, 20);
             this.label175.TabIndex = 0;
             this.label175.Text = "5转诊:是否需要转诊:";
             // 
             // panel60
             // 
             this.panel60.Controls.Add(this.checkBox9);
             this.panel60.Controls.Add(this.checkBox10);
             this.panel60.Controls.Add(this.checkBox105);
             this.panel60.Controls.Add(this.checkBox106);
             this.panel60.Controls.Add(this.checkBox107);
             this.panel60.Controls.Add(this.checkBox108);
             this.panel60.Controls.Add(this.checkBox109);
             this.panel60.Location = new System.Drawing.Point(123, 39);
             this.panel60.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel60.Name = "panel60";
             this.panel60.Size = new System.Drawing.Size(725, 34);
             this.panel60.TabIndex = 3;
             // 
             // checkBox9
             // 
             this.checkBox9.AutoSize = true;
             this.checkBox9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox9.Location = new System.Drawing.Point(443, 5);
             this.checkBox9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox9.Name = "checkBox9";
             this.checkBox9.Size = new System.Drawing.Size(81, 24);
             this.checkBox9.TabIndex = 6;
             this.checkBox9.Text = "肢体活动";
             this.checkBox9.UseVisualStyleBackColor = true;
             // 
             // checkBox10
             // 
             this.checkBox10.AutoSize = true;
             this.checkBox10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox10.Location = new System.Drawing.Point(323, 5);
             this.checkBox10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox10.Name = "checkBox10";
             this.checkBox10.Size = new System.Drawing.Size(95, 24);
             this.checkBox10.TabIndex = 5;
             this.checkBox10.Text = "动态心电图";
             this.checkBox10.UseVisualStyleBackColor = true;
             // 
             // checkBox105
             // 
             this.checkBox105.AutoSize = true;
             this.checkBox105.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox105.Location = new System.Drawing.Point(547, 5);
             this.checkBox105.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox105.Name = "checkBox105";
             this.checkBox105.Size = new System.Drawing.Size(53, 24);
             this.checkBox105.TabIndex = 7;
             this.checkBox105.Text = "其他";
             this.checkBox105.UseVisualStyleBackColor = true;
             // 
             // checkBox106
             // 
             this.checkBox106.AutoSize = true;
             this.checkBox106.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox106.Location = new System.Drawing.Point(219, 5);
             this.checkBox106.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox106.Name = "checkBox106";
             this.checkBox106.Size = new System.Drawing.Size(81, 24);
             this.checkBox106.TabIndex = 3;
             this.checkBox106.Text = "心脏彩超";
             this.checkBox106.UseVisualStyleBackColor = true;
             // 
             // checkBox107
             // 
             this.checkBox107.AutoSize = true;
             this.checkBox107.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox107.Location = new System.Drawing.Point(147, 5);
             this.checkBox107.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox107.Name = "checkBox107";
             this.checkBox107.Size = new System.Drawing.Size(53, 24);
             this.checkBox107.TabIndex = 2;
             this.checkBox107.Text = "血糖";
             this.checkBox107.UseVisualStyleBackColor = true;
             // 
             // checkBox108
             // 
             this.checkBox108.AutoSize = true;
             this.checkBox108.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox108.Location = new System.Drawing.Point(75, 5);
             this.checkBox108.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox108.Name = "checkBox108";
             this.checkBox108.Size = new System.Drawing.Size(53, 24);
             this.checkBox108.TabIndex = 1;
             this.checkBox108.Text = "血脂";
             this.checkBox108.UseVisualStyleBackColor = true;
             // 
             // checkBox109
             // 
             this.checkBox109.AutoSize = true;
             this.checkBox109.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox109.Location = new System.Drawing.Point(3, 5);
             this.checkBox109.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox109.Name = "checkBox109";
             this.checkBox109.Size = new System.Drawing.Size(56, 24);
             this.checkBox109.TabIndex = 0;
             this.checkBox109.Text = "脑CT";
             this.checkBox109.UseVisualStyleBackColor = true;
             // 
             // panel104
             // 
             this.panel104.Controls.Add(this.panel56);
             this.panel104.Controls.Add(this.panel57);
             this.panel104.Controls.Add(this.label170);
             this.panel104.Location = new System.Drawing.Point(91, 10);
             this.panel104.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel104.Name = "panel104";
             this.panel104.Size = new System.Drawing.Size(869, 76);
             this.panel104.TabIndex = 200;
             this.panel104.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
             // 
             // panel56
             // 
             this.panel56.Controls.Add(this.textBox9);
             this.panel56.Controls.Add(this.checkBox91);
             this.panel56.Controls.Add(this.checkBox92);
             this.panel56.Controls.Add(this.checkBox93);
             this.panel56.Controls.Add(this.checkBox94);
             this.panel56.Controls.Add(this.checkBox95);
             this.panel56.Controls.Add(this.checkBox96);
             this.panel56.Enabled = false;
             this.panel56.Location = new System.Drawing.Point(125, 35);
             this.panel56.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel56.Name = "panel56";
             this.panel56.Size = new System.Drawing.Size(731, 37);
             this.panel56.TabIndex = 2;
             // 
             // textBox9
             // 
             this.textBox9.AccessibleDescription = "";
             this.textBox9.BorderColor = System.Drawing.Color.Silver;
             this.textBox9.DropButtonBackColor = System.Drawing.Color.White;
             this.textBox9.DropButtonCursor = System.Windows.Forms.Cursors.Default;
             this.textBox9.DropButtonForeColor = System.Drawing.Color.Black;
             this.textBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
             this.textBox9.Enabled = false;
             this.textBox9.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
             this.textBox9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
             this.textBox9.ListBackColor = System.Drawing.Color.White;
             this.textBox9.ListForeColor = System.Drawing.Color.Black;
             this.textBox9.ListSelectedBackColor = System.Drawing.Color.Blue;
             this.textBox9.ListSelectedForeColor = System.Drawing.Color.White;
             this.textBox9.Location = new System.Drawing.Point(560, 6);
             this.textBox9.m_BlnEnableItemEventMenu = true;
             this.textBox9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.textBox9.MaxLength = 32767;
             this.textBox9.Name = "textBox9";
             this.textBox9.SelectedIndex = -1;
             this.textBox9.SelectedItem = null;
             this.textBox9.SelectionStart = 0;
             this.textBox9.Size = new System.Drawing.Size(154, 26);
             this.textBox9.TabIndex = 110;
             this.textBox9.TextBackColor = System.Drawing.Color.White;
             this.textBox9.TextForeColor = System.Drawing.Color.Black;
             // 
             // checkBox91
             // 
             this.checkBox91.AutoSize = true;
             this.checkBox91.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox91.Location = new System.Drawing.Point(504, 6);
             this.checkBox91.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox91.Name = "checkBox91";
             this.checkBox91.Size = new System.Drawing.Size(53, 24);
             this.checkBox91.TabIndex = 5;
             this.checkBox91.Text = "其他";
             this.checkBox91.UseVisualStyleBackColor = true;
             this.checkBox91.CheckedChanged += new System.EventHandler(this.checkBox91_CheckedChanged);
             // 
             // checkBox92
             // 
             this.checkBox92.AutoSize = true;
             this.checkBox92.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox92.Location = new System.Drawing.Point(363, 6);
             this.checkBox92.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox92.Name = "checkBox92";
             this.checkBox92.Size = new System.Drawing.Size(123, 24);
             this.checkBox92.TabIndex = 4;
             this.checkBox92.Text = "不需要药物治疗";
             this.checkBox92.UseVisualStyleBackColor = true;
             // 
             // checkBox93
             // 
             this.checkBox93.AutoSize = true;
             this.checkBox93.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox93.Location = new System.Drawing.Point(253, 6);
             this.checkBox93.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox93.Name = "checkBox93";
             this.checkBox93.Size = new System.Drawing.Size(95, 24);
             this.checkBox93.TabIndex = 3;
             this.checkBox93.Text = "配药不方便";
             this.checkBox93.UseVisualStyleBackColor = true;
             // 
             // checkBox94
             // 
             this.checkBox94.AutoSize = true;
             this.checkBox94.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox94.Location = new System.Drawing.Point(159, 6);
             this.checkBox94.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox94.Name = "checkBox94";
             this.checkBox94.Size = new System.Drawing.Size(81, 24);
             this.checkBox94.TabIndex = 2;
             this.checkBox94.Text = "不良反应";
             this.checkBox94.UseVisualStyleBackColor = true;
             // 
             // checkBox95
             // 
             this.checkBox95.AutoSize = true;
             this.checkBox95.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox95.Location = new System.Drawing.Point(97, 6);
             this.checkBox95.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox95.Name = "checkBox95";
             this.checkBox95.Size = new System.Drawing.Size(53, 24);
             this.checkBox95.TabIndex = 1;
             this.checkBox95.Text = "忘记";
             this.checkBox95.UseVisualStyleBackColor = true;
             // 
             // checkBox96
             // 
             this.checkBox96.AutoSize = true;
             this.checkBox96.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.checkBox96.Location = new System.Drawing.Point(3, 6);
             this.checkBox96.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.checkBox96.Name = "checkBox96";
             this.checkBox96.Size = new System.Drawing.Size(81, 24);
             this.checkBox96.TabIndex = 0;
             this.checkBox96.Text = "经济原因";
             this.checkBox96.UseVisualStyleBackColor = true;
             // 
             // panel57
             // 
             this.panel57.Controls.Add(this.radioButton26);
             this.panel57.Controls.Add(this.radioButton27);
             this.panel57.Controls.Add(this.radioButton28);
             this.panel57.Location = new System.Drawing.Point(8, 1);
             this.panel57.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel57.Name = "panel57";
             this.panel57.Size = new System.Drawing.Size(294, 34);
             this.panel57.TabIndex = 0;
             // 
             // radioButton26
             // 
             this.radioButton26.AutoSize = true;
             this.radioButton26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton26.Location = new System.Drawing.Point(210, 5);
             this.radioButton26.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton26.Name = "radioButton26";
             this.radioButton26.Size = new System.Drawing.Size(68, 24);
             this.radioButton26.TabIndex = 5;
             this.radioButton26.TabStop = true;
             this.radioButton26.Text = "不服药";
             this.radioButton26.UseVisualStyleBackColor = true;
             // 
             // radioButton27
             // 
             this.radioButton27.AutoSize = true;
             this.radioButton27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton27.Location = new System.Drawing.Point(99, 5);
             this.radioButton27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton27.Name = "radioButton27";
             this.radioButton27.Size = new System.Drawing.Size(96, 24);
             this.radioButton27.TabIndex = 4;
             this.radioButton27.TabStop = true;
             this.radioButton27.Text = "不规则服药";
             this.radioButton27.UseVisualStyleBackColor = true;
             this.radioButton27.CheckedChanged += new System.EventHandler(this.radioButton27_CheckedChanged);
             // 
             // radioButton28
             // 
             this.radioButton28.AutoSize = true;
             this.radioButton28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.radioButton28.Location = new System.Drawing.Point(5, 5);
             this.radioButton28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.radioButton28.Name = "radioButton28";
             this.radioButton28.Size = new System.Drawing.Size(82, 24);
             this.radioButton28.TabIndex = 3;
             this.radioButton28.TabStop = true;
             this.radioButton28.Text = "规则服药";
             this.radioButton28.UseVisualStyleBackColor = true;
             // 
             // label170
             // 
             this.label170.AutoSize = true;
             this.label170.Location = new System.Drawing.Point(10, 43);
             this.label170.Name = "label170";
             this.label170.Size = new System.Drawing.Size(110, 20);
             this.label170.TabIndex = 1;
             this.label170.Text = "不规则服药原因:";
             // 
             // label169
             // 
             this.label169.AutoSize = true;
             this.label169.Location = new System.Drawing.Point(16, 16);
             this.label169.Name = "label169";
             this.label169.Size = new System.Drawing.Size(68, 20);
             this.label169.TabIndex = 3;
             this.label169.Text = "服药情况:";
             // 
             // m_txtListEntryPersonNCZSF
             // 
             this.m_txtListEntryPersonNCZSF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
             this.m_txtListEntryPersonNCZSF.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contain;
             this.m_txtListEntryPersonNCZSF.Font = new System.Drawing.Font("宋体", 10.5F);
             this.m_txtListEntryPersonNCZSF.Location = new System.Drawing.Point(778, 387);
             this.m_txtListEntryPersonNCZSF.m_blnFocuseShow = true;
             this.m_txtListEntryPersonNCZSF.m_blnIsReGetData = false;
             this.m_txtListEntryPersonNCZSF.m_blnPagination = true;
             this.m_txtListEntryPersonNCZSF.m_BlnSendTabSelectOK = true;
             this.m_txtListEntryPersonNCZSF.m_dtbDataSourse = null;
             this.m_txtListEntryPersonNCZSF.m_intDelayTime = 100;
             this.m_txtListEntryPersonNCZSF.m_intPageRows = 10;
             this.m_txtListEntryPersonNCZSF.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Buttom;
             this.m_txtListEntryPersonNCZSF.m_listViewSize = new System.Drawing.Point(220, 110);
             this.m_txtListEntryPersonNCZSF.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
             this.m_txtListEntryPersonNCZSF.m_strSaveField = "empid_chr";
             this.m_txtListEntryPersonNCZSF.m_strShowField = "lastname_vchr";
             this.m_txtListEntryPersonNCZSF.m_strSQL = null;
             this.m_txtListEntryPersonNCZSF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_txtListEntryPersonNCZSF.Name = "m_txtListEntryPersonNCZSF";
             this.m_txtListEntryPersonNCZSF.RightToLeft = System.Windows.Forms.RightToLeft.No;
             this.m_txtListEntryPersonNCZSF.Size = new System.Drawing.Size(151, 23);
             this.m_txtListEntryPersonNCZSF.TabIndex = 340;
             this.m_txtListEntryPersonNCZSF.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
             // 
             // m_lbEntryPersonNCZ
             // 
             this.m_lbEntryPersonNCZ.AutoSize = true;
             this.m_lbEntryPersonNCZ.Location = new System.Drawing.Point(711, 389);
             this.m_lbEntryPersonNCZ.Name = "m_lbEntryPersonNCZ";
             this.m_lbEntryPersonNCZ.Size = new System.Drawing.Size(60, 20);
             this.m_lbEntryPersonNCZ.TabIndex = 198;
             this.m_lbEntryPersonNCZ.Text = "*录入人:";
             // 
             // m_txtNCZRecord
             // 
             this.m_txtNCZRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
             this.m_txtNCZRecord.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contain;
             this.m_txtNCZRecord.Font = new System.Drawing.Font("宋体", 10.5F);
             this.m_txtNCZRecord.Location = new System.Drawing.Point(491, 387);
             this.m_txtNCZRecord.m_blnFocuseShow = true;
             this.m_txtNCZRecord.m_blnIsReGetData = false;
             this.m_txtNCZRecord.m_blnPagination = true;
             this.m_txtNCZRecord.m_BlnSendTabSelectOK = true;
             this.m_txtNCZRecord.m_dtbDataSourse = null;
             this.m_txtNCZRecord.m_intDelayTime = 100;
             this.m_txtNCZRecord.m_intPageRows = 10;
             this.m_txtNCZRecord.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Buttom;
             this.m_txtNCZRecord.m_listViewSize = new System.Drawing.Point(220, 110);
             this.m_txtNCZRecord.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
             this.m_txtNCZRecord.m_strSaveField = "empid_chr";
             this.m_txtNCZRecord.m_strShowField = "lastname_vchr";
             this.m_txtNCZRecord.m_strSQL = null;
             this.m_txtNCZRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_txtNCZRecord.Name = "m_txtNCZRecord";
             this.m_txtNCZRecord.RightToLeft = System.Windows.Forms.RightToLeft.No;
             this.m_txtNCZRecord.Size = new System.Drawing.Size(151, 23);
             this.m_txtNCZRecord.TabIndex = 330;
             this.m_txtNCZRecord.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
             // 
             // label167
             // 
             this.label167.AutoSize = true;
             this.label167.Location = new System.Drawing.Point(382, 388);
             this.label167.Name = "label167";
             this.label167.Size = new System.Drawing.Size(102, 20);
             this.label167.TabIndex = 196;
             this.label167.Text = "*随访医生签名:";
             // 
             // m_dtpNCZNextDate
             // 
             this.m_dtpNCZNextDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
             this.m_dtpNCZNextDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
             this.m_dtpNCZNextDate.Location = new System.Drawing.Point(155, 386);
             this.m_dtpNCZNextDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yMd;
             this.m_dtpNCZNextDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_dtpNCZNextDate.Mask = "0000年90月90日";
             this.m_dtpNCZNextDate.Name = "m_dtpNCZNextDate";
             this.m_dtpNCZNextDate.Size = new System.Drawing.Size(148, 26);
             this.m_dtpNCZNextDate.TabIndex = 320;
             this.m_dtpNCZNextDate.ValidatingType = typeof(System.DateTime);
             // 
             // label168
             // 
             this.label168.AutoSize = true;
             this.label168.Location = new System.Drawing.Point(46, 388);
             this.label168.Name = "label168";
             this.label168.Size = new System.Drawing.Size(102, 20);
             this.label168.TabIndex = 194;
             this.label168.Text = "*下次随访日期:";
             // 
             // m_tbpGXYVisitRecord_GB
             // 
             this.m_tbpGXYVisitRecord_GB.AutoScroll = true;
             this.m_tbpGXYVisitRecord_GB.BackColor = System.Drawing.Color.White;
             this.m_tbpGXYVisitRecord_GB.Controls.Add(this.panel85);
             this.m_tbpGXYVisitRecord_GB.Controls.Add(this.tabControl6);
             this.m_tbpGXYVisitRecord_GB.Location = new System.Drawing.Point(4, 38);
             this.m_tbpGXYVisitRecord_GB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_tbpGXYVisitRecord_GB.Name = "m_tbpGXYVisitRecord_GB";
             this.m_tbpGXYVisitRecord_GB.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_tbpGXYVisitRecord_GB.Size = new System.Drawing.Size(992, 243);
             this.m_tbpGXYVisitRecord_GB.TabIndex = 9;
             this.m_tbpGXYVisitRecord_GB.Text = "高血压患者随访记录(国标)";
             // 
             // panel85
             // 
             this.panel85.BackColor = System.Drawing.Color.Transparent;
             this.panel85.Controls.Add(this.label185);
             this.panel85.Controls.Add(this.m_cboGXYVisitHistory);
             this.panel85.Location = new System.Drawing.Point(582, 7);
             this.panel85.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel85.Name = "panel85";
             this.panel85.Size = new System.Drawing.Size(391, 36);
             this.panel85.TabIndex = 453;
             // 
             // label185
             // 
             this.label185.AutoSize = true;
             this.label185.Location = new System.Drawing.Point(67, 8);
             this.label185.Name = "label185";
             this.label185.Size = new System.Drawing.Size(96, 20);
             this.label185.TabIndex = 438;
             this.label185.Text = "历次随访记录:";
             // 
             // m_cboGXYVisitHistory
             // 
             this.m_cboGXYVisitHistory.BackColor = System.Drawing.Color.White;
             this.m_cboGXYVisitHistory.FormattingEnabled = true;
             this.m_cboGXYVisitHistory.Location = new System.Drawing.Point(171, 4);
             this.m_cboGXYVisitHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_cboGXYVisitHistory.Name = "m_cboGXYVisitHistory";
             this.m_cboGXYVisitHistory.Size = new System.Drawing.Size(201, 28);
             this.m_cboGXYVisitHistory.TabIndex = 439;
             this.m_cboGXYVisitHistory.SelectedIndexChanged += new System.EventHandler(this.m_cboGXYVisitHistory_SelectedIndexChanged);
             // 
             // tabControl6
             // 
             this.tabControl6.BackBolor = System.Drawing.Color.White;
             this.tabControl6.Controls.Add(this.tabPage7);
             this.tabControl6.Controls.Add(this.tabPage11);
             this.tabControl6.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
             this.tabControl6.ItemSize = new System.Drawing.Size(90, 25);
             this.tabControl6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
             this.tabControl6.Location = new System.Drawing.Point(5, 4);
             this.tabControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.tabControl6.Name = "tabControl6";
             this.tabControl6.SelectedIndex = 0;
             this.tabControl6.SelectItemBackColor = System.Drawing.Color.White;
             this.tabControl6.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
             this.tabControl6.Size = new System.Drawing.Size(985, 557);
             this.tabControl6.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
             this.tabControl6.TabIndex = 1;
             this.tabControl6.TabStop = false;
             this.tabControl6.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
             this.tabControl6.UnSelectItemFontColor = System.Drawing.Color.White;
             this.tabControl6.SelectedIndexChanged += new System.EventHandler(this.tabControl6_SelectedIndexChanged);
             // 
             // tabPage7
             // 
             this.tabPage7.BackColor = System.Drawing.Color.White;
             this.tabPage7.Controls.Add(this.m_cboGXYVisitFZJC);
             this.tabPage7.Controls.Add(this.panel77);
             this.tabPage7.Controls.Add(this.label221);
             this.tabPage7.Controls.Add(this.panel76);
             this.tabPage7.Controls.Add(this.label220);
             this.tabPage7.Controls.Add(this.label219);
             this.tabPage7.Controls.Add(this.label218);
             this.tabPage7.Controls.Add(this.panel73);
             this.tabPage7.Controls.Add(this.label195);
             this.tabPage7.Controls.Add(this.panel13);
             this.tabPage7.Controls.Add(this.panel8);
             this.tabPage7.Controls.Add(this.label196);
             this.tabPage7.Controls.Add(this.label1);
             this.tabPage7.Controls.Add(this.panel14);
             this.tabPage7.Controls.Add(this.m_dtpGXYVisitTime);
             this.tabPage7.Controls.Add(this.label184);
             this.tabPage7.ForeColor = System.Drawing.Color.Black;
             this.tabPage7.Location = new System.Drawing.Point(4, 29);
             this.tabPage7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.tabPage7.Name = "tabPage7";
             this.tabPage7.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.tabPage7.Size = new System.Drawing.Size(977, 524);
             this.tabPage7.TabIndex = 0;
             this.tabPage7.Text = "第一页";
             // 
             // m_cboGXYVisitFZJC
             // 
             this.m_cboGXYVisitFZJC.AccessibleDescription = "";
             this.m_cboGXYVisitFZJC.BorderColor = System.Drawing.Color.Silver;
             this.m_cboGXYVisitFZJC.DropButtonBackColor = System.Drawing.Color.White;
             this.m_cboGXYVisitFZJC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
             this.m_cboGXYVisitFZJC.DropButtonForeColor = System.Drawing.Color.Black;
             this.m_cboGXYVisitFZJC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
             this.m_cboGXYVisitFZJC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
             this.m_cboGXYVisitFZJC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
             this.m_cboGXYVisitFZJC.ListBackColor = System.Drawing.Color.White;
             this.m_cboGXYVisitFZJC.ListForeColor = System.Drawing.Color.Black;
             this.m_cboGXYVisitFZJC.ListSelectedBackColor = System.Drawing.Color.Blue;
             this.m_cboGXYVisitFZJC.ListSelectedForeColor = System.Drawing.Color.White;
             this.m_cboGXYVisitFZJC.Location = new System.Drawing.Point(102, 319);
             this.m_cboGXYVisitFZJC.m_BlnEnableItemEventMenu = true;
             this.m_cboGXYVisitFZJC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.m_cboGXYVisitFZJC.MaxLength = 32767;
             this.m_cboGXYVisitFZJC.Name = "m_cboGXYVisitFZJC";
             this.m_cboGXYVisitFZJC.SelectedIndex = -1;
             this.m_cboGXYVisitFZJC.SelectedItem = null;
             this.m_cboGXYVisitFZJC.SelectionStart = 0;
             this.m_cboGXYVisitFZJC.Size = new System.Drawing.Size(853, 26);
             this.m_cboGXYVisitFZJC.TabIndex = 5;
             this.m_cboGXYVisitFZJC.TextBackColor = System.Drawing.Color.White;
             this.m_cboGXYVisitFZJC.TextForeColor = System.Drawing.Color.Black;
             // 
             // panel77
             // 
             this.panel77.Controls.Add(this.m_cboGXYVisitYWBLFYYcbo);
             this.panel77.Controls.Add(this.m_rdbGXYVisitYWBLFYY);
             this.panel77.Controls.Add(this.m_rdbGXYVisitYWBLFYW);
             this.panel77.Location = new System.Drawing.Point(121, 387);
             this.panel77.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.panel77.Name = "panel77";
             this.panel77.Size = new System.Drawing.Size(825, 40);
             this.panel77.TabIndex = 7;
             this.panel77.TabStop = true;
             // 
             // m_cboGXYVisitYWBLFYYcbo
             // 
             this.m_cboGXYVisitYWBLFYYcbo.AccessibleDescription = "";
             this.m_cboGXYVisitYWBLFYYcbo.BorderColor = System.Drawing.Color.Silver;
         }
    }
}
