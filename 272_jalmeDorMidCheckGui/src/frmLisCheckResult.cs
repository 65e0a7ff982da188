using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using jalmeDor.Mid.LisValueObject;

namespace jalmeDor.Mid.Check.Gui {
    /// <summary>
    /// 检验报告选择窗口 (WPF)：上表为病人的检验报告，下表为所选报告的检验子项。
    /// “确定”把所选子项（未选时为该报告全部子项）写成文本放入 m_StrResult，并以 true 关闭；“取消”以 false 关闭。
    /// </summary>
    public class frmLisCheckResult : Window {
        /// <summary>引用的检验结果文本</summary>
        public string m_StrResult = string.Empty;
        /// <summary>调用方传入的类型</summary>
        public int m_intType;
        private string m_strInPatientID;
        private string m_strPatientID;
        private clsLisInterface m_objDomain;
        private DataGrid dgCheckItem;
        private DataGrid dgCheckDetail;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_intType">类型</param>
        public frmLisCheckResult(string p_strInPatientID, string p_strPatientID, string p_strPatientName, int p_intType) {
            m_strInPatientID = p_strInPatientID;
            m_strPatientID = p_strPatientID;
            m_intType = p_intType;
            m_objDomain = new clsLisInterface();
            this.Title = "检验结果 - " + p_strPatientName + " (" + p_strInPatientID + ")";
            this.Width = 900;
            this.Height = 620;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            Grid grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            dgCheckItem = new DataGrid() { IsReadOnly = true, SelectionMode = DataGridSelectionMode.Single };
            dgCheckItem.SelectionChanged += dgCheckItem_SelectionChanged;
            dgCheckDetail = new DataGrid() { IsReadOnly = true, SelectionMode = DataGridSelectionMode.Extended };
            Grid.SetRow(dgCheckItem, 0);
            Grid.SetRow(dgCheckDetail, 1);
            grid.Children.Add(dgCheckItem);
            grid.Children.Add(dgCheckDetail);

            StackPanel pnlButtons = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(4) };
            Button btnOK = new Button() { Content = "确定", Width = 80, Margin = new Thickness(4), IsDefault = true };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button() { Content = "取消", Width = 80, Margin = new Thickness(4), IsCancel = true };
            pnlButtons.Children.Add(btnOK);
            pnlButtons.Children.Add(btnCancel);
            Grid.SetRow(pnlButtons, 2);
            grid.Children.Add(pnlButtons);
            this.Content = grid;

            this.Loaded += (s, e) => m_mthLoadData();
        }

        /// <summary>
        /// 取病人的检验报告（不按登记号过滤），按申请日期倒序
        /// </summary>
        private void m_mthLoadData() {
            clsLisCheckResultMainVO[] arrMain = null;
            m_objDomain.m_mthGetMainLisCheckResults(string.Empty, m_strPatientID, out arrMain);
            List<clsLisCheckResultMainModuel> lstResult = new List<clsLisCheckResultMainModuel>();
            if (arrMain != null) {
                foreach (clsLisCheckResultMainVO objVO in arrMain) {
                    lstResult.Add(new clsLisCheckResultMainModuel() {
                        m_strId = objVO.m_strId,
                        m_strInpatientId = objVO.m_strInpatientId,
                        m_strApplyId = objVO.m_strApplyId,
                        m_strCheckItems = objVO.m_strCheckItems,
                        m_strApplyDate = objVO.m_dtmApplyDate.ToString("yyyy-MM-dd HH:mm"),
                        m_strCheckDoc = objVO.m_strCheckDoc,
                        m_strApplyDoc = objVO.m_strApplyDoc,
                        m_strComment = objVO.m_strComment,
                        m_strReportDate = objVO.m_dtmReportDate.ToString("yyyy-MM-dd HH:mm"),
                        m_strAutidor = objVO.m_strAutidor,
                        m_strCheckType = objVO.m_strCheckType,
                        m_strRecordDate = objVO.m_dtmRecordDate.ToString("yyyy-MM-dd HH:mm"),
                        m_intSTATUS_INT = objVO.m_intSTATUS_INT,
                        m_intDataSource = objVO.m_intDataSource
                    });
                }
            }
            dgCheckItem.ItemsSource = lstResult.OrderByDescending(t => t.m_strApplyDate).ToList();
            dgCheckDetail.ItemsSource = null;
            if (dgCheckItem.Items.Count > 0)
                dgCheckItem.SelectedIndex = 0;
        }

