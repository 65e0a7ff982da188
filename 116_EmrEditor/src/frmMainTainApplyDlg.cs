using System;
using System.Windows;
using System.Windows.Controls;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;

namespace Emr.Editor
{
    /// <summary>
    /// 病历维护（修改）申请窗口：填写申请理由后提交一条待审核的申请 (clsEditorDomain)，成功则返回 true。
    /// </summary>
    public class frmMainTainApplyDlg : Window
    {
        private string m_strCaseSeqId;
        private string m_strDeptId;
        private string m_strRegisterId;
        private TextBox m_txtReason = new TextBox();

        public frmMainTainApplyDlg(string p_strCaseSeqId, string p_strDeptId, string p_strRegisterId)
        {
            m_strCaseSeqId = p_strCaseSeqId;
            m_strDeptId = p_strDeptId;
            m_strRegisterId = p_strRegisterId;
            this.Title = "病历维护申请";
            this.Width = 400;
            this.Height = 260;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DockPanel dock = new DockPanel { Margin = new Thickness(8) };
            TextBlock lbl = new TextBlock { Text = "申请理由：" };
            DockPanel.SetDock(lbl, Dock.Top);
            dock.Children.Add(lbl);
            StackPanel pnlButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 6, 0, 0) };
            DockPanel.SetDock(pnlButtons, Dock.Bottom);
            Button btnOK = new Button { Content = "提交申请", Width = 80, Margin = new Thickness(4, 0, 0, 0) };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Content = "取消", Width = 80, Margin = new Thickness(4, 0, 0, 0) };
            btnCancel.Click += (s, e) => { this.DialogResult = false; };
            pnlButtons.Children.Add(btnOK);
            pnlButtons.Children.Add(btnCancel);
            dock.Children.Add(pnlButtons);
            m_txtReason.AcceptsReturn = true;
            m_txtReason.TextWrapping = TextWrapping.Wrap;
            dock.Children.Add(m_txtReason);
            this.Content = dock;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(m_txtReason.Text))
            {
                MessageBox.Show("请填写申请理由！");
                return;
            }
            clsCaseEMRModifyicationAppApplyInfoVO objApply = new clsCaseEMRModifyicationAppApplyInfoVO();
            objApply.m_strCaseseqid_CHR = m_strCaseSeqId;
            objApply.m_strHjalririaid_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            objApply.m_datApplyTime_DAT = DateTime.Now;
            objApply.m_strApplicanid_VCHR = clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            objApply.m_strApplyReasons_VCHR = m_txtReason.Text.Trim();
            objApply.m_intReviewStatus_NUM = clsCaseEMRModifyicationAppApplyInfoVO.s_intPending;
            objApply.m_strPatientDeptId = m_strDeptId;
            objApply.m_strRegisterId = m_strRegisterId;
            long lngRes = new clsEditorDomain().m_lngInsertEMRModificationAppcaseModifyApply(objApply.m_strHjalririaid_CHR, objApply);
            if (lngRes > 0)
            {
                MessageBox.Show("申请已提交，请等待审核！");
                this.DialogResult = true;
            }
            else
                MessageBox.Show("申请提交失败！");
        }
    }
}
