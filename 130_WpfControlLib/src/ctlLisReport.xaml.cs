/*
 * Shows a patient's lab check reports in two grids. T_Show fetches the report headers through the
 * lab interface object, copies them into display models and binds them to dgCheckItem, newest
 * application first. Selecting a header row makes the selection handler fetch that report's result
 * items by application ID and bind them to dgCheckDetail. The load selects the first row so items
 * appear without a click, and an empty result clears both grids.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalmeDor.Mid.Check.Gui;
using System.Collections.ObjectModel;

namespace WpfControlLib
{
    /// <summary>
    /// ctlLisReport.xaml 的交互逻辑
    /// </summary>
    public partial class ctlLisReport : UserControl
    {
        /// <summary>
        /// Created once in the constructor and shared by the header load and the detail load; both
        /// calls return their data through out arrays.
        /// </summary>
        clsLisInterface m_objDomainJY;

        public ctlLisReport()
        {
            InitializeComponent();
            m_objDomainJY = new clsLisInterface();
        }

        private void m_mthLoadDataJY(string strRegisterID, string p_strPatientId)
        {
            jalmeDor.Mid.LisValueObject.clsLisCheckResultMainVO[] m_aryJY = null;
            // A null array and an empty array are handled the same way: both grids are cleared
            // below.
            m_objDomainJY.m_mthGetMainLisCheckResults(strRegisterID, p_strPatientId, out m_aryJY);
            if (m_aryJY != null && m_aryJY.Length > 0)
            {
                ObservableCollection<clsLisCheckResultMainModuel> lstResult = new ObservableCollection<clsLisCheckResultMainModuel>();
                for (int i = 0; i < m_aryJY.Length; i++)
                {
                    clsLisCheckResultMainModuel objMain = new clsLisCheckResultMainModuel();
                    objMain.m_strId = m_aryJY[i].m_strId;
                    objMain.m_strInpatientId = m_aryJY[i].m_strInpatientId;
                    // Dates become fixed-width, zero-padded, 24-hour text, so comparing the
                    // strings character by character orders them the same way as the times they
                    // came from.
                    objMain.m_strReportDate = m_aryJY[i].m_dtmReportDate.ToString("yyyy-MM-dd HH:mm");
                    objMain.m_strComment = m_aryJY[i].m_strComment;
                    objMain.m_strCheckType = m_aryJY[i].m_strCheckType;
                    objMain.m_strCheckItems = m_aryJY[i].m_strCheckItems;
                    objMain.m_strCheckDoc = m_aryJY[i].m_strCheckDoc;
                    objMain.m_strAutidor = m_aryJY[i].m_strAutidor;
                    objMain.m_strApplyId = m_aryJY[i].m_strApplyId;
                    objMain.m_strApplyDoc = m_aryJY[i].m_strApplyDoc;
                    objMain.m_strApplyDate = m_aryJY[i].m_dtmApplyDate.ToString("yyyy-MM-dd HH:mm");
                    objMain.m_intSTATUS_INT = m_aryJY[i].m_intSTATUS_INT;
                    objMain.m_strRecordDate = m_aryJY[i].m_dtmRecordDate.ToString("yyyy-MM-dd HH:mm");
                    objMain.m_intDataSource = m_aryJY[i].m_intDataSource;//数据来源
                    lstResult.Add(objMain);
                }
                // Sorts on the formatted application date string, so the most recent application
                // is listed first.
                IOrderedEnumerable<clsLisCheckResultMainModuel> iOrderd = lstResult.OrderByDescending(t => t.m_strApplyDate);
                dgCheckItem.ItemsSource = iOrderd;
            }
            else
            {
                dgCheckItem.ItemsSource = null;
                // Clearing the detail grid as well stops item rows from an earlier report from
                // staying under an empty header grid.
                dgCheckDetail.ItemsSource = null;
            }
            if (dgCheckItem.Items.Count > 0)
            {
                // Selecting the first row triggers the selection handler, so the newest report's
                // items fill the detail grid.
                dgCheckItem.SelectedIndex = 0;
            }
        }

        public void T_Show(string p_strRigsterID, string p_strPatientId)
        {
            m_mthLoadDataJY(p_strRigsterID, p_strPatientId);
        }

        private void dgCheckItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast yields null when the selection is cleared, and then nothing is loaded.
            var item = dgCheckItem.SelectedItem as clsLisCheckResultMainModuel;
            if (item != null)
            {
                ObservableCollection<clsLisCheckResultItemsModuel> lstResult = new ObservableCollection<clsLisCheckResultItemsModuel>();
                jalmeDor.Mid.LisValueObject.clsLisCheckResultItemsVO[] aryCheckMain = null;
                // Items are looked up only by the header's application ID, not by register or
                // patient.
                m_objDomainJY.m_mthGetSubCheckItems(item.m_strApplyId, out aryCheckMain);
                if (aryCheckMain != null && aryCheckMain.Length > 0)
                {
                    for (int i = 0; i < aryCheckMain.Length; i++)
                    {
                        jalmeDor.Mid.LisValueObject.clsLisCheckResultItemsVO objSub = aryCheckMain[i];
                        clsLisCheckResultItemsModuel objshow = new clsLisCheckResultItemsModuel();
                        objshow.m_intABNORMALFLAG_INT = objSub.m_intABNORMALFLAG_INT;
                        objshow.m_intSTATUS_INT = objSub.m_intSTATUS_INT;
                        objshow.m_intType = objSub.m_intType;
                        objshow.m_strAPPLYID_VCHR = objSub.m_strAPPLYID_VCHR;
                        objshow.m_strCHECKRESULT_VCHR = objSub.m_strCHECKRESULT_VCHR;
                        objshow.m_strITEMID_VCHR = objSub.m_strITEMID_VCHR;
                        objshow.m_strITEMNAME_VCHR = objSub.m_strITEMNAME_VCHR;
                        objshow.m_strREFERRANGE_VCHR = objSub.m_strREFERRANGE_VCHR;
                        objshow.m_strUNIT_VCHR = objSub.m_strUNIT_VCHR;
                        objshow.m_intABNORMALFLAG_INT = objSub.m_intABNORMALFLAG_INT;
                        objshow.m_intDataSource = objSub.m_intDataSource;//数据来源
                        lstResult.Add(objshow);
                    }
                }
                // A new collection is bound even when the lookup returns nothing, so the detail
                // grid is emptied instead of keeping the previous report's items.
                dgCheckDetail.ItemsSource = lstResult;
            }
        }
    }
}
