/*
 * Embeds a PrintPreviewDialog inside a user control and prints a DataTable through a
 * clsPrintDataTable helper. On Load the dialog becomes a borderless, docked child, and its stock
 * toolbar is restyled item by item. Assigning Document wires that document's BeginPrint, PrintPage
 * and EndPrint events to this control. At each BeginPrint the stored header texts and the column
 * width from txtCount are copied into objPrint, each page is then drawn by objPrint, and EndPrint
 * calls m_mthReSet. The preview is refreshed by assigning a document again, either through
 * Document or through the width box's button or Enter key.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Pub.Class.Resources;


namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 打印预览控件
    /// </summary>
    public class MyPrintPreViewControl : System.Windows.Forms.UserControl
    {
        /// <remarks>
        /// 设计所需的系统变量。
        /// </remarks>
        private System.ComponentModel.Container components = null;
        /// <remarks>
        /// 打印预览对话框PrintPreviewDialog。
        /// </remarks>
        private System.Windows.Forms.PrintPreviewDialog objPPD;
        /// <remarks>
        /// 打印预览控件PrintPreviewControl。
        /// </remarks>
        private System.Windows.Forms.PrintPreviewControl ppc = null;

        /// <summary>
        /// 缩放比例
        /// </summary>
        public double Zoom
        {
            set
            {
                objPPD.PrintPreviewControl.Zoom = value;
            }
            get
            {
                return this.objPPD.PrintPreviewControl.Zoom;
            }
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Column-width input, limited by the designer to 0 through 65535; objDocument_BeginPrint
        /// parses its text as a float and passes it to objPrint.RowWith, and label2 describes it as
        /// a percentage of the paper width.
        /// </summary>
        public ctlTextBoxNumber txtCount;

        /// <summary>
        /// Print helper that holds the data source and header texts and draws the pages; the
        /// forwarding properties below all write into it.
        /// </summary>
        private clsPrintDataTable objPrint = null;

        /// <summary>
        /// Write-only forwarder to objPrint's flag of the same name.
        /// </summary>
        public bool m_blnIsResetRow2
        {
            set
            {
                this.objPrint.m_blnIsResetRow2 = value;
            }
        }

        public MyPrintPreViewControl()
        {
            //该调用是Windows.UserControl设计器所必需的。
            InitializeComponent();
            // Created after InitializeComponent, so every property that forwards to objPrint can
            // only be used once construction has finished.
            objPrint = new clsPrintDataTable();
        }
        /// <remarks>
        /// 清理所有正在使用的资源。
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码
        /// <remarks>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </remarks>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyPrintPreViewControl));
            this.objPPD = new System.Windows.Forms.PrintPreviewDialog();
            this.txtCount = new ctlTextBoxNumber();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // objPPD
            // 
            this.objPPD.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.objPPD.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.objPPD.ClientSize = new System.Drawing.Size(400, 300);
            this.objPPD.Enabled = true;
            this.objPPD.Icon = ((System.Drawing.Icon)(resources.GetObject("objPPD.Icon")));
            this.objPPD.Name = "objPPD";
            this.objPPD.Visible = false;
            // 
            // txtCount
            // 
            this.txtCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCount.Location = new System.Drawing.Point(44, 9);
            this.txtCount.m_DcmInvalidValue = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtCount.m_DcmMaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.txtCount.m_DcmMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(52, 22);
            this.txtCount.TabIndex = 0;
            this.txtCount.Text = "0";
            this.txtCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCount_KeyDown);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "列宽:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btOK);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtCount);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9.5F);
            this.groupBox1.Location = new System.Drawing.Point(40, 132);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 32);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(144, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "(列宽指的是纸张宽度的百分比)";
            // 
            // btOK
            // 
            this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOK.Location = new System.Drawing.Point(100, 8);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(40, 18);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "确定";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // MyPrintPreViewControl
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "MyPrintPreViewControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(404, 284);
            this.Load += new System.EventHandler(this.MyPrintPreViewControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Fixed width in pixels given to toolbar items 0 and 3 through 7 in Load.
        /// </summary>
        private int itemWidth = 28;
        private void MyPrintPreViewControl_Load(object sender, System.EventArgs e)
        {
            // Hides toolbar item 9; IsShowClose walks objPPD.Controls, so it relies on the dialog
            // already holding its ToolStrip.
            this.IsShowClose = false;
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection, which happens further down.
            objPPD.TopLevel = false;
            foreach (System.Windows.Forms.Control objToolControl in objPPD.Controls)
            {

                // Older toolbar layout: each Button found is hidden and the width group box is
                // moved to that button's Left and 10 pixels above its Top, so with several buttons
                // the box ends up at the last one.
                if (objToolControl is ToolBar)
                {
                    foreach (System.Windows.Forms.Control objButton in objToolControl.Controls)
                    {
                        if (objButton is Button)
                        {
                            objButton.Visible = false;
                            objToolControl.Controls.Add(this.groupBox1);
                            this.groupBox1.Left = objButton.Left;
                            this.groupBox1.Top = objButton.Top - 10;
                            this.groupBox1.BringToFront();
                        }
                    }
                }

                // The restyling below addresses items by fixed index 0 to 11, so it depends on the
                // stock order and count of the dialog's toolbar items.
                if (objToolControl is ToolStrip)
                {
                    ToolStrip tools = objToolControl as ToolStrip;
                    tools.BackColor =  UCControlExtensions.BackColorGrayArea;
                    tools.Height = 32;
                    tools.Items[0].AutoSize = false;
                    tools.Items[0].Width = itemWidth;
                    tools.Items[0].ImageScaling = ToolStripItemImageScaling.None;
                    tools.Items[0].Image = jalmeDor.Base.Control.Properties.Resources.打印;

                    tools.Items[1].AutoSize = false;
                    tools.Items[1].Width = 40;
                    tools.Items[1].Image = jalmeDor.Base.Control.Properties.Resources.查找2;
                    tools.Items[1].ImageScaling = ToolStripItemImageScaling.None;

                    // Items 2 and 8 are sized to 10 by 26 pixels and painted white on white.
                    tools.Items[2].BackColor = Color.White;
                    tools.Items[2].ForeColor = Color.White;
                    tools.Items[2].AutoSize = false;
                    tools.Items[2].Size = new Size(10, 26);

                    tools.Items[3].AutoSize = false;
                    tools.Items[3].Width = itemWidth;
                    tools.Items[3].Image = jalmeDor.Base.Control.Properties.Resources._11;
                    tools.Items[3].ImageScaling = ToolStripItemImageScaling.None;
                    tools.Items[4].AutoSize = false;
                    tools.Items[4].Width = itemWidth;
                    tools.Items[4].Image = jalmeDor.Base.Control.Properties.Resources._21;
                    tools.Items[4].ImageScaling = ToolStripItemImageScaling.None;
                    tools.Items[5].AutoSize = false;
                    tools.Items[5].Width = itemWidth;
                    tools.Items[5].Image = jalmeDor.Base.Control.Properties.Resources._31;
                    tools.Items[5].ImageScaling = ToolStripItemImageScaling.None;
                    tools.Items[6].AutoSize = false;
                    tools.Items[6].Width = itemWidth;
                    tools.Items[6].Image = jalmeDor.Base.Control.Properties.Resources._41;
                    tools.Items[6].ImageScaling = ToolStripItemImageScaling.None;
                    tools.Items[7].AutoSize = false;
                    tools.Items[7].Width = itemWidth;
                    tools.Items[7].Image = jalmeDor.Base.Control.Properties.Resources._6;
                    tools.Items[7].ImageScaling = ToolStripItemImageScaling.None;

                    tools.Items[8].BackColor = Color.White;
                    tools.Items[8].ForeColor = Color.White;
                    tools.Items[8].AutoSize = false;
                    tools.Items[8].Size = new Size(10, 26);

                    tools.Items[11].AutoSize = false;
                    tools.Items[11].BackColor = Color.White;
                    tools.Items[11].Height = 30;
                    tools.Items[10].Font = new Font("微软雅黑", 9F);
                    // Custom painting runs only while the strip uses the system renderer: it fills
                    // everything except the last two pixel rows with white and draws a border on
                    // the bottom edge only, because the left, top and right widths are 0.
                    tools.Paint += new PaintEventHandler((csender, ce) =>
                    {
                        if (tools.RenderMode == ToolStripRenderMode.System)
                        {
                            Rectangle rect = new Rectangle(0, 0, tools.Width, tools.Height - 2);
                            ce.Graphics.SetClip(rect);
                            ce.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
                            ControlPaint.DrawBorder(ce.Graphics, rect,UCControlExtensions.BorderColor,
                                0, ButtonBorderStyle.Solid,UCControlExtensions.BorderColor,
                                0, ButtonBorderStyle.Solid,UCControlExtensions.BorderColor,
                                0, ButtonBorderStyle.Solid,UCControlExtensions.BorderColor,
                                1, ButtonBorderStyle.Solid);
                        }
                    });
                }
                // Keeps the preview surface in ppc so its zoom can be set at the end of Load.
                if (objToolControl is PrintPreviewControl)
                {
                    ppc = objToolControl as PrintPreviewControl;
                    ppc.BackColor =  UCControlExtensions.BackColorGrayArea;
                }
            }
            // The border is removed and the dialog is added, shown and docked to fill, so it looks
            // like part of this control; Show is needed because the designer left it invisible.
            this.objPPD.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Controls.Add(this.objPPD);
            this.objPPD.Show();
            this.objPPD.BringToFront();
            this.objPPD.Dock = DockStyle.Fill;
            // A zoom of 1 shows pages at 100 percent, and setting Zoom also turns off the
            // control's AutoZoom.
            this.ppc.Zoom = 1;
        }

        /// <summary>
        /// Last document passed to the Document setter; btOK_Click hands it to the dialog again.
        /// </summary>
        private PrintDocument objDocument;
        /// <summary>
        /// Counts how many times the handlers have been attached; 0 means none yet.
        /// </summary>
        private int intFlag = 0;
        /// <summary>
        /// 设置文档
        /// </summary>
        public PrintDocument Document
        {
            get
            {
                return this.objPPD.Document;
            }
            set
            {
                // Read before anything changes, so the previous document's handlers can be
                // detached from it.
                PrintDocument objOldDocument = this.objPPD.Document;
                this.objDocument = value;
                // Handlers are attached on the first assignment and whenever a different document
                // is assigned; the previous document's handlers are removed. btOK_Click later
                // hands objDocument to the dialog.
                if (intFlag == 0 || (value != null && value != objOldDocument))
                {
                    if (objOldDocument != null)
                    {
                        objOldDocument.BeginPrint -= new PrintEventHandler(this.objDocument_BeginPrint);
                        objOldDocument.PrintPage -= new PrintPageEventHandler(this.objDocument_PrintPage);
                        objOldDocument.EndPrint -= new PrintEventHandler(this.objDocument_EndPrint);
                    }
                    this.objDocument.BeginPrint += new PrintEventHandler(this.objDocument_BeginPrint);
                    this.objDocument.PrintPage += new PrintPageEventHandler(this.objDocument_PrintPage);
                    this.objDocument.EndPrint += new PrintEventHandler(this.objDocument_EndPrint);
                    intFlag++;
                    this.objPPD.Document = objDocument;
                }

                //刷新预览
                System.Type objPrintPreview = this.objPPD.GetType();
                // Reflection over the fields declared directly on the dialog's type, public or
                // not, looks for its inner PrintPreviewControl and calls InvalidatePreview so the
                // pages are rendered again; this runs on every assignment, even when the handlers
                // were left as they were, and nothing is refreshed if no such field is found.
                System.Reflection.BindingFlags objBF = System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.DeclaredOnly;
                System.Reflection.FieldInfo[] objFieldInfo = objPrintPreview.GetFields(objBF);
                PrintPreviewControl objPPC = null;
                foreach (System.Reflection.FieldInfo objField in objFieldInfo)
                {
                    object objPPCObject = objField.GetValue(this.objPPD);
                    if (objPPCObject is PrintPreviewControl)
                    {
                        objPPC = (PrintPreviewControl)objPPCObject;
                        break;
                    }
                }
                if (objPPC != null)
                    objPPC.InvalidatePreview();
            }
        }




        /// <summary>
        /// 设置数据源
        /// </summary>
        public void m_mthSetDataSource(System.Data.DataTable dt)
        {
            // Only hands the table to objPrint; the preview shows it once it is rendered again.
            objPrint.SetDataSource = dt;
        }

        /// <summary>
        /// 自定义设置
        /// </summary>
        public bool BlnCustomFlag
        {
            get
            {
                return this.objPrint.m_blnCustomFlag;
            }
            set
            {
                this.objPrint.m_blnCustomFlag = value;
            }
        }

        /// <summary>
        /// 科室名
        /// </summary>
        public string strDeptName
        {
            get
            {
                return this.objPrint.strDeptName;
            }
            set
            {
                this.objPrint.strDeptName = value;
            }
        }
        /// <summary>
        /// 复核人
        /// </summary>
        public string strCheckName
        {
            get
            {
                return this.objPrint.strCheckOutName;
            }
            set
            {
                this.objPrint.strCheckOutName = value;
            }
        }

        /// <summary>
        /// This field and the other string fields below keep a local copy beside objPrint, so
        /// objDocument_BeginPrint can write them again before each print run, after EndPrint's
        /// m_mthReSet has run on the previous one.
        /// </summary>
        private string strBeginTime = "";
        /// <summary>
        /// 开始时间
        /// </summary>
        public string BeginTime
        {
            set
            {
                this.strBeginTime = value;
                this.objPrint.strBeginTime = value;
            }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        private string strEndTime = "";
        public string EndTime
        {
            set
            {
                this.strEndTime = value;
                this.objPrint.strEndTime = value;
            }
        }
        /// <summary>
        /// 医院名
        /// </summary>
        private string strHjalririaName = "";
        public string HjalririaName
        {
            set
            {
                this.strHjalririaName = value;
                this.objPrint.strHjalririaName = value;
            }
        }
        /// <summary>
        /// 打印机名
        /// </summary>
        private string strPrinter = "";
        public string Printer
        {
            set
            {
                this.strPrinter = value;
                this.objPrint.strPrinter = value;
            }
        }
        /// <summary>
        /// 报表名
        /// </summary>
        private string strReportName = "";
        public string ReportName
        {
            get
            {
                return this.strReportName;
            }
            set
            {
                this.strReportName = value;
                // Unlike the other setters, this one checks objPrint for null, and while it is
                // null only the local copy is kept.
                if (this.objPrint !=null)
                {
                    this.objPrint.strReportName = value;
                }
            }
        }

        private bool ShowClose = false;

        public bool IsShowClose
        {
            set
            {
                ShowClose = value;
                ToolStrip objToolStrip = null;
                // Takes the first ToolStrip among the dialog's controls and hides its item 9.
                foreach (System.Windows.Forms.Control objToolControl in objPPD.Controls)
                {
                    if (objToolControl is ToolStrip)
                    {
                        objToolStrip = (ToolStrip)objToolControl;
                        break;
                    }
                }
                objToolStrip.Items[9].Visible = false;
            }
        }

        /// <summary>
        /// 显示列宽Pannel
        /// </summary>
        public bool ShowPannel
        {
            // Shows or hides the column-width group box.
            get
            {
                return this.groupBox1.Visible;
            }
            set
            {
                this.groupBox1.Visible = value;
            }
        }
        bool _ShowPrintButton = true;
        public bool ShowPrintButton
        {
            get
            {
                return _ShowPrintButton;
            }
            set
            {
                _ShowPrintButton = value;
                // Only the older ToolBar layout is affected, where the first button is shown or
                // hidden; a ToolStrip is left unchanged.
                foreach (System.Windows.Forms.Control objToolControl in objPPD.Controls)
                {
                    if (objToolControl is ToolBar)
                    {
                        ((ToolBar)(objToolControl)).Buttons[0].Visible = value;
                    }
                }
            }
        }
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Copies the stored header values into objPrint at the start of every preview or print
            // run; the last three read this control's forwarding properties, which return
            // objPrint's own values, so objPrint gets those values back unchanged.
            this.objPrint.strBeginTime = this.strBeginTime;
            this.objPrint.strEndTime = this.strEndTime;
            this.objPrint.strHjalririaName = this.strHjalririaName;
            this.objPrint.strPrinter = this.strPrinter;
            this.objPrint.strReportName = this.strReportName;
            this.objPrint.strCheckOutName = strCheckName;
            this.objPrint.strDeptName = strDeptName;
            this.objPrint.m_blnCustomFlag = BlnCustomFlag;
            // Default width kept when txtCount cannot be parsed: text "12.5" gives 12.5, while
            // text "." throws, the exception is swallowed, and 0.055 is used.
            float intWith = 0.055F;
            try
            {
                intWith = float.Parse(this.txtCount.Text);
            }
            catch
            {
            }
            this.objPrint.RowWith = intWith;
        }




        /// <summary>
        /// 打印页
        /// </summary>
        private void objDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page is drawn by objPrint, which receives the page event arguments and so
            // decides how the page is laid out.
            objPrint.m_mthPrintMultWorkLoad(e);
        }
        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Returns objPrint to its start state once a run ends; both a preview pass and a real
            // print go from BeginPrint to EndPrint.
            this.objPrint.m_mthReSet();
        }

        private void txtCount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter acts like clicking the OK button; the handler does not read its arguments,
                // so null is passed.
                this.btOK_Click(null, null);
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // Blank text or a lone dot is not taken as a width, so the document is not handed over
            // again; any other text is parsed later in BeginPrint.
            if (this.txtCount.Text.Trim() != "" && txtCount.Text.Trim() != ".")
            {
                // Assigning the stored document to the dialog again lets the next rendering pass
                // read the new width from txtCount in BeginPrint.
                this.objPPD.Document = objDocument;
            }
        }

        public int m_intGetPageCount(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Delegates to objPrint and returns 0 when objPrint is null.
            if (objPrint != null)
            {
                return objPrint.m_intGetPageCount(e);
            }
            else
            {
                return 0;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a solid frame around the client area in the shared border color, after the
            // base painting.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, UCControlExtensions.BorderColor,  ButtonBorderStyle.Solid);
        }
    }
}