        /// <summary>
        /// 按所选报告的医嘱号取检验子项
        /// </summary>
        private void dgCheckItem_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            clsLisCheckResultMainModuel item = dgCheckItem.SelectedItem as clsLisCheckResultMainModuel;
            if (item == null)
                return;
            ObservableCollection<clsLisCheckResultItemsModuel> lstResult = new ObservableCollection<clsLisCheckResultItemsModuel>();
            clsLisCheckResultItemsVO[] arrItems = null;
            m_objDomain.m_mthGetSubCheckItems(item.m_strApplyId, out arrItems);
            if (arrItems != null) {
                foreach (clsLisCheckResultItemsVO objSub in arrItems) {
                    lstResult.Add(new clsLisCheckResultItemsModuel() {
                        m_intSTATUS_INT = objSub.m_intSTATUS_INT,
                        m_intABNORMALFLAG_INT = objSub.m_intABNORMALFLAG_INT,
                        m_intDataSource = objSub.m_intDataSource,
                        m_intType = objSub.m_intType,
                        m_strAPPLYID_VCHR = objSub.m_strAPPLYID_VCHR,
                        m_strITEMID_VCHR = objSub.m_strITEMID_VCHR,
                        m_strITEMNAME_VCHR = objSub.m_strITEMNAME_VCHR,
                        m_strCHECKRESULT_VCHR = objSub.m_strCHECKRESULT_VCHR,
                        m_strUNIT_VCHR = objSub.m_strUNIT_VCHR,
                        m_strREFERRANGE_VCHR = objSub.m_strREFERRANGE_VCHR
                    });
                }
            }
            dgCheckDetail.ItemsSource = lstResult;
        }

        /// <summary>
        /// 所选报告的所选子项（未选时为全部子项）写成文本：检验大项(报告日期)，每项一行“项目 结果 单位 (参考范围)”
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e) {
            clsLisCheckResultMainModuel item = dgCheckItem.SelectedItem as clsLisCheckResultMainModuel;
            if (item == null) {
                this.DialogResult = false;
                return;
            }
            IEnumerable<clsLisCheckResultItemsModuel> lstItems = dgCheckDetail.SelectedItems.Count > 0
                ? dgCheckDetail.SelectedItems.OfType<clsLisCheckResultItemsModuel>()
                : (dgCheckDetail.ItemsSource as IEnumerable<clsLisCheckResultItemsModuel>) ?? new clsLisCheckResultItemsModuel[0];
            StringBuilder sbResult = new StringBuilder();
            sbResult.AppendLine(item.m_strCheckType + "(" + item.m_strReportDate + ")：");
            foreach (clsLisCheckResultItemsModuel objSub in lstItems) {
                sbResult.Append(objSub.m_strITEMNAME_VCHR).Append(' ').Append(objSub.m_strCHECKRESULT_VCHR);
                if (!string.IsNullOrEmpty(objSub.m_strUNIT_VCHR))
                    sbResult.Append(' ').Append(objSub.m_strUNIT_VCHR);
                if (!string.IsNullOrEmpty(objSub.m_strREFERRANGE_VCHR))
                    sbResult.Append(" (").Append(objSub.m_strREFERRANGE_VCHR).Append(')');
                sbResult.AppendLine();
            }
            m_StrResult = sbResult.ToString().TrimEnd();
            this.DialogResult = true;
        }
    }
}
