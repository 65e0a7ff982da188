using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    partial class frmRptqugongfeiMZZY
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmRptqugongfeiMZZY ) );
            this.m_cmdAreaList = new PinkieControls.ButtonXP();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.m_dwReport = new Sybase.DataWindow.DataWindowControl();
            this.colArea = new System.Windows.Forms.ColumnHeader();
            this.m_lsvArea = new System.Windows.Forms.ListView();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.lblAreaShow = new System.Windows.Forms.Label();
            this.m_dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.m_dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtmTianbao = new System.Windows.Forms.DateTimePicker();
            this.pnlContent.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdAreaList
            // 
            this.m_cmdAreaList.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 212 ) ) ) ), ( (int)( ( (byte)( 208 ) ) ) ), ( (int)( ( (byte)( 200 ) ) ) ) );
            this.m_cmdAreaList.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdAreaList.DefaultScheme = true;
            this.m_cmdAreaList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdAreaList.Font = new System.Drawing.Font( "宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            this.m_cmdAreaList.Hint = "";
            this.m_cmdAreaList.Location = new System.Drawing.Point( 366, 6 );
            this.m_cmdAreaList.Name = "m_cmdAreaList";
            this.m_cmdAreaList.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAreaList.Size = new System.Drawing.Size( 87, 37 );
            this.m_cmdAreaList.TabIndex = 13;
            this.m_cmdAreaList.Text = "行政区";
            this.m_cmdAreaList.Click += new System.EventHandler( this.m_cmdAreaList_Click );
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 212 ) ) ) ), ( (int)( ( (byte)( 208 ) ) ) ), ( (int)( ( (byte)( 200 ) ) ) ) );
            this.m_cmdQuery.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Font = new System.Drawing.Font( "宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point( 639, 7 );
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size( 87, 46 );
            this.m_cmdQuery.TabIndex = 13;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new System.EventHandler( this.m_cmdQuery_Click );
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 212 ) ) ) ), ( (int)( ( (byte)( 208 ) ) ) ), ( (int)( ( (byte)( 200 ) ) ) ) );
            this.m_cmdExit.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Font = new System.Drawing.Font( "宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point( 921, 7 );
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size( 87, 46 );
            this.m_cmdExit.TabIndex = 13;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler( this.m_cmdExit_Click );
            // 
            // pnlContent
            // 
            this.pnlContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlContent.Controls.Add( this.m_dwReport );
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point( 0, 66 );
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size( 1016, 482 );
            this.pnlContent.TabIndex = 4;
            // 
            // m_dwReport
            // 
            this.m_dwReport.DataWindowObject = "";
            this.m_dwReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwReport.LibraryList = "";
            this.m_dwReport.Location = new System.Drawing.Point( 0, 0 );
            this.m_dwReport.Name = "m_dwReport";
            this.m_dwReport.Size = new System.Drawing.Size( 1012, 478 );
            this.m_dwReport.TabIndex = 0;
            this.m_dwReport.Text = "dataWindowControl1";
            // 
            // colArea
            // 
            this.colArea.Text = "行政区";
            this.colArea.Width = 150;
            // 
            // m_lsvArea
            // 
            this.m_lsvArea.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            this.m_lsvArea.CheckBoxes = true;
            this.m_lsvArea.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.colArea} );
            this.m_lsvArea.Location = new System.Drawing.Point( 370, 45 );
            this.m_lsvArea.MultiSelect = false;
            this.m_lsvArea.Name = "m_lsvArea";
            this.m_lsvArea.Size = new System.Drawing.Size( 250, 271 );
            this.m_lsvArea.TabIndex = 5;
            this.m_lsvArea.UseCompatibleStateImageBehavior = false;
            this.m_lsvArea.View = System.Windows.Forms.View.Details;
            this.m_lsvArea.Visible = false;
            this.m_lsvArea.Leave += new System.EventHandler( this.m_lsvArea_Leave );
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 212 ) ) ) ), ( (int)( ( (byte)( 208 ) ) ) ), ( (int)( ( (byte)( 200 ) ) ) ) );
            this.m_cmdPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Font = new System.Drawing.Font( "宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point( 733, 7 );
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size( 87, 46 );
            this.m_cmdPrint.TabIndex = 13;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler( this.m_cmdPrint_Click );
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 212 ) ) ) ), ( (int)( ( (byte)( 208 ) ) ) ), ( (int)( ( (byte)( 200 ) ) ) ) );
            this.m_cmdExport.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Font = new System.Drawing.Font( "宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point( 827, 7 );
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size( 87, 46 );
            this.m_cmdExport.TabIndex = 17;
            this.m_cmdExport.Text = "导出";
            this.m_cmdExport.Click += new System.EventHandler( this.m_cmdExport_Click );
            // 
            // lblAreaShow
            // 
            this.lblAreaShow.AutoSize = true;
            this.lblAreaShow.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblAreaShow.Location = new System.Drawing.Point( 455, 17 );
            this.lblAreaShow.Name = "lblAreaShow";
            this.lblAreaShow.Size = new System.Drawing.Size( 42, 14 );
            this.lblAreaShow.TabIndex = 16;
            this.lblAreaShow.Text = "label";
            // 
            // m_dtpEnd
            // 
            this.m_dtpEnd.Location = new System.Drawing.Point( 238, 8 );
            this.m_dtpEnd.Name = "m_dtpEnd";
            this.m_dtpEnd.Size = new System.Drawing.Size( 121, 23 );
            this.m_dtpEnd.TabIndex = 15;
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add( this.dtmTianbao );
            this.pnlTop.Controls.Add( this.m_cmdExport );
            this.pnlTop.Controls.Add( this.lblAreaShow );
            this.pnlTop.Controls.Add( this.m_dtpEnd );
            this.pnlTop.Controls.Add( this.m_dtpStart );
            this.pnlTop.Controls.Add( this.label1 );
            this.pnlTop.Controls.Add( this.lblState );
            this.pnlTop.Controls.Add( this.m_cmdPrint );
            this.pnlTop.Controls.Add( this.m_cmdAreaList );
            this.pnlTop.Controls.Add( this.m_cmdQuery );
            this.pnlTop.Controls.Add( this.m_cmdExit );
            this.pnlTop.Controls.Add( this.label2 );
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point( 0, 0 );
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size( 1016, 66 );
            this.pnlTop.TabIndex = 3;
            // 
            // m_dtpStart
            // 
            this.m_dtpStart.Location = new System.Drawing.Point( 91, 8 );
            this.m_dtpStart.Name = "m_dtpStart";
            this.m_dtpStart.Size = new System.Drawing.Size( 123, 23 );
            this.m_dtpStart.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 217, 12 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 21, 14 );
            this.label1.TabIndex = 14;
            this.label1.Text = "到";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point( 22, 12 );
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size( 70, 14 );
            this.lblState.TabIndex = 14;
            this.lblState.Text = "统计日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 22, 38 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 77, 14 );
            this.label2.TabIndex = 18;
            this.label2.Text = "填报日期：";
            // 
            // dtmTianbao
            // 
            this.dtmTianbao.Location = new System.Drawing.Point( 91, 35 );
            this.dtmTianbao.Name = "dtmTianbao";
            this.dtmTianbao.Size = new System.Drawing.Size( 123, 23 );
            this.dtmTianbao.TabIndex = 19;
            // 
            // frmRptqugongfeiMZZY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 14F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 1016, 548 );
            this.Controls.Add( this.pnlContent );
            this.Controls.Add( this.m_lsvArea );
            this.Controls.Add( this.pnlTop );
            this.Font = new System.Drawing.Font( "宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 134 ) ) );
            this.Name = "frmRptqugongfeiMZZY";
            this.Text = "区公费门诊住院医保药费报销表";
            this.Load += new System.EventHandler( this.frmRptqugongfeiMZZY_Load );
            this.pnlContent.ResumeLayout( false );
            this.pnlTop.ResumeLayout( false );
            this.pnlTop.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion

        internal PinkieControls.ButtonXP m_cmdAreaList;
        internal PinkieControls.ButtonXP m_cmdQuery;
        internal PinkieControls.ButtonXP m_cmdExit;
        private Panel pnlContent;
        private Sybase.DataWindow.DataWindowControl m_dwReport;        
        private System.Windows.Forms.ColumnHeader colArea;
        private System.Windows.Forms.ListView m_lsvArea;
        internal PinkieControls.ButtonXP m_cmdPrint;
        internal PinkieControls.ButtonXP m_cmdExport;
        private Label lblAreaShow;
        private DateTimePicker m_dtpEnd;
        private Panel pnlTop;
        private DateTimePicker m_dtpStart;
        private Label label1;
        private Label lblState;
        private DateTimePicker dtmTianbao;
        private Label label2;
    }
}
