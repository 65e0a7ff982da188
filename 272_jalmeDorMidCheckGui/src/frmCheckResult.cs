using System;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace jalmeDor.Mid.Check.Gui {
    /// <summary>
    /// 检查报告选择窗口 (WPF)：列出病人本次住院的检查报告（clsLisInterface.m_mthGetCheckResults），下方显示所选报告内容。
    /// “确定”把所选报告写成文本放入 m_StrReportText，并以 true 关闭；“取消”以 false 关闭。
    /// </summary>
    public class frmCheckResult : Window {
        /// <summary>引用的检查报告文本</summary>
        public string m_StrReportText = string.Empty;
        private string m_strRegisterID;
        private string m_strInPatientID;
        private string m_strCardNO;
        private clsLisInterface m_objDomain;
        private clsEMR_CheckInterfaceModel[] m_objCheckResultArr;
        private DataGrid dgCheck;
        private TextBox txtReport;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        /// <param name="p_strInPatientID">住院号</param>
        /// <param name="p_datInPatientDate">入院日期</param>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_strCardNO">卡号</param>
        public frmCheckResult(string p_strRegisterID, string p_strInPatientID, DateTime p_datInPatientDate, string p_strPatientName, string p_strCardNO) {
            m_strRegisterID = p_strRegisterID;
            m_strInPatientID = p_strInPatientID;
            m_strCardNO = p_strCardNO;
            m_objDomain = new clsLisInterface();
            this.Title = "检查结果 - " + p_strPatientName + " (" + p_strInPatientID + ")  入院日期：" + p_datInPatientDate.ToString("yyyy-MM-dd");
            this.Width = 900;
            this.Height = 620;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            Grid grid = new Grid();
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            dgCheck = new DataGrid() { IsReadOnly = true, CanUserSortColumns = false, SelectionMode = DataGridSelectionMode.Extended };
            dgCheck.SelectionChanged += dgCheck_SelectionChanged;
            txtReport = new TextBox() { IsReadOnly = true, TextWrapping = TextWrapping.Wrap, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            Grid.SetRow(dgCheck, 0);
            Grid.SetRow(txtReport, 1);
            grid.Children.Add(dgCheck);
            grid.Children.Add(txtReport);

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
        /// 取检查报告，列表每行对应 m_objCheckResultArr 的同一下标
        /// </summary>
        private void m_mthLoadData() {
            m_objDomain.m_mthGetCheckResults(m_strRegisterID, m_strInPatientID, m_strCardNO, out m_objCheckResultArr);
            DataTable dtCheck = new DataTable();
            dtCheck.Columns.Add("检查日期");
            dtCheck.Columns.Add("类别");
            dtCheck.Columns.Add("检查名称");
            dtCheck.Columns.Add("检查号");
            dtCheck.Columns.Add("报告医生");
            dtCheck.Columns.Add("审核医生");
            if (m_objCheckResultArr != null) {
                foreach (clsEMR_CheckInterfaceModel objModel in m_objCheckResultArr) {
                    dtCheck.Rows.Add(objModel.m_dtmCheckDate.ToString("yyyy-MM-dd HH:mm"), objModel.m_strCategoryName, objModel.m_strCheckName,
                        objModel.m_strCheckNo, objModel.m_strReportdoctorName, objModel.m_strAduitdoctorName);
                }
            }
            dgCheck.ItemsSource = dtCheck.DefaultView;
            if (dgCheck.Items.Count > 0)
                dgCheck.SelectedIndex = 0;
        }

        /// <summary>
        /// 一份报告的文本：检查名称(检查日期)、检查所见、检查提示
        /// </summary>
        private string m_strReportText(clsEMR_CheckInterfaceModel p_objModel) {
            StringBuilder sbText = new StringBuilder();
            sbText.AppendLine(p_objModel.m_strCheckName + "(" + p_objModel.m_dtmCheckDate.ToString("yyyy-MM-dd") + ")：");
            sbText.AppendLine("检查所见：" + p_objModel.m_strExaminedesc);
            sbText.Append("检查提示：" + p_objModel.m_strCheckContent);
            return sbText.ToString();
        }

        private void dgCheck_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            int intIndex = dgCheck.SelectedIndex;
            if (m_objCheckResultArr != null && intIndex >= 0 && intIndex < m_objCheckResultArr.Length)
                txtReport.Text = m_strReportText(m_objCheckResultArr[intIndex]);
            else
                txtReport.Text = string.Empty;
        }

        /// <summary>
        /// 所选报告（按列表顺序）的文本，各报告间空一行
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e) {
            StringBuilder sbResult = new StringBuilder();
            if (m_objCheckResultArr != null) {
                for (int i = 0; i < dgCheck.Items.Count && i < m_objCheckResultArr.Length; i++) {
                    if (dgCheck.SelectedItems.Contains(dgCheck.Items[i])) {
                        if (sbResult.Length > 0)
                            sbResult.AppendLine().AppendLine();
                        sbResult.Append(m_strReportText(m_objCheckResultArr[i]));
                    }
                }
            }
            if (sbResult.Length == 0) {
                this.DialogResult = false;
                return;
            }
            m_StrReportText = sbResult.ToString();
            this.DialogResult = true;
        }
    }
}
