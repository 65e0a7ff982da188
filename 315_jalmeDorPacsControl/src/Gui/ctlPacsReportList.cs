/*
 * A WinForms user control that lists imaging examination reports, shows the selected report's
 * details in read-only text boxes and lays out that report's images side by side on a scrolling
 * panel. Every load chooses between two query service proxies using system setting "3032". Each
 * returned DataRow is stored in its list item's Tag, and the click, quote and reuse handlers later
 * read columns from that row by position. A left click on a row reloads the details and images.
 * The right-click quote menu raises ItemClickedHandler with the findings and opinion text, and the
 * reuse button copies that text into m_StrView/m_StrAdvance before the control disposes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Control.Gui
{
    /// <summary>
    /// ctlPacsReportList 的摘要说明。
    /// </summary>
    public class ctlPacsReportList : ctlShareControlBase
    {

        /// <summary>
        /// Captured once at construction; the settings lookups use this copy, while service calls
        /// read the global hjalriria ID directly.
        /// </summary>
        private string tmphjalririaid = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

        /// <summary>
        /// Set by both m_mthShowData overloads and reset to empty by the constructor and
        /// m_mthClearData.
        /// </summary>
        public string strRegisterID;
        /// <summary>
        /// Set only by the two-argument m_mthShowData overload; reset alongside strRegisterID.
        /// </summary>
        public string strCheckID;

        /// <summary>
        /// Assigned from the arguments of the four-argument m_mthShow overload; nothing else in
        /// this class assigns them.
        /// </summary>
        public  RichTextBox txView;
        public  RichTextBox txAdvance;

        /// <summary>
        /// Backing text for the reuse result: filled only when the user answers Yes in
        /// m_btnReUse_Click, otherwise left empty.
        /// </summary>
        private string m_strView = string.Empty;
        private string m_strAdvance = string.Empty;

        /// <summary>
        /// Read-only access to the image findings text copied by the reuse button.
        /// </summary>
        public string m_StrView 
        {
            get 
            {
                return this.m_strView;
            }       
        }

        /// <summary>
        /// Read-only access to the diagnostic opinion text copied by the reuse button.
        /// </summary>
        public string m_StrAdvance 
        {
            get 
            {
                return this.m_strAdvance;
            }    
        }

        private System.Windows.Forms.ListView lstPacs;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colCheckItem;
        private System.Windows.Forms.ColumnHeader colImageDesc;
        private System.Windows.Forms.ColumnHeader colReference;
        internal System.Windows.Forms.TextBox txtImageNo;
        internal System.Windows.Forms.TextBox txtExamineName;
        private System.Windows.Forms.Label lblCheckArea;
        private System.Windows.Forms.Label lblImageNo;
        private System.Windows.Forms.Label lblAduitDoctor;
        private System.Windows.Forms.Label lblReportDoctor;
        internal System.Windows.Forms.TextBox txtAduitDoctor;
        internal System.Windows.Forms.TextBox txtReportDoctor;
        private System.Windows.Forms.Panel m_pnlReport;
        internal System.Windows.Forms.TextBox txtTechDoctor;
        private System.Windows.Forms.Label lblTechDoctor;
        internal System.Windows.Forms.TextBox txtExaminePrompt;
        private System.Windows.Forms.Label lblExaminePrompt;
        internal System.Windows.Forms.TextBox txtExamineDesc;
        private System.Windows.Forms.Label lblExamineDesc;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage m_tapReport;
        private System.Windows.Forms.TabPage m_tapImage;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_pnlImage;
        private System.Windows.Forms.ContextMenuStrip m_mnuImage;
        private System.Windows.Forms.ToolStripMenuItem m_mniOriginalImage;
        /// <summary>
        /// The picture box last pressed with the mouse, which is the image that the original-size
        /// menu opens; m_mthClearImage sets it back to null.
        /// </summary>
        private System.Windows.Forms.PictureBox m_picSelected;
        /// <summary>
        /// X offset where the next image box is placed; each m_mthAddImage advances it and
        /// m_mthClearImage resets it to 0.
        /// </summary>
        private int m_intImageBoxX = 0;

        #region 变量
        private System.Windows.Forms.ContextMenuStrip m_mnuLstPacs;
        private System.Windows.Forms.ToolStripMenuItem m_mniQuoteReport;
        private System.Windows.Forms.Button m_btnReUse;

        #endregion 变量

        #region 事件
        /// <summary>
        /// Raised by the quote menu item with the selected row's findings and opinion; with no
        /// subscriber, m_mnuLstPacs_Opening cancels the menu.
        /// </summary>
        public event EventHandler<QuoteReportEventArgs> ItemClickedHandler;
        #endregion 事件




        /// <summary>
        /// InitializeComponent must run first because it creates every child control that later
        /// methods touch.
        /// </summary>
        public ctlPacsReportList()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            this.InitializeComponent();

            this.strRegisterID = String.Empty;
            this.strCheckID = String.Empty;
        }


        /// <summary>
        /// Resets the control: list rows, image boxes and bitmaps, every TextBox directly inside
        /// m_pnlReport, and both IDs.
        /// </summary>
        public override void m_mthClearData()
        {
            lstPacs.Items.Clear();
            m_mthClearImage();

            foreach (System.Windows.Forms.Control objControl in m_pnlReport.Controls)
            {
                if (objControl is TextBox)
                {
                    objControl.Text = string.Empty;
                }
            }
            this.strRegisterID = String.Empty;
            this.strCheckID = String.Empty;
        }

        /// <summary>
        /// Attached to MouseDown for any button, so a right-click picks the box before its context
        /// menu opens.
        /// </summary>
        private void box_MouseClick(object sender, MouseEventArgs e)
        {
            m_picSelected = (PictureBox)sender;
        }

        /// <summary>
        /// Appends one image box to the strip, scaled to the image tab's height with the image's
        /// aspect ratio kept.
        /// </summary>
        private void m_mthAddImage(System.Drawing.Image p_objImage)
        {
            PictureBox objImage = new PictureBox();
            objImage.SizeMode = PictureBoxSizeMode.StretchImage;
            objImage.BorderStyle = BorderStyle.FixedSingle;
            // Width is aspect ratio times tab height; for example, an 800x600 image on a
            // 249-pixel-tall tab gives (800/600)*249 = 332.
            int intImageBoxWidth = (int)(((double)p_objImage.Width / p_objImage.Height) * m_tapImage.Height);
            objImage.Size = new Size(intImageBoxWidth, m_tapImage.Height);
            // A new PictureBox starts at Y 0, so every box sits along the top edge; only X
            // changes.
            objImage.Location = new Point(m_intImageBoxX, objImage.Location.Y);
            // Leaves a 10-pixel gap, so after the 332-wide example box the next box starts at X
            // 342.
            m_intImageBoxX += (intImageBoxWidth + 10);
            objImage.Anchor = AnchorStyles.Left;
            objImage.Image = p_objImage;
            objImage.MouseDown += new MouseEventHandler(box_MouseClick);
            objImage.ContextMenuStrip = m_mnuImage;
            m_pnlImage.Controls.Add(objImage);
        }

        /// <summary>
        /// Removes and disposes every image box together with its bitmap, then resets the selection
        /// and the layout cursor.
        /// </summary>
        private void m_mthClearImage()
        {
            // The controls are copied out first so that they can still be disposed after
            // Controls.Clear detaches them from the panel.
            System.Windows.Forms.Control[] arrOldControls = new System.Windows.Forms.Control[m_pnlImage.Controls.Count];
            m_pnlImage.Controls.CopyTo(arrOldControls, 0);
            m_pnlImage.Controls.Clear();
            foreach (System.Windows.Forms.Control objOld in arrOldControls)
            {
                PictureBox objOldBox = objOld as PictureBox;
                if (objOldBox != null && objOldBox.Image != null)
                {
                    // The image is detached from the box before it is disposed, so the box never
                    // holds a disposed bitmap.
                    System.Drawing.Image objOldImage = objOldBox.Image;
                    objOldBox.Image = null;
                    objOldImage.Dispose();
                }
                objOld.Dispose();
            }
            m_picSelected = null;
            m_intImageBoxX = 0;
        }

        /// <summary>
        /// Loads the check list for a registration ID; rows are added after any items already in
        /// the list, and nothing here clears it.
        /// </summary>
        public override void m_mthShowData(string p_strRegisterID)
        {
            this.strRegisterID = p_strRegisterID;
            DataTable objTable = null;
            long lngRes = -1;           
            // System setting "3032" equal to "0" selects the _talrara query service. Any other value
            // selects Inf_clsPacsQuery. The same switch is repeated in every load below.
            String strTALRARA = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3032",tmphjalririaid);

            // The two services take the hjalriria ID in different argument positions for
            // m_mthCheckList: last after the out table, or before it.
            if (strTALRARA == "0")
            {
                
                // A fresh proxy is created for each call and dropped right after it.
                Pacs.Control.Svc.Inf_clsPacsQuery_talrara objResult = clsServiceProxyFactory.Create<Pacs.Control.Svc.Inf_clsPacsQuery_talrara>();
                lngRes = objResult.m_mthCheckList(this.strRegisterID, out objTable,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objResult = null;
            }
            else
            {
                
                Pacs.Control.Svc.Inf_clsPacsQuery objResult = clsServiceProxyFactory.Create<Pacs.Control.Svc.Inf_clsPacsQuery>();
                lngRes = objResult.m_mthCheckList(this.strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objTable);
                objResult = null;
            }   
   

            // Only a positive result with a non-null table fills the list; any other outcome
            // leaves the list unchanged and reports nothing.
            if (lngRes > 0 && objTable != null)
            {
                ListViewItem objListItem = null;
                lstPacs.BeginUpdate();
                foreach (DataRow objRow in objTable.Rows)
                {
                    // Row column 0 fills the first (name) column, then 9, 13, 7 and 8 fill the
                    // date, check item, image findings and diagnostic opinion columns.
                    objListItem = new ListViewItem(objRow[0].ToString());
                    objListItem.SubItems.Add(objRow[9].ToString());
                    objListItem.SubItems.Add(objRow[13].ToString());
                    objListItem.SubItems.Add(objRow[7].ToString());
                    objListItem.SubItems.Add(objRow[8].ToString());
                    // The whole row is kept so that lstPacs_Click and the quote menu can read
                    // columns 3, 6 to 8, 10 to 12 and 15 without another query.
                    objListItem.Tag = objRow;
                    lstPacs.Items.Add(objListItem);
                }
                lstPacs.EndUpdate();
            }
        }

        /// <summary>
        /// Only records the two IDs; it performs no query and changes nothing on screen.
        /// </summary>
        public void m_mthShowData(string p_strRegisterID, string p_strCheckID)
        {
            this.strRegisterID = p_strRegisterID;
            this.strCheckID = p_strCheckID;
        }

        /// <summary>
        /// Loads reports matching p_strParam, passing p_intType through unchanged; here both
        /// services take the same argument order.
        /// </summary>
        public void m_mthShow(string p_strParam, int p_intType)
        {
            DataTable objTable = null;            
            String strTALRARA = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3032",tmphjalririaid);
            
            long lngRes = -1;
            if (strTALRARA == "0")
            {
                Pacs.Control.Svc.Inf_clsPacsQuery_talrara objResult = clsServiceProxyFactory.Create<Pacs.Control.Svc.Inf_clsPacsQuery_talrara>();
                lngRes = objResult.m_lngGetReport(p_strParam, p_intType, out objTable,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objResult = null;
            }
            else
            {
                Pacs.Control.Svc.Inf_clsPacsQuery objResult = clsServiceProxyFactory.Create<Pacs.Control.Svc.Inf_clsPacsQuery>();
                lngRes = objResult.m_lngGetReport(p_strParam, p_intType, out objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objResult = null;
            }  
            if (lngRes > 0 && objTable != null)
            {
                ListViewItem objListItem = null;
                lstPacs.BeginUpdate();
                foreach (DataRow objRow in objTable.Rows)
                {
                    objListItem = new ListViewItem(objRow[0].ToString());
                    objListItem.SubItems.Add(objRow[9].ToString());
                    objListItem.SubItems.Add(objRow[13].ToString());
                    objListItem.SubItems.Add(objRow[7].ToString());
                    objListItem.SubItems.Add(objRow[8].ToString());
                    objListItem.Tag = objRow;
                    lstPacs.Items.Add(objListItem);
                }
                lstPacs.EndUpdate();

                // The right-click handler is attached only after a load returns at least one row,
                // and it is what assigns the row context menu.
                if (objTable.Rows.Count > 0)
                {
                    lstPacs.MouseDown += new MouseEventHandler(lstPacs_MouseDown);
                }
            }
        }

        /// <summary>
        /// Same load as the two-argument overload, and it also stores the two rich text boxes given
        /// by the caller.
        /// </summary>
        public void m_mthShow(string p_strParam, int p_intType,RichTextBox txView,RichTextBox txAdvance )
        {
            this.txView = txView;
            this.txAdvance = txAdvance;
            
            DataTable objTable = null;   
            String strTALRARA = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3032",tmphjalririaid);
            long lngRes = -1;
            if (strTALRARA == "0")
            {
                
                Pacs.Control.Svc.Inf_clsPacsQuery_talrara objResult = clsServiceProxyFactory.Create<Pacs.Control.Svc.Inf_clsPacsQuery_talrara>();
                lngRes = objResult.m_lngGetReport(p_strParam, p_intType, out objTable,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objResult = null;
            }
            else
            {               
                Pacs.Control.Svc.Inf_clsPacsQuery objResult = clsServiceProxyFactory.Create<Pacs.Control.Svc.Inf_clsPacsQuery>();
                lngRes = objResult.m_lngGetReport(p_strParam, p_intType, out objTable,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objResult = null;
            }
            if (lngRes > 0 && objTable != null)
            {
                ListViewItem objListItem = null;
                lstPacs.BeginUpdate();
                foreach (DataRow objRow in objTable.Rows)
                {
                    objListItem = new ListViewItem(objRow[0].ToString());
                    objListItem.SubItems.Add(objRow[9].ToString());
                    objListItem.SubItems.Add(objRow[13].ToString());
                    objListItem.SubItems.Add(objRow[7].ToString());
                    objListItem.SubItems.Add(objRow[8].ToString());
                    objListItem.Tag = objRow;
                    lstPacs.Items.Add(objListItem);
                }
                lstPacs.EndUpdate();

                if (objTable.Rows.Count > 0)
                {
                    lstPacs.MouseDown += new MouseEventHandler(lstPacs_MouseDown);                    
                }
            }
        }

        private void lstPacs_DoubleClick(object sender, System.EventArgs e)
        {

            
        }
  
        /// <summary>
        /// Shows the chosen image at its natural size, because AutoSize resizes the picture to the
        /// image and the form adds 8 and 25 pixels to that size.
        /// </summary>
        private void m_mniOriginalImage_Click(object sender, System.EventArgs e)
        {
            frmOriginalImage objForm = new frmOriginalImage();
            // m_picSelected is set by the MouseDown on an image box, and this menu is attached
            // only to image boxes.
            objForm.m_picImage.Image = m_picSelected.Image;
            objForm.m_picImage.SizeMode = PictureBoxSizeMode.AutoSize;
            objForm.Size = new Size(objForm.m_picImage.Size.Width + 8, objForm.m_picImage.Size.Height + 25);
            objForm.ShowDialog();
        }

        /// <summary>
        /// Images are cleared before the selection is checked, so a click that selects nothing
        /// still empties the image strip while the text boxes keep their old values.
        /// </summary>
        private void lstPacs_Click(object sender, System.EventArgs e)
        {
            m_mthClearImage();

            if (lstPacs.SelectedItems.Count > 0)
            {
                DataRow objRow = lstPacs.SelectedItems[0].Tag as DataRow;

                if (objRow != null)
                {
                    txtImageNo.Text = objRow[3].ToString();
                    txtExamineName.Text = objRow[6].ToString();
                    txtExamineDesc.Text = objRow[7].ToString();
                    txtExaminePrompt.Text = objRow[8].ToString();

                    txtReportDoctor.Text = objRow[10].ToString();
                    txtAduitDoctor.Text = objRow[11].ToString();
                    txtTechDoctor.Text = objRow[12].ToString();

                    //患者图像信息进行加载
                    if (!(objRow[15] is DBNull))
                    {
                        // Images are fetched only when column 15 is not DBNull; they are looked up
                        // by the check number in column 3. Any exception is swallowed, so images
                        // already added before a failure stay on screen.
                        try
                        {
                            System.Collections.Generic.List<object> AlReportImage = new System.Collections.Generic.List<object>(); 
                            #region 第二种取图像的方式
                            string strCheckNo = objRow[3].ToString();  //获取检查号            
                            String strTALRARA = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3032",tmphjalririaid);
                            if (strTALRARA == "0")
                            {                                
                                // This service's image call takes no hjalriria ID, unlike the
                                // other branch.
                                Pacs.Control.Svc.Inf_clsPacsQuery_talrara objResult = clsServiceProxyFactory.Create<Pacs.Control.Svc.Inf_clsPacsQuery_talrara>();
                                // This service's image call takes no hjalriria ID, unlike the other
                                // branch.
                                objResult.m_lngNewGetaReportImage(strCheckNo, out AlReportImage);
                                objResult = null;                                
                            }
                            else
                            {             
                                Pacs.Control.Svc.Inf_clsPacsQuery objResult = clsServiceProxyFactory.Create<Pacs.Control.Svc.Inf_clsPacsQuery>();
                                objResult.m_lngNewGetaReportImage(strCheckNo, out AlReportImage,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                objResult = null;
                            } 

                        
                            byte[] objByte = null;
                            System.Drawing.Image objImage = null;
                            System.IO.MemoryStream objStream = null;
                            // Each element is cast to byte[] and null entries are skipped; the
                            // stream is not disposed because a Bitmap created from a stream needs
                            // that stream for as long as the image is used.
                            foreach (Object o in AlReportImage)
                            {
                                objByte = (byte[])o;
                                if (objByte != null)
                                {
                                    objStream = new System.IO.MemoryStream(objByte);
                                    objImage = new Bitmap(objStream);
                                    this.m_mthAddImage(objImage);
                                }
                            }                            
                            #endregion
                        }
                        catch
                        {
                        }
                    }


                }
            }

        }
        # region 引用图像所见及诊断意见

        /// <summary>
        /// 右键弹出菜单（引用图像所见及诊断意见）
        /// </summary>
        private void m_mniQuoteReport_Click(object sender, System.EventArgs e)
        {
            // Quotes columns 7 and 8, the same values shown in the findings and opinion list
            // columns and in txtExamineDesc/txtExaminePrompt.
            if (lstPacs.SelectedItems.Count > 0)
            {
                DataRow objRow = lstPacs.SelectedItems[0].Tag as DataRow;

                if (objRow != null)
                {

                    string[] strQuoteReports = new string[2];
                    strQuoteReports[0] = objRow[7].ToString(); //引用图像所见
                    strQuoteReports[1] = objRow[8].ToString(); //引用诊断意见

                    QuoteReportEventArgs e1 = new QuoteReportEventArgs(strQuoteReports);
                    if (this.ItemClickedHandler != null)
                        this.ItemClickedHandler(this, e1);
                }
            }
        }

        #endregion

        /// <summary>
        /// pacs右键事件（引用图像所见及诊断意见）
        /// </summary>
        private void lstPacs_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click over a row attaches the quote menu and a right-click on empty space
            // removes it, so the menu appears only over items; other buttons leave the menu as it
            // is.
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem objLsvItem = lstPacs.GetItemAt(e.X, e.Y);
                if (objLsvItem != null)
                {
                    lstPacs.ContextMenuStrip = m_mnuLstPacs;
                }
                else
                {
                    lstPacs.ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// 右键弹出菜单（引用图像所见及诊断意见）
        /// </summary>
        private void m_mnuLstPacs_Opening(object sender, CancelEventArgs e)
        {
            // The menu is cancelled when no row is selected or nobody listens to
            // ItemClickedHandler, since quoting would have no effect.
            if (lstPacs.SelectedIndices.Count == 0 || (this.ItemClickedHandler == null))
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// 复用检查所见诊断意见
        /// </summary>
        private void m_btnReUse_Click(object sender, EventArgs e)
        {
            // An empty findings box means no usable row is selected; the notice uses Yes/No
            // buttons, but either answer simply returns.
            if (this.txtExamineDesc.Text == String.Empty)
            {
                MessageBox.Show("请选中复用的记录！", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            DialogResult dr = MessageBox.Show("是否复用选中的“图像所见”以及“参考意见”？该操作将覆盖这2项之前的数据，请确认！", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);

            if (dr == DialogResult.Yes)
            {
                // The text is copied before the control disposes itself, and it stays readable
                // through m_StrView and m_StrAdvance after disposal.
                this.m_strView = this.txtExamineDesc.Text;
                this.m_strAdvance = this.txtExaminePrompt.Text;

                this.Dispose();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container, which holds the two context menus, is disposed here;
            // base.Dispose releases the child controls.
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
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstPacs = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colCheckItem = new System.Windows.Forms.ColumnHeader();
            this.colImageDesc = new System.Windows.Forms.ColumnHeader();
            this.colReference = new System.Windows.Forms.ColumnHeader();
            this.txtImageNo = new System.Windows.Forms.TextBox();
            this.txtExamineName = new System.Windows.Forms.TextBox();
            this.lblCheckArea = new System.Windows.Forms.Label();
            this.lblImageNo = new System.Windows.Forms.Label();
            this.lblAduitDoctor = new System.Windows.Forms.Label();
            this.lblReportDoctor = new System.Windows.Forms.Label();
            this.txtAduitDoctor = new System.Windows.Forms.TextBox();
            this.txtReportDoctor = new System.Windows.Forms.TextBox();
            this.m_pnlReport = new System.Windows.Forms.Panel();
            this.txtExaminePrompt = new System.Windows.Forms.TextBox();
            this.lblExaminePrompt = new System.Windows.Forms.Label();
            this.txtExamineDesc = new System.Windows.Forms.TextBox();
            this.lblExamineDesc = new System.Windows.Forms.Label();
            this.txtTechDoctor = new System.Windows.Forms.TextBox();
            this.lblTechDoctor = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.m_tapReport = new System.Windows.Forms.TabPage();
            this.m_tapImage = new System.Windows.Forms.TabPage();
            this.m_pnlImage = new System.Windows.Forms.Panel();
            this.m_mnuImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_mniOriginalImage = new System.Windows.Forms.ToolStripMenuItem();
            this.m_mnuLstPacs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_mniQuoteReport = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnReUse = new System.Windows.Forms.Button();
            this.m_pnlReport.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.m_tapReport.SuspendLayout();
            this.m_tapImage.SuspendLayout();
            this.m_mnuImage.SuspendLayout();
            this.m_mnuLstPacs.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstPacs
            // 
            this.lstPacs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPacs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colDate,
            this.colCheckItem,
            this.colImageDesc,
            this.colReference});
            this.lstPacs.FullRowSelect = true;
            this.lstPacs.GridLines = true;
            this.lstPacs.Location = new System.Drawing.Point(0, 0);
            this.lstPacs.MultiSelect = false;
            this.lstPacs.Name = "lstPacs";
            this.lstPacs.Size = new System.Drawing.Size(519, 112);
            this.lstPacs.TabIndex = 0;
            this.lstPacs.UseCompatibleStateImageBehavior = false;
            this.lstPacs.View = System.Windows.Forms.View.Details;
            this.lstPacs.DoubleClick += new System.EventHandler(this.lstPacs_DoubleClick);
            this.lstPacs.Click += new System.EventHandler(this.lstPacs_Click);
            // 
            // colName
            // 
            this.colName.Text = "姓名";
            this.colName.Width = 76;
            // 
            // colDate
            // 
            this.colDate.Text = "检查日期";
            this.colDate.Width = 78;
            // 
            // colCheckItem
            // 
            this.colCheckItem.Text = "检查项目";
            this.colCheckItem.Width = 79;
            // 
            // colImageDesc
            // 
            this.colImageDesc.Text = "图象所见";
            this.colImageDesc.Width = 78;
            // 
            // colReference
            // 
            this.colReference.Text = "诊断参考意见";
            this.colReference.Width = 180;
            // 
            // txtImageNo
            // 
            this.txtImageNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImageNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtImageNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtImageNo.Location = new System.Drawing.Point(78, 37);
            this.txtImageNo.Name = "txtImageNo";
            this.txtImageNo.ReadOnly = true;
            this.txtImageNo.Size = new System.Drawing.Size(419, 21);
            this.txtImageNo.TabIndex = 323;
            // 
            // txtExamineName
            // 
            this.txtExamineName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExamineName.BackColor = System.Drawing.SystemColors.Window;
            this.txtExamineName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExamineName.Location = new System.Drawing.Point(78, 65);
            this.txtExamineName.MaxLength = 50;
            this.txtExamineName.Name = "txtExamineName";
            this.txtExamineName.ReadOnly = true;
            this.txtExamineName.Size = new System.Drawing.Size(419, 21);
            this.txtExamineName.TabIndex = 330;
            // 
            // lblCheckArea
            // 
            this.lblCheckArea.AutoSize = true;
            this.lblCheckArea.Location = new System.Drawing.Point(10, 69);
            this.lblCheckArea.Name = "lblCheckArea";
            this.lblCheckArea.Size = new System.Drawing.Size(59, 12);
            this.lblCheckArea.TabIndex = 314;
            this.lblCheckArea.Text = "检查部位:";
            // 
            // lblImageNo
            // 
            this.lblImageNo.AutoSize = true;
            this.lblImageNo.BackColor = System.Drawing.Color.Transparent;
            this.lblImageNo.Location = new System.Drawing.Point(10, 41);
            this.lblImageNo.Name = "lblImageNo";
            this.lblImageNo.Size = new System.Drawing.Size(59, 12);
            this.lblImageNo.TabIndex = 322;
            this.lblImageNo.Text = "影 像 号:";
            // 
            // lblAduitDoctor
            // 
            this.lblAduitDoctor.AutoSize = true;
            this.lblAduitDoctor.Location = new System.Drawing.Point(180, 14);
            this.lblAduitDoctor.Name = "lblAduitDoctor";
            this.lblAduitDoctor.Size = new System.Drawing.Size(59, 12);
            this.lblAduitDoctor.TabIndex = 318;
            this.lblAduitDoctor.Text = "审核医师:";
            // 
            // lblReportDoctor
            // 
            this.lblReportDoctor.AutoSize = true;
            this.lblReportDoctor.Location = new System.Drawing.Point(10, 13);
            this.lblReportDoctor.Name = "lblReportDoctor";
            this.lblReportDoctor.Size = new System.Drawing.Size(59, 12);
            this.lblReportDoctor.TabIndex = 319;
            this.lblReportDoctor.Text = "报告医师:";
            // 
            // txtAduitDoctor
            // 
            this.txtAduitDoctor.BackColor = System.Drawing.SystemColors.Window;
            this.txtAduitDoctor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAduitDoctor.Location = new System.Drawing.Point(248, 10);
            this.txtAduitDoctor.Name = "txtAduitDoctor";
            this.txtAduitDoctor.ReadOnly = true;
            this.txtAduitDoctor.Size = new System.Drawing.Size(81, 21);
            this.txtAduitDoctor.TabIndex = 331;
            // 
            // txtReportDoctor
            // 
            this.txtReportDoctor.BackColor = System.Drawing.SystemColors.Window;
            this.txtReportDoctor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtReportDoctor.Location = new System.Drawing.Point(78, 9);
            this.txtReportDoctor.Name = "txtReportDoctor";
            this.txtReportDoctor.ReadOnly = true;
            this.txtReportDoctor.Size = new System.Drawing.Size(81, 21);
            this.txtReportDoctor.TabIndex = 332;
            // 
            // m_pnlReport
            // 
            this.m_pnlReport.Controls.Add(this.m_btnReUse);
            this.m_pnlReport.Controls.Add(this.txtExaminePrompt);
            this.m_pnlReport.Controls.Add(this.lblExaminePrompt);
            this.m_pnlReport.Controls.Add(this.txtExamineDesc);
            this.m_pnlReport.Controls.Add(this.lblExamineDesc);
            this.m_pnlReport.Controls.Add(this.txtTechDoctor);
            this.m_pnlReport.Controls.Add(this.lblTechDoctor);
            this.m_pnlReport.Controls.Add(this.txtReportDoctor);
            this.m_pnlReport.Controls.Add(this.lblReportDoctor);
            this.m_pnlReport.Controls.Add(this.txtAduitDoctor);
            this.m_pnlReport.Controls.Add(this.lblAduitDoctor);
            this.m_pnlReport.Controls.Add(this.txtImageNo);
            this.m_pnlReport.Controls.Add(this.lblImageNo);
            this.m_pnlReport.Controls.Add(this.lblCheckArea);
            this.m_pnlReport.Controls.Add(this.txtExamineName);
            this.m_pnlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlReport.Location = new System.Drawing.Point(3, 3);
            this.m_pnlReport.Name = "m_pnlReport";
            this.m_pnlReport.Size = new System.Drawing.Size(505, 243);
            this.m_pnlReport.TabIndex = 333;
            // 
            // txtExaminePrompt
            // 
            this.txtExaminePrompt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExaminePrompt.BackColor = System.Drawing.SystemColors.Window;
            this.txtExaminePrompt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExaminePrompt.Location = new System.Drawing.Point(78, 165);
            this.txtExaminePrompt.Multiline = true;
            this.txtExaminePrompt.Name = "txtExaminePrompt";
            this.txtExaminePrompt.ReadOnly = true;
            this.txtExaminePrompt.Size = new System.Drawing.Size(419, 76);
            this.txtExaminePrompt.TabIndex = 338;
            // 
            // lblExaminePrompt
            // 
            this.lblExaminePrompt.AutoSize = true;
            this.lblExaminePrompt.Location = new System.Drawing.Point(10, 168);
            this.lblExaminePrompt.Name = "lblExaminePrompt";
            this.lblExaminePrompt.Size = new System.Drawing.Size(59, 12);
            this.lblExaminePrompt.TabIndex = 337;
            this.lblExaminePrompt.Text = "诊断意见:";
            // 
            // txtExamineDesc
            // 
            this.txtExamineDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExamineDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtExamineDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExamineDesc.Location = new System.Drawing.Point(78, 94);
            this.txtExamineDesc.Multiline = true;
            this.txtExamineDesc.Name = "txtExamineDesc";
            this.txtExamineDesc.ReadOnly = true;
            this.txtExamineDesc.Size = new System.Drawing.Size(419, 65);
            this.txtExamineDesc.TabIndex = 336;
            // 
            // lblExamineDesc
            // 
            this.lblExamineDesc.AutoSize = true;
            this.lblExamineDesc.Location = new System.Drawing.Point(10, 97);
            this.lblExamineDesc.Name = "lblExamineDesc";
            this.lblExamineDesc.Size = new System.Drawing.Size(59, 12);
            this.lblExamineDesc.TabIndex = 335;
            this.lblExamineDesc.Text = "图像所见:";
            // 
            // txtTechDoctor
            // 
            this.txtTechDoctor.BackColor = System.Drawing.SystemColors.Window;
            this.txtTechDoctor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTechDoctor.Location = new System.Drawing.Point(416, 10);
            this.txtTechDoctor.Name = "txtTechDoctor";
            this.txtTechDoctor.ReadOnly = true;
            this.txtTechDoctor.Size = new System.Drawing.Size(81, 21);
            this.txtTechDoctor.TabIndex = 334;
            // 
            // lblTechDoctor
            // 
            this.lblTechDoctor.AutoSize = true;
            this.lblTechDoctor.Location = new System.Drawing.Point(351, 14);
            this.lblTechDoctor.Name = "lblTechDoctor";
            this.lblTechDoctor.Size = new System.Drawing.Size(59, 12);
            this.lblTechDoctor.TabIndex = 333;
            this.lblTechDoctor.Text = "技    师:";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.m_tapReport);
            this.tabControl1.Controls.Add(this.m_tapImage);
            this.tabControl1.Location = new System.Drawing.Point(0, 118);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(519, 274);
            this.tabControl1.TabIndex = 334;
            // 
            // m_tapReport
            // 
            this.m_tapReport.Controls.Add(this.m_pnlReport);
            this.m_tapReport.Location = new System.Drawing.Point(4, 21);
            this.m_tapReport.Name = "m_tapReport";
            this.m_tapReport.Padding = new System.Windows.Forms.Padding(3);
            this.m_tapReport.Size = new System.Drawing.Size(511, 249);
            this.m_tapReport.TabIndex = 0;
            this.m_tapReport.Text = "报告";
            this.m_tapReport.UseVisualStyleBackColor = true;
            // 
            // m_tapImage
            // 
            this.m_tapImage.Controls.Add(this.m_pnlImage);
            this.m_tapImage.Location = new System.Drawing.Point(4, 21);
            this.m_tapImage.Name = "m_tapImage";
            this.m_tapImage.Padding = new System.Windows.Forms.Padding(3);
            this.m_tapImage.Size = new System.Drawing.Size(511, 249);
            this.m_tapImage.TabIndex = 1;
            this.m_tapImage.Text = "图像";
            this.m_tapImage.UseVisualStyleBackColor = true;
            // 
            // m_pnlImage
            // 
            this.m_pnlImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlImage.AutoScroll = true;
            this.m_pnlImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnlImage.Location = new System.Drawing.Point(0, 0);
            this.m_pnlImage.Name = "m_pnlImage";
            this.m_pnlImage.Size = new System.Drawing.Size(511, 249);
            this.m_pnlImage.TabIndex = 0;
            // 
            // m_mnuImage
            // 
            this.m_mnuImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniOriginalImage});
            this.m_mnuImage.Name = "m_mnuImage";
            this.m_mnuImage.Size = new System.Drawing.Size(119, 26);
            // 
            // m_mniOriginalImage
            // 
            this.m_mniOriginalImage.Name = "m_mniOriginalImage";
            this.m_mniOriginalImage.Size = new System.Drawing.Size(118, 22);
            this.m_mniOriginalImage.Text = "原始大小";
            this.m_mniOriginalImage.Click += new System.EventHandler(this.m_mniOriginalImage_Click);
            // 
            // m_mnuLstPacs
            // 
            this.m_mnuLstPacs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_mniQuoteReport});
            this.m_mnuLstPacs.Name = "m_mnuLstPacs";
            this.m_mnuLstPacs.Size = new System.Drawing.Size(203, 26);
            this.m_mnuLstPacs.Opening += new System.ComponentModel.CancelEventHandler(this.m_mnuLstPacs_Opening);
            // 
            // m_mniQuoteReport
            // 
            this.m_mniQuoteReport.Name = "m_mniQuoteReport";
            this.m_mniQuoteReport.Size = new System.Drawing.Size(202, 22);
            this.m_mniQuoteReport.Text = "引用图像所见及诊断意见";
            this.m_mniQuoteReport.Click += new System.EventHandler(this.m_mniQuoteReport_Click);
            // 
            // m_btnReUse
            // 
            this.m_btnReUse.Location = new System.Drawing.Point(12, 207);
            this.m_btnReUse.Name = "m_btnReUse";
            this.m_btnReUse.Size = new System.Drawing.Size(57, 23);
            this.m_btnReUse.TabIndex = 339;
            this.m_btnReUse.Text = "复用";
            this.m_btnReUse.UseVisualStyleBackColor = true;
            this.m_btnReUse.Click += new System.EventHandler(this.m_btnReUse_Click);
            // 
            // ctlPacsReportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lstPacs);
            this.Name = "ctlPacsReportList";
            this.Size = new System.Drawing.Size(519, 393);
            this.m_pnlReport.ResumeLayout(false);
            this.m_pnlReport.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.m_tapReport.ResumeLayout(false);
            this.m_tapImage.ResumeLayout(false);
            this.m_mnuImage.ResumeLayout(false);
            this.m_mnuLstPacs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
