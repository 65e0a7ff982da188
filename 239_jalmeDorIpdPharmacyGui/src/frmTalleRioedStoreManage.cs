using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 住院药房摆药 (central inpatient pharmacy: put medicine, bottle marks, returns).
    /// The form holds the controls and settings that clsCtlTalleRioedStoreManage reads; the
    /// controller does the work.
    /// </summary>
    public partial class frmTalleRioedStoreManage : frmMDI_Child_Base
    {
        #region 设置 (values the controller reads)
        /// <summary>当前药房ID</summary>
        internal string m_strMedStoreid = string.Empty;
        /// <summary>当前药房</summary>
        internal clsMedStore_VO m_objMedStore = null;
        /// <summary>药房类型</summary>
        internal string m_strMedStoreType = string.Empty;
        /// <summary>药品类型</summary>
        internal string m_strMedTypeid = string.Empty;
        /// <summary>医嘱执行类型</summary>
        internal string m_strActiveType = string.Empty;
        internal string m_strBeginTime = string.Empty;
        internal string m_strEndTime = string.Empty;
        internal string m_strControlExpenseInvoiceid = string.Empty;
        internal string m_strControlPatientCharge = "0";
        internal string m_strNotControlPatientPayTypeid = string.Empty;
        internal string m_strOverDraftMode = "0";
        internal string m_strDisguIsMomBaby = "0";
        internal string m_strFilterMedicineID = string.Empty;
        internal string m_strKFDeptID = string.Empty;
        internal string m_strKFSeriesNO = string.Empty;
        internal string m_strKFUsageFilter = string.Empty;
        internal string m_strZJSeriesNO = string.Empty;
        internal string m_strZJUsageFilter = string.Empty;
        internal string m_strLeaveHjalririaWithMedicine = "0";
        internal string m_strNotUsePutMachineDeptID = string.Empty;
        internal string m_strUsePutMachine1500 = "0";
        internal string m_strUsePutMachine1501 = "0";
        internal string m_strPrintPinDosageDetailBill = "0";
        internal string m_strPutMedBillStyle = "0";
        internal string m_strPrintTimes = "0";
        internal string m_strPutmedreqid = string.Empty;
        internal string m_strYDUnit = string.Empty;
        internal string m_strcheckEmpName = string.Empty;
        internal string strPrintGather = "0";
        /// <summary>系统默认打印机</summary>
        internal string m_strSysDefaultPrinterName = string.Empty;
        /// <summary>打印机设置: 打印机名;是否选择打印机;是否预览</summary>
        internal string m_strPutDetailPrinterName = string.Empty;
        internal string m_strUnPutDetailPrinterName = string.Empty;
        internal string m_strPutTotalPrinterName = string.Empty;
        internal string m_strPutTotalPrinterName2 = string.Empty;
        internal string m_strLeaveHjalririaPrinterName = string.Empty;
        internal int m_intGetChargeFlag = 0;
        internal int m_intPostOrder = 0;
        /// <summary>摆药明细单每页行数</summary>
        internal int m_intPutDetailRowCount = 20;
        internal int m_intReflashFlag = 0;
        internal bool m_blnAutoPreCalFee = false;
        internal bool m_blnByLot = false;
        internal bool m_blnEnableLotPrice = false;
        internal bool m_blnHisInfoPost = false;
        internal bool m_blnIsRefeshAfterPut = false;
        internal bool m_blnShowPutedMedOrder = false;
        /// <summary>打印数据源</summary>
        internal Sybase.DataWindow.DataStore dwobjDs = new Sybase.DataWindow.DataStore();
        /// <summary>病区消息窗口</summary>
        internal frmReceiveAreaMessage frmReceiver = null;
        /// <summary>退药通知窗口</summary>
        internal frmRefundMedicineNotify frmRefundMedNotify = null;
        #endregion

        public frmTalleRioedStoreManage()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtlTalleRioedStoreManage();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtlTalleRioedStoreManage m_objController
        {
            get { return (clsCtlTalleRioedStoreManage)objController; }
        }

        /// <summary>
        /// 打开指定药房的摆药窗口
        /// </summary>
        /// <param name="p_strMedStoreid">药房ID</param>
        public void m_mthShow(string p_strMedStoreid)
        {
            m_strMedStoreid = p_strMedStoreid;
            Show();
        }

        private void frmTalleRioedStoreManage_Load(object sender, EventArgs e)
        {
            m_strSysDefaultPrinterName = new System.Drawing.Printing.PrinterSettings().PrinterName;
            m_objController.m_mthGetPrinterName("PutDetail", out m_strPutDetailPrinterName);
            m_objController.m_mthGetPrinterName("UnPutDetail", out m_strUnPutDetailPrinterName);
            m_objController.m_mthGetPrinterName("PutTotal", out m_strPutTotalPrinterName);
            m_objController.m_mthGetPrinterName("PutTotal2", out m_strPutTotalPrinterName2);
            m_objController.m_mthGetPrinterName("LeaveHjalriria", out m_strLeaveHjalririaPrinterName);

            m_objMedStore = m_objController.m_mthGetCurrentMedStoreVo();
            if (m_objMedStore == null)
            {
                m_objMedStore = new clsMedStore_VO();
                m_objMedStore.m_strMedStoreID = m_strMedStoreid;
                m_objMedStore.m_strDeptid = m_strMedStoreid;
                m_objMedStore.m_strMedStoreName = string.Empty;
                m_objMedStore.m_strDeptName = string.Empty;
            }
            Text = "住院药房摆药(" + m_objMedStore.m_strMedStoreName + ")";

            DateTime dtmNow = m_objController.m_dtGetServerTime();
            m_dtmUnPutBeginTime.Value = dtmNow.Date;
            m_dtmUnputEndTime.Value = dtmNow.Date.AddDays(1).AddSeconds(-1);
            m_datBeginTime.Value = dtmNow.Date;
            m_datEndTime.Value = dtmNow;
            m_dtmPutedMedStatBegin.Value = dtmNow.Date;
            m_dtmPutedMedStatEnd.Value = dtmNow;
            m_datReBeginTime.Value = dtmNow.Date;
            m_datReEndTime.Value = dtmNow;

            frmReceiver = new frmReceiveAreaMessage();
            frmReceiver.m_objControler = m_objController;
            frmRefundMedNotify = new frmRefundMedicineNotify();
            frmRefundMedNotify.m_objController = m_objController;

            // 用法分类由控制器排在固定项(全部/取药/特药/手术药品)之后: it reads objList[SelectedIndex - 4].
            m_objController.m_mthInitialOrderExecType();
            m_objController.m_mthInitialDeptInfo();
            m_objController.m_mthInitialNurserUnit();
            m_objController.m_mthInitialBottleMarkControl();
            // 打开即列出各病区的未摆药明细
            m_objController.m_mthQueryUnPutMedDetailInfo("Root", true, false, null);
        }

        /// <summary>
        /// 选择病区节点: 查询该病区未摆药明细
        /// </summary>
        internal void m_tvUnPutMedMainInfo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || m_objController.m_intInitTreeView == 1)
            {
                return;
            }
            m_objController.m_mthQueryPutMedDetailInfoByNurserUnitid(e.Node);
        }

        private void m_tvPutedMedDetai_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || m_objController.m_intInitTreeView == 1 || !(e.Node.Tag is System.Data.DataRow))
            {
                return;
            }
            m_objController.m_mthAfterSelectTreeNode((System.Data.DataRow)e.Node.Tag, e.Node);
        }

        private void m_btnReQuery_Click(object sender, EventArgs e)
        {
            if (m_lblSelectedNurseUnit.Tag != null)
            {
                m_objController.m_mthQueryUnPutMedDetailInfo(m_lblSelectedNurseUnit.Tag.ToString(), true, false, null);
            }
            m_objController.m_mthInitialTreeView(m_datBeginTime.Value, m_datEndTime.Value, m_tvPutedMedDetai);
            m_objController.m_mthInitialTreeView(m_datBeginTime.Value, m_datEndTime.Value, m_tvPutedMedStat);
        }

        private void m_btnConfirm_Click(object sender, EventArgs e)
        {
            m_objController.m_mthPutMedicineByCurrentSelected(0, false);
        }

        private void m_btnPreCalculateFee_Click(object sender, EventArgs e)
        {
            m_objController.m_mthPreCalculateFeeByAllRecords(true);
        }

        private void m_btnSaveAllPatient_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSavePatientBottleMark(sender, false);
        }

        private void m_btnSaveCurrentPatient_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSavePatientBottleMark(sender, true);
        }

        private void m_btnReprintBottleMark_Click(object sender, EventArgs e)
        {
            m_objController.m_mthReprintBottleMark(sender);
        }

        private void m_btnReturnMedQuery_Click(object sender, EventArgs e)
        {
            // 瓶贴退药 页: 按退药时间、全部/病区 查退药瓶签
            if (m_tabTalleRioedStoreManage.SelectedTab == m_tpPage7)
            {
                m_objController.m_mthInitialReturnMedBottleMarkInfo();
                return;
            }
            m_objController.m_mthQueryReturnMedInfo(false);
        }

        /// <summary>
        /// 瓶贴退药 右键: 勾选所选行所在的退药瓶签 / 全选 / 审核勾选的瓶签(退药)
        /// </summary>
        private void m_miCheckBottleMark_Click(object sender, EventArgs e)
        {
            m_objController.m_mthSelectedByBottleMarkGroup(m_dgvBottleMarkReturnMedDetail);
            m_objController.m_mthCheckedByBottleMarkGroup("True");
        }

        private void m_miCheckAllBottleMark_Click(object sender, EventArgs e)
        {
            m_objController.m_mthCheckedByAllOrNone("True");
        }

        private void m_miBottleMarkReturnExam_Click(object sender, EventArgs e)
        {
            m_objController.m_mthBottleMarkReturnMedExam();
        }

        private void m_objController_NavigatorEventChange(object sender, EventArgs e)
        {
            m_objController.m_mthNavigatorEventChange(sender, e);
        }

        private void m_objController_QNavigatorEventChange(object sender, EventArgs e)
        {
            m_objController.m_mthQNavigatorEventChange(sender, e);
        }

        private void AutoRefreshTimer_Tick(object sender, EventArgs e)
        {
            if (m_lblSelectedNurseUnit.Tag != null)
            {
                m_objController.m_mthQueryUnPutMedDetailInfo(m_lblSelectedNurseUnit.Tag.ToString(), true, true, null);
            }
        }
    }
}
