/*
 * Test window that hosts an ImageCaptor in the right-hand panel and shows each captured image in
 * the left picture box. On load it points the captor at a PicTemp folder under the startup path,
 * subscribes m_mthShowImage to CapturedEvent and starts the captor. The buttons pass through to
 * the captor's capture, start, format dialog and source dialog methods. On closing it disposes the
 * shown image, closes the captor and deletes the whole temporary folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// <para>标题: 视频采集测试窗口</para>
    /// <para>说明: </para>
    /// <para>功能: 完成视频采集功能</para>
    /// <para>创建日期: 2008-04-23</para>
    /// </summary>
    public class frmCapture : Form
    {
        #region 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_cmdCapture;
        private System.Windows.Forms.PictureBox m_picBox1;
        private System.Windows.Forms.Button m_cmdDelete;
        private System.Windows.Forms.Button m_cmdSetting;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.Button m_cmdSourceSetting;
        private System.Windows.Forms.Button m_cmdConnect;
        private System.Windows.Forms.Panel panel1;
        private ImageCaptor m_ctlCaptor;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cmdCapture = new System.Windows.Forms.Button();
            this.m_picBox1 = new System.Windows.Forms.PictureBox();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.m_cmdSetting = new System.Windows.Forms.Button();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.m_cmdSourceSetting = new System.Windows.Forms.Button();
            this.m_cmdConnect = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_ctlCaptor = new ImageCaptor();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdCapture
            // 
            this.m_cmdCapture.Location = new System.Drawing.Point(83, 245);
            this.m_cmdCapture.Name = "m_cmdCapture";
            this.m_cmdCapture.Size = new System.Drawing.Size(75, 23);
            this.m_cmdCapture.TabIndex = 1;
            this.m_cmdCapture.Text = "采集";
            this.m_cmdCapture.UseVisualStyleBackColor = true;
            this.m_cmdCapture.Click += new System.EventHandler(this.m_cmdCapture_Click);
            // 
            // m_picBox1
            // 
            this.m_picBox1.Location = new System.Drawing.Point(2, -1);
            this.m_picBox1.Name = "m_picBox1";
            this.m_picBox1.Size = new System.Drawing.Size(320, 240);
            this.m_picBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_picBox1.TabIndex = 2;
            this.m_picBox1.TabStop = false;
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Location = new System.Drawing.Point(359, 245);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(75, 23);
            this.m_cmdDelete.TabIndex = 3;
            this.m_cmdDelete.Text = "删除";
            this.m_cmdDelete.UseVisualStyleBackColor = true;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdSetting
            // 
            this.m_cmdSetting.Location = new System.Drawing.Point(245, 245);
            this.m_cmdSetting.Name = "m_cmdSetting";
            this.m_cmdSetting.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSetting.TabIndex = 5;
            this.m_cmdSetting.Text = "格式设置";
            this.m_cmdSetting.UseVisualStyleBackColor = true;
            this.m_cmdSetting.Click += new System.EventHandler(this.m_cmdSetting_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.Location = new System.Drawing.Point(497, 245);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(75, 23);
            this.m_cmdClose.TabIndex = 6;
            this.m_cmdClose.Text = "关闭";
            this.m_cmdClose.UseVisualStyleBackColor = true;
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // m_cmdSourceSetting
            // 
            this.m_cmdSourceSetting.Location = new System.Drawing.Point(164, 245);
            this.m_cmdSourceSetting.Name = "m_cmdSourceSetting";
            this.m_cmdSourceSetting.Size = new System.Drawing.Size(75, 23);
            this.m_cmdSourceSetting.TabIndex = 7;
            this.m_cmdSourceSetting.Text = "源设置";
            this.m_cmdSourceSetting.UseVisualStyleBackColor = true;
            this.m_cmdSourceSetting.Click += new System.EventHandler(this.m_cmdSourceSetting_Click);
            // 
            // m_cmdConnect
            // 
            this.m_cmdConnect.Location = new System.Drawing.Point(2, 245);
            this.m_cmdConnect.Name = "m_cmdConnect";
            this.m_cmdConnect.Size = new System.Drawing.Size(75, 23);
            this.m_cmdConnect.TabIndex = 8;
            this.m_cmdConnect.Text = "连接";
            this.m_cmdConnect.UseVisualStyleBackColor = true;
            this.m_cmdConnect.Click += new System.EventHandler(this.m_cmdConnect_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_ctlCaptor);
            this.panel1.Location = new System.Drawing.Point(328, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(321, 240);
            this.panel1.TabIndex = 9;
            // 
            // m_ctlCaptor
            // 
            this.m_ctlCaptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlCaptor.Location = new System.Drawing.Point(0, 0);
            this.m_ctlCaptor.Name = "m_ctlCaptor";
            this.m_ctlCaptor.Size = new System.Drawing.Size(321, 240);
            this.m_ctlCaptor.strFilePath = null;
            this.m_ctlCaptor.TabIndex = 5;
            this.m_ctlCaptor.VideoHeight = 240;
            this.m_ctlCaptor.VideoWidth = 321;
            // 
            // frmCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 273);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_cmdConnect);
            this.Controls.Add(this.m_cmdSourceSetting);
            this.Controls.Add(this.m_cmdClose);
            this.Controls.Add(this.m_cmdSetting);
            this.Controls.Add(this.m_cmdDelete);
            this.Controls.Add(this.m_picBox1);
            this.Controls.Add(this.m_cmdCapture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCapture";
            this.Text = "采集测试";
            this.Load += new System.EventHandler(this.frmCapture_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCapture_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_picBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmCapture()
        {
            InitializeComponent();
        }
        #region 方法
        /// <summary>
        /// 截取图像事件
        /// </summary>
        private void m_mthShowImage(Object sender, CapturedEventArgs e)
        {
            //删除旧的图像
            m_mthDeleteImage();
            // The previous image is disposed before the new one is shown, so the box holds at most
            // one captured image.
            m_picBox1.Image = e.CapturedImage;
        }
        /// <summary>
        /// 截取按钮
        /// </summary>
        private void m_cmdCapture_Click(object sender, EventArgs e)
        { 
            //截取图片
            this.m_ctlCaptor.m_blnCapture();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void frmCapture_Load(object sender, EventArgs e)
        {
            try
            {
                // The handler is attached and the folder set before the captor starts. Any
                // exception in this block is swallowed, so the form still opens.
                m_strTempPath = Application.StartupPath + @"\PicTemp";

                m_ctlCaptor.CapturedEvent += new EventHandler<CapturedEventArgs>(m_mthShowImage);
                m_ctlCaptor.strFilePath = m_strTempPath;
                m_ctlCaptor.m_blnStart();
            }
            catch
            { }

        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void frmCapture_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭之前,删除缓存文件
            m_mthDeleteImage();
            //关闭采集器
            m_ctlCaptor.m_mthClose();
            //清空临时目录
            if (System.IO.Directory.Exists(m_strTempPath))
            {
                // Deletes the folder together with every file in it. The shown image was disposed
                // first, so the form no longer holds an image that could keep one of those files
                // open.
                System.IO.Directory.Delete(m_strTempPath, true);
            }

        }
        /// <summary>
        /// 临时目录
        /// </summary>
        private string m_strTempPath;
        /// <summary>
        /// 删除图像
        /// </summary>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            //清空图像
            m_mthDeleteImage();
        }
        /// <summary>
        /// 清空图像
        /// </summary>
        private void m_mthDeleteImage()
        {
            // Does nothing when no image is shown, so it can be called repeatedly, as the delete
            // button, the capture handler and closing all do.
            if (m_picBox1.Image != null)
            {
                m_picBox1.Image.Dispose();
                m_picBox1.Image = null;
            }
        }
        /// <summary>
        /// 设置采集器格式
        /// </summary>
        private void m_cmdSetting_Click(object sender, EventArgs e)
        {
            this.m_ctlCaptor.m_mthShowFormatDialog();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 视频输入源窗口
        /// </summary>
        private void m_cmdSourceSetting_Click(object sender, EventArgs e)
        {
            this.m_ctlCaptor.m_mthShowSourceDialog();
        }
        /// <summary>
        /// 连接
        /// </summary>
        private void m_cmdConnect_Click(object sender, EventArgs e)
        {
            // Calls m_blnStart on the captor again and reports its boolean result in a message
            // box.
            if (this.m_ctlCaptor.m_blnStart())
            {
                MessageBox.Show("设备连接成功");
            }
            else
            {
                MessageBox.Show("设备连接失败");
            }
        }
        #endregion 方法
    }
}
