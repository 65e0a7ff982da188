/*
 * Sets the position, size, text and tab order of the pregnancy-record form's controls, and stacks
 * six group boxes in a one-column table layout.
 */
#region Using

using jalmeDor.Ehr.Control;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantManageNew : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region Methods

        /// <summary>
        /// Both "其它" combo boxes start disabled; each matching checkbox gets a CheckedChanged
        /// handler here.
        /// </summary>
        private void InitializeComponentPart3()
        {
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(84, 14);
            label28.TabIndex = 26;
            label28.Text = "孕期教育号:";
            //
            // label22
            //
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(22, 311);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(56, 14);
            label22.TabIndex = 22;
            label22.Text = "高危号:";
            //
            // label16
            //
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(8, 220);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(70, 14);
            label16.TabIndex = 14;
            label16.Text = "体格检查:";
            //
            // label15
            //
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(8, 192);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(84, 14);
            label15.TabIndex = 12;
            label15.Text = "妊娠合并症:";
            //
            // label14
            //
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(8, 165);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(84, 14);
            label14.TabIndex = 10;
            label14.Text = "妊娠并发症:";
            //
            // label11
            //
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(9, 74);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(70, 14);
            label11.TabIndex = 11;
            label11.Text = "既往病史:";
            //
            // label31
            //
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(267, 47);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(70, 14);
            label31.TabIndex = 11;
            label31.Text = "初诊孕周:";
            //
            // label30
            //
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(17, 47);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(70, 14);
            label30.TabIndex = 11;
            label30.Text = "初诊日期:";
            //
            // label9
            //
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(460, 20);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(70, 14);
            label9.TabIndex = 11;
            label9.Text = "末次月经:";
            //
            // tabPageCQJCJL
            //
            tabPageCQJCJL.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            tabPageCQJCJL.Controls.Add(this.m_tabLayPanel);
            tabPageCQJCJL.Location = new System.Drawing.Point(4, 23);
            tabPageCQJCJL.Name = "tabPageCQJCJL";
            tabPageCQJCJL.Padding = new System.Windows.Forms.Padding(3);
            tabPageCQJCJL.Size = new System.Drawing.Size(855, 478);
            tabPageCQJCJL.TabIndex = 1;
            tabPageCQJCJL.Text = "产前检查记录表";
            //
            // m_tabLayPanel
            //
            m_tabLayPanel.AutoScroll = true;
            m_tabLayPanel.AutoSize = true;
            m_tabLayPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
            m_tabLayPanel.ColumnCount = 1;
            m_tabLayPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_tabLayPanel.Controls.Add(groupBox2, 0, 0);
            m_tabLayPanel.Controls.Add(groupBox3, 0, 1);
            m_tabLayPanel.Controls.Add(groupBox4, 0, 2);
            m_tabLayPanel.Controls.Add(groupBox5, 0, 3);
            m_tabLayPanel.Controls.Add(groupBox6, 0, 4);
            m_tabLayPanel.Controls.Add(groupBox7, 0, 5);
            m_tabLayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_tabLayPanel.Location = new System.Drawing.Point(3, 3);
            m_tabLayPanel.Name = "m_tabLayPanel";
            m_tabLayPanel.RowCount = 6;
            m_tabLayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tabLayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tabLayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tabLayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tabLayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tabLayPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_tabLayPanel.Size = new System.Drawing.Size(849, 472);
            m_tabLayPanel.TabIndex = 0;
            //
            // groupBox2
            //
            groupBox2.Controls.Add(m_txtLstCQJCJL_ZY);
            groupBox2.Controls.Add(m_txtLstCQJCJL_ZFGZDJ);
            groupBox2.Controls.Add(panel7);
            groupBox2.Controls.Add(panel6);
            groupBox2.Controls.Add(panel5);
            groupBox2.Controls.Add(m_txtCQJCJLB_ZFXM);
            groupBox2.Controls.Add(m_txtCQJCJLB_ZFID);
            groupBox2.Controls.Add(m_txtCQJCJLB_XL);
            groupBox2.Controls.Add(m_txtCQJCJLB_LXDH);
            groupBox2.Controls.Add(m_txtCQJCJLB_ZFJHNL);
            groupBox2.Controls.Add(m_txtCQJCJLB_BRJHNL);
            groupBox2.Controls.Add(m_txtCQJCJLB_BRID);
            groupBox2.Controls.Add(label34);
            groupBox2.Controls.Add(label33);
            groupBox2.Controls.Add(label37);
            groupBox2.Controls.Add(label44);
            groupBox2.Controls.Add(label43);
            groupBox2.Controls.Add(label42);
            groupBox2.Controls.Add(label36);
            groupBox2.Controls.Add(label35);
            groupBox2.Controls.Add(label32);
            groupBox2.Location = new System.Drawing.Point(6, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(820, 105);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            //
            // m_txtLstCQJCJL_ZY
            //
            m_txtLstCQJCJL_ZY.findDataMode = txtListView.findMode.KeyDown;
            m_txtLstCQJCJL_ZY.Location = new System.Drawing.Point(511, 43);
            m_txtLstCQJCJL_ZY.m_blnFocuseShow = true;
            m_txtLstCQJCJL_ZY.m_blnIsReGetData = false;
            m_txtLstCQJCJL_ZY.m_blnPagination = false;
            m_txtLstCQJCJL_ZY.m_BlnSendTabSelectOK = true;
            m_txtLstCQJCJL_ZY.m_dtbDataSourse = null;
            m_txtLstCQJCJL_ZY.m_intDelayTime = 100;
            m_txtLstCQJCJL_ZY.m_intPageRows = 10;
            m_txtLstCQJCJL_ZY.m_ListViewAlign = txtListView.ListViewAlign.Left;
            m_txtLstCQJCJL_ZY.m_listViewSize = new System.Drawing.Point(300, 150);
            m_txtLstCQJCJL_ZY.m_strFieldsArr = new string[] {"dictseqid_chr",
                                                            "dictname_vchr"};
            m_txtLstCQJCJL_ZY.m_strSaveField = "dictseqid_chr";
            m_txtLstCQJCJL_ZY.m_strShowField = "DICTNAME_VCHR";
            m_txtLstCQJCJL_ZY.m_strSQL = null;
            m_txtLstCQJCJL_ZY.MaxLength = 25;
            m_txtLstCQJCJL_ZY.Name = "m_txtLstCQJCJL_ZY";
            m_txtLstCQJCJL_ZY.Size = new System.Drawing.Size(120, 23);
            m_txtLstCQJCJL_ZY.TabIndex = 4;
            m_txtLstCQJCJL_ZY.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtLstCQJCJL_ZY_GetListDataSource);
            //
            // m_txtLstCQJCJL_ZFGZDJ
            //
            m_txtLstCQJCJL_ZFGZDJ.findDataMode = txtListView.findMode.KeyDown;
            m_txtLstCQJCJL_ZFGZDJ.Location = new System.Drawing.Point(511, 15);
            m_txtLstCQJCJL_ZFGZDJ.m_blnFocuseShow = true;
            m_txtLstCQJCJL_ZFGZDJ.m_blnIsReGetData = false;
            m_txtLstCQJCJL_ZFGZDJ.m_blnPagination = false;
            m_txtLstCQJCJL_ZFGZDJ.m_BlnSendTabSelectOK = true;
            m_txtLstCQJCJL_ZFGZDJ.m_dtbDataSourse = null;
            m_txtLstCQJCJL_ZFGZDJ.m_intDelayTime = 100;
            m_txtLstCQJCJL_ZFGZDJ.m_intPageRows = 10;
            m_txtLstCQJCJL_ZFGZDJ.m_ListViewAlign = txtListView.ListViewAlign.Left;
            m_txtLstCQJCJL_ZFGZDJ.m_listViewSize = new System.Drawing.Point(300, 150);
            m_txtLstCQJCJL_ZFGZDJ.m_strFieldsArr = new string[] {"dictseqid_chr",
                                                                "dictname_vchr"};
            m_txtLstCQJCJL_ZFGZDJ.m_strSaveField = "dictseqid_chr";
            m_txtLstCQJCJL_ZFGZDJ.m_strShowField = "DICTNAME_VCHR";
            m_txtLstCQJCJL_ZFGZDJ.m_strSQL = null;
            m_txtLstCQJCJL_ZFGZDJ.MaxLength = 25;
            m_txtLstCQJCJL_ZFGZDJ.Name = "m_txtLstCQJCJL_ZFGZDJ";
            m_txtLstCQJCJL_ZFGZDJ.Size = new System.Drawing.Size(120, 23);
            m_txtLstCQJCJL_ZFGZDJ.TabIndex = 4;
            m_txtLstCQJCJL_ZFGZDJ.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtLstCQJCJL_ZFGZDJ_GetListDataSource);
            //
            // panel7
            //
            panel7.Controls.Add(m_rdbCQJCJLB_JQNo);
            panel7.Controls.Add(m_rdbCQJCJLB_JQYes);
            panel7.Controls.Add(label41);
            panel7.Location = new System.Drawing.Point(632, 12);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(181, 30);
            panel7.TabIndex = 3;
            //
            // m_rdbCQJCJLB_JQNo
            //
            m_rdbCQJCJLB_JQNo.AutoSize = true;
            m_rdbCQJCJLB_JQNo.Location = new System.Drawing.Point(125, 6);
            m_rdbCQJCJLB_JQNo.Name = "m_rdbCQJCJLB_JQNo";
            m_rdbCQJCJLB_JQNo.Size = new System.Drawing.Size(53, 18);
            m_rdbCQJCJLB_JQNo.TabIndex = 1;
            m_rdbCQJCJLB_JQNo.TabStop = true;
            m_rdbCQJCJLB_JQNo.Text = "不是";
            m_rdbCQJCJLB_JQNo.UseVisualStyleBackColor = true;
            //
            // m_rdbCQJCJLB_JQYes
            //
            m_rdbCQJCJLB_JQYes.AutoSize = true;
            m_rdbCQJCJLB_JQYes.Location = new System.Drawing.Point(82, 6);
            m_rdbCQJCJLB_JQYes.Name = "m_rdbCQJCJLB_JQYes";
            m_rdbCQJCJLB_JQYes.Size = new System.Drawing.Size(39, 18);
            m_rdbCQJCJLB_JQYes.TabIndex = 1;
            m_rdbCQJCJLB_JQYes.TabStop = true;
            m_rdbCQJCJLB_JQYes.Text = "是";
            m_rdbCQJCJLB_JQYes.UseVisualStyleBackColor = true;
            //
            // label41
            //
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(8, 8);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(70, 14);
            label41.TabIndex = 0;
            label41.Text = "近亲结婚:";
            //
            // panel6
            //
            panel6.Controls.Add(m_chkCQJCJLB_JB);
            panel6.Controls.Add(m_chkCQJCJLB_L);
            panel6.Controls.Add(label39);
            panel6.Location = new System.Drawing.Point(632, 40);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(181, 30);
            panel6.TabIndex = 2;
            //
            // m_chkCQJCJLB_JB
            //
            m_chkCQJCJLB_JB.AutoSize = true;
            m_chkCQJCJLB_JB.Location = new System.Drawing.Point(126, 6);
            m_chkCQJCJLB_JB.Name = "m_chkCQJCJLB_JB";
            m_chkCQJCJLB_JB.Size = new System.Drawing.Size(54, 18);
            m_chkCQJCJLB_JB.TabIndex = 1;
            m_chkCQJCJLB_JB.Text = "疾病";
            m_chkCQJCJLB_JB.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_L
            //
            m_chkCQJCJLB_L.AutoSize = true;
            m_chkCQJCJLB_L.Location = new System.Drawing.Point(83, 6);
            m_chkCQJCJLB_L.Name = "m_chkCQJCJLB_L";
            m_chkCQJCJLB_L.Size = new System.Drawing.Size(40, 18);
            m_chkCQJCJLB_L.TabIndex = 1;
            m_chkCQJCJLB_L.Text = "良";
            m_chkCQJCJLB_L.UseVisualStyleBackColor = true;
            //
            // label39
            //
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(7, 7);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(70, 14);
            label39.TabIndex = 0;
            label39.Text = "健康状况:";
            //
            // panel5
            //
            panel5.Controls.Add(m_chkCQJCJLB_J);
            panel5.Controls.Add(m_chkCQJCJLB_Y);
            panel5.Controls.Add(label38);
            panel5.Location = new System.Drawing.Point(632, 69);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(181, 30);
            panel5.TabIndex = 2;
            //
            // m_chkCQJCJLB_J
            //
            m_chkCQJCJLB_J.AutoSize = true;
            m_chkCQJCJLB_J.Location = new System.Drawing.Point(128, 6);
            m_chkCQJCJLB_J.Name = "m_chkCQJCJLB_J";
            m_chkCQJCJLB_J.Size = new System.Drawing.Size(40, 18);
            m_chkCQJCJLB_J.TabIndex = 1;
            m_chkCQJCJLB_J.Text = "酒";
            m_chkCQJCJLB_J.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_Y
            //
            m_chkCQJCJLB_Y.AutoSize = true;
            m_chkCQJCJLB_Y.Location = new System.Drawing.Point(84, 6);
            m_chkCQJCJLB_Y.Name = "m_chkCQJCJLB_Y";
            m_chkCQJCJLB_Y.Size = new System.Drawing.Size(40, 18);
            m_chkCQJCJLB_Y.TabIndex = 1;
            m_chkCQJCJLB_Y.Text = "烟";
            m_chkCQJCJLB_Y.UseVisualStyleBackColor = true;
            //
            // label38
            //
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(34, 7);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(42, 14);
            label38.TabIndex = 0;
            label38.Text = "嗜好:";
            //
            // m_txtCQJCJLB_ZFXM
            //
            m_txtCQJCJLB_ZFXM.Location = new System.Drawing.Point(98, 72);
            m_txtCQJCJLB_ZFXM.MaxLength = 25;
            m_txtCQJCJLB_ZFXM.Name = "m_txtCQJCJLB_ZFXM";
            m_txtCQJCJLB_ZFXM.Size = new System.Drawing.Size(141, 23);
            m_txtCQJCJLB_ZFXM.TabIndex = 1;
            //
            // m_txtCQJCJLB_ZFID
            //
            m_txtCQJCJLB_ZFID.Location = new System.Drawing.Point(98, 43);
            m_txtCQJCJLB_ZFID.MaxLength = 18;
            m_txtCQJCJLB_ZFID.Name = "m_txtCQJCJLB_ZFID";
            m_txtCQJCJLB_ZFID.Size = new System.Drawing.Size(141, 23);
            m_txtCQJCJLB_ZFID.TabIndex = 1;
            //
            // m_txtCQJCJLB_XL
            //
            m_txtCQJCJLB_XL.Location = new System.Drawing.Point(338, 72);
            m_txtCQJCJLB_XL.MaxLength = 8;
            m_txtCQJCJLB_XL.Name = "m_txtCQJCJLB_XL";
            m_txtCQJCJLB_XL.Size = new System.Drawing.Size(74, 23);
            m_txtCQJCJLB_XL.TabIndex = 1;
            //
            // m_txtCQJCJLB_LXDH
            //
            m_txtCQJCJLB_LXDH.Location = new System.Drawing.Point(511, 72);
            m_txtCQJCJLB_LXDH.MaxLength = 18;
            m_txtCQJCJLB_LXDH.Name = "m_txtCQJCJLB_LXDH";
            m_txtCQJCJLB_LXDH.Size = new System.Drawing.Size(120, 23);
            m_txtCQJCJLB_LXDH.TabIndex = 1;
            //
            // m_txtCQJCJLB_ZFJHNL
            //
            m_txtCQJCJLB_ZFJHNL.Location = new System.Drawing.Point(338, 43);
            m_txtCQJCJLB_ZFJHNL.MaxLength = 8;
            m_txtCQJCJLB_ZFJHNL.Name = "m_txtCQJCJLB_ZFJHNL";
            m_txtCQJCJLB_ZFJHNL.Size = new System.Drawing.Size(74, 23);
            m_txtCQJCJLB_ZFJHNL.TabIndex = 1;
            //
            // m_txtCQJCJLB_BRJHNL
            //
            m_txtCQJCJLB_BRJHNL.Location = new System.Drawing.Point(338, 15);
            m_txtCQJCJLB_BRJHNL.MaxLength = 8;
            m_txtCQJCJLB_BRJHNL.Name = "m_txtCQJCJLB_BRJHNL";
            m_txtCQJCJLB_BRJHNL.Size = new System.Drawing.Size(74, 23);
            m_txtCQJCJLB_BRJHNL.TabIndex = 1;
            //
            // m_txtCQJCJLB_BRID
            //
            m_txtCQJCJLB_BRID.Location = new System.Drawing.Point(98, 15);
            m_txtCQJCJLB_BRID.MaxLength = 18;
            m_txtCQJCJLB_BRID.Name = "m_txtCQJCJLB_BRID";
            m_txtCQJCJLB_BRID.Size = new System.Drawing.Size(141, 23);
            m_txtCQJCJLB_BRID.TabIndex = 1;
            //
            // label34
            //
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(30, 77);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(70, 14);
            label34.TabIndex = 0;
            label34.Text = "丈夫姓名:";
            //
            // label33
            //
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(2, 48);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(98, 14);
            label33.TabIndex = 0;
            label33.Text = "丈夫身份证号:";
            //
            // label37
            //
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(296, 77);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(42, 14);
            label37.TabIndex = 0;
            label37.Text = "现龄:";
            //
            // label44
            //
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(441, 77);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(70, 14);
            label44.TabIndex = 0;
            label44.Text = "联系电话:";
            //
            // label43
            //
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(469, 48);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(42, 14);
            label43.TabIndex = 0;
            label43.Text = "职业:";
            //
            // label42
            //
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(413, 20);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(98, 14);
            label42.TabIndex = 0;
            label42.Text = "丈夫工作单位:";
            //
            // label36
            //
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(240, 48);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(98, 14);
            label36.TabIndex = 0;
            label36.Text = "丈夫结婚年龄:";
            //
            // label35
            //
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(240, 20);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(98, 14);
            label35.TabIndex = 0;
            label35.Text = "本人结婚年龄:";
            //
            // label32
            //
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(2, 20);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(98, 14);
            label32.TabIndex = 0;
            label32.Text = "本人身份证号:";
            //
            // groupBox3
            //
            groupBox3.Controls.Add(m_cboCQJCJLB_FYQK);
            groupBox3.Controls.Add(m_cboCQJCJLB_RSOT);
            groupBox3.Controls.Add(m_cboCQJCJLB_BZSJ);
            groupBox3.Controls.Add(m_cboCQJCJLB_JG);
            groupBox3.Controls.Add(m_cboCQJCJLB_HCG);
            groupBox3.Controls.Add(m_cboCQJCJLB_TDKS);
            groupBox3.Controls.Add(m_cboCQJCJLB_YDLX);
            groupBox3.Controls.Add(label51);
            groupBox3.Controls.Add(label48);
            groupBox3.Controls.Add(label53);
            groupBox3.Controls.Add(label54);
            groupBox3.Controls.Add(label52);
            groupBox3.Controls.Add(label49);
            groupBox3.Controls.Add(label47);
            groupBox3.Controls.Add(panel9);
            groupBox3.Controls.Add(panel8);
            groupBox3.ForeColor = System.Drawing.Color.Blue;
            groupBox3.Location = new System.Drawing.Point(6, 120);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(820, 134);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "本次妊娠情况";
            //
            // m_cboCQJCJLB_FYQK
            //
            m_cboCQJCJLB_FYQK.AccessibleDescription = "";
            m_cboCQJCJLB_FYQK.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_FYQK.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_FYQK.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_FYQK.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_FYQK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_FYQK.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_FYQK.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_FYQK.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_FYQK.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_FYQK.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_FYQK.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_FYQK.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_FYQK.Location = new System.Drawing.Point(486, 78);
            m_cboCQJCJLB_FYQK.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_FYQK.MaxLength = 250;
            m_cboCQJCJLB_FYQK.Name = "m_cboCQJCJLB_FYQK";
            m_cboCQJCJLB_FYQK.SelectedIndex = -1;
            m_cboCQJCJLB_FYQK.SelectedItem = null;
            m_cboCQJCJLB_FYQK.SelectionStart = 0;
            m_cboCQJCJLB_FYQK.Size = new System.Drawing.Size(326, 23);
            m_cboCQJCJLB_FYQK.TabIndex = 15;
            m_cboCQJCJLB_FYQK.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_FYQK.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboCQJCJLB_RSOT
            //
            m_cboCQJCJLB_RSOT.AccessibleDescription = "";
            m_cboCQJCJLB_RSOT.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_RSOT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_RSOT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_RSOT.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_RSOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_RSOT.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_RSOT.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_RSOT.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_RSOT.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_RSOT.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_RSOT.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_RSOT.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_RSOT.Location = new System.Drawing.Point(486, 52);
            m_cboCQJCJLB_RSOT.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_RSOT.MaxLength = 250;
            m_cboCQJCJLB_RSOT.Name = "m_cboCQJCJLB_RSOT";
            m_cboCQJCJLB_RSOT.SelectedIndex = -1;
            m_cboCQJCJLB_RSOT.SelectedItem = null;
            m_cboCQJCJLB_RSOT.SelectionStart = 0;
            m_cboCQJCJLB_RSOT.Size = new System.Drawing.Size(326, 23);
            m_cboCQJCJLB_RSOT.TabIndex = 15;
            m_cboCQJCJLB_RSOT.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_RSOT.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboCQJCJLB_BZSJ
            //
            m_cboCQJCJLB_BZSJ.AccessibleDescription = "";
            m_cboCQJCJLB_BZSJ.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_BZSJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_BZSJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_BZSJ.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_BZSJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_BZSJ.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_BZSJ.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_BZSJ.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_BZSJ.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_BZSJ.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_BZSJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_BZSJ.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_BZSJ.Location = new System.Drawing.Point(330, 104);
            m_cboCQJCJLB_BZSJ.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_BZSJ.MaxLength = 100;
            m_cboCQJCJLB_BZSJ.Name = "m_cboCQJCJLB_BZSJ";
            m_cboCQJCJLB_BZSJ.SelectedIndex = -1;
            m_cboCQJCJLB_BZSJ.SelectedItem = null;
            m_cboCQJCJLB_BZSJ.SelectionStart = 0;
            m_cboCQJCJLB_BZSJ.Size = new System.Drawing.Size(84, 23);
            m_cboCQJCJLB_BZSJ.TabIndex = 15;
            m_cboCQJCJLB_BZSJ.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_BZSJ.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboCQJCJLB_JG
            //
            m_cboCQJCJLB_JG.AccessibleDescription = "";
            m_cboCQJCJLB_JG.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_JG.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_JG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_JG.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_JG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_JG.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_JG.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_JG.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_JG.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_JG.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_JG.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_JG.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_JG.Location = new System.Drawing.Point(486, 104);
            m_cboCQJCJLB_JG.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_JG.MaxLength = 250;
            m_cboCQJCJLB_JG.Name = "m_cboCQJCJLB_JG";
            m_cboCQJCJLB_JG.SelectedIndex = -1;
            m_cboCQJCJLB_JG.SelectedItem = null;
            m_cboCQJCJLB_JG.SelectionStart = 0;
            m_cboCQJCJLB_JG.Size = new System.Drawing.Size(326, 23);
            m_cboCQJCJLB_JG.TabIndex = 15;
            m_cboCQJCJLB_JG.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_JG.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboCQJCJLB_HCG
            //
            m_cboCQJCJLB_HCG.AccessibleDescription = "";
            m_cboCQJCJLB_HCG.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_HCG.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_HCG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_HCG.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_HCG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_HCG.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_HCG.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_HCG.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_HCG.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_HCG.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_HCG.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_HCG.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_HCG.Location = new System.Drawing.Point(124, 104);
            m_cboCQJCJLB_HCG.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_HCG.MaxLength = 100;
            m_cboCQJCJLB_HCG.Name = "m_cboCQJCJLB_HCG";
            m_cboCQJCJLB_HCG.SelectedIndex = -1;
            m_cboCQJCJLB_HCG.SelectedItem = null;
            m_cboCQJCJLB_HCG.SelectionStart = 0;
            m_cboCQJCJLB_HCG.Size = new System.Drawing.Size(112, 23);
            m_cboCQJCJLB_HCG.TabIndex = 15;
            m_cboCQJCJLB_HCG.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_HCG.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboCQJCJLB_TDKS
            //
            m_cboCQJCJLB_TDKS.AccessibleDescription = "";
            m_cboCQJCJLB_TDKS.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_TDKS.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_TDKS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_TDKS.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_TDKS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_TDKS.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_TDKS.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_TDKS.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_TDKS.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_TDKS.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_TDKS.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_TDKS.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_TDKS.Location = new System.Drawing.Point(74, 78);
            m_cboCQJCJLB_TDKS.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_TDKS.MaxLength = 500;
            m_cboCQJCJLB_TDKS.Name = "m_cboCQJCJLB_TDKS";
            m_cboCQJCJLB_TDKS.SelectedIndex = -1;
            m_cboCQJCJLB_TDKS.SelectedItem = null;
            m_cboCQJCJLB_TDKS.SelectionStart = 0;
            m_cboCQJCJLB_TDKS.Size = new System.Drawing.Size(340, 23);
            m_cboCQJCJLB_TDKS.TabIndex = 15;
            m_cboCQJCJLB_TDKS.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_TDKS.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboCQJCJLB_YDLX
            //
            m_cboCQJCJLB_YDLX.AccessibleDescription = "";
            m_cboCQJCJLB_YDLX.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_YDLX.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_YDLX.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_YDLX.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_YDLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_YDLX.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_YDLX.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_YDLX.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_YDLX.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_YDLX.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_YDLX.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_YDLX.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_YDLX.Location = new System.Drawing.Point(74, 52);
            m_cboCQJCJLB_YDLX.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_YDLX.MaxLength = 250;
            m_cboCQJCJLB_YDLX.Name = "m_cboCQJCJLB_YDLX";
            m_cboCQJCJLB_YDLX.SelectedIndex = -1;
            m_cboCQJCJLB_YDLX.SelectedItem = null;
            m_cboCQJCJLB_YDLX.SelectionStart = 0;
            m_cboCQJCJLB_YDLX.Size = new System.Drawing.Size(340, 23);
            m_cboCQJCJLB_YDLX.TabIndex = 15;
            m_cboCQJCJLB_YDLX.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_YDLX.TextForeColor = System.Drawing.Color.Black;
            //
            // label51
            //
            label51.AutoSize = true;
            label51.ForeColor = System.Drawing.SystemColors.ControlText;
            label51.Location = new System.Drawing.Point(418, 83);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(70, 14);
            label51.TabIndex = 0;
            label51.Text = "服药情况:";
            //
            // label48
            //
            label48.AutoSize = true;
            label48.ForeColor = System.Drawing.SystemColors.ControlText;
            label48.Location = new System.Drawing.Point(418, 57);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(70, 14);
            label48.TabIndex = 0;
            label48.Text = "妊娠呕吐:";
            //
            // label53
            //
            label53.AutoSize = true;
            label53.ForeColor = System.Drawing.SystemColors.ControlText;
            label53.Location = new System.Drawing.Point(239, 109);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(91, 14);
            label53.TabIndex = 0;
            label53.Text = "早期B超时间:";
            //
            // label54
            //
            label54.AutoSize = true;
            label54.ForeColor = System.Drawing.SystemColors.ControlText;
            label54.Location = new System.Drawing.Point(446, 109);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(42, 14);
            label54.TabIndex = 0;
            label54.Text = "结果:";
            //
            // label52
            //
            label52.AutoSize = true;
            label52.ForeColor = System.Drawing.SystemColors.ControlText;
            label52.Location = new System.Drawing.Point(6, 109);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(119, 14);
            label52.TabIndex = 0;
            label52.Text = "验尿HCG阳性时间:";
            //
            // label49
            //
            label49.AutoSize = true;
            label49.ForeColor = System.Drawing.SystemColors.ControlText;
            label49.Location = new System.Drawing.Point(6, 83);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(70, 14);
            label49.TabIndex = 0;
            label49.Text = "胎动开始:";
            //
            // label47
            //
            label47.AutoSize = true;
            label47.ForeColor = System.Drawing.SystemColors.ControlText;
            label47.Location = new System.Drawing.Point(6, 57);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(70, 14);
            label47.TabIndex = 0;
            label47.Text = "阴道流血:";
            //
            // panel9
            //
            panel9.Controls.Add(m_chkCQJCJLB_JC_YFJZ);
            panel9.Controls.Add(label46);
            panel9.Controls.Add(m_chkCQJCJLB_JC_FSX);
            panel9.Controls.Add(m_chkCQJCJLB_JC_HXW);
            panel9.Controls.Add(m_chkCQJCJLB_JC_YDWG);
            panel9.ForeColor = System.Drawing.SystemColors.ControlText;
            panel9.Location = new System.Drawing.Point(462, 18);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(349, 30);
            panel9.TabIndex = 0;
            //
            // m_chkCQJCJLB_JC_YFJZ
            //
            m_chkCQJCJLB_JC_YFJZ.AutoSize = true;
            m_chkCQJCJLB_JC_YFJZ.Location = new System.Drawing.Point(265, 6);
            m_chkCQJCJLB_JC_YFJZ.Name = "m_chkCQJCJLB_JC_YFJZ";
            m_chkCQJCJLB_JC_YFJZ.Size = new System.Drawing.Size(82, 18);
            m_chkCQJCJLB_JC_YFJZ.TabIndex = 1;
            m_chkCQJCJLB_JC_YFJZ.Text = "预防接种";
            m_chkCQJCJLB_JC_YFJZ.UseVisualStyleBackColor = true;
            //
            // label46
            //
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(5, 8);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(42, 14);
            label46.TabIndex = 0;
            label46.Text = "接触:";
            //
            // m_chkCQJCJLB_JC_FSX
            //
            m_chkCQJCJLB_JC_FSX.AutoSize = true;
            m_chkCQJCJLB_JC_FSX.Location = new System.Drawing.Point(197, 6);
            m_chkCQJCJLB_JC_FSX.Name = "m_chkCQJCJLB_JC_FSX";
            m_chkCQJCJLB_JC_FSX.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_JC_FSX.TabIndex = 1;
            m_chkCQJCJLB_JC_FSX.Text = "放射线";
            m_chkCQJCJLB_JC_FSX.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_JC_HXW
            //
            m_chkCQJCJLB_JC_HXW.AutoSize = true;
            m_chkCQJCJLB_JC_HXW.Location = new System.Drawing.Point(129, 6);
            m_chkCQJCJLB_JC_HXW.Name = "m_chkCQJCJLB_JC_HXW";
            m_chkCQJCJLB_JC_HXW.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_JC_HXW.TabIndex = 1;
            m_chkCQJCJLB_JC_HXW.Text = "化学物";
            m_chkCQJCJLB_JC_HXW.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_JC_YDWG
            //
            m_chkCQJCJLB_JC_YDWG.AutoSize = true;
            m_chkCQJCJLB_JC_YDWG.Location = new System.Drawing.Point(47, 6);
            m_chkCQJCJLB_JC_YDWG.Name = "m_chkCQJCJLB_JC_YDWG";
            m_chkCQJCJLB_JC_YDWG.Size = new System.Drawing.Size(82, 18);
            m_chkCQJCJLB_JC_YDWG.TabIndex = 1;
            m_chkCQJCJLB_JC_YDWG.Text = "有毒物质";
            m_chkCQJCJLB_JC_YDWG.UseVisualStyleBackColor = true;
            //
            // panel8
            //
            panel8.Controls.Add(label45);
            panel8.Controls.Add(m_chkCQJCJLB_BDGR_FR);
            panel8.Controls.Add(m_chkCQJCJLB_BDGR_GY);
            panel8.Controls.Add(m_chkCQJCJLB_BDGR_GXT);
            panel8.Controls.Add(m_chkCQJCJLB_BDGR_JXB);
            panel8.Controls.Add(m_chkCQJCJLB_BDGR_LG);
            panel8.Controls.Add(m_chkCQJCJLB_BDGR_FZ);
            panel8.ForeColor = System.Drawing.SystemColors.ControlText;
            panel8.Location = new System.Drawing.Point(3, 18);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(461, 30);
            panel8.TabIndex = 0;
            //
            // label45
            //
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(7, 8);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(70, 14);
            label45.TabIndex = 0;
            label45.Text = "病毒感染:";
            //
            // m_chkCQJCJLB_BDGR_FR
            //
            m_chkCQJCJLB_BDGR_FR.AutoSize = true;
            m_chkCQJCJLB_BDGR_FR.Location = new System.Drawing.Point(399, 6);
            m_chkCQJCJLB_BDGR_FR.Name = "m_chkCQJCJLB_BDGR_FR";
            m_chkCQJCJLB_BDGR_FR.Size = new System.Drawing.Size(54, 18);
            m_chkCQJCJLB_BDGR_FR.TabIndex = 1;
            m_chkCQJCJLB_BDGR_FR.Text = "发热";
            m_chkCQJCJLB_BDGR_FR.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_BDGR_GY
            //
            m_chkCQJCJLB_BDGR_GY.AutoSize = true;
            m_chkCQJCJLB_BDGR_GY.Location = new System.Drawing.Point(341, 6);
            m_chkCQJCJLB_BDGR_GY.Name = "m_chkCQJCJLB_BDGR_GY";
            m_chkCQJCJLB_BDGR_GY.Size = new System.Drawing.Size(54, 18);
            m_chkCQJCJLB_BDGR_GY.TabIndex = 1;
            m_chkCQJCJLB_BDGR_GY.Text = "肝炎";
            m_chkCQJCJLB_BDGR_GY.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_BDGR_GXT
            //
            m_chkCQJCJLB_BDGR_GXT.AutoSize = true;
            m_chkCQJCJLB_BDGR_GXT.Location = new System.Drawing.Point(269, 6);
            m_chkCQJCJLB_BDGR_GXT.Name = "m_chkCQJCJLB_BDGR_GXT";
            m_chkCQJCJLB_BDGR_GXT.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_BDGR_GXT.TabIndex = 1;
            m_chkCQJCJLB_BDGR_GXT.Text = "弓形体";
            m_chkCQJCJLB_BDGR_GXT.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_BDGR_JXB
            //
            m_chkCQJCJLB_BDGR_JXB.AutoSize = true;
            m_chkCQJCJLB_BDGR_JXB.Location = new System.Drawing.Point(197, 6);
            m_chkCQJCJLB_BDGR_JXB.Name = "m_chkCQJCJLB_BDGR_JXB";
            m_chkCQJCJLB_BDGR_JXB.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_BDGR_JXB.TabIndex = 1;
            m_chkCQJCJLB_BDGR_JXB.Text = "巨细胞";
            m_chkCQJCJLB_BDGR_JXB.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_BDGR_LG
            //
            m_chkCQJCJLB_BDGR_LG.AutoSize = true;
            m_chkCQJCJLB_BDGR_LG.Location = new System.Drawing.Point(139, 6);
            m_chkCQJCJLB_BDGR_LG.Name = "m_chkCQJCJLB_BDGR_LG";
            m_chkCQJCJLB_BDGR_LG.Size = new System.Drawing.Size(54, 18);
            m_chkCQJCJLB_BDGR_LG.TabIndex = 1;
            m_chkCQJCJLB_BDGR_LG.Text = "流感";
            m_chkCQJCJLB_BDGR_LG.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_BDGR_FZ
            //
            m_chkCQJCJLB_BDGR_FZ.AutoSize = true;
            m_chkCQJCJLB_BDGR_FZ.Location = new System.Drawing.Point(81, 6);
            m_chkCQJCJLB_BDGR_FZ.Name = "m_chkCQJCJLB_BDGR_FZ";
            m_chkCQJCJLB_BDGR_FZ.Size = new System.Drawing.Size(54, 18);
            m_chkCQJCJLB_BDGR_FZ.TabIndex = 1;
            m_chkCQJCJLB_BDGR_FZ.Text = "风疹";
            m_chkCQJCJLB_BDGR_FZ.UseVisualStyleBackColor = true;
            //
            // groupBox4
            //
            groupBox4.Controls.Add(m_chkCQJCJLB_SSS);
            groupBox4.Controls.Add(m_chkCQJCJLB_GMS);
            groupBox4.Controls.Add(m_chkCQJCJLB_JHB);
            groupBox4.Controls.Add(m_chkCQJCJLB_DPB);
            groupBox4.Controls.Add(m_chkCQJCJLB_XZB);
            groupBox4.Controls.Add(m_chkCQJCJLB_XYB);
            groupBox4.Controls.Add(m_chkCQJCJLB_GY);
            groupBox4.Controls.Add(m_chkCQJCJLB_TNB);
            groupBox4.Controls.Add(m_chkCQJCJLB_SZB);
            groupBox4.Controls.Add(m_chkCQJCJLB_MXGXY);
            groupBox4.Controls.Add(m_chkCQJCJLB_QT);
            groupBox4.Controls.Add(m_cboCQJCJLB_QT);
            groupBox4.ForeColor = System.Drawing.Color.Blue;
            groupBox4.Location = new System.Drawing.Point(6, 263);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(820, 75);
            groupBox4.TabIndex = 2;
            groupBox4.TabStop = false;
            groupBox4.Text = "既往病史";
            //
            // m_chkCQJCJLB_SSS
            //
            m_chkCQJCJLB_SSS.AutoSize = true;
            m_chkCQJCJLB_SSS.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_SSS.Location = new System.Drawing.Point(719, 23);
            m_chkCQJCJLB_SSS.Name = "m_chkCQJCJLB_SSS";
            m_chkCQJCJLB_SSS.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_SSS.TabIndex = 1;
            m_chkCQJCJLB_SSS.Text = "手术史";
            m_chkCQJCJLB_SSS.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_GMS
            //
            m_chkCQJCJLB_GMS.AutoSize = true;
            m_chkCQJCJLB_GMS.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_GMS.Location = new System.Drawing.Point(643, 23);
            m_chkCQJCJLB_GMS.Name = "m_chkCQJCJLB_GMS";
            m_chkCQJCJLB_GMS.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_GMS.TabIndex = 1;
            m_chkCQJCJLB_GMS.Text = "过敏史";
            m_chkCQJCJLB_GMS.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_JHB
            //
            m_chkCQJCJLB_JHB.AutoSize = true;
            m_chkCQJCJLB_JHB.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_JHB.Location = new System.Drawing.Point(21, 23);
            m_chkCQJCJLB_JHB.Name = "m_chkCQJCJLB_JHB";
            m_chkCQJCJLB_JHB.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_JHB.TabIndex = 1;
            m_chkCQJCJLB_JHB.Text = "结核病";
            m_chkCQJCJLB_JHB.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_DPB
            //
            m_chkCQJCJLB_DPB.AutoSize = true;
            m_chkCQJCJLB_DPB.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_DPB.Location = new System.Drawing.Point(567, 23);
            m_chkCQJCJLB_DPB.Name = "m_chkCQJCJLB_DPB";
            m_chkCQJCJLB_DPB.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_DPB.TabIndex = 1;
            m_chkCQJCJLB_DPB.Text = "地贫病";
            m_chkCQJCJLB_DPB.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_XZB
            //
            m_chkCQJCJLB_XZB.AutoSize = true;
            m_chkCQJCJLB_XZB.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_XZB.Location = new System.Drawing.Point(97, 23);
            m_chkCQJCJLB_XZB.Name = "m_chkCQJCJLB_XZB";
            m_chkCQJCJLB_XZB.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_XZB.TabIndex = 1;
            m_chkCQJCJLB_XZB.Text = "心脏病";
            m_chkCQJCJLB_XZB.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_XYB
            //
            m_chkCQJCJLB_XYB.AutoSize = true;
            m_chkCQJCJLB_XYB.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_XYB.Location = new System.Drawing.Point(491, 23);
            m_chkCQJCJLB_XYB.Name = "m_chkCQJCJLB_XYB";
            m_chkCQJCJLB_XYB.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_XYB.TabIndex = 1;
            m_chkCQJCJLB_XYB.Text = "血液病";
            m_chkCQJCJLB_XYB.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_GY
            //
            m_chkCQJCJLB_GY.AutoSize = true;
            m_chkCQJCJLB_GY.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_GY.Location = new System.Drawing.Point(173, 23);
            m_chkCQJCJLB_GY.Name = "m_chkCQJCJLB_GY";
            m_chkCQJCJLB_GY.Size = new System.Drawing.Size(54, 18);
            m_chkCQJCJLB_GY.TabIndex = 1;
            m_chkCQJCJLB_GY.Text = "肝炎";
            m_chkCQJCJLB_GY.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_TNB
            //
            m_chkCQJCJLB_TNB.AutoSize = true;
            m_chkCQJCJLB_TNB.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_TNB.Location = new System.Drawing.Point(415, 23);
            m_chkCQJCJLB_TNB.Name = "m_chkCQJCJLB_TNB";
            m_chkCQJCJLB_TNB.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_TNB.TabIndex = 1;
            m_chkCQJCJLB_TNB.Text = "糖尿病";
            m_chkCQJCJLB_TNB.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_SZB
            //
            m_chkCQJCJLB_SZB.AutoSize = true;
            m_chkCQJCJLB_SZB.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_SZB.Location = new System.Drawing.Point(235, 23);
            m_chkCQJCJLB_SZB.Name = "m_chkCQJCJLB_SZB";
            m_chkCQJCJLB_SZB.Size = new System.Drawing.Size(68, 18);
            m_chkCQJCJLB_SZB.TabIndex = 1;
            m_chkCQJCJLB_SZB.Text = "肾脏病";
            m_chkCQJCJLB_SZB.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_MXGXY
            //
            m_chkCQJCJLB_MXGXY.AutoSize = true;
            m_chkCQJCJLB_MXGXY.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_MXGXY.Location = new System.Drawing.Point(311, 23);
            m_chkCQJCJLB_MXGXY.Name = "m_chkCQJCJLB_MXGXY";
            m_chkCQJCJLB_MXGXY.Size = new System.Drawing.Size(96, 18);
            m_chkCQJCJLB_MXGXY.TabIndex = 1;
            m_chkCQJCJLB_MXGXY.Text = "慢性高血压";
            m_chkCQJCJLB_MXGXY.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_QT
            //
            m_chkCQJCJLB_QT.AutoSize = true;
            m_chkCQJCJLB_QT.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_QT.Location = new System.Drawing.Point(21, 50);
            m_chkCQJCJLB_QT.Name = "m_chkCQJCJLB_QT";
            m_chkCQJCJLB_QT.Size = new System.Drawing.Size(61, 18);
            m_chkCQJCJLB_QT.TabIndex = 1;
            m_chkCQJCJLB_QT.Text = "其它:";
            m_chkCQJCJLB_QT.UseVisualStyleBackColor = true;
            m_chkCQJCJLB_QT.CheckedChanged += new System.EventHandler(this.m_chkCQJCJLB_QT_CheckedChanged);
            //
            // m_cboCQJCJLB_QT
            //
            m_cboCQJCJLB_QT.AccessibleDescription = "";
            m_cboCQJCJLB_QT.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_QT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_QT.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_QT.Enabled = false;
            m_cboCQJCJLB_QT.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_QT.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_QT.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_QT.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_QT.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_QT.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_QT.Location = new System.Drawing.Point(83, 45);
            m_cboCQJCJLB_QT.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_QT.MaxLength = 250;
            m_cboCQJCJLB_QT.Name = "m_cboCQJCJLB_QT";
            m_cboCQJCJLB_QT.SelectedIndex = -1;
            m_cboCQJCJLB_QT.SelectedItem = null;
            m_cboCQJCJLB_QT.SelectionStart = 0;
            m_cboCQJCJLB_QT.Size = new System.Drawing.Size(729, 23);
            m_cboCQJCJLB_QT.TabIndex = 15;
            m_cboCQJCJLB_QT.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_QT.TextForeColor = System.Drawing.Color.Black;
            //
            // groupBox5
            //
            groupBox5.Controls.Add(m_cboCQJCJLB_JZS_QT);
            groupBox5.Controls.Add(m_chkCQJCJLB_JZS_QT);
            groupBox5.Controls.Add(m_chkCQJCJLB_JX);
            groupBox5.Controls.Add(m_chkCQJCJLB_ZLDX);
            groupBox5.Controls.Add(m_chkCQJCJLB_CD);
            groupBox5.Controls.Add(m_chkCQJCJLB_JSB);
            groupBox5.Controls.Add(m_chkCQJCJLB_ST);
            groupBox5.Controls.Add(m_chkCQJCJLB_YCB);
            groupBox5.Controls.Add(m_chkCQJCJLB_JQJH);
            groupBox5.ForeColor = System.Drawing.Color.Blue;
            groupBox5.Location = new System.Drawing.Point(6, 347);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(820, 45);
            groupBox5.TabIndex = 3;
            groupBox5.TabStop = false;
            groupBox5.Text = "家庭史";
            //
            // m_cboCQJCJLB_JZS_QT
            //
            m_cboCQJCJLB_JZS_QT.AccessibleDescription = "";
            m_cboCQJCJLB_JZS_QT.BorderColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_JZS_QT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            m_cboCQJCJLB_JZS_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            m_cboCQJCJLB_JZS_QT.DropButtonForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_JZS_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            m_cboCQJCJLB_JZS_QT.Enabled = false;
            m_cboCQJCJLB_JZS_QT.flatFont = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_JZS_QT.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_cboCQJCJLB_JZS_QT.ForeColor = System.Drawing.SystemColors.ControlText;
            m_cboCQJCJLB_JZS_QT.ListBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_JZS_QT.ListForeColor = System.Drawing.Color.Black;
            m_cboCQJCJLB_JZS_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            m_cboCQJCJLB_JZS_QT.ListSelectedForeColor = System.Drawing.Color.White;
            m_cboCQJCJLB_JZS_QT.Location = new System.Drawing.Point(569, 16);
            m_cboCQJCJLB_JZS_QT.m_BlnEnableItemEventMenu = true;
            m_cboCQJCJLB_JZS_QT.MaxLength = 250;
            m_cboCQJCJLB_JZS_QT.Name = "m_cboCQJCJLB_JZS_QT";
            m_cboCQJCJLB_JZS_QT.SelectedIndex = -1;
            m_cboCQJCJLB_JZS_QT.SelectedItem = null;
            m_cboCQJCJLB_JZS_QT.SelectionStart = 0;
            m_cboCQJCJLB_JZS_QT.Size = new System.Drawing.Size(243, 23);
            m_cboCQJCJLB_JZS_QT.TabIndex = 15;
            m_cboCQJCJLB_JZS_QT.TextBackColor = System.Drawing.Color.White;
            m_cboCQJCJLB_JZS_QT.TextForeColor = System.Drawing.Color.Black;
            //
            // m_chkCQJCJLB_JZS_QT
            //
            m_chkCQJCJLB_JZS_QT.AutoSize = true;
            m_chkCQJCJLB_JZS_QT.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_JZS_QT.Location = new System.Drawing.Point(511, 19);
            m_chkCQJCJLB_JZS_QT.Name = "m_chkCQJCJLB_JZS_QT";
            m_chkCQJCJLB_JZS_QT.Size = new System.Drawing.Size(61, 18);
            m_chkCQJCJLB_JZS_QT.TabIndex = 1;
            m_chkCQJCJLB_JZS_QT.Text = "其它:";
            m_chkCQJCJLB_JZS_QT.UseVisualStyleBackColor = true;
            m_chkCQJCJLB_JZS_QT.CheckedChanged += new System.EventHandler(this.m_chkCQJCJLB_JZS_QT_CheckedChanged);
            //
            // m_chkCQJCJLB_JX
            //
            m_chkCQJCJLB_JX.AutoSize = true;
            m_chkCQJCJLB_JX.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_JX.Location = new System.Drawing.Point(453, 19);
            m_chkCQJCJLB_JX.Name = "m_chkCQJCJLB_JX";
            m_chkCQJCJLB_JX.Size = new System.Drawing.Size(54, 18);
            m_chkCQJCJLB_JX.TabIndex = 1;
            m_chkCQJCJLB_JX.Text = "畸形";
            m_chkCQJCJLB_JX.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_ZLDX
            //
            m_chkCQJCJLB_ZLDX.AutoSize = true;
            m_chkCQJCJLB_ZLDX.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_ZLDX.Location = new System.Drawing.Point(367, 19);
            m_chkCQJCJLB_ZLDX.Name = "m_chkCQJCJLB_ZLDX";
            m_chkCQJCJLB_ZLDX.Size = new System.Drawing.Size(82, 18);
            m_chkCQJCJLB_ZLDX.TabIndex = 1;
            m_chkCQJCJLB_ZLDX.Text = "智力低下";
            m_chkCQJCJLB_ZLDX.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_CD
            //
            m_chkCQJCJLB_CD.AutoSize = true;
            m_chkCQJCJLB_CD.ForeColor = System.Drawing.SystemColors.ControlText;
            m_chkCQJCJLB_CD.Location = new System.Drawing.Point(309, 19);
            m_chkCQJCJLB_CD.Name = "m_chkCQJCJLB_CD";
            m_chkCQJCJLB_CD.Size = new System.Drawing.Size(54, 18);
            m_chkCQJCJLB_CD.TabIndex = 1;
            m_chkCQJCJLB_CD.Text = "痴呆";
            m_chkCQJCJLB_CD.UseVisualStyleBackColor = true;
            //
            // m_chkCQJCJLB_JSB
            //
            m_chkCQJCJLB_JSB.AutoSize = true;
        }

        #endregion
    }
}
