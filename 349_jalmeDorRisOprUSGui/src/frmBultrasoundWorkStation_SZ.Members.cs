using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声工作站 (深圳版): the form's own fields, constructor and controller hook-up, which none of its parts declares
    /// (their types and meaning taken from their uses in the form's and the controller's parts).
    /// </summary>
    public partial class frmBultrasoundWorkStation_SZ
    {
        public frmBultrasoundWorkStation_SZ()
        {
            InitializeComponent();
        }

        /// <summary>控制器 (the form's parts call the workstation controller's members on it directly)</summary>
        internal new clsCtlBultrasoundWorkStation_SZ objController;

        public override void CreateController()
        {
            objController = new clsCtlBultrasoundWorkStation_SZ();
            base.objController = objController;
            objController.Set_GUI_Apperance(this);
        }

        #region 窗体状态
        /// <summary>当前报告ID / 病人ID / 医院ID</summary>
        internal string m_strReportID = string.Empty;
        internal string m_strPatientID = string.Empty;
        internal string m_strHjalririaID = string.Empty;
        /// <summary>当前选中的列表项 (Tag: clsUltraSoundReport / clsBultraSoundApplyVO)</summary>
        internal ListViewItem m_objCurrentItem;
        /// <summary>当前列表 (0 申请, 1 登记, 2 完成)</summary>
        internal int i1;
        internal string strRecordOtherID = string.Empty;
        internal ListViewItem.ListViewSubItem sub_LSVContent;
        internal ContextMenu p_ctlContextMenuStrip;
        /// <summary>超声类型ID (部位类型, "3, 4")</summary>
        internal string m_strBSTypeID = string.Empty;
        internal string m_strDefault = string.Empty;
        internal string m_strStatus = string.Empty;
        internal string m_strReportModel = string.Empty;
        internal string m_strSerialID = string.Empty;
        internal string m_strImageFormOSS = "0";
        internal string m_strDefaultArchiveFolder = "DcmImageArchive\\";
        internal string m_strRecordPicPath = string.Empty;
        internal string m_strRecordVideoPath = string.Empty;
        internal string m_strCurrentImagePath = string.Empty;
        internal string m_strCurrentLesionsInfo = string.Empty;
        internal string strFileName = string.Empty;
        internal DateTime m_datCurrentDate = DateTime.Now;
        internal clsRis_DefaultItemVO m_objDefaultVO;
        internal List<string> m_lstPartWithBI_RADS;
        internal List<string> m_lstLesionsInfo = new List<string>();
        internal List<clsVideoCardInfo> m_lstVideoCard;
        internal ListViewItem m_lvi;

        internal bool m_blnIsChanged;
        internal bool m_blnIsNull;
        internal bool m_blnIsInterface;
        internal bool m_blnHasAuditReportRole;
        internal bool m_blnHasModifyReportRole;
        internal bool m_blnShowFullPictureFlag;
        internal bool m_blnChangePositiveFlag;
        internal bool m_bReduction;
        internal bool blnOnlyPrintPic;
        private bool m_blnBI_RADS;
        private bool m_blnVideoCardDetection;
        /// <summary>是否使用图像卡分析 (处理标志)</summary>
        internal bool ProcessSign;
        /// <summary>64位进程: the OK image / USB probe views; 32位: the OK capture box</summary>
        internal bool m_blnIs64Process = Environment.Is64BitProcess;
        internal bool m_blnUseDXCaptureCard;
        /// <summary>提交后可修改的小时数 (0: no limit)</summary>
        internal int m_intModifyReport;

        #region 图像分页
        internal int m_intCurrentPage;
        internal int m_intCurrentPageItems;
        internal int m_intSelectIndex = -1;
        internal int RptGPage;
        internal int intPrintPage;
        internal int m_intHighlightIndex;
        internal int m_intNotInterestCnt;
        internal int m_intDX_Width;
        internal int m_intDX_Height;
        internal int CameraIndex = -1;
        #endregion
        #endregion

        #region 采集与子窗体
        internal clsUcl_OKCardImageBox m_objOKImgView;
        internal clsUcl_USBConvexProbeImageBox m_objUSBConvexProbeView;
        internal clsUcl_OKCardCaptureBox m_objOKCaptureView;
        internal clsUcl_DXCaptureImageBox m_objDXCaptureView;
        internal clsImageFileManager m_objManager;
        internal clsImageUploadQueue m_objThreadPool;
        internal frmTrackRecord m_objFrmTR;
        internal clsTemplateClient m_objTemplate;
        internal Form m_objForm;
        internal Form frmFind;
        internal frmQueryApplyList_SZ m_objAppliyListQuery;
        internal frmBultraSoundSavePic m_frmBultraSoundSavePic;
        internal clsFootSwitch objFootSwitch;
        internal IObjectStorage ObjectStorage;
        #endregion

        #region 消息框定位 (user32)
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(IntPtr lpClassName, string lpWindowName);
        /// <summary>Fills the rectangle in RECT order: X=left, Y=top, Width=right, Height=bottom.</summary>
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out Rectangle lpRect);
        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
        #endregion
    }
}
