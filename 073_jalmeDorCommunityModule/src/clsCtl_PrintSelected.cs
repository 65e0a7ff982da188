/*
 * Builds and runs the print list for an infectious-disease report card and its attached forms.
 * m_mthGetInfectionRecordVO loads the card record and hands it to the frmPrintSelected view.
 * mthGetInfectionConfigAndShow lists the card and, when the view asks for annexes, the attachment
 * forms configured for the disease; m_mthShowToListView then shows them all checked, each item
 * named by a form key. m_mthPrint takes such keys, looks up the matching record for the card's
 * patient and record date, fills the DataWindow and opens a print dialog for each. The card record
 * must be loaded first, because m_mthPrint stops when the view holds none.
 */
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ehr.Base.Gui;


namespace jalmeDor.CommunityModule
{
    internal class clsCtl_PrintSelected : jalmeDor.Base.Gui.clsController_Base
    {
        #region - 声明变量 -
        private frmPrintSelected m_objViewer = null;//查看窗体的引用
        private clsDcl_PrintSelected m_objDomain = null;//Domain
        /// <summary>
        /// Print entries in list order; the first is always the report card added in
        /// mthGetInfectionConfigAndShow.
        /// </summary>
        internal List<clsInfectionConfig_VO> m_lstConfig = null;
        #endregion

