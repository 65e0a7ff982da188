namespace jalmeDor.Ris.Opr.US.Gui
{
    partial class frmBultrasoundWorkStation_SZ : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBultrasoundWorkStation_SZ));
            this.m_btnFind.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnFind.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFind.Image")));
            this.m_btnFind.Location = new System.Drawing.Point(628, 9);
            this.m_btnFind.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnFind.Name = "m_btnFind";
            this.m_btnFind.Size = new System.Drawing.Size(104, 40);
            this.m_btnFind.TabIndex = 7;
            this.m_btnFind.Text = "查找";
            this.m_btnFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnFind.UseVisualStyleBackColor = false;
            this.m_btnFind.Click += new System.EventHandler(this.m_btnFind_Click);
            this.m_btnFind.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnFind.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.White;
            this.m_btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnPrint.FlatAppearance.BorderSize = 0;
            this.m_btnPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnPrint.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPrint.Image")));
            this.m_btnPrint.Location = new System.Drawing.Point(537, 9);
            this.m_btnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(104, 40);
            this.m_btnPrint.TabIndex = 6;
            this.m_btnPrint.Text = "打印";
            this.m_btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            this.m_btnPrint.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnPrint.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_btnPreview
            // 
            this.m_btnPreview.BackColor = System.Drawing.Color.White;
            this.m_btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnPreview.FlatAppearance.BorderSize = 0;
            this.m_btnPreview.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnPreview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnPreview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnPreview.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPreview.Image")));
            this.m_btnPreview.Location = new System.Drawing.Point(444, 9);
            this.m_btnPreview.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnPreview.Name = "m_btnPreview";
            this.m_btnPreview.Size = new System.Drawing.Size(104, 40);
            this.m_btnPreview.TabIndex = 5;
            this.m_btnPreview.Text = "预览";
            this.m_btnPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnPreview.UseVisualStyleBackColor = false;
            this.m_btnPreview.Click += new System.EventHandler(this.m_btnPreview_Click);
            this.m_btnPreview.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnPreview.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_btnCommit
            // 
            this.m_btnCommit.BackColor = System.Drawing.Color.White;
            this.m_btnCommit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnCommit.FlatAppearance.BorderSize = 0;
            this.m_btnCommit.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnCommit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnCommit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnCommit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCommit.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCommit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCommit.Image")));
            this.m_btnCommit.Location = new System.Drawing.Point(264, 9);
            this.m_btnCommit.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnCommit.Name = "m_btnCommit";
            this.m_btnCommit.Size = new System.Drawing.Size(104, 40);
            this.m_btnCommit.TabIndex = 3;
            this.m_btnCommit.Text = "提交";
            this.m_btnCommit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnCommit.UseVisualStyleBackColor = false;
            this.m_btnCommit.Click += new System.EventHandler(this.m_btnCommit_Click);
            this.m_btnCommit.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnCommit.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_btnSave
            // 
            this.m_btnSave.BackColor = System.Drawing.Color.White;
            this.m_btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnSave.FlatAppearance.BorderSize = 0;
            this.m_btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSave.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSave.Image")));
            this.m_btnSave.Location = new System.Drawing.Point(173, 9);
            this.m_btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(104, 40);
            this.m_btnSave.TabIndex = 2;
            this.m_btnSave.Text = "保存";
            this.m_btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnSave.UseVisualStyleBackColor = false;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            this.m_btnSave.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnSave.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_btnDel
            // 
            this.m_btnDel.BackColor = System.Drawing.Color.White;
            this.m_btnDel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnDel.FlatAppearance.BorderSize = 0;
            this.m_btnDel.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnDel.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnDel.Image = ((System.Drawing.Image)(resources.GetObject("m_btnDel.Image")));
            this.m_btnDel.Location = new System.Drawing.Point(95, 9);
            this.m_btnDel.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnDel.Name = "m_btnDel";
            this.m_btnDel.Size = new System.Drawing.Size(104, 40);
            this.m_btnDel.TabIndex = 1;
            this.m_btnDel.Text = "删除";
            this.m_btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnDel.UseVisualStyleBackColor = false;
            this.m_btnDel.Click += new System.EventHandler(this.m_btnDel_Click);
            this.m_btnDel.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnDel.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_btnNew
            // 
            this.m_btnNew.BackColor = System.Drawing.Color.White;
            this.m_btnNew.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnNew.FlatAppearance.BorderSize = 0;
            this.m_btnNew.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.m_btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnNew.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnNew.Image = ((System.Drawing.Image)(resources.GetObject("m_btnNew.Image")));
            this.m_btnNew.Location = new System.Drawing.Point(11, 9);
            this.m_btnNew.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnNew.Name = "m_btnNew";
            this.m_btnNew.Size = new System.Drawing.Size(104, 40);
            this.m_btnNew.TabIndex = 0;
            this.m_btnNew.Text = "新建";
            this.m_btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnNew.UseVisualStyleBackColor = false;
            this.m_btnNew.Click += new System.EventHandler(this.m_btnNew_Click);
            this.m_btnNew.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnNew.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_cboDeptType
            // 
            this.m_cboDeptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDeptType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboDeptType.FormattingEnabled = true;
            this.m_cboDeptType.Items.AddRange(new object[] {
            "全院",
            "门诊",
            "住院"});
            this.m_cboDeptType.Location = new System.Drawing.Point(55, 54);
            this.m_cboDeptType.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboDeptType.Name = "m_cboDeptType";
            this.m_cboDeptType.Size = new System.Drawing.Size(83, 26);
            this.m_cboDeptType.TabIndex = 9;
            this.m_cboDeptType.Visible = false;
            this.m_cboDeptType.SelectedIndexChanged += new System.EventHandler(this.m_cboDeptType_SelectedIndexChanged);
            this.m_cboDeptType.Leave += new System.EventHandler(this.m_cboDeptType_Leave);
            // 
            // printDocument2
            // 
            this.printDocument2.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument2_BeginPrint);
            this.printDocument2.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument2_EndPrint);
            this.printDocument2.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument2_PrintPage);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.查看大图ToolStripMenuItem,
            this.有效区域修改toolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 76);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 查看大图ToolStripMenuItem
            // 
            this.查看大图ToolStripMenuItem.Name = "查看大图ToolStripMenuItem";
            this.查看大图ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.查看大图ToolStripMenuItem.Text = "查看大图";
            this.查看大图ToolStripMenuItem.Click += new System.EventHandler(this.查看大图ToolStripMenuItem_Click);
            // 
            // 有效区域修改toolStripMenuItem
            // 
            this.有效区域修改toolStripMenuItem.Name = "有效区域修改toolStripMenuItem";
            this.有效区域修改toolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.有效区域修改toolStripMenuItem.Text = "有效区域修改";
            this.有效区域修改toolStripMenuItem.Click += new System.EventHandler(this.有效区域修改toolStripMenuItem_Click);
            // 
            // m_cmsMenuNew
            // 
            this.m_cmsMenuNew.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_cmsMenuNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建报告单ToolStripMenuItem,
            this.新建诊疗卡ToolStripMenuItem});
            this.m_cmsMenuNew.Name = "m_cmsMenuNew";
            this.m_cmsMenuNew.Size = new System.Drawing.Size(192, 60);
            // 
            // 新建报告单ToolStripMenuItem
            // 
            this.新建报告单ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.新建报告单ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("新建报告单ToolStripMenuItem.Image")));
            this.新建报告单ToolStripMenuItem.Name = "新建报告单ToolStripMenuItem";
            this.新建报告单ToolStripMenuItem.Size = new System.Drawing.Size(191, 28);
            this.新建报告单ToolStripMenuItem.Text = "初始化界面";
            this.新建报告单ToolStripMenuItem.Click += new System.EventHandler(this.新建报告单ToolStripMenuItem_Click);
            // 
            // 新建诊疗卡ToolStripMenuItem
            // 
            this.新建诊疗卡ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.新建诊疗卡ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("新建诊疗卡ToolStripMenuItem.Image")));
            this.新建诊疗卡ToolStripMenuItem.Name = "新建诊疗卡ToolStripMenuItem";
            this.新建诊疗卡ToolStripMenuItem.Size = new System.Drawing.Size(191, 28);
            this.新建诊疗卡ToolStripMenuItem.Text = "新建个人资料";
            this.新建诊疗卡ToolStripMenuItem.Click += new System.EventHandler(this.新建诊疗卡ToolStripMenuItem_Click);
            // 
            // m_bgwTemplate
            // 
            this.m_bgwTemplate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwTemplate_DoWork);
            this.m_bgwTemplate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwTemplate_RunWorkerCompleted);
            // 
            // m_bgwApplyList
            // 
            this.m_bgwApplyList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwApplyList_DoWork);
            this.m_bgwApplyList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwApplyList_RunWorkerCompleted);
            // 
            // m_bgwRegAndFinishList
            // 
            this.m_bgwRegAndFinishList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwRegAndFinishList_DoWork);
            this.m_bgwRegAndFinishList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwRegAndFinishList_RunWorkerCompleted);
            // 
            // printDocument3
            // 
            this.printDocument3.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_BeginPrint);
            this.printDocument3.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument3_EndPrint);
            this.printDocument3.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument3_PrintPage);
            // 
            // m_timCheck
            // 
            this.m_timCheck.Interval = 300000;
            this.m_timCheck.Tick += new System.EventHandler(this.m_timCheck_Tick);
            // 
            // frmBultrasoundWorkStation_SZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(1827, 938);
            this.Controls.Add(this.m_pnlMain);
            this.Controls.Add(this.lsvRegisterList);
            this.Controls.Add(this.lsvFinishList);
            this.Controls.Add(this.lsvApplyList);
            this.Controls.Add(this.m_cboDeptType);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmBultrasoundWorkStation_SZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "B超检查工作站";
            this.Activated += new System.EventHandler(this.frmBultrasoundWorkStation_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBultrasoundWorkStation_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBultrasoundWorkStation_SZ_FormClosed);
            this.Load += new System.EventHandler(this.frmBultrasoundWorkStation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBultrasoundWorkStation_KeyDown);
            this.m_pnlMain.ResumeLayout(false);
            this.m_pnlFill.ResumeLayout(false);
            this.m_ctcMain.ResumeLayout(false);
            this.m_tbpList.ResumeLayout(false);
            this.m_pnlListBtn.ResumeLayout(false);
            this.m_pnlListBtn.PerformLayout();
            this.m_tbpImageProcess.ResumeLayout(false);
            this.m_tbpImageProcess.PerformLayout();
            this.panelVbox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_PageIndex)).EndInit();
            this.m_tbpPatientInfo.ResumeLayout(false);
            this.m_pnlPatInfo.ResumeLayout(false);
            this.m_pnlPatInfo.PerformLayout();
            this.m_tbpUltrasonicResults.ResumeLayout(false);
            this.m_tlpResult.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic0)).EndInit();
            this.m_pnlDocTool.ResumeLayout(false);
            this.m_pnlDocTool.PerformLayout();
            this.m_pnlBI_RADS.ResumeLayout(false);
            this.m_pnlResultInfo.ResumeLayout(false);
            this.m_pnlResultInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_objNumHeart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_objNumPositive)).EndInit();
            this.m_pnlLeft.ResumeLayout(false);
            this.m_ctcSupport.ResumeLayout(false);
            this.m_tbpImageBtnGroup.ResumeLayout(false);
            this.m_pnlBtnG.ResumeLayout(false);
            this.m_pnlProgressBar.ResumeLayout(false);
            this.m_tlpBtnG_64.ResumeLayout(false);
            this.panel_LesionCls.ResumeLayout(false);
            this.panel_LesionCls.PerformLayout();
            this.panel_switch.ResumeLayout(false);
            this.panel_switch.PerformLayout();
            this.m_tlpBtnG_32.ResumeLayout(false);
            this.m_tbpModel.ResumeLayout(false);
            this.m_tbpSetting.ResumeLayout(false);
            this.tblLayoutPanel_setting.ResumeLayout(false);
            this.panel_filter.ResumeLayout(false);
            this.panel_filter.PerformLayout();
            this.panel_LesionInfo.ResumeLayout(false);
            this.m_pnlTool.ResumeLayout(false);
            this.m_pnlTool.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.m_cmsMenuNew.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
