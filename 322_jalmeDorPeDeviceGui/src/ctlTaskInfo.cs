/*
 * Shows one device's monitoring task as a small WinForms card with a name label, a colored status
 * line, a start/stop button and a close icon. Setting objDeviceInfo fills the name label, cut to
 * fit, and puts the full text in a tooltip. The button either stops the assigned task, or checks
 * FTP reachability on a background thread and then starts the task, with results marshalled back
 * through Invoke. The button caption, set by bnlStatus and EndTask, decides which action a click
 * takes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Linq;

using jalmeDor;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Device.Gui
{
    public class ctlTaskInfo : UserControl
    {
        /// <summary>
        /// Backing value for bnlStatus; set it through the property so the labels stay in sync.
        /// </summary>
        private Boolean s_bnlStatus;

        private clsPeDeviceInfoVo s_objDeviceInfo;

        /// <summary>
        /// Task this card starts and stops; every use checks it for null first.
        /// </summary>
        public MonitoringTask task;

        private IContainer components;
        private PictureBox pictureBox1;
        private Label lblTaskName;
        private Label lblStatus;
        private Button btnStatus;
        private PictureBox pictureBox2;
        private ToolTip toolTip1;

        public ctlTaskInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the close icon after the task is stopped, with this control as sender.
        /// </summary>
        public event CloseHandle ClosedTask;

        public delegate void CloseHandle(object sender);

        public Boolean bnlStatus
        {
            get { return s_bnlStatus; }
            // The button captions set here are the exact strings btnStatus_Click compares against,
            // so both places must change together.
            set
            {
                s_bnlStatus = value;
                if (s_bnlStatus) // update ui
                {
                    lblStatus.Text = "连接成功";
                    lblStatus.ForeColor = Color.Green;
                    btnStatus.Text = "停止";
                }
                else
                {
                    lblStatus.Text = "连接失败";
                    lblStatus.ForeColor = Color.Red;
                    btnStatus.Text = "启动";
                }
            }
        }

        public clsPeDeviceInfoVo objDeviceInfo
        {
            get { return s_objDeviceInfo; }
            set
            {
                s_objDeviceInfo = value;
                if (s_objDeviceInfo != null)
                {
                    string v_temp_str = s_objDeviceInfo.m_strDeviceTypeName + ":" + s_objDeviceInfo.m_strDevicename;
                    // Names under 125 pixels wide are shown whole; longer ones grow one character
                    // at a time until the width passes 115, then get an ellipsis.
                    if (getWitchForFont(v_temp_str) < 125)
                    {
                        lblTaskName.Text = v_temp_str;
                    }
                    else
                    {
                        char[] charArr = v_temp_str.ToArray();
                        string cutStr = string.Empty;
                        foreach (var c in charArr)
                        {
                            cutStr += c;
                            if (getWitchForFont(cutStr) > 115)
                            {
                                lblTaskName.Text = cutStr + "...";
                                break;
                            }
                        }
                    }

                    toolTip1.SetToolTip(lblTaskName, v_temp_str);
                }
            }
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {

            // Disabled to block repeated clicks; the connection check or EndTask enables it again.
            btnStatus.Enabled = false;

            // Stopping leaves the button disabled here; EndTask re-enables it once the stop
            // completes.
            if (btnStatus.Text == "停止" && task != null)// stop task
            {
                task.StopTask();

                lblStatus.Text = "正在停止...";

                lblStatus.ForeColor = Color.Red;
                return;
            }
            if (btnStatus.Text == "启动") // start task
            {
                lblStatus.Text = "测试连通...";
                lblStatus.ForeColor = Color.Blue;
                // The FTP check can block until it times out, so it runs off the UI thread.
                Thread thread = new Thread(s_mthIsConnect); // 如果设备连接不上，会等待超时。
                thread.Start();
            }
        }

        private void s_mthIsConnect()
        {
            string info = string.Empty;


            // Reads objDeviceInfo on the worker thread, so it must be set before the button is
            // pressed.
            if (FTPHelper.CheckFtp(this.objDeviceInfo.m_strFtpIp, this.objDeviceInfo.m_strFtpLoginName, this.objDeviceInfo.m_strFtpPassWord, out info, this.objDeviceInfo.m_intFtpPort, 5000))
            {
                // On success only the status changes; the button stays disabled until the task has
                // been started below.
                this.Invoke((MethodInvoker)delegate { this.bnlStatus = true; });
            }
            else
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.bnlStatus = false;

                    btnStatus.Enabled = true;
                });
                return;
            }

            if (task != null)
            {
                // StartTask runs on this worker thread; only the button update goes back to the UI
                // thread.
                task.StartTask();
                this.Invoke((MethodInvoker)delegate { btnStatus.Enabled = true; });
            }
        }

        public void StopTask()
        {
            if (task != null)
            {
                task.StopTask();
            }
        }

        /// <summary>
        /// Same as StopTask, but calls the task's StopTaksWitchoutLog instead.
        /// </summary>
        public void StopTaskWitchoutLog()
        {
            if (task != null)
            {
                task.StopTaksWitchoutLog();
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            StopTask();
            if (ClosedTask != null)
            {
                ClosedTask(this);
            }
        }

        private float getWitchForFont(string p_str)
        {
            // Width in pixels of the text in the name label's font, measured with a graphics
            // object from a new label.
            return (new Label()).CreateGraphics().MeasureString(p_str, lblTaskName.Font).Width;
        }

        /// <summary>
        /// Resets the card to stopped; the start caption makes the next click run the connection
        /// check again.
        /// </summary>
        public void EndTask()
        {
            this.lblStatus.Text = "已经停止";
            this.btnStatus.Enabled = true;
            this.btnStatus.Text = "启动";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pictureBox1 = new PictureBox();
            this.lblTaskName = new Label();
            this.lblStatus = new Label();
            this.btnStatus = new Button();
            this.pictureBox2 = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.deviceLogo;
            this.pictureBox1.Location = new Point(26, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(87, 76);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTaskName
            // 
            this.lblTaskName.AutoSize = true;
            this.lblTaskName.Location = new Point(17, 92);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new Size(113, 12);
            this.lblTaskName.TabIndex = 1;
            this.lblTaskName.Text = "肺功能仪器：ROO-90";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = Color.RoyalBlue;
            this.lblStatus.Location = new Point(17, 113);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(71, 12);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "测试连接...";
            // 
            // btnStatus
            // 
            this.btnStatus.Location = new Point(88, 107);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new Size(44, 22);
            this.btnStatus.TabIndex = 3;
            this.btnStatus.Text = "停止";
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.Click += new EventHandler(this.btnStatus_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.close2;
            this.pictureBox2.Location = new Point(124, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(23, 22);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // ctlTaskInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblTaskName);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ctlTaskInfo";
            this.Size = new Size(148, 137);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
