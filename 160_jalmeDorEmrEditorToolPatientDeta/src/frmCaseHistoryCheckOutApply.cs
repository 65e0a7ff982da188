using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// 病案借阅 (临床诊疗的"BAJY"页签, 由 Emr.EditorTool 按类名加载后调用 m_thShow):
    /// 按条件查询出院病人 (cls_MainDomain.m_lngSearchPatientData), 勾选后"申请借阅" (frmApplyBorrow),
    /// 下方为本人的借阅申请 (m_lngGetApplicantBorrowtLst)。
    /// 查询结果表: 列"登记号"为病人登记号 (不显示), 其余列 (姓名、性别、住院号...) 照原样显示。
    /// </summary>
    public class frmCaseHistoryCheckOutApply : UserControl
    {
        /// <summary>查询结果的登记号列</summary>
        private const string c_strRegisterIdColumn = "登记号";

        /// <summary>查询到的病人 (带勾选框)</summary>
        public My_Grid grid_PatientLst;
        /// <summary>本人的借阅申请</summary>
        public My_Grid CheckList_Grid;
        /// <summary>与 grid_PatientLst 的行同序的登记号</summary>
        public List<string> RegisterIDlst = new List<string>();

        private cls_MainDomain m_objDomain = new cls_MainDomain();
        private TextBox m_txtInPatientId;
        private TextBox m_txtPatientName;
        private ComboBox m_cboSex;
        private TextBox m_txtDiagnose;
        private TextBox m_txtDeptName;
        private DatePicker m_dtpInDate1;
        private DatePicker m_dtpInDate2;
        private DatePicker m_dtpOutDate1;
        private DatePicker m_dtpOutDate2;

        public frmCaseHistoryCheckOutApply()
        {
            m_txtInPatientId = new TextBox { Width = 90, Margin = new Thickness(2) };
            m_txtPatientName = new TextBox { Width = 70, Margin = new Thickness(2) };
            m_cboSex = new ComboBox { Width = 50, Margin = new Thickness(2) };
            m_cboSex.Items.Add("");
            m_cboSex.Items.Add("男");
            m_cboSex.Items.Add("女");
            m_txtDiagnose = new TextBox { Width = 90, Margin = new Thickness(2) };
            m_txtDeptName = new TextBox { Width = 90, Margin = new Thickness(2) };
            m_dtpInDate1 = new DatePicker { Width = 105, Margin = new Thickness(2) };
            m_dtpInDate2 = new DatePicker { Width = 105, Margin = new Thickness(2) };
            m_dtpOutDate1 = new DatePicker { Width = 105, Margin = new Thickness(2) };
            m_dtpOutDate2 = new DatePicker { Width = 105, Margin = new Thickness(2) };
            Button btnSearch = new Button { Content = "查询", Width = 60, Margin = new Thickness(2) };
            btnSearch.Click += btnSearch_Click;
            Button btnApply = new Button { Content = "申请借阅", Width = 70, Margin = new Thickness(2) };
            btnApply.Click += btnApply_Click;

            WrapPanel wpnlCondition = new WrapPanel();
            m_mthAddCondition(wpnlCondition, "住院号", m_txtInPatientId);
            m_mthAddCondition(wpnlCondition, "姓名", m_txtPatientName);
            m_mthAddCondition(wpnlCondition, "性别", m_cboSex);
            m_mthAddCondition(wpnlCondition, "诊断", m_txtDiagnose);
            m_mthAddCondition(wpnlCondition, "科室", m_txtDeptName);
            m_mthAddCondition(wpnlCondition, "入院日期", m_dtpInDate1);
            m_mthAddCondition(wpnlCondition, "至", m_dtpInDate2);
            m_mthAddCondition(wpnlCondition, "出院日期", m_dtpOutDate1);
            m_mthAddCondition(wpnlCondition, "至", m_dtpOutDate2);
            wpnlCondition.Children.Add(btnSearch);
            wpnlCondition.Children.Add(btnApply);

            grid_PatientLst = new My_Grid();
            grid_PatientLst.HasCheckBox = true;
            CheckList_Grid = new My_Grid();

            Grid grdMain = new Grid();
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grdMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });
            ScrollViewer svwPatient = new ScrollViewer { Content = grid_PatientLst, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
            ScrollViewer svwApply = new ScrollViewer { Content = CheckList_Grid, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
            Label lblApply = new Label { Content = "我的借阅申请" };
            Grid.SetRow(wpnlCondition, 0);
            Grid.SetRow(svwPatient, 1);
            Grid.SetRow(lblApply, 2);
            Grid.SetRow(svwApply, 3);
            grdMain.Children.Add(wpnlCondition);
            grdMain.Children.Add(svwPatient);
            grdMain.Children.Add(lblApply);
            grdMain.Children.Add(svwApply);
            this.Content = grdMain;
        }

        /// <summary>
        /// 页签打开: 加载本人的借阅申请
        /// </summary>
        /// <param name="p_strRegisterID">当前病人登记号 (借阅按查询条件选病人, 不用它)</param>
        public void m_thShow(string p_strRegisterID)
        {
            m_mthLoadApplyList();
        }

        private void m_mthAddCondition(Panel p_pnlHost, string p_strLabel, Control p_ctlInput)
        {
            p_pnlHost.Children.Add(new Label { Content = p_strLabel, VerticalAlignment = VerticalAlignment.Center });
            p_pnlHost.Children.Add(p_ctlInput);
        }

        private static string m_strDate(DatePicker p_dtpDate)
        {
            return p_dtpDate.SelectedDate.HasValue ? p_dtpDate.SelectedDate.Value.ToString("yyyy-MM-dd") : string.Empty;
        }

        private void m_mthLoadApplyList()
        {
            DataTable dtbApply = null;
            m_objDomain.m_lngGetApplicantBorrowtLst(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbApply);
            CheckList_Grid.GridData = dtbApply;
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            DataTable dtbPatient = null;
            m_objDomain.m_lngSearchPatientData(m_txtInPatientId.Text.Trim(), m_txtDiagnose.Text.Trim(),
                m_strDate(m_dtpInDate1), m_strDate(m_dtpInDate2), m_strDate(m_dtpOutDate1), m_strDate(m_dtpOutDate2),
                m_cboSex.SelectedItem == null ? string.Empty : m_cboSex.SelectedItem.ToString(),
                m_txtDeptName.Text.Trim(), m_txtDeptName.Text.Trim(), m_txtPatientName.Text.Trim(), out dtbPatient);
            RegisterIDlst = new List<string>();
            grid_PatientLst.HiddenColumn = new List<int>();
            if (dtbPatient != null && dtbPatient.Columns.Contains(c_strRegisterIdColumn))
            {
                foreach (DataRow drPatient in dtbPatient.Rows)
                    RegisterIDlst.Add(drPatient[c_strRegisterIdColumn].ToString().Trim());
                grid_PatientLst.HiddenColumn.Add(dtbPatient.Columns.IndexOf(c_strRegisterIdColumn));
            }
            grid_PatientLst.GridData = dtbPatient;
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            if (grid_PatientLst.CheckBoxSelection.Count == 0)
            {
                MessageBox.Show("请先勾选要借阅的病人!");
                return;
            }
            frmApplyBorrow frmApply = new frmApplyBorrow(this);
            frmApply.ShowDialog();
        }
    }
}
