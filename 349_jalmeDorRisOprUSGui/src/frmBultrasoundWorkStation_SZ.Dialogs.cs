using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 常用模板 (深圳版): the common template sets of the doctor and department (m_mthGetCommonTemplateInfo_SZ); a
    /// double-click writes each template item into the workstation's control of the same name (m_strControlID).
    /// </summary>
    public class frmCommonTemplate_SZ : Form
    {
        private frmBultrasoundWorkStation_SZ m_frmParent;
        private readonly ListView m_lsvSet = new ListView();

        public frmCommonTemplate_SZ()
        {
            Text = "常用模板";
            Size = new Size(360, 480);
            m_lsvSet.Dock = DockStyle.Fill;
            m_lsvSet.View = View.Details;
            m_lsvSet.FullRowSelect = true;
            m_lsvSet.Columns.Add("模板名称", 200);
            m_lsvSet.Columns.Add("关键字", 120);
            m_lsvSet.DoubleClick += delegate { m_mthUseSelected(); };
            Controls.Add(m_lsvSet);
            Load += delegate { m_mthLoadSets(); };
        }

        public void m_mthSetParentForm(frmBultrasoundWorkStation_SZ p_frmParent)
        {
            m_frmParent = p_frmParent;
        }

        private void m_mthLoadSets()
        {
            try
            {
                DataTable dtbSet = null;
                Inf_clsBultrasoundWorkStationQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>();
                objSvc.m_mthGetCommonTemplateInfo_SZ(m_frmParent.LoginInfo.m_strEmpID, m_frmParent.LoginInfo.m_strDepartmentID, out dtbSet,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                m_lsvSet.Items.Clear();
                if (dtbSet == null) return;
                foreach (DataRow dr in dtbSet.Rows)
                {
                    ListViewItem lvi = new ListViewItem(dr["set_name"].ToString());
                    lvi.SubItems.Add(dr["keyword"].ToString());
                    lvi.Tag = dr["set_id"].ToString();
                    m_lsvSet.Items.Add(lvi);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        private void m_mthUseSelected()
        {
            if (m_frmParent == null || m_lsvSet.SelectedItems.Count == 0) return;
            try
            {
                clsTemplate[] arrTemplate = null;
                clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetTemplateArr(m_lsvSet.SelectedItems[0].Tag.ToString(),
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplate);
                if (arrTemplate == null) return;
                foreach (clsTemplate objTemplate in arrTemplate)
                {
                    System.Windows.Forms.Control[] arrCtl = m_frmParent.Controls.Find(objTemplate.m_strControlID, true);
                    if (arrCtl.Length > 0) arrCtl[0].Text = objTemplate.m_strContent;
                }
                m_frmParent.m_blnIsChanged = true;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }
    }

    /// <summary>
    /// 申请单查询 (深圳版): the ultrasound requests of a date range (m_mthGetBultraSoundApplyList with a filter);
    /// a double-click hands the request's apply number to the workstation's apply-number box.
    /// </summary>
    public class frmQueryApplyList_SZ : Form
    {
        private frmBultrasoundWorkStation_SZ m_frmParent;
        private readonly DateTimePicker m_dtpBegin = new DateTimePicker();
        private readonly DateTimePicker m_dtpEnd = new DateTimePicker();
        private readonly TextBox m_txtFilter = new TextBox();
        private readonly Button m_btnFind = new Button();
        private readonly ListView m_lsvApply = new ListView();

        public frmQueryApplyList_SZ()
        {
            Text = "申请单查询";
            Size = new Size(760, 480);
            FlowLayoutPanel pnlTop = new FlowLayoutPanel();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 34;
            m_dtpBegin.Width = m_dtpEnd.Width = 120;
            m_dtpBegin.Value = DateTime.Today.AddDays(-7);
            m_txtFilter.Width = 160;
            m_btnFind.Text = "查询";
            pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { new Label { Text = "申请日期", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, m_dtpBegin, m_dtpEnd,
                new Label { Text = "姓名/卡号", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, m_txtFilter, m_btnFind });
            m_lsvApply.Dock = DockStyle.Fill;
            m_lsvApply.View = View.Details;
            m_lsvApply.FullRowSelect = true;
            foreach (string strCol in new string[] { "申请号", "姓名", "性别", "年龄", "诊疗卡号", "住院号", "检查部位", "申请日期" })
                m_lsvApply.Columns.Add(strCol, 90);
            Controls.Add(m_lsvApply);
            Controls.Add(pnlTop);
            m_btnFind.Click += delegate { m_mthQuery(); };
            m_lsvApply.DoubleClick += delegate { m_mthUseSelected(); };
        }

        public void m_mthSetParentForm(frmBultrasoundWorkStation_SZ p_frmParent)
        {
            m_frmParent = p_frmParent;
        }

        private void m_mthQuery()
        {
            try
            {
                List<clsBultraSoundApplyVO> lstApply = null;
                // 姓名/卡号 框里的是值，查询条件按姓名或卡号拼成
                string strText = m_txtFilter.Text.Trim().Replace("'", "''");
                clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_mthGetBultraSoundApplyList(null,
                    m_frmParent == null ? "" : m_frmParent.m_strBSTypeID, strText == "" ? "" : "(a.name like '%" + strText + "%' or a.cardno = '" + strText + "')",
                    m_dtpBegin.Value.ToString("yyyy-MM-dd 00:00:00"), m_dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59"),
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstApply);
                m_lsvApply.Items.Clear();
                if (lstApply == null) return;
                foreach (clsBultraSoundApplyVO objApply in lstApply)
                {
                    ListViewItem lvi = new ListViewItem(objApply.m_strApplyID);
                    lvi.SubItems.AddRange(new string[] { objApply.m_strName, objApply.m_strSex, objApply.m_strAge, objApply.m_strCardNo,
                        objApply.m_strBihNo, objApply.m_strDiagnosepart, objApply.m_dtmApplyDate.ToString("yyyy-MM-dd HH:mm") });
                    lvi.Tag = objApply;
                    m_lsvApply.Items.Add(lvi);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        private void m_mthUseSelected()
        {
            if (m_frmParent == null || m_lsvApply.SelectedItems.Count == 0) return;
            clsBultraSoundApplyVO objApply = m_lsvApply.SelectedItems[0].Tag as clsBultraSoundApplyVO;
            if (objApply == null) return;
            m_frmParent.m_txtApplyID.Text = objApply.m_strApplyID;
            m_frmParent.m_txtApplyID.Focus();
            SendKeys.Send("{ENTER}");
        }
    }

    /// <summary>
    /// 批量导出图片: the report's images (m_lstImage, local files) with a tick box each; 导出 copies the ticked files
    /// into a chosen folder, named after the patient. m_ShowFullPicture shows one image at full size.
    /// </summary>
    public class frmBultraSoundSavePic : frmMDI_Child_Base
    {
        public frmBultrasoundWorkStation_SZ m_frmBultrasoundWorkStation_SZ;
        public List<clsRISImageInfo> m_lstImage;
        public string m_strPatientName = string.Empty;
        private readonly ListView m_lsvImage = new ListView();
        private readonly ImageList m_imlThumb = new ImageList();
        private readonly PictureBox m_pboFull = new PictureBox();
        private readonly Button m_btnFind = new Button();
        private readonly Button m_btnExport = new Button();

        public frmBultraSoundSavePic() : this(null, "", null) { }

        public frmBultraSoundSavePic(frmBultrasoundWorkStation_SZ p_frmParent, string p_strPatientName, List<clsRISImageInfo> p_lstImage)
        {
            m_frmBultrasoundWorkStation_SZ = p_frmParent;
            m_strPatientName = p_strPatientName ?? string.Empty;
            m_lstImage = p_lstImage;
            Size = new Size(900, 600);
            FlowLayoutPanel pnlTop = new FlowLayoutPanel();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 34;
            m_btnFind.Text = "刷新";
            m_btnExport.Text = "导出";
            pnlTop.Controls.Add(m_btnFind);
            pnlTop.Controls.Add(m_btnExport);
            m_imlThumb.ImageSize = new Size(96, 72);
            m_lsvImage.LargeImageList = m_imlThumb;
            m_lsvImage.CheckBoxes = true;
            m_lsvImage.Dock = DockStyle.Left;
            m_lsvImage.Width = 420;
            m_pboFull.Dock = DockStyle.Fill;
            m_pboFull.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(m_pboFull);
            Controls.Add(m_lsvImage);
            Controls.Add(pnlTop);
            m_btnFind.Click += m_btnFind_Click;
            m_btnExport.Click += delegate { m_mthExport(); };
            m_lsvImage.SelectedIndexChanged += delegate { if (m_lsvImage.SelectedItems.Count > 0) m_ShowFullPicture(m_lsvImage.SelectedItems[0].Tag as string); };
            Load += m_btnFind_Click;
        }

        /// <summary>重新列出图像</summary>
        public void m_btnFind_Click(object sender, EventArgs e)
        {
            m_lsvImage.Items.Clear();
            m_imlThumb.Images.Clear();
            if (m_lstImage == null) return;
            foreach (clsRISImageInfo objInfo in m_lstImage)
            {
                if (objInfo == null || string.IsNullOrEmpty(objInfo.m_strFileName) || !File.Exists(objInfo.m_strFileName)) continue;
                try
                {
                    using (Image img = Image.FromFile(objInfo.m_strFileName))
                    {
                        m_imlThumb.Images.Add(new Bitmap(img, m_imlThumb.ImageSize));
                    }
                    ListViewItem lvi = new ListViewItem(Path.GetFileName(objInfo.m_strFileName), m_imlThumb.Images.Count - 1);
                    lvi.Tag = objInfo.m_strFileName;
                    m_lsvImage.Items.Add(lvi);
                }
                catch (Exception objEx)
                {
                    new clsLogText().LogError(objEx.ToString());
                }
            }
        }

        /// <summary>显示大图</summary>
        public void m_ShowFullPicture(string p_strFileName)
        {
            if (string.IsNullOrEmpty(p_strFileName) || !File.Exists(p_strFileName)) return;
            using (Image img = Image.FromFile(p_strFileName))
            {
                Image imgOld = m_pboFull.Image;
                m_pboFull.Image = new Bitmap(img);
                if (imgOld != null) imgOld.Dispose();
            }
        }

        private void m_mthExport()
        {
            if (m_lsvImage.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "请勾选要导出的图片", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                int intNo = 0;
                foreach (ListViewItem lvi in m_lsvImage.CheckedItems)
                {
                    string strSource = lvi.Tag as string;
                    intNo++;
                    string strTarget = Path.Combine(dlg.SelectedPath, string.Format("{0}_{1}{2}", m_strPatientName, intNo, Path.GetExtension(strSource)));
                    File.Copy(strSource, strTarget, true);
                }
                MessageBox.Show(this, "导出完成", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

    /// <summary>
    /// 图像重新绑定报告: binds the chosen images (lstCheck) to the report number entered (default ReportId) through
    /// Inf_clsBultrasoundWorkStationSvc.m_lngReBindingPic; OK when it succeeded.
    /// </summary>
    public class frmBultraSoundReBindingPic : Form
    {
        public string CardNo = string.Empty;
        public string ReportId = string.Empty;
        public List<clsRISImageInfo> lstCheck;
        private readonly TextBox m_txtReportID = new TextBox();
        private readonly Button m_btnOK = new Button();
        private readonly Button m_btnCancel = new Button();

        public frmBultraSoundReBindingPic()
        {
            Text = "图像重新绑定报告";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 90);
            Label lbl = new Label { Text = "报告号:", Location = new Point(12, 15), AutoSize = true };
            m_txtReportID.SetBounds(80, 12, 260, 24);
            m_btnOK.Text = "确定";
            m_btnOK.SetBounds(180, 50, 75, 28);
            m_btnCancel.Text = "取消";
            m_btnCancel.SetBounds(265, 50, 75, 28);
            m_btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new System.Windows.Forms.Control[] { lbl, m_txtReportID, m_btnOK, m_btnCancel });
            CancelButton = m_btnCancel;
            Load += delegate { m_txtReportID.Text = ReportId; };
            m_btnOK.Click += delegate { m_mthBind(); };
        }

        private void m_mthBind()
        {
            string strReportID = m_txtReportID.Text.Trim();
            if (strReportID.Length == 0 || lstCheck == null || lstCheck.Count == 0) return;
            try
            {
                if (clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>().m_lngReBindingPic(strReportID, lstCheck,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                MessageBox.Show(this, "绑定失败", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }
    }

    /// <summary>
    /// 有效区域修改: shows the captured image; the user drags a rectangle (the part of the frame to keep).
    /// OK gives CropRectangle (image coordinates) and CroppedImage.
    /// </summary>
    public class frmImageManager : Form
    {
        private readonly PictureBox m_pboImage = new PictureBox();
        private readonly Button m_btnOK = new Button();
        private readonly Image m_imgSource;
        private Point m_ptStart;
        private Rectangle m_rectScreen;

        public Image CroppedImage { get; private set; }
        public Rectangle CropRectangle { get; private set; }

        public frmImageManager(string p_strImageFile)
        {
            Text = "有效区域修改";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            if (!string.IsNullOrEmpty(p_strImageFile) && File.Exists(p_strImageFile))
            {
                using (Image img = Image.FromFile(p_strImageFile)) { m_imgSource = new Bitmap(img); }
            }
            m_pboImage.Dock = DockStyle.Fill;
            m_pboImage.SizeMode = PictureBoxSizeMode.Normal;
            m_pboImage.Image = m_imgSource;
            m_btnOK.Text = "确定";
            m_btnOK.Dock = DockStyle.Bottom;
            Controls.Add(m_pboImage);
            Controls.Add(m_btnOK);
            m_pboImage.MouseDown += delegate (object s, MouseEventArgs e) { m_ptStart = e.Location; m_rectScreen = Rectangle.Empty; };
            m_pboImage.MouseMove += delegate (object s, MouseEventArgs e)
            {
                if (e.Button != MouseButtons.Left) return;
                m_rectScreen = Rectangle.FromLTRB(Math.Min(m_ptStart.X, e.X), Math.Min(m_ptStart.Y, e.Y), Math.Max(m_ptStart.X, e.X), Math.Max(m_ptStart.Y, e.Y));
                m_pboImage.Invalidate();
            };
            m_pboImage.Paint += delegate (object s, PaintEventArgs e) { if (!m_rectScreen.IsEmpty) e.Graphics.DrawRectangle(Pens.Red, m_rectScreen); };
            m_btnOK.Click += delegate { m_mthCrop(); };
        }

        private void m_mthCrop()
        {
            if (m_imgSource == null || m_rectScreen.Width <= 0 || m_rectScreen.Height <= 0) return;
            Rectangle rect = Rectangle.Intersect(m_rectScreen, new Rectangle(Point.Empty, m_imgSource.Size));
            if (rect.Width <= 0 || rect.Height <= 0) return;
            CropRectangle = rect;
            CroppedImage = ((Bitmap)m_imgSource).Clone(rect, m_imgSource.PixelFormat);
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// 图像上传队列: captured images wait here (m_mthAddToQueue) until a background thread has saved their records
    /// (clsImageFileManager.m_lngSaveImageInfoWithMacToDB) while IsUpload is on; m_lstGetWaitImageInfo gives those not
    /// yet saved. IsUpload = false stops the thread, after which IsClosed is true.
    /// </summary>
    public class clsImageUploadQueue
    {
        private readonly Queue<clsRISImageInfo> m_queWait = new Queue<clsRISImageInfo>();
        private readonly object m_objLock = new object();
        private readonly Thread m_thdUpload;
        private volatile bool m_blnUpload = true;
        private volatile bool m_blnClosed;

        public clsImageUploadQueue()
        {
            m_thdUpload = new Thread(m_mthRun);
            m_thdUpload.IsBackground = true;
            m_thdUpload.Start();
        }

        public bool IsUpload
        {
            get { return m_blnUpload; }
            set { m_blnUpload = value; }
        }

        public bool IsClosed { get { return m_blnClosed; } }

        public void m_mthAddToQueue(clsRISImageInfo p_objInfo)
        {
            if (p_objInfo == null) return;
            lock (m_objLock) { m_queWait.Enqueue(p_objInfo); }
        }

        public List<clsRISImageInfo> m_lstGetWaitImageInfo()
        {
            lock (m_objLock) { return m_queWait.ToList(); }
        }

        private void m_mthRun()
        {
            clsImageFileManager objManager = new clsImageFileManager();
            while (m_blnUpload)
            {
                clsRISImageInfo objInfo = null;
                lock (m_objLock) { if (m_queWait.Count > 0) objInfo = m_queWait.Peek(); }
                if (objInfo == null)
                {
                    Thread.Sleep(200);
                    continue;
                }
                try
                {
                    objManager.m_lngSaveImageInfoWithMacToDB(objInfo);
                }
                catch (Exception objEx)
                {
                    new clsLogText().LogError(objEx.ToString());
                }
                lock (m_objLock) { if (m_queWait.Count > 0 && m_queWait.Peek() == objInfo) m_queWait.Dequeue(); }
            }
            m_blnClosed = true;
        }
    }
}
