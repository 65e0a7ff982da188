using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// 发送消息: 选一个消息类别, 填写内容 (可设生存时间, 秒), 经 RabbitMQ 广播; 右侧记录已发的消息。
    /// 逻辑在 clsCtl_MQSendMessage。
    /// </summary>
    public class frmMQSendMessage : frmMDI_Child_Base
    {
        private System.ComponentModel.IContainer components = null;
        internal ListView lsvMsgType;
        internal TextBox txtMsg;
        internal CheckBox chkMsgTTL;
        internal NumericUpDown numMsgLiveTime;
        internal Button btnSend;
        internal RichTextBox richtextLog;
        private Panel pnlSend;
        private Label lblMsg;
        private Label lblSecond;

        public frmMQSendMessage()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_MQSendMessage();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmMQSendMessage_Load(object sender, EventArgs e)
        {
            ((clsCtl_MQSendMessage)this.objController).m_mthGetMsgType();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                ((clsCtl_MQSendMessage)this.objController).m_mthSendMsg(this.chkMsgTTL.Checked);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("RabbitMQ发送消息失败，" + ex.Message);
                MessageBox.Show("发送失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lsvMsgType = new ListView();
            this.txtMsg = new TextBox();
            this.chkMsgTTL = new CheckBox();
            this.numMsgLiveTime = new NumericUpDown();
            this.btnSend = new Button();
            this.richtextLog = new RichTextBox();
            this.pnlSend = new Panel();
            this.lblMsg = new Label();
            this.lblSecond = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.numMsgLiveTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvMsgType
            // 
            this.lsvMsgType.Name = "lsvMsgType";
            this.lsvMsgType.Dock = DockStyle.Left;
            this.lsvMsgType.Width = 240;
            this.lsvMsgType.View = View.Details;
            this.lsvMsgType.FullRowSelect = true;
            this.lsvMsgType.HideSelection = false;
            this.lsvMsgType.MultiSelect = false;
            this.lsvMsgType.Columns.Add("类别ID", 90);
            this.lsvMsgType.Columns.Add("类别名称", 140);
            // 
            // pnlSend
            // 
            this.pnlSend.Dock = DockStyle.Top;
            this.pnlSend.Height = 190;
            this.pnlSend.Controls.AddRange(new Control[] { this.lblMsg, this.txtMsg, this.chkMsgTTL, this.numMsgLiveTime, this.lblSecond, this.btnSend });
            this.lblMsg.Text = "消息内容：";
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new Point(10, 10);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Multiline = true;
            this.txtMsg.ScrollBars = ScrollBars.Vertical;
            this.txtMsg.Location = new Point(10, 30);
            this.txtMsg.Size = new Size(460, 110);
            this.chkMsgTTL.Name = "chkMsgTTL";
            this.chkMsgTTL.Text = "消息生存时间";
            this.chkMsgTTL.AutoSize = true;
            this.chkMsgTTL.Location = new Point(10, 152);
            this.numMsgLiveTime.Name = "numMsgLiveTime";
            this.numMsgLiveTime.DecimalPlaces = 1;
            this.numMsgLiveTime.Maximum = 86400;
            this.numMsgLiveTime.Location = new Point(120, 150);
            this.numMsgLiveTime.Width = 80;
            this.lblSecond.Text = "秒";
            this.lblSecond.AutoSize = true;
            this.lblSecond.Location = new Point(206, 154);
            this.btnSend.Name = "btnSend";
            this.btnSend.Text = "发送";
            this.btnSend.Location = new Point(390, 146);
            this.btnSend.Size = new Size(80, 30);
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // richtextLog
            // 
            this.richtextLog.Name = "richtextLog";
            this.richtextLog.Dock = DockStyle.Fill;
            this.richtextLog.ReadOnly = true;
            // 
            // frmMQSendMessage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 520);
            this.Controls.Add(this.richtextLog);
            this.Controls.Add(this.pnlSend);
            this.Controls.Add(this.lsvMsgType);
            this.Name = "frmMQSendMessage";
            this.Text = "发送消息";
            this.Load += new EventHandler(this.frmMQSendMessage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numMsgLiveTime)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
