/*
 * Lists a patient's check reports in a grid and shows each report's images beneath it.
 * m_mthShowData queries the reports through m_objDomain, fills dgvPacs and selects the first row.
 * Selecting a row starts a BackgroundWorker that fetches that report's images, turns byte arrays
 * or GDI+ images into WPF frames on the UI thread, and caches them by order number in
 * dicOrderIdAndImage. lstOrderId records orders whose loading has begun, so choosing the same row
 * again only shows the loading indicator instead of starting another worker. Clicking an image
 * opens an external workstation form that is loaded by reflection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using System.Reflection;
using jalmeDor;
using Microsoft.CSharp.RuntimeBinder;


namespace WpfControlLib
{
    /// <summary>
    /// 查看pacs报告的用户控件
    /// </summary>
    public partial class ctlPacsReportList : UserControl
    {
        /// <summary>
        /// Frees the HBITMAP handle that Bitmap.GetHbitmap returns in DoWork once the WPF
        /// BitmapSource has been built from it.
        /// </summary>
        [DllImport("gdi32")]
        private static extern int DeleteObject(IntPtr o);

        /// <summary>
        /// his医嘱id
        /// </summary>
        private string m_strOrderId = string.Empty;
        private string m_strInPatientId = string.Empty;//his病人ID
        /// <summary>
        /// Copied from the selected row. Image_MouseDown only acts when this is 1.
        /// </summary>
        private int m_intCurrentDataSource = 0;
        private string m_strReportId = string.Empty; //中间库的报告ID
        private int m_intCurrentDataType = -1;//当前数据类型，2表示pacs的
        /// <summary>
        /// Created in the constructor and used both for the report query and for the image list of
        /// the selected report.
        /// </summary>
        private jalmeDor.Mid.Check.Gui.clsLisInterface m_objDomain;
        public string strRegisterID;
        /// <summary>
        /// Image cache keyed by order number. It is filled only inside DoWork's UI-thread delegate,
        /// so a key that is present means that order's loading has finished, even if its collection
        /// is empty.
        /// </summary>
        Dictionary<string, ObservableCollection<clsImage>> dicOrderIdAndImage = new Dictionary<string, ObservableCollection<clsImage>>();
        /// <summary>
        /// Order numbers whose image loading has been started. It is cleared only by m_mthShowData.
        /// </summary>
        private List<string> lstOrderId = new List<string>();
        #region Constructors

        public ctlPacsReportList()
        {
            InitializeComponent();
            m_objDomain = new jalmeDor.Mid.Check.Gui.clsLisInterface();
        }

        #endregion //Constructors

        #region Methods

        /// <summary>
        /// Resets the image list and both caches before the query, so images cached for a previous
        /// patient are never shown for the new one. Each returned model is then mapped to a
        /// clsCheckItem row.
        /// </summary>
        public void m_mthShowData(string p_strRegisterID, string p_strPatientId, string p_strCardId)
        {
            // The ItemsSource binding is cleared first because WPF does not allow Items.Clear
            // while ItemsSource is set.
            listImage.ClearValue(ListBox.ItemsSourceProperty);
            listImage.Items.Clear();
            dicOrderIdAndImage.Clear();
            lstOrderId.Clear();
            this.strRegisterID = p_strRegisterID;
            // The card ID is kept as the patient ID, and it is also stored on each row as
            // m_strHisinpatientid.
            this.m_strInPatientId = p_strCardId;
            jalmeDor.Mid.Check.Gui.clsEMR_CheckInterfaceModel[] lstModel = null;
            long lonRes = m_objDomain.m_mthGetCheckResults(p_strRegisterID, p_strPatientId, p_strCardId, out lstModel);
            ObservableCollection<clsCheckItem> lstCheckItem = new ObservableCollection<clsCheckItem>();
            if (lstModel != null)
            {
                clsCheckItem objTemp = null;
                foreach (jalmeDor.Mid.Check.Gui.clsEMR_CheckInterfaceModel model in lstModel)
                {
                    objTemp = new clsCheckItem();
                    objTemp.m_strPatientName = model.m_strPatientName;
                    objTemp.m_strSex = model.m_strSex;
                    objTemp.m_strAge = model.m_strAge;
                    // The application number becomes the row's order number, which later keys the
                    // image cache.
                    objTemp.m_strOrderNo = model.m_strApplyNo;
                    objTemp.m_strBedNo = model.m_strBedNo;
                    objTemp.m_strDeptName = model.m_strDeptName;
                    objTemp.m_strExamineName = model.m_strCheckName;
                    objTemp.m_strExaminedesc = model.m_strExaminedesc;
                    objTemp.m_strExamineprompt = model.m_strCheckContent;
                    objTemp.m_strExaminedate = model.m_dtmCheckDate.ToString("yyyy-MM-dd HH:mm:ss");
                    //检查报告的检查日期做了个转化
                    objTemp.m_strReportdoctorName = model.m_strReportdoctorName;
                    objTemp.m_strAduitdoctorName = model.m_strAduitdoctorName;
                    objTemp.m_strOprdoctorName = model.m_strOprdoctorName;
                    objTemp.m_strCategoryName = model.m_strCategoryName;
                    objTemp.m_strHisinpatientid = p_strCardId;
                    objTemp.m_strReportid = model.m_strReportid;
                    objTemp.m_strCheckNo = model.m_strCheckNo;
                    objTemp.m_intDataSource = model.m_intDataSource;
                    // The model's m_intDateType property feeds the row's m_intDataType.
                    objTemp.m_intDataType = model.m_intDateType;
                    lstCheckItem.Add(objTemp);
                }
                this.dgvPacs.ItemsSource = lstCheckItem;
                if (lstCheckItem.Count > 0)
                {
                    // Setting the index raises dgvPacs_SelectionChanged, which starts the image
                    // loading for the first row.
                    this.dgvPacs.SelectedIndex = 0;
                }
            }
        }

        #endregion //Methods

        /// <summary>
        /// Copies the new row's IDs into the fields that DoWork and Image_MouseDown read. It then
        /// takes one of three paths: show cached images, wait for a load already running, or start
        /// a new worker.
        /// </summary>
        private void dgvPacs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0) return;
            clsCheckItem clsCheckItem = e.AddedItems[0] as clsCheckItem;
            if (clsCheckItem == null)
            {
                return;
            }
            this.m_strOrderId = clsCheckItem.m_strOrderNo;//医嘱号
            this.m_strInPatientId = clsCheckItem.m_strHisinpatientid;
            this.m_intCurrentDataSource = clsCheckItem.m_intDataSource;
            this.m_intCurrentDataType = clsCheckItem.m_intDataType;
            this.m_strReportId = clsCheckItem.m_strReportid;
            //清除原有的image
            listImage.ClearValue(ListBox.ItemsSourceProperty);
            listImage.Items.Clear();
            if (dicOrderIdAndImage.ContainsKey(m_strOrderId))
            {
                loadImg.Visibility = Visibility.Hidden;
                this.listImage.ItemsSource = dicOrderIdAndImage[m_strOrderId];
            }
            else if (lstOrderId.Contains(m_strOrderId))
            {
                // A worker for this order is still running. RunWorkerCompleted will show its
                // images if this row is still selected then.
                loadImg.Visibility = Visibility.Visible;
            }
            else
            {
                loadImg.Visibility = Visibility.Visible;
                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.WorkerReportsProgress = true;
                bgWorker.WorkerSupportsCancellation = true;
                bgWorker.DoWork += new DoWorkEventHandler(DoWork);
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
                // The order number is passed as the argument so DoWork caches the images under the
                // order that started it, even if the selection changes meanwhile.
                bgWorker.RunWorkerAsync(this.m_strOrderId);
            }
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            string strOrderId = (string)e.Argument;
            lstOrderId.Add(strOrderId);
            List<object> lstImage = new List<object>();
            // The report ID and data type come from the fields set by dgvPacs_SelectionChanged
            // just before the worker started.
            m_objDomain.m_lngGetCheckImgList(this.m_strReportId, out lstImage, this.m_intCurrentDataType);
            ObservableCollection<clsImage> lstBitmapImage = new ObservableCollection<clsImage>();
            // The conversion and the caching run through Dispatcher.Invoke, so the frames and the
            // collection are created on the UI thread that later binds them.
            this.Dispatcher.Invoke(new Action(delegate 
            {
                lstBitmapImage.Clear();
                if (lstImage == null) return;
                byte[] imgByte = null;
                System.Drawing.Image img = null;
                BitmapFrame bitMap = null;
                foreach (object obj in lstImage)
                {
                    if (obj is System.Byte[])
                    {
                        imgByte = (System.Byte[])obj;
                        if (imgByte != null)
                        {
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imgByte))
                            {
                                // OnLoad decodes the whole stream when the frame is created, so
                                // the frame no longer needs the stream after the using block
                                // disposes it.
                                bitMap = BitmapFrame.Create(ms, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                            }
                        }
                    }
                    else if (obj is System.Drawing.Image)
                    {
                        img = obj as System.Drawing.Image;
                        // Copying into a new Bitmap gives access to GetHbitmap, which WPF interop
                        // needs to build a BitmapSource.
                        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(img);
                        IntPtr ip = bitmap.GetHbitmap();
                        BitmapSource bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip,
                            IntPtr.Zero,
                            Int32Rect.Empty,
                            BitmapSizeOptions.FromEmptyOptions());
                        DeleteObject(ip);
                        bitMap = BitmapFrame.Create(bitmapSource);
                    }
                    if (bitMap != null)
                    {
                        clsImage img1 = new clsImage();
                        img1.m_strImage = bitMap;
                        // The height is fixed at 250 and the width keeps the aspect ratio. For
                        // example, an 800×600 image gets a width of 800 / 600 × 250 ≈ 333.3.
                        img1.m_Width = bitMap.Width / bitMap.Height * 250;
                        img1.m_Height = 250d;
                        lstBitmapImage.Add(img1);
                    }
                }
                // Guards the add, since Dictionary.Add throws on a key that is already present.
                if (!this.dicOrderIdAndImage.ContainsKey(strOrderId))
                {
                    this.dicOrderIdAndImage.Add(strOrderId, lstBitmapImage);
                }
            }));
        }

        /// <summary>
        /// Looks at the row selected now, not at the order the worker loaded. A finished load for a
        /// row that is no longer selected only fills the cache, and the indicator stays as it is.
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.dgvPacs.SelectedItems.Count == 0) return;
            clsCheckItem clsCheckItem = this.dgvPacs.SelectedItems[0] as clsCheckItem;
            if (clsCheckItem == null)
            {
                return;
            }
            if (dicOrderIdAndImage.ContainsKey(clsCheckItem.m_strOrderNo))
            {
                loadImg.Visibility = Visibility.Hidden;
                this.listImage.ItemsSource = dicOrderIdAndImage[clsCheckItem.m_strOrderNo];
            }     
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {

            try
            {
                // The branch is chosen from the data source and type of the most recently selected
                // row, not from the clicked image itself.
                switch (m_intCurrentDataSource)//0：中间库发送 1：PACS
                {
                    case 1:
                        switch (m_intCurrentDataType)//0：检验医嘱 1：检查医嘱 2：早产儿医嘱 3：其他集成医嘱
                        {
                            // Opens the ultrasound workstation by report ID. The assembly path is
                            // built from the WinForms application's startup directory.
                            case 1://1：检查医嘱      
                                if (!string.IsNullOrEmpty(this.m_strReportId))
                                {
                                    Assembly asm = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Ris.Opr.US.Gui.dll");
                                    object objMain = asm.CreateInstance("jalmeDor.Ris.Opr.US.Gui.frmBultrasoundWorkStation_SZ");
                                    ((dynamic)objMain).m_mthSetPatInfoByRptID(this.m_strReportId); //====B超
                                }
                                break;
                            // Opens the PACS doctor form by patient ID and order number. A missing
                            // method on the dynamic object throws a RuntimeBinderException, which
                            // the catch below logs.
                            case 2:
                                if (!string.IsNullOrEmpty(m_strOrderId))
                                {
                                    Assembly asm = Assembly.LoadFrom(System.Windows.Forms.Application.StartupPath + "\\Pacs.Opr.Doctor.Gui.dll");
                                    object objMain = asm.CreateInstance("jalmeDor.Pacs.Opr.Doctor.Gui.frmPacsWSLeftNew");
                                    ((dynamic)objMain).m_mthSetPatInfoByID(m_strInPatientId, m_strOrderId);
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception os)
            {
                // Load failures, creation failures and binding failures are all written to the log
                // only. Nothing is shown to the user.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(os);
            }
            finally
            {
            }
        }
    }
}
