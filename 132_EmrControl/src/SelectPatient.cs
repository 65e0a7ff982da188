using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EmrControl.Domain;
using jalmeDor.Emr.ValueObject;

namespace EmrControl
{
    /// <summary>
    /// 选择病人 (SetPatientInfo 的"切换病人"): 列出当前医生的在床病人, 确定(或双击)后 m_objSelectPatient 为所选病人
    /// </summary>
    public class SelectPatient : Window
    {
        private ListView m_lsvPatient;

        /// <summary>
        /// 选中的病人; 取消时为 null
        /// </summary>
        public Patient m_objSelectPatient { get; private set; }

        public SelectPatient()
        {
            this.Title = "选择病人";
            this.Width = 480;
            this.Height = 400;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            GridView gvwPatient = new GridView();
            gvwPatient.Columns.Add(new GridViewColumn { Header = "床号", DisplayMemberBinding = new System.Windows.Data.Binding("m_strBedno_CHR"), Width = 60 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "姓名", DisplayMemberBinding = new System.Windows.Data.Binding("m_strName_CHR"), Width = 80 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "性别", DisplayMemberBinding = new System.Windows.Data.Binding("m_strSEX_CHR"), Width = 40 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "年龄", DisplayMemberBinding = new System.Windows.Data.Binding("m_strAge_CHR"), Width = 40 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "住院号", DisplayMemberBinding = new System.Windows.Data.Binding("m_strInPatientNo"), Width = 90 });
            gvwPatient.Columns.Add(new GridViewColumn { Header = "科室", DisplayMemberBinding = new System.Windows.Data.Binding("m_strDeptName_CHR"), Width = 120 });
            m_lsvPatient = new ListView();
            m_lsvPatient.View = gvwPatient;
            m_lsvPatient.MouseDoubleClick += (s, e) => m_mthConfirm();

            Button btnOK = new Button { Content = "确定", Width = 75, Margin = new Thickness(4), IsDefault = true };
            btnOK.Click += (s, e) => m_mthConfirm();
            Button btnCancel = new Button { Content = "取消", Width = 75, Margin = new Thickness(4), IsCancel = true };
            StackPanel spnlButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            spnlButtons.Children.Add(btnOK);
            spnlButtons.Children.Add(btnCancel);

            DockPanel dpnlMain = new DockPanel();
            DockPanel.SetDock(spnlButtons, Dock.Bottom);
            dpnlMain.Children.Add(spnlButtons);
            dpnlMain.Children.Add(m_lsvPatient);
            this.Content = dpnlMain;

            this.Loaded += (s, e) => m_mthLoadPatient();
        }

        /// <summary>
        /// 加载当前医生的在床病人
        /// </summary>
        private void m_mthLoadPatient()
        {
            clsEmrBed_VO[] objBedArr = null;
            new clsHjalririaManagerDomain().m_objMyLoadBedAndPatient(out objBedArr);
            List<Patient> lstPatient = new List<Patient>();
            if (objBedArr != null)
            {
                foreach (clsEmrBed_VO objBed in objBedArr)
                {
                    if (objBed == null || objBed.m_objInbedPatient == null)
                        continue;
                    clsEmrInBedPatient_VO objInbed = objBed.m_objInbedPatient;
                    lstPatient.Add(new Patient
                    {
                        m_strRegisterID = objInbed.m_strREGISTERID_CHR,
                        m_strName_CHR = objInbed.m_strLASTNAME_VCHR,
                        m_strSEX_CHR = objInbed.m_strSEX_CHR,
                        m_strAge_CHR = objInbed.m_intAge.ToString(),
                        m_strDeptID_CHR = objInbed.m_strDEPTID_CHR,
                        m_strDeptName_CHR = objInbed.m_strDEPTNAME_CHR,
                        m_strBedno_CHR = objBed.m_strCODE_CHR,
                        m_strDiagnosis = objInbed.m_strDiagnos,
                        m_strInPatientNo = objInbed.m_strHISInPatientID,
                        m_strHISInDate = objInbed.m_dtmHISInDate.ToString("yyyy-MM-dd HH:mm"),
                        m_strPayType = objInbed.m_strPayTypeName,
                        m_strCaseDoctorName = objInbed.m_strCaseDoctorName
                    });
                }
            }
            m_lsvPatient.ItemsSource = lstPatient;
        }

        private void m_mthConfirm()
        {
            Patient objPatient = m_lsvPatient.SelectedItem as Patient;
            if (objPatient == null)
                return;
            m_objSelectPatient = objPatient;
            this.DialogResult = true;
        }
    }
}
