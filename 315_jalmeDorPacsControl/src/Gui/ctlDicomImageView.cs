/*
 * Shows the most recent examination for a registration: its findings and suggestion text, plus
 * DICOM images in an ActiveX viewer. When the control loads, the viewer is initialised and a data
 * dictionary is loaded from a 3rd folder beside the assembly; if that fails, the user is asked to
 * pick a file. m_mthShowData clears the viewer and fills it from a service proxy query, and
 * m_mthClearData empties it. The mouse wheel zooms while Ctrl is held and otherwise pages through
 * the loaded images. QuoteReportEventArgs carries an array of quoted report texts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using System.Collections.Generic;
using jalmeDor.Pacs.Control.Svc;
using AxVBoxLib;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pacs.Control.Gui
{
    /// <summary>
    /// 引用报告事件参数
    /// </summary>
    public class QuoteReportEventArgs : EventArgs
    {
        private string[] _strQuoteTextArr;
        public QuoteReportEventArgs(string[] p_strQuoteTextArr)
        {
            // Keeps the caller's array reference as given, so later changes to that array show
            // through m_strQuoteTextArr.
            _strQuoteTextArr = p_strQuoteTextArr;
        }

        /// <summary>
        /// 引用的历史报告内容数组
        /// </summary>
        public string[] m_strQuoteTextArr
        {
            get { return _strQuoteTextArr; }
        }
    }

    public class ctlDicomImageView : jalmeDor.Base.Control.ctlShareControlBase
    {
        /// <summary>
        /// Holds the registration currently shown: set by m_mthShowData, and emptied by the
        /// constructor and m_mthClearData.
        /// </summary>
        public string strRegisterID;

        private System.ComponentModel.IContainer components = null;
        public AxVBoxLib.AxVBox axViewBox;
        private System.Windows.Forms.Label lblimage;
        private System.Windows.Forms.Label lblreference;
        private System.Windows.Forms.TextBox txtimage;
        private System.Windows.Forms.TextBox txtreference;
        private System.Windows.Forms.Label lblTitle;

        public ctlDicomImageView()
        {
            InitializeComponent();
            strRegisterID = string.Empty;
        }

        /// <summary>
        /// 初始化影像控件
        /// </summary>
        private void InitViewBox()
        {
            axViewBox.InitControl("");

            string strAssemblyLocation = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string strParentPath = System.IO.Path.GetDirectoryName(strAssemblyLocation);
            string strImagePath = strParentPath + @"\3rd\dicom.dic";

            // A return value of 0 is treated as a failed dictionary load.
            if (axViewBox.LoadDcmDict(strImagePath) == 0)
            {
                OpenFileDialog OpenFile_Dialog = new OpenFileDialog();
                OpenFile_Dialog.Filter = "dic files (*.dic)|*.*";
                OpenFile_Dialog.DefaultExt = ".dic";
                OpenFile_Dialog.Title = "请选择有效的数据字典文件...";
                if (OpenFile_Dialog.ShowDialog() == DialogResult.OK)
                {
                    strImagePath = OpenFile_Dialog.FileName;
                    if (axViewBox.LoadDcmDict(strImagePath) == 0)
                    {
                        MessageBox.Show("数据字典加载失败!");
                        return;
                    }
                }
            }

            // Skipped when the file picked in the dialog also fails to load, but still reached
            // when the dialog is cancelled.
            axViewBox.Arrange(1, 1);
        }

        public override void m_mthClearData()
        {
            axViewBox.ClearData();
            txtimage.Text = string.Empty;
            txtreference.Text = string.Empty;
            strRegisterID = string.Empty;
        }

        /// <summary>
        /// 显示检查影像
        /// </summary>
        /// <param name="p_strRegisterID">报到</param>
        public override void m_mthShowData(string p_strRegisterID)
        {
            strRegisterID = p_strRegisterID;

            // Clears first, so a failed query leaves an empty viewer and empty text boxes rather
            // than the previous registration's data.
            axViewBox.ClearData();
            txtimage.Text = string.Empty;
            txtreference.Text = string.Empty;
            lblTitle.Text = "最近一次检查项目";
            DataTable dtResult = null;
            List<object> lstImage = null;
            Inf_clsPacsQuery objPacsQuery = clsServiceProxyFactory.Create<Inf_clsPacsQuery>();
            long lngRes = objPacsQuery.m_mthGetResult(strRegisterID, out dtResult, out lstImage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Only a positive result counts as success; otherwise nothing below runs, including
            // the fit and apply calls.
            if (lngRes > 0)
            {
                string strText = string.Empty;
                // Only the first row is shown: column 0 is the date, 1 the findings, 2 the
                // suggestion and 4 the category. On failure or no rows, the text boxes stay empty
                // and the title keeps its default text.
                if (dtResult.Rows.Count > 0)
                {
                    txtimage.Text = dtResult.Rows[0][1].ToString();
                    txtreference.Text = dtResult.Rows[0][2].ToString();
                    strText = "最近一次检查项目 [category]  日期 [date]";
                    strText = strText.Replace("[category]", dtResult.Rows[0][4].ToString());
                    strText = strText.Replace("[date]", dtResult.Rows[0][0].ToString());
                    lblTitle.Text = strText;
                }

                if (lstImage != null && lstImage.Count > 0)
                {
                    foreach (object objByte in lstImage)
                    {
                        // Each list element is passed to the viewer as an untyped object, in list
                        // order.
                        axViewBox.AddImageFromStream(objByte);
                    }
                }

                axViewBox.CellsAutoFit();           //计算放缩系数
                axViewBox.ApplyHqiService(0);       //应用系数
            }

            objPacsQuery = null;
        }

        #region 初始化与释放
        /// <summary>
        /// Wired to Load in InitializeComponent, so the dictionary is loaded once when the control
        /// first loads.
        /// </summary>
        private void PacsControl1_Load(object sender, EventArgs e)
        {
            InitViewBox();
        }     

        /// <summary>
        /// Both flags are recomputed on every plain wheel event and are read only in that handler.
        /// </summary>
        private bool m_blnFirst = false;

        /// <summary>
        /// 前后翻页
        /// </summary>
        private bool m_blnLast = false;
        /// <summary>
        /// 处理滚轮事件
        /// </summary>
        private void axViewBox_MouseWheelEvent(object sender, _DVBoxEvents_MouseWheelEvent e)
        {
            // 0x0008 is the Windows mouse-key flag for the Ctrl key.
            const int MK_CONTROL = 0x0008;
            if ((e.nFlags & MK_CONTROL) == MK_CONTROL)
            {
                float fx = 0, fy = 0;
                int nFlags = 0, index = 0;
                axViewBox.GetCellGt(0, ref fx, ref nFlags, ref index);//获得当前的放大系数
                // A forward notch subtracts 0.1 only while the factor is above 0.15, so 0.16
                // becomes 0.06. Otherwise, including a backward notch, 0.1 is added.
                if (e.zDelta > 0 && fx > 0.15)
                {
                    fx -= 0.1f;
                }
                else
                {
                    fx += 0.1f;
                }
                axViewBox.Manify(0, fx);
                axViewBox.ApplyHqiService(0);       //应用系数
            }
            else
            {
                // One wheel notch is 120, so zDelta 240 gives 2 and -120 gives -1.
                int nInterval = e.zDelta / 120;
                int index = axViewBox.GetImageIndexOfCell(0);
                m_blnFirst = (index == 0) ? true : false;
                m_blnLast = (index == (int)axViewBox.GetImageCount() - 1) ? true : false;
                // Blocks moving past either end. At index 0 with zDelta 120, nInterval is 1 and
                // m_blnFirst is true, so Stack is skipped. With one image, both flags are true and
                // any nonzero step is blocked.
                if ((!m_blnFirst || nInterval <= 0) && (!m_blnLast || nInterval >= 0))
                {
                    // The sign is flipped, so a forward wheel steps back toward image 0.
                    axViewBox.Stack(-nInterval);
                }

                axViewBox.ApplyHqiService(0);       //应用系数
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The viewer is disposed with components only when components exists, before the
                // base class disposes.
                axViewBox.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlDicomImageView));
            this.axViewBox = new AxVBoxLib.AxVBox();
            this.lblimage = new System.Windows.Forms.Label();
            this.lblreference = new System.Windows.Forms.Label();
            this.txtimage = new System.Windows.Forms.TextBox();
            this.txtreference = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).BeginInit();
            this.SuspendLayout();
            // 
            // axViewBox
            // 
            this.axViewBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.axViewBox.Enabled = true;
            this.axViewBox.Location = new System.Drawing.Point(3, 17);
            this.axViewBox.Name = "axViewBox";
            this.axViewBox.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axViewBox.OcxState")));
            this.axViewBox.Size = new System.Drawing.Size(293, 287);
            this.axViewBox.TabIndex = 1;
            this.axViewBox.MouseWheelEvent += new AxVBoxLib._DVBoxEvents_MouseWheelEventHandler(this.axViewBox_MouseWheelEvent);
            // 
            // lblimage
            // 
            this.lblimage.AutoSize = true;
            this.lblimage.Location = new System.Drawing.Point(297, 17);
            this.lblimage.Name = "lblimage";
            this.lblimage.Size = new System.Drawing.Size(53, 12);
            this.lblimage.TabIndex = 2;
            this.lblimage.Text = "图像所见";
            // 
            // lblreference
            // 
            this.lblreference.AutoSize = true;
            this.lblreference.Location = new System.Drawing.Point(297, 138);
            this.lblreference.Name = "lblreference";
            this.lblreference.Size = new System.Drawing.Size(77, 12);
            this.lblreference.TabIndex = 3;
            this.lblreference.Text = "诊断参考意见";
            // 
            // txtimage
            // 
            this.txtimage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtimage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtimage.Location = new System.Drawing.Point(299, 32);
            this.txtimage.Multiline = true;
            this.txtimage.Name = "txtimage";
            this.txtimage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtimage.Size = new System.Drawing.Size(250, 103);
            this.txtimage.TabIndex = 4;
            // 
            // txtreference
            // 
            this.txtreference.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtreference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtreference.Location = new System.Drawing.Point(299, 153);
            this.txtreference.Multiline = true;
            this.txtreference.Name = "txtreference";
            this.txtreference.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtreference.Size = new System.Drawing.Size(250, 151);
            this.txtreference.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(3, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(101, 12);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "最近一次检查项目";
            // 
            // ctlDicomImageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axViewBox);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtreference);
            this.Controls.Add(this.txtimage);
            this.Controls.Add(this.lblreference);
            this.Controls.Add(this.lblimage);
            this.Name = "ctlDicomImageView";
            this.Size = new System.Drawing.Size(554, 310);
            this.Load += new System.EventHandler(this.PacsControl1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
