namespace jalmeDor.Ris.Opr.ECG.Gui {
    partial class frmECGMonitor {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cboDevice = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblIP = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lstboxSuccess = new System.Windows.Forms.ListBox();
            this.lstboxUnSuccess = new System.Windows.Forms.ListBox();
            this.lbla = new System.Windows.Forms.Label();
            this.lblb = new System.Windows.Forms.Label();
            this.btnListen = new jalmeDor.Ris.Opr.ECG.Gui.ctlCustomButton();
            this.SuspendLayout();
            // 
            // cboDevice
            // 
            this.cboDevice.FormattingEnabled = true;
            this.cboDevice.Location = new System.Drawing.Point(97, 24);
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new System.Drawing.Size(121, 20);
            this.cboDevice.TabIndex = 0;
            this.cboDevice.SelectedValueChanged += new System.EventHandler(this.cboDevice_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "设备";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(50, 70);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(23, 12);
            this.lblIP.TabIndex = 2;
            this.lblIP.Text = "IP:";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(50, 109);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(41, 12);
            this.lblPort.TabIndex = 3;
            this.lblPort.Text = "端口：";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(318, 27);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(77, 12);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "连接状态----";
            // 
            // lstboxSuccess
            // 
            this.lstboxSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstboxSuccess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstboxSuccess.FormattingEnabled = true;
            this.lstboxSuccess.ItemHeight = 12;
            this.lstboxSuccess.Location = new System.Drawing.Point(44, 198);
            this.lstboxSuccess.Name = "lstboxSuccess";
            this.lstboxSuccess.Size = new System.Drawing.Size(360, 290);
            this.lstboxSuccess.TabIndex = 5;
            this.lstboxSuccess.Click += new System.EventHandler(this.lstboxSuccess_Click);
            // 
            // lstboxUnSuccess
            // 
            this.lstboxUnSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstboxUnSuccess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstboxUnSuccess.FormattingEnabled = true;
            this.lstboxUnSuccess.ItemHeight = 12;
            this.lstboxUnSuccess.Location = new System.Drawing.Point(411, 198);
            this.lstboxUnSuccess.Name = "lstboxUnSuccess";
            this.lstboxUnSuccess.Size = new System.Drawing.Size(364, 290);
            this.lstboxUnSuccess.TabIndex = 6;
            this.lstboxUnSuccess.Click += new System.EventHandler(this.lstboxSuccess_Click);
            // 
            // lbla
            // 
            this.lbla.AutoSize = true;
            this.lbla.Location = new System.Drawing.Point(42, 173);
            this.lbla.Name = "lbla";
            this.lbla.Size = new System.Drawing.Size(113, 12);
            this.lbla.TabIndex = 7;
            this.lbla.Text = "已识别并上传列表：";
            // 
            // lblb
            // 
            this.lblb.AutoSize = true;
            this.lblb.Location = new System.Drawing.Point(409, 173);
            this.lblb.Name = "lblb";
            this.lblb.Size = new System.Drawing.Size(113, 12);
            this.lblb.TabIndex = 8;
            this.lblb.Text = "未能自动识别列表：";
            // 
            // btnListen
            // 
            this.btnListen.BorderColor = System.Drawing.Color.Gray;
            this.btnListen.BorderWidth = 2;
            this.btnListen.ButtonBackColor = System.Drawing.Color.White;
            this.btnListen.ButtonCornerRadius = 3;
            this.btnListen.IsMouseDown = false;
            this.btnListen.IsMouseIn = false;
            this.btnListen.Location = new System.Drawing.Point(225, 24);
            this.btnListen.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnListen.MouseClickColor = System.Drawing.Color.Orange;
            this.btnListen.MouseClickForColor = System.Drawing.Color.White;
            this.btnListen.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnListen.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnListen.Name = "btnListen";
            this.btnListen.Size = new System.Drawing.Size(63, 23);
            this.btnListen.TabIndex = 9;
            this.btnListen.Text = "监听";
            this.btnListen.UseVisualStyleBackColor = true;
            this.btnListen.Click += new System.EventHandler(this.btnListen_Click);
            // 
            // frmECGMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 497);
            this.Controls.Add(this.btnListen);
            this.Controls.Add(this.lblb);
            this.Controls.Add(this.lbla);
            this.Controls.Add(this.lstboxUnSuccess);
            this.Controls.Add(this.lstboxSuccess);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboDevice);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmECGMonitor";
            this.Text = "ECG监听";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmECGMonitor_FormClosing);
            this.Load += new System.EventHandler(this.frmECGMonitor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ListBox lstboxSuccess;
        private System.Windows.Forms.ListBox lstboxUnSuccess;
        private System.Windows.Forms.Label lbla;
        private System.Windows.Forms.Label lblb;
        private ctlCustomButton btnListen;
    }
}
