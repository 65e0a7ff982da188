using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Core;

namespace Emr.Editor
{
    /// <summary>
    /// 新增病程窗口：按病历模板 p_strCaseID 为登记号 p_strRegisterId 的病人写一份病程，记录时间可改；
    /// “保存”新增这份病程 (clsSubProduceEditDomain.m_lngAddCaseInfo)，成功则返回 true（调用者重新载入病历）。
    /// </summary>
    public class frmSubProduceEdit : Window
    {
        private string m_strCaseID;
        private string m_strRegisterId;
        private clsSubProduceEditDomain m_objDomain = new clsSubProduceEditDomain();
        private clsCaseTemplateVO m_objTemplate;
        private jalmeDor.EmrEditor.Controls.Editor m_objEditor = new jalmeDor.EmrEditor.Controls.Editor();
        private DatePicker m_dtpDate = new DatePicker { Width = 120 };
        private TextBox m_txtTime = new TextBox { Width = 60, Margin = new Thickness(4, 0, 0, 0) };

        public frmSubProduceEdit(string p_strCaseID, string p_strRegisterId)
        {
            m_strCaseID = p_strCaseID;
            m_strRegisterId = p_strRegisterId;
            this.Title = "新增病程";
            this.Width = 820;
            this.Height = 640;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DockPanel dock = new DockPanel { Margin = new Thickness(6) };
            StackPanel pnlTop = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 0, 0, 6) };
            DockPanel.SetDock(pnlTop, Dock.Top);
            pnlTop.Children.Add(new TextBlock { Text = "记录时间：", VerticalAlignment = VerticalAlignment.Center });
            DateTime dtmNow = DateTime.Now;
            m_dtpDate.SelectedDate = dtmNow.Date;
            m_txtTime.Text = dtmNow.ToString("HH:mm");
            pnlTop.Children.Add(m_dtpDate);
            pnlTop.Children.Add(m_txtTime);
            Button btnSave = new Button { Content = "保存", Width = 70, Margin = new Thickness(12, 0, 0, 0) };
            btnSave.Click += btnSave_Click;
            Button btnCancel = new Button { Content = "取消", Width = 70, Margin = new Thickness(4, 0, 0, 0) };
            btnCancel.Click += (s, e) => { this.DialogResult = false; };
            pnlTop.Children.Add(btnSave);
            pnlTop.Children.Add(btnCancel);
            dock.Children.Add(pnlTop);
            dock.Children.Add(m_objEditor);
            this.Content = dock;
            this.Loaded += (s, e) => m_mthLoadTemplate();
        }

        private void m_mthLoadTemplate()
        {
            m_objDomain.m_lngGetCaseTemplateById(m_strCaseID, out m_objTemplate);
            if (m_objTemplate == null)
            {
                MessageBox.Show("未找到病程模板！");
                this.DialogResult = false;
                return;
            }
            this.Title = "新增病程 - " + m_objTemplate.m_strCaseName;
            m_objEditor.m_mthLoad(m_objTemplate.m_strCaseXaml, EditorStatus.Edit, null, EditorSaveMode.XML, null);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (m_objTemplate == null)
                return;
            TimeSpan tsTime;
            if (m_dtpDate.SelectedDate == null || !TimeSpan.TryParse(m_txtTime.Text.Trim(), out tsTime))
            {
                MessageBox.Show("请填写正确的记录时间（时:分）！");
                return;
            }
            DateTime dtmRecord = m_dtpDate.SelectedDate.Value.Date + tsTime;
            string strEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo == null ? "" : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            clsCaseInfoVO objCaseInfo = new clsCaseInfoVO();
            objCaseInfo.m_strRegsterID = m_strRegisterId;
            objCaseInfo.m_strCaseID = m_objTemplate.m_strCaseID;
            objCaseInfo.m_strCaseName = m_objTemplate.m_strCaseName;
            objCaseInfo.m_strCaseType = m_objTemplate.m_strCaseType;
            objCaseInfo.m_strTimeLimitID = m_objTemplate.m_strTimeLimitID;
            objCaseInfo.m_strCaseXaml = XamlWriter.Save(m_objEditor.Document);
            objCaseInfo.m_strCreatDate = dtmRecord;
            objCaseInfo.m_dtmRecordDate = dtmRecord;
            objCaseInfo.m_strCreatDoctorID = strEmpID;
            objCaseInfo.m_strMODIFIEDID = strEmpID;
            objCaseInfo.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            if (m_objDomain.m_lngAddCaseInfo(objCaseInfo) > 0)
                this.DialogResult = true;
            else
                MessageBox.Show("保存病程失败！");
        }
    }
}
