/*
 * Shows a patient's ward, bed and clinical details in one text block, with a button that toggles
 * between a compact and a two-line detailed view, and a button that picks another patient from a
 * SelectPatient dialog. Changing the patient or the mode through its property, or by click,
 * rebuilds the text through SetPatientInfor. After each change attempt, DataChanged hands the
 * current patient to listeners.
 */
using System.Windows;
using System.Windows.Controls;
using EmrControl;

namespace EmrControl
{
    public partial class SetPatientInfo : UserControl
    {
        public delegate void DataChangedHandle(object sender, Patient objPatient);

        /// <summary>
        /// Zero selects the compact summary and any other value the detailed view; writing this
        /// field directly updates neither button nor text, while m_DisplayMode does both.
        /// </summary>
        public int DisplayMode = 0;

        private Patient SelectedPatient = null;
        /// <summary>
        /// Assigning null keeps the previous text on screen, because SetPatientInfor returns early.
        /// </summary>
        public Patient m_SelectedPatient
        {
            get { return SelectedPatient; }
            set
            {
                SelectedPatient = value as Patient;
                SetPatientInfor(SelectedPatient, DisplayMode);
            }
        }

        public int m_DisplayMode
        {
            get { return DisplayMode; }
            set
            {
                DisplayMode = value;
                setDisplayMode(DisplayMode);
            }
        }

        public event DataChangedHandle DataChanged;


        public SetPatientInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text is rebuilt after the font change, so that the content always matches the mode.
        /// </summary>
        private void setDisplayMode(int iDisplayMode)
        {
            if (iDisplayMode == 0)
            {
                this.btnDetail.Content = ">";
                this.txtBlockDetail.FontSize = 15;
            }
            else
            {
                this.btnDetail.Content = "<";
                this.txtBlockDetail.FontSize = 12;
            }
            SetPatientInfor(SelectedPatient, iDisplayMode);
        }

        /// <summary>
        /// The detailed view adds inpatient number, admission time, days in hospital, allergies and
        /// payment type, and starts a second line at the diagnosis.
        /// </summary>
        private void SetPatientInfor(Patient objPatient, int iDisplayMode)
        {
            if (objPatient == null) return;

            if (iDisplayMode == 0)
            {
                string strPatientInfor = string.Format(" {0} {1} ({2})" + 
                    "  姓名：{3}  年龄：{4}  病情：{5}  诊断：{6} ",
                    objPatient.m_strDeptName_CHR, objPatient.m_strBedno_CHR, objPatient.m_strInStatus,
                    objPatient.m_strName_CHR, objPatient.m_strAge_CHR, 
                    objPatient.m_strIllness, objPatient.m_strDiagnosis);
                this.txtBlockDetail.Text = strPatientInfor;
            }
            else
            {
                string strPatientInfor = string.Format(" {0} {1} ({2})" + 
                    "  姓名：{3}  年龄：{4}  住院号：{5}  入院时间：{6}  病情：{7} \n" +
                    " 诊断：{8}  住院：{9}天  过敏：{10}  费用类型：{11} ",
                    objPatient.m_strDeptName_CHR, objPatient.m_strBedno_CHR, objPatient.m_strInStatus,
                    objPatient.m_strName_CHR, objPatient.m_strAge_CHR, 
                    objPatient.m_strInPatientNo, objPatient.m_strHISInDate, 
                    objPatient.m_strIllness, objPatient.m_strDiagnosis, objPatient.m_strInDays,
                    objPatient.m_strIrritability, objPatient.m_strPayType);
                this.txtBlockDetail.Text = strPatientInfor;
            }
        }

        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            // Only toggles between 0 and 1, so a mode of 2 set through the property becomes 0 on
            // the first click.
            DisplayMode = (DisplayMode == 0 ? 1 : 0);
            setDisplayMode(DisplayMode);
        }

        private void ExpandDetail()
        {
            this.btnDetail.Content = "<";
        }

        private void FoldDetail()
        {
            this.btnDetail.Content = ">";
        }

        private void btnChange_Click(object sender, RoutedEventArgs e)
        {
            SelectPatient objSelectPatient = new SelectPatient();
            if (objSelectPatient.ShowDialog().Value)
            {
                    m_SelectedPatient = objSelectPatient.m_objSelectPatient;
            }
            // Raised even when the dialog was cancelled, passing the current patient, which may
            // still be null.
            if (DataChanged != null)
                DataChanged(sender, m_SelectedPatient);
        }
    }
}
