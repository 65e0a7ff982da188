namespace Mwldeamon_wcf.Gui.Viewer
{
    partial class frmMwldeamon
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
            this.components = new System.ComponentModel.Container();
            this.chbxDispMessage = new System.Windows.Forms.CheckBox();
            this.btnMonitor = new System.Windows.Forms.Button();
            this.btnClearMsg = new System.Windows.Forms.Button();
            this._lstbx_messages = new System.Windows.Forms.ListBox();
            this.btnExit = new System.Windows.Forms.Button();
            this._dir_watcher = new System.IO.FileSystemWatcher();
            this.tmQueryData = new System.Windows.Forms.Timer(this.components);
            this.ntfWorklist = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._dir_watcher)).BeginInit();
            this.SuspendLayout();
            // 
            // chbxDispMessage
            // 
            this.chbxDispMessage.AutoSize = true;
            this.chbxDispMessage.Checked = true;
            this.chbxDispMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbxDispMessage.Location = new System.Drawing.Point(23, 26);
            this.chbxDispMessage.Name = "chbxDispMessage";
            this.chbxDispMessage.Size = new System.Drawing.Size(72, 16);
            this.chbxDispMessage.TabIndex = 0;
            this.chbxDispMessage.Text = "显示消息";
            this.chbxDispMessage.UseVisualStyleBackColor = true;
            this.chbxDispMessage.Click += new System.EventHandler(this.chbxDispMessage_Click);
            // 
            // btnMonitor
            // 
            this.btnMonitor.Location = new System.Drawing.Point(202, 21);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(78, 28);
            this.btnMonitor.TabIndex = 1;
            this.btnMonitor.Text = "开始监视";
            this.btnMonitor.UseVisualStyleBackColor = true;
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // btnClearMsg
            // 
            this.btnClearMsg.Location = new System.Drawing.Point(306, 21);
            this.btnClearMsg.Name = "btnClearMsg";
            this.btnClearMsg.Size = new System.Drawing.Size(77, 28);
            this.btnClearMsg.TabIndex = 2;
            this.btnClearMsg.Text = "清除消息";
            this.btnClearMsg.UseVisualStyleBackColor = true;
            this.btnClearMsg.Click += new System.EventHandler(this.btnClearMsg_Click);
            // 
            // _lstbx_messages
            // 
            this._lstbx_messages.FormattingEnabled = true;
            this._lstbx_messages.ItemHeight = 12;
            this._lstbx_messages.Location = new System.Drawing.Point(12, 54);
            this._lstbx_messages.Name = "_lstbx_messages";
            this._lstbx_messages.Size = new System.Drawing.Size(371, 364);
            this._lstbx_messages.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(310, 432);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(72, 25);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // _dir_watcher
            // 
            this._dir_watcher.EnableRaisingEvents = true;
            this._dir_watcher.SynchronizingObject = this;
            this._dir_watcher.Created += new System.IO.FileSystemEventHandler(this._dir_watcher_Created);
            // 
            // tmQueryData
            // 
            this.tmQueryData.Enabled = true;
            this.tmQueryData.Interval = 10000;
            this.tmQueryData.Tick += new System.EventHandler(this.tmQueryData_Tick);
            // 
            // ntfWorklist
            // 
            this.ntfWorklist.Text = "双击弹出窗口";
            this.ntfWorklist.Visible = true;
            // 
            // frmMwldeamon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 466);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this._lstbx_messages);
            this.Controls.Add(this.btnClearMsg);
            this.Controls.Add(this.btnMonitor);
            this.Controls.Add(this.chbxDispMessage);
            this.Name = "frmMwldeamon";
            this.Text = "Worklist成像设备工作列表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMwldeamon_FormClosing);
            this.Load += new System.EventHandler(this.frmMwldeamon_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dir_watcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbxDispMessage;
        private System.Windows.Forms.Button btnMonitor;
        private System.Windows.Forms.Button btnClearMsg;
        private System.Windows.Forms.ListBox _lstbx_messages;
        private System.Windows.Forms.Button btnExit;
        private System.IO.FileSystemWatcher _dir_watcher;
        private System.Windows.Forms.Timer tmQueryData;
        private System.Windows.Forms.NotifyIcon ntfWorklist;
    }
}
