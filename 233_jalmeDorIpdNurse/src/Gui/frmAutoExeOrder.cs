/*
 * Runs an automatic order-execution job at two configured times of day from a WinForms form. A
 * one-second timer checks each time against the previous tick and, once one has passed, starts a
 * BackgroundWorker whose DoWork calls the controller made in CreateController. Progress reports
 * carry codes that send text to the progress bar, the status label or the message list. The
 * completion handler logs either a clsUploadResult message or a generic end notice, and closing
 * while the worker is busy asks for confirmation.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

using jalmeDor;
using jalmeDor.Base.Gui;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Nurse.Gui
{
    public class frmAutoExeOrder : frmMDI_Child_Base
    {
        #region 控件
        /// <summary>
        /// Today's midnight minus one hour plus thirty minutes is 23:30 of the previous day; only
        /// its time of day is used, and it matches the picker's designer value.
        /// </summary>
        private DateTime m_dtmJobTime = DateTime.Now.Date.AddHours(-1).AddMinutes(30);
        /// <summary>
        /// A slot at 02:00, the same time of day as m_dtpWorkTime1's designer value.
        /// </summary>
        private DateTime m_dtmJobTime1 = DateTime.Now.Date.AddHours(2);
        /// <summary>
        /// Time of the previous timer tick; a slot fires when its time of day falls after it.
        /// </summary>
        private DateTime m_dtmLastTick = DateTime.Now;

        private System.ComponentModel.IContainer components = null;
        private GroupBox m_gpbAuto;
        private DateTimePicker m_dtpWorkTime;
        private Label label3;
        private ProgressBar m_pgbProgress;
         internal BackgroundWorker m_bgwUploadData;
        private ListView m_lsvMessage;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Timer m_tmrAutoWorker;
        private Label m_lblMsg;
        private Label label1;
        private DateTimePicker m_dtpWorkTime1;
        private Label label4;
        private Label label2;

        public frmAutoExeOrder()
        {
            InitializeComponent();
        }
        #endregion

        #region 基类方法
        /// <summary>
        /// DoWork casts objController to clsCtl_AutoOrderExecute, so that type must be created here
        /// before the worker first runs.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_AutoOrderExecute();
            this.objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region 后台处理
        /// <summary>
        /// Runs on the worker thread. Only a return of 9 produces a result object; any other code
        /// leaves e.Result null, so the completion handler logs the generic end message.
        /// </summary>
        private void m_bgwUploadData_DoWork(object sender, DoWorkEventArgs e)
        {
            long lngRes = ((clsCtl_AutoOrderExecute)this.objController).AutoUpdateBihOrderConfirmer();
            //没有检测到病区信息
            if (lngRes == 9) 
            {
                clsUploadResult objResult = new clsUploadResult();
                objResult.m_lngResult = lngRes;

                e.Result = objResult;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, and resets the status label and progress bar
        /// whatever the outcome.
        /// </summary>
        private void m_bgwUploadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            clsUploadResult objResult = e.Result as clsUploadResult;
            if (objResult != null)
            {
                m_mthAddMessage(objResult.ToString());
            }
            else
            {
                m_mthAddMessage("任务结束!");
            }

            m_lblMsg.Text = string.Empty;
            m_pgbProgress.Value = 0;
        }

        internal void m_mthAddMessage(string p_strMessage)
        {
            DateTime dtmNow = System.DateTime.Now;
            ListViewItem lviTime = new ListViewItem(dtmNow.ToString("yyyy-MM-dd HH:mm:ss"));

            //添加消息内容
            lviTime.SubItems.Add(p_strMessage);

            // Inserting at Count appends, so messages stay in time order; EnsureVisible then
            // scrolls to the newest one.
            this.m_lsvMessage.Items.Insert(this.m_lsvMessage.Items.Count, lviTime);
            lviTime.EnsureVisible();
        }

        /// <summary>
        /// Codes -2 and -3 log UserState to the list, while any other value, including other
        /// negatives, shows it in the status label. Every report therefore needs a non-null
        /// UserState. A non-negative value must also stay within the bar's Maximum of 50, because a
        /// larger Value throws.
        /// </summary>
        private void m_bgwUploadData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 0)
            {
                m_pgbProgress.Value = e.ProgressPercentage;
            }

            if (e.ProgressPercentage == -2)
            {
                //显示区域信息
                m_mthAddMessage("当前处理病区:" + e.UserState.ToString());
            }
            else if (e.ProgressPercentage == -3)
            {
                //说明信息
                m_mthAddMessage(e.UserState.ToString());
            }
            else
            {
                //正常处理信息
                this.m_lblMsg.Text = e.UserState.ToString();
            }
        }
        #endregion

        #region 界面事件
        private void frmDataCollection_Load(object sender, EventArgs e)
        {
            // This is set before the timer starts, so the first progress report already uses the
            // 0–50 range.
            m_pgbProgress.Maximum = 50;
            m_tmrAutoWorker.Start();
        }

        private void frmDataCollection_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bgwUploadData.IsBusy == true)
            {
                DialogResult drslt = MessageBox.Show("系统正忙,是否确定要关闭?",
                                   "系统提示",
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question);
                if (drslt == DialogResult.Yes)
                {
                    // CancelAsync only sets CancellationPending, and the form still closes while
                    // the worker may be running.
                    m_bgwUploadData.CancelAsync();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void m_tmrAutoWorker_Tick(object sender, EventArgs e)
        {
            //启动自动任务
            DateTime dtmNow = DateTime.Now;
            // Both slots are checked against m_dtmLastTick before it is updated; updating it first
            // would make every slot look already handled.
            bool blnDue = m_blnJobDue(m_dtmJobTime, dtmNow) || m_blnJobDue(m_dtmJobTime1, dtmNow);
            m_dtmLastTick = dtmNow;

            // Only the time of day is compared, to the second, so the date part never matters
            // and each slot fires once a day; a slot is due when its time passed since the last tick.
            if (blnDue)
            {
                if (m_bgwUploadData.IsBusy == false)
                {
                    this.m_mthAddMessage("自动任务启动......");
                    m_bgwUploadData.RunWorkerAsync();
                }
                else
                {
                    this.m_mthAddMessage("系统正忙,不能执行此次自动操作!");
                }
            }
        }

        /// <summary>
        /// For a 02:00 slot, last tick 01:59:59.6 and now 02:00:00.6, due is today 02:00. That is
        /// not after now and is later than the last tick, so the result is true, and the next tick
        /// returns false. For a 23:30 slot checked at 00:00:00.5, today's 23:30 is in the future,
        /// so due falls back to yesterday, which is earlier than the last tick: false.
        /// </summary>
        private bool m_blnJobDue(DateTime p_dtmJob, DateTime p_dtmNow)
        {
            DateTime dtmDue = p_dtmNow.Date + new TimeSpan(p_dtmJob.Hour, p_dtmJob.Minute, p_dtmJob.Second);
            if (dtmDue > p_dtmNow)
            {
                dtmDue = dtmDue.AddDays(-1);
            }
            return dtmDue > m_dtmLastTick;
        }

        private void m_dtpWorkTime_ValueChanged(object sender, EventArgs e)
        {
            // m_blnJobDue reads only the hour, minute and second of this value.
            m_dtmJobTime = m_dtpWorkTime.Value;
        }

        private void m_dtpWorkTime1_ValueChanged(object sender, System.EventArgs e)
        {
            m_dtmJobTime1 = m_dtpWorkTime1.Value;
        }
        #endregion

        #region 界面代码
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Each picker's Value is assigned before its ValueChanged handler is wired, so the slot
        /// fields keep their initializers at startup. The timer ticks every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoExeOrder));
            this.m_bgwUploadData = new System.ComponentModel.BackgroundWorker();
            this.m_gpbAuto = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_dtpWorkTime1 = new System.Windows.Forms.DateTimePicker();
            this.m_dtpWorkTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.m_pgbProgress = new System.Windows.Forms.ProgressBar();
            this.m_lsvMessage = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_tmrAutoWorker = new System.Windows.Forms.Timer(this.components);
            this.m_lblMsg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_gpbAuto.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_bgwUploadData
            // 
            this.m_bgwUploadData.WorkerReportsProgress = true;
            this.m_bgwUploadData.WorkerSupportsCancellation = true;
            this.m_bgwUploadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwUploadData_DoWork);
            this.m_bgwUploadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwUploadData_RunWorkerCompleted);
            this.m_bgwUploadData.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_bgwUploadData_ProgressChanged);
            // 
            // m_gpbAuto
            // 
            this.m_gpbAuto.Controls.Add(this.label4);
            this.m_gpbAuto.Controls.Add(this.label2);
            this.m_gpbAuto.Controls.Add(this.m_dtpWorkTime1);
            this.m_gpbAuto.Controls.Add(this.m_dtpWorkTime);
            this.m_gpbAuto.Controls.Add(this.label3);
            this.m_gpbAuto.Location = new System.Drawing.Point(14, 14);
            this.m_gpbAuto.Name = "m_gpbAuto";
            this.m_gpbAuto.Size = new System.Drawing.Size(321, 120);
            this.m_gpbAuto.TabIndex = 5;
            this.m_gpbAuto.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "第二次";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "第一次";
            // 
            // m_dtpWorkTime1
            // 
            this.m_dtpWorkTime1.CustomFormat = "HH时mm分ss秒";
            this.m_dtpWorkTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpWorkTime1.Location = new System.Drawing.Point(95, 68);
            this.m_dtpWorkTime1.Name = "m_dtpWorkTime1";
            this.m_dtpWorkTime1.Size = new System.Drawing.Size(109, 23);
            this.m_dtpWorkTime1.TabIndex = 2;
            this.m_dtpWorkTime1.Value = new System.DateTime(2009, 7, 17, 2, 0, 0, 0);
            this.m_dtpWorkTime1.ValueChanged += new System.EventHandler(this.m_dtpWorkTime1_ValueChanged);
            // 
            // m_dtpWorkTime
            // 
            this.m_dtpWorkTime.CustomFormat = "HH时mm分ss秒";
            this.m_dtpWorkTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpWorkTime.Location = new System.Drawing.Point(95, 39);
            this.m_dtpWorkTime.Name = "m_dtpWorkTime";
            this.m_dtpWorkTime.Size = new System.Drawing.Size(109, 23);
            this.m_dtpWorkTime.TabIndex = 2;
            this.m_dtpWorkTime.Value = new System.DateTime(2009, 7, 17, 23, 30, 0, 0);
            this.m_dtpWorkTime.ValueChanged += new System.EventHandler(this.m_dtpWorkTime_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "任务启动时间";
            // 
            // m_pgbProgress
            // 
            this.m_pgbProgress.ForeColor = System.Drawing.Color.Blue;
            this.m_pgbProgress.Location = new System.Drawing.Point(14, 256);
            this.m_pgbProgress.Name = "m_pgbProgress";
            this.m_pgbProgress.Size = new System.Drawing.Size(683, 23);
            this.m_pgbProgress.Step = 1;
            this.m_pgbProgress.TabIndex = 1;
            // 
            // m_lsvMessage
            // 
            this.m_lsvMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_lsvMessage.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_lsvMessage.Location = new System.Drawing.Point(341, 14);
            this.m_lsvMessage.Name = "m_lsvMessage";
            this.m_lsvMessage.ShowItemToolTips = true;
            this.m_lsvMessage.Size = new System.Drawing.Size(356, 228);
            this.m_lsvMessage.TabIndex = 0;
            this.m_lsvMessage.UseCompatibleStateImageBehavior = false;
            this.m_lsvMessage.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 500;
            // 
            // m_tmrAutoWorker
            // 
            this.m_tmrAutoWorker.Interval = 1000;
            this.m_tmrAutoWorker.Tick += new System.EventHandler(this.m_tmrAutoWorker_Tick);
            // 
            // m_lblMsg
            // 
            this.m_lblMsg.AutoSize = true;
            this.m_lblMsg.Location = new System.Drawing.Point(14, 235);
            this.m_lblMsg.Name = "m_lblMsg";
            this.m_lblMsg.Size = new System.Drawing.Size(0, 14);
            this.m_lblMsg.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(321, 52);
            this.label1.TabIndex = 7;
            this.label1.Text = "注意：1.自动执行只执行新开和未停长嘱;\r\n      2.自动执行不检查药品库存和病人费用;\r\n      3.自动任务按指定时间启动.";
            // 
            // frmAutoExeOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 290);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_lblMsg);
            this.Controls.Add(this.m_lsvMessage);
            this.Controls.Add(this.m_pgbProgress);
            this.Controls.Add(this.m_gpbAuto);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.Name = "frmAutoExeOrder";
            this.Text = "医嘱自动执行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataCollection_FormClosing);
            this.Load += new System.EventHandler(this.frmDataCollection_Load);
            this.m_gpbAuto.ResumeLayout(false);
            this.m_gpbAuto.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// 用来记录和显示后台执行的结果
    /// </summary>
    public class clsUploadResult
    {
        public string m_strAreaName = string.Empty;
        /// <summary>
        /// Defaults to -1, which ToString reports as success, as it does for every code other than
        /// 1, 2, 3 and 9.
        /// </summary>
        public long m_lngResult = -1;

        /// <summary>
        /// Code 9 leaves out the area name; the other messages begin with m_strAreaName, which is
        /// empty unless set.
        /// </summary>
        public override string ToString()
        {
            string strMsg = string.Empty;
            #region 根据不同状态显示信息
            if (m_lngResult == 1)
            {
                strMsg = m_strAreaName + "没有检测到需要自动执行的医嘱!";
            }
            else if (m_lngResult == 2)
            {
                strMsg = m_strAreaName + "执行过程出现并发，医嘱状态发生变化,任务中断！";
            }
            else if (m_lngResult == 3)
            {
                strMsg = m_strAreaName + "执行过程出现异常,任务失败!";
            }
            else if (m_lngResult == 9)
            {
                //说明信息
                strMsg = "没有检测到病区信息!";
            }
            else
            {
                strMsg = m_strAreaName + "任务成功,医嘱已执行!";
            }
            #endregion
            return strMsg;
        }
    }
}
