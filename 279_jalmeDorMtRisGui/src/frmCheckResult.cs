/*
 * Shows one patient's examination reports in a child window and lets the user open matching images
 * in external viewers. When the form loads, a BackgroundWorker asks the controller set up by
 * CreateController for records, using the register ID and the in-patient ID text box. The
 * completion handler hands the merged array back to that controller, which fills m_lsvCheckList.
 * Selecting a row has the controller write that report into m_txtCheckResult. Double-clicking a
 * row or pressing the full-report button calls either a native PACS function or, under one
 * hjalriria setting, a reflection-loaded ultrasound plug-in; the caller reads m_StrReportText or
 * m_StrResult once OK or Cancel closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;

using jalmeDor.Base.Control;
using jalmeDor.Mt.Ris;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Gui
{
    /// <summary>
    /// 检查结果
    /// </summary>
    public class frmCheckResult : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 用到的控件声明

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox m_txtInPatientDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtInPatientID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtCurrentPatientName;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Internal rather than private, so code in the same assembly, such as the controller that
        /// receives this form, can write the report text and fill the list.
        /// </summary>
        internal System.Windows.Forms.RichTextBox m_txtCheckResult;
        internal System.Windows.Forms.ListView m_lsvCheckList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Its DoWork and RunWorkerCompleted handlers are wired in InitializeComponent, and it is
        /// started from the Load handler.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_bgwGetCheckResult;
        internal System.Windows.Forms.ListView m_lsvPathologyReport;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tmiPaste;
        private System.Windows.Forms.ToolStripMenuItem tmiCut;
        private System.Windows.Forms.Button m_cmdAllReport;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.Button m_cmdOK;
        #endregion

        /// <summary>
        /// P/Invoke binds PACSReport.dll on the first call, so a missing DLL surfaces as an
        /// exception inside the double-click handler rather than at form creation.
        /// </summary>
        [DllImport("PACSReport.dll")]
        public static extern void FPACSReport(string strReqNo, string strPatNo);//调用蓝韵影像报告的方法、strReqNo是申请单号码，strPatNo是影像登记号

        #region 成员变量

        /// <summary>
        /// Filled only by the Copy menu item with the selected report text, so it stays empty
        /// unless the user copies something.
        /// </summary>
        private string m_strResult = string.Empty;
        /// <summary>
        /// Passed to the controller as the first query argument when the worker runs.
        /// </summary>
        private string m_strRegisterID = string.Empty;
        private string m_strCardID = string.Empty;

        #endregion 成员变量

        /// <summary>
        /// Both public constructors chain here, so the controls exist before they assign patient
        /// data; setting the text boxes first would throw NullReferenceException.
        /// </summary>
        private frmCheckResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 申请报告的结果返回
        /// </summary>
        public string m_StrResult
        {
            get
            {
                return this.m_strResult;
            }
        }

        /// <summary>
        /// 初始化显示页面用到的病人信息
        /// </summary>
        /// <param name="p_strRegisterID">挂号流水号</param>
        /// <param name="p_strHISInPatientID">住院号</param>
        /// <param name="p_dtmHISInPatientDate">入院时间</param>
        public frmCheckResult(string p_strRegisterID, string p_strHISInPatientID,
            DateTime p_dtmHISInPatientDate, string p_strPatientName, string p_strCardID)
            : this()
        {
            //1. 初始化显示页面的用到的病人信息 
            this.m_strRegisterID = p_strRegisterID;
            this.m_txtCurrentPatientName.Text = p_strPatientName;
            // The custom format writes year, month and day with Chinese unit characters, then a
            // 24-hour time, because HH is used instead of hh.
            this.m_txtInPatientDate.Text = p_dtmHISInPatientDate.ToString("yyyy年MM月dd日 HH:mm:ss");
            // The worker later reads this box as the second query argument, so the ID must be set
            // here, before Load starts the worker.
            this.m_txtInPatientID.Text = p_strHISInPatientID;
            this.m_strCardID = p_strCardID;
        }

        /// <summary>
        /// 提供一个根据不同的病人类型显示的页面
        /// </summary>
        public frmCheckResult(string p_strRegisterID, string p_strInPatientID, string p_strPatientName, 
            bool p_blnIsOutPatient, string p_strCareID)
            : this(p_strRegisterID, p_strInPatientID, DateTime.Now, p_strPatientName, p_strCareID)
        {
            // The chained constructor receives DateTime.Now as the admission date, and hiding the
            // date box keeps it out of view. The ID box then shows the second argument under a
            // card-number label.
            if (p_blnIsOutPatient)
            {
                this.label3.Text = "诊疗卡号:";
                this.label2.Visible = false;
                this.m_txtInPatientDate.Visible = false;
            }
        }

        #region 多线程的一些代码
        /// <summary>
        /// Runs on a thread-pool thread. Only the in-patient array is filled, so the merge step
        /// receives null as its second argument.
        /// </summary>
        private void m_bgwGetCheckResult_DoWork(object sender, DoWorkEventArgs e)
        {
            /// 住院
            clsEMR_CheckInterfaceVO[] lstInpatient = null;

            /// 门诊
            clsEMR_CheckInterfaceVO[] lstOutpatient = null;
            ((clsCtl_CheckResult)this.objController).m_mthGetCheckContent(this.m_strRegisterID, this.m_txtInPatientID.Text, out lstInpatient);

            /// 实例化最终返回的结果
            clsEMR_CheckInterfaceVO[] lstTemp = null;
            lstTemp = ((clsCtl_CheckResult)this.objController).m_mthTogeter(lstInpatient, lstOutpatient);
            // Hands the merged array to RunWorkerCompleted, which runs back on the UI thread; an
            // exception thrown here arrives there as e.Error instead.
            e.Result = lstTemp;

        }

        /// <summary>
        /// If DoWork threw, the error is shown and the list stays empty.
        /// </summary>
        private void m_bgwGetCheckResult_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("获取检查结果失败。" + e.Error.Message);
                return;
            }
            // The as cast yields null when the result is not this array type, and the controller
            // receives it unchanged.
            clsEMR_CheckInterfaceVO[] lstTemp = e.Result as clsEMR_CheckInterfaceVO[];
            ((clsCtl_CheckResult)this.objController).m_mthAddCheckToList(lstTemp);
        }

        /// <summary>
        /// Creates the controller that the worker and the selection handlers cast objController to,
        /// and passes it this form to work on.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_CheckResult();
            objController.Set_GUI_Apperance(this);
        }
        #endregion 多线程的一些代码

        #region 工作站公共事件

        private void frmCheckResult_Load(object sender, System.EventArgs e)
        {
            // The worker starts once per Load, so the list is filled asynchronously after the form
            // appears.
            this.m_bgwGetCheckResult.RunWorkerAsync();
        }
        #endregion

        #region 检查/检查列表的控制事件

        private void m_lsvCheckList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            clsEMR_CheckInterfaceVO obeReportRes = null;
            clsEMR_CheckInterfaceVO objClinicRes = null;
            if (this.m_lsvCheckList.SelectedItems.Count == 0)
            {
                return;
            }
            // Clears the old report first, so a selection whose Tag holds no report leaves the box
            // empty rather than showing the previous one.
            this.m_txtCheckResult.Clear();

            if (this.m_lsvCheckList.SelectedItems[0].Tag is clsEMR_CheckInterfaceVO)
            {
                objClinicRes = this.m_lsvCheckList.SelectedItems[0].Tag as clsEMR_CheckInterfaceVO;
                ((clsCtl_CheckResult)this.objController).m_mthSetCheckReportToUI(objClinicRes);
                return;
            }
            // Reached only when the Tag is not a clsEMR_CheckInterfaceVO, so the as cast passes
            // null to the controller.
            obeReportRes = (this.m_lsvCheckList.SelectedItems[0].Tag) as clsEMR_CheckInterfaceVO;
            ((clsCtl_CheckResult)this.objController).m_mthSetCheckReportToUI(obeReportRes);
        }

        private void m_lsvPathologyReport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 检查报告的双击事件
        /// 当报告为B超图像时，调用B超模块显示相应图像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvCheckList_DoubleClick(object sender, System.EventArgs e)
        {
            clsEMR_CheckInterfaceVO objClinicRes = null;
            clsEMR_CheckInterfaceVO obeReportRes = null;
            if (this.m_lsvCheckList.SelectedItems.Count == 0)
            {
                return;
            }

            if (this.m_lsvCheckList.SelectedItems[0].Tag is clsEMR_CheckInterfaceVO)
            {
                obeReportRes = this.m_lsvCheckList.SelectedItems[0].Tag as clsEMR_CheckInterfaceVO;
              
                // Every row not named exactly as the ultrasound report goes to the PACS viewer,
                // and the method returns whatever happens.
                if (obeReportRes.m_strCheckName != "超声检查报告")
                {
                    try
                    {
                        // The apply number is passed as both the request number and the image
                        // registration number.
                        FPACSReport(obeReportRes.m_strApplyNo, obeReportRes.m_strApplyNo);
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show("调用蓝韵影像模块失败。" + exp.Message);
                    }

                    return;
                }
                else//调用B超图像的显示模块
                {
                    try
                    {
                        // The ultrasound plug-in is used only for this hjalriria setting. Elsewhere
                        // an ultrasound row does nothing here.
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.H6119)
                        {
                            // Looks for the plug-in beside the entry executable; if the file is
                            // absent, the double-click silently does nothing.
                            string strPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\Mt.ThirdPart.BSInterFace.dll";
                            if (!File.Exists(strPath))
                            {
                                return;
                            }
                            Assembly m_Assembly = Assembly.LoadFile(strPath);
                            // CreateInstance returns null when the type name is not found; the
                            // dynamic call below then throws a runtime binder exception, which the
                            // catch shows.
                            dynamic myClass = m_Assembly.CreateInstance("Mt.ThirdPart.BSInterFace.clsBSInterFace");
                            // int.Parse throws FormatException for an empty or non-numeric check
                            // number, and that also lands in the catch.
                            myClass.m_mthBrowseImages(int.Parse(obeReportRes.m_strCheckNo));
                        }
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show("调用B超模块失败。" + exp.Message);
                    }

                    return;
                }
            }
            // Reached only when the Tag is not a clsEMR_CheckInterfaceVO, so null is passed to the
            // controller.
            objClinicRes = (this.m_lsvCheckList.SelectedItems[0].Tag) as clsEMR_CheckInterfaceVO;
            ((clsCtl_CheckResult)this.objController).m_mthSetCheckReportToUI(objClinicRes);
        }

        /// <summary>
        /// m_txtCheckResult的弹出菜单
        /// </summary>
        private void tmiCopy_Click(object sender, System.EventArgs e)
        {
            // Focusing the source control first lets Copy act on its current selection. The cast
            // assumes the menu was opened from a RichTextBox, which the designer only attaches it
            // to.
            this.contextMenuStrip1.SourceControl.Select();
            RichTextBox rtb = (RichTextBox)this.contextMenuStrip1.SourceControl;
            rtb.Copy();
            // Keeps the same text that Copy put on the clipboard, so callers can read it through
            // m_StrResult.
            m_strResult = rtb.SelectedText;
            MessageBox.Show(this.m_strResult);
        }

        /// <summary>
        /// 在检查结果模块中实现对影像全部结果的显示
        /// </summary>
        private void m_cmdAllReport_Click(object sender, System.EventArgs e)
        {
            // Only ultrasound rows under the H6119 setting do anything; any other row, or no
            // selection, leaves the button without effect.
            clsEMR_CheckInterfaceVO objReportRes_CheckSheet = null;
            if (this.m_lsvCheckList.SelectedItems.Count == 0)
            {
                return;
            }

            if (this.m_lsvCheckList.SelectedItems[0].Tag is clsEMR_CheckInterfaceVO)
            {
                objReportRes_CheckSheet = this.m_lsvCheckList.SelectedItems[0].Tag as clsEMR_CheckInterfaceVO;
                if (objReportRes_CheckSheet.m_strCheckName == "超声检查报告")
                {
                    try
                    {
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.H6119)
                        {
                            string strPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\Mt.ThirdPart.BSInterFace.dll";
                            if (!File.Exists(strPath))
                            {
                                return;
                            }
                            Assembly m_Assembly = Assembly.LoadFile(strPath);
                            dynamic myClass = m_Assembly.CreateInstance("Mt.ThirdPart.BSInterFace.clsBSInterFace");
                            // Uses the same plug-in as the double-click handler but calls
                            // m_mthQueryReport, so missing files, bad check numbers and load
                            // errors behave the same way.
                            myClass.m_mthQueryReport(int.Parse(objReportRes_CheckSheet.m_strCheckNo));
                        }
                    }
                    catch (System.Exception exp)
                    {
                        MessageBox.Show("调用B超模块失败。" + exp.Message);
                    }
                }
            }

        }

        #endregion 检查/检验列表的控制事件

        private void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            // A caller using ShowDialog sees OK and can then read m_StrReportText for the text to
            // quote.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_cmdClose_Click(object sender, System.EventArgs e)
        {
            // Cancel tells the caller not to use the report text.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 检查报告
        /// </summary>
        public string m_StrReportText
        {
            get 
            {
                // Returns whatever the controller last wrote into the box, or an empty string if
                // no row was ever shown.
                return this.m_txtCheckResult.Text;
            }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only an explicit Dispose releases the components container, which owns the context
            // menu created with it.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckResult));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtInPatientDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtInPatientID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtCurrentPatientName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtCheckResult = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.m_lsvCheckList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_bgwGetCheckResult = new System.ComponentModel.BackgroundWorker();
            this.m_lsvPathologyReport = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdAllReport = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.m_cmdOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtInPatientDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_txtInPatientID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtCurrentPatientName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(713, 57);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // m_txtInPatientDate
            // 
            this.m_txtInPatientDate.Location = new System.Drawing.Point(493, 21);
            this.m_txtInPatientDate.Name = "m_txtInPatientDate";
            this.m_txtInPatientDate.ReadOnly = true;
            this.m_txtInPatientDate.Size = new System.Drawing.Size(212, 23);
            this.m_txtInPatientDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(401, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "入院日期:";
            // 
            // m_txtInPatientID
            // 
            this.m_txtInPatientID.Location = new System.Drawing.Point(285, 21);
            this.m_txtInPatientID.Name = "m_txtInPatientID";
            this.m_txtInPatientID.ReadOnly = true;
            this.m_txtInPatientID.Size = new System.Drawing.Size(97, 23);
            this.m_txtInPatientID.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(223, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "住院号:";
            // 
            // m_txtCurrentPatientName
            // 
            this.m_txtCurrentPatientName.Location = new System.Drawing.Point(100, 21);
            this.m_txtCurrentPatientName.Name = "m_txtCurrentPatientName";
            this.m_txtCurrentPatientName.ReadOnly = true;
            this.m_txtCurrentPatientName.Size = new System.Drawing.Size(107, 23);
            this.m_txtCurrentPatientName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前病人:";
            // 
            // m_txtCheckResult
            // 
            this.m_txtCheckResult.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtCheckResult.ContextMenuStrip = this.contextMenuStrip1;
            this.m_txtCheckResult.Location = new System.Drawing.Point(0, 195);
            this.m_txtCheckResult.MaximumSize = new System.Drawing.Size(983, 431);
            this.m_txtCheckResult.Name = "m_txtCheckResult";
            this.m_txtCheckResult.ReadOnly = true;
            this.m_txtCheckResult.Size = new System.Drawing.Size(705, 400);
            this.m_txtCheckResult.TabIndex = 4;
            this.m_txtCheckResult.Text = "";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiCopy,
            this.tmiPaste,
            this.tmiCut});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 70);
            // 
            // tmiCopy
            // 
            this.tmiCopy.Name = "tmiCopy";
            this.tmiCopy.Size = new System.Drawing.Size(100, 22);
            this.tmiCopy.Text = "复制";
            this.tmiCopy.Click += new System.EventHandler(this.tmiCopy_Click);
            // 
            // tmiPaste
            // 
            this.tmiPaste.Enabled = false;
            this.tmiPaste.Name = "tmiPaste";
            this.tmiPaste.Size = new System.Drawing.Size(100, 22);
            this.tmiPaste.Text = "粘贴";
            // 
            // tmiCut
            // 
            this.tmiCut.Enabled = false;
            this.tmiCut.Name = "tmiCut";
            this.tmiCut.Size = new System.Drawing.Size(100, 22);
            this.tmiCut.Text = "剪切";
            // 
            // m_lsvCheckList
            // 
            this.m_lsvCheckList.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvCheckList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.m_lsvCheckList.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lsvCheckList.FullRowSelect = true;
            this.m_lsvCheckList.GridLines = true;
            this.m_lsvCheckList.HideSelection = false;
            this.m_lsvCheckList.Location = new System.Drawing.Point(0, 57);
            this.m_lsvCheckList.MultiSelect = false;
            this.m_lsvCheckList.Name = "m_lsvCheckList";
            this.m_lsvCheckList.Size = new System.Drawing.Size(713, 132);
            this.m_lsvCheckList.TabIndex = 3;
            this.m_lsvCheckList.UseCompatibleStateImageBehavior = false;
            this.m_lsvCheckList.View = System.Windows.Forms.View.Details;
            this.m_lsvCheckList.SelectedIndexChanged += new System.EventHandler(this.m_lsvCheckList_SelectedIndexChanged);
            this.m_lsvCheckList.DoubleClick += new System.EventHandler(this.m_lsvCheckList_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "检查记录(双击记录查看检查图像)";
            this.columnHeader1.Width = 288;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "检查日期";
            this.columnHeader2.Width = 200;
            // 
            // m_bgwGetCheckResult
            // 
            this.m_bgwGetCheckResult.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_bgwGetCheckResult_DoWork);
            this.m_bgwGetCheckResult.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_bgwGetCheckResult_RunWorkerCompleted);
            // 
            // m_lsvPathologyReport
            // 
            this.m_lsvPathologyReport.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvPathologyReport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvPathologyReport.FullRowSelect = true;
            this.m_lsvPathologyReport.GridLines = true;
            this.m_lsvPathologyReport.HideSelection = false;
            this.m_lsvPathologyReport.Location = new System.Drawing.Point(2, 488);
            this.m_lsvPathologyReport.MultiSelect = false;
            this.m_lsvPathologyReport.Name = "m_lsvPathologyReport";
            this.m_lsvPathologyReport.Size = new System.Drawing.Size(701, 132);
            this.m_lsvPathologyReport.TabIndex = 5;
            this.m_lsvPathologyReport.UseCompatibleStateImageBehavior = false;
            this.m_lsvPathologyReport.View = System.Windows.Forms.View.Details;
            this.m_lsvPathologyReport.Visible = false;
            this.m_lsvPathologyReport.SelectedIndexChanged += new System.EventHandler(this.m_lsvPathologyReport_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "病检号";
            this.columnHeader3.Width = 326;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "诊断关键词";
            this.columnHeader4.Width = 200;
            // 
            // m_cmdAllReport
            // 
            this.m_cmdAllReport.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAllReport.Image")));
            this.m_cmdAllReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdAllReport.Location = new System.Drawing.Point(383, 601);
            this.m_cmdAllReport.Name = "m_cmdAllReport";
            this.m_cmdAllReport.Size = new System.Drawing.Size(93, 29);
            this.m_cmdAllReport.TabIndex = 8;
            this.m_cmdAllReport.Text = "完整报告";
            this.m_cmdAllReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdAllReport.UseVisualStyleBackColor = true;
            this.m_cmdAllReport.Click += new System.EventHandler(this.m_cmdAllReport_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdClose.Image")));
            this.m_cmdClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdClose.Location = new System.Drawing.Point(626, 601);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(75, 29);
            this.m_cmdClose.TabIndex = 7;
            this.m_cmdClose.Text = "关闭";
            this.m_cmdClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdClose.UseVisualStyleBackColor = true;
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdOK.Image")));
            this.m_cmdOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdOK.Location = new System.Drawing.Point(513, 601);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new System.Drawing.Size(75, 29);
            this.m_cmdOK.TabIndex = 6;
            this.m_cmdOK.Text = "引用";
            this.m_cmdOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdOK.UseVisualStyleBackColor = true;
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // frmCheckResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(713, 632);
            this.Controls.Add(this.m_cmdAllReport);
            this.Controls.Add(this.m_cmdClose);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_txtCheckResult);
            this.Controls.Add(this.m_lsvPathologyReport);
            this.Controls.Add(this.m_lsvCheckList);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("SimSun", 10.5F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检查结果";
            this.Load += new System.EventHandler(this.frmCheckResult_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
