using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// 仪器采集工作台: 选择设备后"添加"为一个监听任务 (pnlTopRight 中的 ctlTaskInfo, 最多 5 个),
    /// 任务从设备的 FTP 目录取结果文件保存为体检结果文档; rtRz 为日志, rtErr 为失败记录,
    /// dgSuccess 为成功列表 (第 5 列上叠放"绑定体检人"按钮)。关闭窗体时停止所有任务。
    /// </summary>
    public class frmPeInstrumentConsole : frmMDI_Child_Base
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTop;
        private Panel pnlTopLeft;
        internal Panel pnlTopRight;
        private Label lblSelect;
        internal ComboBox cmbSelectDevices;
        private Label lblComputerTitle;
        internal Label lblComputer;
        private Label lblFTPipTitle;
        internal Label lblFTPip;
        private Label lblFTPportTitle;
        internal Label lblFTPport;
        private Label lblDeviceTypeTitle;
        internal Label lblDeviceType;
        private Label lblFileTypeTitle;
        internal Label lblFileType;
        internal Button btnStart;
        private Button btnStopAll;
        private Button btnDocument;
        private SplitContainer splitMain;
        private TabControl tabLog;
        private TabPage tpLog;
        private TabPage tpErr;
        internal RichTextBox rtRz;
        internal RichTextBox rtErr;
        internal DataGridView dgSuccess;
        private DataGridViewTextBoxColumn colFileName;
        private DataGridViewTextBoxColumn colDviceType;
        private DataGridViewTextBoxColumn colDeviceName;
        private DataGridViewTextBoxColumn colDateTime;
        private DataGridViewTextBoxColumn colBinding;
        private DataGridViewTextBoxColumn colPatientName;
        private DataGridViewTextBoxColumn colTestId;

        public frmPeInstrumentConsole()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsController_PeInstrumentConsole();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsController_PeInstrumentConsole Controller
        {
            get { return (clsController_PeInstrumentConsole)this.objController; }
        }

        private void frmPeInstrumentConsole_Load(object sender, EventArgs e)
        {
            this.Controller.LoadbaseInfo();
            this.Controller.m_mthDevictChanged();
            this.cmbSelectDevices.SelectedIndexChanged += new EventHandler(this.cmbSelectDevices_SelectedIndexChanged);
        }

        private void cmbSelectDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Controller.m_mthDevictChanged();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthStartTask();
        }

        private void btnStopAll_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthStopTask();
        }

        private void btnDocument_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthManageDocument();
        }

        private void dgSuccess_Scroll(object sender, ScrollEventArgs e)
        {
            this.Controller.dgSuccess_Scroll(sender, e);
        }

        private void frmPeInstrumentConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Controller.m_mthStopTaskWitchoutLog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Label m_lblNew(string p_strText, int p_intX, int p_intY, bool p_blnBold)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(p_intX, p_intY);
            lbl.Text = p_strText;
            if (p_blnBold)
            {
                lbl.ForeColor = Color.Blue;
            }
            return lbl;
        }

        private DataGridViewTextBoxColumn m_colNew(string p_strName, string p_strHeader, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHeader;
            col.Width = p_intWidth;
            col.ReadOnly = true;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            return col;
        }

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.pnlTopLeft = new Panel();
            this.pnlTopRight = new Panel();
            this.cmbSelectDevices = new ComboBox();
            this.btnStart = new Button();
            this.btnStopAll = new Button();
            this.btnDocument = new Button();
            this.splitMain = new SplitContainer();
            this.tabLog = new TabControl();
            this.tpLog = new TabPage();
            this.tpErr = new TabPage();
            this.rtRz = new RichTextBox();
            this.rtErr = new RichTextBox();
            this.dgSuccess = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgSuccess)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlTopLeft.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopLeft: 设备选择与设备参数
            // 
            this.lblSelect = m_lblNew("选择设备", 8, 14, false);
            this.cmbSelectDevices.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSelectDevices.Location = new Point(66, 10);
            this.cmbSelectDevices.Name = "cmbSelectDevices";
            this.cmbSelectDevices.Size = new Size(180, 20);
            this.lblComputerTitle = m_lblNew("采集服务器：", 8, 42, false);
            this.lblComputer = m_lblNew("", 86, 42, true);
            this.lblDeviceTypeTitle = m_lblNew("设备型号：", 8, 64, false);
            this.lblDeviceType = m_lblNew("", 86, 64, true);
            this.lblFileTypeTitle = m_lblNew("文件类型：", 8, 86, false);
            this.lblFileType = m_lblNew("", 86, 86, true);
            this.lblFTPipTitle = m_lblNew("FTP IP：", 8, 108, false);
            this.lblFTPip = m_lblNew("", 86, 108, true);
            this.lblFTPportTitle = m_lblNew("FTP 端口：", 8, 130, false);
            this.lblFTPport = m_lblNew("", 86, 130, true);
            this.btnStart.Location = new Point(256, 8);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(70, 25);
            this.btnStart.Text = "添加";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnStopAll.Location = new Point(256, 40);
            this.btnStopAll.Name = "btnStopAll";
            this.btnStopAll.Size = new Size(70, 25);
            this.btnStopAll.Text = "全部停止";
            this.btnStopAll.Click += new EventHandler(this.btnStopAll_Click);
            this.btnDocument.Location = new Point(256, 72);
            this.btnDocument.Name = "btnDocument";
            this.btnDocument.Size = new Size(70, 25);
            this.btnDocument.Text = "文档管理";
            this.btnDocument.Click += new EventHandler(this.btnDocument_Click);
            this.pnlTopLeft.Controls.AddRange(new Control[] { this.lblSelect, this.cmbSelectDevices, this.lblComputerTitle, this.lblComputer,
                this.lblDeviceTypeTitle, this.lblDeviceType, this.lblFileTypeTitle, this.lblFileType, this.lblFTPipTitle, this.lblFTPip,
                this.lblFTPportTitle, this.lblFTPport, this.btnStart, this.btnStopAll, this.btnDocument });
            this.pnlTopLeft.Dock = DockStyle.Left;
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.pnlTopLeft.Size = new Size(336, 160);
            // 
            // pnlTopRight: 监听任务
            // 
            this.pnlTopRight.AutoScroll = true;
            this.pnlTopRight.BorderStyle = BorderStyle.Fixed3D;
            this.pnlTopRight.Dock = DockStyle.Fill;
            this.pnlTopRight.Name = "pnlTopRight";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlTopRight);
            this.pnlTop.Controls.Add(this.pnlTopLeft);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(984, 160);
            // 
            // dgSuccess
            // 
            this.colFileName = m_colNew("colFileName", "文件名", 180);
            this.colDviceType = m_colNew("colDviceType", "设备类型", 100);
            this.colDeviceName = m_colNew("colDeviceName", "设备型号", 110);
            this.colDateTime = m_colNew("colDateTime", "采集时间", 130);
            this.colBinding = m_colNew("colBinding", "操作", 100);
            this.colPatientName = m_colNew("colPatientName", "体检人", 90);
            this.colTestId = m_colNew("colTestId", "体检号", 110);
            this.dgSuccess.AllowUserToAddRows = false;
            this.dgSuccess.AllowUserToDeleteRows = false;
            this.dgSuccess.AllowUserToResizeRows = false;
            this.dgSuccess.BackgroundColor = SystemColors.Window;
            this.dgSuccess.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgSuccess.Columns.AddRange(new DataGridViewColumn[] { this.colFileName, this.colDviceType, this.colDeviceName,
                this.colDateTime, this.colBinding, this.colPatientName, this.colTestId });
            this.dgSuccess.Dock = DockStyle.Fill;
            this.dgSuccess.Name = "dgSuccess";
            this.dgSuccess.ReadOnly = true;
            this.dgSuccess.RowHeadersVisible = false;
            this.dgSuccess.RowTemplate.Height = 23;
            this.dgSuccess.Scroll += new ScrollEventHandler(this.dgSuccess_Scroll);
            // 
            // tabLog
            // 
            this.rtRz.Dock = DockStyle.Fill;
            this.rtRz.Name = "rtRz";
            this.rtRz.ReadOnly = true;
            this.rtErr.Dock = DockStyle.Fill;
            this.rtErr.ForeColor = Color.Red;
            this.rtErr.Name = "rtErr";
            this.rtErr.ReadOnly = true;
            this.tpLog.Controls.Add(this.rtRz);
            this.tpLog.Text = "日志";
            this.tpErr.Controls.Add(this.rtErr);
            this.tpErr.Text = "失败记录";
            this.tabLog.Controls.Add(this.tpLog);
            this.tabLog.Controls.Add(this.tpErr);
            this.tabLog.Dock = DockStyle.Fill;
            this.tabLog.Name = "tabLog";
            // 
            // splitMain
            // 
            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.dgSuccess);
            this.splitMain.Panel2.Controls.Add(this.tabLog);
            this.splitMain.Size = new Size(984, 401);
            this.splitMain.SplitterDistance = 620;
            // 
            // frmPeInstrumentConsole
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmPeInstrumentConsole";
            this.Text = "体检仪器采集工作台";
            this.FormClosing += new FormClosingEventHandler(this.frmPeInstrumentConsole_FormClosing);
            this.Load += new EventHandler(this.frmPeInstrumentConsole_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSuccess)).EndInit();
            this.pnlTopLeft.ResumeLayout(false);
            this.pnlTopLeft.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.tabLog.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