        #region . v.1.0.0 . Controller_Base中方法或属性

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPrintSelected)frmMDI_Child_Base_in;
        }

        #endregion

        #region - 构造函数 -
        public clsCtl_PrintSelected()
        {
            m_objDomain = new clsDcl_PrintSelected();
        }
        #endregion

        #region - 内部方法 -
        /// <summary>
        /// 获得报告卡实体类，然后给打印窗体引用
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strRecordDate"></param>
        /// <param name="p_intPrintType"></param>
        /// <param name="p_objVO"></param>
        internal void m_mthGetInfectionRecordVO(string p_strPatientId, string p_strRecordDate, int p_intPrintType, out clsInfectionRecord_VO p_objVO)
        {
            // The out value comes straight from the domain, but only a successful, non-null result
            // replaces the view's _m_objRecord. After a failure the view keeps whatever record it
            // had before.
            long lngRes = m_objDomain.m_lngGetInfectionRecord(p_strPatientId, p_strRecordDate, p_intPrintType, out p_objVO);
            if (lngRes > 0 && p_objVO != null)
            {
                //传引用
                m_objViewer._m_objRecord = p_objVO;
            }
        }

        /// <summary>
        /// 根据传染病获得附件打印
        /// </summary>
        /// <param name="p_intInfectionId">传染病</param>
        internal void mthGetInfectionConfigAndShow(int p_intInfectionId)
        {
            //添加报告卡
            if (m_lstConfig == null) m_lstConfig = new List<clsInfectionConfig_VO>(); else m_lstConfig.Clear();
            // This entry's namespace string is the key m_mthPrint handles for the card itself, so
            // the card is listed even when no annex is configured.
            clsInfectionConfig_VO m_objVO = new clsInfectionConfig_VO();
            m_objVO.m_stroperaname_vchr = "传染病报告卡";
            m_objVO.m_strnamespace_vchr = "jalmeDor.CommunityModule.frmInfectionRecord";
            m_lstConfig.Add(m_objVO);

            //添加卡的附件信息
            if (m_objViewer._m_blnIsAnnexPrinted)
            {
                clsInfectionConfig_VO[] m_objAnnexArr = null;
                // A failed or empty lookup leaves only the card in the list.
                if (m_objDomain.m_lngGetInfectionConfig(p_intInfectionId, out m_objAnnexArr) > 0)
                {
                    if (m_objAnnexArr != null && m_objAnnexArr.Length > 0) m_lstConfig.AddRange(m_objAnnexArr);
                }
            }

            m_mthShowToListView(m_lstConfig, m_objViewer.m_lsvSelected);
        }
        /// <summary>
        /// Replaces the list view's items with one checked item per config; the text is the display
        /// name and the item Name is the form key. A null list view does nothing, and a null or
        /// empty config list just clears the items.
        /// </summary>
        internal void m_mthShowToListView(List<clsInfectionConfig_VO> p_lstConfig, ListView p_lv)
        {
            if (p_lv == null) return;
            p_lv.Items.Clear();
            if (p_lstConfig == null || !(p_lstConfig.Count > 0)) return;

            // Repainting is suspended while items are built and added, and the finally block
            // resumes it even if building an item throws.
            p_lv.BeginUpdate();
            try
            {
                ListViewItem[] itemArr = new ListViewItem[p_lstConfig.Count];
                for (int i = 0; i < p_lstConfig.Count; i++)
                {
                    itemArr[i] = new ListViewItem(new string[] { p_lstConfig[i].m_stroperaname_vchr });

                    itemArr[i].Name = p_lstConfig[i].m_strnamespace_vchr;
                    itemArr[i].Checked = true;
                }
                p_lv.Items.AddRange(itemArr);
            }
            finally
            {
                p_lv.EndUpdate();
            }
        }

        /// <summary>
        /// 打印处理
        /// </summary>
        /// <param name="p_dwView">窗体打印控制</param>
        /// <param name="p_strRecordArr">需要打印的项</param>
        /// <param name="p_intStatus">需打印的卡的类型</param>
        internal void m_mthPrint(ref DataWindowControl p_dwView, string[] p_strRecordArr, int p_intStatus)
        {
            // Keys in p_strRecordArr are printed in array order, and p_intStatus is passed to
            // every attachment lookup.
            if (p_strRecordArr == null || p_strRecordArr.Length == 0) return;

            for (int i = 0; i < p_strRecordArr.Length; i++)
            {
                // The card record is read from the view again for each key. If it is missing, the
                // whole loop ends and the remaining keys are not printed.
                clsInfectionRecord_VO m_objRecord = m_objViewer._m_objRecord;
                if (m_objRecord == null) return;

                // The DataWindow library path depends on the configured hjalriria and is set again
                // before every item.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.cyravik)
                    p_dwView.LibraryList = Application.StartupPath + "\\Print_Docs\\Common\\pb_cs.pbl";
                else
                    p_dwView.LibraryList = Application.StartupPath + "\\pb_cs.pbl";

                // Keys are the form namespace strings from the config list; an unknown key prints
                // nothing.
                switch (p_strRecordArr[i])
                {
                    case "jalmeDor.CommunityModule.frmInfectionRecord":
                        // The card prints from the record already held by the view and needs no
                        // lookup.
                        clsCtl_ReportInitialization.m_mthReportInitial(ref p_dwView, m_objRecord);
                        clsCommon.PrintDialog(p_dwView);//弹出打印窗体
                        p_dwView.Visible = false;

                        // Only the card case clears bitmaps 1 to 5 after printing; the attachment
                        // cases do not.
                        for (int j = 1; j <= 5; j++)
                        {
                            clsCtl_ReportInitialization.m_mthDelBitmap(j);
                        }
                        break;
                    case "jalmeDor.CommunityModule.frmSTDRecord":
                        clsSTDRecord_VO p_objSTDVO = null;
                        // Each attachment is looked up by the card's patient id and record date.
                        // It prints only when the lookup succeeds and returns a record; otherwise
                        // the key is skipped without any message.
                        if (m_objDomain.m_lngGetSTDRecord(m_objRecord.m_strPatientID_chr, m_objRecord.m_strRecordDate_dat, p_intStatus, out p_objSTDVO) > 0)
                        {
                            if (p_objSTDVO != null)
                            {
                                clsCtl_ReportInitialization.m_mthReportInitial(ref p_dwView, p_objSTDVO);
                                clsCommon.PrintDialog(p_dwView);//弹出打印窗体
                                p_dwView.Visible = false;
                            }
                        }
                        p_objSTDVO = null;
                        break;
                    case "jalmeDor.CommunityModule.frmLockjaw":
                        clsLockjaw_VO p_objLockjawVO = null;
                        // This key is served by m_lngGetDoubtBabyRecord and prints a
                        // clsLockjaw_VO.
                        if (m_objDomain.m_lngGetDoubtBabyRecord(m_objRecord.m_strPatientID_chr, m_objRecord.m_strRecordDate_dat, p_intStatus, out p_objLockjawVO) > 0)
                        {
                            if (p_objLockjawVO != null)
                            {
                                clsCtl_ReportInitialization.m_mthReportInitial(ref p_dwView, p_objLockjawVO);
                                clsCommon.PrintDialog(p_dwView);//弹出打印窗体
                                p_dwView.Visible = false;
                            }
                        }
                        p_objLockjawVO = null;
                        break;
                    case "jalmeDor.CommunityModule.frmDoubtMeaslesResearch":
                        clsDoubtMeaslesResearch_VO p_objResearchVO = null;
                        if (m_objDomain.m_lngGetDoubtResearchRecord(m_objRecord.m_strPatientID_chr, m_objRecord.m_strRecordDate_dat, p_intStatus, out p_objResearchVO) > 0)
                        {
                            if (p_objResearchVO != null)
                            {
                                clsCtl_ReportInitialization.m_mthReportInitial(ref p_dwView, p_objResearchVO);
                                clsCommon.PrintDialog(p_dwView);//弹出打印窗体
                                p_dwView.Visible = false;
                            }
                        }
                        p_objResearchVO = null;
                        break;
                    case "jalmeDor.CommunityModule.frmVirusHepatitisRecord":
                        clsVirusHepatitisRecord_VO p_objVirusVO = null;
                        if (m_objDomain.m_lngGetVirusReport(m_objRecord.m_strPatientID_chr, m_objRecord.m_strRecordDate_dat, p_intStatus, out p_objVirusVO) > 0)
                        {
                            if (p_objVirusVO != null)
                            {
                                clsCtl_ReportInitialization.m_mthReportInitial(ref p_dwView, p_objVirusVO);
                                clsCommon.PrintDialog(p_dwView);//弹出打印窗体
                                p_dwView.Visible = false;
                            }
                        }
                        p_objVirusVO = null;
                        break;
                    case "jalmeDor.CommunityModule.frmVirusHeptitisResearch":
                        clsVirusHepatitisResearch_VO p_objVHResearchVO = null;
                        if (m_objDomain.m_lngGetVirusResearchRecord(m_objRecord.m_strPatientID_chr, m_objRecord.m_strRecordDate_dat, p_intStatus, out p_objVHResearchVO) > 0)
                        {
                            if (p_objVHResearchVO != null)
                            {
                                clsCtl_ReportInitialization.m_mthReportInitial(ref p_dwView, p_objVHResearchVO);
                                clsCommon.PrintDialog(p_dwView);//弹出打印窗体
                                p_dwView.Visible = false;
                            }
                        }
                        p_objVHResearchVO = null;
                        break;
                    default:
                        break;
                }
                m_objRecord = null;
            }
        }

        #endregion
    }
}
