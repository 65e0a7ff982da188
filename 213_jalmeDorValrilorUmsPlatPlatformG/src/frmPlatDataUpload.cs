using System;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    /// <summary>
    /// 平台数据采集上传: 勾选平台的接口, 按时间段(或每天定时传上一天)查询数据并写入平台库, 进度与日志在右侧。
    /// 业务在 clsCtl_PlatDataUpload
    /// </summary>
    public class frmPlatDataUpload : frmMDI_Child_Base
    {
        /// <summary>
        /// 平台ID
        /// </summary>
        public string PlatId = AppGlobalData.PlatId;

        /// <summary>
        /// 本次上传是否由每天定时触发(定时上传传上一天的数据)
        /// </summary>
        public bool AutoUpload { get; private set; }

        internal BackgroundWorker bgWorker;
        internal Panel plLeftContent;
        internal CheckedListBox chkListInterfaces;
        internal DateTimePicker dtpStart;
        internal DateTimePicker dtpEnd;
        internal DateTimePicker dtpAutoUploadTime;
        internal CheckBox chkAutoUpload;
        internal Button btnUpload;
        internal TextBox txtLog;
        internal TextBox txtLogDb;
        internal ToolStripStatusLabel tlsMsg;
        internal ToolStripProgressBar tlsTotalProgressBar;
        internal ToolStripProgressBar tlsUploadProgressBar;
        private Timer tmrAutoUpload;
        private DateTime m_dtmLastAutoUpload = DateTime.MinValue;

        public frmPlatDataUpload()
        {
            FormCommon.m_mthInitHjalririaId();
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_PlatDataUpload();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PlatDataUpload Controller
        {
            get { return (clsCtl_PlatDataUpload)this.objController; }
        }

        /// <summary>
        /// 打开指定平台的数据上传
        /// </summary>
        public void ShowByPlatId(string p_strPlatId)
        {
            this.PlatId = p_strPlatId;
            this.Show();
        }

        private void InitializeComponent()
        {
            this.Text = "数据采集上传";
            this.Size = new System.Drawing.Size(1000, 650);

            bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.DoWork += (s, e) => Controller.bgwDoWork(e.Argument);
            bgWorker.ProgressChanged += (s, e) => Controller.bgwProgressChanged();
            bgWorker.RunWorkerCompleted += (s, e) =>
            {
                AutoUpload = false;
                if (e.Error != null)
                {
                    AppGlobalData.logger.LogError(e.Error.ToString());
                    txtLogDb.Text = e.Error.Message;
                }
                Controller.bgwRunWorkerCompleted();
            };

            // 左侧: 时间与接口
            plLeftContent = new Panel();
            plLeftContent.Dock = DockStyle.Left;
            plLeftContent.Width = 300;

            TableLayoutPanel tlpDate = new TableLayoutPanel();
            tlpDate.Dock = DockStyle.Top;
            tlpDate.Height = 140;
            tlpDate.ColumnCount = 2;
            tlpDate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            tlpDate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            dtpStart = m_dtpCreate("yyyy-MM-dd HH:mm:ss");
            dtpEnd = m_dtpCreate("yyyy-MM-dd HH:mm:ss");
            dtpAutoUploadTime = m_dtpCreate("HH:mm");
            dtpAutoUploadTime.ShowUpDown = true;
            chkAutoUpload = new CheckBox();
            chkAutoUpload.Text = "每天定时上传上一天数据";
            chkAutoUpload.AutoSize = true;
            tlpDate.Controls.Add(m_lblCreate("开始时间"), 0, 0);
            tlpDate.Controls.Add(dtpStart, 1, 0);
            tlpDate.Controls.Add(m_lblCreate("结束时间"), 0, 1);
            tlpDate.Controls.Add(dtpEnd, 1, 1);
            tlpDate.Controls.Add(m_lblCreate("定时时间"), 0, 2);
            tlpDate.Controls.Add(dtpAutoUploadTime, 1, 2);
            tlpDate.Controls.Add(chkAutoUpload, 1, 3);

            chkListInterfaces = new CheckedListBox();
            chkListInterfaces.Dock = DockStyle.Fill;
            chkListInterfaces.CheckOnClick = true;

            plLeftContent.Controls.Add(chkListInterfaces);
            plLeftContent.Controls.Add(tlpDate);

            // 右侧: 日志
            txtLog = new TextBox();
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Both;
            txtLog.WordWrap = false;
            txtLog.Dock = DockStyle.Fill;
            txtLog.Font = new System.Drawing.Font("Courier New", 9F);
            txtLogDb = new TextBox();
            txtLogDb.Multiline = true;
            txtLogDb.ReadOnly = true;
            txtLogDb.ScrollBars = ScrollBars.Vertical;
            txtLogDb.Dock = DockStyle.Bottom;
            txtLogDb.Height = 100;

            FlowLayoutPanel plTop = new FlowLayoutPanel();
            plTop.Dock = DockStyle.Top;
            plTop.Height = 40;
            btnUpload = FormCommon.m_btnCreate("上传", delegate { FormCommon.m_mthRun(Controller.m_mthDataUpload); });
            plTop.Controls.Add(btnUpload);

            StatusStrip ssMain = new StatusStrip();
            tlsTotalProgressBar = new ToolStripProgressBar();
            tlsUploadProgressBar = new ToolStripProgressBar();
            tlsUploadProgressBar.Maximum = 100;
            tlsMsg = new ToolStripStatusLabel();
            ssMain.Items.Add(tlsTotalProgressBar);
            ssMain.Items.Add(tlsUploadProgressBar);
            ssMain.Items.Add(tlsMsg);

            this.Controls.Add(txtLog);
            this.Controls.Add(txtLogDb);
            this.Controls.Add(plTop);
            this.Controls.Add(plLeftContent);
            this.Controls.Add(ssMain);

            // 定时上传: 每分钟看一次是否到了定时时间(每天一次)
            tmrAutoUpload = new Timer();
            tmrAutoUpload.Interval = 60000;
            tmrAutoUpload.Tick += delegate
            {
                DateTime now = DateTime.Now;
                if (!chkAutoUpload.Checked || bgWorker.IsBusy || m_dtmLastAutoUpload.Date == now.Date) return;
                if (now.Hour == dtpAutoUploadTime.Value.Hour && now.Minute == dtpAutoUploadTime.Value.Minute)
                {
                    m_dtmLastAutoUpload = now;
                    AutoUpload = true;
                    FormCommon.m_mthRun(Controller.m_mthDataUpload);
                    if (!bgWorker.IsBusy) AutoUpload = false;
                }
            };
            this.Load += delegate
            {
                FormCommon.m_mthRun(Controller.m_mthInit);
                tmrAutoUpload.Start();
            };
            this.FormClosed += delegate { tmrAutoUpload.Stop(); };
        }

        private static DateTimePicker m_dtpCreate(string p_strFormat)
        {
            DateTimePicker dtp = new DateTimePicker();
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.CustomFormat = p_strFormat;
            dtp.Dock = DockStyle.Fill;
            return dtp;
        }

        private static Label m_lblCreate(string p_strText)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            return lbl;
        }
    }
}
